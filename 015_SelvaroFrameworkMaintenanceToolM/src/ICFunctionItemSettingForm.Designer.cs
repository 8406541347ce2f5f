using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class ICFunctionItemSettingForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ICFunctionItemSettingForm));
            this.groupBoxSelect = new System.Windows.Forms.GroupBox();
            this.labelItemName = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.labelItemAdrs = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.buttonChange = new System.Windows.Forms.Button();
            this.labelItemNameTitle = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.labelItemAdrsTitle = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonMonitor = new System.Windows.Forms.Button();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.groupBoxSetting = new System.Windows.Forms.GroupBox();
            this.textBoxNo = new System.Windows.Forms.TextBox();
            this.labelNo = new System.Windows.Forms.Label();
            this.labelValue = new System.Windows.Forms.Label();
            this.groupBoxSelect.SuspendLayout();
            this.groupBoxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSelect
            // 
            this.groupBoxSelect.Controls.Add(this.labelItemName);
            this.groupBoxSelect.Controls.Add(this.labelItemAdrs);
            this.groupBoxSelect.Controls.Add(this.buttonChange);
            this.groupBoxSelect.Controls.Add(this.labelItemNameTitle);
            this.groupBoxSelect.Controls.Add(this.labelItemAdrsTitle);
            resources.ApplyResources(this.groupBoxSelect, "groupBoxSelect");
            this.groupBoxSelect.Name = "groupBoxSelect";
            this.groupBoxSelect.TabStop = false;
            // 
            // labelItemName
            // 
            this.labelItemName.BackColor = System.Drawing.SystemColors.Window;
            this.labelItemName.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.labelItemName, "labelItemName");
            this.labelItemName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelItemName.Name = "labelItemName";
            // 
            // labelItemAdrs
            // 
            this.labelItemAdrs.BackColor = System.Drawing.SystemColors.Window;
            this.labelItemAdrs.BackColor2 = System.Drawing.SystemColors.Window;
            this.labelItemAdrs.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelItemAdrs, "labelItemAdrs");
            this.labelItemAdrs.Name = "labelItemAdrs";
            // 
            // buttonChange
            // 
            resources.ApplyResources(this.buttonChange, "buttonChange");
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler(this.OnChangeAdrsButtonClick);
            // 
            // labelItemNameTitle
            // 
            this.labelItemNameTitle.BackColor = System.Drawing.SystemColors.Window;
            this.labelItemNameTitle.BackColor2 = System.Drawing.SystemColors.Window;
            this.labelItemNameTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelItemNameTitle, "labelItemNameTitle");
            this.labelItemNameTitle.Name = "labelItemNameTitle";
            // 
            // labelItemAdrsTitle
            // 
            this.labelItemAdrsTitle.BackColor = System.Drawing.SystemColors.Window;
            this.labelItemAdrsTitle.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.labelItemAdrsTitle, "labelItemAdrsTitle");
            this.labelItemAdrsTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.labelItemAdrsTitle.Name = "labelItemAdrsTitle";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.OnOkButtonClick);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // buttonMonitor
            // 
            resources.ApplyResources(this.buttonMonitor, "buttonMonitor");
            this.buttonMonitor.Name = "buttonMonitor";
            this.buttonMonitor.UseVisualStyleBackColor = true;
            this.buttonMonitor.Click += new System.EventHandler(this.OnMonitorButtonClick);
            // 
            // textBoxValue
            // 
            resources.ApplyResources(this.textBoxValue, "textBoxValue");
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Validating += new System.ComponentModel.CancelEventHandler(this.OnValueTextBoxValidating);
            // 
            // groupBoxSetting
            // 
            this.groupBoxSetting.Controls.Add(this.textBoxNo);
            this.groupBoxSetting.Controls.Add(this.labelNo);
            this.groupBoxSetting.Controls.Add(this.labelValue);
            this.groupBoxSetting.Controls.Add(this.textBoxValue);
            resources.ApplyResources(this.groupBoxSetting, "groupBoxSetting");
            this.groupBoxSetting.Name = "groupBoxSetting";
            this.groupBoxSetting.TabStop = false;
            // 
            // textBoxNo
            // 
            resources.ApplyResources(this.textBoxNo, "textBoxNo");
            this.textBoxNo.Name = "textBoxNo";
            this.textBoxNo.Validating += new System.ComponentModel.CancelEventHandler(this.OnNoTextBoxValidating);
            // 
            // labelNo
            // 
            resources.ApplyResources(this.labelNo, "labelNo");
            this.labelNo.Name = "labelNo";
            // 
            // labelValue
            // 
            resources.ApplyResources(this.labelValue, "labelValue");
            this.labelValue.Name = "labelValue";
            // 
            // ICFunctionItemSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxSetting);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonMonitor);
            this.Controls.Add(this.groupBoxSelect);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ICFunctionItemSettingForm";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Shown += new System.EventHandler(this.OnFormShown);
            this.groupBoxSelect.ResumeLayout(false);
            this.groupBoxSetting.ResumeLayout(false);
            this.groupBoxSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBoxSelect;
        private GradientLabel labelItemName;
        private GradientLabel labelItemAdrs;
        private Button buttonChange;
        private GradientLabel labelItemNameTitle;
        private GradientLabel labelItemAdrsTitle;
        private Button buttonOk;
        private Button buttonCancel;
        private Button buttonMonitor;
        private TextBox textBoxValue;
        private GroupBox groupBoxSetting;
        private Label labelNo;
        private Label labelValue;
        private TextBox textBoxNo;
        private int selectedAdrs;
        private int settingNo;
        private int settingValue;
        private MtNetLibrary.ICFunctionItemSetting icfuncItemSetting;
    }
}
