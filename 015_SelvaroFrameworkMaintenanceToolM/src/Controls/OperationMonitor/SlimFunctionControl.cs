/*
 * A WinForms user control that shows monitoring data for a list of units in a read-only grid and
 * switches between a reduced and an expanded layout. On Load, InitFlexList sizes the grid from
 * MonitorMainInstance's unit address count and writes the fixed labels in blocks of 17 rows per
 * unit. Load then finds the parent form for the DPI font reset and places the control at its
 * reduced location and size. SetDispData fills values into those blocks using the same 17-row
 * stride, so it relies on Load having sized the grid first. Close requests and grid size changes
 * are passed on as events, and print and capture render the parent form through ScreenPrinter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor
{
    internal class SlimFunctionControl : UserControl
    {
        #region メンバ変数

        #region public delegate

        public delegate void CloseEventHandler(object sender, EventArgs e);
        public delegate void SizeChangedEventHandler(object sender, EventArgs e);

        #endregion

        #region イベント

        public event CloseEventHandler OnClosed;
        public event SizeChangedEventHandler OnGridSizeChanged;

        #endregion

        /// <summary>
        /// Two geometry pairs: Load and btnReduce_Click apply the reduce pair, and btnExpand_Click
        /// applies the expand pair.
        /// </summary>
        System.Drawing.Point reduceLocation;
        System.Drawing.Point expandLocation;
        System.Drawing.Size reduceSize;
        System.Drawing.Size expandSize;

        /// <summary>
        /// Form handed to DpiSetting and ScreenPrinter; if it is still null at Load, ParentSet
        /// fills it from the control's ancestors.
        /// </summary>
        System.Windows.Forms.Form parent;

        #endregion

        #region プロパティ
        /// <summary>
        /// Supplies the unit count for InitFlexList; when null, the grid gets neither rows nor
        /// labels.
        /// </summary>
        public Forms.OperationMonitor.IMonitorMain MonitorMainInstance { get; set; }

        #endregion

        #region コンストラクタ

        public SlimFunctionControl()
        {
            this.InitializeComponent();
            this.MonitorMainInstance = null;

            this.reduceLocation = new System.Drawing.Point(0,0);
            this.expandLocation = new System.Drawing.Point(0, 0);
            // Defaults when the host gives no geometry: both modes sit at the origin, 1016 wide,
            // and expanding doubles the height from 300 to 600.
            this.reduceSize = new System.Drawing.Size(1016, 300);
            this.expandSize = new System.Drawing.Size(1016, 600);

            this.parent = null;
            this.btnPrint.Visible = true;
            this.btnCapture.Visible = true;
        }

        public SlimFunctionControl(
            Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor.IMonitorMain monMain
            , System.Drawing.Point reduceLocation
            , System.Drawing.Size reduceSize
            , System.Drawing.Point expandLocation
            , System.Drawing.Size expandSize
            , System.Windows.Forms.Form parent)
        {

            this.InitializeComponent();
            this.MonitorMainInstance = monMain;

            this.reduceLocation = reduceLocation;
            this.expandLocation = expandLocation;
            this.reduceSize = reduceSize;
            this.expandSize = expandSize;
            this.parent = parent;
            // This host-driven form of the control takes its geometry and parent from the caller
            // and hides print and capture, unlike the parameterless constructor.
            this.btnPrint.Visible = false;
            this.btnCapture.Visible = false;
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// 表示モデルの配列を元に、簡易監視情報を表示する。
        /// </summary>
        /// <param name="dispModel"></param>
        internal void SetDispData(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor.SlimDispModel[] dispModel)
        {
            for (int n = 0; n < dispModel.Length; n++)
            {
                Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor.SlimDispModel item = dispModel[n];
                // Each unit owns 17 rows below the two fixed header rows: unit 0 starts at row 2,
                // unit 1 at row 19, unit 2 at row 36.
                int row = 17 * n + 2;

                // The unit's address goes in column 1 of its block's first row, zero-padded to
                // four digits, so 7 becomes "0007".
                this.flexList.Cols[1][row] = item.Adr.ToString("0000");

                for (int j = 0; j < item.Values.GetLength(0); j++)
                {
                    for (int z = 0; z < item.Values.GetLength(1); z++)
                    {
                        if (item.Values[j, z] != null)
                        {
                            // Value row j=0 maps to column 1 and j≥1 maps to column j+2, so column
                            // 2, which holds InitFlexList's labels, is skipped. Index z lands z+1
                            // rows under the block's first row, and null entries leave the cell as
                            // it was.
                            this.flexList.Cols[j == 0 ? 1 : j + 2][z + row + 1] = item.Values[j, z];
                        }
                    }
                }
            }
        }

        #region ParentSet

        /// <summary>
        /// 親Formの検索
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        private Form ParentSet(Control ctrl)
        {
            // The walk checks each control's Parent, not the control itself, so it returns the
            // nearest Form ancestor, or null if the chain ends without one.
            Control c = ctrl;
            while (c != null)
            {
                if (c.Parent is Form)
                {

                    return c.Parent as Form;
                }
                c = c.Parent;
            }

            return null;
        }

        #endregion ParentSet

        internal void InitFont()
        {
            // The grid field is replaced by whatever GetFlexGridStyle returns for the current
            // parent, which is still null if this runs before Load has resolved it.
            this.flexList = DpiSetting.GetFlexGridStyle(parent, this.flexList);
        }

        #endregion メソッド

        #region イベント

        private void SlimFunctionControl_Load(object sender, EventArgs e)
        {
            // Rows and labels are set up before the font reset so the reset covers the filled
            // grid.
            this.InitFlexList();
            // With the parameterless constructor the parent is unknown until the control sits in a
            // form, so it is resolved here rather than in the constructor.
            if (parent == null)
            {
                parent = this.ParentSet(this);
            }
            DpiSetting.ResetFontSize(parent, this);

            // The control always opens in reduced mode, with focus on the expand button.
            this.Location = this.reduceLocation;
            this.Size = this.reduceSize;
            this.btnExpand.Focus();
        }

        private void btnExpand_Click(object sender, EventArgs e)
        {
            // The control is hidden while it moves and resizes, then shown once in its new
            // geometry.
            this.Visible = false;
            this.Location = this.expandLocation;
            this.Size = this.expandSize;
            // Only one of the expand and reduce buttons is visible at a time, so each click
            // toggles the pair.
            this.btnExpand.Visible = false;
            this.btnReduce.Visible = true;
           
            this.Visible = true;

            this.btnReduce.Focus();
        }

        private void btnReduce_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            this.Location = this.reduceLocation;
            this.Size = this.reduceSize;
            this.btnExpand.Visible = true;
            this.btnReduce.Visible = false;
            
            this.Visible = true;

            this.btnExpand.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The control does not close itself; it only raises OnClosed, and nothing happens when
            // no handler is attached.
            if (this.OnClosed != null)
            {
                this.OnClosed(this, e);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

            // Printing runs only when the user answers Yes.
            if (MessageBox.Show(this, Properties.Resources.Print_Confirm, Properties.Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // A new printer is created on every click and is given this control's inherited
                // InvokePaint and InvokePaintBackground as callbacks; it prints the parent form,
                // not just this control.
                Selvaro.Framework.MaintenanceTool.MtNetLibrary.ScreenPrinter print = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.ScreenPrinter();
                print.InvokePaint += this.InvokePaint;
                print.InvokePaintBackground += InvokePaintBackground;

                print.Print(this.parent);
            }

        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            Selvaro.Framework.MaintenanceTool.MtNetLibrary.ScreenPrinter print = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.ScreenPrinter();
            print.InvokePaint += this.InvokePaint;
            print.InvokePaintBackground += InvokePaintBackground;

            // The boolean result picks between the success and failure messages.
            if (print.CopyToCripboard(this.parent))
            {

                System.Windows.Forms.MessageBox.Show(this, Properties.Resources.Print_Clipboard_OK, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, Properties.Resources.Print_Clipboard_NG, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            }

        }

        /// <summary>
        /// InitializeComponent wires this to flexList.SizeChanged, not to the control's own resize,
        /// and it forwards the event with this control as sender.
        /// </summary>
        private void SlimFunctionControl_SizeChanged(object sender, EventArgs e)
        {
            if (this.OnGridSizeChanged != null)
            {
                this.OnGridSizeChanged(this, e);
            }
        }

        #endregion イベント

        #region Private Method

        private void InitFlexList()
        {
            if (this.MonitorMainInstance == null)
            {
                return;
            }

            int unitCount = this.MonitorMainInstance.GetSlimUnitAdrs.Count;

            // The row count is 17 per unit plus the 2 fixed rows, so 3 units give 53 rows; 0 or 1
            // unit (2 or 19 rows) is raised to the minimum of 20.
            this.flexList.Rows.Count = (unitCount * 17) + 2;
            if (this.flexList.Rows.Count < 20)
            {
                this.flexList.Rows.Count = 20;
            }


            // Rows 0 and 1 are the two fixed rows set in InitializeComponent and carry the column
            // headers.
            this.flexList.Cols[0][0] = Properties.Resources.SlimFunctionControl_001;
            this.flexList.Cols[0][1] = Properties.Resources.SlimFunctionControl_002;

            this.flexList.Cols[2][1] = Properties.Resources.SlimFunctionControl_003;
            this.flexList.Cols[3][1] = Properties.Resources.SlimFunctionControl_004;
            this.flexList.Cols[4][1] = Properties.Resources.SlimFunctionControl_005;
            this.flexList.Cols[5][1] = Properties.Resources.SlimFunctionControl_006;
            this.flexList.Cols[6][1] = Properties.Resources.SlimFunctionControl_007;

            for (int n = 0; n < unitCount; n++)
            {
                // Within each block, column 0 gets a header label on the first row and 14 labels
                // below it, and column 2 labels the same 14 rows; the block's last two rows stay
                // blank.
                int row = 17 * n + 2;
                this.flexList.Cols[0][row] = Properties.Resources.SlimFunctionControl_008;
                this.flexList.Cols[0][row + 1] = Properties.Resources.SlimFunctionControl_101;
                this.flexList.Cols[0][row + 2] = Properties.Resources.SlimFunctionControl_102;
                this.flexList.Cols[0][row + 3] = Properties.Resources.SlimFunctionControl_103;
                this.flexList.Cols[0][row + 4] = Properties.Resources.SlimFunctionControl_104;
                this.flexList.Cols[0][row + 5] = Properties.Resources.SlimFunctionControl_105;
                this.flexList.Cols[0][row + 6] = Properties.Resources.SlimFunctionControl_106;
                this.flexList.Cols[0][row + 7] = Properties.Resources.SlimFunctionControl_107;
                this.flexList.Cols[0][row + 8] = Properties.Resources.SlimFunctionControl_108;
                this.flexList.Cols[0][row + 9] = Properties.Resources.SlimFunctionControl_109;
                this.flexList.Cols[0][row + 10] = Properties.Resources.SlimFunctionControl_110;
                this.flexList.Cols[0][row + 11] = Properties.Resources.SlimFunctionControl_111;
                this.flexList.Cols[0][row + 12] = Properties.Resources.SlimFunctionControl_112;
                this.flexList.Cols[0][row + 13] = Properties.Resources.SlimFunctionControl_113;
                this.flexList.Cols[0][row + 14] = Properties.Resources.SlimFunctionControl_114;

                this.flexList.Cols[2][row + 1] = Properties.Resources.SlimFunctionControl_201;
                this.flexList.Cols[2][row + 2] = Properties.Resources.SlimFunctionControl_202;
                this.flexList.Cols[2][row + 3] = Properties.Resources.SlimFunctionControl_203;
                this.flexList.Cols[2][row + 4] = Properties.Resources.SlimFunctionControl_204;
                this.flexList.Cols[2][row + 5] = Properties.Resources.SlimFunctionControl_205;
                this.flexList.Cols[2][row + 6] = Properties.Resources.SlimFunctionControl_206;
                this.flexList.Cols[2][row + 7] = Properties.Resources.SlimFunctionControl_207;
                this.flexList.Cols[2][row + 8] = Properties.Resources.SlimFunctionControl_208;
                this.flexList.Cols[2][row + 9] = Properties.Resources.SlimFunctionControl_209;
                this.flexList.Cols[2][row + 10] = Properties.Resources.SlimFunctionControl_210;
                this.flexList.Cols[2][row + 11] = Properties.Resources.SlimFunctionControl_211;
                this.flexList.Cols[2][row + 12] = Properties.Resources.SlimFunctionControl_212;
                this.flexList.Cols[2][row + 13] = Properties.Resources.SlimFunctionControl_213;
                this.flexList.Cols[2][row + 14] = Properties.Resources.SlimFunctionControl_214;
            }
        }

        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnExpand;
        private System.Windows.Forms.Button btnReduce;
        private System.Windows.Forms.Button btnClose;
        private C1.Win.C1FlexGrid.C1FlexGrid flexList;
        private System.Windows.Forms.Button btnCapture;
        private System.Windows.Forms.Button btnPrint;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid is read-only with no dragging, sorting or fixed-row merging,
        /// and it has two fixed rows of height 25, with text and positions loaded from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlimFunctionControl));
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCapture = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExpand = new System.Windows.Forms.Button();
            this.btnReduce = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.flexList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlBottom.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.SystemColors.Menu;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.pnlButtons);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCapture);
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Controls.Add(this.btnExpand);
            this.pnlButtons.Controls.Add(this.btnReduce);
            this.pnlButtons.Controls.Add(this.btnClose);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnCapture
            // 
            resources.ApplyResources(this.btnCapture, "btnCapture");
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExpand
            // 
            resources.ApplyResources(this.btnExpand, "btnExpand");
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.UseVisualStyleBackColor = true;
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // btnReduce
            // 
            resources.ApplyResources(this.btnReduce, "btnReduce");
            this.btnReduce.Name = "btnReduce";
            this.btnReduce.UseVisualStyleBackColor = true;
            this.btnReduce.Click += new System.EventHandler(this.btnReduce_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // flexList
            // 
            this.flexList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flexList.AllowEditing = false;
            this.flexList.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.None;
            this.flexList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.flexList, "flexList");
            this.flexList.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.flexList.Name = "flexList";
            this.flexList.Rows.DefaultSize = 25;
            this.flexList.Rows.Fixed = 2;
            this.flexList.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.flexList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.flexList.StyleInfo = resources.GetString("flexList.StyleInfo");
            this.flexList.UseCompatibleTextRendering = true;
            this.flexList.SizeChanged += new System.EventHandler(this.SlimFunctionControl_SizeChanged);
            // 
            // SlimFunctionControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flexList);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.lblTitle);
            this.Name = "SlimFunctionControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.SlimFunctionControl_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
