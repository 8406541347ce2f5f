namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
    partial class DebugUnitCtlLibControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInputGrid = new System.Windows.Forms.Label();
            this.lblOutputGrid = new System.Windows.Forms.Label();
            this.gridInput = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.gridOutput = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblCycleTitle = new System.Windows.Forms.Label();
            this.lblCycle = new System.Windows.Forms.Label();
            this.lblComStatusTitle = new System.Windows.Forms.Label();
            this.lblComStatus = new System.Windows.Forms.Label();
            this.lblUnitStatus = new System.Windows.Forms.Label();
            this.lblUnitStatusTitle = new System.Windows.Forms.Label();
            this.lblStartup = new System.Windows.Forms.Label();
            this.lblStartupTitle = new System.Windows.Forms.Label();
            this.lblLED = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOutput)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInputGrid
            // 
            this.lblInputGrid.AutoSize = true;
            this.lblInputGrid.Location = new System.Drawing.Point(22, 311);
            this.lblInputGrid.Name = "lblInputGrid";
            this.lblInputGrid.Size = new System.Drawing.Size(29, 12);
            this.lblInputGrid.TabIndex = 17;
            this.lblInputGrid.Text = "";
            // 
            // lblOutputGrid
            // 
            this.lblOutputGrid.AutoSize = true;
            this.lblOutputGrid.Location = new System.Drawing.Point(22, 29);
            this.lblOutputGrid.Name = "lblOutputGrid";
            this.lblOutputGrid.Size = new System.Drawing.Size(29, 12);
            this.lblOutputGrid.TabIndex = 16;
            this.lblOutputGrid.Text = "";
            // 
            // gridInput
            // 
            this.gridInput.Location = new System.Drawing.Point(22, 326);
            this.gridInput.Name = "gridInput";
            this.gridInput.Rows.DefaultSize = 18;
            this.gridInput.Size = new System.Drawing.Size(700, 250);
            this.gridInput.TabIndex = 15;
            this.gridInput.UseCompatibleTextRendering = true;
            // 
            // gridOutput
            // 
            this.gridOutput.AllowEditing = false;
            this.gridOutput.Location = new System.Drawing.Point(22, 44);
            this.gridOutput.Name = "gridOutput";
            this.gridOutput.Rows.DefaultSize = 18;
            this.gridOutput.Size = new System.Drawing.Size(700, 250);
            this.gridOutput.TabIndex = 14;
            this.gridOutput.UseCompatibleTextRendering = true;
            // 
            // lblCycleTitle
            // 
            this.lblCycleTitle.AutoSize = true;
            this.lblCycleTitle.Location = new System.Drawing.Point(242, 11);
            this.lblCycleTitle.Name = "lblCycleTitle";
            this.lblCycleTitle.Size = new System.Drawing.Size(95, 12);
            this.lblCycleTitle.TabIndex = 21;
            this.lblCycleTitle.Text = "";
            // 
            // lblCycle
            // 
            this.lblCycle.AutoSize = true;
            this.lblCycle.Location = new System.Drawing.Point(343, 11);
            this.lblCycle.Name = "lblCycle";
            this.lblCycle.Size = new System.Drawing.Size(29, 12);
            this.lblCycle.TabIndex = 20;
            this.lblCycle.Text = "";
            // 
            // lblComStatusTitle
            // 
            this.lblComStatusTitle.AutoSize = true;
            this.lblComStatusTitle.Location = new System.Drawing.Point(242, 26);
            this.lblComStatusTitle.Name = "lblComStatusTitle";
            this.lblComStatusTitle.Size = new System.Drawing.Size(97, 12);
            this.lblComStatusTitle.TabIndex = 22;
            this.lblComStatusTitle.Text = "";
            // 
            // lblComStatus
            // 
            this.lblComStatus.AutoSize = true;
            this.lblComStatus.Location = new System.Drawing.Point(345, 26);
            this.lblComStatus.Name = "lblComStatus";
            this.lblComStatus.Size = new System.Drawing.Size(29, 12);
            this.lblComStatus.TabIndex = 23;
            this.lblComStatus.Text = "";
            // 
            // lblUnitStatus
            // 
            this.lblUnitStatus.AutoSize = true;
            this.lblUnitStatus.Location = new System.Drawing.Point(539, 11);
            this.lblUnitStatus.Name = "lblUnitStatus";
            this.lblUnitStatus.Size = new System.Drawing.Size(29, 12);
            this.lblUnitStatus.TabIndex = 25;
            this.lblUnitStatus.Text = "";
            // 
            // lblUnitStatusTitle
            // 
            this.lblUnitStatusTitle.AutoSize = true;
            this.lblUnitStatusTitle.Location = new System.Drawing.Point(402, 11);
            this.lblUnitStatusTitle.Name = "lblUnitStatusTitle";
            this.lblUnitStatusTitle.Size = new System.Drawing.Size(131, 12);
            this.lblUnitStatusTitle.TabIndex = 24;
            this.lblUnitStatusTitle.Text = "";
            // 
            // lblStartup
            // 
            this.lblStartup.AutoSize = true;
            this.lblStartup.Location = new System.Drawing.Point(537, 29);
            this.lblStartup.Name = "lblStartup";
            this.lblStartup.Size = new System.Drawing.Size(29, 12);
            this.lblStartup.TabIndex = 27;
            this.lblStartup.Text = "";
            // 
            // lblStartupTitle
            // 
            this.lblStartupTitle.AutoSize = true;
            this.lblStartupTitle.Location = new System.Drawing.Point(485, 29);
            this.lblStartupTitle.Name = "lblStartupTitle";
            this.lblStartupTitle.Size = new System.Drawing.Size(48, 12);
            this.lblStartupTitle.TabIndex = 26;
            this.lblStartupTitle.Text = "";
            // 
            // lblLED
            // 
            this.lblLED.AutoSize = true;
            this.lblLED.Font = new System.Drawing.Font("", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLED.ForeColor = System.Drawing.Color.Crimson;
            this.lblLED.Location = new System.Drawing.Point(621, 11);
            this.lblLED.Name = "lblLED";
            this.lblLED.Size = new System.Drawing.Size(33, 19);
            this.lblLED.TabIndex = 29;
            this.lblLED.Text = "";
            // 
            // DebugUnitCtlLibControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLED);
            this.Controls.Add(this.lblStartup);
            this.Controls.Add(this.lblStartupTitle);
            this.Controls.Add(this.lblUnitStatus);
            this.Controls.Add(this.lblUnitStatusTitle);
            this.Controls.Add(this.lblComStatus);
            this.Controls.Add(this.lblComStatusTitle);
            this.Controls.Add(this.lblCycleTitle);
            this.Controls.Add(this.lblCycle);
            this.Controls.Add(this.lblInputGrid);
            this.Controls.Add(this.lblOutputGrid);
            this.Controls.Add(this.gridInput);
            this.Controls.Add(this.gridOutput);
            this.Name = "DebugUnitCtlLibControl";
            this.Size = new System.Drawing.Size(744, 600);
            ((System.ComponentModel.ISupportInitialize)(this.gridInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOutput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblInputGrid;
        private System.Windows.Forms.Label lblOutputGrid;
        private C1.Win.C1FlexGrid.C1FlexGrid gridInput;
        private C1.Win.C1FlexGrid.C1FlexGrid gridOutput;
        private System.Windows.Forms.Label lblCycleTitle;
        private System.Windows.Forms.Label lblCycle;
        private System.Windows.Forms.Label lblComStatusTitle;
        private System.Windows.Forms.Label lblComStatus;
        private System.Windows.Forms.Label lblUnitStatus;
        private System.Windows.Forms.Label lblUnitStatusTitle;
        private System.Windows.Forms.Label lblStartup;
        private System.Windows.Forms.Label lblStartupTitle;
        private System.Windows.Forms.Label lblLED;
    }
}
