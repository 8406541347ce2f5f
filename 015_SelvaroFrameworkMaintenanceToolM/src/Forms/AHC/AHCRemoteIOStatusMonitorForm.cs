/*
 * Shows a read-only grid that pairs remote I/O settings with their status values, and lets the
 * user print it. The caller fills IODataSettingList and AHCRemoteIOStatusList before the form is
 * shown. The Shown handler then matches the two lists by I/O number and adds one grid row for each
 * matched setting. Printing reads back the rows the grid holds, so it reflects the data loaded
 * when the form was shown.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCRemoteIOSettingTable;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCStatusMonitor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC
{
    public class AHCRemoteIOStatusMonitorForm : AbstractForm
    {
        /// <summary>
        /// Settings that decide which rows appear and in what order; it is read only in the Shown
        /// handler, so it must be non-null by then.
        /// </summary>
        private List<RemoteIOTableModel> _iODataSettingList;

        /// <summary>
        /// Status values looked up by RemoteIONo; entries whose number matches no setting are never
        /// shown.
        /// </summary>
        private List<AHCRemoteIOStatusValueModel> _aHCRemoteIOStatusList;

        private IContainer components;

        private Button btnClose;

        private DataGridViewTextBoxColumn colRemoteIONo;

        private DataGridViewTextBoxColumn colAHCIONo;

        private DataGridViewTextBoxColumn colRemoteName;

        private Panel panel1;

        private DataGridView dgvRemoteIOStatus;

        private DataGridViewTextBoxColumn column1;

        private DataGridViewTextBoxColumn column2;

        private DataGridViewTextBoxColumn column3;

        private Button btnPrint;

        public List<RemoteIOTableModel> IODataSettingList
        {
            get
            {
                return _iODataSettingList;
            }
            set
            {
                _iODataSettingList = value;
            }
        }

        public List<AHCRemoteIOStatusValueModel> AHCRemoteIOStatusList
        {
            get
            {
                return _aHCRemoteIOStatusList;
            }
            set
            {
                _aHCRemoteIOStatusList = value;
            }
        }

        public AHCRemoteIOStatusMonitorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the print model: a title row from the three column headers, then one
        /// default-colored row per grid row holding cells 0, 1 and 2 as text. A grid with no rows
        /// yields only the title row.
        /// </summary>
        private List<global::PrintGridForm.PrintModel> GetPrintGridData()
        {
            List<global::PrintGridForm.PrintModel> list = new List<global::PrintGridForm.PrintModel>();
            List<global::PrintGridForm.PrintModel.ItemModel> list2 = new List<global::PrintGridForm.PrintModel.ItemModel>();
            list2.Add(new global::PrintGridForm.PrintModel.ItemModel(colRemoteIONo.HeaderText, isPrint: true));
            list2.Add(new global::PrintGridForm.PrintModel.ItemModel(colRemoteName.HeaderText, isPrint: true));
            list2.Add(new global::PrintGridForm.PrintModel.ItemModel(colAHCIONo.HeaderText, isPrint: true));
            list.Add(new global::PrintGridForm.PrintModel
            {
                Color = global::PrintGridForm.PrintModel.ColorSetting.Title,
                ItemList = list2
            });
            foreach (DataGridViewRow row in dgvRemoteIOStatus.Rows)
            {
                // A fresh list per row is needed because each PrintModel keeps a reference to its
                // own ItemList.
                list2 = new List<global::PrintGridForm.PrintModel.ItemModel>();
                list2.Add(new global::PrintGridForm.PrintModel.ItemModel(row.Cells[0].Value.ToString(), isPrint: true));
                list2.Add(new global::PrintGridForm.PrintModel.ItemModel(row.Cells[1].Value.ToString(), isPrint: true));
                list2.Add(new global::PrintGridForm.PrintModel.ItemModel(row.Cells[2].Value.ToString(), isPrint: true));
                list.Add(new global::PrintGridForm.PrintModel
                {
                    Color = global::PrintGridForm.PrintModel.ColorSetting.Default,
                    ItemList = list2
                });
            }
            return list;
        }

        /// <summary>
        /// Runs when the form is first displayed; settings with no matching status are skipped, so
        /// the grid can have fewer rows than IODataSettingList has entries.
        /// </summary>
        private void AHCRemoteIOStatusMonitorForm_Shown(object sender, EventArgs e)
        {
            for (int i = 0; i < IODataSettingList.Count; i++)
            {
                RemoteIOTableModel setting = IODataSettingList[i];
                // Find returns the first match, so any later status with the same RemoteIONo is
                // ignored.
                AHCRemoteIOStatusValueModel aHCRemoteIOStatusValueModel = AHCRemoteIOStatusList.Find((AHCRemoteIOStatusValueModel val) => val.RemoteIONo == setting.IONo);
                if (aHCRemoteIOStatusValueModel != null)
                {
                    string item = AHCIOSettingTable.TransUnit(aHCRemoteIOStatusValueModel.OPValue, setting.UnitCode, setting.UnitConvertType);
                    // The converted value and the unit label are joined with one space, e.g.
                    // "12.5" and "V" give "12.5 V".
                    string text = string.Format("{0} {1}", item, AHCIOSettingTable.GetUnitString(setting.UnitCode));
                    dgvRemoteIOStatus.Rows.Add(setting.IONo, setting.Name, text);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The form's Text is passed as the print title.
            global::PrintGridForm.ShowPrintGrid(GetPrintGridData(), Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and texts come from the form's resources; the Shown handler is attached
        /// here, and that handler is what fills the grid.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AHCRemoteIOStatusMonitorForm));
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvRemoteIOStatus = new System.Windows.Forms.DataGridView();
            this.column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemoteIONo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAHCIONo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemoteName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPrint = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemoteIOStatus)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.panel1.Controls.Add(this.dgvRemoteIOStatus);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.dgvRemoteIOStatus.AllowUserToAddRows = false;
            this.dgvRemoteIOStatus.AllowUserToDeleteRows = false;
            this.dgvRemoteIOStatus.AllowUserToResizeRows = false;
            this.dgvRemoteIOStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRemoteIOStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[3]
            {
            this.column1,
            this.column2,
            this.column3
            });
            resources.ApplyResources(this.dgvRemoteIOStatus, "dgvRemoteIOStatus");
            this.dgvRemoteIOStatus.MultiSelect = false;
            this.dgvRemoteIOStatus.Name = "dgvRemoteIOStatus";
            this.dgvRemoteIOStatus.ReadOnly = true;
            this.dgvRemoteIOStatus.RowHeadersVisible = false;
            this.dgvRemoteIOStatus.RowTemplate.Height = 25;
            this.dgvRemoteIOStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRemoteIOStatus.ShowCellToolTips = false;
            resources.ApplyResources(this.column1, "column1");
            this.column1.Name = "column1";
            this.column1.ReadOnly = true;
            this.column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(this.column2, "column2");
            this.column2.Name = "column2";
            this.column2.ReadOnly = true;
            this.column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(this.column3, "column3");
            this.column3.Name = "column3";
            this.column3.ReadOnly = true;
            this.column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(this.colRemoteIONo, "colRemoteIONo");
            this.colRemoteIONo.Name = "colRemoteIONo";
            this.colRemoteIONo.ReadOnly = true;
            this.colRemoteIONo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colRemoteIONo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(this.colAHCIONo, "colAHCIONo");
            this.colAHCIONo.Name = "colAHCIONo";
            this.colAHCIONo.ReadOnly = true;
            this.colAHCIONo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colAHCIONo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(this.colRemoteName, "colRemoteName");
            this.colRemoteName.Name = "colRemoteName";
            this.colRemoteName.ReadOnly = true;
            this.colRemoteName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colRemoteName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(btnPrint_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.btnPrint);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.Name = "AHCRemoteIOStatusMonitorForm";
            base.Shown += new System.EventHandler(AHCRemoteIOStatusMonitorForm_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemoteIOStatus)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
