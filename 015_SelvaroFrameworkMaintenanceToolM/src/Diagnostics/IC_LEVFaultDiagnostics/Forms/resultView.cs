/*
 * Shows fault-diagnosis results as two grids, group A and group B, laid out in a flow panel under
 * a name label and a message label. Add fills a grid with one row per IC address, labels the first
 * row of each group and tags the last one. The cell-painting handler reads that tag to draw each
 * group as one block in the group-number column. The Set…Text methods then write lock and message
 * results into the row that matches an address, so Add must run first for that address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IC_LEVFaultDiagnostics;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics.Forms
{
    public class resultView : UserControl
    {
        private IContainer components;
        public Label labelOCmessage;
        public resultView_Datagrid resultView_Datagrid2;
        public Label labelBgroupTitle;
        public resultView_Datagrid resultView_Datagrid1;
        private FlowLayoutPanel lockChangeResultPanel;
        public Label labelAgroupTitle;
        public Label labelOcName;

        public string OcMessage
        {
            get
            {
                return this.labelOCmessage.Text;
            }
            set
            {
                this.labelOCmessage.Text = value;
            }
        }

        public resultView_Datagrid Grid_GroupA
        {
            get
            {
                return this.resultView_Datagrid1;
            }
        }

        public resultView_Datagrid Grid_GroupB
        {
            get
            {
                return this.resultView_Datagrid2;
            }
        }


        public resultView()
        {
            this.InitializeComponent();
            //set GroupNo cell bottom style
            this.Grid_GroupA.resultDataGrid.CellPainting += Grid_CellPainting;
            this.Grid_GroupB.resultDataGrid.CellPainting += Grid_CellPainting;
        }

        /// <summary>
        /// Removes the bottom border of group-number cells on every row except the last of its
        /// group, so a group looks like one merged cell. For example, after Add(A, 3, [10, 11, 12])
        /// only the row for 12 keeps its line. Header rows (index below 0) are skipped. The column
        /// index is read from grid A and is used for both grids, which share the same type.
        /// </summary>
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            var dgv = (DataGridView)sender;
            if (e.ColumnIndex == this.Grid_GroupA.groupNo.Index &&
                !(bool)dgv[e.ColumnIndex, e.RowIndex].Tag)
            {
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            }
        }

        /// <summary>
        /// Appends one frozen row per address. If groupNo is 0, the first row shows a read-error
        /// text instead of a number. Any later address equal to the first also gets the label. The
        /// sequence is enumerated again on each pass.
        /// </summary>
        public void Add(eDiagGroup group, int groupNo, IEnumerable<int> addresses)
        {
            var ctrl = GetResultDatagridView(group);
            var dgv = ctrl.resultDataGrid;
            foreach (var address in addresses)
            {
                int index = dgv.Rows.Add();
                var row = dgv.Rows[index];
                if (address == addresses.First())
                {
                    if (groupNo != 0)
                    {
                        row.Cells[ctrl.groupNo.Index].Value = groupNo;
                    }
                    else
                    {
                        row.Cells[ctrl.groupNo.Index].Value = Resources.getResModeless(ResCommon.Diag_csv_read_error_Message);
                    }
                }
                row.Cells[ctrl.icAddress.Index].Value = address;
                // True only on the group's last row, so Grid_CellPainting keeps the closing border
                // there.
                row.Cells[ctrl.groupNo.Index].Tag = (address == addresses.Last());
                row.Frozen = true;
            }
        }

        /// <summary>
        /// Any group other than B goes to grid A.
        /// </summary>
        private resultView_Datagrid GetResultDatagridView(eDiagGroup group)
        {
            var groupView = this.Grid_GroupA;
            if (group == eDiagGroup.B)
            {
                groupView = this.Grid_GroupB;
            }
            return groupView;
        }

        public void SetCloseLockText(eDiagGroup group, int address, string text)
        {
            var ctrl = GetResultDatagridView(group);
            SetResultToAddress(ctrl, ctrl.closeLock.Index, address, text);
        }

        public void SetOpenLockText(eDiagGroup group, int address, string text)
        {
            var ctrl = GetResultDatagridView(group);
            SetResultToAddress(ctrl, ctrl.openLock.Index, address, text);
        }

        public void SetIcMessage(eDiagGroup group, int address, string text)
        {
            var ctrl = GetResultDatagridView(group);
            SetResultToAddress(ctrl, ctrl.message.Index, address, text);
        }

        /// <summary>
        /// Writes to the first row whose address cell matches. If no row matches, FirstOrDefault
        /// returns null and the call throws.
        /// </summary>
        private void SetResultToAddress(resultView_Datagrid ctrl, int column, int address, object value)
        {
            ctrl.resultDataGrid.Rows.OfType<DataGridViewRow>().FirstOrDefault(c => (int)c.Cells[ctrl.icAddress.Index].Value == address).Cells[column].Value = value;
        }

        /// <summary>
        /// Returns the panel's children in flow order, skipping hidden controls and those with zero
        /// width or height.
        /// </summary>
        public IEnumerable<Control> GetSaveControls()
        {
            List<Control> ctrls = new List<Control>();
            //display = true  AND with >0 AND height>0
            ctrls.AddRange(this.lockChangeResultPanel.Controls.OfType<Control>().Where(x => x.Visible && x.Width > 0 && x.Height > 0));
            return ctrls;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(resultView));
            this.lockChangeResultPanel = new FlowLayoutPanel();
            this.labelOcName = new Label();
            this.labelOCmessage = new Label();
            this.labelAgroupTitle = new Label();
            this.labelBgroupTitle = new Label();
            this.resultView_Datagrid1 = new resultView_Datagrid();
            this.resultView_Datagrid2 = new resultView_Datagrid();
            this.lockChangeResultPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lockChangeResultPanel
            // 
            resources.ApplyResources(this.lockChangeResultPanel, "lockChangeResultPanel");
            this.lockChangeResultPanel.Controls.Add(this.labelOcName);
            this.lockChangeResultPanel.Controls.Add(this.labelOCmessage);
            this.lockChangeResultPanel.Controls.Add(this.labelAgroupTitle);
            this.lockChangeResultPanel.Controls.Add(this.resultView_Datagrid1);
            this.lockChangeResultPanel.Controls.Add(this.labelBgroupTitle);
            this.lockChangeResultPanel.Controls.Add(this.resultView_Datagrid2);
            this.lockChangeResultPanel.Name = "lockChangeResultPanel";
            // 
            // labelOcName
            // 
            resources.ApplyResources(this.labelOcName, "labelOcName");
            this.labelOcName.Name = "labelOcName";
            // 
            // labelOCmessage
            // 
            resources.ApplyResources(this.labelOCmessage, "labelOCmessage");
            this.labelOCmessage.Name = "labelOCmessage";
            // 
            // labelAgroupTitle
            // 
            resources.ApplyResources(this.labelAgroupTitle, "labelAgroupTitle");
            this.labelAgroupTitle.Name = "labelAgroupTitle";
            // 
            // labelBgroupTitle
            // 
            resources.ApplyResources(this.labelBgroupTitle, "labelBgroupTitle");
            this.labelBgroupTitle.Name = "labelBgroupTitle";
            // 
            // resultView_Datagrid1
            // 
            resources.ApplyResources(this.resultView_Datagrid1, "resultView_Datagrid1");
            this.resultView_Datagrid1.Name = "resultView_Datagrid1";
            this.resultView_Datagrid1.TabStop = false;
            // 
            // resultView_Datagrid2
            // 
            resources.ApplyResources(this.resultView_Datagrid2, "resultView_Datagrid2");
            this.resultView_Datagrid2.Name = "resultView_Datagrid2";
            this.resultView_Datagrid2.TabStop = false;
            // 
            // resultView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lockChangeResultPanel);
            this.Name = "resultView";
            this.lockChangeResultPanel.ResumeLayout(false);
            this.lockChangeResultPanel.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
