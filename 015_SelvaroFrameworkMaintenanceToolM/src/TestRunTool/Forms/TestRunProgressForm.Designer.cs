using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Controls;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms
{
    partial class TestRunProgressForm
    {
        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestRunProgressForm));
            this.panel_Main = new System.Windows.Forms.Panel();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.flowLayout_Main = new System.Windows.Forms.FlowLayoutPanel();
            this.label_FunctionName = new System.Windows.Forms.Label();
            this.progressBar_TotalProgress = new ProgressBar2();
            this.x_ProgressInformationControl = new ProgressInformationControl();
            this.panel_Main.SuspendLayout();
            this.flowLayout_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Main
            // 
            this.panel_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Main.Controls.Add(this.button_Cancel);
            this.panel_Main.Controls.Add(this.flowLayout_Main);
            this.panel_Main.Location = new System.Drawing.Point(10, 10);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(813, 179);
            this.panel_Main.TabIndex = 5;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_Cancel.Location = new System.Drawing.Point(295, 128);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(220, 40);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // flowLayout_Main
            // 
            this.flowLayout_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayout_Main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayout_Main.Controls.Add(this.label_FunctionName);
            this.flowLayout_Main.Controls.Add(this.progressBar_TotalProgress);
            this.flowLayout_Main.Controls.Add(this.x_ProgressInformationControl);
            this.flowLayout_Main.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayout_Main.Location = new System.Drawing.Point(7, 4);
            this.flowLayout_Main.Name = "flowLayout_Main";
            this.flowLayout_Main.Size = new System.Drawing.Size(798, 103);
            this.flowLayout_Main.TabIndex = 4;
            this.flowLayout_Main.WrapContents = false;
            this.flowLayout_Main.Layout += new System.Windows.Forms.LayoutEventHandler(this.flpProgress_Layout);
            // 
            // label_FunctionName
            // 
            this.label_FunctionName.Location = new System.Drawing.Point(10, 0);
            this.label_FunctionName.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.label_FunctionName.Name = "label_FunctionName";
            this.label_FunctionName.Size = new System.Drawing.Size(780, 55);
            this.label_FunctionName.TabIndex = 1;
            this.label_FunctionName.Text = "label_FunctionName";
            this.label_FunctionName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar_TotalProgress
            // 
            this.progressBar_TotalProgress.Location = new System.Drawing.Point(10, 58);
            this.progressBar_TotalProgress.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.progressBar_TotalProgress.Name = "progressBar_TotalProgress";
            this.progressBar_TotalProgress.Size = new System.Drawing.Size(780, 27);
            this.progressBar_TotalProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_TotalProgress.TabIndex = 0;
            // 
            // x_ProgressInformationControl
            // 
            this.x_ProgressInformationControl.AutoSize = true;
            this.x_ProgressInformationControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.x_ProgressInformationControl.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.x_ProgressInformationControl.FunctionText = "内部運転名";
            this.x_ProgressInformationControl.Location = new System.Drawing.Point(10, 93);
            this.x_ProgressInformationControl.Margin = new System.Windows.Forms.Padding(10, 5, 10, 0);
            this.x_ProgressInformationControl.Name = "x_ProgressInformationControl";
            this.x_ProgressInformationControl.NgAddressFormat = null;
            this.x_ProgressInformationControl.NgAddressList = ((System.Collections.Generic.IEnumerable<int>)(resources.GetObject("x_ProgressInformationControl.NgAddressList")));
            this.x_ProgressInformationControl.ProgressNGString = null;
            this.x_ProgressInformationControl.ProgressOKString = null;
            this.x_ProgressInformationControl.ProgressStringFormat = null;
            this.x_ProgressInformationControl.ProgressValue = 0;
            this.x_ProgressInformationControl.Size = new System.Drawing.Size(780, 30);
            this.x_ProgressInformationControl.State = ProgressInformationControl.eState.Running;
            this.x_ProgressInformationControl.TabIndex = 2;
            this.x_ProgressInformationControl.Visible = false;
            // 
            // TestRunProgressForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(834, 198);
            this.Controls.Add(this.panel_Main);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TestRunProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TestRunProgressForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestRunProgressForm_FormClosing);
            this.panel_Main.ResumeLayout(false);
            this.flowLayout_Main.ResumeLayout(false);
            this.flowLayout_Main.PerformLayout();
            this.ResumeLayout(false);
        }

        private ProgressBar2 progressBar_TotalProgress;
        private System.Windows.Forms.Label label_FunctionName;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.FlowLayoutPanel flowLayout_Main;
        private System.Windows.Forms.Panel panel_Main;
        private ProgressInformationControl x_ProgressInformationControl;
    }
}
