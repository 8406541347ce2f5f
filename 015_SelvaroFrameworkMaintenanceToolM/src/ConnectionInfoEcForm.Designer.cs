namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class ConnectionInfoEcForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionInfoEcForm));
            this.ipConnectGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.ecConnectGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.captionLabel = new System.Windows.Forms.Label();
            this.ecConnectLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ipConnectGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecConnectGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ipConnectGrid
            // 
            this.ipConnectGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ipConnectGrid.AllowEditing = false;
            this.ipConnectGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.ipConnectGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.ipConnectGrid, "ipConnectGrid");
            this.ipConnectGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.ipConnectGrid.Name = "ipConnectGrid";
            this.ipConnectGrid.Rows.Count = 5;
            this.ipConnectGrid.Rows.DefaultSize = 22;
            this.ipConnectGrid.Rows.Fixed = 0;
            this.ipConnectGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ipConnectGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.ipConnectGrid.StyleInfo = resources.GetString("ipConnectGrid.StyleInfo");
            // 
            // ecConnectGrid
            // 
            this.ecConnectGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ecConnectGrid.AllowEditing = false;
            resources.ApplyResources(this.ecConnectGrid, "ecConnectGrid");
            this.ecConnectGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.ecConnectGrid.Name = "ecConnectGrid";
            this.ecConnectGrid.Rows.Count = 6;
            this.ecConnectGrid.Rows.DefaultSize = 22;
            this.ecConnectGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ecConnectGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.ecConnectGrid.StyleInfo = resources.GetString("ecConnectGrid.StyleInfo");
            // 
            // captionLabel
            // 
            resources.ApplyResources(this.captionLabel, "captionLabel");
            this.captionLabel.Name = "captionLabel";
            // 
            // ecConnectLabel
            // 
            resources.ApplyResources(this.ecConnectLabel, "ecConnectLabel");
            this.ecConnectLabel.Name = "ecConnectLabel";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButtonClick);
            // 
            // ConnectionInfoEcForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.ecConnectLabel);
            this.Controls.Add(this.captionLabel);
            this.Controls.Add(this.ecConnectGrid);
            this.Controls.Add(this.ipConnectGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionInfoEcForm";
            this.Load += new System.EventHandler(this.LoadConnectionInfoEc);
            this.Shown += new System.EventHandler(this.ShownConnectionInfoEc);
            ((System.ComponentModel.ISupportInitialize)(this.ipConnectGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecConnectGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid ipConnectGrid;
        private C1.Win.C1FlexGrid.C1FlexGrid ecConnectGrid;
        private System.Windows.Forms.Label captionLabel;
        private System.Windows.Forms.Label ecConnectLabel;
        private System.Windows.Forms.Button okButton;
    }
}
