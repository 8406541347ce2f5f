namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class ExcludedUnitListForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcludedUnitListForm));
            this.pnl_Message = new System.Windows.Forms.Panel();
            this.lbl_Message1 = new System.Windows.Forms.Label();
            this.lbl_Message2 = new System.Windows.Forms.Label();
            this.pnl_Grid = new System.Windows.Forms.Panel();
            this.gird_CheckResult = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnl_Button = new System.Windows.Forms.Panel();
            this.bt_No = new System.Windows.Forms.Button();
            this.bt_Yes = new System.Windows.Forms.Button();
            this.pnl_Message.SuspendLayout();
            this.pnl_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gird_CheckResult)).BeginInit();
            this.pnl_Button.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Message
            // 
            this.pnl_Message.Controls.Add(this.lbl_Message1);
            this.pnl_Message.Controls.Add(this.lbl_Message2);
            resources.ApplyResources(this.pnl_Message, "pnl_Message");
            this.pnl_Message.Name = "pnl_Message";
            // 
            // lbl_Message1
            // 
            resources.ApplyResources(this.lbl_Message1, "lbl_Message1");
            this.lbl_Message1.Name = "lbl_Message1";
            // 
            // lbl_Message2
            // 
            resources.ApplyResources(this.lbl_Message2, "lbl_Message2");
            this.lbl_Message2.Name = "lbl_Message2";
            // 
            // pnl_Grid
            // 
            this.pnl_Grid.Controls.Add(this.gird_CheckResult);
            resources.ApplyResources(this.pnl_Grid, "pnl_Grid");
            this.pnl_Grid.Name = "pnl_Grid";
            // 
            // gird_CheckResult
            // 
            this.gird_CheckResult.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gird_CheckResult.AllowEditing = false;
            this.gird_CheckResult.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
            this.gird_CheckResult.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.gird_CheckResult.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gird_CheckResult.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            resources.ApplyResources(this.gird_CheckResult, "gird_CheckResult");
            this.gird_CheckResult.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(112));
            this.gird_CheckResult.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gird_CheckResult.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.gird_CheckResult.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.gird_CheckResult.Name = "gird_CheckResult";
            this.gird_CheckResult.Rows.DefaultSize = 21;
            this.gird_CheckResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gird_CheckResult.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.gird_CheckResult.StyleInfo = resources.GetString("gird_CheckResult.StyleInfo");
            this.gird_CheckResult.UseCompatibleTextRendering = true;
            // 
            // pnl_Button
            // 
            this.pnl_Button.Controls.Add(this.bt_No);
            this.pnl_Button.Controls.Add(this.bt_Yes);
            resources.ApplyResources(this.pnl_Button, "pnl_Button");
            this.pnl_Button.Name = "pnl_Button";
            // 
            // bt_No
            // 
            this.bt_No.DialogResult = System.Windows.Forms.DialogResult.No;
            resources.ApplyResources(this.bt_No, "bt_No");
            this.bt_No.Name = "bt_No";
            this.bt_No.UseVisualStyleBackColor = true;
            this.bt_No.Click += new System.EventHandler(this.bt_No_Click);
            // 
            // bt_Yes
            // 
            this.bt_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            resources.ApplyResources(this.bt_Yes, "bt_Yes");
            this.bt_Yes.Name = "bt_Yes";
            this.bt_Yes.UseVisualStyleBackColor = true;
            this.bt_Yes.Click += new System.EventHandler(this.bt_Yes_Click);
            // 
            // ExcludedUnitListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.pnl_Grid);
            this.Controls.Add(this.pnl_Message);
            this.Controls.Add(this.pnl_Button);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExcludedUnitListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.form_Load);
            this.Shown += new System.EventHandler(this.form_Shown);
            this.pnl_Message.ResumeLayout(false);
            this.pnl_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gird_CheckResult)).EndInit();
            this.pnl_Button.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Message;
        private System.Windows.Forms.Label lbl_Message1;
        private System.Windows.Forms.Label lbl_Message2;
        private System.Windows.Forms.Panel pnl_Grid;
        private C1.Win.C1FlexGrid.C1FlexGrid gird_CheckResult;
        private System.Windows.Forms.Panel pnl_Button;
        private System.Windows.Forms.Button bt_No;
        private System.Windows.Forms.Button bt_Yes;
    }
}
