/*
 * Static helpers that parse M-NET reply strings into results the maintenance tool can use. One
 * helper, FunctionSettingUlDlReq, instead builds an outgoing upload/download request. Most parsers
 * upper-case the reply and test its leading header against a constant in MnetRecieveCommands. Some
 * then read fixed character positions with the 1-based Strings.Mid; others split the reply through
 * MnetCommand and compare HD + CM, then decode OP fields as decimal or hex. The class holds no
 * state of its own. The environment-meter alarm and measured-value parsers read a channel's
 * Category, which in this file only EnvMcMeasurementRangeMonRes sets, so the range reply should be
 * parsed first for Fahrenheit conversion to apply.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// MNETコマンドを解析するクラス
    /// </summary>
    internal static partial class MnetCommandsAnalyzer
    {
        /// <summary>
        /// 室内初期化設定(17)の応答を解析する
        /// </summary>
        /// <returns>応答成功かどうか</returns>
        public static OcForcedOperation.eSendResponse InitailizeModeSetRes(string rcvCommand)
        {
            // A null reply is reported as NotCompleted rather than None. The None written below is
            // always overwritten by one of the three branches.
            if (rcvCommand == null)
            {
                return OcForcedOperation.eSendResponse.NotCompleted;
            }

            //変数の宣言
            OcForcedOperation.eSendResponse sendResponse = OcForcedOperation.eSendResponse.None;

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();

            //先頭のHD部分が操作コマンドなら応答あり
            if (rxCmd.Equals(MnetRecieveCommands.InitailizeModeSet + "0"))
            {
                // Equals, not StartsWith, is used here, so the whole reply must be exactly the
                // header plus one digit. Header + "0" gives Completed, header + "1" gives
                // NotSupported, and anything with extra characters falls to NotCompleted.
                sendResponse = OcForcedOperation.eSendResponse.Completed;
            }
            else if (rxCmd.Equals(MnetRecieveCommands.InitailizeModeSet + "1"))
            {
                sendResponse = OcForcedOperation.eSendResponse.NotSupported;
            }
            else
            {
                sendResponse = OcForcedOperation.eSendResponse.NotCompleted;
            }

            return sendResponse;
        }

        /// <summary>
        /// ICレベル制御を解析する
        /// </summary>
        /// <returns>応答成功かどうか</returns>
        public static bool IcLevControlRes(string rcvCommand)
        {
            if (rcvCommand == null)
            {
                return false;
            }

            //結果
            bool result = false;

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();

            //先頭のHD部分が操作コマンドなら応答あり
            if (rxCmd.StartsWith(MnetRecieveCommands.IcLevSet + "0"))
            {
                // StartsWith allows trailing data after the "0" result digit; header + "1" or any
                // other header gives false.
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 室内機機能監視要求を解析する
        /// </summary>
        /// <returns>応答成功かどうか</returns>
        public static bool IndoorUnitFunctionMonReqRes(string rcvCommand, IndoorUnitFunctionSetting.eFunctionNumber functionNo, ValueDisplayTypeModel.TempDisplayType tempDisplayType, out string currentValue)
        {
            // The out value is set before the null check, so callers always receive a string even
            // when false is returned.
            currentValue = "";
            if (rcvCommand == null)
            {
                return false;
            }

            //結果
            bool result;

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();

            //先頭のHD部分が操作コマンドなら応答あり
            if (rxCmd.StartsWith(MnetRecieveCommands.IndoorUnitFunctionMon))
            {
                // Strings.Mid is 1-based, so this tests characters 5–6 (0-based index 4–5). Any
                // value other than "64" leaves "FE" in currentValue, though the method still
                // returns true.
                if (Strings.Mid(rxCmd, 5, 2).Equals("64"))
                {
                    // The four cases just below leave currentValue as the empty string. The two
                    // differential settings decode a temperature, and every other function number
                    // yields "FE".
                    switch (functionNo)
                    {
                        case IndoorUnitFunctionSetting.eFunctionNumber.LowTempFanTemperature:
                        case IndoorUnitFunctionSetting.eFunctionNumber.FrontBackRoomModel:
                        case IndoorUnitFunctionSetting.eFunctionNumber.DustSensorUp:
                        case IndoorUnitFunctionSetting.eFunctionNumber.InOperation:
                            break;
                        // Characters 13–14 hold the differential as a decimal count of 0.1 degrees
                        // (read with Val, not as hex). For example "25" becomes 2.5 and is
                        // formatted "2.5". The value "FE" marks it invalid and gives a blank.
                        case IndoorUnitFunctionSetting.eFunctionNumber.ThermoDifferential:
                        case IndoorUnitFunctionSetting.eFunctionNumber.DifferentialOfAuto:
                            //温度が無効値ならブランク
                            if (Strings.Mid(rxCmd, 13, 2).Equals("FE"))
                            {
                                currentValue = "";
                            }
                            else
                            {
                                //0.1度単位
                                currentValue = (Conversion.Val(Strings.Mid(rxCmd, 13, 2)) * 0.1).ToString("0.0");

                                // For Fahrenheit the Celsius difference is only scaled by 1.8,
                                // with no 32 offset added, because it is a span rather than a
                                // reading. For example 2.5 becomes 4.5, and 1.5 becomes 2.7 after
                                // rounding to one place away from zero.
                                if (tempDisplayType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit)
                                {
                                    //℉に変換する場合は、端数を四捨五入(値切捨てでなく偶数丸めを避ける)
                                    currentValue = Math.Round(Conversion.Val(currentValue) * 1.8, 1, MidpointRounding.AwayFromZero).ToString("0.0");
                                }
                            }
                            break;
                        default:
                            // The marker "FE" is used here for function numbers this parser does
                            // not decode.
                            currentValue = "FE";
                            break;
                    }
                }
                else
                {
                    currentValue = "FE";
                }            
            
                // A matching header counts as a successful reply even when the value came back as
                // "FE" or blank.
                result = true;
            }
            else
            {
                // A reply with a different header also yields "FE", but with a false result.
                currentValue = "FE";
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 室内機機能設定を解析する
        /// </summary>
        /// <returns>応答成功かどうか</returns>
        public static bool IndoorUnitFunctionSetRes(string rcvCommand)
        {
            if (rcvCommand == null)
            {
                return false;
            }

            //結果
            bool result = false;

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();

            //先頭のHD部分が操作コマンドなら応答あり
            if (rxCmd.StartsWith(MnetRecieveCommands.IndoorUnitFunctionSet + "0"))
            {
                // Only header + "0" is success; trailing data after the digit is allowed.
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 接続情報並替え設定を解析する
        /// </summary>
        /// <returns>応答成功かどうか</returns>
        public static bool ConnectionInfoChangeSetRes(string rcvCommand)
        {
            if (rcvCommand == null)
            {
                return false;
            }

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();

            //先頭のHD部分が操作コマンドなら応答あり
            if (!string.IsNullOrEmpty(rxCmd) && rxCmd.StartsWith(MnetRecieveCommands.ConnectionInfoChangeSet + "0"))
            {
                // The empty-string test only matters for an empty reply, since null was already
                // handled above.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 冷媒量判定(M4)設定を解析する
        /// </summary>
        /// <returns>応答成功かどうか</returns>
        public static bool SelfCheckM4SetRes(string rcvCommand)
        {
            if (rcvCommand == null)
            {
                return false;
            }

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();

            //HD部解析し、応答失敗なら異常終了
            if (string.IsNullOrEmpty(rxCmd) || rxCmd.StartsWith(MnetRecieveCommands.SelfCheckM4Set + "1"))
            {
                // Failure is detected only by an empty reply or an explicit header + "1". Any
                // other string, including one with a different header, is treated as success.
                return false;
            }

            return true;
        }

        /// <summary>
        /// メモリ監視要求を解析する
        /// </summary>
        public static bool MemoryMonReqRes(string rcvCommand, out string monResult)
        {
            // monResult is assigned first so it is defined on every return path.
            monResult = "";

            if(rcvCommand == null)
            {
                return false;
            }

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();

            //先頭のHD部分が読み出し応答なら応答あり
            if (string.IsNullOrEmpty(rxCmd) || !rxCmd.StartsWith(MnetRecieveCommands.MemoryMon))
            {
                return false;
            }

            // This takes everything from 1-based character 13 to the end of the reply. A reply
            // shorter than 13 characters gives an empty string but still returns true.
            monResult = Strings.Mid(rxCmd, 13);

            return true;
        }

        /// <summary>
        /// 日時設定の応答を解析する
        /// </summary>
        /// <returns>応答成功かどうか</returns>
        public static bool DateTimeSetRes(string rcvCommand)
        {
            if(rcvCommand == null)
            {
                return false;
            }

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();

            // Success requires the header followed by result digit "0"; an empty reply or any
            // other prefix gives false.
            if (string.IsNullOrEmpty(rxCmd) || !rxCmd.StartsWith(MnetRecieveCommands.DateTimeSet + "0"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mネットアップロード/ダウンロードコマンドを作る
        /// </summary>
        public static SessionInfo FunctionSettingUlDlReq(bool isIcLump, Units sendUnit, Units backupUnit, bool isUpload)
        {
            // The request is the FunctionSettingUlDl header plus a target block and a direction
            // digit. For example, a lump upload gives header + "00" + "1" + "2" + "0".
            StringBuilder commandString = new StringBuilder();
            commandString.Append(MnetSendCommands.FunctionSettingUlDl);

            // In lump mode a fixed "00", "1", "2" block is appended in place of a unit-specific
            // target.
            if (isIcLump)
            {
                commandString.Append("00");
                commandString.Append("1");
                commandString.Append("2");
            }
            else
            {
                // Attribute code 128 selects "0"; every other attribute code selects "6".
                if (sendUnit.AttributeCode == 128)
                {
                    commandString.Append("0");
                }
                else
                {
                    commandString.Append("6");
                }

                // ToString("00") pads to at least two digits and Substring keeps the first two. An
                // address of 5 becomes "05", while a three-digit value such as 123 is cut to "12".
                commandString.Append(backupUnit.Address.ToString("00").Substring(0, 2));
                commandString.Append(backupUnit.AttributeCode.ToString("00").Substring(0, 2));
            }

            // The last digit is the direction: "0" for upload and "6" for download.
            if (isUpload)
            {
                commandString.Append("0");
            }
            else
            {
                commandString.Append("6");
            }

            // The session is addressed to sendUnit even when backupUnit supplied the address
            // fields above.
            return new SessionInfo(sendUnit.Address, commandString.ToString(), false);
        }

        /// <summary>
        /// 停止機能搭載状態要求の返答テスト
        /// </summary>
        public static bool IsSupportedPowerSaveMonRes(string rcvCommand)
        {
            if (rcvCommand == null)
            {
                return false;
            }

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();
            // Characters 17–18 are read as hex and round-tripped through a string to get an int.
            // For example "4C" becomes 76, which has bit 0x40 set. This parse runs before the
            // header is checked.
            int state = int.Parse(Conversion.Val("&h" + Strings.Mid(rxCmd, 17, 2)).ToString());

            // Support is reported only when the header matches and bit 0x40 of that byte is set.
            if (rxCmd.StartsWith(MnetRecieveCommands.IsSupportedPowerSaveMon) && (state & 0x40) != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 設置高低差要求の返答
        /// </summary>
        public static SoftPowerSaveSetting.HeightDiffType HeightDiffMonRes(string rcvCommand)
        {
            if (rcvCommand == null)
            {
                // A null reply gives the same None as an unknown code or a different header, so
                // callers cannot tell these apart.
                return SoftPowerSaveSetting.HeightDiffType.None;
            }

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();

            // The height-difference code is read only when the header matches.
            if (rxCmd.StartsWith(MnetRecieveCommands.HeightDiffMon))
            {
                string result = Strings.Mid(rxCmd, 5, 1);

                // The one-character field at position 5 is matched against these codes.
                // Anything else maps to None.
                switch (result)
                {
                    case "0":
                        return SoftPowerSaveSetting.HeightDiffType.High;
                    case "6":
                        return SoftPowerSaveSetting.HeightDiffType.Low;
                    default:
                        return SoftPowerSaveSetting.HeightDiffType.None;
                }
            }
            else
            {
                return SoftPowerSaveSetting.HeightDiffType.None;
            }
        }

        /// <summary>
        /// 停止機能状態要求の返答
        /// </summary>
        public static SoftPowerSaveSetting.PowerSavingState PowerSavingStateMonRes(string rcvCommand)
        {
            if (rcvCommand == null)
            {
                // A null reply is folded into None, exactly like a mismatched header.
                return SoftPowerSaveSetting.PowerSavingState.None;
            }

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();

            if (rxCmd.StartsWith(MnetRecieveCommands.PowerSavingStateMon))
            {
                // The power-saving state code is read only when the header matches.
                string result = Strings.Mid(rxCmd, 5, 1);

                // The one-character field at position 5 is matched against these codes.
                // Anything else maps to None.
                switch (result)
                {
                    case "0":
                        return SoftPowerSaveSetting.PowerSavingState.Normal;
                    case "6":
                        return SoftPowerSaveSetting.PowerSavingState.Invalid;
                    default:
                        return SoftPowerSaveSetting.PowerSavingState.None;
                }
            }
            else
            {
                return SoftPowerSaveSetting.PowerSavingState.None;
            }
        }

        /// <summary>
        /// 設置高低差設定の返答テスト
        /// </summary>
        public static bool HeightDiffSetRes(string rcvCommand)
        {
            if (rcvCommand == null)
            {
                return false;
            }

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();

            // Only header + "0" is success; trailing characters after the digit are accepted.
            if (rxCmd.StartsWith(MnetRecieveCommands.HeightDiffSet + "0"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 停止機能有効化設定の返答テスト
        /// </summary>
        public static bool PowerSavingStateSetRes(string rcvCommand)
        {
            if (rcvCommand == null)
            {
                return false;
            }

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();

            // Only header + "0" is success; a different digit or a different header gives false.
            if (rxCmd.StartsWith(MnetRecieveCommands.PowerSavingStateSet + "0"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// リモコン併用時の空調機器基本機能設定機能設定出力監視をして応答を受け取る
        /// </summary>
        public static bool FuFunctionSettingMonRes(string rcvCommand, int sentSettingNumber, out List<int> monitorResult)
        {
            // The list is created before the null check so callers never receive null.
            monitorResult = new List<int>();

            if (rcvCommand == null)
            {
                return false;
            }

            //大文字に統一
            string rxCmd = rcvCommand.ToUpper();

            //先頭のHD部分が操作コマンドなら応答あり
            if (!string.IsNullOrEmpty(rxCmd) && rxCmd.StartsWith(MnetRecieveCommands.FuFunctionSettingMon))
            {
                MnetCommand mnetCommand = new MnetCommand(rxCmd);
                // A matching reply always yields exactly 12 entries, one per consecutive setting
                // number starting at sentSettingNumber.
                for (int i = 0; i < 12; i++)
                {
                    // Setting numbers above 250 get 255 instead of a decoded value. With
                    // sentSettingNumber 245, entries 0–5 (settings 245–250) read OP[3]–OP[8] and
                    // entries 6–11 are 255.
                    if (sentSettingNumber + i <= 250)
                    {
                        // Each OP element is read as hex, so "FF" becomes 255 and "0A" becomes 10.
                        monitorResult.Add((int)Conversion.Val("&h" + mnetCommand.OP[3 + i]));
                    }
                    else
                    {
                        monitorResult.Add(255);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// サービスLEVレベルを解析する
        /// </summary>
        public static bool SvLevLevelMonRes(string rxCmdStr, int op1, out int outLevel, out bool outIsFixed)
        {
            outLevel = 0;
            outIsFixed = false;

            if (string.IsNullOrEmpty(rxCmdStr))
            {
                return false;
            }

            // op1 is formatted as a two-digit register that must follow the header. For example 3
            // becomes "03", and a three-digit number is cut to its first two digits.
            string reg = op1.ToString("00").Substring(0, 2);

            //解析
            MnetCommand command = new MnetCommand(rxCmdStr);

            // The reply is matched through MnetCommand.ToString() and is not upper-cased here,
            // unlike the other parsers.
            if (!command.ToString().StartsWith(MnetRecieveCommands.SvLevLevelMon + reg))
            {
                return false;
            }

            // OP[3] and OP[4] are joined and read as a decimal number, not hex.
            outLevel = (int)Conversion.Val(command.OP[3] + command.OP[4]);
            // The level counts as fixed only when OP[5] is exactly "1".
            outIsFixed = command.OP[5] == "1";

            return true;

        }

        /// <summary>
        /// 年月日時刻設定要求の応答を受け取る
        /// </summary>
        public static bool McDcTimeSettingMonRes(string rcvCmdStr, out DateTime dateTime)
        {
            // The default DateTime is returned on every false path.
            dateTime = default(DateTime);

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (rcvCmd.HD + rcvCmd.CM == MnetRecieveCommands.ClockMon)
            {
                // OP[1]–OP[3] hold the date and OP[5]–OP[7] hold the time, all read as decimal.
                // OP[4] is skipped.
                int year = (int)Conversion.Val(rcvCmd.OP[1]);
                int month = (int)Conversion.Val(rcvCmd.OP[2]);
                int day = (int)Conversion.Val(rcvCmd.OP[3]);
                int hour = (int)Conversion.Val(rcvCmd.OP[5]);
                int minite = (int)Conversion.Val(rcvCmd.OP[6]);
                int second = (int)Conversion.Val(rcvCmd.OP[7]);

                // The time is added with AddHours, AddMinutes and AddSeconds rather than built in
                // one call, so an out-of-range field rolls over instead of throwing. For example,
                // 25 hours moves into the next day.
                dateTime = DateAndTime.DateSerial(year, month, day);
                dateTime = dateTime.AddHours(hour);
                dateTime = dateTime.AddMinutes(minite);
                dateTime = dateTime.AddSeconds(second);
                return true;                
            }
            return false;
        }
		
		/// <summary>
        ///  測定MC_機器設定監視要求の返答
        /// </summary>
        /// <param name="rcvCmdStr">パケット</param>
        public static bool MeasMcAttrSettingMonRes(string rcvCmdStr, out Dictionary<int, PulseSettingModel> pulseSettings)
        {
            // All four channel entries are created before any check, so keys 1–4 exist even when
            // false is returned.
            pulseSettings = new Dictionary<int, PulseSettingModel>();

            for (int i = 1; i <= 4; ++i)
            {
                pulseSettings[i] = new PulseSettingModel();
            }

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (rcvCmd.HD + rcvCmd.CM == MnetRecieveCommands.MeasMcAttrSettingMon)
            {
                for (int i = 1; i <= 4; i++)
                {
                    // Each channel uses three OP fields: channel 1 uses OP[1]–OP[3], channel 2
                    // uses OP[4]–OP[6], and so on up to OP[10]–OP[12].
                    int ind = (i - 1) * 3 + 1;
                    // The first field of each triple is the unit code; unknown codes map to None.
                    string id = rcvCmd.OP[ind];
                    switch (id)
                    {
                        case "0":
                            pulseSettings[i].Units = PulseUnitCode.Nothing;
                            break;
                        case "1":
                            pulseSettings[i].Units = PulseUnitCode.kWh;
                            break;
                        case "2":
                            pulseSettings[i].Units = PulseUnitCode.m3;
                            break;
                        case "3":
                            pulseSettings[i].Units = PulseUnitCode.MJ;
                            break;
                        default:
                            pulseSettings[i].Units = PulseUnitCode.None;
                            break;
                    }
                    // The next two fields are joined as hex, and masking with 0x7fff keeps the low
                    // 15 bits. For example "80" + "64" gives 0x0064 = 100, so the weight is 1.00.
                    string val = rcvCmd.OP[ind + 1] + rcvCmd.OP[ind + 2];
                    int segValue = (int)Conversion.Val("&h" + val) & 0x7fff;
                    pulseSettings[i].Weight = segValue / 100.0;
                }
                return true;
            }
            return false;
        }

        public static bool MeasMcHistoryIntervalSettingMonRes(string rcvCmdStr, out HistoryIntervalCode historyIntervalCode)
        {
            historyIntervalCode = HistoryIntervalCode.None;

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (rcvCmd.HD + rcvCmd.CM == MnetRecieveCommands.MeasMcHistoryIntervalSettingMon)
            {
                // Codes "1" and "4" and any other unlisted code map to None, yet the method still
                // returns true because the header matched.
                switch (rcvCmd.OP[1])
                {
                    case "0":
                        historyIntervalCode = HistoryIntervalCode.Nothing;
                        break;
                    case "2":
                        historyIntervalCode = HistoryIntervalCode.Interval10Minutes;
                        break;
                    case "3":
                        historyIntervalCode = HistoryIntervalCode.Interval15Minutes;
                        break;
                    case "5":
                        historyIntervalCode = HistoryIntervalCode.Interval30Minutes;
                        break;
                    default:
                        historyIntervalCode = HistoryIntervalCode.None;
                        break;
                }
                return true;
            }
            return false;
        }

        public static bool MeasMcAdjustmentDaySettingMonRes(string rcvCmdStr, out int adjustmentTimeHour, out int adjustmentTimeMinute, out int adjustmentDay)
        {
            adjustmentTimeHour = 0;
            adjustmentTimeMinute = 0;
            adjustmentDay = 0;

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            // OP[1] is the hour, OP[2] the minute and OP[3] the day, each read as decimal.
            if (rcvCmd.HD + rcvCmd.CM == MnetRecieveCommands.MeasMcSettlementDaySettingMon)
            {
                adjustmentTimeHour = (int)Conversion.Val(rcvCmd.OP[1]);
                adjustmentTimeMinute = (int)Conversion.Val(rcvCmd.OP[2]);
                adjustmentDay = (int)Conversion.Val(rcvCmd.OP[3]);
                return true;
            }
            return false;
        }

        public static bool MeasMcMeasuredValueMonRes(string rcvCmdStr, out Dictionary<int, double> measuredValue)
        {
            measuredValue = new Dictionary<int, double>();

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (rcvCmd.HD + rcvCmd.CM == MnetRecieveCommands.MeasMcMeasuredValueMon)
            {
                for (int ch = 1; ch <= 4; ch++)
                {
                    // Each channel is a 7-character hex field at 0-based offsets 4, 11, 18 and 25.
                    // The reply text must therefore be at least 32 characters long, or Substring
                    // throws.
                    int startIndex = 4 + (ch - 1) * 7;
                    string val = rcvCmd.ToString().Substring(startIndex, 7);
                    // The first hex digit is masked with 7 to clear its top bit. For example
                    // "8001234" becomes "0001234", which is 0x1234 = 4660, so the reading is 46.60
                    // after dividing by 100.
                    string mask = ((int)Conversion.Val("&h" + val[0]) & 7).ToString("0");
                    val = mask + val.Substring(1);
                    double value = Conversion.Val("&h" + val) / 100.0;
                    // The reading is rounded to two decimals, with halves going away from zero.
                    measuredValue[ch] = Math.Round(value, 2, MidpointRounding.AwayFromZero);
                }

                return true;
            }

            return false;
        }

        public static bool MeasMcPulseValueMonRes(string rcvCmdStr, out Dictionary<int, double> pulseValue)
        {
            pulseValue = new Dictionary<int, double>();

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (rcvCmd.HD + rcvCmd.CM == MnetRecieveCommands.MeasMcPulseValueMon)
            {
                for (int ch = 1; ch <= 4; ch++)
                {
                    int startIndex = 4 + (ch - 1) * 7;
                    // The layout matches MeasMcMeasuredValueMonRes, but the pulse counts are kept
                    // raw, with no division by 100 and no rounding.
                    string val = rcvCmd.ToString().Substring(startIndex, 7);
                    string mask = ((int)Conversion.Val("&h" + val[0]) & 7).ToString("0");
                    val = mask + val.Substring(1);
                    pulseValue[ch] = Conversion.Val("&h" + val);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the pair of expected headers for a channel: the first for cores 1–3 and the
        /// second for cores 4–5. A channel outside 1–4 gives two empty strings.
        /// </summary>
        private static List<string> GetCommandString(int chNumber)
        {
            List<string> commandString = new List<string>();
            switch (chNumber)
            {
                case 1:
                    commandString.Add(MnetRecieveCommands.MeasMcCh1Core1to3ValueMon);
                    commandString.Add(MnetRecieveCommands.MeasMcCh1Core4to5ValueMon);
                    break;
                case 2:
                    commandString.Add(MnetRecieveCommands.MeasMcCh2Core1to3ValueMon);
                    commandString.Add(MnetRecieveCommands.MeasMcCh2Core4to5ValueMon);
                    break;
                case 3:
                    commandString.Add(MnetRecieveCommands.MeasMcCh3Core1to3ValueMon);
                    commandString.Add(MnetRecieveCommands.MeasMcCh3Core4to5ValueMon);
                    break;
                case 4:
                    commandString.Add(MnetRecieveCommands.MeasMcCh4Core1to3ValueMon);
                    commandString.Add(MnetRecieveCommands.MeasMcCh4Core4to5ValueMon);
                    break;
                default:
                    commandString.Add("");
                    commandString.Add("");
                    break;
            }
            return commandString;
        }

        public static bool MeasMcChCoreValueMonRes(List<string> rcvCmdStrs, int chNumber, out DateTime historyDate, out Dictionary<int, double> measuredValue)
        {
            historyDate = default(DateTime);
            measuredValue = null;

            // The list must hold at least two replies; a shorter list makes the index access throw
            // rather than return false.
            if (rcvCmdStrs == null || rcvCmdStrs[0] == null || rcvCmdStrs[1] == null)
            {
                return false;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStrs[0].ToUpper());
            MnetCommand rcvCmd2 = new MnetCommand(rcvCmdStrs[1].ToUpper());

            List<string> checkCommand = GetCommandString(chNumber);

            // Both replies must carry the header pair for the requested channel, in that order.
            if (rcvCmd.HD + rcvCmd.CM == checkCommand[0] && rcvCmd2.HD + rcvCmd2.CM == checkCommand[1])
            {
                /* アクセス権無し */
                if (rcvCmd.OP[2] == "1" || rcvCmd2.OP[2] == "1")
                {
                    // When access is denied this still returns true, but measuredValue stays null
                    // and historyDate stays default, so callers must check for null.
                    return true;
                }

                // The year is OP[3] read as hex, the month is the low nibble of OP[1], and the day
                // is OP[2] as hex.
                int historyYear = (int)Conversion.Val("&h" + rcvCmd.OP[3]);
                int historyMonth = (int)Conversion.Val("&h" + rcvCmd.OP[1]) & 15;
                int historyDay = (int)Conversion.Val("&h" + rcvCmd.OP[2]);

                historyDate = DateAndTime.DateSerial(historyYear, historyMonth, historyDay);

                measuredValue = new Dictionary<int, double>();
                // Cores 1–3 come from the first reply and cores 4–5 from the second, each a
                // 7-character hex field at 0-based offsets 10, 17 and 24.
                string val1 = rcvCmd.ToString().Substring(10, 7);
                string val2 = rcvCmd.ToString().Substring(17, 7);
                string val3 = rcvCmd.ToString().Substring(24, 7);
                string val4 = rcvCmd2.ToString().Substring(10, 7);
                string val5 = rcvCmd2.ToString().Substring(17, 7);
                string mask;

                // As with the other meter values, the top bit of each field's first hex digit is
                // cleared before parsing.
                mask = ((int)Conversion.Val("&h" + val1[0]) & 7).ToString("0");
                val1 = mask + val1.Substring(1);
                mask = ((int)Conversion.Val("&h" + val2[0]) & 7).ToString("0");
                val2 = mask + val2.Substring(1);
                mask = ((int)Conversion.Val("&h" + val3[0]) & 7).ToString("0");
                val3 = mask + val3.Substring(1);
                mask = ((int)Conversion.Val("&h" + val4[0]) & 7).ToString("0");
                val4 = mask + val4.Substring(1);
                mask = ((int)Conversion.Val("&h" + val5[0]) & 7).ToString("0");
                val5 = mask + val5.Substring(1);

                double value1 = Conversion.Val("&h" + val1);
                double value2 = Conversion.Val("&h" + val2);
                double value3 = Conversion.Val("&h" + val3);
                double value4 = Conversion.Val("&h" + val4);
                double value5 = Conversion.Val("&h" + val5);
                // Values are divided by 100 but not rounded, unlike MeasMcMeasuredValueMonRes.
                measuredValue[1] = value1 / 100.0;
                measuredValue[2] = value2 / 100.0;
                measuredValue[3] = value3 / 100.0;
                measuredValue[4] = value4 / 100.0;
                measuredValue[5] = value5 / 100.0;

                return true;
            }

            return false;
        }





        public static bool EnvMcMeasurementRangeMonRes(string rcvCmdStr, int chNumber, ValueDisplayTypeModel.TempDisplayType currentType, ref ChSettingModel chSetting)
        {
            if (rcvCmdStr == null)
            {
                return false;
            }

            // chNumber must be 1 or 2; any other value makes the array index throw.
            string[] commandString = new[]{
                MnetRecieveCommands.EnvMcCh1MeasurementRangeMon,
                MnetRecieveCommands.EnvMcCh2MeasurementRangeMon
            };

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (rcvCmd.HD + rcvCmd.CM == commandString[chNumber - 1])
            {
                // OP[1] is a hex flag byte. Bit 16 marks the category, 8 the upper limit, 2 the
                // lower limit and 1 the offset. Each field below is written only when its bit is
                // set, so other values in chSetting keep their earlier contents.
                int datumFlag = (int)Conversion.Val("&h" + rcvCmd.OP[1]);

                if ((datumFlag & 16) != 0)
                {
                    if (rcvCmd.OP[2] == "0")
                    {
                        chSetting.Category = EnvMcMeasurementCategory.Temperature;
                    }
                    else if (rcvCmd.OP[2] == "1")
                    {
                        chSetting.Category = EnvMcMeasurementCategory.Humidity;
                    }
                    else
                    {
                        chSetting.Category = EnvMcMeasurementCategory.None;
                    }
                }
                else
                {
                    // Without the category bit the reply is accepted but chSetting is left
                    // untouched.
                    return true;
                }

                if ((datumFlag & 8) != 0)
                {
                    chSetting.MeasurementRange.IsUpperLimitConfigured = true;
                    // OP[3] and OP[4] form a signed value in tenths. The limit is converted for
                    // display only when the category just parsed is Temperature.
                    double upperLimit = EnvMcUtility.ParseSignedStr(rcvCmd.OP[3] + rcvCmd.OP[4]) / 10.0;
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        chSetting.MeasurementRange.UpperLimit = EnvMcUtility.ConvertCelToFahUseDispType(currentType, upperLimit);
                    }
                    else
                    {
                        chSetting.MeasurementRange.UpperLimit = upperLimit;
                    }
                }

                if ((datumFlag & 2) != 0)
                {
                    chSetting.MeasurementRange.IsLowerLimitConfigured = true;
                    // The lower limit comes from OP[7] and OP[8]; OP[5] and OP[6] are not read by
                    // this parser.
                    double lowerLimit = EnvMcUtility.ParseSignedStr(rcvCmd.OP[7] + rcvCmd.OP[8]) / 10.0;
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        chSetting.MeasurementRange.LowerLimit = EnvMcUtility.ConvertCelToFahUseDispType(currentType, lowerLimit);
                    }
                    else
                    {
                        chSetting.MeasurementRange.LowerLimit = lowerLimit;
                    }
                }

                if ((datumFlag & 1) != 0)
                {
                    chSetting.MeasurementRange.IsOffsetConfigured = true;
                    double offset = EnvMcUtility.ParseSignedStr(rcvCmd.OP[9] + rcvCmd.OP[10]) / 10.0;
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        // The offset uses a separate conversion from the limits because it is a
                        // difference rather than an absolute temperature.
                        chSetting.MeasurementRange.Offset = EnvMcUtility.ConvertOffsetCelToFahUseDispType(currentType, offset);
                    }
                    else
                    {
                        chSetting.MeasurementRange.Offset = offset;
                    }
                }

                return true;
            }

            return false;
        }

        public static bool EnvMcUpperAlarmLevelSettingMonRes(string rcvCmdStr, int chNumber, ValueDisplayTypeModel.TempDisplayType currentType, ref ChSettingModel chSetting)
        {
            if (rcvCmdStr == null)
            {
                return false;
            }

            string[] commandString = new[] 
            {
                MnetRecieveCommands.EnvMcCh1UpperAlarmLevelSettingMon,
                MnetRecieveCommands.EnvMcCh2UpperAlarmLevelSettingMon 
            };

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (rcvCmd.HD + rcvCmd.CM == commandString[chNumber - 1])
            {
                // Bit 32 marks the upper detection level in OP[2]–OP[3], and bit 16 marks the
                // cancellation level in OP[4]–OP[5]. Both are signed tenths.
                int datumFlag = (int)Conversion.Val("&h" + rcvCmd.OP[1]);

                if ((datumFlag & 32) != 0)
                {
                    chSetting.AlarmLevel.IsUpperDetectionConfigured = true;
                    double value = EnvMcUtility.ParseSignedStr(rcvCmd.OP[2] + rcvCmd.OP[3]) / 10.0;
                    // The Category tested here is the one EnvMcMeasurementRangeMonRes stored
                    // earlier; an unset category skips the Fahrenheit conversion.
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        chSetting.AlarmLevel.UpperDetection = EnvMcUtility.ConvertCelToFahUseDispType(currentType, value);
                    }
                    else
                    {
                        chSetting.AlarmLevel.UpperDetection = value;
                    }
                }

                if ((datumFlag & 16) != 0)
                {
                    chSetting.AlarmLevel.IsUpperCancellationConfigured = true;
                    double value = EnvMcUtility.ParseSignedStr(rcvCmd.OP[4] + rcvCmd.OP[5]) / 10.0;
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        chSetting.AlarmLevel.UpperCancellation = EnvMcUtility.ConvertCelToFahUseDispType(currentType, value);
                    }
                    else
                    {
                        chSetting.AlarmLevel.UpperCancellation = value;
                    }
                }
                return true;
            }

            return false;
        }

        public static bool EnvMcLowerAlarmLevelSettingMonRes(string rcvCmdStr, int chNumber, ValueDisplayTypeModel.TempDisplayType currentType, ref ChSettingModel chSetting)
        {
            if (rcvCmdStr == null)
            {
                return false;
            }

            string[] commandString = new[] 
            {
                MnetRecieveCommands.EnvMcCh1LowerAlarmLevelSettingMon,
                MnetRecieveCommands.EnvMcCh2LowerAlarmLevelSettingMon 
            };
            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (rcvCmd.HD + rcvCmd.CM == commandString[chNumber - 1])
            {
                // The flag layout is the same as the upper-alarm reply: bit 32 is detection and
                // bit 16 is cancellation.
                int datumFlag = (int)Conversion.Val("&h" + rcvCmd.OP[1]);

                if ((datumFlag & 32) != 0)
                {
                    chSetting.AlarmLevel.IsLowerDetectionConfigured = true;
                    double value = EnvMcUtility.ParseSignedStr(rcvCmd.OP[2] + rcvCmd.OP[3]) / 10.0;
                    // As in the upper-alarm parser, conversion depends on the Category already
                    // stored in chSetting.
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        chSetting.AlarmLevel.LowerDetection = EnvMcUtility.ConvertCelToFahUseDispType(currentType, value);
                    }
                    else
                    {
                        chSetting.AlarmLevel.LowerDetection = value;
                    }
                }

                if ((datumFlag & 16) != 0)
                {
                    chSetting.AlarmLevel.IsLowerCancellationConfigured = true;
                    double value = EnvMcUtility.ParseSignedStr(rcvCmd.OP[4] + rcvCmd.OP[5]) / 10.0;
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        chSetting.AlarmLevel.LowerCancellation = EnvMcUtility.ConvertCelToFahUseDispType(currentType, value);
                    }
                    else
                    {
                        chSetting.AlarmLevel.LowerCancellation = value;
                    }
                }
                return true;
            }

            return false;
        }

        public static bool EnvMcMeasuredValueMonRes(string rcvCmdStr, ValueDisplayTypeModel.TempDisplayType currentType, EnvMcSettingModel mcSetting, ref Dictionary<int, EnvMcMeasuredValueModel> measuredValue)
        {
            // The ref argument is replaced with a new empty dictionary before the null check, so
            // any dictionary the caller passed in is discarded on every path.
            measuredValue = new Dictionary<int, EnvMcMeasuredValueModel>();

            if (rcvCmdStr == null)
            {
                return false;
            }

            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (rcvCmd.HD + rcvCmd.CM == MnetRecieveCommands.EnvMcMeasuredValueMon)
            {
                for (int i = 1; i <= 2; ++i)
                {
                    measuredValue[i] = new EnvMcMeasuredValueModel();
                    // OP[1] and OP[2] hold the alarm detection status of channels 1 and 2.
                    measuredValue[i].DetectionStatus = EnvMcMeasuredValueModel.ParseToAlarmDetectionStatus(rcvCmd.OP[i]);
                    // Channel i's value is OP[3i] + OP[3i+1], in signed tenths, and its unit code
                    // is OP[3i+2]. Channel 1 uses OP[3]–OP[5] and channel 2 uses OP[6]–OP[8].
                    int ind = i * 3;
                    double value = EnvMcUtility.ParseSignedStr(rcvCmd.OP[ind] + rcvCmd.OP[ind + 1]) / 10.0;
                    // mcSetting must already contain ChSetting entries for channels 1 and 2 with
                    // their parsed categories.
                    if (mcSetting.ChSetting[i].Category == EnvMcMeasurementCategory.Temperature)
                    {
                        measuredValue[i].MeasuredValue = EnvMcUtility.ConvertCelToFahUseDispType(currentType, value);
                    }
                    else
                    {
                        measuredValue[i].MeasuredValue = value;
                    }
                    measuredValue[i].UnitCode = EnvMcMeasuredValueModel.ParseToMeasurementCategory(rcvCmd.OP[ind + 2]);
                }
                return true;
            }
            return false;
        }

        public static bool EnvMcMeasurementRangeSetRes(string rcvCmdStr, int chNumber)
        {
            if (rcvCmdStr == null)
            {
                return false;
            }

            string[] commandString = new[] 
            {
                MnetRecieveCommands.EnvMcCh1MeasurementRangeSet, 
                MnetRecieveCommands.EnvMcCh2MeasurementRangeSet 
            };
            MnetCommand rcvCmd = new MnetCommand(rcvCmdStr.ToUpper());

            if (rcvCmd.HD + rcvCmd.CM == commandString[chNumber - 1])
            {
                // Success requires both the channel's header and result field OP[1] equal to "0".
                if (rcvCmd.OP[1] == "0")
                {
                    return true;
                }
            }

            return false;
        }
    }
}
