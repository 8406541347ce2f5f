/*
 * Decodes fields of received command strings into unit details and DIP switch states. Each public
 * static method takes the raw text and returns what it finds through out or ref parameters or a
 * result code. Fields are read in one of two ways: by 1-based character position with Strings.Mid,
 * usually prefixed with MnetUnitGroupSet.e21w and evaluated by Conversion.Val, or through the OP
 * list of a MnetCommand built from the text. The DIP switch methods write into a caller-owned
 * bool[row, position] array, one element per switch bit. Some rows are assigned and others are
 * only OR-ed, so a caller that reuses the array keeps earlier true values in the OR-ed rows.
 * DipSwitchICMonRes checks the length and then passes the text to one of two decoders, chosen by
 * the board kind.
 */
using System;
using Microsoft.VisualBasic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    /// <summary>
    /// MnetClass.cs　リファクタリング後のクラス  ・・・　説明は各メソッド参照
    /// </summary>
    internal static partial class MnetCommandsAnalyzer
    {
        /// <summary>
        /// 型式コード拡張ビットの確認　(VBでは未使用)
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <param name="isExpansionTypeCodeEnabled">認見結果</param>
        /// <param name="typeCode">型式コード</param>
        public static void ExpansionTypeCodeEnabledMonRes(string rcvCommand, out bool isExpansionTypeCodeEnabled, out int typeCode)
        {
            //*** 下位 多くで同じ判定のため共通化

            bool ret = false;
            // 0xffff is the type code reported when the extension bit is clear, or when the reply
            // matches either marker tested below. Callers then also see isExpansionTypeCodeEnabled
            // = false.
            int typeCodeTmp = 0xffff;

            //'f/sの場合は型式コード拡張を見る必要がないので処理を飛ばす
            if (Strings.Left(rcvCommand, 6) != MnetUnitGroupSet.o6wl && Strings.Mid(rcvCommand, 9, 2) != MnetUnitGroupSet.o6wm)
            {
                //'型式コード拡張ビット
                //'Option2の0ビット目が1だったら
 				if ((int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 21, 2)).ToString()) & Convert.ToInt32(mnetStringParser.b10bit, 2)) != 0)
                {
                    // The test ANDs the value of characters 21-22 with a mask parsed from the
                    // binary string mnetStringParser.b10bit. Any set bit shared by the two enables
                    // the extended code.
                    ret = true;
                }

                //'AADはAirMXで見るため他もGetしないようにしておく
                if (ret)
                {
                    //'型式コード　案内表上 0x07:0x02が0x00:0x03以上
                    string bcd1 = Strings.Mid(rcvCommand, 23, 2);
                    // Characters 23-24 and 25-26 are two separate two-character fields. They are
                    // read only after the extension bit is confirmed.
                    string bcd2 = Strings.Mid(rcvCommand, 25, 2);
                    // The later field (bcd2) is format argument 0 and the earlier field (bcd1) is
                    // argument 1. The two fields are therefore joined in reverse order of
                    // appearance before Conversion.Val turns the result into the type code.
                    typeCodeTmp = (int)Conversion.Val(string.Format(MnetUnitGroupSet.e11f, bcd2, bcd1));
                }

            }

            //'拡張型式コードかチェック
            isExpansionTypeCodeEnabled = ret;
            //'型式コード
            typeCode = typeCodeTmp;
        }
        /// <summary>
        /// 機種名取得(VBでは未使用)
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <param name="unitTypeName">機種</param>
        /// <remarks>Mid(RcvCommand, 9, 40)で取得した文字列をLEFT(34)して機種名をセットで良いのでは</remarks>
        public static void UnitTypeMonRes(string rcvCommand, out string unitTypeName)
        {
            // The name stays empty when the command has five or fewer OP entries, or when none of
            // the later entries is 0x20 or above.
            var ret = "";
            //'機種名を分割してリストに格納

            MnetCommand mcmd = new MnetCommand(rcvCommand);

            // OP entries before index 4 are skipped. Every later entry is treated as one character
            // code of the name.
            for (int i = 4; i < mcmd.OP.Count; i++)
            {
                // Each entry is parsed as hexadecimal text, so an entry that is not valid hex
                // makes int.Parse throw.
                var n = int.Parse(mcmd.OP[i], System.Globalization.NumberStyles.AllowHexSpecifier);
                // Codes below 0x20 are dropped without ending the loop, so filler bytes anywhere
                // in the name disappear. For example, entries "41", "00", "42" give "AB".
                if (n >= 0x20)
                {
                    // Each kept value is cast straight to a UTF-16 char, with no code page
                    // conversion.
                    ret += ((char)n).ToString();
                }
            }
            // unitTypeName is assigned only here, after the whole OP list has been read.
            unitTypeName = ret;
        }
        /// <summary>
        /// リモコングループ番号取得(VBでは未使用)
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <param name="groupNo">グループ番号</param>
        public static void GroupMonRes(string rcvCommand, out int groupNo)
        {
            //FDM
            int groupNoTmp = 999;
            // The sentinel 999 set just above is what callers receive for a missing or
            // out-of-range group number.
            int groupNoVal;
            // The group number is taken from characters 7-8.
            groupNoVal = int.Parse(Microsoft.VisualBasic.Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 7, 2)).ToString());
            // Only 1 through 50 are accepted. A parsed 12 yields 12, while 0 or 51 leave the
            // sentinel 999.
            if (rcvCommand != "" && groupNoVal != 0 && groupNoVal <= 50)
            {
                // The same field is evaluated a second time, so the stored value always equals
                // groupNoVal.
                groupNoTmp = int.Parse(Microsoft.VisualBasic.Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 7, 2)).ToString());
            }
            // The out parameter is written on every path, either the parsed number or 999.
            groupNo = groupNoTmp;
        }

        //'20091001 メモリスイッチ変更　　クール
        /// <summary>
        /// リモコングループ番号取得(VBでは未使用)
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <param name="groupNo">グループ番号</param>
        /// <remarks>Mon Resと定義はされているがコマンドはVD:Mon Req</remarks>
        public static void GroupMonResVD(string rcvCommand, out int groupNo)
        {
            //FDM
            int groupNoTmp = 999;
            // Same decoding as GroupMonRes: characters 7-8, accepted range 1-50, 999 otherwise.
            int groupNoVal;
            // The field position matches GroupMonRes even though this reply comes from a different
            // command.
            groupNoVal = int.Parse(Microsoft.VisualBasic.Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 7, 2)).ToString());
            // A value of 0 or above 50 leaves the sentinel.
            if (rcvCommand != "" && groupNoVal != 0 && groupNoVal <= 50)
            {
                groupNoTmp = int.Parse(Microsoft.VisualBasic.Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 7, 2)).ToString());
            }
            // The out parameter is written on every path.
            groupNo = groupNoTmp;
        }
        /// <summary>
        /// 能力コード取得(VBでは未使用)
        /// </summary>
        public static void CapacityMonRes(string rcvCommand, int attributeCode, int factoryPlaceCode, string unitType, out int capacity)
        {
            // 999 is returned when rcvCommand is empty.
            var capacityTmp = 999;
            if (rcvCommand != "")
            {

                // The capacity code is read from characters 7-8, the same position the group
                // methods use.
                capacityTmp = int.Parse(Microsoft.VisualBasic.Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 7, 2)).ToString());

                //本社要望 20140114
                //日本式表示の物を米国式表記に変換
                if (English.IsEnglish && attributeCode == 128 && factoryPlaceCode == ((int)BelongsTo.BG) && (unitType == MnetUnitGroupSet.e11v))
                {
                    // The remap below applies only when all four conditions hold: English display,
                    // attribute code 128, factory BG and unit type e11v. In that case 20 becomes
                    // 40 and 25 becomes 50. Any other code, or any other unit, passes through
                    // unchanged.
                    if (capacityTmp == 20)
                    {
                        capacityTmp = 40;
                    }
                    else if (capacityTmp == 25)
                    {
                        capacityTmp = 50;
                    }
                }
            }
            // The out parameter is written on every path.
            capacity = capacityTmp;
        }
        /// <summary>
        /// 室内機　メモリディップSW/機種名取得　OP5、6　@@@ 終端データでのチェック　廃止
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="op5"></param>
        /// <param name="op9"></param>
        public static void MemoryDipSWMonRes(string rcvCommand, out int op5, out int op9)
        {
            // Both outputs stay 0 when the text is null, empty or shorter than 22 characters. A
            // caller therefore cannot tell a missing reply from a real zero field.
            op5 = 0;
            op9 = 0;

            if (string.IsNullOrEmpty(rcvCommand))
            {
                return;
            }

            //'データが22未満なら処理を抜ける
            if (rcvCommand.Length < 22)
            {
                return;
            }

            //'数値に収得
            MnetCommand mcmd = new MnetCommand(rcvCommand.ToUpper());

            // The text is upper-cased before splitting so the hex parse sees consistent digits.
            // OP[5] and OP[9] are parsed as hexadecimal, and the entries between them are not
            // read.
            op5 = int.Parse(mcmd.OP[5], System.Globalization.NumberStyles.AllowHexSpecifier);
            op9 = int.Parse(mcmd.OP[9], System.Globalization.NumberStyles.AllowHexSpecifier);
        }
        /// <summary>
        /// 室内機　メモリディップSW/アドレス/機種名取得　OP6、7
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="op6"></param>
        /// <param name="op7"></param>
        public static MnetCommandAnalyzerResult NewMemoryDipSWMonRes(string rcvCommand, out int op6, out int op7)
        {
            // Both outputs default to 0 and keep that value on both failure results.
            op6 = 0;
            op7 = 0;

            if (string.IsNullOrEmpty(rcvCommand))
            {
                // Null or empty text is reported as no answer.
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            //'データが18未満ならダメだ
            if (rcvCommand.Length < 18)
            {
                // A reply of 1-17 characters is reported as a bad answer rather than a missing
                // one.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            //'数値に収得
            MnetCommand mcmd = new MnetCommand(rcvCommand.ToUpper());

            // OP[6] and OP[7] are parsed as hexadecimal from the upper-cased text.
            op6 = int.Parse(mcmd.OP[6], System.Globalization.NumberStyles.AllowHexSpecifier);
            op7 = int.Parse(mcmd.OP[7], System.Globalization.NumberStyles.AllowHexSpecifier);

            // OK is returned only after both values have been parsed.
            return MnetCommandAnalyzerResult.OK;
        }
        /// <summary>
        /// 室内機/室外機　Dipスイッチ収集
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="board"></param>
        /// <param name="dipSwitchValue"></param>
        public static void DipSwitch1MonRes(string rcvCommand, BoardKind board, ref bool[,] dipSwitchValue)
        {
            // Null text leaves the array untouched. A text too short for the board's group is also
            // ignored without any signal to the caller.
            if (rcvCommand != null)
            {
                switch (board)
                {
                    // Main boards: one reply carries four 10-bit groups. At least 28 characters
                    // are needed because the last field ends at character 28.
                    case BoardKind.MAIN02:
                    case BoardKind.MAIN09:
                    case BoardKind.MAIN12:
                    case BoardKind.MAIN15:
                        {
                            if (rcvCommand.Length >= 28)
                            {
                                // メイン基板 001：詳細情報
                                //' SW21-1〜SW21-10
                                int work0 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 9, 4)).ToString());
                                // Masking with 1023 keeps the low 10 bits, one per switch. For
                                // example, a parsed 517 (binary 1000000101) sets positions 0, 2
                                // and 9 to true.
                                work0 &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int work1 = work0 >> i & 1;
                                    // Row 3 is OR-ed, not assigned. A position already true, for
                                    // example from DipSwitch2MonRes (which also ORs row 3), stays
                                    // true even if this reply shows it off.
                                    dipSwitchValue[3, i] |= (work1 == 1);
                                }

                                // SW23-1〜SW23-10
                                int work2 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 17, 4)).ToString());
                                // Characters 13-16 are not read; the next group starts at
                                // character 17.
                                work2 &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int work3 = work2 >> i & 1;
                                    // Rows 5, 6 and 7 are overwritten outright for main boards.
                                    dipSwitchValue[5, i] = (work3 == 1);
                                }

                                // SW24-1〜SW24-10
                                int work4 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 21, 4)).ToString());
                                work4 &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int work5 = work4 >> i & 1;
                                    dipSwitchValue[6, i] = (work5 == 1);
                                }

                                // SW25-1〜SW25-10
                                int work6 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 25, 4)).ToString());
                                work6 &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int work7 = work6 >> i & 1;
                                    dipSwitchValue[7, i] = (work7 == 1);
                                }
                            }
                        }
                        break;

                    // Remote boards check each group separately. A reply of 12-19 characters fills
                    // row 3 only; one of 20 or more also fills row 6.
                    case BoardKind.MAIN03:
                    case BoardKind.MAIN04:
                    case BoardKind.MAIN05:
                    case BoardKind.MAIN06:
                    case BoardKind.MAIN07:
                    case BoardKind.MAIN13:
                        {
                            if (rcvCommand.Length >= 12)
                            {
                                // リモッコン 001：詳細情報
                                //' SW1-1〜SW1-10
                                int workA = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 9, 4)).ToString());
                                workA &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int workB = workA >> i & 1;
                                    // For these boards row 3 is assigned, unlike the OR used for
                                    // main boards above.
                                    dipSwitchValue[3, i] = (workB == 1);
                                }
                            }

                            if (rcvCommand.Length >= 20)
                            {
                                // リモッコン 002：詳細情報
                                //' SW2-1〜SW2-10
                                int workC = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 17, 4)).ToString());
                                workC &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int workD = workC >> i & 1;
                                    // Characters 13-16 are skipped here as well.
                                    dipSwitchValue[6, i] = (workD == 1);
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 室内機/室外機　Dipスイッチ収集
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="board"></param>
        /// <param name="dipSwitchValue"></param>
        public static void DipSwitch2MonRes(string rcvCommand, BoardKind board, ref bool[,] dipSwitchValue)
        {
            if (rcvCommand != null)
            {
                switch (board)
                {
                    case BoardKind.MAIN02:
                    case BoardKind.MAIN09:
                    case BoardKind.MAIN12:
                    case BoardKind.MAIN15:
                        {
                            // Main boards need 32 characters because the last group ends at
                            // character 32.
                            if (rcvCommand.Length >= 32)
                            {
                                // メイン基板 002：詳細情報
                                //'  SW21-1〜SW21-10
                                int workE = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 11, 4)).ToString());
                                workE &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int workF = workE >> i & 1;
                                    // Rows 0, 1 and 2 come from consecutive four-character fields
                                    // starting at characters 11, 15 and 19.
                                    dipSwitchValue[0, i] = (workF == 1);
                                }

                                //'  SW22-1〜SW22-10
                                int work10 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 15, 4)).ToString());
                                work10 &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int work11 = work10 >> i & 1;
                                    dipSwitchValue[1, i] = (work11 == 1);
                                }

                                //'  SW23-1〜SW23-10
                                int work12 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 19, 4)).ToString());
                                work12 &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int work13 = work12 >> i & 1;
                                    dipSwitchValue[2, i] = (work13 == 1);
                                }

                                // SW24-1〜SW24-10
                                int work14 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 23, 4)).ToString());
                                work14 &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int work15 = work14 >> i & 1;
                                    // Row 3 is OR-ed with what DipSwitch1MonRes left. For main
                                    // boards, row 3 ends up true wherever either reply has the bit
                                    // set, whichever order the two are decoded in.
                                    dipSwitchValue[3, i] |= (work15 == 1);
                                }

                                // SW25-1〜SW25-10
                                int work16 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 29, 4)).ToString());
                                // Characters 27-28 are skipped; this group is read from characters
                                // 29-32.
                                work16 &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int work17 = work16 >> i & 1;
                                    dipSwitchValue[4, i] = (work17 == 1);
                                }
                            }
                        }

                        break;

                    case BoardKind.MAIN03:
                    case BoardKind.MAIN04:
                    case BoardKind.MAIN05:
                    case BoardKind.MAIN06:
                    case BoardKind.MAIN07:
                    case BoardKind.MAIN13:
                        {
                            // Remote boards read only the fields at 23-26 and 29-32, but still
                            // require 32 characters.
                            if (rcvCommand.Length >= 32)
                            {
                                //' リモッコン 002：詳細情報
                                // SW21-1〜SW21-10
                                int work18 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 23, 4)).ToString());
                                work18 &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int work19 = work18 >> i & 1;
                                    // Row 5 is OR-ed here while row 4 is assigned, so row 5 keeps
                                    // earlier true values.
                                    dipSwitchValue[5, i] |= (work19 == 1);
                                }

                                // SW24-1〜SW24-10
                                int work20 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 29, 4)).ToString());
                                work20 &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int work21 = work20 >> i & 1;
                                    dipSwitchValue[4, i] = (work21 == 1);
                                }
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Reads one extra 10-bit group into row 8, for MAIN10 boards only. Every other board kind,
        /// and null text, leaves the array untouched.
        /// </summary>
        public static void DipSwitchAFMonRes(string rcvCommand, BoardKind board, ref bool[,] dipSwitchValue)
        {
            if (rcvCommand != null)
            {
                switch (board)
                {
                    //Main10でもDipSW1がある機種あり
                    case BoardKind.MAIN10:
                        {
                            // 18 characters are enough to cover the field at characters 15-18.
                            if (rcvCommand.Length >= 18)
                            {
                                // Mainマルチ 001：詳細情報
                                //' SW1-1〜SW1-10 AM911からの機種に対応
                                int work22 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 15, 4)).ToString());
                                work22 &= 1023;
                                for (int i = 0; i < 0xa; i++)
                                {
                                    int work23 = work22 >> i & 1;
                                    dipSwitchValue[8, i] = (work23 == 1);
                                }
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// 室内機　Dipスイッチ状態収集
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="dipSwitchValue"></param>
        /// <param name="boardKind"></param>
        public static void DipSwitchICMonRes(string rcvCommand, ref bool[,] dipSwitchValue, BoardKind boardKind)
        {
            // Null, empty or shorter than 24 characters returns with the array untouched. 24
            // covers the last field at 23-24 read by DipSwitchICMonRes_IC.
            if (string.IsNullOrEmpty(rcvCommand))
            {
                return;
            }
            if (rcvCommand.Length < 24)
            {
                return;
            }

            // DOASユニット
            if (boardKind == BoardKind.IndoorUnitDOAS)
            {
                // DOAS units use their own layout and return here, so the _IC decoder never runs
                // for them.
                DipSwitchICMonRes_DOAS(rcvCommand, ref dipSwitchValue, boardKind);
                return;
            }

            // マルチ2NDGEN機種、旧機種
            DipSwitchICMonRes_IC(rcvCommand, ref dipSwitchValue, boardKind);
        }
        /// <summary>
        /// Decodes the non-DOAS layout up to character 24 and relies on the caller's length check.
        /// Characters 9-10, 19-20 and 23-24 are each read several times, because each holds bits of
        /// two or three different switches.
        /// </summary>
        public static void DipSwitchICMonRes_IC(string rcvCommand, ref bool[,] dipSwitchValue, BoardKind boardKind)
        {
            // Scratch value holding the single bit currently being copied.
            int work;

            // DIP1〜DIP10
            int work2 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 13, 2) + Strings.Mid(rcvCommand, 11, 2)).ToString());
            // Characters 13-14 are placed ahead of 11-12, so 11-12 supply the low-order digits of
            // the 10-bit value.
            work2 &= 1023;

            for (int i = 0; i < 0xa; i++)
            {
                work = work2 >> i & 1;
                dipSwitchValue[0, i] = (work == 1);
            }

            // SW6-1〜SW6-6
            int work3 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 15, 2)).ToString());
            // Only six bits, masked with 63, belong to SW6.
            work3 &= 63;
            for (int i = 0; i < 6; i++)
            {
                work = work3 >> i & 1;
                dipSwitchValue[1, i] = (work == 1);
            }

            //' SW7-1〜SW7-10
            int work4 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 19, 2) + Strings.Mid(rcvCommand, 17, 2)).ToString());
            // Same swapped order as above: characters 19-20 give the high part and 17-18 the low
            // part.
            work4 &= 1023;

            // IndoorUnit boards map all ten bits to positions 0-9 of row 2.
            if (boardKind == BoardKind.IndoorUnit)
            {
                for (int i = 0; i < 0xa; i++)
                {
                    work = work4 >> i & 1;
                    dipSwitchValue[2, i] = (work == 1);
                }
            }
            else
            {
                // work5 is the packed output position. It advances only for bits that are actually
                // copied.
                int work5 = 0;
                for (int i = 0; i < 0xa; i++)
                {
                    // Bits 1 and 5 are skipped, so bits 0, 2, 3, 4, 6, 7, 8 and 9 land at
                    // positions 0-7. Positions 8 and 9 of row 2 keep whatever they held.
                    if (i == 1 || i == 5)
                    {
                        continue;
                    }
                    work = work4 >> i & 1;
                    dipSwitchValue[2, work5] = (work == 1);
                    work5 += 1;
                }
            }

            // SW20-1〜SW20-3、SW20-5、SW20-6
            int work6 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 21, 2)).ToString());
            work6 &= 63;
            // Bits 0-2 fill positions 0-2 of row 3.
            for (int i = 0; i < 3; i++)
            {
                work = work6 >> i & 1;
                dipSwitchValue[3, i] = (work == 1);
            }

            // Bit 3 is skipped, and i - 1 moves bits 4 and 5 to positions 3 and 4.
            for (int i = 4; i < 6; i++)
            {
                work = work6 >> i & 1;
                dipSwitchValue[3, i - 1] = (work == 1);
            }

            // SW102-1、SW102-4
            int work7 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 19, 2)).ToString()) & 24;
            // Mask 24 keeps bits 3 and 4 of characters 19-20. Bit 3 goes to [6,0] and bit 4 to
            // [6,3], leaving [6,1] and [6,2] for SW103 below.
            work = work7 >> 3 & 1;
            dipSwitchValue[6, 0] = (work == 1);
            work = work7 >> 4 & 1;
            dipSwitchValue[6, 3] = (work == 1);

            // SW103-5、SW103-6
            int work8 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 23, 2)).ToString()) & 48;
            // Mask 48 keeps bits 4 and 5 of characters 23-24, for [6,1] and [6,2].
            work = work8 >> 4 & 1;
            dipSwitchValue[6, 1] = (work == 1);
            work = work8 >> 5 & 1;
            dipSwitchValue[6, 2] = (work == 1);

            // SW110-1
            work = (int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 9, 2)).ToString()) & 16) >> 4 & 1;
            // Taken from bit 4 of characters 9-10.
            dipSwitchValue[7, 0] = (work == 1);

            // SW111-7、SW111-8
            int work9 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 23, 2)).ToString()) & 192;
            // Bits are taken in falling order here: bit 7 goes to [7,1] and bit 6 to [7,2].
            work = work9 >> 7 & 1;
            dipSwitchValue[7, 1] = (work == 1);
            work = work9 >> 6 & 1;
            dipSwitchValue[7, 2] = (work == 1);

            // SW140-1、SW140-3
            int workA = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 9, 2)).ToString()) & 160;
            // Mask 160 keeps bits 7 and 5 of characters 9-10. Bit 7 goes to [9,0] and bit 5 to
            // [9,1].
            work = workA >> 7 & 1;
            dipSwitchValue[9, 0] = (work == 1);
            work = workA >> 5 & 1;
            dipSwitchValue[9, 1] = (work == 1);

            // SW141-7、SW141-8
            int workB = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 19, 2)).ToString()) & 192;
            // Here the order is rising, bit 6 to [9,2] and bit 7 to [9,3], the reverse of SW111
            // above.
            work = workB >> 6 & 1;
            dipSwitchValue[9, 2] = (work == 1);
            work = workB >> 7 & 1;
            dipSwitchValue[9, 3] = (work == 1);

            // SW142-3、SW142-4
            int workC = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 23, 2)).ToString()) & 12;
            // Mask 12 keeps bits 2 and 3 of characters 23-24, for [9,4] and [9,5].
            work = workC >> 2 & 1;
            dipSwitchValue[9, 4] = (work == 1);
            work = workC >> 3 & 1;
            dipSwitchValue[9, 5] = (work == 1);
        }

        /// <summary>
        /// Decodes the DOAS layout from OP entries instead of character positions. Bits are read
        /// through OP.GetBit(entry, bit), and a return of 1 means on. No other method here writes
        /// rows 11 and 12.
        /// </summary>
        public static void DipSwitchICMonRes_DOAS(string rcvCommand, ref bool[,] dipSwitchValue, BoardKind boardKind)
        {
            // DIP1〜8
            MnetCommand mcmd = new MnetCommand(rcvCommand.ToUpper());

            // OP[4] and OP[7] supply positions 0-7 of rows 0 and 2.
            for (int i = 0; i < 8; i++)
            {
                dipSwitchValue[0, i] = (mcmd.OP.GetBit(4, i) == 1);
                dipSwitchValue[2, i] = (mcmd.OP.GetBit(7, i) == 1);
            }

            // The low two bits of OP[5] and OP[8] extend rows 0 and 2 to positions 8 and 9. Bits 6
            // and 7 of OP[10] fill row 11.
            for (int i = 0; i < 2; i++) //' DIP9、DIP10、SW110-7、SW110-8
            {
                dipSwitchValue[0, i + 8] = (mcmd.OP.GetBit(5, i) == 1);
                dipSwitchValue[2, i + 8] = (mcmd.OP.GetBit(8, i) == 1);
                dipSwitchValue[11, i] = (mcmd.OP.GetBit(0x0a, i + 6) == 1);
            }

            // SW6-1〜SW6-6
            //NOP=6
            for (int i = 0; i < 6; i++)
            {
                // Row 1 takes bits 0-5 of OP[6].
                dipSwitchValue[1, i] = (mcmd.OP.GetBit(6, i) == 1);
            }

            // SW20-1〜SW20-3、SW20-5、SW20-6
            dipSwitchValue[3, 0] = (mcmd.OP.GetBit(9, 0) == 1);
            // Row 3 positions 0-4 follow the SW20 pattern: bits 0-2 and 4-5 of OP[9], with bit 3
            // skipped. Positions 5-9 come from scattered bits of OP[8], OP[10] and OP[3].
            dipSwitchValue[3, 1] = (mcmd.OP.GetBit(9, 1) == 1);
            dipSwitchValue[3, 2] = (mcmd.OP.GetBit(9, 2) == 1);
            dipSwitchValue[3, 3] = (mcmd.OP.GetBit(9, 4) == 1);
            dipSwitchValue[3, 4] = (mcmd.OP.GetBit(9, 5) == 1);
            dipSwitchValue[3, 5] = (mcmd.OP.GetBit(8, 3) == 1);
            dipSwitchValue[3, 6] = (mcmd.OP.GetBit(10, 4) == 1);
            dipSwitchValue[3, 7] = (mcmd.OP.GetBit(10, 5) == 1);
            dipSwitchValue[3, 8] = (mcmd.OP.GetBit(8, 4) == 1);
            dipSwitchValue[3, 9] = (mcmd.OP.GetBit(3, 7) == 1);

            // SW23-3、SW23-4
            dipSwitchValue[4, 0] = (mcmd.OP.GetBit(10, 2) == 1);
            // Bit 3 of OP[10] goes to row 12, not next to bit 2 in row 4.
            dipSwitchValue[12, 0] = (mcmd.OP.GetBit(10, 3) == 1);
        }

        //''' <summary>
        //'''  ＬＳ６以降のBCBS専用拡張基板
        //''' </summary>
        //''' <param name="rcvCommand"></param>
        //''' <param name="dipSwitchValue"></param>
        //''' <param name="boardKind"></param>
        public static void DipSwitchBCBSMonRes(string rcvCommand, ref bool[,] dipSwitchValue, BoardKind boardKind)
        {
            // Replies shorter than 18 characters leave the array untouched.
            if (rcvCommand.Length >= 18)
            {
                // The text is upper-cased before splitting. The block below runs only when OP[1]
                // equals MnetUnitGroupSet.e9z; otherwise nothing is written.
                MnetCommand mcmd = new MnetCommand(rcvCommand.ToUpper());

                //MonRequestだから受ける筈だ（他で使わないが）
                //MixDipSWMonRes
                if (mcmd.OP[1] == MnetUnitGroupSet.e9z)
                {
                    // OP[5] is formatted with MnetUnitGroupSet.e1h and evaluated by
                    // Conversion.Val. Masking with 0xff keeps eight switch positions for row 3.
                    int wkSW31 = (int)Conversion.Val(string.Format(MnetUnitGroupSet.e1h, mcmd.OP[5]));
                    wkSW31 &= 0xff;
                    for (int i = 0; i < 0x8; i++)
                    {
                        int work = wkSW31 >> i & 1;
                        dipSwitchValue[3, i] = (work == 1);
                    }

                    // OP[6] fills row 4 in the same way.
                    int wkSW41 = (int)Conversion.Val(string.Format(MnetUnitGroupSet.e1h, mcmd.OP[6]));
                    wkSW41 &= 0xff;
                    for (int i = 0; i < 0x8; i++)
                    {
                        int work = wkSW41 >> i & 1;
                        dipSwitchValue[4, i] = (work == 1);
                    }

                    // OP[7] fills row 5 in the same way.
                    int wkSW51 = (int)Conversion.Val(string.Format(MnetUnitGroupSet.e1h, mcmd.OP[7]));
                    wkSW51 &= 0xff;
                    for (int i = 0; i < 0x8; i++)
                    {
                        int work = wkSW51 >> i & 1;
                        dipSwitchValue[5, i] = (work == 1);
                    }
                }
            }

        }
        /// <summary>
        ///  MAU MAUのDIP TW専用　
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="dipSwitchValue"></param>
        /// <param name="boardKind"></param>
        public static void DipSwitchAUBUMonRes(string rcvCommand, ref bool[,] dipSwitchValue, BoardKind boardKind)
        {

            // Same guard as DipSwitchBCBSMonRes: at least 18 characters, and OP[1] equal to e9z.
            if (rcvCommand.Length >= 18)
            {

                MnetCommand mcmd = new MnetCommand(rcvCommand.ToUpper());

                //MonRequestだから受ける筈だ（他で使わないが）
                //MixDipSWMonRes
                if (mcmd.OP[1] == MnetUnitGroupSet.e9z)
                {
                    //SW11の１０Ｂｉｔが反映されてないためANDをOR WORK1=WORK1 AND &H3FF ⇒ WORK1=WORK1 OR …に変更
                    var wkSW11 = (int)Conversion.Val(string.Format(MnetUnitGroupSet.e1h, mcmd.OP[6])) | (((int)Conversion.Val(string.Format(MnetUnitGroupSet.e1h, mcmd.OP[10])) & 3) << 8);
                    // OP[6] supplies bits 0-7 and bits 0-1 of OP[10] become bits 8-9. For example,
                    // if OP[10] evaluates to 198 (binary 11000110), 198 & 3 = 2, and shifting by 8
                    // gives 512, so SW11 bit 9 is set.
                    wkSW11 &= 1023;
                    for (int i = 0; i < 0xa; i++)
                    {
                        int work = wkSW11 >> i & 1;
                        dipSwitchValue[0, i] = (work == 1);
                    }

                    //SW21の１０Ｂｉｔが反映されてないためANDをOR WORK1=WORK1 AND &H3FF ⇒ WORK1=WORK1 OR …に変更
                    var wkSW21 = (int)Conversion.Val(string.Format(MnetUnitGroupSet.e1h, mcmd.OP[7])) | (((int)Conversion.Val(string.Format(MnetUnitGroupSet.e1h, mcmd.OP[10])) & 12) << 6);
                    // Bits 2-3 of OP[10] become bits 8-9. With 198, 198 & 12 = 4 and 4 << 6 = 256,
                    // which sets bit 8.
                    wkSW21 &= 1023;
                    for (int i = 0; i < 0xa; i++)
                    {
                        int work = wkSW21 >> i & 1;
                        dipSwitchValue[1, i] = (work == 1);
                    }

                    //SW31の１０Ｂｉｔが反映されてないためANDをOR WORK1=WORK1 AND &H3FF ⇒ WORK1=WORK1 OR …に変更
                    var wkSW31 = (int)Conversion.Val(string.Format(MnetUnitGroupSet.e1h, mcmd.OP[8])) | (((int)Conversion.Val(string.Format(MnetUnitGroupSet.e1h, mcmd.OP[10])) & 48) << 4);
                    // Bits 4-5 of OP[10] are shifted by 4. With 198, 198 & 48 = 0, so nothing is
                    // added.
                    wkSW31 &= 1023;
                    for (int i = 0; i < 0xa; i++)
                    {
                        int work = wkSW31 >> i & 1;
                        dipSwitchValue[2, i] = (work == 1);
                    }

                    //SW37の0～9ビット目が反映されてないためANDをOR WORK1=WORK1 AND &H3FF ⇒ WORK1=WORK1 OR …に変更
                    var wkSW37 = (int)Conversion.Val(string.Format(MnetUnitGroupSet.e1h, mcmd.OP[9])) | (((int)Conversion.Val(string.Format(MnetUnitGroupSet.e1h, mcmd.OP[10])) & 192) << 2);
                    // Bits 6-7 of OP[10] are shifted by 2. With 198, 192 << 2 = 768 sets bits 8
                    // and 9, so each pair of OP[10] bits feeds exactly one switch.
                    wkSW37 &= 1023;
                    for (int i = 0; i < 0xa; i++)
                    {
                        int work = wkSW37 >> i & 1;
                        dipSwitchValue[3, i] = (work == 1);
                    }

                    // SW38-1〜SW38-5
                    var wkSW381 = (int)Conversion.Val(string.Format(MnetUnitGroupSet.e1h, mcmd.OP[4])) >> 4;
                    // The shift by 4 and mask 15 keep the upper four bits of OP[4].
                    wkSW381 &= 15;
                    // The loop runs five times over a four-bit value, so position [4,4] is always
                    // written false.
                    for (int i = 0; i < 0x5; i++)
                    {
                        int work = wkSW381 >> i & 1;
                        dipSwitchValue[4, i] = (work == 1);
                    }

                    //' SW32-1〜SW32-3
                    var wkSW32 = (int)Conversion.Val(string.Format(MnetUnitGroupSet.e1h, mcmd.OP[5])) >> 5;
                    // Bits 5-7 of OP[5] become positions 0-2 of row 10.
                    wkSW32 &= 7;
                    for (int i = 0; i < 0x3; i++)
                    {
                        int work = wkSW32 >> i & 1;
                        dipSwitchValue[10, i] = (work == 1);
                    }
                }
            }
        }
        /// <summary>
        ///  新ユニコンのReq(VBでは未使用)
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        public static void IsNewICMonReq(string rcvCommand, out bool isNewIC)
        {
            //’コマンドが取得出来ていれば
            //新ユニコンの判定
            if (rcvCommand != null && rcvCommand.Length > 0 && Strings.Left(rcvCommand, 6) == MnetUnitGroupSet.q6i)
            {
                // A true result needs all of these: non-empty text, first six characters equal to
                // q6i, at least 20 characters, and characters 17-20 different from c24r. Every
                // other path assigns false.
                if (rcvCommand.Length >= 20 && Strings.Mid(rcvCommand, 17, 4) != MnetUnitGroupSet.c24r)
                {
                    // & 0xFF keeps the low eight bits before the byte cast, so the cast cannot
                    // wrap.
                    byte bit0 = (byte)((int)Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 17, 2)) & 0xFF);
                    byte bit1 = (byte)((int)Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 19, 2)) & 0xFF);
                    //’新リモコンは/新マルチ通信BrVが0x84以上、bit1=0x01以上の条件が追加された
                    if (bit0 >= 0x84 && bit1 >= 0x01)
                    {
                        // Both bytes must pass. 0x84 with 0x01 gives true, while 0x83 with 0x05,
                        // or 0x90 with 0x00, gives false.
                        isNewIC = true;
                    }
                    else
                    {
                        isNewIC = false;
                    }
                }
                else
                {
                    isNewIC = false;
                }
            }
            else
            {
                isNewIC = false;
            }
        }
        /// <summary>
        /// AMスリム機から機番情報を取得する 2013/08/05(VBでは未使用)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="swVer"></param>
        /// <param name="capacity"></param>
        public static void AirMultiKisyuInfoMonRes(string rcvCommand, out string swVer, out int capacity)
        {
            // An empty version and a capacity of 999 are returned when characters 5-6 do not equal
            // c24x.
            var swVerTmp = "";
            var capacityTmp = 999;

            // Only a reply whose characters 5-6 equal MnetUnitGroupSet.c24x is decoded.
            if (Strings.Mid(rcvCommand, 5, 2) == MnetUnitGroupSet.c24x)
            {
                //' ソフトバージョン
                swVerTmp = Strings.Left(Strings.Mid(rcvCommand, 21, 4) + MnetUnitGroupSet.e9b, 6);

                //' 機種
                capacityTmp = (int)Conversion.Val(Strings.Mid(rcvCommand, 11, 6));
            }

            // swVer is the first six characters of characters 21-24 followed by e9b. Capacity is
            // Conversion.Val of characters 11-16 without the e21w prefix, so Val reads leading
            // numeric text and stops at the first character it cannot use.
            swVer = swVerTmp;
            capacity = capacityTmp;
        }
        /// <summary>
        /// 目標温度取得(VBでは未使用)
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        public static void TargetTempMonRes(string rcvCommand , out double targetTemp , ValueDisplayTypeModel valueDispModel)
        {
            // The converter is built from the caller's display model.
            var dispDataMethodTmp = new TrsDispDataMethod(valueDispModel);
            // Passed by ref to TrsDispData; its updated value is not read afterwards.
            bool isThermiEx = false; //*** 仕様不明のまま移植
            double targetTempTmp = 0d;

            //'室内機情報
            if ( Strings.Mid(rcvCommand , 5 , 2) == MnetUnitGroupSet.e1i )
            {
                // Characters 13-14 are converted with mode 5. Val's result is then cast to int,
                // which drops any fraction before it is stored in the double; 22.5 would become
                // 22.
                targetTempTmp = (int)Conversion.Val(dispDataMethodTmp.TrsDispData (Strings.Mid(rcvCommand, 13 , 2), 5,ref isThermiEx));
            }
            // Stays 0 when characters 5-6 differ from e1i.
            targetTemp = targetTempTmp;
        }
        /// <summary>
        /// ***Main13のSW11・21・31取得
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="dipSwitchValue"></param>
        public static void DipSwitchHBMonRes(string rcvCommand, ref bool[,] dipSwitchValue)
        {
            // Null text, or fewer than 20 characters, leaves the array as it was.
            if (rcvCommand != null)
            {
                if (rcvCommand.Length >= 20)
                {
                    //    '001コマンド
                    //    '　SW11-1〜SW11-10
                    int work0 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 9, 4)).ToString());
                    // SW11 comes from characters 9-12 into row 2 and SW21 from characters 13-16
                    // into row 3; both are 10 bits wide.
                    work0 &= 1023;

                    for (int i = 0; i < 0xa; i++)
                    {
                        int work1 = work0 >> i & 1;
                        dipSwitchValue[2, i] = (work1 == 1);
                    }
                    //'　SW21-1〜SW21-10
                    int work2 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 13, 4)).ToString());
                    work2 &= 1023;

                    for (int i = 0; i < 0xa; i++)
                    {
                        int work3 = work2 >> i & 1;
                        dipSwitchValue[3, i] = (work3 == 1);
                    }

                    //'　SW31-1〜SW31-8
                    int work4 = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 19, 2)).ToString());
                    // Characters 17-18 are skipped. SW31 uses characters 19-20, masked to 8 bits.
                    work4 &= 255;
                    for (int i = 0; i < 8; i++)
                    {
                        int work5 = work4 >> i & 1;
                        dipSwitchValue[4, i] = (work5 == 1);
                    }
                }
            }
        }
        //MBワイヤ、ECアクチ対応

        /// <summary>
        /// *** MBとECのリモコンから風量の取得に対応しました
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <param name="windValue">風量</param>
        public static void MBWindValueMonRes(string rcvCommand, out int windValue)
        {

                // The value of characters 9-10 is returned as-is, with no mask or range check.
                int work = int.Parse(Conversion.Val(MnetUnitGroupSet.e21w + Strings.Mid(rcvCommand, 9, 2)).ToString());
                windValue = work;
            
        }
        /// <summary>
        /// *** 室内機・室外機からDIFバージョン番号を取得
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <param name="version">DIFバージョン文字列</param>
        public static bool DIFVerisonMonRes(string rcvCommand, out string version)
        {
            // Stays empty unless a matching reply is found.
            version = "";

            if (rcvCommand == null)
            {
                return false;
            }

            // Upper-cased before building the MnetCommand, so the comparisons below see upper-case
            // fields.
            MnetCommand recvMcmd = new MnetCommand(rcvCommand.ToUpper());

            // HD and CM are joined and compared with MtCommandMon, and OP[1] must equal
            // MtCommandMonOP1. Any other reply returns false with an empty version.
            if ((recvMcmd.HD + recvMcmd.CM == MnetRecieveCommands.MtCommandMon) && (recvMcmd.OP[1] == MnetRecieveCommands.MtCommandMonOP1))
            {
                // OP[3], OP[4] and OP[5] fill arguments 0, 1 and 2 of the format
                // MnetUnitGroupSet.e16e.
                version = string.Format(MnetUnitGroupSet.e16e, recvMcmd.OP[3], recvMcmd.OP[4], recvMcmd.OP[5]);
                return true;
            }

            return false;
        }
    }
}
