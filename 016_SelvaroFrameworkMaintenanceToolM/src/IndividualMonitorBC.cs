/*
 * Polls a unit over the network and copies the answers into its UnitAttribute. A full pass batches
 * six requests into one MultiPolling call and decodes each response by its fixed position. It may
 * then poll a switch for a sub-number and falls back to GetIUKisyu when the model code is out of
 * range. Last, ConnectionInfoMonitor walks the connection-limit branches one request at a time.
 * Simple mode skips the batch and only gathers connection limits. Each path ends with
 * SetIndividualComplete, after all attribute updates of that pass.
 */
using RefrigerantCircuitDiagramLibrary;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// BCの個別監視クラス
    /// </summary>
    internal class IndividualMonitorBC : IndividualMonitorBase, IIndividualMonitor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="unitAtr">機器属性</param>
        public IndividualMonitorBC(UnitAttribute unitAtr)
            : base(unitAtr)
        {
        }

        /// <summary>
        /// 個別監視を実行する。(簡易監視)
        /// </summary>
        public void IndividualMonitorSimple()
        {
            // 接続制限情報は取得しておく
            SetConnectionLimitations(MnetCommandsGenerator.RcvMax._18);

            // 接続情報監視を実行して監視属性を設定する
            ConnectionInfoMonitor();

            // 停止状態を設定
            UnitAtr.SetIndividualComplete(IndividualMonitorMode.Simple);
        }

        /// <summary>
        /// 個別監視を実行する。
        /// </summary>
        /// <param name="monitorMode">個別監視の動作モード</param>
        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            /*対象を個別監視(簡易監視)する*/
            if (monitorMode == IndividualMonitorMode.Simple)
            {
                // Simple mode returns here, so none of the locals below are used on that path.
                IndividualMonitorSimple();
                return;
            }

            // 999 and the empty strings mean "not obtained". A field whose response is missing
            // keeps that value and is passed on as is to SetUnitInformation and the setters below.
            int typeCode = 999;
            ConnectInfo connectInfo = new ConnectInfo();
            int bcCapacity = 999;
            int kisyuCode = 999;
            string uType = "";
            string sVer = "";
            string subSVer = "";
            string bcsNo = "";
            string errorCode = "";
            string bcTypeName = "";

            // 監視要求電文バッファを準備
            int adr = UnitAtr.Address;
            SessionInfo kisyuIdMon = MnetCommandsGenerator.KisyuIdMonReq(adr);
            // A dummy request keeps the error-history slot at index 1 in every mode, so the
            // positional reads of the response set stay aligned.
            SessionInfo historyMon = (monitorMode == IndividualMonitorMode.Detail) ? MnetCommandsGenerator.ErrorHistoryMonReq(adr) : DummyMonReq();
            SessionInfo connectInfoMon = MnetCommandsGenerator.ConnectInfoMonReq(adr, MnetCommandsGenerator.RcvMax._18);
            SessionInfo dipSwitchBCBSMon = MnetCommandsGenerator.DipSwitchBCBSMonReq(adr);
            SessionInfo functionIdentifyMonReq = MnetCommandsGenerator.FunctionIdentifyMonReq(adr);
            // The order of the Add calls fixes the indexes read below: 0 model ID, 1 error
            // history, 2 DIP switch, 3 function identify, 4 power status, 5 connection info or
            // dummy.
            CommandSet monCmdSetList = new CommandSet();
            monCmdSetList.Add(kisyuIdMon);
            monCmdSetList.Add(historyMon);
            monCmdSetList.Add(dipSwitchBCBSMon);
            monCmdSetList.Add(functionIdentifyMonReq);
            // 電源状態監視
            SessionInfo powerStatusMon = MnetCommandsGenerator.PowerStatusMonReq(adr);
            monCmdSetList.Add(powerStatusMon);
            if (UnitAtr.MainteToolNetLibrary.OpeMode.IsG50LanAndHTTPS)
            {
                // HTTPSの時は接続情報監視要求電文バッファにダミー電文を設定
                SetConnectionLimitations(out connectInfo, MnetCommandsGenerator.RcvMax._18);
                // Over HTTPS the connection info comes from SetConnectionLimitations instead, and
                // a dummy still fills index 5 so that the set keeps six entries.
                monCmdSetList.Add(DummyMonReq());
            }
            else
            {
                monCmdSetList.Add(connectInfoMon);
            }

            // 監視要求 NO.(1)(2)(6)(16)(5) ※電源状態監視 ※接続情報
            CommandSet monCmdSetListU = MultiPolling(monCmdSetList);
            // Power status is read through the request object powerStatusMon itself, not through
            // the returned set.
            SetUnitPowerStatus(powerStatusMon);

            // Every decode is guarded by a response-count check, so an unanswered request leaves
            // its locals at their initial values instead of throwing.
            if (monCmdSetListU[0].ResponseCommands.Count > 0)
            {
                // BCの型式情報を取得する。
                MnetCommandsAnalyzer.TypeMonBCRes(
                    monCmdSetListU[0].ResponseCommands[0],
                    UnitAtr.KisyuCode,
                    out typeCode,
                    out uType,
                    out sVer,
                    out bcCapacity,
                    out kisyuCode,
                    out bcsNo);
            }

            if (monCmdSetListU[1].ResponseCommands.Count > 0)
            {
                // エラーの履歴を取得する。
                MnetCommandsAnalyzer.ErrorHistoryMonRes(monCmdSetListU[1].ResponseCommands[0], out errorCode);
            }

            // ディップスイッチ監視
            if (monCmdSetListU[2].ResponseCommands.Count > 0)
            {
                byte qjTemp = 0;
                byte commFlag = 0;
                // The explicit IBranchController cast after this decode requires UnitAtr to
                // implement that interface; otherwise it throws InvalidCastException.
                MnetCommandsAnalyzer.DipSwitchBCBSMonRes(
                    monCmdSetListU[2].ResponseCommands[0],
                    out qjTemp,
                    out commFlag);
                // The communication flag has no reader in this version; only the threshold is kept.
                ((IBranchController)UnitAtr).QjThreshold = qjTemp;
            }

            // The model is created before the guard so that later code always has one to read.
            // When function identification gets no answer, the flags used below come from a
            // default-constructed model, and SetCanLumpMonitor and SetCanPreErrorMonitor are not
            // called.
            MnetCommandsAnalyzer.FunctionIdentifyMonResModel functionIdModel = new MnetCommandsAnalyzer.FunctionIdentifyMonResModel();
            if (functionIdentifyMonReq.ResponseCommands.Count > 0)
            {
                // Decoding takes typeCode from the index 0 answer, so this step must stay after
                // the model-ID decode.
                MnetCommandsAnalyzer.FunctionIdentifyMonRes(
                     functionIdentifyMonReq.ResponseCommands[0],
                    UnitAtr.AttributeCode,
                    UnitAtr.KisyuCode,
                    typeCode,
                    UnitAtr.MainteToolNetLibrary.OpeMode.ConnectDevice,
                    out functionIdModel);
                UnitAtr.SetCanLumpMonitor(functionIdModel.CanLumpMonitor, functionIdModel.CanIdentificationIndividualResponse);
                UnitAtr.SetCanPreErrorMonitor(functionIdModel.CanPreErrorMonitorByMaintenanceCommand);
            }

            // Over HTTPS, connectInfo is replaced only if the dummy at index 5 returned a
            // response; otherwise the value from SetConnectionLimitations is kept.
            if (monCmdSetListU[5].ResponseCommands.Count > 0)
            {
                MnetCommandsAnalyzer.ConnectInfoMonRes(
                    monCmdSetListU[5],
                    out connectInfo);
            }

            /* BC適性BCの場合はBCSアドレス監視を行う */
            if (String.Compare(uType, Selvaro.Framework.CommunicationEngine.Mnet.yu.hrf(), true) >= 0)
            {
                // BCSアドレス要求電文バッファを準備
                SessionInfo switchMon = MnetCommandsGenerator.SwitchMonitor(adr);
                // This code is reached only when the case-insensitive comparison puts uType at or
                // after the reference string. It sends a second MultiPolling round that carries a
                // single request.
                CommandSet switchMonCmdSetList = new CommandSet();
                switchMonCmdSetList.Add(switchMon);

                // 監視要求 NO.(7)
                CommandSet switchMonCmdSetListU = MultiPolling(switchMonCmdSetList);

                if (switchMonCmdSetListU[0].ResponseCommands.Count > 0)
                {
                    // subSVer is filled only when there is an answer; without one it keeps its
                    // empty initial value, the same value the else branch sets.
                    MnetCommandsAnalyzer.SwitchMonResForBCSubNo(
                        switchMonCmdSetListU[0].ResponseCommands[0], uType, out subSVer);
                }
            }
            else
            {
                subSVer = "";
            }

            // 機種コードが範囲外の場合は機種情報を取得し直す
            if (kisyuCode >= 999 || kisyuCode < 4)
            {
                // A model code of 999 (no answer at index 0) or below 4 counts as invalid. For
                // example, 2 or 999 triggers this call, while 4 through 998 do not. GetIUKisyu can
                // rewrite the capacity, model code, type code, BCS number and unit type through
                // its ref parameters.
                UnitAtr.GetIUKisyu(adr, UnitAtr.AttributeCode, UnitAtr.KisyuCode, ref bcCapacity, ref kisyuCode, ref typeCode, ref bcsNo, ref uType);
            }
            // SetUnitInformation receives the values as they stand after the fallback, so it must
            // follow it. connectInfo comes from the HTTPS path, from index 5, or is the fresh
            // ConnectInfo created at the start.
            UnitAtr.SetUnitInformation(typeCode, kisyuCode, uType, sVer, subSVer, bcsNo);
            UnitAtr.SetConnectInfo(connectInfo);
            (UnitAtr as IBranchController)?.SetCapacity(bcCapacity);

            // 本体識別機能情報を通知する
            UnitAtr.MonitorUnitIdentificationInfo(functionIdModel.HasUnitIdentificationFunction, monitorMode);

            // 機種名称が設定されていない場合は「本体識別情報一括監視」、新旧機一括監視で取得した
            // 機種名称を設定する
            // 本体識別機能が無い場合は来ない想定だが、念のためにNullチェックを行う
            if (string.IsNullOrEmpty(UnitAtr.UnitTypeName))
            {
                // モニタ一括監視を持つ機器の場合
                if (functionIdModel.CanLumpMonitor)
                {
                    // 一括監視機能で機種情報監視応答を受信する機器、または未接続の場合は本体情報一括監視を行う
                    if (functionIdModel.CanIdentificationIndividualResponse ||
                        UnitAtr.MainteToolNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.TerminalNetworkMonitor)
                    {
                        // Only devices reporting lump monitoring are asked, and only if they
                        // answer identification individually or over a terminal network monitor.
                        bcTypeName = UnitAtr.ReadUnitTypeName(adr);
                    }
                }

                // 一括監視していない、または機種名称が取得できない場合は従来の機器から機種品名を監視する
                if (string.IsNullOrEmpty(bcTypeName))
                {
                    // 機種品名を取得し、属性情報にコンポーネントグループ名を設定する
                    bcTypeName = UnitAtr.GetKisyuLabel(false);
                }
                // This step runs inside the empty-name check, so a name the attribute already
                // holds is never replaced during this pass.
                UnitAtr.SetUnitTypeName(bcTypeName);
            }

            // BC接続制限情報のチェック方法判定
            // 接続情報監視を行って監視属性を設定する
            ConnectionInfoMonitor();

            // 機器操作画面に橋渡しする属性情報を設定
            if (UnitAtr is IOperationStatus)
            {
                ((IOperationStatus)UnitAtr).SetCapacity(bcCapacity);
                ((IOperationStatus)UnitAtr).SetErrorCode(errorCode);
            }

            // 機器操作画面に橋渡しする属性情報を設定
            if (UnitAtr is IErrorDataSetting)
            {
                ((IErrorDataSetting)UnitAtr).SetPreErrorDataNum(functionIdModel.PreErrorDataCount);
                ((IErrorDataSetting)UnitAtr).SetErrorCode(errorCode);
            }

            // 停止状態を設定
            UnitAtr.SetIdentificationInfo(adr, functionIdModel);
            // Completion is marked with the requested mode (Normal or Detail), and only after the
            // identification info and every setter above have run.
            UnitAtr.SetIndividualComplete(monitorMode);
        }

        /// <summary>
        /// 個別監視（接続情報監視）を実行する。
        /// </summary>
        /// <remarks>機器監視用辞書オブジェクトに接続制限による監視属性を追加する、BC専用メソッド</remarks>
        public void ConnectionInfoMonitor()
        {
            // BC以外なら何もしない
            if (!(UnitAtr is UnitAttributeBC))
            {
                // Returns before any polling, so a non-BC attribute's monitor commands and check
                // method are left untouched.
                return;
            }

            eConnectionInfoCheckMethods connectionInfoCheckMethod = eConnectionInfoCheckMethods.Unable;
            // Filled across iterations by ConnectionInfoMonRes and handed to
            // SetBcConnectionMonitorInfo once the loop ends.
            var monitorConnectAdrList = new Dictionary<int?, List<int?>>();
            UnitAttributeBC bc = UnitAtr as UnitAttributeBC;

            // 接続台数制限用の系統番号を1から順に取得していく
            int connectBranchNo = 1;
            // Every successful decode rewrites maxBranchNo, so the stop tests below use the latest
            // count reported.
            int? maxBranchNo = 0;

            // 再取得前に監視コマンドリストを初期化しておく
            bc.ConnectionMonitorCommands.Clear();

            // Sends one request per branch number, each in its own MultiPolling call. For example,
            // a Monitor-method reply that reports 3 branches polls branches 1, 2 and 3 and stops
            // when connectBranchNo reaches 3. A reply that reports 0 stops after branch 1.
            while (true)
            {
                // 接続情報監視要求
                SessionInfo connectionInfoMon = MnetCommandsGenerator.ConnectionInfoMonReq(UnitAtr.Address, connectBranchNo);
                CommandSet commandSetList = new CommandSet();
                commandSetList.Add(connectionInfoMon);
                CommandSet monCmdSetList = MultiPolling(commandSetList);
                // Starts as NG_NoAnswer, so a request that gets no response ends the loop through
                // the NG branch below.
                var answer = MnetCommandAnalyzerResult.NG_NoAnswer;

                if (monCmdSetList[0].ResponseCommands.Count > 0)
                {
                    // 監視応答コマンドを保存しておく
                    bc.ConnectionMonitorCommands.Add(monCmdSetList[0].ResponseCommands[0]);
                    // 接続情報監視応答
                    answer = MnetCommandsAnalyzer.ConnectionInfoMonRes(
                        monCmdSetList[0].ResponseCommands[0],
                        connectBranchNo,
                        monitorConnectAdrList,
                        out maxBranchNo,
                        out connectionInfoCheckMethod);
                }

                // NGならループを抜ける
                if (answer != MnetCommandAnalyzerResult.OK)
                {
                    // A failed or missing answer on any branch, even a later one, sets the result
                    // for the whole unit to Unable. Responses already stored in
                    // ConnectionMonitorCommands stay there.
                    connectionInfoCheckMethod = eConnectionInfoCheckMethods.Unable;
                    break;
                }

                // 2回目以降で監視方法が監視台数じゃなかったらループを抜ける
                if (connectBranchNo >= 2 && connectionInfoCheckMethod != eConnectionInfoCheckMethods.Monitor)
                {
                    // Branches after the first must keep reporting Monitor; any other method from
                    // branch 2 on also ends as Unable.
                    connectionInfoCheckMethod = eConnectionInfoCheckMethods.Unable;
                    break;
                }

                //「接続情報監視２」（専用の機器アドレスを直指定で指定できる機器）の場合のみ、
                //接続可能な台数は「1」に固定となるため監視を終了する。
                if (connectionInfoCheckMethod == eConnectionInfoCheckMethods.Address)
                {
                    // The Address method ends after the first branch and keeps Address as the
                    // result.
                    break;
                }

                // 値が0の場合はループを抜ける
                if (maxBranchNo == 0)
                {
                    break;
                }

                // 取得した系統番号取得数に達したらループを抜ける
                if (connectBranchNo >= maxBranchNo)
                {
                    break;
                }

                // 系統番号取得数に達していなければ次を取得する
                connectBranchNo += 1;
            }

            // 監視を実行してBC取得情報を一連の接続ユニットに通知する
            bc.SetBcConnectionMonitorInfo(monitorConnectAdrList, connectionInfoCheckMethod);
        }
    }
}
