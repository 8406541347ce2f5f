namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC
{
    partial class AHCInitializeSettingOnlineForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.updateFromMachineButton = new System.Windows.Forms.Button();
            this.sendToMachineButton = new System.Windows.Forms.Button();
            this.upperPanel = new System.Windows.Forms.Panel();
            this.datetimeSettingButton = new System.Windows.Forms.Button();
            this.label01_01 = new MaintenanceToolNet.GradientLabel();
            this.label02_02 = new MaintenanceToolNet.GradientLabel();
            this.machineAddressChangeButton = new System.Windows.Forms.Button();
            this.label02_01 = new MaintenanceToolNet.GradientLabel();
            this.label03_01 = new MaintenanceToolNet.GradientLabel();
            this.sendToMachineBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.loadFromMachineBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.statusCheckButton = new System.Windows.Forms.Button();
            this.upperPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // updateFromMachineButton
            // 
            this.updateFromMachineButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.updateFromMachineButton.Location = new System.Drawing.Point(138, 697);
            this.updateFromMachineButton.Name = "updateFromMachineButton";
            this.updateFromMachineButton.Size = new System.Drawing.Size(120, 31);
            this.updateFromMachineButton.TabIndex = 2;
            this.updateFromMachineButton.Text = "取　込";
            this.updateFromMachineButton.UseVisualStyleBackColor = true;
            this.updateFromMachineButton.Click += new System.EventHandler(this.SendToMachineButton_Click);
            // 
            // sendToMachineButton
            // 
            this.sendToMachineButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sendToMachineButton.Location = new System.Drawing.Point(12, 697);
            this.sendToMachineButton.Name = "sendToMachineButton";
            this.sendToMachineButton.Size = new System.Drawing.Size(120, 31);
            this.sendToMachineButton.TabIndex = 1;
            this.sendToMachineButton.Text = "書　込";
            this.sendToMachineButton.UseVisualStyleBackColor = true;
            this.sendToMachineButton.Click += new System.EventHandler(this.UpdateFromMachineButton_Click);
            // 
            // upperPanel
            // 
            this.upperPanel.Controls.Add(this.datetimeSettingButton);
            this.upperPanel.Controls.Add(this.label01_01);
            this.upperPanel.Controls.Add(this.label02_02);
            this.upperPanel.Controls.Add(this.machineAddressChangeButton);
            this.upperPanel.Controls.Add(this.label02_01);
            this.upperPanel.Controls.Add(this.label03_01);
            this.upperPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.upperPanel.Location = new System.Drawing.Point(0, 0);
            this.upperPanel.Name = "upperPanel";
            this.upperPanel.Size = new System.Drawing.Size(1016, 54);
            this.upperPanel.TabIndex = 0;
            // 
            // datetimeSettingButton
            // 
            this.datetimeSettingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.datetimeSettingButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.datetimeSettingButton.Location = new System.Drawing.Point(868, 12);
            this.datetimeSettingButton.Name = "datetimeSettingButton";
            this.datetimeSettingButton.Size = new System.Drawing.Size(120, 31);
            this.datetimeSettingButton.TabIndex = 5;
            this.datetimeSettingButton.Text = "日時設定";
            this.datetimeSettingButton.UseVisualStyleBackColor = true;
            this.datetimeSettingButton.Click += new System.EventHandler(this.DateTimeSettingButton_Click);
            // 
            // label01_01
            // 
            this.label01_01.BackColor = System.Drawing.SystemColors.Window;
            this.label01_01.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.label01_01.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.label01_01.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label01_01.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label01_01.Location = new System.Drawing.Point(12, 9);
            this.label01_01.Name = "label01_01";
            this.label01_01.Size = new System.Drawing.Size(100, 36);
            this.label01_01.TabIndex = 0;
            this.label01_01.Text = "機　種";
            this.label01_01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label02_02
            // 
            this.label02_02.BackColor = System.Drawing.SystemColors.Window;
            this.label02_02.BackColor2 = System.Drawing.SystemColors.Window;
            this.label02_02.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label02_02.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label02_02.Location = new System.Drawing.Point(113, 9);
            this.label02_02.Name = "label02_02";
            this.label02_02.Size = new System.Drawing.Size(100, 36);
            this.label02_02.TabIndex = 1;
            this.label02_02.Text = "アドレス";
            this.label02_02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // machineAddressChangeButton
            // 
            this.machineAddressChangeButton.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.machineAddressChangeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.machineAddressChangeButton.Location = new System.Drawing.Point(233, 12);
            this.machineAddressChangeButton.Margin = new System.Windows.Forms.Padding(4);
            this.machineAddressChangeButton.Name = "machineAddressChangeButton";
            this.machineAddressChangeButton.Size = new System.Drawing.Size(140, 30);
            this.machineAddressChangeButton.TabIndex = 2;
            this.machineAddressChangeButton.Text = "本体アドレス変更";
            this.machineAddressChangeButton.UseVisualStyleBackColor = true;
            this.machineAddressChangeButton.Click += new System.EventHandler(this.MachineAddressChangeButton_Click);
            // 
            // label02_01
            // 
            this.label02_01.BackColor = System.Drawing.SystemColors.Window;
            this.label02_01.BackColor2 = System.Drawing.SystemColors.Window;
            this.label02_01.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label02_01.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label02_01.Location = new System.Drawing.Point(495, 9);
            this.label02_01.Name = "label02_01";
            this.label02_01.Size = new System.Drawing.Size(100, 36);
            this.label02_01.TabIndex = 4;
            this.label02_01.Text = "ST巻数";
            this.label02_01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label03_01
            // 
            this.label03_01.BackColor = System.Drawing.SystemColors.Window;
            this.label03_01.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.label03_01.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.label03_01.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label03_01.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label03_01.Location = new System.Drawing.Point(395, 9);
            this.label03_01.Name = "label03_01";
            this.label03_01.Size = new System.Drawing.Size(100, 36);
            this.label03_01.TabIndex = 3;
            this.label03_01.Text = "システム形態";
            this.label03_01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sendToMachineBackgroundWorker
            // 
            this.sendToMachineBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SendToMachineBackgroundWorker_DoWork);
            this.sendToMachineBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SendToMachineBackgroundWorker_RunWorkerCompleted);
            // 
            // loadFromMachineBackgroundWorker
            // 
            this.loadFromMachineBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadFromMachineBackgroundWorker_DoWork);
            this.loadFromMachineBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.LoadFromMachineBackgroundWorker_RunWorkerCompleted);
            // 
            // statusCheckButton
            // 
            this.statusCheckButton.Location = new System.Drawing.Point(264, 697);
            this.statusCheckButton.Name = "statusCheckButton";
            this.statusCheckButton.Size = new System.Drawing.Size(120, 31);
            this.statusCheckButton.TabIndex = 7;
            this.statusCheckButton.Text = "状態確認";
            this.statusCheckButton.UseVisualStyleBackColor = true;
            this.statusCheckButton.Click += new System.EventHandler(this.StatusCheckButton_Click);
            // 
            // AHCInitializeSettingOnlineForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.statusCheckButton);
            this.Controls.Add(this.upperPanel);
            this.Controls.Add(this.updateFromMachineButton);
            this.Controls.Add(this.sendToMachineButton);
            this.Name = "AHCInitializeSettingOnlineForm";
            this.Text = "AHCInitializeSettingOnlineForm";
            this.Shown += new System.EventHandler(this.AHCInitializeSettingOnlineForm_Shown);
            this.Controls.SetChildIndex(this.sendToMachineButton, 0);
            this.Controls.SetChildIndex(this.updateFromMachineButton, 0);
            this.Controls.SetChildIndex(this.upperPanel, 0);
            this.Controls.SetChildIndex(this.statusCheckButton, 0);
            this.upperPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private new System.Windows.Forms.Button updateFromMachineButton;
        private new System.Windows.Forms.Button sendToMachineButton;
        private new System.Windows.Forms.Panel upperPanel;
        private new MaintenanceToolNet.GradientLabel label01_01;
        private new MaintenanceToolNet.GradientLabel label02_02;
        private new System.Windows.Forms.Button machineAddressChangeButton;
        private new MaintenanceToolNet.GradientLabel label02_01;
        private new MaintenanceToolNet.GradientLabel label03_01;
        private new System.ComponentModel.BackgroundWorker sendToMachineBackgroundWorker;
        private new System.ComponentModel.BackgroundWorker loadFromMachineBackgroundWorker;
        private System.Windows.Forms.Button datetimeSettingButton;
        private System.Windows.Forms.Button statusCheckButton;
    }
}
