/*
 * Decodes reply strings into model objects and success flags for the maintenance tool. Every
 * method follows the same path. It rejects a null string, uppercases the text into an MnetCommand,
 * and compares HD + CM with one expected code from MnetRecieveCommands. A mismatch returns false
 * and leaves the outputs as they were, except where an out parameter is assigned first. Monitor
 * replies then copy positional OP fields into a model, array, list or dictionary that the caller
 * supplies, while acknowledgement replies return true only when OP[1] equals Normal. The methods
 * share no state, so the caller decides which parser fits the reply it is waiting for.
 */
using System;
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.CommonDatas;
using Microsoft.VisualBasic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal static partial class MnetCommandsAnalyzer
    {
        #region 測定履歴モニタRES（L06h -> L03h）

        /// <summary>
        /// 測定履歴モニタ RES（L06h -> L03h）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool MeasureHistoryMonReqRes(string rcvCommand,
                                                   ValueDisplayTypeModel.TempDisplayType currentType,
                                                   Dictionary<int, ChSettingModel> chSetting, 
                                                   ref MeasureHistoryModel data)
        {
            // A null string counts as no reply. data is left untouched and false is returned, the
            // same result as a reply with a different code.
            if (rcvCommand == null)
                return false;

            // Uppercasing before parsing makes the code comparison and every field comparison
            // below case-insensitive.
            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            // 測定履歴モニタ
            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.MeasureHistoryMon)
            {
                // ８レコード目ならば測定履歴モニタ値は無しにする。
                if (rcvData.OP[2] == MnetRecieveCommands.Nodata)
                {
                    // A Nodata marker in OP[2] replaces the caller's reference with null and still
                    // returns true, so callers must null-check data after a true result before
                    // using it.
                    data = null;
                    return true;
                }

                // OP[2]..OP[7] hold year, month, day, hour, minute and second as decimal text.
                // data must already reference an object. Conversion.Val yields 0 for non-numeric
                // text, so a missing month or day makes the DateTime constructor throw
                // ArgumentOutOfRangeException instead of returning false.
                int year = (int)Conversion.Val(rcvData.OP[2]);
                int month = (int)Conversion.Val(rcvData.OP[3]);
                int day = (int)Conversion.Val(rcvData.OP[4]);
                int hour = (int)Conversion.Val(rcvData.OP[5]);
                int minute = (int)Conversion.Val(rcvData.OP[6]);
                int second = (int)Conversion.Val(rcvData.OP[7]);

                // The year field carries only the offset from 2000, so a field of 5 becomes 2005.
                year += 2000;

                data.Time = new DateTime(year, month, day, hour, minute, second);

                // Two channels are decoded: channel 1 from OP[8]+OP[9] into MeasuredValue[0], and
                // channel 2 from OP[10]+OP[11] into MeasuredValue[1]. When a channel's value is in
                // use, chSetting must contain its key (1 or 2), or the indexer throws
                // KeyNotFoundException.
                for (int ch = 1; ch <= 2; ch++)
                {
                    string xx;

                    if (ch == 1)
                    {
                        xx = rcvData.OP[8] + rcvData.OP[9];
                    }
                    else
                    {
                        xx = rcvData.OP[10] + rcvData.OP[11];
                    }

                    // A NoUse value stores the out-of-range message text instead of a number, and
                    // chSetting is not consulted for that channel.
                    if (xx == MnetRecieveCommands.NoUse)
                    {
                        data.MeasuredValue[ch - 1] = Messages.MnetOutOfEnableMeasureField;
                    }
                    else
                    {
                        double tempParsedValue = 0;
                        // Only the first character carries the sign: its bit worth 8 marks a
                        // negative value and its low three bits hold the leading digit. Positive
                        // example: xx = "0256", kc = 0, Val("0256") = 256, giving 25.6. Negative
                        // example: xx = "9234", kc = 9, bit 8 is set, numStr = "1" + "234" =
                        // "1234", giving -123.4.
                        int kc = (int)Conversion.Val(Constants.HexaStr + xx[0]);
                        if ((kc & 8) == 0)
                        {
                            tempParsedValue = Conversion.Val(xx) * 0.1;
                        }
                        else
                        {
                            string numStr = (kc & 7).ToString() + xx.Substring(1);
                            tempParsedValue = (Conversion.Val(numStr) * 0.1) * -1;
                        }

                        // The unit and formatting follow the channel's configured category, not
                        // anything in the reply. Humidity is shown to one decimal with its unit
                        // and no conversion.
                        if (chSetting[ch].Category == CommonDatas.EnvMcMeasurementCategory.Humidity)
                        {
                            data.MeasuredValue[ch - 1] = tempParsedValue.ToString("F1") + Properties.Resources.HumidityUnit;
                        }
                        else if (chSetting[ch].Category == CommonDatas.EnvMcMeasurementCategory.Temperature)
                        {
                            // Temperature goes through the display-type conversion with
                            // currentType, then is formatted to one decimal with the unit string
                            // for that same type.
                            double convTemp = EnvMcUtility.ConvertCelToFahUseDispType(currentType, tempParsedValue);

                            data.MeasuredValue[ch - 1] = convTemp.ToString("F1") 
                                + EnvMcUtility.getMeasurementCategoryUnitStr(currentType,CommonDatas.EnvMcMeasurementCategory.Temperature);
                        }
                        else
                        {
                            // Any other configured category yields an empty string rather than a
                            // number.
                            data.MeasuredValue[ch - 1] = "";
                        }
                    }
                }

                return true;
            }

            return false;
        }

        #endregion

        #region 制限警報履歴モニタRES（L04h -> L03h）

        /// <summary>
        /// 制限警報履歴モニタ RES（L04h -> L03h）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool LimitAlarmHistoryMonReqRes(string rcvCommand,
                                                      ValueDisplayTypeModel.TempDisplayType currentType,
                                                      ref LimitAlarmHistoryModel data, 
                                                      ref int chNo)
        {
            if (rcvCommand == null)
                return false;

            // The reply layout differs from the measurement history reply. The alarm code and
            // measurement category come before the timestamp, so every later field sits further
            // along in OP.
            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            // 警報履歴モニタ
            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.LimitAlarmHistoryMon)
            {
                // ８レコード目ならば警報履歴モニタ値は無しにする。
                if (rcvData.OP[2] == MnetRecieveCommands.Nodata || (rcvData.OP[2] == MnetRecieveCommands.Error && rcvData.OP[3] == MnetRecieveCommands.Error))
                {
                    // No record is reported either by Nodata or by Error in both OP[2] and OP[3].
                    // In both cases data becomes null, chNo keeps its previous value and true is
                    // returned.
                    data = null;
                    return true;
                }

                // OP[2] holds the channel number as decimal text. It reaches the caller through
                // chNo only for a real record.
                chNo = (int)Conversion.Val(rcvData.OP[2]);

                // The timestamp is read from OP[5]..OP[10], because OP[3] and OP[4] carry the
                // alarm code and the measurement category. The year is again offset by 2000.
                int year = (int)Conversion.Val(rcvData.OP[5]);
                int month = (int)Conversion.Val(rcvData.OP[6]);
                int day = (int)Conversion.Val(rcvData.OP[7]);
                int hour = (int)Conversion.Val(rcvData.OP[8]);
                int minute = (int)Conversion.Val(rcvData.OP[9]);
                int second = (int)Conversion.Val(rcvData.OP[10]);

                year += 2000;

                data.Time = new DateTime(year, month, day, hour, minute, second);

                // OP[3] is one status code whose bits are tested separately. Example: kc = 19
                // (binary 10011) gives Detection (bit 1 set), Level1 (kc & 6 = 2), Minimum (bit 8
                // clear) and Output (bit 16 set).
                int kc = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[3]);

                // When the low four bits are all zero, the detection, level and limit kind are all
                // None. The switch-output bit worth 16 is decoded below in either case.
                if ((kc & 0xf) != 0)
                {
                    if ((kc & 1) == 0)
                    {
                        data.DRCategory = LimitAlarmHistoryModel.DetectionRelease.Release;
                    }
                    else
                    {
                        data.DRCategory = LimitAlarmHistoryModel.DetectionRelease.Detection;
                    }

                    // The bits worth 2 and 4 together select the level: 2, 4 and 6 map to levels 1
                    // to 3, and 0 maps to None.
                    switch (kc & 6)
                    {
                        case 2:
                            data.LevelCategory = LimitAlarmHistoryModel.LimitLevel.Level1;
                            break;
                        case 4:
                            data.LevelCategory = LimitAlarmHistoryModel.LimitLevel.Level2;
                            break;
                        case 6:
                            data.LevelCategory = LimitAlarmHistoryModel.LimitLevel.Level3;
                            break;
                        default:
                            data.LevelCategory = LimitAlarmHistoryModel.LimitLevel.None;
                            break;
                    }

                    if ((kc & 8) == 0)
                    {
                        data.MinMaxCategory = LimitAlarmHistoryModel.LimitCategory.Minimum;
                    }
                    else
                    {
                        data.MinMaxCategory = LimitAlarmHistoryModel.LimitCategory.Maximum;
                    }
                }
                else
                {
                    data.DRCategory = LimitAlarmHistoryModel.DetectionRelease.None;
                    data.LevelCategory = LimitAlarmHistoryModel.LimitLevel.None;
                    data.MinMaxCategory = LimitAlarmHistoryModel.LimitCategory.None;
                }

                if ((kc & 16) == 0)
                {
                    data.OutputCategory = LimitAlarmHistoryModel.SwitchOutput.NoOutput;
                }
                else
                {
                    data.OutputCategory = LimitAlarmHistoryModel.SwitchOutput.Output;
                }

                // OP[4] sets the measurement category, and it also decides below whether the value
                // is converted.
                if (rcvData.OP[4] == MnetRecieveCommands.Humidity)
                {
                    data.MeasureCategory = CommonDatas.EnvMcMeasurementCategory.Humidity;
                }
                else if (rcvData.OP[4] == MnetRecieveCommands.Temperature)
                {
                    data.MeasureCategory = CommonDatas.EnvMcMeasurementCategory.Temperature;
                }
                else
                {
                    data.MeasureCategory = CommonDatas.EnvMcMeasurementCategory.None;
                }

                // The value spans OP[11]+OP[12], and NoUse leaves MeasuredValue null. Otherwise
                // the text is parsed as signed by EnvMcUtility.ParseSignedStr and scaled by 0.1,
                // then converted only for temperature. An unrecognized category also leaves the
                // value null.
                string xx = rcvData.OP[11] + rcvData.OP[12];

                if (xx == MnetRecieveCommands.NoUse)
                {
                    data.MeasuredValue = null;
                }
                else
                {
                    double value = EnvMcUtility.ParseSignedStr(xx) * 0.1;

                    if (rcvData.OP[4] == MnetRecieveCommands.Humidity)
                    {
                        data.MeasuredValue = value;
                    }
                    // 計測値は温度単位変換する
                    else if (rcvData.OP[4] == MnetRecieveCommands.Temperature)
                    {
                        data.MeasuredValue = EnvMcUtility.ConvertCelToFahUseDispType(currentType, value);
                    }
                    else
                    {
                        data.MeasuredValue = null;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 制限警報履歴クリアRES（L06h -> L03h）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool LimitAlarmHistoryClearReqRes(string rcvCommand)
        {
            if (rcvCommand == null)
                return false;

            // Same acknowledgement pattern as the other request replies: a matching code with
            // Normal in OP[1] means the clear was accepted.
            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            // 警報履歴クリア要求
            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.LimitAlarmHistoryClear)
            {
                // 命令成功
                if (rcvData.OP[1] == MnetRecieveCommands.Normal)
                {
                    return true;
                }
                // 命令失敗
                else
                {
                    // A failed status and a mismatched code both return false, so a false result
                    // alone does not tell which of the two happened.
                    return false;
                }
            }

            return false;
        }

        #endregion

        #region 停電復電履歴モニタRES（L07h -> L03h）

        /// <summary>
        /// 停電復電履歴モニタ RES（L07h -> L03h）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool PowerHistoryMonReqRes(string rcvCommand, ref PowerHistoryModel data)
        {
            if (rcvCommand == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            // 停電復電履歴モニタ
            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.PowerHistoryMon)
            {
                // ８レコード目ならば停電復電履歴モニタ値は無しにする。
                if (rcvData.OP[2] == MnetRecieveCommands.Nodata)
                {
                    // Nodata in OP[2] nulls the caller's reference and returns true, so callers
                    // must check data before reading it.
                    data = null;
                    return true;
                }

                // Date and time use the same positions as the measurement history reply,
                // OP[2]..OP[7], with the two-digit year offset by 2000. data must be non-null, and
                // an impossible date throws.
                int year = (int)Conversion.Val(rcvData.OP[2]);
                int month = (int)Conversion.Val(rcvData.OP[3]);
                int day = (int)Conversion.Val(rcvData.OP[4]);
                int hour = (int)Conversion.Val(rcvData.OP[5]);
                int minute = (int)Conversion.Val(rcvData.OP[6]);
                int second = (int)Conversion.Val(rcvData.OP[7]);

                year += 2000;

                data.Time = new DateTime(year, month, day, hour, minute, second);

                // OP[8] is matched against the two power event codes. Any other code stores None
                // rather than failing the parse.
                switch (rcvData.OP[8])
                {
                    // 復電
                    case MnetRecieveCommands.PowerReturn:
                        data.PowerCategory = PowerHistoryModel.PowerFailureReturn.PowerReturn;
                        break;
                    // 停電
                    case MnetRecieveCommands.PowerFailure:
                        data.PowerCategory = PowerHistoryModel.PowerFailureReturn.PowerFailure;
                        break;
                    default:
                        data.PowerCategory = PowerHistoryModel.PowerFailureReturn.None;
                        break;
                }

                return true;
            }

            return false;
        }

        #endregion

        #region パルス単位履歴モニタRES（L08h -> L03h）

        /// <summary>
        /// パルス単位履歴モニタ RES（L08h -> L03h）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool PulseUnitHistoryMonReqRes(string rcvCommand, ref PulseUnitHistoryModel data)
        {
            if (rcvCommand == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            // パルス取引履歴モニタ
            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.PulseUnitHistoryMon)
            {
                // ８レコード目ならばパルス取引履歴モニタ値は無しにする。
                if (rcvData.OP[2] == MnetRecieveCommands.Nodata)
                {
                    // A missing record is reported as true with data set to null, as in the other
                    // history parsers.
                    data = null;
                    return true;
                }

                int year = (int)Conversion.Val(rcvData.OP[2]);
                int month = (int)Conversion.Val(rcvData.OP[3]);
                int day = (int)Conversion.Val(rcvData.OP[4]);
                int hour = (int)Conversion.Val(rcvData.OP[5]);
                int minute = (int)Conversion.Val(rcvData.OP[6]);
                int second = (int)Conversion.Val(rcvData.OP[7]);

                year += 2000;

                data.Time = new DateTime(year, month, day, hour, minute, second);

                // OP[8] gives the channel. Values outside Ch01..Ch04 store 0 as the no-channel
                // category. Inside the range, the field is parsed again, which yields the same
                // value as i.
                int i = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[8]);

                if (i >= (int)MnetChannelNo.Ch01 && i <= (int)MnetChannelNo.Ch04)
                {
                    data.ChNo = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[8]);
                }
                else
                {
                    data.ChNo = 0;   // なしのカテゴリー
                }

                // OP[9]+OP[10] form one number, and masking with 0x7FFF keeps only its low 15 bits
                // before scaling by 0.01. Example: 33268 (32768 + 500) masks to 500, giving 5.00,
                // and 1234 gives 12.34.
                int Value = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[9] + rcvData.OP[10]);
                data.PulseUnit = (Value & 0x7FFF) * 0.01;

                return true;
            }

            return false;
        }

        #endregion

        #region ＤＩＰスイッチ設定モニタRES（L0Ah -> L03h）

        /// <summary>
        /// ＤＩＰスイッチ設定モニタ RES（L0Ah -> L03h）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool DipSwitchMonReqRes(string rcvCommand, ref Dictionary<int, DipSwitchSettingModel> data)
        {
            if (rcvCommand == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            // DIPスイッチ設定モニタ
            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.DipSwitchMon)
            {
                // 正常処理
                if (rcvData.OP[1] == MnetRecieveCommands.Normal)
                {
                    // On Normal, the five setting fields OP[2]..OP[6] go to channels Ch01, Ch02,
                    // Ch03, Ch08 and Ch09 through the indexer. The indexer adds or replaces
                    // entries, so data must be non-null and other keys are kept. A status other
                    // than Normal returns false without touching data.
                    data[(int)MnetChannelNo.Ch01] = DipSwitchSettingModel.Parse(rcvData.OP[2]);
                    data[(int)MnetChannelNo.Ch02] = DipSwitchSettingModel.Parse(rcvData.OP[3]);
                    data[(int)MnetChannelNo.Ch03] = DipSwitchSettingModel.Parse(rcvData.OP[4]);
                    data[(int)MnetChannelNo.Ch08] = DipSwitchSettingModel.Parse(rcvData.OP[5]);
                    data[(int)MnetChannelNo.Ch09] = DipSwitchSettingModel.Parse(rcvData.OP[6]);
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region ＤＣ出力動作モニタRES（L0Fh -> L03h）

        /// <summary>
        /// ＤＣ出力動作モニタ RES（L0Fh -> L03h）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool DcOutputOperationMonReqRes(
            string rcvCommand,
            ref DcOperationOutputStatusModel[] chState)
        {
            if (rcvCommand == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.DcOutputOperationMon)
            {
                // Exactly six status fields, OP[1]..OP[6], fill chState[0]..chState[5], so the
                // array needs at least six non-null elements. Only bit 0 of each field counts: set
                // means Run and clear means Stop, so 3 gives Run and 2 gives Stop.
                for (int i = 1; i <= 6; i++)
                {
                    int kc = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[i]);

                    if ((kc & 0x1) == 0)
                    {
                        chState[i - 1].State = DcOperationOutputStatusModel.OutputStatus.Stop;
                    }
                    else
                    {
                        chState[i - 1].State = DcOperationOutputStatusModel.OutputStatus.Run;
                    }
                }

                return true;
            }
            return false;
        }

        #endregion

        #region ＤＣ出力動作（L1Fh -> L0Fh）

        /// <summary>
        /// ＤＣ出力動作 RES（L1Fh -> L0Fh）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool DcOutputOperationReqRes(string rcvCommand)
        {
            if (rcvCommand == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.DcOutputOperation)
            {
                // Acknowledgement only: true when the device reports Normal in OP[1], and false
                // for any other status.
                if (rcvData.OP[1] == MnetRecieveCommands.Normal)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        #endregion

        #region 動作禁止モニタRES（L22h）

        /// <summary>
        /// 動作禁止モニタ RES（L22h）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool OperationProhibitionMonReqRes(string rcvCommand, ref ProhibitionStatusModel[] chStatus)
        {
            if (rcvCommand == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.OperationProhibitionMon)
            {
                // The number of fields read follows chStatus.Length, so the reply must carry at
                // least that many OP entries after OP[0]. Bit 0 set means Prohibition and clear
                // means Release, for example 1 is Prohibition and 4 is Release.
                for (int i = 1; i <= chStatus.Length; i++)
                {
                    int kc = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[i]);

                    if ((kc & 0x1) == 0)
                    {
                        chStatus[i - 1].Status = ProhibitionStatusModel.ProhibitionStatus.Release;
                    }
                    else
                    {
                        chStatus[i - 1].Status = ProhibitionStatusModel.ProhibitionStatus.Prohibition;
                    }
                }

                return true;
            }
            return false;
        }

        #endregion

        #region 動作禁止要求（L30h）

        /// <summary>
        /// 動作禁止 RES（L30h）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool OperationProhibitionReqRes(string rcvCommand)
        {
            if (rcvCommand == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.OperationProhibition)
            {
                // A matching code with any status other than Normal is a rejected request.
                if (rcvData.OP[1] == MnetRecieveCommands.Normal)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        #endregion

        #region インターロック履歴モニタ要求（L67h）

        /// <summary>
        /// インターロック履歴モニタ要求（L67h）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool InterlockHistoryMonReqRes(string rcvCommand, ref InterlockHistoryModel data)
        {
            if (rcvCommand == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            // インターロック履歴モニタ
            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.InterlockHistoryMon)
            {
                // ８レコード目ならばインターロック履歴モニタ値は無しにする。
                if (rcvData.OP[2] == MnetRecieveCommands.Nodata)
                {
                    // The Nodata case falls through to the shared return below, so the caller
                    // again gets true with data set to null.
                    data = null;
                }
                else
                {
                    // OP[2] is the record number, and the timestamp follows in OP[3]..OP[8], one
                    // field later than in the measurement history reply. data must be non-null.
                    data.No = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[2]);

                    int year = (int)Conversion.Val(rcvData.OP[3]);
                    int month = (int)Conversion.Val(rcvData.OP[4]);
                    int day = (int)Conversion.Val(rcvData.OP[5]);
                    int hour = (int)Conversion.Val(rcvData.OP[6]);
                    int minute = (int)Conversion.Val(rcvData.OP[7]);
                    int second = (int)Conversion.Val(rcvData.OP[8]);

                    year += 2000;

                    data.Time = new DateTime(year, month, day, hour, minute, second);

                    // Bits of OP[9]: 0x10 set selects Point output, with the response stored as
                    // None. 0x10 clear selects MNET output, where 0x8 marks an abnormal response.
                    // The low two bits give Link for 2, Unlink for 1, and None for 0 or 3.
                    // Example: kc = 10 (binary 01010) gives MNET, Abnormal and Link.
                    int kc = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[9]);

                    if ((kc & 0x10) == 0)
                    {
                        data.OutputCategory = InterlockHistoryModel.InterlockOutputCategory.MNET;

                        if ((kc & 0x8) == 0)
                        {
                            data.MOutputRes = InterlockHistoryModel.MNETOutputResponse.Normal;
                        }
                        else
                        {
                            data.MOutputRes = InterlockHistoryModel.MNETOutputResponse.Abnormal;
                        }
                    }
                    else
                    {
                        data.OutputCategory = InterlockHistoryModel.InterlockOutputCategory.Point;
                        data.MOutputRes = InterlockHistoryModel.MNETOutputResponse.None;
                    }

                    if ((kc & 0x3) == 0x2)
                    {
                        data.OutputResult = InterlockHistoryModel.InterlockOutputResult.Link;
                    }
                    else if ((kc & 0x3) == 0x1)
                    {
                        data.OutputResult = InterlockHistoryModel.InterlockOutputResult.Unlink;
                    }
                    else
                    {
                        data.OutputResult = InterlockHistoryModel.InterlockOutputResult.None;
                    }
                    
                }
                return true;
            }

            return false;
        }

        #endregion

        #region インターロック履歴リセットRES（L77h -> L67h）

        /// <summary>
        /// インターロック履歴リセットRES（L77h -> L67h）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool InterlockHistoryResetReqRes(string rcvCommand)
        {
            if (rcvCommand == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            // インターロック履歴リセット要求
            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.InterlockHistoryReset)
            {
                // 命令成功
                if (rcvData.OP[1] == MnetRecieveCommands.Normal)
                {
                    // The reset was accepted only when OP[1] is Normal. Any other status, like a
                    // mismatched code, returns false.
                    return true;
                }
                // 命令失敗
                else
                {
                    return false;
                }
            }

            return false;
        }

        #endregion

        #region PT100断線検知モニタRES（L33h -> L03h）

        /// <summary>
        /// Pt100断線モニタ要求 RES（L33h -> L03h）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool Pt100DetectionMonReqRes(string rcvCommand, ref string[] measuredValue)
        {
            if (rcvCommand == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            // The match also requires OP[1] to equal the Temperature code, checked by comparing
            // the concatenated strings on both sides.
            if ((rcvData.HD + rcvData.CM + rcvData.OP[1]) == (MnetRecieveCommands.Pt100DetectionMon + MnetRecieveCommands.Temperature))
            {
                // Three channels are read, from OP[2]+OP[3], OP[4]+OP[5] and OP[6]+OP[7], into
                // measuredValue[0..2], so the array needs at least three slots. Values are stored
                // as the raw uppercased field text, without scaling or conversion, and NoUse
                // becomes the out-of-range message.
                if ((rcvData.OP[2] + rcvData.OP[3]) == MnetRecieveCommands.NoUse)
                {
                    measuredValue[0] = Messages.MnetOutOfEnableMeasureField;
                }
                else
                {
                    measuredValue[0] = (rcvData.OP[2] + rcvData.OP[3]);
                }

                if ((rcvData.OP[4] + rcvData.OP[5]) == MnetRecieveCommands.NoUse)
                {
                    measuredValue[1] = Messages.MnetOutOfEnableMeasureField;
                }
                else
                {
                    measuredValue[1] = (rcvData.OP[4] + rcvData.OP[5]);
                }

                if ((rcvData.OP[6] + rcvData.OP[7]) == MnetRecieveCommands.NoUse)
                {
                    measuredValue[2] = Messages.MnetOutOfEnableMeasureField;
                }
                else
                {
                    measuredValue[2] = (rcvData.OP[6] + rcvData.OP[7]);
                }

                return true;
            }

            return false;
        }
        #endregion

        #region 動作時間リセットRES（L1Bh）

        /// <summary>
        /// 動作時間リセット RES（L1Bh）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool OperationTimeResetReqRes(string rcvCommand)
        {
            if (rcvCommand == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.OperationTimeReset)
            {
                // A reset acknowledgement: true only for Normal in OP[1].
                if (rcvData.OP[1] == MnetRecieveCommands.Normal)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        #endregion

        #region 料金区分時間帯設定値モニタRES(L6Fh)

        /// <summary>
        /// 測定値　料金区分時間帯設定値リード要求RES（L6Fh -> L03h）
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <returns></returns>
        public static bool MeasMcChargeTimeZoneMonReqRes(string rcvCommand, ref List<MeasMcCoreSettingModel> timeZoneSetting)
        {
            if (rcvCommand == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCommand.ToUpper());

            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.MeasMcChargeTimeZoneMon)
            {
                // Up to five slots are read. Slot i uses OP[2i+3] and OP[2i+4], so slot 1 is
                // OP[5]+OP[6] and slot 5 is OP[13]+OP[14]. Entries are appended to
                // timeZoneSetting, so earlier contents stay, and the list must be non-null.
                for (int i = 1; i <= 5; i++)
                {
                    MeasMcCoreSettingModel model = new MeasMcCoreSettingModel();

                    string rcmdOp = rcvData.OP[(i - 1) * 2 + 5] + rcvData.OP[(i - 1) * 2 + 6];

                    // The first NoUse slot ends the scan with true, and slots after it are not
                    // read even if they hold values.
                    if (rcmdOp != MnetRecieveCommands.NoUse)
                    {
                        // 時間帯開始時間帯
                        int startClassTime = ((int)Conversion.Val(Constants.HexaStr + rcmdOp)) & 0xfff;

                        // The low 12 bits are minutes from midnight, and the bits above them are
                        // the price category. Example: 4186 = 4096 + 90 gives StartTime 1:30 and
                        // PriceCategory 1. Minute counts above 1439 give spans longer than a day,
                        // which TimeSpan accepts.
                        model.StartTime = new TimeSpan(startClassTime / 60, startClassTime % 60, 0);

                        // 時間帯料金区分
                        model.PriceCategory = ((int)Conversion.Val(Constants.HexaStr + rcmdOp)) >> 12;
                        timeZoneSetting.Add(model);
                    }
                    else
                    {
                        return true;
                    }
                }

                return true;
            }

            return false;
        }
        #endregion

        #region 計器時刻設定RES（LC0h -> LC3h）

        /// <summary>
        /// 計器時刻設定RES（LC0h -> LC3h）
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <returns></returns>
        public static bool McTimeSettingMonRes(string rcvCmdStr, out DateTime? dateTime)
        {
            // The out value starts as a non-null default DateTime, so a false result still hands
            // back a value. Only the return value tells success from failure.
            dateTime = default(DateTime);

            if (rcvCmdStr == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCmdStr.ToUpper());

            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.ClockMon)
            {
                // NoDataならば無しにする。
                if (rcvCmdStr == MnetRecieveCommands.NoReceive)
                {
                    // The whole received string, not the uppercased copy, is compared with
                    // NoReceive. A match returns true with dateTime null.
                    dateTime = null;
                }
                else
                {
                    // 年
                    int setYear;
                    // Two-digit years of 96 and above go to the 1900s and the rest to the 2000s,
                    // so 96..99 map to 1996..1999 and 0..95 map to 2000..2095.
                    int workYear = (int)Conversion.Val(rcvData.OP[1]);

                    if (workYear >= 96)
                    {
                        setYear = 1900 + workYear;
                    }
                    else
                    {
                        setYear = 2000 + workYear;
                    }

                    // 月
                    int setMonth = (int)Conversion.Val(rcvData.OP[2]);

                    // 日
                    int setDay = (int)Conversion.Val(rcvData.OP[3]);

                    // 時
                    int setHour = (int)Conversion.Val(rcvData.OP[5]);

                    // 分
                    int setMinute = (int)Conversion.Val(rcvData.OP[6]);
                    // 秒
                    int setSecond = (int)Conversion.Val(rcvData.OP[7]);

                    // OP[4] is not read; hour, minute and second come from OP[5]..OP[7]. An
                    // impossible combination, such as month 0 from non-numeric text, throws
                    // ArgumentOutOfRangeException here instead of returning false.
                    dateTime = new DateTime(setYear, setMonth, setDay, setHour, setMinute, setSecond);
                }

                return true;
            }

            return false;
        }
        #endregion

        #region トータル積算熱量測定モニタ（L75h -> L03h）

        /// <summary>
        /// トータル積算熱量測定モニタ（L75h -> L03h）
        /// </summary>
        public static bool OldMeasMcPhotocalorieMonRes(string rcvCmdStr, ref PowerModel powerData)
        {
            if (rcvCmdStr == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCmdStr.ToUpper());

            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.OldMeasMcPhotocalorieMon)
            {
                // 過去最大積算電力値の取得
                if (rcvData.OP[4] == MnetRecieveCommands.Normal)
                {
                    // Normal in OP[4] clears FlagHistoryPower, and any other status sets it.
                    powerData.FlagHistoryPower = false;
                }
                else
                {
                    powerData.FlagHistoryPower = true;
                }

                int month = (int)Conversion.Val(rcvData.OP[5]);
                int day = (int)Conversion.Val(rcvData.OP[6]);

                // Year 4, a leap year, is used because the reply carries only month and day, so
                // February 29 can be held. A month or day of 0 throws here.
                powerData.Date = new DateTime(4, month, day);

                // The integer part joins OP[10]..OP[12] into one number, and the fractional part
                // is OP[13] divided by 100. Example: 1234 and 56 give 1234.56. A fraction field of
                // 150 would add 1.5, carrying into the integer part.
                int intValue = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[10] + rcvData.OP[11] + rcvData.OP[12]);
                int pointValue = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[13]);

                powerData.PowerValue = (double)intValue + (double)pointValue / 100;
                return true;
            }

            return false;
        }
        #endregion

        #region パルス入出力区分モニタ（L87h -> L03h）

        /// <summary>
        /// パルス入出力区分モニタ（L87h -> L03h）
        /// </summary>
        public static bool OldMcIOClassificationMonRes(string rcvCmdStr, ref ConnectDeviceModel connectDeviceSetting)
        {
            if (rcvCmdStr == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCmdStr.ToUpper());

            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.OldMcIOClassificationMon)
            {
                // OP[2] is matched against three codes. PulseInputA maps to aPulse, PulseInputB to
                // cPulse, PulseOutput to NoConnect, and any other code to NoUse.
                switch (rcvData.OP[2])
                {
                    // パルス入力A
                    case MnetRecieveCommands.PulseInputA:
                        connectDeviceSetting.IOClassification = ConnectDeviceModel.IoClassification.aPulse;
                        break;
                    // パルス入力C
                    case MnetRecieveCommands.PulseInputB:
                        connectDeviceSetting.IOClassification = ConnectDeviceModel.IoClassification.cPulse;
                        break;
                    // パルス出力
                    case MnetRecieveCommands.PulseOutput:
                        connectDeviceSetting.IOClassification = ConnectDeviceModel.IoClassification.NoConnect;
                        break;
                    default:
                        connectDeviceSetting.IOClassification = ConnectDeviceModel.IoClassification.NoUse;
                        break;
                }

                // OP[3] and OP[6] are decoded by the model's own code parsers, so
                // connectDeviceSetting must be non-null. The pulse value is OP[4] plus OP[5] /
                // 100, for example 10 and 25 give 10.25.
                connectDeviceSetting.DeviceClassification = connectDeviceSetting.ParseDeviceClassificationCode(rcvData.OP[3]);
                int intValue = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[4]);
                int pointValue = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[5]);
                connectDeviceSetting.PulseValue = (double)intValue + (double)pointValue / 100;
                connectDeviceSetting.Unit = connectDeviceSetting.ParseUnitCode(rcvData.OP[6]);

                return true;
            }

            return false;
        }
        #endregion

        #region 料金区分時間帯設定値設定RES（L7Fh -> L03h）

        /// <summary>
        /// 料金区分時間帯設定値設定RES（L7Fh -> L03h）
        /// </summary>
        public static bool OldMeasMcTimeZoneSettingRes(string rcvCmdStr)
        {
            if (rcvCmdStr == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCmdStr.ToUpper());

            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.OldMeasMcTimeZoneSettingSet)
            {
                // A setting acknowledgement: true only when OP[1] reports Normal.
                if (rcvData.OP[1] == MnetRecieveCommands.Normal)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }
        #endregion

        #region パルス入出力区分設定RES（L88h -> L03h）

        /// <summary>
        /// パルス入出力区分設定RES（L88h -> L03h）
        /// </summary>
        public static bool OldMcIOClassificationRes(string rcvCmdStr)
        {
            if (rcvCmdStr == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCmdStr.ToUpper());

            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.OldMcIOClassificationSet)
            {
                // Same rule as the other setting acknowledgements: any status other than Normal
                // returns false.
                if (rcvData.OP[1] == MnetRecieveCommands.Normal)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        #endregion

        #region 料金区分時間帯設定値モニタRES(L8Fh)
        /// <summary>
        /// 積算電力　料金区分時間帯設定値リード要求RES（L8Fh -> L03h）
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <returns></returns>
        public static bool OldMeasMcTimeZoneSettingMonRes(string rcvCmdStr, ref TimeZoneModel timeZone)
        {
            if (rcvCmdStr == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCmdStr.ToUpper());

            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.OldMeasMcTimeZoneSettingMon)
            {
                // OP[3]..OP[6] are start hour, start minute, end hour and end minute as decimal
                // text, and OP[1] and OP[2] are not read. timeZone must be non-null. Out-of-range
                // numbers still form a TimeSpan, for example hour 30 gives 30 hours, rather than
                // failing.
                timeZone.StartTime = new TimeSpan((int)Conversion.Val(rcvData.OP[3]), (int)Conversion.Val(rcvData.OP[4]), 0);
                timeZone.EndTime = new TimeSpan((int)Conversion.Val(rcvData.OP[5]), (int)Conversion.Val(rcvData.OP[6]), 0);
                return true;
            }

            return false;
        }
        #endregion

        #region トータル積算熱量測定RES（L76h -> L03h）
        /// <summary>
        /// トータル積算熱量測定GO設定RES（L76h -> L03h）
        /// </summary>
        public static bool OldMeasMcPhotocalorieRes(string rcvCmdStr)
        {
            if (rcvCmdStr == null)
                return false;
            MnetCommand rcvData = new MnetCommand(rcvCmdStr.ToUpper());
            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.OldMeasMcPhotocalorieSet)
            {
                // The request was accepted only when OP[1] is Normal.
                if (rcvData.OP[1] == MnetRecieveCommands.Normal)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        #endregion

        #region インターロック動作モードモニタRES（L65h -> L03h）
        /// <summary>
        /// インターロック動作モードモニタRES（L65h -> L03h）
        /// </summary>
        public static bool InterlockRunModeMonRes(string rcvCmdStr, out InterlockRunModeModel interlockOpe)
        {
            // The model is created and both flags are set to their defaults for indices 1..6
            // before the null check. Even a false result therefore hands back enabled and
            // permitted defaults. The collections are indexed from 1, so they must accept indices
            // 1 through 6.
            interlockOpe = new InterlockRunModeModel();

            for (int i = 1; i <= 6; i++)
            {
                interlockOpe.ProhibitionCmdEnabled[i] = true;                    // 有効
                interlockOpe.OperationInAbnormalPermitted[i] = true;             // 許可
            }

            if (rcvCmdStr == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCmdStr.ToUpper());

            // 制御リンクモード項目モニタ
            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.InterlockOperationModeMon)
            {
                // The channel numbers Ch01..Ch06 serve both as the OP field index and as the key
                // into the model's collections. The bit worth 1 disables the prohibition command
                // when set, and the bit worth 2 permits operation while abnormal. Example: kc = 3
                // gives disabled and permitted, and kc = 0 gives enabled and prohibited.
                for (int i = (int)MnetChannelNo.Ch01; i <= (int)MnetChannelNo.Ch06; i++)
                {
                    int kc = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[i]);

                    if ((kc & 1) == 1)
                    {
                        interlockOpe.ProhibitionCmdEnabled[i] = false;   // 無効
                    }
                    else
                    {
                        interlockOpe.ProhibitionCmdEnabled[i] = true;    // 有効
                    }

                    if ((kc & 2) == 2)
                    {
                        interlockOpe.OperationInAbnormalPermitted[i] = true;    // 許可
                    }
                    else
                    {
                        interlockOpe.OperationInAbnormalPermitted[i] = false;   // 禁止
                    }
                }

                return true;
            }

            return false;
        }
        #endregion

        #region 制御リンク動作モード設定モニタRES（L68h -> L03h）
        /// <summary>
        /// 制御リンク動作モード設定モニタRES（L68h -> L03h）
        /// </summary>
        public static bool ErrorReportSettingMonRes(string rcvCmdStr, out ErrorReportSettingModel interlockOpe)
        {
            // As in the run-mode parser, all six entries default to output permitted before any
            // check, so a null or mismatched reply returns false with every entry permitted.
            interlockOpe = new ErrorReportSettingModel();

            for (int i = 1; i <= 6; i++)
            {
                interlockOpe.OperationAbnormalityOutput[i] = true;  // 出力許可
            }

            if (rcvCmdStr == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCmdStr.ToUpper());

            // 制御リンクモード項目モニタ
            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.InterlockErrorReportSettingMon)
            {
                for (int i = (int)MnetChannelNo.Ch01; i <= (int)MnetChannelNo.Ch06; i++)
                {
                    // Only the bit worth 1 counts: set permits abnormality output and clear
                    // forbids it, so 2 forbids and 3 permits. Channel numbers index both OP and
                    // the model's collection.
                    int kc = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[i]);

                    if ((kc & 1) == 1)
                    {
                        interlockOpe.OperationAbnormalityOutput[i] = true;   // 出力許可
                    }
                    else
                    {
                        interlockOpe.OperationAbnormalityOutput[i] = false;  // 出力禁止
                    }
                }

                return true;
            }

            return false;
        }
        #endregion

        #region 制御リンク接点動作モニタRES（L66h -> L03h）
        /// <summary>
        /// 制御リンク接点動作モニタRES（L66h -> L03h）
        /// </summary>
        public static bool InterlockContactRunMonRes(
            string rcvCmdStr, 
            int address, 
            ValueDisplayTypeModel.TempDisplayType currentType, 
            out MNetInterlockOperationModel interlockOpe)
        {
            // interlockOpe stays null unless the reply matches and OP[2] is Normal. A matching
            // reply with another status still returns true with null, so callers must check both
            // the result and the value.
            interlockOpe = null;

            if (rcvCmdStr == null)
                return false;

            MnetCommand rcvData = new MnetCommand(rcvCmdStr.ToUpper());

            // 制御リンクモード項目モニタ
            if ((rcvData.HD + rcvData.CM) == MnetRecieveCommands.InterlockContactOperationMon)
            {
                // 制リン設定の場合のみ
                if (rcvData.OP[2] == MnetRecieveCommands.Normal)
                {
                    interlockOpe = new MNetInterlockOperationModel();

                    // OP[3]..OP[6] are single numbers, each parsed with the HexaStr prefix. The
                    // interlock address comes from the argument, not from the reply.
                    interlockOpe.SendInterval = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[3]);                   // 送信間隔
                    interlockOpe.InterlockChNo = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[4]);                  // 制リンChNo
                    interlockOpe.InterlockAddress = address;                                                             // 制リンアドレス（引数）
                    interlockOpe.InterlockOutputText = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[5]);            // 制リン出力No
                    interlockOpe.DetectionChNumber = (int)Conversion.Val(Constants.HexaStr + rcvData.OP[6]);              // 検知ChNo

                    interlockOpe.Condition = MNetInterlockOperationModel.ParseInterlockConditionHexCode(rcvData.OP[7]);  // 発生条件

                    // OP[8] holds both threshold settings. It is parsed twice, taking element 0
                    // for the upper setting and element 1 for the lower.
                    interlockOpe.UpperThresholdSetting = MNetInterlockOperationModel.ParseThresholdSettingHexCode(rcvData.OP[8])[0];   // 上限しきい値設定
                    interlockOpe.LowerThresholdSetting = MNetInterlockOperationModel.ParseThresholdSettingHexCode(rcvData.OP[8])[1];   // 下限しきい値設定

                    interlockOpe.MeasCategory = EnvMcUtility.ParseCommonUnitCode(rcvData.OP[9]);                        // 計測区分
                    // Each threshold spans two fields and is decoded with its own setting, the
                    // display type and the measurement category from OP[9]. MeasCategory and both
                    // settings must therefore be assigned before these calls.
                    interlockOpe.UpperThreshold = MNetInterlockOperationModel.ParseThresholdBcdCode(rcvData.OP[10] + rcvData.OP[11], interlockOpe.UpperThresholdSetting, currentType, interlockOpe.MeasCategory);  // 上限しきい値
                    interlockOpe.LowerThreshold = MNetInterlockOperationModel.ParseThresholdBcdCode(rcvData.OP[12] + rcvData.OP[13], interlockOpe.LowerThresholdSetting, currentType, interlockOpe.MeasCategory);  // 下限しきい値

                    // The differential is OP[14] as decimal tenths, for example 25 gives 2.5. It
                    // goes through the offset form of the temperature conversion rather than the
                    // absolute form used for measured values.
                    interlockOpe.Differential = EnvMcUtility.ConvertOffsetCelToFahUseDispType(currentType, Conversion.Val(rcvData.OP[14]) / 10d);                         // 復旧幅
                }

                return true;
            }

            return false;
        }
        #endregion
    }
}
