using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public partial class OldCdContactAssignmentSettingForm : Form
    {
        /// <summary>
        /// Each box's Tag equals its column label text; both blocks share handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.fileMenuItem = new ToolStripMenuItem();
            this.inputMenuItem = new ToolStripMenuItem();
            this.outputMenuItem = new ToolStripMenuItem();
            this.allExecuteMenuItem = new ToolStripMenuItem();
            this.helpMenuItem = new ToolStripMenuItem();
            this.btnExecute = new Button();
            this.btnClose = new Button();
            this.noteGroupBox = new GroupBox();
            this.noteLabel3 = new Label();
            this.noteLabel2 = new Label();
            this.noteLabel1 = new Label();
            this.btnHelp = new Button();
            this.btnDefault = new Button();
            this.upperRowLabel1 = new Label();
            this.upperNoLabel01 = new Label();
            this.upperRangeLabel01_1 = new Label();
            this.upperRangeLabel01_2 = new Label();
            this.upperIdxTxt01 = new C1.Win.C1Input.C1TextBox();
            this.upperSubIdxTxt01 = new C1.Win.C1Input.C1TextBox();
            this.upperColPanel01 = new Panel();
            this.upperRowLabel2 = new Label();
            this.upperRowLabel3 = new Label();
            this.upperRowLabel4 = new Label();
            this.upperRowLabel5 = new Label();
            this.upperColPanel02 = new Panel();
            this.upperIdxTxt02 = new C1.Win.C1Input.C1TextBox();
            this.upperSubIdxTxt02 = new C1.Win.C1Input.C1TextBox();
            this.upperNoLabel02 = new Label();
            this.upperRangeLabel02_1 = new Label();
            this.upperRangeLabel02_2 = new Label();
            this.upperColPanel03 = new Panel();
            this.upperIdxTxt03 = new C1.Win.C1Input.C1TextBox();
            this.upperSubIdxTxt03 = new C1.Win.C1Input.C1TextBox();
            this.upperNoLabel03 = new Label();
            this.upperRangeLabel03_1 = new Label();
            this.upperRangeLabel03_2 = new Label();
            this.upperColPanel04 = new Panel();
            this.upperIdxTxt04 = new C1.Win.C1Input.C1TextBox();
            this.upperSubIdxTxt04 = new C1.Win.C1Input.C1TextBox();
            this.upperNoLabel04 = new Label();
            this.upperRangeLabel04_1 = new Label();
            this.upperRangeLabel04_2 = new Label();
            this.upperColPanel05 = new Panel();
            this.upperIdxTxt05 = new C1.Win.C1Input.C1TextBox();
            this.upperSubIdxTxt05 = new C1.Win.C1Input.C1TextBox();
            this.upperNoLabel05 = new Label();
            this.upperRangeLabel05_1 = new Label();
            this.upperRangeLabel05_2 = new Label();
            this.upperColPanel06 = new Panel();
            this.upperIdxTxt06 = new C1.Win.C1Input.C1TextBox();
            this.upperSubIdxTxt06 = new C1.Win.C1Input.C1TextBox();
            this.upperNoLabel06 = new Label();
            this.upperRangeLabel06_1 = new Label();
            this.upperRangeLabel06_2 = new Label();
            this.upperColPanel07 = new Panel();
            this.upperIdxTxt07 = new C1.Win.C1Input.C1TextBox();
            this.upperSubIdxTxt07 = new C1.Win.C1Input.C1TextBox();
            this.upperNoLabel07 = new Label();
            this.upperRangeLabel07_1 = new Label();
            this.upperRangeLabel07_2 = new Label();
            this.upperColPanel08 = new Panel();
            this.upperIdxTxt08 = new C1.Win.C1Input.C1TextBox();
            this.upperSubIdxTxt08 = new C1.Win.C1Input.C1TextBox();
            this.upperNoLabel08 = new Label();
            this.upperRangeLabel08_1 = new Label();
            this.upperRangeLabel08_2 = new Label();
            this.upperColPanel09 = new Panel();
            this.upperIdxTxt09 = new C1.Win.C1Input.C1TextBox();
            this.upperSubIdxTxt09 = new C1.Win.C1Input.C1TextBox();
            this.upperNoLabel09 = new Label();
            this.upperRangeLabel09_1 = new Label();
            this.upperRangeLabel09_2 = new Label();
            this.upperColPanel10 = new Panel();
            this.upperIdxTxt10 = new C1.Win.C1Input.C1TextBox();
            this.upperSubIdxTxt10 = new C1.Win.C1Input.C1TextBox();
            this.upperNoLabel10 = new Label();
            this.upperRangeLabel10_1 = new Label();
            this.upperRangeLabel10_2 = new Label();
            this.upperColPanel11 = new Panel();
            this.upperIdxTxt11 = new C1.Win.C1Input.C1TextBox();
            this.upperSubIdxTxt11 = new C1.Win.C1Input.C1TextBox();
            this.upperNoLabel11 = new Label();
            this.upperRangeLabel11_1 = new Label();
            this.upperRangeLabel11_2 = new Label();
            this.upperColPanel12 = new Panel();
            this.upperIdxTxt12 = new C1.Win.C1Input.C1TextBox();
            this.upperSubIdxTxt12 = new C1.Win.C1Input.C1TextBox();
            this.upperNoLabel12 = new Label();
            this.upperRangeLabel12_1 = new Label();
            this.upperRangeLabel12_2 = new Label();
            this.upperColumnPanel = new Panel();
            this.useConfigPortCombo_L = new ComboBox();
            this.useConfigPortCombo_R = new ComboBox();
            this.upperBlockPanel = new Panel();
            this.lowerBlockPanel = new Panel();
            this.lowerColumnPanel = new Panel();
            this.lowerColPanel04 = new Panel();
            this.lowerIdxTxt04 = new C1.Win.C1Input.C1TextBox();
            this.lowerSubIdxTxt04 = new C1.Win.C1Input.C1TextBox();
            this.lowerNoLabel04 = new Label();
            this.lowerRangeLabel04_1 = new Label();
            this.lowerRangeLabel04_2 = new Label();
            this.lowerColPanel12 = new Panel();
            this.lowerIdxTxt12 = new C1.Win.C1Input.C1TextBox();
            this.lowerSubIdxTxt12 = new C1.Win.C1Input.C1TextBox();
            this.lowerNoLabel12 = new Label();
            this.lowerRangeLabel12_1 = new Label();
            this.lowerRangeLabel12_2 = new Label();
            this.lowerColPanel01 = new Panel();
            this.lowerIdxTxt01 = new C1.Win.C1Input.C1TextBox();
            this.lowerSubIdxTxt01 = new C1.Win.C1Input.C1TextBox();
            this.lowerNoLabel01 = new Label();
            this.lowerRangeLabel01_1 = new Label();
            this.lowerRangeLabel01_2 = new Label();
            this.lowerColPanel11 = new Panel();
            this.lowerIdxTxt11 = new C1.Win.C1Input.C1TextBox();
            this.lowerSubIdxTxt11 = new C1.Win.C1Input.C1TextBox();
            this.lowerNoLabel11 = new Label();
            this.lowerRangeLabel11_1 = new Label();
            this.lowerRangeLabel11_2 = new Label();
            this.lowerColPanel02 = new Panel();
            this.lowerIdxTxt02 = new C1.Win.C1Input.C1TextBox();
            this.lowerSubIdxTxt02 = new C1.Win.C1Input.C1TextBox();
            this.lowerNoLabel02 = new Label();
            this.lowerRangeLabel02_1 = new Label();
            this.lowerRangeLabel02_2 = new Label();
            this.lowerColPanel10 = new Panel();
            this.lowerIdxTxt10 = new C1.Win.C1Input.C1TextBox();
            this.lowerSubIdxTxt10 = new C1.Win.C1Input.C1TextBox();
            this.lowerNoLabel10 = new Label();
            this.lowerRangeLabel10_1 = new Label();
            this.lowerRangeLabel10_2 = new Label();
            this.lowerColPanel03 = new Panel();
            this.lowerIdxTxt03 = new C1.Win.C1Input.C1TextBox();
            this.lowerSubIdxTxt03 = new C1.Win.C1Input.C1TextBox();
            this.lowerNoLabel03 = new Label();
            this.lowerRangeLabel03_1 = new Label();
            this.lowerRangeLabel03_2 = new Label();
            this.lowerColPanel09 = new Panel();
            this.lowerIdxTxt09 = new C1.Win.C1Input.C1TextBox();
            this.lowerSubIdxTxt09 = new C1.Win.C1Input.C1TextBox();
            this.lowerNoLabel09 = new Label();
            this.lowerRangeLabel09_1 = new Label();
            this.lowerRangeLabel09_2 = new Label();
            this.lowerColPanel05 = new Panel();
            this.lowerIdxTxt05 = new C1.Win.C1Input.C1TextBox();
            this.lowerSubIdxTxt05 = new C1.Win.C1Input.C1TextBox();
            this.lowerNoLabel05 = new Label();
            this.lowerRangeLabel05_1 = new Label();
            this.lowerRangeLabel05_2 = new Label();
            this.lowerColPanel08 = new Panel();
            this.lowerIdxTxt08 = new C1.Win.C1Input.C1TextBox();
            this.lowerSubIdxTxt08 = new C1.Win.C1Input.C1TextBox();
            this.lowerNoLabel08 = new Label();
            this.lowerRangeLabel08_1 = new Label();
            this.lowerRangeLabel08_2 = new Label();
            this.lowerColPanel06 = new Panel();
            this.lowerIdxTxt06 = new C1.Win.C1Input.C1TextBox();
            this.lowerSubIdxTxt06 = new C1.Win.C1Input.C1TextBox();
            this.lowerNoLabel06 = new Label();
            this.lowerRangeLabel06_1 = new Label();
            this.lowerRangeLabel06_2 = new Label();
            this.lowerColPanel07 = new Panel();
            this.lowerIdxTxt07 = new C1.Win.C1Input.C1TextBox();
            this.lowerSubIdxTxt07 = new C1.Win.C1Input.C1TextBox();
            this.lowerNoLabel07 = new Label();
            this.lowerRangeLabel07_1 = new Label();
            this.lowerRangeLabel07_2 = new Label();
            this.useConfigPortCombo2_R = new ComboBox();
            this.lowerRowLabel1 = new Label();
            this.useConfigPortCombo2_L = new ComboBox();
            this.lowerRowLabel2 = new Label();
            this.lowerRowLabel3 = new Label();
            this.lowerRowLabel5 = new Label();
            this.lowerRowLabel4 = new Label();
            this.helpLabel_Line3 = new GradientLabel();
            this.helpLabel_Line2 = new GradientLabel();
            this.helpLabel_Line25 = new GradientLabel();
            this.helpLabel_Line1 = new GradientLabel();
            this.helpLabel_Line27 = new GradientLabel();
            this.label_Line27 = new GradientLabel();
            this.label_Line25 = new GradientLabel();
            this.label_Line3 = new GradientLabel();
            this.menuStrip1.SuspendLayout();
            this.noteGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt01)).BeginInit();
            this.upperColPanel01.SuspendLayout();
            this.upperColPanel02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt02)).BeginInit();
            this.upperColPanel03.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt03)).BeginInit();
            this.upperColPanel04.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt04)).BeginInit();
            this.upperColPanel05.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt05)).BeginInit();
            this.upperColPanel06.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt06)).BeginInit();
            this.upperColPanel07.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt07)).BeginInit();
            this.upperColPanel08.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt08)).BeginInit();
            this.upperColPanel09.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt09)).BeginInit();
            this.upperColPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt10)).BeginInit();
            this.upperColPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt11)).BeginInit();
            this.upperColPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt12)).BeginInit();
            this.upperColumnPanel.SuspendLayout();
            this.upperBlockPanel.SuspendLayout();
            this.lowerBlockPanel.SuspendLayout();
            this.lowerColumnPanel.SuspendLayout();
            this.lowerColPanel04.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt04)).BeginInit();
            this.lowerColPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt12)).BeginInit();
            this.lowerColPanel01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt01)).BeginInit();
            this.lowerColPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt11)).BeginInit();
            this.lowerColPanel02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt02)).BeginInit();
            this.lowerColPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt10)).BeginInit();
            this.lowerColPanel03.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt03)).BeginInit();
            this.lowerColPanel09.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt09)).BeginInit();
            this.lowerColPanel05.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt05)).BeginInit();
            this.lowerColPanel08.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt08)).BeginInit();
            this.lowerColPanel06.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt06)).BeginInit();
            this.lowerColPanel07.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt07)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.helpMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inputMenuItem,
            this.outputMenuItem,
            this.allExecuteMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(45, 18);
            this.fileMenuItem.Text = "ﾌｧｲﾙ";
            // 
            // inputMenuItem
            // 
            this.inputMenuItem.Name = "inputMenuItem";
            this.inputMenuItem.Size = new System.Drawing.Size(118, 22);
            this.inputMenuItem.Text = "入力データ取込";
            this.inputMenuItem.Click += new System.EventHandler(this.inputMenuItem_Click);
            // 
            // outputMenuItem
            // 
            this.outputMenuItem.Name = "outputMenuItem";
            this.outputMenuItem.Size = new System.Drawing.Size(118, 22);
            this.outputMenuItem.Text = "出力(書込)";
            this.outputMenuItem.Click += new System.EventHandler(this.outputMenuItem_Click);
            // 
            // allExecuteMenuItem
            // 
            this.allExecuteMenuItem.Name = "allExecuteMenuItem";
            this.allExecuteMenuItem.Size = new System.Drawing.Size(118, 22);
            this.allExecuteMenuItem.Text = "検査実行";
            this.allExecuteMenuItem.Click += new System.EventHandler(this.allExecuteMenuItem_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(42, 18);
            this.helpMenuItem.Text = "ﾍﾙﾌﾟ";
            this.helpMenuItem.Click += new System.EventHandler(this.helpMenuItem_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(766, 33);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(111, 38);
            this.btnExecute.TabIndex = 6;
            this.btnExecute.Text = "接点出力検査";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(883, 33);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(138, 38);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // noteGroupBox
            // 
            this.noteGroupBox.Controls.Add(this.noteLabel3);
            this.noteGroupBox.Controls.Add(this.noteLabel2);
            this.noteGroupBox.Controls.Add(this.noteLabel1);
            this.noteGroupBox.Location = new System.Drawing.Point(12, 558);
            this.noteGroupBox.Name = "noteGroupBox";
            this.noteGroupBox.Size = new System.Drawing.Size(823, 163);
            this.noteGroupBox.TabIndex = 193;
            this.noteGroupBox.TabStop = false;
            this.noteGroupBox.Text = "[注記情報]";
            // 
            // noteLabel3
            // 
            this.noteLabel3.Location = new System.Drawing.Point(16, 120);
            this.noteLabel3.Name = "noteLabel3";
            this.noteLabel3.Size = new System.Drawing.Size(786, 27);
            this.noteLabel3.TabIndex = 198;
            this.noteLabel3.Text = "構造番号[使用ポート数](LEFT)";
            this.noteLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // noteLabel2
            // 
            this.noteLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.noteLabel2.Location = new System.Drawing.Point(16, 79);
            this.noteLabel2.Name = "noteLabel2";
            this.noteLabel2.Size = new System.Drawing.Size(786, 27);
            this.noteLabel2.TabIndex = 197;
            this.noteLabel2.Text = "適用サイクル(RIGHT)";
            this.noteLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // noteLabel1
            // 
            this.noteLabel1.Location = new System.Drawing.Point(16, 37);
            this.noteLabel1.Name = "noteLabel1";
            this.noteLabel1.Size = new System.Drawing.Size(786, 27);
            this.noteLabel1.TabIndex = 196;
            this.noteLabel1.Text = "適用サイクル(LEFT)";
            this.noteLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(864, 657);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(126, 38);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Text = "使い方(説明)";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.Help_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(864, 595);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(126, 38);
            this.btnDefault.TabIndex = 3;
            this.btnDefault.Text = "初期値取得";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.DefaultDisplay_Click);
            // 
            // upperRowLabel1
            // 
            this.upperRowLabel1.Location = new System.Drawing.Point(7, 15);
            this.upperRowLabel1.Name = "upperRowLabel1";
            this.upperRowLabel1.Size = new System.Drawing.Size(209, 27);
            this.upperRowLabel1.TabIndex = 199;
            this.upperRowLabel1.Text = "接点出力確認(LEFT)";
            this.upperRowLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upperNoLabel01
            // 
            this.upperNoLabel01.Location = new System.Drawing.Point(3, 3);
            this.upperNoLabel01.Name = "upperNoLabel01";
            this.upperNoLabel01.Size = new System.Drawing.Size(40, 27);
            this.upperNoLabel01.TabIndex = 200;
            this.upperNoLabel01.Text = "3_0";
            this.upperNoLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel01_1
            // 
            this.upperRangeLabel01_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel01_1.Location = new System.Drawing.Point(3, 30);
            this.upperRangeLabel01_1.Name = "upperRangeLabel01_1";
            this.upperRangeLabel01_1.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel01_1.TabIndex = 201;
            this.upperRangeLabel01_1.Text = " ～ ";
            this.upperRangeLabel01_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel01_2
            // 
            this.upperRangeLabel01_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel01_2.Location = new System.Drawing.Point(3, 70);
            this.upperRangeLabel01_2.Name = "upperRangeLabel01_2";
            this.upperRangeLabel01_2.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel01_2.TabIndex = 202;
            this.upperRangeLabel01_2.Text = " ～ ";
            this.upperRangeLabel01_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperIdxTxt01
            // 
            this.upperIdxTxt01.AutoSize = false;
            this.upperIdxTxt01.DataType = typeof(int);
            this.upperIdxTxt01.DisplayFormat.CustomFormat = "000";
            this.upperIdxTxt01.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperIdxTxt01.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperIdxTxt01.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperIdxTxt01.ErrorInfo.ShowErrorMessage = false;
            this.upperIdxTxt01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperIdxTxt01.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperIdxTxt01.Location = new System.Drawing.Point(3, 110);
            this.upperIdxTxt01.MaxLength = 3;
            this.upperIdxTxt01.Name = "upperIdxTxt01";
            this.upperIdxTxt01.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperIdxTxt01.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperIdxTxt01.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperIdxTxt01.PostValidation.AllowDbNull = false;
            this.upperIdxTxt01.ShortcutsEnabled = false;
            this.upperIdxTxt01.ShowContextMenu = false;
            this.upperIdxTxt01.Size = new System.Drawing.Size(40, 38);
            this.upperIdxTxt01.TabIndex = 0;
            this.upperIdxTxt01.Tag = "3_0";
            this.upperIdxTxt01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperIdxTxt01.TrimStart = true;
            this.upperIdxTxt01.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperIdxTxt01.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // upperSubIdxTxt01
            // 
            this.upperSubIdxTxt01.AutoSize = false;
            this.upperSubIdxTxt01.DataType = typeof(int);
            this.upperSubIdxTxt01.DisplayFormat.CustomFormat = "#0";
            this.upperSubIdxTxt01.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperSubIdxTxt01.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt01.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperSubIdxTxt01.ErrorInfo.ShowErrorMessage = false;
            this.upperSubIdxTxt01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperSubIdxTxt01.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperSubIdxTxt01.Location = new System.Drawing.Point(3, 148);
            this.upperSubIdxTxt01.MaxLength = 2;
            this.upperSubIdxTxt01.Name = "upperSubIdxTxt01";
            this.upperSubIdxTxt01.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperSubIdxTxt01.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt01.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperSubIdxTxt01.PostValidation.AllowDbNull = false;
            this.upperSubIdxTxt01.ShortcutsEnabled = false;
            this.upperSubIdxTxt01.ShowContextMenu = false;
            this.upperSubIdxTxt01.Size = new System.Drawing.Size(40, 38);
            this.upperSubIdxTxt01.TabIndex = 1;
            this.upperSubIdxTxt01.Tag = "3_0";
            this.upperSubIdxTxt01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperSubIdxTxt01.TrimStart = true;
            this.upperSubIdxTxt01.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperSubIdxTxt01.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // upperColPanel01
            // 
            this.upperColPanel01.Controls.Add(this.upperIdxTxt01);
            this.upperColPanel01.Controls.Add(this.upperSubIdxTxt01);
            this.upperColPanel01.Controls.Add(this.upperNoLabel01);
            this.upperColPanel01.Controls.Add(this.upperRangeLabel01_1);
            this.upperColPanel01.Controls.Add(this.upperRangeLabel01_2);
            this.upperColPanel01.Location = new System.Drawing.Point(0, 9);
            this.upperColPanel01.Name = "upperColPanel01";
            this.upperColPanel01.Size = new System.Drawing.Size(47, 188);
            this.upperColPanel01.TabIndex = 205;
            // 
            // upperRowLabel2
            // 
            this.upperRowLabel2.Location = new System.Drawing.Point(7, 49);
            this.upperRowLabel2.Name = "upperRowLabel2";
            this.upperRowLabel2.Size = new System.Drawing.Size(209, 27);
            this.upperRowLabel2.TabIndex = 206;
            this.upperRowLabel2.Text = "接点出力確認(RIGHT)";
            this.upperRowLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upperRowLabel3
            // 
            this.upperRowLabel3.Location = new System.Drawing.Point(7, 89);
            this.upperRowLabel3.Name = "upperRowLabel3";
            this.upperRowLabel3.Size = new System.Drawing.Size(209, 27);
            this.upperRowLabel3.TabIndex = 207;
            this.upperRowLabel3.Text = "室外機ポート名(LEFT)";
            this.upperRowLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upperRowLabel4
            // 
            this.upperRowLabel4.Location = new System.Drawing.Point(7, 128);
            this.upperRowLabel4.Name = "upperRowLabel4";
            this.upperRowLabel4.Size = new System.Drawing.Size(209, 27);
            this.upperRowLabel4.TabIndex = 208;
            this.upperRowLabel4.Text = "構造番号[使用ポート数](RIGHT)";
            this.upperRowLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upperRowLabel5
            // 
            this.upperRowLabel5.Location = new System.Drawing.Point(7, 168);
            this.upperRowLabel5.Name = "upperRowLabel5";
            this.upperRowLabel5.Size = new System.Drawing.Size(209, 27);
            this.upperRowLabel5.TabIndex = 209;
            this.upperRowLabel5.Text = "使用ポート数(LEFT)";
            this.upperRowLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upperColPanel02
            // 
            this.upperColPanel02.Controls.Add(this.upperIdxTxt02);
            this.upperColPanel02.Controls.Add(this.upperSubIdxTxt02);
            this.upperColPanel02.Controls.Add(this.upperNoLabel02);
            this.upperColPanel02.Controls.Add(this.upperRangeLabel02_1);
            this.upperColPanel02.Controls.Add(this.upperRangeLabel02_2);
            this.upperColPanel02.Location = new System.Drawing.Point(51, 9);
            this.upperColPanel02.Name = "upperColPanel02";
            this.upperColPanel02.Size = new System.Drawing.Size(47, 188);
            this.upperColPanel02.TabIndex = 206;
            // 
            // upperIdxTxt02
            // 
            this.upperIdxTxt02.AutoSize = false;
            this.upperIdxTxt02.DataType = typeof(int);
            this.upperIdxTxt02.DisplayFormat.CustomFormat = "000";
            this.upperIdxTxt02.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperIdxTxt02.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperIdxTxt02.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperIdxTxt02.ErrorInfo.ShowErrorMessage = false;
            this.upperIdxTxt02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperIdxTxt02.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperIdxTxt02.Location = new System.Drawing.Point(3, 110);
            this.upperIdxTxt02.MaxLength = 3;
            this.upperIdxTxt02.Name = "upperIdxTxt02";
            this.upperIdxTxt02.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperIdxTxt02.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperIdxTxt02.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperIdxTxt02.PostValidation.AllowDbNull = false;
            this.upperIdxTxt02.ShortcutsEnabled = false;
            this.upperIdxTxt02.ShowContextMenu = false;
            this.upperIdxTxt02.Size = new System.Drawing.Size(40, 38);
            this.upperIdxTxt02.TabIndex = 0;
            this.upperIdxTxt02.Tag = "3_1";
            this.upperIdxTxt02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperIdxTxt02.TrimStart = true;
            this.upperIdxTxt02.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperIdxTxt02.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // upperSubIdxTxt02
            // 
            this.upperSubIdxTxt02.AutoSize = false;
            this.upperSubIdxTxt02.DataType = typeof(int);
            this.upperSubIdxTxt02.DisplayFormat.CustomFormat = "#0";
            this.upperSubIdxTxt02.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperSubIdxTxt02.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt02.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperSubIdxTxt02.ErrorInfo.ShowErrorMessage = false;
            this.upperSubIdxTxt02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperSubIdxTxt02.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperSubIdxTxt02.Location = new System.Drawing.Point(3, 148);
            this.upperSubIdxTxt02.MaxLength = 2;
            this.upperSubIdxTxt02.Name = "upperSubIdxTxt02";
            this.upperSubIdxTxt02.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperSubIdxTxt02.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt02.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperSubIdxTxt02.PostValidation.AllowDbNull = false;
            this.upperSubIdxTxt02.ShortcutsEnabled = false;
            this.upperSubIdxTxt02.ShowContextMenu = false;
            this.upperSubIdxTxt02.Size = new System.Drawing.Size(40, 38);
            this.upperSubIdxTxt02.TabIndex = 1;
            this.upperSubIdxTxt02.Tag = "3_1";
            this.upperSubIdxTxt02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperSubIdxTxt02.TrimStart = true;
            this.upperSubIdxTxt02.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperSubIdxTxt02.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // upperNoLabel02
            // 
            this.upperNoLabel02.Location = new System.Drawing.Point(3, 3);
            this.upperNoLabel02.Name = "upperNoLabel02";
            this.upperNoLabel02.Size = new System.Drawing.Size(40, 27);
            this.upperNoLabel02.TabIndex = 200;
            this.upperNoLabel02.Text = "3_1";
            this.upperNoLabel02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel02_1
            // 
            this.upperRangeLabel02_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel02_1.Location = new System.Drawing.Point(3, 30);
            this.upperRangeLabel02_1.Name = "upperRangeLabel02_1";
            this.upperRangeLabel02_1.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel02_1.TabIndex = 201;
            this.upperRangeLabel02_1.Text = " ～ ";
            this.upperRangeLabel02_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel02_2
            // 
            this.upperRangeLabel02_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel02_2.Location = new System.Drawing.Point(3, 70);
            this.upperRangeLabel02_2.Name = "upperRangeLabel02_2";
            this.upperRangeLabel02_2.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel02_2.TabIndex = 202;
            this.upperRangeLabel02_2.Text = " ～ ";
            this.upperRangeLabel02_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperColPanel03
            // 
            this.upperColPanel03.Controls.Add(this.upperIdxTxt03);
            this.upperColPanel03.Controls.Add(this.upperSubIdxTxt03);
            this.upperColPanel03.Controls.Add(this.upperNoLabel03);
            this.upperColPanel03.Controls.Add(this.upperRangeLabel03_1);
            this.upperColPanel03.Controls.Add(this.upperRangeLabel03_2);
            this.upperColPanel03.Location = new System.Drawing.Point(102, 9);
            this.upperColPanel03.Name = "upperColPanel03";
            this.upperColPanel03.Size = new System.Drawing.Size(47, 188);
            this.upperColPanel03.TabIndex = 206;
            // 
            // upperIdxTxt03
            // 
            this.upperIdxTxt03.AutoSize = false;
            this.upperIdxTxt03.DataType = typeof(int);
            this.upperIdxTxt03.DisplayFormat.CustomFormat = "000";
            this.upperIdxTxt03.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperIdxTxt03.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperIdxTxt03.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperIdxTxt03.ErrorInfo.ShowErrorMessage = false;
            this.upperIdxTxt03.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperIdxTxt03.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperIdxTxt03.Location = new System.Drawing.Point(3, 110);
            this.upperIdxTxt03.MaxLength = 3;
            this.upperIdxTxt03.Name = "upperIdxTxt03";
            this.upperIdxTxt03.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperIdxTxt03.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperIdxTxt03.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperIdxTxt03.PostValidation.AllowDbNull = false;
            this.upperIdxTxt03.ShortcutsEnabled = false;
            this.upperIdxTxt03.ShowContextMenu = false;
            this.upperIdxTxt03.Size = new System.Drawing.Size(40, 38);
            this.upperIdxTxt03.TabIndex = 0;
            this.upperIdxTxt03.Tag = "3_2";
            this.upperIdxTxt03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperIdxTxt03.TrimStart = true;
            this.upperIdxTxt03.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperIdxTxt03.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // upperSubIdxTxt03
            // 
            this.upperSubIdxTxt03.AutoSize = false;
            this.upperSubIdxTxt03.DataType = typeof(int);
            this.upperSubIdxTxt03.DisplayFormat.CustomFormat = "#0";
            this.upperSubIdxTxt03.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperSubIdxTxt03.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt03.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperSubIdxTxt03.ErrorInfo.ShowErrorMessage = false;
            this.upperSubIdxTxt03.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperSubIdxTxt03.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperSubIdxTxt03.Location = new System.Drawing.Point(3, 148);
            this.upperSubIdxTxt03.MaxLength = 2;
            this.upperSubIdxTxt03.Name = "upperSubIdxTxt03";
            this.upperSubIdxTxt03.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperSubIdxTxt03.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt03.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperSubIdxTxt03.PostValidation.AllowDbNull = false;
            this.upperSubIdxTxt03.ShortcutsEnabled = false;
            this.upperSubIdxTxt03.ShowContextMenu = false;
            this.upperSubIdxTxt03.Size = new System.Drawing.Size(40, 38);
            this.upperSubIdxTxt03.TabIndex = 1;
            this.upperSubIdxTxt03.Tag = "3_2";
            this.upperSubIdxTxt03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperSubIdxTxt03.TrimStart = true;
            this.upperSubIdxTxt03.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperSubIdxTxt03.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // upperNoLabel03
            // 
            this.upperNoLabel03.Location = new System.Drawing.Point(3, 3);
            this.upperNoLabel03.Name = "upperNoLabel03";
            this.upperNoLabel03.Size = new System.Drawing.Size(40, 27);
            this.upperNoLabel03.TabIndex = 200;
            this.upperNoLabel03.Text = "3_2";
            this.upperNoLabel03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel03_1
            // 
            this.upperRangeLabel03_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel03_1.Location = new System.Drawing.Point(3, 30);
            this.upperRangeLabel03_1.Name = "upperRangeLabel03_1";
            this.upperRangeLabel03_1.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel03_1.TabIndex = 201;
            this.upperRangeLabel03_1.Text = " ～ ";
            this.upperRangeLabel03_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel03_2
            // 
            this.upperRangeLabel03_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel03_2.Location = new System.Drawing.Point(3, 70);
            this.upperRangeLabel03_2.Name = "upperRangeLabel03_2";
            this.upperRangeLabel03_2.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel03_2.TabIndex = 202;
            this.upperRangeLabel03_2.Text = " ～ ";
            this.upperRangeLabel03_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperColPanel04
            // 
            this.upperColPanel04.Controls.Add(this.upperIdxTxt04);
            this.upperColPanel04.Controls.Add(this.upperSubIdxTxt04);
            this.upperColPanel04.Controls.Add(this.upperNoLabel04);
            this.upperColPanel04.Controls.Add(this.upperRangeLabel04_1);
            this.upperColPanel04.Controls.Add(this.upperRangeLabel04_2);
            this.upperColPanel04.Location = new System.Drawing.Point(153, 9);
            this.upperColPanel04.Name = "upperColPanel04";
            this.upperColPanel04.Size = new System.Drawing.Size(47, 188);
            this.upperColPanel04.TabIndex = 210;
            // 
            // upperIdxTxt04
            // 
            this.upperIdxTxt04.AutoSize = false;
            this.upperIdxTxt04.DataType = typeof(int);
            this.upperIdxTxt04.DisplayFormat.CustomFormat = "000";
            this.upperIdxTxt04.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperIdxTxt04.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperIdxTxt04.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperIdxTxt04.ErrorInfo.ShowErrorMessage = false;
            this.upperIdxTxt04.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperIdxTxt04.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperIdxTxt04.Location = new System.Drawing.Point(3, 110);
            this.upperIdxTxt04.MaxLength = 3;
            this.upperIdxTxt04.Name = "upperIdxTxt04";
            this.upperIdxTxt04.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperIdxTxt04.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperIdxTxt04.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperIdxTxt04.PostValidation.AllowDbNull = false;
            this.upperIdxTxt04.ShortcutsEnabled = false;
            this.upperIdxTxt04.ShowContextMenu = false;
            this.upperIdxTxt04.Size = new System.Drawing.Size(40, 38);
            this.upperIdxTxt04.TabIndex = 0;
            this.upperIdxTxt04.Tag = "4_0";
            this.upperIdxTxt04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperIdxTxt04.TrimStart = true;
            this.upperIdxTxt04.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperIdxTxt04.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // upperSubIdxTxt04
            // 
            this.upperSubIdxTxt04.AutoSize = false;
            this.upperSubIdxTxt04.DataType = typeof(int);
            this.upperSubIdxTxt04.DisplayFormat.CustomFormat = "#0";
            this.upperSubIdxTxt04.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperSubIdxTxt04.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt04.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperSubIdxTxt04.ErrorInfo.ShowErrorMessage = false;
            this.upperSubIdxTxt04.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperSubIdxTxt04.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperSubIdxTxt04.Location = new System.Drawing.Point(3, 148);
            this.upperSubIdxTxt04.MaxLength = 2;
            this.upperSubIdxTxt04.Name = "upperSubIdxTxt04";
            this.upperSubIdxTxt04.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperSubIdxTxt04.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt04.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperSubIdxTxt04.PostValidation.AllowDbNull = false;
            this.upperSubIdxTxt04.ShortcutsEnabled = false;
            this.upperSubIdxTxt04.ShowContextMenu = false;
            this.upperSubIdxTxt04.Size = new System.Drawing.Size(40, 38);
            this.upperSubIdxTxt04.TabIndex = 1;
            this.upperSubIdxTxt04.Tag = "4_0";
            this.upperSubIdxTxt04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperSubIdxTxt04.TrimStart = true;
            this.upperSubIdxTxt04.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperSubIdxTxt04.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // upperNoLabel04
            // 
            this.upperNoLabel04.Location = new System.Drawing.Point(3, 3);
            this.upperNoLabel04.Name = "upperNoLabel04";
            this.upperNoLabel04.Size = new System.Drawing.Size(40, 27);
            this.upperNoLabel04.TabIndex = 200;
            this.upperNoLabel04.Text = "4_0";
            this.upperNoLabel04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel04_1
            // 
            this.upperRangeLabel04_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel04_1.Location = new System.Drawing.Point(3, 30);
            this.upperRangeLabel04_1.Name = "upperRangeLabel04_1";
            this.upperRangeLabel04_1.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel04_1.TabIndex = 201;
            this.upperRangeLabel04_1.Text = " ～ ";
            this.upperRangeLabel04_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel04_2
            // 
            this.upperRangeLabel04_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel04_2.Location = new System.Drawing.Point(3, 70);
            this.upperRangeLabel04_2.Name = "upperRangeLabel04_2";
            this.upperRangeLabel04_2.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel04_2.TabIndex = 202;
            this.upperRangeLabel04_2.Text = " ～ ";
            this.upperRangeLabel04_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperColPanel05
            // 
            this.upperColPanel05.Controls.Add(this.upperIdxTxt05);
            this.upperColPanel05.Controls.Add(this.upperSubIdxTxt05);
            this.upperColPanel05.Controls.Add(this.upperNoLabel05);
            this.upperColPanel05.Controls.Add(this.upperRangeLabel05_1);
            this.upperColPanel05.Controls.Add(this.upperRangeLabel05_2);
            this.upperColPanel05.Location = new System.Drawing.Point(204, 9);
            this.upperColPanel05.Name = "upperColPanel05";
            this.upperColPanel05.Size = new System.Drawing.Size(47, 188);
            this.upperColPanel05.TabIndex = 206;
            // 
            // upperIdxTxt05
            // 
            this.upperIdxTxt05.AutoSize = false;
            this.upperIdxTxt05.DataType = typeof(int);
            this.upperIdxTxt05.DisplayFormat.CustomFormat = "000";
            this.upperIdxTxt05.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperIdxTxt05.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperIdxTxt05.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperIdxTxt05.ErrorInfo.ShowErrorMessage = false;
            this.upperIdxTxt05.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperIdxTxt05.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperIdxTxt05.Location = new System.Drawing.Point(3, 110);
            this.upperIdxTxt05.MaxLength = 3;
            this.upperIdxTxt05.Name = "upperIdxTxt05";
            this.upperIdxTxt05.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperIdxTxt05.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperIdxTxt05.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperIdxTxt05.PostValidation.AllowDbNull = false;
            this.upperIdxTxt05.ShortcutsEnabled = false;
            this.upperIdxTxt05.ShowContextMenu = false;
            this.upperIdxTxt05.Size = new System.Drawing.Size(40, 38);
            this.upperIdxTxt05.TabIndex = 0;
            this.upperIdxTxt05.Tag = "4_1";
            this.upperIdxTxt05.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperIdxTxt05.TrimStart = true;
            this.upperIdxTxt05.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperIdxTxt05.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // upperSubIdxTxt05
            // 
            this.upperSubIdxTxt05.AutoSize = false;
            this.upperSubIdxTxt05.DataType = typeof(int);
            this.upperSubIdxTxt05.DisplayFormat.CustomFormat = "#0";
            this.upperSubIdxTxt05.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperSubIdxTxt05.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt05.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperSubIdxTxt05.ErrorInfo.ShowErrorMessage = false;
            this.upperSubIdxTxt05.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperSubIdxTxt05.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperSubIdxTxt05.Location = new System.Drawing.Point(3, 148);
            this.upperSubIdxTxt05.MaxLength = 2;
            this.upperSubIdxTxt05.Name = "upperSubIdxTxt05";
            this.upperSubIdxTxt05.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperSubIdxTxt05.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt05.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperSubIdxTxt05.PostValidation.AllowDbNull = false;
            this.upperSubIdxTxt05.ShortcutsEnabled = false;
            this.upperSubIdxTxt05.ShowContextMenu = false;
            this.upperSubIdxTxt05.Size = new System.Drawing.Size(40, 38);
            this.upperSubIdxTxt05.TabIndex = 1;
            this.upperSubIdxTxt05.Tag = "4_1";
            this.upperSubIdxTxt05.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperSubIdxTxt05.TrimStart = true;
            this.upperSubIdxTxt05.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperSubIdxTxt05.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // upperNoLabel05
            // 
            this.upperNoLabel05.Location = new System.Drawing.Point(3, 3);
            this.upperNoLabel05.Name = "upperNoLabel05";
            this.upperNoLabel05.Size = new System.Drawing.Size(40, 27);
            this.upperNoLabel05.TabIndex = 200;
            this.upperNoLabel05.Text = "4_1";
            this.upperNoLabel05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel05_1
            // 
            this.upperRangeLabel05_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel05_1.Location = new System.Drawing.Point(3, 30);
            this.upperRangeLabel05_1.Name = "upperRangeLabel05_1";
            this.upperRangeLabel05_1.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel05_1.TabIndex = 201;
            this.upperRangeLabel05_1.Text = " ～ ";
            this.upperRangeLabel05_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel05_2
            // 
            this.upperRangeLabel05_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel05_2.Location = new System.Drawing.Point(3, 70);
            this.upperRangeLabel05_2.Name = "upperRangeLabel05_2";
            this.upperRangeLabel05_2.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel05_2.TabIndex = 202;
            this.upperRangeLabel05_2.Text = " ～ ";
            this.upperRangeLabel05_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperColPanel06
            // 
            this.upperColPanel06.Controls.Add(this.upperIdxTxt06);
            this.upperColPanel06.Controls.Add(this.upperSubIdxTxt06);
            this.upperColPanel06.Controls.Add(this.upperNoLabel06);
            this.upperColPanel06.Controls.Add(this.upperRangeLabel06_1);
            this.upperColPanel06.Controls.Add(this.upperRangeLabel06_2);
            this.upperColPanel06.Location = new System.Drawing.Point(255, 9);
            this.upperColPanel06.Name = "upperColPanel06";
            this.upperColPanel06.Size = new System.Drawing.Size(47, 188);
            this.upperColPanel06.TabIndex = 211;
            // 
            // upperIdxTxt06
            // 
            this.upperIdxTxt06.AutoSize = false;
            this.upperIdxTxt06.DataType = typeof(int);
            this.upperIdxTxt06.DisplayFormat.CustomFormat = "000";
            this.upperIdxTxt06.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperIdxTxt06.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperIdxTxt06.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperIdxTxt06.ErrorInfo.ShowErrorMessage = false;
            this.upperIdxTxt06.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperIdxTxt06.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperIdxTxt06.Location = new System.Drawing.Point(3, 110);
            this.upperIdxTxt06.MaxLength = 3;
            this.upperIdxTxt06.Name = "upperIdxTxt06";
            this.upperIdxTxt06.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperIdxTxt06.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperIdxTxt06.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperIdxTxt06.PostValidation.AllowDbNull = false;
            this.upperIdxTxt06.ShortcutsEnabled = false;
            this.upperIdxTxt06.ShowContextMenu = false;
            this.upperIdxTxt06.Size = new System.Drawing.Size(40, 38);
            this.upperIdxTxt06.TabIndex = 0;
            this.upperIdxTxt06.Tag = "5_0";
            this.upperIdxTxt06.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperIdxTxt06.TrimStart = true;
            this.upperIdxTxt06.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperIdxTxt06.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // upperSubIdxTxt06
            // 
            this.upperSubIdxTxt06.AutoSize = false;
            this.upperSubIdxTxt06.DataType = typeof(int);
            this.upperSubIdxTxt06.DisplayFormat.CustomFormat = "#0";
            this.upperSubIdxTxt06.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperSubIdxTxt06.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt06.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperSubIdxTxt06.ErrorInfo.ShowErrorMessage = false;
            this.upperSubIdxTxt06.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperSubIdxTxt06.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperSubIdxTxt06.Location = new System.Drawing.Point(3, 148);
            this.upperSubIdxTxt06.MaxLength = 2;
            this.upperSubIdxTxt06.Name = "upperSubIdxTxt06";
            this.upperSubIdxTxt06.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperSubIdxTxt06.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt06.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperSubIdxTxt06.PostValidation.AllowDbNull = false;
            this.upperSubIdxTxt06.ShortcutsEnabled = false;
            this.upperSubIdxTxt06.ShowContextMenu = false;
            this.upperSubIdxTxt06.Size = new System.Drawing.Size(40, 38);
            this.upperSubIdxTxt06.TabIndex = 1;
            this.upperSubIdxTxt06.Tag = "5_0";
            this.upperSubIdxTxt06.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperSubIdxTxt06.TrimStart = true;
            this.upperSubIdxTxt06.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperSubIdxTxt06.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // upperNoLabel06
            // 
            this.upperNoLabel06.Location = new System.Drawing.Point(3, 3);
            this.upperNoLabel06.Name = "upperNoLabel06";
            this.upperNoLabel06.Size = new System.Drawing.Size(40, 27);
            this.upperNoLabel06.TabIndex = 200;
            this.upperNoLabel06.Text = "5_0";
            this.upperNoLabel06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel06_1
            // 
            this.upperRangeLabel06_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel06_1.Location = new System.Drawing.Point(3, 30);
            this.upperRangeLabel06_1.Name = "upperRangeLabel06_1";
            this.upperRangeLabel06_1.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel06_1.TabIndex = 201;
            this.upperRangeLabel06_1.Text = " ～ ";
            this.upperRangeLabel06_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel06_2
            // 
            this.upperRangeLabel06_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel06_2.Location = new System.Drawing.Point(3, 70);
            this.upperRangeLabel06_2.Name = "upperRangeLabel06_2";
            this.upperRangeLabel06_2.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel06_2.TabIndex = 202;
            this.upperRangeLabel06_2.Text = " ～ ";
            this.upperRangeLabel06_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperColPanel07
            // 
            this.upperColPanel07.Controls.Add(this.upperIdxTxt07);
            this.upperColPanel07.Controls.Add(this.upperSubIdxTxt07);
            this.upperColPanel07.Controls.Add(this.upperNoLabel07);
            this.upperColPanel07.Controls.Add(this.upperRangeLabel07_1);
            this.upperColPanel07.Controls.Add(this.upperRangeLabel07_2);
            this.upperColPanel07.Location = new System.Drawing.Point(306, 9);
            this.upperColPanel07.Name = "upperColPanel07";
            this.upperColPanel07.Size = new System.Drawing.Size(47, 188);
            this.upperColPanel07.TabIndex = 212;
            // 
            // upperIdxTxt07
            // 
            this.upperIdxTxt07.AutoSize = false;
            this.upperIdxTxt07.DataType = typeof(int);
            this.upperIdxTxt07.DisplayFormat.CustomFormat = "000";
            this.upperIdxTxt07.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperIdxTxt07.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperIdxTxt07.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperIdxTxt07.ErrorInfo.ShowErrorMessage = false;
            this.upperIdxTxt07.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperIdxTxt07.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperIdxTxt07.Location = new System.Drawing.Point(3, 110);
            this.upperIdxTxt07.MaxLength = 3;
            this.upperIdxTxt07.Name = "upperIdxTxt07";
            this.upperIdxTxt07.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperIdxTxt07.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperIdxTxt07.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperIdxTxt07.PostValidation.AllowDbNull = false;
            this.upperIdxTxt07.ShortcutsEnabled = false;
            this.upperIdxTxt07.ShowContextMenu = false;
            this.upperIdxTxt07.Size = new System.Drawing.Size(40, 38);
            this.upperIdxTxt07.TabIndex = 0;
            this.upperIdxTxt07.Tag = "5_1";
            this.upperIdxTxt07.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperIdxTxt07.TrimStart = true;
            this.upperIdxTxt07.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperIdxTxt07.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // upperSubIdxTxt07
            // 
            this.upperSubIdxTxt07.AutoSize = false;
            this.upperSubIdxTxt07.DataType = typeof(int);
            this.upperSubIdxTxt07.DisplayFormat.CustomFormat = "#0";
            this.upperSubIdxTxt07.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperSubIdxTxt07.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt07.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperSubIdxTxt07.ErrorInfo.ShowErrorMessage = false;
            this.upperSubIdxTxt07.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperSubIdxTxt07.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperSubIdxTxt07.Location = new System.Drawing.Point(3, 148);
            this.upperSubIdxTxt07.MaxLength = 2;
            this.upperSubIdxTxt07.Name = "upperSubIdxTxt07";
            this.upperSubIdxTxt07.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperSubIdxTxt07.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt07.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperSubIdxTxt07.PostValidation.AllowDbNull = false;
            this.upperSubIdxTxt07.ShortcutsEnabled = false;
            this.upperSubIdxTxt07.ShowContextMenu = false;
            this.upperSubIdxTxt07.Size = new System.Drawing.Size(40, 38);
            this.upperSubIdxTxt07.TabIndex = 1;
            this.upperSubIdxTxt07.Tag = "5_1";
            this.upperSubIdxTxt07.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperSubIdxTxt07.TrimStart = true;
            this.upperSubIdxTxt07.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperSubIdxTxt07.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // upperNoLabel07
            // 
            this.upperNoLabel07.Location = new System.Drawing.Point(3, 3);
            this.upperNoLabel07.Name = "upperNoLabel07";
            this.upperNoLabel07.Size = new System.Drawing.Size(40, 27);
            this.upperNoLabel07.TabIndex = 200;
            this.upperNoLabel07.Text = "5_1";
            this.upperNoLabel07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel07_1
            // 
            this.upperRangeLabel07_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel07_1.Location = new System.Drawing.Point(3, 30);
            this.upperRangeLabel07_1.Name = "upperRangeLabel07_1";
            this.upperRangeLabel07_1.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel07_1.TabIndex = 201;
            this.upperRangeLabel07_1.Text = " ～ ";
            this.upperRangeLabel07_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel07_2
            // 
            this.upperRangeLabel07_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel07_2.Location = new System.Drawing.Point(3, 70);
            this.upperRangeLabel07_2.Name = "upperRangeLabel07_2";
            this.upperRangeLabel07_2.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel07_2.TabIndex = 202;
            this.upperRangeLabel07_2.Text = " ～ ";
            this.upperRangeLabel07_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperColPanel08
            // 
            this.upperColPanel08.Controls.Add(this.upperIdxTxt08);
            this.upperColPanel08.Controls.Add(this.upperSubIdxTxt08);
            this.upperColPanel08.Controls.Add(this.upperNoLabel08);
            this.upperColPanel08.Controls.Add(this.upperRangeLabel08_1);
            this.upperColPanel08.Controls.Add(this.upperRangeLabel08_2);
            this.upperColPanel08.Location = new System.Drawing.Point(357, 9);
            this.upperColPanel08.Name = "upperColPanel08";
            this.upperColPanel08.Size = new System.Drawing.Size(47, 188);
            this.upperColPanel08.TabIndex = 206;
            // 
            // upperIdxTxt08
            // 
            this.upperIdxTxt08.AutoSize = false;
            this.upperIdxTxt08.DataType = typeof(int);
            this.upperIdxTxt08.DisplayFormat.CustomFormat = "000";
            this.upperIdxTxt08.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperIdxTxt08.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperIdxTxt08.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperIdxTxt08.ErrorInfo.ShowErrorMessage = false;
            this.upperIdxTxt08.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperIdxTxt08.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperIdxTxt08.Location = new System.Drawing.Point(3, 110);
            this.upperIdxTxt08.MaxLength = 3;
            this.upperIdxTxt08.Name = "upperIdxTxt08";
            this.upperIdxTxt08.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperIdxTxt08.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperIdxTxt08.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperIdxTxt08.PostValidation.AllowDbNull = false;
            this.upperIdxTxt08.ShortcutsEnabled = false;
            this.upperIdxTxt08.ShowContextMenu = false;
            this.upperIdxTxt08.Size = new System.Drawing.Size(40, 38);
            this.upperIdxTxt08.TabIndex = 0;
            this.upperIdxTxt08.Tag = "6_0";
            this.upperIdxTxt08.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperIdxTxt08.TrimStart = true;
            this.upperIdxTxt08.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperIdxTxt08.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // upperSubIdxTxt08
            // 
            this.upperSubIdxTxt08.AutoSize = false;
            this.upperSubIdxTxt08.DataType = typeof(int);
            this.upperSubIdxTxt08.DisplayFormat.CustomFormat = "#0";
            this.upperSubIdxTxt08.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperSubIdxTxt08.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt08.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperSubIdxTxt08.ErrorInfo.ShowErrorMessage = false;
            this.upperSubIdxTxt08.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperSubIdxTxt08.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperSubIdxTxt08.Location = new System.Drawing.Point(3, 148);
            this.upperSubIdxTxt08.MaxLength = 2;
            this.upperSubIdxTxt08.Name = "upperSubIdxTxt08";
            this.upperSubIdxTxt08.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperSubIdxTxt08.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt08.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperSubIdxTxt08.PostValidation.AllowDbNull = false;
            this.upperSubIdxTxt08.ShortcutsEnabled = false;
            this.upperSubIdxTxt08.ShowContextMenu = false;
            this.upperSubIdxTxt08.Size = new System.Drawing.Size(40, 38);
            this.upperSubIdxTxt08.TabIndex = 1;
            this.upperSubIdxTxt08.Tag = "6_0";
            this.upperSubIdxTxt08.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperSubIdxTxt08.TrimStart = true;
            this.upperSubIdxTxt08.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperSubIdxTxt08.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // upperNoLabel08
            // 
            this.upperNoLabel08.Location = new System.Drawing.Point(3, 3);
            this.upperNoLabel08.Name = "upperNoLabel08";
            this.upperNoLabel08.Size = new System.Drawing.Size(40, 27);
            this.upperNoLabel08.TabIndex = 200;
            this.upperNoLabel08.Text = "6_0";
            this.upperNoLabel08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel08_1
            // 
            this.upperRangeLabel08_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel08_1.Location = new System.Drawing.Point(3, 30);
            this.upperRangeLabel08_1.Name = "upperRangeLabel08_1";
            this.upperRangeLabel08_1.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel08_1.TabIndex = 201;
            this.upperRangeLabel08_1.Text = " ～ ";
            this.upperRangeLabel08_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel08_2
            // 
            this.upperRangeLabel08_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel08_2.Location = new System.Drawing.Point(3, 70);
            this.upperRangeLabel08_2.Name = "upperRangeLabel08_2";
            this.upperRangeLabel08_2.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel08_2.TabIndex = 202;
            this.upperRangeLabel08_2.Text = " ～ ";
            this.upperRangeLabel08_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperColPanel09
            // 
            this.upperColPanel09.Controls.Add(this.upperIdxTxt09);
            this.upperColPanel09.Controls.Add(this.upperSubIdxTxt09);
            this.upperColPanel09.Controls.Add(this.upperNoLabel09);
            this.upperColPanel09.Controls.Add(this.upperRangeLabel09_1);
            this.upperColPanel09.Controls.Add(this.upperRangeLabel09_2);
            this.upperColPanel09.Location = new System.Drawing.Point(408, 9);
            this.upperColPanel09.Name = "upperColPanel09";
            this.upperColPanel09.Size = new System.Drawing.Size(47, 188);
            this.upperColPanel09.TabIndex = 206;
            // 
            // upperIdxTxt09
            // 
            this.upperIdxTxt09.AutoSize = false;
            this.upperIdxTxt09.DataType = typeof(int);
            this.upperIdxTxt09.DisplayFormat.CustomFormat = "000";
            this.upperIdxTxt09.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperIdxTxt09.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperIdxTxt09.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperIdxTxt09.ErrorInfo.ShowErrorMessage = false;
            this.upperIdxTxt09.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperIdxTxt09.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperIdxTxt09.Location = new System.Drawing.Point(3, 110);
            this.upperIdxTxt09.MaxLength = 3;
            this.upperIdxTxt09.Name = "upperIdxTxt09";
            this.upperIdxTxt09.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperIdxTxt09.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperIdxTxt09.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperIdxTxt09.PostValidation.AllowDbNull = false;
            this.upperIdxTxt09.ShortcutsEnabled = false;
            this.upperIdxTxt09.ShowContextMenu = false;
            this.upperIdxTxt09.Size = new System.Drawing.Size(40, 38);
            this.upperIdxTxt09.TabIndex = 0;
            this.upperIdxTxt09.Tag = "6_1";
            this.upperIdxTxt09.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperIdxTxt09.TrimStart = true;
            this.upperIdxTxt09.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperIdxTxt09.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // upperSubIdxTxt09
            // 
            this.upperSubIdxTxt09.AutoSize = false;
            this.upperSubIdxTxt09.DataType = typeof(int);
            this.upperSubIdxTxt09.DisplayFormat.CustomFormat = "#0";
            this.upperSubIdxTxt09.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperSubIdxTxt09.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt09.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperSubIdxTxt09.ErrorInfo.ShowErrorMessage = false;
            this.upperSubIdxTxt09.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperSubIdxTxt09.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperSubIdxTxt09.Location = new System.Drawing.Point(3, 148);
            this.upperSubIdxTxt09.MaxLength = 2;
            this.upperSubIdxTxt09.Name = "upperSubIdxTxt09";
            this.upperSubIdxTxt09.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperSubIdxTxt09.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt09.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperSubIdxTxt09.PostValidation.AllowDbNull = false;
            this.upperSubIdxTxt09.ShortcutsEnabled = false;
            this.upperSubIdxTxt09.ShowContextMenu = false;
            this.upperSubIdxTxt09.Size = new System.Drawing.Size(40, 38);
            this.upperSubIdxTxt09.TabIndex = 1;
            this.upperSubIdxTxt09.Tag = "6_1";
            this.upperSubIdxTxt09.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperSubIdxTxt09.TrimStart = true;
            this.upperSubIdxTxt09.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperSubIdxTxt09.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // upperNoLabel09
            // 
            this.upperNoLabel09.Location = new System.Drawing.Point(3, 3);
            this.upperNoLabel09.Name = "upperNoLabel09";
            this.upperNoLabel09.Size = new System.Drawing.Size(40, 27);
            this.upperNoLabel09.TabIndex = 200;
            this.upperNoLabel09.Text = "6_1";
            this.upperNoLabel09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel09_1
            // 
            this.upperRangeLabel09_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel09_1.Location = new System.Drawing.Point(3, 30);
            this.upperRangeLabel09_1.Name = "upperRangeLabel09_1";
            this.upperRangeLabel09_1.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel09_1.TabIndex = 201;
            this.upperRangeLabel09_1.Text = " ～ ";
            this.upperRangeLabel09_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel09_2
            // 
            this.upperRangeLabel09_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel09_2.Location = new System.Drawing.Point(3, 70);
            this.upperRangeLabel09_2.Name = "upperRangeLabel09_2";
            this.upperRangeLabel09_2.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel09_2.TabIndex = 202;
            this.upperRangeLabel09_2.Text = " ～ ";
            this.upperRangeLabel09_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperColPanel10
            // 
            this.upperColPanel10.Controls.Add(this.upperIdxTxt10);
            this.upperColPanel10.Controls.Add(this.upperSubIdxTxt10);
            this.upperColPanel10.Controls.Add(this.upperNoLabel10);
            this.upperColPanel10.Controls.Add(this.upperRangeLabel10_1);
            this.upperColPanel10.Controls.Add(this.upperRangeLabel10_2);
            this.upperColPanel10.Location = new System.Drawing.Point(459, 9);
            this.upperColPanel10.Name = "upperColPanel10";
            this.upperColPanel10.Size = new System.Drawing.Size(47, 188);
            this.upperColPanel10.TabIndex = 206;
            // 
            // upperIdxTxt10
            // 
            this.upperIdxTxt10.AutoSize = false;
            this.upperIdxTxt10.DataType = typeof(int);
            this.upperIdxTxt10.DisplayFormat.CustomFormat = "000";
            this.upperIdxTxt10.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperIdxTxt10.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperIdxTxt10.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperIdxTxt10.ErrorInfo.ShowErrorMessage = false;
            this.upperIdxTxt10.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperIdxTxt10.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperIdxTxt10.Location = new System.Drawing.Point(3, 110);
            this.upperIdxTxt10.MaxLength = 3;
            this.upperIdxTxt10.Name = "upperIdxTxt10";
            this.upperIdxTxt10.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperIdxTxt10.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperIdxTxt10.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperIdxTxt10.PostValidation.AllowDbNull = false;
            this.upperIdxTxt10.ShortcutsEnabled = false;
            this.upperIdxTxt10.ShowContextMenu = false;
            this.upperIdxTxt10.Size = new System.Drawing.Size(40, 38);
            this.upperIdxTxt10.TabIndex = 0;
            this.upperIdxTxt10.Tag = "6_3";
            this.upperIdxTxt10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperIdxTxt10.TrimStart = true;
            this.upperIdxTxt10.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperIdxTxt10.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // upperSubIdxTxt10
            // 
            this.upperSubIdxTxt10.AutoSize = false;
            this.upperSubIdxTxt10.DataType = typeof(int);
            this.upperSubIdxTxt10.DisplayFormat.CustomFormat = "#0";
            this.upperSubIdxTxt10.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperSubIdxTxt10.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt10.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperSubIdxTxt10.ErrorInfo.ShowErrorMessage = false;
            this.upperSubIdxTxt10.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperSubIdxTxt10.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperSubIdxTxt10.Location = new System.Drawing.Point(3, 148);
            this.upperSubIdxTxt10.MaxLength = 2;
            this.upperSubIdxTxt10.Name = "upperSubIdxTxt10";
            this.upperSubIdxTxt10.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperSubIdxTxt10.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt10.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperSubIdxTxt10.PostValidation.AllowDbNull = false;
            this.upperSubIdxTxt10.ShortcutsEnabled = false;
            this.upperSubIdxTxt10.ShowContextMenu = false;
            this.upperSubIdxTxt10.Size = new System.Drawing.Size(40, 38);
            this.upperSubIdxTxt10.TabIndex = 1;
            this.upperSubIdxTxt10.Tag = "6_3";
            this.upperSubIdxTxt10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperSubIdxTxt10.TrimStart = true;
            this.upperSubIdxTxt10.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperSubIdxTxt10.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // upperNoLabel10
            // 
            this.upperNoLabel10.Location = new System.Drawing.Point(3, 3);
            this.upperNoLabel10.Name = "upperNoLabel10";
            this.upperNoLabel10.Size = new System.Drawing.Size(40, 27);
            this.upperNoLabel10.TabIndex = 200;
            this.upperNoLabel10.Text = "6_3";
            this.upperNoLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel10_1
            // 
            this.upperRangeLabel10_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel10_1.Location = new System.Drawing.Point(3, 30);
            this.upperRangeLabel10_1.Name = "upperRangeLabel10_1";
            this.upperRangeLabel10_1.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel10_1.TabIndex = 201;
            this.upperRangeLabel10_1.Text = " ～ ";
            this.upperRangeLabel10_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel10_2
            // 
            this.upperRangeLabel10_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel10_2.Location = new System.Drawing.Point(3, 70);
            this.upperRangeLabel10_2.Name = "upperRangeLabel10_2";
            this.upperRangeLabel10_2.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel10_2.TabIndex = 202;
            this.upperRangeLabel10_2.Text = " ～ ";
            this.upperRangeLabel10_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperColPanel11
            // 
            this.upperColPanel11.Controls.Add(this.upperIdxTxt11);
            this.upperColPanel11.Controls.Add(this.upperSubIdxTxt11);
            this.upperColPanel11.Controls.Add(this.upperNoLabel11);
            this.upperColPanel11.Controls.Add(this.upperRangeLabel11_1);
            this.upperColPanel11.Controls.Add(this.upperRangeLabel11_2);
            this.upperColPanel11.Location = new System.Drawing.Point(510, 9);
            this.upperColPanel11.Name = "upperColPanel11";
            this.upperColPanel11.Size = new System.Drawing.Size(47, 188);
            this.upperColPanel11.TabIndex = 206;
            // 
            // upperIdxTxt11
            // 
            this.upperIdxTxt11.AutoSize = false;
            this.upperIdxTxt11.DataType = typeof(int);
            this.upperIdxTxt11.DisplayFormat.CustomFormat = "000";
            this.upperIdxTxt11.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperIdxTxt11.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperIdxTxt11.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperIdxTxt11.ErrorInfo.ShowErrorMessage = false;
            this.upperIdxTxt11.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperIdxTxt11.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperIdxTxt11.Location = new System.Drawing.Point(3, 110);
            this.upperIdxTxt11.MaxLength = 3;
            this.upperIdxTxt11.Name = "upperIdxTxt11";
            this.upperIdxTxt11.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperIdxTxt11.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperIdxTxt11.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperIdxTxt11.PostValidation.AllowDbNull = false;
            this.upperIdxTxt11.ShortcutsEnabled = false;
            this.upperIdxTxt11.ShowContextMenu = false;
            this.upperIdxTxt11.Size = new System.Drawing.Size(40, 38);
            this.upperIdxTxt11.TabIndex = 0;
            this.upperIdxTxt11.Tag = "3_3";
            this.upperIdxTxt11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperIdxTxt11.TrimStart = true;
            this.upperIdxTxt11.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperIdxTxt11.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // upperSubIdxTxt11
            // 
            this.upperSubIdxTxt11.AutoSize = false;
            this.upperSubIdxTxt11.DataType = typeof(int);
            this.upperSubIdxTxt11.DisplayFormat.CustomFormat = "#0";
            this.upperSubIdxTxt11.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperSubIdxTxt11.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt11.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperSubIdxTxt11.ErrorInfo.ShowErrorMessage = false;
            this.upperSubIdxTxt11.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperSubIdxTxt11.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperSubIdxTxt11.Location = new System.Drawing.Point(3, 148);
            this.upperSubIdxTxt11.MaxLength = 2;
            this.upperSubIdxTxt11.Name = "upperSubIdxTxt11";
            this.upperSubIdxTxt11.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperSubIdxTxt11.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt11.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperSubIdxTxt11.PostValidation.AllowDbNull = false;
            this.upperSubIdxTxt11.ShortcutsEnabled = false;
            this.upperSubIdxTxt11.ShowContextMenu = false;
            this.upperSubIdxTxt11.Size = new System.Drawing.Size(40, 38);
            this.upperSubIdxTxt11.TabIndex = 1;
            this.upperSubIdxTxt11.Tag = "3_3";
            this.upperSubIdxTxt11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperSubIdxTxt11.TrimStart = true;
            this.upperSubIdxTxt11.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperSubIdxTxt11.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // upperNoLabel11
            // 
            this.upperNoLabel11.Location = new System.Drawing.Point(3, 3);
            this.upperNoLabel11.Name = "upperNoLabel11";
            this.upperNoLabel11.Size = new System.Drawing.Size(40, 27);
            this.upperNoLabel11.TabIndex = 200;
            this.upperNoLabel11.Text = "3_3";
            this.upperNoLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel11_1
            // 
            this.upperRangeLabel11_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel11_1.Location = new System.Drawing.Point(3, 30);
            this.upperRangeLabel11_1.Name = "upperRangeLabel11_1";
            this.upperRangeLabel11_1.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel11_1.TabIndex = 201;
            this.upperRangeLabel11_1.Text = " ～ ";
            this.upperRangeLabel11_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel11_2
            // 
            this.upperRangeLabel11_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel11_2.Location = new System.Drawing.Point(3, 70);
            this.upperRangeLabel11_2.Name = "upperRangeLabel11_2";
            this.upperRangeLabel11_2.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel11_2.TabIndex = 202;
            this.upperRangeLabel11_2.Text = " ～ ";
            this.upperRangeLabel11_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperColPanel12
            // 
            this.upperColPanel12.Controls.Add(this.upperIdxTxt12);
            this.upperColPanel12.Controls.Add(this.upperSubIdxTxt12);
            this.upperColPanel12.Controls.Add(this.upperNoLabel12);
            this.upperColPanel12.Controls.Add(this.upperRangeLabel12_1);
            this.upperColPanel12.Controls.Add(this.upperRangeLabel12_2);
            this.upperColPanel12.Location = new System.Drawing.Point(561, 9);
            this.upperColPanel12.Name = "upperColPanel12";
            this.upperColPanel12.Size = new System.Drawing.Size(47, 188);
            this.upperColPanel12.TabIndex = 206;
            // 
            // upperIdxTxt12
            // 
            this.upperIdxTxt12.AutoSize = false;
            this.upperIdxTxt12.DataType = typeof(int);
            this.upperIdxTxt12.DisplayFormat.CustomFormat = "000";
            this.upperIdxTxt12.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperIdxTxt12.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperIdxTxt12.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperIdxTxt12.ErrorInfo.ShowErrorMessage = false;
            this.upperIdxTxt12.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperIdxTxt12.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperIdxTxt12.Location = new System.Drawing.Point(3, 110);
            this.upperIdxTxt12.MaxLength = 3;
            this.upperIdxTxt12.Name = "upperIdxTxt12";
            this.upperIdxTxt12.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperIdxTxt12.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperIdxTxt12.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperIdxTxt12.PostValidation.AllowDbNull = false;
            this.upperIdxTxt12.ShortcutsEnabled = false;
            this.upperIdxTxt12.ShowContextMenu = false;
            this.upperIdxTxt12.Size = new System.Drawing.Size(40, 38);
            this.upperIdxTxt12.TabIndex = 0;
            this.upperIdxTxt12.Tag = "5_5";
            this.upperIdxTxt12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperIdxTxt12.TrimStart = true;
            this.upperIdxTxt12.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperIdxTxt12.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // upperSubIdxTxt12
            // 
            this.upperSubIdxTxt12.AutoSize = false;
            this.upperSubIdxTxt12.DataType = typeof(int);
            this.upperSubIdxTxt12.DisplayFormat.CustomFormat = "#0";
            this.upperSubIdxTxt12.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.upperSubIdxTxt12.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt12.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.upperSubIdxTxt12.ErrorInfo.ShowErrorMessage = false;
            this.upperSubIdxTxt12.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.upperSubIdxTxt12.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.upperSubIdxTxt12.Location = new System.Drawing.Point(3, 148);
            this.upperSubIdxTxt12.MaxLength = 2;
            this.upperSubIdxTxt12.Name = "upperSubIdxTxt12";
            this.upperSubIdxTxt12.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.upperSubIdxTxt12.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.upperSubIdxTxt12.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.upperSubIdxTxt12.PostValidation.AllowDbNull = false;
            this.upperSubIdxTxt12.ShortcutsEnabled = false;
            this.upperSubIdxTxt12.ShowContextMenu = false;
            this.upperSubIdxTxt12.Size = new System.Drawing.Size(40, 38);
            this.upperSubIdxTxt12.TabIndex = 1;
            this.upperSubIdxTxt12.Tag = "5_5";
            this.upperSubIdxTxt12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upperSubIdxTxt12.TrimStart = true;
            this.upperSubIdxTxt12.VerticalAlign = VerticalAlignEnum.Middle;
            this.upperSubIdxTxt12.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // upperNoLabel12
            // 
            this.upperNoLabel12.Location = new System.Drawing.Point(3, 3);
            this.upperNoLabel12.Name = "upperNoLabel12";
            this.upperNoLabel12.Size = new System.Drawing.Size(40, 27);
            this.upperNoLabel12.TabIndex = 200;
            this.upperNoLabel12.Text = "5_5";
            this.upperNoLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel12_1
            // 
            this.upperRangeLabel12_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel12_1.Location = new System.Drawing.Point(3, 30);
            this.upperRangeLabel12_1.Name = "upperRangeLabel12_1";
            this.upperRangeLabel12_1.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel12_1.TabIndex = 201;
            this.upperRangeLabel12_1.Text = " ～ ";
            this.upperRangeLabel12_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperRangeLabel12_2
            // 
            this.upperRangeLabel12_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperRangeLabel12_2.Location = new System.Drawing.Point(3, 70);
            this.upperRangeLabel12_2.Name = "upperRangeLabel12_2";
            this.upperRangeLabel12_2.Size = new System.Drawing.Size(41, 40);
            this.upperRangeLabel12_2.TabIndex = 202;
            this.upperRangeLabel12_2.Text = " ～ ";
            this.upperRangeLabel12_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upperColumnPanel
            // 
            this.upperColumnPanel.Controls.Add(this.upperColPanel04);
            this.upperColumnPanel.Controls.Add(this.upperColPanel12);
            this.upperColumnPanel.Controls.Add(this.upperColPanel01);
            this.upperColumnPanel.Controls.Add(this.upperColPanel11);
            this.upperColumnPanel.Controls.Add(this.upperColPanel02);
            this.upperColumnPanel.Controls.Add(this.upperColPanel10);
            this.upperColumnPanel.Controls.Add(this.upperColPanel03);
            this.upperColumnPanel.Controls.Add(this.upperColPanel09);
            this.upperColumnPanel.Controls.Add(this.upperColPanel05);
            this.upperColumnPanel.Controls.Add(this.upperColPanel08);
            this.upperColumnPanel.Controls.Add(this.upperColPanel06);
            this.upperColumnPanel.Controls.Add(this.upperColPanel07);
            this.upperColumnPanel.Location = new System.Drawing.Point(222, 3);
            this.upperColumnPanel.Name = "upperColumnPanel";
            this.upperColumnPanel.Size = new System.Drawing.Size(612, 205);
            this.upperColumnPanel.TabIndex = 213;
            // 
            // useConfigPortCombo_L
            // 
            this.useConfigPortCombo_L.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.useConfigPortCombo_L.FormattingEnabled = true;
            this.useConfigPortCombo_L.Location = new System.Drawing.Point(836, 130);
            this.useConfigPortCombo_L.Name = "useConfigPortCombo_L";
            this.useConfigPortCombo_L.Size = new System.Drawing.Size(95, 24);
            this.useConfigPortCombo_L.TabIndex = 0;
            this.useConfigPortCombo_L.SelectedIndexChanged += new System.EventHandler(this.UseConfigPortCombo_CNSA_SelectedIndexChanged);
            // 
            // useConfigPortCombo_R
            // 
            this.useConfigPortCombo_R.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.useConfigPortCombo_R.FormattingEnabled = true;
            this.useConfigPortCombo_R.Location = new System.Drawing.Point(836, 168);
            this.useConfigPortCombo_R.Name = "useConfigPortCombo_R";
            this.useConfigPortCombo_R.Size = new System.Drawing.Size(95, 24);
            this.useConfigPortCombo_R.TabIndex = 1;
            this.useConfigPortCombo_R.SelectedIndexChanged += new System.EventHandler(this.UseConfigPortCombo_CNSB_SelectedIndexChanged);
            // 
            // upperBlockPanel
            // 
            this.upperBlockPanel.Controls.Add(this.upperColumnPanel);
            this.upperBlockPanel.Controls.Add(this.useConfigPortCombo_R);
            this.upperBlockPanel.Controls.Add(this.upperRowLabel1);
            this.upperBlockPanel.Controls.Add(this.useConfigPortCombo_L);
            this.upperBlockPanel.Controls.Add(this.upperRowLabel2);
            this.upperBlockPanel.Controls.Add(this.upperRowLabel3);
            this.upperBlockPanel.Controls.Add(this.upperRowLabel5);
            this.upperBlockPanel.Controls.Add(this.upperRowLabel4);
            this.upperBlockPanel.Location = new System.Drawing.Point(12, 96);
            this.upperBlockPanel.Name = "upperBlockPanel";
            this.upperBlockPanel.Size = new System.Drawing.Size(980, 219);
            this.upperBlockPanel.TabIndex = 1;
            // 
            // lowerBlockPanel
            // 
            this.lowerBlockPanel.Controls.Add(this.lowerColumnPanel);
            this.lowerBlockPanel.Controls.Add(this.useConfigPortCombo2_R);
            this.lowerBlockPanel.Controls.Add(this.lowerRowLabel1);
            this.lowerBlockPanel.Controls.Add(this.useConfigPortCombo2_L);
            this.lowerBlockPanel.Controls.Add(this.lowerRowLabel2);
            this.lowerBlockPanel.Controls.Add(this.lowerRowLabel3);
            this.lowerBlockPanel.Controls.Add(this.lowerRowLabel5);
            this.lowerBlockPanel.Controls.Add(this.lowerRowLabel4);
            this.lowerBlockPanel.Location = new System.Drawing.Point(10, 321);
            this.lowerBlockPanel.Name = "lowerBlockPanel";
            this.lowerBlockPanel.Size = new System.Drawing.Size(980, 219);
            this.lowerBlockPanel.TabIndex = 2;
            // 
            // lowerColumnPanel
            // 
            this.lowerColumnPanel.Controls.Add(this.lowerColPanel04);
            this.lowerColumnPanel.Controls.Add(this.lowerColPanel12);
            this.lowerColumnPanel.Controls.Add(this.lowerColPanel01);
            this.lowerColumnPanel.Controls.Add(this.lowerColPanel11);
            this.lowerColumnPanel.Controls.Add(this.lowerColPanel02);
            this.lowerColumnPanel.Controls.Add(this.lowerColPanel10);
            this.lowerColumnPanel.Controls.Add(this.lowerColPanel03);
            this.lowerColumnPanel.Controls.Add(this.lowerColPanel09);
            this.lowerColumnPanel.Controls.Add(this.lowerColPanel05);
            this.lowerColumnPanel.Controls.Add(this.lowerColPanel08);
            this.lowerColumnPanel.Controls.Add(this.lowerColPanel06);
            this.lowerColumnPanel.Controls.Add(this.lowerColPanel07);
            this.lowerColumnPanel.Location = new System.Drawing.Point(222, 3);
            this.lowerColumnPanel.Name = "lowerColumnPanel";
            this.lowerColumnPanel.Size = new System.Drawing.Size(612, 205);
            this.lowerColumnPanel.TabIndex = 213;
            // 
            // lowerColPanel04
            // 
            this.lowerColPanel04.Controls.Add(this.lowerIdxTxt04);
            this.lowerColPanel04.Controls.Add(this.lowerSubIdxTxt04);
            this.lowerColPanel04.Controls.Add(this.lowerNoLabel04);
            this.lowerColPanel04.Controls.Add(this.lowerRangeLabel04_1);
            this.lowerColPanel04.Controls.Add(this.lowerRangeLabel04_2);
            this.lowerColPanel04.Location = new System.Drawing.Point(153, 9);
            this.lowerColPanel04.Name = "lowerColPanel04";
            this.lowerColPanel04.Size = new System.Drawing.Size(47, 188);
            this.lowerColPanel04.TabIndex = 210;
            // 
            // lowerIdxTxt04
            // 
            this.lowerIdxTxt04.AutoSize = false;
            this.lowerIdxTxt04.DataType = typeof(int);
            this.lowerIdxTxt04.DisplayFormat.CustomFormat = "000";
            this.lowerIdxTxt04.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerIdxTxt04.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt04.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerIdxTxt04.ErrorInfo.ShowErrorMessage = false;
            this.lowerIdxTxt04.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerIdxTxt04.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerIdxTxt04.Location = new System.Drawing.Point(3, 110);
            this.lowerIdxTxt04.MaxLength = 3;
            this.lowerIdxTxt04.Name = "lowerIdxTxt04";
            this.lowerIdxTxt04.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerIdxTxt04.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt04.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerIdxTxt04.PostValidation.AllowDbNull = false;
            this.lowerIdxTxt04.ShortcutsEnabled = false;
            this.lowerIdxTxt04.ShowContextMenu = false;
            this.lowerIdxTxt04.Size = new System.Drawing.Size(40, 38);
            this.lowerIdxTxt04.TabIndex = 0;
            this.lowerIdxTxt04.Tag = "4_3";
            this.lowerIdxTxt04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerIdxTxt04.TrimStart = true;
            this.lowerIdxTxt04.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerIdxTxt04.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // lowerSubIdxTxt04
            // 
            this.lowerSubIdxTxt04.AutoSize = false;
            this.lowerSubIdxTxt04.DataType = typeof(int);
            this.lowerSubIdxTxt04.DisplayFormat.CustomFormat = "#0";
            this.lowerSubIdxTxt04.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerSubIdxTxt04.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt04.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerSubIdxTxt04.ErrorInfo.ShowErrorMessage = false;
            this.lowerSubIdxTxt04.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerSubIdxTxt04.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerSubIdxTxt04.Location = new System.Drawing.Point(3, 148);
            this.lowerSubIdxTxt04.MaxLength = 2;
            this.lowerSubIdxTxt04.Name = "lowerSubIdxTxt04";
            this.lowerSubIdxTxt04.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerSubIdxTxt04.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt04.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerSubIdxTxt04.PostValidation.AllowDbNull = false;
            this.lowerSubIdxTxt04.ShortcutsEnabled = false;
            this.lowerSubIdxTxt04.ShowContextMenu = false;
            this.lowerSubIdxTxt04.Size = new System.Drawing.Size(40, 38);
            this.lowerSubIdxTxt04.TabIndex = 1;
            this.lowerSubIdxTxt04.Tag = "4_3";
            this.lowerSubIdxTxt04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerSubIdxTxt04.TrimStart = true;
            this.lowerSubIdxTxt04.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerSubIdxTxt04.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // lowerNoLabel04
            // 
            this.lowerNoLabel04.Location = new System.Drawing.Point(3, 3);
            this.lowerNoLabel04.Name = "lowerNoLabel04";
            this.lowerNoLabel04.Size = new System.Drawing.Size(40, 27);
            this.lowerNoLabel04.TabIndex = 200;
            this.lowerNoLabel04.Text = "4_3";
            this.lowerNoLabel04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel04_1
            // 
            this.lowerRangeLabel04_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel04_1.Location = new System.Drawing.Point(3, 30);
            this.lowerRangeLabel04_1.Name = "lowerRangeLabel04_1";
            this.lowerRangeLabel04_1.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel04_1.TabIndex = 201;
            this.lowerRangeLabel04_1.Text = " ～ ";
            this.lowerRangeLabel04_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel04_2
            // 
            this.lowerRangeLabel04_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel04_2.Location = new System.Drawing.Point(3, 70);
            this.lowerRangeLabel04_2.Name = "lowerRangeLabel04_2";
            this.lowerRangeLabel04_2.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel04_2.TabIndex = 202;
            this.lowerRangeLabel04_2.Text = " ～ ";
            this.lowerRangeLabel04_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerColPanel12
            // 
            this.lowerColPanel12.Controls.Add(this.lowerIdxTxt12);
            this.lowerColPanel12.Controls.Add(this.lowerSubIdxTxt12);
            this.lowerColPanel12.Controls.Add(this.lowerNoLabel12);
            this.lowerColPanel12.Controls.Add(this.lowerRangeLabel12_1);
            this.lowerColPanel12.Controls.Add(this.lowerRangeLabel12_2);
            this.lowerColPanel12.Location = new System.Drawing.Point(561, 9);
            this.lowerColPanel12.Name = "lowerColPanel12";
            this.lowerColPanel12.Size = new System.Drawing.Size(47, 188);
            this.lowerColPanel12.TabIndex = 206;
            // 
            // lowerIdxTxt12
            // 
            this.lowerIdxTxt12.AutoSize = false;
            this.lowerIdxTxt12.DataType = typeof(int);
            this.lowerIdxTxt12.DisplayFormat.CustomFormat = "000";
            this.lowerIdxTxt12.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerIdxTxt12.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt12.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerIdxTxt12.ErrorInfo.ShowErrorMessage = false;
            this.lowerIdxTxt12.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerIdxTxt12.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerIdxTxt12.Location = new System.Drawing.Point(3, 110);
            this.lowerIdxTxt12.MaxLength = 3;
            this.lowerIdxTxt12.Name = "lowerIdxTxt12";
            this.lowerIdxTxt12.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerIdxTxt12.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt12.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerIdxTxt12.PostValidation.AllowDbNull = false;
            this.lowerIdxTxt12.ShortcutsEnabled = false;
            this.lowerIdxTxt12.ShowContextMenu = false;
            this.lowerIdxTxt12.Size = new System.Drawing.Size(40, 38);
            this.lowerIdxTxt12.TabIndex = 0;
            this.lowerIdxTxt12.Tag = "2_10";
            this.lowerIdxTxt12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerIdxTxt12.TrimStart = true;
            this.lowerIdxTxt12.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerIdxTxt12.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // lowerSubIdxTxt12
            // 
            this.lowerSubIdxTxt12.AutoSize = false;
            this.lowerSubIdxTxt12.DataType = typeof(int);
            this.lowerSubIdxTxt12.DisplayFormat.CustomFormat = "#0";
            this.lowerSubIdxTxt12.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerSubIdxTxt12.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt12.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerSubIdxTxt12.ErrorInfo.ShowErrorMessage = false;
            this.lowerSubIdxTxt12.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerSubIdxTxt12.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerSubIdxTxt12.Location = new System.Drawing.Point(3, 148);
            this.lowerSubIdxTxt12.MaxLength = 2;
            this.lowerSubIdxTxt12.Name = "lowerSubIdxTxt12";
            this.lowerSubIdxTxt12.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerSubIdxTxt12.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt12.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerSubIdxTxt12.PostValidation.AllowDbNull = false;
            this.lowerSubIdxTxt12.ShortcutsEnabled = false;
            this.lowerSubIdxTxt12.ShowContextMenu = false;
            this.lowerSubIdxTxt12.Size = new System.Drawing.Size(40, 38);
            this.lowerSubIdxTxt12.TabIndex = 1;
            this.lowerSubIdxTxt12.Tag = "2_10";
            this.lowerSubIdxTxt12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerSubIdxTxt12.TrimStart = true;
            this.lowerSubIdxTxt12.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerSubIdxTxt12.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // lowerNoLabel12
            // 
            this.lowerNoLabel12.Location = new System.Drawing.Point(3, 3);
            this.lowerNoLabel12.Name = "lowerNoLabel12";
            this.lowerNoLabel12.Size = new System.Drawing.Size(40, 27);
            this.lowerNoLabel12.TabIndex = 200;
            this.lowerNoLabel12.Text = "2_10";
            this.lowerNoLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel12_1
            // 
            this.lowerRangeLabel12_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel12_1.Location = new System.Drawing.Point(3, 30);
            this.lowerRangeLabel12_1.Name = "lowerRangeLabel12_1";
            this.lowerRangeLabel12_1.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel12_1.TabIndex = 201;
            this.lowerRangeLabel12_1.Text = " ～ ";
            this.lowerRangeLabel12_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel12_2
            // 
            this.lowerRangeLabel12_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel12_2.Location = new System.Drawing.Point(3, 70);
            this.lowerRangeLabel12_2.Name = "lowerRangeLabel12_2";
            this.lowerRangeLabel12_2.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel12_2.TabIndex = 202;
            this.lowerRangeLabel12_2.Text = " ～ ";
            this.lowerRangeLabel12_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerColPanel01
            // 
            this.lowerColPanel01.Controls.Add(this.lowerIdxTxt01);
            this.lowerColPanel01.Controls.Add(this.lowerSubIdxTxt01);
            this.lowerColPanel01.Controls.Add(this.lowerNoLabel01);
            this.lowerColPanel01.Controls.Add(this.lowerRangeLabel01_1);
            this.lowerColPanel01.Controls.Add(this.lowerRangeLabel01_2);
            this.lowerColPanel01.Location = new System.Drawing.Point(0, 9);
            this.lowerColPanel01.Name = "lowerColPanel01";
            this.lowerColPanel01.Size = new System.Drawing.Size(47, 188);
            this.lowerColPanel01.TabIndex = 205;
            // 
            // lowerIdxTxt01
            // 
            this.lowerIdxTxt01.AutoSize = false;
            this.lowerIdxTxt01.DataType = typeof(int);
            this.lowerIdxTxt01.DisplayFormat.CustomFormat = "000";
            this.lowerIdxTxt01.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerIdxTxt01.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt01.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerIdxTxt01.ErrorInfo.ShowErrorMessage = false;
            this.lowerIdxTxt01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerIdxTxt01.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerIdxTxt01.Location = new System.Drawing.Point(3, 110);
            this.lowerIdxTxt01.MaxLength = 3;
            this.lowerIdxTxt01.Name = "lowerIdxTxt01";
            this.lowerIdxTxt01.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerIdxTxt01.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt01.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerIdxTxt01.PostValidation.AllowDbNull = false;
            this.lowerIdxTxt01.ShortcutsEnabled = false;
            this.lowerIdxTxt01.ShowContextMenu = false;
            this.lowerIdxTxt01.Size = new System.Drawing.Size(40, 38);
            this.lowerIdxTxt01.TabIndex = 0;
            this.lowerIdxTxt01.Tag = "5_3";
            this.lowerIdxTxt01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerIdxTxt01.TrimStart = true;
            this.lowerIdxTxt01.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerIdxTxt01.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // lowerSubIdxTxt01
            // 
            this.lowerSubIdxTxt01.AutoSize = false;
            this.lowerSubIdxTxt01.DataType = typeof(int);
            this.lowerSubIdxTxt01.DisplayFormat.CustomFormat = "#0";
            this.lowerSubIdxTxt01.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerSubIdxTxt01.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt01.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerSubIdxTxt01.ErrorInfo.ShowErrorMessage = false;
            this.lowerSubIdxTxt01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerSubIdxTxt01.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerSubIdxTxt01.Location = new System.Drawing.Point(3, 148);
            this.lowerSubIdxTxt01.MaxLength = 2;
            this.lowerSubIdxTxt01.Name = "lowerSubIdxTxt01";
            this.lowerSubIdxTxt01.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerSubIdxTxt01.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt01.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerSubIdxTxt01.PostValidation.AllowDbNull = false;
            this.lowerSubIdxTxt01.ShortcutsEnabled = false;
            this.lowerSubIdxTxt01.ShowContextMenu = false;
            this.lowerSubIdxTxt01.Size = new System.Drawing.Size(40, 38);
            this.lowerSubIdxTxt01.TabIndex = 1;
            this.lowerSubIdxTxt01.Tag = "5_3";
            this.lowerSubIdxTxt01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerSubIdxTxt01.TrimStart = true;
            this.lowerSubIdxTxt01.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerSubIdxTxt01.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // lowerNoLabel01
            // 
            this.lowerNoLabel01.Location = new System.Drawing.Point(3, 3);
            this.lowerNoLabel01.Name = "lowerNoLabel01";
            this.lowerNoLabel01.Size = new System.Drawing.Size(40, 27);
            this.lowerNoLabel01.TabIndex = 200;
            this.lowerNoLabel01.Text = "5_3";
            this.lowerNoLabel01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel01_1
            // 
            this.lowerRangeLabel01_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel01_1.Location = new System.Drawing.Point(3, 30);
            this.lowerRangeLabel01_1.Name = "lowerRangeLabel01_1";
            this.lowerRangeLabel01_1.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel01_1.TabIndex = 201;
            this.lowerRangeLabel01_1.Text = " ～ ";
            this.lowerRangeLabel01_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel01_2
            // 
            this.lowerRangeLabel01_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel01_2.Location = new System.Drawing.Point(3, 70);
            this.lowerRangeLabel01_2.Name = "lowerRangeLabel01_2";
            this.lowerRangeLabel01_2.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel01_2.TabIndex = 202;
            this.lowerRangeLabel01_2.Text = " ～ ";
            this.lowerRangeLabel01_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerColPanel11
            // 
            this.lowerColPanel11.Controls.Add(this.lowerIdxTxt11);
            this.lowerColPanel11.Controls.Add(this.lowerSubIdxTxt11);
            this.lowerColPanel11.Controls.Add(this.lowerNoLabel11);
            this.lowerColPanel11.Controls.Add(this.lowerRangeLabel11_1);
            this.lowerColPanel11.Controls.Add(this.lowerRangeLabel11_2);
            this.lowerColPanel11.Location = new System.Drawing.Point(510, 9);
            this.lowerColPanel11.Name = "lowerColPanel11";
            this.lowerColPanel11.Size = new System.Drawing.Size(47, 188);
            this.lowerColPanel11.TabIndex = 206;
            // 
            // lowerIdxTxt11
            // 
            this.lowerIdxTxt11.AutoSize = false;
            this.lowerIdxTxt11.DataType = typeof(int);
            this.lowerIdxTxt11.DisplayFormat.CustomFormat = "000";
            this.lowerIdxTxt11.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerIdxTxt11.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt11.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerIdxTxt11.ErrorInfo.ShowErrorMessage = false;
            this.lowerIdxTxt11.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerIdxTxt11.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerIdxTxt11.Location = new System.Drawing.Point(3, 110);
            this.lowerIdxTxt11.MaxLength = 3;
            this.lowerIdxTxt11.Name = "lowerIdxTxt11";
            this.lowerIdxTxt11.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerIdxTxt11.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt11.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerIdxTxt11.PostValidation.AllowDbNull = false;
            this.lowerIdxTxt11.ShortcutsEnabled = false;
            this.lowerIdxTxt11.ShowContextMenu = false;
            this.lowerIdxTxt11.Size = new System.Drawing.Size(40, 38);
            this.lowerIdxTxt11.TabIndex = 0;
            this.lowerIdxTxt11.Tag = "2_9";
            this.lowerIdxTxt11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerIdxTxt11.TrimStart = true;
            this.lowerIdxTxt11.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerIdxTxt11.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // lowerSubIdxTxt11
            // 
            this.lowerSubIdxTxt11.AutoSize = false;
            this.lowerSubIdxTxt11.DataType = typeof(int);
            this.lowerSubIdxTxt11.DisplayFormat.CustomFormat = "#0";
            this.lowerSubIdxTxt11.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerSubIdxTxt11.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt11.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerSubIdxTxt11.ErrorInfo.ShowErrorMessage = false;
            this.lowerSubIdxTxt11.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerSubIdxTxt11.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerSubIdxTxt11.Location = new System.Drawing.Point(3, 148);
            this.lowerSubIdxTxt11.MaxLength = 2;
            this.lowerSubIdxTxt11.Name = "lowerSubIdxTxt11";
            this.lowerSubIdxTxt11.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerSubIdxTxt11.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt11.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerSubIdxTxt11.PostValidation.AllowDbNull = false;
            this.lowerSubIdxTxt11.ShortcutsEnabled = false;
            this.lowerSubIdxTxt11.ShowContextMenu = false;
            this.lowerSubIdxTxt11.Size = new System.Drawing.Size(40, 38);
            this.lowerSubIdxTxt11.TabIndex = 1;
            this.lowerSubIdxTxt11.Tag = "2_9";
            this.lowerSubIdxTxt11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerSubIdxTxt11.TrimStart = true;
            this.lowerSubIdxTxt11.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerSubIdxTxt11.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // lowerNoLabel11
            // 
            this.lowerNoLabel11.Location = new System.Drawing.Point(3, 3);
            this.lowerNoLabel11.Name = "lowerNoLabel11";
            this.lowerNoLabel11.Size = new System.Drawing.Size(40, 27);
            this.lowerNoLabel11.TabIndex = 200;
            this.lowerNoLabel11.Text = "2_9";
            this.lowerNoLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel11_1
            // 
            this.lowerRangeLabel11_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel11_1.Location = new System.Drawing.Point(3, 30);
            this.lowerRangeLabel11_1.Name = "lowerRangeLabel11_1";
            this.lowerRangeLabel11_1.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel11_1.TabIndex = 201;
            this.lowerRangeLabel11_1.Text = " ～ ";
            this.lowerRangeLabel11_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel11_2
            // 
            this.lowerRangeLabel11_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel11_2.Location = new System.Drawing.Point(3, 70);
            this.lowerRangeLabel11_2.Name = "lowerRangeLabel11_2";
            this.lowerRangeLabel11_2.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel11_2.TabIndex = 202;
            this.lowerRangeLabel11_2.Text = " ～ ";
            this.lowerRangeLabel11_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerColPanel02
            // 
            this.lowerColPanel02.Controls.Add(this.lowerIdxTxt02);
            this.lowerColPanel02.Controls.Add(this.lowerSubIdxTxt02);
            this.lowerColPanel02.Controls.Add(this.lowerNoLabel02);
            this.lowerColPanel02.Controls.Add(this.lowerRangeLabel02_1);
            this.lowerColPanel02.Controls.Add(this.lowerRangeLabel02_2);
            this.lowerColPanel02.Location = new System.Drawing.Point(51, 9);
            this.lowerColPanel02.Name = "lowerColPanel02";
            this.lowerColPanel02.Size = new System.Drawing.Size(47, 188);
            this.lowerColPanel02.TabIndex = 206;
            // 
            // lowerIdxTxt02
            // 
            this.lowerIdxTxt02.AutoSize = false;
            this.lowerIdxTxt02.DataType = typeof(int);
            this.lowerIdxTxt02.DisplayFormat.CustomFormat = "000";
            this.lowerIdxTxt02.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerIdxTxt02.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt02.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerIdxTxt02.ErrorInfo.ShowErrorMessage = false;
            this.lowerIdxTxt02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerIdxTxt02.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerIdxTxt02.Location = new System.Drawing.Point(3, 110);
            this.lowerIdxTxt02.MaxLength = 3;
            this.lowerIdxTxt02.Name = "lowerIdxTxt02";
            this.lowerIdxTxt02.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerIdxTxt02.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt02.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerIdxTxt02.PostValidation.AllowDbNull = false;
            this.lowerIdxTxt02.ShortcutsEnabled = false;
            this.lowerIdxTxt02.ShowContextMenu = false;
            this.lowerIdxTxt02.Size = new System.Drawing.Size(40, 38);
            this.lowerIdxTxt02.TabIndex = 0;
            this.lowerIdxTxt02.Tag = "4_5";
            this.lowerIdxTxt02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerIdxTxt02.TrimStart = true;
            this.lowerIdxTxt02.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerIdxTxt02.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // lowerSubIdxTxt02
            // 
            this.lowerSubIdxTxt02.AutoSize = false;
            this.lowerSubIdxTxt02.DataType = typeof(int);
            this.lowerSubIdxTxt02.DisplayFormat.CustomFormat = "#0";
            this.lowerSubIdxTxt02.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerSubIdxTxt02.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt02.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerSubIdxTxt02.ErrorInfo.ShowErrorMessage = false;
            this.lowerSubIdxTxt02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerSubIdxTxt02.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerSubIdxTxt02.Location = new System.Drawing.Point(3, 148);
            this.lowerSubIdxTxt02.MaxLength = 2;
            this.lowerSubIdxTxt02.Name = "lowerSubIdxTxt02";
            this.lowerSubIdxTxt02.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerSubIdxTxt02.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt02.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerSubIdxTxt02.PostValidation.AllowDbNull = false;
            this.lowerSubIdxTxt02.ShortcutsEnabled = false;
            this.lowerSubIdxTxt02.ShowContextMenu = false;
            this.lowerSubIdxTxt02.Size = new System.Drawing.Size(40, 38);
            this.lowerSubIdxTxt02.TabIndex = 1;
            this.lowerSubIdxTxt02.Tag = "4_5";
            this.lowerSubIdxTxt02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerSubIdxTxt02.TrimStart = true;
            this.lowerSubIdxTxt02.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerSubIdxTxt02.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // lowerNoLabel02
            // 
            this.lowerNoLabel02.Location = new System.Drawing.Point(3, 3);
            this.lowerNoLabel02.Name = "lowerNoLabel02";
            this.lowerNoLabel02.Size = new System.Drawing.Size(40, 27);
            this.lowerNoLabel02.TabIndex = 200;
            this.lowerNoLabel02.Text = "4_5";
            this.lowerNoLabel02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel02_1
            // 
            this.lowerRangeLabel02_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel02_1.Location = new System.Drawing.Point(3, 30);
            this.lowerRangeLabel02_1.Name = "lowerRangeLabel02_1";
            this.lowerRangeLabel02_1.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel02_1.TabIndex = 201;
            this.lowerRangeLabel02_1.Text = " ～ ";
            this.lowerRangeLabel02_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel02_2
            // 
            this.lowerRangeLabel02_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel02_2.Location = new System.Drawing.Point(3, 70);
            this.lowerRangeLabel02_2.Name = "lowerRangeLabel02_2";
            this.lowerRangeLabel02_2.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel02_2.TabIndex = 202;
            this.lowerRangeLabel02_2.Text = " ～ ";
            this.lowerRangeLabel02_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerColPanel10
            // 
            this.lowerColPanel10.Controls.Add(this.lowerIdxTxt10);
            this.lowerColPanel10.Controls.Add(this.lowerSubIdxTxt10);
            this.lowerColPanel10.Controls.Add(this.lowerNoLabel10);
            this.lowerColPanel10.Controls.Add(this.lowerRangeLabel10_1);
            this.lowerColPanel10.Controls.Add(this.lowerRangeLabel10_2);
            this.lowerColPanel10.Location = new System.Drawing.Point(459, 9);
            this.lowerColPanel10.Name = "lowerColPanel10";
            this.lowerColPanel10.Size = new System.Drawing.Size(47, 188);
            this.lowerColPanel10.TabIndex = 206;
            // 
            // lowerIdxTxt10
            // 
            this.lowerIdxTxt10.AutoSize = false;
            this.lowerIdxTxt10.DataType = typeof(int);
            this.lowerIdxTxt10.DisplayFormat.CustomFormat = "000";
            this.lowerIdxTxt10.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerIdxTxt10.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt10.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerIdxTxt10.ErrorInfo.ShowErrorMessage = false;
            this.lowerIdxTxt10.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerIdxTxt10.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerIdxTxt10.Location = new System.Drawing.Point(3, 110);
            this.lowerIdxTxt10.MaxLength = 3;
            this.lowerIdxTxt10.Name = "lowerIdxTxt10";
            this.lowerIdxTxt10.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerIdxTxt10.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt10.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerIdxTxt10.PostValidation.AllowDbNull = false;
            this.lowerIdxTxt10.ShortcutsEnabled = false;
            this.lowerIdxTxt10.ShowContextMenu = false;
            this.lowerIdxTxt10.Size = new System.Drawing.Size(40, 38);
            this.lowerIdxTxt10.TabIndex = 0;
            this.lowerIdxTxt10.Tag = "2_7";
            this.lowerIdxTxt10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerIdxTxt10.TrimStart = true;
            this.lowerIdxTxt10.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerIdxTxt10.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // lowerSubIdxTxt10
            // 
            this.lowerSubIdxTxt10.AutoSize = false;
            this.lowerSubIdxTxt10.DataType = typeof(int);
            this.lowerSubIdxTxt10.DisplayFormat.CustomFormat = "#0";
            this.lowerSubIdxTxt10.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerSubIdxTxt10.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt10.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerSubIdxTxt10.ErrorInfo.ShowErrorMessage = false;
            this.lowerSubIdxTxt10.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerSubIdxTxt10.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerSubIdxTxt10.Location = new System.Drawing.Point(3, 148);
            this.lowerSubIdxTxt10.MaxLength = 2;
            this.lowerSubIdxTxt10.Name = "lowerSubIdxTxt10";
            this.lowerSubIdxTxt10.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerSubIdxTxt10.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt10.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerSubIdxTxt10.PostValidation.AllowDbNull = false;
            this.lowerSubIdxTxt10.ShortcutsEnabled = false;
            this.lowerSubIdxTxt10.ShowContextMenu = false;
            this.lowerSubIdxTxt10.Size = new System.Drawing.Size(40, 38);
            this.lowerSubIdxTxt10.TabIndex = 1;
            this.lowerSubIdxTxt10.Tag = "2_7";
            this.lowerSubIdxTxt10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerSubIdxTxt10.TrimStart = true;
            this.lowerSubIdxTxt10.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerSubIdxTxt10.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // lowerNoLabel10
            // 
            this.lowerNoLabel10.Location = new System.Drawing.Point(3, 3);
            this.lowerNoLabel10.Name = "lowerNoLabel10";
            this.lowerNoLabel10.Size = new System.Drawing.Size(40, 27);
            this.lowerNoLabel10.TabIndex = 200;
            this.lowerNoLabel10.Text = "2_7";
            this.lowerNoLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel10_1
            // 
            this.lowerRangeLabel10_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel10_1.Location = new System.Drawing.Point(3, 30);
            this.lowerRangeLabel10_1.Name = "lowerRangeLabel10_1";
            this.lowerRangeLabel10_1.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel10_1.TabIndex = 201;
            this.lowerRangeLabel10_1.Text = " ～ ";
            this.lowerRangeLabel10_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel10_2
            // 
            this.lowerRangeLabel10_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel10_2.Location = new System.Drawing.Point(3, 70);
            this.lowerRangeLabel10_2.Name = "lowerRangeLabel10_2";
            this.lowerRangeLabel10_2.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel10_2.TabIndex = 202;
            this.lowerRangeLabel10_2.Text = " ～ ";
            this.lowerRangeLabel10_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerColPanel03
            // 
            this.lowerColPanel03.Controls.Add(this.lowerIdxTxt03);
            this.lowerColPanel03.Controls.Add(this.lowerSubIdxTxt03);
            this.lowerColPanel03.Controls.Add(this.lowerNoLabel03);
            this.lowerColPanel03.Controls.Add(this.lowerRangeLabel03_1);
            this.lowerColPanel03.Controls.Add(this.lowerRangeLabel03_2);
            this.lowerColPanel03.Location = new System.Drawing.Point(102, 9);
            this.lowerColPanel03.Name = "lowerColPanel03";
            this.lowerColPanel03.Size = new System.Drawing.Size(47, 188);
            this.lowerColPanel03.TabIndex = 206;
            // 
            // lowerIdxTxt03
            // 
            this.lowerIdxTxt03.AutoSize = false;
            this.lowerIdxTxt03.DataType = typeof(int);
            this.lowerIdxTxt03.DisplayFormat.CustomFormat = "000";
            this.lowerIdxTxt03.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerIdxTxt03.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt03.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerIdxTxt03.ErrorInfo.ShowErrorMessage = false;
            this.lowerIdxTxt03.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerIdxTxt03.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerIdxTxt03.Location = new System.Drawing.Point(3, 110);
            this.lowerIdxTxt03.MaxLength = 3;
            this.lowerIdxTxt03.Name = "lowerIdxTxt03";
            this.lowerIdxTxt03.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerIdxTxt03.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt03.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerIdxTxt03.PostValidation.AllowDbNull = false;
            this.lowerIdxTxt03.ShortcutsEnabled = false;
            this.lowerIdxTxt03.ShowContextMenu = false;
            this.lowerIdxTxt03.Size = new System.Drawing.Size(40, 38);
            this.lowerIdxTxt03.TabIndex = 0;
            this.lowerIdxTxt03.Tag = "3_5";
            this.lowerIdxTxt03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerIdxTxt03.TrimStart = true;
            this.lowerIdxTxt03.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerIdxTxt03.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // lowerSubIdxTxt03
            // 
            this.lowerSubIdxTxt03.AutoSize = false;
            this.lowerSubIdxTxt03.DataType = typeof(int);
            this.lowerSubIdxTxt03.DisplayFormat.CustomFormat = "#0";
            this.lowerSubIdxTxt03.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerSubIdxTxt03.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt03.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerSubIdxTxt03.ErrorInfo.ShowErrorMessage = false;
            this.lowerSubIdxTxt03.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerSubIdxTxt03.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerSubIdxTxt03.Location = new System.Drawing.Point(3, 148);
            this.lowerSubIdxTxt03.MaxLength = 2;
            this.lowerSubIdxTxt03.Name = "lowerSubIdxTxt03";
            this.lowerSubIdxTxt03.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerSubIdxTxt03.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt03.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerSubIdxTxt03.PostValidation.AllowDbNull = false;
            this.lowerSubIdxTxt03.ShortcutsEnabled = false;
            this.lowerSubIdxTxt03.ShowContextMenu = false;
            this.lowerSubIdxTxt03.Size = new System.Drawing.Size(40, 38);
            this.lowerSubIdxTxt03.TabIndex = 1;
            this.lowerSubIdxTxt03.Tag = "3_5";
            this.lowerSubIdxTxt03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerSubIdxTxt03.TrimStart = true;
            this.lowerSubIdxTxt03.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerSubIdxTxt03.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // lowerNoLabel03
            // 
            this.lowerNoLabel03.Location = new System.Drawing.Point(3, 3);
            this.lowerNoLabel03.Name = "lowerNoLabel03";
            this.lowerNoLabel03.Size = new System.Drawing.Size(40, 27);
            this.lowerNoLabel03.TabIndex = 200;
            this.lowerNoLabel03.Text = "3_5";
            this.lowerNoLabel03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel03_1
            // 
            this.lowerRangeLabel03_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel03_1.Location = new System.Drawing.Point(3, 30);
            this.lowerRangeLabel03_1.Name = "lowerRangeLabel03_1";
            this.lowerRangeLabel03_1.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel03_1.TabIndex = 201;
            this.lowerRangeLabel03_1.Text = " ～ ";
            this.lowerRangeLabel03_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel03_2
            // 
            this.lowerRangeLabel03_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel03_2.Location = new System.Drawing.Point(3, 70);
            this.lowerRangeLabel03_2.Name = "lowerRangeLabel03_2";
            this.lowerRangeLabel03_2.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel03_2.TabIndex = 202;
            this.lowerRangeLabel03_2.Text = " ～ ";
            this.lowerRangeLabel03_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerColPanel09
            // 
            this.lowerColPanel09.Controls.Add(this.lowerIdxTxt09);
            this.lowerColPanel09.Controls.Add(this.lowerSubIdxTxt09);
            this.lowerColPanel09.Controls.Add(this.lowerNoLabel09);
            this.lowerColPanel09.Controls.Add(this.lowerRangeLabel09_1);
            this.lowerColPanel09.Controls.Add(this.lowerRangeLabel09_2);
            this.lowerColPanel09.Location = new System.Drawing.Point(408, 9);
            this.lowerColPanel09.Name = "lowerColPanel09";
            this.lowerColPanel09.Size = new System.Drawing.Size(47, 188);
            this.lowerColPanel09.TabIndex = 206;
            // 
            // lowerIdxTxt09
            // 
            this.lowerIdxTxt09.AutoSize = false;
            this.lowerIdxTxt09.DataType = typeof(int);
            this.lowerIdxTxt09.DisplayFormat.CustomFormat = "000";
            this.lowerIdxTxt09.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerIdxTxt09.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt09.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerIdxTxt09.ErrorInfo.ShowErrorMessage = false;
            this.lowerIdxTxt09.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerIdxTxt09.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerIdxTxt09.Location = new System.Drawing.Point(3, 110);
            this.lowerIdxTxt09.MaxLength = 3;
            this.lowerIdxTxt09.Name = "lowerIdxTxt09";
            this.lowerIdxTxt09.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerIdxTxt09.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt09.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerIdxTxt09.PostValidation.AllowDbNull = false;
            this.lowerIdxTxt09.ShortcutsEnabled = false;
            this.lowerIdxTxt09.ShowContextMenu = false;
            this.lowerIdxTxt09.Size = new System.Drawing.Size(40, 38);
            this.lowerIdxTxt09.TabIndex = 0;
            this.lowerIdxTxt09.Tag = "2_6";
            this.lowerIdxTxt09.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerIdxTxt09.TrimStart = true;
            this.lowerIdxTxt09.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerIdxTxt09.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // lowerSubIdxTxt09
            // 
            this.lowerSubIdxTxt09.AutoSize = false;
            this.lowerSubIdxTxt09.DataType = typeof(int);
            this.lowerSubIdxTxt09.DisplayFormat.CustomFormat = "#0";
            this.lowerSubIdxTxt09.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerSubIdxTxt09.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt09.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerSubIdxTxt09.ErrorInfo.ShowErrorMessage = false;
            this.lowerSubIdxTxt09.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerSubIdxTxt09.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerSubIdxTxt09.Location = new System.Drawing.Point(3, 148);
            this.lowerSubIdxTxt09.MaxLength = 2;
            this.lowerSubIdxTxt09.Name = "lowerSubIdxTxt09";
            this.lowerSubIdxTxt09.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerSubIdxTxt09.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt09.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerSubIdxTxt09.PostValidation.AllowDbNull = false;
            this.lowerSubIdxTxt09.ShortcutsEnabled = false;
            this.lowerSubIdxTxt09.ShowContextMenu = false;
            this.lowerSubIdxTxt09.Size = new System.Drawing.Size(40, 38);
            this.lowerSubIdxTxt09.TabIndex = 1;
            this.lowerSubIdxTxt09.Tag = "2_6";
            this.lowerSubIdxTxt09.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerSubIdxTxt09.TrimStart = true;
            this.lowerSubIdxTxt09.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerSubIdxTxt09.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // lowerNoLabel09
            // 
            this.lowerNoLabel09.Location = new System.Drawing.Point(3, 3);
            this.lowerNoLabel09.Name = "lowerNoLabel09";
            this.lowerNoLabel09.Size = new System.Drawing.Size(40, 27);
            this.lowerNoLabel09.TabIndex = 200;
            this.lowerNoLabel09.Text = "2_6";
            this.lowerNoLabel09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel09_1
            // 
            this.lowerRangeLabel09_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel09_1.Location = new System.Drawing.Point(3, 30);
            this.lowerRangeLabel09_1.Name = "lowerRangeLabel09_1";
            this.lowerRangeLabel09_1.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel09_1.TabIndex = 201;
            this.lowerRangeLabel09_1.Text = " ～ ";
            this.lowerRangeLabel09_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel09_2
            // 
            this.lowerRangeLabel09_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel09_2.Location = new System.Drawing.Point(3, 70);
            this.lowerRangeLabel09_2.Name = "lowerRangeLabel09_2";
            this.lowerRangeLabel09_2.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel09_2.TabIndex = 202;
            this.lowerRangeLabel09_2.Text = " ～ ";
            this.lowerRangeLabel09_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerColPanel05
            // 
            this.lowerColPanel05.Controls.Add(this.lowerIdxTxt05);
            this.lowerColPanel05.Controls.Add(this.lowerSubIdxTxt05);
            this.lowerColPanel05.Controls.Add(this.lowerNoLabel05);
            this.lowerColPanel05.Controls.Add(this.lowerRangeLabel05_1);
            this.lowerColPanel05.Controls.Add(this.lowerRangeLabel05_2);
            this.lowerColPanel05.Location = new System.Drawing.Point(204, 9);
            this.lowerColPanel05.Name = "lowerColPanel05";
            this.lowerColPanel05.Size = new System.Drawing.Size(47, 188);
            this.lowerColPanel05.TabIndex = 206;
            // 
            // lowerIdxTxt05
            // 
            this.lowerIdxTxt05.AutoSize = false;
            this.lowerIdxTxt05.DataType = typeof(int);
            this.lowerIdxTxt05.DisplayFormat.CustomFormat = "000";
            this.lowerIdxTxt05.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerIdxTxt05.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt05.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerIdxTxt05.ErrorInfo.ShowErrorMessage = false;
            this.lowerIdxTxt05.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerIdxTxt05.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerIdxTxt05.Location = new System.Drawing.Point(3, 110);
            this.lowerIdxTxt05.MaxLength = 3;
            this.lowerIdxTxt05.Name = "lowerIdxTxt05";
            this.lowerIdxTxt05.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerIdxTxt05.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt05.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerIdxTxt05.PostValidation.AllowDbNull = false;
            this.lowerIdxTxt05.ShortcutsEnabled = false;
            this.lowerIdxTxt05.ShowContextMenu = false;
            this.lowerIdxTxt05.Size = new System.Drawing.Size(40, 38);
            this.lowerIdxTxt05.TabIndex = 0;
            this.lowerIdxTxt05.Tag = "4_7";
            this.lowerIdxTxt05.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerIdxTxt05.TrimStart = true;
            this.lowerIdxTxt05.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerIdxTxt05.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // lowerSubIdxTxt05
            // 
            this.lowerSubIdxTxt05.AutoSize = false;
            this.lowerSubIdxTxt05.DataType = typeof(int);
            this.lowerSubIdxTxt05.DisplayFormat.CustomFormat = "#0";
            this.lowerSubIdxTxt05.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerSubIdxTxt05.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt05.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerSubIdxTxt05.ErrorInfo.ShowErrorMessage = false;
            this.lowerSubIdxTxt05.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerSubIdxTxt05.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerSubIdxTxt05.Location = new System.Drawing.Point(3, 148);
            this.lowerSubIdxTxt05.MaxLength = 2;
            this.lowerSubIdxTxt05.Name = "lowerSubIdxTxt05";
            this.lowerSubIdxTxt05.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerSubIdxTxt05.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt05.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerSubIdxTxt05.PostValidation.AllowDbNull = false;
            this.lowerSubIdxTxt05.ShortcutsEnabled = false;
            this.lowerSubIdxTxt05.ShowContextMenu = false;
            this.lowerSubIdxTxt05.Size = new System.Drawing.Size(40, 38);
            this.lowerSubIdxTxt05.TabIndex = 1;
            this.lowerSubIdxTxt05.Tag = "4_7";
            this.lowerSubIdxTxt05.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerSubIdxTxt05.TrimStart = true;
            this.lowerSubIdxTxt05.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerSubIdxTxt05.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // lowerNoLabel05
            // 
            this.lowerNoLabel05.Location = new System.Drawing.Point(3, 3);
            this.lowerNoLabel05.Name = "lowerNoLabel05";
            this.lowerNoLabel05.Size = new System.Drawing.Size(40, 27);
            this.lowerNoLabel05.TabIndex = 200;
            this.lowerNoLabel05.Text = "4_7";
            this.lowerNoLabel05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel05_1
            // 
            this.lowerRangeLabel05_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel05_1.Location = new System.Drawing.Point(3, 30);
            this.lowerRangeLabel05_1.Name = "lowerRangeLabel05_1";
            this.lowerRangeLabel05_1.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel05_1.TabIndex = 201;
            this.lowerRangeLabel05_1.Text = " ～ ";
            this.lowerRangeLabel05_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel05_2
            // 
            this.lowerRangeLabel05_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel05_2.Location = new System.Drawing.Point(3, 70);
            this.lowerRangeLabel05_2.Name = "lowerRangeLabel05_2";
            this.lowerRangeLabel05_2.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel05_2.TabIndex = 202;
            this.lowerRangeLabel05_2.Text = " ～ ";
            this.lowerRangeLabel05_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerColPanel08
            // 
            this.lowerColPanel08.Controls.Add(this.lowerIdxTxt08);
            this.lowerColPanel08.Controls.Add(this.lowerSubIdxTxt08);
            this.lowerColPanel08.Controls.Add(this.lowerNoLabel08);
            this.lowerColPanel08.Controls.Add(this.lowerRangeLabel08_1);
            this.lowerColPanel08.Controls.Add(this.lowerRangeLabel08_2);
            this.lowerColPanel08.Location = new System.Drawing.Point(357, 9);
            this.lowerColPanel08.Name = "lowerColPanel08";
            this.lowerColPanel08.Size = new System.Drawing.Size(47, 188);
            this.lowerColPanel08.TabIndex = 206;
            // 
            // lowerIdxTxt08
            // 
            this.lowerIdxTxt08.AutoSize = false;
            this.lowerIdxTxt08.DataType = typeof(int);
            this.lowerIdxTxt08.DisplayFormat.CustomFormat = "000";
            this.lowerIdxTxt08.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerIdxTxt08.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt08.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerIdxTxt08.ErrorInfo.ShowErrorMessage = false;
            this.lowerIdxTxt08.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerIdxTxt08.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerIdxTxt08.Location = new System.Drawing.Point(3, 110);
            this.lowerIdxTxt08.MaxLength = 3;
            this.lowerIdxTxt08.Name = "lowerIdxTxt08";
            this.lowerIdxTxt08.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerIdxTxt08.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt08.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerIdxTxt08.PostValidation.AllowDbNull = false;
            this.lowerIdxTxt08.ShortcutsEnabled = false;
            this.lowerIdxTxt08.ShowContextMenu = false;
            this.lowerIdxTxt08.Size = new System.Drawing.Size(40, 38);
            this.lowerIdxTxt08.TabIndex = 0;
            this.lowerIdxTxt08.Tag = "2_5";
            this.lowerIdxTxt08.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerIdxTxt08.TrimStart = true;
            this.lowerIdxTxt08.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerIdxTxt08.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // lowerSubIdxTxt08
            // 
            this.lowerSubIdxTxt08.AutoSize = false;
            this.lowerSubIdxTxt08.DataType = typeof(int);
            this.lowerSubIdxTxt08.DisplayFormat.CustomFormat = "#0";
            this.lowerSubIdxTxt08.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerSubIdxTxt08.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt08.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerSubIdxTxt08.ErrorInfo.ShowErrorMessage = false;
            this.lowerSubIdxTxt08.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerSubIdxTxt08.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerSubIdxTxt08.Location = new System.Drawing.Point(3, 148);
            this.lowerSubIdxTxt08.MaxLength = 2;
            this.lowerSubIdxTxt08.Name = "lowerSubIdxTxt08";
            this.lowerSubIdxTxt08.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerSubIdxTxt08.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt08.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerSubIdxTxt08.PostValidation.AllowDbNull = false;
            this.lowerSubIdxTxt08.ShortcutsEnabled = false;
            this.lowerSubIdxTxt08.ShowContextMenu = false;
            this.lowerSubIdxTxt08.Size = new System.Drawing.Size(40, 38);
            this.lowerSubIdxTxt08.TabIndex = 1;
            this.lowerSubIdxTxt08.Tag = "2_5";
            this.lowerSubIdxTxt08.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerSubIdxTxt08.TrimStart = true;
            this.lowerSubIdxTxt08.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerSubIdxTxt08.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // lowerNoLabel08
            // 
            this.lowerNoLabel08.Location = new System.Drawing.Point(3, 3);
            this.lowerNoLabel08.Name = "lowerNoLabel08";
            this.lowerNoLabel08.Size = new System.Drawing.Size(40, 27);
            this.lowerNoLabel08.TabIndex = 200;
            this.lowerNoLabel08.Text = "2_5";
            this.lowerNoLabel08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel08_1
            // 
            this.lowerRangeLabel08_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel08_1.Location = new System.Drawing.Point(3, 30);
            this.lowerRangeLabel08_1.Name = "lowerRangeLabel08_1";
            this.lowerRangeLabel08_1.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel08_1.TabIndex = 201;
            this.lowerRangeLabel08_1.Text = " ～ ";
            this.lowerRangeLabel08_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel08_2
            // 
            this.lowerRangeLabel08_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel08_2.Location = new System.Drawing.Point(3, 70);
            this.lowerRangeLabel08_2.Name = "lowerRangeLabel08_2";
            this.lowerRangeLabel08_2.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel08_2.TabIndex = 202;
            this.lowerRangeLabel08_2.Text = " ～ ";
            this.lowerRangeLabel08_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerColPanel06
            // 
            this.lowerColPanel06.Controls.Add(this.lowerIdxTxt06);
            this.lowerColPanel06.Controls.Add(this.lowerSubIdxTxt06);
            this.lowerColPanel06.Controls.Add(this.lowerNoLabel06);
            this.lowerColPanel06.Controls.Add(this.lowerRangeLabel06_1);
            this.lowerColPanel06.Controls.Add(this.lowerRangeLabel06_2);
            this.lowerColPanel06.Location = new System.Drawing.Point(255, 9);
            this.lowerColPanel06.Name = "lowerColPanel06";
            this.lowerColPanel06.Size = new System.Drawing.Size(47, 188);
            this.lowerColPanel06.TabIndex = 211;
            // 
            // lowerIdxTxt06
            // 
            this.lowerIdxTxt06.AutoSize = false;
            this.lowerIdxTxt06.DataType = typeof(int);
            this.lowerIdxTxt06.DisplayFormat.CustomFormat = "000";
            this.lowerIdxTxt06.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerIdxTxt06.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt06.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerIdxTxt06.ErrorInfo.ShowErrorMessage = false;
            this.lowerIdxTxt06.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerIdxTxt06.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerIdxTxt06.Location = new System.Drawing.Point(3, 110);
            this.lowerIdxTxt06.MaxLength = 3;
            this.lowerIdxTxt06.Name = "lowerIdxTxt06";
            this.lowerIdxTxt06.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerIdxTxt06.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt06.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerIdxTxt06.PostValidation.AllowDbNull = false;
            this.lowerIdxTxt06.ShortcutsEnabled = false;
            this.lowerIdxTxt06.ShowContextMenu = false;
            this.lowerIdxTxt06.Size = new System.Drawing.Size(40, 38);
            this.lowerIdxTxt06.TabIndex = 0;
            this.lowerIdxTxt06.Tag = "6_5";
            this.lowerIdxTxt06.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerIdxTxt06.TrimStart = true;
            this.lowerIdxTxt06.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerIdxTxt06.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // lowerSubIdxTxt06
            // 
            this.lowerSubIdxTxt06.AutoSize = false;
            this.lowerSubIdxTxt06.DataType = typeof(int);
            this.lowerSubIdxTxt06.DisplayFormat.CustomFormat = "#0";
            this.lowerSubIdxTxt06.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerSubIdxTxt06.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt06.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerSubIdxTxt06.ErrorInfo.ShowErrorMessage = false;
            this.lowerSubIdxTxt06.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerSubIdxTxt06.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerSubIdxTxt06.Location = new System.Drawing.Point(3, 148);
            this.lowerSubIdxTxt06.MaxLength = 2;
            this.lowerSubIdxTxt06.Name = "lowerSubIdxTxt06";
            this.lowerSubIdxTxt06.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerSubIdxTxt06.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt06.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerSubIdxTxt06.PostValidation.AllowDbNull = false;
            this.lowerSubIdxTxt06.ShortcutsEnabled = false;
            this.lowerSubIdxTxt06.ShowContextMenu = false;
            this.lowerSubIdxTxt06.Size = new System.Drawing.Size(40, 38);
            this.lowerSubIdxTxt06.TabIndex = 1;
            this.lowerSubIdxTxt06.Tag = "6_5";
            this.lowerSubIdxTxt06.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerSubIdxTxt06.TrimStart = true;
            this.lowerSubIdxTxt06.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerSubIdxTxt06.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // lowerNoLabel06
            // 
            this.lowerNoLabel06.Location = new System.Drawing.Point(3, 3);
            this.lowerNoLabel06.Name = "lowerNoLabel06";
            this.lowerNoLabel06.Size = new System.Drawing.Size(40, 27);
            this.lowerNoLabel06.TabIndex = 200;
            this.lowerNoLabel06.Text = "6_5";
            this.lowerNoLabel06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel06_1
            // 
            this.lowerRangeLabel06_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel06_1.Location = new System.Drawing.Point(3, 30);
            this.lowerRangeLabel06_1.Name = "lowerRangeLabel06_1";
            this.lowerRangeLabel06_1.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel06_1.TabIndex = 201;
            this.lowerRangeLabel06_1.Text = " ～ ";
            this.lowerRangeLabel06_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel06_2
            // 
            this.lowerRangeLabel06_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel06_2.Location = new System.Drawing.Point(3, 70);
            this.lowerRangeLabel06_2.Name = "lowerRangeLabel06_2";
            this.lowerRangeLabel06_2.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel06_2.TabIndex = 202;
            this.lowerRangeLabel06_2.Text = " ～ ";
            this.lowerRangeLabel06_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerColPanel07
            // 
            this.lowerColPanel07.Controls.Add(this.lowerIdxTxt07);
            this.lowerColPanel07.Controls.Add(this.lowerSubIdxTxt07);
            this.lowerColPanel07.Controls.Add(this.lowerNoLabel07);
            this.lowerColPanel07.Controls.Add(this.lowerRangeLabel07_1);
            this.lowerColPanel07.Controls.Add(this.lowerRangeLabel07_2);
            this.lowerColPanel07.Location = new System.Drawing.Point(306, 9);
            this.lowerColPanel07.Name = "lowerColPanel07";
            this.lowerColPanel07.Size = new System.Drawing.Size(47, 188);
            this.lowerColPanel07.TabIndex = 212;
            // 
            // lowerIdxTxt07
            // 
            this.lowerIdxTxt07.AutoSize = false;
            this.lowerIdxTxt07.DataType = typeof(int);
            this.lowerIdxTxt07.DisplayFormat.CustomFormat = "000";
            this.lowerIdxTxt07.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerIdxTxt07.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt07.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerIdxTxt07.ErrorInfo.ShowErrorMessage = false;
            this.lowerIdxTxt07.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerIdxTxt07.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerIdxTxt07.Location = new System.Drawing.Point(3, 110);
            this.lowerIdxTxt07.MaxLength = 3;
            this.lowerIdxTxt07.Name = "lowerIdxTxt07";
            this.lowerIdxTxt07.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerIdxTxt07.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerIdxTxt07.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerIdxTxt07.PostValidation.AllowDbNull = false;
            this.lowerIdxTxt07.ShortcutsEnabled = false;
            this.lowerIdxTxt07.ShowContextMenu = false;
            this.lowerIdxTxt07.Size = new System.Drawing.Size(40, 38);
            this.lowerIdxTxt07.TabIndex = 0;
            this.lowerIdxTxt07.Tag = "2_4";
            this.lowerIdxTxt07.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerIdxTxt07.TrimStart = true;
            this.lowerIdxTxt07.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerIdxTxt07.Click += new System.EventHandler(this.LeftIdxTxtClick);
            // 
            // lowerSubIdxTxt07
            // 
            this.lowerSubIdxTxt07.AutoSize = false;
            this.lowerSubIdxTxt07.DataType = typeof(int);
            this.lowerSubIdxTxt07.DisplayFormat.CustomFormat = "#0";
            this.lowerSubIdxTxt07.DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            this.lowerSubIdxTxt07.DisplayFormat.Inherit = FormatInfoInheritFlags.NullText | FormatInfoInheritFlags.EmptyAsNull | FormatInfoInheritFlags.TrimStart | FormatInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt07.ErrorInfo.ErrorAction = ErrorActionEnum.SetValueOnError;
            this.lowerSubIdxTxt07.ErrorInfo.ShowErrorMessage = false;
            this.lowerSubIdxTxt07.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lowerSubIdxTxt07.InitialSelection = InitialSelectionEnum.CaretAtStart;
            this.lowerSubIdxTxt07.Location = new System.Drawing.Point(3, 148);
            this.lowerSubIdxTxt07.MaxLength = 2;
            this.lowerSubIdxTxt07.Name = "lowerSubIdxTxt07";
            this.lowerSubIdxTxt07.ParseInfo.FormatType = FormatTypeEnum.Integer;
            this.lowerSubIdxTxt07.ParseInfo.Inherit = ParseInfoInheritFlags.CustomFormat | ParseInfoInheritFlags.CaseSensitive | ParseInfoInheritFlags.NullText | ParseInfoInheritFlags.EmptyAsNull | ParseInfoInheritFlags.DateTimeStyle | ParseInfoInheritFlags.TrimStart | ParseInfoInheritFlags.TrimEnd;
            this.lowerSubIdxTxt07.ParseInfo.NumberStyle = NumberStyleFlags.AllowLeadingSign | NumberStyleFlags.AllowLeadingWhite | NumberStyleFlags.AllowTrailingWhite;
            this.lowerSubIdxTxt07.PostValidation.AllowDbNull = false;
            this.lowerSubIdxTxt07.ShortcutsEnabled = false;
            this.lowerSubIdxTxt07.ShowContextMenu = false;
            this.lowerSubIdxTxt07.Size = new System.Drawing.Size(40, 38);
            this.lowerSubIdxTxt07.TabIndex = 1;
            this.lowerSubIdxTxt07.Tag = "2_4";
            this.lowerSubIdxTxt07.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lowerSubIdxTxt07.TrimStart = true;
            this.lowerSubIdxTxt07.VerticalAlign = VerticalAlignEnum.Middle;
            this.lowerSubIdxTxt07.Click += new System.EventHandler(this.LeftIdxTxtClick_SameHundred);
            // 
            // lowerNoLabel07
            // 
            this.lowerNoLabel07.Location = new System.Drawing.Point(3, 3);
            this.lowerNoLabel07.Name = "lowerNoLabel07";
            this.lowerNoLabel07.Size = new System.Drawing.Size(40, 27);
            this.lowerNoLabel07.TabIndex = 200;
            this.lowerNoLabel07.Text = "2_4";
            this.lowerNoLabel07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel07_1
            // 
            this.lowerRangeLabel07_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel07_1.Location = new System.Drawing.Point(3, 30);
            this.lowerRangeLabel07_1.Name = "lowerRangeLabel07_1";
            this.lowerRangeLabel07_1.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel07_1.TabIndex = 201;
            this.lowerRangeLabel07_1.Text = " ～ ";
            this.lowerRangeLabel07_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lowerRangeLabel07_2
            // 
            this.lowerRangeLabel07_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerRangeLabel07_2.Location = new System.Drawing.Point(3, 70);
            this.lowerRangeLabel07_2.Name = "lowerRangeLabel07_2";
            this.lowerRangeLabel07_2.Size = new System.Drawing.Size(41, 40);
            this.lowerRangeLabel07_2.TabIndex = 202;
            this.lowerRangeLabel07_2.Text = " ～ ";
            this.lowerRangeLabel07_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // useConfigPortCombo2_R
            // 
            this.useConfigPortCombo2_R.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.useConfigPortCombo2_R.FormattingEnabled = true;
            this.useConfigPortCombo2_R.Location = new System.Drawing.Point(836, 168);
            this.useConfigPortCombo2_R.Name = "useConfigPortCombo2_R";
            this.useConfigPortCombo2_R.Size = new System.Drawing.Size(95, 24);
            this.useConfigPortCombo2_R.TabIndex = 1;
            this.useConfigPortCombo2_R.SelectedIndexChanged += new System.EventHandler(this.UseConfigPortCombo_CNSB_SelectedIndexChanged);
            // 
            // lowerRowLabel1
            // 
            this.lowerRowLabel1.Location = new System.Drawing.Point(7, 15);
            this.lowerRowLabel1.Name = "lowerRowLabel1";
            this.lowerRowLabel1.Size = new System.Drawing.Size(209, 27);
            this.lowerRowLabel1.TabIndex = 199;
            this.lowerRowLabel1.Text = "接点出力確認(LEFT)";
            this.lowerRowLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // useConfigPortCombo2_L
            // 
            this.useConfigPortCombo2_L.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.useConfigPortCombo2_L.FormattingEnabled = true;
            this.useConfigPortCombo2_L.Location = new System.Drawing.Point(836, 130);
            this.useConfigPortCombo2_L.Name = "useConfigPortCombo2_L";
            this.useConfigPortCombo2_L.Size = new System.Drawing.Size(95, 24);
            this.useConfigPortCombo2_L.TabIndex = 0;
            this.useConfigPortCombo2_L.SelectedIndexChanged += new System.EventHandler(this.UseConfigPortCombo_CNSA_SelectedIndexChanged);
            // 
            // lowerRowLabel2
            // 
            this.lowerRowLabel2.Location = new System.Drawing.Point(7, 49);
            this.lowerRowLabel2.Name = "lowerRowLabel2";
            this.lowerRowLabel2.Size = new System.Drawing.Size(209, 27);
            this.lowerRowLabel2.TabIndex = 206;
            this.lowerRowLabel2.Text = "接点出力確認(RIGHT)";
            this.lowerRowLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lowerRowLabel3
            // 
            this.lowerRowLabel3.Location = new System.Drawing.Point(7, 89);
            this.lowerRowLabel3.Name = "lowerRowLabel3";
            this.lowerRowLabel3.Size = new System.Drawing.Size(209, 27);
            this.lowerRowLabel3.TabIndex = 207;
            this.lowerRowLabel3.Text = "室外機ポート名(LEFT)";
            this.lowerRowLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lowerRowLabel5
            // 
            this.lowerRowLabel5.Location = new System.Drawing.Point(7, 168);
            this.lowerRowLabel5.Name = "lowerRowLabel5";
            this.lowerRowLabel5.Size = new System.Drawing.Size(209, 27);
            this.lowerRowLabel5.TabIndex = 209;
            this.lowerRowLabel5.Text = "使用ポート数(LEFT)";
            this.lowerRowLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lowerRowLabel4
            // 
            this.lowerRowLabel4.Location = new System.Drawing.Point(7, 128);
            this.lowerRowLabel4.Name = "lowerRowLabel4";
            this.lowerRowLabel4.Size = new System.Drawing.Size(209, 27);
            this.lowerRowLabel4.TabIndex = 208;
            this.lowerRowLabel4.Text = "構造番号[使用ポート数](RIGHT)";
            this.lowerRowLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // helpLabel_Line3
            // 
            this.helpLabel_Line3.BackColor = System.Drawing.SystemColors.Window;
            this.helpLabel_Line3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.helpLabel_Line3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.helpLabel_Line3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.helpLabel_Line3.ImeMode = ImeMode.NoControl;
            this.helpLabel_Line3.Location = new System.Drawing.Point(513, 37);
            this.helpLabel_Line3.Name = "helpLabel_Line3";
            this.helpLabel_Line3.Size = new System.Drawing.Size(117, 30);
            this.helpLabel_Line3.TabIndex = 163;
            this.helpLabel_Line3.Text = "接点出力値";
            this.helpLabel_Line3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // helpLabel_Line2
            // 
            this.helpLabel_Line2.BackColor = System.Drawing.SystemColors.Window;
            this.helpLabel_Line2.BackColor2 = System.Drawing.SystemColors.Window;
            this.helpLabel_Line2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.helpLabel_Line2.ImeMode = ImeMode.NoControl;
            this.helpLabel_Line2.Location = new System.Drawing.Point(630, 37);
            this.helpLabel_Line2.Name = "helpLabel_Line2";
            this.helpLabel_Line2.Size = new System.Drawing.Size(70, 30);
            this.helpLabel_Line2.TabIndex = 162;
            this.helpLabel_Line2.Text = "検査";
            this.helpLabel_Line2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // helpLabel_Line25
            // 
            this.helpLabel_Line25.BackColor = System.Drawing.SystemColors.Window;
            this.helpLabel_Line25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.helpLabel_Line25.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.helpLabel_Line25.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.helpLabel_Line25.ImeMode = ImeMode.NoControl;
            this.helpLabel_Line25.Location = new System.Drawing.Point(354, 37);
            this.helpLabel_Line25.Name = "helpLabel_Line25";
            this.helpLabel_Line25.Size = new System.Drawing.Size(80, 30);
            this.helpLabel_Line25.TabIndex = 161;
            this.helpLabel_Line25.Text = "5サイクル目";
            this.helpLabel_Line25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // helpLabel_Line1
            // 
            this.helpLabel_Line1.BackColor = System.Drawing.SystemColors.Window;
            this.helpLabel_Line1.BackColor2 = System.Drawing.SystemColors.Window;
            this.helpLabel_Line1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.helpLabel_Line1.ImeMode = ImeMode.NoControl;
            this.helpLabel_Line1.Location = new System.Drawing.Point(434, 37);
            this.helpLabel_Line1.Name = "helpLabel_Line1";
            this.helpLabel_Line1.Size = new System.Drawing.Size(70, 30);
            this.helpLabel_Line1.TabIndex = 160;
            this.helpLabel_Line1.Text = "変更後";
            this.helpLabel_Line1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // helpLabel_Line27
            // 
            this.helpLabel_Line27.BackColor = System.Drawing.SystemColors.Window;
            this.helpLabel_Line27.BackColor2 = System.Drawing.SystemColors.Window;
            this.helpLabel_Line27.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.helpLabel_Line27.ImeMode = ImeMode.NoControl;
            this.helpLabel_Line27.Location = new System.Drawing.Point(122, 37);
            this.helpLabel_Line27.Name = "helpLabel_Line27";
            this.helpLabel_Line27.Size = new System.Drawing.Size(70, 30);
            this.helpLabel_Line27.TabIndex = 158;
            this.helpLabel_Line27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Line27
            // 
            this.label_Line27.BackColor = System.Drawing.SystemColors.Window;
            this.label_Line27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.label_Line27.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Line27.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label_Line27.ImeMode = ImeMode.NoControl;
            this.label_Line27.Location = new System.Drawing.Point(42, 37);
            this.label_Line27.Name = "label_Line27";
            this.label_Line27.Size = new System.Drawing.Size(80, 30);
            this.label_Line27.TabIndex = 159;
            this.label_Line27.Text = "1サイクル目";
            this.label_Line27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Line25
            // 
            this.label_Line25.BackColor = System.Drawing.SystemColors.Window;
            this.label_Line25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.label_Line25.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Line25.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label_Line25.ImeMode = ImeMode.NoControl;
            this.label_Line25.Location = new System.Drawing.Point(198, 37);
            this.label_Line25.Name = "label_Line25";
            this.label_Line25.Size = new System.Drawing.Size(80, 30);
            this.label_Line25.TabIndex = 157;
            this.label_Line25.Text = "3サイクル目";
            this.label_Line25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Line3
            // 
            this.label_Line3.BackColor = System.Drawing.SystemColors.Window;
            this.label_Line3.BackColor2 = System.Drawing.SystemColors.Window;
            this.label_Line3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.label_Line3.ImeMode = ImeMode.NoControl;
            this.label_Line3.Location = new System.Drawing.Point(278, 37);
            this.label_Line3.Name = "label_Line3";
            this.label_Line3.Size = new System.Drawing.Size(70, 30);
            this.label_Line3.TabIndex = 156;
            this.label_Line3.Text = "検査";
            this.label_Line3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OldCdContactAssignmentSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 756);
            this.ControlBox = false;
            this.Controls.Add(this.lowerBlockPanel);
            this.Controls.Add(this.upperBlockPanel);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.noteGroupBox);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.helpLabel_Line3);
            this.Controls.Add(this.helpLabel_Line2);
            this.Controls.Add(this.helpLabel_Line25);
            this.Controls.Add(this.helpLabel_Line1);
            this.Controls.Add(this.helpLabel_Line27);
            this.Controls.Add(this.label_Line27);
            this.Controls.Add(this.label_Line25);
            this.Controls.Add(this.label_Line3);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OldCdContactAssignmentSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "旧室内CD接点アサイン設定検査";
            this.Load += new System.EventHandler(this.OldCdContactAssignmentSettingForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.noteGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt01)).EndInit();
            this.upperColPanel01.ResumeLayout(false);
            this.upperColPanel02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt02)).EndInit();
            this.upperColPanel03.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt03)).EndInit();
            this.upperColPanel04.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt04)).EndInit();
            this.upperColPanel05.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt05)).EndInit();
            this.upperColPanel06.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt06)).EndInit();
            this.upperColPanel07.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt07)).EndInit();
            this.upperColPanel08.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt08)).EndInit();
            this.upperColPanel09.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt09)).EndInit();
            this.upperColPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt10)).EndInit();
            this.upperColPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt11)).EndInit();
            this.upperColPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upperIdxTxt12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperSubIdxTxt12)).EndInit();
            this.upperColumnPanel.ResumeLayout(false);
            this.upperBlockPanel.ResumeLayout(false);
            this.lowerBlockPanel.ResumeLayout(false);
            this.lowerColumnPanel.ResumeLayout(false);
            this.lowerColPanel04.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt04)).EndInit();
            this.lowerColPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt12)).EndInit();
            this.lowerColPanel01.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt01)).EndInit();
            this.lowerColPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt11)).EndInit();
            this.lowerColPanel02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt02)).EndInit();
            this.lowerColPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt10)).EndInit();
            this.lowerColPanel03.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt03)).EndInit();
            this.lowerColPanel09.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt09)).EndInit();
            this.lowerColPanel05.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt05)).EndInit();
            this.lowerColPanel08.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt08)).EndInit();
            this.lowerColPanel06.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt06)).EndInit();
            this.lowerColPanel07.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lowerIdxTxt07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerSubIdxTxt07)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
