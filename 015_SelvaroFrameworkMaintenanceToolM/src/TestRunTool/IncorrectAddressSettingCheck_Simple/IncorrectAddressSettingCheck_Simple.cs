/*
 * Drives a two-pass test over a list of OC units and reports states and progress through a
 * TestRunStatus and an AsyncManager. Run's first pass calls IascSimpleMain's
 * monitorSystemInformation and operateIcStop for each OC, and it ends the run early if the status
 * then reports any error or not-target OC. The second pass runs IascSimpleMain.Run for each OC and
 * writes operation-monitor data. Each per-OC step goes through testAction, which turns expected
 * exceptions into OC states so the loop continues; only user cancellation escapes to Run. The
 * static helpers select target units and pre-count groups for progress.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck_Simple
{
    public class IncorrectAddressSettingCheck_Simple
    {
        #region アプリケーションライブラリ

        /// <summary>
        /// ロフナビ
        /// </summary>
        private ILogOutput Log;

        /// <summary>
        /// MaintenanceToolNet ライブラリ
        /// </summary>
        private MainteToolNetLibrary mtNetLibrary;

        /// <summary>
        /// 監視リソースマネージャ
        /// </summary>
        private OperationMonitorManager operationMonitorManager;

        #endregion

        /// <summary>
        /// アボーションマネージャ
        /// </summary>
        private AbortionManager abortionManager = new AbortionManager();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetLibrary"></param>
        /// <param name="opeMonMng"></param>
        public IncorrectAddressSettingCheck_Simple(MainteToolNetLibrary mtNetLibrary, OperationMonitorManager opeMonMng)
        {
            this.operationMonitorManager = opeMonMng;
            this.mtNetLibrary = mtNetLibrary;
            this.Log = LogManager.GetLogOutputInstance(LogType.IASC_Simple);
        }

        /// <summary>
        /// targetOcList is enumerated several times (Any, both passes and the early-exit loop), so
        /// it must yield the same OCs each time. Results are reported only through status and
        /// asyncObject; nothing is returned.
        /// </summary>
        public void Run(IEnumerable<UnitAttribute> targetOcList, TestRunSettings settings, TestRunStatus status, AsyncManager asyncObject)
        {
            // ・対象OCの一覧が得られる
            // ・Address の重複が無い
            if (!targetOcList.Any())
            {
                // An empty list returns here, before the cancel handler is attached and before any
                // status change, so the state stays as it was.
                Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_EMPTY);
                Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_END);
                return;
            }

            // 中断ボタン押下時のイベントを登録
            asyncObject.OnCanceled += Abort;

            // テストツール専用判定
            var testToolLibrary = new TestToolLibrary(this.mtNetLibrary);

            // ステータスを「実行中」に変更
            var iascStatus = status.IascStatus;
            iascStatus.SetState(TestRunStatus.eState.OnProgress);
            asyncObject.UpdateProgress(status);

            #region テスト実行前のログ

            // Each tuning parameter is written out before testing so the log records the values
            // this run used.
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_START);
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T11 + TestToolParameter.IASCs_OcFanOperationValue.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T12 + TestToolParameter.IASCs_WaitSec_AfterOcFanOperation.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T13 + TestToolParameter.IASCs_OutTempThreshold.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T14 + TestToolParameter.IASCs_TimeoutSec_WaitAfterIcDrive.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T15 + TestToolParameter.IASCs_ThermoOnWaitMin_Heat.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T16 + TestToolParameter.IASCs_ThermoOffMin_DiagCancel.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T17 + TestToolParameter.IASCs_TimeoutMin_DiagCancel.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T18 + TestToolParameter.IASCs_WaitSec_BeforeDiag.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T19 + TestToolParameter.IASCs_Times_CheckPipeTemp.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T20 + TestToolParameter.IASCs_TimeoutSec_ForCheckPipeTemp.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T21 + TestToolParameter.IASCs_CheckValue_PipeTempCool.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T22 + TestToolParameter.IASCs_CheckValue_PipeTempCool2.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T23 + TestToolParameter.IASCs_Operator_PipeTempCool2);
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T24 + TestToolParameter.IASCs_CheckValue_PipeTempHeat.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T25 + TestToolParameter.IASCs_CheckValue_PipeTempCool_F.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T26 + TestToolParameter.IASCs_CheckValue_PipeTempCool2_F.ToString());
            Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_SETTING_T27 + TestToolParameter.IASCs_CheckValue_PipeTempHeat_F.ToString());
            #endregion

            // The finally below detaches Abort from OnCanceled on every exit from this block,
            // including the early return and cancellation.
            try
            {
                //　テスト番違い判定
                var callStopList = new List<OCInfo>();
                // First pass: an OC whose step fails does not stop the loop by itself, because
                // testAction converts the failure into an OC state.
                foreach (var targetOC in targetOcList)
                {
                    var ocInfo = new OCInfo(targetOC.Address, targetOC.AttributeCode);

                    var iascMain = new IascSimpleMain(testToolLibrary, operationMonitorManager, settings, status);

                    // 対象室外機の進捗を0%, 「実行中」に更新
                    iascStatus.SetOcProgress(targetOC.Address, 0);
                    iascStatus.SetOcState(targetOC.Address, TestRunStatus.eState.OnProgress);
                    asyncObject.UpdateProgress(status);
                    testAction(ocInfo, status, asyncObject, () =>
                    {
                        // 室内機の稼動状態の確認
                        iascMain.monitorSystemInformation(ocInfo, true);
                        // 室外機 / 室内機の運転停止
                        iascMain.operateIcStop(ocInfo);
                    });
                    // Added whatever the outcome of testAction, so the early exit below also stops
                    // the indoor entries of the OC that just failed.
                    callStopList.Add(ocInfo);

                    // エラーが発生していたらテスト終了
                    if (iascStatus.GetErrorOCs.Any() || iascStatus.GetNotTargetOCs.Any())
                    {
                        // エラーが発生している場合は、室内機を停止させてテスト終了する
                        // 流れ的にはこのアドレスも室内機の再結線条件は確認済みなので下記を実行しても問題ない
                        foreach (var ic in callStopList.SelectMany(x => x.ICInfoList))
                        {
                            // エラー終了の場合は室内機を停止
                            testToolLibrary.SetDriveState(ic.Address, eDriveState.Off);
                        }

                        // 全てのOCの進捗を100%に更新
                        foreach (var targetOC2 in targetOcList)
                        {
                            // Every OC, including ones not yet reached, is marked 100% before
                            // returning; this return skips the pass/fail evaluation at the end, so
                            // SetState is not called again.
                            iascStatus.SetOcProgress(targetOC2.Address, 100);
                        }
                        asyncObject.UpdateProgress(status);

                        // 処理終了
                        return;
                    }
                    // Reached only when no OC so far is in an error or not-target state, leaving
                    // this OC Waiting for the second pass.
                    iascStatus.SetOcState(targetOC.Address, TestRunStatus.eState.Waiting);
                }

                // 対象OCのループ
                foreach (var targetOC in targetOcList)
                {
                    // The second pass starts from a fresh OCInfo, so nothing gathered in the first
                    // pass's object is carried over.
                    var ocInfo = new OCInfo(targetOC.Address, targetOC.AttributeCode);
                    Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_EMPTY);
                    Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_CHECK_OC_START_MID_A + targetOC.Address.ToString() + Properties.StringResources.IASC_SIM_LOG_CHECK_OC_START_MID_B);
                    // 対象室外機の進捗を0%, 「実行中」に更新
                    iascStatus.SetOcProgress(targetOC.Address, 0);
                    iascStatus.SetOcState(targetOC.Address, TestRunStatus.eState.OnProgress);
                    asyncObject.UpdateProgress(status);
                    // A new IascSimpleMain is built per OC and its Abort replaces the abortion
                    // callback, so Abort during this pass reaches the check that is currently
                    // running.
                    testAction(ocInfo, status, asyncObject, () =>
                    {

                        // テストツールの実行
                        var iascMain = new IascSimpleMain(testToolLibrary, operationMonitorManager, settings, status);

                        // 中断用のアボーションを設定
                        this.abortionManager.ReplaceAbortionCallback(iascMain.Abort);

                        // Results go into IASC_S_ResultDetail, and the check reports progress
                        // through the UpdateProgress delegate.
                        iascMain.Run(status.IascStatus.IASC_S_ResultDetail, ocInfo, asyncObject.UpdateProgress);
                        // Monitor data is written only if Run returned normally; the file name
                        // carries the OC address, so each OC gets its own file.
                        this.operationMonitorManager.OutputOperationMonitorCurrentData(
                            mtNetLibrary,
                            settings.OutputFolderPath,
                            settings.OutputFileNameHeader + "番違い判定OC" + targetOC.Address.ToString(),
                            OperationMonitorManager.eOutFileFlags.All);
                    });
                    
                    // 対象室外機の進捗を100%に更新
                    status.IascStatus.SetOcProgress(ocInfo.Address, 100);
                    // Set after testAction even when it recorded an error, so every OC in this
                    // pass ends at 100%.
                    asyncObject.UpdateProgress(status);

                    Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_CHECK_OC_END_MID_A + targetOC.Address.ToString() + Properties.StringResources.IASC_SIM_LOG_CHECK_OC_START_MID_B);
                }
            }
            catch (UserCancelException)
            {
                // Cancellation ends the run here without setting a final state;
                // UserCancelException reaches this catch because testAction rethrows it.
                Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_CANCEL);
                return;
            }
            finally
            {
                asyncObject.OnCanceled -= this.Abort;
            }

            // テスト成否判定
            TestRunStatus.eState middleState = TestRunStatus.eState.Finished_OK;
            // Finished_NG when the status reports any failure or error OC, otherwise Finished_OK.
            if (iascStatus.GetFailureOCs.Any() || iascStatus.GetErrorOCs.Any())
            {
                middleState = TestRunStatus.eState.Finished_NG;
            }
            iascStatus.SetState(middleState);
            asyncObject.UpdateProgress(status);
        }

        /// <summary>
        /// Runs one per-OC step and turns its exceptions into status: not-target becomes Disabled,
        /// while failure, communication error and any other exception become Error, with an error
        /// entry added where a code or address is known. Only UserCancelException leaves this
        /// method. The specific catch clauses must stay ahead of the general Exception clause.
        /// </summary>
        private void testAction(OCInfo ocInfo, TestRunStatus status, AsyncManager asyncObject, Action action)
        {
            try
            {
                action();
            }
            catch (NotTargetUnitException)
            {
                Log.OutputLog(
                    Properties.StringResources.IASC_SIM_LOG_CHECK_OC_END_MID_A + ocInfo.Address.ToString() +
                    Properties.StringResources.IASC_SIM_LOG_FAILURE_NONTARGET);
                status.IascStatus.SetOcState(ocInfo.Address, TestRunStatus.eState.Disabled);
            }
            catch (FailureException ex)
            {
                Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_ERROR_HEADER + ocInfo.Address.ToString() + Properties.StringResources.IASC_SIM_LOG_CHECK_OC_START_MID_B);
                status.IascStatus.SetOcState(ocInfo.Address, TestRunStatus.eState.Error);
                // ErrorCode is nullable; with no code the OC is marked Error but no entry is
                // added. Both addresses in the entry are the OC's own.
                if (ex.ErrorCode != null)
                {
                    status.IascStatus.ErrorList.Add(new TestRunStatus.ErrorInfo(ocInfo.Address, ocInfo.Address, ex.ErrorCode.Value));
                }
            }
            catch (CommErrorException ex)
            {
                Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_ERROR_HEADER + ocInfo.Address.ToString() + Properties.StringResources.IASC_SIM_LOG_ERROR_COMMERROR + ex.Address.ToString());
                status.IascStatus.SetOcState(ocInfo.Address, TestRunStatus.eState.Error);
                // The entry pairs the OC address with the address carried by the exception, coded
                // as CommunicationError.
                status.IascStatus.ErrorList.Add(new TestRunStatus.ErrorInfo(ocInfo.Address, ex.Address, TestRunStatus.eErrorCodes.CommunicationError));
            }
            catch (UserCancelException)
            {
                // Rethrown so the general Exception clause below does not swallow it and Run can
                // stop both passes.
                throw;
            }
            catch (Exception ex)
            {
                Log.OutputLog(Properties.StringResources.IASC_SIM_LOG_ERROR_HEADER + ocInfo.Address.ToString() + Properties.StringResources.IASC_SIM_LOG_ERROR_EXCEPTION + ex.ToString());
                status.IascStatus.SetOcState(ocInfo.Address, TestRunStatus.eState.Error);
            }
            finally
            {
                // Progress is pushed once after every action, whether it succeeded or threw.
                asyncObject.UpdateProgress(status);
            }
        }



        /// <summary>
        /// テスト中断を実行します。
        /// </summary>
        public void Abort()
        {
            // Forwards to the callback most recently set through ReplaceAbortionCallback.
            this.abortionManager.Abort();
        }

        public static bool IsTargetOc(int attrCode, int kisyuCode)
        {
            // True when either TestToolLibrary check accepts the attribute and model codes.
            return TestToolLibrary.IsR2OutdoorUnit(attrCode, kisyuCode) || TestToolLibrary.IsWR2OutdoorUnit(attrCode, kisyuCode);
        }

        public static bool IsTargetIndoorUnit(int attrCode)
        {
            // Only attribute code 128 counts as a target indoor unit.
            return attrCode == 128;
        }

        /// <summary>
        /// 処理番号「ＩＡＳＣ」用のデータを状況管理データに追加します。
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="status"></param>
        /// <param name="lib"></param>
        /// <param name="targetOcAddresses"></param>
        public static void InitializeTestRunStatus(TestRunSettings settings, TestRunStatus status, MainteToolNetLibrary lib, IEnumerable<int> targetOcAddresses)
        {
            // Nothing is added to GroupNum when the check is disabled in settings.
            if (settings.DoesIncorrectAddressCheck)
            {
                // 処理対象室外機の進捗判定用グループ数の算出
                foreach (var targetOc in lib.UnitAttributeInfo.Where(a => targetOcAddresses.Contains(a.Address)).Where(a => IsTargetOc(a.AttributeCode, a.KisyuCode)))
                {
                    // Takes the addresses of the OC's connected units that pass
                    // IsTargetIndoorUnit; this query is lazy and is re-run for each Contains call
                    // below.
                    var targetIndoors = targetOc.ConnectInfo.UnitList.Where(u => IsTargetIndoorUnit(u.AttributeCode)).Select(u => u.Address);
                    var indoors = lib.UnitAttributeInfo.OfType<IIndoorSeries>().Where(a => targetIndoors.Contains(a.Address));
                    // Counts distinct GroupNo values among those units, so indoor units with group
                    // numbers 1, 1 and 2 add 2.
                    var indoorGroupNum = indoors.GroupBy(a => a.GroupNo).Count();

                    // Added on top of the existing GroupNum, so the groups of all target OCs
                    // accumulate into one total.
                    status.IascStatus.GroupNum += indoorGroupNum;
                }
            }
        }
    }
}
