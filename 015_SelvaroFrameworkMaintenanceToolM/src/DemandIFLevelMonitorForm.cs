using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 室内機要求IFモニタ操作画面。対象室内機のデマンド設定値１～３とI/F盤使用デマンドレベル設定値を読んで表示する。
    /// </summary>
    public class DemandIFLevelMonitorForm : Form
    {
        private Label lblAddress;
        private TextBox txtAddress;
        private Label lblDemandLevel1;
        private Label lblDemandLevel2;
        private Label lblDemandLevel3;
        private Label lblIFLevel;
        private TextBox txtDemandLevel1;
        private TextBox txtDemandLevel2;
        private TextBox txtDemandLevel3;
        private TextBox txtIFLevel;
        private Button btnRead;
        private Button btnClose;

        /// <summary>読み込み対象の室内機アドレス</summary>
        private int _address;

        /// <summary>要求IFの読み込み</summary>
        private readonly DemandIFLevelMonitor _monitor = new DemandIFLevelMonitor(MainProcess.mtNetLibrary);

        public DemandIFLevelMonitorForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 対象室内機の画面を表示する
        /// </summary>
        /// <param name="owner">親画面</param>
        /// <param name="address">対象室内機アドレス</param>
        public void ShowDemandIFLevelMonitorForm(IWin32Window owner, int address)
        {
            // The address is stored before ShowDialog because the Shown handler reads with
            // _address as soon as the dialog appears.
            this._address = address;
            this.txtAddress.Text = address.ToString();
            this.ShowDialog(owner);
        }

        /// <summary>
        /// 対象アドレスで要求IF値を読み、表示する。読めなければ値は空欄
        /// </summary>
        private void ReadDemandIFLevel()
        {
            int[] levels;
            this.Cursor = Cursors.WaitCursor;
            // levels is used only when result is true. The cursor is reset right after the call,
            // so the wait cursor lasts only for the read.
            bool result = this._monitor.MonitorDemandIFLevel(this._address, out levels);
            this.Cursor = Cursors.Default;

            // This order must match the order of levels: indexes 0–2 are demand settings 1–3, and
            // index 3 is the I/F panel demand level.
            TextBox[] boxes = { this.txtDemandLevel1, this.txtDemandLevel2, this.txtDemandLevel3, this.txtIFLevel };
            for (int i = 0; i < boxes.Length; i++)
            {
                // On a failed read every box is cleared, so values from an earlier read are never
                // left on screen.
                boxes[i].Text = result ? levels[i].ToString() : string.Empty;
            }
        }

        private void DemandIFLevelMonitorForm_Shown(object sender, EventArgs e)
        {
            // The first read runs on Shown, so the dialog is already visible while it waits.
            this.ReadDemandIFLevel();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            this.ReadDemandIFLevel();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DemandIFLevelMonitorForm));
            this.lblAddress = new Label();
            this.txtAddress = new TextBox { ReadOnly = true };
            this.lblDemandLevel1 = new Label();
            this.lblDemandLevel2 = new Label();
            this.lblDemandLevel3 = new Label();
            this.lblIFLevel = new Label();
            this.txtDemandLevel1 = new TextBox { ReadOnly = true };
            this.txtDemandLevel2 = new TextBox { ReadOnly = true };
            this.txtDemandLevel3 = new TextBox { ReadOnly = true };
            this.txtIFLevel = new TextBox { ReadOnly = true };
            this.btnRead = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            Control[] controls = { this.lblAddress, this.txtAddress, this.lblDemandLevel1, this.txtDemandLevel1, this.lblDemandLevel2, this.txtDemandLevel2,
                this.lblDemandLevel3, this.txtDemandLevel3, this.lblIFLevel, this.txtIFLevel, this.btnRead, this.btnClose };
            string[] names = { "lblAddress", "txtAddress", "lblDemandLevel1", "txtDemandLevel1", "lblDemandLevel2", "txtDemandLevel2",
                "lblDemandLevel3", "txtDemandLevel3", "lblIFLevel", "txtIFLevel", "btnRead", "btnClose" };
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].Name = names[i];
                resources.ApplyResources(controls[i], names[i]);
                this.Controls.Add(controls[i]);
            }
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Name = "DemandIFLevelMonitorForm";
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Shown += new EventHandler(this.DemandIFLevelMonitorForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
