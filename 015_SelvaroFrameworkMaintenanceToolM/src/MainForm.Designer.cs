using System;
using System.ComponentModel;
using System.Windows.Forms;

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

            this.Name = "MainForm";
            this.MainMenuStrip = this.menuStrip;
            this.Controls.Add(this.menuStrip);
            resources.ApplyResources(this, "$this");
            this.Load += this.MainForm_Load;
            this.Shown += this.LoadMainWindow;
            this.FormClosing += this.MainForm_FormClosing;
            this.SizeChanged += this.MainForm_SizeChanged;
        }
    }
}
