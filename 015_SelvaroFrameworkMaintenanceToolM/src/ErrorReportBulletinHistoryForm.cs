/*
 * Dialog that lists the error report history read from the MNC and clears it on request. Reading
 * runs when the form is first shown and on the Read button. Clearing asks first, reports the
 * outcome, then reads again so the grid shows what is left. All MNC access goes through one
 * ErrorReportSetting object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// エラー情報報告（MNC）の通報履歴画面。MNCに残る過去の通報（10件）を表示し、クリアする。
    /// </summary>
    public class ErrorReportBulletinHistoryForm : Form
    {
        private DataGridView dgvHistory;
        private DataGridViewTextBoxColumn colSerialNo;
        private DataGridViewTextBoxColumn colAddress;
        private DataGridViewTextBoxColumn colErrorCode;
        private DataGridViewTextBoxColumn colResult;
        private Button btnRead;
        private Button btnLogClear;
        private Button btnClose;

        /// <summary>エラー情報報告（MNC）</summary>
        private readonly ErrorReportSetting SettingObj = new ErrorReportSetting(MainProcess.mtNetLibrary);

        public ErrorReportBulletinHistoryForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 通報履歴を読み、一覧に表示する。読めなければ一覧は空
        /// </summary>
        private void ReadHistory()
        {
            ErrorReportHistoryRecord[] history;
            this.Cursor = Cursors.WaitCursor;
            // The return value is not checked; the grid is filled from whatever array comes back.
            this.SettingObj.MonHistory(out history);
            this.Cursor = Cursors.Default;
            // Clearing only after the read keeps the old rows visible while the wait cursor shows.
            this.dgvHistory.Rows.Clear();
            foreach (ErrorReportHistoryRecord record in history)
            {
                // Cell order must match the column order set up in InitializeComponent.
                this.dgvHistory.Rows.Add(record.SerialNo, record.Address, record.ErrorCode, record.Result);
            }
        }

        private void ErrorReportBulletinHistoryForm_Shown(object sender, EventArgs e)
        {
            // The first read happens on Shown, after the form is visible, so the wait cursor can
            // be seen.
            this.ReadHistory();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            this.ReadHistory();
        }

        /// <summary>
        /// 通報履歴をクリアし、読み直す
        /// </summary>
        private void btnLogClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Resources.ErrorReportBulletinHistoryForm_CinfirmLogClear, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }
            // Success and failure both end in the re-read below.
            if (this.SettingObj.ClearHistory())
            {
                MessageBox.Show(this, Resources.ErrorReportBulletinHistoryForm_LogClearCompleted, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show(this, Resources.ErrorReportBulletinHistoryForm_LogClearFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            this.ReadHistory();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each column and control gets its Name before ApplyResources, because the resource keys
        /// are those names. The names array must stay in step with the controls array. Layout is
        /// suspended until every control is added and the handlers are wired.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorReportBulletinHistoryForm));
            this.dgvHistory = new DataGridView { AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true, RowHeadersVisible = false };
            this.colSerialNo = new DataGridViewTextBoxColumn { Name = "colSerialNo" };
            this.colAddress = new DataGridViewTextBoxColumn { Name = "colAddress" };
            this.colErrorCode = new DataGridViewTextBoxColumn { Name = "colErrorCode" };
            this.colResult = new DataGridViewTextBoxColumn { Name = "colResult" };
            this.btnRead = new Button();
            this.btnLogClear = new Button();
            this.btnClose = new Button();
            ((ISupportInitialize)this.dgvHistory).BeginInit();
            this.SuspendLayout();
            foreach (DataGridViewTextBoxColumn column in new[] { this.colSerialNo, this.colAddress, this.colErrorCode, this.colResult })
            {
                resources.ApplyResources(column, column.Name);
                this.dgvHistory.Columns.Add(column);
            }
            Control[] controls = { this.dgvHistory, this.btnRead, this.btnLogClear, this.btnClose };
            string[] names = { "dgvHistory", "btnRead", "btnLogClear", "btnClose" };
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].Name = names[i];
                resources.ApplyResources(controls[i], names[i]);
                this.Controls.Add(controls[i]);
            }
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            this.btnLogClear.Click += new EventHandler(this.btnLogClear_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Name = "ErrorReportBulletinHistoryForm";
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Shown += new EventHandler(this.ErrorReportBulletinHistoryForm_Shown);
            ((ISupportInitialize)this.dgvHistory).EndInit();
            this.ResumeLayout(false);
        }
    }
}
