namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    partial class IcOperationStateRestoreResultForm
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IcOperationStateRestoreResultForm));
            this.flex_main_ = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btn_close_ = new System.Windows.Forms.Button();
            this.lbl_mode_ = new System.Windows.Forms.Label();
            this.lbl_msg_ = new System.Windows.Forms.Label();
            this.lbl_mark_ = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.flex_main_)).BeginInit();
            this.SuspendLayout();
            // 
            // flex_main_
            // 
            this.flex_main_.AllowEditing = false;
            this.flex_main_.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.flex_main_.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flex_main_.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flex_main_.ColumnInfo = resources.GetString("flex_main_.ColumnInfo");
            this.flex_main_.Location = new System.Drawing.Point(12, 67);
            this.flex_main_.Name = "flex_main_";
            this.flex_main_.Rows.Count = 10;
            this.flex_main_.Rows.DefaultSize = 18;
            this.flex_main_.Rows.Fixed = 2;
            this.flex_main_.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flex_main_.Size = new System.Drawing.Size(460, 354);
            this.flex_main_.TabIndex = 0;
            this.flex_main_.UseCompatibleTextRendering = true;
            // 
            // btn_close_
            // 
            this.btn_close_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close_.Location = new System.Drawing.Point(397, 427);
            this.btn_close_.Name = "btn_close_";
            this.btn_close_.Size = new System.Drawing.Size(75, 23);
            this.btn_close_.TabIndex = 1;
            this.btn_close_.UseVisualStyleBackColor = true;
            this.btn_close_.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbl_mode_
            // 
            this.lbl_mode_.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_mode_.Location = new System.Drawing.Point(12, 9);
            this.lbl_mode_.Name = "lbl_mode_";
            this.lbl_mode_.Size = new System.Drawing.Size(460, 18);
            this.lbl_mode_.TabIndex = 2;
            // 
            // lbl_msg_
            // 
            this.lbl_msg_.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_msg_.Location = new System.Drawing.Point(31, 27);
            this.lbl_msg_.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.lbl_msg_.Name = "lbl_msg_";
            this.lbl_msg_.Size = new System.Drawing.Size(441, 37);
            this.lbl_msg_.TabIndex = 2;
            // 
            // lbl_mark_
            // 
            this.lbl_mark_.AutoSize = true;
            this.lbl_mark_.Location = new System.Drawing.Point(12, 27);
            this.lbl_mark_.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.lbl_mark_.Name = "lbl_mark_";
            this.lbl_mark_.Size = new System.Drawing.Size(17, 12);
            this.lbl_mark_.TabIndex = 3;
            this.lbl_mark_.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // IcOperationStateRestoreResultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 462);
            this.Controls.Add(this.lbl_mark_);
            this.Controls.Add(this.lbl_msg_);
            this.Controls.Add(this.lbl_mode_);
            this.Controls.Add(this.btn_close_);
            this.Controls.Add(this.flex_main_);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "IcOperationStateRestoreResultForm";
            this.Text = "IcOperationStateRestoreResultForm";
            this.Load += new System.EventHandler(this.IcOperationStateResultForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flex_main_)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private C1.Win.C1FlexGrid.C1FlexGrid flex_main_;
        private System.Windows.Forms.Button btn_close_;
        private System.Windows.Forms.Label lbl_mode_;
        private System.Windows.Forms.Label lbl_msg_;
        private System.Windows.Forms.Label lbl_mark_;
    }
}
