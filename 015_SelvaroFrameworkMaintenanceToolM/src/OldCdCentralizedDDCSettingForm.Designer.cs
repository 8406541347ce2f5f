namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class OldCdCentralizedDDCSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.csvファイル出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbExit = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSlotSetting10 = new System.Windows.Forms.Button();
            this.btnSlotSetting9 = new System.Windows.Forms.Button();
            this.btnSlotSetting8 = new System.Windows.Forms.Button();
            this.btnSlotSetting7 = new System.Windows.Forms.Button();
            this.btnSlotSetting6 = new System.Windows.Forms.Button();
            this.btnSlotSetting5 = new System.Windows.Forms.Button();
            this.btnSlotSetting4 = new System.Windows.Forms.Button();
            this.btnSlotSetting3 = new System.Windows.Forms.Button();
            this.btnSlotSetting2 = new System.Windows.Forms.Button();
            this.btnSlotSetting1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ivCurrentSetting10 = new System.Windows.Forms.Label();
            this.ivCurrentSetting9 = new System.Windows.Forms.Label();
            this.ivCurrentSetting8 = new System.Windows.Forms.Label();
            this.ivCurrentSetting5 = new System.Windows.Forms.Label();
            this.ivCurrentSetting6 = new System.Windows.Forms.Label();
            this.ivCurrentSetting7 = new System.Windows.Forms.Label();
            this.ivCurrentSetting2 = new System.Windows.Forms.Label();
            this.ivCurrentSetting3 = new System.Windows.Forms.Label();
            this.ivCurrentSetting4 = new System.Windows.Forms.Label();
            this.ivCurrentSetting = new System.Windows.Forms.Label();
            this.ivNextSetting = new System.Windows.Forms.Label();
            this.ivNextSetting2 = new System.Windows.Forms.Label();
            this.ivNextSetting3 = new System.Windows.Forms.Label();
            this.ivNextSetting4 = new System.Windows.Forms.Label();
            this.ivNextSetting5 = new System.Windows.Forms.Label();
            this.ivNextSetting6 = new System.Windows.Forms.Label();
            this.ivNextSetting7 = new System.Windows.Forms.Label();
            this.ivNextSetting8 = new System.Windows.Forms.Label();
            this.ivNextSetting9 = new System.Windows.Forms.Label();
            this.ivNextSetting10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSetting = new System.Windows.Forms.Button();
            this.lblUnitName = new GradientLabel();
            this.blank5 = new GradientLabel();
            this.blank3 = new GradientLabel();
            this.lblUnitNo = new GradientLabel();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.tsbExit});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.menuStrip.Size = new System.Drawing.Size(998, 24);
            this.menuStrip.TabIndex = 150;
            this.menuStrip.Text = "menuStrip1";
            // 
            // tsmFile
            // 
            this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.csvファイル出力ToolStripMenuItem});
            this.tsmFile.Name = "tsmFile";
            this.tsmFile.Size = new System.Drawing.Size(44, 22);
            this.tsmFile.Text = "File";
            // 
            // csvファイル出力ToolStripMenuItem
            // 
            this.csvファイル出力ToolStripMenuItem.Name = "csvファイル出力ToolStripMenuItem";
            this.csvファイル出力ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.csvファイル出力ToolStripMenuItem.Text = "Save";
            this.csvファイル出力ToolStripMenuItem.Click += new System.EventHandler(this.tsmCsvFileOut_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(44, 22);
            this.tsbExit.Text = "Copy";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // btnSlotSetting10
            // 
            this.btnSlotSetting10.Location = new System.Drawing.Point(143, 141);
            this.btnSlotSetting10.Name = "btnSlotSetting10";
            this.btnSlotSetting10.Size = new System.Drawing.Size(63, 393);
            this.btnSlotSetting10.TabIndex = 10;
            this.btnSlotSetting10.Tag = "16";
            this.btnSlotSetting10.Text = "10";
            this.btnSlotSetting10.UseVisualStyleBackColor = true;
            this.btnSlotSetting10.Click += new System.EventHandler(this.SlotSettingForm_Click);
            // 
            // btnSlotSetting9
            // 
            this.btnSlotSetting9.Location = new System.Drawing.Point(220, 141);
            this.btnSlotSetting9.Name = "btnSlotSetting9";
            this.btnSlotSetting9.Size = new System.Drawing.Size(63, 393);
            this.btnSlotSetting9.TabIndex = 9;
            this.btnSlotSetting9.Tag = "15";
            this.btnSlotSetting9.Text = "9";
            this.btnSlotSetting9.UseVisualStyleBackColor = true;
            this.btnSlotSetting9.Click += new System.EventHandler(this.SlotSettingForm_Click);
            // 
            // btnSlotSetting8
            // 
            this.btnSlotSetting8.Location = new System.Drawing.Point(297, 141);
            this.btnSlotSetting8.Name = "btnSlotSetting8";
            this.btnSlotSetting8.Size = new System.Drawing.Size(63, 393);
            this.btnSlotSetting8.TabIndex = 8;
            this.btnSlotSetting8.Tag = "13";
            this.btnSlotSetting8.Text = "8";
            this.btnSlotSetting8.UseVisualStyleBackColor = true;
            this.btnSlotSetting8.Click += new System.EventHandler(this.SlotSettingForm_Click);
            // 
            // btnSlotSetting7
            // 
            this.btnSlotSetting7.Location = new System.Drawing.Point(374, 141);
            this.btnSlotSetting7.Name = "btnSlotSetting7";
            this.btnSlotSetting7.Size = new System.Drawing.Size(63, 393);
            this.btnSlotSetting7.TabIndex = 7;
            this.btnSlotSetting7.Tag = "12";
            this.btnSlotSetting7.Text = "7";
            this.btnSlotSetting7.UseVisualStyleBackColor = true;
            this.btnSlotSetting7.Click += new System.EventHandler(this.SlotSettingForm_Click);
            // 
            // btnSlotSetting6
            // 
            this.btnSlotSetting6.Location = new System.Drawing.Point(451, 141);
            this.btnSlotSetting6.Name = "btnSlotSetting6";
            this.btnSlotSetting6.Size = new System.Drawing.Size(63, 393);
            this.btnSlotSetting6.TabIndex = 6;
            this.btnSlotSetting6.Tag = "20";
            this.btnSlotSetting6.Text = "6";
            this.btnSlotSetting6.UseVisualStyleBackColor = true;
            this.btnSlotSetting6.Click += new System.EventHandler(this.SlotSettingForm_Click);
            // 
            // btnSlotSetting5
            // 
            this.btnSlotSetting5.Location = new System.Drawing.Point(528, 141);
            this.btnSlotSetting5.Name = "btnSlotSetting5";
            this.btnSlotSetting5.Size = new System.Drawing.Size(63, 393);
            this.btnSlotSetting5.TabIndex = 5;
            this.btnSlotSetting5.Tag = "22";
            this.btnSlotSetting5.Text = "5";
            this.btnSlotSetting5.UseVisualStyleBackColor = true;
            this.btnSlotSetting5.Click += new System.EventHandler(this.SlotSettingForm_Click);
            // 
            // btnSlotSetting4
            // 
            this.btnSlotSetting4.Location = new System.Drawing.Point(605, 141);
            this.btnSlotSetting4.Name = "btnSlotSetting4";
            this.btnSlotSetting4.Size = new System.Drawing.Size(63, 393);
            this.btnSlotSetting4.TabIndex = 4;
            this.btnSlotSetting4.Tag = "24";
            this.btnSlotSetting4.Text = "4";
            this.btnSlotSetting4.UseVisualStyleBackColor = true;
            this.btnSlotSetting4.Click += new System.EventHandler(this.SlotSettingForm_Click);
            // 
            // btnSlotSetting3
            // 
            this.btnSlotSetting3.Location = new System.Drawing.Point(682, 141);
            this.btnSlotSetting3.Name = "btnSlotSetting3";
            this.btnSlotSetting3.Size = new System.Drawing.Size(63, 393);
            this.btnSlotSetting3.TabIndex = 3;
            this.btnSlotSetting3.Tag = "26";
            this.btnSlotSetting3.Text = "3";
            this.btnSlotSetting3.UseVisualStyleBackColor = true;
            this.btnSlotSetting3.Click += new System.EventHandler(this.SlotSettingForm_Click);
            // 
            // btnSlotSetting2
            // 
            this.btnSlotSetting2.Location = new System.Drawing.Point(759, 141);
            this.btnSlotSetting2.Name = "btnSlotSetting2";
            this.btnSlotSetting2.Size = new System.Drawing.Size(63, 393);
            this.btnSlotSetting2.TabIndex = 2;
            this.btnSlotSetting2.Tag = "27";
            this.btnSlotSetting2.Text = "2";
            this.btnSlotSetting2.UseVisualStyleBackColor = true;
            this.btnSlotSetting2.Click += new System.EventHandler(this.SlotSettingForm_Click);
            // 
            // btnSlotSetting1
            // 
            this.btnSlotSetting1.Location = new System.Drawing.Point(836, 141);
            this.btnSlotSetting1.Name = "btnSlotSetting1";
            this.btnSlotSetting1.Size = new System.Drawing.Size(63, 393);
            this.btnSlotSetting1.TabIndex = 1;
            this.btnSlotSetting1.Tag = "28";
            this.btnSlotSetting1.Text = "1";
            this.btnSlotSetting1.UseVisualStyleBackColor = true;
            this.btnSlotSetting1.Click += new System.EventHandler(this.SlotSettingForm_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(143, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(756, 40);
            this.label1.TabIndex = 167;
            this.label1.Text = "Slot No.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(24, 556);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 40);
            this.label2.TabIndex = 168;
            this.label2.Text = "Current setting";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivCurrentSetting10
            // 
            this.ivCurrentSetting10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivCurrentSetting10.Location = new System.Drawing.Point(143, 556);
            this.ivCurrentSetting10.Name = "ivCurrentSetting10";
            this.ivCurrentSetting10.Size = new System.Drawing.Size(63, 40);
            this.ivCurrentSetting10.TabIndex = 169;
            this.ivCurrentSetting10.Text = "OFF";
            this.ivCurrentSetting10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivCurrentSetting9
            // 
            this.ivCurrentSetting9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivCurrentSetting9.Location = new System.Drawing.Point(220, 556);
            this.ivCurrentSetting9.Name = "ivCurrentSetting9";
            this.ivCurrentSetting9.Size = new System.Drawing.Size(63, 40);
            this.ivCurrentSetting9.TabIndex = 170;
            this.ivCurrentSetting9.Text = "ON";
            this.ivCurrentSetting9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivCurrentSetting8
            // 
            this.ivCurrentSetting8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivCurrentSetting8.Location = new System.Drawing.Point(299, 556);
            this.ivCurrentSetting8.Name = "ivCurrentSetting8";
            this.ivCurrentSetting8.Size = new System.Drawing.Size(61, 40);
            this.ivCurrentSetting8.TabIndex = 171;
            this.ivCurrentSetting8.Text = "OFF";
            this.ivCurrentSetting8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivCurrentSetting5
            // 
            this.ivCurrentSetting5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivCurrentSetting5.Location = new System.Drawing.Point(530, 556);
            this.ivCurrentSetting5.Name = "ivCurrentSetting5";
            this.ivCurrentSetting5.Size = new System.Drawing.Size(61, 40);
            this.ivCurrentSetting5.TabIndex = 174;
            this.ivCurrentSetting5.Text = "OFF";
            this.ivCurrentSetting5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivCurrentSetting6
            // 
            this.ivCurrentSetting6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivCurrentSetting6.Location = new System.Drawing.Point(451, 556);
            this.ivCurrentSetting6.Name = "ivCurrentSetting6";
            this.ivCurrentSetting6.Size = new System.Drawing.Size(63, 40);
            this.ivCurrentSetting6.TabIndex = 173;
            this.ivCurrentSetting6.Text = "ON";
            this.ivCurrentSetting6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivCurrentSetting7
            // 
            this.ivCurrentSetting7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivCurrentSetting7.Location = new System.Drawing.Point(374, 556);
            this.ivCurrentSetting7.Name = "ivCurrentSetting7";
            this.ivCurrentSetting7.Size = new System.Drawing.Size(63, 40);
            this.ivCurrentSetting7.TabIndex = 172;
            this.ivCurrentSetting7.Text = "OFF";
            this.ivCurrentSetting7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivCurrentSetting2
            // 
            this.ivCurrentSetting2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivCurrentSetting2.Location = new System.Drawing.Point(761, 556);
            this.ivCurrentSetting2.Name = "ivCurrentSetting2";
            this.ivCurrentSetting2.Size = new System.Drawing.Size(61, 40);
            this.ivCurrentSetting2.TabIndex = 177;
            this.ivCurrentSetting2.Text = "OFF";
            this.ivCurrentSetting2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivCurrentSetting3
            // 
            this.ivCurrentSetting3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivCurrentSetting3.Location = new System.Drawing.Point(682, 556);
            this.ivCurrentSetting3.Name = "ivCurrentSetting3";
            this.ivCurrentSetting3.Size = new System.Drawing.Size(63, 40);
            this.ivCurrentSetting3.TabIndex = 176;
            this.ivCurrentSetting3.Text = "ON";
            this.ivCurrentSetting3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivCurrentSetting4
            // 
            this.ivCurrentSetting4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivCurrentSetting4.Location = new System.Drawing.Point(605, 556);
            this.ivCurrentSetting4.Name = "ivCurrentSetting4";
            this.ivCurrentSetting4.Size = new System.Drawing.Size(63, 40);
            this.ivCurrentSetting4.TabIndex = 175;
            this.ivCurrentSetting4.Text = "OFF";
            this.ivCurrentSetting4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivCurrentSetting
            // 
            this.ivCurrentSetting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivCurrentSetting.Location = new System.Drawing.Point(838, 556);
            this.ivCurrentSetting.Name = "ivCurrentSetting";
            this.ivCurrentSetting.Size = new System.Drawing.Size(61, 40);
            this.ivCurrentSetting.TabIndex = 178;
            this.ivCurrentSetting.Text = "OFF";
            this.ivCurrentSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivNextSetting
            // 
            this.ivNextSetting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivNextSetting.Location = new System.Drawing.Point(838, 611);
            this.ivNextSetting.Name = "ivNextSetting";
            this.ivNextSetting.Size = new System.Drawing.Size(61, 40);
            this.ivNextSetting.TabIndex = 189;
            this.ivNextSetting.Text = "OFF";
            this.ivNextSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivNextSetting2
            // 
            this.ivNextSetting2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivNextSetting2.Location = new System.Drawing.Point(761, 611);
            this.ivNextSetting2.Name = "ivNextSetting2";
            this.ivNextSetting2.Size = new System.Drawing.Size(61, 40);
            this.ivNextSetting2.TabIndex = 188;
            this.ivNextSetting2.Text = "OFF";
            this.ivNextSetting2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivNextSetting3
            // 
            this.ivNextSetting3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivNextSetting3.Location = new System.Drawing.Point(682, 611);
            this.ivNextSetting3.Name = "ivNextSetting3";
            this.ivNextSetting3.Size = new System.Drawing.Size(63, 40);
            this.ivNextSetting3.TabIndex = 187;
            this.ivNextSetting3.Text = "ON";
            this.ivNextSetting3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivNextSetting4
            // 
            this.ivNextSetting4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivNextSetting4.Location = new System.Drawing.Point(605, 611);
            this.ivNextSetting4.Name = "ivNextSetting4";
            this.ivNextSetting4.Size = new System.Drawing.Size(63, 40);
            this.ivNextSetting4.TabIndex = 186;
            this.ivNextSetting4.Text = "OFF";
            this.ivNextSetting4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivNextSetting5
            // 
            this.ivNextSetting5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivNextSetting5.Location = new System.Drawing.Point(530, 611);
            this.ivNextSetting5.Name = "ivNextSetting5";
            this.ivNextSetting5.Size = new System.Drawing.Size(61, 40);
            this.ivNextSetting5.TabIndex = 185;
            this.ivNextSetting5.Text = "OFF";
            this.ivNextSetting5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivNextSetting6
            // 
            this.ivNextSetting6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivNextSetting6.Location = new System.Drawing.Point(451, 611);
            this.ivNextSetting6.Name = "ivNextSetting6";
            this.ivNextSetting6.Size = new System.Drawing.Size(63, 40);
            this.ivNextSetting6.TabIndex = 184;
            this.ivNextSetting6.Text = "ON";
            this.ivNextSetting6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivNextSetting7
            // 
            this.ivNextSetting7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivNextSetting7.Location = new System.Drawing.Point(374, 611);
            this.ivNextSetting7.Name = "ivNextSetting7";
            this.ivNextSetting7.Size = new System.Drawing.Size(63, 40);
            this.ivNextSetting7.TabIndex = 183;
            this.ivNextSetting7.Text = "OFF";
            this.ivNextSetting7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivNextSetting8
            // 
            this.ivNextSetting8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivNextSetting8.Location = new System.Drawing.Point(299, 611);
            this.ivNextSetting8.Name = "ivNextSetting8";
            this.ivNextSetting8.Size = new System.Drawing.Size(61, 40);
            this.ivNextSetting8.TabIndex = 182;
            this.ivNextSetting8.Text = "OFF";
            this.ivNextSetting8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivNextSetting9
            // 
            this.ivNextSetting9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivNextSetting9.Location = new System.Drawing.Point(220, 611);
            this.ivNextSetting9.Name = "ivNextSetting9";
            this.ivNextSetting9.Size = new System.Drawing.Size(63, 40);
            this.ivNextSetting9.TabIndex = 181;
            this.ivNextSetting9.Text = "ON";
            this.ivNextSetting9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivNextSetting10
            // 
            this.ivNextSetting10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ivNextSetting10.Location = new System.Drawing.Point(143, 611);
            this.ivNextSetting10.Name = "ivNextSetting10";
            this.ivNextSetting10.Size = new System.Drawing.Size(63, 40);
            this.ivNextSetting10.TabIndex = 180;
            this.ivNextSetting10.Text = "OFF";
            this.ivNextSetting10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(24, 611);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 40);
            this.label3.TabIndex = 179;
            this.label3.Text = "Next setting";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(761, 668);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(138, 38);
            this.btnSetting.TabIndex = 0;
            this.btnSetting.Text = "Setting";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // lblUnitName
            // 
            this.lblUnitName.BackColor = System.Drawing.SystemColors.Window;
            this.lblUnitName.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblUnitName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblUnitName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUnitName.Location = new System.Drawing.Point(220, 41);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(70, 30);
            this.lblUnitName.TabIndex = 153;
            this.lblUnitName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // blank5
            // 
            this.blank5.BackColor = System.Drawing.SystemColors.Window;
            this.blank5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.blank5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.blank5.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.blank5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.blank5.Location = new System.Drawing.Point(140, 41);
            this.blank5.Name = "blank5";
            this.blank5.Size = new System.Drawing.Size(80, 30);
            this.blank5.TabIndex = 154;
            this.blank5.Text = "No";
            this.blank5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // blank3
            // 
            this.blank3.BackColor = System.Drawing.SystemColors.Window;
            this.blank3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.blank3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.blank3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.blank3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.blank3.Location = new System.Drawing.Point(296, 41);
            this.blank3.Name = "blank3";
            this.blank3.Size = new System.Drawing.Size(80, 30);
            this.blank3.TabIndex = 152;
            this.blank3.Text = "Unit name";
            this.blank3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnitNo
            // 
            this.lblUnitNo.BackColor = System.Drawing.SystemColors.Window;
            this.lblUnitNo.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblUnitNo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblUnitNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUnitNo.Location = new System.Drawing.Point(376, 41);
            this.lblUnitNo.Name = "lblUnitNo";
            this.lblUnitNo.Size = new System.Drawing.Size(70, 30);
            this.lblUnitNo.TabIndex = 151;
            this.lblUnitNo.Text = "00";
            this.lblUnitNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SlotSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(998, 715);
            this.ControlBox = false;
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.ivNextSetting);
            this.Controls.Add(this.ivNextSetting2);
            this.Controls.Add(this.ivNextSetting3);
            this.Controls.Add(this.ivNextSetting4);
            this.Controls.Add(this.ivNextSetting5);
            this.Controls.Add(this.ivNextSetting6);
            this.Controls.Add(this.ivNextSetting7);
            this.Controls.Add(this.ivNextSetting8);
            this.Controls.Add(this.ivNextSetting9);
            this.Controls.Add(this.ivNextSetting10);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ivCurrentSetting);
            this.Controls.Add(this.ivCurrentSetting2);
            this.Controls.Add(this.ivCurrentSetting3);
            this.Controls.Add(this.ivCurrentSetting4);
            this.Controls.Add(this.ivCurrentSetting5);
            this.Controls.Add(this.ivCurrentSetting6);
            this.Controls.Add(this.ivCurrentSetting7);
            this.Controls.Add(this.ivCurrentSetting8);
            this.Controls.Add(this.ivCurrentSetting9);
            this.Controls.Add(this.ivCurrentSetting10);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSlotSetting1);
            this.Controls.Add(this.btnSlotSetting2);
            this.Controls.Add(this.btnSlotSetting3);
            this.Controls.Add(this.btnSlotSetting4);
            this.Controls.Add(this.btnSlotSetting5);
            this.Controls.Add(this.btnSlotSetting6);
            this.Controls.Add(this.btnSlotSetting7);
            this.Controls.Add(this.btnSlotSetting8);
            this.Controls.Add(this.btnSlotSetting9);
            this.Controls.Add(this.btnSlotSetting10);
            this.Controls.Add(this.lblUnitName);
            this.Controls.Add(this.blank5);
            this.Controls.Add(this.blank3);
            this.Controls.Add(this.lblUnitNo);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlotSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Slot setting";
            this.Load += new System.EventHandler(this.OldCdCentralizedDDCSettingForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsmFile;
        private System.Windows.Forms.ToolStripMenuItem csvファイル出力ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbExit;
        private System.Windows.Forms.Button btnSetting;
        private GradientLabel lblUnitNo;
        private GradientLabel blank5;
        private GradientLabel blank3;
        private GradientLabel lblUnitName;
        private System.Windows.Forms.Button btnSlotSetting10;
        private System.Windows.Forms.Button btnSlotSetting9;
        private System.Windows.Forms.Button btnSlotSetting8;
        private System.Windows.Forms.Button btnSlotSetting7;
        private System.Windows.Forms.Button btnSlotSetting6;
        private System.Windows.Forms.Button btnSlotSetting5;
        private System.Windows.Forms.Button btnSlotSetting4;
        private System.Windows.Forms.Button btnSlotSetting3;
        private System.Windows.Forms.Button btnSlotSetting2;
        private System.Windows.Forms.Button btnSlotSetting1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label ivCurrentSetting10;
        private System.Windows.Forms.Label ivCurrentSetting9;
        private System.Windows.Forms.Label ivCurrentSetting8;
        private System.Windows.Forms.Label ivCurrentSetting7;
        private System.Windows.Forms.Label ivCurrentSetting6;
        private System.Windows.Forms.Label ivCurrentSetting5;
        private System.Windows.Forms.Label ivCurrentSetting4;
        private System.Windows.Forms.Label ivCurrentSetting;
        private System.Windows.Forms.Label ivCurrentSetting2;
        private System.Windows.Forms.Label ivCurrentSetting3;
        private System.Windows.Forms.Label ivNextSetting10;
        private System.Windows.Forms.Label ivNextSetting9;
        private System.Windows.Forms.Label ivNextSetting8;
        private System.Windows.Forms.Label ivNextSetting7;
        private System.Windows.Forms.Label ivNextSetting6;
        private System.Windows.Forms.Label ivNextSetting5;
        private System.Windows.Forms.Label ivNextSetting4;
        private System.Windows.Forms.Label ivNextSetting;
        private System.Windows.Forms.Label ivNextSetting2;
        private System.Windows.Forms.Label ivNextSetting3;
    }
}
