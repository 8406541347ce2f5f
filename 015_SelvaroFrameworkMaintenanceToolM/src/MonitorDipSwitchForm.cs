/*
 * Shows the DIP switch settings that a unit at a given address reports, read-only, and lets the
 * user switch to another address or export the display to a text file. ShowDialog(owner, address)
 * finds the board kind first and rejects UNKNOWN. The Load handler and the change-address button
 * both pack a DipSWMonWorkerResult for RunMonitorWorker, which fetches on monBackWorker behind a
 * modal marquee wait form. Back on the UI thread, the completed handler commits the result to
 * MonitoredDipSwitch and the g_ fields, copies knob values into the ten DipSwitch controls and
 * calls SetVisible. Those fields change only on success, so a failed fetch leaves the previous
 * display in place.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Globalization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Diagnostics;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;
using Microsoft.VisualBasic.PowerPacks;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// DIPSWモニタフォーム
    /// </summary>
    partial class MonitorDipSwitchForm : AbstractForm
    {
        #region Private

        /// <summary>
        /// Talks to the unit through MainProcess.mtNetLibrary; built once in the constructor and
        /// used for the board-kind lookup, the monitor request and the file export.
        /// </summary>
        private MonitorDipSwitch MonitorDipSwitch { get; set; }
        /// <summary>
        /// Created anew by each RunMonitorWorker call and closed and disposed by the completed
        /// handler; null until the first fetch.
        /// </summary>
        private WaitMonitorForm WaitMonitorForm { get; set; }

        /// <summary>
        /// 保持しているDIPスイッチ情報
        /// </summary>
        public MonitorDipSwitchModel MonitoredDipSwitch { get; set; }

        /// <summary>
        /// Length of lblBoardNames, which includes the Extra label; boardNames and the columns of
        /// labelVisible have 13 entries, and both are indexed by the board kind's integer value.
        /// </summary>
        private const int BoardKindCount = 14;
        /// <summary>
        /// Row count of labelVisible and length of lineShapes; row i decides the visibility of
        /// lineShapes[i].
        /// </summary>
        private const int LineShapeCount = 8;

        /// <summary>
        /// 機種名
        /// </summary>
        private string[] boardNames;

        /// <summary>
        /// ディップスイッチ配列
        /// </summary>
        private readonly DipSwitch[] dipSwitches;

        /// <summary>
        /// 機種名ラベル配列
        /// </summary>
        private readonly Label[] lblBoardNames = new Label[BoardKindCount];

        /// <summary>
        /// 罫線配列
        /// </summary>
        private readonly LineShape[] lineShapes;

        /// <summary>
        /// 表示中の機種
        /// </summary>
        private BoardKind g_boardKind;

        /// <summary>
        /// 表示中のユニットアドレス
        /// </summary>
        private int g_targetUnitAddress;

        /// <summary>
        /// 表示中のユニット属性
        /// </summary>
        private UnitAttribute g_targetUnitAttributeInfo;

        /// <summary>
        /// 意味に対するラベル表示のブール型配列
        /// </summary>
        private readonly bool[,] labelVisible = {
            { true,  true,  true,  false, false, false, false, true,   true,   false,      false,      true,        true },
            { true,  false, false, false, true,  true,  true,  false,  false,  true,       true,       true,        true },
            { true,  true,  true,  false, false, false, false, true,   true,   false,      false,      true,        true },
            { true,  false, false, false, true,  true,  true,  false,  false,  false,      true,       false,       false },
            { true,  true,  true,  true,  true,  true,  true,  true,   true,   true,       true,       true,        true },
            { true,  false, false, false, false, false, false, true,   true,   false,      false,      false,       false },
            { false, false, false, false, false, false, false, false,  false,  false,      false,      false,       false },
            { false, false, false, false, false, false, false, true,   true,   false,      false,      true,        true }
        };

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private DipSwitch dipSwitch01;
        private DipSwitch dipSwitch02;
        private DipSwitch dipSwitch03;
        private DipSwitch dipSwitch04;
        private DipSwitch dipSwitch05;
        private DipSwitch dipSwitch06;
        private DipSwitch dipSwitch07;
        private DipSwitch dipSwitch08;
        private DipSwitch dipSwitch09;
        private Button buttonClose;
        private Label lblBoardName_IndoorUnit;
        private Label lblBoardName_HBC;
        private Label lblBoardName_BCBS;
        private Label lblBoardName_BU;
        private Label lblBoardName_AU;
        private Label lblBoardName_Extra;
        private Label lblBoardName_MAIN09;
        private Label lblBoardName_MAIN08;
        private Label lblBoardName_MAIN07;
        private Label lblBoardName_MAIN06;
        private Label lblBoardName_MAIN05;
        private Label lblBoardName_MAIN02;
        private Label lblBoardName_MAIN04S;
        private Button buttonOutputToFile;
        private ShapeContainer shapeContainer1;
        private LineShape lineShape18;
        private LineShape lineShape17;
        private LineShape lineShape16;
        private LineShape lineShape21;
        private LineShape lineShape22;
        private Panel panelUnitInfo;
        private GradientLabel lblUnitNameValue;
        private GradientLabel lblUnitName;
        private GradientLabel lblUnitAddressValue;
        private GradientLabel lblUnitAddress;
        private GradientLabel lblUnitTypeValue;
        private GradientLabel lblUnitType;
        private RectangleShape rectangleShape1;
        private LineShape lineShape19;
        private LineShape lineShape20;
        private LineShape lineShape18B;
        private LineShape lineShape17B;
        private GradientLabel lblBoardName;
        private GradientLabel lblBoardNameTitle;
        private Button buttonChangeAddress;
        /// <summary>
        /// Runs MonBackWorker_DoWork off the UI thread and reports back through
        /// MonBackWorker_RunWorkerCompleted.
        /// </summary>
        private BackgroundWorker monBackWorker;
        private Label lblBoardName_IndoorUnit2;
        private Panel panelNote;
        private Label lblNote1;
        private Label lblPortNote;
        private Label lblNote2;
        private DipSwitch dipSwitch10;
        private Label lblOHDipSwitchNote;

        #endregion

#region Constructor

        public MonitorDipSwitchForm()
        {
            //	この呼び出しは、ﾃﾞｻﾞｲﾝ ﾌｫｰﾑが必要です.
            InitializeComponent();
            // InitializeComponent must run first because the arrays below hold the
            // designer-created controls. Entries 7 and 8 both hold the indoor-unit name, and a
            // board kind value of 13 or more would fall outside these 13 entries.
            boardNames = new string[] {
                Resources.MonitorDipSwitchForm_BoardName_MAIN04S,
                Resources.MonitorDipSwitchForm_BoardName_MAIN02,
                Resources.MonitorDipSwitchForm_BoardName_MAIN05,
                Resources.MonitorDipSwitchForm_BoardName_MAIN06,
                Resources.MonitorDipSwitchForm_BoardName_MAIN07,
                Resources.MonitorDipSwitchForm_BoardName_MAIN08,
                Resources.MonitorDipSwitchForm_BoardName_MAIN09,
                Resources.MonitorDipSwitchForm_BoardName_IndoorUnit,
                Resources.MonitorDipSwitchForm_BoardName_IndoorUnit,
                Resources.MonitorDipSwitchForm_BoardName_HBC,
                Resources.MonitorDipSwitchForm_BoardName_BCBS,
                Resources.MonitorDipSwitchForm_BoardName_BU,
                Resources.MonitorDipSwitchForm_BoardName_AU,
            };

            // Position i matches SwitchDispInfo[i] and row i of SwitchValue in the monitored
            // model.
            dipSwitches = new DipSwitch[10];
            dipSwitches[0] = dipSwitch01;
            dipSwitches[1] = dipSwitch02;
            dipSwitches[2] = dipSwitch03;
            dipSwitches[3] = dipSwitch04;
            dipSwitches[4] = dipSwitch05;
            dipSwitches[5] = dipSwitch06;
            dipSwitches[6] = dipSwitch07;
            dipSwitches[7] = dipSwitch08;
            dipSwitches[8] = dipSwitch09;
            dipSwitches[9] = dipSwitch10;

            // Index 13, the Extra label, has no matching entry in boardNames; these labels are
            // only shown or hidden together by SetVisibleBlockLabels.
            lblBoardNames[0]  = lblBoardName_MAIN04S;
            lblBoardNames[1]  = lblBoardName_MAIN02;
            lblBoardNames[2]  = lblBoardName_MAIN05;
            lblBoardNames[3]  = lblBoardName_MAIN06;
            lblBoardNames[4]  = lblBoardName_MAIN07;
            lblBoardNames[5]  = lblBoardName_MAIN08;
            lblBoardNames[6]  = lblBoardName_MAIN09;
            lblBoardNames[7]  = lblBoardName_IndoorUnit;
            lblBoardNames[8]  = lblBoardName_IndoorUnit2;
            lblBoardNames[9]  = lblBoardName_HBC;
            lblBoardNames[10]  = lblBoardName_BCBS;
            lblBoardNames[11] = lblBoardName_BU;
            lblBoardNames[12] = lblBoardName_AU;
            lblBoardNames[13] = lblBoardName_Extra;

            // This order, not the numeric order of the shape names, is the row order of
            // labelVisible; lineShapes[0] is lineShape21 and follows row 0.
            lineShapes = new LineShape[LineShapeCount];
            lineShapes[0] = lineShape21;
            lineShapes[1] = lineShape19;
            lineShapes[2] = lineShape22;
            lineShapes[3] = lineShape20;
            lineShapes[4] = lineShape18;
            lineShapes[5] = lineShape18B;
            lineShapes[6] = lineShape17;
            lineShapes[7] = lineShape17B;

            foreach (DipSwitch target in dipSwitches)
            {
                // Scales the switch text to this form's DPI; the designer leaves FontRatio at 1.
                target.FontRatio = DpiSetting.GetFontRatio(this);
            }

            MonitorDipSwitch = new MonitorDipSwitch(MainProcess.mtNetLibrary);
        }

        #endregion

        #region Method

        /// <summary>
        /// 機種に対してラベルの表示/非表示をセットする
        /// </summary>
        private void SetVisible(BoardKind index)
        {
            // Needs MonitoredDipSwitch to be set already; the completed handler assigns it just
            // before calling here.
            MonitorDipSwitchModel.DispInfo dispInfo;
            for (int i = 0; i < 10; ++i)
            {
                dispInfo = MonitoredDipSwitch.SwitchDispInfo[i];
                dipSwitches[i].Visible = dispInfo.Visible;
                dipSwitches[i].SwitchNumber = dispInfo.KnobCount;
                dipSwitches[i].SwitchCaption = dispInfo.Caption;
                // Switches are display-only on this form.
                dipSwitches[i].CanChange = false;
            }

            lblBoardName.Text = boardNames[(int)index];
            // Every optional element is hidden first, so labels or notes from a previous board
            // kind do not stay visible after an address change.
            SetVisibleBlockLabels(false);
            lblPortNote.Visible = false;
            lblOHDipSwitchNote.Visible = false;
            switch (index)
            {
                // AU and AGU_HBC show the whole block-label row and the port note, VFM shows only
                // the OH note, and every other kind shows neither.
                case BoardKind.AU:
                case BoardKind.AGU_HBC:
                    {
                        SetVisibleBlockLabels(true);
                        lblPortNote.Visible = true;
                        break;
                    }
                case BoardKind.VFM:
                    {
                        lblOHDipSwitchNote.Visible = true;
                        break;
                    }
            }

            for (int i = 0; i < LineShapeCount; ++i)
            {
                // Rows are lines, columns are board kinds. Row 4 is all true, so lineShape18
                // always shows, and row 6 is all false, so lineShape17 never does. For kind value
                // 3, column 3 is true only in row 4, so lineShape18 is the only line drawn.
                lineShapes[i].Visible = labelVisible[i, (int)index];
            }
        }

        /// <summary>
        /// Applies to all 14 labels in lblBoardNames, including Extra.
        /// </summary>
        private void SetVisibleBlockLabels(bool visible)
        {
            foreach (Label target in lblBoardNames)
            {
                target.Visible = visible;
            }
        }

        /// <summary>
        /// モニタバックグラウンド処理を開始する
        /// </summary>
        private void RunMonitorWorker(DipSWMonWorkerResult arg)
        {
            // The completed event is posted to this UI thread, so it can only run once ShowDialog
            // below pumps messages, by which time WaitMonitorForm has been assigned.
            monBackWorker.RunWorkerAsync(arg);

            this.WaitMonitorForm = new WaitMonitorForm(false);
            this.WaitMonitorForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            // Blocks until the completed handler closes this wait form, so callers continue only
            // after the result has been applied.
            this.WaitMonitorForm.ShowDialog();
        }

        /// <summary>
        /// バックグラウンド処理として、DIPスイッチ情報を取得する。
        /// </summary>
        /// <returns>成否</returns>
        private bool GetDipSWInfo(ref DipSWMonWorkerResult arg)
        {
            // Runs on the worker thread; a null reply is treated as failure and leaves
            // arg.MonitoredDipSwitch unchanged.
            MonitorDipSwitchModel monitoredDipSwitch =
                MonitorDipSwitch.SendDipSwitchMonitor(arg.UnitAddress, arg.BoardKind);
            if (monitoredDipSwitch == null)
            {
                return false;
            }
            // The ref parameter carries this assignment back to the caller's arg.
            arg.MonitoredDipSwitch = monitoredDipSwitch;

            return true;
        }
        #endregion

        #region Event

        #region Public Method

        /// <summary>
        /// 引数で指定したアドレスのDIPスイッチ情報を表示するフォームを表示する。
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, int targetUnitAddress)
        {
            this.g_targetUnitAddress = targetUnitAddress;

            // Checking the kind before base.ShowDialog means an unsupported address never opens
            // the form: the user sees E01701 and the caller gets Cancel.
            this.g_boardKind = MonitorDipSwitch.GetBoardKind(this.g_targetUnitAddress);
            if (g_boardKind == BoardKind.UNKNOWN)
            {
                MessageForm.Show(MessageForm.MessageCode.E01701);
                return DialogResult.Cancel;
            }

            // Load runs during this call and starts the first fetch with the address and kind
            // stored above.
            return base.ShowDialog(owner);
        }

        #endregion

        #region FormEvent

        private void MonitorDipSwitchForm_Load(object sender, EventArgs e)
        {
            // Labels are filled at once from the unit attribute table, and again by the completed
            // handler after a successful fetch.
            this.g_targetUnitAttributeInfo = MainProcess.mtNetLibrary.UnitAttributeInfo[g_targetUnitAddress];

            lblUnitAddressValue.Text = g_targetUnitAddress.ToString(NumberFormatInfo.InvariantInfo);
            lblUnitNameValue.Text = g_targetUnitAttributeInfo.AttributeName;
            lblUnitTypeValue.Text = g_targetUnitAttributeInfo.UnitTypeName;

            DipSWMonWorkerResult arg = new DipSWMonWorkerResult();
            arg.MonitorResult = false;
            arg.TargetUnit = g_targetUnitAttributeInfo;
            arg.BoardKind = g_boardKind;
            arg.UnitAddress = g_targetUnitAddress;
            // LastBoardKind UNKNOWN marks this as the first fetch, so a failure closes the form
            // rather than leaving an empty display.
            arg.LastBoardKind = BoardKind.UNKNOWN;
            arg.LastUnitAddress = -1;

            RunMonitorWorker(arg);
        }

        private void ButtonChangeAdrInfoForm(object sender, EventArgs e)
        {
            int newUnitAddress = MainteAppliCommon.CallChangeAdrForm(g_targetUnitAddress);
            // ユニットアドレス変更によるキャンセル
            if (newUnitAddress == g_targetUnitAddress)
            {
                return;
            }
            // Stays disabled until the completed handler or the UNKNOWN branch below re-enables
            // it.
            this.Enabled = false;

            BoardKind newBoardKind = MonitorDipSwitch.GetBoardKind(newUnitAddress);
            if (newBoardKind == BoardKind.UNKNOWN)
            {
                MessageForm.Show(MessageForm.MessageCode.E01701);
                this.Enabled = true;
                return;
            }

            DipSWMonWorkerResult arg = new DipSWMonWorkerResult();
            arg.MonitorResult = false;
            arg.TargetUnit = MainProcess.mtNetLibrary.UnitAttributeInfo[newUnitAddress];
            arg.BoardKind = newBoardKind;
            arg.UnitAddress = newUnitAddress;
            // Passing the current kind and address as the Last values marks this as a change, so
            // on failure the completed handler shows E01702 but keeps the form open with the old
            // unit displayed.
            arg.LastBoardKind = g_boardKind;
            arg.LastUnitAddress = g_targetUnitAddress;
            RunMonitorWorker(arg);
        }

        /// <summary>
        /// エクスポートボタン押下
        /// </summary>
        private void ButtonOutputToFile(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageForm.Show(MessageForm.MessageCode.Q01701);
            if (dialogResult != DialogResult.Yes) return;

            String filePath = MonitorDipSwitch.OutputText(this.g_targetUnitAddress,
                                             this.g_targetUnitAttributeInfo,
                                             this.lblBoardName.Text,
                                             MonitoredDipSwitch, null);

            // Success is judged only by whether the returned path names an existing file;
            // otherwise nothing further is shown.
            if (File.Exists(filePath))
            {
                String fileName = Path.GetFileName(filePath);
                MessageForm.Show(MessageForm.MessageCode.I01701, fileName);
                // フォルダをエクスプローラで開く
                Process.Start("EXPLORER.EXE", Path.GetDirectoryName(filePath));
            }
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region MonBackWorkerEvent

        private void MonBackWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // e.Argument is the DipSWMonWorkerResult packed by the Load or change-address handler.
            DipSWMonWorkerResult arg = (DipSWMonWorkerResult)e.Argument;

            //バックグラウンドスレッドにカルチャをセット
            Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            // The worker thread does not take on the UI thread's culture by itself, so these lines
            // make formatting and resource lookups inside the monitor call follow it.
            Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

            arg.MonitorResult = GetDipSWInfo(ref arg);

            // The filled arg travels back to MonBackWorker_RunWorkerCompleted through e.Result.
            e.Result = arg;
        }

        private void MonBackWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result throws when e.Error is set, so result falls back to the default and
            // is only consulted in the branches below where Error is null.
            DipSWMonWorkerResult result = (e.Error == null) ? (DipSWMonWorkerResult)e.Result : default(DipSWMonWorkerResult);
            
            //エラー発生時の処理
            if (e.Error != null)
            {
                MessageForm.Show(MessageForm.MessageCode.E01702);
            }
            //割り込み、アクセスエラー、種別外の場合の処理
            else if (result.MonitorResult == false)
            {
                MessageForm.Show(MessageForm.MessageCode.E01702);
                if (result.LastBoardKind == BoardKind.UNKNOWN)
                {
                    this.Close();
                }
            }
            else
            {
                // Must be stored before SetVisible, which reads SwitchDispInfo from this model.
                MonitoredDipSwitch = result.MonitoredDipSwitch;

                this.g_boardKind = result.BoardKind;
                this.g_targetUnitAddress = result.UnitAddress;
                this.g_targetUnitAttributeInfo = result.TargetUnit;

                lblUnitAddressValue.Text = g_targetUnitAddress.ToString(NumberFormatInfo.InvariantInfo);
                lblUnitNameValue.Text = g_targetUnitAttributeInfo.AttributeName;
                lblUnitTypeValue.Text = g_targetUnitAttributeInfo.UnitTypeName;
                for (int i = 0; i < 10; ++i)
                {
                    // Row i of SwitchValue feeds dipSwitches[i]; for a switch whose KnobCount is
                    // 4, only j = 0 to 3 are written.
                    for (int j = 0; j < MonitoredDipSwitch.SwitchDispInfo[i].KnobCount; ++j)
                    {
                        dipSwitches[i][j] = MonitoredDipSwitch.SwitchValue[i, j];
                    }
                }

                SetVisible(g_boardKind);
            }

            // モニタ中画面を非表示
            if (this.WaitMonitorForm != null)
            {
                // Closing ends the modal ShowDialog in RunMonitorWorker, so its caller continues.
                this.WaitMonitorForm.Close();
                this.WaitMonitorForm.Dispose();
            }

            // Runs on every outcome and undoes the disable made by the change-address handler.
            this.Enabled = true;
        }

        #endregion
        #endregion

        #region Designer

        /// <summary>
        /// Disposing the designer container also disposes the ten DipSwitch components constructed
        /// with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies the localized resources, and wires the button, Load and
        /// worker handlers. Each DipSwitch is fixed at 116 by 294 with ten knobs until SetVisible
        /// sets its count and caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorDipSwitchForm));
            this.buttonClose = new Button();
            this.lblBoardName_IndoorUnit = new Label();
            this.lblBoardName_HBC = new Label();
            this.lblBoardName_BCBS = new Label();
            this.lblBoardName_BU = new Label();
            this.lblBoardName_AU = new Label();
            this.lblBoardName_Extra = new Label();
            this.lblBoardName_MAIN09 = new Label();
            this.lblBoardName_MAIN08 = new Label();
            this.lblBoardName_MAIN07 = new Label();
            this.lblBoardName_MAIN06 = new Label();
            this.lblBoardName_MAIN05 = new Label();
            this.lblBoardName_MAIN02 = new Label();
            this.lblBoardName_MAIN04S = new Label();
            this.buttonOutputToFile = new Button();
            this.shapeContainer1 = new ShapeContainer();
            this.lineShape19 = new LineShape();
            this.lineShape20 = new LineShape();
            this.lineShape18B = new LineShape();
            this.lineShape17B = new LineShape();
            this.rectangleShape1 = new RectangleShape();
            this.lineShape21 = new LineShape();
            this.lineShape22 = new LineShape();
            this.lineShape18 = new LineShape();
            this.lineShape17 = new LineShape();
            this.lineShape16 = new LineShape();
            this.panelUnitInfo = new Panel();
            this.buttonChangeAddress = new Button();
            this.lblUnitType = new GradientLabel();
            this.lblBoardName = new GradientLabel();
            this.lblBoardNameTitle = new GradientLabel();
            this.lblUnitTypeValue = new GradientLabel();
            this.lblUnitNameValue = new GradientLabel();
            this.lblUnitName = new GradientLabel();
            this.lblUnitAddressValue = new GradientLabel();
            this.lblUnitAddress = new GradientLabel();
            this.monBackWorker = new BackgroundWorker();
            this.lblBoardName_IndoorUnit2 = new Label();
            this.panelNote = new Panel();
            this.lblOHDipSwitchNote = new Label();
            this.lblNote1 = new Label();
            this.lblPortNote = new Label();
            this.lblNote2 = new Label();
            this.dipSwitch10 = new DipSwitch(this.components);
            this.dipSwitch09 = new DipSwitch(this.components);
            this.dipSwitch08 = new DipSwitch(this.components);
            this.dipSwitch07 = new DipSwitch(this.components);
            this.dipSwitch06 = new DipSwitch(this.components);
            this.dipSwitch05 = new DipSwitch(this.components);
            this.dipSwitch04 = new DipSwitch(this.components);
            this.dipSwitch03 = new DipSwitch(this.components);
            this.dipSwitch02 = new DipSwitch(this.components);
            this.dipSwitch01 = new DipSwitch(this.components);
            this.panelUnitInfo.SuspendLayout();
            this.panelNote.SuspendLayout();
            ((ISupportInitialize)this.dipSwitch10).BeginInit();
            ((ISupportInitialize)this.dipSwitch09).BeginInit();
            ((ISupportInitialize)this.dipSwitch08).BeginInit();
            ((ISupportInitialize)this.dipSwitch07).BeginInit();
            ((ISupportInitialize)this.dipSwitch06).BeginInit();
            ((ISupportInitialize)this.dipSwitch05).BeginInit();
            ((ISupportInitialize)this.dipSwitch04).BeginInit();
            ((ISupportInitialize)this.dipSwitch03).BeginInit();
            ((ISupportInitialize)this.dipSwitch02).BeginInit();
            ((ISupportInitialize)this.dipSwitch01).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.ButtonClose_Click);
            // 
            // lblBoardName_IndoorUnit
            // 
            resources.ApplyResources(this.lblBoardName_IndoorUnit, "lblBoardName_IndoorUnit");
            this.lblBoardName_IndoorUnit.Name = "lblBoardName_IndoorUnit";
            // 
            // lblBoardName_HBC
            // 
            resources.ApplyResources(this.lblBoardName_HBC, "lblBoardName_HBC");
            this.lblBoardName_HBC.Name = "lblBoardName_HBC";
            // 
            // lblBoardName_BCBS
            // 
            resources.ApplyResources(this.lblBoardName_BCBS, "lblBoardName_BCBS");
            this.lblBoardName_BCBS.Name = "lblBoardName_BCBS";
            // 
            // lblBoardName_BU
            // 
            resources.ApplyResources(this.lblBoardName_BU, "lblBoardName_BU");
            this.lblBoardName_BU.Name = "lblBoardName_BU";
            // 
            // lblBoardName_AU
            // 
            resources.ApplyResources(this.lblBoardName_AU, "lblBoardName_AU");
            this.lblBoardName_AU.Name = "lblBoardName_AU";
            // 
            // lblBoardName_Extra
            // 
            resources.ApplyResources(this.lblBoardName_Extra, "lblBoardName_Extra");
            this.lblBoardName_Extra.Name = "lblBoardName_Extra";
            // 
            // lblBoardName_MAIN09
            // 
            resources.ApplyResources(this.lblBoardName_MAIN09, "lblBoardName_MAIN09");
            this.lblBoardName_MAIN09.Name = "lblBoardName_MAIN09";
            // 
            // lblBoardName_MAIN08
            // 
            resources.ApplyResources(this.lblBoardName_MAIN08, "lblBoardName_MAIN08");
            this.lblBoardName_MAIN08.Name = "lblBoardName_MAIN08";
            // 
            // lblBoardName_MAIN07
            // 
            resources.ApplyResources(this.lblBoardName_MAIN07, "lblBoardName_MAIN07");
            this.lblBoardName_MAIN07.Name = "lblBoardName_MAIN07";
            // 
            // lblBoardName_MAIN06
            // 
            resources.ApplyResources(this.lblBoardName_MAIN06, "lblBoardName_MAIN06");
            this.lblBoardName_MAIN06.Name = "lblBoardName_MAIN06";
            // 
            // lblBoardName_MAIN05
            // 
            resources.ApplyResources(this.lblBoardName_MAIN05, "lblBoardName_MAIN05");
            this.lblBoardName_MAIN05.Name = "lblBoardName_MAIN05";
            // 
            // lblBoardName_MAIN02
            // 
            resources.ApplyResources(this.lblBoardName_MAIN02, "lblBoardName_MAIN02");
            this.lblBoardName_MAIN02.Name = "lblBoardName_MAIN02";
            // 
            // lblBoardName_MAIN04S
            // 
            resources.ApplyResources(this.lblBoardName_MAIN04S, "lblBoardName_MAIN04S");
            this.lblBoardName_MAIN04S.Name = "lblBoardName_MAIN04S";
            // 
            // buttonOutputToFile
            // 
            resources.ApplyResources(this.buttonOutputToFile, "buttonOutputToFile");
            this.buttonOutputToFile.Name = "buttonOutputToFile";
            this.buttonOutputToFile.UseVisualStyleBackColor = true;
            this.buttonOutputToFile.Click += new EventHandler(this.ButtonOutputToFile);
            // 
            // shapeContainer1
            // 
            resources.ApplyResources(this.shapeContainer1, "shapeContainer1");
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Shape[] {
                this.lineShape19,
                this.lineShape20,
                this.lineShape18B,
                this.lineShape17B,
                this.rectangleShape1,
                this.lineShape21,
                this.lineShape22,
                this.lineShape18,
                this.lineShape17,
                this.lineShape16});
            this.shapeContainer1.TabStop = false;
            // 
            // lineShape19
            // 
            this.lineShape19.Name = "lineShape19";
            resources.ApplyResources(this.lineShape19, "lineShape19");
            // 
            // lineShape20
            // 
            this.lineShape20.Name = "lineShape20";
            resources.ApplyResources(this.lineShape20, "lineShape20");
            // 
            // lineShape18B
            // 
            this.lineShape18B.Name = "lineShape18B";
            resources.ApplyResources(this.lineShape18B, "lineShape18B");
            // 
            // lineShape17B
            // 
            this.lineShape17B.Name = "lineShape17B";
            resources.ApplyResources(this.lineShape17B, "lineShape17B");
            // 
            // rectangleShape1
            // 
            resources.ApplyResources(this.rectangleShape1, "rectangleShape1");
            this.rectangleShape1.Name = "rectangleShape1";
            // 
            // lineShape21
            // 
            this.lineShape21.Name = "lineShape21";
            resources.ApplyResources(this.lineShape21, "lineShape21");
            // 
            // lineShape22
            // 
            this.lineShape22.Name = "lineShape22";
            resources.ApplyResources(this.lineShape22, "lineShape22");
            // 
            // lineShape18
            // 
            this.lineShape18.Name = "lineShape18";
            resources.ApplyResources(this.lineShape18, "lineShape18");
            // 
            // lineShape17
            // 
            this.lineShape17.Name = "lineShape17";
            resources.ApplyResources(this.lineShape17, "lineShape17");
            // 
            // lineShape16
            // 
            this.lineShape16.Name = "lineShape16";
            resources.ApplyResources(this.lineShape16, "lineShape16");
            // 
            // panelUnitInfo
            // 
            this.panelUnitInfo.BorderStyle = BorderStyle.FixedSingle;
            this.panelUnitInfo.Controls.Add(this.buttonChangeAddress);
            this.panelUnitInfo.Controls.Add(this.lblUnitType);
            this.panelUnitInfo.Controls.Add(this.lblBoardName);
            this.panelUnitInfo.Controls.Add(this.lblBoardNameTitle);
            this.panelUnitInfo.Controls.Add(this.lblUnitTypeValue);
            this.panelUnitInfo.Controls.Add(this.lblUnitNameValue);
            this.panelUnitInfo.Controls.Add(this.lblUnitName);
            this.panelUnitInfo.Controls.Add(this.lblUnitAddressValue);
            this.panelUnitInfo.Controls.Add(this.lblUnitAddress);
            resources.ApplyResources(this.panelUnitInfo, "panelUnitInfo");
            this.panelUnitInfo.Name = "panelUnitInfo";
            // 
            // buttonChangeAddress
            // 
            resources.ApplyResources(this.buttonChangeAddress, "buttonChangeAddress");
            this.buttonChangeAddress.Name = "buttonChangeAddress";
            this.buttonChangeAddress.UseVisualStyleBackColor = true;
            this.buttonChangeAddress.Click += new EventHandler(this.ButtonChangeAdrInfoForm);
            // 
            // lblUnitType
            // 
            this.lblUnitType.BackColor = SystemColors.Window;
            this.lblUnitType.BackColor2 = SystemColors.ControlDark;
            resources.ApplyResources(this.lblUnitType, "lblUnitType");
            this.lblUnitType.GradientMode = LinearGradientMode.Vertical;
            this.lblUnitType.Name = "lblUnitType";
            // 
            // lblBoardName
            // 
            resources.ApplyResources(this.lblBoardName, "lblBoardName");
            this.lblBoardName.BackColor = SystemColors.Window;
            this.lblBoardName.BackColor2 = SystemColors.Window;
            this.lblBoardName.GradientMode = LinearGradientMode.Vertical;
            this.lblBoardName.Name = "lblBoardName";
            // 
            // lblBoardNameTitle
            // 
            resources.ApplyResources(this.lblBoardNameTitle, "lblBoardNameTitle");
            this.lblBoardNameTitle.BackColor = SystemColors.Window;
            this.lblBoardNameTitle.BackColor2 = SystemColors.ControlDark;
            this.lblBoardNameTitle.GradientMode = LinearGradientMode.Vertical;
            this.lblBoardNameTitle.Name = "lblBoardNameTitle";
            // 
            // lblUnitTypeValue
            // 
            this.lblUnitTypeValue.BackColor = SystemColors.Window;
            this.lblUnitTypeValue.BackColor2 = SystemColors.Window;
            resources.ApplyResources(this.lblUnitTypeValue, "lblUnitTypeValue");
            this.lblUnitTypeValue.GradientMode = LinearGradientMode.Vertical;
            this.lblUnitTypeValue.Name = "lblUnitTypeValue";
            // 
            // lblUnitNameValue
            // 
            this.lblUnitNameValue.BackColor = SystemColors.Window;
            this.lblUnitNameValue.BackColor2 = SystemColors.Window;
            resources.ApplyResources(this.lblUnitNameValue, "lblUnitNameValue");
            this.lblUnitNameValue.GradientMode = LinearGradientMode.Vertical;
            this.lblUnitNameValue.Name = "lblUnitNameValue";
            // 
            // lblUnitName
            // 
            this.lblUnitName.BackColor = SystemColors.Window;
            this.lblUnitName.BackColor2 = SystemColors.ControlDark;
            resources.ApplyResources(this.lblUnitName, "lblUnitName");
            this.lblUnitName.GradientMode = LinearGradientMode.Vertical;
            this.lblUnitName.Name = "lblUnitName";
            // 
            // lblUnitAddressValue
            // 
            this.lblUnitAddressValue.BackColor = SystemColors.Window;
            this.lblUnitAddressValue.BackColor2 = SystemColors.Window;
            resources.ApplyResources(this.lblUnitAddressValue, "lblUnitAddressValue");
            this.lblUnitAddressValue.GradientMode = LinearGradientMode.Vertical;
            this.lblUnitAddressValue.Name = "lblUnitAddressValue";
            // 
            // lblUnitAddress
            // 
            this.lblUnitAddress.BackColor = SystemColors.Window;
            this.lblUnitAddress.BackColor2 = SystemColors.ControlDark;
            resources.ApplyResources(this.lblUnitAddress, "lblUnitAddress");
            this.lblUnitAddress.GradientMode = LinearGradientMode.Vertical;
            this.lblUnitAddress.Name = "lblUnitAddress";
            // 
            // monBackWorker
            // 
            this.monBackWorker.DoWork += new DoWorkEventHandler(this.MonBackWorker_DoWork);
            this.monBackWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.MonBackWorker_RunWorkerCompleted);
            // 
            // lblBoardName_IndoorUnit2
            // 
            resources.ApplyResources(this.lblBoardName_IndoorUnit2, "lblBoardName_IndoorUnit2");
            this.lblBoardName_IndoorUnit2.Name = "lblBoardName_IndoorUnit2";
            // 
            // panelNote
            // 
            this.panelNote.BorderStyle = BorderStyle.FixedSingle;
            this.panelNote.Controls.Add(this.lblOHDipSwitchNote);
            this.panelNote.Controls.Add(this.lblNote1);
            this.panelNote.Controls.Add(this.lblPortNote);
            this.panelNote.Controls.Add(this.lblNote2);
            resources.ApplyResources(this.panelNote, "panelNote");
            this.panelNote.Name = "panelNote";
            // 
            // lblOHDipSwitchNote
            // 
            resources.ApplyResources(this.lblOHDipSwitchNote, "lblOHDipSwitchNote");
            this.lblOHDipSwitchNote.Name = "lblOHDipSwitchNote";
            // 
            // lblNote1
            // 
            resources.ApplyResources(this.lblNote1, "lblNote1");
            this.lblNote1.Name = "lblNote1";
            // 
            // lblPortNote
            // 
            resources.ApplyResources(this.lblPortNote, "lblPortNote");
            this.lblPortNote.Name = "lblPortNote";
            // 
            // lblNote2
            // 
            resources.ApplyResources(this.lblNote2, "lblNote2");
            this.lblNote2.Name = "lblNote2";
            // 
            // dipSwitch10
            // 
            this.dipSwitch10.FontRatio = 1F;
            resources.ApplyResources(this.dipSwitch10, "dipSwitch10");
            this.dipSwitch10.MaximumSize = new Size(116, 294);
            this.dipSwitch10.MinimumSize = new Size(116, 294);
            this.dipSwitch10.Name = "dipSwitch10";
            this.dipSwitch10.SwitchCaption = "SW";
            this.dipSwitch10.SwitchNumber = 10;
            this.dipSwitch10.TabStop = false;
            // 
            // dipSwitch09
            // 
            this.dipSwitch09.FontRatio = 1F;
            resources.ApplyResources(this.dipSwitch09, "dipSwitch09");
            this.dipSwitch09.MaximumSize = new Size(116, 294);
            this.dipSwitch09.MinimumSize = new Size(116, 294);
            this.dipSwitch09.Name = "dipSwitch09";
            this.dipSwitch09.SwitchCaption = "SW";
            this.dipSwitch09.SwitchNumber = 10;
            this.dipSwitch09.TabStop = false;
            // 
            // dipSwitch08
            // 
            this.dipSwitch08.FontRatio = 1F;
            resources.ApplyResources(this.dipSwitch08, "dipSwitch08");
            this.dipSwitch08.MaximumSize = new Size(116, 294);
            this.dipSwitch08.MinimumSize = new Size(116, 294);
            this.dipSwitch08.Name = "dipSwitch08";
            this.dipSwitch08.SwitchCaption = "SW8";
            this.dipSwitch08.SwitchNumber = 10;
            this.dipSwitch08.TabStop = false;
            // 
            // dipSwitch07
            // 
            this.dipSwitch07.FontRatio = 1F;
            resources.ApplyResources(this.dipSwitch07, "dipSwitch07");
            this.dipSwitch07.MaximumSize = new Size(116, 294);
            this.dipSwitch07.MinimumSize = new Size(116, 294);
            this.dipSwitch07.Name = "dipSwitch07";
            this.dipSwitch07.SwitchCaption = "SW7";
            this.dipSwitch07.SwitchNumber = 10;
            this.dipSwitch07.TabStop = false;
            // 
            // dipSwitch06
            // 
            this.dipSwitch06.FontRatio = 1F;
            resources.ApplyResources(this.dipSwitch06, "dipSwitch06");
            this.dipSwitch06.MaximumSize = new Size(116, 294);
            this.dipSwitch06.MinimumSize = new Size(116, 294);
            this.dipSwitch06.Name = "dipSwitch06";
            this.dipSwitch06.SwitchCaption = "SW6";
            this.dipSwitch06.SwitchNumber = 10;
            this.dipSwitch06.TabStop = false;
            // 
            // dipSwitch05
            // 
            this.dipSwitch05.FontRatio = 1F;
            resources.ApplyResources(this.dipSwitch05, "dipSwitch05");
            this.dipSwitch05.MaximumSize = new Size(116, 294);
            this.dipSwitch05.MinimumSize = new Size(116, 294);
            this.dipSwitch05.Name = "dipSwitch05";
            this.dipSwitch05.SwitchCaption = "SW5";
            this.dipSwitch05.SwitchNumber = 10;
            this.dipSwitch05.TabStop = false;
            // 
            // dipSwitch04
            // 
            this.dipSwitch04.FontRatio = 1F;
            resources.ApplyResources(this.dipSwitch04, "dipSwitch04");
            this.dipSwitch04.MaximumSize = new Size(116, 294);
            this.dipSwitch04.MinimumSize = new Size(116, 294);
            this.dipSwitch04.Name = "dipSwitch04";
            this.dipSwitch04.SwitchCaption = "SW4";
            this.dipSwitch04.SwitchNumber = 10;
            this.dipSwitch04.TabStop = false;
            // 
            // dipSwitch03
            // 
            this.dipSwitch03.FontRatio = 1F;
            resources.ApplyResources(this.dipSwitch03, "dipSwitch03");
            this.dipSwitch03.MaximumSize = new Size(116, 294);
            this.dipSwitch03.MinimumSize = new Size(116, 294);
            this.dipSwitch03.Name = "dipSwitch03";
            this.dipSwitch03.SwitchCaption = "SW3";
            this.dipSwitch03.SwitchNumber = 10;
            this.dipSwitch03.TabStop = false;
            // 
            // dipSwitch02
            // 
            this.dipSwitch02.FontRatio = 1F;
            resources.ApplyResources(this.dipSwitch02, "dipSwitch02");
            this.dipSwitch02.MaximumSize = new Size(116, 294);
            this.dipSwitch02.MinimumSize = new Size(116, 294);
            this.dipSwitch02.Name = "dipSwitch02";
            this.dipSwitch02.SwitchCaption = "SW2";
            this.dipSwitch02.SwitchNumber = 10;
            this.dipSwitch02.TabStop = false;
            // 
            // dipSwitch01
            // 
            this.dipSwitch01.FontRatio = 1F;
            resources.ApplyResources(this.dipSwitch01, "dipSwitch01");
            this.dipSwitch01.MaximumSize = new Size(116, 294);
            this.dipSwitch01.MinimumSize = new Size(116, 294);
            this.dipSwitch01.Name = "dipSwitch01";
            this.dipSwitch01.SwitchCaption = "SW1";
            this.dipSwitch01.SwitchNumber = 10;
            this.dipSwitch01.TabStop = false;
            // 
            // MonitorDipSwitchForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.dipSwitch10);
            this.Controls.Add(this.panelNote);
            this.Controls.Add(this.lblBoardName_IndoorUnit2);
            this.Controls.Add(this.panelUnitInfo);
            this.Controls.Add(this.buttonOutputToFile);
            this.Controls.Add(this.lblBoardName_MAIN06);
            this.Controls.Add(this.lblBoardName_MAIN05);
            this.Controls.Add(this.lblBoardName_MAIN02);
            this.Controls.Add(this.lblBoardName_MAIN04S);
            this.Controls.Add(this.lblBoardName_MAIN09);
            this.Controls.Add(this.lblBoardName_MAIN08);
            this.Controls.Add(this.lblBoardName_MAIN07);
            this.Controls.Add(this.lblBoardName_Extra);
            this.Controls.Add(this.lblBoardName_AU);
            this.Controls.Add(this.lblBoardName_BU);
            this.Controls.Add(this.lblBoardName_BCBS);
            this.Controls.Add(this.lblBoardName_HBC);
            this.Controls.Add(this.lblBoardName_IndoorUnit);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.dipSwitch09);
            this.Controls.Add(this.dipSwitch08);
            this.Controls.Add(this.dipSwitch07);
            this.Controls.Add(this.dipSwitch06);
            this.Controls.Add(this.dipSwitch05);
            this.Controls.Add(this.dipSwitch04);
            this.Controls.Add(this.dipSwitch03);
            this.Controls.Add(this.dipSwitch02);
            this.Controls.Add(this.dipSwitch01);
            this.Controls.Add(this.shapeContainer1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MonitorDipSwitchForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.MonitorDipSwitchForm_Load);
            this.panelUnitInfo.ResumeLayout(false);
            this.panelNote.ResumeLayout(false);
            ((ISupportInitialize)this.dipSwitch10).EndInit();
            ((ISupportInitialize)this.dipSwitch09).EndInit();
            ((ISupportInitialize)this.dipSwitch08).EndInit();
            ((ISupportInitialize)this.dipSwitch07).EndInit();
            ((ISupportInitialize)this.dipSwitch06).EndInit();
            ((ISupportInitialize)this.dipSwitch05).EndInit();
            ((ISupportInitialize)this.dipSwitch04).EndInit();
            ((ISupportInitialize)this.dipSwitch03).EndInit();
            ((ISupportInitialize)this.dipSwitch02).EndInit();
            ((ISupportInitialize)this.dipSwitch01).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
