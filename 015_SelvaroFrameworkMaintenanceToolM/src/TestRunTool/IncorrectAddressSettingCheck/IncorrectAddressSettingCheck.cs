/*
 * Runs the incorrect-address-setting check over a list of outdoor units, one at a time, recording
 * each unit's state and result details in the shared TestRunStatus and pushing progress through
 * AsyncManager. Run wires cancellation to Abort, creates the result object and one TestToolLibrary
 * shared by all units, and maps each exception from a unit's check to that unit's state.
 * RunEachIncorrectSearch builds an IascMain for the unit and registers its Abort with the
 * AbortionManager, so a cancel reaches the unit currently running. It then chooses which searches
 * to run from the preparation outcome. The overall state becomes NG when any unit is listed as
 * failed or errored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    public class IncorrectAddressSettingCheck
    {
        private ILogOutput _Logger;
        private MtNetLibrary.MainteToolNetLibrary _MtLib;
        private OperationMonitorManager _OperationMonitorMng;
        /// <summary>
        /// Holds the abort callback of the most recently registered IascMain; Abort forwards to it.
        /// </summary>
        private AbortionManager _AbortionMng = new AbortionManager();

        public IncorrectAddressSettingCheck(MtNetLibrary.MainteToolNetLibrary mtNetLibrary, OperationMonitorManager opeMonMng)
        {
            _OperationMonitorMng = opeMonMng;
            _MtLib = mtNetLibrary;
            _Logger = LogManager.GetLogOutputInstance(LogType.File);
        }

        public void Run(IEnumerable<UnitAttribute> targetOcList, TestRunSettings settings, TestRunStatus status, AsyncManager asyncObject)
        {
            // 対象母機が存在しない場合は、終了する
            if (!targetOcList.Any())
            {
                // An empty list logs and returns before any state is set, so the overall status is
                // left unchanged.
                _Logger.OutputLog(S_TestRunTool_IASC.PROCESS_DELIMIT);
                _Logger.OutputLog(S_TestRunTool_IASC.ERROR_FINISH);
                return;
            }

            // The handler is subscribed before any unit runs and removed in the outer finally, so
            // a cancel during the loop reaches Abort and no handler is left behind on return or
            // exception.
            asyncObject.OnCanceled += Abort;

            var iascStatus = status.IascStatus;
            iascStatus.IASCResultDetail = new IncorrectAddressSettingCheckResult();
            var comp = new List<OCInfo>();
            // comp is the same list object exposed as CheckCompleteOCs, so adding to it below
            // updates the result in place. Only units whose check finished without an exception
            // are added.
            iascStatus.IASCResultDetail.CheckCompleteOCs = comp;

            var tool = new TestToolLibrary(_MtLib);

            iascStatus.SetState(TestRunStatus.eState.OnProgress);
            asyncObject.UpdateProgress(status);

            try
            {
                foreach (var ocAttribute in targetOcList)
                {
                    var ocInfo = new OCInfo(ocAttribute.Address, ocAttribute.AttributeCode);

                    try
                    {
                        _Logger.OutputLog(S_TestRunTool_IASC.PROCESS_DELIMIT);
                        _Logger.OutputLog(S_TestRunTool_IASC.PROCESS_START_OC + ocAttribute.Address + S_TestRunTool_IASC.PROCESS);
                        // A unit ends Finished_OK only if RunEachIncorrectSearch set TestResult to
                        // true; a normal return with false gives Finished_NG.
                        RunEachIncorrectSearch(ocInfo, settings, status, asyncObject, tool);
                        _Logger.OutputLog(S_TestRunTool_IASC.PROCESS_FINISH_OC + ocAttribute.Address + S_TestRunTool_IASC.PROCESS);
                        iascStatus.SetOcState(ocAttribute.Address, ocInfo.TestResult
                            ? TestRunStatus.eState.Finished_OK
                            : TestRunStatus.eState.Finished_NG);
                        comp.Add(ocInfo);
                    }
                    catch (NotTargetUnitException)
                    {
                        // A unit not eligible for the check is marked Disabled and is not added to
                        // comp.
                        _Logger.OutputLog(S_TestRunTool_IASC.PROCESS_FINISH_OC + ocAttribute.Address + S_TestRunTool_IASC.DISABLE_STATE_FINISH);
                        iascStatus.SetOcState(ocAttribute.Address, TestRunStatus.eState.Disabled);
                        continue;
                    }
                    catch (FailureException)
                    {
                        // Failure, communication and unexpected exceptions all mark only this unit
                        // as Error, and the loop moves on to the next unit.
                        _Logger.OutputLog(S_TestRunTool_IASC.PROCESS_ERROR_OC + ocAttribute.Address + S_TestRunTool_IASC.PROCESS);
                        iascStatus.SetOcState(ocAttribute.Address, TestRunStatus.eState.Error);
                        continue;
                    }
                    catch (CommErrorException ex)
                    {
                        _Logger.OutputLog(S_TestRunTool_IASC.PROCESS_ERROR_OC + ocAttribute.Address + S_TestRunTool_IASC.COMERROR_FINISH + ex.Address);
                        iascStatus.SetOcState(ocAttribute.Address, TestRunStatus.eState.Error);
                        continue;
                    }
                    catch(UserCancelException)
                    {
                        // キャンセル処理
                        _Logger.OutputLog(S_TestRunTool_IASC.PROCESS_CANCEL);
                        // Cancel ends the whole run at once. The remaining units are skipped and
                        // the final state update after the loop is not reached, though the finally
                        // blocks still push progress and unsubscribe Abort.
                        return;
                    }
                    catch (Exception ex)
                    {
                        _Logger.OutputLog(S_TestRunTool_IASC.PROCESS_ERROR_OC + ocAttribute.Address + S_TestRunTool_IASC.UNDEFINED_ERROR_FINISH + ex.ToString());
                        iascStatus.SetOcState(ocAttribute.Address, TestRunStatus.eState.Error);
                        continue;
                    }
                    finally
                    {
                        // Progress is pushed after every unit, whichever way it ended.
                        asyncObject.UpdateProgress(status);
                    }
                }
            }
            finally
            {
                asyncObject.OnCanceled -= Abort;
            }

            var endState = TestRunStatus.eState.Finished_OK;
            if (iascStatus.GetFailureOCs.Any() || iascStatus.GetErrorOCs.Any())
            {
                endState = TestRunStatus.eState.Finished_NG;
            }
            iascStatus.SetState(endState);
            asyncObject.UpdateProgress(status);
        }

        /// <summary>
        /// Runs the full check for one unit. Exceptions from IascMain propagate to Run only after
        /// the finally block has stopped the monitors and turned every indoor unit off.
        /// </summary>
        private void RunEachIncorrectSearch(OCInfo ocInfo, TestRunSettings settings, TestRunStatus status, AsyncManager asyncObject, TestToolLibrary tool)
        {
            var result = status.IascStatus.IASCResultDetail;

            // 試運転管理情報を作成して対象母機の処理状態にセットし、開始する

            status.IascStatus.SetOcState(ocInfo.Address, TestRunStatus.eState.OnProgress);
            status.IascStatus.SetOcProgress(ocInfo.Address, 0);
            asyncObject.UpdateProgress(status);
            _OperationMonitorMng.Initialize();

            // TestResult starts false, so every early return, exception or close-port branch
            // leaves the unit as failed.
            ocInfo.TestResult = false;

            var unitChk = new IascMain(tool, _OperationMonitorMng, settings, status);

            try
            {
                // This handler only writes a log line when the compressor monitor's abort flag is
                // set; it does not stop anything itself.
                unitChk.OnAbortionChecking += () =>
                {
                    // 中断フラグが立っている場合はここでロギング
                    if (unitChk.CompFreqMon.Flag_ctrl_toAbort)
                    {
                        _Logger.OutputLog(S_TestRunTool_IASC.STOP_IC + ocInfo.Address + S_TestRunTool_IASC.PROCESS_ABORT);
                    }
                };
                // Replaces the previous unit's callback, so Abort from Run reaches the IascMain of
                // the unit in progress.
                _AbortionMng.ReplaceAbortionCallback(unitChk.Abort);

                unitChk.RunBranchForcedControlPreparation(ocInfo, asyncObject.UpdateProgress);

                // When every close-port check in preparation passed, the open searches run;
                // otherwise only the close-port search runs and TestResult stays false.
                if (unitChk.Flag_msc == Flag_msc_Values._1_ClosePort_OK_All)
                {
                    // The two-port search runs only when the unit has two-port indoor units. If it
                    // finds any error connection, the two-port close search runs and the method
                    // returns, skipping the open-port search and the monitor data output at the
                    // end.
                    if (ocInfo.IC2PortList.Any())
                    {
                        result.Open2Port[ocInfo.Address] =
                            unitChk.RunBranchIncorrectSearch2Port_1(ocInfo, asyncObject.UpdateProgress);

                        if (result.Open2Port[ocInfo.Address].GetErrorConnection().Any())
                        {
                            result.Close2Port[ocInfo.Address] =
                                unitChk.RunBranchIncorrectSearch2Port_2(ocInfo, asyncObject.UpdateProgress);
                            return;
                        }
                    }

                    result.OpenPort[ocInfo.Address] =
                        unitChk.RunBranchIncorrectSearchOpenPort(ocInfo, asyncObject.UpdateProgress);

                    // The unit passes only when the open-port search reports no error connection.
                    if (!result.OpenPort[ocInfo.Address].GetErrorConnection().Any())
                    {
                        ocInfo.TestResult = true;
                    }
                }
                else
                {
                    result.ClosePort[ocInfo.Address] =
                        unitChk.RunBranchIncorrectSearchClosePort(ocInfo, asyncObject.UpdateProgress);
                }
            }
            finally
            {
                // 処理完了でモニタ停止
                unitChk.CompFreqMon.Stop();
                // Both monitors are stopped and each indoor unit is set to Off even when a search
                // throws or is cancelled.
                unitChk.OcFixThermoExchgDiv.Stop();

                foreach (var icInfo in ocInfo.ICInfoList)
                {
                    tool.SetDriveState(icInfo.Address, eDriveState.Off);
                    _Logger.OutputLog(S_TestRunTool_IASC.STOP_IC + icInfo.Address + S_TestRunTool_IASC.PROCESS);
                }

                // Progress is forced to 100 on every exit path, including exceptions.
                status.IascStatus.SetOcProgress(ocInfo.Address, 100);
                asyncObject.UpdateProgress(status);

                _OperationMonitorMng.Initialize();
            }

            // モニタデータ出力
            _OperationMonitorMng.OutputOperationMonitorCurrentData(
                _MtLib,
                settings.OutputFolderPath,
                settings.OutputFileNameHeader + S_TestRunTool_IASC.HEAT_MONITOR + ocInfo.Address.ToString(),
                OperationMonitorManager.eOutFileFlags.MTDZ);
        }

        /// <summary>
        /// 中断する
        /// </summary>
        public void Abort()
        {
            // Called through AsyncManager.OnCanceled. It forwards to whichever IascMain callback
            // was registered last.
            _AbortionMng.Abort();
        }
    }
}
