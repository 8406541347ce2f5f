namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class DcInterlockOperationSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcInterlockOperationSettingForm));
            this.dcOn2 = new System.Windows.Forms.RadioButton();
            this.dcOn1 = new System.Windows.Forms.RadioButton();
            this.dcOnOffStandby = new System.Windows.Forms.RadioButton();
            this.dcOnOffNoOption2 = new System.Windows.Forms.RadioButton();
            this.dcOnOffNoOption1 = new System.Windows.Forms.RadioButton();
            this.dcOnOffOutsidePanel = new System.Windows.Forms.Panel();
            this.dcOnOffOutsideLabel = new System.Windows.Forms.Label();
            this.dcOperModePanel = new System.Windows.Forms.Panel();
            this.dcHeat = new System.Windows.Forms.RadioButton();
            this.dcCool = new System.Windows.Forms.RadioButton();
            this.dcFeelThermo = new System.Windows.Forms.RadioButton();
            this.dcVentilation = new System.Windows.Forms.RadioButton();
            this.dcAutoCoolHeat = new System.Windows.Forms.RadioButton();
            this.dcStop = new System.Windows.Forms.RadioButton();
            this.dcOff = new System.Windows.Forms.RadioButton();
            this.dcOnOffInsidePanel = new System.Windows.Forms.Panel();
            this.dcOutputChannel = new System.Windows.Forms.ComboBox();
            this.dcOutputPanel = new System.Windows.Forms.Panel();
            this.dcOffRadio = new System.Windows.Forms.RadioButton();
            this.dcOnRadio = new System.Windows.Forms.RadioButton();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.gbContents = new System.Windows.Forms.GroupBox();
            this.dcFanSettingPanel = new System.Windows.Forms.Panel();
            this.dcFanSpeedSettingHigh = new System.Windows.Forms.RadioButton();
            this.dcFanSpeedSettingSuperLow = new System.Windows.Forms.RadioButton();
            this.dcFanSpeedSettingThreeSpeed = new System.Windows.Forms.RadioButton();
            this.dcFanSpeedSettingLow = new System.Windows.Forms.RadioButton();
            this.dcOnOffInsideLabel = new System.Windows.Forms.Label();
            this.dcInterlockAddressLabel = new System.Windows.Forms.Label();
            this.dcInterlockRadio = new System.Windows.Forms.RadioButton();
            this.dcOnOffRadio1 = new System.Windows.Forms.RadioButton();
            this.dcOperModeRadio1 = new System.Windows.Forms.RadioButton();
            this.dcTempRadio = new System.Windows.Forms.RadioButton();
            this.dcFanSpeedRadio1 = new System.Windows.Forms.RadioButton();
            this.dcTempTextBox = new C1.Win.C1Input.C1TextBox();
            this.dcInterlockAddressText = new C1.Win.C1Input.C1TextBox();
            this.dcTempUnitLabel = new System.Windows.Forms.Label();
            this.gbConditions = new System.Windows.Forms.GroupBox();
            this.conditionCombo = new System.Windows.Forms.ComboBox();
            this.detectChLabel = new System.Windows.Forms.Label();
            this.dcInterlockNumberCombo = new System.Windows.Forms.ComboBox();
            this.dcInterlockNumberTitleLabel = new System.Windows.Forms.Label();
            this.dcInterlockNumberLabel = new GradientLabel();
            this.dcTempDown = new AutoRepeatButton();
            this.dcInterlockAddressDown = new AutoRepeatButton();
            this.dcTempUp = new AutoRepeatButton();
            this.dcInterlockAddressUp = new AutoRepeatButton();
            this.titleLabel = new GradientLabel();
            this.dcOnOffOutsidePanel.SuspendLayout();
            this.dcOperModePanel.SuspendLayout();
            this.dcOnOffInsidePanel.SuspendLayout();
            this.dcOutputPanel.SuspendLayout();
            this.gbContents.SuspendLayout();
            this.dcFanSettingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dcTempTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dcInterlockAddressText)).BeginInit();
            this.gbConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // dcOn2
            // 
            resources.ApplyResources(this.dcOn2, "dcOn2");
            this.dcOn2.Name = "dcOn2";
            this.dcOn2.TabStop = true;
            this.dcOn2.UseVisualStyleBackColor = true;
            // 
            // dcOn1
            // 
            resources.ApplyResources(this.dcOn1, "dcOn1");
            this.dcOn1.Name = "dcOn1";
            this.dcOn1.TabStop = true;
            this.dcOn1.UseVisualStyleBackColor = true;
            // 
            // dcOnOffStandby
            // 
            resources.ApplyResources(this.dcOnOffStandby, "dcOnOffStandby");
            this.dcOnOffStandby.Name = "dcOnOffStandby";
            this.dcOnOffStandby.TabStop = true;
            this.dcOnOffStandby.UseVisualStyleBackColor = true;
            // 
            // dcOnOffNoOption2
            // 
            resources.ApplyResources(this.dcOnOffNoOption2, "dcOnOffNoOption2");
            this.dcOnOffNoOption2.Name = "dcOnOffNoOption2";
            this.dcOnOffNoOption2.TabStop = true;
            this.dcOnOffNoOption2.UseVisualStyleBackColor = true;
            // 
            // dcOnOffNoOption1
            // 
            resources.ApplyResources(this.dcOnOffNoOption1, "dcOnOffNoOption1");
            this.dcOnOffNoOption1.Name = "dcOnOffNoOption1";
            this.dcOnOffNoOption1.TabStop = true;
            this.dcOnOffNoOption1.UseVisualStyleBackColor = true;
            // 
            // dcOnOffOutsidePanel
            // 
            this.dcOnOffOutsidePanel.Controls.Add(this.dcOnOffStandby);
            this.dcOnOffOutsidePanel.Controls.Add(this.dcOnOffNoOption2);
            this.dcOnOffOutsidePanel.Controls.Add(this.dcOnOffNoOption1);
            resources.ApplyResources(this.dcOnOffOutsidePanel, "dcOnOffOutsidePanel");
            this.dcOnOffOutsidePanel.Name = "dcOnOffOutsidePanel";
            // 
            // dcOnOffOutsideLabel
            // 
            resources.ApplyResources(this.dcOnOffOutsideLabel, "dcOnOffOutsideLabel");
            this.dcOnOffOutsideLabel.Name = "dcOnOffOutsideLabel";
            // 
            // dcOperModePanel
            // 
            this.dcOperModePanel.Controls.Add(this.dcHeat);
            this.dcOperModePanel.Controls.Add(this.dcCool);
            this.dcOperModePanel.Controls.Add(this.dcFeelThermo);
            this.dcOperModePanel.Controls.Add(this.dcVentilation);
            this.dcOperModePanel.Controls.Add(this.dcAutoCoolHeat);
            this.dcOperModePanel.Controls.Add(this.dcStop);
            resources.ApplyResources(this.dcOperModePanel, "dcOperModePanel");
            this.dcOperModePanel.Name = "dcOperModePanel";
            // 
            // dcHeat
            // 
            resources.ApplyResources(this.dcHeat, "dcHeat");
            this.dcHeat.Name = "dcHeat";
            this.dcHeat.TabStop = true;
            this.dcHeat.UseVisualStyleBackColor = true;
            // 
            // dcCool
            // 
            resources.ApplyResources(this.dcCool, "dcCool");
            this.dcCool.Name = "dcCool";
            this.dcCool.TabStop = true;
            this.dcCool.UseVisualStyleBackColor = true;
            // 
            // dcFeelThermo
            // 
            resources.ApplyResources(this.dcFeelThermo, "dcFeelThermo");
            this.dcFeelThermo.Name = "dcFeelThermo";
            this.dcFeelThermo.TabStop = true;
            this.dcFeelThermo.UseVisualStyleBackColor = true;
            // 
            // dcVentilation
            // 
            resources.ApplyResources(this.dcVentilation, "dcVentilation");
            this.dcVentilation.Name = "dcVentilation";
            this.dcVentilation.TabStop = true;
            this.dcVentilation.UseVisualStyleBackColor = true;
            // 
            // dcAutoCoolHeat
            // 
            resources.ApplyResources(this.dcAutoCoolHeat, "dcAutoCoolHeat");
            this.dcAutoCoolHeat.Name = "dcAutoCoolHeat";
            this.dcAutoCoolHeat.TabStop = true;
            this.dcAutoCoolHeat.UseVisualStyleBackColor = true;
            // 
            // dcStop
            // 
            resources.ApplyResources(this.dcStop, "dcStop");
            this.dcStop.Name = "dcStop";
            this.dcStop.TabStop = true;
            this.dcStop.UseVisualStyleBackColor = true;
            // 
            // dcOff
            // 
            resources.ApplyResources(this.dcOff, "dcOff");
            this.dcOff.Name = "dcOff";
            this.dcOff.TabStop = true;
            this.dcOff.UseVisualStyleBackColor = true;
            // 
            // dcOnOffInsidePanel
            // 
            this.dcOnOffInsidePanel.Controls.Add(this.dcOn2);
            this.dcOnOffInsidePanel.Controls.Add(this.dcOn1);
            this.dcOnOffInsidePanel.Controls.Add(this.dcOff);
            resources.ApplyResources(this.dcOnOffInsidePanel, "dcOnOffInsidePanel");
            this.dcOnOffInsidePanel.Name = "dcOnOffInsidePanel";
            // 
            // dcOutputChannel
            // 
            this.dcOutputChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dcOutputChannel.FormattingEnabled = true;
            this.dcOutputChannel.Items.AddRange(new object[] {
            resources.GetString("dcOutputChannel.Items"),
            resources.GetString("dcOutputChannel.Items1"),
            resources.GetString("dcOutputChannel.Items2"),
            resources.GetString("dcOutputChannel.Items3"),
            resources.GetString("dcOutputChannel.Items4"),
            resources.GetString("dcOutputChannel.Items5")});
            resources.ApplyResources(this.dcOutputChannel, "dcOutputChannel");
            this.dcOutputChannel.Name = "dcOutputChannel";
            // 
            // dcOutputPanel
            // 
            this.dcOutputPanel.Controls.Add(this.dcOffRadio);
            this.dcOutputPanel.Controls.Add(this.dcOnRadio);
            resources.ApplyResources(this.dcOutputPanel, "dcOutputPanel");
            this.dcOutputPanel.Name = "dcOutputPanel";
            // 
            // dcOffRadio
            // 
            resources.ApplyResources(this.dcOffRadio, "dcOffRadio");
            this.dcOffRadio.Name = "dcOffRadio";
            this.dcOffRadio.TabStop = true;
            this.dcOffRadio.UseVisualStyleBackColor = true;
            // 
            // dcOnRadio
            // 
            resources.ApplyResources(this.dcOnRadio, "dcOnRadio");
            this.dcOnRadio.Name = "dcOnRadio";
            this.dcOnRadio.TabStop = true;
            this.dcOnRadio.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // gbContents
            // 
            this.gbContents.Controls.Add(this.dcFanSettingPanel);
            this.gbContents.Controls.Add(this.dcOnOffInsidePanel);
            this.gbContents.Controls.Add(this.dcOnOffInsideLabel);
            this.gbContents.Controls.Add(this.dcInterlockAddressLabel);
            this.gbContents.Controls.Add(this.dcInterlockRadio);
            this.gbContents.Controls.Add(this.dcOnOffRadio1);
            this.gbContents.Controls.Add(this.dcOperModeRadio1);
            this.gbContents.Controls.Add(this.dcTempRadio);
            this.gbContents.Controls.Add(this.dcFanSpeedRadio1);
            this.gbContents.Controls.Add(this.dcTempTextBox);
            this.gbContents.Controls.Add(this.dcInterlockAddressText);
            this.gbContents.Controls.Add(this.dcTempUnitLabel);
            this.gbContents.Controls.Add(this.dcTempDown);
            this.gbContents.Controls.Add(this.dcInterlockAddressDown);
            this.gbContents.Controls.Add(this.dcTempUp);
            this.gbContents.Controls.Add(this.dcInterlockAddressUp);
            this.gbContents.Controls.Add(this.dcOperModePanel);
            this.gbContents.Controls.Add(this.dcOnOffOutsideLabel);
            this.gbContents.Controls.Add(this.dcOnOffOutsidePanel);
            this.gbContents.Controls.Add(this.dcOutputChannel);
            this.gbContents.Controls.Add(this.dcOutputPanel);
            resources.ApplyResources(this.gbContents, "gbContents");
            this.gbContents.Name = "gbContents";
            this.gbContents.TabStop = false;
            // 
            // dcFanSettingPanel
            // 
            this.dcFanSettingPanel.Controls.Add(this.dcFanSpeedSettingHigh);
            this.dcFanSettingPanel.Controls.Add(this.dcFanSpeedSettingSuperLow);
            this.dcFanSettingPanel.Controls.Add(this.dcFanSpeedSettingThreeSpeed);
            this.dcFanSettingPanel.Controls.Add(this.dcFanSpeedSettingLow);
            resources.ApplyResources(this.dcFanSettingPanel, "dcFanSettingPanel");
            this.dcFanSettingPanel.Name = "dcFanSettingPanel";
            // 
            // dcFanSpeedSettingHigh
            // 
            resources.ApplyResources(this.dcFanSpeedSettingHigh, "dcFanSpeedSettingHigh");
            this.dcFanSpeedSettingHigh.Name = "dcFanSpeedSettingHigh";
            this.dcFanSpeedSettingHigh.TabStop = true;
            this.dcFanSpeedSettingHigh.UseVisualStyleBackColor = true;
            // 
            // dcFanSpeedSettingSuperLow
            // 
            resources.ApplyResources(this.dcFanSpeedSettingSuperLow, "dcFanSpeedSettingSuperLow");
            this.dcFanSpeedSettingSuperLow.Name = "dcFanSpeedSettingSuperLow";
            this.dcFanSpeedSettingSuperLow.TabStop = true;
            this.dcFanSpeedSettingSuperLow.UseVisualStyleBackColor = true;
            // 
            // dcFanSpeedSettingThreeSpeed
            // 
            resources.ApplyResources(this.dcFanSpeedSettingThreeSpeed, "dcFanSpeedSettingThreeSpeed");
            this.dcFanSpeedSettingThreeSpeed.Name = "dcFanSpeedSettingThreeSpeed";
            this.dcFanSpeedSettingThreeSpeed.TabStop = true;
            this.dcFanSpeedSettingThreeSpeed.UseVisualStyleBackColor = true;
            // 
            // dcFanSpeedSettingLow
            // 
            resources.ApplyResources(this.dcFanSpeedSettingLow, "dcFanSpeedSettingLow");
            this.dcFanSpeedSettingLow.Name = "dcFanSpeedSettingLow";
            this.dcFanSpeedSettingLow.TabStop = true;
            this.dcFanSpeedSettingLow.UseVisualStyleBackColor = true;
            // 
            // dcOnOffInsideLabel
            // 
            resources.ApplyResources(this.dcOnOffInsideLabel, "dcOnOffInsideLabel");
            this.dcOnOffInsideLabel.Name = "dcOnOffInsideLabel";
            // 
            // dcInterlockAddressLabel
            // 
            resources.ApplyResources(this.dcInterlockAddressLabel, "dcInterlockAddressLabel");
            this.dcInterlockAddressLabel.Name = "dcInterlockAddressLabel";
            // 
            // dcInterlockRadio
            // 
            resources.ApplyResources(this.dcInterlockRadio, "dcInterlockRadio");
            this.dcInterlockRadio.Name = "dcInterlockRadio";
            this.dcInterlockRadio.TabStop = true;
            this.dcInterlockRadio.UseVisualStyleBackColor = true;
            // 
            // dcOnOffRadio1
            // 
            resources.ApplyResources(this.dcOnOffRadio1, "dcOnOffRadio1");
            this.dcOnOffRadio1.Name = "dcOnOffRadio1";
            this.dcOnOffRadio1.TabStop = true;
            this.dcOnOffRadio1.UseVisualStyleBackColor = true;
            // 
            // dcOperModeRadio1
            // 
            resources.ApplyResources(this.dcOperModeRadio1, "dcOperModeRadio1");
            this.dcOperModeRadio1.Name = "dcOperModeRadio1";
            this.dcOperModeRadio1.TabStop = true;
            this.dcOperModeRadio1.UseVisualStyleBackColor = true;
            // 
            // dcTempRadio
            // 
            resources.ApplyResources(this.dcTempRadio, "dcTempRadio");
            this.dcTempRadio.Name = "dcTempRadio";
            this.dcTempRadio.TabStop = true;
            this.dcTempRadio.UseVisualStyleBackColor = true;
            // 
            // dcFanSpeedRadio1
            // 
            resources.ApplyResources(this.dcFanSpeedRadio1, "dcFanSpeedRadio1");
            this.dcFanSpeedRadio1.Name = "dcFanSpeedRadio1";
            this.dcFanSpeedRadio1.TabStop = true;
            this.dcFanSpeedRadio1.UseVisualStyleBackColor = true;
            // 
            // dcTempTextBox
            // 
            resources.ApplyResources(this.dcTempTextBox, "dcTempTextBox");
            this.dcTempTextBox.DataType = typeof(double);
            this.dcTempTextBox.DisplayFormat.CustomFormat = resources.GetString("dcTempTextBox.DisplayFormat.CustomFormat");
            this.dcTempTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("dcTempTextBox.DisplayFormat.FormatType")));
            this.dcTempTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("dcTempTextBox.DisplayFormat.Inherit")));
            this.dcTempTextBox.EditFormat.CustomFormat = resources.GetString("dcTempTextBox.EditFormat.CustomFormat");
            this.dcTempTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("dcTempTextBox.EditFormat.FormatType")));
            this.dcTempTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("dcTempTextBox.EditFormat.Inherit")));
            this.dcTempTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.dcTempTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("dcTempTextBox.ErrorInfo.ShowErrorMessage")));
            this.dcTempTextBox.Name = "dcTempTextBox";
            // 
            // dcInterlockAddressText
            // 
            resources.ApplyResources(this.dcInterlockAddressText, "dcInterlockAddressText");
            this.dcInterlockAddressText.DataType = typeof(int);
            this.dcInterlockAddressText.DisplayFormat.CustomFormat = resources.GetString("dcInterlockAddressText.DisplayFormat.CustomFormat");
            this.dcInterlockAddressText.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("dcInterlockAddressText.DisplayFormat.FormatType")));
            this.dcInterlockAddressText.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("dcInterlockAddressText.DisplayFormat.Inherit")));
            this.dcInterlockAddressText.EditFormat.CustomFormat = resources.GetString("dcInterlockAddressText.EditFormat.CustomFormat");
            this.dcInterlockAddressText.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("dcInterlockAddressText.EditFormat.FormatType")));
            this.dcInterlockAddressText.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("dcInterlockAddressText.EditFormat.Inherit")));
            this.dcInterlockAddressText.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.dcInterlockAddressText.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("dcInterlockAddressText.ErrorInfo.ShowErrorMessage")));
            this.dcInterlockAddressText.Name = "dcInterlockAddressText";
            this.dcInterlockAddressText.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("dcInterlockAddressText.PostValidation.Intervals")))});
            // 
            // dcTempUnitLabel
            // 
            resources.ApplyResources(this.dcTempUnitLabel, "dcTempUnitLabel");
            this.dcTempUnitLabel.Name = "dcTempUnitLabel";
            // 
            // gbConditions
            // 
            this.gbConditions.Controls.Add(this.conditionCombo);
            resources.ApplyResources(this.gbConditions, "gbConditions");
            this.gbConditions.Name = "gbConditions";
            this.gbConditions.TabStop = false;
            // 
            // conditionCombo
            // 
            this.conditionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.conditionCombo.FormattingEnabled = true;
            this.conditionCombo.Items.AddRange(new object[] {
            resources.GetString("conditionCombo.Items"),
            resources.GetString("conditionCombo.Items1"),
            resources.GetString("conditionCombo.Items2"),
            resources.GetString("conditionCombo.Items3")});
            resources.ApplyResources(this.conditionCombo, "conditionCombo");
            this.conditionCombo.Name = "conditionCombo";
            // 
            // detectChLabel
            // 
            resources.ApplyResources(this.detectChLabel, "detectChLabel");
            this.detectChLabel.Name = "detectChLabel";
            // 
            // dcInterlockNumberCombo
            // 
            this.dcInterlockNumberCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dcInterlockNumberCombo.FormattingEnabled = true;
            this.dcInterlockNumberCombo.Items.AddRange(new object[] {
            resources.GetString("dcInterlockNumberCombo.Items"),
            resources.GetString("dcInterlockNumberCombo.Items1"),
            resources.GetString("dcInterlockNumberCombo.Items2"),
            resources.GetString("dcInterlockNumberCombo.Items3"),
            resources.GetString("dcInterlockNumberCombo.Items4"),
            resources.GetString("dcInterlockNumberCombo.Items5")});
            resources.ApplyResources(this.dcInterlockNumberCombo, "dcInterlockNumberCombo");
            this.dcInterlockNumberCombo.Name = "dcInterlockNumberCombo";
            this.dcInterlockNumberCombo.SelectionChangeCommitted += new System.EventHandler(this.dcInterlockNumberCombo_SelectionChangeCommitted);
            // 
            // dcInterlockNumberTitleLabel
            // 
            this.dcInterlockNumberTitleLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.dcInterlockNumberTitleLabel, "dcInterlockNumberTitleLabel");
            this.dcInterlockNumberTitleLabel.Name = "dcInterlockNumberTitleLabel";
            // 
            // dcInterlockNumberLabel
            // 
            this.dcInterlockNumberLabel.BackColor = System.Drawing.SystemColors.Control;
            this.dcInterlockNumberLabel.BackColor2 = System.Drawing.SystemColors.Control;
            this.dcInterlockNumberLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dcInterlockNumberLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.dcInterlockNumberLabel, "dcInterlockNumberLabel");
            this.dcInterlockNumberLabel.Name = "dcInterlockNumberLabel";
            // 
            // dcTempDown
            // 
            resources.ApplyResources(this.dcTempDown, "dcTempDown");
            this.dcTempDown.Delay = 200;
            this.dcTempDown.Interval = 100;
            this.dcTempDown.Name = "dcTempDown";
            this.dcTempDown.TabStop = false;
            this.dcTempDown.Tag = "";
            this.dcTempDown.UseVisualStyleBackColor = true;
            this.dcTempDown.Click += new System.EventHandler(this.dcButtonUpDown_Click);
            // 
            // dcInterlockAddressDown
            // 
            resources.ApplyResources(this.dcInterlockAddressDown, "dcInterlockAddressDown");
            this.dcInterlockAddressDown.Delay = 200;
            this.dcInterlockAddressDown.Interval = 100;
            this.dcInterlockAddressDown.Name = "dcInterlockAddressDown";
            this.dcInterlockAddressDown.TabStop = false;
            this.dcInterlockAddressDown.Tag = "";
            this.dcInterlockAddressDown.UseVisualStyleBackColor = true;
            this.dcInterlockAddressDown.Click += new System.EventHandler(this.dcButtonUpDownDcInterlockAddress_Click);
            // 
            // dcTempUp
            // 
            resources.ApplyResources(this.dcTempUp, "dcTempUp");
            this.dcTempUp.Delay = 200;
            this.dcTempUp.Interval = 100;
            this.dcTempUp.Name = "dcTempUp";
            this.dcTempUp.TabStop = false;
            this.dcTempUp.Tag = "";
            this.dcTempUp.UseVisualStyleBackColor = true;
            this.dcTempUp.Click += new System.EventHandler(this.dcButtonUpDown_Click);
            // 
            // dcInterlockAddressUp
            // 
            resources.ApplyResources(this.dcInterlockAddressUp, "dcInterlockAddressUp");
            this.dcInterlockAddressUp.Delay = 200;
            this.dcInterlockAddressUp.Interval = 100;
            this.dcInterlockAddressUp.Name = "dcInterlockAddressUp";
            this.dcInterlockAddressUp.TabStop = false;
            this.dcInterlockAddressUp.Tag = "";
            this.dcInterlockAddressUp.UseVisualStyleBackColor = true;
            this.dcInterlockAddressUp.Click += new System.EventHandler(this.dcButtonUpDownDcInterlockAddress_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.SystemColors.Window;
            this.titleLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.titleLabel.Name = "titleLabel";
            // 
            // DcInterlockOperationSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dcInterlockNumberLabel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.gbContents);
            this.Controls.Add(this.gbConditions);
            this.Controls.Add(this.detectChLabel);
            this.Controls.Add(this.dcInterlockNumberCombo);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.dcInterlockNumberTitleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DcInterlockOperationSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.DcInterlockOperationSettingForm_Load);
            this.dcOnOffOutsidePanel.ResumeLayout(false);
            this.dcOperModePanel.ResumeLayout(false);
            this.dcOnOffInsidePanel.ResumeLayout(false);
            this.dcOutputPanel.ResumeLayout(false);
            this.gbContents.ResumeLayout(false);
            this.gbContents.PerformLayout();
            this.dcFanSettingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dcTempTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dcInterlockAddressText)).EndInit();
            this.gbConditions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private GradientLabel dcInterlockNumberLabel;
        private System.Windows.Forms.RadioButton dcOn2;
        private System.Windows.Forms.RadioButton dcOn1;
        private System.Windows.Forms.RadioButton dcOnOffStandby;
        private System.Windows.Forms.RadioButton dcOnOffNoOption2;
        private System.Windows.Forms.RadioButton dcOnOffNoOption1;
        private System.Windows.Forms.Panel dcOnOffOutsidePanel;
        private System.Windows.Forms.Label dcOnOffOutsideLabel;
        private System.Windows.Forms.Panel dcOperModePanel;
        private System.Windows.Forms.RadioButton dcHeat;
        private System.Windows.Forms.RadioButton dcCool;
        private System.Windows.Forms.RadioButton dcFeelThermo;
        private System.Windows.Forms.RadioButton dcVentilation;
        private System.Windows.Forms.RadioButton dcAutoCoolHeat;
        private System.Windows.Forms.RadioButton dcStop;
        private System.Windows.Forms.RadioButton dcOff;
        private System.Windows.Forms.Panel dcOnOffInsidePanel;
        private System.Windows.Forms.ComboBox dcOutputChannel;
        private System.Windows.Forms.Panel dcOutputPanel;
        private System.Windows.Forms.RadioButton dcOffRadio;
        private System.Windows.Forms.RadioButton dcOnRadio;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox gbContents;
        private System.Windows.Forms.GroupBox gbConditions;
        private System.Windows.Forms.ComboBox conditionCombo;
        private System.Windows.Forms.Label detectChLabel;
        private System.Windows.Forms.ComboBox dcInterlockNumberCombo;
        private GradientLabel titleLabel;
        private System.Windows.Forms.Label dcInterlockNumberTitleLabel;
        private C1.Win.C1Input.C1TextBox dcInterlockAddressText;
        private C1.Win.C1Input.C1TextBox dcTempTextBox;
        private System.Windows.Forms.Label dcTempUnitLabel;
        private System.Windows.Forms.RadioButton dcFanSpeedSettingLow;
        private System.Windows.Forms.RadioButton dcFanSpeedSettingThreeSpeed;
        private System.Windows.Forms.RadioButton dcFanSpeedSettingSuperLow;
        private System.Windows.Forms.RadioButton dcFanSpeedSettingHigh;
        private AutoRepeatButton dcInterlockAddressDown;
        private AutoRepeatButton dcInterlockAddressUp;
        private AutoRepeatButton dcTempDown;
        private AutoRepeatButton dcTempUp;
        private System.Windows.Forms.Label dcInterlockAddressLabel;
        private System.Windows.Forms.RadioButton dcInterlockRadio;
        private System.Windows.Forms.RadioButton dcOnOffRadio1;
        private System.Windows.Forms.RadioButton dcOperModeRadio1;
        private System.Windows.Forms.RadioButton dcTempRadio;
        private System.Windows.Forms.RadioButton dcFanSpeedRadio1;
        private System.Windows.Forms.Label dcOnOffInsideLabel;
        private System.Windows.Forms.Panel dcFanSettingPanel;
    }
}
