namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class DriveOperationForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveOperationForm));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSettingCondition = new System.Windows.Forms.Panel();
            this.groupBoxSettingCondition = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelStatus = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxLEVStatus2 = new OperationPanel();
            this.numericUpDown_Lev2 = new LevUpDown();
            this.radioButton_Lev22 = new System.Windows.Forms.RadioButton();
            this.imageListRadio = new System.Windows.Forms.ImageList(this.components);
            this.radioButton_Lev21 = new System.Windows.Forms.RadioButton();
            this.labelLev2 = new GradientLabel();
            this.checkBox_LevOpenLoading2 = new System.Windows.Forms.CheckBox();
            this.groupBoxLEVStatus = new OperationPanel();
            this.uD_LevOpen = new LevUpDown();
            this.radioButton_Lev2 = new System.Windows.Forms.RadioButton();
            this.radioButton_Lev1 = new System.Windows.Forms.RadioButton();
            this.labelModeNote = new GradientLabel();
            this.checkBox_LevOpenLoading = new System.Windows.Forms.CheckBox();
            this.groupBoxHumidifierStatus = new OperationPanel();
            this.radioButton_Humid1 = new System.Windows.Forms.RadioButton();
            this.radioButton_Humid2 = new System.Windows.Forms.RadioButton();
            this.radioButton_Humid3 = new System.Windows.Forms.RadioButton();
            this.labelHumidifier = new GradientLabel();
            this.checkBox_HumidLoading = new System.Windows.Forms.CheckBox();
            this.groupBoxDamperStatus = new OperationPanel();
            this.radioButton_Damper1 = new System.Windows.Forms.RadioButton();
            this.radioButton_Damper2 = new System.Windows.Forms.RadioButton();
            this.radioButton_Damper3 = new System.Windows.Forms.RadioButton();
            this.labelDamper = new GradientLabel();
            this.checkBox_DamperLoading = new System.Windows.Forms.CheckBox();
            this.groupBoxFanStatus = new OperationPanel();
            this.radioButton_Fan4 = new System.Windows.Forms.RadioButton();
            this.radioButton_Fan3 = new System.Windows.Forms.RadioButton();
            this.radioButton_Fan6 = new System.Windows.Forms.RadioButton();
            this.radioButton_Fan2 = new System.Windows.Forms.RadioButton();
            this.radioButton_Fan1 = new System.Windows.Forms.RadioButton();
            this.labelFan = new GradientLabel();
            this.checkBox_FanLoading = new System.Windows.Forms.CheckBox();
            this.groupBoxTempStatus = new OperationPanel();
            this.numericUpDown_AutoMin = new TempUpDown();
            this.pictureBoxSetback = new System.Windows.Forms.PictureBox();
            this.pictureBoxAuto2 = new System.Windows.Forms.PictureBox();
            this.numericUpDown_CoolSetback = new TempUpDown();
            this.numericUpDown_AutoMax = new TempUpDown();
            this.numericUpDown_HeatSetback = new TempUpDown();
            this.numericUpDown_Auto2Max = new TempUpDown();
            this.numericUpDown_HeatTemp = new TempUpDown();
            this.numericUpDown_CoolTemp = new TempUpDown();
            this.uD_Temp = new TempUpDown();
            this.labelTemp = new GradientLabel();
            this.checkBox_TempLoading = new System.Windows.Forms.CheckBox();
            this.groupBoxOnOffStatus = new OperationPanel();
            this.radioButton_Lon = new System.Windows.Forms.RadioButton();
            this.radioButton_Off = new System.Windows.Forms.RadioButton();
            this.radioButton_Onn = new System.Windows.Forms.RadioButton();
            this.labelOnOff = new GradientLabel();
            this.checkBox_optionOO = new System.Windows.Forms.CheckBox();
            this.panelMode = new System.Windows.Forms.Panel();
            this.groupBoxOperationMode = new OperationPanel();
            this.radioButton_Mode6 = new System.Windows.Forms.RadioButton();
            this.radioButton_Mode7 = new System.Windows.Forms.RadioButton();
            this.radioButton_Mode5 = new System.Windows.Forms.RadioButton();
            this.radioButton_Mode4 = new System.Windows.Forms.RadioButton();
            this.radioButton_Mode3 = new System.Windows.Forms.RadioButton();
            this.radioButton_Mode2 = new System.Windows.Forms.RadioButton();
            this.radioButton_Mode1 = new System.Windows.Forms.RadioButton();
            this.labelMode = new GradientLabel();
            this.checkBox_optionMode = new System.Windows.Forms.CheckBox();
            this.groupBoxOperationModeForBuWh = new OperationPanel();
            this.radioButton_ModeBuWh5 = new System.Windows.Forms.RadioButton();
            this.radioButton_ModeBuWh4 = new System.Windows.Forms.RadioButton();
            this.radioButton_ModeBuWh3 = new System.Windows.Forms.RadioButton();
            this.radioButton_ModeBuWh2 = new System.Windows.Forms.RadioButton();
            this.radioButton_ModeBuWh1 = new System.Windows.Forms.RadioButton();
            this.labelModeBuWh = new GradientLabel();
            this.checkBox_optionModeBuWh = new System.Windows.Forms.CheckBox();
            this.panelTarget = new System.Windows.Forms.Panel();
            this.groupBoxTarget = new System.Windows.Forms.GroupBox();
            this.groupBoxTargetMode = new System.Windows.Forms.GroupBox();
            this.radioButton_ChangeToIndividual = new System.Windows.Forms.RadioButton();
            this.radioButton_ChangeToSeries = new System.Windows.Forms.RadioButton();
            this.radioButton_ChangeToALL = new System.Windows.Forms.RadioButton();
            this.labelSeriesCaption = new GradientLabel();
            this.buttonChangeSeries = new System.Windows.Forms.Button();
            this.labelUnitCaption = new GradientLabel();
            this.textBoxUnit = new GradientLabel();
            this.textBoxUnitAddress = new GradientLabel();
            this.textBoxUnitName = new GradientLabel();
            this.textBoxNumbering = new GradientLabel();
            this.labelNumberingCaption = new GradientLabel();
            this.labelUnitNameCaption = new GradientLabel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonWaterRemovalPipeCleaning = new System.Windows.Forms.Button();
            this.panelClose = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.m_BackgroundWorkerSetting = new System.ComponentModel.BackgroundWorker();
            this.m_BackgroundWorkerSearch = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanelMain.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.panelSettingCondition.SuspendLayout();
            this.groupBoxSettingCondition.SuspendLayout();
            this.tableLayoutPanelStatus.SuspendLayout();
            this.groupBoxLEVStatus2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Lev2)).BeginInit();
            this.groupBoxLEVStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uD_LevOpen)).BeginInit();
            this.groupBoxHumidifierStatus.SuspendLayout();
            this.groupBoxDamperStatus.SuspendLayout();
            this.groupBoxFanStatus.SuspendLayout();
            this.groupBoxTempStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAuto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoolSetback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HeatSetback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Auto2Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HeatTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoolTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uD_Temp)).BeginInit();
            this.groupBoxOnOffStatus.SuspendLayout();
            this.panelMode.SuspendLayout();
            this.groupBoxOperationMode.SuspendLayout();
            this.groupBoxOperationModeForBuWh.SuspendLayout();
            this.panelTarget.SuspendLayout();
            this.groupBoxTarget.SuspendLayout();
            this.groupBoxTargetMode.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelClose.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.menuStrip, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelSettingCondition, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panelTarget, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelButtons, 0, 3);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // panelSettingCondition
            // 
            this.panelSettingCondition.Controls.Add(this.groupBoxSettingCondition);
            resources.ApplyResources(this.panelSettingCondition, "panelSettingCondition");
            this.panelSettingCondition.Name = "panelSettingCondition";
            // 
            // groupBoxSettingCondition
            // 
            this.groupBoxSettingCondition.Controls.Add(this.tableLayoutPanelStatus);
            resources.ApplyResources(this.groupBoxSettingCondition, "groupBoxSettingCondition");
            this.groupBoxSettingCondition.Name = "groupBoxSettingCondition";
            this.groupBoxSettingCondition.TabStop = false;
            // 
            // tableLayoutPanelStatus
            // 
            resources.ApplyResources(this.tableLayoutPanelStatus, "tableLayoutPanelStatus");
            this.tableLayoutPanelStatus.Controls.Add(this.groupBoxLEVStatus2, 0, 8);
            this.tableLayoutPanelStatus.Controls.Add(this.groupBoxLEVStatus, 0, 7);
            this.tableLayoutPanelStatus.Controls.Add(this.groupBoxHumidifierStatus, 0, 6);
            this.tableLayoutPanelStatus.Controls.Add(this.groupBoxDamperStatus, 0, 5);
            this.tableLayoutPanelStatus.Controls.Add(this.groupBoxFanStatus, 0, 4);
            this.tableLayoutPanelStatus.Controls.Add(this.groupBoxTempStatus, 0, 2);
            this.tableLayoutPanelStatus.Controls.Add(this.groupBoxOnOffStatus, 0, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.panelMode, 0, 1);
            this.tableLayoutPanelStatus.Name = "tableLayoutPanelStatus";
            // 
            // groupBoxLEVStatus2
            // 
            this.groupBoxLEVStatus2.Active = false;
            this.groupBoxLEVStatus2.Controls.Add(this.numericUpDown_Lev2);
            this.groupBoxLEVStatus2.Controls.Add(this.radioButton_Lev22);
            this.groupBoxLEVStatus2.Controls.Add(this.radioButton_Lev21);
            this.groupBoxLEVStatus2.Controls.Add(this.labelLev2);
            this.groupBoxLEVStatus2.Controls.Add(this.checkBox_LevOpenLoading2);
            resources.ApplyResources(this.groupBoxLEVStatus2, "groupBoxLEVStatus2");
            this.groupBoxLEVStatus2.Name = "groupBoxLEVStatus2";
            // 
            // numericUpDown_Lev2
            // 
            this.numericUpDown_Lev2.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.numericUpDown_Lev2, "numericUpDown_Lev2");
            this.numericUpDown_Lev2.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Lev2.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDown_Lev2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_Lev2.Name = "numericUpDown_Lev2";
            this.numericUpDown_Lev2.ReadOnly = true;
            this.numericUpDown_Lev2.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_Lev2.ValueChanged += new System.EventHandler(this.CheckValue_Lev2_Only);
            // 
            // radioButton_Lev22
            // 
            resources.ApplyResources(this.radioButton_Lev22, "radioButton_Lev22");
            this.radioButton_Lev22.ImageList = this.imageListRadio;
            this.radioButton_Lev22.Name = "radioButton_Lev22";
            this.radioButton_Lev22.TabStop = true;
            this.radioButton_Lev22.UseVisualStyleBackColor = true;
            this.radioButton_Lev22.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Lev22.Click += new System.EventHandler(this.CheckValue_Lev2);
            // 
            // imageListRadio
            // 
            this.imageListRadio.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListRadio.ImageStream")));
            this.imageListRadio.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListRadio.Images.SetKeyName(0, "RadioOff");
            this.imageListRadio.Images.SetKeyName(1, "RadioOn");
            // 
            // radioButton_Lev21
            // 
            resources.ApplyResources(this.radioButton_Lev21, "radioButton_Lev21");
            this.radioButton_Lev21.ImageList = this.imageListRadio;
            this.radioButton_Lev21.Name = "radioButton_Lev21";
            this.radioButton_Lev21.TabStop = true;
            this.radioButton_Lev21.UseVisualStyleBackColor = true;
            this.radioButton_Lev21.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Lev21.Click += new System.EventHandler(this.CheckValue_Lev2);
            // 
            // labelLev2
            // 
            this.labelLev2.BackColor = System.Drawing.SystemColors.Window;
            this.labelLev2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelLev2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelLev2, "labelLev2");
            this.labelLev2.Name = "labelLev2";
            // 
            // checkBox_LevOpenLoading2
            // 
            resources.ApplyResources(this.checkBox_LevOpenLoading2, "checkBox_LevOpenLoading2");
            this.checkBox_LevOpenLoading2.Name = "checkBox_LevOpenLoading2";
            this.checkBox_LevOpenLoading2.UseVisualStyleBackColor = true;
            // 
            // groupBoxLEVStatus
            // 
            this.groupBoxLEVStatus.Active = false;
            this.groupBoxLEVStatus.Controls.Add(this.uD_LevOpen);
            this.groupBoxLEVStatus.Controls.Add(this.radioButton_Lev2);
            this.groupBoxLEVStatus.Controls.Add(this.radioButton_Lev1);
            this.groupBoxLEVStatus.Controls.Add(this.labelModeNote);
            this.groupBoxLEVStatus.Controls.Add(this.checkBox_LevOpenLoading);
            resources.ApplyResources(this.groupBoxLEVStatus, "groupBoxLEVStatus");
            this.groupBoxLEVStatus.Name = "groupBoxLEVStatus";
            // 
            // uD_LevOpen
            // 
            this.uD_LevOpen.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.uD_LevOpen, "uD_LevOpen");
            this.uD_LevOpen.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.uD_LevOpen.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.uD_LevOpen.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uD_LevOpen.Name = "uD_LevOpen";
            this.uD_LevOpen.ReadOnly = true;
            this.uD_LevOpen.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.uD_LevOpen.ValueChanged += new System.EventHandler(this.CheckValue_Lev_Only);
            // 
            // radioButton_Lev2
            // 
            resources.ApplyResources(this.radioButton_Lev2, "radioButton_Lev2");
            this.radioButton_Lev2.ImageList = this.imageListRadio;
            this.radioButton_Lev2.Name = "radioButton_Lev2";
            this.radioButton_Lev2.TabStop = true;
            this.radioButton_Lev2.UseVisualStyleBackColor = true;
            this.radioButton_Lev2.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Lev2.Click += new System.EventHandler(this.CheckValue_Lev);
            // 
            // radioButton_Lev1
            // 
            resources.ApplyResources(this.radioButton_Lev1, "radioButton_Lev1");
            this.radioButton_Lev1.ImageList = this.imageListRadio;
            this.radioButton_Lev1.Name = "radioButton_Lev1";
            this.radioButton_Lev1.TabStop = true;
            this.radioButton_Lev1.UseVisualStyleBackColor = true;
            this.radioButton_Lev1.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Lev1.Click += new System.EventHandler(this.CheckValue_Lev);
            // 
            // labelModeNote
            // 
            this.labelModeNote.BackColor = System.Drawing.SystemColors.Window;
            this.labelModeNote.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelModeNote.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelModeNote, "labelModeNote");
            this.labelModeNote.Name = "labelModeNote";
            // 
            // checkBox_LevOpenLoading
            // 
            resources.ApplyResources(this.checkBox_LevOpenLoading, "checkBox_LevOpenLoading");
            this.checkBox_LevOpenLoading.Name = "checkBox_LevOpenLoading";
            this.checkBox_LevOpenLoading.UseVisualStyleBackColor = true;
            // 
            // groupBoxHumidifierStatus
            // 
            this.groupBoxHumidifierStatus.Active = false;
            this.groupBoxHumidifierStatus.Controls.Add(this.radioButton_Humid1);
            this.groupBoxHumidifierStatus.Controls.Add(this.radioButton_Humid2);
            this.groupBoxHumidifierStatus.Controls.Add(this.radioButton_Humid3);
            this.groupBoxHumidifierStatus.Controls.Add(this.labelHumidifier);
            this.groupBoxHumidifierStatus.Controls.Add(this.checkBox_HumidLoading);
            resources.ApplyResources(this.groupBoxHumidifierStatus, "groupBoxHumidifierStatus");
            this.groupBoxHumidifierStatus.Name = "groupBoxHumidifierStatus";
            // 
            // radioButton_Humid1
            // 
            resources.ApplyResources(this.radioButton_Humid1, "radioButton_Humid1");
            this.radioButton_Humid1.ImageList = this.imageListRadio;
            this.radioButton_Humid1.Name = "radioButton_Humid1";
            this.radioButton_Humid1.TabStop = true;
            this.radioButton_Humid1.UseVisualStyleBackColor = true;
            this.radioButton_Humid1.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Humid1.Click += new System.EventHandler(this.CheckValue_Humid);
            // 
            // radioButton_Humid2
            // 
            resources.ApplyResources(this.radioButton_Humid2, "radioButton_Humid2");
            this.radioButton_Humid2.ImageList = this.imageListRadio;
            this.radioButton_Humid2.Name = "radioButton_Humid2";
            this.radioButton_Humid2.TabStop = true;
            this.radioButton_Humid2.UseVisualStyleBackColor = true;
            this.radioButton_Humid2.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Humid2.Click += new System.EventHandler(this.CheckValue_Humid);
            // 
            // radioButton_Humid3
            // 
            resources.ApplyResources(this.radioButton_Humid3, "radioButton_Humid3");
            this.radioButton_Humid3.ImageList = this.imageListRadio;
            this.radioButton_Humid3.Name = "radioButton_Humid3";
            this.radioButton_Humid3.TabStop = true;
            this.radioButton_Humid3.UseVisualStyleBackColor = true;
            this.radioButton_Humid3.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Humid3.Click += new System.EventHandler(this.CheckValue_Humid);
            // 
            // labelHumidifier
            // 
            this.labelHumidifier.BackColor = System.Drawing.SystemColors.Window;
            this.labelHumidifier.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelHumidifier.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelHumidifier, "labelHumidifier");
            this.labelHumidifier.Name = "labelHumidifier";
            // 
            // checkBox_HumidLoading
            // 
            resources.ApplyResources(this.checkBox_HumidLoading, "checkBox_HumidLoading");
            this.checkBox_HumidLoading.Name = "checkBox_HumidLoading";
            this.checkBox_HumidLoading.UseVisualStyleBackColor = true;
            // 
            // groupBoxDamperStatus
            // 
            this.groupBoxDamperStatus.Active = false;
            this.groupBoxDamperStatus.Controls.Add(this.radioButton_Damper1);
            this.groupBoxDamperStatus.Controls.Add(this.radioButton_Damper2);
            this.groupBoxDamperStatus.Controls.Add(this.radioButton_Damper3);
            this.groupBoxDamperStatus.Controls.Add(this.labelDamper);
            this.groupBoxDamperStatus.Controls.Add(this.checkBox_DamperLoading);
            resources.ApplyResources(this.groupBoxDamperStatus, "groupBoxDamperStatus");
            this.groupBoxDamperStatus.Name = "groupBoxDamperStatus";
            // 
            // radioButton_Damper1
            // 
            resources.ApplyResources(this.radioButton_Damper1, "radioButton_Damper1");
            this.radioButton_Damper1.ImageList = this.imageListRadio;
            this.radioButton_Damper1.Name = "radioButton_Damper1";
            this.radioButton_Damper1.TabStop = true;
            this.radioButton_Damper1.UseVisualStyleBackColor = true;
            this.radioButton_Damper1.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Damper1.Click += new System.EventHandler(this.CheckValue_Damper);
            // 
            // radioButton_Damper2
            // 
            resources.ApplyResources(this.radioButton_Damper2, "radioButton_Damper2");
            this.radioButton_Damper2.ImageList = this.imageListRadio;
            this.radioButton_Damper2.Name = "radioButton_Damper2";
            this.radioButton_Damper2.TabStop = true;
            this.radioButton_Damper2.UseVisualStyleBackColor = true;
            this.radioButton_Damper2.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Damper2.Click += new System.EventHandler(this.CheckValue_Damper);
            // 
            // radioButton_Damper3
            // 
            resources.ApplyResources(this.radioButton_Damper3, "radioButton_Damper3");
            this.radioButton_Damper3.ImageList = this.imageListRadio;
            this.radioButton_Damper3.Name = "radioButton_Damper3";
            this.radioButton_Damper3.TabStop = true;
            this.radioButton_Damper3.UseVisualStyleBackColor = true;
            this.radioButton_Damper3.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Damper3.Click += new System.EventHandler(this.CheckValue_Damper);
            // 
            // labelDamper
            // 
            this.labelDamper.BackColor = System.Drawing.SystemColors.Window;
            this.labelDamper.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelDamper.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelDamper, "labelDamper");
            this.labelDamper.Name = "labelDamper";
            // 
            // checkBox_DamperLoading
            // 
            resources.ApplyResources(this.checkBox_DamperLoading, "checkBox_DamperLoading");
            this.checkBox_DamperLoading.Name = "checkBox_DamperLoading";
            this.checkBox_DamperLoading.UseVisualStyleBackColor = true;
            // 
            // groupBoxFanStatus
            // 
            this.groupBoxFanStatus.Active = false;
            this.groupBoxFanStatus.Controls.Add(this.radioButton_Fan4);
            this.groupBoxFanStatus.Controls.Add(this.radioButton_Fan3);
            this.groupBoxFanStatus.Controls.Add(this.radioButton_Fan6);
            this.groupBoxFanStatus.Controls.Add(this.radioButton_Fan2);
            this.groupBoxFanStatus.Controls.Add(this.radioButton_Fan1);
            this.groupBoxFanStatus.Controls.Add(this.labelFan);
            this.groupBoxFanStatus.Controls.Add(this.checkBox_FanLoading);
            resources.ApplyResources(this.groupBoxFanStatus, "groupBoxFanStatus");
            this.groupBoxFanStatus.Name = "groupBoxFanStatus";
            // 
            // radioButton_Fan4
            // 
            resources.ApplyResources(this.radioButton_Fan4, "radioButton_Fan4");
            this.radioButton_Fan4.ImageList = this.imageListRadio;
            this.radioButton_Fan4.Name = "radioButton_Fan4";
            this.radioButton_Fan4.TabStop = true;
            this.radioButton_Fan4.UseVisualStyleBackColor = true;
            this.radioButton_Fan4.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Fan4.Click += new System.EventHandler(this.CheckValue_Fan);
            // 
            // radioButton_Fan3
            // 
            resources.ApplyResources(this.radioButton_Fan3, "radioButton_Fan3");
            this.radioButton_Fan3.ImageList = this.imageListRadio;
            this.radioButton_Fan3.Name = "radioButton_Fan3";
            this.radioButton_Fan3.TabStop = true;
            this.radioButton_Fan3.UseVisualStyleBackColor = true;
            this.radioButton_Fan3.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Fan3.Click += new System.EventHandler(this.CheckValue_Fan);
            // 
            // radioButton_Fan6
            // 
            resources.ApplyResources(this.radioButton_Fan6, "radioButton_Fan6");
            this.radioButton_Fan6.ImageList = this.imageListRadio;
            this.radioButton_Fan6.Name = "radioButton_Fan6";
            this.radioButton_Fan6.TabStop = true;
            this.radioButton_Fan6.UseVisualStyleBackColor = true;
            this.radioButton_Fan6.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Fan6.Click += new System.EventHandler(this.CheckValue_Fan);
            // 
            // radioButton_Fan2
            // 
            resources.ApplyResources(this.radioButton_Fan2, "radioButton_Fan2");
            this.radioButton_Fan2.ImageList = this.imageListRadio;
            this.radioButton_Fan2.Name = "radioButton_Fan2";
            this.radioButton_Fan2.TabStop = true;
            this.radioButton_Fan2.UseVisualStyleBackColor = true;
            this.radioButton_Fan2.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Fan2.Click += new System.EventHandler(this.CheckValue_Fan);
            // 
            // radioButton_Fan1
            // 
            resources.ApplyResources(this.radioButton_Fan1, "radioButton_Fan1");
            this.radioButton_Fan1.ImageList = this.imageListRadio;
            this.radioButton_Fan1.Name = "radioButton_Fan1";
            this.radioButton_Fan1.TabStop = true;
            this.radioButton_Fan1.UseVisualStyleBackColor = true;
            this.radioButton_Fan1.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Fan1.Click += new System.EventHandler(this.CheckValue_Fan);
            // 
            // labelFan
            // 
            this.labelFan.BackColor = System.Drawing.SystemColors.Window;
            this.labelFan.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelFan.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelFan, "labelFan");
            this.labelFan.Name = "labelFan";
            // 
            // checkBox_FanLoading
            // 
            resources.ApplyResources(this.checkBox_FanLoading, "checkBox_FanLoading");
            this.checkBox_FanLoading.Name = "checkBox_FanLoading";
            this.checkBox_FanLoading.UseVisualStyleBackColor = true;
            // 
            // groupBoxTempStatus
            // 
            this.groupBoxTempStatus.Active = false;
            this.groupBoxTempStatus.Controls.Add(this.numericUpDown_AutoMin);
            this.groupBoxTempStatus.Controls.Add(this.pictureBoxSetback);
            this.groupBoxTempStatus.Controls.Add(this.pictureBoxAuto2);
            this.groupBoxTempStatus.Controls.Add(this.numericUpDown_CoolSetback);
            this.groupBoxTempStatus.Controls.Add(this.numericUpDown_AutoMax);
            this.groupBoxTempStatus.Controls.Add(this.numericUpDown_HeatSetback);
            this.groupBoxTempStatus.Controls.Add(this.numericUpDown_Auto2Max);
            this.groupBoxTempStatus.Controls.Add(this.numericUpDown_HeatTemp);
            this.groupBoxTempStatus.Controls.Add(this.numericUpDown_CoolTemp);
            this.groupBoxTempStatus.Controls.Add(this.uD_Temp);
            this.groupBoxTempStatus.Controls.Add(this.labelTemp);
            this.groupBoxTempStatus.Controls.Add(this.checkBox_TempLoading);
            resources.ApplyResources(this.groupBoxTempStatus, "groupBoxTempStatus");
            this.groupBoxTempStatus.Name = "groupBoxTempStatus";
            this.tableLayoutPanelStatus.SetRowSpan(this.groupBoxTempStatus, 2);
            // 
            // numericUpDown_AutoMin
            // 
            this.numericUpDown_AutoMin.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.numericUpDown_AutoMin, "numericUpDown_AutoMin");
            this.numericUpDown_AutoMin.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_AutoMin.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_AutoMin.Name = "numericUpDown_AutoMin";
            this.numericUpDown_AutoMin.ReadOnly = true;
            this.numericUpDown_AutoMin.Value = new decimal(new int[] {
            28,
            0,
            0,
            0});
            this.numericUpDown_AutoMin.ValueChanged += new System.EventHandler(this.SetInterlockControl);
            // 
            // pictureBoxSetback
            // 
            resources.ApplyResources(this.pictureBoxSetback, "pictureBoxSetback");
            this.pictureBoxSetback.Name = "pictureBoxSetback";
            this.pictureBoxSetback.TabStop = false;
            // 
            // pictureBoxAuto2
            // 
            resources.ApplyResources(this.pictureBoxAuto2, "pictureBoxAuto2");
            this.pictureBoxAuto2.Name = "pictureBoxAuto2";
            this.pictureBoxAuto2.TabStop = false;
            // 
            // numericUpDown_CoolSetback
            // 
            this.numericUpDown_CoolSetback.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.numericUpDown_CoolSetback, "numericUpDown_CoolSetback");
            this.numericUpDown_CoolSetback.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_CoolSetback.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_CoolSetback.Name = "numericUpDown_CoolSetback";
            this.numericUpDown_CoolSetback.ReadOnly = true;
            this.numericUpDown_CoolSetback.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_CoolSetback.ValueChanged += new System.EventHandler(this.SetInterlockControl_Cool_02);
            // 
            // numericUpDown_AutoMax
            // 
            this.numericUpDown_AutoMax.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.numericUpDown_AutoMax, "numericUpDown_AutoMax");
            this.numericUpDown_AutoMax.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_AutoMax.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_AutoMax.Name = "numericUpDown_AutoMax";
            this.numericUpDown_AutoMax.ReadOnly = true;
            this.numericUpDown_AutoMax.Value = new decimal(new int[] {
            28,
            0,
            0,
            0});
            this.numericUpDown_AutoMax.ValueChanged += new System.EventHandler(this.SetInterlockControl);
            // 
            // numericUpDown_HeatSetback
            // 
            this.numericUpDown_HeatSetback.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.numericUpDown_HeatSetback, "numericUpDown_HeatSetback");
            this.numericUpDown_HeatSetback.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_HeatSetback.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_HeatSetback.Name = "numericUpDown_HeatSetback";
            this.numericUpDown_HeatSetback.ReadOnly = true;
            this.numericUpDown_HeatSetback.Value = new decimal(new int[] {
            18,
            0,
            0,
            0});
            this.numericUpDown_HeatSetback.ValueChanged += new System.EventHandler(this.SetInterlockControl_Heat_02);
            // 
            // numericUpDown_Auto2Max
            // 
            this.numericUpDown_Auto2Max.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.numericUpDown_Auto2Max, "numericUpDown_Auto2Max");
            this.numericUpDown_Auto2Max.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_Auto2Max.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_Auto2Max.Name = "numericUpDown_Auto2Max";
            this.numericUpDown_Auto2Max.ReadOnly = true;
            this.numericUpDown_Auto2Max.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_Auto2Max.ValueChanged += new System.EventHandler(this.SetInterlockControl_Heat);
            // 
            // numericUpDown_HeatTemp
            // 
            this.numericUpDown_HeatTemp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.numericUpDown_HeatTemp, "numericUpDown_HeatTemp");
            this.numericUpDown_HeatTemp.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_HeatTemp.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_HeatTemp.Name = "numericUpDown_HeatTemp";
            this.numericUpDown_HeatTemp.ReadOnly = true;
            this.numericUpDown_HeatTemp.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_HeatTemp.ValueChanged += new System.EventHandler(this.SetInterlockControl_Heat);
            // 
            // numericUpDown_CoolTemp
            // 
            this.numericUpDown_CoolTemp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.numericUpDown_CoolTemp, "numericUpDown_CoolTemp");
            this.numericUpDown_CoolTemp.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_CoolTemp.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_CoolTemp.Name = "numericUpDown_CoolTemp";
            this.numericUpDown_CoolTemp.ReadOnly = true;
            this.numericUpDown_CoolTemp.Value = new decimal(new int[] {
            28,
            0,
            0,
            0});
            this.numericUpDown_CoolTemp.ValueChanged += new System.EventHandler(this.SetInterlockControl);
            // 
            // uD_Temp
            // 
            this.uD_Temp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.uD_Temp, "uD_Temp");
            this.uD_Temp.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.uD_Temp.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.uD_Temp.Name = "uD_Temp";
            this.uD_Temp.ReadOnly = true;
            this.uD_Temp.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.uD_Temp.ValueChanged += new System.EventHandler(this.CheckValue_Temp);
            // 
            // labelTemp
            // 
            this.labelTemp.BackColor = System.Drawing.SystemColors.Window;
            this.labelTemp.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelTemp.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelTemp, "labelTemp");
            this.labelTemp.Name = "labelTemp";
            // 
            // checkBox_TempLoading
            // 
            resources.ApplyResources(this.checkBox_TempLoading, "checkBox_TempLoading");
            this.checkBox_TempLoading.Name = "checkBox_TempLoading";
            this.checkBox_TempLoading.UseVisualStyleBackColor = true;
            // 
            // groupBoxOnOffStatus
            // 
            this.groupBoxOnOffStatus.Active = false;
            this.groupBoxOnOffStatus.Controls.Add(this.radioButton_Lon);
            this.groupBoxOnOffStatus.Controls.Add(this.radioButton_Off);
            this.groupBoxOnOffStatus.Controls.Add(this.radioButton_Onn);
            this.groupBoxOnOffStatus.Controls.Add(this.labelOnOff);
            this.groupBoxOnOffStatus.Controls.Add(this.checkBox_optionOO);
            resources.ApplyResources(this.groupBoxOnOffStatus, "groupBoxOnOffStatus");
            this.groupBoxOnOffStatus.Name = "groupBoxOnOffStatus";
            // 
            // radioButton_Lon
            // 
            resources.ApplyResources(this.radioButton_Lon, "radioButton_Lon");
            this.radioButton_Lon.ImageList = this.imageListRadio;
            this.radioButton_Lon.Name = "radioButton_Lon";
            this.radioButton_Lon.TabStop = true;
            this.radioButton_Lon.UseVisualStyleBackColor = true;
            this.radioButton_Lon.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Lon.Click += new System.EventHandler(this.CheckValue_OnOff);
            // 
            // radioButton_Off
            // 
            resources.ApplyResources(this.radioButton_Off, "radioButton_Off");
            this.radioButton_Off.ImageList = this.imageListRadio;
            this.radioButton_Off.Name = "radioButton_Off";
            this.radioButton_Off.TabStop = true;
            this.radioButton_Off.UseVisualStyleBackColor = true;
            this.radioButton_Off.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Off.Click += new System.EventHandler(this.CheckValue_OnOff);
            // 
            // radioButton_Onn
            // 
            resources.ApplyResources(this.radioButton_Onn, "radioButton_Onn");
            this.radioButton_Onn.ImageList = this.imageListRadio;
            this.radioButton_Onn.Name = "radioButton_Onn";
            this.radioButton_Onn.TabStop = true;
            this.radioButton_Onn.UseVisualStyleBackColor = true;
            this.radioButton_Onn.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Onn.Click += new System.EventHandler(this.CheckValue_OnOff);
            // 
            // labelOnOff
            // 
            this.labelOnOff.BackColor = System.Drawing.SystemColors.Window;
            this.labelOnOff.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelOnOff.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelOnOff, "labelOnOff");
            this.labelOnOff.Name = "labelOnOff";
            // 
            // checkBox_optionOO
            // 
            resources.ApplyResources(this.checkBox_optionOO, "checkBox_optionOO");
            this.checkBox_optionOO.Name = "checkBox_optionOO";
            this.checkBox_optionOO.UseVisualStyleBackColor = true;
            // 
            // panelMode
            // 
            this.panelMode.Controls.Add(this.groupBoxOperationMode);
            this.panelMode.Controls.Add(this.groupBoxOperationModeForBuWh);
            resources.ApplyResources(this.panelMode, "panelMode");
            this.panelMode.Name = "panelMode";
            // 
            // groupBoxOperationMode
            // 
            this.groupBoxOperationMode.Active = false;
            this.groupBoxOperationMode.Controls.Add(this.radioButton_Mode6);
            this.groupBoxOperationMode.Controls.Add(this.radioButton_Mode7);
            this.groupBoxOperationMode.Controls.Add(this.radioButton_Mode5);
            this.groupBoxOperationMode.Controls.Add(this.radioButton_Mode4);
            this.groupBoxOperationMode.Controls.Add(this.radioButton_Mode3);
            this.groupBoxOperationMode.Controls.Add(this.radioButton_Mode2);
            this.groupBoxOperationMode.Controls.Add(this.radioButton_Mode1);
            this.groupBoxOperationMode.Controls.Add(this.labelMode);
            this.groupBoxOperationMode.Controls.Add(this.checkBox_optionMode);
            resources.ApplyResources(this.groupBoxOperationMode, "groupBoxOperationMode");
            this.groupBoxOperationMode.Name = "groupBoxOperationMode";
            // 
            // radioButton_Mode6
            // 
            resources.ApplyResources(this.radioButton_Mode6, "radioButton_Mode6");
            this.radioButton_Mode6.ImageList = this.imageListRadio;
            this.radioButton_Mode6.Name = "radioButton_Mode6";
            this.radioButton_Mode6.TabStop = true;
            this.radioButton_Mode6.UseVisualStyleBackColor = true;
            this.radioButton_Mode6.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Mode6.Click += new System.EventHandler(this.CheckValue_Mode);
            // 
            // radioButton_Mode7
            // 
            resources.ApplyResources(this.radioButton_Mode7, "radioButton_Mode7");
            this.radioButton_Mode7.ImageList = this.imageListRadio;
            this.radioButton_Mode7.Name = "radioButton_Mode7";
            this.radioButton_Mode7.TabStop = true;
            this.radioButton_Mode7.UseVisualStyleBackColor = true;
            this.radioButton_Mode7.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Mode7.Click += new System.EventHandler(this.CheckValue_Mode);
            // 
            // radioButton_Mode5
            // 
            resources.ApplyResources(this.radioButton_Mode5, "radioButton_Mode5");
            this.radioButton_Mode5.ImageList = this.imageListRadio;
            this.radioButton_Mode5.Name = "radioButton_Mode5";
            this.radioButton_Mode5.TabStop = true;
            this.radioButton_Mode5.UseVisualStyleBackColor = true;
            this.radioButton_Mode5.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Mode5.Click += new System.EventHandler(this.CheckValue_Mode);
            // 
            // radioButton_Mode4
            // 
            resources.ApplyResources(this.radioButton_Mode4, "radioButton_Mode4");
            this.radioButton_Mode4.ImageList = this.imageListRadio;
            this.radioButton_Mode4.Name = "radioButton_Mode4";
            this.radioButton_Mode4.TabStop = true;
            this.radioButton_Mode4.UseVisualStyleBackColor = true;
            this.radioButton_Mode4.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Mode4.Click += new System.EventHandler(this.CheckValue_Mode);
            // 
            // radioButton_Mode3
            // 
            resources.ApplyResources(this.radioButton_Mode3, "radioButton_Mode3");
            this.radioButton_Mode3.ImageList = this.imageListRadio;
            this.radioButton_Mode3.Name = "radioButton_Mode3";
            this.radioButton_Mode3.TabStop = true;
            this.radioButton_Mode3.UseVisualStyleBackColor = true;
            this.radioButton_Mode3.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Mode3.Click += new System.EventHandler(this.CheckValue_Mode);
            // 
            // radioButton_Mode2
            // 
            resources.ApplyResources(this.radioButton_Mode2, "radioButton_Mode2");
            this.radioButton_Mode2.ImageList = this.imageListRadio;
            this.radioButton_Mode2.Name = "radioButton_Mode2";
            this.radioButton_Mode2.TabStop = true;
            this.radioButton_Mode2.UseVisualStyleBackColor = true;
            this.radioButton_Mode2.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Mode2.Click += new System.EventHandler(this.CheckValue_Mode);
            // 
            // radioButton_Mode1
            // 
            resources.ApplyResources(this.radioButton_Mode1, "radioButton_Mode1");
            this.radioButton_Mode1.ImageList = this.imageListRadio;
            this.radioButton_Mode1.Name = "radioButton_Mode1";
            this.radioButton_Mode1.TabStop = true;
            this.radioButton_Mode1.UseVisualStyleBackColor = true;
            this.radioButton_Mode1.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_Mode1.Click += new System.EventHandler(this.CheckValue_Mode);
            // 
            // labelMode
            // 
            this.labelMode.BackColor = System.Drawing.SystemColors.Window;
            this.labelMode.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelMode.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelMode, "labelMode");
            this.labelMode.Name = "labelMode";
            // 
            // checkBox_optionMode
            // 
            resources.ApplyResources(this.checkBox_optionMode, "checkBox_optionMode");
            this.checkBox_optionMode.Name = "checkBox_optionMode";
            this.checkBox_optionMode.UseVisualStyleBackColor = true;
            // 
            // groupBoxOperationModeForBuWh
            // 
            this.groupBoxOperationModeForBuWh.Active = false;
            this.groupBoxOperationModeForBuWh.Controls.Add(this.radioButton_ModeBuWh5);
            this.groupBoxOperationModeForBuWh.Controls.Add(this.radioButton_ModeBuWh4);
            this.groupBoxOperationModeForBuWh.Controls.Add(this.radioButton_ModeBuWh3);
            this.groupBoxOperationModeForBuWh.Controls.Add(this.radioButton_ModeBuWh2);
            this.groupBoxOperationModeForBuWh.Controls.Add(this.radioButton_ModeBuWh1);
            this.groupBoxOperationModeForBuWh.Controls.Add(this.labelModeBuWh);
            this.groupBoxOperationModeForBuWh.Controls.Add(this.checkBox_optionModeBuWh);
            resources.ApplyResources(this.groupBoxOperationModeForBuWh, "groupBoxOperationModeForBuWh");
            this.groupBoxOperationModeForBuWh.Name = "groupBoxOperationModeForBuWh";
            // 
            // radioButton_ModeBuWh5
            // 
            resources.ApplyResources(this.radioButton_ModeBuWh5, "radioButton_ModeBuWh5");
            this.radioButton_ModeBuWh5.ImageList = this.imageListRadio;
            this.radioButton_ModeBuWh5.Name = "radioButton_ModeBuWh5";
            this.radioButton_ModeBuWh5.TabStop = true;
            this.radioButton_ModeBuWh5.UseVisualStyleBackColor = true;
            this.radioButton_ModeBuWh5.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_ModeBuWh5.Click += new System.EventHandler(this.CheckValue_ModeBuWh);
            // 
            // radioButton_ModeBuWh4
            // 
            resources.ApplyResources(this.radioButton_ModeBuWh4, "radioButton_ModeBuWh4");
            this.radioButton_ModeBuWh4.ImageList = this.imageListRadio;
            this.radioButton_ModeBuWh4.Name = "radioButton_ModeBuWh4";
            this.radioButton_ModeBuWh4.TabStop = true;
            this.radioButton_ModeBuWh4.UseVisualStyleBackColor = true;
            this.radioButton_ModeBuWh4.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_ModeBuWh4.Click += new System.EventHandler(this.CheckValue_ModeBuWh);
            // 
            // radioButton_ModeBuWh3
            // 
            resources.ApplyResources(this.radioButton_ModeBuWh3, "radioButton_ModeBuWh3");
            this.radioButton_ModeBuWh3.ImageList = this.imageListRadio;
            this.radioButton_ModeBuWh3.Name = "radioButton_ModeBuWh3";
            this.radioButton_ModeBuWh3.TabStop = true;
            this.radioButton_ModeBuWh3.UseVisualStyleBackColor = true;
            this.radioButton_ModeBuWh3.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_ModeBuWh3.Click += new System.EventHandler(this.CheckValue_ModeBuWh);
            // 
            // radioButton_ModeBuWh2
            // 
            resources.ApplyResources(this.radioButton_ModeBuWh2, "radioButton_ModeBuWh2");
            this.radioButton_ModeBuWh2.ImageList = this.imageListRadio;
            this.radioButton_ModeBuWh2.Name = "radioButton_ModeBuWh2";
            this.radioButton_ModeBuWh2.TabStop = true;
            this.radioButton_ModeBuWh2.UseVisualStyleBackColor = true;
            this.radioButton_ModeBuWh2.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_ModeBuWh2.Click += new System.EventHandler(this.CheckValue_ModeBuWh);
            // 
            // radioButton_ModeBuWh1
            // 
            resources.ApplyResources(this.radioButton_ModeBuWh1, "radioButton_ModeBuWh1");
            this.radioButton_ModeBuWh1.ImageList = this.imageListRadio;
            this.radioButton_ModeBuWh1.Name = "radioButton_ModeBuWh1";
            this.radioButton_ModeBuWh1.TabStop = true;
            this.radioButton_ModeBuWh1.UseVisualStyleBackColor = true;
            this.radioButton_ModeBuWh1.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_ModeBuWh1.Click += new System.EventHandler(this.CheckValue_ModeBuWh);
            // 
            // labelModeBuWh
            // 
            this.labelModeBuWh.BackColor = System.Drawing.SystemColors.Window;
            this.labelModeBuWh.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelModeBuWh.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelModeBuWh, "labelModeBuWh");
            this.labelModeBuWh.Name = "labelModeBuWh";
            // 
            // checkBox_optionModeBuWh
            // 
            resources.ApplyResources(this.checkBox_optionModeBuWh, "checkBox_optionModeBuWh");
            this.checkBox_optionModeBuWh.Name = "checkBox_optionModeBuWh";
            this.checkBox_optionModeBuWh.UseVisualStyleBackColor = true;
            // 
            // panelTarget
            // 
            this.panelTarget.Controls.Add(this.groupBoxTarget);
            resources.ApplyResources(this.panelTarget, "panelTarget");
            this.panelTarget.Name = "panelTarget";
            // 
            // groupBoxTarget
            // 
            this.groupBoxTarget.Controls.Add(this.groupBoxTargetMode);
            this.groupBoxTarget.Controls.Add(this.labelSeriesCaption);
            this.groupBoxTarget.Controls.Add(this.buttonChangeSeries);
            this.groupBoxTarget.Controls.Add(this.labelUnitCaption);
            this.groupBoxTarget.Controls.Add(this.textBoxUnit);
            this.groupBoxTarget.Controls.Add(this.textBoxUnitAddress);
            this.groupBoxTarget.Controls.Add(this.textBoxUnitName);
            this.groupBoxTarget.Controls.Add(this.textBoxNumbering);
            this.groupBoxTarget.Controls.Add(this.labelNumberingCaption);
            this.groupBoxTarget.Controls.Add(this.labelUnitNameCaption);
            resources.ApplyResources(this.groupBoxTarget, "groupBoxTarget");
            this.groupBoxTarget.Name = "groupBoxTarget";
            this.groupBoxTarget.TabStop = false;
            // 
            // groupBoxTargetMode
            // 
            this.groupBoxTargetMode.Controls.Add(this.radioButton_ChangeToIndividual);
            this.groupBoxTargetMode.Controls.Add(this.radioButton_ChangeToSeries);
            this.groupBoxTargetMode.Controls.Add(this.radioButton_ChangeToALL);
            resources.ApplyResources(this.groupBoxTargetMode, "groupBoxTargetMode");
            this.groupBoxTargetMode.Name = "groupBoxTargetMode";
            this.groupBoxTargetMode.TabStop = false;
            // 
            // radioButton_ChangeToIndividual
            // 
            resources.ApplyResources(this.radioButton_ChangeToIndividual, "radioButton_ChangeToIndividual");
            this.radioButton_ChangeToIndividual.ImageList = this.imageListRadio;
            this.radioButton_ChangeToIndividual.Name = "radioButton_ChangeToIndividual";
            this.radioButton_ChangeToIndividual.UseVisualStyleBackColor = true;
            this.radioButton_ChangeToIndividual.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_ChangeToIndividual.Click += new System.EventHandler(this.radioButtonChangeSeries);
            // 
            // radioButton_ChangeToSeries
            // 
            resources.ApplyResources(this.radioButton_ChangeToSeries, "radioButton_ChangeToSeries");
            this.radioButton_ChangeToSeries.ImageList = this.imageListRadio;
            this.radioButton_ChangeToSeries.Name = "radioButton_ChangeToSeries";
            this.radioButton_ChangeToSeries.UseVisualStyleBackColor = true;
            this.radioButton_ChangeToSeries.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_ChangeToSeries.Click += new System.EventHandler(this.radioButtonChangeSeries);
            // 
            // radioButton_ChangeToALL
            // 
            resources.ApplyResources(this.radioButton_ChangeToALL, "radioButton_ChangeToALL");
            this.radioButton_ChangeToALL.ImageList = this.imageListRadio;
            this.radioButton_ChangeToALL.Name = "radioButton_ChangeToALL";
            this.radioButton_ChangeToALL.UseVisualStyleBackColor = true;
            this.radioButton_ChangeToALL.CheckedChanged += new System.EventHandler(this.RadioButonChecked);
            this.radioButton_ChangeToALL.Click += new System.EventHandler(this.radioButtonChangeSeries);
            // 
            // labelSeriesCaption
            // 
            this.labelSeriesCaption.BackColor = System.Drawing.SystemColors.Window;
            this.labelSeriesCaption.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelSeriesCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelSeriesCaption, "labelSeriesCaption");
            this.labelSeriesCaption.Name = "labelSeriesCaption";
            // 
            // buttonChangeSeries
            // 
            resources.ApplyResources(this.buttonChangeSeries, "buttonChangeSeries");
            this.buttonChangeSeries.Name = "buttonChangeSeries";
            this.buttonChangeSeries.UseVisualStyleBackColor = true;
            this.buttonChangeSeries.Click += new System.EventHandler(this.buttonChangeSeries_Click);
            // 
            // labelUnitCaption
            // 
            this.labelUnitCaption.BackColor = System.Drawing.SystemColors.Window;
            this.labelUnitCaption.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelUnitCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelUnitCaption, "labelUnitCaption");
            this.labelUnitCaption.Name = "labelUnitCaption";
            // 
            // textBoxUnit
            // 
            this.textBoxUnit.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxUnit.BackColor2 = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxUnit, "textBoxUnit");
            this.textBoxUnit.Name = "textBoxUnit";
            // 
            // textBoxUnitAddress
            // 
            this.textBoxUnitAddress.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxUnitAddress.BackColor2 = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxUnitAddress, "textBoxUnitAddress");
            this.textBoxUnitAddress.Name = "textBoxUnitAddress";
            // 
            // textBoxUnitName
            // 
            this.textBoxUnitName.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxUnitName.BackColor2 = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxUnitName, "textBoxUnitName");
            this.textBoxUnitName.Name = "textBoxUnitName";
            // 
            // textBoxNumbering
            // 
            this.textBoxNumbering.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxNumbering.BackColor2 = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxNumbering, "textBoxNumbering");
            this.textBoxNumbering.Name = "textBoxNumbering";
            // 
            // labelNumberingCaption
            // 
            this.labelNumberingCaption.BackColor = System.Drawing.SystemColors.Window;
            this.labelNumberingCaption.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelNumberingCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelNumberingCaption, "labelNumberingCaption");
            this.labelNumberingCaption.Name = "labelNumberingCaption";
            // 
            // labelUnitNameCaption
            // 
            this.labelUnitNameCaption.BackColor = System.Drawing.SystemColors.Window;
            this.labelUnitNameCaption.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.labelUnitNameCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.labelUnitNameCaption, "labelUnitNameCaption");
            this.labelUnitNameCaption.Name = "labelUnitNameCaption";
            // 
            // tableLayoutPanelButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
            this.tableLayoutPanelButtons.Controls.Add(this.panelButtons, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.panelClose, 1, 0);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonSend);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonWaterRemovalPipeCleaning);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // 
            // buttonSend
            // 
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonRestoreValue_Click);
            // 
            // buttonWaterRemovalPipeCleaning
            // 
            resources.ApplyResources(this.buttonWaterRemovalPipeCleaning, "buttonWaterRemovalPipeCleaning");
            this.buttonWaterRemovalPipeCleaning.Name = "buttonWaterRemovalPipeCleaning";
            this.buttonWaterRemovalPipeCleaning.UseVisualStyleBackColor = true;
            this.buttonWaterRemovalPipeCleaning.Click += new System.EventHandler(this.buttonStartWaterRemovalPipeCleaning_Click);
            // 
            // panelClose
            // 
            this.panelClose.Controls.Add(this.buttonClose);
            resources.ApplyResources(this.panelClose, "panelClose");
            this.panelClose.Name = "panelClose";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // m_BackgroundWorkerSetting
            // 
            this.m_BackgroundWorkerSetting.WorkerReportsProgress = true;
            this.m_BackgroundWorkerSetting.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSetting_DoWork);
            this.m_BackgroundWorkerSetting.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerSetting_ProgressChanged);
            this.m_BackgroundWorkerSetting.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSetting_RunWorkerCompleted);
            // 
            // m_BackgroundWorkerSearch
            // 
            this.m_BackgroundWorkerSearch.WorkerReportsProgress = true;
            this.m_BackgroundWorkerSearch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSearch_DoWork);
            this.m_BackgroundWorkerSearch.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerSearch_ProgressChanged);
            this.m_BackgroundWorkerSearch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSearch_RunWorkerCompleted);
            // 
            // DriveOperationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DriveOperationForm";
            this.Load += new System.EventHandler(this.GrannyInit);
            this.Shown += new System.EventHandler(this.DriveOperationForm_Shown);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panelSettingCondition.ResumeLayout(false);
            this.groupBoxSettingCondition.ResumeLayout(false);
            this.tableLayoutPanelStatus.ResumeLayout(false);
            this.groupBoxLEVStatus2.ResumeLayout(false);
            this.groupBoxLEVStatus2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Lev2)).EndInit();
            this.groupBoxLEVStatus.ResumeLayout(false);
            this.groupBoxLEVStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uD_LevOpen)).EndInit();
            this.groupBoxHumidifierStatus.ResumeLayout(false);
            this.groupBoxHumidifierStatus.PerformLayout();
            this.groupBoxDamperStatus.ResumeLayout(false);
            this.groupBoxDamperStatus.PerformLayout();
            this.groupBoxFanStatus.ResumeLayout(false);
            this.groupBoxFanStatus.PerformLayout();
            this.groupBoxTempStatus.ResumeLayout(false);
            this.groupBoxTempStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAuto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoolSetback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HeatSetback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Auto2Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HeatTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoolTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uD_Temp)).EndInit();
            this.groupBoxOnOffStatus.ResumeLayout(false);
            this.groupBoxOnOffStatus.PerformLayout();
            this.panelMode.ResumeLayout(false);
            this.groupBoxOperationMode.ResumeLayout(false);
            this.groupBoxOperationMode.PerformLayout();
            this.groupBoxOperationModeForBuWh.ResumeLayout(false);
            this.groupBoxOperationModeForBuWh.PerformLayout();
            this.panelTarget.ResumeLayout(false);
            this.groupBoxTarget.ResumeLayout(false);
            this.groupBoxTargetMode.ResumeLayout(false);
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelClose.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panelSettingCondition;
        private System.Windows.Forms.GroupBox groupBoxSettingCondition;
        private System.Windows.Forms.Panel panelTarget;
        private GradientLabel labelUnitCaption;
        private GradientLabel labelSeriesCaption;
        private System.Windows.Forms.Button buttonChangeSeries;
        private GradientLabel textBoxUnit;
        private GradientLabel textBoxUnitName;
        private GradientLabel labelNumberingCaption;
        private GradientLabel labelUnitNameCaption;
        private GradientLabel textBoxNumbering;
        private GradientLabel textBoxUnitAddress;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBoxTarget;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStatus;
        private OperationPanel groupBoxOnOffStatus;
        private System.Windows.Forms.ImageList imageListRadio;
        private GradientLabel labelOnOff;
        private System.Windows.Forms.CheckBox checkBox_optionOO;
        private System.Windows.Forms.RadioButton radioButton_Off;
        private System.Windows.Forms.RadioButton radioButton_Onn;
        private OperationPanel groupBoxLEVStatus;
        private System.Windows.Forms.RadioButton radioButton_Lev2;
        private System.Windows.Forms.RadioButton radioButton_Lev1;
        private System.Windows.Forms.RadioButton radioButton_Mode4;
        private GradientLabel labelModeNote;
        private System.Windows.Forms.CheckBox checkBox_LevOpenLoading;
        private OperationPanel groupBoxHumidifierStatus;
        private System.Windows.Forms.RadioButton radioButton_Humid1;
        private System.Windows.Forms.RadioButton radioButton_Humid2;
        private System.Windows.Forms.RadioButton radioButton_Humid3;
        private GradientLabel labelHumidifier;
        private System.Windows.Forms.CheckBox checkBox_HumidLoading;
        private OperationPanel groupBoxDamperStatus;
        private System.Windows.Forms.RadioButton radioButton_Damper1;
        private System.Windows.Forms.RadioButton radioButton_Damper2;
        private System.Windows.Forms.RadioButton radioButton_Damper3;
        private GradientLabel labelDamper;
        private System.Windows.Forms.CheckBox checkBox_DamperLoading;
        private OperationPanel groupBoxFanStatus;
        private System.Windows.Forms.RadioButton radioButton_Fan3;
        private System.Windows.Forms.RadioButton radioButton_Fan2;
        private System.Windows.Forms.RadioButton radioButton_Fan1;
        private GradientLabel labelFan;
        private System.Windows.Forms.CheckBox checkBox_FanLoading;
        private OperationPanel groupBoxTempStatus;
        private GradientLabel labelTemp;
        private System.Windows.Forms.CheckBox checkBox_TempLoading;
        private OperationPanel groupBoxOperationMode;
        private System.Windows.Forms.RadioButton radioButton_Mode3;
        private System.Windows.Forms.RadioButton radioButton_Mode2;
        private System.Windows.Forms.RadioButton radioButton_Mode1;
        private GradientLabel labelMode;
        private System.Windows.Forms.CheckBox checkBox_optionMode;
        private System.Windows.Forms.GroupBox groupBoxTargetMode;
        private System.Windows.Forms.RadioButton radioButton_ChangeToIndividual;
        private System.Windows.Forms.RadioButton radioButton_ChangeToSeries;
        private System.Windows.Forms.RadioButton radioButton_ChangeToALL;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private System.Windows.Forms.Panel panelClose;
        private LevUpDown uD_LevOpen;
        private System.Windows.Forms.RadioButton radioButton_Mode6;
        private System.Windows.Forms.RadioButton radioButton_Mode5;
        private System.Windows.Forms.RadioButton radioButton_Lon;
        private System.Windows.Forms.RadioButton radioButton_Fan4;
        private System.Windows.Forms.Panel panelMode;
        private OperationPanel groupBoxOperationModeForBuWh;
        private System.Windows.Forms.RadioButton radioButton_ModeBuWh5;
        private System.Windows.Forms.RadioButton radioButton_ModeBuWh4;
        private System.Windows.Forms.RadioButton radioButton_ModeBuWh3;
        private System.Windows.Forms.RadioButton radioButton_ModeBuWh2;
        private System.Windows.Forms.RadioButton radioButton_ModeBuWh1;
        private GradientLabel labelModeBuWh;
        private System.Windows.Forms.CheckBox checkBox_optionModeBuWh;
        private System.Windows.Forms.RadioButton radioButton_Fan6;
        private System.Windows.Forms.Button buttonWaterRemovalPipeCleaning;
        private OperationPanel groupBoxLEVStatus2;
        private LevUpDown numericUpDown_Lev2;
        private System.Windows.Forms.RadioButton radioButton_Lev22;
        private System.Windows.Forms.RadioButton radioButton_Lev21;
        private GradientLabel labelLev2;
        private System.Windows.Forms.CheckBox checkBox_LevOpenLoading2;
        private TempUpDown uD_Temp;
        private System.Windows.Forms.RadioButton radioButton_Mode7;
        private TempUpDown numericUpDown_CoolSetback;
        private TempUpDown numericUpDown_AutoMax;
        private TempUpDown numericUpDown_HeatSetback;
        private TempUpDown numericUpDown_Auto2Max;
        private TempUpDown numericUpDown_HeatTemp;
        private TempUpDown numericUpDown_CoolTemp;
        private System.Windows.Forms.PictureBox pictureBoxSetback;
        private System.Windows.Forms.PictureBox pictureBoxAuto2;
        private System.Windows.Forms.Button buttonSend;
        private TempUpDown numericUpDown_AutoMin;
        private System.ComponentModel.BackgroundWorker m_BackgroundWorkerSetting;
        private System.ComponentModel.BackgroundWorker m_BackgroundWorkerSearch;
    }
}
