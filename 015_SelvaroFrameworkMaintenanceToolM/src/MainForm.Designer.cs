using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// メインフォーム(コンストラクタとメニュー)
    /// </summary>
    internal partial class MainForm : Form
    {
        private bool hiz;                                   //ユニット選択と終了ダイアログを有効にする
        private bool hjr;                                   //終了ダイアログを表示しない
        private bool hjm;                                   //画面を閉じてよい
        private MainProcess.ExitSelection hjj = MainProcess.ExitSelection.SelectMode;   //終了区分

        private MenuStrip menuStrip;
        private ContextMenuStrip systemDiagramContextMenuStrip;
        private ToolStripMenuItem InterlockSettingMenuItem;
        private ToolStripMenuItem G50RadioButton;
        private ToolStripMenuItem InterlockKITRadioButton;
        private ToolStripMenuItem hqo;                      //機種表示(形名)
        private ToolStripMenuItem hqp;                      //機種表示(形名以外)

        private bool IsInitializeEnd;                       //ユニット処理中(ユニットのクリックを受け付けない)
        private bool IsMonitorPrepared;
        private bool isPowerMonitor;
        private bool hjw = true;                            //リクエストIDで監視を開始できる
        private bool hjo;                                   //監視周期固定
        private int hjp = 60;                               //監視周期
        private bool _isMtSettingDone;
        private bool _isSearched;
        private bool _flagBlink;
        private bool _doSortAddressList;                    //系統ユニットを監視対象に加える
        private int _addressBeingSearched;
        private int _itemMaxHight;
        private string _checkboxTagSelected;                //リアルタイム変換の出力先
        private string _specialPlaceName;
        private string[] TempIndividualInfoAttr = new string[22];   //個別情報の項目名
        private G50MonitorMailSettingModel _informationForm;
        private List<List<int>> _addressListForMonitor = new List<List<int>>();
        private WaitMonitorForm _waitMonitorForm;
        private AddressSearchHandler _monitorAddressQueue = new AddressSearchHandler();   //個別監視の順番待ち
        private List<NotSelectableCheckBox> lstControlAddress = new List<NotSelectableCheckBox>();
        private List<Label> lstListBoardAddress = new List<Label>();
        private List<Label> lstTitleAddress = new List<Label>();
        private List<Label> lstTitleCatalog = new List<Label>();
        private List<CheckBox> _optionCheckBoxes;

        private delegate void completedDelegate(int adr);
        private delegate void allCompletedDelegate();
        private delegate void MonitorStartDelegate();
        private delegate void OptionStartDelegate();

        private Panel hly, hlz, hma, hmb, hmc;              //画面の各段(SizeChangedで幅を合わせる)
        private Panel _panelAddress, pnlListBoard, pnlCatalogCheckboard, pnlClassicCheckboard, pnlCatalogTitle, panCatalogListUnitTitle, pnlTitle, pnlMsg, pnlDiagram;
        private Panel _systemDiagramPanel;
        private PictureBox _pictureBoxSystemDiagram, picSeriesDiagram;
        private CheckBox hor, hoq, hop, hoo, chkCsvOption;   //連結情報・運転監視・省エネ情報・運転操作・CSV
        private RadioButton rdoCatalogView, rdoClassicView, rdoSystemDiagramView, rdbMonitor, rdbOperate;
        private Button btnAddressSearch, _btnStop, btnMonCooperationSet, hjg, hjh, hla, hlp;
        private UnitInfoGridView _gridIndividualInfo;
        private UnitInfoClassicGridView _cellLayoutDataGridView;
        private DataGridView _gridIndividualInfoAttDatas;
        private Timer tmrBlink;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a">ユニット選択と終了ダイアログを有効にする</param>
        /// <param name="b">終了ダイアログを表示しない</param>
        internal MainForm(bool a, bool b)
        {
            this.InitializeComponent();
            this.hiz = a;
            this.hjr = b;
            this.hjm = true;
            this.CreateAddressControls();
            this.SwitchAddressControlVisibility();
            this.SetControlsIndividualInfo();
        }

        /// <summary>
        /// 終了区分を取得する
        /// </summary>
        internal MainProcess.ExitSelection hsa()
        {
            return this.hjj;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            // Each item is named after its handler; its text is the resource "<name>.Text".
            Func<string, EventHandler, ToolStripMenuItem> item = (name, click) =>
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem { Name = name };
                resources.ApplyResources(menuItem, name);
                menuItem.Click += click;
                return menuItem;
            };
            Func<string, ToolStripItem[], ToolStripMenuItem> menu = (name, items) =>
            {
                ToolStripMenuItem menuItem = item(name, this.MenuItem_NoAction);
                menuItem.DropDownItems.AddRange(items);
                return menuItem;
            };

            this.hqo = item("ModelNameMenuItem", this.ModelMenuItem_Click);
            this.hqp = item("ModelOtherMenuItem", this.ModelMenuItem_Click);
            this.G50RadioButton = item("G50RadioButton", this.G50ConnectionMenuItem_Click);
            this.InterlockKITRadioButton = item("InterlockKITRadioButton", this.G50ConnectionMenuItem_Click);
            this.InterlockSettingMenuItem = menu("InterlockSettingMenuItem", new ToolStripItem[] {
                item("InterlockReadingMenuItem", this.InterlockReadingMenuItem_Click),
                item("InterlockReadingByG50DeviceInfoMenuItem", this.InterlockReadingByG50DeviceInfoMenuItem_Click),
                menu("G50ConnectionMenuItem", new ToolStripItem[] { this.G50RadioButton, this.InterlockKITRadioButton }) });
            this.InterlockSettingMenuItem.Enabled = false;
            this.btn_BatchAcquistion = item("btn_BatchAcquistion", this.BatchAcquistion_Clicked);

            this.menuStrip = new MenuStrip { Name = "menuStrip" };
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
                menu("FileMenuItem", new ToolStripItem[] {
                    item("PrintScreenMenuItem", this.PrintScreenMenuItem_Click),
                    item("ClipboardMenuItem", this.ClipboardMenuItem_Click),
                    item("SaveScreenMenuItem", this.SaveScreenMenuItem_Click),
                    new ToolStripSeparator(),
                    item("ExitMenuItem", this.ExitMenuItem_Click) }),
                menu("ViewMenuItem", new ToolStripItem[] {
                    item("CatalogViewTab", this.CatalogViewTab_Click),
                    item("ClassicViewTab", this.ClassicViewTab_Click),
                    item("SysDiagView_Tab", this.SysDiagView_Tab_Click),
                    item("UpDateStatus_Tab", this.UpDateStatus_Tab_Click),
                    menu("ModelMenuItem", new ToolStripItem[] { this.hqo, this.hqp }) }),
                menu("SettingMenuItem", new ToolStripItem[] {
                    item("MCCDAddressSettingMenuItem", this.MCCDAddressSettingMenuItem_Click),
                    item("SaveDipSwitchMenuItem", this.SaveDipSwitchMenuItem_Click),
                    item("RestoreDipSwitchMenuItem", this.RestoreDipSwitchMenuItem_Click),
                    item("SettingTimeIndividualIUMenuItem", this.SettingTimeIndividualIUMenuItem_Click),
                    item("toolStripMenuItem4", this.ToolStripMenuItem4_Clicked),
                    item("IndoorUnitCtrlMenuItem", this.IndoorUnitCtrlMenuItem_Click),
                    item("SoftPowerSaveSettingMenuItem", this.SoftPowerSaveSetting_Click),
                    item("SettingFunctionICMenuItem", this.SettingFunctionICMenuItem_Click),
                    item("FunctionBackupMenuItem", this.FunctionBackupMenuItem_Click),
                    item("SettingSoftPowerSaveLevelMenuItem", this.SettingSoftPowerSaveLevelMenuItem_Click),
                    item("AHCInitializeSettingMenuItem", this.AHCInitializeSettingMenuItem_Click),
                    item("InterlockSettingAuthenticationMenuItem", this.InterlockSettingAuthenticationMenuItem_Click),
                    this.InterlockSettingMenuItem,
                    menu("ErrorReportMenuItem", new ToolStripItem[] {
                        item("ErrorReportModeSettingMenuItem", this.ErrorReportModeSettingMenuItem_Click),
                        item("ErrorReportBulletinHistoryRegistrationMenuItem", this.ErrorReportBulletinHistoryRegistrationMenuItem_Clcik),
                        item("ErrorReportOptionSettingMenuItem", this.ErrorReportOptionSettingMenuItem_Click),
                        item("ErrorReportMNCProtocolSettingMenuItem", this.ErrorReportMNCProtocolSettingMenuItem_Click),
                        item("G50ErrorReportTestFormMenuItem", this.G50ErrorReportTestForm_Click) }) }),
                menu("ToolMenuItem", new ToolStripItem[] {
                    item("ErrorDisplayMenuItem", this.ErrorDisplayMenuItem_Click),
                    item("StopOperationMonitorMenuItem", this.StopOperationMonitorMenuItem_Click),
                    item("FreeContactOperationFunctionMenuItem", this.FreeContactOperationFunctionMenuItem_Click),
                    item("AHCStateMonitorMenuItem", this.AHCStateMonitorMenuItem_Click),
                    item("DemandIFLevelMonitorMenuItem", this.DemandIFLevelMonitorMenuItem_Click),
                    item("AnalysisToolFunctionMenuItem", this.AnalysisToolFunctionMenuItem_Click),
                    item("FaultDiagnosticMenuItem", this.FaultDiagnosticMenuItem_Click),
                    item("TestrunCheckMenuItem", this.TestrunCheckMenuItem_Click),
                    item("HVRFCommissioningFunctionMenuItem", this.HVRFCommissioningFunctionMenuItem_Click),
                    item("TestRunSupportMenuItem", this.TestRunSupportMenuItem_Click),
                    item("ShutOffValveConnectionMenuItem", this.ShutOffValveConnectionMenuItem_Click),
                    item("UnitRebootMenuItem", this.UnitReboot_ButtonClick),
                    this.btn_BatchAcquistion,
                    item("toolStripMenuItem2", this.ToolStripMenuItem2_Clicked),
                    item("toolStripMenuItem3", this.ToolStripMenuItem3_Clicked) }),
                menu("HelpMenuItem", new ToolStripItem[] {
                    item("VersionInformationMenuItem", this.VersionInformationMenuItem_Click) }) });

            // The system diagram's right-click menu (PrintScreenMenuItem_Click_1).
            this.systemDiagramContextMenuStrip = new ContextMenuStrip(this.components) { Name = "systemDiagramContextMenuStrip" };
            this.systemDiagramContextMenuStrip.Items.Add(item("PrintScreenMenuItem1", this.PrintScreenMenuItem_Click_1));

            // Controls the handlers use. Texts come from the resource "<name>.Text" as above.
            Func<Control, string, EventHandler, Control> control = (created, name, click) =>
            {
                created.Name = name;
                resources.ApplyResources(created, name);
                if (click != null)
                {
                    created.Click += click;
                }
                return created;
            };
            Func<string, Panel> panel = name => new Panel { Name = name, Dock = DockStyle.Top, AutoSize = true };
            this.hly = new Panel { Name = "hly", Dock = DockStyle.Fill, AutoScroll = true };
            this.hlz = panel("hlz");
            this.hma = panel("hma");
            this.hmb = panel("hmb");
            this.hmc = panel("hmc");
            this.hor = (CheckBox)control(new CheckBox { Appearance = Appearance.Button, AutoSize = true }, "ckbConnectInfo", this.ckbConnectInfo_SelectedIndexChanged);
            this.hoq = (CheckBox)control(new CheckBox { Appearance = Appearance.Button, AutoSize = true }, "ckbDriveMonitor", this.ckbDriveMonitor_SelectedIndexChanged);
            this.hop = (CheckBox)control(new CheckBox { Appearance = Appearance.Button, AutoSize = true }, "ckbSavingInfo", this.ckbSavingInfo_SelectedIndexChanged);
            this.hoo = (CheckBox)control(new CheckBox { Appearance = Appearance.Button, AutoSize = true }, "ckbDriveOperate", this.ckbDriveOperate_SelectedIndexChanged);
            this.chkCsvOption = (CheckBox)control(new CheckBox { Appearance = Appearance.Button, AutoSize = true }, "chkCsvOption", null);
            this.chkCsvOption.CheckedChanged += this.chkCsvOption_CheckedChanged;
            this._optionCheckBoxes = new List<CheckBox> { this.hor, this.hoq, this.hop, this.hoo, this.chkCsvOption };
            this.comCheckBoxList = new List<CheckBox>();
            this.btnAddressSearch = (Button)control(new Button { AutoSize = true }, "btnAddressSearch", this.ButtonAction_Click);
            this._btnStop = (Button)control(new Button { AutoSize = true }, "btnStop", this.ButtonAction_Click);
            this.hjg = (Button)control(new Button { AutoSize = true, Visible = false }, "StartMonitorButton", this.StartMonitorButton_Click);
            this.hjh = (Button)control(new Button { AutoSize = true }, "hjh", null);
            this.hla = (Button)control(new Button { AutoSize = true }, "hla", this.ButtonAction_Click);
            this.hlp = (Button)control(new Button { AutoSize = true }, "hlp", this.ButtonAction_Click);
            this.btnMonCooperationSet = (Button)control(new Button { AutoSize = true }, "btnMonCooperationSet", null);
            this.rdbMonitor = (RadioButton)control(new RadioButton { AutoSize = true }, "rdbMonitor", null);
            this.rdbOperate = (RadioButton)control(new RadioButton { AutoSize = true }, "rdbOperate", null);
            this.rdbMonitor.CheckedChanged += this.rdbMonitor_CheckedChanged;
            this.rdbOperate.CheckedChanged += this.rdbMonitor_CheckedChanged;
            this.btnDriveInfo = this.hjg;                       //駆動情報(運転監視)の開始ボタン(MainForm.4 での名前)
            this.specialOrderSettingButton = (Button)control(new Button { AutoSize = true }, "specialOrderSettingButton", null);
            FlowLayoutPanel functions = new FlowLayoutPanel { Name = "functions", Dock = DockStyle.Fill, AutoSize = true };
            functions.Controls.AddRange(new Control[] { this.hor, this.hoq, this.hop, this.hoo, this.chkCsvOption, this.btnAddressSearch, this._btnStop,
                this.hjg, this.hjh, this.hla, this.hlp, this.btnMonCooperationSet, this.rdbMonitor, this.rdbOperate, this.specialOrderSettingButton });
            this.hlz.Controls.Add(functions);

            this.rdoCatalogView = (RadioButton)control(new RadioButton { AutoSize = true }, "rdoCatalogView", this.CatalogViewTab_Click);
            this.rdoClassicView = (RadioButton)control(new RadioButton { AutoSize = true }, "rdoClassicView", this.ClassicViewTab_Click);
            this.rdoSystemDiagramView = (RadioButton)control(new RadioButton { AutoSize = true }, "rdoSystemDiagramView", this.SysDiagView_Tab_Click);
            FlowLayoutPanel views = new FlowLayoutPanel { Name = "views", Dock = DockStyle.Fill, AutoSize = true };
            views.Controls.AddRange(new Control[] { this.rdoCatalogView, this.rdoClassicView, this.rdoSystemDiagramView,
                control(new Button { AutoSize = true }, "BtnSwitchDisplay", this.BtnSwitchDisplay_Click) });
            FlowLayoutPanel settingModes = new FlowLayoutPanel { Name = "settingModes", Dock = DockStyle.Fill, AutoSize = true };
            foreach (var mode in new[] {
                new { Name = "MCRadioButton", Changed = (EventHandler)this.MCRadioButton_CheckedChanged },
                new { Name = "DCRadioButton", Changed = (EventHandler)this.DCRadioButton_CheckedChanged },
                new { Name = "CDRadioButton", Changed = (EventHandler)this.CDRadioButton_CheckedChanged },
                new { Name = "InterlockRadioButton", Changed = (EventHandler)this.InterlockRadioButton_CheckedChanged } })
            {
                RadioButton radioButton = (RadioButton)control(new RadioButton { AutoSize = true }, mode.Name, null);
                radioButton.CheckedChanged += mode.Changed;
                settingModes.Controls.Add(radioButton);
            }
            this.hma.Controls.Add(views);
            this.hma.Controls.Add(settingModes);

            // The address board: row labels and unit check boxes go into pnlMsg (CreateAddressControls),
            // column titles into pnlTitle and pnlClassicCheckboard, the series diagram into pnlDiagram.
            this._panelAddress = new Panel { Name = "_panelAddress", Dock = DockStyle.Top, Height = 600 };
            this.pnlListBoard = new Panel { Name = "pnlListBoard", Dock = DockStyle.Fill };
            this.pnlCatalogCheckboard = new Panel { Name = "pnlCatalogCheckboard", Dock = DockStyle.Fill };
            this.pnlTitle = new Panel { Name = "pnlTitle", Dock = DockStyle.Top, Height = 27 };
            this.pnlClassicCheckboard = new Panel { Name = "pnlClassicCheckboard", Location = new Point(500, 0), Size = new Size(458, 27) };
            this.pnlCatalogTitle = (Panel)control(new Panel { Dock = DockStyle.Top, Height = 24 }, "pnlCatalogTitle", null);
            this.panCatalogListUnitTitle = (Panel)control(new Panel { Dock = DockStyle.Top, Height = 24 }, "panCatalogListUnitTitle", null);
            this.pnlMsg = new Panel { Name = "pnlMsg", Dock = DockStyle.Fill, AutoScroll = true };
            this.pnlDiagram = new Panel { Name = "pnlDiagram", Size = new Size(480, 290), AutoScroll = true };
            this.picSeriesDiagram = new PictureBox { Name = "picSeriesDiagram", Visible = false, BackColor = Color.White };
            this.pnlDiagram.Controls.Add(this.picSeriesDiagram);
            this.pnlTitle.Controls.Add(this.pnlClassicCheckboard);
            this.pnlCatalogCheckboard.Controls.AddRange(new Control[] { this.pnlDiagram, this.pnlMsg, this.pnlTitle, this.panCatalogListUnitTitle, this.pnlCatalogTitle });
            this.pnlListBoard.Controls.Add(this.pnlCatalogCheckboard);
            this._panelAddress.Controls.Add(this.pnlListBoard);

            // 個別情報(左右2組の項目名と値)、ユニット一覧(個別情報の22項目)、接続ユニット(アドレスと機種の組)
            this._gridIndividualInfo = new UnitInfoGridView { Name = "_gridIndividualInfo", Dock = DockStyle.Top, Height = 260, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
            this._gridIndividualInfo.ColumnCount = 4;
            this._cellLayoutDataGridView = new UnitInfoClassicGridView { Name = "_cellLayoutDataGridView", Dock = DockStyle.Top, Height = 50, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
            this._cellLayoutDataGridView.ColumnCount = this.TempIndividualInfoAttr.Length;
            for (int column = 0; column < this.TempIndividualInfoAttr.Length; column++)
            {
                this._cellLayoutDataGridView.Columns[column].HeaderText = this.TempIndividualInfoAttr[column];
            }
            this._gridIndividualInfoAttDatas = new DataGridView { Name = "_gridIndividualInfoAttDatas", Dock = DockStyle.Top, Height = 140, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, ColumnHeadersVisible = false };
            this._gridIndividualInfoAttDatas.ColumnCount = 11;
            this._gridIndividualInfoAttDatas.RowPostPaint += this.ListView_DrawSubItem;
            this._gridIndividualInfoAttDatas.CellPainting += this.DataGridView_CellPainting;
            this.hmb.Controls.Add(this._gridIndividualInfo);
            this.hmc.Controls.Add(this._gridIndividualInfoAttDatas);
            this.hmc.Controls.Add(this._cellLayoutDataGridView);

            // Docked to the top in reverse order: the last one added sits highest.
            this.hly.Controls.AddRange(new Control[] { this.hmc, this.hmb, this._panelAddress, this.hma, this.hlz });

            this._monitorAddressQueue.UnitSearchCompleted += this.addressSearchHandler_UnitSearchCompleted;
            this._monitorAddressQueue.AllSearchCompleted += this.addressSearchHandler_AllSearchCompleted;
            this.tmrBlink = new Timer(this.components) { Interval = 500, Enabled = true };
            this.tmrBlink.Tick += this.tmrBlink_Tick;

            this.Name = "MainForm";
            this.MainMenuStrip = this.menuStrip;
            this.Controls.Add(this.hly);
            this.Controls.Add(this.menuStrip);
            resources.ApplyResources(this, "$this");
            this.Load += this.MainForm_Load;
            this.Shown += this.LoadMainWindow;
            this.FormClosing += this.MainForm_FormClosing;
            this.SizeChanged += this.MainForm_SizeChanged;
        }
    }
}
