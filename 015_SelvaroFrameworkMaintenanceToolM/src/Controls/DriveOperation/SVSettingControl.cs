/*
 * Shows eight valve panels for TargetAddress and moves their settings to and from the drive
 * library. The constructor orders the panels in svControlArray and fills each with defaults; an
 * array index is both the letter shown on the panel and the position in the data sent or received.
 * Monitor reads settings and reloads every panel, while Setting snapshots each panel's SVSetting
 * and sends it. Both run the library call through ValveSettingControlCommon.SendInServer, which
 * blocks behind a wait dialog. DriveOperationHVRFLib and TargetAddress have to be assigned before
 * either button is used.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    public class SVSettingControl : UserControl, IValveSettingControl
    {

        #region property

        /// <summary>
        ///  ドライブライブラリ
        /// </summary>
        public DriveOperationHVRF DriveOperationHVRFLib { private get; set; }

        /// <summary>
        /// 対象室内機アドレス
        /// </summary>
        public int TargetAddress { get; set; }

        /// <summary>
        /// SV制御操作欄用の配列
        /// </summary>
        private SVControl[] svControlArray { get; set; }

        #endregion

        #region field

        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBoxSV;

        private Panel panelButtons;

        private Label label1;

        private Label label2;

        private Label label3;

        private Label label4;

        private SVControl svControl0;

        private SVControl svControl1;

        private SVControl svControl2;

        private SVControl svControl3;

        private SVControl svControl4;

        private SVControl svControl5;

        private SVControl svControl6;

        private SVControl svControl7;

        private Button btnAllResetFixed;

        private Button btnSetting;

        private Button btnMonitor;

        #endregion

        #region consructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SVSettingControl()
        {
            // Must run first, because it creates the fields placed in the array below.
            InitializeComponent();

            // 入替えて表示するために、物理indexに変換しておく
            this.svControlArray = new SVControl[]
            {
                svControl7,
                svControl6,
                svControl4,
                svControl5,
                svControl0,
                svControl1,
                svControl2,
                svControl3                
            };

            // Index order is the data order: index 0 is svControl7, 2 is svControl4 and 4 is
            // svControl0. So svControl7 shows "a" and carries the first entry of the monitored or
            // sent array.
            for (int i = 0; i < this.svControlArray.Length; i++)
            {
                // Null gives each panel a default model, so SVSetting is usable before the first
                // Monitor.
                this.svControlArray[i].Initialize(null, i);
            }
        }

        #endregion

        #region method

        /// <summary>
        /// 「監視」ボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleButtonMonitor_Click(object sender, EventArgs e)
        {
            // Errors are reported inside Monitor, so this handler needs no check.
            Monitor();
        }

        /// <summary>
        /// 「設定」ボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleButtonSetting_Click(object sender, EventArgs e)
        {
            string errMsg;
            // Setting returns the library's message through errMsg; it is shown only when the send
            // fails.
            if (!Setting(out errMsg))
            {
                MessageForm.Show(MessageForm.MessageCode.E01304, errMsg);

            }
        }

        /// <summary>
        /// 「Fixedクリア」ボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleButtonAllResetFixed_Click(object sender, EventArgs e)
        {
            // Clears the flag on each panel's own model and reloads the panel to redraw its
            // button; nothing is sent to the drive until Setting runs.
            for (var i = 0; i < svControlArray.Length; i++)
            {
                var svSetting = svControlArray[i].SVSetting;
                svSetting.IsFixed = false;
                svControlArray[i].Initialize(svSetting, i);
            }
        }

        /// <summary>
        /// 監視
        /// </summary>
        public void Monitor()
        {
            SVSettingModel[] monSVData;

            // On success monSVData is indexed once per panel, so it must hold one entry for each
            // of them; a null entry resets that panel to defaults.
            if (this.DriveMonitor(out monSVData))
            {
                for (var i = 0; i < svControlArray.Length; i++)
                {
                    // SV制御の画面に初期化
                    svControlArray[i].Initialize(monSVData[i], i);
                }
            }
            else
            {
                // On failure the panels keep their current values.
                MessageForm.Show(MessageForm.MessageCode.E01303);
            }
        }

        /// <summary>
        /// 監視の駆動
        /// </summary>
        /// <param name="monSVData"></param>
        /// <returns></returns>
        private bool DriveMonitor(out SVSettingModel[] monSVData)
        {
            // Stays false if the lambda never assigns it.
            var result = false;
            SVSettingModel[] monitorData = null;

            // false keeps the wait dialog's default message. SendInServer returns only after the
            // worker has completed, so result and monitorData hold the library's output when they
            // are read below.
            ValveSettingControlCommon.SendInServer(this, false, x =>
            {
                // 監視
                result = this.DriveOperationHVRFLib.SendMonitorSV(this.TargetAddress, this.svControlArray.Length, ref monitorData);

            });

            monSVData = monitorData;
            return result;
        }

        /// <summary>
        /// 設定
        /// </summary>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private bool Setting(out string errMsg)
        {
            bool result = false;
            string message = "";

            // Fresh models are built, so the worker thread sends a snapshot rather than the
            // panels' live SVSetting objects that the UI handlers can change.
            SVSettingModel[] setSVData = new SVSettingModel[this.svControlArray.Length];
            for (var i = 0; i < svControlArray.Length; i++)
            {
                setSVData[i] = new SVSettingModel();
                setSVData[i].MVLevel = svControlArray[i].SVSetting.MVLevel;
                setSVData[i].IsFixed = svControlArray[i].SVSetting.IsFixed;
                setSVData[i].FCVLevel = svControlArray[i].SVSetting.FCVLevel;
            }

            // true shows the setting wait message; result and message are read only after
            // SendInServer returns, when the worker is done.
            ValveSettingControlCommon.SendInServer(this, true, x =>
            {
                // 設定
                result = this.DriveOperationHVRFLib.SendSettingSv(this.TargetAddress, setSVData, ref message);
            });
            errMsg = message;
            return result;
        }

        #endregion

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each svControlN gets SVNo 0 here, which Initialize in the constructor
        /// then overwrites with its array index.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SVSettingControl));
            this.groupBoxSV = new System.Windows.Forms.GroupBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnAllResetFixed = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnMonitor = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.svControl0 = new SVControl();
            this.svControl1 = new SVControl();
            this.svControl2 = new SVControl();
            this.svControl3 = new SVControl();
            this.svControl4 = new SVControl();
            this.svControl5 = new SVControl();
            this.svControl6 = new SVControl();
            this.svControl7 = new SVControl();
            this.groupBoxSV.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSV
            // 
            this.groupBoxSV.Controls.Add(this.panelButtons);
            this.groupBoxSV.Controls.Add(this.label1);
            this.groupBoxSV.Controls.Add(this.label2);
            this.groupBoxSV.Controls.Add(this.label3);
            this.groupBoxSV.Controls.Add(this.label4);
            this.groupBoxSV.Controls.Add(this.svControl0);
            this.groupBoxSV.Controls.Add(this.svControl1);
            this.groupBoxSV.Controls.Add(this.svControl2);
            this.groupBoxSV.Controls.Add(this.svControl3);
            this.groupBoxSV.Controls.Add(this.svControl4);
            this.groupBoxSV.Controls.Add(this.svControl5);
            this.groupBoxSV.Controls.Add(this.svControl6);
            this.groupBoxSV.Controls.Add(this.svControl7);
            resources.ApplyResources(this.groupBoxSV, "groupBoxSV");
            this.groupBoxSV.Name = "groupBoxSV";
            this.groupBoxSV.TabStop = false;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnAllResetFixed);
            this.panelButtons.Controls.Add(this.btnSetting);
            this.panelButtons.Controls.Add(this.btnMonitor);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // 
            // btnAllResetFixed
            // 
            resources.ApplyResources(this.btnAllResetFixed, "btnAllResetFixed");
            this.btnAllResetFixed.Name = "btnAllResetFixed";
            this.btnAllResetFixed.UseVisualStyleBackColor = true;
            this.btnAllResetFixed.Click += new System.EventHandler(this.HandleButtonAllResetFixed_Click);
            // 
            // btnSetting
            // 
            resources.ApplyResources(this.btnSetting, "btnSetting");
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.HandleButtonSetting_Click);
            // 
            // btnMonitor
            // 
            resources.ApplyResources(this.btnMonitor, "btnMonitor");
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.UseVisualStyleBackColor = true;
            this.btnMonitor.Click += new System.EventHandler(this.HandleButtonMonitor_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // svControl0
            // 
            resources.ApplyResources(this.svControl0, "svControl0");
            this.svControl0.Name = "svControl0";
            this.svControl0.SVNo = 0;
            // 
            // svControl1
            // 
            resources.ApplyResources(this.svControl1, "svControl1");
            this.svControl1.Name = "svControl1";
            this.svControl1.SVNo = 0;
            // 
            // svControl2
            // 
            resources.ApplyResources(this.svControl2, "svControl2");
            this.svControl2.Name = "svControl2";
            this.svControl2.SVNo = 0;
            // 
            // svControl3
            // 
            resources.ApplyResources(this.svControl3, "svControl3");
            this.svControl3.Name = "svControl3";
            this.svControl3.SVNo = 0;
            // 
            // svControl4
            // 
            resources.ApplyResources(this.svControl4, "svControl4");
            this.svControl4.Name = "svControl4";
            this.svControl4.SVNo = 0;
            // 
            // svControl5
            // 
            resources.ApplyResources(this.svControl5, "svControl5");
            this.svControl5.Name = "svControl5";
            this.svControl5.SVNo = 0;
            // 
            // svControl6
            // 
            resources.ApplyResources(this.svControl6, "svControl6");
            this.svControl6.Name = "svControl6";
            this.svControl6.SVNo = 0;
            // 
            // svControl7
            // 
            resources.ApplyResources(this.svControl7, "svControl7");
            this.svControl7.Name = "svControl7";
            this.svControl7.SVNo = 0;
            // 
            // SVSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxSV);
            resources.ApplyResources(this, "$this");
            this.Name = "SVSettingControl";
            this.groupBoxSV.ResumeLayout(false);
            this.groupBoxSV.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
