/*
 * Turns the raw text of received mnet replies into typed results and supplies BCD, ASCII and
 * op-pair helpers, plus small data models. The write-reply checks first confirm the reply header
 * with IsExpectedCommand, then wrap the text in MnetCommand and test its OP entries, returning an
 * MnetCommandAnalyzerResult. The monitor parsers instead cut fixed 1-based character positions out
 * of the raw string with Strings.Mid and convert them with Conversion.Val. They then map the codes
 * to capacities and unit-type strings, using 999 for codes that are not listed. The only state
 * read across calls is English.IsEnglish, which changes some capacity and unit-type choices. The
 * nested classes hold reply fields and flags, with a few defaults set in constructors.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Microsoft.VisualBasic;

using System.Linq;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.MnetCommandsAnalyzer;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    /// <summary>
    /// mnetコマンドの解析モジュール(static)
    /// -----------------
    /// コマンド解析関数は
    /// ・返答がNGの場合はなにもせずfalseを返す
    /// ・返答がOKの場合はTrueを返し、パラメーターOUTに必要な情報を格納して返す
    /// </summary>
    internal static partial class MnetCommandsAnalyzer
    {
        /// <summary>
        /// 個別通信情報書込み返答コマンド解析(21B)
        /// (分岐条件：解析結果 　ABをモニターできない)
        /// (分岐条件：解析結果 　ABに書込み要求できない)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="isWritingComplete"></param>
        /// <param name="detail"></param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult UnitIdInfoWriteReqRes(string rcvCommand, out bool isWritingComplete, out MnetCommandAnalyzerResultDetail detail)
        {
            // Both outputs are set before any return, so every path leaves them defined. On
            // NG_NoAnswer the caller sees false completion and an Unknown detail.
            isWritingComplete = false;
            detail = MnetCommandAnalyzerResultDetail.Unknown;

            string mnetExpected = MnetRecieveCommands.UnitIdInfoWriteRes;
            // A null reply, or one whose text does not start with the UnitIdInfoWriteRes header,
            // counts as no answer rather than a bad answer.
            if (!IsExpectedCommand(rcvCommand, mnetExpected))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // MnetCommand is built only after the header check has passed, so OP is read only from
            // a reply with the right header.
            var tmpCmd = new MnetCommand(rcvCommand);
            // OP[1] is compared with three fixed values in order. The first two mark a bad answer,
            // each with its own detail, and the third sets isWritingComplete. Any other value
            // still returns OK, with completion false and detail left Unknown.
            if (tmpCmd.OP[1] == yu.esj())
            {
                detail = MnetCommandAnalyzerResultDetail.BadAnswer_Unparsable;
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            // This is the same rejection value that UnitTypeNameSerialNumberWriteReqRes and
            // AnalizeSetCommandRes treat as a bad answer.
            if (tmpCmd.OP[1] == yu.esk())
            {
                detail = MnetCommandAnalyzerResultDetail.BadAnswer_Unavailable;
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            if (tmpCmd.OP[1] == yu.dvh())
            {
                // This is the only case that reports completion. The result is OK either way, so
                // callers must check isWritingComplete separately from the returned result.
                isWritingComplete = true;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// デバック情報書込み返答コマンド解析(2B2D_UnitTypeName)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="sendFrame"></param>
        /// <param name="allFrameNum"></param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult UnitTypeNameWriteReqRes(string rcvCommand, out int sendFrame, out int allFrameNum)
        {
            // Delegates to the shared parser with the unit-type-name monitor header. It differs
            // from SerialNumberWriteReqRes only in that expected header.
            return UnitTypeNameSerialNumberWriteReqRes(rcvCommand, MnetRecieveCommands.UnitTypeNameWriteMonRes, out sendFrame, out allFrameNum);
        }

        /// <summary>
        /// デバック情報書込み返答コマンド解析(2B2E_SerialNumber)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="sendFrame"></param>
        /// <param name="allFrameNum"></param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult SerialNumberWriteReqRes(string rcvCommand, out int sendFrame, out int allFrameNum)
        {
            // Same shared parsing as UnitTypeNameWriteReqRes, but it expects the serial-number
            // monitor header.
            return UnitTypeNameSerialNumberWriteReqRes(rcvCommand, MnetRecieveCommands.SerialNumberWriteMonRes, out sendFrame, out allFrameNum);
        }

        // 上記2種類を同じ処理で対応する
        private static MnetCommandAnalyzerResult UnitTypeNameSerialNumberWriteReqRes(string rcvCommand, string expect, out int sendFrame, out int allFrameNum)
        {
            // Both frame counters are 0 on every non-OK path.
            sendFrame = 0;
            allFrameNum = 0;

            string mnetExpected = expect;
            if (!IsExpectedCommand(rcvCommand, mnetExpected))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            var tmpCmd = new MnetCommand(rcvCommand);
            // Only one rejection value is checked here, whereas UnitIdInfoWriteReqRes also checks
            // a second value with its own detail.
            if (tmpCmd.OP[1] == yu.esk())
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            try
            {
                // OP[2] holds both frame counters as hex nibbles. For "32" the value is 0x32, so
                // sendFrame is 3 and allFrameNum is 2. Each counter is limited to 0 through 15 by
                // the 0x0F mask.
                int m_FrameNumHex =
                    int.Parse(tmpCmd.OP[2], NumberStyles.AllowHexSpecifier);
                sendFrame = (m_FrameNumHex >> 4) & 0x0F;
                allFrameNum = (m_FrameNumHex) & 0x0F;
            }
            catch
            {
                // Any exception from parsing OP[2], such as a non-hex value, becomes a bad answer
                // instead of propagating to the caller.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// C・HPの場合の容量を変換する
        /// </summary>
        /// <param name="capacity">元の容量</param>
        /// <returns>変換された容量</returns>
        public static int ChangeCapacity(int capacity)
        {
            // Only 224 and 280 are remapped, to 200 and 250, and only while English.IsEnglish is
            // true. Every other capacity, and every capacity when the flag is false, is returned
            // unchanged.
            int tmp_capacity = capacity;
            //　ここで、仕向地が海外の場合には容量を変えてしまう
            if (English.IsEnglish == true)
            {
                if (tmp_capacity == 224)
                {
                    tmp_capacity = 200;
                }
                if (tmp_capacity == 280)
                {
                    tmp_capacity = 250;
                }
                return tmp_capacity;
            }
            return tmp_capacity;
        }

        /// <summary>
        /// DIP-SW情報モニター(24F3)返答(内機型式・能力)解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="unitType"></param>
        /// <param name="capacity"></param>
        public static void DebugDataMonResFcu(string rcvCommand, out string unitType, out int capacity)
        {
            // The two characters at position 9 are prefixed with yu.evs() and converted by
            // Conversion.Val. Codes 1 to 11 give capacities 150 to 1800 with the yu.ewm() type;
            // codes 12 to 17 give 30 to 200 with the yu.ewn() type. For example, code 3 gives 300.
            // Capacities 150 and 200 occur in both groups, so only unitType tells them apart.
            switch ((int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 9, 2)))
            {
                case 1:
                    capacity = 150;
                    unitType = yu.ewm();
                    break;

                case 2:
                    capacity = 200;
                    unitType = yu.ewm();
                    break;

                case 3:
                    capacity = 300;
                    unitType = yu.ewm();
                    break;

                case 4:
                    capacity = 400;
                    unitType = yu.ewm();
                    break;

                case 5:
                    capacity = 600;
                    unitType = yu.ewm();
                    break;

                case 6:
                    capacity = 700;
                    unitType = yu.ewm();
                    break;

                case 7:
                    capacity = 800;
                    unitType = yu.ewm();
                    break;

                case 8:
                    capacity = 1000;
                    unitType = yu.ewm();
                    break;

                case 9:
                    capacity = 1200;
                    unitType = yu.ewm();
                    break;

                case 10:
                    capacity = 1400;
                    unitType = yu.ewm();
                    break;

                case 11:
                    capacity = 1800;
                    unitType = yu.ewm();
                    break;

                case 12:
                    capacity = 30;
                    unitType = yu.ewn();
                    break;

                case 13:
                    capacity = 50;
                    unitType = yu.ewn();
                    break;

                case 14:
                    capacity = 75;
                    unitType = yu.ewn();
                    break;

                case 15:
                    capacity = 100;
                    unitType = yu.ewn();
                    break;

                case 16:
                    capacity = 150;
                    unitType = yu.ewn();
                    break;

                case 17:
                    capacity = 200;
                    unitType = yu.ewn();
                    break;

                default:
                    // Any unlisted code, including 0, gives capacity 999 and the yu.ewo() type.
                    // This is the same 999 used for unknown capacities by the other parsers here.
                    capacity = 999;
                    unitType = yu.ewo();
                    break;
            }
        }

        /// <summary>
        /// エアパレットル機関モニター返答コマンド解析(24FC)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="operation"></param>
        /// <param name="mode"></param>
        /// <param name="tempObj"></param>
        public static void AirOpareteMonRes(string rcvCommand, out int operation, out int mode, out double tempObj)
        {
            //操作部応答の判別
            operation = (int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 7, 2));
            //モード
            mode = (int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 13, 2));
            // 検出温度
            if (Strings.Mid(rcvCommand, 27, 2) != yu.eup())
            {
                // Positions 27 to 30 hold one digit each. The lower three bits of the first digit
                // give hundreds, followed by tens, units and tenths. For digits 8, 2, 5, 3 this
                // gives 0*100 + 20 + 5 + 0.3 = 25.3.
                tempObj = (((int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 27, 1)) & 0x7) * 100);
                tempObj += Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 28, 1)) * 10;
                tempObj += Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 29, 1));
                tempObj += Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 30, 1)) * 0.1f;
                // The sign test re-reads the raw first digit, without the & 0x7 mask used above.
                // Bit 8 set negates the result, so the 8, 2, 5, 3 example ends as -25.3.
                if (((int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 27, 1)) & 8) == 8)
                {
                    tempObj = tempObj * (-1.0);
                }
            }
            else
            {
                // When positions 27 and 28 equal the yu.eup() value, no digits are decoded and 254
                // is returned in place of a reading.
                tempObj = 254;
            }
        }

        /// <summary>
        /// デバック情報モニター(2A42)返答コマンド解析(1機種)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="unitType"></param>
        /// <param name="capacity"></param>
        /// <param name="swVersion"></param>
        /// <param name="getType"></param>
        public static void DebugDataMonRes(string rcvCommand, out string unitType, out int capacity, out string swVersion, bool getType)
        {
            // getType selects one of two reply layouts. True reads the capacity code at position 5
            // and a four-character version at 7, like DebugDataMonResFan. False reads the code at
            // 15 and the version at 23, like DebugDataMonResFaUnit.
            if (getType == true)
            {
                unitType = yu.ewg();
                // Codes 0, 1 and 2 map to 36, 64 and 128, and anything else gives 999.
                switch ((int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 5, 2)))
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
                // Strings.Mid returns fewer characters, or an empty string, when the reply ends
                // before the range. It does not throw, so a short reply gives a short version.
                swVersion = Strings.Mid(rcvCommand, 7, 4);
            }
            else
            {
                unitType = yu.ewf();
                // In this layout codes 0, 1 and 2 map to 30, 60 and 120.
                switch ((int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 15, 2)))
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
                swVersion = Strings.Mid(rcvCommand, 23, 4);
            }
        }

        /// <summary>
        /// スリムＡ内機のＶＡＬモニター(2470)返答コマンド解析(機器検索)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="reibaiType"></param>
        public static void SlimAReibaiTypeMonRes(string rcvCommand, out int reibaiType)
        {
            // The two characters at position 11 become reibaiType. SlimATypeMonRes tests bit 0x20
            // of its own reibaiType argument.
            reibaiType = (int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 11, 2));
        }

        /// <summary>
        /// 型式モニター返答コマンド解析(スリムＡ)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="oldKisyuCode"></param>
        /// <param name="placeCode"></param>
        /// <param name="reibaiType"></param>
        /// <param name="newKisyuCode"></param>
        /// <param name="swVer"></param>
        /// <param name="subSeVer"></param>
        /// <param name="unitType"></param>
        /// <param name="isUsePacSf16Mk"></param>
        /// <param name="mSpec"></param>
        public static void SlimATypeMonRes(string rcvCommand, int oldKisyuCode, int placeCode, int reibaiType, out int newKisyuCode, out string swVer, out string subSeVer, out string unitType, out bool isUsePacSf16Mk, out int mSpec)
        {
            // Callers get these defaults for any field the reply does not set. unitType stays
            // empty unless one of the branches below matches.
            int returnNewKisyuCode = 999;
            string returnSwVer = "";
            string returnSubSeVer = "";
            string returnUnitType = "";
            var cmdStr = new MnetCommand(rcvCommand);

            // newKisyuCode comes from raw position 9, while mSpec below is read through the parsed
            // MnetCommand's OP[8].
            returnNewKisyuCode = (int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 9, 2));
            // Appending yu.evu() and then taking Strings.Left(..., 6) caps each version string at
            // six characters. The subsidiary version uses the same rule at position 27.
            returnSwVer = Strings.Left(Strings.Mid(rcvCommand, 21, 4) + yu.evu(), 6);
            returnSubSeVer = Strings.Left(Strings.Mid(rcvCommand, 27, 4) + yu.evu(), 6);

            // OP8のM仕様
            int specNo;
            // Only the lower nibble of OP[8], parsed as hex, is kept. For example, "2B" gives 0xB
            // = 11. A non-hex value gives 999.
            mSpec = int.TryParse(cmdStr.OP[8], NumberStyles.AllowHexSpecifier, null, out specNo)
                    ? specNo & 0x0F
                    : 999;
            // pac-sf16mk換算
            isUsePacSf16Mk = UnitAttribute.IsPacSf16MkSlim_By2184KisyuCode(oldKisyuCode, returnNewKisyuCode, out int overWriteCode);
            // When UnitAttribute recognises the old/new code pair, overWriteCode replaces the
            // reported code. This happens before the unit-type checks, so those checks see the
            // converted code.
            if (isUsePacSf16Mk == true)
            {
                returnNewKisyuCode = overWriteCode;
            }

            // ビルマルチ側
            if (returnNewKisyuCode == 0x21 || returnNewKisyuCode == 0x22)
            {
                // For new codes 0x21 and 0x22, a type is set only when oldKisyuCode is 12.
                // English.IsEnglish takes priority over placeCode.
                if (oldKisyuCode == 12)
                {
                    if (English.IsEnglish == true)
                    {
                        returnUnitType = yu.ewi();
                    }
                    else if (placeCode == 2)
                    {
                        // Without a prefix, Conversion.Val reads the four characters as decimal,
                        // and integer division drops the last two digits. For example, "1050"
                        // gives 10 and selects yu.ewj(), while "0950" gives 9 and selects
                        // yu.ewk().
                        if ((int)Conversion.Val(Strings.Mid(rcvCommand, 27, 4)) / 100 >= 10)
                        {
                            returnUnitType = yu.ewj();
                        }
                        else
                        {
                            returnUnitType = yu.ewk();
                        }
                    }
                    else
                    {
                        // Outside placeCode 2, the same two types are chosen by bit 0x20 of
                        // reibaiType instead of by the version digits.
                        if ((reibaiType & 0x20) != 0)
                        {
                            returnUnitType = yu.ewj();
                        }
                        else
                        {
                            returnUnitType = yu.ewk();
                        }
                    }
                }
            }
            // モジュール側
            else if (returnNewKisyuCode == 0x23)
            {
                // Code 0x23 gets a type only when English.IsEnglish is true and placeCode is 3;
                // otherwise unitType stays empty.
                if (English.IsEnglish == true && placeCode == 3)
                {
                    returnUnitType = yu.ewl();
                }
            }

            // These four outputs are assigned only here, after all branches. mSpec and
            // isUsePacSf16Mk were set earlier.
            newKisyuCode = returnNewKisyuCode;
            swVer = returnSwVer;
            subSeVer = returnSubSeVer;
            unitType = returnUnitType;
        }

        /// <summary>
        /// スリムＡ内機のエラー履歴モニター返答コマンド解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="errorCode"></param>
        public static void SlimAErrorHistoryMonRes(string rcvCommand, out string errorCode)
        {
            // The yu.ewh() default is kept unless all three checks pass: positions 9–10 differ
            // from the yu.esj() value, the reply has at least 14 characters, and bit 0x80 of the
            // byte at position 13 is clear. The length test is evaluated before position 13 is
            // read.
            string returnErrorCode = yu.ewh();
            if (Strings.Mid(rcvCommand, 9, 2) != yu.esj()
                && rcvCommand.Length >= 14
                && ((int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 13, 2)) & 0x80) == 0)
            {
                // The code is four characters from position 13. With exactly 14 characters,
                // Strings.Mid returns only two.
                returnErrorCode = Strings.Mid(rcvCommand, 13, 4);
            }
            errorCode = returnErrorCode;
        }

        /// <summary>
        /// デバック情報モニター(2A42)返答コマンド解析(ファン)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="unitType"></param>
        /// <param name="capacity"></param>
        /// <param name="swVersion"></param>
        public static void DebugDataMonResFan(string rcvCommand, out string unitType, out int capacity, out string swVersion)
        {
            // Same layout and mapping as the getType true branch of DebugDataMonRes: codes 0 to 2
            // give 36, 64 and 128.
            unitType = yu.ewg();
            switch ((int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 5, 2)))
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
            swVersion = Strings.Mid(rcvCommand, 7, 4);
        }

        /// <summary>
        /// デバック情報モニター(2A42)返答コマンド解析(FAユニット)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="unitType"></param>
        /// <param name="capacity"></param>
        /// <param name="swVersion"></param>
        public static void DebugDataMonResFaUnit(string rcvCommand, out string unitType, out int capacity, out string swVersion)
        {
            // Same layout and mapping as the getType false branch of DebugDataMonRes: codes 0 to 2
            // give 30, 60 and 120.
            unitType = yu.ewf();
            switch ((int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 15, 2)))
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
            swVersion = Strings.Mid(rcvCommand, 23, 4);
        }

        /// <summary>
        /// デバック情報モニター返答コマンド解析(VAVユニット)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="unitType"></param>
        /// <param name="capacity"></param>
        /// <param name="swVersion"></param>
        public static void DebugDataMonResVavUnit(string rcvCommand, out string unitType, out int capacity, out string swVersion)
        {
            // Only bit 0 of the byte at position 5 chooses between the two type strings; the other
            // bits are ignored.
            if (((int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 5, 2)) & 0x01) == 0)
            {
                unitType = yu.ewd();
            }
            else
            {
                unitType = yu.ewe();
            }
            // The type is right-padded to six characters, the same width used for swVersion below
            // and for the name in SwitchMonResForAH.
            unitType = unitType.PadRight(6, ' ');

            // The top bit of the byte at position 7 is masked off before matching, so 0x80 and
            // 0x00 both give 11. Codes 0 to 3 give 11, 16, 36 and 64.
            switch ((int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 7, 2)) & 0x7F)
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
                    // Unlike the other parsers, an unmatched code gives 128 rather than 999, so
                    // this method never returns 999 as a capacity.
                    capacity = 128;
                    break;
            }
            swVersion = Strings.Mid(rcvCommand, 15, 4).PadRight(6, ' ');
        }

        /// <summary>
        /// スイッチ情報モニター返答コマンド解析(AH)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="capacity"></param>
        /// <param name="unitTypeName"></param>
        public static void SwitchMonResForAH(string rcvCommand, out int capacity, out string unitTypeName)
        {
            // An empty reply skips decoding and returns capacity 999 with the yu.evx() name,
            // padded below like every other result.
            int returnCapacity = 999;
            string returnUnitTypeName = yu.evx();

            if (rcvCommand != "")
            {
                int switchValue = (int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 13, 2));
                // One switch byte carries both fields. Bits 3 to 6 (mask 0x78) select the capacity
                // in steps of 0x08, and bits 0 to 2 select the type name. For 0x1A, 0x1A & 0x78 =
                // 0x18 gives 50, and 0x1A & 0x07 = 2 gives the yu.ewa() name.
                switch (switchValue & 0x78)
                {
                    case 0x00:
                        returnCapacity = 20;
                        break;
                    case 0x08:
                        returnCapacity = 30;
                        break;
                    case 0x10:
                        returnCapacity = 40;
                        break;
                    case 0x18:
                        returnCapacity = 50;
                        break;
                    case 0x20:
                        returnCapacity = 60;
                        break;
                    case 0x28:
                        returnCapacity = 80;
                        break;
                    case 0x30:
                        returnCapacity = 100;
                        break;
                    case 0x38:
                        returnCapacity = 150;
                        break;
                    case 0x40:
                        returnCapacity = 200;
                        break;
                    // Mask results from 0x48 to 0x78 are not listed and give 999.
                    default:
                        returnCapacity = 999;
                        break;
                }

                switch (switchValue & 0x07)
                {
                    case 0:
                        returnUnitTypeName = yu.evy();
                        break;
                    case 1:
                        returnUnitTypeName = yu.evz();
                        break;
                    case 2:
                        returnUnitTypeName = yu.ewa();
                        break;
                    case 3:
                        returnUnitTypeName = yu.ewb();
                        break;
                    case 4:
                        returnUnitTypeName = yu.ewc();
                        break;
                    // Type bits 5 to 7 fall back to the same yu.evx() name that an empty reply
                    // gets.
                    default:
                        returnUnitTypeName = yu.evx();
                        break;
                }
            }

            capacity = returnCapacity;
            // Padding happens after both switches, so every returned name is at least six
            // characters.
            unitTypeName = returnUnitTypeName.PadRight(6, ' ');
        }

        /// <summary>
        /// 型式モニター返答コマンド解析(内機)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="attributeCode"></param>
        /// <param name="typeCode"></param>
        /// <param name="swVer"></param>
        /// <param name="mSpec"></param>
        /// <param name="unitType"></param>
        public static void TypeMonResFcuMori(string rcvCommand, int attributeCode, out int typeCode, out string swVer, out int mSpec, out string unitType)
        {
            // Defaults of 999 and empty strings are returned unchanged when the header check below
            // fails.
            int returnTypeCode = 999;
            string returnSwVer = "";
            int returnMSpec = 999;
            string returnUnitType = "";

            // Fields are decoded only when the two characters at position 5 equal the yu.evt()
            // value. Any other reply returns 999, an empty version, 999 and an empty type.
            if (Strings.Mid(rcvCommand, 5, 2) == yu.evt())
            {
                returnTypeCode = (int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 9, 2));
                // Only the lower nibble of the byte at position 19 is kept as mSpec, so it ranges
                // from 0 to 15 whenever decoded.
                returnMSpec = (int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 19, 2)) & 0x0F;
                returnSwVer = Strings.Left(Strings.Mid(rcvCommand, 21, 4) + yu.evu(), 6);

                // attributeCode 0x101 takes priority over typeCode 0x11. For any other combination
                // unitType stays empty.
                if (attributeCode == 0x101)
                {
                    returnUnitType = yu.evv();
                }
                else if (returnTypeCode == 0x11)
                {
                    returnUnitType = yu.evw();
                }
            }

            typeCode = returnTypeCode;
            swVer = returnSwVer;
            mSpec = returnMSpec;
            unitType = returnUnitType;
        }

        /// <summary>
        /// 運転状態モニター返答コマンド解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="onOff"></param>
        public static void OperationLCMonRes(string rcvCommand, out int onOff)
        {
            // The two characters at position 7 are converted as they are, with no range check, so
            // callers see whatever code the reply carries.
            int returnOnOff = (int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 7, 2));
            onOff = returnOnOff;
        }

        /// <summary>
        /// VAV風量モニター返答コマンド解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="wind"></param>
        public static void VavWindMonRes(string rcvCommand, out int wind)
        {
            // The wind value is the byte at position 11, converted the same way as the other
            // two-character fields.
            string windStr = Strings.Mid(rcvCommand, 11, 2);
            wind = (int)Conversion.Val(yu.evs() + windStr);
        }

        /// <summary>
        /// 指定OP範囲のＢＣＤ文字列を数値に変換する
        /// </summary>
        /// <param name="cmd">変換対象データを含んだコマンド</param>
        /// <param name="opStart">データ開始OP</param>
        /// <param name="opEnd">データ終了OP</param>
        /// <param name="val">変換後数値</param>
        /// <returns>変換できたか</returns>
        public static bool TryParseBcd(MnetCommand cmd, int opStart, int opEnd, out int val)
        {
            // val is 0 whenever false is returned because of the range check.
            val = 0;
            // The OP range is inclusive at both ends. It is rejected when reversed or when opEnd
            // exceeds OpCount.
            if (opStart > opEnd || opEnd > cmd.OP.OpCount)
            {
                return false;
            }

            // The OP entries are joined in order and parsed as a plain decimal integer, so "00"
            // and "12" give 12. A hex digit A–F, or a value beyond int range, makes the parse
            // return false.
            var bcdStr = "";
            for (int i = opStart; i <= opEnd; i++)
            {
                bcdStr += cmd.OP[i];
            }
            return int.TryParse(bcdStr, out val);
        }

        /// <summary>
        /// 指定OP範囲の符号付ＢＣＤ文字列を数値に変換する
        /// </summary>
        /// <param name="cmd">変換対象データを含んだコマンド</param>
        /// <param name="opStart">データ開始OP</param>
        /// <param name="opEnd">データ終了OP</param>
        /// <param name="val">変換後数値</param>
        /// <returns>変換できたか</returns>
        /// <remarks>符号は上位から1bit目</remarks>
        public static bool TryParseSignedBcd(MnetCommand cmd, int opStart, int opEnd, out int val)
        {
            val = 0;
            if (opStart > opEnd || opEnd > cmd.OP.OpCount)
            {
                return false;
            }

            var bcdStr = "";
            for (int i = opStart; i <= opEnd; i++)
            {
                bcdStr += cmd.OP[i];
            }

            int upperNibble;
            // Only the first character is read as a hex nibble, to find the sign bit. A non-hex
            // first character fails the whole conversion.
            if (!int.TryParse(bcdStr[0].ToString(), NumberStyles.HexNumber, null, out upperNibble))
            {
                return false;
            }

            // 符号部チェック
            bool isNegative = (upperNibble & 0x08) != 0;
            // When the sign bit is set it is cleared and the remaining digit is put back in front.
            // For example, "8123" becomes "0123", parses as 123 and ends as -123. With the bit
            // clear, "0123" stays 123.
            if (isNegative)
            {
                upperNibble &= ~0x08;
                bcdStr = upperNibble.ToString() + bcdStr.Remove(0, 1);
            }

            if (!int.TryParse(bcdStr, out val))
            {
                return false;
            }

            if (isNegative)
            {
                val = val * -1;
            }
            return true;
        }

        /// <summary>
        ///　BCD値文字列を符号付数値に変換する
        /// </summary>
        /// <param name="bcdStr">変換対象となるBCD値文字列</param>
        /// <remarks>符号は上位から1bit目</remarks>
        public static double ParseSignedBcd(string bcdStr)
        {
            // Null or empty input throws ArgumentException before any conversion.
            if (string.IsNullOrEmpty(bcdStr)) throw new ArgumentException();
            // The digits go to TrsDispDataMethod with fixed display settings: Celsius, kgf/cm2 and
            // capacity code. Its text result is then converted with Conversion.Val, which gives 0
            // for text without a leading number.
            TrsDispDataMethod parser = new TrsDispDataMethod(
                new ValueDisplayTypeModel(
                    ValueDisplayTypeModel.TempDisplayType.Celius,
                    ValueDisplayTypeModel.PressureDisplayType.KgfPerCm2,
                    ValueDisplayTypeModel.CapacityDisplayType.CapacityCode,
                    ValueDisplayTypeModel.ProductBrandDisplayType.MelvirixElectric
                    )
                );
            bool receiveError = false;
            return Conversion.Val(parser.TrsDispData(bcdStr, 1, ref receiveError));
        }

        /// <summary>
        /// Gate used by the write-reply parsers above: it returns true only when the reply is
        /// non-null and begins with expect.
        /// </summary>
        public static bool IsExpectedCommand(string rcvCmdStr, string expect)
        {
            // The null-conditional makes a null reply compare as false instead of throwing.
            return rcvCmdStr?.StartsWith(expect) == true;
        }

        /// <summary>
        /// Generic check for a set-command reply. Null, empty or wrong-header replies give
        /// NG_NoAnswer, and the rejection value in OP[1] gives NG_BadAnswer.
        /// </summary>
        public static MnetCommandAnalyzerResult AnalizeSetCommandRes(string recvCommand, string hdcm)
        {
            if (string.IsNullOrEmpty(recvCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            var cmd = new MnetCommand(recvCommand);
            // Unlike IsExpectedCommand, the header is checked on the text that
            // MnetCommand.ToString() returns, after the reply has been wrapped.
            if (!cmd.ToString().StartsWith(hdcm))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // Only OP[1] equal to the yu.esk() value counts as a bad answer. Every other value is
            // OK, with no completion flag as in UnitIdInfoWriteReqRes.
            if (cmd.OP[1] == yu.esk())
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// Builds text from hex character codes, one per argument. For example, "41", "42" and "0D"
        /// give "AB", because codes below 0x20 and entries that are not hex are skipped silently.
        /// No arguments give an empty string.
        /// </summary>
        public static string AsciiCodeToString(params string[] asciiAry)
        {
            var rtn = string.Empty;

            foreach (var item in asciiAry)
            {
                int charCode;
                if (int.TryParse(item, NumberStyles.AllowHexSpecifier, null, out charCode)
                    && charCode >= 0x20)
                {
                    rtn += ((char)charCode).ToString();
                }
            }

            return rtn;
        }

        /// <summary>
        /// Works in the opposite direction to AsciiCodeToString. Each character's UTF-16 code is
        /// formatted with the yu.dqt() format, and the pieces are joined with no separator.
        /// </summary>
        public static string StringToAsciiCode(string value)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                sb.Append(Convert.ToInt32(value[i]).ToString(yu.dqt()));
            }
            return sb.ToString();
        }
        /// <summary>
        /// ＢＣＤ文字列から数値変換(符号化処理)
        /// </summary>
        /// <param name="cmd">変換対象データを含んだコマンド</param>
        /// <param name="opStart">データ開始OP</param>
        /// <param name="opEnd">データ終了OP</param>
        /// <param name="isSignAlwaysExist">
        /// true : 上位Byteの1bit目を符号として取得(符号1bit + 数値15bit)
        /// false : 符号無し取得
        /// </param>
        /// <returns></returns>
        private static double BcdToValue(MnetCommand cmd, int opStart, int opEnd, bool isSignAlwaysExist)
        {
            //データ長
            var dataLen = (opEnd - opStart + 1) * 2;
            // Each OP holds one byte as two decimal digits, weighted by powers of ten from the
            // left. A span of n OPs therefore yields 2n digits, the dataLen above.
            double result = 0;

            // This stays true unless the sign bit is read, so an unsigned conversion never returns
            // a negative value.
            bool isPositive = true;

            //2OP分で8bitの情報を表現している
            for (int i = opStart; i <= opEnd; i++)
            {
                //上位4bit
                int upperNibble = System.Convert.ToInt32(cmd.OP[i][0].ToString(), 16);
                //下位4bit
                int lowerNibble = System.Convert.ToInt32(cmd.OP[i][1].ToString(), 16);

                //コマンドの一番最初のOPであり、かつ、符号ありで取る場合
                if (isSignAlwaysExist && i == opStart)
                {
                    //8bit目を取得してBoolean値に変換。0(プラス) or 1(マイナス) -> true or false
                    isPositive = (upperNibble & 0x08) == 0x08 ? false : true;
                    //上位Nibbleの1bitbit目(符号フラグ)を0に
                    upperNibble = upperNibble & 0x07;
                }
                //桁数
                double powerOf10 = dataLen - (((i - opStart) * 2 + 1) * 1);
                // For OP entries "12" and "34", dataLen is 4. The first OP uses exponents 3 and 2
                // and the second uses 1 and 0, giving 1000 + 200 + 30 + 4 = 1234.
                double powerOf10_half = dataLen - (((i - opStart) * 2 + 2) * 1);

                // Nibbles are parsed as hex, so a digit A–F is multiplied in as 10–15 rather than
                // rejected.
                double upperResult = (double)(upperNibble * Math.Pow(10, powerOf10));
                double lowerResult = (double)(lowerNibble * Math.Pow(10, powerOf10_half));

                result += upperResult + lowerResult;
            }

            // With isSignAlwaysExist set, a first OP of "92" has its 0x08 bit cleared, leaving
            // digit 1, and the result is negated. So "92" and "34" give -1234.
            return isPositive ? result : -result;
        }

        /// <summary>
        /// 符号付のＢＣＤ文字列から数値変換
        /// </summary>
        /// <param name="bcdStr">変換対象のＢＣＤ文字列</param>
        /// <returns>変換後数値</returns>
        private static double SignedBcdToValue(string bcdStr)
        {
            // The whole string is read as one hex number, which puts the sign at 0x8000 for four
            // characters. Non-hex input throws from int.Parse.
            int intValue = int.Parse(bcdStr, NumberStyles.AllowHexSpecifier);

            // 符号部を除いた値をBCD値として数値に変換
            int calVal;
            // The low 15 bits are formatted with the yu.drz() format and parsed back as decimal,
            // and a failure returns -799.9. A success is divided by 10, giving one decimal place,
            // and negated when bit 0x8000 is set.
            if (!int.TryParse( (intValue & 0x7FFF).ToString(yu.drz()), out calVal)) {
                return -799.9;
            }

            // 符号部チェック
            return (double)calVal / 10 * (((intValue & 0x8000) != 0) ? -1 : 1);
        }

        /// <summary>
        /// ＢＣＤ文字列から型指定したenum値定数に合わせた数値変換
        /// 
        /// 通常のキャストだとBCD値で解釈されて変換ができなかったので作成
        /// </summary>
        /// <typeparam name="T">enum型を指定する</typeparam>
        /// <param name="value">変換対象の文字列</param>
        /// <param name="style">数値の書式</param>
        /// <returns>enum値となる数値</returns>
        /// <exception cref="System.Exception">存在しないenum値</exception>
        /// <exception cref="System.FormatException">数値変換できない</exception>
        /// <exception cref="System.OverflowException">オーバーフロー</exception>
        private static object BcdToEnumValue<T>(string value, System.Globalization.NumberStyles style = System.Globalization.NumberStyles.AllowHexSpecifier)
        {
            // value is parsed with the given style, hex by default, and checked against T's
            // defined members. Enum.IsDefined throws ArgumentException when T's underlying type is
            // not int.
            int tmpEngine = int.Parse(value, style);

            //対象のenumが存在しない場合
            if (!Enum.IsDefined(typeof(T), tmpEngine))
            {
                // An undefined value throws a plain Exception, as listed in the doc comment.
                throw new Exception();
            }

            // The result is the boxed int rather than a T, so callers must cast it themselves.
            return tmpEngine;
        }


        /// <summary>
        /// OP配列をずらして更新する
        /// </summary>
        /// <param name="offsetIndex"></param>
        /// <param name="opList"></param>
        internal static void SwapOpPairs(int offsetIndex, List<string> opList)
        {
            //誤って書き換えないようにバックアップを作っておく
            var copied = new List<string>(opList);

            //2OPずらす
            opList[offsetIndex] = copied[offsetIndex + 2];
            // Together with the line above, this exchanges the pair at offsetIndex with the next
            // pair, so [a,b,c,d] becomes [c,d,a,b]. Reading from the copy keeps the first pair
            // available after it is overwritten. offsetIndex + 3 must lie inside the list, or the
            // indexer throws ArgumentOutOfRangeException.
            opList[offsetIndex + 1] = copied[offsetIndex + 3];
            opList[offsetIndex + 2] = copied[offsetIndex];
            opList[offsetIndex + 3] = copied[offsetIndex + 1];
        }

        /// <summary>
        /// Holds an analyzer result with a nullable address and state and a string value, all set
        /// through the constructor and publicly writable afterwards.
        /// </summary>
        private class modbusPowCmdData
        {
            public MnetCommandAnalyzerResult CmdResult;
            public int? ModbusAdr;
            public int? State;
            public string Value;
            public modbusPowCmdData(MnetCommandAnalyzerResult result, int? adr, int? st, string val)
            {
                this.CmdResult = result;
                this.ModbusAdr = adr;
                this.State = st;
                this.Value = val;
            }
        };

        /// <summary>
        /// Monitor settings for a target and a unit count. The three Flg properties are stored
        /// ANDed with exFlg, so when exFlg is false they start false whatever was passed.
        /// </summary>
        public class AdditionalFuncMonInfo
        {
            public const int UNITNUM_COLLECTING = 254;

            public int TargetKiki { get; set; }

            public int KikiNum { get; set; }

            public bool KikiExFlg { get; set; }

            public bool FlgModel { get; set; }

            public bool FlgSerial { get; set; }

            public bool FlgCode { get; set; }

            /// <summary>
            /// True exactly when KikiNum equals UNITNUM_COLLECTING (254). KikiNum has a setter, so
            /// this is re-evaluated on each read.
            /// </summary>
            public bool IsKikiNumCollecting { get { return KikiNum == UNITNUM_COLLECTING; } }

            public AdditionalFuncMonInfo(int tgt, int num, bool exFlg, bool modelFlg, bool serialFlg, bool codeFlg)
            {
                this.TargetKiki = tgt;
                this.KikiNum = num;
                this.KikiExFlg = exFlg;
                this.FlgModel = exFlg & modelFlg;
                this.FlgSerial = exFlg & serialFlg;
                this.FlgCode = exFlg & codeFlg;
            }
        }

        /// <summary>
        /// ChangingModel
        /// </summary>
        public class OldEnvMcInterlockSettingModel
        {
            /// <summary>
            /// Five plain int settings with no validation; each defaults to 0 until set.
            /// </summary>
            public int ValueUpper { get; set; }
            public int ValueLower { get; set; }
            public int DiffUpper { get; set; }
            public int DiffLower { get; set; }
            public int UnitCode { get; set; }

        }

        /// <summary>
        /// Pairs a number with a double value; both default to 0.
        /// </summary>
        public class RegionTempInfo
        {
            public int No { get; set; }
            public double Value { get; set; }
        }


        /// <summary>
        /// エラー履歴"HOLD"情報取得(24D0)返答
        /// </summary>
        public class ErrorHistoryCHInfo
        {
            /// <summary>
            /// Public fields with only the language defaults: the codes are 0 and both times are
            /// DateTime.MinValue until set.
            /// </summary>
            public int ErrorCode;
            public int ErrLine;
            public int ErrorDetailCode;
            public DateTime OccurTime;
            public DateTime RestoreTime;
        }

        /// <summary>
        /// 機能識別モニター(23?B)返答
        /// </summary>
        public class FunctionIdentifyMonResModel
        {
            /// <summary>
            /// 個別モニター可能かどうか
            /// byte2bit0 
            /// </summary>
            public bool CanLumpMonitor { get; set; }
            /// <summary>
            /// プレエラー情報一括モニター可能かどうか
            /// byte2bit1 
            /// </summary>
            public bool CanPreErrorLumpMonitor { get; set; }
            /// <summary>
            /// 点検モード拡張機能設定するか
            /// byte2bit2
            /// </summary>
            public bool CanOCFunctionSetting { get; set; }
            /// <summary>
            /// システムエラーの項目表示するかどうか
            /// byte2bit4
            /// </summary>
            public bool IsShowErrorSystem { get; set; }
            /// <summary>
            /// エラー情報の現状値モニター表示するかどうか
            /// byte2bit7
            /// </summary>
            public bool IsShowNowErrorState { get; set; }
            /// <summary>
            /// 年月日情報有るか無いか
            /// byte14bit0
            /// </summary>
            public bool HasDateTimeData { get; set; }
            /// <summary>
            /// プレエラー情報の全件表示可能かどうか
            /// byte14bit7
            /// </summary>
            public bool CanPreErrorMonitorByMaintenanceCommand { get; set; }
            /// <summary>
            /// エラー情報の解除抑制可能か否か
            /// byte65bit2
            /// </summary>
            public bool CanResErrorRespite { get; set; }
            /// <summary>
            /// プレエラー情報数あるなら-1 ないなら0
            /// byte65
            /// </summary>
            public int PreErrorDataCount { get; set; }
            /// <summary>
            /// エラー履歴のデータ数(0が無いので0はMaxで16)
            /// byte66
            /// </summary>
            public int ErrorHistoryDataCount { get; set; }
            /// <summary>
            /// 通信量抑制モード対応か否か
            /// byte65No2
            /// </summary>
            public bool IsTrafficReductionCommandSupport { get; set; }
            /// <summary>
            /// 個別応答対応か否か
            /// byte66No4
            /// </summary>
            public bool CanIdentificationIndividualResponse { get; set; }
            /// <summary>
            /// 運転データダウンロード表示可能かどうか
            /// byte72No3
            /// </summary>
            public bool CanOperationDataDownload { get; set; }
            /// <summary>
            /// エラー履歴のNoアドレスが増えたのかどうか
            /// byte6bit3
            /// </summary>
            public bool IsNewChillerErrorHistory { get; set; }
            /// <summary>
            ///  エラー履歴ボタンを押した時のチラーのコマンドを使うか
            /// byte6bit4
            /// </summary>
            public bool CanChillerFunctionSetting { get; set; }
            /// <summary>
            /// 拡張型式有り無し
            /// byte33
            /// </summary>
            public bool HasExpansionTypeCode { get; set; }
            /// <summary>
            /// プレエラー情報数及びエラー履歴の181組対応 RVX対応
            /// byte65 byte66
            /// </summary>
            public bool IsMultiplePreErrorData { get; set; }

            /// <summary>
            /// Starts at 0xFFFF from the constructor, not 0.
            /// </summary>
            public int ExpansionTypeCode { get; set; }

            public bool CanCompMonitor { get; set; }   

            public bool HasUnitIdentificationFunction { get; set; }    // “機種切替え”対応した機種か

            public bool CanDipSwitchAutoSave { get; set; }
            /// <summary>
            /// The constructor sets PreErrorDataCount to -1, ErrorHistoryDataCount to 0 and
            /// ExpansionTypeCode to 0xFFFF. All bool flags start false.
            /// </summary>
            public FunctionIdentifyMonResModel()
            {
                PreErrorDataCount = -1;  // プレエラー情報は無ければ-1 
                ErrorHistoryDataCount = 0;
                ExpansionTypeCode = 0xFFFF;
            }
        }

        /// <summary>
        /// Command index, OP text and reply header of one monitor target. They default to 0 and
        /// null until set.
        /// </summary>
        public class MonitorTargetCommandInfo
        {
            /// <summary>
            /// コマンドの種類。3→23 4→24を表す。
            /// </summary>
            public int CommandIndex { get; set; }
            /// <summary>
            /// OP郡文字列
            /// </summary>
            public string OPString { get; set; }
            /// <summary>
            /// ヘッダー
            /// </summary>
            public string RxHeaderString { get; set; }
        }
        /// <summary>
        /// Describes one data identification frame. DataType defaults to None, the first enum
        /// member, and the numeric fields default to 0.
        /// </summary>
        public class DataIdentificationFrameInfoModel
        {
            /// <summary>
            /// フレーム数
            /// </summary>
            public int FrameCount { get; set; }
            /// <summary>
            /// フレーム番号
            /// </summary>
            public int FrameNo { get; set; }
            /// <summary>
            /// データ種類
            /// </summary>
            public EDataType DataType { get; set; }
            /// <summary>
            /// データ数
            /// </summary>
            public int DataCount { get; set; }
            /// <summary>
            /// データ開始OP
            /// </summary>
            public int StartOP { get; set; }
            /// <summary>
            /// データ
            /// </summary>
            public List<DataIdentificationFrameDataInfoModel> Data { get; set; }
            /// <summary>
            /// 情報テーブル№
            /// </summary>
            public int TableNo { get; set; }
            /// <summary>
            /// コマンドNo
            /// </summary>
            public int CommandNo { get; set; }

            public DataIdentificationFrameInfoModel()
            {
                // Data is created empty here, so items can be added without a null check.
                this.Data = new List<DataIdentificationFrameDataInfoModel>();
            }

            /// <summary>
            /// Member order fixes the underlying values, from None = 0 to TwoBits = 6, so
            /// reordering changes any stored or compared number.
            /// </summary>
            public enum EDataType
            {
                //なし
                None,

                //1byte(2OP)
                OneByte,

                //2byte(4OP)
                TwoBytes,

                //3byte(8OP)
                ThreeBytes,

                //1bit 1byte目の下位4bit
                OneBit_Lower,

                //1bit 1byte目の上位4bit
                OneBit_Upper,

                //2bit(8OP) 1byte目だけ使う
                TwoBits,
            }
        }
        /// <summary>
        /// Item and pattern numbers for one entry of a DataIdentificationFrameInfoModel.Data list;
        /// both default to 0.
        /// </summary>
        public class DataIdentificationFrameDataInfoModel
        {
            /// <summary>
            /// 項目番号
            /// </summary>
            public int ItemNo { get; set; }
            /// <summary>
            /// パターン番号
            /// </summary>
            public int PatternNo { get; set; }
        }

        public class OperationDataDateTimeInfoModel
        {
            public bool IsValid { get; set; }
            public int SerialNo { get; set; }
            public DateTime DataDateTime { get; set; }

            /// <summary>
            /// IsValid is set false explicitly; SerialNo is 0 and DataDateTime is DateTime.MinValue
            /// until set.
            /// </summary>
            public OperationDataDateTimeInfoModel()
            {
                this.IsValid = false;
            }

        }

        /// <summary>
        /// A serial number paired with a raw data string; Data is null until set.
        /// </summary>
        public class OperationDataMonitorInfoModel
        {
            public int SerialNo { get; set; }

            public string Data { get; set; }
        }


        /// <summary>
        /// 24D3返信分析(エラー情報コード集計)結果
        /// </summary>
        public partial class ErrorCodeMonModel
        {
            /// <summary>
            /// ヘッダ情報1byte目
            /// </summary>
            public int? SW1;
            /// <summary>
            /// 順番情報
            /// </summary>
            public int? Order;
            /// <summary>
            /// 経過時間情報
            /// </summary>
            public int? Time;
            /// <summary>
            /// 属性情報
            /// </summary>
            public int? Attribute;
            /// <summary>
            /// 受信アドレス
            /// </summary>
            public int? Address;
            /// <summary>
            /// エラーコード情報(16進数で表現)
            /// </summary>
            public int? ErrorCodeAsHex;
            /// <summary>
            /// ヘッダ情報2byte目
            /// </summary>
            public int? SW2;
            /// <summary>
            /// エラー詳細コード
            /// </summary>
            public int? Detail;
        }
    }
}
