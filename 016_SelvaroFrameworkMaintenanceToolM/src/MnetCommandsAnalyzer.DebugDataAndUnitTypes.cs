/*
 * Decodes MNET monitor responses, which arrive as strings of hex or decimal text, into DIP switch
 * bit arrays, unit type names, capacities, software versions, temperatures, LEV state and
 * acknowledgement results. Each method reads fixed 1-based character positions with Strings.Mid
 * and converts them with Conversion.Val, adding an "&H" prefix when the field is hexadecimal, then
 * masks bits into a caller-supplied array or writes out parameters. The methods keep no state
 * between calls; apart from the MnetRMain name and marker methods and the MnetRecieveCommands
 * names, the only shared inputs are English.IsEnglish, read by ChangeCapacity and SlimATypeMonRes,
 * and ChangeCapacity itself, which TypeMonOSRes calls. Many decoders start from sentinel outputs
 * such as 999 or an empty string and overwrite them only when a header field matches. The DIP
 * switch decoders write into the array the caller passes and never allocate it, so its row and
 * column counts must cover every index they touch.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// MNETコマンド受信解析処理を行うクラス
    /// </summary>
    internal static partial class MnetCommandsAnalyzer
    {
        #region DIPSW情報MONコマンド応答クラス
        /// <summary>
        /// DIPSW情報MONコマンド応答クラス
        /// </summary>
        public static void DipSwitch2MonRes(string rcvCommand, BoardKind board, ref bool[,] dipSwitchValue)
        {
            // A null response returns at once and leaves every cell of dipSwitchValue as the
            // caller set it.
            if (rcvCommand != null == false)
            {
                return;
            }
            // Any board kind not listed in the cases falls through the switch and leaves the array
            // unchanged.
            switch (board)
            {
                case BoardKind.MAIN04S:
                case BoardKind.MAIN02:
                case BoardKind.MAIN05:
                case BoardKind.MAIN06:
                    // 32 characters are needed because the last field read, Mid(rcvCommand, 29,
                    // 4), ends at character 32; a shorter response leaves the array untouched.
                    if (rcvCommand.Length >= 32)
                    {
                        // 1DIPSW値を２進数に変換し配列へ格納
                        int i1 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 11, 4)).ToString());
                        // Masking with 1023 keeps the low 10 bits, and bit i becomes column i of
                        // the row: for the four characters "0005" the value is 5, so columns 0 and
                        // 2 become true and the other eight false.
                        i1 &= 1023;
                        for (int i = 0; i < 10; i++)
                        {
                            int d1Temp = (i1 >> i) & 1;
                            // Plain assignment clears a column when its bit is 0, so this row
                            // fully reflects the response.
                            dipSwitchValue[0, i] = d1Temp == 1;
                        }

                        // 2DIPSW値を２進数に変換し配列へ格納
                        int i2 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 15, 4)).ToString());
                        i2 &= 1023;
                        for (int i = 0; i < 10; i++)
                        {
                            int d2Temp = (i2 >> i) & 1;
                            dipSwitchValue[1, i] = d2Temp == 1;
                        }

                        // 3DIPSW値を２進数に変換し配列へ格納
                        int i3 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 19, 4)).ToString());
                        i3 &= 1023;
                        for (int i = 0; i < 10; i++)
                        {
                            int d3Temp = (i3 >> i) & 1;
                            dipSwitchValue[2, i] = d3Temp == 1;
                        }

                        // 4DIPSW値を２進数に変換し配列へ格納
                        int i4 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 23, 4)).ToString());
                        i4 &= 1023;
                        for (int i = 0; i < 10; i++)
                        {
                            int d4Temp = (i4 >> i) & 1;
                            // Row 3 is OR-ed, so a bit that is 0 leaves any true value already in
                            // the cell in place; only 1 bits change the row.
                            dipSwitchValue[3, i] |= d4Temp == 1;
                        }

                        // 5DIPSW値を２進数に変換し配列へ格納
                        int i5 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 29, 4)).ToString());
                        i5 &= 1023;
                        for (int i = 0; i < 10; i++)
                        {
                            int d5Temp = (i5 >> i) & 1;
                            dipSwitchValue[4, i] = d5Temp == 1;
                        }
                    }
                    break;
                // For this board only the fourth and fifth fields are decoded: the fourth is OR-ed
                // into row 5 and the fifth overwrites row 4, and rows 0 to 3 keep their earlier
                // contents.
                case BoardKind.MAIN07:
                    if (rcvCommand.Length >= 32)
                    {
                        // 4DIPSW値を２進数に変換し配列へ格納
                        int i4 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 23, 4)).ToString());
                        i4 &= 1023;
                        for (int i = 0; i < 10; i++)
                        {
                            int d4Temp = (i4 >> i) & 1;
                            // As in the other branch, OR-ing only adds true values to row 5 and
                            // never clears one.
                            dipSwitchValue[5, i] |= d4Temp == 1;
                        }

                        // 5DIPSW値を２進数に変換し配列へ格納
                        int i5 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 29, 4)).ToString());
                        i5 &= 1023;
                        for (int i = 0; i < 10; i++)
                        {
                            int d5Temp = (i5 >> i) & 1;
                            dipSwitchValue[4, i] = d5Temp == 1;
                        }
                    }
                    break;
            }
        }
        #endregion

        #region DIPSW情報MONコマンド応答クラス
        /// <summary>
        /// DIPSW情報MONコマンド応答クラス
        /// </summary>
        public static void DipSwitchICMonRes(string rcvCommand, ref bool[,] dipSwitchValue, BoardKind boardKind)
        {
            // At least 24 characters are required because the fields read here reach
            // Mid(rcvCommand, 23, 2), which ends at character 24; null or shorter input leaves the
            // array untouched.
            if (rcvCommand != null == false || rcvCommand.Length < 24)
            {
                return;
            }

            // 1DIPSW値を２進数に変換し配列へ格納
            int i1 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 13, 2) + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 11, 2)).ToString());
            i1 &= 1023;
            for (int i = 0; i < 10; i++)
            {
                int d1Temp = (i1 >> i) & 1;
                dipSwitchValue[0, i] = d1Temp == 1;
            }

            // 2DIPSW値を２進数に変換し配列へ格納
            int i2 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 15, 2)).ToString());
            // This field is a single byte, so the mask of 63 and the loop keep only six switch
            // positions.
            i2 &= 63;
            for (int i = 0; i < 6; i++)
            {
                int d2Temp = (i2 >> i) & 1;
                dipSwitchValue[1, i] = d2Temp == 1;
            }

            // 3DIPSW値を２進数に変換し配列へ格納
            int i3 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 19, 2) + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 17, 2)).ToString());
            i3 &= 1023;
            if (boardKind == BoardKind.IndoorUnit)
            {
                for (int i = 0; i < 10; i++)
                {
                    int d3Temp = (i3 >> i) & 1;
                    dipSwitchValue[2, i] = d3Temp == 1;
                }
            }
            else
            {
                // cnt is the next free column, so the eight kept bits pack into columns 0 to 7
                // without gaps.
                int cnt = 0;

                for (int i = 0; i < 10; i++)
                {
                    // Bits 1 and 5 are skipped for every board other than IndoorUnit, so bit 0
                    // goes to column 0, bit 2 to column 1 and bit 6 to column 4.
                    if (i == 1 || i == 5)
                        continue;

                    int d3Temp = (i3 >> i) & 1;
                    dipSwitchValue[2, cnt] = d3Temp == 1;
                    cnt++;
                }
            }

            // 4DIPSW値を２進数に変換し配列へ格納
            int i4 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 21, 2)).ToString());
            // The mask keeps six bits, but only five reach the array: bits 0-2 fill columns 0-2
            // and bits 4-5 fill columns 3-4, while bit 3 is never copied.
            i4 &= 63;
            for (int i = 0; i < 3; i++)
            {
                int d4Temp = (i4 >> i) & 1;
                dipSwitchValue[3, i] = d4Temp == 1;
            }
            // Writing to i - 1 shifts bits 4 and 5 down by one column to close the gap left by bit
            // 3.
            for (int i = 4; i < 6; i++)
            {
                int d4Temp = (i4 >> i) & 1;
                dipSwitchValue[3, i - 1] = d4Temp == 1;
            }

            // OC-PEXV1開度パルス値　をハードタイプ情報に変換し配列へ格納
            int exv1 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 19, 2)).ToString());
            // Characters 19-20 are the high byte of the third field decoded above; mask 24 keeps
            // bits 3 and 4, which go to row 6 columns 0 and 3.
            exv1 &= 24;
            int exv1HardType1 = (exv1 >> 3) & 1;
            dipSwitchValue[6, 0] = exv1HardType1 == 1;
            int exv1HardType4 = (exv1 >> 4) & 1;
            dipSwitchValue[6, 3] = exv1HardType4 == 1;

            // OC-PEXV2開度パルス値　をハードタイプ情報に変換し配列へ格納
            int exv2 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 23, 2)).ToString());
            // Mask 48 keeps bits 4 and 5 of characters 23-24 for row 6 columns 1 and 2, so row 6
            // mixes bits from two different bytes.
            exv2 &= 48;
            int exv2HardType2 = (exv2 >> 4) & 1;
            dipSwitchValue[6, 1] = exv2HardType2 == 1;
            int exv2HardType3 = (exv2 >> 5) & 1;
            dipSwitchValue[6, 2] = exv2HardType3 == 1;

            // PI-PSIHAvterスイッチをハードタイプ情報に変換し配列へ格納
            int uiPulsePsihaIni = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 9, 2)).ToString());
            // Characters 9-10 come before the first DIP switch field; mask 16 keeps only bit 4,
            // which becomes row 7 column 0.
            uiPulsePsihaIni &= 16;
            int Psiha0 = (uiPulsePsihaIni >> 4) & 1;
            dipSwitchValue[7, 0] = Psiha0 == 1;

            // PI-PSILevスイッチをハードタイプ情報に変換し配列へ格納
            int uiPulsePsillIni = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 23, 2)).ToString());
            // Mask 192 keeps the top two bits of characters 23-24: bit 7 goes to row 7 column 1
            // and bit 6 to column 2, in that reversed order.
            uiPulsePsillIni &= 192;
            int PsillTwo = (uiPulsePsillIni >> 7) & 1;
            dipSwitchValue[7, 1] = PsillTwo == 1;
            int PsillOne = (uiPulsePsillIni >> 6) & 1;
            dipSwitchValue[7, 2] = PsillOne == 1;

            // PI-KPSIHAvterスイッチをハードタイプ情報に変換し配列へ格納
            int uiPulseKpsihaIni = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 9, 2)).ToString());
            // Mask 160 keeps bits 7 and 5 of characters 9-10, the same byte read for row 7 column
            // 0, giving row 8 columns 0 and 1.
            uiPulseKpsihaIni &= 160;
            int kPsihaTwo = (uiPulseKpsihaIni >> 7) & 1;
            dipSwitchValue[8, 0] = kPsihaTwo == 1;
            int kPsihaOne = (uiPulseKpsihaIni >> 5) & 1;
            dipSwitchValue[8, 1] = kPsihaOne == 1;

            // PI-KPSILevスイッチをハードタイプ情報に変換し配列へ格納
            int uiPulseKpsillIni = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 19, 2)).ToString());
            // Bits 6 and 7 of characters 19-20 go to row 8 columns 2 and 3, low bit first.
            uiPulseKpsillIni &= 192;
            int kPsillOne = (uiPulseKpsillIni >> 6) & 1;
            dipSwitchValue[8, 2] = kPsillOne == 1;
            int kPsillTwo = (uiPulseKpsillIni >> 7) & 1;
            dipSwitchValue[8, 3] = kPsillTwo == 1;

            // The same local is reused for a second byte, characters 23-24, whose bits 2 and 3
            // (mask 12) complete row 8 columns 4 and 5.
            uiPulseKpsillIni = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 23, 2)).ToString());
            uiPulseKpsillIni &= 12;
            int kPsillThree = (uiPulseKpsillIni >> 2) & 1;
            dipSwitchValue[8, 4] = kPsillThree == 1;
            int kPsillFour = (uiPulseKpsillIni >> 3) & 1;
            dipSwitchValue[8, 5] = kPsillFour == 1;
        }
        #endregion

        #region 新形ICコマンド応答クラス
        /// <summary>
        /// 新形ICコマンド応答クラス
        /// </summary>
        public static void IsNewICMonReq(string rcvCommand, out bool isNewIC)
        {
            // The out value starts false, so any response that fails a check below reports false.
            isNewIC = false;
            // The checks are, in order: non-null, non-empty, first six characters equal to
            // MnetRMain.MonRecvDataName(), at least 20 characters, and characters 17-20 different
            // from MnetRMain.MONDataNameRecv(); short-circuiting stops the later Mid calls from
            // running on a null string.
            if (rcvCommand != null != false && rcvCommand.Length > 0 && Microsoft.VisualBasic.Strings.Left(rcvCommand, 6) == (System.String)MnetRMain.MonRecvDataName() && rcvCommand.Length >= 20 && Microsoft.VisualBasic.Strings.Mid(rcvCommand, 17, 4) != MnetRMain.MONDataNameRecv())
            {
                // Characters 17-18 give the type byte and 19-20 the capacity byte; masking with
                // 0xff and casting to Byte keep both in 0 to 255.
                Int32 typeBit = (Byte)((System.Int32)Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 17, 2)) & 0xff);
                Int32 capacityBit = (Byte)((System.Int32)Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 19, 2)) & 0xff);
                // Both thresholds must hold: a type byte of 0x84 with a capacity byte of 1 gives
                // true, while 0x83 or a capacity byte of 0 gives false.
                if (typeBit >= 0x84 && capacityBit >= 1)
                {
                    isNewIC = true;
                }
            }
        }
        #endregion

        #region *Air-Multi* 機種情報MONコマンド応答クラス
        /// <summary>
        /// *Air-Multi* 機種情報MONコマンド応答クラス
        /// </summary>
        public static void AirMultiKisyuInfoMonRes(string rcvCommand,
            out string swVer, out int capacity)
        {
            // These defaults, an empty version and capacity 999, are what the caller receives when
            // the header does not match.
            string swVerWork = "";
            int capacityWork = 999;

            // Characters 5-6 must equal MnetRMain.MonTypeNumRecv() before any field is decoded.
            if (Microsoft.VisualBasic.Strings.Mid(rcvCommand, 5, 2) == MnetRMain.MonTypeNumRecv())
            {
                // Characters 21-24 are followed by MnetRMain.space() and then cut to at most six
                // characters.
                swVerWork = Microsoft.VisualBasic.Strings.Left(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 21, 4) + MnetRMain.space(), 6);
                // No "&H" prefix is added, so characters 11-16 are read as a decimal number; Val
                // stops at the first character that is not a digit, for example "0080AB" gives 80.
                capacityWork = (int)Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 11, 6));
            }

            swVer = swVerWork;
            capacity = capacityWork;
        }
        #endregion

        #region 目標温度MONコマンド応答クラス
        /// <summary>
        /// 目標温度MONコマンド応答クラス
        /// </summary>
        public static void TargetTempMonRes(string rcvCommand, out double targetTemp, ValueDisplayTypeModel valueDispModel)
        {
            // The converter is built from the caller's display model, so the same raw byte can be
            // converted differently depending on that model.
            TrsDispDataMethod method = new TrsDispDataMethod(valueDispModel);

            bool flg = false;   // 未使用

            // Zero is what the caller receives when the header at characters 5-6 does not match
            // MnetRMain.TargetTempMonReq().
            double targetTempWork = 0;

            if (Microsoft.VisualBasic.Strings.Mid(rcvCommand, 5, 2) == MnetRMain.TargetTempMonReq())
            {
                // Characters 13-14 are converted by TrsDispData in mode 5, the resulting text is
                // parsed by Val, and the int cast drops any fractional part before it is stored as
                // a double.
                targetTempWork = (int)Microsoft.VisualBasic.Conversion.Val(method.TrsDispData(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 13, 2), 5, ref flg));
            }

            targetTemp = targetTempWork;
        }
        #endregion

        #region DIPSW情報MONコマンド応答クラス(HyperBee)
        /// <summary>
        /// DIPSW情報MONコマンド応答クラス(HyperBee)
        /// </summary>
        public static void DipSwitchHBMonRes(string rcvCommand, ref bool[,] dipSwitchValue)
        {
            // 20 characters are enough because the last field read, Mid(rcvCommand, 19, 2), ends
            // at character 20; rows 0 and 1 are never written by this decoder.
            if (rcvCommand != null != false && rcvCommand.Length >= 20)
            {
                // 3DIPSW値を２進数に変換し配列へ格納
                int dat3 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 9, 4)).ToString());
                // Characters 9-12 form a 16-bit value whose low ten bits fill row 2; for example
                // "0201" is 513, setting columns 0 and 9.
                dat3 &= 1023;
                for (int j = 0; j < 10; j++)
                {
                    int dat3Temp = dat3 >> j & 1;
                    dipSwitchValue[2, j] = dat3Temp == 1;
                }

                // 4DIPSW値を２進数に変換し配列へ格納
                int dat4 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 13, 4)).ToString());
                // Characters 13-16 fill row 3 the same way; characters 17-18 are skipped.
                dat4 &= 1023;
                for (int j = 0; j < 10; j++)
                {
                    int dat4Temp = dat4 >> j & 1;
                    dipSwitchValue[3, j] = dat4Temp == 1;
                }

                // 5DIPSW値を２進数に変換し配列へ格納
                int dat5 = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 19, 2)).ToString());
                // The fifth field is a single byte, so mask 255 and the eight-step loop fill only
                // columns 0 to 7 of row 4.
                dat5 &= 255;
                for (int j = 0; j < 8; j++)
                {
                    int dat5Temp = dat5 >> j & 1;
                    dipSwitchValue[4, j] = dat5Temp == 1;
                }
            }
        }
        #endregion

        #region MB向風量コマンド応答クラス
        /// <summary>
        /// MB向風量コマンド応答クラス
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="windValue"></param>
        public static void MBWindValueMonRes(string rcvCommand, out int windValue)
        {
            // Characters 9-10 are returned as a raw byte value from 0 to 255 with no header or
            // length check.
            int iUtiTemp = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 9, 2)).ToString());
            windValue = iUtiTemp;
        }

        #endregion

        #region 能力値変換
        /// <summary>
        /// 英語版の場合に能力値を変換する
        /// </summary>
        /// <param name="capacity"></param>
        /// <returns></returns>
        public static int ChangeCapacity(int capacity)
        {
            // Capacities are changed only when English.IsEnglish is true: 224 becomes 200 and 280
            // becomes 250, and every other value, or any value in the other case, comes back
            // unchanged.
            int capacityWork = capacity;
            if (English.IsEnglish)
            {
                if (capacityWork == 224)
                {
                    capacityWork = 200;
                }
                if (capacityWork == 280)
                {
                    capacityWork = 250;
                }
            }
            return capacityWork;
        }
        #endregion

        #region LC能力情報コマンド応答クラス
        /// <summary>
        /// LC能力情報コマンド応答クラス
        /// </summary>
        /// <param name="rcvcommand"></param>
        /// <param name="capacity"></param>
        public static void LcCapacityMonRes(string rcvcommand, out int capacity)
        {
            // Characters 7-10 are parsed as decimal, not hex, so "0080" gives 80 rather than 128.
            int iUtiTemp = int.Parse(Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(rcvcommand, 7, 4)).ToString());
            capacity = iUtiTemp;
        }

        #endregion

        #region 簡易デバッグコマンド応答クラス
        /// <summary>
        /// 簡易デバッグコマンド応答クラス
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="unitType"></param>
        /// <param name="capacity"></param>
        public static void DebugDataMonResFcu(string rcvCommand, out string unitType, out int capacity)
        {
            // Characters 9-10 hold the hardware type in hex: codes 1 to 11 give
            // typeName_FCU_Mori() with capacities from 150 to 1800, codes 12 to 17 give
            // FCU_Sanyo() with 30 to 200, and anything else, including 0, gives 999 with
            // undefined(); for example "0C" is 12, giving 30.
            int hardType = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 9, 2)).ToString());
            switch (hardType)
            {
                case 1:
                    capacity = 150;
                    unitType = MnetRMain.typeName_FCU_Mori();
                    break;
                case 2:
                    capacity = 200;
                    unitType = MnetRMain.typeName_FCU_Mori();
                    break;
                case 3:
                    capacity = 300;
                    unitType = MnetRMain.typeName_FCU_Mori();
                    break;
                case 4:
                    capacity = 400;
                    unitType = MnetRMain.typeName_FCU_Mori();
                    break;
                case 5:
                    capacity = 600;
                    unitType = MnetRMain.typeName_FCU_Mori();
                    break;
                case 6:
                    capacity = 700;
                    unitType = MnetRMain.typeName_FCU_Mori();
                    break;
                case 7:
                    capacity = 800;
                    unitType = MnetRMain.typeName_FCU_Mori();
                    break;
                case 8:
                    capacity = 1000;
                    unitType = MnetRMain.typeName_FCU_Mori();
                    break;
                case 9:
                    capacity = 1200;
                    unitType = MnetRMain.typeName_FCU_Mori();
                    break;
                case 10:
                    capacity = 1400;
                    unitType = MnetRMain.typeName_FCU_Mori();
                    break;
                case 11:
                    capacity = 1800;
                    unitType = MnetRMain.typeName_FCU_Mori();
                    break;
                case 12:
                    capacity = 30;
                    unitType = MnetRMain.FCU_Sanyo();
                    break;
                case 13:
                    capacity = 50;
                    unitType = MnetRMain.FCU_Sanyo();
                    break;
                case 14:
                    capacity = 75;
                    unitType = MnetRMain.FCU_Sanyo();
                    break;
                case 15:
                    capacity = 100;
                    unitType = MnetRMain.FCU_Sanyo();
                    break;
                case 16:
                    capacity = 150;
                    unitType = MnetRMain.FCU_Sanyo();
                    break;
                case 17:
                    capacity = 200;
                    unitType = MnetRMain.FCU_Sanyo();
                    break;
                default:
                    capacity = 999;
                    unitType = MnetRMain.undefined();
                    break;
            }
        }

        #endregion

        #region *Air-Multi(G)* 運転情報MONコマンド応答クラス
        /// <summary>
        /// *Air-Multi(G)* 運転情報MONコマンド応答クラス
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="operation"></param>
        /// <param name="tempObj"></param>
        /// <param name="mode"></param>
        public static void AirOpareteMonRes(string rcvCommand, out int operation, out int mode, out double tempObj)
        {
            // Operation is taken from characters 7-8 and mode from characters 13-14, both as hex
            // bytes.
            operation = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 7, 2)).ToString());
            mode = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 13, 2)).ToString());
            // When characters 27-28 equal MnetRMain.hexFE(), no temperature is decoded and 254 is
            // returned as a marker value.
            if (Microsoft.VisualBasic.Strings.Mid(rcvCommand, 27, 2) != MnetRMain.hexFE())
            {
                // Each of characters 27-30 is read as one hex digit used as a decimal digit: the
                // low three bits of the first give hundreds, then tens, ones and tenths, and bit 3
                // of the first is a sign flag; "8235" gives 0 + 20 + 3 + 0.5 = 23.5, which the
                // sign bit turns into -23.5.
                tempObj = (int)((int)Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 27, 1)) & 7) * 100;
                tempObj += Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 28, 1)) * 10;
                tempObj += Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 29, 1));
                tempObj += Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 30, 1)) * 0.1f;
                if (((int)Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 27, 1)) & 8) == 8)
                {
                    tempObj *= -1;
                }
            }
            else
            {
                tempObj = 254;
            }
            return;
        }

        #endregion

        #region 簡易デバッグコマンド応答クラス
        /// <summary>
        /// 簡易デバッグコマンド応答クラス
        /// </summary>
        public static void DebugDataMonRes(string rcvCommand, out string unitType, out int capacity, out string swVersion, bool getType)
        {
            // getType picks one of two layouts: true reads the hardware type from characters 5-6
            // and the version from 7-10 under typeName_greeAC(), false reads characters 15-16 and
            // 23-26 under typeName_AHU(); these match DebugDataMonResFan and
            // DebugDataMonResFaUnit.
            if (getType)
            {
                unitType = MnetRMain.typeName_greeAC();
                int hardType = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 5, 2)).ToString());
                switch (hardType)
                {
                    // Codes 0, 1 and 2 map to 36, 64 and 128, and any other code gives 999.
                    case 0:
                        capacity = 36;
                        break;
                    case 1:
                        capacity = 64;
                        break;
                    case 2:
                        capacity = 128;
                        break;
                    default:
                        capacity = 999;
                        break;
                }
                // The version is returned as the four raw characters without the padding to six
                // used by other decoders.
                swVersion = Microsoft.VisualBasic.Strings.Mid(rcvCommand, 7, 4);
            }
            else
            {
                unitType = MnetRMain.typeName_AHU();
                int hardType = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 15, 2)).ToString());
                switch (hardType)
                {
                    // In this layout codes 0, 1 and 2 map to 30, 60 and 120, and any other code
                    // gives 999.
                    case 0:
                        capacity = 30;
                        break;
                    case 1:
                        capacity = 60;
                        break;
                    case 2:
                        capacity = 120;
                        break;
                    default:
                        capacity = 999;
                        break;
                }
                swVersion = Microsoft.VisualBasic.Strings.Mid(rcvCommand, 23, 4);
            }
        }

        #endregion

        #region ＳＬＩＭタイプ判別コマンド要求クラス
        /// <summary>
        /// ＳＬＩＭタイプ判別コマンド要求クラス
        /// </summary>
        public static void SlimAReibaiTypeMonRes(string rcvCommand, out int reibaiType)
        {
            // Characters 11-12 are returned as a hex byte with no header check; SlimATypeMonRes
            // takes a parameter of the same name and tests its 0x20 bit.
            int reibaiTypeTemp = (int)Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 11, 2));
            reibaiType = reibaiTypeTemp;
        }
        #endregion

        #region スリムタイプ判別情報応答クラス
        /// <summary>
        /// スリムタイプ判別情報応答クラス
        /// </summary>
        public static void SlimATypeMonRes(string rcvCommand, int oldKisyuCode, int placeCode,
            int reibaiType, out int newKisyuCode, out string swVer, out string subSeVer, out string unitType)
        {
            // Only unitType can stay at its default here, because the code, version and sub
            // version below are overwritten unconditionally with no header check.
            int newKisyuCodeWork = 999;
            string swVerWork = "";
            string subSeVerWork = "";
            string unitTypeWork = "";

            newKisyuCodeWork = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 9, 2)).ToString());
            // The main version comes from characters 21-24 and the sub version from 27-30, each
            // followed by MnetRMain.space() and cut to six characters.
            swVerWork = Microsoft.VisualBasic.Strings.Left(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 21, 4) + MnetRMain.space(), 6);
            subSeVerWork = Microsoft.VisualBasic.Strings.Left(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 27, 4) + MnetRMain.space(), 6);

            // Only codes 33, 34 and 35 can set a unit type; every other code returns an empty
            // unitType.
            switch (newKisyuCodeWork)
            {
                case 33:
                case 34:
                    // For codes 33 and 34 a name is chosen only when the old code is 12, and
                    // English.IsEnglish is tested first, so English always gives
                    // typeName_SlimU2_B() whatever placeCode and reibaiType are.
                    if (oldKisyuCode == 12)
                    {
                        if (English.IsEnglish)
                        {
                            unitTypeWork = MnetRMain.typeName_SlimU2_B();
                        }
                        else if (placeCode == 2)
                        {
                            // Characters 27-30, the same ones used for the sub version, are read
                            // as decimal and integer-divided by 100: "1200" gives 12, selecting
                            // Setteicho, while "0950" gives 9, selecting B.
                            int iTemp = (int)Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 27, 4)) / 100;

                            if (iTemp >= 10)
                            {
                                unitTypeWork = MnetRMain.typeName_SlimU2_Setteicho();
                            }
                            else
                            {
                                unitTypeWork = MnetRMain.typeName_SlimU2_B();
                            }
                        }
                        else if ((reibaiType & 32) != 0)
                        {
                            unitTypeWork = MnetRMain.typeName_SlimU2_Setteicho();
                        }
                        else
                        {
                            unitTypeWork = MnetRMain.typeName_SlimU2_B();
                        }
                    }
                    break;
                case 35:
                    // Code 35 gets a name only when English.IsEnglish is true and placeCode is 3;
                    // otherwise unitType stays empty.
                    if (English.IsEnglish && placeCode == 3)
                    {
                        unitTypeWork = MnetRMain.typeName_SlimU3K();
                    }
                    break;
            }

            newKisyuCode = newKisyuCodeWork;
            swVer = swVerWork;
            subSeVer = subSeVerWork;
            unitType = unitTypeWork;
        }

        #endregion

        #region エラー履歴情報応答クラス（SLIM-A型）
        /// <summary>
        /// エラー履歴情報応答クラス（SLIM-A型）
        /// </summary>
        public static void SlimAErrorHistoryMonRes(string rcvCommand, out String errorCode)
        {
            // The typeName_noUse() value is returned unless a valid error code is found below.
            string errorCodeWork = MnetRMain.typeName_noUse();

            // Mid returns an empty or shorter string for a short response, so the marker
            // comparison runs before the length test; characters 9-10 must differ from
            // MnetRMain.endOfAnormal() and the response must reach character 14.
            if (Microsoft.VisualBasic.Strings.Mid(rcvCommand, 9, 2) != MnetRMain.endOfAnormal() && rcvCommand.Length >= 14)
            {
                int errorCodeTemp = (int)Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 13, 2));
                // A code with bit 7 set keeps the default name; otherwise the value is returned as
                // decimal text, so "2A" gives "42" and "8A" gives the default.
                if ((errorCodeTemp & 128) == 0)
                {
                    errorCodeWork = errorCodeTemp.ToString();
                }
            }

            errorCode = errorCodeWork;
        }
        #endregion

        #region タイプ判別情報コマンド応答クラス
        /// <summary>
        /// タイプ判別情報コマンド応答クラス
        /// </summary>
        public static void TypeMonOSRes(string rcvCommand,
            out int typeCode, out string swVer, out string subSwVer, out int capacity, out int mSpec, out string unitType)
        {
            // These sentinels, 999 and empty strings, are what the caller receives when characters
            // 5-6 do not equal MnetRMain.MonTypeNumRecv().
            int typeCodeWork = 999;
            string swVerWork = "";
            string subSwVerWork = "";
            int capacityWork = 999;
            int mSpecWork = 999;
            string unitTypeWork = "";

            if (Microsoft.VisualBasic.Strings.Mid(rcvCommand, 5, 2) == MnetRMain.MonTypeNumRecv())
            {
                swVerWork = Microsoft.VisualBasic.Strings.Left(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 21, 4) + MnetRMain.space(), 6);
                subSwVerWork = Microsoft.VisualBasic.Strings.Left(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 27, 4) + MnetRMain.space(), 6);
                // Characters 13-16 are read as decimal and passed through ChangeCapacity, so with
                // English.IsEnglish set "0224" comes out as 200.
                capacityWork = ChangeCapacity((int)Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 13, 4)));
                // Val accepts the lowercase "&h" prefix as well; only the low four bits of
                // characters 19-20 are kept, so "3C" gives 12.
                mSpecWork = (int)Microsoft.VisualBasic.Conversion.Val("&h" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 19, 2)) & 15;
                // The type code is hex, so "26" is 38 and selects typeName_M(); the other names
                // need 0x55 (85), 0x56 (86) or 0x65 (101).
                typeCodeWork = (int)Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 9, 2));

                switch (typeCodeWork)
                {
                    case 38:
                        unitTypeWork = MnetRMain.typeName_M();
                        break;
                    case 85:
                        unitTypeWork = MnetRMain.typeName_M5();
                        break;
                    case 86:
                        unitTypeWork = MnetRMain.typeName_M6();
                        break;
                    case 101:
                        unitTypeWork = MnetRMain.typeName_G7();
                        break;
                    default:
                        // An unknown code in a matching response gets MnetRMain.space(), whereas a
                        // header mismatch leaves the name empty.
                        unitTypeWork = MnetRMain.space();
                        break;
                }
            }

            typeCode = typeCodeWork;
            swVer = swVerWork;
            subSwVer = subSwVerWork;
            capacity = capacityWork;
            mSpec = mSpecWork;
            unitType = unitTypeWork;

            return;

        }



        #endregion

        #region 簡易デバッグコマンド応答クラス
        /// <summary>
        /// 簡易デバッグコマンド応答クラス
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="unitType"></param>
        /// <param name="capacity"></param>
        /// <param name="swVersion"></param>
        public static void DebugDataMonResFan(string rcvCommand, out string unitType, out int capacity, out string swVersion)
        {
            // Same layout as the getType branch of DebugDataMonRes: hardware type from characters
            // 5-6, capacities 36, 64 and 128 for codes 0 to 2, otherwise 999, and the version
            // unpadded from characters 7-10.
            unitType = MnetRMain.typeName_greeAC();
            int hardType = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 5, 2)).ToString());
            switch (hardType)
            {
                case 0:
                    capacity = 36;
                    break;
                case 1:
                    capacity = 64;
                    break;
                case 2:
                    capacity = 128;
                    break;
                default:
                    capacity = 999;
                    break;
            }
            swVersion = Microsoft.VisualBasic.Strings.Mid(rcvCommand, 7, 4);
        }


        /// <summary>
        /// 簡易デバッグコマンド応答クラス
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="unitType"></param>
        /// <param name="capacity"></param>
        /// <param name="swVersion"></param>
        public static void DebugDataMonResFaUnit(string rcvCommand, out string unitType, out int capacity, out string swVersion)
        {
            // Same layout as the other branch of DebugDataMonRes: hardware type from characters
            // 15-16, capacities 30, 60 and 120 for codes 0 to 2, otherwise 999, and the version
            // from characters 23-26.
            unitType = MnetRMain.typeName_AHU();
            int hardType = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 15, 2)).ToString());
            switch (hardType)
            {
                case 0:
                    capacity = 30;
                    break;
                case 1:
                    capacity = 60;
                    break;
                case 2:
                    capacity = 120;
                    break;
                default:
                    capacity = 999;
                    break;
            }
            swVersion = Microsoft.VisualBasic.Strings.Mid(rcvCommand, 23, 4);
        }

        /// <summary>
        /// Bit 0 of characters 5-6 picks the unit name, characters 7-8 the capacity and characters
        /// 15-18 the version; the name and version are padded to six characters with spaces.
        /// </summary>
        public static void DebugDataMonResVavUnit(string rcvCommand, out string unitType, out int capacity, out string swVersion)
        {
            int VavType = (int)Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 5, 2));
            // A clear bit 0 selects typeName_PuVVav() and a set bit selects typeName_VAV().
            if ((VavType & 1) == 0)
            {
                unitType = MnetRMain.typeName_PuVVav();
            }
            else
            {
                unitType = MnetRMain.typeName_VAV();
            }
            unitType = unitType.PadRight(6, ' ');
            int hardType = (int)Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 7, 2));
            // Bit 7 is masked off before matching, so 0x81 is treated as 1 and gives 16; unlike
            // the other decoders, every code above 3 falls to 128 rather than 999.
            switch (hardType & 0x7f)
            {
                case 0:
                    capacity = 11;
                    break;
                case 1:
                    capacity = 16;
                    break;
                case 2:
                    capacity = 36;
                    break;
                case 3:
                    capacity = 64;
                    break;
                default:
                    capacity = 128;
                    break;
            }
            swVersion = Microsoft.VisualBasic.Strings.Mid(rcvCommand, 15, 4).PadRight(6, ' ');
        }
        #endregion

        #region スイッチボックス型式情報コマンド応答クラス（AH系専用）
        /// <summary>
        /// スイッチボックス型式情報コマンド応答クラス（AH系専用）
        /// </summary>
        public static void SwitchMonResForAH(string rcvCommand, out int capacity, out string unitTypeName)
        {
            // These defaults, 999 and typeName_SBPOwn(), are kept only for an empty string; any
            // other input is decoded.
            int swMonRes = 999;
            string temp = MnetRMain.typeName_SBPOwn();
            if (rcvCommand != "")
            {
                // Characters 13-14 carry two fields: bits 3-6 (mask 0x78) select the capacity in
                // steps of 8, and bits 0-2 select the type name.
                int SWBoxType13 = (int)Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 13, 2));
                int voltageTypeSWBoxVol = SWBoxType13 & 0x78;
                // For example 0x1A masks to 0x18, giving 50; codes above 0x40 (0x48 to 0x78) give
                // 999.
                switch (voltageTypeSWBoxVol)
                {
                    case 0x00:
                        swMonRes = 20;
                        break;
                    case 0x08:
                        swMonRes = 30;
                        break;
                    case 0x10:
                        swMonRes = 40;
                        break;
                    case 0x18:
                        swMonRes = 50;
                        break;
                    case 0x20:
                        swMonRes = 60;
                        break;
                    case 0x28:
                        swMonRes = 80;
                        break;
                    case 0x30:
                        swMonRes = 100;
                        break;
                    case 0x38:
                        swMonRes = 150;
                        break;
                    case 0x40:
                        swMonRes = 200;
                        break;
                    default:
                        swMonRes = 999;
                        break;
                }

                // With the same example, 0x1A & 0x07 is 2, giving typeName_SBP3oodo(); values 5 to
                // 7 fall back to typeName_SBPOwn().
                switch (SWBoxType13 & 0x07)
                {
                    case 0x00:
                        temp = MnetRMain.typeName_SBP3mino();
                        break;
                    case 0x01:
                        temp = MnetRMain.typeName_SBP3migata();
                        break;
                    case 0x02:
                        temp = MnetRMain.typeName_SBP3oodo();
                        break;
                    case 0x03:
                        temp = MnetRMain.typeName_SBP3ogata();
                        break;
                    case 0x04:
                        temp = MnetRMain.typeName_SBP4();
                        break;
                    default:
                        temp = MnetRMain.typeName_SBPOwn();
                        break;
                }
            }
            capacity = swMonRes;
            // The name is padded to six characters with spaces before it is returned.
            temp = temp.PadRight(6, ' ');
            unitTypeName = temp;
        }
        #endregion

        #region タイプ判別情報コマンド応答クラス（森型ＦＣＵ専用）
        /// <summary>
        /// タイプ判別情報コマンド応答クラス（森型ＦＣＵ専用）
        /// </summary>
        public static void TypeMonResFcuMori(string rcvCommand, int attributeCode,
            out int typeCode, out string swVer, out int mSpec, out string unitType)
        {
            // These sentinels, 999 and empty strings, are what the caller receives when characters
            // 5-6 do not equal MnetRMain.MonTypeNumRecv().
            int typeCodeWork = 999;
            string swVerWork = "";
            int mSpecWork = 999;
            string unitTypeWork = "";

            if (Microsoft.VisualBasic.Strings.Mid(rcvCommand, 5, 2) == MnetRMain.MonTypeNumRecv())
            {
                typeCodeWork = (int)Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 9, 2));
                // Only the low four bits of characters 19-20 are kept, as in TypeMonOSRes.
                mSpecWork = int.Parse(Microsoft.VisualBasic.Conversion.Val("&h" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 19, 2)).ToString()) & 15;
                swVerWork = Microsoft.VisualBasic.Strings.Left(Microsoft.VisualBasic.Strings.Mid(rcvCommand, 21, 4) + MnetRMain.space(), 6);

                // attributeCode 257 wins over the type code; otherwise only type code 17 (hex
                // "11") gives a name, and every other case leaves unitType empty.
                if (attributeCode == 257)
                {
                    unitTypeWork = MnetRMain.typeName_FCU_MoriW();
                }
                else if (typeCodeWork == 17)
                {
                    unitTypeWork = MnetRMain.typeName_FCU_MoriGTypeW();
                }
            }

            typeCode = typeCodeWork;
            swVer = swVerWork;
            mSpec = mSpecWork;
            unitType = unitTypeWork;

            return;

        }
        #endregion

        #region 運転ＬＣ情報コマンド応答クラス
        /// <summary>
        /// 運転ＬＣ情報コマンド応答クラス
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="onOff"></param>
        public static void OperationLCMonRes(string rcvCommand, out int onOff)
        {
            // Characters 7-8 are returned as a raw hex byte with no header or length check.
            int onOffTemp = int.Parse(Microsoft.VisualBasic.Conversion.Val("&H" + Microsoft.VisualBasic.Strings.Mid(rcvCommand, 7, 2)).ToString());
            onOff = onOffTemp;
        }
        #endregion

        #region VAV風量コマンド応答クラス
        /// <summary>
        /// VAV風量コマンド応答クラス
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="wind"></param>
        public static void VavWindMonRes(string rcvCommand, out int wind)
        {
            // Characters 11-12 are read as a hex byte, so "1E" gives 30.
            string csWind = Microsoft.VisualBasic.Strings.Mid(rcvCommand, 11, 2);
            int iWind = (int)Microsoft.VisualBasic.Conversion.Val("&H" + csWind);

            wind = iWind;
        }
        #endregion

        #region 能力保存設定コマンド応答クラス
        /// <summary>
        /// 能力保存設定コマンド応答クラス
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool CapacitySaveSetRes(string rcvCommand)
        {
            // A null response counts as no match rather than throwing.
            if (rcvCommand == null)
                return false;

            System.Boolean isMatched = false;
            // The response is upper-cased before the prefix test, so hex letters sent in lower
            // case still compare as upper case.
            string tmpStr = rcvCommand.ToUpper();

            // Only a response that starts with the command name followed by
            // MnetRMain.endOfNormal() counts as success; anything after that prefix is ignored.
            if (tmpStr.StartsWith(MnetRecieveCommands.CapacitySaveSet + MnetRMain.endOfNormal()))
            {
                isMatched = true;
            }
            else
            {
                isMatched = false;
            }

            return isMatched;
        }
        #endregion

        #region OCベースLEV開度情報コマンド応答クラス
        /// <summary>
        /// OCベースLEV開度情報コマンド応答クラス
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="levNoCode"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static bool OcLevMonReqRes(string rcvCommand, string levNoCode, out LevStatusModel status)
        {
            // A new status object is created before any check, so the caller gets a non-null
            // status even when false is returned.
            status = new LevStatusModel();
            if (rcvCommand == null || levNoCode == null)
                return false;

            bool isMatched = false;

            string tmpStr = rcvCommand.ToUpper();
            // levNoCode is compared with the upper-cased characters 5-6, so only an upper-case
            // code can match.
            if (tmpStr.StartsWith(MnetRecieveCommands.OcLevMon))
            {
                // 送信したLEV番号とレスポンスのLEV番号が異なる場合はNGを返す
                if (levNoCode.Equals(Microsoft.VisualBasic.Strings.Mid(tmpStr, 5, 2)))
                {
                    // LEV開度取得
                    int lev = (int)Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(tmpStr, 9, 4));
                    // 取得したLEV開度に負の数がきた場合は開度を0に丸める
                    if (lev < 0) lev = 0;
                    // Characters 9-12 are read as decimal, so "0250" gives 250.
                    status.LevLevel = lev;

                    // 固定状態取得
                    string fix = Microsoft.VisualBasic.Strings.Mid(tmpStr, 13, 2);
                    // The valve counts as fixed only when characters 13-14 equal
                    // MnetRMain.endOfNormal(); any other text means not fixed.
                    if (fix.Equals(MnetRMain.endOfNormal()))
                    {
                        status.IsFixed = true;
                    }
                    else
                    {
                        status.IsFixed = false;
                    }

                    isMatched = true;
                }
                else
                {
                    isMatched = false;
                }
            }
            else
            {
                isMatched = false;
            }

            return isMatched;
        }
        #endregion

        #region OCベースLEV固定応答コマンド応答クラス
        /// <summary>
        /// OCベースLEV固定応答コマンド応答クラス
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool OcLevSetRes(string rcvCommand)
        {
            // A null response counts as no match rather than throwing.
            if (rcvCommand == null)
                return false;

            System.Boolean isMatched = false;
            string tmpStr = rcvCommand.ToUpper();

            // Success needs the command name followed by MnetRMain.endOfNormal() at the start of
            // the upper-cased response.
            if (tmpStr.StartsWith(MnetRecieveCommands.OcLevSet + MnetRMain.endOfNormal()))
            {
                isMatched = true;
            }
            else
            {
                isMatched = false;
            }

            return isMatched;
        }
        #endregion

        #region OC台数管理情報応答コマンド応答クラス
        /// <summary>
        /// OC台数管理情報応答コマンド応答クラス
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="unitNumber"></param>
        /// <returns></returns>
        public static bool OCMonReqRes(string rcvCommand, out int unitNumber)
        {
            unitNumber = 0;     // number represing an out-door unit count which is connected to OC base.

            // unitNumber keeps 0 both for null input and for a response whose prefix does not
            // match.
            if (rcvCommand == null)
                return false;

            System.Boolean isMatched = false;

            string tmpStr = rcvCommand.ToUpper();
            if (tmpStr.StartsWith(MnetRecieveCommands.MtCommandMon + MnetRMain.monDataNum()))
            {
                // please do NOT get value from unitNoCode.
                // OC send combined index and number value.
                unitNumber = (int)Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(tmpStr, 15, 2));

                // The count came from characters 15-16 read as decimal, so "03" gives 3, and Val
                // stops at a non-digit, making "0A" give 0.
                isMatched = true;
            }
            else
            {
                isMatched = false;
            }

            return isMatched;
        }
        #endregion

        #region OC強制回転設定応答コマンド応答クラス
        /// <summary>
        /// OC強制回転設定応答コマンド応答クラス
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static OcForcedOperation.eSendResponse ForcedRotationSetRes(string rcvCommand)
        {
            // A null response is reported as NotCompleted.
            if (rcvCommand == null)
                return OcForcedOperation.eSendResponse.NotCompleted;

            // None is only a starting value; each branch below replaces it.
            OcForcedOperation.eSendResponse retval = OcForcedOperation.eSendResponse.None;

            string tmpStr = rcvCommand.ToUpper();
            // Unlike the other acknowledgement checks, this one needs an exact match, so any extra
            // trailing characters give NotCompleted.
            if (tmpStr.Equals(MnetRecieveCommands.ForcedRotationSet + MnetRMain.endOfNormal()))
            {
                retval = OcForcedOperation.eSendResponse.Completed;
            }
            else if (tmpStr.Equals(MnetRecieveCommands.ForcedRotationSet + MnetRMain.endOfAnormal()))
            {
                // The abnormal marker after the command name is reported as NotSupported rather
                // than as a plain failure.
                retval = OcForcedOperation.eSendResponse.NotSupported;
            }
            else
            {
                retval = OcForcedOperation.eSendResponse.NotCompleted;
            }

            return retval;
        }
        #endregion
    }
}
