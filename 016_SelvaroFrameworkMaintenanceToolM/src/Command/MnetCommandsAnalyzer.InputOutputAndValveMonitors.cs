/*
 * Decodes received Mnet monitor responses into typed status values: DC input and output channels,
 * general-purpose inputs, valves, interlocks, SV openings and sensors, Modbus power readings,
 * temperatures, and run counts and times. Each method builds an MnetCommand from the received text
 * and checks that it is the expected response, using HD plus CM, a prefix of ToString(),
 * IsExpectedCommand or CheckResponse. Only then does it read fields from OP by position, decoding
 * them with Conversion.Val, hex or decimal parsing, bit tests or TryParseBcd. Results come back as
 * a bool or a MnetCommandAnalyzerResult, typically NG_NoAnswer when the text is not the expected
 * response and NG_BadAnswer when the fields are short or unparseable. Most methods assign defaults
 * to their out parameters before any check. The Modbus path chains the batch overload, the
 * single-response overload, AnalyzeModbusCommand, GetModbusValueFromMnetCmd and GetModbusValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCStatusMonitor;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    /// <summary>
    /// マイネット通信コマンド解析クラス
    /// </summary>
    /// <remarks>
    /// DCコマンド解析クラス
    /// </remarks>
    static partial class MnetCommandsAnalyzer
    {
        /// <summary>
        /// 入力状態取得(AH)
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="inputStatusList"></param>
        /// <returns></returns>
        public static bool DcInputOperationMonRes(string rcvCmdStr, out List<DcOperationInputStatusModel> inputStatusList)
        {
            // The list is created before the null check, so callers always get a non-null list. It
            // stays empty on false and holds exactly six entries on true, one for each of OP[1] to
            // OP[6] in order.
            inputStatusList = new List<DcOperationInputStatusModel>();
            if (rcvCmdStr == null)
            {
                return false;
            }
            //Byte型のみ解析
            MnetCommand currentReq = new MnetCommand(rcvCmdStr.ToUpper());
            if (currentReq.HD + currentReq.CM == MnetRecieveCommands.DcInputOperationMon)
            {
                for (int opl = 1; opl <= 6; opl++)
                {
                    DcOperationInputStatusModel inputStatus = new DcOperationInputStatusModel();

                    // Each field gets the string from yu.evs() in front of it and is read by
                    // Conversion.Val, which returns a double that is truncated to int. Only bits 0
                    // and 1 of that integer matter: 3 gives Run and Abnormal, 2 gives Stop and
                    // Abnormal, and 0 gives Stop and Normal.
                    int bitData = (int)Conversion.Val(yu.evs().ToString() + currentReq.OP[opl]);
                    if ((bitData & 0x01) == 0x01) //1bit目
                    {
                        inputStatus.InputState = DcOperationInputStatusModel.InputStatus.Run;
                    }
                    else
                    {
                        inputStatus.InputState = DcOperationInputStatusModel.InputStatus.Stop;
                    }

                    if ((bitData & 0x02) == 0x02) //2bit目
                    {
                        inputStatus.AbnormalState = DcOperationInputStatusModel.AbnormalStatus.Abnormal;
                    }
                    else
                    {
                        inputStatus.AbnormalState = DcOperationInputStatusModel.AbnormalStatus.Normal;
                    }
                    inputStatusList.Add(inputStatus);
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// 一般目的プロセス入力状態取得(旧式DC)
        /// </summary>
        /// <remarks>入力ch選択し、入力状態取得を行う。</remarks>
        /// <param name="rcvCmdStr"></param>
        /// <param name="bitData"></param>
        /// <returns></returns>
        public static bool OldEnvMcGeneralPurposeInputMonRes(string rcvCmdStr, out int bitData, out int bitDataOpt)
        {
            // Both outputs stay 0 whenever the method returns false.
            bitData = 0;
            bitDataOpt = 0;

            if (rcvCmdStr == null)
            {
                return false;
            }
            MnetCommand currentReq = new MnetCommand(rcvCmdStr.ToUpper());

            if (currentReq.HD + currentReq.CM == MnetRecieveCommands.GeneralPurposeInputMon)
            {
                // OP[2] and OP[3] are merged through the format string from yu.ewr(), and
                // Conversion.Val reads the result, which is truncated to int. OP[4] and OP[5] are
                // merged the same way into bitDataOpt. OP[1] is not read.
                bitData = (int)Conversion.Val(String.Format(yu.ewr(), currentReq.OP[2], currentReq.OP[3]));
                bitDataOpt = (int)Conversion.Val(String.Format(yu.ewr(), currentReq.OP[4], currentReq.OP[5]));
                return true;
            }
            return false;
        }

        /// <summary>
        /// 一般目的プロセス出力状態取得 (旧環境MC)
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="bitData"></param>
        /// <returns></returns>
        public static bool OldEnvMcGeneralPurposeOutputMonRes(String rcvCmdStr, out int bitData)
        {
            bitData = 0;     //出力状態監視データ

            if (rcvCmdStr == null)
            {
                return false;
            }
            MnetCommand currentReq = new MnetCommand(rcvCmdStr.ToUpper());

            // This matches OldEnvMcGeneralPurposeOutputMon, a different constant from the
            // GeneralPurposeInputMon used by the input parsers.
            if (currentReq.HD + currentReq.CM == MnetRecieveCommands.OldEnvMcGeneralPurposeOutputMon)
            {
                // Only OP[2] and OP[3] are decoded, merged with the same yu.ewr() format as the
                // input variant.
                bitData = (int)Conversion.Val(String.Format(yu.ewr(), currentReq.OP[2], currentReq.OP[3]));
                return true;
            }
            return false;
        }

        /// <summary>
        /// 一般目的入力状態取得(旧式DDC現地調整用)
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <returns></returns>
        public static bool OldDDCOnsiteInputMonRes(string rcvCmdStr)
        {
            //受信データ不正
            if (rcvCmdStr == null)
            {
                return false;
            }
            //Byte型のみ解析
            MnetCommand currentReq = new MnetCommand(rcvCmdStr.ToUpper());

            // Only the response identity is tested and no field is decoded. True means HD plus CM
            // equals GeneralPurposeInputMon, the same code that the two OP[5] option parsers
            // accept.
            if (currentReq.HD + currentReq.CM == MnetRecieveCommands.GeneralPurposeInputMon)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 入出力状態取得（VD用）
        /// </summary>
        /// <remarks>実機から受け取ったコマンドを各コマンドに変換して解析を行う</remarks>
        /// <param name="rcvCmdStr">受け取ったコマンド</param>
        /// <returns>解析に成功した場合はtrue,失敗した場合はfalseを返す</returns>
        public static bool VdGeneralInputMonRes(string rcvCmdStr, out OldVdInputOutputModel.ContactState state)
        {
            //引数GetがOFFかONかNONEかの判断data
            state = OldVdInputOutputModel.ContactState.None;
            // Unlike the methods above, an empty string is also rejected here before parsing.
            if (rcvCmdStr == null || rcvCmdStr == "")
            {
                return false;
            }
            MnetCommand currentReq = new MnetCommand(rcvCmdStr.ToUpper());
            if (currentReq.HD + currentReq.CM == MnetRecieveCommands.GeneralPurposeInputMon)
            {
                // Only OP[5] decides the state: the yu.dvh() string gives OFF and the yu.dvk()
                // string gives ON. The method still returns true when OP[5] matches neither, so
                // None with true means a recognised response with an unknown contact value, while
                // None with false means no recognised response.
                if (currentReq.OP[5] == yu.dvh().ToString())
                {
                    state = OldVdInputOutputModel.ContactState.OFF;
                }
                else if (currentReq.OP[5] == yu.dvk().ToString())
                {
                    state = OldVdInputOutputModel.ContactState.ON;
                }
                else
                {
                    state = OldVdInputOutputModel.ContactState.None;
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// 出力状態取得(旧式DC)
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="chState"></param>
        /// <returns></returns>
        public static bool DcOutputOperationMonReqRes(string rcvCommand, ref DcOperationOutputStatusModel[] chState)
        {
            // The caller's array is updated in place. It must have at least six non-null elements,
            // because element i-1 receives channel i, and only State is written on each element.
            if (rcvCommand == null)
            {
                return false;
            }
            //受信データ変換
            MnetCommand currentReq = new MnetCommand(rcvCommand.ToUpper());


            if (currentReq.HD + currentReq.CM == MnetRecieveCommands.DcOutputOperationMon)
            {
                for (int opl = 1; opl <= 6; ++opl)
                {
                    // Only bit 0 of the Val result counts: 5 has bit 0 set and gives Run, while 4
                    // gives Stop. Bit 1 is ignored here, unlike in the input parser.
                    if (((int)Conversion.Val(yu.evs().ToString() + currentReq.OP[opl]) & 0x01) == 0x00)
                    {
                        chState[opl - 1].State = DcOperationOutputStatusModel.OutputStatus.Stop;
                    }
                    else
                    {
                        chState[opl - 1].State = DcOperationOutputStatusModel.OutputStatus.Run;
                    }
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// 一般目的プロセス出力状態取得(旧式DDC現地調整用)
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="OptionValue"></param>
        /// <returns></returns>
        public static bool GeneralPurposeInputMonRes(string rcvCmdStr, out OldDCOnsiteAdjusetmentModel.OptionKind OptionValue)
        {

            // This uses the same OP[5] mapping as VdGeneralInputMonRes, but into OptionKind, and
            // like it returns true even when the result is None.
            OptionValue = OldDCOnsiteAdjusetmentModel.OptionKind.None;
            if (rcvCmdStr == null)
            {
                return false;
            }
            //Byte型のみ解析
            MnetCommand currentReq = new MnetCommand(rcvCmdStr.ToUpper());

            if (currentReq.HD + currentReq.CM == MnetRecieveCommands.GeneralPurposeInputMon)
            {
                switch (currentReq.OP[5])
                {
                    case string s when s == yu.dvh().ToString():
                        OptionValue = OldDCOnsiteAdjusetmentModel.OptionKind.OFF;
                        break;
                    case string s when s == yu.dvk().ToString():
                        OptionValue = OldDCOnsiteAdjusetmentModel.OptionKind.ON;
                        break;
                    default:
                        OptionValue = OldDCOnsiteAdjusetmentModel.OptionKind.None;
                        break;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// DOAS風量監視解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="levLevel"></param>
        /// <returns>監視完了後：true</returns>
        public static bool DOASLevMonRes(string rcvCommand, out int levLevel)
        {
            levLevel = 0;
            if (string.IsNullOrEmpty(rcvCommand))
            {
                return false;
            }
            MnetCommand mCmd = new MnetCommand(rcvCommand);

            // Identity is checked by a prefix of the whole mCmd.ToString() text rather than by HD
            // plus CM, and the input is not uppercased first.
            if (!mCmd.ToString().StartsWith(MnetRecieveCommands.DOASLevMonRes))
            {
                return false;
            }

            // OP[3] and OP[4] are joined as text and parsed as a decimal int, so "01" and "20"
            // give "0120", which is 120. int.Parse throws on non-numeric or oversized text, and
            // nothing here catches that, so it reaches the caller.
            levLevel = int.Parse($"{mCmd.OP[3]}{mCmd.OP[4]}");
            return true;
        }
        /// <summary>
        /// 弁開度監視解析(固定弁/開放弁)
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="lalveLevel"></param>
        /// <param name="fixRel"></param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult ValveOpenMonRes(string rcvCmdStr, out int lalveLevel, out eValveFixRelease fixRel)
        {
            lalveLevel = 0;
            fixRel = eValveFixRelease.Release;
            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            MnetCommand mCmd = new MnetCommand(rcvCmdStr);
            if (!mCmd.ToString().StartsWith(MnetRecieveCommands.ValveOpenMon))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            // A response with fewer than six OP entries is rejected as NG_BadAnswer before any
            // field is indexed.
            if (mCmd.OP.Count < 6)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            try
            {
                // The level is the decimal value of OP[1] and OP[2] joined, so "01" and "00" give
                // 100. OP[5] is cast to eValveFixRelease without checking that the value is a
                // defined member. If only the OP[5] parse fails, lalveLevel keeps its parsed value
                // even though NG_BadAnswer is returned.
                lalveLevel = int.Parse($"{mCmd.OP[1]}{mCmd.OP[2]}");
                fixRel = (eValveFixRelease)int.Parse(mCmd.OP[5]);
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            return MnetCommandAnalyzerResult.OK;
        }
        /// <summary>
        /// 弁状態監視実行要求解析
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="region"></param>
        /// <param name="fixRel"></param>
        /// <param name="onOff"></param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult ValveMonRes(string rcvCmdStr, out eValveRegion region, out eFixRelease fixRel, out eValveOnOff onOff)
        {
            region = eValveRegion.None;
            fixRel = eFixRelease.Fix;
            onOff = eValveOnOff.OFF;

            MnetCommand mCmd = new MnetCommand(rcvCmdStr);
            if (!mCmd.ToString().StartsWith(MnetRecieveCommands.ValveMon))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            try
            {
                // Fields are parsed in order: fix/release from OP[1], region from OP[2], then
                // on/off from OP[3]. A parse failure returns NG_BadAnswer with the outputs parsed
                // before it already overwritten. The enum casts accept any integer.
                fixRel = (eFixRelease)int.Parse(mCmd.OP[1]);
                region = (eValveRegion)int.Parse(mCmd.OP[2]);
                onOff = (eValveOnOff)int.Parse(mCmd.OP[3]);
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            return MnetCommandAnalyzerResult.OK;
        }


        /// <summary>
        /// インタロック状態監視要求解析
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <returns></returns>
        public static bool InterlockMonRes(string rcvCmdStr, out InterlockInfoModel interlockInfo)
        {
            // A fresh model is returned even on false, so callers never receive null.
            interlockInfo = new InterlockInfoModel();
            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return false;
            }
            MnetCommand mCmd = new MnetCommand(rcvCmdStr);

            if (!mCmd.ToString().StartsWith(MnetRecieveCommands.InterlockMon))
            {
                return false;
            }

            // An OP[1] equal to the yu.esk() string rejects the response. The yu.ess() string
            // decodes the status from OP[3]. Any other value marks the status UnSupported, but
            // decoding still continues and the method returns true.
            if (mCmd.OP[1].Equals(yu.esk().ToString()))
            {
                return false;
            }
            else if (mCmd.OP[1].Equals(yu.ess().ToString()))
            {
                // The two GetBit(3, 0) and GetBit(3, 1) results select the status. Both 0 lets
                // GetBit(3, 5) choose Normal for 0 or Reject for 1. A 1 then a 0 gives Approval.
                // Any result with GetBit(3, 1) equal to 1 gives UnSupported.
                if (mCmd.OP.GetBit(3, 0) == 0 && mCmd.OP.GetBit(3, 1) == 0)
                {
                    interlockInfo.InterlockStatus = mCmd.OP.GetBit(3, 5) == 0 ? InterlockInfoModel.InterLockStatusList.Normal : InterlockInfoModel.InterLockStatusList.Reject;
                }
                else if (mCmd.OP.GetBit(3, 0) == 1 && mCmd.OP.GetBit(3, 1) == 0)
                {
                    interlockInfo.InterlockStatus = InterlockInfoModel.InterLockStatusList.Approval;
                }
                else
                {
                    interlockInfo.InterlockStatus = InterlockInfoModel.InterLockStatusList.UnSupported;
                }
            }
            else
            {
                interlockInfo.InterlockStatus = InterlockInfoModel.InterLockStatusList.UnSupported;
            }
            // 以下の有無の情報をセットします
            // 装置凍結防止検知(室外機)
            interlockInfo.IsOutdoorSv = mCmd.OP.GetBit(4, 0) != 0 && mCmd.OP.GetBit(5, 0) != 0;
            // 装置凍結防止検知(切替機)
            interlockInfo.IsBcSv = mCmd.OP.GetBit(4, 2) != 0 && mCmd.OP.GetBit(5, 2) != 0;
            // 装置凍結防止検知(SVキット)
            interlockInfo.IsSvKit = mCmd.OP.GetBit(4, 1) != 0 && mCmd.OP.GetBit(5, 1) != 0;
            // 冷媒検知センサ接続
            interlockInfo.IsRefSensor = mCmd.OP.GetBit(4, 3) != 0 && mCmd.OP.GetBit(5, 3) != 0;
            // RCアラーム
            interlockInfo.IsRcAlarm = mCmd.OP.GetBit(4, 4) != 0 && mCmd.OP.GetBit(5, 4) != 0;
            // フロンガスアラーム(代理店設定)
            interlockInfo.IsFreonGasAlarm_SensorAlarm = mCmd.OP.GetBit(6, 0) != 0;
            // フロンガスアラーム(ローカル表示)
            interlockInfo.IsFreonGasAlarm_Alarm = mCmd.OP.GetBit(6, 1) != 0;
            // フロンガスアラーム(代理店設定のどれか１台)
            if (interlockInfo.IsFreonGasAlarm_SensorAlarm)
            {
                // Eight per-unit flags, bits 0 to 7 of OP[7], are appended in bit order only when
                // the summary flag is set. Otherwise nothing is appended to the list.
                for (int i = 0; i < 8; i++)
                {
                    interlockInfo.SensorAlarmExistList.Add(mCmd.OP.GetBit(7, i) != 0);
                }
            }
            // フロンガスアラーム(ローカル表示のどれか１台)
            if (interlockInfo.IsFreonGasAlarm_Alarm)
            {
                for (int i = 0; i < 8; i++)
                {
                    // This uses the same scheme as the sensor list, but reads OP[8] and depends on
                    // IsFreonGasAlarm_Alarm.
                    interlockInfo.AlarmKitExistList.Add(mCmd.OP.GetBit(8, i) != 0);
                }
            }
            // This is computed from OP[3] whatever OP[1] held, so IsApproval can be true even when
            // the OP[1] branch set InterlockStatus to UnSupported.
            interlockInfo.IsApproval = mCmd.OP.GetBit(3, 0) == 1 && mCmd.OP.GetBit(3, 1) == 0;

            return true;
        }

        /// <summary>
        /// SV開度及び状態監視解析（共通)
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="levOpenList"></param>
        /// <param name="svStatus"></param>
        /// <param name="sensorStatus"></param>
        /// <returns></returns>
        public static bool SvGeneralPurposeMonRes(string rcvCmdStr
                                              , out Dictionary<int, int?> levOpenList
                                              , out eSvStatus svStatus
                                              , out List<eSensorStatus> sensorStatus)
        {
            levOpenList = new Dictionary<int, int?>();
            svStatus = eSvStatus.None;
            sensorStatus = new List<eSensorStatus>();

            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return false;
            }
            MnetCommand mCmd = new MnetCommand(rcvCmdStr);

            if (!mCmd.ToString().StartsWith(MnetRecieveCommands.SvGeneralPurposeMon))
            {
                return false;
            }
            // Nine fields are required because the sensor loop reads up to OP[9].
            if (mCmd.OP.OpCount < 9)
            {
                return false;
            }

            // Each opening comes from TryParseBcd, with arguments 1 and 2 for key 1 and 3 and 4
            // for key 2. A failed call stores null instead of a number, so on success the
            // dictionary always has both keys.
            levOpenList[1] = TryParseBcd(mCmd, 1, 2, out int opening) ? opening : null;
            levOpenList[2] = TryParseBcd(mCmd, 3, 4, out int opening2) ? opening2 : null;
            // OP[5] is read as hex and cast. Convert.ToInt32 throws on non-hex text, which is not
            // caught in this method.
            svStatus = (eSvStatus)Convert.ToInt32(mCmd.OP[5], 16);
            for (int i = 6; i <= 9; i++)
            {
                // Each of OP[6] to OP[9] supplies two statuses, low nibble first and then high, so
                // 0x21 appends 1 then 2. The list ends with eight entries: OP[6] low, OP[6] high,
                // and so on through OP[9] high.
                var rawStatus = Convert.ToInt32(mCmd.OP[i], 16);
                sensorStatus.Add((eSensorStatus)(rawStatus & 0xF));
                sensorStatus.Add((eSensorStatus)(((rawStatus & 0xF0)) >> 4));
            }
            return true;
        }

        /// <summary>
        /// 微燃焼検査実施要求解析
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="isInspect"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool SlightBurnInspectMonRes(string rcvCmdStr, out bool isInspect, out int result)
        {
            isInspect = false;
            result = 0;

            if (string.IsNullOrEmpty(rcvCmdStr))
            {
                return false;
            }
            MnetCommand mCmd = new MnetCommand(rcvCmdStr);

            if (!mCmd.ToString().StartsWith(MnetRecieveCommands.SlightBurnInspectMon))
            {
                return false;
            }
            // Both OP[1] and OP[2] are read, so fewer than two fields returns false.
            if (mCmd.OP.OpCount < 2)
            {
                return false;
            }

            // isInspect is true only when OP[1] is exactly 1 in hex, so "01" gives true and "02"
            // gives false. result is the raw hex value of OP[2], so "1A" gives 26.
            isInspect = Convert.ToInt32(mCmd.OP[1], 16) == 1;
            result = Convert.ToInt32(mCmd.OP[2], 16);
            return true;
        }

        /// <summary>
        /// SV1,10台制御CK時　弁開閉解析
        /// </summary>
        /// <param name="rxCommand"></param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult SvStateMonRes(string rxCommand
                                                            , out Dictionary<int, eLevState> levFixDict)
        {
            levFixDict = new Dictionary<int, eLevState>();
            // The raw text is checked with IsExpectedCommand before any MnetCommand is built. A
            // mismatch is reported as NG_NoAnswer.
            if (!IsExpectedCommand(rxCommand, MnetRecieveCommands.SvStateMon))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            MnetCommand mCmd = new MnetCommand(rxCommand);
            if (mCmd.OP.OpCount < 3)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // Key 1 comes from OP[2] and key 2 from OP[3], both read with AsHex; OP[1] is not
            // read.
            levFixDict[1] = (eLevState)mCmd.OP.AsHex(2).Value;
            levFixDict[2] = (eLevState)mCmd.OP.AsHex(3).Value;

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// モニター設定解析（Modbus監視）
        /// </summary>
        /// <param name="rxCommands"></param>
        /// <param name="modbusInfos"></param>
        public static void ModbusPowerConsumptionRes(IEnumerable<string> rxCommands
                                                   , IEnumerable<ModbusInfoModel> modbusInfos)
        {
            // The cache maps format settings plus raw command text to a parse result, so each
            // distinct pair is analysed once across all entries. The modbusInfos are updated in
            // place and nothing is returned.
            var modbusCmdDict = new Dictionary<string, modbusPowCmdData>();

            foreach (var modbusInfo in modbusInfos)
            {
                // Each entry starts from the string from yu.drf(). That value remains when no
                // command matches its address, or when the matching command decodes to a null
                // value.
                modbusInfo.PowerConsumption = yu.drf().ToString();

                foreach (var rxDmd in rxCommands)
                {
                    // The key joins DataSize, WordOrder and Unit, each formatted with the yu.dqt()
                    // string, plus the command. Entries with equal settings share a parse, while
                    // different settings reparse because value decoding depends on them.
                    var key = modbusInfo.DataSize.ToString(yu.dqt().ToString()) +
                              modbusInfo.WordOrder.ToString(yu.dqt().ToString()) +
                              modbusInfo.Unit.ToString(yu.dqt().ToString()) + rxDmd;
                    if (!modbusCmdDict.TryGetValue(key, out var modbusCmdData))
                    {
                        var cmdResult = ModbusPowerConsumptionRes(rxDmd
                                                                , modbusInfo.DataSize
                                                                , modbusInfo.WordOrder
                                                                , modbusInfo.Unit
                                                                , out var modbusAdr
                                                                , out var state
                                                                , out var value);
                        modbusCmdData = new modbusPowCmdData(cmdResult, modbusAdr, state, value);
                        modbusCmdDict[key] = modbusCmdData;
                    }

                    // A command applies to this entry only when it was a Modbus monitor response
                    // and its address equals Address. A null ModbusAdr never equals an int. Every
                    // branch below breaks, so the first matching command decides and later ones
                    // with the same address are ignored.
                    if (modbusCmdData.CmdResult != MnetCommandAnalyzerResult.NG_NoAnswer && modbusInfo.Address == modbusCmdData.ModbusAdr)
                    {
                        // A malformed response or a non-zero state both clear the value to an
                        // empty string, which is distinct from the yu.drf() default.
                        if (modbusCmdData.CmdResult == MnetCommandAnalyzerResult.NG_BadAnswer)
                        {
                            modbusInfo.PowerConsumption = "";
                            break;
                        }
                        else if (modbusCmdData.State != 0)
                        {
                            // 異常終了
                            modbusInfo.PowerConsumption = "";
                            break;
                        }

                        // A null value comes from an unsupported data size or word order. It keeps
                        // the yu.drf() default instead of clearing the value.
                        if (modbusCmdData.Value == null)
                        {
                            break;
                        }

                        modbusInfo.PowerConsumption = modbusCmdData.Value;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This parses one response for one format. The address and state are set before the length
        /// check, so they are still filled when NG_BadAnswer is returned, while value stays null.
        /// </summary>
        public static MnetCommandAnalyzerResult ModbusPowerConsumptionRes(string rxCommand
                                                                        , int dateSize
                                                                        , int wordOrder
                                                                        , int unit
                                                                        , out int? modbusAddress
                                                                        , out int? state
                                                                        , out string value)
        {
            modbusAddress = null;
            state = null;
            value = null;

            MnetCommand mCmd = new MnetCommand(rxCommand);
            // Modbus応答解析
            if (!AnalyzeModbusCommand(mCmd))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            modbusAddress = mCmd.OP.AsHex(4);
            state = mCmd.OP.AsHex(5);
            // A data size of 4 reads OP[6] to OP[9] and a size of 8 reads OP[6] to OP[13], hence
            // the minimums of 9 and 13. Other sizes pass this check and return OK with a null
            // value.
            if ((dateSize == 4 && mCmd.OP.OpCount < 9) ||
                (dateSize == 8 && mCmd.OP.OpCount < 13))
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            value = GetModbusValueFromMnetCmd(mCmd, dateSize, wordOrder, unit);

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// True requires IsExpectedCommand on ToCommand(true) for GeneralControlMon, at least five
        /// fields, OP[1] equal to the yu.fct() string and OP[2] equal to the yu.ess() string. The
        /// caller maps false to NG_NoAnswer.
        /// </summary>
        private static bool AnalyzeModbusCommand(MnetCommand mCmd)
        {
            // 汎用制御監視:Modbus
            if (!IsExpectedCommand(mCmd.ToCommand(true), MnetRecieveCommands.GeneralControlMon))
            {
                return false;
            }

            if (mCmd.OP.OpCount < 5)
            {
                return false;
            }

            // モニタ設定:LAN、汎用制御監視
            if (!mCmd.OP[1].Equals(yu.fct().ToString()) || !mCmd.OP[2].Equals(yu.ess().ToString()))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This collects dataSize fields starting at OP[6] in received order, so a size of 4 takes
        /// OP[6] to OP[9]. Any other size returns null without reading.
        /// </summary>
        private static string GetModbusValueFromMnetCmd(MnetCommand mcmd
                                                      , int dataSize
                                                      , int wordOrder
                                                      , int unit)
        {
            List<string> values = new List<string>();
            if (dataSize == 4 || dataSize == 8)
            {
                // 下位ワード、上位ワード
                // LSW
                for (int i = 6; i <= (5 + dataSize); i++)
                {
                    values.Add(mcmd.OP[i]);
                }
            }
            else
            {
                // 4,8以外はエラー
                return null;
            }

            return GetModbusValue(values, dataSize, wordOrder, unit);
        }

        /// <summary>
        /// A wordOrder of 0 keeps the received order. A wordOrder of 1 calls SwapWord at position
        /// 0, and for size 8 also at position 4. Any other value returns null.
        /// </summary>
        private static string GetModbusValue(List<string> opData, int dataSize, int wordOrder, int unit)
        {
            // ワードオーダ
            if (wordOrder != 0)
            {
                if (wordOrder == 1)
                {
                    // LSW MSW入れ替え
                    SwapWord(0, opData);
                    if (dataSize >= 8)
                    {
                        SwapWord(4, opData);
                    }
                }
                else
                {
                    return null;
                }
            }

            ulong value;
            // The fields are joined and parsed as one unsigned hex number, then multiplied by unit
            // as a decimal. For example, "00", "01", "86" and "A0" join to 000186A0, which is
            // 100000, and a unit of 10 returns "1000000". If TryParse fails, value stays 0 and the
            // method returns "0".
            ulong.TryParse(string.Join("", opData), System.Globalization.NumberStyles.HexNumber, null, out value);
            return ((decimal)value * unit).ToString();
        }

        /// <summary>
        /// BC系監視応答
        /// </summary>
        /// <param name="rxCommand"></param>
        /// <param name="fixSw"></param>
        /// <param name="svmSw"></param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult BcSvMonRes(string rxCommand
                                                         , MnetCommand txCommand
                                                         , out int fixSw
                                                         , out int svmSw
                                                         , out int fixState)
        {
            fixSw = svmSw = fixState = 0;
            var rCmd = new MnetCommand(rxCommand);
            // A non-OK result from CheckResponse, run with onlyHeader false, is returned to the
            // caller unchanged.
            var expectRes = rCmd.CheckResponse(MnetRecieveCommands.GeneralControlMon,
                                                              onlyHeader: false);
            if (expectRes != MnetCommandAnalyzerResult.OK)
            {
                return expectRes;
            }

            // OP[13] is read below, so at least 13 fields are required.
            if (rCmd.OP.OpCount < 13)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            // The response must repeat OP[1] and OP[2] of the sent txCommand. A response with
            // different values is treated as answering another request and gives NG_BadAnswer.
            if (!rCmd.OP[1].Equals(txCommand.OP[1]) ||
                !rCmd.OP[2].Equals(txCommand.OP[2]))
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // OP[3] gives fixState, OP[6] gives fixSw and OP[13] gives svmSw, each parsed as hex,
            // so "1F" gives 31. A field that fails to parse leaves its output at 0, and the result
            // is still OK.
            if (Int32.TryParse(rCmd.OP[3], System.Globalization.NumberStyles.AllowHexSpecifier, null, out var fxsta))
            {
                fixState = fxsta;
            }

            if (Int32.TryParse(rCmd.OP[6], System.Globalization.NumberStyles.AllowHexSpecifier, null, out var fxsw))
            {
                fixSw = fxsw;
            }

            if (Int32.TryParse(rCmd.OP[13], System.Globalization.NumberStyles.AllowHexSpecifier, null, out var svsw))
            {
                svmSw = svsw;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 冷媒系統温度解析
        /// </summary>
        /// <param name="rcvCmdStr"></param>
        /// <param name="temp"></param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult MonitorRefSystemTempRes(string rcvCmdStr, out double temp)
        {
            temp = 0.0;
            // The expected response here is the string from yu.eqd(), not a MnetRecieveCommands
            // constant.
            if (!IsExpectedCommand(rcvCmdStr, yu.eqd().ToString()))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            MnetCommand mCmd = new MnetCommand(rcvCmdStr);
            try
            {
                // OP[3] and OP[4] are joined as text and decoded by ParseSignedBcd. Any exception,
                // including a missing field, becomes NG_BadAnswer with temp left at 0.0.
                temp = ParseSignedBcd(mCmd.OP[3] + mCmd.OP[4]);
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 機器起動回数監視要求解析
        /// </summary>
        /// <param name="rcvCmdStr">受信コマンド</param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult StartupCountMonRes(
                                    UnitAtrInfo unitAtrInfo
                                  , string rcvCmdStr
                            , out CompTotalCount ret
                          , eStartupCountParts? p1 = null
            , eStartupCountParts? p2 = null)
        {
            // For units that UnitAttribute.IsDTR accepts, the part filters are dropped, so both
            // counts are taken whatever OP[1] and OP[5] say.
            if (unitAtrInfo != null &&
                UnitAttribute.IsDTR(unitAtrInfo.AttributeCode, unitAtrInfo.KisyuCode))
            {
                p1 = null;
                p2 = null;
            }
            ret = new CompTotalCount();
            MnetCommand mCmd = new MnetCommand(rcvCmdStr);
            MnetCommandAnalyzerResult chkRes = mCmd.CheckResponse(MnetRecieveCommands.CompTotalCountMonRes);
            if (chkRes != MnetCommandAnalyzerResult.OK)
            {
                return chkRes;
            }

            try
            {
                int compTotalCount;
                // With a filter given, OP[1] must equal the p1 integer formatted with the yu.dqt()
                // string. Otherwise Comp1 is skipped. Comp1 is set only when TryParseBcd succeeds
                // on arguments 2 and 4. p2 works the same way against OP[5], with 6 and 8 for
                // Comp2.
                if (p1 == null || ((int)p1).ToString(yu.dqt().ToString()) == mCmd.OP[1])
                {
                    if (TryParseBcd(mCmd, 2, 4, out compTotalCount))
                    {
                        ret.Comp1 = compTotalCount;
                    }
                }
                if (p2 == null || ((int)p2).ToString(yu.dqt().ToString()) == mCmd.OP[5])
                {
                    if (TryParseBcd(mCmd, 6, 8, out compTotalCount))
                    {
                        ret.Comp2 = compTotalCount;
                    }
                }
            }
            catch
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }


            // At least one count must be decoded. One count missing is still OK.
            if (!ret.Comp1.HasValue && !ret.Comp2.HasValue)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 運転状態監視解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="operationStatus"></param>
        public static void OperationStatusMonRes(string rcvCommand, out UpdateOperationStatus.OperationStatus operationStatus)
        {
            // No identity check is made. Strings.Mid reads characters 5 and 6, counting from 1, of
            // the raw text, and returns "" for text shorter than five characters, which maps to
            // Unsupported. Text matching none of the listed strings is classed as Operation.
            var tempOperationState = UpdateOperationStatus.OperationStatus.Others;
            var chkMessageOpeState = Strings.Mid(rcvCommand, 5, 2);

            switch (chkMessageOpeState)//機器の運転状態をチェック
            {
                case string s when s == yu.dvh().ToString(): //停止中
                    tempOperationState = UpdateOperationStatus.OperationStatus.Stop;
                    break;

                case string s when s == yu.evl().ToString(): //異常状態で停止中
                    tempOperationState = UpdateOperationStatus.OperationStatus.Abnomal;
                    break;

                case "":
                case string s when s == yu.esj().ToString():   //未対応機
                    tempOperationState = UpdateOperationStatus.OperationStatus.Unsupported;
                    break;

                default:
                    tempOperationState = UpdateOperationStatus.OperationStatus.Operation;
                    break;
            }

            operationStatus = tempOperationState;
        }

        /// <summary>
        /// 外気温度解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="temperature"></param>
        public static void TempAirMonRes(string rcvCommand, out double temperature)
        {
            double temp = 999;
            // No identity check is made. Characters 7–8 and 9–10 are each read by Conversion.Val
            // with the yu.evs() string in front.
            int bitData1 = (int)Conversion.Val(yu.evs().ToString() + Strings.Mid(rcvCommand, 7, 2));
            int bitData2 = (int)Conversion.Val(yu.evs().ToString() + Strings.Mid(rcvCommand, 9, 2));

            // The weights are: low nibble of the second value times 0.1, its high nibble as units,
            // low nibble of the first value times 10, and its bits 4–6 times 100, with bit 7 as
            // the sign. For example, 0x81 and 0x25 give 0.5 + 2 + 10 + 0 = 12.5, and bit 7 makes
            // the result -12.5.
            temp = (bitData2 & 0x0F) * 0.1f;
            temp = temp + (bitData2 >> 4);
            temp = temp + (bitData1 & 0x0F) * 10;
            temp = temp + ((bitData1 >> 4) & 0x07) * 100;
            if ((bitData1 & 0x80) != 0)
            {
                temp *= -1;
            }
            temperature = temp;
        }

        /// <summary>
        /// OP1から運転情報を取得する
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="operationStatus"></param>
        public static void OperationStatusMonResOP1(string rcvCommand, out int operationStatus)
        {
            // This reads the same characters 5 and 6 that OperationStatusMonRes classifies, but
            // returns the raw integer.
            int status = (int)Conversion.Val(yu.evs().ToString() + Strings.Mid(rcvCommand, 5, 2));

            operationStatus = status;
        }

        /// <summary>
        /// AHC環境計測監視結果解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="channelNo"></param>
        /// <param name="environmentalMeasurementValue"></param>
        /// <returns></returns>
        public static bool AHCEnvironmentalMeasurementMonRes(string rcvCommand, int channelNo, out AHCEnvironmentalMeasurementValueModel environmentalMeasurementValue)
        {
            // This placeholder model is what callers receive whenever the method returns false.
            environmentalMeasurementValue = new AHCEnvironmentalMeasurementValueModel(0, "", 0);

            if (rcvCommand == null)
            {
                return false;
            }
            MnetCommand currentReq = new MnetCommand(rcvCommand);

            if(currentReq.HD + currentReq.CM != MnetRecieveCommands.AHCEnvironmentalMeasurementMon)
            {
                return false;
            }
            // An OP[1] equal to the yu.esj() string rejects the response. OperationStatusMonRes
            // treats the same string as an unsupported unit.
            if(currentReq.OP[1] == yu.esj().ToString())
            {
                return false;
            }
            // OP[3] must equal channelNo. A response for any other channel returns false, so each
            // channel needs its own call and response.
            int ch = (int)Conversion.Val(yu.evs().ToString() + currentReq.OP[3]);
            //指定のチャンネル以外は取得しない
            if (ch != channelNo)
            {
                return false;
            }
            // The value stays a string, built from OP[4] and OP[5] through the yu.etm() format.
            // OP[6] becomes the integer dataType.
            string data = String.Format(yu.etm(), currentReq.OP[4], currentReq.OP[5]);

            int dataType = (int)Conversion.Val(yu.evs().ToString() + currentReq.OP[6]);

            environmentalMeasurementValue = new AHCEnvironmentalMeasurementValueModel(ch, data, dataType);

            return true;
        }

        /// <summary>
        /// AHC出力アナログ値監視結果解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="outputAnalogStatusValue"></param>
        /// <returns></returns>
        public static bool AHCOutputAnalogStatusMonRes(string rcvCommand, out List<AHCOutputAnalogStatusValueModel> outputAnalogStatusValue)
        {
            // The list stays empty on false and holds two entries on true.
            outputAnalogStatusValue = new List<AHCOutputAnalogStatusValueModel>();

            if (rcvCommand == null)
            {
                return false;
            }
            MnetCommand currentReq = new MnetCommand(rcvCommand);

            if (currentReq.HD + currentReq.CM != MnetRecieveCommands.AHCOutputAnalogStatusMon)
            {
                return false;
            }
            if (currentReq.OP[1] == yu.esj().ToString())
            {
                return false;
            }
            //アナログ出力1と2の値を取得する
            for(int i = 1;i <= 2; i++)
            {
                // Entry 1 comes from OP[1] and entry 2 from OP[2]. OP[1] is the same field that
                // was just compared against the yu.esj() string.
                AHCOutputAnalogStatusValueModel item = new AHCOutputAnalogStatusValueModel((int)Conversion.Val(yu.evs().ToString() + currentReq.OP[i]));

                outputAnalogStatusValue.Add(item);
            } 
            return true;
        }

        /// <summary>
        /// AHCリモートIO結果監視解析
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="remoteIONo"></param>
        /// <param name="remoteIOStatusValue"></param>
        /// <returns></returns>
        public static bool AHCRemoteIOStatusMonRes(string rcvCommand, int remoteIONo, out AHCRemoteIOStatusValueModel remoteIOStatusValue)
        {
            // This placeholder model is what callers receive whenever the method returns false.
            remoteIOStatusValue = new AHCRemoteIOStatusValueModel(0, "");

            if (rcvCommand == null)
            {
                return false;
            }
            MnetCommand currentReq = new MnetCommand(rcvCommand);

            if (currentReq.HD + currentReq.CM != MnetRecieveCommands.AHCRemoteIOStatusMon)
            {
                return false;
            }
            if (currentReq.OP[1] == yu.esj().ToString())
            {
                return false;
            }
            // OP[3] must equal remoteIONo, and a response for any other unit returns false. The
            // data string is built from OP[4] and OP[5] with the same yu.etm() format as the
            // environmental measurement parser.
            int rio = (int)Conversion.Val(yu.evs().ToString() + currentReq.OP[3]);
            //指定ちゃんねる以外は取得しない
            if (rio != remoteIONo)
            {
                return false;
            }
            string data = String.Format(yu.etm(), currentReq.OP[4], currentReq.OP[5]);

            remoteIOStatusValue = new AHCRemoteIOStatusValueModel(rio, data);

            return true;
        }

        /// <summary>
        /// 運転時間監視(AH)
        /// </summary>
        /// <remarks>機器の運転時間(その他)を監視し、運転時間を受け取ります。</remarks>
        /// <param name="rcvCmdStr"></param>
        /// <returns></returns>
        public static MnetCommandAnalyzerResult OperationTimeMonRes(UnitAtrInfo unitAtrInfo
                                                                  , string rcvCmdStr
                                            , out CompTotalTime opeTime
                                          , eStartupCountParts? p1 = null
                            , eStartupCountParts? p2 = null)
        {
            // As in StartupCountMonRes, DTR units ignore the part filters.
            if (unitAtrInfo != null &&
                UnitAttribute.IsDTR(unitAtrInfo.AttributeCode, unitAtrInfo.KisyuCode))
            {
                p1 = null;
                p2 = null;
            }
            opeTime = new CompTotalTime();

            // Unlike StartupCountMonRes, a null input returns NG_NoAnswer before parsing, and the
            // text is uppercased before DcOperationTimeMon is checked.
            if (rcvCmdStr == null)
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            MnetCommand mCmd = new MnetCommand(rcvCmdStr.ToUpper());
            MnetCommandAnalyzerResult chkRes = mCmd.CheckResponse(MnetRecieveCommands.DcOperationTimeMon);
            if (chkRes != MnetCommandAnalyzerResult.OK)
            {
                return chkRes;
            }

            try
            {
                int time;
                // The field layout differs from the startup count: p1 is checked against OP[2]
                // with TryParseBcd on 3 and 5 for Comp1, and p2 against OP[9] with 10 and 12 for
                // Comp2. OP[6] to OP[8] are not read.
                if (p1 == null || ((int)p1).ToString(yu.dqt().ToString()) == mCmd.OP[2])
                {
                    if (TryParseBcd(mCmd, 3, 5, out time))
                    {
                        opeTime.Comp1 = time;
                    }
                }
                if (p2 == null || ((int)p2).ToString(yu.dqt().ToString()) == mCmd.OP[9])
                {
                    if (TryParseBcd(mCmd, 10, 12, out time))
                    {
                        opeTime.Comp2 = time;
                    }
                }
            }
            catch (Exception)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            // At least one of the two times must be decoded, otherwise NG_BadAnswer is returned.
            if (!opeTime.Comp1.HasValue && !opeTime.Comp2.HasValue)
            {
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }

            return MnetCommandAnalyzerResult.OK;
        }
    }
}
