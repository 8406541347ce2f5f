/*
 * Runs the faulty-wiring check over a list of units in two passes. The first pass builds an
 * FwcMain per unit, runs its fan initialization and keeps only the units that finish it in a
 * dictionary. The second pass runs each kept unit's check while a ProgressTimer estimates its
 * progress from elapsed time. RunWithErrorHandling turns per-unit exceptions into unit states and
 * error entries, so one bad unit does not stop the rest. Only UserCancelException escapes it and
 * ends both loops. Abort is wired to the async cancel event during Run and forwards to whichever
 * FwcMain abort callback the AbortionManager holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;
using ProgressTimer = Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common.ProgressTimer;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.FaultyWiringCheck
{
    public class FaultyWiringCheck
    {
        private ILogOutput _log;

        private MainteToolNetLibrary m_mtNetLibrary;

        private OperationMonitorManager opeMonMng;

        public FaultyWiringCheck(MainteToolNetLibrary mtNetLibrary, OperationMonitorManager opeMonMng)
        {
            this.opeMonMng = opeMonMng;
            m_mtNetLibrary = mtNetLibrary;
            _log = LogManager.GetLogOutputInstance(LogType.NotSave);
        }

        /// <summary>
        /// Holds the abort callback of the FwcMain currently working; it is replaced before each
        /// initialization and each run so that Abort reaches the active instance.
        /// </summary>
        private AbortionManager abortionMng = new AbortionManager();

        /// <summary>
        /// Sets the overall state to OnProgress, then to Finished_OK or Finished_NG at the end,
        /// even after a cancel; targetOcList is enumerated several times, so it must yield the same
        /// units each time.
        /// </summary>
        public void Run(IEnumerable<UnitAttribute> targetOcList, TestRunSettings settings, TestRunStatus status,
            AsyncManager asyncObject)
        {
            // パラメタチェック
            if (!targetOcList.Any())
            {
                // On an empty list nothing is subscribed and no state is changed, so the tool
                // state stays as it was.
                _log.OutputLog(Strings.No_Target_Outdoor_Unit);
                _log.OutputLog(Strings.Faulty_Wiring_Check_Stopped);
                return;
            }

            // Removed again in the finally at the end of the try, so repeated Run calls do not
            // stack handlers on the same AsyncManager.
            asyncObject.OnCanceled += Abort;

            var fwcStatus = status.FwcStatus;
            // 入線誤接続チェック開始
            fwcStatus.SetState(TestRunStatus.eState.OnProgress);
            asyncObject.UpdateProgress(status);

            var testToolLibrary = new TestToolLibrary(this.m_mtNetLibrary);
            try
            {
                // A unit lands here only if the whole initialization lambda completed, because the
                // add is its last step; any exception skips it.
                Dictionary<OCInfo, FwcMain> chkOcDict = new Dictionary<OCInfo, FwcMain>();

                _log.OutputLog(Strings.Faulty_Wiring_Check_Started);

                foreach (var item in targetOcList)
                {
                    OCInfo ocInfo = new OCInfo(item.Address, item.AttributeCode);
                    RunWithErrorHandling(ocInfo, status, asyncObject, () =>
                  {
                      FwcMain fwcClass = new FwcMain(testToolLibrary, opeMonMng, status);
                      // Set before initialization so a cancel during the fan setup aborts this
                      // instance rather than the previous one.
                      abortionMng.ReplaceAbortionCallback(fwcClass.Abort);
                      // 室外機の初期化設定
                      fwcClass.InitializeOcFanOperation(ocInfo, asyncObject.UpdateProgress);
                      chkOcDict[ocInfo] = fwcClass;
                  });
                }
                // 検査対象外の室外機
                foreach (var item in targetOcList.Where(a => chkOcDict.Any(_ => _.Key.Address == a.Address) == false))
                {
                    // Units missing from the dictionary (matched by Address) were disabled or
                    // failed initialization; forcing 100 lets the overall progress reach
                    // completion without them.
                    fwcStatus.SetOcProgress(item.Address, 100);
                }

                foreach (var item in chkOcDict)
                {
                    var ocInfo = item.Key;
                    var fwcMain = item.Value;
                    // Each tick turns elapsed time into a percentage of the unit's RequiredTime:
                    // 30 s of 120 s gives 25; 150 s gives 125, which is clamped to 99 so only the
                    // finished check shows 100.
                    ProgressTimer progresstimer = new ProgressTimer((total, span) =>
                    {
                        var value = status.FwcStatus.StatusList.First(_ => _.Key == ocInfo.Address).Value;
                        var targetProgress = span.TotalSeconds * 100 / value.RequiredTime.TotalSeconds;
                          //  値が相対速い場合に99%にとどめて時間切れを待つ
                          targetProgress = Math.Min(targetProgress, 99);
                        value.SetProgress((int)targetProgress);
                        asyncObject.UpdateProgress(status);
                    });
                    // Re-points Abort at this unit, since the callback last held belongs to
                    // whichever unit was initialized last.
                    abortionMng.ReplaceAbortionCallback(fwcMain.Abort);
                    RunWithErrorHandling(ocInfo, status, asyncObject, () =>
                    {
                        _log.OutputLog(Strings.CRLF);
                        _log.OutputLog(Strings.OC + ocInfo.Address + Strings.Check_Start);
                        fwcStatus.SetOcState(ocInfo.Address, TestRunStatus.eState.OnProgress);
                        try
                        {
                            fwcMain.Run(ocInfo, asyncObject.UpdateProgress);
                        }
                        finally
                        {
                            // The timer is stopped before 100 is written, so a later tick cannot
                            // replace it with a lower estimate.
                            progresstimer.Stop();
                            // 室外機プログレス更新
                            status.FwcStatus.SetOcProgress(ocInfo.Address, 100);
                            asyncObject.UpdateProgress(status);
                        }
                        // Logged only when fwcMain.Run returns normally; exceptions skip it and go
                        // to RunWithErrorHandling.
                        _log.OutputLog(Strings.OC + ocInfo.Address + Strings.Check_End);
                    });
                    progresstimer.Dispose();
                }
            }
            catch (UserCancelException)
            {
                // A cancel ends the remaining units but is swallowed here, so the final state is
                // still computed and reported below.
                _log.OutputLog(Strings.Faulty_Wiring_Check_Aborted);
                // キャンセルボタン押下時の感知は中断取りだけにして、処理は継続する
            }
            finally
            {
                asyncObject.OnCanceled -= Abort;
            }

            TestRunStatus.eState toolStat = TestRunStatus.eState.Finished_OK;
            // Any unit in a failure or error state makes the whole check NG; disabled units do
            // not.
            if (fwcStatus.GetFailureOCs.Any() || fwcStatus.GetErrorOCs.Any())
            {
                toolStat = TestRunStatus.eState.Finished_NG;
            }

            // 入線誤接続チェック終了
            fwcStatus.SetState(toolStat);
            asyncObject.UpdateProgress(status);
            return;
        }
        /// <summary>
        /// Maps exceptions to per-unit results: not-target gives Disabled, FailureException gives
        /// Error plus an error entry only when it carries a code, CommErrorException gives Error
        /// with a CommunicationError entry, anything else gives Error with the exception text
        /// logged. Cancellation is rethrown to Run, and progress is pushed in every case.
        /// </summary>
        void RunWithErrorHandling(OCInfo ocInfo, TestRunStatus status, AsyncManager asyncObject, System.Action action)
        {
            try
            {
                action();
            }
            catch (NotTargetUnitException)
            {
                _log.OutputLog(Strings.OC + ocInfo.Address + Strings.Not_Target_Unit);
                status.FwcStatus.SetOcState(ocInfo.Address, TestRunStatus.eState.Disabled);
            }
            catch (FailureException fe)
            {
                _log.OutputLog(Strings.OC + ocInfo.Address + Strings.Faulty_Wiring_Check_Failure);
                status.FwcStatus.SetOcState(ocInfo.Address, TestRunStatus.eState.Error);
                if (fe.ErrorCode.HasValue)
                {
                    status.FwcStatus.ErrorList.Add(new TestRunStatus.ErrorInfo(ocInfo.Address,
                        ocInfo.Address,
                        fe.ErrorCode.Value));
                }
            }
            catch (CommErrorException ce)
            {
                _log.OutputLog(Strings.OC + ocInfo.Address + Strings.Faulty_Wiring_Check_Error + ce.Address);
                status.FwcStatus.SetOcState(ocInfo.Address, TestRunStatus.eState.Error);
                status.FwcStatus.ErrorList.Add(new TestRunStatus.ErrorInfo(ocInfo.Address,
                    ocInfo.Address,
                    TestRunStatus.eErrorCodes.CommunicationError));
            }
            catch (UserCancelException)
            {
                throw;
            }
            catch (Exception e)
            {
                _log.OutputLog(Strings.OC + ocInfo.Address + Strings.Faulty_Wiring_Check_Error + e);
                status.FwcStatus.SetOcState(ocInfo.Address, TestRunStatus.eState.Error);
            }
            finally
            {
                asyncObject.UpdateProgress(status);
            }
        }
        /// <summary>
        /// Forwards to the AbortionManager, so it only reaches the FwcMain that was registered
        /// last.
        /// </summary>
        public void Abort()
        {
            abortionMng.Abort();
        }
    }
}
