using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 圧縮機状態監視のコメント入力画面。コメントを付けて監視し、結果をDBへ格納する。
    /// </summary>
    internal class CompMonitorCommentForm : Form
    {
        /// <summary>監視用クラス</summary>
        private readonly AbstractCompMonitor compMonitor;

        private readonly TextBox commentTextBox = new TextBox { Width = 320 };
        private readonly Button startButton = new Button { Text = "Start", AutoSize = true };
        private readonly Button cancelButton = new Button { Text = "Cancel", AutoSize = true };
        private readonly Label statusLabel = new Label { AutoSize = true };
        private readonly BackgroundWorker monitorWorker = new BackgroundWorker();

        /// <summary>
        /// 監視する機器のアドレス。null のときは監視用クラスが選ぶ対象機器すべて
        /// </summary>
        internal int[] TargetAddress { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="compMonitor">監視用クラス</param>
        internal CompMonitorCommentForm(AbstractCompMonitor compMonitor)
        {
            this.compMonitor = compMonitor;
            this.Text = "Compressor monitor";
            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8) };
            var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            buttons.Controls.AddRange(new Control[] { this.startButton, this.cancelButton });
            panel.Controls.AddRange(new Control[] { new Label { Text = "Comment", AutoSize = true }, this.commentTextBox, this.statusLabel, buttons });
            this.Controls.Add(panel);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.AcceptButton = this.startButton;

            this.startButton.Click += this.StartButton_Click;
            this.cancelButton.Click += this.CancelButton_Click;
            this.monitorWorker.DoWork += this.MonitorWorker_DoWork;
            this.monitorWorker.RunWorkerCompleted += this.MonitorWorker_RunWorkerCompleted;
            this.FormClosing += (sender, e) => e.Cancel = this.monitorWorker.IsBusy;
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            this.startButton.Enabled = false;
            this.commentTextBox.Enabled = false;
            // While monitoring, Cancel only stops it, and only where the library allows it.
            this.cancelButton.Enabled = this.compMonitor.isWaitCancelEnable();
            this.statusLabel.Text = "Monitoring...";
            this.compMonitor.ClearCancelFlg();
            this.monitorWorker.RunWorkerAsync(this.commentTextBox.Text);
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (this.monitorWorker.IsBusy)
            {
                this.compMonitor.CancelSendMonitor();
                return;
            }
            this.DialogResult = DialogResult.Cancel;
        }

        private void MonitorWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string comment = (string)e.Argument;
            AbstractCompMonitorModel result = (this.TargetAddress == null)
                ? this.compMonitor.SendMonitor(comment)
                : this.compMonitor.SendMonitor(comment, this.TargetAddress);
            if (result.GetListCount() > 0)
            {
                this.compMonitor.StoreDataBase(result);
            }
            e.Result = result.GetListCount();
        }

        private void MonitorWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result rethrows an error raised while monitoring.
            if ((int)e.Result == 0)
            {
                // Nothing was read, so nothing was stored.
                MessageBox.Show(this, "No unit answered the monitor.", Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.DialogResult = ((int)e.Result == 0) ? DialogResult.Cancel : DialogResult.OK;
        }
    }
}
