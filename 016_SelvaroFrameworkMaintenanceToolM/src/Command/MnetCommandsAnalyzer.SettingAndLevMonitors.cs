/*
 * Turns received MNET reply strings into typed values: setting monitors, demand levels,
 * environment-multi channel settings, clocks, power state, valve openings and port bits. Many
 * methods upper-case the reply, wrap it in MnetCommand, check HD + CM or a string prefix against a
 * MnetRecieveCommands constant, and then read numbered OP entries at fixed positions. Failure is
 * reported in one of three ways: a bool, an MnetCommandAnalyzerResult that separates NG_NoAnswer
 * from NG_BadAnswer, or an exception in DigitalSettingMonRes. The three EnvMc channel parsers fill
 * one ChSettingModel passed by ref, and the alarm parsers convert values only if Category is
 * already Temperature, so the range reply has to be parsed into that object first. None of the
 * methods here keep state between calls.
 */
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCStatusMonitor;
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using MnetStrings = Selvaro.Framework.CommunicationEngine.Mnet.yu;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    /// <summary>
    /// MNETの応答電文受信解析クラス
    /// </summary>
    internal static partial class MnetCommandsAnalyzer
    {
        /// <summary>
        /// デジタル設定モニタ応答の電文を解析して、設定リストを返す
        /// </summary>
        /// <param name="rcvCmdStr">受信電文文字列</param>
        /// <param name="commandNo">指示コマンド番号</param>
        /// <param name="targetAttribute">対象区分</param>
        /// <param name="itemList">取得した設定値リスト</param>
        /// <returns>true:問題なし,false:エラー</returns>
        public static bool DigitalSettingMonRes(string rcvCmdStr, int commandNo, int targetAttribute,
            out List<HWHPInitializeSettingDataItemModel> itemList)
        {
            // itemList is created before any check, so a false return or a reply with no complete
            // group still leaves a non-null, empty list.
            itemList = new List<HWHPInitializeSettingDataItemModel>();
            // A null or empty reply throws an ApplicationException instead of returning false,
            // unlike the other parsers in this file. The message text comes from MnetStrings.
            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                throw new ApplicationException(MnetStrings.fcw());
            }
            // The prefix test runs on the raw string before upper-casing, so it is case-sensitive
            // with respect to the received text.
            if (!rcvCmdStr.StartsWith(MnetRecieveCommands.DigitalSettingMonResponse))
            {
                throw new ApplicationException(MnetStrings.fcx());
            }

            // Upper-casing before MnetCommand keeps the OP entries in one letter case for the
            // exact comparisons that follow.
            var opCode = new MnetCommand(rcvCmdStr.ToUpper());

            //指示コマンド番号・対象区分のチェック
            //----指示コマンド番号
            if (opCode.OP[1] != string.Format(MnetStrings.evc(), commandNo)
                || opCode.OP[2] != string.Format(MnetStrings.evc(), targetAttribute))
            {
                // A reply for a different command number or attribute counts as a mismatch and
                // returns false without throwing. Both numbers are formatted through
                // MnetStrings.evc() and compared with OP[1] and OP[2].
                return false;
            }
            // Up to three setting groups follow, and each uses four consecutive OP entries: ii=0
            // reads OP[3..6], ii=1 reads OP[7..10] and ii=2 reads OP[11..14].
            for (int ii = 0; ii < 3; ii++)
            {
                var n = 4 * ii;
                // A group is used only when OP.Count - 1 exceeds 4+n and all four of its entries
                // are non-empty. For example, with n=4 Count must be at least 10. Incomplete
                // groups are skipped without error, so the list may hold 0 to 3 items.
                if (((opCode.OP.Count - 1) > (4 + n))
                    && (!string.IsNullOrEmpty(opCode.OP[3 + n]))
                    && (!string.IsNullOrEmpty(opCode.OP[4 + n]))
                    && (!string.IsNullOrEmpty(opCode.OP[5 + n]))
                    && (!string.IsNullOrEmpty(opCode.OP[6 + n])))
                {
                    // Entries 3+n and 4+n are joined through the MnetStrings.fcy() format into one
                    // value, and 5+n and 6+n into a second value.
                    var iwop = string.Format(MnetStrings.fcy(), opCode.OP[3 + n], opCode.OP[4 + n]);
                    var ihop = string.Format(MnetStrings.fcy(), opCode.OP[5 + n], opCode.OP[6 + n]);

                    // The second joined value is passed for two constructor arguments. The first
                    // argument is always "" and the last three are always 0.
                    var item = new HWHPInitializeSettingDataItemModel("", iwop, ihop, ihop, 0, 0, 0);

                    itemList.Add(item);
                }
            }
            // true means only that the command number and attribute matched, not that any group
            // was found.
            return true;
        }

        /// <summary>
        /// デマンド連動装置設定モニタ応答の電文を解析して、３つのデマンド設定値とI/F盤使用デマンドレベル設定値を返す
        /// </summary>
        /// <param name="rcvCommand">受信電文文字列</param>
        /// <param name="targetAddress">対象機アドレス</param>
        /// <param name="demandLevelList">取得したデマンドレベル値リスト</param>
        /// <returns>true:問題なし,false:エラー</returns>
        public static bool DemandIFSettingMonRes(string rcvCommand, int targetAddress, out int[] demandLevelList)
        {
            // result stays false for a null reply or a mismatch, and demandLevelList then holds
            // four zeros.
            var result = false;

            // The array always has four slots, so callers can index 0 to 3 whatever the outcome.
            demandLevelList = new int[4];

            if (rcvCommand != null)
            {
                // Upper-casing before parsing keeps the comparisons of OP[1] and of HD + CM
                // independent of the received letter case.
                var opCode = new MnetCommand(rcvCommand.ToUpper());

                //　「電文種別（2）＋指示コマンド（2）」＋指示コマンド番号（2）＋指示属性１（2）＝38
                if (((opCode.HD + opCode.CM) == MnetRecieveCommands.DemandIFSettingMonRes)
                    && (opCode.OP[1] != "")
                    && (opCode.OP[1] != MnetStrings.esj()))
                {
                    // The four levels come from OP[3] to OP[6], and OP[2] is not read. Each field
                    // is prefixed with MnetStrings.evs(), read by Conversion.Val, turned back into
                    // text and parsed as int.
                    for (var ii = 0; ii < 4; ii++)
                    {
                        var opIdx = ii + 3;
                        var level = int.Parse(Conversion.Val(MnetStrings.evs() + opCode.OP[opIdx]).ToString());
                        demandLevelList[ii] = level;
                    }
                    // true is set only after all four levels have been stored.
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 環境マルチ計測レンジ設定読み出し応答の電文を解析して１チャンネル分の、
        /// 測定仕様・高温側計測レンジ・低温側計測レンジ・オフセットを返す
        /// </summary>
        /// <param name="rcvCmdStr">受信電文文字列</param>
        /// <param name="chNumber">チャンネル番号</param>
        /// <param name="currentType">温度表示種別</param>
        /// <param name="chSetting">１チャンネル分の計測レンジ</param>
        /// <returns>true:問題なし,false:エラー</returns>
        public static bool EnvMcMeasurementRangeMonRes(string rcvCmdStr, int chNumber, ValueDisplayTypeModel.TempDisplayType currentType, ref ChSettingModel chSetting)
        {
            // A null reply returns false and leaves chSetting untouched.
            if (rcvCmdStr == null)
            {
                return false;
            }

            // The array is indexed by chNumber - 1, so only channels 1 and 2 are valid. Any other
            // number indexes outside this two-element array.
            string[] cmd = { MnetRecieveCommands.EnvMcCh1MeasurementRangeMon, MnetRecieveCommands.EnvMcCh2MeasurementRangeMon };
            var opCode = new MnetCommand(rcvCmdStr.ToUpper());

            // A reply for the other channel fails this match and returns false, so one channel's
            // reply is never written into the other channel's settings.
            if ((opCode.HD + opCode.CM) == cmd[chNumber - 1])
            {
                //変換
                int validBit = 0;
                // validBit marks which fields hold values: 0x10 the category, 0x08 the upper
                // range, 0x02 the lower range and 0x01 the offset. 0x04 is not tested. For
                // example, 0x19 sets the category, upper limit and offset but leaves the lower
                // limit as it was.
                validBit = (int)Conversion.Val(MnetStrings.evs() + opCode.OP[1]); // 設定有効ビットを取得

                if ((validBit & 0x10) != 0) // 測定仕様が存在するかどうか
                {
                    // The category comes from comparing OP[2] with two MnetStrings values. Any
                    // other code gives None, and the range values are then stored without
                    // temperature conversion.
                    if (opCode.OP[2] == MnetStrings.dum()) // 温度
                    {
                        chSetting.Category = EnvMcMeasurementCategory.Temperature;
                    }
                    else if (opCode.OP[2] == MnetStrings.evb()) // 湿度
                    {
                        chSetting.Category = EnvMcMeasurementCategory.Humidity;
                    }
                    else // その他
                    {
                        chSetting.Category = EnvMcMeasurementCategory.None;
                    }
                }
                else
                {
                    // If the category bit is clear, the method returns true here without reading
                    // the range, limits or offset, even when their bits are set. chSetting keeps
                    // its earlier values.
                    return true;
                }

                if ((validBit & 0x08) != 0) // 高温側計測レンジが存在するかどうか
                {
                    // Configured flags are only ever set to true, never reset. A reused
                    // ChSettingModel therefore keeps flags from an earlier reply.
                    chSetting.MeasurementRange.IsUpperLimitConfigured = true;
                    // OP[3] and OP[4] are joined and parsed as a signed value in tenths, so a
                    // parsed 235 becomes 23.5 and -50 becomes -5.0. OP[5] and OP[6] are not read.
                    double dispValue = EnvMcUtility.ParseSignedStr(opCode.OP[3] + opCode.OP[4]) / 10d;
                    // Only temperature readings go through the display conversion. Humidity and
                    // None keep the divided value as received.
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        chSetting.MeasurementRange.UpperLimit = EnvMcUtility.ConvertCelToFahUseDispType(currentType, dispValue);  // mc900の取得データはセルシウスなので変換する
                    }
                    else
                    {
                        chSetting.MeasurementRange.UpperLimit = dispValue;
                    }
                }

                if ((validBit & 0x02) != 0) // 低温側計測レンジが存在するかどうか
                {
                    chSetting.MeasurementRange.IsLowerLimitConfigured = true;
                    // The lower limit reads OP[7] and OP[8] and uses the same tenths scaling as
                    // the upper limit.
                    double dispValue = EnvMcUtility.ParseSignedStr(opCode.OP[7] + opCode.OP[8]) / 10d;
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        chSetting.MeasurementRange.LowerLimit = EnvMcUtility.ConvertCelToFahUseDispType(currentType, dispValue);  // mc900の取得データはセルシウスなので変換する
                    }
                    else
                    {
                        chSetting.MeasurementRange.LowerLimit = dispValue;
                    }
                }

                if ((validBit & 0x01) != 0) // オフセットが存在するかどうか
                {
                    chSetting.MeasurementRange.IsOffsetConfigured = true;
                    // The offset reads OP[9] and OP[10]. For temperature it uses
                    // ConvertOffsetCelToFahUseDispType, not the converter used for the limits.
                    double dispValue = EnvMcUtility.ParseSignedStr(opCode.OP[9] + opCode.OP[10]) / 10d;
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        chSetting.MeasurementRange.Offset = EnvMcUtility.ConvertOffsetCelToFahUseDispType(currentType, dispValue);  // mc900の取得データはセルシウスなので変換する
                    }
                    else
                    {
                        chSetting.MeasurementRange.Offset = dispValue;
                    }
                }

                // true once the channel matched, whichever optional fields were present.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 環境マルチ上限警報値設定読み出し応答の電文を解析して１チャンネル分の
        /// 警報上限・警報解除を返す
        /// </summary>
        /// <param name="rcvCmdStr">受信電文文字列</param>
        /// <param name="chNumber">チャンネル番号</param>
        /// <param name="currentType">温度表示種別</param>
        /// <param name="chSetting">１チャンネル分の計測レンジ</param>
        /// <returns>true:問題なし,false:エラー</returns>
        public static bool EnvMcUpperAlarmLevelSettingMonRes(string rcvCmdStr, int chNumber, ValueDisplayTypeModel.TempDisplayType currentType, ref ChSettingModel chSetting)
        {
            // A null reply returns false and leaves the alarm values in chSetting unchanged.
            if (rcvCmdStr == null)
            {
                return false;
            }

            // Channel indexing works as in the range parser: chNumber must be 1 or 2.
            string[] cmd = { MnetRecieveCommands.EnvMcCh1UpperAlarmLevelSettingMon, MnetRecieveCommands.EnvMcCh2UpperAlarmLevelSettingMon };
            var opCode = new MnetCommand(rcvCmdStr.ToUpper());
            //変換
            if ((opCode.HD + opCode.CM) == cmd[chNumber - 1])
            {
                int validBit = 0;
                // In this reply bit 0x20 marks the upper detection level and 0x10 its cancellation
                // level. Other bits are ignored.
                validBit = (int)Conversion.Val(MnetStrings.evs() + opCode.OP[1]); // 設定有効ビットを取得

                if ((validBit & 0x20) != 0) // 警報上限が存在するかどうか
                {
                    chSetting.AlarmLevel.IsUpperDetectionConfigured = true;
                    // OP[2] and OP[3] are joined and scaled by tenths, so a parsed 300 becomes
                    // 30.0.
                    double dispValue = EnvMcUtility.ParseSignedStr(opCode.OP[2] + opCode.OP[3]) / 10d;
                    // Category is read from chSetting as EnvMcMeasurementRangeMonRes left it. If
                    // it is not Temperature when this runs, Celsius values are stored unconverted.
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        chSetting.AlarmLevel.UpperDetection = EnvMcUtility.ConvertCelToFahUseDispType(currentType, dispValue);        // mc900の取得データはセルシウスなので変換する
                    }
                    else
                    {
                        chSetting.AlarmLevel.UpperDetection = dispValue;
                    }
                }

                if ((validBit & 0x10) != 0) // 警報解除が存在するかどうか
                {
                    chSetting.AlarmLevel.IsUpperCancellationConfigured = true;
                    // The cancellation value comes from OP[4] and OP[5] with the same tenths
                    // scaling.
                    double dispValue = EnvMcUtility.ParseSignedStr(opCode.OP[4] + opCode.OP[5]) / 10d;
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        chSetting.AlarmLevel.UpperCancellation = EnvMcUtility.ConvertCelToFahUseDispType(currentType, dispValue);      // mc900の取得データはセルシウスなので変換する
                    }
                    else
                    {
                        chSetting.AlarmLevel.UpperCancellation = dispValue;
                    }
                }
                // true once the channel matched, even when neither bit was set.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 環境マルチ下限警報値設定読み出し応答の電文を解析して１チャンネル分の
        /// 警報下限・警報解除を返す
        /// </summary>
        /// <param name="rcvCmdStr">受信電文文字列</param>
        /// <param name="chNumber">チャンネル番号</param>
        /// <param name="currentType">温度表示種別</param>
        /// <param name="chSetting">１チャンネル分の計測レンジ</param>
        /// <returns>true:問題なし,false:エラー</returns>
        public static bool EnvMcLowerAlarmLevelSettingMonRes(string rcvCmdStr, int chNumber, ValueDisplayTypeModel.TempDisplayType currentType, ref ChSettingModel chSetting)
        {
            // A null reply returns false and leaves the lower alarm values in chSetting unchanged.
            if (rcvCmdStr == null)
            {
                return false;
            }

            // Only channels 1 and 2 index this array, as in the other two EnvMc parsers.
            string[] cmd = { MnetRecieveCommands.EnvMcCh1LowerAlarmLevelSettingMon, MnetRecieveCommands.EnvMcCh2LowerAlarmLevelSettingMon };
            var opCode = new MnetCommand(rcvCmdStr.ToUpper());
            //変換
            if ((opCode.HD + opCode.CM) == cmd[chNumber - 1])
            {
                int validBit = 0;
                // Bits 0x20 and 0x10 have the same roles as in the upper-alarm reply, but here
                // they apply to the lower detection and cancellation values.
                validBit = (int)Conversion.Val(MnetStrings.evs() + opCode.OP[1]); // 設定有効ビットを取得

                if ((validBit & 0x20) != 0) // 警報下限が存在するかどうか
                {
                    chSetting.AlarmLevel.IsLowerDetectionConfigured = true;
                    // OP[2] and OP[3] give the value in tenths, so a parsed -100 becomes -10.0
                    // before any conversion.
                    double dispValue = EnvMcUtility.ParseSignedStr(opCode.OP[2] + opCode.OP[3]) / 10d;
                    // As with the upper alarm, the display conversion runs only if the range
                    // parser has already set Category to Temperature.
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        chSetting.AlarmLevel.LowerDetection = EnvMcUtility.ConvertCelToFahUseDispType(currentType, dispValue);        // mc900の取得データはセルシウスなので変換する
                    }
                    else
                    {
                        chSetting.AlarmLevel.LowerDetection = dispValue;
                    }
                }

                if ((validBit & 0x10) != 0) // 警報解除が存在するかどうか
                {
                    chSetting.AlarmLevel.IsLowerCancellationConfigured = true;
                    // OP[4] and OP[5] give the lower cancellation value, scaled the same way.
                    double dispValue = EnvMcUtility.ParseSignedStr(opCode.OP[4] + opCode.OP[5]) / 10d;
                    if (chSetting.Category == EnvMcMeasurementCategory.Temperature)
                    {
                        chSetting.AlarmLevel.LowerCancellation = EnvMcUtility.ConvertCelToFahUseDispType(currentType, dispValue);      // mc900の取得データはセルシウスなので変換する
                    }
                    else
                    {
                        chSetting.AlarmLevel.LowerCancellation = dispValue;
                    }
                }
                // true when the channel matched, whichever bits were set.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 環境マルチ連動機器出力（旧）モニタ応答の電文を解析して１チャンネル分の連動設定を返す
        /// </summary>
        /// <param name="rcvCmdStr">受信電文文字列</param>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="mode">連動モード</param>
        /// <param name="setting1">連動設定１</param>
        /// <param name="setting2">連動設定２</param>
        /// <returns>true:問題なし,false:エラー</returns>
        public static bool OldEnvMcInterlockSettingMonRes(string rcvCmdStr, out int chNo, out int mode, out OldEnvMcInterlockSettingModel setting1, out OldEnvMcInterlockSettingModel setting2)
        {
            // All outputs are assigned first, so a false return leaves chNo and mode at 0 and both
            // settings null.
            chNo = 0;
            mode = 0;
            setting1 = null;
            setting2 = null;
            if (rcvCmdStr == null)
            {
                return false;
            }

            var opCode = new MnetCommand(rcvCmdStr.ToUpper());
            //変換
            if ((opCode.HD + opCode.CM) == MnetRecieveCommands.OldEnvMcInterlockSettingMon)
            {
                // chNo is read from OP[1] and mode from OP[3]. OP[2] is not read.
                chNo = (int)Conversion.Val(MnetStrings.evs() + opCode.OP[1]);     // チャンネル
                mode = (int)Conversion.Val(MnetStrings.evs() + opCode.OP[3]);     // 連動モード
                // setting1 takes OP[4] to OP[8]. The four value and difference fields go to
                // Conversion.Val as they are, and only the unit code gets the MnetStrings.evs()
                // prefix, so the two kinds of field are read differently.
                setting1 = new OldEnvMcInterlockSettingModel
                {
                    ValueUpper = (int)Conversion.Val(opCode.OP[4]),  //値上昇
                    ValueLower = (int)Conversion.Val(opCode.OP[5]),  //値下降
                    DiffUpper = (int)Conversion.Val(opCode.OP[6]),  //差上昇
                    DiffLower = (int)Conversion.Val(opCode.OP[7]),  //差下降
                    UnitCode = (int)Conversion.Val(MnetStrings.evs() + opCode.OP[8])    //単位コード
                };

                // setting2 reads the next five entries, OP[9] to OP[13], in the same field order,
                // offset by exactly five from setting1.
                setting2 = new OldEnvMcInterlockSettingModel
                {
                    ValueUpper = (int)Conversion.Val(opCode.OP[9]),  //値上昇
                    ValueLower = (int)Conversion.Val(opCode.OP[10]), //値下降
                    DiffUpper = (int)Conversion.Val(opCode.OP[11]), //差上昇
                    DiffLower = (int)Conversion.Val(opCode.OP[12]), //差下降
                    UnitCode = (int)Conversion.Val(MnetStrings.evs() + opCode.OP[13])   //単位コード
                };

                // true once the reply type matched. Field contents are not range-checked.
                return true;
            }
            return false;
        }

        /// <summary>
        /// パラメータ設定モニタ応答
        /// </summary>
        /// <param name="rcvCmdStr">受信電文文字列</param>
        /// <param name="monCmdNo_a">モニタ指示コマンド番号A</param>
        /// <param name="monCmdNo_b">モニタ指示コマンド番号B</param>
        /// <param name="value_a">設定値A</param>
        /// <param name="value_b">設定値B</param>
        /// <returns>処理結果</returns>
        public static MnetCommandAnalyzerResult ParameterSettingMonRes(string rcvCmdStr, int? monCmdNo_a, int? monCmdNo_b, out string value_a, out string value_b)
        {
            // Both outputs stay null on every result except OK.
            value_a = null;
            value_b = null;
            // IsExpectedCommand decides the reply type. A failure there is reported as no answer,
            // not as a bad answer.
            if (!IsExpectedCommand(rcvCmdStr, MnetRecieveCommands.ParameterSettingMonResponse))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // The reply is not upper-cased here, so the OP text reaches value_a and value_b in its
            // received letter case.
            var response = new MnetCommand(rcvCmdStr);
            // At least 13 entries are required because value_b reads up to OP[13].
            if (response.OP.OpCount < 13)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            try
            {
                // conv prints the command number as three digits, or " - " when it is null, then a
                // colon, the upper part, a space and the lower part. For example, 7 with "0012"
                // and "00003A41" gives "007:0012 00003A41".
                Func<int?, string, string, string> conv = (commandNo, upper, lower) =>
                {
                    return $"{((commandNo != null) ? ((int)commandNo).ToString("000") : " - ")}:{upper} {lower}";
                };
                // Setting A uses OP[2..3] as its upper part and OP[4..7] as its lower part.
                // Setting B uses OP[8..9] and OP[10..13].
                value_a = conv(monCmdNo_a, response.OP[2] + response.OP[3], response.OP[4] + response.OP[5] + response.OP[6] + response.OP[7]);
                value_b = conv(monCmdNo_b, response.OP[8] + response.OP[9], response.OP[10] + response.OP[11] + response.OP[12] + response.OP[13]);
            }
            catch
            {
                // Any exception while reading entries or formatting becomes NG_BadAnswer instead
                // of leaving the method.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 構内時刻クロックモニタ応答
        /// </summary>
        /// <param name="rcvCommand">指示コマンド</param>
        /// <param name="dateTime">日付</param>
        /// <param name="dayCnt">日数（なしならnull）</param>
        /// <returns>処理結果</returns>
        public static MnetCommandAnalyzerResult ClockMonRes(string rcvCommand, out DateTime dateTime, out int? dayCnt)
        {
            // dateTime starts as DateTime.MinValue and dayCnt as null, and both keep these values
            // on every failure.
            dateTime = default;
            dayCnt = default;
            if (string.IsNullOrEmpty(rcvCommand))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // The reply is upper-cased so the comparisons of OP[1] and OP[2] with MnetStrings
            // values do not depend on the received case.
            var response = new MnetCommand(rcvCommand.ToUpper());
            //「電文種別（2）＋指示コマンド（2）」＋時刻年（4）＋時刻月（2）＋時刻日（2）＋時刻時（2）＋ 時刻分（2）＋時刻秒（2） ＝ 22			
            if ((response.HD + response.CM) != MnetRecieveCommands.ClockMon)
            {
                // Both an empty reply and a reply with a different HD + CM count as no answer. A
                // matching reply with placeholder content counts as a bad answer.
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            //日付
            //機器未接続時は、999999999999999999（18桁）で構成された電文
            if (response.OP[1] == MnetStrings.esj())
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            //当日未確定時は、888888888888888888（18桁）で構成された電文
            if (response.OP[1] == MnetStrings.fcu())
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            // When OP[8] is non-empty and OP[2] equals MnetStrings.dvh(), the reply carries an
            // elapsed day count, made from OP[8]'s digits followed by OP[3]'s, instead of a
            // calendar date.
            if ((response.OP[8] != "") && (response.OP[2] == MnetStrings.dvh()))
            {
                // 運転開始経過日数が格納されている場合
                dayCnt = (int)Conversion.Val(response.OP[8] + response.OP[3]);
                // The date stays at DateTime.MinValue, so the result is that base date plus the
                // time added below. Callers should read dayCnt instead of the date in this case.
                dateTime = default;
            }
            else
            {
                // Year, month and day below 1 are raised to 1, so an all-zero date becomes
                // 0001-01-01 instead of an invalid date part.
                var year = (int)Conversion.Val(response.OP[1]);
                year = (year < DateTime.MinValue.Year) ? 1 : year;

                var month = (int)Conversion.Val(response.OP[2]);
                month = (month < DateTime.MinValue.Month) ? 1 : month;

                var day = (int)Conversion.Val(response.OP[3]);
                day = (day < DateTime.MinValue.Day) ? 1 : day;

                // DateSerial builds the date from the clamped parts. OP[4] is not read.
                dateTime = DateAndTime.DateSerial(year, month, day);
            }

            // The time comes from OP[5] to OP[7] and is added to whichever date was built. For
            // example, 13, 5 and 0 give 13:05:00 on that date.
            var hour = (int)Conversion.Val(response.OP[5]);
            var min = (int)Conversion.Val(response.OP[6]);
            var sec = (int)Conversion.Val(response.OP[7]);

            // Adding hours, minutes and seconds one by one lets values such as 24 hours or 60
            // minutes roll over into the next day or hour instead of throwing.
            dateTime = dateTime.AddHours(hour);
            dateTime = dateTime.AddMinutes(min);
            dateTime = dateTime.AddSeconds(sec);

            return MnetCommandAnalyzerResult.OK;
        }

        #region 試運転サポートツールで使用する電文解析

        /// <summary>
        /// マルチ形室外機 DC BUS 充電スケジュール設定読み出し応答の電文を解析して、
        /// 充電開始時刻を返す
        /// </summary>
        /// <param name="rcvCmdStr">受信電文文字列</param>
        /// <param name="dateTime">アナライズした時刻</param>
        /// <returns>true:問題なし,false:エラー</returns>
        public static bool McDcTimeSettingMonRes(string rcvCmdStr, out DateTime dateTime)
        {
            // dateTime stays DateTime.MinValue when false is returned.
            dateTime = default;

            if (rcvCmdStr == null)
            {
                return false;
            }

            // The reply is matched against the same ClockMon constant as the clock parsers and
            // read at the same positions.
            var opCode = new MnetCommand(rcvCmdStr.ToUpper());
            //変換
            if (opCode.HD + opCode.CM == MnetRecieveCommands.ClockMon)
            {
                // No placeholder or range checks are made here. The fields go straight to
                // DateSerial and the Add calls.
                var year = (int)Conversion.Val(opCode.OP[1]);  // 年
                var month = (int)Conversion.Val(opCode.OP[2]); // 月
                var day = (int)Conversion.Val(opCode.OP[3]); // 日
                var hour = (int)Conversion.Val(opCode.OP[5]);  // 時
                var min = (int)Conversion.Val(opCode.OP[6]);   // 分
                var sec = (int)Conversion.Val(opCode.OP[7]);   // 秒
                dateTime = DateAndTime.DateSerial(year, month, day);
                dateTime = dateTime.AddHours(hour);
                dateTime = dateTime.AddMinutes(min);
                dateTime = dateTime.AddSeconds(sec);
                return true;
            }
            return false;
        }

        /// <summary>
        /// マルチ形空調機 室外機時計出力スケジュール設定読み出し応答の電文を解析して、
        /// 時計出力開始時刻を返す
        /// </summary>
        /// <param name="rcvCmdStr">受信電文文字列</param>
        /// <param name="dateTime">アナライズした時刻</param>
        /// <returns>true:問題なし,false:エラー</returns>
        public static bool McTimeSettingMonRes(string rcvCmdStr, out DateTime? dateTime)
        {
            // null here means no time is set. It differs from a failed parse only in the return
            // value.
            dateTime = default(DateTime?);
            if (rcvCmdStr == null)
            {
                return false;
            }

            var opCode = new MnetCommand(rcvCmdStr.ToUpper());
            //変換
            if ((opCode.HD + opCode.CM) == MnetRecieveCommands.ClockMon)
            {
                // The raw string, not the upper-cased one, is compared in full with
                // MnetStrings.fcv(). An exact match is reported as null together with a true
                // return.
                if (rcvCmdStr == MnetStrings.fcv())
                {
                    dateTime = null;
                }
                else
                {
                    var year = 0;
                    // The year arrives as two digits. 96 and above map into the 1900s and anything
                    // below 96 into the 2000s, so 98 gives 1998 and 05 gives 2005.
                    var bYear = (int)Conversion.Val(opCode.OP[1]);  // 年
                    if (bYear >= 96)
                    {
                        year = 1900 + bYear;

                    }
                    else
                    {
                        year = 2000 + bYear;
                    }

                    var month = (int)Conversion.Val(opCode.OP[2]); // 月
                    var day = (int)Conversion.Val(opCode.OP[3]); // 日
                    var hour = (int)Conversion.Val(opCode.OP[5]);  // 時
                    var min = (int)Conversion.Val(opCode.OP[6]);   // 分
                    var sec = (int)Conversion.Val(opCode.OP[7]);   // 秒
                    // The DateTime constructor checks every part, so month 0 or hour 24 throws
                    // ArgumentOutOfRangeException here instead of rolling over as in the other
                    // clock parsers.
                    dateTime = new DateTime(year, month, day, hour, min, sec);
                }

                // true both for the null result and for a parsed time.
                return true;
            }
            return false;
        }

        #endregion 試運転サポートツールで使用する電文解析

        /// <summary>
        /// 構内時刻クロックモニタ応答（旧式）
        /// </summary>
        /// <param name="rcvCommand">指令⇒応答CMD</param>
        /// <param name="dateTime">日時</param>
        /// <returns>true:問題なし,false:エラー</returns>
        public static bool ClockMonRes(string rcvCommand, out DateTime dateTime)
        {
            // dateTime stays at DateTime.MinValue on every false return.
            dateTime = default(DateTime);
            if (rcvCommand == null)
            {
                return false;
            }

            var opCode = new MnetCommand(rcvCommand.ToUpper());

            // A reply of a different type returns false without reading any OP entry.
            if ((opCode.HD + opCode.CM) != MnetRecieveCommands.ClockMon)
            {
                return false;
            }

            //当日未確定時は、888888888888888888（18桁）で構成された電文
            if (opCode.OP[1] == MnetStrings.fcu())
            {
                // Only this placeholder is rejected. An OP[1] equal to MnetStrings.esj() goes on
                // to the numeric parsing below.
                return false;
            }

            // Date parts below 1 are clamped to 1, as in the newer ClockMonRes overload.
            var year = (int)Conversion.Val(opCode.OP[1]);
            year = (year < DateTime.MinValue.Year) ? 1 : year;

            var month = (int)Conversion.Val(opCode.OP[2]);
            month = (month < DateTime.MinValue.Month) ? 1 : month;

            var day = (int)Conversion.Val(opCode.OP[3]);
            day = (day < DateTime.MinValue.Day) ? 1 : day;

            var hour = (int)Conversion.Val(opCode.OP[5]);
            var min = (int)Conversion.Val(opCode.OP[6]);
            var sec = (int)Conversion.Val(opCode.OP[7]);

            // The time parts are added after DateSerial, so out-of-range hours or minutes roll
            // forward into the next day or hour.
            dateTime = DateAndTime.DateSerial(year, month, day);
            dateTime = dateTime.AddHours(hour);
            dateTime = dateTime.AddMinutes(min);
            dateTime = dateTime.AddSeconds(sec);
            return true;
        }

        /// <summary>
        /// 電源状態モニタ応答
        /// </summary>
        /// <param name="rcvCommand">指令⇒応答CMD</param>
        /// <param name="status">電源状態</param>
        /// <returns>処理結果</returns>
        public static MnetCommandAnalyzerResult PowerStatusMonRes(string rcvCommand, out ePowerStatus status)
        {
            // Unknown is kept for every result except OK.
            status = ePowerStatus.Unknown;

            // The reply is not upper-cased. IsExpectedCommand alone decides whether it is of the
            // right type.
            if (!IsExpectedCommand(rcvCommand, MnetRecieveCommands.PowerStatusMonRes))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            var response = new MnetCommand(rcvCommand);

            //変換
            if (!int.TryParse(response.OP[1], System.Globalization.NumberStyles.AllowHexSpecifier, null, out var value))
            {
                // OP[1] is read as hexadecimal digits, and text that does not parse that way is a
                // bad answer.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // Only 0 and 1 are defined: "00" gives PowerOutage, "01" gives Energized, and "02" or
            // any other value gives a bad answer.
            switch (value)
            {
                case 0:
                    status = ePowerStatus.PowerOutage;
                    break;
                case 1:
                    status = ePowerStatus.Energized;
                    break;
                default:
                    return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// IC開度モニタ応答
        /// </summary>
        /// <param name="rcvCommand">受信電文文字列</param>
        /// <param name="valveNo">弁番号(コイルNo.)</param>
        /// <param name="unitCode">単位</param>
        /// <param name="openLevel1">開度値1</param>
        /// <param name="openLevel2">開度値2</param>
        /// <param name="operation">動作</param>
        public static void IcLevMonRes(string rcvCommand, out int valveNo, out int unitCode, out int openLevel1, out int openLevel2, out int operation)
        {
            // This reads raw character positions with Strings.Mid, which counts from 1, instead of
            // MnetCommand. The pairs at 5–6, 7–8, 9–10, 11–12 and 13–14 give the valve number,
            // unit code, two opening values and operation. The reply type is not checked, so
            // callers must pass only this kind of reply.
            var valveNo_Renamed = int.Parse(Conversion.Val(MnetStrings.evs() + Strings.Mid(rcvCommand, 5, 2)).ToString());
            var unitCode_Renamed = int.Parse(Conversion.Val(MnetStrings.evs() + Strings.Mid(rcvCommand, 7, 2)).ToString());
            var openLevel1_Renamed = int.Parse(Conversion.Val(MnetStrings.evs() + Strings.Mid(rcvCommand, 9, 2)).ToString());
            var openLevel2_Renamed = int.Parse(Conversion.Val(MnetStrings.evs() + Strings.Mid(rcvCommand, 11, 2)).ToString());
            var operation_Renamed = int.Parse(Conversion.Val(MnetStrings.evs() + Strings.Mid(rcvCommand, 13, 2)).ToString());
            // The out parameters are assigned only after all five values have parsed.
            valveNo = valveNo_Renamed;
            unitCode = unitCode_Renamed;
            openLevel1 = openLevel1_Renamed;
            openLevel2 = openLevel2_Renamed;
            operation = operation_Renamed;
        }

        /// <summary>
        /// 可変要素の運転周波数モニタ応答
        /// </summary>
        /// <param name="rcvCommand">受信電文文字列</param>
        /// <param name="compNoCode">機種識別</param>
        /// <param name="status">CompFrequencyStatus</param>
        /// <returns>
        /// true:受信データOK
        /// false:受信データNG
        /// </returns>
        public static bool CompFrequencyStatusMonReqRes(string rcvCommand, string compNoCode, ref CompFrequencyOperationModel status)
        {
            // An empty reply returns false without changing status.
            if (string.IsNullOrEmpty(rcvCommand))
            {
                return false;
            }

            // The reply type is not checked and the reply is not upper-cased. Any non-empty reply
            // is read by position.
            var response = new MnetCommand(rcvCommand);

            // IsFixed is reset before the test, so a fixed state from an earlier reply does not
            // carry over into this one.
            status.IsFixed = false;

            // 指示属性TCが「固定中」の場合、固定とする
            if (response.OP[1] == MnetStrings.dvh())
            {
                status.IsFixed = true;
            }

            // 周波数
            return (response.OP[3] != null) && (response.OP[4] != null) && int.TryParse($"{response.OP[3]}{response.OP[4]}", out status.Frequency);
        }

        /// <summary>
        /// OCユニット制御弁開度モニタ応答
        /// </summary>
        /// <param name="rcvCommand">受信電文文字列</param>
        /// <param name="levNoCode">制御弁番号(コイルNo.)N4</param>
        /// <param name="status">LevStatus</param>
        /// <returns>処理結果</returns>
        public static MnetCommandAnalyzerResult OcLevMonReqRes(string rcvCommand, string levNoCode, out LevStatusModel status)
        {
            // status is always a new object, so callers get default values on every failure.
            status = new LevStatusModel();

            // A null reply or a null code counts as no answer.
            if ((rcvCommand == null) || (levNoCode == null))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommandAnalyzerResult result;

            // Only the reply is upper-cased, not levNoCode.
            var cmdStr = rcvCommand.ToUpper();

            // The prefix is tested against the upper-cased reply. A different reply type is
            // reported as no answer.
            if (cmdStr.StartsWith(MnetRecieveCommands.OcLevMon))
            {
                // The two characters from position 5 must equal levNoCode exactly, so letters in
                // the code must be upper case. A mismatch is reported as a bad answer.
                if (levNoCode.Equals(Strings.Mid(cmdStr, 5, 2)))
                {
                    // Four characters from position 9 go to Conversion.Val without a prefix, and
                    // negative results are clamped to 0. Positions 7 and 8 are not read.
                    var s_lev = (int)Conversion.Val(Strings.Mid(cmdStr, 9, 4));
                    if (s_lev < 0)
                    {
                        s_lev = 0;
                    }

                    status.LevLevel = s_lev;

                    // IsFixed is set from the two characters at position 13, compared with
                    // MnetStrings.dvh().
                    if (Strings.Mid(cmdStr, 13, 2).Equals(MnetStrings.dvh()))
                    {
                        status.IsFixed = true;
                    }
                    else
                    {
                        status.IsFixed = false;
                    }

                    result = MnetCommandAnalyzerResult.OK;
                }
                else
                {
                    result = MnetCommandAnalyzerResult.NG_BadAnswer;
                }
            }
            else
            {
                result = MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            return result;
        }

        /// <summary>
        /// OCユニット制御弁開度モニタ応答
        /// </summary>
        /// <param name="rcvCommand">受信電文文字列</param>
        /// <param name="levNoCode">制御弁番号(コイルNo.)N4</param>
        /// <param name="status">LevStatus</param>
        /// <param name="recvLevNo">返答制御弁番号(コイルNo.)</param>
        /// <returns>
        /// true:受信データOK
        /// false:受信データNG
        /// </returns>
        public static bool OcLevMonReqRes(string rcvCommand, string levNoCode, out LevStatusModel status, out string recvLevNo)
        {
            // The outputs start as a new status and an empty recvLevNo, and both keep these values
            // on any false return.
            status = new LevStatusModel();
            recvLevNo = "";

            // An empty code or an empty reply returns false before any parsing.
            if (string.IsNullOrEmpty(levNoCode))
            {
                return false;
            }

            if (string.IsNullOrEmpty(rcvCommand))
            {
                return false;
            }

            // levNoCode is reformatted with MnetStrings.evc() so that it can be compared with
            // OP[1] in the same form.
            levNoCode = string.Format(MnetStrings.evc(), levNoCode);

            // The reply is not upper-cased here, and the prefix test uses MnetCommand.ToString()
            // instead of the raw string.
            var response = new MnetCommand(rcvCommand);

            if (!response.ToString().StartsWith(MnetRecieveCommands.SvLevLevelMon))
            {
                return false;
            }

            // recvLevNo is returned even when it differs from the requested code, so the caller
            // can see which valve answered.
            recvLevNo = response.OP[1];

            // The level and fixed state are read only for the requested valve.
            if (recvLevNo == levNoCode)
            {
                // 開度レベル
                status.LevLevel = (int)Conversion.Val(string.Format(MnetStrings.etm(), response.OP[3], response.OP[4]));

                // 指示属性F固定中
                status.IsFixed = false;
                if (response.OP[5] == MnetStrings.dvh())
                {
                    status.IsFixed = true;
                }
            }
            else
            {
                // A reply for another valve still returns true, with level 0 and not fixed.
                // Callers tell the two cases apart by comparing recvLevNo.
                status.LevLevel = 0;
                status.IsFixed = false;
            }

            return true;
        }

        /// <summary>
        /// JVクーラント量モニタ値用(指示コマンド:Q2)応答の
        /// 制御弁モニタ値⇒開度を返す
        /// </summary>
        /// <param name="rxCmdStr">受信電文文字列</param>
        /// <param name="op1">制御弁番号(コイルNo.)I2＋制御弁番号(口番No.)B2（変換前）</param>
        /// <param name="outLevel">返却用の制御弁モニタ値⇒開度</param>
        /// <param name="outIsFixed">返却用の制御弁モニタ⇒遠隔強制動作中</param>
        /// <returns>
        /// true:応答良
        /// false:応答不良
        /// </returns>
        public static bool SvLevLevelMonRes(string rxCmdStr, int op1, out int outLevel, out bool outIsFixed)
        {
            // Both outputs stay at 0 and false on any false return.
            outLevel = 0;
            outIsFixed = false;

            if (string.IsNullOrEmpty(rxCmdStr))
            {
                return false;
            }

            // op1 is formatted with MnetStrings.dqt() and only its first two characters are kept.
            // The reply must start with SvLevLevelMon followed by those two characters.
            var op1Str = op1.ToString(MnetStrings.dqt()).Substring(0, 2);
            var response = new MnetCommand(rxCmdStr);

            if (!response.ToString().StartsWith(MnetRecieveCommands.SvLevLevelMon + op1Str))
            {
                return false;
            }

            // The opening comes from OP[3] followed by OP[4] through Conversion.Val. OP[2] is not
            // read.
            outLevel = (int)Conversion.Val(response.OP[3] + response.OP[4]);
            // The reply counts as fixed only when OP[5] equals MnetStrings.dvh().
            outIsFixed = (response.OP[5] == MnetStrings.dvh()) ? true : false;

            return true;
        }

        /// <summary>
        /// JVクーラント量モニタ応答の
        /// 制御弁モニタ値⇒開度を返す
        /// （１つの機器で複数の制御弁が必要な為、BC_LEVのプロトコルを使用したもの）
        /// </summary>
        /// <param name="rxCmdStr">受信電文文字列</param>
        /// <param name="op1">制御弁番号(コイルNo.)I2＋制御弁番号(口番No.)B2（変換前）</param>
        /// <param name="outLevel">返却用の制御弁モニタ値⇒開度</param>
        /// <returns>
        /// true:応答良
        /// false:応答不良
        /// </returns>
        public static bool BcLevLevelMonRes(string rxCmdStr, int op1, out int outLevel)
        {
            // outLevel stays 0 whenever false is returned.
            outLevel = 0;

            if (string.IsNullOrEmpty(rxCmdStr))
            {
                return false;
            }

            // The same two-character prefix rule as in SvLevLevelMonRes applies, and both methods
            // expect the SvLevLevelMon reply type.
            var op1Str = op1.ToString(MnetStrings.dqt()).Substring(0, 2);
            var response = new MnetCommand(rxCmdStr);

            if (!response.ToString().StartsWith(MnetRecieveCommands.SvLevLevelMon + op1Str))
            {
                return false;
            }

            //「電文種別（2）＋指示コマンド（2）」＋機種識別（3）＋開度レベル（4）＝13
            if (response.OP.OpCount < 4)
            {
                // A reply with fewer than 4 entries returns false before TryParseBcd reads from
                // entry 3.
                return false;
            }
            // TryParseBcd, called with the reply, 3 and 4, supplies both the return value and
            // outLevel.
            return TryParseBcd(response, 3, 4, out outLevel);
        }

        /// <summary>
        /// 小型空調機の入力ポートステータス値モニタ応答の
        /// 電文を解析して解析結果の入力モニタリストを返す
        /// </summary>
        /// <param name="rcvCommand">受信電文文字列</param>
        /// <param name="inputPortStatus">アナライズした結果</param>
        /// <returns>true:問題なし,false:エラー</returns>
        public static bool AHCInputPortStatusMonRes(string rcvCommand, out List<AHCPortStatusValueModel> inputPortStatus)
        {
            // 各オペレーションのビット数を入れる
            var iNumOp = new int[] { 7, 8, 5 };
            // The list is created first, so every false return leaves an empty, non-null list.
            inputPortStatus = new List<AHCPortStatusValueModel>();

            if (rcvCommand == null)
            {
                return false;
            }

            var response = new MnetCommand(rcvCommand);

            // A reply of another type returns false with no ports listed.
            if ((response.HD + response.CM) != MnetRecieveCommands.AHCInputPortStatusMon)
            {
                return false;
            }

            // OP[1] carries only seven port bits, so a value of 128 or more is rejected before any
            // port is listed.
            var value = (int)Conversion.Val(MnetStrings.evs() + response.OP[1]);
            if (value >= 128)
            {
                return false;
            }
            // Ports are numbered from 1 across the three entries: OP[1] gives ports 1–7, OP[2]
            // ports 8–15 and OP[3] ports 16–20, twenty ports in total.
            var iPortNo = 1;
            for (var iOP = 1; iOP <= 3; iOP++)
            {                               //対象機採番は、OP1を起点とする
                var iTargetOp = (int)Conversion.Val(MnetStrings.evs() + response.OP[iOP]);

                for (var iBit = 0; iBit < iNumOp[iOP - 1]; iBit++)
                {

                    // Each port state is bit iBit of its entry, lowest bit first. For example,
                    // OP[1] = 5 (binary 101) gives port 1 = 1, port 2 = 0 and port 3 = 1.
                    var item = new AHCPortStatusValueModel(iPortNo, (iTargetOp >> iBit) & 1);
                    inputPortStatus.Add(item);
                    ++iPortNo;
                }
            }

            // Only OP[1] is range-checked. Bits in OP[2] and OP[3] above their counts are ignored.
            return true;
        }

        /// <summary>
        /// 小型空調機の出力ポートステータス値モニタ応答の
        /// 電文を解析して解析結果の出力モニタリストを返す
        /// </summary>
        /// <param name="rcvCommand">受信電文文字列</param>
        /// <param name="outputPortStatus">アナライズした結果</param>
        /// <returns>true:問題なし,false:エラー</returns>
        public static bool AHCOutputPortStatusMonRes(string rcvCommand, out List<AHCPortStatusValueModel> outputPortStatus)
        {
            // 各オペレーションのビット数を入れる
            var iNumOp = new int[] { 7, 8, 5 };
            // The list is created before the checks, so a false return still yields an empty list.
            outputPortStatus = new List<AHCPortStatusValueModel>();

            if (rcvCommand == null)
            {
                return false;
            }

            var response = new MnetCommand(rcvCommand);

            // A reply of another type returns false. Otherwise the parsing mirrors
            // AHCInputPortStatusMonRes step by step.
            if ((response.HD + response.CM) != MnetRecieveCommands.AHCOutputPortStatusMon)
            {
                return false;
            }

            // Values of 128 or more in OP[1] are rejected because only seven of its bits become
            // ports.
            var value = (int)Conversion.Val(MnetStrings.evs() + response.OP[1]);
            if (value >= 128)
            {
                return false;
            }
            // Numbering runs from 1 to 20 across OP[1], OP[2] and OP[3], in the same way as for
            // the input ports.
            var iPortNo = 1;
            for (var iOP = 1; iOP <= 3; iOP++)
            {                               //対象機採番は、OP1を起点とする
                var iTargetOp = (int)Conversion.Val(MnetStrings.evs() + response.OP[iOP]);

                for (var iBit = 0; iBit < iNumOp[iOP - 1]; iBit++)
                {

                    // Port states are taken lowest bit first, so OP[2] = 3 marks ports 8 and 9 as
                    // 1.
                    var item = new AHCPortStatusValueModel(iPortNo, (iTargetOp >> iBit) & 1);
                    outputPortStatus.Add(item);
                    ++iPortNo;
                }
            }

            return true;
        }
    }
}
