/*
 * Shows monitor results in a fixed-size dialog as a vertical stack of panels inside pnl1, one
 * panel per display model supplied by an IMonitorMain, split into pages when they do not fit. The
 * owner calls UpdateMonitorStatus each time results change. On the first call LayoutDispModels
 * builds either text pictures or a C1FlexGrid for each model and assigns it a page number. On
 * every call RefreshDispModels rewrites the panel contents, and then the page and cycle buttons
 * are updated. Most buttons and menu items forward to IMonitorMain. The form itself keeps the page
 * index, the displayed cycle number and the child windows it creates, tracks and disposes. The
 * operating mode read from MainProcess decides in SetupMenuAndButtons which controls are visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Microsoft.VisualBasic;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using C1.Win.C1Chart;
using C1.Win.C1List;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Implements IMonitorForm so the monitor logic can push results, progress text and
    /// enable/disable requests into the form, while the form calls back into IMonitorMain for data
    /// and operations.
    /// </summary>
    internal class MonitorClassicForm : Form, IMonitorForm
    {
        #region フィールド・プロパティ

        /// <summary>
        /// Height assumed for a grid panel when deciding whether it starts a new page; the test
        /// runs before the grid's real height is known.
        /// </summary>
        private const int HalfDispHeight = 62;
        /// <summary>
        /// Upper bound for the measured comment width. A wider comment is squeezed by shrinking its
        /// font in proportion: a measured width of 625 gives ratio 500/625 = 0.8, so both the
        /// picture width and the font size are multiplied by 0.8.
        /// </summary>
        private const float MaxCommentWidth = 500;

        /// <summary>
        /// Source of every display model, cycle number, timestamp and operation this form uses;
        /// assigned once in the constructor.
        /// </summary>
        private IMonitorMain monitorMain;
        /// <summary>
        /// Passed to ShowDialog and cast to Form in MonitorClassicForm_Resize, so at run time it
        /// must be a Form or that cast throws InvalidCastException.
        /// </summary>
        private IWin32Window ownerWindow;
        /// <summary>
        /// Font for comment text and for the 'a' runs that GetColumnCaption measures; its name and
        /// size come from resource strings.
        /// </summary>
        private Font commentFont;
        /// <summary>
        /// Font given to every C1FlexGrid built in LayoutDispModels.
        /// </summary>
        private Font gridFont;

        /// <summary>
        /// Zero-based page currently shown; Back and Next change it and UpdatePageButtons applies
        /// it.
        /// </summary>
        private int dispPageIndex;
        /// <summary>
        /// Highest page number given out by LayoutDispModels; it stays 0 while every panel fits on
        /// one page.
        /// </summary>
        private int dispPageMax;

        /// <summary>
        /// One panel per display model, in the same order as the model array; stays null until the
        /// first UpdateMonitorStatus, which uses that null to decide whether layout is still
        /// needed.
        /// </summary>
        private Panel[] commentPanels;
        /// <summary>
        /// Parallel to commentPanels: the page each panel belongs to, compared with dispPageIndex
        /// to show or hide it.
        /// </summary>
        private int[] panelPageIndexes;

        /// <summary>
        /// Mode of the last UpdateMonitorStatus call, reused when the slim function panel is opened
        /// from btnStop.
        /// </summary>
        private bool online;
        /// <summary>
        /// Multiplier applied to the measured comment width: 1 normally, 0.99 when the English
        /// behaviour is active.
        /// </summary>
        private float commentWidthRatio;
        /// <summary>
        /// Created by the 稼動中レベル診断 menu item and reset to null when its Closed event fires; null
        /// means it is not open.
        /// </summary>
        private UnitInfoForm unitInfoForm;
        /// <summary>
        /// Created by btnStop and reset to null in SlimFunctionControl_Closed; while it is non-null
        /// UpdateMonitorStatus feeds it fresh slim models.
        /// </summary>
        private SlimFunctionControl slimFunctionControl;
        /// <summary>
        /// Created once, on the first トレンド表示 click, and kept afterwards; while non-null, online
        /// updates may push new data into it.
        /// </summary>
        private GraphAndSpreadSheet graphAndSpreadSheet;

        #endregion

        #region Dispose Method

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base Form release its
        /// handle and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region C#移植時に作成


        /// <summary>
        /// Designer component container, disposed in Dispose(bool) only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        
        private System.Windows.Forms.MenuStrip MenuEventLog;
        /// <summary>
        /// Host for every generated panel; its Width and Height drive both panel sizes and page
        /// breaks, and it is hidden while results are rewritten.
        /// </summary>
        private System.Windows.Forms.Panel pnl1;
        /// <summary>
        /// Status strip holding lblTrendDisp, lblS and lblA; its background is swapped to white
        /// with pnl1 while printing or copying.
        /// </summary>
        private System.Windows.Forms.Panel pnl2;
        

        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem パラメータ表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem グラフ表示中ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem トレンド表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ファンクション;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.Label lblA;
        private System.Windows.Forms.ToolStripMenuItem プリントTrendDisp;
        private System.Windows.Forms.ToolStripMenuItem トレンド表示ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 停止中レベル診断ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 運転状態表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 稼動中レベル診断ToolStripMenuItem;
        private System.Windows.Forms.Label lblS;
        private System.Windows.Forms.Button btnOcDrive;
        private System.Windows.Forms.Button btnBcDrive;
        private System.Windows.Forms.Button btnRvs;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnCommand;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnAdvance;
        private System.Windows.Forms.Button btnRetry;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.ToolStripMenuItem クリップボードへコピー;
        /// <summary>
        /// Carries the progress text written by SetMonitorProgress.
        /// </summary>
        private System.Windows.Forms.Label lblTrendDisp;
        private System.Windows.Forms.ToolStripMenuItem 時刻検索ToolStripMenuItem;
        private System.Windows.Forms.Button btnOcSave;
        private System.Windows.Forms.Button btnOcAuBuDrive;
        
        
        /// <summary>
        /// Cycle number currently displayed; set from monitorMain in UpdateMonitorStatus and
        /// stepped by Retry, Advance and time search.
        /// </summary>
        int dispNowIndex = 1;
        /// <summary>
        /// Lowest cycle number available; Retry is disabled when dispNowIndex reaches it.
        /// </summary>
        int dispMinIndex = 1;
        /// <summary>
        /// Highest cycle number available; Advance is disabled when dispNowIndex reaches it.
        /// </summary>
        int dispMaxIndex = 1;
        /// <summary>
        /// Value of dispMaxIndex at the last trend refresh, so the trend window is only reloaded
        /// when a newer cycle appears.
        /// </summary>
        int dispTrendIndex = 1;

        /// <summary>
        /// Windowsフォーム デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorClassicForm));
            this.MenuEventLog = new System.Windows.Forms.MenuStrip();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.時刻検索ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.パラメータ表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プリントTrendDisp = new System.Windows.Forms.ToolStripMenuItem();
            this.クリップボードへコピー = new System.Windows.Forms.ToolStripMenuItem();
            this.グラフ表示中ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.トレンド表示ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.トレンド表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ファンクション = new System.Windows.Forms.ToolStripMenuItem();
            this.停止中レベル診断ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.運転状態表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.稼動中レベル診断ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.lblTrendDisp = new System.Windows.Forms.Label();
            this.lblS = new System.Windows.Forms.Label();
            this.lblA = new System.Windows.Forms.Label();
            this.btnOcDrive = new System.Windows.Forms.Button();
            this.btnBcDrive = new System.Windows.Forms.Button();
            this.btnRvs = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnCommand = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnAdvance = new System.Windows.Forms.Button();
            this.btnRetry = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnOcSave = new System.Windows.Forms.Button();
            this.btnOcAuBuDrive = new System.Windows.Forms.Button();
            this.MenuEventLog.SuspendLayout();
            this.pnl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuEventLog
            // 
            resources.ApplyResources(this.MenuEventLog, "MenuEventLog");
            this.MenuEventLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了ToolStripMenuItem,
            this.時刻検索ToolStripMenuItem,
            this.パラメータ表示ToolStripMenuItem,
            this.グラフ表示中ToolStripMenuItem,
            this.トレンド表示ToolStripMenuItem,
            this.ファンクション,
            this.ヘルプToolStripMenuItem});
            this.MenuEventLog.Name = "MenuEventLog";
            this.MenuEventLog.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            resources.ApplyResources(this.終了ToolStripMenuItem, "終了ToolStripMenuItem");
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // 時刻検索ToolStripMenuItem
            // 
            this.時刻検索ToolStripMenuItem.Name = "時刻検索ToolStripMenuItem";
            resources.ApplyResources(this.時刻検索ToolStripMenuItem, "時刻検索ToolStripMenuItem");
            this.時刻検索ToolStripMenuItem.Click += new System.EventHandler(this.時刻検索ToolStripMenuItem_Click);
            // 
            // パラメータ表示ToolStripMenuItem
            // 
            this.パラメータ表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.プリントTrendDisp,
            this.クリップボードへコピー});
            this.パラメータ表示ToolStripMenuItem.Name = "パラメータ表示ToolStripMenuItem";
            resources.ApplyResources(this.パラメータ表示ToolStripMenuItem, "パラメータ表示ToolStripMenuItem");
            // 
            // プリントTrendDisp
            // 
            this.プリントTrendDisp.Name = "プリントTrendDisp";
            resources.ApplyResources(this.プリントTrendDisp, "プリントTrendDisp");
            this.プリントTrendDisp.Click += new System.EventHandler(this.プリントToolStripMenuItem2_Click);
            // 
            // クリップボードへコピー
            // 
            this.クリップボードへコピー.Name = "クリップボードへコピー";
            resources.ApplyResources(this.クリップボードへコピー, "クリップボードへコピー");
            this.クリップボードへコピー.Click += new System.EventHandler(this.クリップボードへコピー_Click);
            // 
            // グラフ表示中ToolStripMenuItem
            // 
            this.グラフ表示中ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.トレンド表示ToolStripMenuItem1});
            this.グラフ表示中ToolStripMenuItem.Name = "グラフ表示中ToolStripMenuItem";
            resources.ApplyResources(this.グラフ表示中ToolStripMenuItem, "グラフ表示中ToolStripMenuItem");
            // 
            // トレンド表示ToolStripMenuItem1
            // 
            this.トレンド表示ToolStripMenuItem1.Name = "トレンド表示ToolStripMenuItem1";
            resources.ApplyResources(this.トレンド表示ToolStripMenuItem1, "トレンド表示ToolStripMenuItem1");
            this.トレンド表示ToolStripMenuItem1.Click += new System.EventHandler(this.トレンド表示ToolStripMenuItem1_Click);
            // 
            // トレンド表示ToolStripMenuItem
            // 
            this.トレンド表示ToolStripMenuItem.Name = "トレンド表示ToolStripMenuItem";
            resources.ApplyResources(this.トレンド表示ToolStripMenuItem, "トレンド表示ToolStripMenuItem");
            this.トレンド表示ToolStripMenuItem.Click += new System.EventHandler(this.トレンド表示ToolStripMenuItem_Click);
            // 
            // ファンクション
            // 
            this.ファンクション.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.停止中レベル診断ToolStripMenuItem,
            this.運転状態表示ToolStripMenuItem,
            this.稼動中レベル診断ToolStripMenuItem});
            this.ファンクション.Name = "ファンクション";
            resources.ApplyResources(this.ファンクション, "ファンクション");
            // 
            // 停止中レベル診断ToolStripMenuItem
            // 
            this.停止中レベル診断ToolStripMenuItem.Name = "停止中レベル診断ToolStripMenuItem";
            resources.ApplyResources(this.停止中レベル診断ToolStripMenuItem, "停止中レベル診断ToolStripMenuItem");
            this.停止中レベル診断ToolStripMenuItem.Click += new System.EventHandler(this.停止中レベル診断ToolStripMenuItem_Click);
            // 
            // 運転状態表示ToolStripMenuItem
            // 
            this.運転状態表示ToolStripMenuItem.Name = "運転状態表示ToolStripMenuItem";
            resources.ApplyResources(this.運転状態表示ToolStripMenuItem, "運転状態表示ToolStripMenuItem");
            this.運転状態表示ToolStripMenuItem.Click += new System.EventHandler(this.運転状態表示ToolStripMenuItem_Click);
            // 
            // 稼動中レベル診断ToolStripMenuItem
            // 
            this.稼動中レベル診断ToolStripMenuItem.Name = "稼動中レベル診断ToolStripMenuItem";
            resources.ApplyResources(this.稼動中レベル診断ToolStripMenuItem, "稼動中レベル診断ToolStripMenuItem");
            this.稼動中レベル診断ToolStripMenuItem.Click += new System.EventHandler(this.稼動中レベル診断ToolStripMenuItem_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            resources.ApplyResources(this.ヘルプToolStripMenuItem, "ヘルプToolStripMenuItem");
            this.ヘルプToolStripMenuItem.Click += new System.EventHandler(this.ヘルプToolStripMenuItem_Click);
            // 
            // pnl1
            // 
            this.pnl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pnl1, "pnl1");
            this.pnl1.Name = "pnl1";
            // 
            // pnl2
            // 
            this.pnl2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl2.Controls.Add(this.lblTrendDisp);
            this.pnl2.Controls.Add(this.lblS);
            this.pnl2.Controls.Add(this.lblA);
            resources.ApplyResources(this.pnl2, "pnl2");
            this.pnl2.Name = "pnl2";
            // 
            // lblTrendDisp
            // 
            resources.ApplyResources(this.lblTrendDisp, "lblTrendDisp");
            this.lblTrendDisp.Name = "lblTrendDisp";
            // 
            // lblS
            // 
            resources.ApplyResources(this.lblS, "lblS");
            this.lblS.Name = "lblS";
            // 
            // lblA
            // 
            resources.ApplyResources(this.lblA, "lblA");
            this.lblA.Name = "lblA";
            // 
            // btnOcDrive
            // 
            resources.ApplyResources(this.btnOcDrive, "btnOcDrive");
            this.btnOcDrive.Name = "btnOcDrive";
            this.btnOcDrive.UseVisualStyleBackColor = true;
            this.btnOcDrive.Click += new System.EventHandler(this.btnOcDrive_Click);
            // 
            // btnBcDrive
            // 
            resources.ApplyResources(this.btnBcDrive, "btnBcDrive");
            this.btnBcDrive.Name = "btnBcDrive";
            this.btnBcDrive.UseVisualStyleBackColor = true;
            this.btnBcDrive.Click += new System.EventHandler(this.btnBcDrive_Click);
            // 
            // btnRvs
            // 
            resources.ApplyResources(this.btnRvs, "btnRvs");
            this.btnRvs.Name = "btnRvs";
            this.btnRvs.UseVisualStyleBackColor = true;
            this.btnRvs.Click += new System.EventHandler(this.btnRvs_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnCommand
            // 
            resources.ApplyResources(this.btnCommand, "btnCommand");
            this.btnCommand.Name = "btnCommand";
            this.btnCommand.UseVisualStyleBackColor = true;
            this.btnCommand.Click += new System.EventHandler(this.btnCommand_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnAdvance
            // 
            resources.ApplyResources(this.btnAdvance, "btnAdvance");
            this.btnAdvance.Name = "btnAdvance";
            this.btnAdvance.UseVisualStyleBackColor = true;
            this.btnAdvance.Click += new System.EventHandler(this.btnAdvance_Click);
            // 
            // btnRetry
            // 
            resources.ApplyResources(this.btnRetry, "btnRetry");
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.UseVisualStyleBackColor = true;
            this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Name = "btnStop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnOcSave
            // 
            resources.ApplyResources(this.btnOcSave, "btnOcSave");
            this.btnOcSave.Name = "btnOcSave";
            this.btnOcSave.UseVisualStyleBackColor = true;
            this.btnOcSave.Click += new System.EventHandler(this.btnOcSave_Click);
            // 
            // btnOcAuBuDrive
            // 
            resources.ApplyResources(this.btnOcAuBuDrive, "btnOcAuBuDrive");
            this.btnOcAuBuDrive.Name = "btnOcAuBuDrive";
            this.btnOcAuBuDrive.UseVisualStyleBackColor = true;
            this.btnOcAuBuDrive.Click += new System.EventHandler(this.btnOcAuBuDrive_Click);
            // 
            // MonitorClassicForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnOcAuBuDrive);
            this.Controls.Add(this.btnOcSave);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnAdvance);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnRetry);
            this.Controls.Add(this.btnRvs);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnCommand);
            this.Controls.Add(this.pnl2);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pnl1);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnBcDrive);
            this.Controls.Add(this.MenuEventLog);
            this.Controls.Add(this.btnOcDrive);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MonitorClassicForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.MonitorClassicForm_Load);
            this.Resize += new System.EventHandler(this.MonitorClassicForm_Resize);
            this.MenuEventLog.ResumeLayout(false);
            this.MenuEventLog.PerformLayout();
            this.pnl2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region private

        /// <summary>
        /// Stores the monitor and owner, builds the two fonts and reads the initial cycle range.
        /// Conversion.Val parses the leading number of the size string and the cast truncates it,
        /// so a size text of 9.5 yields a 9-point font. A text with no leading number gives 0,
        /// which the Font constructor rejects.
        /// </summary>
        public MonitorClassicForm(IMonitorMain monMain,IWin32Window owner)
        {
            InitializeComponent();

            monitorMain = monMain;
            ownerWindow = owner;

            // フォントの設定
            commentFont = new Font(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_001, (int)Conversion.Val(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_002), FontStyle.Regular);
            gridFont = new Font(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_003, (int)Conversion.Val(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_004), FontStyle.Regular);

            // Starts on the first page; LayoutDispModels has not run yet, so no page count exists.
            dispPageIndex = 0;
            dispMinIndex = monitorMain.CycleNumberMin;
            dispMaxIndex = monitorMain.CycleNumberMax;

            // English text is measured slightly narrower so comment pictures come out 1 percent
            // smaller.
            commentWidthRatio = 1;
            if (MainProcess.FunctionBehavior.IsEnglish)
            {
                commentWidthRatio = 0.99f;
            }
        }

        /// <summary>
        /// Main refresh entry, called by the monitor logic and by the cycle navigation handlers. It
        /// reloads the cycle range and picks the current cycle by mode. It fetches the models and
        /// builds the layout only once. It redraws every panel and updates the timestamp and
        /// buttons, then refreshes any open slim or trend view. Finally it reports completion to
        /// monitorMain and opens the form if it is not visible yet.
        /// </summary>
        public void UpdateMonitorStatus(bool online)
        {
            dispMinIndex = monitorMain.CycleNumberMin;
            dispMaxIndex = monitorMain.CycleNumberMax;
            this.online = online;

            // Online mode follows monitorMain.CycleNumber, while offline mode reads
            // CycleNumberOffline, which Retry, Advance and time search write before calling this
            // method with false.
            if (online)
            {
                dispNowIndex = monitorMain.CycleNumber;
            }
            else
            {
                dispNowIndex = monitorMain.CycleNumberOffline;
            }

            // Panels are matched to models by array index, so every later call must return the
            // same number of models in the same order as the first call did.
            MonitorDispModel[] mdmArray = monitorMain.GetDispModel(MonitorMain.DispMode.ClassicForm, online);

            // モニタ結果更新中は非表示にする
            pnl1.Visible = false;

            // Only the first call reaches here; later calls reuse the panels and only rewrite
            // their contents.
            if (commentPanels == null)
            {
                commentPanels = new Panel[mdmArray.Length];
                panelPageIndexes = new int[mdmArray.Length];
                LayoutDispModels(mdmArray);
            }
            // Runs on every call, including the first, so the freshly laid out panels also receive
            // their current values.
            RefreshDispModels(mdmArray);

            // Shows the monitor timestamp for the current mode, formatted with a pattern taken
            // from resources.
            lblA.Text = monitorMain.GetMonitorTime(online).ToString(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_007);

            // Hides panels that are not on the current page and sets Back/Next; must follow layout
            // because it reads commentPanels and dispPageMax.
            UpdatePageButtons();
            UpdateCycleButtons();

            // モニタ結果更新完了したので表示する
            pnl1.Visible = true;

            // 簡単ファンクションが表示中の場合はディスプレイモデルを更新する
            if (slimFunctionControl != null)
            {
                // Keeps an open slim function panel in step with the same mode and raises it above
                // the freshly redrawn panels.
                SlimDispModel[] sdmArray = monitorMain.GetSlimDispModel(online);
                slimFunctionControl.bio(sdmArray);
                slimFunctionControl.BringToFront();
            }

            // トレンド表示中の場合はデータを更新する
            if (graphAndSpreadSheet != null)
            {
                // The trend data is reloaded only online and only when the maximum cycle has
                // moved. For example, dispTrendIndex 10 with dispMaxIndex 11 triggers UpdateData
                // and stores 11, and the next call with a maximum of 11 skips it.
                if (online && ((dispTrendIndex != dispMaxIndex)))
                {
                    graphAndSpreadSheet.UpdateData();
                    dispTrendIndex = dispMaxIndex;
                }
            }

            // Signals that this result is on screen; it runs after all drawing and before the form
            // may be shown modally.
            monitorMain.MonitorResultDisplayed();

            // ShowDialog blocks the caller until the form closes, so the first call does not
            // return early; later calls made while the form is visible only refresh it.
            if (!Visible)
            {
                ShowDialog(ownerWindow);
            }
        }

        /// <summary>
        /// Maps a progress state to status text: monitoring and offline include the monitor cycle
        /// in a resource format, and analyzing uses a fixed resource text. Offline also writes the
        /// monitor name into lblS, and waiting clears lblTrendDisp. Any other value leaves both
        /// labels unchanged.
        /// </summary>
        public void SetMonitorProgress(MonitorProgess progress)
        {
            MonitorProgess mpType = progress;
			
            switch (mpType)
            {
                case MonitorProgess.Monitoring:      // モニタ中
                    lblTrendDisp.Text = string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorMain_008, monitorMain.MonitorCycle);
                    break;

                case MonitorProgess.Analyzing:      // 解析中
                    lblTrendDisp.Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorMain_009;
                    break;

                case MonitorProgess.Offline:        // オフライン(記録の途中で停止)
                    lblTrendDisp.Text = string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorMain_010, monitorMain.MonitorCycle);
                    // lblS is written only in the offline case; the other states keep whatever it
                    // last held.
                    lblS.Text = string.Format("モニタ名: {0}", monitorMain.MonitorName);
                    break;

                case MonitorProgess.Waiting:        // なにもしてない
                    lblTrendDisp.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Counterpart of SetOperationWaiting: re-enables the whole form, and with it every child
        /// control, once an operation finishes.
        /// </summary>
        public void ReleaseOperationWaiting()
        {
            this.Enabled = true;
        }

        /// <summary>
        /// Disables the whole form so no button or menu can start another operation until
        /// ReleaseOperationWaiting is called.
        /// </summary>
        public void SetOperationWaiting()
        {
            this.Enabled = false;
        }

        /// <summary>
        /// Builds one bordered panel per model inside pnl1 and stacks them top to bottom; dispWidth
        /// holds the running vertical offset. When the next panel would pass the bottom of pnl1,
        /// dispPageMax grows and the offset restarts at 0. With pnl1 300 high and panels of 120,
        /// the first two sit at 0 and 120 on page 0, and the third (240 + 120 &gt; 300) goes to
        /// page 1 at 0.
        /// </summary>
        private void LayoutDispModels(MonitorDispModel[] mdmArray)
        {
            int dispWidth = 0;

            for(int idx=0; idx<mdmArray.Length; idx++)
            {
                // Each panel is parented to pnl1 directly and later positioned by the running
                // offset.
                Panel pnlComment = new Panel();
                pnlComment.Parent = pnl1;
                pnlComment.BackColor = Color.Transparent;
                pnlComment.BorderStyle = BorderStyle.FixedSingle;
                pnlComment.Visible = true;

                PictureBox pbIndicater;
                PictureBox pbComment;
                SizeF indSize, comSize;
                Font comFont;
                StringFormat sfString;
                float ratio;
                int dispState;
                Brush dispChar;
                Graphics g;
                
                // Classic models become a text picture with a comment picture on top; every other
                // kind becomes a read-only grid.
                if (mdmArray[idx].huu == MonitorDispModel.DispTypes.Classic)
                {
                    MonitorDispModel mclassic = mdmArray[idx];

                    // Top-left alignment, used both for measuring and for the wrapping width
                    // passed to MeasureString.
                    sfString = new StringFormat();
                    sfString.Alignment = StringAlignment.Near;
                    sfString.LineAlignment = StringAlignment.Near;
                    // A temporary Graphics is used only for measuring and is disposed by the using
                    // block before any drawing happens.
                    using (g = this.CreateGraphics())
                    {
                        //説明文を描くために必要な矩形を取得する
                        indSize = g.MeasureString(mclassic.huy[0], commentFont, pnl1.Size.Width, sfString);
                        // The comment is measured with a resource string appended, so the comment
                        // box is sized wider than the text hut alone.
                        comSize = g.MeasureString(mclassic.hut + Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_005, commentFont, pnl1.Size.Width, sfString);
                        // Applies the language-dependent ratio before the cap is checked, so an
                        // English comment measuring 505 becomes 499.95 and is not squeezed.
                        comSize = new SizeF(comSize.Width * commentWidthRatio, comSize.Height);

                        // At or above the cap the width becomes exactly 500 and the font shrinks
                        // by the same ratio; the height is kept as measured.
                        if (comSize.Width >= MaxCommentWidth)
                        {
                            ratio = MaxCommentWidth / comSize.Width;
                            comSize = new SizeF(comSize.Width * ratio, comSize.Height);
                            // The scaled size starts from the truncated resource size, so a base
                            // size of 10 with ratio 0.8 gives an 8-point font.
                            comFont = new Font(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_001, (int)Conversion.Val(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_002) * ratio, FontStyle.Regular);
                        }
                        else
                        {
                            comFont = commentFont;
                        }
                    }
                    //改行・左
                    pbIndicater = new PictureBox();
                    // The indicator picture fills the panel from its top-left corner and receives
                    // both state texts.
                    pbIndicater.Parent = pnlComment;
                    pbIndicater.Parent.Controls.Add(pbIndicater);
                    pbIndicater.BringToFront();
                    pbIndicater.BorderStyle = BorderStyle.None;
               
                    pbIndicater.Location = new Point(0, 0);

                    // Two passes draw huy[0] in the normal text colour and then huy[1] in red,
                    // both at the origin of the same bitmap, so the red text is painted over the
                    // first.
                    for (dispState = 0; dispState <= 1; dispState++)
                    {
                        dispChar = (dispState == 0) ? System.Drawing.SystemBrushes.ControlText : System.Drawing.Brushes.Red;

                        // The indicator and its panel take the full pnl1 width and the height
                        // measured for huy[0], so that string alone sets how tall a classic panel
                        // is.
                        pbIndicater.Size = new Size(pnl1.Width, (int)indSize.Height);
                        pnlComment.Size = pbIndicater.Size;
                        // The bitmap is created only on the first pass, so both passes draw onto
                        // one image.
                        if (pbIndicater.Image == null)
                        {
                            pbIndicater.Image = new Bitmap(pnl1.Width, (int)indSize.Height);
                        }

                        using (var gInd = System.Drawing.Graphics.FromImage(pbIndicater.Image))
                        {
                            gInd.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                            gInd.DrawString(mclassic.huy[dispState], commentFont, dispChar, new Point(0, 0));
                        }
                    }
                    //説明文
                    pbComment = new PictureBox();
                    // The comment picture is a child of the indicator at its origin, so it covers
                    // the left part of the indicator text.
                    pbComment.Parent = pbIndicater;
                    pbComment.Parent.Controls.Add(pbComment);
                    pbComment.BringToFront();
                    pbComment.BorderStyle = BorderStyle.Fixed3D;
                    pbComment.Location = new Point(0, 0);
                    // The picture and bitmap sizes truncate the possibly scaled comment size to
                    // whole pixels.
                    pbComment.Size = new Size((int)comSize.Width, (int)comSize.Height);
                    pbComment.Image = new Bitmap((int)comSize.Width, (int)comSize.Height);

                    using (var gCom1 = System.Drawing.Graphics.FromImage(pbComment.Image))
                    {
                        gCom1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                        // Draws hut with comFont, the shrunk font when the cap applied, so the
                        // text fits the narrowed picture.
                        gCom1.DrawString(mclassic.hut, comFont, System.Drawing.SystemBrushes.ControlText, new Point(0, 0));
                    }

                    //改ページ
                    if ((dispWidth + pnlComment.Height) > (pnl1.Height))
                    {
                        dispPageMax += 1;
                        dispWidth = 0; //列数リセット

                    }

                    pnlComment.Location = new Point(0, dispWidth);

                }
                else
                {
                    // Grid branch: row and column positions come from each entry in huw, with hvb
                    // as the data row, hvc as the column and hve as the text.
                    MonitorDispModel gridModel = mdmArray[idx];

                    C1FlexGrid grdData = new C1FlexGrid();
                    grdData.Visible = true;
                    grdData.Font = gridFont;

                    // Rows are the largest hvb plus 2, one fixed header row and data rows 0 to
                    // MaxRow. A largest hvb of 3 gives 5 rows.
                    int MaxRow = 0;
                    //Rowの最大値を獲得する。
                    foreach (var info in gridModel.huw)
                    {
                        if(MaxRow < info.hvb)
                        {
                            MaxRow = info.hvb;
                        }
                    }

                    // Starts with a single non-fixed column and grows the column count as entries
                    // refer to higher hvc values.
                    grdData.Cols.Count = 1;
                    grdData.Cols.Fixed = 0;
                    grdData.Rows.Count = MaxRow + 2;
                    grdData.Rows.Fixed = 1;
                    grdData.Parent = pnlComment;

                    // Read-only grid with column resizing only; no editing, dragging, sorting or
                    // highlighting.
                    grdData.AllowEditing = false;
                    grdData.AllowResizing = AllowResizingEnum.Columns;
                    grdData.AllowDragging = AllowDraggingEnum.None;
                    grdData.AllowSorting = AllowSortingEnum.None;
                    grdData.HighLight = HighLightEnum.Never;
                    grdData.Location = new Point(0, 0);

                    // Header row 0 receives the captions, centred.
                    grdData.Rows[0].TextAlign = TextAlignEnum.CenterCenter;

                    // Index of the last column that existed after the previous entry; newly
                    // created columns beyond it get a default width.
                    int nextStartPosition = 0;

                    foreach (var info in gridModel.huw)
                    {
                        //列が存在しなければ作成する
                        if (info.hvc + 1 > grdData.Cols.Count)
                        {
                            grdData.Cols.Count = info.hvc + 1;
                        }

                        // Default width 72 is applied only when at least two columns follow
                        // nextStartPosition. From 0, growing to 5 columns sets columns 1 to 4 to
                        // 72, but growing to 2 columns leaves column 1 unchanged.
                        if (grdData.Cols.Count - (nextStartPosition + 1) > 1)
                        {
                            for (int index = nextStartPosition + 1; index < grdData.Cols.Count; index++)
                            {
                                grdData.Cols[index].Width = 72;
                            }
                        }
                        // A column's caption and width are looked up only while its header cell is
                        // still empty, so the first entry for each column sets them and later
                        // entries skip this block.
                        if (grdData.Cols[info.hvc + grdData.Cols.Fixed].Caption.Length <= 0)
                        {
                            string strCaption = "";
                            int colWidth = 0;
                            // Returns the caption and a width measured from a run of 'a'
                            // characters for this device type and column.
                            GetColumnCaption(gridModel.hut, info.hvc, out strCaption, out colWidth);

                            grdData.Rows[0][info.hvc + grdData.Cols.Fixed] = strCaption;
                            for (int index = 1; index < grdData.Rows.Count; index++)
                            {
                                // Fills every data row of the new column with six spaces, so cells
                                // without an entry show blanks.
                                grdData.Rows[index][info.hvc + grdData.Cols.Fixed] = "      ";
                            }
                            //文字は中央ぞろえ
                            grdData.Cols[info.hvc].TextAlign = TextAlignEnum.CenterCenter;
                            //横幅はデータより持ってくる
                            grdData.Cols[info.hvc].Width = colWidth;
                        }
                        // Writes the value one row below hvb because row 0 is the header.
                        grdData.Rows[info.hvb + grdData.Rows.Fixed][info.hvc + grdData.Cols.Fixed] = info.hve;

                        // Records the current last column so the next entry only defaults the
                        // columns it newly adds.
                        nextStartPosition = grdData.Cols.Count - 1;
                    }

                    // A grid starts a new page if 62 pixels would no longer fit below the current
                    // offset.
                    if ((dispWidth + MonitorClassicForm.HalfDispHeight) > (pnl1.Height))
                    {
                        dispPageMax += 1;
                        dispWidth = 0; //列数リセット

                    }
                    pnlComment.Location = new Point(0, dispWidth);

                    // Sums the displayed width of all columns to decide on scrolling and how much
                    // to widen the last column.
                    int j = 0;
                    //幅の計算
                    for (int cols = 0; cols < grdData.Cols.Count; cols++)
                    {
                        j += grdData.Cols[cols].WidthDisplay;
                    }
                    grdData.ScrollBars = System.Windows.Forms.ScrollBars.None;

                    // Columns wider than pnl1 get a permanently visible horizontal scrollbar and a
                    // taller grid. With header height 18 and 5 rows the height is 18 × 5 + 4 = 94,
                    // or 115 with the bar.
                    if (j > pnl1.Width)
                    {
                        grdData.ScrollBars |= ScrollBars.Horizontal;
                        grdData.ScrollOptions = ScrollFlags.AlwaysVisible;
                        grdData.Size = new System.Drawing.Size(pnl1.Width, (grdData.Rows[0].HeightDisplay) * grdData.Rows.Count + 4 + 21 /*水平バーが表示される場合、21の幅が必要だった*/);
                    }
                    else
                    {
                        grdData.Size = new System.Drawing.Size(pnl1.Width, (grdData.Rows[0].HeightDisplay) * grdData.Rows.Count + 4);
                    }

                    //PnlCommentｗ幅も確定する
                    if ((dispWidth + grdData.Height) > (pnl1.Height))
                    {
                        pnlComment.Size = new Size(pnl1.Width, pnl1.Height - dispWidth);
                        grdData.Height = pnlComment.Height;
                        grdData.ScrollBars |= ScrollBars.Vertical;
                        grdData.ScrollOptions = ScrollFlags.AlwaysVisible;
                        grdData.Cols[grdData.Cols.Count - 1].Width += (pnlComment.ClientSize.Width - j - 21/*垂直バーの幅*/);
                    }
                    else
                    {
                        // A grid that fits makes its panel 2 pixels taller than itself, and the
                        // last column absorbs the leftover client width. With a client width of
                        // 498 and columns totalling 400, it grows by 94; columns wider than the
                        // client shrink it instead.
                        pnlComment.Size = new Size(pnl1.Width, grdData.Height + 2);
                        grdData.Cols[grdData.Cols.Count - 1].Width += (pnlComment.ClientSize.Width - j - 4);
                    }
                    // The grid becomes the panel's only child, which RefreshDispModels relies on
                    // when it reads Controls[0].
                    grdData.Parent.Controls.Add(grdData);
                    grdData.BringToFront();
                }
                //--- DispDataをコメント配置先と対応づける ---
                commentPanels[idx] = pnlComment;
                // Records the page for this panel; the offset then grows by the panel's final
                // height so the next panel stacks directly below.
                panelPageIndexes[idx] = dispPageMax;
                //--------------------------------------
                dispWidth += pnlComment.Height;
            }
        }

        /// <summary>
        /// Rewrites the contents of the panels built by LayoutDispModels without moving or resizing
        /// them. Classic panels get a fresh indicator bitmap with both state texts redrawn, while
        /// the comment picture nested inside is left as drawn at layout time. Grid panels get every
        /// listed cell rewritten.
        /// </summary>
        private void RefreshDispModels(MonitorDispModel[] mdmArray)
        {
            for (int idx = 0; idx < mdmArray.Length; idx++)
            {
                Panel pnlComment = commentPanels[idx];

                if (mdmArray[idx].huu == MonitorDispModel.DispTypes.Classic)
                {
                    MonitorDispModel model = mdmArray[idx];
                    // The indicator picture is the panel's only direct child, so index 0 reaches
                    // it; the comment picture is nested inside it and is not touched here.
                    PictureBox pbCommet = (PictureBox)pnlComment.Controls[0];

                    // The previous bitmap is disposed before replacement so each refresh releases
                    // its GDI image.
                    pbCommet.Image.Dispose();
                    // The new bitmap takes the panel size, which matches the indicator size set
                    // during layout.
                    pbCommet.Image = new Bitmap(pnlComment.Width, pnlComment.Height);

                    Brush dispChar;
                    // Same two-pass drawing as in layout: normal text first, red text painted over
                    // it.
                    for (int dispState = 0; dispState < 2; dispState++)
                    {
                        dispChar = (dispState == 0) ? System.Drawing.SystemBrushes.ControlText : System.Drawing.Brushes.Red;

                        using (var gCom = System.Drawing.Graphics.FromImage(pbCommet.Image))
                        {
                            gCom.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                            gCom.DrawString(model.huy[dispState], commentFont, dispChar, new Point(0, 0));
                        }
                    }
                }
                else
                {
                    MonitorDispModel model = mdmArray[idx];
                    // The grid is the panel's only child.
                    C1FlexGrid grdData = (C1FlexGrid)commentPanels[idx].Controls[0];
                    string strData;
                    foreach(var info in model.huw)
                    {
                        // Null or empty values become the same six-space filler used at layout, so
                        // cleared cells keep a consistent look.
                        strData  = (info.hve == null || info.hve == "") ? "      " : info.hve;

                        // Cells must fall within the rows and columns created in LayoutDispModels;
                        // this method never adds rows or columns.
                        grdData.Rows[info.hvb + grdData.Rows.Fixed][info.hvc + grdData.Cols.Fixed] = strData;
                    }
                }
            }
        }

        /// <summary>
        /// Shows only the panels whose page matches dispPageIndex. Back is disabled on page 0 and
        /// Next on the last page, and both are hidden when everything fits on one page. Because of
        /// these limits, the Back and Next handlers keep dispPageIndex between 0 and dispPageMax.
        /// </summary>
        private void UpdatePageButtons()
        {
            for (int idx = 0; idx < commentPanels.Length; idx++)
            {
                if (panelPageIndexes[idx] == dispPageIndex)
                {
                    commentPanels[idx].Visible = true;
                }
                else
                {
                    commentPanels[idx].Visible = false;
                }
            }

            // More than one page exists, so both buttons stay visible and only their enabled state
            // changes.
            if (dispPageMax > 0)
            {
                if (dispPageIndex == 0)
                {
                    btnBack.Enabled = false;
                }
                else
                {
                    btnBack.Enabled = true;
                }

                if (dispPageIndex == dispPageMax)
                {
                    btnNext.Enabled = false;
                }
                else
                {
                    btnNext.Enabled = true;
                }
            }
            else
            {
                // Single page: the navigation buttons are hidden rather than disabled.
                btnBack.Visible = false;
                btnNext.Visible = false;
            }
        }

        /// <summary>
        /// Enables stepping through cycles only within the available range. With min 1, max 5 and
        /// current 1, Retry is off and Advance is on. With min equal to max, both are off.
        /// </summary>
        private void UpdateCycleButtons()
        {
            if (dispMinIndex != dispMaxIndex)
            {
                if (dispNowIndex == dispMinIndex)
                {
                    btnRetry.Enabled = false;
                }
                else
                {
                    btnRetry.Enabled = true;
                }

                if (dispNowIndex == dispMaxIndex)
                {
                    btnAdvance.Enabled = false;
                }
                else
                {
                    btnAdvance.Enabled = true;
                }
            }
            else
            {
                btnRetry.Enabled = false;
                btnAdvance.Enabled = false;
            }
        }

        /// <summary>
        /// Dataに対応するCaptionとデータ幅を返します。
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="idx"></param>
        /// <param name="caption"></param>
        /// <param name="colWidth"></param>
        private void GetColumnCaption(string deviceType, int idx, out string caption, out int colWidth)
        {
            // Chooses the header caption and width for column idx of a grid whose device type
            // string matches one of five resource strings. Widths are the measured width of a run
            // of 'a' characters in commentFont. An unmatched type or index leaves an empty caption
            // and the 5-character default width. Column 0 always uses the device type string
            // itself as its caption.
            Graphics g = this.CreateGraphics();
            caption = "";

            // Default width of five 'a' characters, kept when no case matches.
            SizeF sizeF = g.MeasureString(new string('a', 5), commentFont);
            colWidth = (int)sizeF.Width;

            // First device type: its column 1 caption depends on the capacity display setting.
            if (deviceType == Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_201)
            {
                switch (idx)
                {
                    case 0:
                        caption = deviceType;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 1:
                        // The nominal capacity display uses a different caption and a wider
                        // column, 5 characters instead of 4.
                        if (MainProcess.ier.CapacityDispType == ValueDisplayTypeModel.CapacityDisplayType.Nominal)
                        {
                            caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_101_ULM;
                            colWidth = (int)g.MeasureString(new string('a', 5), commentFont).Width;
                        }
                        else
                        {
                            caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_101;
                            colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        }
                        return;
                    case 2:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_102;
                        colWidth = (int)g.MeasureString(new string('a', 5), commentFont).Width;
                        return;
                    case 3:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_103;
                        colWidth = (int)g.MeasureString(new string('a', 5), commentFont).Width;
                        return;
                    case 4:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_104;
                        colWidth = (int)g.MeasureString(new string('a', 5), commentFont).Width;
                        return;
                    case 5:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_105;
                        // Columns 5, 6 and 10 of this type use an 8-character width; the rest use
                        // 4 to 6 characters.
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 6:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_106;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 7:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_107;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 8:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_108;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 9:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_109;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 10:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_110;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 11:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_111;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 12:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_112;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 13:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_113;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 14:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_140;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 15:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_141;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                }
            }
            else if (deviceType == Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_202)
            {
                // Second device type, with 25 named columns; column 1 shows an attribute caption,
                // so the captions shared with the first type sit one column further right.
                switch (idx)
                {
                    case 0:
                        caption = deviceType;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 1:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OperationMonitor_ColName_Attribute;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 2:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_101;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 3:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_102;
                        colWidth = (int)g.MeasureString(new string('a', 5), commentFont).Width;
                        return;
                    case 4:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_103;
                        colWidth = (int)g.MeasureString(new string('a', 5), commentFont).Width;
                        return;
                    case 5:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_104;
                        colWidth = (int)g.MeasureString(new string('a', 5), commentFont).Width;
                        return;
                    case 6:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_105;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 7:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_106;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 8:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_107;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 9:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_108;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 10:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_109;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 11:
                        // The same caption resource can get different widths per type: this one is
                        // 8 characters wide here but 6 under the first device type.
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_111;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 12:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_112;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 13:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_114;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 14:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_115;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 15:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_142;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 16:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_143;
                        colWidth = (int)g.MeasureString(new string('a', 10), commentFont).Width;
                        return;
                    case 17:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_144;
                        colWidth = (int)g.MeasureString(new string('a', 10), commentFont).Width;
                        return;
                    case 18:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_145;
                        // The widest column of any type, at 18 characters.
                        colWidth = (int)g.MeasureString(new string('a', 18), commentFont).Width;
                        return;
                    case 19:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_146;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 20:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_147;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 21:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_148;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 22:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_149;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 23:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_150;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 24:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_151;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                }
            }
            else if (deviceType == Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_203)
            {
                // Third device type, with 12 named columns.
                switch (idx)
                {
                    case 0:
                        caption = deviceType;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 1:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_126;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 2:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_116;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 3:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_117;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 4:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_118;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 5:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_119;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 6:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_120;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 7:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_121;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 8:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_109;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 9:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_110;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 10:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_111;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 11:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_112;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                }
            }
            else if (deviceType == Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_204)
            {
                // Fourth device type: columns 0 to 2 and 7 to 11 match the third type, while
                // columns 3 to 6 use their own captions and widths.
                switch (idx)
                {
                    case 0:
                        caption = deviceType;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 1:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_126;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 2:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_116;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 3:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_122;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 4:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_123;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 5:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_124;
                        colWidth = (int)g.MeasureString(new string('a', 7), commentFont).Width;
                        return;
                    case 6:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_125;
                        colWidth = (int)g.MeasureString(new string('a', 7), commentFont).Width;
                        return;
                    case 7:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_121;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 8:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_109;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 9:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_110;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 10:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_111;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 11:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_112;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                }
            }
            else if (deviceType == Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_205)
            {
                // Fifth device type, with 15 named columns and its own caption set from column 1
                // onward.
                switch (idx)
                {
                    case 0:
                        caption = deviceType;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 1:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_127;
                        colWidth = (int)g.MeasureString(new string('a', 5), commentFont).Width;
                        return;
                    case 2:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_128;
                        colWidth = (int)g.MeasureString(new string('a', 5), commentFont).Width;
                        return;
                    case 3:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_129;
                        colWidth = (int)g.MeasureString(new string('a', 5), commentFont).Width;
                        return;
                    case 4:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_130;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 5:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_131;
                        colWidth = (int)g.MeasureString(new string('a', 8), commentFont).Width;
                        return;
                    case 6:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_132;
                        colWidth = (int)g.MeasureString(new string('a', 7), commentFont).Width;
                        return;
                    case 7:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_110;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 8:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_133;
                        // A 14-character column, the widest for this type.
                        colWidth = (int)g.MeasureString(new string('a', 14), commentFont).Width;
                        return;
                    case 9:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_134;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 10:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_135;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 11:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_136;
                        colWidth = (int)g.MeasureString(new string('a', 6), commentFont).Width;
                        return;
                    case 12:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_137;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 13:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_138;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                    case 14:
                        caption = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_139;
                        colWidth = (int)g.MeasureString(new string('a', 4), commentFont).Width;
                        return;
                }
            }
        }

        /// <summary>
        /// Sets which menus and buttons appear, based on the operating mode from MainProcess. In
        /// the Off mode, each operation control appears only when the drive-monitor capability
        /// allows it and monitorMain permits it, and cycle stepping is hidden. In other modes the
        /// operation controls are hidden and time search and cycle stepping appear. The slim
        /// function button follows the same rule in both modes.
        /// </summary>
        private void SetupMenuAndButtons()
        {
            IFunctionDriveMonitor funcDriveMon = MainProcess.FunctionBehavior.IFunctionDriveMonitor;

            // Off mode: visibility comes from the capability checks, combined with monitorMain
            // permissions where an operation needs one.
            if (MainProcess.ief.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.Off)
            {
                時刻検索ToolStripMenuItem.Visible = false;
                トレンド表示ToolStripMenuItem.Visible = funcDriveMon.CanDispGraph();
                停止中レベル診断ToolStripMenuItem.Visible = funcDriveMon.CanLevDiagnose();
                運転状態表示ToolStripMenuItem.Visible = funcDriveMon.CanLevDiagnose();
                btnOcDrive.Visible = funcDriveMon.CanOperateOcLev() && monitorMain.CanUseOcLevOperation;
                btnBcDrive.Visible = funcDriveMon.CanDriveOperateBC() && monitorMain.CanUseBcOperation;
                // The reverse button reuses the BC capability check but its own permission flag.
                btnRvs.Visible = funcDriveMon.CanDriveOperateBC() && monitorMain.CanUseBsOperation;
                btnOcAuBuDrive.Visible = funcDriveMon.CanDriveOperateIC() && monitorMain.CanUseAuBuOperation;
                btnOcSave.Visible = funcDriveMon.CanDriveOperateHVRF() && monitorMain.CanUseHvrfOperation;
                btnCommand.Visible = funcDriveMon.CanSendManualCommand();
                btnStart.Visible = funcDriveMon.CanDriveOperateIC() && monitorMain.CanUseIcOperation;
                // btnStop opens the slim function panel, so it depends on the slim capability and
                // permission.
                btnStop.Visible = funcDriveMon.CanSlimFunction() && monitorMain.CanUseSlimFunction;
                btnRetry.Visible = false;
                btnAdvance.Visible = false;
            }
            else
            {
                // Other modes allow stepping and searching through recorded cycles but no drive
                // operations.
                時刻検索ToolStripMenuItem.Visible = true;
                トレンド表示ToolStripMenuItem.Visible = false;
                停止中レベル診断ToolStripMenuItem.Visible = false;
                運転状態表示ToolStripMenuItem.Visible = false;
                btnOcDrive.Visible = false;
                btnBcDrive.Visible = false;
                btnRvs.Visible = false;
                btnOcSave.Visible = false;
                btnOcAuBuDrive.Visible = false;
                btnCommand.Visible = false;
                btnStart.Visible = false;
                btnStop.Visible = funcDriveMon.CanSlimFunction() && monitorMain.CanUseSlimFunction;
                btnRetry.Visible = true;
                btnAdvance.Visible = true;
            }

            // The trend submenu is disabled here and re-enabled only when the trend child closes
            // and CanDispTrendForm allows it.
            if(!monitorMain.CanDispTrendForm)
            {
                トレンド表示ToolStripMenuItem1.Enabled = false;
            }

            // Help is shown only when the help file can be opened.
            ヘルプToolStripMenuItem.Visible = MainProcess.FunctionBehavior.IFunctionHelp.CanOpenHelpFile();
        }

        /// <summary>
        /// Disposes and clears each child window that is still open, then runs the normal form
        /// disposal.
        /// </summary>
        public void Dispose()
        {
            if (slimFunctionControl != null)
            {
                slimFunctionControl.Dispose();
                slimFunctionControl = null;
            }
            if (unitInfoForm != null)
            {
                unitInfoForm.Dispose();
                unitInfoForm = null;
            }
            if (graphAndSpreadSheet != null)
            {
                graphAndSpreadSheet.Dispose();
                graphAndSpreadSheet = null;
            }
            Dispose(true);
        }

        /// <summary>
        /// Adds the class style bit 512 to the window parameters the base form builds, before the
        /// window is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParam = base.CreateParams;
                createParam.ClassStyle |= 512;
                return createParam;
            }
        }

        /// <summary>
        /// Runs when the form is first shown: sets visibility for the mode, re-applies the cycle
        /// button state, then passes the form to MainProcess.iew.
        /// </summary>
        private void MonitorClassicForm_Load(object sender, EventArgs e)
        {
            SetupMenuAndButtons();
            UpdateCycleButtons();

            // 位置を変更するかのチェック
            MainProcess.iew(this);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// Exit flow: hides the unit info form and any visible trend windows, remembering which
        /// were shown, then asks monitorMain.Exit. If Exit returns false, everything hidden is
        /// shown again.
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool change;
            bool changeSetting;
            bool changeGraph;
            bool changeSpreadSheet;
            bool changeTrend;

            change = false;
            changeSetting = false;
            changeGraph = false;
            changeSpreadSheet = false;
            changeTrend = false;
            if ((unitInfoForm != null) && (unitInfoForm.Visible))
            {
                unitInfoForm.Hide();
                change = true;
            }
            if (graphAndSpreadSheet != null)
            {
                if (graphAndSpreadSheet.SettingVisible)
                {
                    graphAndSpreadSheet.HideSettingForm();
                    changeSetting = true;
                }
                if (graphAndSpreadSheet.GraphVisible)
                {
                    graphAndSpreadSheet.HideGraphForm();
                    changeGraph = true;
                }
                if (graphAndSpreadSheet.SpreadSheetVisible)
                {
                    graphAndSpreadSheet.HideSpreadSheetForm();
                    changeSpreadSheet = true;
                }
            }

            // A false result means the exit did not happen, so the hidden windows are restored.
            if (!monitorMain.Exit())
            {
                if (unitInfoForm != null)
                {
                    if (change)
                    {
                        unitInfoForm.Visible = true;
                    }
                }
                if (graphAndSpreadSheet != null)
                {
                    if (changeSetting)
                    {
                        graphAndSpreadSheet.ShowSettingForm();
                        changeTrend = true;
                    }
                }
                if (graphAndSpreadSheet != null)
                {
                    if (changeGraph)
                    {
                        graphAndSpreadSheet.ShowGraphForm();
                        changeTrend = true;
                    }
                }
                if (graphAndSpreadSheet != null)
                {
                    if (changeSpreadSheet)
                    {
                        graphAndSpreadSheet.ShowSpreadSheetForm();
                        changeTrend = true;
                    }
                }
                // Restoring any trend window disables the trend submenu, matching the state right
                // after opening it.
                if (changeTrend == true)
                {
                    トレンド表示ToolStripMenuItem1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Creates the trend window only once and keeps it afterwards. The current maximum cycle is
        /// recorded so online updates refresh it only when a newer cycle arrives. Its close event
        /// re-enables the trend submenu, and ipj is called only while the setting window is not
        /// already visible.
        /// </summary>
        private void トレンド表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (graphAndSpreadSheet == null)
            {
                graphAndSpreadSheet = new GraphAndSpreadSheet(monitorMain, this, true);
                dispTrendIndex = dispMaxIndex;
                graphAndSpreadSheet.ChildFormClosed += new GraphAndSpreadSheet.GraphAndSpreadSheetClosedEventHandler(GraphAndSpreadSheet_ChildFormClosed);
            }
            トレンド表示ToolStripMenuItem1.Enabled = false;
            if (!graphAndSpreadSheet.SettingVisible)
            {
                graphAndSpreadSheet.ipj();
            }
        }

        /// <summary>
        /// Re-enables the trend submenu on close, but only when monitorMain still allows the trend
        /// form.
        /// </summary>
        private void GraphAndSpreadSheet_ChildFormClosed()
        {
            トレンド表示ToolStripMenuItem1.Enabled = monitorMain.CanDispTrendForm;
        }

        /// <summary>
        /// Same behaviour as the exit menu item.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            終了ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Asks monitorMain to switch to the trend display mode.
        /// </summary>
        private void トレンド表示ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            monitorMain.SwitchMonitorForm(MonitorMain.DispMode.TrendForm);
        }

        /// <summary>
        /// Moves one page back; UpdatePageButtons disables Back on page 0, so the index does not go
        /// negative.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            dispPageIndex -= 1;
            UpdatePageButtons();
        }

        /// <summary>
        /// Moves one page forward; Next is disabled on the last page.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            dispPageIndex += 1;
            UpdatePageButtons();
        }

        /// <summary>
        /// Steps one cycle back and stores the new number in CycleNumberOffline and SetOfflineData
        /// before refreshing in offline mode; UpdateMonitorStatus reads CycleNumberOffline back as
        /// dispNowIndex.
        /// </summary>
        private void btnRetry_Click(object sender, EventArgs e)
        {
            dispNowIndex -= 1;

            //Offlie中状態において、次のIndex更新をしなかったため、無限ループになってしまった。
            monitorMain.CycleNumberOffline = dispNowIndex;
            monitorMain.SetOfflineData(dispNowIndex);

            UpdateMonitorStatus(false);
            UpdateCycleButtons();
        }

        /// <summary>
        /// Steps one cycle forward; same order as Retry: store the offline cycle, set the offline
        /// data, then refresh with false.
        /// </summary>
        private void btnAdvance_Click(object sender, EventArgs e)
        {
            dispNowIndex += 1;

            //Offlie中状態において、次のIndex更新をしなかったため、無限ループになってしまった。
            monitorMain.CycleNumberOffline = dispNowIndex;
            monitorMain.SetOfflineData(dispNowIndex);

            UpdateMonitorStatus(false);
            UpdateCycleButtons();
        }

        /// <summary>
        /// Opens the slim function panel over the lower half of pnl1; with pnl1 400 high it starts
        /// at y 200 and is 200 high. The button stays disabled until the panel's Closed event, so
        /// only one panel exists at a time.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            btnStop.Enabled = false;

            // 簡単ファンクション表示
            slimFunctionControl = new SlimFunctionControl(monitorMain, new Point(0, pnl1.Height / 2), new Size(pnl1.Width, pnl1.Height / 2),
                                              new Point(0, 0), pnl1.Size);
            slimFunctionControl.Parent = pnl1;
            slimFunctionControl.Closed += new SlimFunctionControl.CloseEventHandler(SlimFunctionControl_Closed);
            // Uses the mode stored by the last UpdateMonitorStatus, so the slim view matches what
            // the main panels show.
            SlimDispModel[] sdms = monitorMain.GetSlimDispModel(online);
            slimFunctionControl.bio(sdms);
            slimFunctionControl.Visible = true;
            slimFunctionControl.BringToFront();
        }

        /// <summary>
        /// Releases the slim panel, clears the reference so UpdateMonitorStatus stops feeding it,
        /// and lets btnStop open a new one.
        /// </summary>
        private void SlimFunctionControl_Closed(object sender, EventArgs e)
        {
            slimFunctionControl.Dispose();
            slimFunctionControl = null;
            btnStop.Enabled = true;
        }

        /// <summary>
        /// Opens the unit info form modelessly; the menu item stays disabled until it closes, which
        /// prevents a second instance.
        /// </summary>
        private void 稼動中レベル診断ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            稼動中レベル診断ToolStripMenuItem.Enabled = false;

            // 動作中レベル診断表示
            unitInfoForm = new UnitInfoForm(monitorMain, this);
            unitInfoForm.Closed += new UnitInfoForm.CloseEventHandler(UnitInfoForm_Closed);
            unitInfoForm.Show();
        }

        /// <summary>
        /// Disposes the closed unit info form, clears the reference used by exit and Dispose, and
        /// re-enables its menu item.
        /// </summary>
        private void UnitInfoForm_Closed(object sender, EventArgs e)
        {
            unitInfoForm.Dispose();
            unitInfoForm = null;
            稼動中レベル診断ToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Drive operations are carried out entirely by monitorMain; this form only forwards the
        /// button click.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            monitorMain.DriveOperation();
        }

        private void btnOcAuBuDrive_Click(object sender, EventArgs e)
        {
            monitorMain.DriveOperationAuBu();
        }

        private void btnBcDrive_Click(object sender, EventArgs e)
        {
            monitorMain.DriveOperationBc();
        }

        private void btnRvs_Click(object sender, EventArgs e)
        {
            monitorMain.DriveOperationBs();
        }

        private void btnOcSave_Click(object sender, EventArgs e)
        {
            monitorMain.DriveOperationHVRF();
        }

        private void btnOcDrive_Click(object sender, EventArgs e)
        {
            monitorMain.DriveOperationOcLev();
        }

        /// <summary>
        /// Manual command sending is handled by monitorMain.
        /// </summary>
        private void btnCommand_Click(object sender, EventArgs e)
        {
            monitorMain.SendManualCommand();
        }

        /// <summary>
        /// Passes the form, cast to Control, to the same MainProcess.iew call used in Load.
        /// </summary>
        private void ヘルプToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainProcess.iew((Control)this);
        }

        /// <summary>
        /// Copies the form image to the clipboard. Both panels are turned white and repainted via
        /// DoEvents before capture. ScreenPrinter paints through the form's InvokePaint and
        /// InvokePaintBackground, the original colours are put back, and a success or warning
        /// message follows.
        /// </summary>
        private void クリップボードへコピー_Click(object sender, EventArgs e)
        {
            bool ret;
            Color cTmp1, cTmp2;
            cTmp1 = pnl1.BackColor;
            cTmp2 = pnl2.BackColor;
            pnl1.BackColor = Color.White;
            pnl2.BackColor = Color.White;
            // Processes pending paint messages so the white background is on screen before the
            // capture.
            Application.DoEvents();

            ScreenPrinter sp = new ScreenPrinter();
            sp.InvokePaint += new ScreenPrinter.InvokePaintDelegate(InvokePaint);
            sp.InvokePaintBackground += new ScreenPrinter.InvokePaintBackgroundDelegate(InvokePaintBackground);
            // A true result shows the success message; false shows the warning.
            ret = sp.CopyToCripboard(this);

            pnl1.BackColor = cTmp1;
            pnl2.BackColor = cTmp2;

            if (ret)
            {
                MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Print_Clipboard_OK,
                                Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Print_Clipboard_NG,
                                Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Opens the stopped-state diagnosis settings through monitorMain.
        /// </summary>
        private void 停止中レベル診断ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitorMain.ShowLEVDiagSetting();
        }

        /// <summary>
        /// Opens the operating-state display through monitorMain.
        /// </summary>
        private void 運転状態表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitorMain.ShowLEVDiag();
        }

        /// <summary>
        /// Searches recorded data by time, starting the dialog at the offline monitor time. On OK
        /// the chosen time is turned into a cycle number. Only a positive result moves the display,
        /// using the same offline steps as Retry and Advance; 0 or a negative number leaves
        /// everything unchanged.
        /// </summary>
        private void 時刻検索ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.DateTime dt;
            dt = monitorMain.GetMonitorTime(false);

            //時刻検索フォーム  --------------------------------
            System.DateTime searchTime;
            SearchMonitorDataByDateTimeForm searchForm = new SearchMonitorDataByDateTimeForm();
            var dialogResult = searchForm.ShowDialog(this, dt, out searchTime);

            if (dialogResult == DialogResult.OK)
            {
                int cycleNo;
                cycleNo = monitorMain.GetCycleNoFromTime(searchTime);

                // A cycle number of 0 or less means no matching cycle, so nothing is reloaded.
                if (cycleNo > 0)
                {
                    dispNowIndex = cycleNo;
                    monitorMain.CycleNumberOffline = dispNowIndex;
                    monitorMain.SetOfflineData(dispNowIndex);
                    UpdateMonitorStatus(false);
                }
            }
        }

        /// <summary>
        /// Hides the owner window while this form is minimized and shows it again on any other
        /// resize.
        /// </summary>
        private void MonitorClassicForm_Resize(object sender, EventArgs e)
        {
            Form owner = (Form)ownerWindow;

            if (WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                owner.Visible = false;
                return;
            }
            owner.Visible = true;
        }

        #endregion

        #region 印刷イベントハンドラ

        /// <summary>
        /// Prints the form after a Yes/No confirmation, using the same white-background swap and
        /// ScreenPrinter paint callbacks as the clipboard copy; choosing No does nothing.
        /// </summary>
        private void プリントToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult result;

            result = MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Print_Confirm,
                             Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                             MessageBoxButtons.YesNo,
                             MessageBoxIcon.Question,
                             MessageBoxDefaultButton.Button1);

            if (result == DialogResult.Yes)
            {
                Color cTmp1, cTmp2;
                cTmp1 = pnl1.BackColor;
                cTmp2 = pnl2.BackColor;
                pnl1.BackColor = Color.White;
                pnl2.BackColor = Color.White;
                // Lets the white backgrounds repaint before printing starts.
                Application.DoEvents();

                ScreenPrinter sp = new ScreenPrinter();
                sp.InvokePaint += new ScreenPrinter.InvokePaintDelegate(InvokePaint);
                sp.InvokePaintBackground += new ScreenPrinter.InvokePaintBackgroundDelegate(InvokePaintBackground);
                sp.Print(this);

                pnl1.BackColor = cTmp1;
                pnl2.BackColor = cTmp2;
            }
        }

        #endregion

    }
}
