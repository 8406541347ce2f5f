/*
 * Turns fixed-layout response command strings into typed values handed back through out
 * parameters: operation status, type and version data, error history codes, connection lists,
 * group numbers, capacities and switch settings. Fields are read by 1-based position with
 * Strings.Mid and turned into numbers with Conversion.Val, most with py.ayt() placed in front of
 * the substring first. Each method fills local copies with fallback values such as 999, an empty
 * string, false or -1, overwrites them only when a check on the command passes, and copies them to
 * the out parameters at the end. The methods hold no shared state and can be called in any order;
 * the session-based ones walk every string in SessionInfo.ResponseCommands, and the type methods
 * call ChangeCapacity and VersionMonRes from the same class.
 */
using System;
using System.Security.Permissions;
using LogManager;
using UnitGroupInfo;
using DatabaseManager;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Microsoft.VisualBasic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal static partial class MnetCommandsAnalyzer
    {
        /// <summary>
        /// Reads a timestamp, a weekday number and a flag from one response. When the upper-cased
        /// two characters at position 5 equal py.bwl(), nothing is parsed: isGotData stays false,
        /// the time stays a default DateTime, the flag stays false and the weekday stays 0.
        /// </summary>
        public static void ErrorHistoryMonTimeRes(string rcvCommand, out bool isGotData, out DateTime errorHistoryMonTime, out bool flag, out int weekday)
        {
            bool isGotData_ = false;
            DateTime errorHistoryMonTime_ = new DateTime();
            bool flag_ = false;
            int weekday_ = 0;

            if (Strings.Mid(rcvCommand, 5, 2).ToUpper() != py.bwl())
            {
                // Year, month and day come from two-character fields at 9, 11 and 13, read as
                // plain numbers with no py.ayt() prefix; a year field of n gives year 2000 + n.
                // DateSerial rolls out-of-range months and days into neighbouring months instead
                // of failing, so a month field of 13 lands in January of the following year.
                DateTime date = DateAndTime.DateSerial(2000 + int.Parse(Conversion.Val(Strings.Mid(rcvCommand, 9, 2)).ToString()),
                                                       int.Parse(Conversion.Val(Strings.Mid(rcvCommand, 11, 2)).ToString()),
                                                       int.Parse(Conversion.Val(Strings.Mid(rcvCommand, 13, 2)).ToString()));

                // Characters 17-18 hold the weekday, so hour, minute and second start at 19 rather
                // than straight after the day field.
                string monTime = Strings.Mid(rcvCommand, 19, 2);
                string monMin = Strings.Mid(rcvCommand, 21, 2);
                string monSec = Strings.Mid(rcvCommand, 23, 2);
                // TimeSerial is used only for its hour, minute and second; its date part is
                // discarded when the two results are combined below.
                DateTime time = DateAndTime.TimeSerial(int.Parse(Conversion.Val(monTime).ToString()),
                                                       int.Parse(Conversion.Val(monMin).ToString()),
                                                       int.Parse(Conversion.Val(monSec).ToString()));

                errorHistoryMonTime_ = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);
                weekday_ = int.Parse(Conversion.Val(Strings.Mid(rcvCommand, 17, 2)).ToString());

                // Any nonzero value in characters 25-26 sets the flag; 0, and text that Val reads
                // as 0, leave it false.
                long l2 = Convert.ToInt64(Conversion.Val(Strings.Mid(rcvCommand, 25, 2)));
                if (l2 == (long)0)
                {
                    flag_ = false;
                }
                else
                {
                    flag_ = true;
                }

                isGotData_ = true;
            }
            isGotData = isGotData_;
            errorHistoryMonTime = errorHistoryMonTime_;
            flag = flag_;
            weekday = weekday_;
        }

        //VM-PM/MC-PM機能実装対応
        public static void MtFunctionIdentifyMonRes(string rcvCommand, out bool isLumpMonEnabled, out bool isErrMonitorEnabled, out bool isInitMonitorEnabled, out bool hasDate)
        {
            // The two-character field at position 9 is read after prefixing py.ayt(); bit value 16
            // of it enables the lump monitor, so a parsed value of 18 gives true and 15 gives
            // false.
            int keyOpeStsAndStdStates = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 9, 2)).ToString());
            bool isLumpMonEnabled_ = false;
            if ((keyOpeStsAndStdStates & 16) > 0)
            {
                isLumpMonEnabled_ = true;
            }


            // The field at position 11 carries three independent flags: bit value 2 for error
            // monitoring, 4 for initial monitoring and 8 for the date flag. A parsed value of 10
            // sets the error and date flags and leaves the initial one false.
            int errorCodeAndSavedStatus = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 11, 2)).ToString());
            bool isErrMonitorEnabled_ = false;
            if ((errorCodeAndSavedStatus & 2) > 0)
            {
                isErrMonitorEnabled_ = true;
            }
            bool isInitMonitorEnabled_ = false;
            if ((errorCodeAndSavedStatus & 4) > 0)
            {
                isInitMonitorEnabled_ = true;
            }
            bool hasDate_ = false;
            if ((errorCodeAndSavedStatus & 8) > 0)
            {
                hasDate_ = true;
            }

            isLumpMonEnabled = isLumpMonEnabled_;
            isErrMonitorEnabled = isErrMonitorEnabled_;
            isInitMonitorEnabled = isInitMonitorEnabled_;
            hasDate = hasDate_;
        }

        //甲地模擬監視命令対応
        public static void JudgeTrafficReductionCommandSupportedICMonReq(string rcvCommand, out bool isSupported)
        {
            // Support is reported only when the first six characters equal py.azu(), the command
            // has at least 20 characters so positions 17-20 exist, and those four characters
            // differ from py.bwv(); in every other case isSupported is false.
            bool isSupported_ = false;

            if (Strings.Left(rcvCommand, 6) == py.azu() && rcvCommand.Length >= 20 && Strings.Mid(rcvCommand, 17, 4) != py.bwv())
            {
                // The four characters at 17 are split into two two-character numbers, and the two
                // tests below are checked independently. So 132 with 1 and 140 with 5 are
                // supported, while 140 with 0 is not, because the second number is below 1.
                int softRefMajor = (int)Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 17, 2));
                int softRefMinor = (int)Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 19, 2));

                if (softRefMajor >= 132 && softRefMinor >= 1)
                {
                    isSupported_ = true;
                }
            }

            isSupported = isSupported_;
        }

        //簡易版低台数IC監視命令
        public static void OperationStatusOCMonRes(string rcvCommand, out UpdateOperationStatus.OperationStatus operationStatus)
        {
            //運転状態（運転中、停止中、異常中、カウント付加機能非対応）を取得する。
            UpdateOperationStatus.OperationStatus operationStatus_ = UpdateOperationStatus.OperationStatus.Others;
            // The two characters at position 9 choose the status. The match is exact and
            // case-sensitive, so "0f" falls to the default branch and counts as operating. An
            // empty string means the command ended before position 9 and is reported as
            // unsupported, as is a value equal to py.bwl(); any other pair means operating.
            string operationStatusReq = Strings.Mid(rcvCommand, 9, 2);
            switch (operationStatusReq)
            {
                case "0F":
                    operationStatus_ = UpdateOperationStatus.OperationStatus.Stop;
                    break;
                case "FF":
                    operationStatus_ = UpdateOperationStatus.OperationStatus.Abnomal;
                    break;
                case "":
                    operationStatus_ = UpdateOperationStatus.OperationStatus.Unsupported;
                    break;
                default:
                    if (operationStatusReq == py.bwl())
                        operationStatus_ = UpdateOperationStatus.OperationStatus.Unsupported;
                    else
                        operationStatus_ = UpdateOperationStatus.OperationStatus.Operation;
                    break;
            }

            operationStatus = operationStatus_;
        }

        /// <summary>
        /// Type data is parsed only when the two characters at position 5 equal py.bxh(); otherwise
        /// typeCode, capacity and mSpec stay 999 and the strings stay empty, so 999 is the value
        /// callers can test for. kisyuCode only picks the unit type for some type codes and drives
        /// the English-mode override.
        /// </summary>
        public static void TypeMonRes(string rcvCommand, int kisyuCode, out int typeCode, out string swVer, out string subSwVer, out int capacity, out int mSpec, out string unitType)
        {
            int typeCode_ = 999;
            string swVer_ = "";
            string subSwVer_ = "";
            int capacity_ = 999;
            int mSpec_ = 999;
            string unitType_ = "";

            if (Strings.Mid(rcvCommand, 5, 2) == py.bxh())
            {
                typeCode_ = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 9, 2)).ToString());// タイプコード
                // Software number and version each take four characters, from positions 21 and 27;
                // py.Ћ() is appended and the result is cut to six characters, giving the outputs a
                // fixed maximum width.
                swVer_ = Strings.Left(Strings.Mid(rcvCommand, 21, 4) + py.Ћ(), 6);
                subSwVer_ = Strings.Left(Strings.Mid(rcvCommand, 27, 4) + py.Ћ(), 6);
                // Capacity uses the four characters at 13 read without the py.ayt() prefix, and
                // the raw number is passed through ChangeCapacity before it is stored.
                capacity_ = ChangeCapacity((int)Conversion.Val(Strings.Mid(rcvCommand, 13, 4)));
                // Only the low four bits of the field at 19 are kept as the M spec; a parsed value
                // of 35 becomes 3.
                mSpec_ = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 19, 2)).ToString()) & 15;

                // Most type codes map straight to one unit type; codes 34, 35, 41, 53, 54, 83, 84,
                // 87, 88, 98 and 99 also depend on kisyuCode. Codes 35, 87, 88, 98 and 99 have no
                // default branch, so an unmatched kisyuCode leaves the unit type empty, the same
                // result as an unknown type code.
                switch (typeCode_)
                {
                    case 1:
                        unitType_ = py.bog();
                        break;
                    case 2:
                        unitType_ = py.bnq();
                        break;
                    case 3:
                        unitType_ = py.boc();
                        break;
                    case 4:
                        unitType_ = py.bnr();
                        break;
                    case 5:
                        unitType_ = py.bof();
                        break;
                    case 6:
                        unitType_ = py.boh();
                        break;
                    case 7:
                        unitType_ = py.boe();
                        break;
                    case 8:
                        unitType_ = py.byl();
                        break;
                    // Type codes 8 and 9 share the same unit type.
                    case 9:
                        unitType_ = py.byl();
                        break;
                    case 16:
                        unitType_ = py.bym();
                        break;
                    case 33:
                        unitType_ = py.byn();
                        break;
                    case 34:
                        // For type code 34, kisyuCode 12 and 42 each have their own unit type and
                        // every other kisyuCode takes the default value.
                        switch (kisyuCode)
                        {
                            case 12:
                                unitType_ = py.byo();
                                break;
                            case 42:
                                unitType_ = py.bnu();
                                break;
                            default:
                                unitType_ = py.bnt();
                                break;
                        }
                        break;
                    case 35:
                        switch (kisyuCode)
                        {
                            case 42:
                                unitType_ = py.bnw();
                                break;
                            case 41:
                                unitType_ = py.bnx();
                                break;
                        }
                        break;
                    case 37:
                        unitType_ = py.byp();
                        break;
                    case 39:
                        unitType_ = py.boo();
                        break;
                    case 40:
                        unitType_ = py.bop();
                        break;
                    case 41:
                        if (kisyuCode == 40)
                            unitType_ = py.bob();
                        else
                            unitType_ = "";
                        break;
                    case 48:
                        unitType_ = py.bos();
                        break;
                    case 49:
                        unitType_ = py.bot();
                        break;
                    case 51:
                        unitType_ = py.bou();
                        break;
                    case 52:
                        unitType_ = py.bov();
                        break;
                    case 53:
                        switch (kisyuCode)
                        {
                            case 8:
                                unitType_ = py.box();
                                break;
                            case 9:
                                unitType_ = py.bow();
                                break;
                            case 10:
                                unitType_ = py.bpj();
                                break;
                            default:
                                unitType_ = "";
                                break;
                        }
                        break;
                    case 54:
                        switch (kisyuCode)
                        {
                            case 8:
                                unitType_ = py.bpb();
                                break;
                            case 9:
                                unitType_ = py.bpa();
                                break;
                            case 10:
                                unitType_ = py.bpk();
                                break;
                            default:
                                unitType_ = "";
                                break;
                        }
                        break;
                    case 55:
                        unitType_ = py.bpf();
                        break;
                    case 56:
                        unitType_ = py.bpg();
                        break;
                    case 57:
                        unitType_ = py.bph();
                        break;
                    case 64:
                        unitType_ = py.bpi();
                        break;
                    case 68:
                        unitType_ = py.boq();
                        break;
                    case 69:
                        unitType_ = py.bor();
                        break;
                    case 70:
                        unitType_ = py.boa();
                        break;
                    case 71:
                        unitType_ = py.bpn();
                        break;
                    case 72:
                        unitType_ = py.bpo();
                        break;
                    case 73:
                        unitType_ = py.bpl();
                        break;
                    case 80:
                        unitType_ = py.bpm();
                        break;
                    case 81:
                        unitType_ = py.bpr();
                        break;
                    case 82:
                        unitType_ = py.bps();
                        break;
                    case 83:
                        switch (kisyuCode)
                        {
                            case 9:
                                unitType_ = py.boy();
                                break;
                            case 14:
                                unitType_ = py.byq();
                                break;
                            default:
                                unitType_ = "";
                                break;
                        }
                        break;
                    case 84:
                        switch (kisyuCode)
                        {
                            case 41:
                                unitType_ = py.bpc();
                                break;
                            case 46:
                                unitType_ = py.byr();
                                break;
                            default:
                                unitType_ = "";
                                break;
                        }
                        break;
                    case 85:
                        unitType_ = py.bpt();
                        break;
                    case 86:
                        unitType_ = py.bpu();
                        break;
                    case 87:
                        switch (kisyuCode)
                        {
                            case 34:
                                unitType_ = py.bpx();
                                break;
                            case 39:
                                unitType_ = py.bpy();
                                break;
                        }
                        break;
                    case 88:
                        switch (kisyuCode)
                        {
                            case 2:
                                unitType_ = py.bpv();
                                break;
                            case 7:
                                unitType_ = py.bpw();
                                break;
                        }
                        break;
                    case 89:
                        unitType_ = py.bpz();
                        break;
                    case 96:
                        unitType_ = py.bqa();
                        break;
                    case 97:
                        unitType_ = py.bqb();
                        break;
                    case 98:
                        switch (kisyuCode)
                        {
                            case 99:
                                unitType_ = py.bys();
                                break;
                            case 100:
                                unitType_ = py.byt();
                                break;
                        }
                        break;
                    case 99:
                        if (kisyuCode == 100)
                            unitType_ = py.byt();
                        break;
                    case 100:
                        unitType_ = py.bqc();
                        break;
                    case 102:
                        unitType_ = py.bqe();
                        break;
                    case 103:
                        unitType_ = py.bqf();
                        break;
                    case 104:
                        unitType_ = py.bqg();
                        break;
                    case 105:
                        unitType_ = py.bqh();
                        break;
                    case 112:
                        unitType_ = py.bqi();
                        break;
                    case 113:
                        unitType_ = py.bqj();
                        break;
                    case 114:
                        unitType_ = py.byu();
                        break;
                    case 115:
                        unitType_ = py.byv();
                        break;
                    case 116:
                        unitType_ = py.byw();
                        break;
                    case 117:
                        unitType_ = py.byx();
                        break;
                    case 118:
                        unitType_ = py.byy();
                        break;
                    case 119:
                        unitType_ = py.byz();
                        break;
                    default:
                        unitType_ = "";
                        break;
                }

                // Padding runs after the switch, so an empty unit type also becomes py.Ћ() cut to
                // six characters; an unknown type and a blank one come out the same.
                unitType_ = Strings.Left(unitType_ + py.Ћ(), 6);

                // In English mode, kisyuCode 9 with type code 8 replaces the switch result:
                // capacities 200 and 250, as returned by ChangeCapacity, get py.bpe() without
                // padding, and any other capacity gets only the padding. This relies on capacity
                // having been computed earlier in the method.
                if (English.IsEnglish && kisyuCode == 9 && typeCode_ == 8)
                {
                    if (capacity_ == 200 || capacity_ == 250)
                        unitType_ = py.bpe();
                    else
                        unitType_ = Strings.Left(py.Ћ(), 6);
                }
            }

            typeCode = typeCode_;
            swVer = swVer_;
            subSwVer = subSwVer_;
            capacity = capacity_;
            mSpec = mSpec_;
            unitType = unitType_;
        }

        /// <summary>
        /// 簡易版低台数IC監視命令応答から
        /// タイプリンク応答メッセージを取得する。
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <param name="kisyuCode">機種コード</param>
        /// <param name="typeCode">タイプコード</param>
        /// <param name="swVer">ソフト機番</param>
        /// <param name="subSwVer">ソフト版数</param>
        /// <param name="capacity">容量</param>
        /// <param name="mSpec">Ｍ仕様</param>
        /// <param name="unitType">ユニットタイプ</param>
        public static void TypeMonICRes(string rcvCommand, int kisyuCode, out int typeCode, out string swVer, out string subSwVer, out int capacity, out int mSpec, out string unitType)
        {
            // Uses the same fallbacks as TypeMonRes. unitType is never assigned in this method, so
            // it is returned empty in every case.
            int typeCode_ = 999;
            string swVer_ = "";
            string subSwVer_ = "";
            int capacity_ = 999;
            int mSpec_ = 999;
            string unitType_ = "";

            // Unlike the other type methods, a failed check here does not leave all the fallbacks
            // in place; the command is handed to VersionMonRes instead.
            if (Strings.Mid(rcvCommand, 5, 2) == py.bxh())
            {
                //タイプリンク応答が4桁の場合（簡易版低台数IC監視命令応答の場合）
                typeCode_ = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 9, 2)).ToString());// タイプコード
                swVer_ = Strings.Left(Strings.Mid(rcvCommand, 21, 4) + py.Ћ(), 6);
                subSwVer_ = Strings.Left(Strings.Mid(rcvCommand, 27, 4) + py.Ћ(), 6);
                capacity_ = ChangeCapacity((int)Conversion.Val(Strings.Mid(rcvCommand, 13, 4)));
                mSpec_ = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 19, 2)).ToString()) & 15;
            }
            else
            {
                //タイプリンク応答が44桁の場合（タイプリンク応答の場合）
                //705-3でデモンシミュレータ使用時はタイプリンク応答44桁
                //本来はVMチラーでは受けないはずだが705-3のデモンシミュレータ使用でのみVMチラーでも受けることになる
                bool md;
                string tMdl, swmdl, smdl, enginer, efmdl, manualNo;
                // Only the swmdl output of VersionMonRes is used, taking its characters 21-24. In
                // this branch typeCode, capacity and subSwVer keep their 999 or empty fallbacks,
                // and the M spec is fixed at 3 whatever the command holds.
                VersionMonRes(rcvCommand, out md, out tMdl, out swmdl, out smdl, out enginer, out efmdl, out manualNo);

                swVer_ = Strings.Left(Strings.Mid(swmdl, 21, 4) + py.Ћ(), 6);

                mSpec_ = 3;
            }

            typeCode = typeCode_;
            swVer = swVer_;
            subSwVer = subSwVer_;
            capacity = capacity_;
            mSpec = mSpec_;
            unitType = unitType_;
        }

        /// <summary>
        /// 簡易版低台数BC監視命令応答から
        /// タイプリンク応答メッセージを取得する。
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <param name="kisyuCode">機種コード</param>
        /// <param name="typeCode">タイプコード</param>
        /// <param name="swVer">ソフト機番</param>
        /// <param name="subSwVer">ソフト版数</param>
        /// <param name="capacity">容量</param>
        /// <param name="mSpec">Ｍ仕様</param>
        /// <param name="unitType">ユニットタイプ</param>
        public static void TypeMonBCRes(string rcvCommand, int kisyuCode, out int typeCode, out string swVer, out string subSwVer, out int capacity, out int mSpec, out string unitType)
		{
            // When the check at position 5 passes, the same fields are read from the same
            // positions as in TypeMonRes. The unit type depends only on kisyuCode: 2 and 22 have
            // their own values and every other code takes py.bnv(). Unlike TypeMonRes, the unit
            // type is not padded to six characters here.
            int typeCode_ = 999;
            string swVer_ = "";
            string subSwVer_ = "";
            int capacity_ = 999;
            int mSpec_ = 999;
            string unitType_ = "";

            if (Strings.Mid(rcvCommand, 5, 2) == py.bxh())
            {
                swVer_ = Strings.Left(Strings.Mid(rcvCommand, 21, 4) + py.Ћ(), 6);
                subSwVer_ = Strings.Left(Strings.Mid(rcvCommand, 27, 4) + py.Ћ(), 6);
                capacity_ = ChangeCapacity((int)Conversion.Val(Strings.Mid(rcvCommand, 13, 4)));
                mSpec_ = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 19, 2)).ToString()) & 15;
                typeCode_ = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 9, 2)).ToString());// タイプコード

                switch (kisyuCode)
                {
                    case 2:
                        unitType_ = py.byj();
                        break;
                    case 22:
                        unitType_ = py.byk();
                        break;
                    default:
                        unitType_ = py.bnv();
                        break;
                }
            }

            typeCode = typeCode_;
            swVer = swVer_;
            subSwVer = subSwVer_;
            capacity = capacity_;
            mSpec = mSpec_;
            unitType = unitType_;
        }

        /// <summary>
        /// 簡易版低台数SC監視命令応答から
        /// タイプリンク応答メッセージを取得する。
        /// </summary>
        /// <param name="rcvCommand">受信コマンド</param>
        /// <param name="attributeCode">属性コード</param>
        /// <param name="typeCode">タイプコード</param>
        /// <param name="swVer">ソフト機番</param>
        /// <param name="subSwVer">ソフト版数</param>
        /// <param name="capacity">容量</param>
        /// <param name="mSpec">Ｍ仕様</param>
        /// <param name="unitType">ユニットタイプ</param>
        public static void TypeMonSCRes(string rcvCommand, int attributeCode, out int typeCode, out string swVer, out string subSwVer, out int capacity, out int mSpec, out string unitType)
        {
            // A unit type is set only for type code 1 combined with attributeCode 127; any other
            // pairing leaves it empty. The numeric fields and version strings are read as in
            // TypeMonRes, and all outputs keep their fallbacks when the check at position 5 fails.
            int typeCode_ = 999;
            string swVer_ = "";
            string subSwVer_ = "";
            int capacity_ = 999;
            int mSpec_ = 999;
            string unitType_ = "";

            if (Strings.Mid(rcvCommand, 5, 2) == py.bxh())
            {
                typeCode_ = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 9, 2)).ToString());// タイプコード


                switch (typeCode_)
                {
                    case 1:
                        if (attributeCode == 127)
                        {
                            unitType_ = py.byi();
                        }
                        else
                        {
                            unitType_ = "";
                        }
                        break;
                    default:
                        unitType_ = "";
                        break;
                }

                swVer_ = Strings.Left(Strings.Mid(rcvCommand, 21, 4) + py.Ћ(), 6);
                subSwVer_ = Strings.Left(Strings.Mid(rcvCommand, 27, 4) + py.Ћ(), 6);
                capacity_ = ChangeCapacity((int)Conversion.Val(Strings.Mid(rcvCommand, 13, 4)));
                mSpec_ = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 19, 2)).ToString()) & 15;
            }

            typeCode = typeCode_;
            swVer = swVer_;
            subSwVer = subSwVer_;
            capacity = capacity_;
            mSpec = mSpec_;
            unitType = unitType_;
        }

        /// <summary>
        /// 簡易版低台数BC監視命令応答から分岐 子番を取得する
        /// </summary>
		/// <param name="rcvCommand">受信コマンド</param>
		/// <param name="swVer">ソフト機番</param>
		/// <param name="subNo">分岐 子番</param>
        public static void SwitchMonResForBCSubNo(string rcvCommand, string swVer, out string subNo)
        {
            // An empty command leaves subNo empty. Otherwise the two characters at 11 are read as
            // a bit field whose meaning depends on the software number.
            string subNo_ = "";

            if (rcvCommand != "")
            {
                string strTemp = Strings.Mid(rcvCommand, 11, 2);
                // The threshold test is a case-insensitive, culture-aware string comparison rather
                // than a numeric one. Software numbers that sort at or after py.bye() take this
                // branch.
                if (string.Compare(swVer, py.bye(), true) >= 0)
                {
                    // Bit value 1 is checked before bit value 32 and wins when both are set: a
                    // parsed value of 33 gives py.byf(), 32 gives py.byg() and 0 gives py.byh().
                    int currSwitch = int.Parse(Conversion.Val(py.ayt() + strTemp).ToString()); // 分岐0設定スイッチの内容を10進に変換

                    //単一系統で接続可能最大台数の分岐ｺﾝﾄﾛｰﾗが接続されている場合

                    // 分岐0台数スイッチﾋﾞｯﾄ0と分岐0アドレススイッチﾋﾞｯﾄ3から
                    //２；分岐 子番を取得する
                    if ((currSwitch & 1) == 1)
                    {
                        // 分岐 子番[0]
                        subNo_ = py.byf();
                    }
                    else if ((currSwitch & 32) == 32)
                    {
                        //分岐 子番[1]
                        subNo_ = py.byg();
                    }
                    else
                    {
                        //－－
                        subNo_ = py.byh();
                    }
                }
                else
                {
                    // Below the threshold only bit value 1 matters and there is no third outcome,
                    // so a value of 32 gives py.byg(), the same as 0.
                    int currSwitch = int.Parse(Conversion.Val(py.ayt() + strTemp).ToString()); // 分岐0設定スイッチの内容を10進に変換

                    //白数ユニット番号のマイコン判別

                    // 分岐0台数スイッチﾋﾞｯﾄ0
                    //分岐 子番を取得する
                    if ((currSwitch & 1) == 1)
                    {
                        // 分岐 子番[0]
                        subNo_ = py.byf();
                    }
                    else
                    {
                        //分岐 子番[1]
                        subNo_ = py.byg();
                    }
                }
            }

            subNo = subNo_;
        }

        public static void ErrorHistoryMonRes(string rcvCommand, out string errorCode)
        {

            // The error code defaults to py.bxs(). The two characters at position 5 form a flag
            // field: bit value 16 says a code is present and bit value 32 picks where it sits. A
            // parsed value of 48 reads four characters from 15, 16 reads them from 11, and 0 or 32
            // keeps the default.
            string errorCode_ = py.bxs();

            //2コード/8コード
            if ((int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 5, 2)).ToString()) & 16) != 0)
            {
                //8コード
                if ((int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 5, 2)).ToString()) & 32) != 0)
                {
                    errorCode_ = Strings.Mid(rcvCommand, 15, 4);
                }
                //2コード
                else
                {
                    errorCode_ = Strings.Mid(rcvCommand, 11, 4);
                }
            }

            errorCode = errorCode_;
        }

        public static void ErrorHistoryMonResCH(string rcvCommand, out string errorCode)
        {
            // Takes the four characters at 11 for any non-empty command, with no flag check; only
            // an empty command gives py.bxs(). A command shorter than 14 characters yields a short
            // or empty code rather than the default.
            string errorCode_ = py.bxs();

            if (rcvCommand != "")
            {
                errorCode_ = Strings.Mid(rcvCommand, 11, 4);
            }

            errorCode = errorCode_;
        }

        /// <summary>
        /// 簡易版低台数CH監視命令応答のエラー履歴取得
        /// ※4238にて1コード履歴は取得しないためメソッドを分けた
        /// </summary>
        public static void ErrorHistoryMonResVD(string rcvCommand, out string errorCode)
        {

            // Decodes exactly as ErrorHistoryMonRes does: bit value 16 of the field at position 5
            // gates the code, and bit value 32 moves it from position 11 to 15.
            string errorCode_ = py.bxs();

            //2コード/8コード
            if ((int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 5, 2)).ToString()) & 16) != 0)
            {
                //8コード
                if ((int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 5, 2)).ToString()) & 32) != 0)
                {
                    errorCode_ = Strings.Mid(rcvCommand, 15, 4);
                }
                //2コード
                else
                {
                    errorCode_ = Strings.Mid(rcvCommand, 11, 4);
                }
            }

            errorCode = errorCode_;
        }

        public static void ConnectInfoMonRes(SessionInfo rcvSession, out ConnectInfo connectInfo)
        {
            // Builds one ConnectInfo from every response in the session, adding entries from all
            // responses in order. Responses equal to py.byd() contribute nothing.
            ConnectInfo ci = new ConnectInfo();

            for (int i = 0; i < rcvSession.ResponseCommands.Count; i++)
            {
                string strRespCmd = rcvSession.ResponseCommands[i];

                int linkCnt = 0;
                if (strRespCmd != py.byd())
                {
                    // The link count is the single character at 6 masked to its low three bits, so
                    // it ranges from 0 to 7; a parsed 13 gives 5.
                    linkCnt = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(strRespCmd, 6, 1)).ToString()) & 7;
                }

                // Each link occupies a four-character slot starting at position 11: the first two
                // characters give the tens value and the next two the units value. For j = 2 the
                // slot covers 15-18, with tens from 15-16 and units from 17-18. Add receives units
                // first, then tens.
                for (int j = 1; j <= linkCnt; j++)
                {
                    int unitNoTens = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(strRespCmd, 4 * (j - 1) + 11, 2)).ToString());
                    int unitNoUnits = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(strRespCmd, 4 * (j - 1) + 13, 2)).ToString());
                    ci.Add(unitNoUnits, unitNoTens);
                }
            }
            connectInfo = ci;
        }

        public static void ConnectInfoMonResVD(SessionInfo rcvSession, out ConnectInfo connectInfo)
        {
            // Decodes the same way as ConnectInfoMonRes and differs only in the skip test below.
            ConnectInfo ci = new ConnectInfo();

            for (int i = 0; i < rcvSession.ResponseCommands.Count; i++)
            {
                string strRespCmd = rcvSession.ResponseCommands[i];

                int linkCnt = 0;
                // The first two characters are dropped before the comparison with py.byd().
                // Substring throws when a response is shorter than two characters, so every
                // response must have at least two.
                if (strRespCmd.Substring(2) != py.byd())
                {
                    linkCnt = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(strRespCmd, 6, 1)).ToString()) & 7;
                }

                for (int j = 1; j <= linkCnt; j++)
                {
                    int unitNoTens = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(strRespCmd, 4 * (j - 1) + 11, 2)).ToString());
                    int unitNoUnits = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(strRespCmd, 4 * (j - 1) + 13, 2)).ToString());
                    ci.Add(unitNoUnits, unitNoTens);
                }
            }
            connectInfo = ci;
        }

        public static void JudgeLumpMonEnabledMonRes(string rcvCommand, out bool isLumpMonEnabled)
        {
            // Overload for callers that need only the flag; the count produced by the full
            // overload is discarded.
            int cntPreErrorData = 0;
            JudgeLumpMonEnabledMonRes(rcvCommand, out isLumpMonEnabled, out cntPreErrorData);
        }
        public static void JudgeLumpMonEnabledMonRes(string rcvCommand, out bool isLumpMonEnabled, out int cntPreErrorData)
        {
            bool isLumpMonEnabled_ = false;
            // -1 marks a count that was not read, which keeps it distinct from a real count of 0.
            int cntPreErrorData_ = -1; // 初期値-1

            // The command is parsed only when its first six characters differ from py.byc() and
            // the two characters at 9 differ from py.bwl(); in any other case the flag is false
            // and the count is -1.
            if (Strings.Left(rcvCommand, 6) != py.byc()
                        && Strings.Mid(rcvCommand, 9, 2) != py.bwl())
            {
                // Bit value 16 of the field at 9 gives the flag, so 17 gives true and 15 gives
                // false; the two characters at 13 give the count.
                if ((int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 9, 2)).ToString()) & 16) > 0)
                {
                    isLumpMonEnabled_ = true;
                }
                cntPreErrorData_ = (int)Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 13, 2));
            }

            isLumpMonEnabled = isLumpMonEnabled_;
            cntPreErrorData = cntPreErrorData_;
        }

        public static void UnitTypeMonRes(SessionInfo rcvSession, out string unitTypeName)
        {
            // Concatenates text from all responses, in order, into one name; empty responses are
            // skipped.
            string unitTypeName_ = "";

            for (int j = 0; j < rcvSession.ResponseCommands.Count; j++)
            {
                string strRespCmd = rcvSession.ResponseCommands[j];
                if (strRespCmd != "")
                {
                    // From position 11 onward, every two characters become one character code, and
                    // codes below 32 are dropped from the name. When the response length is odd,
                    // the last step reads a single character.
                    for (int i = 11; i <= strRespCmd.Length; i += 2)
                    {
                        int chCode = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(strRespCmd, i, 2)).ToString());
                        if (chCode >= 32)
                        {
                            unitTypeName_ += Convert.ToChar(chCode);
                        }
                    }
                }
            }

            unitTypeName = unitTypeName_;
        }

        public static void GroupMonRes(string rcvCommand, out int groupNo)
        {
            // 999 means no valid group. The two characters at 7 are accepted only as 1 to 50; 0,
            // anything above 50 and an empty command keep 999. The value is parsed a second time
            // for the result and gives the same number as the check.
            int groupNo_ = 999;

            if (rcvCommand != "")
            {
                int gpTens = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 7, 2)).ToString());
                if (gpTens != 0 && gpTens <= 50)
                {
                    groupNo_ = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 7, 2)).ToString());
                }
            }

            groupNo = groupNo_;
        }

        public static void GroupMonResVD(string rcvCommand, out int groupNo)
        {
            // Applies the same rules as GroupMonRes: a group number of 1 to 50 from position 7,
            // otherwise 999.
            int groupNo_ = 999;

            if (rcvCommand != "")
            {
                int gpTens = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 7, 2)).ToString());
                if (gpTens != 0 && gpTens <= 50)
                {
                    groupNo_ = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 7, 2)).ToString());
                }
            }

            groupNo = groupNo_;
        }

        public static void CapacityMonRes(string rcvCommand, int attributeCode, int factoryPlaceCode, string unitType, out int capacity)
        {
            // An empty command returns 999; otherwise the capacity is the two characters at 7.
            int capacity_ = 999;

            if (rcvCommand != "")
            {
                capacity_ = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 7, 2)).ToString());
                // In English mode, attributeCode 128 with factoryPlaceCode 2 and a unit type equal
                // to py.bxt() doubles the two listed values, so 20 becomes 40 and 25 becomes 50.
                // Every other value, and every other combination of inputs, passes through
                // unchanged.
                if (English.IsEnglish && attributeCode == 128 && factoryPlaceCode == 2 && unitType == py.bxt())
                {
                    if (capacity_ == 20)
                        capacity_ = 40;
                    else if (capacity_ == 25)
                        capacity_ = 50;
                }
            }

            capacity = capacity_;
        }

        public static void MemoryDipSWMonRes(string rcvCommand, out int op5, out int op9)
        {
            // Both values default to 0, which is also the result for a null command or one shorter
            // than 22 characters; the length check ensures positions 21-22 exist. op5 comes from
            // characters 13-14 and op9 from 21-22.
            op5 = 0;
            op9 = 0;
            if (rcvCommand != null && rcvCommand.Length >= 22)
            {
                op5 = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 13, 2)).ToString());
                op9 = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 21, 2)).ToString());
            }
        }

        /// <summary>
        /// ディップ01情報監視応答からメインボードごとのスイッチ値を取得する
        /// </summary>
        public static void DipSwitch1MonRes(string rcvCommand, BoardKind board, ref bool[,] dipSwitchValue)
        {
            // Writes decoded switch bits into the caller's array in place; a null command changes
            // nothing, and so do board kinds not listed below. The array needs at least 8 rows and
            // 10 columns, since rows up to 7 and columns up to 9 are written.
            if (rcvCommand != null)
            {
                switch (board)
                {
                    case BoardKind.MAIN04S:
                    case BoardKind.MAIN02:
                    case BoardKind.MAIN05:
                    case BoardKind.MAIN06:
                        // At least 28 characters are needed so that the last field, at 25-28,
                        // exists; a shorter command leaves the array untouched. Characters 13-16
                        // are not read.
                        if (rcvCommand.Length >= 28)
                        {
                            // Each four-character field is masked to 10 bits, and bit n goes to
                            // column n. For example, a parsed 1029 masks to 5, which sets columns
                            // 0 and 2.
                            int iwSwRslt0U50 = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 9, 4)).ToString());
                            iwSwRslt0U50 &= 1023; // Ｄｏｗｎ＿ｖｏｒｔｅｘ制御設定を除外する（６ｆ１自信はマスク処理すべである）
                            for (int sw0U50 = 0; sw0U50 < 10; sw0U50++)
                            {
                                int shiftBitNum = iwSwRslt0U50 >> sw0U50 & 1;
                                // Row 3 is OR-merged, so a switch already true in the array stays
                                // true even when this bit is 0; rows 5, 6 and 7 below are
                                // overwritten.
                                dipSwitchValue[3, sw0U50] = dipSwitchValue[3, sw0U50] || shiftBitNum == 1;
                            }

                            int iwSwRslt1U50 = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 17, 4)).ToString());
                            iwSwRslt1U50 &= 1023; // Ｄｏｗｎ＿ｖｏｒｔｅｘ制御設定を除外する（６ｆ１自信はマスク処理すべである）
                            for (int swBit = 0; swBit < 10; swBit++)
                            {
                                int shiftBitNum = iwSwRslt1U50 >> swBit & 1;
                                dipSwitchValue[5, swBit] = shiftBitNum == 1;
                            }

                            int iwSwRslt2U50 = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 21, 4)).ToString());
                            iwSwRslt2U50 &= 1023; // Ｄｏｗｎ＿ｖｏｒｔｅｘ制御設定を除外する（６ｆ１自信はマスク処理すべである）
                            for (int swBit = 0; swBit < 10; swBit++)
                            {
                                int shiftBitNum = iwSwRslt2U50 >> swBit & 1;
                                dipSwitchValue[6, swBit] = shiftBitNum == 1;
                            }

                            int iwSwRslt3U50 = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 25, 4)).ToString());
                            iwSwRslt3U50 &= 1023; // Ｄｏｗｎ＿ｖｏｒｔｅｘ制御設定を除外する（６ｆ１自信はマスク処理すべである）
                            for (int swBit = 0; swBit < 10; swBit++)
                            {
                                int shiftBitNum = iwSwRslt3U50 >> swBit & 1;
                                dipSwitchValue[7, swBit] = shiftBitNum == 1;
                            }
                        }
                        break;
                    case BoardKind.MAIN07:
                        if (rcvCommand.Length >= 12)
                        {
                            // For MAIN07 only the field at 9-12 is read, and here row 3 is
                            // overwritten rather than OR-merged as it is for the other boards.
                            int sw0U50 = int.Parse(Conversion.Val(py.ayt() + Strings.Mid(rcvCommand, 9, 4)).ToString());
                            sw0U50 &= 1023; // Ｄｏｗｎ＿ｖｏｒｔｅｘ制御設定を除外する（６ｆ１自信はマスク処理すべである）
                            for (int swBit = 0; swBit < 10; swBit++)
                            {
                                int shiftBitNum = sw0U50 >> swBit & 1;
                                dipSwitchValue[3, swBit] = shiftBitNum == 1;
                            }
                        }
                        break;
                }
            }
        }
    }
}
