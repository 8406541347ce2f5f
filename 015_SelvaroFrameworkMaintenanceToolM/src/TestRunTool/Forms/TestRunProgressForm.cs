/*
 * Runs a job on a background thread and shows its progress in this dialog. RunAsync creates an
 * AsyncManager, routes its OnProgress to UpdateProgress and starts a BackgroundWorker that passes
 * the manager to the Function event. UpdateProgress moves each status onto the UI thread and
 * handles it by type: identify-monitor statuses drive only the total bar, while test-run statuses
 * set the caption, create or refresh one progress row for each enabled sub-item, and average the
 * rows' values into the total bar. Closing always passes through FormClosing, which asks
 * OnCanceled handlers for confirmation and, if a run was started, cancels the manager and keeps
 * pumping messages until that call returns. The _closing flag marks closes that skip that
 * confirmation: a forced close or a finished run.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Language;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms
{
    /// <summary>
    /// プログレス表示を行うフォーム
    /// </summary>
    internal partial class TestRunProgressForm : AbstractTestrunForm
    {
        /// <summary>
        /// バックグラウンドで実行される処理
        /// </summary>
        public event Action<AsyncManager> Function = delegate { };

        /// <summary>
        /// 中止しようとしたときのイベント
        /// </summary>
        public event Action<CancelEventArgs> OnCanceled = delegate { };

        /// <summary>
        /// 言語リソースのキー
        /// </summary>
        private readonly string _propertyCollection_GutoLangKey = nameof(TestRunProgressForm);

        /// <summary>
        /// 強制的に閉じようとしているかどうか
        /// </summary>
        private bool _closing = false;

        /// <summary>
        /// 非同期処理の管理モジュール
        /// </summary>
        private AsyncManager _manager;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TestRunProgressForm()
        {
            this.InitializeComponent();
            LanguageManager.Apply(this, _propertyCollection_GutoLangKey);
            // The caption is cleared after the language resources are applied, so the designer
            // placeholder text is not shown before the first progress update arrives.
            this.label_FunctionName.Text = "";
        }

        /// <summary>
        /// フォームが閉じられようとしたときの処理
        /// </summary>
        private void TestRunProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set only by ForceClose and by a completed run, which means the work is finished and
            // no confirmation or cancel is needed.
            if (_closing) { return; }

            // 他の呼び出し元のために中止確認イベントを出しておく
            var eventArgs = new CancelEventArgs();
            // Handlers can set Cancel to keep the form open or can call ForceClose. The empty
            // default delegate means Invoke works even when nobody has subscribed.
            this.OnCanceled.Invoke(eventArgs);

            // イベントハンドラで強制的にフォームを閉じたかも
            if (_closing) { return; }

            // 中止の確認がだめだったらクローズを中止する
            if (eventArgs.Cancel == true)
            {
                // Cancelling the FormClosingEventArgs keeps the dialog open, and the running job
                // is left untouched.
                e.Cancel = true;
                return;
            }

            // 非同期タスクが残っている場合はキャンセルして待つ
            if (_manager != null)
            {
                // finished is written on the cancel worker's thread and polled on the UI thread
                // below.
                bool finished = false;
                // CancelAsync runs on a separate worker so the UI thread stays free to process
                // messages, including the Invoke calls that UpdateProgress and ForceClose make
                // from the job thread.
                var cancelWorker = new BackgroundWorker();
                cancelWorker.DoWork += (_, _e) =>
                {
                    _manager.CancelAsync();
                    finished = true;
                };
                cancelWorker.RunWorkerAsync();

                // Application.DoEvents below lets clicks through, so the button is disabled to
                // stop a second close from re-entering this handler while the wait is in progress.
                this.button_Cancel.Enabled = false;

                // The loop polls every 100 ms until CancelAsync has returned. The close then goes
                // ahead because e.Cancel stays false.
                while (finished == false)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// コントロールの配置レイアウトが変わったときの処理
        /// </summary>
        private void flpProgress_Layout(object sender, LayoutEventArgs e)
        {
            // Resizing happens only while the form is visible, so layout passes during
            // InitializeComponent keep the designer size. For example, if a new 30 px row raises
            // the preferred height by 30, sizeDiff is (0, 30) and the form grows by 30. The panels
            // are anchored on all four sides, so they grow by the same amount.
            if (this.Visible == true)
            {
                // フォームの大きさを変える
                var sizeDiff = this.flowLayout_Main.PreferredSize - this.flowLayout_Main.Size;
                this.Size = this.Size + sizeDiff;
            }
        }

        /// <summary>
        /// キャンセルボタンを押したときの処理
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form ends the dialog and raises FormClosing,
            // where the OnCanceled confirmation can still veto the close.
            this.DialogResult = DialogResult.Cancel;
            // Mono raises FormClosing (the cancel question) in the DialogResult setter and, on No,
            // sets DialogResult back to None: Close would ask again.
            if (this.DialogResult == DialogResult.None) { return; }
            // Close also raises FormClosing, so the confirmation and cancel-wait logic applies
            // here too.
            this.Close();
        }

        /// <summary>
        /// 強制的にフォームを閉じる
        /// </summary>
        public void ForceClose()
        {
            // This can be called from any thread. _closing is set inside the UI-thread delegate
            // before Close, so FormClosing returns at once without asking. Exceptions are
            // swallowed, for example when the handle no longer exists.
            try { this.Invoke(new MethodInvoker(delegate { this._closing = true; Close(); })); }
            catch { /* すでにフォームが破棄されている場合を考慮 */ }
        }

        /// <summary>
        /// 非同期実行する
        /// </summary>
        public void RunAsync()
        {
            // キャンセルされたかどうか
            ManualResetEvent mreCancel = new ManualResetEvent(false);

            // 非同期処理の管理モジュールを作成する
            this._manager = new AsyncManager();
            // Status reports arrive on the job's thread; UpdateProgress marshals them to the UI
            // thread.
            this._manager.OnProgress += (status) => { UpdateProgress(status); };
            this._manager.OnCanceled += () =>
            {
                // Blocks the thread that raised the manager's OnCanceled for at most 10,000 ms,
                // waiting for the job to signal that Function has returned. After the timeout it
                // returns anyway.
                mreCancel.WaitOne(10000);
            };
            var worker = new BackgroundWorker()
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true,
            };
            // DoWork runs on a thread-pool thread, which does not inherit the UI thread's culture,
            // so it is copied explicitly.
            worker.DoWork += (_, __) =>
            {
                // メインスレッドと同じカルチャで実行する
                Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
                Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

                // 非同期メソッドを呼び出す
                this.Function.Invoke(this._manager);
                // The signal is given only after Function returns, which releases a pending wait
                // in the OnCanceled handler.
                mreCancel.Set();
            };
            // When RunAsync is called on the UI thread, BackgroundWorker raises this completion
            // handler back on that thread.
            worker.RunWorkerCompleted += (_, __) =>
            {
                // A cancelled run is closed by the FormClosing path that requested the cancel, so
                // this handler does not close the form a second time.
                if (this._manager.CancellationPending == true) { return; }

                // OK is set before closing so the caller can tell a completed run from a cancelled
                // one. _closing is set first: Mono raises FormClosing inside the DialogResult
                // setter, which would otherwise ask the cancel question of a finished run.
                this._closing = true;
                DialogResult = DialogResult.OK;
                // Invoke inside ForceClose runs the close directly when it is already on the UI
                // thread.
                ForceClose();
            };

            // 非同期タスクを実行する
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// プログレスの更新
        /// </summary>
        public void UpdateProgress(IStatus status)
        {
            // Invoke blocks the reporting thread until the UI has applied the update, so updates
            // are applied in order. Any exception, including one thrown inside the update, is
            // swallowed and that update is dropped.
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // The identify type is checked first, so a status that is both types takes
                    // this path. A status of any other type is ignored.
                    if ((status is IdentifyMonitorStatus) == true)
                    {
                        // 端子台照合試験の進捗表示
                        this.UpdateProgress((IdentifyMonitorStatus)status);
                        return;
                    }
                    if ((status is TestRunStatus) == true)
                    {
                        // 通常運転試験の進捗表示
                        this.UpdateProgress((TestRunStatus)status);
                        return;
                    }
                }));
            }
            catch { /* すでにフォームが破棄されている場合を考慮 */ }
        }

        /// <summary>
        /// 端子台照合試験の進捗表示
        /// </summary>
        private void UpdateProgress(IdentifyMonitorStatus status)
        {
            //--------------------
            // 全体部分（Texts.ReportForm_TestState_150) のプログレスバー更新

            this.label_FunctionName.Text = LanguageManager.Get(_propertyCollection_GutoLangKey, nameof(Texts.ReportForm_TestState_150)).Text;

            // 全体部分
            this.progressBar_TotalProgress.Value = Math.Min((int)status.Progress, this.progressBar_TotalProgress.Maximum);
            // The value above is truncated to an integer and capped at Maximum: 99.9 shows 99, and
            // 130 shows Maximum. A negative value makes the setter throw, and the catch in the
            // public UpdateProgress absorbs that.
            return;
        }

        /// <summary>
        /// 通常試験の進捗表示
        /// </summary>
        private void UpdateProgress(TestRunStatus status)
        {
            // 全体部分
            var langKey = UnitProcessNameToLangKey(status.CurrentProcess);

            var text = LanguageManager.Get(_propertyCollection_GutoLangKey, langKey).Text;
            // With an OC present, the process text, plus any group suffix, becomes an argument of
            // the OC template, which produces the final caption.
            if (status.CurrentOC != null)
            {
                if (status.CurrentGroup != null)
                {
                    // A group of 0 shows Usr1.ComMains instead of a number. Group 3, for example,
                    // passes "3" to the group template.
                    text += LanguageManager.Get(_propertyCollection_GutoLangKey, nameof(Texts.TestRunForm_Progress_Group), (status.CurrentGroup == null || status.CurrentGroup == 0) ? Usr1.ComMains : status.CurrentGroup.ToString()).Text;
                }
                text = LanguageManager.Get(_propertyCollection_GutoLangKey, nameof(Texts.TestRunForm_Progress_OC), status.CurrentOC.Value, text).Text;
            }
            this.label_FunctionName.Text = text;

            // 内部運転部分
            var control_Control_InternalProgress = new List<int>();
            // Sub-items are handled in a fixed order: FWC, IASC, DDC cool, then DDC heat. Disabled
            // ones are skipped, but a row created on an earlier update stays in the panel.
            if (status.FwcStatus.Enable == true)
            {
                var control = DisplayOrCreateItem("control_FWC", status.FwcStatus, this.GetFWCName);
                control_Control_InternalProgress.Add(control.ProgressValue);
            }
            if (status.IascStatus.Enable == true)
            {
                var control = DisplayOrCreateItem("control_IASC", status.IascStatus, this.GetIASCName);
                control_Control_InternalProgress.Add(control.ProgressValue);
            }
            if (status.DdcStatusCool.Enable == true)
            {
                var control = DisplayOrCreateItem("control_DDC_Cool", status.DdcStatusCool, this.GetDDCCoolName);
                control_Control_InternalProgress.Add(control.ProgressValue);
            }
            if (status.DdcStatusHeat.Enable == true)
            {
                var control = DisplayOrCreateItem("control_DDC_Heat", status.DdcStatusHeat, this.GetDDCHeatName);
                control_Control_InternalProgress.Add(control.ProgressValue);
            }

            // 進捗表示コントロールが2つのときは最後のコントロールの進捗を隠す
            if (this.flowLayout_Main.Controls.OfType<ProgressInformationControl>().Count() == 2)
            {
                // The count includes the hidden designer template x_ProgressInformationControl, so
                // 2 means exactly one created row. That row is the last one added, and its own
                // progress is hidden.
                this.flowLayout_Main.Controls.OfType<ProgressInformationControl>().Last().HideProgress();
            }

            //--------------------
            // 全体部分（Texts.ReportForm_TestState_100 or 200) のプログレスバー更新

            // 内部運転部分のプログレスを足してその個数で割ったものが全体部分のプログレスバーの値
            if (control_Control_InternalProgress.Any() == true)
            {
                // The cast to double keeps the fraction until the later integer cast. Rows at 40
                // and 71 give 111 / 2 = 55.5, which shows as 55.
                var totalProgress = (double)control_Control_InternalProgress.Aggregate((i, j) => i + j) / control_Control_InternalProgress.Count;

                // 表示値を設定する
                this.progressBar_TotalProgress.Value = Math.Min((int)totalProgress, this.progressBar_TotalProgress.Maximum);
            }
            return;
        }

        /// <summary>
        /// 既にコントロールが作成されていればその参照を返し、未作成なら新規作成して参照を返す
        /// </summary>
        private ProgressInformationControl DisplayOrCreateItem(string controlName, TestRunStatus.Status status, Func<string> functionName)
        {
            // Find searches nested controls by the Name set in CreateControl, so each sub-item
            // reuses the row made on its first update.
            var control = this.flowLayout_Main.Controls.Find(controlName, true).OfType<ProgressInformationControl>().FirstOrDefault();

            // 作成されてなかったら新規で作成する。最初の１回だけ通る
            if (control == null)
            {
                var function_name = functionName.Invoke();
                // The remaining-time text is built only here, so it keeps the required time known
                // when the row was first created.
                control = CreateControl(controlName, function_name, status.RequiredTime.GetCeilingTotalMinutes());
            }

            // 状態によって表示を変える必要があるものを更新する
            control.State = ConvertTestStateToControlState(status);
            control.ProgressValue = status.Progress;
            // Only statuses that implement IStatusPerOC supply failure addresses. For other
            // statuses the row keeps its previous list.
            if (status is TestRunStatus.IStatusPerOC status_PerOC)
            {
                control.NgAddressList = status_PerOC.GetFailureOCs;
            }

            return control;
        }

        /// <summary>
        /// 制御拠点ごとの制御項目を表すコントロールを作成する
        /// </summary>
        /// <param name="name">コントロール名</param>
        /// <param name="function_name">内部運転名</param>
        /// <param name="requried_time">所要時間(分で切り上げの値)</param>
        /// <returns>コントロールのインスタンス</returns>
        private ProgressInformationControl CreateControl(string name, string function_name, double requried_time)
        {
            //「内部運転名...（あとxx分）」
            string text = LanguageManager.Get(_propertyCollection_GutoLangKey, nameof(Texts.TestRunForm_Progress_WhileRunning)).Text;
            var progress_Text = function_name;
            try
            {
                // With a template containing {0} and a required time of 3, the 3 replaces {0}. If
                // the template is not a valid format string, string.Format throws and the raw
                // template text is appended instead.
                progress_Text += string.Format(text, requried_time);
            }
            catch { progress_Text += text; }

            var control = new ProgressInformationControl(
                progress_Text,
                LanguageManager.Get(_propertyCollection_GutoLangKey, nameof(Texts.TestRunForm_Progress_WaitingForTestStart)).Text,
                LanguageManager.Get(_propertyCollection_GutoLangKey, nameof(Texts.TestRunForm_Progress_JustAMoment)).Text,
                LanguageManager.Get(_propertyCollection_GutoLangKey, nameof(Texts.TestRunForm_ProgressProcesses_ChTest_OK)).Text,
                LanguageManager.Get(_propertyCollection_GutoLangKey, nameof(Texts.AddressTest_ErrorOc)).Text)
            {
                // The name lets DisplayOrCreateItem find this row on later updates. Width and
                // margin are copied from the hidden designer template so every row lines up.
                Name = name,
                Width = this.x_ProgressInformationControl.Width,
                Margin = this.x_ProgressInformationControl.Margin,
            };
            // Adding the row to the flow panel raises its Layout event, and flpProgress_Layout
            // then enlarges the form.
            DisplayControl(control);

            return control;
        }

        /// <summary>
        /// 通常運転試験の工程を表示用の言語キーに変換する
        /// </summary>
        private string UnitProcessNameToLangKey(eTestProcessDetail unitProcessName)
        {
            // Any process not listed returns an empty key.
            switch (unitProcessName)
            {
                case eTestProcessDetail.FaultyWiringCheck:
                    // 結線不良チェック
                    return nameof(Texts.TestRunForm_TestName_BadWire_R);
                case eTestProcessDetail.IncorrectAddressCheck_Simple:
                    // 簡易アドレス間違い試験（応じるかどうかの判定）
                    return nameof(Texts.AddressMismatch_TestTitle);
                case eTestProcessDetail.IncorrectAddressCheck_4_1:
                    // 室内ユニットのHWアドレス取得[個別試験 4(1)]
                    return nameof(Texts.IndividualAddress_TestTitle_4_1);
                case eTestProcessDetail.IncorrectAddressCheck_4_2:
                    // 室内ユニットローカルチャンネルの参加台数確定 [個別試験 4(2)]
                    return nameof(Texts.IndividualAddress_TestTitle_4_2);
                case eTestProcessDetail.IncorrectAddressCheck_4_3:
                    // 室内ユニットローカルチャンネルのアドレス取得[個別試験 4(3)]
                    return nameof(Texts.IndividualAddress_TestTitle_4_3);
                case eTestProcessDetail.IncorrectAddressCheck_4_4:
                    // 室内ユニットの室外ユニット認識[個別試験 4(4)]
                    return nameof(Texts.IndividualAddress_TestTitle_4_4);
                case eTestProcessDetail.IncorrectAddressCheck_4_5:
                    // 管理用室内ユニットの情報取得 [個別試験 4(5)]
                    return nameof(Texts.IndividualAddress_TestTitle_4_5);
                case eTestProcessDetail.IncorrectAddressCheck_4_6:
                    // 室内ユニットメインチャンネルのアドレス取得[個別試験 4(6)]
                    return nameof(Texts.IndividualAddress_TestTitle_4_6);
                case eTestProcessDetail.IncorrectAddressCheck_5_1:
                    // 室外ユニットのHWアドレス取得 [個別試験 5(1)]
                    return nameof(Texts.IndividualAddress_TestTitle_5_1);
                case eTestProcessDetail.IncorrectAddressCheck_5_2:
                    // 室外ユニットのローカルチャンネルアドレス取得 [個別試験 5(2)]
                    return nameof(Texts.IndividualAddress_TestTitle_5_2);
                case eTestProcessDetail.IncorrectAddressCheck_5_3:
                    // 室外ユニットの室内ユニット情報及び折返し回路有無取得[個別試験 5(3)]
                    return nameof(Texts.IndividualAddress_TestTitle_5_3);
                case eTestProcessDetail.IncorrectAddressCheck_6_1:
                    // 昇温折返し回路ありのとき運転データ設定操作[個別試験 6(1)]
                    return nameof(Texts.IndividualAddress_TestTitle_6_1);
                case eTestProcessDetail.IncorrectAddressCheck_6_2:
                    // 昇温折返し回路ありのとき検出対象監視[個別試験 6(2)]
                    return nameof(Texts.IndividualAddress_TestTitle_6_2);
                case eTestProcessDetail.IncorrectAddressCheck_7_1:
                    //　昇温折返し回路なしのとき運転データ設定操作[個別試験　7(1)]
                    return nameof(Texts.IndividualAddress_TestTitle_7_1);
                case eTestProcessDetail.IncorrectAddressCheck_7_2:
                    //　昇温折返し回路なしのとき検出対象監視[個別試験　7(2)]
                    return nameof(Texts.IndividualAddress_TestTitle_7_2);
                case eTestProcessDetail.IncorrectAddressCheck_8_1:
                    // 個別試験　8(1)
                    return nameof(Texts.IndividualAddress_TestTitle_8_1);
                case eTestProcessDetail.IncorrectAddressCheck_8_2:
                    // 個別試験　8(2)
                    return nameof(Texts.IndividualAddress_TestTitle_8_2);
                case eTestProcessDetail.DriveDataCollection_Cool:
                    // 試運転データ模範データ取得_冷房
                    return nameof(Texts.TestRunForm_ProgressProcesses_DriveDataCollection_Cool_Title);
                case eTestProcessDetail.DriveDataCollection_Heat:
                    // 試運転データ模範データ取得_暖房
                    return nameof(Texts.TestRunForm_ProgressProcesses_DriveDataCollection_Heat_Title);
            }
            return "";
        }

        /// <summary>
        /// コントロールをフォーム上に配置し、表示する
        /// </summary>
        private void DisplayControl(Control control)
        {
            // コントロールを表示する
            control.Visible = true;

            // flowLayoutPanelになければ追加する
            if (!this.flowLayout_Main.Controls.Contains(control))
            {
                // The Contains check stops a control that is already in the panel from being added
                // twice.
                this.flowLayout_Main.Controls.Add(control);
            }
        }

        /// <summary>
        /// TestRunStatus.eState to ProgressInformationControl.eState 状態 変換
        /// </summary>
        /// <remarks>TestRunStatus:通常運転試験で使う試験状態 to ProgressInformationControl:進捗表示サポート</remarks>
        private ProgressInformationControl.eState ConvertTestStateToControlState(TestRunStatus.Status status)
        {
            var testState = status.State;
            // Any state other than the three listed, such as one not yet started, is shown as
            // Waiting.
            switch (testState)
            {
                case TestRunStatus.eState.Finished_OK:
                    return ProgressInformationControl.eState.Finished_OK;
                case TestRunStatus.eState.Finished_NG:
                    return ProgressInformationControl.eState.Finished_NG;
                case TestRunStatus.eState.OnProgress:
                    return ProgressInformationControl.eState.Running;
                default:
                    return ProgressInformationControl.eState.Waiting;
            }
        }

#pragma warning disable IDE1006
        #region 制御単位処理の処理名リソース取得
        /// <summary>
        /// 結線不良チェック
        /// </summary>
        private string GetFWCName() => LanguageManager.Get(_propertyCollection_GutoLangKey, nameof(Texts.TestRunForm_ProgressProcesses_FWC)).Text;

        /// <summary>
        /// 異常潜時判定 室内
        /// </summary>
        private string GetIASCName() => LanguageManager.Get(_propertyCollection_GutoLangKey, nameof(Texts.TestRunForm_ProgressProcesses_IASC)).Text;

        /// <summary>
        /// DDC判定 冷房
        /// </summary>
        private string GetDDCCoolName() => LanguageManager.Get(_propertyCollection_GutoLangKey, nameof(Texts.TestRunForm_ProgressProcesses_DDC_Cool)).Text;

        /// <summary>
        /// DDC判定 暖房
        /// </summary>
        private string GetDDCHeatName() => LanguageManager.Get(_propertyCollection_GutoLangKey, nameof(Texts.TestRunForm_ProgressProcesses_DDC_Heat)).Text;
        #endregion 制御単位処理の処理名リソース取得
#pragma warning restore IDE1006
    }
}
