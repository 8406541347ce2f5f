/*
 * Monitors one unit, given by Address and SoftwareVersion, which are set before the form is shown.
 * MonitorStatus reads the input ports, output ports and the two analog outputs through AHCMonitor
 * and writes them into the twenty grid rows and two text boxes; it runs on Shown and on each
 * Update click. The remote I/O button reads the unit's I/O data settings, then one status per
 * configured I/O number, and passes both lists to AHCRemoteIOStatusMonitorForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCRemoteIOSettingTable;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCStatusMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC
{
    /// <summary>
    /// 目標IFモニタ操作画面。対象ユニットの入力ポート・出力ポート(1～20)とアナログ出力(1、2)の状態を読んで表示し、
    /// リモートI/Oの現在値を一覧画面で表示する。
    /// </summary>
    public class AHCStatusMonitorForm : AbstractForm
    {
        /// <summary>対象ユニットのアドレス</summary>
        public int Address { get; set; }

        /// <summary>対象ユニットのソフトウェアバージョン</summary>
        public string SoftwareVersion { get; set; }

        private Label lblAddress;
        private TextBox txtAddress;
        private Label lblSoftwareVersion;
        private TextBox txtSoftwareVersion;
        private DataGridView dgvPortStatus;
        private DataGridViewTextBoxColumn colPortNo;
        private DataGridViewTextBoxColumn colInput;
        private DataGridViewTextBoxColumn colOutput;
        private Label lblAnalogOutput1;
        private TextBox txtAnalogOutput1;
        private Label lblAnalogOutput2;
        private TextBox txtAnalogOutput2;
        private Button btnUpdate;
        private Button btnRemoteIOStatus;
        private Button btnClose;

        /// <summary>AHCの状態モニタ</summary>
        private readonly AHCMonitor AHCMonitorLibrary = new AHCMonitor(MainProcess.mtNetLibrary);

        /// <summary>ポート数</summary>
        private const int PORT_COUNT = 20;

        public AHCStatusMonitorForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 入力・出力ポートとアナログ出力の状態を読み、表示する。読めなかった値は空欄
        /// </summary>
        private void MonitorStatus()
        {
            this.Cursor = Cursors.WaitCursor;
            List<AHCPortStatusValueModel> input, output;
            List<AHCOutputAnalogStatusValueModel> analog;
            bool isInput = this.AHCMonitorLibrary.MonitorInputPortStatus(this.Address, out input);
            bool isOutput = this.AHCMonitorLibrary.MonitorOutputPortStatus(this.Address, out output);
            // All three reads run even when an earlier one fails; each success flag decides only
            // its own part of the display.
            bool isAnalog = this.AHCMonitorLibrary.MonitorOutputAnalogStatus(this.Address, out analog);
            this.Cursor = Cursors.Default;

            for (int portNo = 1; portNo <= PORT_COUNT; portNo++)
            {
                DataGridViewRow row = this.dgvPortStatus.Rows[portNo - 1];
                // A port missing from a successful read yields null through ?., which leaves the
                // cell empty, the same as a failed read.
                row.Cells[this.colInput.Index].Value = isInput ? input.Find(x => x.PortNo == portNo)?.Value.ToString() : string.Empty;
                row.Cells[this.colOutput.Index].Value = isOutput ? output.Find(x => x.PortNo == portNo)?.Value.ToString() : string.Empty;
            }
            // Analog output 1 comes from the first list entry and output 2 from the second.
            this.txtAnalogOutput1.Text = isAnalog ? analog[0].Value.ToString() : string.Empty;
            this.txtAnalogOutput2.Text = isAnalog ? analog[1].Value.ToString() : string.Empty;
        }

        private void AHCStatusMonitorForm_Shown(object sender, EventArgs e)
        {
            this.txtAddress.Text = this.Address.ToString();
            this.txtSoftwareVersion.Text = this.SoftwareVersion;
            this.MonitorStatus();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.MonitorStatus();
        }

        /// <summary>
        /// 設定済みのリモートI/Oを読み、I/O番号ごとの現在値を一覧画面に表示する
        /// </summary>
        private void btnRemoteIOStatus_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            List<RemoteIOTableModel> ioDataSettingList;
            bool isFlexible;
            List<AHCRemoteIOStatusValueModel> statusList = new List<AHCRemoteIOStatusValueModel>();
            if (!this.AHCMonitorLibrary.MonitorIODataSetting(this.Address, out ioDataSettingList, out isFlexible))
            {
                // A failed settings read becomes an empty list, so no statuses are read and the
                // list window opens empty.
                ioDataSettingList = new List<RemoteIOTableModel>();
            }
            foreach (RemoteIOTableModel setting in ioDataSettingList)
            {
                AHCRemoteIOStatusValueModel status;
                // Statuses that fail to read are left out, so statusList can be shorter than
                // ioDataSettingList.
                if (this.AHCMonitorLibrary.MonitorRemoteIOStatus(this.Address, setting.IONo, out status))
                {
                    statusList.Add(status);
                }
            }
            this.Cursor = Cursors.Default;

            // The using block disposes the modal list window after it closes.
            using (AHCRemoteIOStatusMonitorForm frm = new AHCRemoteIOStatusMonitorForm())
            {
                frm.IODataSettingList = ioDataSettingList;
                frm.AHCRemoteIOStatusList = statusList;
                frm.ShowDialog(this);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds the three columns and twenty rows whose first cell holds the port numbers 1 to 20.
        /// Resource keys equal the control names, and the handlers, including Shown, are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AHCStatusMonitorForm));
            this.lblAddress = new Label();
            this.txtAddress = new TextBox { ReadOnly = true };
            this.lblSoftwareVersion = new Label();
            this.txtSoftwareVersion = new TextBox { ReadOnly = true };
            this.dgvPortStatus = new DataGridView { AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true, RowHeadersVisible = false };
            this.colPortNo = new DataGridViewTextBoxColumn { Name = "colPortNo" };
            this.colInput = new DataGridViewTextBoxColumn { Name = "colInput" };
            this.colOutput = new DataGridViewTextBoxColumn { Name = "colOutput" };
            this.lblAnalogOutput1 = new Label();
            this.txtAnalogOutput1 = new TextBox { ReadOnly = true };
            this.lblAnalogOutput2 = new Label();
            this.txtAnalogOutput2 = new TextBox { ReadOnly = true };
            this.btnUpdate = new Button();
            this.btnRemoteIOStatus = new Button();
            this.btnClose = new Button();
            ((ISupportInitialize)this.dgvPortStatus).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.colPortNo, "colPortNo");
            resources.ApplyResources(this.colInput, "colInput");
            resources.ApplyResources(this.colOutput, "colOutput");
            this.dgvPortStatus.Columns.AddRange(new DataGridViewColumn[] { this.colPortNo, this.colInput, this.colOutput });
            for (int portNo = 1; portNo <= PORT_COUNT; portNo++)
            {
                this.dgvPortStatus.Rows.Add(portNo, string.Empty, string.Empty);
            }
            Control[] controls = { this.lblAddress, this.txtAddress, this.lblSoftwareVersion, this.txtSoftwareVersion, this.dgvPortStatus,
                this.lblAnalogOutput1, this.txtAnalogOutput1, this.lblAnalogOutput2, this.txtAnalogOutput2, this.btnUpdate, this.btnRemoteIOStatus, this.btnClose };
            string[] names = { "lblAddress", "txtAddress", "lblSoftwareVersion", "txtSoftwareVersion", "dgvPortStatus",
                "lblAnalogOutput1", "txtAnalogOutput1", "lblAnalogOutput2", "txtAnalogOutput2", "btnUpdate", "btnRemoteIOStatus", "btnClose" };
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].Name = names[i];
                resources.ApplyResources(controls[i], names[i]);
                this.Controls.Add(controls[i]);
            }
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnRemoteIOStatus.Click += new EventHandler(this.btnRemoteIOStatus_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Name = "AHCStatusMonitorForm";
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Shown += new EventHandler(this.AHCStatusMonitorForm_Shown);
            ((ISupportInitialize)this.dgvPortStatus).EndInit();
            this.ResumeLayout(false);
        }
    }
}
