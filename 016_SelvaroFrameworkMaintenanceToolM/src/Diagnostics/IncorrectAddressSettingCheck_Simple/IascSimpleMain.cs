/*
 * Runs a per-OC diagnostic over the addresses in Settings.TargetOcAddresses in two passes, all
 * reported through one shared IascStatusInfo. The first pass, for each OC, creates an
 * IascSimpleProcess and calls its monitorSystemInformation and operateIcStop steps. If any OC then
 * ends in error or not-target state, it switches the ICs of the OCs handled so far to Off and
 * stops. Otherwise the second pass runs the process for each OC and writes that OC's
 * operation-monitor data to a file. Abort can arrive from another thread and is coordinated with
 * process creation through m_cancelLock. OnCompleted is raised exactly once per Run call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool.CommandAttribute.RegisterInfo;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IncorrectAddressSettingCheck_Simple
{
    public class IascSimpleMain
    {
        /// <summary>
        /// Operation log obtained in the constructor; every progress line and parameter dump of Run
        /// goes here.
        /// </summary>
        private ILogOutput processLog;
        private MainteToolNetLibrary m_mtNetLibrary;
        private OperationMonitorManager m_operationMonitorManager;
        /// <summary>
        /// Holds only the most recently created process; it is replaced for each OC in both passes,
        /// so Abort reaches only the current one.
        /// </summary>
        private IascSimpleProcess m_iascMain;
        /// <summary>
        /// Written only inside m_cancelLock by Abort; Run reads it under the same lock before
        /// creating each process, while IsCanceled reads it without locking.
        /// </summary>
        private bool m_isCanceled;

        public bool IsCanceled
        {
            get
            {
                return m_isCanceled;
            }
        }

        //コンストラクター
        public IascSimpleMain(MainteToolNetLibrary mtNetLibrary) : this(mtNetLibrary, new OperationMonitorManager(mtNetLibrary, false))
        {
        }

        /// <summary>
        /// Guards m_isCanceled together with the assignment of m_iascMain, so a cancel either
        /// blocks the next process from being created or reaches the process just created.
        /// </summary>
        private object m_cancelLock = new object();

        /// <summary>
        /// Each event starts with an empty delegate, so raising it without subscribers does not
        /// throw a NullReferenceException.
        /// </summary>
        public event EventHandler OnCanceled = delegate { };
        /// <summary>
        /// 進捗状況を通知するイベント
        /// </summary>
        public event EventHandler<ProgressEventArgs> OnProgress = delegate { };
        /// <summary>
        /// 操作監視値の取得を開始したことを通知するイベント
        /// </summary>
        public event EventHandler OnOperationMonitorStarted = delegate { };
        /// <summary>
        /// 自己診断の結果を通知するイベント
        /// </summary>
        public event EventHandler<OnCompletedEventArgs> OnCompleted = delegate { };

        //コンストラクター
        public IascSimpleMain(MainteToolNetLibrary mtNetLibrary, OperationMonitorManager opeMonMng)
        {
            m_operationMonitorManager = opeMonMng;
            m_mtNetLibrary = mtNetLibrary;
            processLog = LogManager.GetLogOutputInstance(LogType.OpLog);
        }

        /// <summary>
        /// Precondition: settings is null or has target addresses; the overall state becomes
        /// Finished_OK or Finished_NG only when both passes complete.
        /// </summary>
        public void Run(Settings settings)             
        {
            // With no targets, the try/finally below is never entered, so the OnCompleted raised
            // here is the only completion event, and its status is null.
            if (settings == null || !settings.TargetOcAddresses.Any())
            {
                //0件処理
                processLog.OutputLog(FacilityManager.GetString("StartOutput"));
                processLog.OutputLog(FacilityManager.GetString("StrgroupNotFoundId1"));

                OnCompleted(this, new OnCompletedEventArgs(null));

                //正常終了
                return;
            }

            //進捗状況を初期化する
            IascStatusInfo iascStatus = new IascStatusInfo();
            // Every target starts as Waiting, and the whole run is marked OnProgress before the
            // first event is raised.
            iascStatus.InitializeToWaiting(Settings.TIME_INCORRECT_ADR_CHECK_PER_GROUP, settings.TargetOcAddresses);
            iascStatus.SetState(eState.OnProgress);

            //進捗状況を通知する
            OnProgress(this, new ProgressEventArgs(iascStatus));

            //0件処理以外は情報出力する

            processLog.OutputLog(FacilityManager.GetString("StrgroupNotFoundId2"));
            // Each tuning parameter from TestToolParameter is logged as a localized label followed
            // by its value, so the log records the thresholds this run used.
            processLog.OutputLog(FacilityManager.GetString("OcFanOperationValue") + TestToolParameter.IASCs_OcFanOperationValue);
            processLog.OutputLog(FacilityManager.GetString("WaitSec_AfterOcFanOperation") + TestToolParameter.IASCs_WaitSec_AfterOcFanOperation);
            processLog.OutputLog(FacilityManager.GetString("OutTempThreshold") + TestToolParameter.IASCs_OutTempThreshold);
            processLog.OutputLog(FacilityManager.GetString("TimeoutSec_WaitAfterIcDrive") + TestToolParameter.IASCs_TimeoutSec_WaitAfterIcDrive);
            processLog.OutputLog(FacilityManager.GetString("ThermoOnWaitMin_Heat") + TestToolParameter.IASCs_ThermoOnWaitMin_Heat);
            processLog.OutputLog(FacilityManager.GetString("ThermoOffMin_DiagCancel") + TestToolParameter.IASCs_ThermoOffMin_DiagCancel);
            processLog.OutputLog(FacilityManager.GetString("TimeoutMin_DiagCancel") + TestToolParameter.IASCs_TimeoutMin_DiagCancel);
            processLog.OutputLog(FacilityManager.GetString("WaitSec_BeforeDiag") + TestToolParameter.IASCs_WaitSec_BeforeDiag);
            processLog.OutputLog(FacilityManager.GetString("Times_CheckPipeTemp") + TestToolParameter.IASCs_Times_CheckPipeTemp);
            
            processLog.OutputLog(FacilityManager.GetString("TimeoutSec_ForCheckPipeTemp") + TestToolParameter.IASCs_TimeoutSec_ForCheckPipeTemp);
            processLog.OutputLog(FacilityManager.GetString("CheckValue_PipeTempCool") + TestToolParameter.IASCs_CheckValue_PipeTempCool);

            processLog.OutputLog(FacilityManager.GetString("CheckValue_PipeTempCool2") + TestToolParameter.IASCs_CheckValue_PipeTempCool2);
            processLog.OutputLog(FacilityManager.GetString("Operator_PipeTempCool2") + TestToolParameter.IASCs_Operator_PipeTempCool2);

            processLog.OutputLog(FacilityManager.GetString("CheckValue_PipeTempHeat") + TestToolParameter.IASCs_CheckValue_PipeTempHeat);
            processLog.OutputLog(FacilityManager.GetString("CheckValue_PipeTempCool_F") + TestToolParameter.IASCs_CheckValue_PipeTempCool_F);
            processLog.OutputLog(FacilityManager.GetString("CheckValue_PipeTempCool2_F") + TestToolParameter.IASCs_CheckValue_PipeTempCool2_F);
            processLog.OutputLog(FacilityManager.GetString("CheckValue_PipeTempHeat_F") + TestToolParameter.IASCs_CheckValue_PipeTempHeat_F);

            try
            {
                // Collects the OCs that finished the first pass, so an error exit can switch off
                // their ICs.
                List<OCInfo> protectedOcList = new List<OCInfo>();

                foreach (int ocAddr in settings.TargetOcAddresses)
                {
                    // A lookup failure here happens outside DoAction, so the exception is not
                    // caught per OC; it leaves Run after the finally has raised OnCompleted.
                    UnitAttribute targetOC = m_mtNetLibrary.UnitInfoManager.UnitAttributeInfo[ocAddr];
                    OCInfo ocInfo = new OCInfo(targetOC.Address, targetOC.AttributeCode);

                    //進捗状況を更新する (OC個別)
                    iascStatus.SetOcProgress(targetOC.Address, 0);
                    iascStatus.SetOcState(targetOC.Address, eState.OnProgress);

                    //進捗状況を通知する (OC個別)
                    OnProgress(this, new ProgressEventArgs(iascStatus));

                    // The cancel check and process creation happen under the lock, but the slow
                    // calls run outside it, so Abort can take the lock and reach the running
                    // process.
                    DoAction(ocInfo, iascStatus, () =>
                    {
                        lock (m_cancelLock)
                        {
                            if (m_isCanceled)
                            {
                                throw new UserCancelException();
                            }
                            //コマンド設定
                            m_iascMain = new IascSimpleProcess(m_mtNetLibrary, m_operationMonitorManager, settings, iascStatus);
                        }

                        m_iascMain.monitorSystemInformation(ocInfo, true);
                        m_iascMain.operateIcStop(ocInfo);
                    }
                    );

                    //プロテクトしたOCを覚えておく
                    protectedOcList.Add(ocInfo);

                    //エラーOCが存在するならエラー終了処理
                    if (iascStatus.GetErrorOCs.Any() || iascStatus.GetNotTargetOCs.Any())
                    {
                        //現在稼動中のIC（当処理でOP禁止にしたもの）をOFFにする。
                        //IC自体の禁止は解除しない。
                        foreach (ICInfo icInfo in protectedOcList.SelectMany(x => x.ICInfoList))
                        {
                            // Switches off every IC listed by each recorded OC, including the
                            // current one, through the library of the last created process.
                            m_iascMain.m_testToolLib.SetDriveState(icInfo.Address, eDriveState.Off);
                        }

                        //理由はともあれ、全OCでプログレスバーを終了。
                        foreach (int ocAddr_temp in settings.TargetOcAddresses)
                        {
                            UnitAttribute targetOC_temp = m_mtNetLibrary.UnitInfoManager.UnitAttributeInfo[ocAddr_temp];
                            // Sets every target to 100 percent, including OCs the loop never
                            // reached, so each progress display ends; the overall state stays
                            // OnProgress.
                            iascStatus.SetOcProgress(targetOC_temp.Address, 100);
                        }

                        //進捗状況を通知する
                        OnProgress(this, new ProgressEventArgs(iascStatus));

                        //エラー終了
                        return;
                    }

                    // Sets the OC back to Waiting so that the second pass starts from the same
                    // state as the first.
                    iascStatus.SetOcState(targetOC.Address, eState.Waiting);
                }

                // In the second pass an error does not stop the loop; errors are collected and
                // evaluated after all OCs have run.
                foreach (int ocAddr in settings.TargetOcAddresses)
                {
                    UnitAttribute targetOC = m_mtNetLibrary.UnitInfoManager.UnitAttributeInfo[ocAddr];
                    OCInfo ocInfo = new OCInfo(targetOC.Address, targetOC.AttributeCode);
                    //チェック開始
                    processLog.OutputLog(FacilityManager.GetString("StartOutput"));
                    processLog.OutputLog(FacilityManager.GetString("StartTargetOC") + targetOC.Address + FacilityManager.GetString("StrOutput"));

                    //進捗状況を更新する (OC個別)
                    iascStatus.SetOcProgress(targetOC.Address, 0);
                    iascStatus.SetOcState(targetOC.Address, eState.OnProgress);

                    //進捗状況を通知する (OC個別)
                    OnProgress(this, new ProgressEventArgs(iascStatus));

                    // Handlers are attached to each new process instance; forwarded progress
                    // events carry the process, not this object, as sender.
                    DoAction(ocInfo, iascStatus, () =>
                    {
                        lock (m_cancelLock)
                        {
                            if (m_isCanceled)
                            {
                                throw new UserCancelException();
                            }
                            //コマンド設定
                            m_iascMain = new IascSimpleProcess(m_mtNetLibrary, m_operationMonitorManager, settings, iascStatus);
                            m_iascMain.OnProgress += (object sender, ProgressEventArgs e) => OnProgress(sender, e);
                            m_iascMain.OnOperationMonitorStarted += OnOperationMonitorStarted;
                        }
                        
                        //処理実施
                        m_iascMain.Run(iascStatus.IASC_S_ResultDetail, ocInfo);
                        //結果を取得し、文字列にして、csv（txtですが）に書き出す
                        m_operationMonitorManager.OutputOperationMonitorCurrentData(m_mtNetLibrary, settings.SaveFolderPath, settings.OutputFileNameHeader + FacilityManager.GetString("StrIasSimpleOpeTxt") + targetOC.Address, Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor.OperationMonitorLibrary.eOutFileFlags.EvidenceAll);
                    }
                    );

                    //進捗状況を更新する(OC個別)
                    iascStatus.SetOcProgress(ocInfo.Address, 100);

                    //進捗状況を通知する(OC個別)
                    OnProgress(this, new ProgressEventArgs(iascStatus));

                    //チェック終了
                    processLog.OutputLog(FacilityManager.GetString("TargetOC") + targetOC.Address + FacilityManager.GetString("StrOutput"));
                }

                // Any OC in failure or error makes the whole run NG; otherwise it is OK.
                eState result = eState.Finished_OK;
                //Errorがあれば強制的にNGとする
                if (iascStatus.GetFailureOCs.Any() || iascStatus.GetErrorOCs.Any())
                {
                    result = eState.Finished_NG;
                }
                //進捗状況を更新する
                iascStatus.SetState(result);

                //進捗状況を通知する
                OnProgress(this, new ProgressEventArgs(iascStatus));
            }
            catch (UserCancelException)
            {
                // A cancel skips the final state update, so the status keeps its last values; the
                // finally still reports completion.
                processLog.OutputLog(FacilityManager.GetString("UserCancel_Output"));
            }
            finally
            {
                // Raised once on every path through the try: normal end, the error exit and
                // cancel. Any other exception propagates after this event.
                OnCompleted(this, new OnCompletedEventArgs(iascStatus));
            }
        }

        /// <summary>
        /// Runs one per-OC step and turns known exceptions into a per-OC state, so one bad OC does
        /// not end the loop.
        /// </summary>
        private void DoAction(OCInfo ocInfo, IascStatusInfo iascStatus, Action action)
        {
            try
            {
                action();
            }
            catch (NotTargetUnitException)
            {
                //目視点検対象外
                processLog.OutputLog(FacilityManager.GetString("TargetOC") + ocInfo.Address + FacilityManager.GetString("VisuallyOutOfTarget"));
                iascStatus.SetOcState(ocInfo.Address, eState.Disabled);
            }
            catch (FailureException)
            {
                //チェック失敗
                processLog.OutputLog(FacilityManager.GetString("ErrorTargetOC") + ocInfo.Address + FacilityManager.GetString("StrOutput"));
                iascStatus.SetOcState(ocInfo.Address, eState.Error);
            }
            catch (CommErrorException comEx)
            {
                // comEx.Address is the unit whose communication failed, which can differ from the
                // OC; both go into ErrorList.
                processLog.OutputLog(FacilityManager.GetString("ErrorTargetOC") + ocInfo.Address + FacilityManager.GetString("CommunicationError_Output") + comEx.Address);
                iascStatus.SetOcState(ocInfo.Address, eState.Error);
                iascStatus.ErrorList.Add(new ErrorInfo(ocInfo.Address, comEx.Address, eErrorCodes.CommunicationError));
            }
            catch (UserCancelException)
            {
                // Rethrown so a cancel leaves both loops; without this clause the general
                // Exception catch below would swallow it and processing would continue.
                throw;
            }
            catch (Exception ex)
            {
                processLog.OutputLog(FacilityManager.GetString("ErrorTargetOC") + ocInfo.Address + FacilityManager.GetString("Failure") + ex.ToString());
                iascStatus.SetOcState(ocInfo.Address, eState.Error);
            }
            finally
            {
                // Progress is raised after every outcome, including a cancel being rethrown.
                OnProgress(this, new ProgressEventArgs(iascStatus));
            }
        }

        /// <summary>
        /// テスト処理中断要求
        /// </summary>
        public void Abort()
        {
            // Sets the flag and aborts the current process under the lock; if no step is running,
            // the next DoAction throws UserCancelException at its lock check.
            lock (m_cancelLock)
            {
                m_isCanceled = true;

                if(m_iascMain != null)
                {
                    m_iascMain.Abort();
                }
            }
        }
        /// <summary>
        /// 対象OCであることを。
        /// </summary>
        public static bool IsTargetOc(int attrCode, int kisyuCode)
        {
            // Accepts an OC when either TestToolLibrary check matches the attribute and model
            // codes.
            return TestToolLibrary.IsR2OutdoorUnit(attrCode, kisyuCode) || TestToolLibrary.IsWR2OutdoorUnit(attrCode, kisyuCode);
        }

        public static bool IsTargetIndoorUnit(int attrCode)
        {
            // Only attribute code 128 qualifies.
            return attrCode == 128;
        }
    }
}
