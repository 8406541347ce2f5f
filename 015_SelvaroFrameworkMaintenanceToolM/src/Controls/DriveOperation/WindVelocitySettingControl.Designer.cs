namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    /// <see cref="WindVelocitySettingControl"/> 用のデザイナ クラスです。
    /// </summary>
    partial class WindVelocitySettingControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Visual Studio デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindVelocitySettingControl));
            this.gradientLabel_WindVelocityType = new GradientLabel();
            this.radioButton_Auto = new System.Windows.Forms.RadioButton();
            this.radioButton_Hi = new System.Windows.Forms.RadioButton();
            this.radioButton_Low = new System.Windows.Forms.RadioButton();
            this.radioButton_AutoWindVelocity = new System.Windows.Forms.RadioButton();
            this.radioButton_Std = new System.Windows.Forms.RadioButton();
            this.radioButton_Med = new System.Windows.Forms.RadioButton();
            this.radioButton_Slow = new System.Windows.Forms.RadioButton();
            this.radioButton_Mid = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // led
            // 
            ledImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("led.ImageStream")));
            ledImageList.Images.SetKeyName(0, "led-yellow-on-y16.png");
            ledImageList.Images.SetKeyName(1, "led-white-on-y16.png");
            // 
            // gradientLabel_WindVelocityType
            // 
            resources.ApplyResources(this.gradientLabel_WindVelocityType, "gradientLabel_WindVelocityType");
            this.gradientLabel_WindVelocityType.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel_WindVelocityType.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.gradientLabel_WindVelocityType.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gradientLabel_WindVelocityType.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.gradientLabel_WindVelocityType.Name = "gradientLabel_WindVelocityType";
            // 
            // radioButton_Auto
            // 
            resources.ApplyResources(this.radioButton_Auto, "radioButton_Auto");
            this.radioButton_Auto.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.radioButton_Auto.ImageList = ledImageList;
            this.radioButton_Auto.Name = "radioButton_Auto";
            this.radioButton_Auto.TabStop = true;
            this.radioButton_Auto.UseVisualStyleBackColor = true;
            this.radioButton_Auto.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Hi
            // 
            resources.ApplyResources(this.radioButton_Hi, "radioButton_Hi");
            this.radioButton_Hi.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.radioButton_Hi.ImageList = ledImageList;
            this.radioButton_Hi.Name = "radioButton_Hi";
            this.radioButton_Hi.TabStop = true;
            this.radioButton_Hi.UseVisualStyleBackColor = true;
            this.radioButton_Hi.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Low
            // 
            resources.ApplyResources(this.radioButton_Low, "radioButton_Low");
            this.radioButton_Low.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.radioButton_Low.ImageList = ledImageList;
            this.radioButton_Low.Name = "radioButton_Low";
            this.radioButton_Low.TabStop = true;
            this.radioButton_Low.UseVisualStyleBackColor = true;
            this.radioButton_Low.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_AutoWindVelocity
            // 
            resources.ApplyResources(this.radioButton_AutoWindVelocity, "radioButton_AutoWindVelocity");
            this.radioButton_AutoWindVelocity.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.radioButton_AutoWindVelocity.ImageList = ledImageList;
            this.radioButton_AutoWindVelocity.Name = "radioButton_AutoWindVelocity";
            this.radioButton_AutoWindVelocity.TabStop = true;
            this.radioButton_AutoWindVelocity.UseVisualStyleBackColor = true;
            this.radioButton_AutoWindVelocity.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Std
            // 
            resources.ApplyResources(this.radioButton_Std, "radioButton_Std");
            this.radioButton_Std.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.radioButton_Std.ImageList = ledImageList;
            this.radioButton_Std.Name = "radioButton_Std";
            this.radioButton_Std.TabStop = true;
            this.radioButton_Std.UseVisualStyleBackColor = true;
            this.radioButton_Std.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Med
            // 
            resources.ApplyResources(this.radioButton_Med, "radioButton_Med");
            this.radioButton_Med.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.radioButton_Med.ImageList = ledImageList;
            this.radioButton_Med.Name = "radioButton_Med";
            this.radioButton_Med.TabStop = true;
            this.radioButton_Med.UseVisualStyleBackColor = true;
            this.radioButton_Med.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Slow
            // 
            resources.ApplyResources(this.radioButton_Slow, "radioButton_Slow");
            this.radioButton_Slow.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.radioButton_Slow.ImageList = ledImageList;
            this.radioButton_Slow.Name = "radioButton_Slow";
            this.radioButton_Slow.TabStop = true;
            this.radioButton_Slow.UseVisualStyleBackColor = true;
            this.radioButton_Slow.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Mid
            // 
            resources.ApplyResources(this.radioButton_Mid, "radioButton_Mid");
            this.radioButton_Mid.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.radioButton_Mid.ImageList = ledImageList;
            this.radioButton_Mid.Name = "radioButton_Mid";
            this.radioButton_Mid.TabStop = true;
            this.radioButton_Mid.UseVisualStyleBackColor = true;
            this.radioButton_Mid.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // WindVelocitySettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.radioButton_Mid);
            this.Controls.Add(this.radioButton_Slow);
            this.Controls.Add(this.radioButton_Med);
            this.Controls.Add(this.radioButton_AutoWindVelocity);
            this.Controls.Add(this.radioButton_Std);
            this.Controls.Add(this.radioButton_Low);
            this.Controls.Add(this.radioButton_Hi);
            this.Controls.Add(this.radioButton_Auto);
            this.Controls.Add(this.gradientLabel_WindVelocityType);
            this.Name = "WindVelocitySettingControl";
            this.Controls.SetChildIndex(this.gradientLabel_WindVelocityType, 0);
            this.Controls.SetChildIndex(this.radioButton_Auto, 0);
            this.Controls.SetChildIndex(this.radioButton_Hi, 0);
            this.Controls.SetChildIndex(this.radioButton_Low, 0);
            this.Controls.SetChildIndex(this.radioButton_Std, 0);
            this.Controls.SetChildIndex(this.radioButton_AutoWindVelocity, 0);
            this.Controls.SetChildIndex(this.radioButton_Med, 0);
            this.Controls.SetChildIndex(this.radioButton_Slow, 0);
            this.Controls.SetChildIndex(this.radioButton_Mid, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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

        /// <summary>ジェネレータ化ラベル_風量種類</summary>
        private GradientLabel gradientLabel_WindVelocityType;
        /// <summary>ラジオボタン_自動</summary>
        private System.Windows.Forms.RadioButton radioButton_Auto;
        /// <summary>ラジオボタン_強</summary>
        private System.Windows.Forms.RadioButton radioButton_Hi;
        /// <summary>ラジオボタン_弱</summary>
        private System.Windows.Forms.RadioButton radioButton_Low;
        /// <summary>ラジオボタン_風量自動</summary>
        private System.Windows.Forms.RadioButton radioButton_AutoWindVelocity;
        /// <summary>ラジオボタン_標準</summary>
        private System.Windows.Forms.RadioButton radioButton_Std;
        /// <summary>ラジオボタン_中</summary>
        private System.Windows.Forms.RadioButton radioButton_Med;
        /// <summary>ラジオボタン_微</summary>
        private System.Windows.Forms.RadioButton radioButton_Slow;
        /// <summary>ラジオボタン_中間</summary>
        private System.Windows.Forms.RadioButton radioButton_Mid;
    }
}
