namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class OldDDCOnsiteAdjustmentForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDebugData = new System.Windows.Forms.Button();
            this.gptLineQuestResetValue = new System.Windows.Forms.GroupBox();
            this.biDispMode = new Selvaro.BitStatePanel.BitStatePanel();
            this.biSW33CustomerPhysical = new Selvaro.BitStatePanel.BitStatePanel();
            this.lblControlVoltage = new System.Windows.Forms.Label();
            this.lblRetryToCOSMonitoringTime = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblResetAbnormalityNumber = new System.Windows.Forms.Label();
            this.lblDisplayModeDescriptionTitle = new System.Windows.Forms.Label();
            this.lblDisplayModeTitle = new System.Windows.Forms.Label();
            this.lblDisplayModeValue = new System.Windows.Forms.Label();
            this.lblResetAbnormalityNumberDesctiptionTitle = new System.Windows.Forms.Label();
            this.lblPowerCycleValue = new System.Windows.Forms.Label();
            this.lblTimeDescriptionTitle = new System.Windows.Forms.Label();
            this.lblControlVoltageDescriptionTitle = new System.Windows.Forms.Label();
            this.lblPowerCycleTitle = new System.Windows.Forms.Label();
            this.lblControlVoltageDescriptionValue = new System.Windows.Forms.Label();
            this.lblRetryToCOSMonitoringTimeDescriptionTitle = new System.Windows.Forms.Label();
            this.lblPowerCycleDescriptionValue = new System.Windows.Forms.Label();
            this.lblPowerCycleDescriptionTitle = new System.Windows.Forms.Label();
            this.lblTimeDescriptionValue = new System.Windows.Forms.Label();
            this.lblRetryToCOSMonitoringTimeDescriptionValue = new System.Windows.Forms.Label();
            this.btnRunOrstop = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gptDefrostQuestDisplay = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDefrostStart = new System.Windows.Forms.Button();
            this.btnError1Result = new System.Windows.Forms.Button();
            this.btnError2Result = new System.Windows.Forms.Button();
            this.lblDefrostStartResult = new System.Windows.Forms.Label();
            this.lblError1Result = new System.Windows.Forms.Label();
            this.lblError2Result = new System.Windows.Forms.Label();
            this.btnAddAdj = new System.Windows.Forms.Button();
            this.lblOutputTitle = new GradientLabel();
            this.lblSubSelectionTitle = new GradientLabel();
            this.lblModelTitle = new GradientLabel();
            this.lblAddres = new GradientLabel();
            this.gptLineQuestResetValue.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gptDefrostQuestDisplay.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReset
            // 
            this.btnReset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnReset.Location = new System.Drawing.Point(33, 460);
            this.btnReset.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(150, 40);
            this.btnReset.TabIndex = 189;
            this.btnReset.Text = "異常リセット";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnDebugData
            // 
            this.btnDebugData.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDebugData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDebugData.Location = new System.Drawing.Point(187, 20);
            this.btnDebugData.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDebugData.Name = "btnDebugData";
            this.btnDebugData.Size = new System.Drawing.Size(119, 30);
            this.btnDebugData.TabIndex = 187;
            this.btnDebugData.Text = "定周期更新";
            this.btnDebugData.UseVisualStyleBackColor = true;
            this.btnDebugData.Click += new System.EventHandler(this.btnAddressChange_Click);
            // 
            // gptLineQuestResetValue
            // 
            this.gptLineQuestResetValue.Controls.Add(this.biDispMode);
            this.gptLineQuestResetValue.Controls.Add(this.biSW33CustomerPhysical);
            this.gptLineQuestResetValue.Controls.Add(this.lblControlVoltage);
            this.gptLineQuestResetValue.Controls.Add(this.lblRetryToCOSMonitoringTime);
            this.gptLineQuestResetValue.Controls.Add(this.lblTime);
            this.gptLineQuestResetValue.Controls.Add(this.lblResetAbnormalityNumber);
            this.gptLineQuestResetValue.Controls.Add(this.lblDisplayModeDescriptionTitle);
            this.gptLineQuestResetValue.Controls.Add(this.lblDisplayModeTitle);
            this.gptLineQuestResetValue.Controls.Add(this.lblDisplayModeValue);
            this.gptLineQuestResetValue.Controls.Add(this.lblResetAbnormalityNumberDesctiptionTitle);
            this.gptLineQuestResetValue.Controls.Add(this.lblPowerCycleValue);
            this.gptLineQuestResetValue.Controls.Add(this.lblTimeDescriptionTitle);
            this.gptLineQuestResetValue.Controls.Add(this.lblControlVoltageDescriptionTitle);
            this.gptLineQuestResetValue.Controls.Add(this.lblPowerCycleTitle);
            this.gptLineQuestResetValue.Controls.Add(this.lblControlVoltageDescriptionValue);
            this.gptLineQuestResetValue.Controls.Add(this.lblRetryToCOSMonitoringTimeDescriptionTitle);
            this.gptLineQuestResetValue.Controls.Add(this.lblPowerCycleDescriptionValue);
            this.gptLineQuestResetValue.Controls.Add(this.lblPowerCycleDescriptionTitle);
            this.gptLineQuestResetValue.Controls.Add(this.lblTimeDescriptionValue);
            this.gptLineQuestResetValue.Controls.Add(this.lblRetryToCOSMonitoringTimeDescriptionValue);
            this.gptLineQuestResetValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gptLineQuestResetValue.Location = new System.Drawing.Point(11, 19);
            this.gptLineQuestResetValue.Name = "gptLineQuestResetValue";
            this.gptLineQuestResetValue.Size = new System.Drawing.Size(467, 320);
            this.gptLineQuestResetValue.TabIndex = 165;
            this.gptLineQuestResetValue.TabStop = false;
            this.gptLineQuestResetValue.Text = "ライン要求および異常リセット";
            // 
            // biDispMode
            // 
            this.biDispMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.biDispMode.LabelFontSize = 12F;
            this.biDispMode.Location = new System.Drawing.Point(179, 241);
            this.biDispMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.biDispMode.Name = "biDispMode";
            this.biDispMode.Size = new System.Drawing.Size(270, 67);
            this.biDispMode.TabIndex = 20;
            // 
            // biSW33CustomerPhysical
            // 
            this.biSW33CustomerPhysical.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.biSW33CustomerPhysical.LabelFontSize = 12F;
            this.biSW33CustomerPhysical.Location = new System.Drawing.Point(179, 168);
            this.biSW33CustomerPhysical.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.biSW33CustomerPhysical.Name = "biSW33CustomerPhysical";
            this.biSW33CustomerPhysical.Size = new System.Drawing.Size(270, 67);
            this.biSW33CustomerPhysical.TabIndex = 19;
            // 
            // lblControlVoltage
            // 
            this.lblControlVoltage.Location = new System.Drawing.Point(17, 265);
            this.lblControlVoltage.Name = "lblControlVoltage";
            this.lblControlVoltage.Size = new System.Drawing.Size(105, 25);
            this.lblControlVoltage.TabIndex = 18;
            this.lblControlVoltage.Text = "表示モード";
            this.lblControlVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRetryToCOSMonitoringTime
            // 
            this.lblRetryToCOSMonitoringTime.Location = new System.Drawing.Point(17, 195);
            this.lblRetryToCOSMonitoringTime.Name = "lblRetryToCOSMonitoringTime";
            this.lblRetryToCOSMonitoringTime.Size = new System.Drawing.Size(105, 25);
            this.lblRetryToCOSMonitoringTime.TabIndex = 17;
            this.lblRetryToCOSMonitoringTime.Text = "SW33ｶｽﾀﾏｰ物理状態";
            this.lblRetryToCOSMonitoringTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(17, 171);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(105, 25);
            this.lblTime.TabIndex = 16;
            this.lblTime.Text = "ＳＷ３３（カスタマー）";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResetAbnormalityNumber
            // 
            this.lblResetAbnormalityNumber.Location = new System.Drawing.Point(214, 140);
            this.lblResetAbnormalityNumber.Name = "lblResetAbnormalityNumber";
            this.lblResetAbnormalityNumber.Size = new System.Drawing.Size(169, 25);
            this.lblResetAbnormalityNumber.TabIndex = 15;
            this.lblResetAbnormalityNumber.Text = "Ａ";
            this.lblResetAbnormalityNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDisplayModeDescriptionTitle
            // 
            this.lblDisplayModeDescriptionTitle.AutoSize = true;
            this.lblDisplayModeDescriptionTitle.Location = new System.Drawing.Point(192, 144);
            this.lblDisplayModeDescriptionTitle.Name = "lblDisplayModeDescriptionTitle";
            this.lblDisplayModeDescriptionTitle.Size = new System.Drawing.Size(16, 16);
            this.lblDisplayModeDescriptionTitle.TabIndex = 14;
            this.lblDisplayModeDescriptionTitle.Text = "：";
            // 
            // lblDisplayModeTitle
            // 
            this.lblDisplayModeTitle.Location = new System.Drawing.Point(17, 140);
            this.lblDisplayModeTitle.Name = "lblDisplayModeTitle";
            this.lblDisplayModeTitle.Size = new System.Drawing.Size(169, 25);
            this.lblDisplayModeTitle.TabIndex = 13;
            this.lblDisplayModeTitle.Text = "リセット異常番号";
            this.lblDisplayModeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDisplayModeValue
            // 
            this.lblDisplayModeValue.Location = new System.Drawing.Point(214, 115);
            this.lblDisplayModeValue.Name = "lblDisplayModeValue";
            this.lblDisplayModeValue.Size = new System.Drawing.Size(169, 25);
            this.lblDisplayModeValue.TabIndex = 12;
            this.lblDisplayModeValue.Text = "Ａ";
            this.lblDisplayModeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResetAbnormalityNumberDesctiptionTitle
            // 
            this.lblResetAbnormalityNumberDesctiptionTitle.AutoSize = true;
            this.lblResetAbnormalityNumberDesctiptionTitle.Location = new System.Drawing.Point(192, 119);
            this.lblResetAbnormalityNumberDesctiptionTitle.Name = "lblResetAbnormalityNumberDesctiptionTitle";
            this.lblResetAbnormalityNumberDesctiptionTitle.Size = new System.Drawing.Size(16, 16);
            this.lblResetAbnormalityNumberDesctiptionTitle.TabIndex = 11;
            this.lblResetAbnormalityNumberDesctiptionTitle.Text = "：";
            // 
            // lblPowerCycleValue
            // 
            this.lblPowerCycleValue.Location = new System.Drawing.Point(17, 115);
            this.lblPowerCycleValue.Name = "lblPowerCycleValue";
            this.lblPowerCycleValue.Size = new System.Drawing.Size(169, 25);
            this.lblPowerCycleValue.TabIndex = 10;
            this.lblPowerCycleValue.Text = "ｺﾝﾊﾟｾｺ試運転立ち下げ時間";
            this.lblPowerCycleValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeDescriptionTitle
            // 
            this.lblTimeDescriptionTitle.Location = new System.Drawing.Point(214, 90);
            this.lblTimeDescriptionTitle.Name = "lblTimeDescriptionTitle";
            this.lblTimeDescriptionTitle.Size = new System.Drawing.Size(169, 25);
            this.lblTimeDescriptionTitle.TabIndex = 9;
            this.lblTimeDescriptionTitle.Text = "Ａ";
            this.lblTimeDescriptionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblControlVoltageDescriptionTitle
            // 
            this.lblControlVoltageDescriptionTitle.AutoSize = true;
            this.lblControlVoltageDescriptionTitle.Location = new System.Drawing.Point(192, 94);
            this.lblControlVoltageDescriptionTitle.Name = "lblControlVoltageDescriptionTitle";
            this.lblControlVoltageDescriptionTitle.Size = new System.Drawing.Size(16, 16);
            this.lblControlVoltageDescriptionTitle.TabIndex = 8;
            this.lblControlVoltageDescriptionTitle.Text = "：";
            // 
            // lblPowerCycleTitle
            // 
            this.lblPowerCycleTitle.Location = new System.Drawing.Point(17, 90);
            this.lblPowerCycleTitle.Name = "lblPowerCycleTitle";
            this.lblPowerCycleTitle.Size = new System.Drawing.Size(169, 25);
            this.lblPowerCycleTitle.TabIndex = 7;
            this.lblPowerCycleTitle.Text = "ﾘﾄﾗｲ到達後のｺﾝﾊﾟｲﾝﾃﾞｨｯｸﾓﾆﾀ待ち続行時間";
            this.lblPowerCycleTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblControlVoltageDescriptionValue
            // 
            this.lblControlVoltageDescriptionValue.Location = new System.Drawing.Point(214, 65);
            this.lblControlVoltageDescriptionValue.Name = "lblControlVoltageDescriptionValue";
            this.lblControlVoltageDescriptionValue.Size = new System.Drawing.Size(169, 25);
            this.lblControlVoltageDescriptionValue.TabIndex = 6;
            this.lblControlVoltageDescriptionValue.Text = "Ａ";
            this.lblControlVoltageDescriptionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRetryToCOSMonitoringTimeDescriptionTitle
            // 
            this.lblRetryToCOSMonitoringTimeDescriptionTitle.AutoSize = true;
            this.lblRetryToCOSMonitoringTimeDescriptionTitle.Location = new System.Drawing.Point(192, 69);
            this.lblRetryToCOSMonitoringTimeDescriptionTitle.Name = "lblRetryToCOSMonitoringTimeDescriptionTitle";
            this.lblRetryToCOSMonitoringTimeDescriptionTitle.Size = new System.Drawing.Size(16, 16);
            this.lblRetryToCOSMonitoringTimeDescriptionTitle.TabIndex = 5;
            this.lblRetryToCOSMonitoringTimeDescriptionTitle.Text = "：";
            // 
            // lblPowerCycleDescriptionValue
            // 
            this.lblPowerCycleDescriptionValue.Location = new System.Drawing.Point(17, 65);
            this.lblPowerCycleDescriptionValue.Name = "lblPowerCycleDescriptionValue";
            this.lblPowerCycleDescriptionValue.Size = new System.Drawing.Size(169, 25);
            this.lblPowerCycleDescriptionValue.TabIndex = 4;
            this.lblPowerCycleDescriptionValue.Text = "ｺﾝﾊﾟｺｹﾞﾝｼｮｳ";
            this.lblPowerCycleDescriptionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPowerCycleDescriptionTitle
            // 
            this.lblPowerCycleDescriptionTitle.Location = new System.Drawing.Point(214, 40);
            this.lblPowerCycleDescriptionTitle.Name = "lblPowerCycleDescriptionTitle";
            this.lblPowerCycleDescriptionTitle.Size = new System.Drawing.Size(169, 25);
            this.lblPowerCycleDescriptionTitle.TabIndex = 3;
            this.lblPowerCycleDescriptionTitle.Text = "500～0秒の範囲";
            this.lblPowerCycleDescriptionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeDescriptionValue
            // 
            this.lblTimeDescriptionValue.AutoSize = true;
            this.lblTimeDescriptionValue.Location = new System.Drawing.Point(192, 44);
            this.lblTimeDescriptionValue.Name = "lblTimeDescriptionValue";
            this.lblTimeDescriptionValue.Size = new System.Drawing.Size(16, 16);
            this.lblTimeDescriptionValue.TabIndex = 2;
            this.lblTimeDescriptionValue.Text = "：";
            // 
            // lblRetryToCOSMonitoringTimeDescriptionValue
            // 
            this.lblRetryToCOSMonitoringTimeDescriptionValue.Location = new System.Drawing.Point(17, 40);
            this.lblRetryToCOSMonitoringTimeDescriptionValue.Name = "lblRetryToCOSMonitoringTimeDescriptionValue";
            this.lblRetryToCOSMonitoringTimeDescriptionValue.Size = new System.Drawing.Size(169, 25);
            this.lblRetryToCOSMonitoringTimeDescriptionValue.TabIndex = 0;
            this.lblRetryToCOSMonitoringTimeDescriptionValue.Text = "RunState";
            this.lblRetryToCOSMonitoringTimeDescriptionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRunOrstop
            // 
            this.btnRunOrstop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRunOrstop.Location = new System.Drawing.Point(853, 460);
            this.btnRunOrstop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnRunOrstop.Name = "btnRunOrstop";
            this.btnRunOrstop.Size = new System.Drawing.Size(150, 40);
            this.btnRunOrstop.TabIndex = 191;
            this.btnRunOrstop.Text = "Ｔ\'Ｅｘ終了";
            this.btnRunOrstop.UseVisualStyleBackColor = true;
            this.btnRunOrstop.Click += new System.EventHandler(this.btnRunOrstop_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.gptDefrostQuestDisplay);
            this.panel1.Controls.Add(this.gptLineQuestResetValue);
            this.panel1.Location = new System.Drawing.Point(10, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(991, 365);
            this.panel1.TabIndex = 190;
            // 
            // gptDefrostQuestDisplay
            // 
            this.gptDefrostQuestDisplay.Controls.Add(this.flowLayoutPanel1);
            this.gptDefrostQuestDisplay.Controls.Add(this.btnAddAdj);
            this.gptDefrostQuestDisplay.Location = new System.Drawing.Point(490, 19);
            this.gptDefrostQuestDisplay.Name = "gptDefrostQuestDisplay";
            this.gptDefrostQuestDisplay.Size = new System.Drawing.Size(483, 320);
            this.gptDefrostQuestDisplay.TabIndex = 166;
            this.gptDefrostQuestDisplay.TabStop = false;
            this.gptDefrostQuestDisplay.Text = "初期化要求・機能選択範囲";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnDefrostStart);
            this.flowLayoutPanel1.Controls.Add(this.btnError1Result);
            this.flowLayoutPanel1.Controls.Add(this.btnError2Result);
            this.flowLayoutPanel1.Controls.Add(this.lblDefrostStartResult);
            this.flowLayoutPanel1.Controls.Add(this.lblError1Result);
            this.flowLayoutPanel1.Controls.Add(this.lblError2Result);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(18, 65);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(448, 138);
            this.flowLayoutPanel1.TabIndex = 193;
            // 
            // btnDefrostStart
            // 
            this.btnDefrostStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDefrostStart.Location = new System.Drawing.Point(0, 0);
            this.btnDefrostStart.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnDefrostStart.Name = "btnDefrostStart";
            this.btnDefrostStart.Size = new System.Drawing.Size(149, 40);
            this.btnDefrostStart.TabIndex = 193;
            this.btnDefrostStart.Text = "自動初期化";
            this.btnDefrostStart.UseVisualStyleBackColor = true;
            this.btnDefrostStart.Click += new System.EventHandler(this.btnDefrostStart_Click);
            // 
            // btnError1Result
            // 
            this.btnError1Result.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnError1Result.Location = new System.Drawing.Point(149, 0);
            this.btnError1Result.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnError1Result.Name = "btnError1Result";
            this.btnError1Result.Size = new System.Drawing.Size(149, 40);
            this.btnError1Result.TabIndex = 194;
            this.btnError1Result.Text = "異常１";
            this.btnError1Result.UseVisualStyleBackColor = true;
            this.btnError1Result.Click += new System.EventHandler(this.btnError1Result_Click);
            // 
            // btnError2Result
            // 
            this.btnError2Result.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnError2Result.Location = new System.Drawing.Point(298, 0);
            this.btnError2Result.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnError2Result.Name = "btnError2Result";
            this.btnError2Result.Size = new System.Drawing.Size(149, 40);
            this.btnError2Result.TabIndex = 195;
            this.btnError2Result.Text = "異常２";
            this.btnError2Result.UseVisualStyleBackColor = true;
            this.btnError2Result.Click += new System.EventHandler(this.btnError2Result_Click);
            // 
            // lblDefrostStartResult
            // 
            this.lblDefrostStartResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDefrostStartResult.Location = new System.Drawing.Point(0, 40);
            this.lblDefrostStartResult.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.lblDefrostStartResult.Name = "lblDefrostStartResult";
            this.lblDefrostStartResult.Size = new System.Drawing.Size(149, 98);
            this.lblDefrostStartResult.TabIndex = 196;
            this.lblDefrostStartResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblError1Result
            // 
            this.lblError1Result.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblError1Result.Location = new System.Drawing.Point(149, 40);
            this.lblError1Result.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.lblError1Result.Name = "lblError1Result";
            this.lblError1Result.Size = new System.Drawing.Size(149, 98);
            this.lblError1Result.TabIndex = 197;
            this.lblError1Result.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblError2Result
            // 
            this.lblError2Result.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblError2Result.Location = new System.Drawing.Point(298, 40);
            this.lblError2Result.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.lblError2Result.Name = "lblError2Result";
            this.lblError2Result.Size = new System.Drawing.Size(149, 98);
            this.lblError2Result.TabIndex = 198;
            this.lblError2Result.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAddAdj
            // 
            this.btnAddAdj.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddAdj.Location = new System.Drawing.Point(363, 250);
            this.btnAddAdj.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnAddAdj.Name = "btnAddAdj";
            this.btnAddAdj.Size = new System.Drawing.Size(103, 40);
            this.btnAddAdj.TabIndex = 192;
            this.btnAddAdj.Text = "切替";
            this.btnAddAdj.UseVisualStyleBackColor = true;
            this.btnAddAdj.Click += new System.EventHandler(this.btnAddAdj_Click);
            // 
            // lblOutputTitle
            // 
            this.lblOutputTitle.BackColor = System.Drawing.SystemColors.Window;
            this.lblOutputTitle.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblOutputTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblOutputTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOutputTitle.Location = new System.Drawing.Point(393, 20);
            this.lblOutputTitle.Name = "lblOutputTitle";
            this.lblOutputTitle.Size = new System.Drawing.Size(70, 30);
            this.lblOutputTitle.TabIndex = 185;
            this.lblOutputTitle.Text = "出力";
            this.lblOutputTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSubSelectionTitle
            // 
            this.lblSubSelectionTitle.BackColor = System.Drawing.SystemColors.Window;
            this.lblSubSelectionTitle.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblSubSelectionTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSubSelectionTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblSubSelectionTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSubSelectionTitle.Location = new System.Drawing.Point(313, 20);
            this.lblSubSelectionTitle.Name = "lblSubSelectionTitle";
            this.lblSubSelectionTitle.Size = new System.Drawing.Size(80, 30);
            this.lblSubSelectionTitle.TabIndex = 186;
            this.lblSubSelectionTitle.Text = "号機選択";
            this.lblSubSelectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModelTitle
            // 
            this.lblModelTitle.BackColor = System.Drawing.SystemColors.Window;
            this.lblModelTitle.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblModelTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblModelTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblModelTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblModelTitle.Location = new System.Drawing.Point(30, 20);
            this.lblModelTitle.Name = "lblModelTitle";
            this.lblModelTitle.Size = new System.Drawing.Size(80, 30);
            this.lblModelTitle.TabIndex = 184;
            this.lblModelTitle.Text = "対象機種";
            this.lblModelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAddres
            // 
            this.lblAddres.BackColor = System.Drawing.SystemColors.Window;
            this.lblAddres.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblAddres.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblAddres.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAddres.Location = new System.Drawing.Point(110, 20);
            this.lblAddres.Name = "lblAddres";
            this.lblAddres.Size = new System.Drawing.Size(70, 30);
            this.lblAddres.TabIndex = 183;
            this.lblAddres.Text = "8888";
            this.lblAddres.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OldDDCOnsiteAdjustmentForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1005, 507);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnDebugData);
            this.Controls.Add(this.lblOutputTitle);
            this.Controls.Add(this.lblSubSelectionTitle);
            this.Controls.Add(this.lblModelTitle);
            this.Controls.Add(this.btnRunOrstop);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblAddres);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OldDDCOnsiteAdjustmentForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "現地調整メニュー";
            this.Load += new System.EventHandler(this.OldDDCOnsiteAdjustmentForm_Load);
            this.Shown += new System.EventHandler(this.OldDDCOnsiteAdjustmentForm_Shown);
            this.gptLineQuestResetValue.ResumeLayout(false);
            this.gptLineQuestResetValue.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gptDefrostQuestDisplay.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnDebugData;
        private GradientLabel lblOutputTitle;
        private GradientLabel lblSubSelectionTitle;
        private GradientLabel lblModelTitle;
        private System.Windows.Forms.GroupBox gptLineQuestResetValue;
        private System.Windows.Forms.Label lblDisplayModeDescriptionTitle;
        private System.Windows.Forms.Label lblDisplayModeTitle;
        private System.Windows.Forms.Label lblDisplayModeValue;
        private System.Windows.Forms.Label lblResetAbnormalityNumberDesctiptionTitle;
        private System.Windows.Forms.Label lblPowerCycleValue;
        private System.Windows.Forms.Label lblTimeDescriptionTitle;
        private System.Windows.Forms.Label lblControlVoltageDescriptionTitle;
        private System.Windows.Forms.Label lblPowerCycleTitle;
        private System.Windows.Forms.Label lblControlVoltageDescriptionValue;
        private System.Windows.Forms.Label lblRetryToCOSMonitoringTimeDescriptionTitle;
        private System.Windows.Forms.Label lblPowerCycleDescriptionValue;
        private System.Windows.Forms.Label lblPowerCycleDescriptionTitle;
        private System.Windows.Forms.Label lblTimeDescriptionValue;
        private System.Windows.Forms.Label lblRetryToCOSMonitoringTimeDescriptionValue;
        private System.Windows.Forms.Button btnRunOrstop;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gptDefrostQuestDisplay;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnDefrostStart;
        private System.Windows.Forms.Button btnError1Result;
        private System.Windows.Forms.Button btnError2Result;
        private System.Windows.Forms.Label lblDefrostStartResult;
        private System.Windows.Forms.Label lblError1Result;
        private System.Windows.Forms.Label lblError2Result;
        private System.Windows.Forms.Button btnAddAdj;
        private GradientLabel lblAddres;
        private System.Windows.Forms.Label lblControlVoltage;
        private System.Windows.Forms.Label lblRetryToCOSMonitoringTime;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblResetAbnormalityNumber;
        private Selvaro.BitStatePanel.BitStatePanel biDispMode;
        private Selvaro.BitStatePanel.BitStatePanel biSW33CustomerPhysical;
    }
}
