/*
 * Shows transfer progress with a status message, a progress bar and one button whose caption
 * depends on state. In the running state, which the constructor sets, the button shows the abort
 * caption. In that state a FormClosing handler cancels every close and raises OnCancelRequest the
 * first time. ShowCompleted, ShowCanceled, ShowFailed and Abort detach that handler so the form
 * can close. UI changes go through a private Invoke overload that marshals to the UI thread when
 * called from another thread.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen.Forms
{
    public class UploadingForm : AbstractForm
    {
        /// <summary>転送キャンセルが要求されたときに呼び出されます。</summary>
        public event Action OnCancelRequest;

        /// <summary>リトライ回数上限時のマシンエラーを取得します。
        /// 取得時には nullをチェックしてください。
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>デフォルトコンストラクタです。</summary>
        public UploadingForm()
        {
            InitializeComponent();
            // Starting in the running state means the form cannot be closed until a final status
            // method or Abort is called.
            ShowUploading();
        }

        /// <summary>フォームを閉じます。内部ダイアログ結果は Abort です。</summary>
        /// <param name="ex">指定された場合、Exception プロパティに設定されます。</param>
        public void Abort(Exception ex = null)
        {
            Exception = ex;

            // The closing handler is detached first; otherwise Close would be cancelled and
            // treated as a cancel request.
            SetCloseButtonEnable(true);
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            Close();
        }

        /// <summary>プログレスバーの値を更新します。</summary>
        /// <param name="current">完了した転送数を設定します。</param>
        /// <param name="all">全転送数を設定します。</param>
        public void UpdateProgressBar(int current, int all)
        {
            var val = 0;
            if (all != 0)
            {
                // E.g. current 3 of all 8 gives 37.5, truncated to 37, then clamped to the bar's
                // Minimum to Maximum range. When all is 0, the value stays 0.
                val = (int)(current * 100.0 / all);
                val = Math.Max(progressBar1.Minimum, val);
                val = Math.Min(progressBar1.Maximum, val);
            }
            Invoke(() => progressBar1.Value = val);
        }

        /// <summary>「通常状態」のメッセージを表示します。</summary>
        public void ShowUploading()
        {
            SetMessage(Resources_ja.FStatus_Running);
            SetCloseButtonEnable(false);
        }

        /// <summary>「完了」のメッセージを表示します。</summary>
        public void ShowCompleted()
        {
            SetMessage(Resources_ja.FStatus_Completed);
            SetCloseButtonEnable(true);
        }

        /// <summary>「キャンセル」のメッセージを表示します。</summary>
        public void ShowCanceled()
        {
            SetMessage(Resources_ja.FStatus_Canceled);
            SetCloseButtonEnable(true);
        }

        /// <summary>「失敗」のメッセージを表示します。</summary>
        public void ShowFailed()
        {
            SetMessage(Resources_ja.FStatus_Failed);
            SetCloseButtonEnable(true);
        }

        /// <summary>メッセージをセットします。</summary>
        private void SetMessage(string msg)
        {
            Invoke(() => messageLabel.Text = msg);
        }

        /// <summary>Invoke が必要であれば呼び出して実行します。</summary>
        private void Invoke(Action action)
        {
            if (InvokeRequired)
            {
                // The Delegate cast selects Control.Invoke rather than this overload, which would
                // otherwise call itself.
                Invoke((Delegate)action);
                return;
            }
            action();
        }

        /// <summary>閉じるボタンを有効化、又は無効化します。</summary>
        private void SetCloseButtonEnable(bool canClose)
        {
            Invoke(() =>
            {
                // Removing the handler first keeps it attached at most once, however often the
                // running state is set.
                FormClosing -= UploadingForm_FormClosing;
                if (canClose)
                {
                    closeButton.Text = Resources_ja.FCaption_Close;
                }
                else
                {
                    closeButton.Text = Resources_ja.FCaption_Abort;
                    FormClosing += UploadingForm_FormClosing;
                }
            });
        }

        /// <summary>このフォームが閉じようとしているときに呼び出されます。</summary>
        private void UploadingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While this handler is attached every close is refused; only the first attempt raises
            // OnCancelRequest, and later ones do nothing.
            e.Cancel = true;

            if (canceled) { return; }

            OnCancelRequest();
            canceled = true;
        }

        /// <summary>閉じるボタンクリック時に呼び出されます。</summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 自動生成コード

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定
        /// します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadingForm));
            this.closeButton = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.messageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // messageLabel
            // 
            resources.ApplyResources(this.messageLabel, "messageLabel");
            this.messageLabel.Name = "messageLabel";
            // 
            // UploadingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "UploadingForm";
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Set after the first cancel request and never cleared, so OnCancelRequest is raised at
        /// most once.
        /// </summary>
        private bool canceled;
        private System.ComponentModel.IContainer components;
        private Button closeButton;
        private ProgressBar progressBar1;
        private Label messageLabel;

    }
}
