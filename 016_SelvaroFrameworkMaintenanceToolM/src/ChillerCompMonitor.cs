/*
 * Reads cumulative compressor, pump and valve run data from chiller units over the Mnet link,
 * writes new totals back, and saves, lists, reloads and exports the readings. A monitor pass polls
 * each target address for its attribute, keeps only ModelU and ModelR units, and builds one record
 * per unit under a request ID. StoreDataBase splits that model into header rows and per-part
 * DrivingTotalData rows. Setting marks check flags on a one-record model; CreateCommand,
 * MultiPolling and SetStatus send each flagged item and map its response back. Reloading and CSV
 * output prefer DrivingTotalData rows and fall back to the header table's compressor columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.Database;
using DbChillerCompMonitorModel = Selvaro.Framework.MaintenanceTool.Database.ChillerCompMonitorModel;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 冷凍機用コンプレッサモニタクラス
    /// </summary>
    public class ChillerCompMonitor : AbstractCompMonitor
    {
        /// <summary>
        /// Compressor codes spliced into the raw set commands built in CreateCommand: COMP_NO1_CODE
        /// for compressor 1 items (cases 0 and 1), COMP_NO2_CODE for compressor 2 items (cases 2
        /// and 3).
        /// </summary>
        private const string COMP_NO1_CODE = "43";
        private const string COMP_NO2_CODE = "4A";
        /// <summary>
        /// Six spaces appended after the six-digit value in the operation-time set commands (cases
        /// 0 and 2). The startup-count commands carry no padding.
        /// </summary>
        private const string BLANK_STR = "      ";

        /// <summary>
        /// Shared library instance. All polling, the cached unit attributes (UnitAttributeInfo) and
        /// every database table used here are reached through it, so it must be fully set up before
        /// any method runs.
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack">MainteToolNetLibraryクラスインスタンス</param>
        public ChillerCompMonitor(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// 冷凍機用コンプレッサモニタ処理
        /// </summary>
        /// <param name="inputComment">入力コメント</param>
        /// <returns></returns>
        public override AbstractCompMonitorModel SendMonitor(string inputComment)
        {
            //--対象機器の取得
            List<int> targetAdrs;
            // GetTargetUnit always fills the list. It is never null, though it can be empty when
            // G50 reports no units.
            GetTargetUnit(out targetAdrs);

            //---モニタ対象機器でループ
            return this.SendMonitor(inputComment, targetAdrs);
        }

        /// <summary>
        /// 冷凍機用コンプレッサモニタ処理
        /// </summary>
        /// <param name="inputComment">入力コメント</param>
        /// <param name="targetAdrs">モニタ設定値設定対象の機器番地のリスト</param>
        /// <returns>共通コンプレッサモニタモデル</returns>
        public override AbstractCompMonitorModel SendMonitor(string inputComment, IEnumerable<int> targetAdrs)
        {
            // The request ID is the monitor prefix plus the current time down to hundredths of a
            // second, e.g. the prefix followed by 2024031512304512. It becomes the key that ties
            // the header rows and the DrivingTotalData rows of this pass together.
            string requestID = MainteToolNetLibrary.MON_REQ_ID_IDENFIER + DateTime.Now.ToString("yyyyMMddHHmmssff");

            //--コンプレッサモニタ情報レコードを構造情報に設定
            ChillerCompMonitorModel chillerCompMonitorData = new ChillerCompMonitorModel(0);

            //---モニタ対象機器でループ
            foreach (int AD in targetAdrs)
            {
                //--キャンセルが指示されていたら、処理を抜ける。
                if (_isUserCancel == true)
                {
                    // On cancel the loop stops, but the records gathered so far are still returned
                    // with request ID, date and comment set below.
                    break;
                }

                //--モニタ対象の機種かどうかをチェック
                UnitAtrInfo unitAtrInfo;
                // Units that do not answer, answer badly, or are not ModelU or ModelR are skipped
                // and get no record at all.
                if (!this.GetUnitAtr(AD, out unitAtrInfo)) continue;

                //--圧縮機起動回数と圧縮機運転データを読み出し、どちらかが読み出せれば格納
                if (!(CompressorStartupNumberMonitor(AD, unitAtrInfo, out string No1CompStartupCount, out string No2CompStartupCount)
                    | this.CompressorOperatingDataMonitor(AD, unitAtrInfo, out string No1CompOperatingTime, out string No2CompOperatingTime))) continue;

                //--DTR機種であれば、ポンプ積算値、バルブ積算値を読み出し、配列に格納
                string Pump1TotalCountStr = null, Pump1TotalTimeStr = null, Valve1TotalTimeStr = null;
                // For non-DTR units the three strings stay null. DrivingTotalDataToDataBase uses
                // that null to decide whether to write pump and valve rows.
                if (UnitAttribute.IsDTR(unitAtrInfo.AttributeCode, unitAtrInfo.KisyuCode))
                {
                    // This three-argument overload reads the Pump1 startup count, despite its
                    // name. Return values here are ignored, so a failed read leaves the
                    // placeholder string rather than null.
                    this.CompressorOperatingDataMonitor(AD, unitAtrInfo, out Pump1TotalCountStr);
                    // Reads the Pump1 cumulative operating time through the valve time helper,
                    // passing Pump1 as the part.
                    this.PumpOperatingDataMonitor(AD, unitAtrInfo, out Pump1TotalTimeStr);
                    if (unitAtrInfo.AttributeCode != (int)AttributeCodes.ModelR)
                    {
                        // ModelR units get no valve reading, so Valve1TotalTime stays null for
                        // them and no Valve1 row is stored.
                        this.ValveOperatingDataMonitor(AD, unitAtrInfo, out Valve1TotalTimeStr);
                    }
                }

                //--機器から応答を受信したら、コンプレッサモニタ構造データに結果設定
                ChillerCompMonitorRecord chillerCompMonitorRecord = new ChillerCompMonitorRecord();
                chillerCompMonitorRecord.Address = AD;
                // The attribute is kept as an uppercase hex string, e.g. 26 becomes "1A".
                // StoreDataBase parses it back as hex.
                chillerCompMonitorRecord.Attribute = unitAtrInfo.AttributeCode.ToString("X");
                chillerCompMonitorRecord.Comp1TotalCount = No1CompStartupCount;
                chillerCompMonitorRecord.Comp1TotalTime = No1CompOperatingTime;
                chillerCompMonitorRecord.Comp2TotalCount = No2CompStartupCount;
                chillerCompMonitorRecord.Comp2TotalTime = No2CompOperatingTime;
                chillerCompMonitorRecord.Pump1TotalCount = Pump1TotalCountStr;
                chillerCompMonitorRecord.Pump1TotalTime = Pump1TotalTimeStr;
                chillerCompMonitorRecord.Valve1TotalTime = Valve1TotalTimeStr;
                chillerCompMonitorData.Records.Add(chillerCompMonitorRecord);
            }
            // Header fields are set after the loop, so MonitorDate is the completion time and
            // later than the timestamp inside requestID.
            chillerCompMonitorData.RequestId = requestID;
            chillerCompMonitorData.MonitorDate = DateTime.Now;
            chillerCompMonitorData.Comment = inputComment;
            return chillerCompMonitorData;
        }

        /// <summary>
        /// モニタ対象機器を取得する
        /// </summary>
        /// <param name="targetAdrs">対象機器の番地のリスト</param>
        private void GetTargetUnit(out List<int> targetAdrs)
        {
            // Collects target addresses: from the G50 unit lists when connected to a G50,
            // otherwise every address from 1 to 100 inclusive.
            List<int> tmpTargetAdrs = new List<int>(0);

            if (_mtNetPack.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50)
            {
                //--G50接続時
                G50UnitInfoList g50 = new G50UnitInfoList(_mtNetPack);
                // IC addresses come first and OC/OS addresses are appended after them, so records
                // follow that order rather than numeric address order.
                tmpTargetAdrs = g50.GetAddressList(UnitAddressType.UnitIC);
                List<int> tmpAdrs = g50.GetAddressList(UnitAddressType.UnitOcOs);
                tmpTargetAdrs.AddRange(tmpAdrs);
            }
            else
            {
                //--DSメインテ接続時は、全数対象とする。
                for (int AD = 1; AD <= 100; AD++)
                {
                    // Without a G50 there is no unit list, so all 100 addresses are polled.
                    // GetUnitAtr filters out the ones that do not answer.
                    tmpTargetAdrs.Add(AD);
                }
            }

            targetAdrs = tmpTargetAdrs;
        }

        /// <summary>
        /// 機器の機種コードと属性コードを取得
        /// </summary>
        /// <param name="AD">機器番地</param>
        /// <param name="unitAtrInfo">機種コードと属性コードを格納</param>
        /// <returns>false:失敗 true:成功</returns>
        private bool GetUnitAtr(int AD, out UnitAtrInfo unitAtrInfo)
        {
            // Sends an attribute monitor request to one address and returns true only for a
            // well-formed reply from a ModelU or ModelR unit. unitAtrInfo is then filled by
            // MnetCommandsAnalyzer; on false it is left as a blank new instance.
            bool flag = false;
            unitAtrInfo = new UnitAtrInfo();

            //--機器の属性モニタ要求コマンドを送信
            SessionInfo sessionInfo = MnetCommandsGenerator.UnitAtrMonReq(AD);
            string res = _mtNetPack.MonManager.Polling(sessionInfo.RequestCommand, sessionInfo.SendAddress);
            // The checks run in order: an empty reply, a reply that does not start with the
            // attribute-monitor response code, or one shorter than 6 characters all return false.
            // The length check guards the Substring(4, 2) below.
            if (string.IsNullOrEmpty(res)) return flag;
            if (res.StartsWith(MnetRecieveCommands.UnitAtrMon) == false) return flag;
            if (res.Length < 6) return flag;

            //--対象の機種の場合のみ
            string haneIchi = res.Substring(4, 2);
            // Characters at index 4 and 5 are read as a hex attribute code and tested against
            // ModelU and ModelR before the full reply is parsed.
            if (!CheckAtributeCode(haneIchi))
            {
                return flag;
            }
            //--機器より受信した属性コマンドを解析し、結果をリストに格納
            MnetCommandsAnalyzer.UnitAtrMonRes(res, out unitAtrInfo);

            flag = true;

            return flag;
        }

        /// <summary>
        /// 圧縮機運転データを要求し、データを受信して配列に格納する。
        /// </summary>
        /// <param name="AD">対象機器の番地</param>
        /// <param name="unitAtrInfo">対象機種の機種コードと属性コード</param>
        /// <param name="comp1Time">1号機運転時間</param>
        /// <param name="comp2Time">2号機運転時間</param>
        /// <returns>false:失敗 true:成功</returns>
        private bool CompressorOperatingDataMonitor(int AD, UnitAtrInfo unitAtrInfo, out string comp1Time, out string comp2Time)
        {
            // Both outputs start as the placeholder. A compressor the unit does not report, or a
            // failed command, leaves that placeholder in place.
            comp1Time = MainteToolNetLibrary.NOT_PARAMETER_STR;
            comp2Time = MainteToolNetLibrary.NOT_PARAMETER_STR;

            CommandSender.CommandSender commandSender = new CommandSender.CommandSender(_mtNetPack);
            CompTotalTime compTotalTime;
            // A single MonitorOperationTime call asks for the total operating time of Comp1 and
            // Comp2 together. Any result other than OK returns false with both outputs still set
            // to the placeholder.
            if (commandSender.MonitorOperationTime(AD, unitAtrInfo, out compTotalTime,
                eTimeType.Total, eStartupCountParts.Comp1, eTimeOpetype.Total,
                eTimeType.Total, eStartupCountParts.Comp2, eTimeOpetype.Total) != MnetCommandAnalyzerResult.OK)
            {
                return false;
            }
            if (compTotalTime.Comp1.HasValue)
            {
                // Values are formatted with NUM_FORMAT so the stored strings share one layout.
                // Callers that need numbers Trim and reparse them.
                comp1Time = compTotalTime.Comp1.Value.ToString(MainteToolNetLibrary.NUM_FORMAT);
            }
            if (compTotalTime.Comp2.HasValue)
            {
                comp2Time = compTotalTime.Comp2.Value.ToString(MainteToolNetLibrary.NUM_FORMAT);
            }
            return true;
        }

        /// <summary>
        /// 圧縮機運転データを要求し、データを受信して配列に格納する。
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="cmpTime">積算運転データ</param>
        /// <returns>false:失敗 true:成功</returns>
        public override bool CompressorOperatingDataMonitor(int address, out CompTotalTime cmpTime)
        {
            // Public wrapper that returns numbers instead of strings. It takes the unit's
            // attribute from the cached UnitAttributeInfo, so the address must already be present
            // there.
            cmpTime = new CompTotalTime();
            UnitAttribute unitAttribute = _mtNetPack.UnitAttributeInfo[address];

            if (!CompressorOperatingDataMonitor(address, unitAttribute.GetUnitAtrInfo(), out string comp1Time, out string comp2Time))
            {
                return false;
            }

            // A string that does not parse leaves that compressor's field unset. The result
            // therefore comes from HasComp on the parsed values, not from the command result
            // alone.
            if (int.TryParse(comp1Time.Trim(), out int value))
            {
                cmpTime.Comp1 = value;
            }
            if (int.TryParse(comp2Time.Trim(), out value))
            {
                cmpTime.Comp2 = value;
            }

            return cmpTime.HasComp();
        }

        /// <summary>
        /// 圧縮機起動回数を要求し、データを受信して配列に格納する。
        /// </summary>
        /// <param name="AD">対象機器の番地</param>
        /// <param name="unitAtrInfo">対象機種の機種コードと属性コード</param>
        /// <param name="comp1Count">1号機起動回数</param>
        /// <param name="comp2Count">2号機起動回数</param>
        /// <returns>false:失敗 true:成功</returns>
        private bool CompressorStartupNumberMonitor(int AD, UnitAtrInfo unitAtrInfo, out string comp1Count, out string comp2Count)
        {
            // Mirrors the operating-time helper, but calls MonitorStartupCount for Comp1 and Comp2
            // and fills the placeholder defaults the same way.
            comp1Count = MainteToolNetLibrary.NOT_PARAMETER_STR;
            comp2Count = MainteToolNetLibrary.NOT_PARAMETER_STR;

            CommandSender.CommandSender commandSender = new CommandSender.CommandSender(_mtNetPack);
            CompTotalCount compTotalCount;
            if (commandSender.MonitorStartupCount(AD, unitAtrInfo, out compTotalCount,
                eStartupCountParts.Comp1, eStartupCountParts.Comp2) != MnetCommandAnalyzerResult.OK)
            {
                return false;
            }
            if (compTotalCount.Comp1.HasValue)
            {
                comp1Count = compTotalCount.Comp1.Value.ToString(MainteToolNetLibrary.NUM_FORMAT);
            }
            if (compTotalCount.Comp2.HasValue)
            {
                comp2Count = compTotalCount.Comp2.Value.ToString(MainteToolNetLibrary.NUM_FORMAT);
            }
            return true;
        }

        /// <summary>
        /// 圧縮機起動回数を要求し、データを受信して配列に格納する。
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="cmpCount">積算起動回数データ</param>
        /// <returns>false:失敗 true:成功</returns>
        public override bool CompressorStartupNumberMonitor(int address, out CompTotalCount cmpCount)
        {
            // Same pattern as the operating-time wrapper: read through the string helper, reparse
            // each value, and report success through HasComp.
            cmpCount = new CompTotalCount();
            UnitAttribute unitAttribute = _mtNetPack.UnitAttributeInfo[address];

            if (!CompressorStartupNumberMonitor(address, unitAttribute.GetUnitAtrInfo(), out string comp1Count, out string comp2Count))
            {
                return false;
            }

            if (int.TryParse(comp1Count.Trim(), out int value))
            {
                cmpCount.Comp1 = value;
            }
            if (int.TryParse(comp2Count.Trim(), out value))
            {
                cmpCount.Comp2 = value;
            }

            return cmpCount.HasComp();
        }

        /// <summary>
        /// 圧縮機運転時間を機器に設定する
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="cmpTime">設定する積算運転データ</param>
        /// <returns>false:失敗 true:成功</returns>
        public override bool CompressorOperatingDataSetting(int address, CompTotalTime cmpTime)
        {
            // Nothing to write when neither compressor has a value, so no command is sent and the
            // method returns false.
            if (!cmpTime.HasComp())
            {
                return false;
            }

            UnitAttribute unitAttribute = _mtNetPack.UnitAttributeInfo[address];
            // A model built with 1 holds exactly one record. It is used only to carry check flags
            // and values through SendSetting; it is not stored.
            ChillerCompMonitorModel sendModel = new ChillerCompMonitorModel(1);
            sendModel.Records[0].Address = address;
            sendModel.Records[0].Attribute = unitAttribute.AttributeCode.ToString("X");

            int comp1Index = (int)ChillerCompMonitorRecord.CheckType.TypeComp1TotalTime;
            int comp2Index = (int)ChillerCompMonitorRecord.CheckType.TypeComp2TotalTime;
            // Only compressors with a value are flagged, so CreateMonitorSettingCommand builds a
            // command for just those. ToString on the nullable int gives its plain decimal digits,
            // which J later pads to six.
            if (cmpTime.Comp1.HasValue)
            {
                sendModel.Records[0].IsCompChecked[comp1Index] = true;
                sendModel.Records[0].Comp1TotalTime = cmpTime.Comp1.ToString();
            }
            if (cmpTime.Comp2.HasValue)
            {
                sendModel.Records[0].IsCompChecked[comp2Index] = true;
                sendModel.Records[0].Comp2TotalTime = cmpTime.Comp2.ToString();
            }

            SendSetting(ref sendModel);

            // True only when every flagged item came back Success. For example, with only Comp1
            // set, comp2 is unflagged and the result depends only on comp1's RxStatus. A Failed or
            // Error status on any flagged item gives false.
            return (!sendModel.Records[0].IsCompChecked[comp1Index] || sendModel.Records[0].RxStatus[comp1Index] == ChillerCompMonitorRecord.RcvStatus.Success)
                && (!sendModel.Records[0].IsCompChecked[comp2Index] || sendModel.Records[0].RxStatus[comp2Index] == ChillerCompMonitorRecord.RcvStatus.Success);
        }

        /// <summary>
        /// 圧縮機起動回数を機器に設定する
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="cmpCount">設定する積算起動回数データ</param>
        /// <returns>false:失敗 true:成功</returns>
        public override bool CompressorStartupNumberSetting(int address, CompTotalCount cmpCount)
        {
            // Startup-count counterpart of CompressorOperatingDataSetting. It uses the TotalCount
            // check types, which CreateCommand turns into commands with sub-code "01" and no space
            // padding.
            if (!cmpCount.HasComp())
            {
                return false;
            }

            UnitAttribute unitAttribute = _mtNetPack.UnitAttributeInfo[address];
            ChillerCompMonitorModel sendModel = new ChillerCompMonitorModel(1);
            sendModel.Records[0].Address = address;
            sendModel.Records[0].Attribute = unitAttribute.AttributeCode.ToString("X");

            int comp1Index = (int)ChillerCompMonitorRecord.CheckType.TypeComp1TotalCount;
            int comp2Index = (int)ChillerCompMonitorRecord.CheckType.TypeComp2TotalCount;
            if (cmpCount.Comp1.HasValue)
            {
                sendModel.Records[0].IsCompChecked[comp1Index] = true;
                sendModel.Records[0].Comp1TotalCount = cmpCount.Comp1.ToString();
            }
            if (cmpCount.Comp2.HasValue)
            {
                sendModel.Records[0].IsCompChecked[comp2Index] = true;
                sendModel.Records[0].Comp2TotalCount = cmpCount.Comp2.ToString();
            }

            SendSetting(ref sendModel);

            return (!sendModel.Records[0].IsCompChecked[comp1Index] || sendModel.Records[0].RxStatus[comp1Index] == ChillerCompMonitorRecord.RcvStatus.Success)
                && (!sendModel.Records[0].IsCompChecked[comp2Index] || sendModel.Records[0].RxStatus[comp2Index] == ChillerCompMonitorRecord.RcvStatus.Success);
        }

        /// <summary>
        /// 圧縮機運転時間の送受信コマンドを取得する
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="txCmd">送信コマンドのリスト</param>
        /// <param name="rxCmd">受信コマンドのリスト</param>
        public override void GetCompressorOperatingCommand(int address, out List<string> txCmd, out List<string> rxCmd)
        {
            string txStr, rxStr;
            // Wraps the single operation-time command pair from GetOperationTimeCommand into
            // one-element lists for the base-class signature.
            GetOperationTimeCommand(address, out txStr, out rxStr);
            txCmd = new List<string>() { txStr };
            rxCmd = new List<string>() { rxStr };
        }

        /// <summary>
        /// DTR機種だったら、ポンプ積算値を要求し、データを受信して配列に格納する。
        /// </summary>
        /// <param name="AD">対象機器の番地</param>
        /// <param name="unitAtrInfo">対象機種の機種コードと属性コード</param>
        /// <param name="Pump1CnuRun">ポンプ1号積算値(回)</param>
        /// <returns>false:失敗 true:成功</returns>
        private bool CompressorOperatingDataMonitor(int AD, UnitAtrInfo unitAtrInfo, out string Pump1CnuRun)
        {
            // Requests only Pump1 by passing null as the second part. The second output is
            // discarded.
            return CompressorOperatingDataMonitor(AD, unitAtrInfo, eStartupCountParts.Pump1, null, out Pump1CnuRun, out string Pump1Run);
        }

        /// <summary>
        /// DTR機種だったら、コンプレッサ積算値を要求し、データを受信して配列に格納する。
        /// </summary>
        /// <param name="AD">対象機器の番地</param>
        /// <param name="unitAtrInfo">対象機種の機種コードと属性コード</param>
        /// <param name="part1">第一部位</param>
        /// <param name="part2">第二部位</param>
        /// <param name="Pump1CnuRun">第一部位の積算値(回)</param>
        /// <param name="Pump1Run">第二部位の積算値(回)</param>
        /// <returns>false:失敗 true:成功</returns>
        private bool CompressorOperatingDataMonitor(int AD, UnitAtrInfo unitAtrInfo, eStartupCountParts part1, eStartupCountParts? part2, out string Pump1CnuRun, out string Pump1Run)
        {
            // Reads startup counts for up to two parts in one MonitorStartupCount call. The Comp1
            // and Comp2 slots of CompTotalCount carry part1 and part2 here. When the command is
            // not OK, both outputs stay at the placeholder and false is returned.
            Pump1CnuRun = MainteToolNetLibrary.NOT_PARAMETER_STR;
            Pump1Run = MainteToolNetLibrary.NOT_PARAMETER_STR;

            CommandSender.CommandSender commandSender = new CommandSender.CommandSender(_mtNetPack);
            CompTotalCount compTotalCount;
            bool result = commandSender.MonitorStartupCount(AD, unitAtrInfo, out compTotalCount,
                part1, part2) == MnetCommandAnalyzerResult.OK;
            if (result)
            {
                if (compTotalCount.Comp1.HasValue)
                {
                    Pump1CnuRun = compTotalCount.Comp1.Value.ToString(MainteToolNetLibrary.NUM_FORMAT);
                }
                if (compTotalCount.Comp2.HasValue)
                {
                    Pump1Run = compTotalCount.Comp2.Value.ToString(MainteToolNetLibrary.NUM_FORMAT);
                }
            }
            return result;
        }

        /// <summary>
        /// DTR機種だったら、ポンプ運転時間を要求し、データを受信して配列に格納する。
        /// </summary>
        /// <param name="AD">対象機器の番地</param>
        /// <param name="unitAtrInfo">対象機種の機種コードと属性コード</param>
        /// <param name="Pump1Run">ポンプ1号積算値(時)</param>
        /// <returns>false:失敗 true:成功</returns>
        private bool PumpOperatingDataMonitor(int AD, UnitAtrInfo unitAtrInfo, out string Pump1Run)
        {
            // The second output, dummy, is thrown away; only the Pump1 operating time is kept.
            return ValveOperatingDataMonitor(AD, unitAtrInfo, eStartupCountParts.Pump1, null, out Pump1Run, out string dummy);
        }

        /// <summary>
        /// DTR機種だったら、バルブ積算値を要求し、データを受信して配列に格納する。
        /// </summary>
        /// <param name="AD">対象機器の番地</param>
        /// <param name="unitAtrInfo">対象機種の機種コードと属性コード</param>
        /// <param name="Valve1Run">バルブ積算値</param>
        /// <returns>false:失敗 true:成功</returns>
        private bool ValveOperatingDataMonitor(int AD, UnitAtrInfo unitAtrInfo, out string Valve1Run)
        {
            // Valve1 operating time only; the unused second slot again goes to dummy.
            return ValveOperatingDataMonitor(AD, unitAtrInfo, eStartupCountParts.Valve1, null, out Valve1Run, out string dummy);
        }

        /// <summary>
        /// 指定部位の運転時間積算値を要求し、データを受信して配列に格納する。
        /// </summary>
        /// <param name="AD">対象機器の番地</param>
        /// <param name="unitAtrInfo">対象機種の機種コードと属性コード</param>
        /// <param name="part1">第一部位</param>
        /// <param name="part2">第二部位</param>
        /// <param name="Valve1Run">第一部位の積算値</param>
        /// <param name="dummy">第二部位の積算値</param>
        /// <returns>false:失敗 true:成功</returns>
        private bool ValveOperatingDataMonitor(int AD, UnitAtrInfo unitAtrInfo, eStartupCountParts part1, eStartupCountParts? part2, out string Valve1Run, out string dummy)
        {
            // Generic operating-time reader for one or two parts. Its result slots Comp1 and Comp2
            // map to part1 and part2 regardless of whether those parts are compressors.
            Valve1Run = MainteToolNetLibrary.NOT_PARAMETER_STR;
            dummy = MainteToolNetLibrary.NOT_PARAMETER_STR;

            CommandSender.CommandSender commandSender = new CommandSender.CommandSender(_mtNetPack);
            CompTotalTime compTotalTime;
            bool result = commandSender.MonitorOperationTime(AD, unitAtrInfo, out compTotalTime,
                eTimeType.Total, part1, eTimeOpetype.Total, eTimeType.Total, part2, eTimeOpetype.Total) == MnetCommandAnalyzerResult.OK;
            if (result)
            {
                if (compTotalTime.Comp1.HasValue)
                {
                    Valve1Run = compTotalTime.Comp1.Value.ToString(MainteToolNetLibrary.NUM_FORMAT);
                }
                if (compTotalTime.Comp2.HasValue)
                {
                    dummy = compTotalTime.Comp2.Value.ToString(MainteToolNetLibrary.NUM_FORMAT);
                }
            }
            return result;
        }

        /// <summary>
        /// DBレコードを削除する
        /// </summary>
        /// <param name="requestID">削除対象のリクエストID </param>
        /// <returns>削除したレコード数 </returns>
        public override int DeleteRecord(string requestID)
        {
            // Rows for the request ID are removed from DrivingTotalData first. The returned count
            // covers only the header table.
            _mtNetPack.DBManager.DrivingTotalData.Delete(requestID);
            return _mtNetPack.DBManager.ChillerCompMonitor.Delete(requestID);
        }

        /// <summary>
        /// テキストファイルヘの出力
        /// </summary>
        /// <param name="requestID">テキストファイルヘ出力するリクエストID</param>
        /// <param name="folderPath">テキストファイルヘ出力するフォルダフルパス</param>
        /// <param name="fullpathFilename">出力したテキストファイルのフルパス。テキストファイルヘ出力失敗時は空。</param>
        /// <returns>
        /// True ・・・ テキストファイルヘ出力成功
        /// False・・・ テキストファイルヘ出力失敗
        /// </returns>
        public bool OutputText(string requestID, string folderPath, out string fullpathFilename)
        {
            // Writes the stored readings for one request to a CSV file. The file name is
            // folderPath, the resource file-name head, the monitor date in DATE_FILENAME_FORMAT
            // and the csv extension, joined directly, so folderPath must already end with a path
            // separator.
            bool result = false;
            fullpathFilename = "";

            //--コンプレッサモニタ情報をDBから取得してCSVに出力を行う
            List<DbChillerCompMonitorModel> outputData = _mtNetPack.DBManager.ChillerCompMonitor.Get(requestID);
            // An unknown request ID yields no rows, so no file is created and the method returns
            // false.
            if (outputData.Count > 0)
            {
                //--フルパスのファイル名を作成
                fullpathFilename = folderPath + Resources.CompMonitor_OutputText_FilenameHead +
                    outputData[0].MonitorDate.ToString(MainteToolNetLibrary.DATE_FILENAME_FORMAT) + Resources.CompMonitor_OutputText_csv;

                // Any exception while opening or writing the file is caught here, and the caller
                // sees only the false result.
                try
                {
                    //--ファイルに出力する
                    this.OutputCsv(fullpathFilename, requestID);
                    result = true;
                }
                catch
                {
                    //--何もしない
                }
            }

            return result;
        }


        /// <summary>
        /// テキストファイルヘ出力する
        /// </summary>
        /// <param name="filePath">出力するファイル名</param>
        /// <param name="requestID">モニタで取得したリクエストID</param>
        public override void OutputCsv(string filePath, string requestID)
        {
            // FileMode.Create overwrites an existing file. The using block disposes the writer and
            // so closes the underlying stream, even when writing throws.
            using (StreamWriter writer = new StreamWriter(File.Open(filePath, FileMode.Create), Encoding.GetEncoding(MainteToolNetLibrary.DEF_ENCODING)))
            {
                // The writer overload does not dispose the writer; whoever creates it owns it.
                this.OutputCsv(writer, requestID);
            }
        }

        /// <summary>
        /// テキストファイルヘ出力する
        /// </summary>
        /// <param name="writer">StreamWriterクラス</param>
        /// <param name="requestID">モニタで取得したリクエストID</param>
        public void OutputCsv(StreamWriter writer, string requestID)
        {
            //--DBから対象データを取得する
            List<DbChillerCompMonitorModel> outputData = _mtNetPack.DBManager.ChillerCompMonitor.Get(requestID);
            // Both tables are read for the same request ID. ToCsvString decides per call which of
            // them supplies the values.
            List<DrivingTotalDataModel> drivingTotalData = _mtNetPack.DBManager.DrivingTotalData.Get(requestID);

            //--ファイルに書き出すCSVの内容を編集する
            StringBuilder sb;
            // The whole CSV is built in memory and then written with a single Write call.
            this.ToCsvString(outputData, drivingTotalData, out sb);

            writer.Write(sb.ToString());
        }

        /// <summary>
        /// DBから圧縮機モニタ情報のリストを取得する
        /// </summary>
        /// <param name="compMonitorDataList">取得するリスト</param>
        /// <returns>取得件数</returns>
        public override int GetListFromDatabase(out List<AbstractCompMonitorModel> compMonitorDataList)
        {
            // Builds one header-only model per request ID, with Records left empty, for listing
            // past monitor runs.
            compMonitorDataList = new List<AbstractCompMonitorModel>();

            //--コンプレッサモニタ情報をDBから取得する
            List<DbChillerCompMonitorModel> listFromDatabase = new List<DbChillerCompMonitorModel>(0);
            listFromDatabase = _mtNetPack.DBManager.ChillerCompMonitor.GetList();

            //コンプレッサモニタ情報をDBから取得し、リストに入れる
            if (listFromDatabase.Count > 0)
            {
                string requestID = "";
                foreach (DbChillerCompMonitorModel compMonitorData in listFromDatabase)
                {
                    // Grouping only compares with the previous row, so it relies on GetList
                    // returning rows of the same request adjacently. With IDs A, A, B, A the list
                    // gets three entries: A, B, A.
                    if (compMonitorData.RequestID != requestID)
                    {
                        ChillerCompMonitorModel chillerCompMonitorData = new ChillerCompMonitorModel(0);
                        chillerCompMonitorData.RequestId = compMonitorData.RequestID;
                        chillerCompMonitorData.MonitorDate = compMonitorData.MonitorDate;
                        chillerCompMonitorData.Comment = compMonitorData.Comment;
                        compMonitorDataList.Add(chillerCompMonitorData);
                        requestID = chillerCompMonitorData.RequestId;
                    }
                }
            }

            // Returns the number of distinct runs found, which is 0 for an empty table.
            return compMonitorDataList.Count;
        }

        /// <summary>
        /// DBからComment,requestId,モニタ日付を取得する
        /// </summary>
        /// <param name="requestId"> DBを検索するためのキー</param>
        /// <param name="chillerCompMonitorData">冷凍機用コンプレッサモニタデータモデル</param>
        /// <returns> true ･･･取得成功、false･･･取得失敗</returns>
        public bool GetFromDatabase(string requestId, out ChillerCompMonitorModel chillerCompMonitorData)
        {
            bool flag = false;
            // The model starts empty, so on false the caller still gets a non-null model without a
            // request ID or records.
            chillerCompMonitorData = new ChillerCompMonitorModel(0);
            //コンプレッサモニタ情報をDBから取得する
            List<DbChillerCompMonitorModel> compMonitorDBList = _mtNetPack.DBManager.ChillerCompMonitor.Get(requestId);
            List<DrivingTotalDataModel> drivingTotalList = _mtNetPack.DBManager.DrivingTotalData.Get(requestId);
            // If any DrivingTotalData row exists for this request, every record is filled from
            // that table. Otherwise only the four compressor columns of the header rows are used,
            // and pump and valve fields stay unset.
            bool bUsedDrivingTotalData = drivingTotalList.Any();

            //取得したコンプレッサモニタ情報をリストに入れる
            if (compMonitorDBList.Count > 0)
            {
                // Request ID, date and comment are taken from the first row, since all rows of one
                // request share them.
                chillerCompMonitorData.RequestId = compMonitorDBList[0].RequestID;
                chillerCompMonitorData.MonitorDate = compMonitorDBList[0].MonitorDate;
                chillerCompMonitorData.Comment = compMonitorDBList[0].Comment;
                foreach (DbChillerCompMonitorModel compMonitorData in compMonitorDBList)
                {
                    ChillerCompMonitorRecord chillerCompMonitorRecord = new ChillerCompMonitorRecord();
                    chillerCompMonitorRecord.Address = compMonitorData.UnitAdr;
                    chillerCompMonitorRecord.Attribute = compMonitorData.UnitAtr.ToString("X");

                    if (bUsedDrivingTotalData)
                    {
                        // Picks the entries whose address matches this record out of the full list
                        // for the request.
                        chillerCompMonitorRecord.LoadFromDrivingTotalDataRecord(chillerCompMonitorRecord.Address, drivingTotalList);
                    }
                    else
                    {
                        chillerCompMonitorRecord.Comp1TotalTime = compMonitorData.No1CompOperatingTime;
                        chillerCompMonitorRecord.Comp1TotalCount = compMonitorData.No1CompStartupCount;
                        chillerCompMonitorRecord.Comp2TotalTime = compMonitorData.No2CompOperatingTime;
                        chillerCompMonitorRecord.Comp2TotalCount = compMonitorData.No2CompStartupCount;
                    }

                    chillerCompMonitorData.Records.Add(chillerCompMonitorRecord);
                }
                flag = true;
            }


            return flag;
        }

        /// <summary>
        /// DBにコンプレッサモニタ情報を保存する
        /// </summary>
        /// <param name="baseMonitorData"></param>
        public override void StoreDataBase(AbstractCompMonitorModel baseMonitorData)
        {
            ChillerCompMonitorModel chillerCompMonitorData;
            // Models of any other type are ignored without error, and nothing is written.
            if (baseMonitorData is ChillerCompMonitorModel)
            {
                chillerCompMonitorData = (ChillerCompMonitorModel)baseMonitorData;
            }
            else
            {
                return;
            }

            // Header rows hold only request ID, address, attribute, date and comment. The counts
            // and hours are written separately by DrivingTotalDataToDataBase.
            List<DbChillerCompMonitorModel> dbRecList = new List<DbChillerCompMonitorModel>(0);
            //--コンプレッサモニタ情報クラスのレコード数だけ、以下処理を繰り返す
            DateTime monitorDate = chillerCompMonitorData.MonitorDate;
            foreach (ChillerCompMonitorRecord chillerCompMonitorRecord in chillerCompMonitorData.Records)
            {
                DbChillerCompMonitorModel dbRec = new DbChillerCompMonitorModel();

                dbRec.RequestID = chillerCompMonitorData.RequestId;
                dbRec.UnitAdr = chillerCompMonitorRecord.Address;
                int unitAtr = 0;
                if (!string.IsNullOrEmpty(chillerCompMonitorRecord.Attribute))
                {
                    // The hex attribute string is parsed back to an int, e.g. "1A" gives 26. An
                    // empty or unparsable string stores 0.
                    int.TryParse(chillerCompMonitorRecord.Attribute, System.Globalization.NumberStyles.AllowHexSpecifier, null, out unitAtr);
                }
                dbRec.UnitAtr = unitAtr;
                dbRec.MonitorDate = monitorDate;
                dbRec.Comment = chillerCompMonitorData.Comment;
                dbRecList.Add(dbRec);
            }

            //--DBに冷凍機用コンプレッサモニタ情報構造体の内容を登録する
            _mtNetPack.DBManager.ChillerCompMonitor.Create(dbRecList);

            //--コンプレッサモニタで新規で見れるようになった積算情報をデータベースに蓄積する
            DrivingTotalDataToDataBase(chillerCompMonitorData);
        }

        /// <summary>
        /// 運転積算情報のDB化
        /// </summary>
        /// <param name="chillerCompMonitorData">モニタ後、DB化対象となる情報</param>
        public void DrivingTotalDataToDataBase(ChillerCompMonitorModel chillerCompMonitorData)
        {
            // Flattens every record into one DrivingTotalData row per part and saves them all with
            // a single Create call at the end.
            List<DrivingTotalDataModel> dbRecList = new List<DrivingTotalDataModel>();

            DateTime monitorDate = chillerCompMonitorData.MonitorDate;
            foreach (ChillerCompMonitorRecord chillerCompMon in chillerCompMonitorData.Records)
            {
                // The lambda turns one part's time and count strings into a row. Any string that
                // does not parse, including null, stores a null column; e.g. "001234" becomes
                // 1234.
                Action<eStartupCountParts, string, string> registDbRecList = new Action<eStartupCountParts, string, string>(
                    (part, optStr, cntStr) =>
                    {
                        int cnt, opt;
                        int? optItem = null;
                        int? cntItem = null;
                        if (int.TryParse(optStr, out opt))
                        {
                            optItem = opt;
                        }
                        if (int.TryParse(cntStr, out cnt))
                        {
                            cntItem = cnt;
                        }
                        //--運転積算情報モデルに設定して登録用リストに追加
                        DrivingTotalDataModel dbRec = new DrivingTotalDataModel()
                        {
                            RequestID = chillerCompMonitorData.RequestId,
                            UnitAdr = chillerCompMon.Address,
                            Part = (int)part,
                            OperatingTime = optItem,
                            StartupCount = cntItem,
                            MonitorDate = monitorDate
                        };
                        dbRecList.Add(dbRec);
                    });

                // Comp1 and Comp2 rows are written for every record, even when both values are
                // missing, in which case both columns are null.
                registDbRecList(eStartupCountParts.Comp1, chillerCompMon.Comp1TotalTime, chillerCompMon.Comp1TotalCount);
                registDbRecList(eStartupCountParts.Comp2, chillerCompMon.Comp2TotalTime, chillerCompMon.Comp2TotalCount);
                // Pump1 requires both pump strings to be non-null, which holds only for DTR units
                // read by SendMonitor. The Valve1 row is nested inside this check and never stores
                // a startup count.
                if ((chillerCompMon.Pump1TotalTime != null)
                    && (chillerCompMon.Pump1TotalCount != null))
                {
                    registDbRecList(eStartupCountParts.Pump1, chillerCompMon.Pump1TotalTime, chillerCompMon.Pump1TotalCount);
                    if (chillerCompMon.Valve1TotalTime != null)
                    {
                        registDbRecList(eStartupCountParts.Valve1, chillerCompMon.Valve1TotalTime, null);
                    }
                }
            }
            // A model with no records leads to Create being called with an empty list.
            _mtNetPack.DBManager.DrivingTotalData.Create(dbRecList);
        }

        /// <summary>
        /// コンプレッサモニタのキャンセルを許可するかどうかのフラグを返す
        /// </summary>
        /// <returns>true:許可</returns>
        public override bool isWaitCancelEnable()
        {
            // Always allows the wait to be cancelled; SendMonitor checks the cancel flag before
            // each unit.
            return true;
        }

        /// <summary>
        /// Mnetコマンドを生成して、モニタ対象機器の冷凍機の積算値を設定する
        /// </summary>
        /// <param name="sendModel">積算値を設定するコンプレッサモニタモデル</param>
        public void SendSetting(ref ChillerCompMonitorModel sendModel)
        {
            //--指示されたモニタ値をコマンドにして返却
            CommandSet pollingCommands = CreateMonitorSettingCommand(sendModel);

            //--一括コマンドを送信し、応答コマンドを受け取る
            CommandSet receiveCommands = _mtNetPack.MonManager.MultiPolling(pollingCommands);

            //--Mnetコマンドの受信値をモデルに設定
            SetStatus(receiveCommands, ref sendModel);
        }

        /// <summary>
        /// モニタ対象機器へ送信する積算値を設定するコマンドを生成する。
        /// </summary>
        /// <param name="sendModel">モニタモデル</param>
        /// <returns>一括コマンド</returns>
        private CommandSet CreateMonitorSettingCommand(ChillerCompMonitorModel sendModel)
        {
            // The batch is built with an empty RequestID; the set commands carry no monitor
            // request ID.
            CommandSet commands = new CommandSet();
            commands.RequestID = "";

            //--レコード分、以下の処理を繰り返す
            foreach (ChillerCompMonitorRecord record in sendModel.Records)
            {
                //--各モニタ値分、以下の処理を繰り返す
                for (int index = 0; index < (int)ChillerCompMonitorRecord.CheckType.CheckTypeCount; index++)
                {
                    //--IsCompChecked= true ならコマンドを作る
                    if (record.IsCompChecked[index] == true)
                    {
                        //---index値に応じて送信コマンドを作成
                        string requestCommand = CreateCommand(index, record);

                        //---コマンドリストに要求コマンドを追加
                        commands.Add(new SessionInfo(record.Address, requestCommand, false));
                    }
                }
            }

            return commands;
        }

        /// <summary>
        /// Mnetコマンドの受信値をモデルに設定
        /// </summary>
        /// <param name="receiveCommands">応答コマンド</param>
        /// <param name="sendModel">モニタ送受信モデル</param>
        private void SetStatus(CommandSet receiveCommands, ref ChillerCompMonitorModel sendModel)
        {
            //--送信値分(受信値分)以下の処理を繰り返す
            for (int index = 0; index < receiveCommands.Count; index++)
            {
                //--indexに応じて格納するメンバー変数を変える
                ChillerCompMonitorRecord.CheckType type;
                // The item type is recovered from the sent request text, not the response, by
                // reading its operation code back.
                string ouputString = receiveCommands.Commands[index].RequestCommand;
                if (GetIndexByOperationCode(ouputString, out type) == false)
                {
                    // Commands whose operation code matches none of the known codes are skipped,
                    // and their RxStatus is left unchanged.
                    continue;
                }
                // Records are matched by unit address, using the first match. A response for an
                // address not in the model is ignored.
                int recordNum = GetRecordNum(receiveCommands.Commands[index].SendAddress, sendModel);
                if (recordNum >= 0)
                {
                    //--index値に応じて受信値を格納
                    ChillerCompMonitorRecord.RcvStatus rcvStatus = ChillerCompMonitorRecord.RcvStatus.Error;
                    // No response at all counts as Error. Otherwise only the first response is
                    // examined.
                    if (0 < receiveCommands.Commands[index].ResponseCommands.Count)
                    {
                        string response = receiveCommands.Commands[index].ResponseCommands[0];
                        rcvStatus = CheckMonitorResult(response);
                    }
                    sendModel.Records[recordNum].RxStatus[(int)type] = rcvStatus;
                }
            }
        }

        /// <summary>
        /// 設定項目に応じた積算値設定コマンドを作成する
        /// </summary>
        /// <param name="index">設定項目の添え字</param>
        /// <param name="chillerCompMon">コンプレッサモニタ対象データ</param>
        /// <returns>Mnetコマンド</returns>
        private string CreateCommand(int index, ChillerCompMonitorRecord chillerCompMon)
        {
            //-今回作成するコマンド文字列
            string commandStr = "";

            //--index値に応じてそれぞれのコマンドを作る
            switch (index)
            {
                case 0:
                    string No1CompOperatingTime = J(chillerCompMon.Comp1TotalTime);
                    commandStr = "0021" + COMP_NO1_CODE + "00" + No1CompOperatingTime + BLANK_STR;
                    break;
                case 1:
                    string No1CompStartupCount = J(chillerCompMon.Comp1TotalCount);
                    commandStr = "0021" + COMP_NO1_CODE + "01" + No1CompStartupCount;
                    break;
                case 2:
                    string No2CompOperatingTime = J(chillerCompMon.Comp2TotalTime);
                    commandStr = "0021" + COMP_NO2_CODE + "00" + No2CompOperatingTime + BLANK_STR;
                    break;
                case 3:
                    string No2CompStartupCount = J(chillerCompMon.Comp2TotalCount);
                    commandStr = "0021" + COMP_NO2_CODE + "01" + No2CompStartupCount;
                    break;
                case 4:
                    // ポンプ1号運転時間
                    return MnetCommandsGenerator.OperationTimeSetReq(0, eTimeType.Total, eStartupCountParts.Pump1, eUnitCodes.Hour, int.Parse(J(chillerCompMon.Pump1TotalTime))).RequestCommand;
                case 5:
                    // ポンプ1号起動回数
                    return MnetCommandsGenerator.StartupCountSetReq(0, eStartupCountParts.Pump1, int.Parse(J(chillerCompMon.Pump1TotalCount))).RequestCommand;
                case 6:
                    // バルブ運転時間
                    return MnetCommandsGenerator.OperationTimeSetReq(0, eTimeType.Total, eStartupCountParts.Valve1, eUnitCodes.Hour, int.Parse(J(chillerCompMon.Valve1TotalTime))).RequestCommand;
                default:
                    // Any index outside 0 to 6 returns an empty command string.
                    break;
            }

            return commandStr;
        }

        /// <summary>
        /// 冷凍機用コンプレッサモニタ結果チェック処理
        /// </summary>
        /// <param name="receiveResponse">応答電文</param>
        /// <returns>チェック結果</returns>
        private ChillerCompMonitorRecord.RcvStatus CheckMonitorResult(string receiveResponse)
        {
            //--応答結果が失敗なら失敗の旨を返す
            string haneIchi = MainteToolNetLibrary.NOT_EXECUTE_STR;
            // A null reply or one shorter than 6 characters keeps NOT_EXECUTE_STR and maps to
            // Error. Otherwise characters 4 and 5 are compared with the success and failure codes,
            // and anything else also maps to Failed.
            if (receiveResponse != null && receiveResponse.Length >= 6)
            {
                haneIchi = receiveResponse.Substring(4, 2);
            }
            if (haneIchi == MainteToolNetLibrary.HANEICHI_COMMAND_SUCCEEDED)
            {
                return ChillerCompMonitorRecord.RcvStatus.Success;
            }
            else if (haneIchi == MainteToolNetLibrary.HANEICHI_COMMAND_FAILED)
            {
                return ChillerCompMonitorRecord.RcvStatus.Failed;
            }
            else if (haneIchi == MainteToolNetLibrary.NOT_EXECUTE_STR)
            {
                return ChillerCompMonitorRecord.RcvStatus.Error;
            }

            //--それ以外もとりあえず失敗を返す
            return ChillerCompMonitorRecord.RcvStatus.Failed;
        }

        /// <summary>
        /// 機種コードをチェクし、対象の機種かどうか返す
        /// </summary>
        /// <param name="attributeCode">機種コードの文字列</param>
        /// <returns>どちらかに当てはまる</returns>
        private static bool CheckAtributeCode(string attributeCode)
        {
            bool result = false;

            //--機種コードをint型に変換する
            int attribute;
            // A string that is not hex leaves attribute at 0, which is then compared like any
            // other value.
            int.TryParse(attributeCode, System.Globalization.NumberStyles.AllowHexSpecifier, null, out attribute);

            if (attribute == (int)AttributeCodes.ModelU || attribute == (int)AttributeCodes.ModelR)
            {
                //--機種コードがモデルUまたはモデルRの場合
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 機種コードが対象の機種かどうかを返す
        /// </summary>
        /// <param name="attributeCode">機種コード</param>
        /// <returns></returns>
        public static bool IsTargetUnit(int attributeCode)
        {
            // Formats the code as hex so it can share the string check, e.g. 26 becomes "1A" and
            // parses back to 26.
            return CheckAtributeCode(attributeCode.ToString("X"));
        }

        /// <summary>
        /// Base-class form of the target check. It uses only the attribute code already cached on
        /// the UnitAttribute and sends no command.
        /// </summary>
        public override bool IsTargetUnit(UnitAttribute unitAttr)
        {
            return IsTargetUnit(unitAttr.AttributeCode);
        }

        /// <summary>
        /// 使用するレコードの添え字に変換
        /// </summary>
        /// <param name="operationCode">オペレーションコード</param>
        /// <param name="type">種別</param>
        /// <returns>レコードの添え字</returns>
        private bool GetIndexByOperationCode(string operationCode, out ChillerCompMonitorRecord.CheckType type)
        {

            //--登録モニタ種別のindexの値に応じて値を格納する
            string address;
            // Defaults give false and TypeComp1TotalTime, so a caller must check the return value
            // before using type.
            bool result = false;
            type = ChillerCompMonitorRecord.CheckType.TypeComp1TotalTime;
            MnetCommand command = new MnetCommand(operationCode);
            // The header and command fields joined together select the family. The operating-time
            // family reads its item code from OP[2] and the startup-count family from OP[1].
            string hd_cm = command.HD + command.CM;

            if (hd_cm == MainteToolNetLibrary.OPETYPE_MON_REQ_SET_INFO_COMP)
            {   /* 運転時間 */
                address = command.OP[2];
                result = CheckCompCodeAddress(address, out type);
            }
            else if (hd_cm == MainteToolNetLibrary.OPETYPE_MON_GROUP_REQ_SET_INFO_COMP)
            {   /* 起動回数 */
                address = command.OP[1];
                result = CheckPumpValveAddress(address, out type);
            }

            //--結果返す
            return result;
        }

        /// <summary>
        /// 運転時間用のコードチェック
        /// </summary>
        /// <param name="address">対象のコード</param>
        /// <param name="type">保存モニタ種別</param>
        /// <returns>該当するコードかどうか</returns>
        private bool CheckCompCodeAddress(string address, out ChillerCompMonitorRecord.CheckType type)
        {
            type = ChillerCompMonitorRecord.CheckType.TypeComp1TotalTime;
            // Library constants are compared exactly. The general codes are compared after ToUpper
            // against the enum value in hex, so "1a" and "1A" both match.
            if (address == MainteToolNetLibrary.OPECODE_COMP_CODE_REQ_SET_TOTAL_TIME)
            {   /* 圧縮機運転時間相当 */
                type = ChillerCompMonitorRecord.CheckType.TypeComp1TotalTime;
                return true;
            }
            else if (address == MainteToolNetLibrary.OPECODE_COMP2_CODE_REQ_SET_TOTAL_TIME)
            {   /* 圧縮機（2号機）運転時間相当 */
                type = ChillerCompMonitorRecord.CheckType.TypeComp2TotalTime;
                return true;
            }
            else if (address.ToUpper() == ((int)eOpeCodesComp.TIME_REQ_SET_GENERAL_1).ToString("X"))
            {/* 一般1運転時間相当 */
                // General 1 operating time is the Pump1 time item and general 2 is the Valve1 time
                // item, matching cases 4 and 6 of CreateCommand.
                type = ChillerCompMonitorRecord.CheckType.TypePump1TotalTime;
                return true;
            }
            else if (address.ToUpper() == ((int)eOpeCodesComp.TIME_REQ_SET_GENERAL_2).ToString("X"))
            {/* 一般2運転時間相当 */
                type = ChillerCompMonitorRecord.CheckType.TypeValve1TotalTime;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 起動回数用のコードチェック
        /// </summary>
        /// <param name="address">対象のコード</param>
        /// <param name="type">保存モニタ種別</param>
        /// <returns>該当するコードかどうか</returns>
        private bool CheckPumpValveAddress(string address,out ChillerCompMonitorRecord.CheckType type)
        {
            //--対象のコードかどうかをチェク
            type = ChillerCompMonitorRecord.CheckType.TypeComp1TotalCount;
            // The compressor codes are the same constants as in the operating-time check; only the
            // CheckType returned differs, because the caller picks this method by command family.
            if (address == MainteToolNetLibrary.OPECODE_COMP_CODE_REQ_SET_TOTAL_TIME)
            {   /* 圧縮機起動回数相当 */
                type = ChillerCompMonitorRecord.CheckType.TypeComp1TotalCount;
                return true;
            }
            else if (address == MainteToolNetLibrary.OPECODE_COMP2_CODE_REQ_SET_TOTAL_TIME)
            {   /* 圧縮機（2号機）起動回数相当 */
                type = ChillerCompMonitorRecord.CheckType.TypeComp2TotalCount;
                return true;
            }
            else if (address.ToUpper() == ((int)eOpeCodesComp.CONT_REQ_SET_GENERAL_1).ToString("X"))
            {/* 一般1起動回数相当 */
                // General 1 in this family is the Pump1 startup count (case 5). Codes that match
                // nothing return false and leave the TypeComp1TotalCount default.
                type = ChillerCompMonitorRecord.CheckType.TypePump1TotalCount;
                return true;
            }
            return false;
        }

        /// <summary>
        /// モニタ配列の番地と一致する添え字を検索する
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="monitorModel">比較先配列</param>
        /// <returns>存在する添え字を返す。なければ-1</returns>
        private int GetRecordNum(int address, ChillerCompMonitorModel monitorModel)
        {
            // Linear scan that returns the first record with this address, or -1 when none
            // matches.
            int index = -1;
            for (int i = 0; i < monitorModel.Records.Count; i++)
            {
                if (monitorModel.Records[i].Address == address)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Builds the CSV text: a header row of nine columns, then one row per header-table row. If
        /// any DrivingTotalData exists for the request, values come from it by address; otherwise
        /// the four compressor columns are used and the three pump and valve columns print the
        /// placeholder.
        /// </summary>
        private void ToCsvString(List<DbChillerCompMonitorModel> modelList, List<DrivingTotalDataModel> drivingTotalData, out StringBuilder csvString)
        {
            csvString = new StringBuilder();

            //--一行分のfileデータ作成開始
            csvString.AppendLine(
                Resources.CompMonitor_OutputText_Address + MainteToolNetLibrary.CSV_DELIMITER
                + Resources.CompMonitor_OutputText_Attribute + MainteToolNetLibrary.CSV_DELIMITER
                + Resources.ChillerCompMonitor_OutputText_Compressor_1_CumOpTime + MainteToolNetLibrary.CSV_DELIMITER
                + Resources.ChillerCompMonitor_OutputText_Compressor_1_CumStartup + MainteToolNetLibrary.CSV_DELIMITER
                + Resources.ChillerCompMonitor_OutputText_Compressor_2_CumOpTime + MainteToolNetLibrary.CSV_DELIMITER
                + Resources.ChillerCompMonitor_OutputText_Compressor_2_CumStartup + MainteToolNetLibrary.CSV_DELIMITER
                + Resources.ChillerCompMonitor_OutputText_Pump_1_CumOpTime + MainteToolNetLibrary.CSV_DELIMITER
                + Resources.ChillerCompMonitor_OutputText_Pump_1_CumStartup + MainteToolNetLibrary.CSV_DELIMITER
                + Resources.ChillerCompMonitor_OutputText_Valve_1_CumOpTime
            );

            //--ファイル出力用データの編集
            bool bUsedDrivingTotalData = drivingTotalData.Any();
            foreach (DbChillerCompMonitorModel chillerCompMonitorData in modelList)
            {
                string line = "";
                // The address is padded to at least two digits, e.g. 5 gives "05" and 123 stays
                // "123".
                line = chillerCompMonitorData.UnitAdr.ToString("D2");
                line += (MainteToolNetLibrary.CSV_DELIMITER + ToAtrName(chillerCompMonitorData.UnitAtr));
                if (bUsedDrivingTotalData)
                {
                    ChillerCompMonitorRecord drivingTotalDataRecord = new ChillerCompMonitorRecord();
                    // Each row gets a fresh record filled only with this address's entries from
                    // the whole DrivingTotalData list.
                    drivingTotalDataRecord.LoadFromDrivingTotalDataRecord(chillerCompMonitorData.UnitAdr, drivingTotalData);

                    line += (MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute(drivingTotalDataRecord.Comp1TotalTime)
                        + MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute(drivingTotalDataRecord.Comp1TotalCount)
                        + MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute(drivingTotalDataRecord.Comp2TotalTime)
                        + MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute(drivingTotalDataRecord.Comp2TotalCount)
                        + MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute(drivingTotalDataRecord.Pump1TotalTime)
                        + MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute(drivingTotalDataRecord.Pump1TotalCount)
                        + MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute(drivingTotalDataRecord.Valve1TotalTime));
                }
                else
                {
                    // These rows come from data stored without DrivingTotalData rows, so there are
                    // no pump or valve values. Passing "" makes ModifyForNotExecute print the
                    // placeholder in those three columns.
                    line += (MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute(chillerCompMonitorData.No1CompOperatingTime)
                        + MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute(chillerCompMonitorData.No1CompStartupCount)
                        + MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute(chillerCompMonitorData.No2CompOperatingTime)
                        + MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute(chillerCompMonitorData.No2CompStartupCount)
                        + MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute("")
                        + MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute("")
                        + MainteToolNetLibrary.CSV_DELIMITER + ModifyForNotExecute(""));
                }
                //--一行分のfileデータ作成終了
                csvString.AppendLine(line);
            }
        }

        /// <summary>
        /// 機種名称の取得
        /// </summary>
        /// <param name="attributeCode"></param>
        /// <returns></returns>
        private string ToAtrName(int attributeCode)
        {
            // Enum.GetName returns the enum member name, or null for a value the enum does not
            // define. In that case the code is written in decimal, unlike the hex attribute
            // strings used in records.
            string atrName = System.Enum.GetName(typeof(AttributeCodes), attributeCode);
            if (atrName == null)
            {
                atrName = attributeCode.ToString();
            }
            return atrName;
        }

        /// <summary>
        /// Normalises one CSV value: any string that parses as an int is reprinted without padding,
        /// e.g. "001234" gives "1234". Null, empty or non-numeric input gives NOT_PARAMETER_STR.
        /// </summary>
        private string ModifyForNotExecute(string item)
        {
            string result = MainteToolNetLibrary.NOT_PARAMETER_STR;

            int value;
            if (int.TryParse(item, out value))
            {
                result = value.ToString();
            }
            return result;
        }

        /// <summary>
        /// 設定値の置き換え
        /// </summary>
        /// <param name="setNum"></param>
        /// <returns></returns>
        private string J(string setNum)
        {
            // Turns a value into exactly six digits for a set command. A non-numeric value becomes
            // 0, and values are clamped to the range 0 to 999999, e.g. "1234" gives "001234", "-5"
            // gives "000000" and "1234567" gives "999999".
            int aint = 0;
            int.TryParse(setNum, out aint);
            if (aint > 999999)
                aint = 999999;
            if (aint < 0)
                aint = 0;
            return string.Format("{0:000000}", aint);
        }
    }
}
