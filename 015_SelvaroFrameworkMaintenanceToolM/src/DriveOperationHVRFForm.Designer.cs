using System.ComponentModel;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class DriveOperationHVRFForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveOperationHVRFForm));
            this.btnChgMId = new System.Windows.Forms.Button();
            this.gbxSv = new System.Windows.Forms.GroupBox();
            this.stbSve = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.stbSvc = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.stbSvg = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.nudSve = new System.Windows.Forms.NumericUpDown();
            this.stbSvb = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.nudSvc = new System.Windows.Forms.NumericUpDown();
            this.lblSve = new System.Windows.Forms.Label();
            this.stbSvf = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.nudSvg = new System.Windows.Forms.NumericUpDown();
            this.stbSvLevelf = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.lblSvc = new System.Windows.Forms.Label();
            this.stbSvd = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.nudSvb = new System.Windows.Forms.NumericUpDown();
            this.stbSvLeveld = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.lblSvg = new System.Windows.Forms.Label();
            this.stbSvh = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.nudSvf = new System.Windows.Forms.NumericUpDown();
            this.stbSvLevelh = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.lblSvb = new System.Windows.Forms.Label();
            this.stbSvLevelb = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.nudSvd = new System.Windows.Forms.NumericUpDown();
            this.stbSvLevelc = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.lblSvf = new System.Windows.Forms.Label();
            this.nudSvh = new System.Windows.Forms.NumericUpDown();
            this.stbSvLevelg = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.lblSvd = new System.Windows.Forms.Label();
            this.nudSva = new System.Windows.Forms.NumericUpDown();
            this.stbSvLevele = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.lblSvh = new System.Windows.Forms.Label();
            this.lblSva = new System.Windows.Forms.Label();
            this.stbSva = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.stbSvLevela = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.btnSetAllMvOpen = new System.Windows.Forms.Button();
            this.btnSendSvSetting = new System.Windows.Forms.Button();
            this.btnGetMvSetting = new System.Windows.Forms.Button();
            this.lblSvMv = new System.Windows.Forms.Label();
            this.lblSvCol2 = new System.Windows.Forms.Label();
            this.lblSvCol3 = new System.Windows.Forms.Label();
            this.lblSvCol1 = new System.Windows.Forms.Label();
            this.gbxLev = new System.Windows.Forms.GroupBox();
            this.btnSetAllRelease = new System.Windows.Forms.Button();
            this.btnSetLev1 = new System.Windows.Forms.Button();
            this.pnlLev2 = new System.Windows.Forms.Panel();
            this.stbLev2Open = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.lblLev2Level = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.btnLev2Big = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.btnLev2Small = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.btnLev2Never = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.btnLev2Always = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.lblLev2Label = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.btnGetLev = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.stbLev3Open = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.lblLev3Level = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.btnLev3Big = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.btnLev3Small = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.btnLev3Never = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.btnLev3Always = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.lblLev3Label = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.pnlLev1 = new System.Windows.Forms.Panel();
            this.stbLev1Open = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.StateButton();
            this.lblLev1Level = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.btnLev1Big = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.btnLev1Small = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.btnLev1Never = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.btnLev1Always = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.AutoRepeatButton();
            this.lblLev1Label = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.btnReturn = new System.Windows.Forms.Button();
            this.lblCol1 = new System.Windows.Forms.Label();
            this.lbl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.lblSvName1 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.lblLev = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.lblSvParam = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.gbxSv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSvc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSvg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSvb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSvf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSvd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSvh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSva)).BeginInit();
            this.gbxLev.SuspendLayout();
            this.pnlLev2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlLev1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnChgMId
            // 
            resources.ApplyResources(this.btnChgMId, "btnChgMId");
            this.btnChgMId.Name = "btnChgMId";
            this.btnChgMId.UseVisualStyleBackColor = true;
            this.btnChgMId.Click += new System.EventHandler(this.OnClickBtnChangeAdr);
            // 
            // gbxSv
            // 
            this.gbxSv.Controls.Add(this.stbSve);
            this.gbxSv.Controls.Add(this.stbSvc);
            this.gbxSv.Controls.Add(this.stbSvg);
            this.gbxSv.Controls.Add(this.nudSve);
            this.gbxSv.Controls.Add(this.stbSvb);
            this.gbxSv.Controls.Add(this.nudSvc);
            this.gbxSv.Controls.Add(this.lblSve);
            this.gbxSv.Controls.Add(this.stbSvf);
            this.gbxSv.Controls.Add(this.nudSvg);
            this.gbxSv.Controls.Add(this.stbSvLevelf);
            this.gbxSv.Controls.Add(this.lblSvc);
            this.gbxSv.Controls.Add(this.stbSvd);
            this.gbxSv.Controls.Add(this.nudSvb);
            this.gbxSv.Controls.Add(this.stbSvLeveld);
            this.gbxSv.Controls.Add(this.lblSvg);
            this.gbxSv.Controls.Add(this.stbSvh);
            this.gbxSv.Controls.Add(this.nudSvf);
            this.gbxSv.Controls.Add(this.stbSvLevelh);
            this.gbxSv.Controls.Add(this.lblSvb);
            this.gbxSv.Controls.Add(this.stbSvLevelb);
            this.gbxSv.Controls.Add(this.nudSvd);
            this.gbxSv.Controls.Add(this.stbSvLevelc);
            this.gbxSv.Controls.Add(this.lblSvf);
            this.gbxSv.Controls.Add(this.nudSvh);
            this.gbxSv.Controls.Add(this.stbSvLevelg);
            this.gbxSv.Controls.Add(this.lblSvd);
            this.gbxSv.Controls.Add(this.nudSva);
            this.gbxSv.Controls.Add(this.stbSvLevele);
            this.gbxSv.Controls.Add(this.lblSvh);
            this.gbxSv.Controls.Add(this.lblSva);
            this.gbxSv.Controls.Add(this.stbSva);
            this.gbxSv.Controls.Add(this.stbSvLevela);
            this.gbxSv.Controls.Add(this.btnSetAllMvOpen);
            this.gbxSv.Controls.Add(this.btnSendSvSetting);
            this.gbxSv.Controls.Add(this.btnGetMvSetting);
            this.gbxSv.Controls.Add(this.lblSvMv);
            this.gbxSv.Controls.Add(this.lblSvCol2);
            this.gbxSv.Controls.Add(this.lblSvCol3);
            this.gbxSv.Controls.Add(this.lblSvCol1);
            resources.ApplyResources(this.gbxSv, "gbxSv");
            this.gbxSv.Name = "gbxSv";
            this.gbxSv.TabStop = false;
            // 
            // stbSve
            // 
            resources.ApplyResources(this.stbSve, "stbSve");
            this.stbSve.Name = "stbSve";
            this.stbSve.State = -1;
            this.stbSve.UseVisualStyleBackColor = true;
            // 
            // stbSvc
            // 
            resources.ApplyResources(this.stbSvc, "stbSvc");
            this.stbSvc.Name = "stbSvc";
            this.stbSvc.State = -1;
            this.stbSvc.UseVisualStyleBackColor = true;
            // 
            // stbSvg
            // 
            resources.ApplyResources(this.stbSvg, "stbSvg");
            this.stbSvg.Name = "stbSvg";
            this.stbSvg.State = -1;
            this.stbSvg.UseVisualStyleBackColor = true;
            // 
            // nudSve
            // 
            resources.ApplyResources(this.nudSve, "nudSve");
            this.nudSve.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSve.Name = "nudSve";
            // 
            // stbSvb
            // 
            resources.ApplyResources(this.stbSvb, "stbSvb");
            this.stbSvb.Name = "stbSvb";
            this.stbSvb.State = -1;
            this.stbSvb.UseVisualStyleBackColor = true;
            // 
            // nudSvc
            // 
            resources.ApplyResources(this.nudSvc, "nudSvc");
            this.nudSvc.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSvc.Name = "nudSvc";
            // 
            // lblSve
            // 
            resources.ApplyResources(this.lblSve, "lblSve");
            this.lblSve.Name = "lblSve";
            // 
            // stbSvf
            // 
            resources.ApplyResources(this.stbSvf, "stbSvf");
            this.stbSvf.Name = "stbSvf";
            this.stbSvf.State = -1;
            this.stbSvf.UseVisualStyleBackColor = true;
            // 
            // nudSvg
            // 
            resources.ApplyResources(this.nudSvg, "nudSvg");
            this.nudSvg.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSvg.Name = "nudSvg";
            // 
            // stbSvLevelf
            // 
            resources.ApplyResources(this.stbSvLevelf, "stbSvLevelf");
            this.stbSvLevelf.Name = "stbSvLevelf";
            this.stbSvLevelf.State = -1;
            this.stbSvLevelf.UseVisualStyleBackColor = true;
            // 
            // lblSvc
            // 
            resources.ApplyResources(this.lblSvc, "lblSvc");
            this.lblSvc.Name = "lblSvc";
            // 
            // stbSvd
            // 
            resources.ApplyResources(this.stbSvd, "stbSvd");
            this.stbSvd.Name = "stbSvd";
            this.stbSvd.State = -1;
            this.stbSvd.UseVisualStyleBackColor = true;
            // 
            // nudSvb
            // 
            resources.ApplyResources(this.nudSvb, "nudSvb");
            this.nudSvb.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSvb.Name = "nudSvb";
            // 
            // stbSvLeveld
            // 
            resources.ApplyResources(this.stbSvLeveld, "stbSvLeveld");
            this.stbSvLeveld.Name = "stbSvLeveld";
            this.stbSvLeveld.State = -1;
            this.stbSvLeveld.UseVisualStyleBackColor = true;
            // 
            // lblSvg
            // 
            resources.ApplyResources(this.lblSvg, "lblSvg");
            this.lblSvg.Name = "lblSvg";
            // 
            // stbSvh
            // 
            resources.ApplyResources(this.stbSvh, "stbSvh");
            this.stbSvh.Name = "stbSvh";
            this.stbSvh.State = -1;
            this.stbSvh.UseVisualStyleBackColor = true;
            // 
            // nudSvf
            // 
            resources.ApplyResources(this.nudSvf, "nudSvf");
            this.nudSvf.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSvf.Name = "nudSvf";
            // 
            // stbSvLevelh
            // 
            resources.ApplyResources(this.stbSvLevelh, "stbSvLevelh");
            this.stbSvLevelh.Name = "stbSvLevelh";
            this.stbSvLevelh.State = -1;
            this.stbSvLevelh.UseVisualStyleBackColor = true;
            // 
            // lblSvb
            // 
            resources.ApplyResources(this.lblSvb, "lblSvb");
            this.lblSvb.Name = "lblSvb";
            // 
            // stbSvLevelb
            // 
            resources.ApplyResources(this.stbSvLevelb, "stbSvLevelb");
            this.stbSvLevelb.Name = "stbSvLevelb";
            this.stbSvLevelb.State = -1;
            this.stbSvLevelb.UseVisualStyleBackColor = true;
            // 
            // nudSvd
            // 
            resources.ApplyResources(this.nudSvd, "nudSvd");
            this.nudSvd.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSvd.Name = "nudSvd";
            // 
            // stbSvLevelc
            // 
            resources.ApplyResources(this.stbSvLevelc, "stbSvLevelc");
            this.stbSvLevelc.Name = "stbSvLevelc";
            this.stbSvLevelc.State = -1;
            this.stbSvLevelc.UseVisualStyleBackColor = true;
            // 
            // lblSvf
            // 
            resources.ApplyResources(this.lblSvf, "lblSvf");
            this.lblSvf.Name = "lblSvf";
            // 
            // nudSvh
            // 
            resources.ApplyResources(this.nudSvh, "nudSvh");
            this.nudSvh.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSvh.Name = "nudSvh";
            // 
            // stbSvLevelg
            // 
            resources.ApplyResources(this.stbSvLevelg, "stbSvLevelg");
            this.stbSvLevelg.Name = "stbSvLevelg";
            this.stbSvLevelg.State = -1;
            this.stbSvLevelg.UseVisualStyleBackColor = true;
            // 
            // lblSvd
            // 
            resources.ApplyResources(this.lblSvd, "lblSvd");
            this.lblSvd.Name = "lblSvd";
            // 
            // nudSva
            // 
            resources.ApplyResources(this.nudSva, "nudSva");
            this.nudSva.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSva.Name = "nudSva";
            // 
            // stbSvLevele
            // 
            resources.ApplyResources(this.stbSvLevele, "stbSvLevele");
            this.stbSvLevele.Name = "stbSvLevele";
            this.stbSvLevele.State = -1;
            this.stbSvLevele.UseVisualStyleBackColor = true;
            // 
            // lblSvh
            // 
            resources.ApplyResources(this.lblSvh, "lblSvh");
            this.lblSvh.Name = "lblSvh";
            // 
            // lblSva
            // 
            resources.ApplyResources(this.lblSva, "lblSva");
            this.lblSva.Name = "lblSva";
            // 
            // stbSva
            // 
            resources.ApplyResources(this.stbSva, "stbSva");
            this.stbSva.Name = "stbSva";
            this.stbSva.State = -1;
            this.stbSva.UseVisualStyleBackColor = true;
            // 
            // stbSvLevela
            // 
            resources.ApplyResources(this.stbSvLevela, "stbSvLevela");
            this.stbSvLevela.Name = "stbSvLevela";
            this.stbSvLevela.State = -1;
            this.stbSvLevela.UseVisualStyleBackColor = true;
            // 
            // btnSetAllMvOpen
            // 
            resources.ApplyResources(this.btnSetAllMvOpen, "btnSetAllMvOpen");
            this.btnSetAllMvOpen.Name = "btnSetAllMvOpen";
            this.btnSetAllMvOpen.UseVisualStyleBackColor = true;
            this.btnSetAllMvOpen.Click += new System.EventHandler(this.btnSetAllMvOpen_Click);
            // 
            // btnSendSvSetting
            // 
            resources.ApplyResources(this.btnSendSvSetting, "btnSendSvSetting");
            this.btnSendSvSetting.Name = "btnSendSvSetting";
            this.btnSendSvSetting.UseVisualStyleBackColor = true;
            this.btnSendSvSetting.Click += new System.EventHandler(this.OnClickBtnSetSvSetting);
            // 
            // btnGetMvSetting
            // 
            resources.ApplyResources(this.btnGetMvSetting, "btnGetMvSetting");
            this.btnGetMvSetting.Name = "btnGetMvSetting";
            this.btnGetMvSetting.UseVisualStyleBackColor = true;
            this.btnGetMvSetting.Click += new System.EventHandler(this.OnClickBtnGetSvSetting);
            // 
            // lblSvMv
            // 
            resources.ApplyResources(this.lblSvMv, "lblSvMv");
            this.lblSvMv.Name = "lblSvMv";
            // 
            // lblSvCol2
            // 
            resources.ApplyResources(this.lblSvCol2, "lblSvCol2");
            this.lblSvCol2.Name = "lblSvCol2";
            // 
            // lblSvCol3
            // 
            resources.ApplyResources(this.lblSvCol3, "lblSvCol3");
            this.lblSvCol3.Name = "lblSvCol3";
            // 
            // lblSvCol1
            // 
            resources.ApplyResources(this.lblSvCol1, "lblSvCol1");
            this.lblSvCol1.Name = "lblSvCol1";
            // 
            // gbxLev
            // 
            this.gbxLev.Controls.Add(this.btnSetAllRelease);
            this.gbxLev.Controls.Add(this.btnSetLev1);
            this.gbxLev.Controls.Add(this.pnlLev2);
            this.gbxLev.Controls.Add(this.btnGetLev);
            this.gbxLev.Controls.Add(this.panel1);
            this.gbxLev.Controls.Add(this.pnlLev1);
            resources.ApplyResources(this.gbxLev, "gbxLev");
            this.gbxLev.Name = "gbxLev";
            this.gbxLev.TabStop = false;
            // 
            // btnSetAllRelease
            // 
            resources.ApplyResources(this.btnSetAllRelease, "btnSetAllRelease");
            this.btnSetAllRelease.Name = "btnSetAllRelease";
            this.btnSetAllRelease.UseVisualStyleBackColor = true;
            this.btnSetAllRelease.Click += new System.EventHandler(this.btnSetAllRelease_Click);
            // 
            // btnSetLev1
            // 
            resources.ApplyResources(this.btnSetLev1, "btnSetLev1");
            this.btnSetLev1.Name = "btnSetLev1";
            this.btnSetLev1.UseVisualStyleBackColor = true;
            this.btnSetLev1.Click += new System.EventHandler(this.OnClickBtnSetLev);
            // 
            // pnlLev2
            // 
            this.pnlLev2.Controls.Add(this.stbLev2Open);
            this.pnlLev2.Controls.Add(this.lblLev2Level);
            this.pnlLev2.Controls.Add(this.btnLev2Big);
            this.pnlLev2.Controls.Add(this.btnLev2Small);
            this.pnlLev2.Controls.Add(this.btnLev2Never);
            this.pnlLev2.Controls.Add(this.btnLev2Always);
            this.pnlLev2.Controls.Add(this.lblLev2Label);
            resources.ApplyResources(this.pnlLev2, "pnlLev2");
            this.pnlLev2.Name = "pnlLev2";
            // 
            // stbLev2Open
            // 
            resources.ApplyResources(this.stbLev2Open, "stbLev2Open");
            this.stbLev2Open.Name = "stbLev2Open";
            this.stbLev2Open.State = -1;
            this.stbLev2Open.UseVisualStyleBackColor = true;
            // 
            // lblLev2Level
            // 
            this.lblLev2Level.BackColor = System.Drawing.SystemColors.Window;
            this.lblLev2Level.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblLev2Level.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblLev2Level, "lblLev2Level");
            this.lblLev2Level.Name = "lblLev2Level";
            // 
            // btnLev2Big
            // 
            this.btnLev2Big.Delay = 200;
            resources.ApplyResources(this.btnLev2Big, "btnLev2Big");
            this.btnLev2Big.Interval = 50;
            this.btnLev2Big.Name = "btnLev2Big";
            this.btnLev2Big.Tag = "50";
            this.btnLev2Big.UseVisualStyleBackColor = true;
            this.btnLev2Big.Click += new System.EventHandler(this.btnLev2Big_Click);
            // 
            // btnLev2Small
            // 
            this.btnLev2Small.Delay = 200;
            resources.ApplyResources(this.btnLev2Small, "btnLev2Small");
            this.btnLev2Small.Interval = 50;
            this.btnLev2Small.Name = "btnLev2Small";
            this.btnLev2Small.Tag = "-50";
            this.btnLev2Small.UseVisualStyleBackColor = true;
            this.btnLev2Small.Click += new System.EventHandler(this.btnLev2Big_Click);
            // 
            // btnLev2Never
            // 
            this.btnLev2Never.Delay = 200;
            resources.ApplyResources(this.btnLev2Never, "btnLev2Never");
            this.btnLev2Never.Interval = 50;
            this.btnLev2Never.Name = "btnLev2Never";
            this.btnLev2Never.Tag = "-1000";
            this.btnLev2Never.UseVisualStyleBackColor = true;
            this.btnLev2Never.Click += new System.EventHandler(this.btnLev2Big_Click);
            // 
            // btnLev2Always
            // 
            this.btnLev2Always.Delay = 200;
            resources.ApplyResources(this.btnLev2Always, "btnLev2Always");
            this.btnLev2Always.Interval = 50;
            this.btnLev2Always.Name = "btnLev2Always";
            this.btnLev2Always.Tag = "1000";
            this.btnLev2Always.UseVisualStyleBackColor = true;
            this.btnLev2Always.Click += new System.EventHandler(this.btnLev2Big_Click);
            // 
            // lblLev2Label
            // 
            this.lblLev2Label.BackColor = System.Drawing.SystemColors.Window;
            this.lblLev2Label.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblLev2Label.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblLev2Label, "lblLev2Label");
            this.lblLev2Label.Name = "lblLev2Label";
            // 
            // btnGetLev
            // 
            resources.ApplyResources(this.btnGetLev, "btnGetLev");
            this.btnGetLev.Name = "btnGetLev";
            this.btnGetLev.UseVisualStyleBackColor = true;
            this.btnGetLev.Click += new System.EventHandler(this.OnClickBtnGetLev);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.stbLev3Open);
            this.panel1.Controls.Add(this.lblLev3Level);
            this.panel1.Controls.Add(this.btnLev3Big);
            this.panel1.Controls.Add(this.btnLev3Small);
            this.panel1.Controls.Add(this.btnLev3Never);
            this.panel1.Controls.Add(this.btnLev3Always);
            this.panel1.Controls.Add(this.lblLev3Label);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // stbLev3Open
            // 
            resources.ApplyResources(this.stbLev3Open, "stbLev3Open");
            this.stbLev3Open.Name = "stbLev3Open";
            this.stbLev3Open.State = -1;
            this.stbLev3Open.UseVisualStyleBackColor = true;
            // 
            // lblLev3Level
            // 
            this.lblLev3Level.BackColor = System.Drawing.SystemColors.Window;
            this.lblLev3Level.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblLev3Level.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblLev3Level, "lblLev3Level");
            this.lblLev3Level.Name = "lblLev3Level";
            // 
            // btnLev3Big
            // 
            this.btnLev3Big.Delay = 200;
            resources.ApplyResources(this.btnLev3Big, "btnLev3Big");
            this.btnLev3Big.Interval = 50;
            this.btnLev3Big.Name = "btnLev3Big";
            this.btnLev3Big.Tag = "50";
            this.btnLev3Big.UseVisualStyleBackColor = true;
            this.btnLev3Big.Click += new System.EventHandler(this.btnLev3Big_Click);
            // 
            // btnLev3Small
            // 
            this.btnLev3Small.Delay = 200;
            resources.ApplyResources(this.btnLev3Small, "btnLev3Small");
            this.btnLev3Small.Interval = 50;
            this.btnLev3Small.Name = "btnLev3Small";
            this.btnLev3Small.Tag = "-50";
            this.btnLev3Small.UseVisualStyleBackColor = true;
            this.btnLev3Small.Click += new System.EventHandler(this.btnLev3Big_Click);
            // 
            // btnLev3Never
            // 
            this.btnLev3Never.Delay = 200;
            resources.ApplyResources(this.btnLev3Never, "btnLev3Never");
            this.btnLev3Never.Interval = 50;
            this.btnLev3Never.Name = "btnLev3Never";
            this.btnLev3Never.Tag = "-1000";
            this.btnLev3Never.UseVisualStyleBackColor = true;
            this.btnLev3Never.Click += new System.EventHandler(this.btnLev3Big_Click);
            // 
            // btnLev3Always
            // 
            this.btnLev3Always.Delay = 200;
            resources.ApplyResources(this.btnLev3Always, "btnLev3Always");
            this.btnLev3Always.Interval = 50;
            this.btnLev3Always.Name = "btnLev3Always";
            this.btnLev3Always.Tag = "1000";
            this.btnLev3Always.UseVisualStyleBackColor = true;
            this.btnLev3Always.Click += new System.EventHandler(this.btnLev3Big_Click);
            // 
            // lblLev3Label
            // 
            this.lblLev3Label.BackColor = System.Drawing.SystemColors.Window;
            this.lblLev3Label.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblLev3Label.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblLev3Label, "lblLev3Label");
            this.lblLev3Label.Name = "lblLev3Label";
            // 
            // pnlLev1
            // 
            this.pnlLev1.Controls.Add(this.stbLev1Open);
            this.pnlLev1.Controls.Add(this.lblLev1Level);
            this.pnlLev1.Controls.Add(this.btnLev1Big);
            this.pnlLev1.Controls.Add(this.btnLev1Small);
            this.pnlLev1.Controls.Add(this.btnLev1Never);
            this.pnlLev1.Controls.Add(this.btnLev1Always);
            this.pnlLev1.Controls.Add(this.lblLev1Label);
            resources.ApplyResources(this.pnlLev1, "pnlLev1");
            this.pnlLev1.Name = "pnlLev1";
            // 
            // stbLev1Open
            // 
            resources.ApplyResources(this.stbLev1Open, "stbLev1Open");
            this.stbLev1Open.Name = "stbLev1Open";
            this.stbLev1Open.State = -1;
            this.stbLev1Open.UseVisualStyleBackColor = true;
            // 
            // lblLev1Level
            // 
            this.lblLev1Level.BackColor = System.Drawing.SystemColors.Window;
            this.lblLev1Level.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblLev1Level.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblLev1Level, "lblLev1Level");
            this.lblLev1Level.Name = "lblLev1Level";
            // 
            // btnLev1Big
            // 
            this.btnLev1Big.Delay = 200;
            resources.ApplyResources(this.btnLev1Big, "btnLev1Big");
            this.btnLev1Big.Interval = 50;
            this.btnLev1Big.Name = "btnLev1Big";
            this.btnLev1Big.Tag = "50";
            this.btnLev1Big.UseVisualStyleBackColor = true;
            this.btnLev1Big.Click += new System.EventHandler(this.btnLev1Big_Click);
            // 
            // btnLev1Small
            // 
            this.btnLev1Small.Delay = 200;
            resources.ApplyResources(this.btnLev1Small, "btnLev1Small");
            this.btnLev1Small.Interval = 50;
            this.btnLev1Small.Name = "btnLev1Small";
            this.btnLev1Small.Tag = "-50";
            this.btnLev1Small.UseVisualStyleBackColor = true;
            this.btnLev1Small.Click += new System.EventHandler(this.btnLev1Big_Click);
            // 
            // btnLev1Never
            // 
            this.btnLev1Never.Delay = 200;
            resources.ApplyResources(this.btnLev1Never, "btnLev1Never");
            this.btnLev1Never.Interval = 50;
            this.btnLev1Never.Name = "btnLev1Never";
            this.btnLev1Never.Tag = "-1000";
            this.btnLev1Never.UseVisualStyleBackColor = true;
            this.btnLev1Never.Click += new System.EventHandler(this.btnLev1Big_Click);
            // 
            // btnLev1Always
            // 
            this.btnLev1Always.Delay = 200;
            resources.ApplyResources(this.btnLev1Always, "btnLev1Always");
            this.btnLev1Always.Interval = 50;
            this.btnLev1Always.Name = "btnLev1Always";
            this.btnLev1Always.Tag = "1000";
            this.btnLev1Always.UseVisualStyleBackColor = true;
            this.btnLev1Always.Click += new System.EventHandler(this.btnLev1Big_Click);
            // 
            // lblLev1Label
            // 
            this.lblLev1Label.BackColor = System.Drawing.SystemColors.Window;
            this.lblLev1Label.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblLev1Label.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblLev1Label, "lblLev1Label");
            this.lblLev1Label.Name = "lblLev1Label";
            // 
            // btnReturn
            // 
            resources.ApplyResources(this.btnReturn, "btnReturn");
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // lblCol1
            // 
            resources.ApplyResources(this.lblCol1, "lblCol1");
            this.lblCol1.Name = "lblCol1";
            // 
            // lbl
            // 
            this.lbl.BackColor = System.Drawing.SystemColors.Window;
            this.lbl.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lbl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lbl, "lbl");
            this.lbl.Name = "lbl";
            // 
            // lblSvName1
            // 
            this.lblSvName1.BackColor = System.Drawing.SystemColors.Window;
            this.lblSvName1.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblSvName1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblSvName1, "lblSvName1");
            this.lblSvName1.Name = "lblSvName1";
            // 
            // lblLev
            // 
            this.lblLev.BackColor = System.Drawing.SystemColors.Window;
            this.lblLev.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblLev.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblLev, "lblLev");
            this.lblLev.Name = "lblLev";
            // 
            // lblSvParam
            // 
            this.lblSvParam.BackColor = System.Drawing.SystemColors.Window;
            this.lblSvParam.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblSvParam.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblSvParam, "lblSvParam");
            this.lblSvParam.Name = "lblSvParam";
            // 
            // DriveOperationHVRFForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.lblCol1);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.gbxLev);
            this.Controls.Add(this.gbxSv);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.btnChgMId);
            this.Controls.Add(this.lblSvName1);
            this.Controls.Add(this.lblLev);
            this.Controls.Add(this.lblSvParam);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DriveOperationHVRFForm";
            this.Load += new System.EventHandler(this.DriveOperationHVRFForm_Load);
            this.gbxSv.ResumeLayout(false);
            this.gbxSv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSvc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSvg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSvb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSvf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSvd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSvh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSva)).EndInit();
            this.gbxLev.ResumeLayout(false);
            this.pnlLev2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlLev1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnChgMId;
        private GradientLabel lblSvName1;
        private GradientLabel lblSvParam;
        private System.Windows.Forms.GroupBox gbxSv;
        private System.Windows.Forms.GroupBox gbxLev;
        private System.Windows.Forms.Button btnSendSvSetting;
        private System.Windows.Forms.Button btnSetAllMvOpen;
        private System.Windows.Forms.Button btnGetMvSetting;
        private System.Windows.Forms.Label lblSvMv;
        private System.Windows.Forms.Label lblSvCol2;
        private System.Windows.Forms.Label lblSvCol3;
        private System.Windows.Forms.Label lblSvCol1;
        private System.Windows.Forms.Button btnSetLev1;
        private System.Windows.Forms.Button btnGetLev;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Label lblCol1;
        private GradientLabel lblLev;
        private GradientLabel lbl;
        private StateButton stbSva;
        private StateButton stbSvLevela;
        private System.Windows.Forms.NumericUpDown nudSva;
        private System.Windows.Forms.Label lblSva;
        private StateButton stbSvb;
        private StateButton stbSvLevelb;
        private System.Windows.Forms.NumericUpDown nudSvb;
        private System.Windows.Forms.Label lblSvb;
        private StateButton stbSvc;
        private StateButton stbSvLevelc;
        private System.Windows.Forms.NumericUpDown nudSvc;
        private System.Windows.Forms.Label lblSvc;
        private StateButton stbSvd;
        private StateButton stbSvLeveld;
        private System.Windows.Forms.NumericUpDown nudSvd;
        private System.Windows.Forms.Label lblSvd;
        private StateButton stbSve;
        private StateButton stbSvLevele;
        private System.Windows.Forms.NumericUpDown nudSve;
        private System.Windows.Forms.Label lblSve;
        private StateButton stbSvf;
        private StateButton stbSvLevelf;
        private System.Windows.Forms.NumericUpDown nudSvf;
        private System.Windows.Forms.Label lblSvf;
        private StateButton stbSvg;
        private StateButton stbSvLevelg;
        private System.Windows.Forms.NumericUpDown nudSvg;
        private System.Windows.Forms.Label lblSvg;
        private StateButton stbSvh;
        private StateButton stbSvLevelh;
        private System.Windows.Forms.NumericUpDown nudSvh;
        private System.Windows.Forms.Label lblSvh;
        private System.Windows.Forms.Panel pnlLev1;
        private StateButton stbLev1Open;
        private GradientLabel lblLev1Level;
        private AutoRepeatButton btnLev1Big;
        private AutoRepeatButton btnLev1Small;
        private AutoRepeatButton btnLev1Never;
        private AutoRepeatButton btnLev1Always;
        private GradientLabel lblLev1Label;
        private System.Windows.Forms.Panel pnlLev2;
        private StateButton stbLev2Open;
        private GradientLabel lblLev2Level;
        private AutoRepeatButton btnLev2Big;
        private AutoRepeatButton btnLev2Small;
        private AutoRepeatButton btnLev2Never;
        private AutoRepeatButton btnLev2Always;
        private GradientLabel lblLev2Label;
        private System.Windows.Forms.Panel panel1;
        private StateButton stbLev3Open;
        private GradientLabel lblLev3Level;
        private AutoRepeatButton btnLev3Big;
        private AutoRepeatButton btnLev3Small;
        private AutoRepeatButton btnLev3Never;
        private AutoRepeatButton btnLev3Always;
        private GradientLabel lblLev3Label;
        private System.Windows.Forms.Button btnSetAllRelease;
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF inf;  // MNET機能用
        private int monAddr;
        private StateButton[] stbSvSts = new StateButton[Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF.SvDataModel.SV_NUM];
        private NumericUpDown[] nudSvLev = new NumericUpDown[Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF.SvDataModel.SV_NUM];
        private StateButton[] stbSvLevFixeds = new StateButton[Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF.SvDataModel.SV_NUM];
        private Label[] lblLevMaxLevs = new Label[Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF.LevDataModel.LEV_NUM];
        private StateButton[] stbLevFixeds = new StateButton[Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF.LevDataModel.LEV_NUM];
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF.SvDataModel monSvData = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF.SvDataModel();
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF.LevDataModel monLevData = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF.LevDataModel();

        private enum eStateLevFixed
        {
            Fixed = 0,
            Cancel = 1
        }

        private enum eStateMvLevel
        {
            Close = 0,
            Mid = 1,
            Open = 2
        }

    }
}
