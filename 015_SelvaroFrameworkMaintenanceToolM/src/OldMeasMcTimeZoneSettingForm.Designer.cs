namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class OldMeasMcTimeZoneSettingForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OldMeasMcTimeZoneSettingForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnDummy = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.grpTimeZone = new System.Windows.Forms.GroupBox();
            this.txtEndMinutes = new C1.Win.C1Input.C1TextBox();
            this.txtStartMinutes = new C1.Win.C1Input.C1TextBox();
            this.txtEndHours = new C1.Win.C1Input.C1TextBox();
            this.txtStartHours = new C1.Win.C1Input.C1TextBox();
            this.btnTimeZoneSetting = new System.Windows.Forms.Button();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.lblStartMinutesUnit = new System.Windows.Forms.Label();
            this.btnStartMinutesDown = new AutoRepeatButton();
            this.btnStartMinutesUp = new AutoRepeatButton();
            this.lblStartHoursUnit = new System.Windows.Forms.Label();
            this.btnStartHoursDown = new AutoRepeatButton();
            this.btnStartHoursUp = new AutoRepeatButton();
            this.lblEndMinutesUnit = new System.Windows.Forms.Label();
            this.btnEndMinutesDown = new AutoRepeatButton();
            this.btnEndMinutesUp = new AutoRepeatButton();
            this.lblEndHoursUnit = new System.Windows.Forms.Label();
            this.btnEndHoursDown = new AutoRepeatButton();
            this.btnEndHoursUp = new AutoRepeatButton();
            this.flxData = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlMain.SuspendLayout();
            this.grpTimeZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flxData)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(885, 442);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 39);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OldMeasMcTimeZoneSettingForm_Btn_Click);
            // 
            // btnSend
            // 
            this.btnSend.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSend.Location = new System.Drawing.Point(738, 442);
            this.btnSend.Margin = new System.Windows.Forms.Padding(4);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(95, 39);
            this.btnSend.TabIndex = 6;
            this.btnSend.Text = "";
            this.btnSend.UseVisualStyleBackColor = true;
            // 
            // btnDummy
            // 
            this.btnDummy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDummy.Location = new System.Drawing.Point(369, 200);
            this.btnDummy.Margin = new System.Windows.Forms.Padding(4);
            this.btnDummy.Name = "btnDummy";
            this.btnDummy.Size = new System.Drawing.Size(95, 30);
            this.btnDummy.TabIndex = 130;
            this.btnDummy.Text = "";
            this.btnDummy.UseVisualStyleBackColor = true;
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlMain.Controls.Add(this.grpTimeZone);
            this.pnlMain.Controls.Add(this.flxData);
            this.pnlMain.Location = new System.Drawing.Point(26, 12);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(969, 414);
            this.pnlMain.TabIndex = 168;
            // 
            // grpTimeZone
            // 
            this.grpTimeZone.Controls.Add(this.txtEndMinutes);
            this.grpTimeZone.Controls.Add(this.txtStartMinutes);
            this.grpTimeZone.Controls.Add(this.txtEndHours);
            this.grpTimeZone.Controls.Add(this.txtStartHours);
            this.grpTimeZone.Controls.Add(this.btnTimeZoneSetting);
            this.grpTimeZone.Controls.Add(this.lblSeparator);
            this.grpTimeZone.Controls.Add(this.lblStartMinutesUnit);
            this.grpTimeZone.Controls.Add(this.btnStartMinutesDown);
            this.grpTimeZone.Controls.Add(this.btnStartMinutesUp);
            this.grpTimeZone.Controls.Add(this.lblStartHoursUnit);
            this.grpTimeZone.Controls.Add(this.btnStartHoursDown);
            this.grpTimeZone.Controls.Add(this.btnStartHoursUp);
            this.grpTimeZone.Controls.Add(this.lblEndMinutesUnit);
            this.grpTimeZone.Controls.Add(this.btnEndMinutesDown);
            this.grpTimeZone.Controls.Add(this.btnEndMinutesUp);
            this.grpTimeZone.Controls.Add(this.lblEndHoursUnit);
            this.grpTimeZone.Controls.Add(this.btnEndHoursDown);
            this.grpTimeZone.Controls.Add(this.btnEndHoursUp);
            this.grpTimeZone.Location = new System.Drawing.Point(703, 46);
            this.grpTimeZone.Name = "grpTimeZone";
            this.grpTimeZone.Size = new System.Drawing.Size(247, 270);
            this.grpTimeZone.TabIndex = 165;
            this.grpTimeZone.TabStop = false;
            this.grpTimeZone.Text = "";
            // 
            // txtEndMinutes
            // 
            this.txtEndMinutes.AutoSize = false;
            this.txtEndMinutes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndMinutes.DataType = typeof(int);
            this.txtEndMinutes.DisplayFormat.CustomFormat = "";
            this.txtEndMinutes.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndMinutes.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.txtEndMinutes.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.txtEndMinutes.ErrorInfo.ShowErrorMessage = false;
            this.txtEndMinutes.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtEndMinutes.Location = new System.Drawing.Point(131, 132);
            this.txtEndMinutes.MaxLength = 4;
            this.txtEndMinutes.Name = "txtEndMinutes";
            this.txtEndMinutes.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.Integer;
            this.txtEndMinutes.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)((((((C1.Win.C1Input.ParseInfoInheritFlags.CustomFormat | C1.Win.C1Input.ParseInfoInheritFlags.NullText) | C1.Win.C1Input.ParseInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.ParseInfoInheritFlags.ErrorMessage) | C1.Win.C1Input.ParseInfoInheritFlags.CaseSensitive) | C1.Win.C1Input.ParseInfoInheritFlags.TrimStart) | C1.Win.C1Input.ParseInfoInheritFlags.TrimEnd));
            this.txtEndMinutes.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)((C1.Win.C1Input.NumberStyleFlags.AllowLeadingWhite | C1.Win.C1Input.NumberStyleFlags.AllowTrailingWhite) | C1.Win.C1Input.NumberStyleFlags.AllowLeadingSign));
            this.txtEndMinutes.PostValidation.AllowDbNull = false;
            this.txtEndMinutes.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            new C1.Win.C1Input.ValueInterval(0, 59, true, true)});
            this.txtEndMinutes.ShortcutsEnabled = false;
            this.txtEndMinutes.ShowContextMenu = false;
            this.txtEndMinutes.Size = new System.Drawing.Size(33, 38);
            this.txtEndMinutes.TabIndex = 4;
            this.txtEndMinutes.Tag = null;
            this.txtEndMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEndMinutes.TrimStart = true;
            this.txtEndMinutes.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // txtStartMinutes
            // 
            this.txtStartMinutes.AutoSize = false;
            this.txtStartMinutes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStartMinutes.DataType = typeof(int);
            this.txtStartMinutes.DisplayFormat.CustomFormat = "";
            this.txtStartMinutes.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtStartMinutes.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.txtStartMinutes.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.txtStartMinutes.ErrorInfo.ShowErrorMessage = false;
            this.txtStartMinutes.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtStartMinutes.Location = new System.Drawing.Point(131, 45);
            this.txtStartMinutes.MaxLength = 4;
            this.txtStartMinutes.Name = "txtStartMinutes";
            this.txtStartMinutes.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.Integer;
            this.txtStartMinutes.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)((((((C1.Win.C1Input.ParseInfoInheritFlags.CustomFormat | C1.Win.C1Input.ParseInfoInheritFlags.NullText) | C1.Win.C1Input.ParseInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.ParseInfoInheritFlags.ErrorMessage) | C1.Win.C1Input.ParseInfoInheritFlags.CaseSensitive) | C1.Win.C1Input.ParseInfoInheritFlags.TrimStart) | C1.Win.C1Input.ParseInfoInheritFlags.TrimEnd));
            this.txtStartMinutes.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)((C1.Win.C1Input.NumberStyleFlags.AllowLeadingWhite | C1.Win.C1Input.NumberStyleFlags.AllowTrailingWhite) | C1.Win.C1Input.NumberStyleFlags.AllowLeadingSign));
            this.txtStartMinutes.PostValidation.AllowDbNull = false;
            this.txtStartMinutes.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            new C1.Win.C1Input.ValueInterval(0, 59, true, true)});
            this.txtStartMinutes.ShortcutsEnabled = false;
            this.txtStartMinutes.ShowContextMenu = false;
            this.txtStartMinutes.Size = new System.Drawing.Size(33, 38);
            this.txtStartMinutes.TabIndex = 2;
            this.txtStartMinutes.Tag = null;
            this.txtStartMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStartMinutes.TrimStart = true;
            this.txtStartMinutes.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // txtEndHours
            // 
            this.txtEndHours.AutoSize = false;
            this.txtEndHours.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndHours.DataType = typeof(int);
            this.txtEndHours.DisplayFormat.CustomFormat = "";
            this.txtEndHours.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndHours.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.txtEndHours.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.txtEndHours.ErrorInfo.ShowErrorMessage = false;
            this.txtEndHours.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtEndHours.Location = new System.Drawing.Point(25, 132);
            this.txtEndHours.MaxLength = 4;
            this.txtEndHours.Name = "txtEndHours";
            this.txtEndHours.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.Integer;
            this.txtEndHours.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)((((((C1.Win.C1Input.ParseInfoInheritFlags.CustomFormat | C1.Win.C1Input.ParseInfoInheritFlags.NullText) | C1.Win.C1Input.ParseInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.ParseInfoInheritFlags.ErrorMessage) | C1.Win.C1Input.ParseInfoInheritFlags.CaseSensitive) | C1.Win.C1Input.ParseInfoInheritFlags.TrimStart) | C1.Win.C1Input.ParseInfoInheritFlags.TrimEnd));
            this.txtEndHours.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)((C1.Win.C1Input.NumberStyleFlags.AllowLeadingWhite | C1.Win.C1Input.NumberStyleFlags.AllowTrailingWhite) | C1.Win.C1Input.NumberStyleFlags.AllowLeadingSign));
            this.txtEndHours.PostValidation.AllowDbNull = false;
            this.txtEndHours.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            new C1.Win.C1Input.ValueInterval(0, 23, true, true)});
            this.txtEndHours.ShortcutsEnabled = false;
            this.txtEndHours.ShowContextMenu = false;
            this.txtEndHours.Size = new System.Drawing.Size(33, 38);
            this.txtEndHours.TabIndex = 3;
            this.txtEndHours.Tag = null;
            this.txtEndHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEndHours.TrimStart = true;
            this.txtEndHours.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // txtStartHours
            // 
            this.txtStartHours.AutoSize = false;
            this.txtStartHours.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStartHours.DataType = typeof(int);
            this.txtStartHours.DisplayFormat.CustomFormat = "";
            this.txtStartHours.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtStartHours.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.txtStartHours.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.txtStartHours.ErrorInfo.ShowErrorMessage = false;
            this.txtStartHours.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtStartHours.Location = new System.Drawing.Point(25, 45);
            this.txtStartHours.MaxLength = 4;
            this.txtStartHours.Name = "txtStartHours";
            this.txtStartHours.ParseInfo.FormatType = C1.Win.C1Input.FormatTypeEnum.Integer;
            this.txtStartHours.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)((((((C1.Win.C1Input.ParseInfoInheritFlags.CustomFormat | C1.Win.C1Input.ParseInfoInheritFlags.NullText) | C1.Win.C1Input.ParseInfoInheritFlags.EmptyAsNull) | C1.Win.C1Input.ParseInfoInheritFlags.ErrorMessage) | C1.Win.C1Input.ParseInfoInheritFlags.CaseSensitive) | C1.Win.C1Input.ParseInfoInheritFlags.TrimStart) | C1.Win.C1Input.ParseInfoInheritFlags.TrimEnd));
            this.txtStartHours.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)((C1.Win.C1Input.NumberStyleFlags.AllowLeadingWhite | C1.Win.C1Input.NumberStyleFlags.AllowTrailingWhite) | C1.Win.C1Input.NumberStyleFlags.AllowLeadingSign));
            this.txtStartHours.PostValidation.AllowDbNull = false;
            this.txtStartHours.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            new C1.Win.C1Input.ValueInterval(0, 23, true, true)});
            this.txtStartHours.ShortcutsEnabled = false;
            this.txtStartHours.ShowContextMenu = false;
            this.txtStartHours.Size = new System.Drawing.Size(33, 38);
            this.txtStartHours.TabIndex = 1;
            this.txtStartHours.Tag = null;
            this.txtStartHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStartHours.TrimStart = true;
            this.txtStartHours.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // btnTimeZoneSetting
            // 
            this.btnTimeZoneSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnTimeZoneSetting.Location = new System.Drawing.Point(70, 198);
            this.btnTimeZoneSetting.Margin = new System.Windows.Forms.Padding(4);
            this.btnTimeZoneSetting.Name = "btnTimeZoneSetting";
            this.btnTimeZoneSetting.Size = new System.Drawing.Size(95, 39);
            this.btnTimeZoneSetting.TabIndex = 5;
            this.btnTimeZoneSetting.Text = "";
            this.btnTimeZoneSetting.UseVisualStyleBackColor = true;
            this.btnTimeZoneSetting.Click += new System.EventHandler(this.btnTimeZoneSetting_Click);
            // 
            // lblSeparator
            // 
            this.lblSeparator.AutoSize = true;
            this.lblSeparator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSeparator.Location = new System.Drawing.Point(106, 101);
            this.lblSeparator.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(24, 16);
            this.lblSeparator.TabIndex = 182;
            this.lblSeparator.Text = "";
            // 
            // lblStartMinutesUnit
            // 
            this.lblStartMinutesUnit.AutoSize = true;
            this.lblStartMinutesUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStartMinutesUnit.Location = new System.Drawing.Point(203, 60);
            this.lblStartMinutesUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStartMinutesUnit.Name = "lblStartMinutesUnit";
            this.lblStartMinutesUnit.Size = new System.Drawing.Size(24, 16);
            this.lblStartMinutesUnit.TabIndex = 181;
            this.lblStartMinutesUnit.Text = "";
            // 
            // btnStartMinutesDown
            // 
            this.btnStartMinutesDown.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.btnStartMinutesDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnStartMinutesDown.Delay = 400;
            this.btnStartMinutesDown.Interval = 200;
            this.btnStartMinutesDown.Location = new System.Drawing.Point(164, 64);
            this.btnStartMinutesDown.Name = "btnStartMinutesDown";
            this.btnStartMinutesDown.Size = new System.Drawing.Size(35, 20);
            this.btnStartMinutesDown.TabIndex = 180;
            this.btnStartMinutesDown.TabStop = false;
            this.btnStartMinutesDown.Tag = "";
            this.btnStartMinutesDown.UseVisualStyleBackColor = true;
            this.btnStartMinutesDown.Click += new System.EventHandler(this.clickBtnIncDecStartMinutes);
            // 
            // btnStartMinutesUp
            // 
            this.btnStartMinutesUp.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.btnStartMinutesUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnStartMinutesUp.Delay = 400;
            this.btnStartMinutesUp.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStartMinutesUp.Interval = 200;
            this.btnStartMinutesUp.Location = new System.Drawing.Point(164, 44);
            this.btnStartMinutesUp.Name = "btnStartMinutesUp";
            this.btnStartMinutesUp.Size = new System.Drawing.Size(35, 20);
            this.btnStartMinutesUp.TabIndex = 179;
            this.btnStartMinutesUp.TabStop = false;
            this.btnStartMinutesUp.Tag = "";
            this.btnStartMinutesUp.UseVisualStyleBackColor = true;
            this.btnStartMinutesUp.Click += new System.EventHandler(this.clickBtnIncDecStartMinutes);
            // 
            // lblStartHoursUnit
            // 
            this.lblStartHoursUnit.AutoSize = true;
            this.lblStartHoursUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStartHoursUnit.Location = new System.Drawing.Point(96, 60);
            this.lblStartHoursUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStartHoursUnit.Name = "lblStartHoursUnit";
            this.lblStartHoursUnit.Size = new System.Drawing.Size(24, 16);
            this.lblStartHoursUnit.TabIndex = 177;
            this.lblStartHoursUnit.Text = "";
            // 
            // btnStartHoursDown
            // 
            this.btnStartHoursDown.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.btnStartHoursDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnStartHoursDown.Delay = 400;
            this.btnStartHoursDown.Interval = 200;
            this.btnStartHoursDown.Location = new System.Drawing.Point(57, 64);
            this.btnStartHoursDown.Name = "btnStartHoursDown";
            this.btnStartHoursDown.Size = new System.Drawing.Size(35, 20);
            this.btnStartHoursDown.TabIndex = 176;
            this.btnStartHoursDown.TabStop = false;
            this.btnStartHoursDown.Tag = "";
            this.btnStartHoursDown.UseVisualStyleBackColor = true;
            this.btnStartHoursDown.RegionChanged += new System.EventHandler(this.clickBtnIncDecStartHours);
            this.btnStartHoursDown.Click += new System.EventHandler(this.clickBtnIncDecStartHours);
            // 
            // btnStartHoursUp
            // 
            this.btnStartHoursUp.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.btnStartHoursUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnStartHoursUp.Delay = 400;
            this.btnStartHoursUp.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStartHoursUp.Interval = 200;
            this.btnStartHoursUp.Location = new System.Drawing.Point(57, 44);
            this.btnStartHoursUp.Name = "btnStartHoursUp";
            this.btnStartHoursUp.Size = new System.Drawing.Size(35, 20);
            this.btnStartHoursUp.TabIndex = 175;
            this.btnStartHoursUp.TabStop = false;
            this.btnStartHoursUp.Tag = "";
            this.btnStartHoursUp.UseVisualStyleBackColor = true;
            this.btnStartHoursUp.Click += new System.EventHandler(this.clickBtnIncDecStartHours);
            // 
            // lblEndMinutesUnit
            // 
            this.lblEndMinutesUnit.AutoSize = true;
            this.lblEndMinutesUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEndMinutesUnit.Location = new System.Drawing.Point(203, 144);
            this.lblEndMinutesUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEndMinutesUnit.Name = "lblEndMinutesUnit";
            this.lblEndMinutesUnit.Size = new System.Drawing.Size(24, 16);
            this.lblEndMinutesUnit.TabIndex = 173;
            this.lblEndMinutesUnit.Text = "";
            // 
            // btnEndMinutesDown
            // 
            this.btnEndMinutesDown.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.btnEndMinutesDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnEndMinutesDown.Delay = 400;
            this.btnEndMinutesDown.Interval = 200;
            this.btnEndMinutesDown.Location = new System.Drawing.Point(164, 151);
            this.btnEndMinutesDown.Name = "btnEndMinutesDown";
            this.btnEndMinutesDown.Size = new System.Drawing.Size(35, 20);
            this.btnEndMinutesDown.TabIndex = 172;
            this.btnEndMinutesDown.TabStop = false;
            this.btnEndMinutesDown.Tag = "";
            this.btnEndMinutesDown.UseVisualStyleBackColor = true;
            this.btnEndMinutesDown.Click += new System.EventHandler(this.clickBtnIncDecEndMinutes);
            // 
            // btnEndMinutesUp
            // 
            this.btnEndMinutesUp.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.btnEndMinutesUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnEndMinutesUp.Delay = 400;
            this.btnEndMinutesUp.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEndMinutesUp.Interval = 200;
            this.btnEndMinutesUp.Location = new System.Drawing.Point(164, 131);
            this.btnEndMinutesUp.Name = "btnEndMinutesUp";
            this.btnEndMinutesUp.Size = new System.Drawing.Size(35, 20);
            this.btnEndMinutesUp.TabIndex = 171;
            this.btnEndMinutesUp.TabStop = false;
            this.btnEndMinutesUp.Tag = "";
            this.btnEndMinutesUp.UseVisualStyleBackColor = true;
            this.btnEndMinutesUp.Click += new System.EventHandler(this.clickBtnIncDecEndMinutes);
            // 
            // lblEndHoursUnit
            // 
            this.lblEndHoursUnit.AutoSize = true;
            this.lblEndHoursUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEndHoursUnit.Location = new System.Drawing.Point(96, 144);
            this.lblEndHoursUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEndHoursUnit.Name = "lblEndHoursUnit";
            this.lblEndHoursUnit.Size = new System.Drawing.Size(24, 16);
            this.lblEndHoursUnit.TabIndex = 169;
            this.lblEndHoursUnit.Text = "";
            // 
            // btnEndHoursDown
            // 
            this.btnEndHoursDown.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.btnEndHoursDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnEndHoursDown.Delay = 400;
            this.btnEndHoursDown.Interval = 200;
            this.btnEndHoursDown.Location = new System.Drawing.Point(57, 151);
            this.btnEndHoursDown.Name = "btnEndHoursDown";
            this.btnEndHoursDown.Size = new System.Drawing.Size(35, 20);
            this.btnEndHoursDown.TabIndex = 168;
            this.btnEndHoursDown.TabStop = false;
            this.btnEndHoursDown.Tag = "";
            this.btnEndHoursDown.UseVisualStyleBackColor = true;
            this.btnEndHoursDown.Click += new System.EventHandler(this.clickBtnIncDecEndHours);
            // 
            // btnEndHoursUp
            // 
            this.btnEndHoursUp.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.btnEndHoursUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnEndHoursUp.Delay = 400;
            this.btnEndHoursUp.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEndHoursUp.Interval = 200;
            this.btnEndHoursUp.Location = new System.Drawing.Point(57, 131);
            this.btnEndHoursUp.Name = "btnEndHoursUp";
            this.btnEndHoursUp.Size = new System.Drawing.Size(35, 20);
            this.btnEndHoursUp.TabIndex = 167;
            this.btnEndHoursUp.TabStop = false;
            this.btnEndHoursUp.Tag = "";
            this.btnEndHoursUp.UseVisualStyleBackColor = true;
            this.btnEndHoursUp.Click += new System.EventHandler(this.clickBtnIncDecEndHours);
            // 
            // flxData
            // 
            this.flxData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flxData.AllowEditing = false;
            this.flxData.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.flxData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flxData.BackColor = System.Drawing.SystemColors.GrayText;
            this.flxData.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            this.flxData.ColumnInfo = resources.GetString("flxData.ColumnInfo");
            this.flxData.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((C1.Win.C1FlexGrid.EditFlags.MultiCheck | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor) | C1.Win.C1FlexGrid.EditFlags.DelayedCommit));
            this.flxData.Font = new System.Drawing.Font("", 14F);
            this.flxData.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flxData.Location = new System.Drawing.Point(13, 36);
            this.flxData.Name = "flxData";
            this.flxData.Rows.Count = 8;
            this.flxData.Rows.DefaultSize = 25;
            this.flxData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.flxData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.flxData.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.flxData.Size = new System.Drawing.Size(684, 332);
            this.flxData.StyleInfo = resources.GetString("flxData.StyleInfo");
            this.flxData.TabIndex = 164;
            this.flxData.TabStop = false;
            this.flxData.UseCompatibleTextRendering = true;
            this.flxData.SelChange += new System.EventHandler(this.flxData_SelChange);
            // 
            // OldMeasMcTimeZoneSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1017, 504);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnDummy);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OldMeasMcTimeZoneSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.OldMeasMcPlsMain_Load);
            this.pnlMain.ResumeLayout(false);
            this.grpTimeZone.ResumeLayout(false);
            this.grpTimeZone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flxData)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnDummy;
        private System.Windows.Forms.Panel pnlMain;
        private C1.Win.C1FlexGrid.C1FlexGrid flxData;
        private System.Windows.Forms.GroupBox grpTimeZone;
        private System.Windows.Forms.Button btnTimeZoneSetting;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.Label lblStartMinutesUnit;
        private AutoRepeatButton btnStartMinutesDown;
        private AutoRepeatButton btnStartMinutesUp;
        private System.Windows.Forms.Label lblStartHoursUnit;
        private AutoRepeatButton btnStartHoursDown;
        private AutoRepeatButton btnStartHoursUp;
        private System.Windows.Forms.Label lblEndMinutesUnit;
        private AutoRepeatButton btnEndMinutesDown;
        private AutoRepeatButton btnEndMinutesUp;
        private System.Windows.Forms.Label lblEndHoursUnit;
        private AutoRepeatButton btnEndHoursDown;
        private AutoRepeatButton btnEndHoursUp;
        private C1.Win.C1Input.C1TextBox txtEndHours;
        private C1.Win.C1Input.C1TextBox txtStartHours;
        private C1.Win.C1Input.C1TextBox txtStartMinutes;
        private C1.Win.C1Input.C1TextBox txtEndMinutes;
    }
}
