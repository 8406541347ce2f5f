/*
 * Runs a cooling and/or heating trial drive on the target units and records the results as monitor
 * captures and a TSV of collected values. Run starts the operation monitor and calls prexec_2_1_1
 * once per enabled mode. prexec_2_1_1 sends On and mode commands to indoor units through
 * PopDriverCycleProcess while the monitor is paused. It then hooks the monitor cycle until
 * CheckCollectionValue sees item 89 above zero for every OC unit, and then waits out the
 * configured drive time. Abort talks to that loop through m_abortRequired and m_waitObj, and then
 * blocks on m_compeledObj until Run's finally block has switched the units off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using ProgressTimer = Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common.ProgressTimer;
using Microsoft.Win32;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    /// <summary>
    /// 運転・ﾃﾞﾝﾛの運転・データ収集を行うクラスです。
    /// </summary>
    public class DriveDataCollection
    {
        /// <summary>
        /// ﾛｸﾞ管理クラス
        /// </summary>
        protected ILogOutput processLog;

        /// <summary>ﾃｽﾄﾂｰﾙﾗｲﾌﾞﾗﾘ</summary>
        private TestToolLibrary m_testTool;

        /// <summary>動作確認モニタ操作クラス</summary>
        private OperationMonitorManager m_OpeMonMng;

        //進捗状態表示：状態更新
        private Action m_callProgressState = () => { };
        //進捗状態表示：状態MsgBox表示
        private Action<TestRunStatus> m_dispProgressMsgbox = _ => { };

        /// <summary>
        /// Both fields are assigned at the start of Run and read by prexec_2_1_1 and MonCapOut, so
        /// those helpers are only meaningful while Run is in progress.
        /// </summary>
        private TestRunStatus m_trStatus;
        private TestRunSettings m_currentSettings;

        //ﾏﾆｭｱﾙﾘｾｯﾄイベント：停止要求
        private bool m_abortRequired;

        /// <summary>途中終了Wait⇒Run用手動Wait</summary>
        protected ManualResetEvent m_waitObj = new ManualResetEvent(false);

        /// <summary>
        /// 処理完了⇒中断Check
        /// </summary>
        protected ManualResetEvent m_compeledObj = new ManualResetEvent(false);

        /// <summary>
        /// 運転・データ収集の際の、室内機側の動作ﾓｰﾄﾞ
        /// </summary>
        public enum DriveMode
        {
            /// <summary>
            /// 室内冷房運転
            /// </summary>
            Cool,

            /// <summary>
            /// 室内暖房運転
            /// </summary>
            Heat,
        }

        /// <summary>ﾃﾞｰﾀﾓﾆﾀ表示ﾌﾚｰﾑ表示要求ﾃﾞｨﾚｰｹﾞｰﾄ</summary>
        public delegate void ShowMonitorFormEventHandler(
            object sender, EventArgs e);

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        /// <param name="mtNetLibrary">ﾒﾝﾃﾂｰﾙﾗｲﾌﾞﾗﾘ</param>
        /// <param name="opeMonMng">動作確認モニタ操作クラス</param>
        public DriveDataCollection(MainteToolNetLibrary mtNetLibrary, OperationMonitorManager opeMonMng)
        {
            this.m_OpeMonMng = opeMonMng;

            // The test tool wraps the maintenance library; its MtNetLibrary property is what Run
            // later hands to the monitor lookup and output calls.
            this.m_testTool = new TestToolLibrary(mtNetLibrary);

            this.processLog = LogManager.GetLogOutputInstance(LogType.Process);
        }

        /// <summary>
        /// 強制終了送信
        /// </summary>
        public void Abort()
        {
            // The flag is set before the event, so a wait released by Set is followed by a
            // checkAbortion that sees the flag and throws.
            this.m_abortRequired = true;    //強制終了要求ﾌﾗｸﾞ設定
            this.m_waitObj.Set();   //一時中断中の場合は復帰させ、中断を行う
            // Blocks the caller until Run's finally block sets m_compeledObj, i.e. until the units
            // have been switched off and the monitor ended.
            this.m_compeledObj.WaitOne();
        }

        /// <summary>
        /// 停止要求Check（中断が必要な場合は、例外を送出する）
        /// </summary>
        protected virtual void checkAbortion()
        {
            // The thrown UserCancelException is caught in Run, which logs it and returns false.
            if (this.m_abortRequired)
            {
                // 停止要求がありました場合は、停止Errorを送出する。
                throw new UserCancelException();
            }
        }

        /// <summary>
        /// 試運転の運転/データ収集処理
        /// </summary>
        /// <param name="targetOcList">ﾃｽﾄﾗﾝの対象機器のリスト</param>
        /// <param name="settings">試運転の設定</param>
        /// <param name="status">試運転の実行状態</param>
        /// <param name="asyncObject"></param>
        /// <returns>試運転の実行結果</returns>
        public bool Run(IEnumerable<UnitAttribute> targetOcList,
            TestRunSettings settings, TestRunStatus status,
            AsyncManager asyncObject)
        {
            //対象機器がない場合は、即終了
            if (!targetOcList.Any())
            {
                // With no targets nothing is started and the call counts as success.
                processLog.OutputLog(new string('*', 100));
                processLog.OutputLog("対象機器が見つからなかったため、データ収集は行わない");
                return true;
            }

            // Reset before subscribing, so an Abort raised from here on waits for this run's
            // finally block.
            m_compeledObj.Reset();
            asyncObject.OnCanceled += this.Abort;
            // This check is outside the try block, so a cancellation already pending here
            // propagates out of Run as an exception instead of becoming false.
            checkAbortion();

            //データ収集時のタイムスタンプを格納するリスト
            List<DateTime> timestampDirve = new List<DateTime>();
            //状態取得対象機器リスト
            IEnumerable<UnitAttribute> inout = OperationMonitorManager.GetAllConnectedUnitAttributes(this.m_testTool.MtNetLibrary, targetOcList);

            // Any early return or exception still reaches the finally block, which stops the
            // monitor and turns every targeted indoor unit Off.
            try
            {
                //引数ｾｯﾄ
                this.m_currentSettings = settings;
                this.m_trStatus = status;
                // Replaces the initial no-op, so every later status change is pushed to the async
                // caller's progress display.
                this.m_dispProgressMsgbox = asyncObject.UpdateProgress;

                processLog.OutputLog(new string('*', 100));
                processLog.OutputLog("データ収集処理開始");
                //開始状態更新
                if (m_currentSettings.DdcSettings.DoesDriveCooling)
                {
                    // Only one mode is marked here: heating is marked in progress whenever cooling
                    // is disabled, even if heating is disabled too.
                    m_trStatus.DdcStatusCool.SetState(TestRunStatus.eState.OnProgress);
                    m_trStatus.CurrentProcess = eTestProcessDetail.DriveDataCollection_Cool;
                }
                else
                {
                    m_trStatus.DdcStatusHeat.SetState(TestRunStatus.eState.OnProgress);
                    m_trStatus.CurrentProcess = eTestProcessDetail.DriveDataCollection_Heat;
                }
                m_dispProgressMsgbox(m_trStatus);

                // MonitorFormが起動中ならここで閉じる
                if (!m_OpeMonMng.StartOperationMonitor(inout))
                {
                    // Returning here still runs the finally block, so units are set Off and
                    // m_compeledObj is signalled.
                    processLog.OutputLog("モニタフォームのクローズに失敗したため、試験を継続できません。");
                    return false;
                }
                checkAbortion();
                // MonitorForm表示Event発生
                m_OpeMonMng.ShowMonitorForm();
                processLog.OutputLog("画面初期化・監視画面表示のため30秒待機");

                //--------------------------
                //Ⅰ）冷房運転　※「試運転時間：冷房運転数値」が入っている場合 
                //--------------------------
                if (m_currentSettings.DdcSettings.DoesDriveCooling)
                {
                    //冷房運転開始
                    processLog.OutputLog("冷房試運転開始");
                    m_trStatus.CurrentProcess = eTestProcessDetail.DriveDataCollection_Cool;
                    // False means some OC unit never reached its collection value before the
                    // wake-up limit; a cancellation arrives as an exception instead.
                    bool ret = prexec_2_1_1(inout, DriveMode.Cool, m_currentSettings.DdcSettings.TimeCoolingDrive, m_trStatus.DdcStatusCool);
                    processLog.OutputLog("冷房試運転終了");

                    // A timestamp is recorded only for a successful mode. For example, failed
                    // cooling followed by successful heating leaves one entry for the TSV.
                    if (ret)
                    {
                        //運転終了時刻記録
                        timestampDirve.Add(DateTime.Now);
                        //冷房運転終了時点の画面ｷｬﾌﾟﾁｬ表示
                        MonCapOut(m_currentSettings.OutputFileNameHeader +
                            "_冷房運転終了時動作確認モニター表示時点.JPG");
                    }
                }

                //取り消しチェック
                checkAbortion();

                //--------------------------
                //Ⅱ）暖房運転 ※「試運転時間：暖房運転数値」が入っている場合 
                //--------------------------
                if (m_currentSettings.DdcSettings.DoesDriveHeating)
                {
                    //暖房運転開始
                    processLog.OutputLog("暖房試運転開始");
                    m_trStatus.CurrentProcess = eTestProcessDetail.DriveDataCollection_Heat;
                    // Same sequence as cooling, with the heating duration and heating status
                    // object.
                    bool ret = prexec_2_1_1(inout, DriveMode.Heat, m_currentSettings.DdcSettings.TimeHeatingDrive, m_trStatus.DdcStatusHeat);
                    processLog.OutputLog("暖房試運転終了");

                    if (ret)
                    {
                        //運転終了時刻記録
                        timestampDirve.Add(DateTime.Now);
                        //暖房運転終了時点の画面ｷｬﾌﾟﾁｬ表示
                        MonCapOut(m_currentSettings.OutputFileNameHeader +
                            "_暖房運転終了時動作確認モニター表示時点.JPG");
                    }
                }
            }
            catch (UserCancelException)
            {
                processLog.OutputLog("ユーザー中断要求");
                return false;
            }
            catch (Exception ex)
            {
                processLog.OutputLog("試運転処理失敗しました" + ex.ToString());
                return false;
            }
            finally
            {
                m_OpeMonMng.EndOperationMonitor();
                processLog.OutputLog("動作確認モニタ停止終了");
                // Uses the same IsTargetIndoorUnit filter that prexec_2_1_1 uses to pick which
                // units get the On command.
                foreach (UnitAttribute oc in inout.Where(ocInfo => TestToolLibrary.IsTargetIndoorUnit(ocInfo.AttributeCode)))
                {
                    m_testTool.SetDriveState(oc.Address, eDriveState.Off);
                    processLog.OutputLog("アドレス " + oc.Address + " 動作状態を「停止」に変更しました");
                }
                // Unsubscribed here so a later cancel of the async object no longer calls Abort
                // for this run.
                asyncObject.OnCanceled -= this.Abort;
                this.m_compeledObj.Set();
            }

            // Runs after the monitor has been ended and only when the try block did not return;
            // output failures are logged but Run still returns true.
            try
            {
                //画面ｷｬﾌﾟﾁｬ出力
                m_OpeMonMng.OutputOperationMonitorCurrentData(
                    this.m_testTool.MtNetLibrary,
                    settings.OutputFolderPath,
                    this.m_currentSettings.OutputFileNameHeader + "_試運転終了時動作確認モニタ表示時点.JPG",
                    OperationMonitorManager.eOutFileFlags.All);

                //データ収集値出力
                m_OpeMonMng.OutputTSV(
                    this.m_testTool.MtNetLibrary,
                    inout.Select(oc => oc.Address),
                    timestampDirve,
                    settings.OutputFolderPath,
                    this.m_currentSettings.OutputFileNameHeader + "_データ収集値.tsv");
            }
            catch (Exception ex)
            {
                processLog.OutputLog("試運転で処理失敗しました " + ex.ToString());
            }

            processLog.OutputLog("データ収集処理完了");

            return true;
        }



        /// <summary>
        /// 動作確認モニタ画面をｷｬﾌﾟﾁｬして、指定されたﾌｧｲﾙ名で保存する
        /// </summary>
        /// <param name="filename">保存ﾌｧｲﾙ名</param>
        private void MonCapOut(string filename)
        {

            //データ出力設定
            try
            {
                // Failures are swallowed so a missing capture never interrupts the drive sequence
                // that calls this.
                m_OpeMonMng.SaveOperationMonitorCapture(
                    m_currentSettings.OutputFolderPath,
                    filename);
            }
            catch (Exception ex)
            {
                processLog.OutputLog("動作確認モニタ表示画面ｷｬﾌﾟﾁｬｲﾒｰｼﾞの保存に失敗しました " + ex.ToString());
            }
        }

        /// <summary>[F1.2] 試運転指定条件設定
        /// </summary>
        private bool prexec_2_1_1(
            IEnumerable<UnitAttribute> inout, DriveMode mode, TimeSpan forTime,
            TestRunStatus.DdcStatusInfo statusDdc  // 進捗状態取得用のParamater追加
            )
        {
            //進捗状態初期化
            statusDdc.SetState(TestRunStatus.eState.OnProgress);
            m_dispProgressMsgbox(m_trStatus);
            // Select is deferred, so TargetAddress re-reads inout whenever it is enumerated.
            statusDdc.TargetAddress = inout.Select(inou => inou.Address);   //進捗のための対象機器

            // Commands go only to indoor units, but completion is judged on OC units (next line);
            // both queries are deferred and re-evaluated on each use.
            var inoutAdrs = inout.Where(inou => TestToolLibrary.IsTargetIndoorUnit(inou.AttributeCode)).Select(inou => inou.Address);
            var ocAdrs = inout.Where(inou => inou is UnitAttributeOC).Select(oc => oc.Address);

            // 空調機設定
            try
            {
                // The monitor is paused while commands are sent and resumed in finally, even if
                // sending throws.
                m_OpeMonMng.PauseOperationMonitor(this);
                PopDriverCycleProcess(inoutAdrs, mode);
            }
            finally
            {
                m_OpeMonMng.ResumeOperationMonitor(this);
            }

            // 結果ﾁｪｯｸ
            processLog.OutputLog("運転・ﾃﾞﾝﾛ準備完了のためLimitTime_WaitStateChange秒待機");

            //送信するアドレスを巡回するクラス
            SendAddressManager sendUnitManager = new SendAddressManager(inoutAdrs, TestToolParameter.DriveDataCollection_OperationIcNum_1Cycle);
            
            processLog.OutputLog("運転・ﾃﾞﾝﾛ準備完了のためLimitTime_WaitStateChange秒待機");

            // Assigned through the out parameter inside the lambda and again at the final check,
            // so its value after the wait comes from that check.
            IEnumerable<int> notCompletedOcAddresses;
            // Each monitor cycle either signals m_waitObj once every OC unit reports a value, or
            // resends On/mode to the next batch from sendUnitManager.
            m_OpeMonMng.ReplaceMoniorCycleCallback(() =>
            {
                if (CheckCollectionValue(ocAdrs, out notCompletedOcAddresses))
                {
                    m_waitObj.Set();
                    return;
                }

                try
                {
                    m_OpeMonMng.PauseOperationMonitor(this);
                    PopDriverCycleProcess(sendUnitManager.GetNextItems(), mode);
                }
                finally
                {
                    m_OpeMonMng.ResumeOperationMonitor(this);
                }
            });

            bool ret;

            // LimitTime_WakeupOC is in seconds. The wait returns true when the callback signals
            // completion or when Abort sets the event.
            ret = this.m_waitObj.WaitOne(TestToolParameter.LimitTime_WakeupOC * 1000);
            // Reset so the drive-time wait below does not return at once.
            this.m_waitObj.Reset();
            // The callback is removed before the final check, so it no longer changes
            // notCompletedOcAddresses.
            m_OpeMonMng.ReplaceMoniorCycleCallback(null);

            // Re-checked because values may have arrived after the last callback. A timeout where
            // this finds every unit complete still counts as success.
            CheckCollectionValue(ocAdrs, out notCompletedOcAddresses);

            // An Abort makes ret true, so it skips this branch and is turned into an exception by
            // the checkAbortion below.
            if (!ret && notCompletedOcAddresses.Any())
            {
                this.processLog.OutputLog(
                    "試運転対象のうち、収集指定値に到達できなかったアドレスが存在する。：" +
                    string.Join(", ", notCompletedOcAddresses.Select(adr => adr.ToString()).ToArray() ));

                // 進捗状態更新
                statusDdc.SetState(TestRunStatus.eState.Finished_NG);
                // The NG state is shown before returning false, and Run then moves on to the next
                // mode.
                m_dispProgressMsgbox(m_trStatus);
                return false;
            }

            checkAbortion();

            //冷房・暖房開始時刻
            processLog.OutputLog("運転開始のため、時刻を記載");

            //状態ﾀｲﾏｰ
            using (ProgressTimer checkDriveTimer = new ProgressTimer(new Action<TimeSpan, TimeSpan>((total, elapsed) => {
                // The timer's first argument is added to the status object on each tick, and the
                // display is refreshed.
                statusDdc.AddElapsed(total);
                m_dispProgressMsgbox(m_trStatus);
            })))
            {

                // During the drive time the callback only keeps resending commands.
                // sendUnitManager is the one created above, so the rotation carries on from where
                // the wake-up phase left off.
                m_OpeMonMng.ReplaceMoniorCycleCallback(() =>
                {
                    try
                    {
                        m_OpeMonMng.PauseOperationMonitor(this);
                        PopDriverCycleProcess(sendUnitManager.GetNextItems(), mode);
                    }
                    finally
                    {
                        m_OpeMonMng.ResumeOperationMonitor(this);
                    }
                });

                processLog.OutputLog("累計経過待ち：" + forTime.TotalMilliseconds);
                // The result is ignored: the wait ends after the drive time or early on Abort, and
                // in either case checkAbortion decides whether to throw.
                this.m_waitObj.WaitOne((int)forTime.TotalMilliseconds);

                // The callback is cleared before the timer is disposed at the end of the using
                // block.
                m_OpeMonMng.ReplaceMoniorCycleCallback(null);

                checkAbortion();

                processLog.OutputLog("累計経過完了");

                // The status reaches Finished_OK only after the full drive time has passed without
                // a cancellation.
                statusDdc.SetState(TestRunStatus.eState.Finished_OK);
                m_dispProgressMsgbox(m_trStatus);
                return true;
            }
        }

        /// <summary>
        /// 指定されたアドレスの機器に運転状態と運転ﾓｰﾄﾞを設定する
        /// </summary>
        /// <param name="adrs">送信対象のアドレス</param>
        /// <param name="mode">運転ﾓｰﾄﾞ</param>
        private void PopDriverCycleProcess(IEnumerable<int> adrs, DriveMode mode)
        {
            // Maps this class's mode to the library's mode.
            eDriveMode driveMode = mode == DriveMode.Cool ? eDriveMode.Cool : eDriveMode.Heat;
            foreach (int adr in adrs)
            {
                // Each address is switched On first and then given its mode.
                m_testTool.SetDriveState(adr, eDriveState.On);
                m_testTool.SetDriveMode(adr, driveMode);
            }
        }

        /// <summary>
        /// 動作確認モニタの収集値が、全対象アドレスで0より大きくなったか確認する
        /// </summary>
        /// <param name="ocAdrs">確認対象のアドレス</param>
        /// <param name="notCompletedOcAddresses">収集値に到達していないアドレス</param>
        /// <returns>全アドレスが到達済みならtrue</returns>
        private bool CheckCollectionValue(IEnumerable<int> ocAdrs, out IEnumerable<int> notCompletedOcAddresses)
        {
            List<int> notCompleted = new List<int>();
            List<MaintenanceToolNet.Forms.OperationMonitor.MonitorDispModel> models = m_OpeMonMng.GetMonitorDispModels();
            foreach (int ocAdr in ocAdrs)
            {
                // Searches every display model for the row with this address and item number 89,
                // and takes the first match.
                MaintenanceToolNet.Forms.OperationMonitor.GridDispInfo info = models
                    .SelectMany(model => model.Info.Where(item => item.Adr == ocAdr))
                    .FirstOrDefault(item => item.ItemNo == 89);
                // A missing row (null info) or a value that is not an integer is caught below and
                // leaves 0, so the unit counts as not completed.
                int value = 0;
                try
                {
                    value = int.Parse(info.Value);
                }
                catch
                {
                }
                if (value <= 0)
                {
                    notCompleted.Add(ocAdr);
                }
            }
            notCompletedOcAddresses = notCompleted;
            // An empty address list yields true, so with no OC units the wake-up wait ends on the
            // first monitor cycle.
            return !notCompleted.Any();
        }

        /// <summary>
        /// 送信するアドレスを順番に取り出すクラス
        /// </summary>
        private class SendAddressManager
        {
            /// <summary>送信対象のアドレス配列を取得します。</summary>
            public IEnumerable<int> TargetAdrs { get; private set; }
            /// <summary>１周に最低１回以上送信するアドレス数を取得／設定します。</summary>
            public int SendNumPerCycle { get; set; }

            /// <summary>
            /// ﾌﾚｰﾑ内ﾌﾝｱﾄﾞﾚｽｲﾃﾚｰﾀ
            /// </summary>
            private IEnumerator<int> m_itemtarFrameFanAdr;

            /// <summary>
            /// Rotates through the addresses, handing out a fixed-size batch per monitor cycle.
            /// </summary>
            public SendAddressManager(IEnumerable<int> adrs, int sendNumPerCycle)
            {
                // Copying to a list evaluates the deferred query once, so the rotation works over
                // a fixed set.
                TargetAdrs = new List<int>(adrs);
                SendNumPerCycle = sendNumPerCycle;

                // The list enumerator is stored through the interface, so its position is kept
                // between calls to GetNextItems.
                this.m_itemtarFrameFanAdr = TargetAdrs.GetEnumerator();
                Reset();
            }

            public void Reset()
            {
                this.m_itemtarFrameFanAdr.Reset();
                // Moves to the first element, so Current is valid before the first GetNextItems
                // call.
                this.m_itemtarFrameFanAdr.MoveNext();
            }

            /// <summary>
            /// 次回送信するアドレスを取得します。
            /// </summary>
            /// <returns>次回送信するアドレス</returns>
            public IEnumerable<int> GetNextItems()
            {
                // 1回のパラメータ数取得
                int sendCount = Math.Min(SendNumPerCycle, TargetAdrs.Count());
                // 容量確保
                List<int> ret = new List<int>(sendCount);
                // 指定個数に為るまで1づつ加算
                while (ret.Count < sendCount)
                {
                    // Wraps to the start when the end is passed. For addresses 1,2,3 with a batch
                    // of 2, successive calls return [1,2], [3,1] and [2,3].
                    ret.Add(this.m_itemtarFrameFanAdr.Current);
                    if (!this.m_itemtarFrameFanAdr.MoveNext())
                    {
                        Reset();
                    }
                }
                // Returns an empty list when there are no addresses or the batch size is zero or
                // negative.
                return ret;
            }
        }
    }
}
