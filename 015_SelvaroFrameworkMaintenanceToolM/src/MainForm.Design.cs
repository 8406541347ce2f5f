/*
 * Builds the main window. InitializeComponent creates every menu item, toolbar button, panel and
 * grid, sets their fixed properties, and takes text, sizes and positions from the form's resource
 * file through ApplyResources. It also hooks each control's events to MainForm handler methods.
 * Layout and grid initialization are suspended before the settings and resumed at the end, so any
 * new control must be configured between those calls. The form is double-buffered, has no maximize
 * box and does not auto-scale. Its Load, Shown, Activated, SizeChanged and FormClosing events go
 * to OnLoad, OnWindowsPositionControl, OnMainFormActivated, OnMainFormSizeChanged and
 * CheckWindowClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class MainForm
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle36 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle37 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle38 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle39 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle40 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle41 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle42 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle43 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle44 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle45 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle46 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle47 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle48 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle49 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle50 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle51 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle52 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle53 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle54 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle55 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle56 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle57 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle58 = new DataGridViewCellStyle();
            this.mainmenustrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUniLib = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUniLibOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUniLibInput = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDatabaseSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHis = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemU = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSetupPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrint1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrint2 = new System.Windows.Forms.ToolStripMenuItem();
            this.printLockExToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.printExToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collectionCompToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCompDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCmpOptOld = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCmpOptStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSetupView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemView1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemView2 = new System.Windows.Forms.ToolStripMenuItem();
            this.oldStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCmpOpt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCmpHis = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.unitPipingDiagramDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alternateDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.superHeatPressureDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.directianCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionterminalcheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pipeerror10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pipeerror6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeSigmaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sigmaMonitorSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.isOpenSigmaMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opticalDesignationMethodDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOld = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSub = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSub1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSub2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSub3 = new System.Windows.Forms.ToolStripMenuItem();
            this.powerSavingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerSaving_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refrigerantCircuitDiagramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.displayToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.displayToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.panelSubInner = new System.Windows.Forms.Panel();
            this.panelSub = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.TableLayoutPanel();
            this.tablePanel = new System.Windows.Forms.Panel();
            this.saveButton = new System.Windows.Forms.Button();
            this.helpButton = new System.Windows.Forms.Button();
            this.modeButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.saveButton123 = new System.Windows.Forms.Button();
            this.endButton = new System.Windows.Forms.Button();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.right_panel = new System.Windows.Forms.Panel();
            this.label_ptab_right = new System.Windows.Forms.Label();
            this.label_ttab_right = new System.Windows.Forms.Label();
            this.unitinfoClassicGridView_name_right = new System.Windows.Forms.DataGridView();
            this.nameRightColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameRightColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitinfoClassicGridView_right = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.UnitInfoClassicGridView();
            this.dataRightColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataRightColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.left_panel = new System.Windows.Forms.Panel();
            this.unitinfoClassicGridView_left_panel = new System.Windows.Forms.Panel();
            this.left_logo_pictureBox = new System.Windows.Forms.PictureBox();
            this.label_ptab_left = new System.Windows.Forms.Label();
            this.label_ttab_left = new System.Windows.Forms.Label();
            this.unitInfoGridView1 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.UnitInfoGridView();
            this.t1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.t4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.InformationUniLibButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.uni_input_checkBox = new System.Windows.Forms.CheckBox();
            this.uni_output_checkBox = new System.Windows.Forms.CheckBox();
            this.history_input_checkBox = new System.Windows.Forms.CheckBox();
            this.history_output_checkBox = new System.Windows.Forms.CheckBox();
            this.uni_folder_open_btn = new System.Windows.Forms.Button();
            this.pda_ex_product_file_open_btn = new System.Windows.Forms.Button();
            this.pal_left_panel = new System.Windows.Forms.Panel();
            this.pal_right_panel = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn43 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn44 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn45 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn46 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn47 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn48 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn49 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn51 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn52 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn53 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn54 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn55 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn56 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn57 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn58 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.mainmenustrip.SuspendLayout();
            this.panelSub.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tablePanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.right_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unitinfoClassicGridView_name_right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitinfoClassicGridView_right)).BeginInit();
            this.left_panel.SuspendLayout();
            this.unitinfoClassicGridView_left_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.left_logo_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitInfoGridView1)).BeginInit();
            this.InformationUniLibButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainmenustrip
            // 
            resources.ApplyResources(this.mainmenustrip, "mainmenustrip");
            this.mainmenustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenu,
            this.setupToolStripMenuItem,
            this.displayToolStripMenu,
            this.MainMenuHelpToolStripMenuItem});
            this.mainmenustrip.Name = "mainmenustrip";
            // 
            // fileToolStripMenu
            // 
            this.fileToolStripMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.toolStripMenuItem1,
            this.printToolStripMenuItem});
            this.fileToolStripMenu.Name = "fileToolStripMenu";
            resources.ApplyResources(this.fileToolStripMenu, "fileToolStripMenu");
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.OnSaveButtonClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Click += new System.EventHandler(this.OnPrintToolStripMenuItemClick);
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUniLib,
            this.toolStripMenuItemDatabaseSetting,
            this.toolStripMenuItemSd,
            this.toolStripMenuItemHis,
            this.toolStripMenuItemU,
            this.toolStripMenuItemSetupPrint,
            this.compToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripMenuItemSetupView,
            this.toolStripMenuItemCmpOpt,
            this.toolStripMenuItemCmpHis,
            this.toolStripMenuItemSt,
            this.toolStripMenuItem5,
            this.unitPipingDiagramDisplayToolStripMenuItem,
            this.superHeatPressureDisplayToolStripMenuItem,
            this.directianCheckToolStripMenuItem,
            this.connectionterminalcheckToolStripMenuItem,
            this.pipeerror10ToolStripMenuItem,
            this.pipeerror6ToolStripMenuItem,
            this.customizeSigmaToolStripMenuItem,
            this.advancedSettingToolStripMenuItem,
            this.opticalDesignationMethodDisplayToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.toolStripMenuItem6,
            this.toolStripMenuItemSub,
            this.powerSavingToolStripMenuItem,
            this.toolStripMenuItem7,
            this.refrigerantCircuitDiagramToolStripMenuItem});
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            resources.ApplyResources(this.setupToolStripMenuItem, "setupToolStripMenuItem");
            // 
            // toolStripMenuItemUniLib
            // 
            this.toolStripMenuItemUniLib.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUniLibOutput,
            this.toolStripMenuItemUniLibInput});
            this.toolStripMenuItemUniLib.Name = "toolStripMenuItemUniLib";
            resources.ApplyResources(this.toolStripMenuItemUniLib, "toolStripMenuItemUniLib");
            // 
            // toolStripMenuItemUniLibOutput
            // 
            this.toolStripMenuItemUniLibOutput.Name = "toolStripMenuItemUniLibOutput";
            resources.ApplyResources(this.toolStripMenuItemUniLibOutput, "toolStripMenuItemUniLibOutput");
            this.toolStripMenuItemUniLibOutput.Click += new System.EventHandler(this.OnUnitLibOSOutputButtonClick);
            // 
            // toolStripMenuItemUniLibInput
            // 
            this.toolStripMenuItemUniLibInput.Name = "toolStripMenuItemUniLibInput";
            resources.ApplyResources(this.toolStripMenuItemUniLibInput, "toolStripMenuItemUniLibInput");
            this.toolStripMenuItemUniLibInput.Click += new System.EventHandler(this.OnUnitLibOSInputButtonClick);
            // 
            // toolStripMenuItemDatabaseSetting
            // 
            this.toolStripMenuItemDatabaseSetting.Name = "toolStripMenuItemDatabaseSetting";
            resources.ApplyResources(this.toolStripMenuItemDatabaseSetting, "toolStripMenuItemDatabaseSetting");
            this.toolStripMenuItemDatabaseSetting.Click += new System.EventHandler(this.OnDatabaseSettingButtonClick);
            // 
            // toolStripMenuItemSd
            // 
            this.toolStripMenuItemSd.Name = "toolStripMenuItemSd";
            resources.ApplyResources(this.toolStripMenuItemSd, "toolStripMenuItemSd");
            this.toolStripMenuItemSd.Click += new System.EventHandler(this.OnMairlTempDiffInputButtonClick);
            // 
            // toolStripMenuItemHis
            // 
            this.toolStripMenuItemHis.Name = "toolStripMenuItemHis";
            resources.ApplyResources(this.toolStripMenuItemHis, "toolStripMenuItemHis");
            this.toolStripMenuItemHis.Click += new System.EventHandler(this.OnUpdateHistoryInfoButtonClick);
            // 
            // toolStripMenuItemU
            // 
            this.toolStripMenuItemU.Name = "toolStripMenuItemU";
            resources.ApplyResources(this.toolStripMenuItemU, "toolStripMenuItemU");
            this.toolStripMenuItemU.Click += new System.EventHandler(this.OnUniInfoOutputButtonClick);
            // 
            // toolStripMenuItemSetupPrint
            // 
            this.toolStripMenuItemSetupPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPrint1,
            this.toolStripMenuItemPrint2,
            this.printLockExToolStripMenuItem,
            this.printDefaultToolStripMenuItem,
            this.toolStripMenuItem3,
            this.printExToolStripMenuItem});
            this.toolStripMenuItemSetupPrint.Name = "toolStripMenuItemSetupPrint";
            resources.ApplyResources(this.toolStripMenuItemSetupPrint, "toolStripMenuItemSetupPrint");
            // 
            // toolStripMenuItemPrint1
            // 
            this.toolStripMenuItemPrint1.Name = "toolStripMenuItemPrint1";
            resources.ApplyResources(this.toolStripMenuItemPrint1, "toolStripMenuItemPrint1");
            this.toolStripMenuItemPrint1.Click += new System.EventHandler(this.OnUnitListPrintButtonClick);
            // 
            // toolStripMenuItemPrint2
            // 
            this.toolStripMenuItemPrint2.Name = "toolStripMenuItemPrint2";
            resources.ApplyResources(this.toolStripMenuItemPrint2, "toolStripMenuItemPrint2");
            this.toolStripMenuItemPrint2.Click += new System.EventHandler(this.OnUnitListTotalPrintButtonClick);
            // 
            // printLockExToolStripMenuItem
            // 
            this.printLockExToolStripMenuItem.Name = "printLockExToolStripMenuItem";
            resources.ApplyResources(this.printLockExToolStripMenuItem, "printLockExToolStripMenuItem");
            this.printLockExToolStripMenuItem.Click += new System.EventHandler(this.OnPrintLockExButtonClick);
            // 
            // printDefaultToolStripMenuItem
            // 
            resources.ApplyResources(this.printDefaultToolStripMenuItem, "printDefaultToolStripMenuItem");
            this.printDefaultToolStripMenuItem.Name = "printDefaultToolStripMenuItem";
            this.printDefaultToolStripMenuItem.Click += new System.EventHandler(this.OnPrintDefaultButtonClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // printExToolStripMenuItem
            // 
            this.printExToolStripMenuItem.Name = "printExToolStripMenuItem";
            resources.ApplyResources(this.printExToolStripMenuItem, "printExToolStripMenuItem");
            this.printExToolStripMenuItem.Click += new System.EventHandler(this.OnPrintExButtonClick);
            // 
            // compToolStripMenuItem
            // 
            this.compToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.collectionCompToolStripMenuItem,
            this.deleteCompDataToolStripMenuItem,
            this.toolStripMenuItemCmpOptOld,
            this.toolStripMenuItemCmpOptStyle});
            this.compToolStripMenuItem.Name = "compToolStripMenuItem";
            resources.ApplyResources(this.compToolStripMenuItem, "compToolStripMenuItem");
            // 
            // collectionCompToolStripMenuItem
            // 
            this.collectionCompToolStripMenuItem.Name = "collectionCompToolStripMenuItem";
            resources.ApplyResources(this.collectionCompToolStripMenuItem, "collectionCompToolStripMenuItem");
            this.collectionCompToolStripMenuItem.Click += new System.EventHandler(this.OnCollectionCompButtonClick);
            // 
            // deleteCompDataToolStripMenuItem
            // 
            this.deleteCompDataToolStripMenuItem.Name = "deleteCompDataToolStripMenuItem";
            resources.ApplyResources(this.deleteCompDataToolStripMenuItem, "deleteCompDataToolStripMenuItem");
            this.deleteCompDataToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteCompDataButtonClick);
            // 
            // toolStripMenuItemCmpOptOld
            // 
            this.toolStripMenuItemCmpOptOld.Name = "toolStripMenuItemCmpOptOld";
            resources.ApplyResources(this.toolStripMenuItemCmpOptOld, "toolStripMenuItemCmpOptOld");
            this.toolStripMenuItemCmpOptOld.Click += new System.EventHandler(this.OnCmpOptOldButtonClick);
            // 
            // toolStripMenuItemCmpOptStyle
            // 
            this.toolStripMenuItemCmpOptStyle.Name = "toolStripMenuItemCmpOptStyle";
            resources.ApplyResources(this.toolStripMenuItemCmpOptStyle, "toolStripMenuItemCmpOptStyle");
            this.toolStripMenuItemCmpOptStyle.Click += new System.EventHandler(this.OnCmpOptStyleButtonClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // toolStripMenuItemSetupView
            // 
            this.toolStripMenuItemSetupView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemView1,
            this.toolStripMenuItemView2});
            this.toolStripMenuItemSetupView.Name = "toolStripMenuItemSetupView";
            resources.ApplyResources(this.toolStripMenuItemSetupView, "toolStripMenuItemSetupView");
            // 
            // toolStripMenuItemView1
            // 
            this.toolStripMenuItemView1.Name = "toolStripMenuItemView1";
            resources.ApplyResources(this.toolStripMenuItemView1, "toolStripMenuItemView1");
            this.toolStripMenuItemView1.Click += new System.EventHandler(this.OnUnitSelectViewButtonClick);
            // 
            // toolStripMenuItemView2
            // 
            this.toolStripMenuItemView2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oldStyleToolStripMenuItem,
            this.newStyleToolStripMenuItem});
            this.toolStripMenuItemView2.Name = "toolStripMenuItemView2";
            resources.ApplyResources(this.toolStripMenuItemView2, "toolStripMenuItemView2");
            // 
            // oldStyleToolStripMenuItem
            // 
            this.oldStyleToolStripMenuItem.CheckOnClick = true;
            this.oldStyleToolStripMenuItem.Name = "oldStyleToolStripMenuItem";
            resources.ApplyResources(this.oldStyleToolStripMenuItem, "oldStyleToolStripMenuItem");
            this.oldStyleToolStripMenuItem.Click += new System.EventHandler(this.OnComboPsdbMenuOpenStyleButtonClick);
            // 
            // newStyleToolStripMenuItem
            // 
            this.newStyleToolStripMenuItem.CheckOnClick = true;
            this.newStyleToolStripMenuItem.Name = "newStyleToolStripMenuItem";
            resources.ApplyResources(this.newStyleToolStripMenuItem, "newStyleToolStripMenuItem");
            this.newStyleToolStripMenuItem.Click += new System.EventHandler(this.OnComboPsdbMenuOpenStyleButtonClick);
            // 
            // toolStripMenuItemCmpOpt
            // 
            this.toolStripMenuItemCmpOpt.Name = "toolStripMenuItemCmpOpt";
            resources.ApplyResources(this.toolStripMenuItemCmpOpt, "toolStripMenuItemCmpOpt");
            this.toolStripMenuItemCmpOpt.Click += new System.EventHandler(this.OnPsdbCreateInfomationMenuOpenButtonClick);
            // 
            // toolStripMenuItemCmpHis
            // 
            this.toolStripMenuItemCmpHis.Name = "toolStripMenuItemCmpHis";
            resources.ApplyResources(this.toolStripMenuItemCmpHis, "toolStripMenuItemCmpHis");
            this.toolStripMenuItemCmpHis.Click += new System.EventHandler(this.OnCompHistoryFileControlClick);
            // 
            // toolStripMenuItemSt
            // 
            this.toolStripMenuItemSt.Name = "toolStripMenuItemSt";
            resources.ApplyResources(this.toolStripMenuItemSt, "toolStripMenuItemSt");
            this.toolStripMenuItemSt.Click += new System.EventHandler(this.OnPsdbSingleSearchViewButtonClick);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // unitPipingDiagramDisplayToolStripMenuItem
            // 
            this.unitPipingDiagramDisplayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardDisplayToolStripMenuItem,
            this.englishDisplayToolStripMenuItem,
            this.alternateDisplayToolStripMenuItem});
            this.unitPipingDiagramDisplayToolStripMenuItem.Name = "unitPipingDiagramDisplayToolStripMenuItem";
            resources.ApplyResources(this.unitPipingDiagramDisplayToolStripMenuItem, "unitPipingDiagramDisplayToolStripMenuItem");
            // 
            // standardDisplayToolStripMenuItem
            // 
            this.standardDisplayToolStripMenuItem.Checked = true;
            this.standardDisplayToolStripMenuItem.CheckOnClick = true;
            this.standardDisplayToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.standardDisplayToolStripMenuItem.Name = "standardDisplayToolStripMenuItem";
            resources.ApplyResources(this.standardDisplayToolStripMenuItem, "standardDisplayToolStripMenuItem");
            this.standardDisplayToolStripMenuItem.Click += new System.EventHandler(this.OnUnitPipingDiagramDisplayToolStripMenuItemChangeJpn);
            // 
            // englishDisplayToolStripMenuItem
            // 
            this.englishDisplayToolStripMenuItem.CheckOnClick = true;
            this.englishDisplayToolStripMenuItem.Name = "englishDisplayToolStripMenuItem";
            resources.ApplyResources(this.englishDisplayToolStripMenuItem, "englishDisplayToolStripMenuItem");
            this.englishDisplayToolStripMenuItem.Click += new System.EventHandler(this.OnUnitPipingDiagramDisplayToolStripMenuItemChangeEnglish);
            // 
            // alternateDisplayToolStripMenuItem
            // 
            this.alternateDisplayToolStripMenuItem.CheckOnClick = true;
            this.alternateDisplayToolStripMenuItem.Name = "alternateDisplayToolStripMenuItem";
            resources.ApplyResources(this.alternateDisplayToolStripMenuItem, "alternateDisplayToolStripMenuItem");
            this.alternateDisplayToolStripMenuItem.Click += new System.EventHandler(this.OnUnitPipingDiagramDisplayToolStripMenuItemChangeAlternate);
            // 
            // superHeatPressureDisplayToolStripMenuItem
            // 
            this.superHeatPressureDisplayToolStripMenuItem.Name = "superHeatPressureDisplayToolStripMenuItem";
            resources.ApplyResources(this.superHeatPressureDisplayToolStripMenuItem, "superHeatPressureDisplayToolStripMenuItem");
            this.superHeatPressureDisplayToolStripMenuItem.Click += new System.EventHandler(this.OnSuperHeatPressureDisplayChangedClick);
            // 
            // directianCheckToolStripMenuItem
            // 
            this.directianCheckToolStripMenuItem.Name = "directianCheckToolStripMenuItem";
            resources.ApplyResources(this.directianCheckToolStripMenuItem, "directianCheckToolStripMenuItem");
            this.directianCheckToolStripMenuItem.Click += new System.EventHandler(this.OndirectianCheckToolStripMenuItemClicked);
            // 
            // connectionterminalcheckToolStripMenuItem
            // 
            this.connectionterminalcheckToolStripMenuItem.Name = "connectionterminalcheckToolStripMenuItem";
            resources.ApplyResources(this.connectionterminalcheckToolStripMenuItem, "connectionterminalcheckToolStripMenuItem");
            this.connectionterminalcheckToolStripMenuItem.Click += new System.EventHandler(this.OnconnectionterminalcheckToolStripMenuItemClicked);
            // 
            // pipeerror10ToolStripMenuItem
            // 
            this.pipeerror10ToolStripMenuItem.Name = "pipeerror10ToolStripMenuItem";
            resources.ApplyResources(this.pipeerror10ToolStripMenuItem, "pipeerror10ToolStripMenuItem");
            this.pipeerror10ToolStripMenuItem.Click += new System.EventHandler(this.Onpipeerror10ToolStripMenuItemClicked);
            // 
            // pipeerror6ToolStripMenuItem
            // 
            this.pipeerror6ToolStripMenuItem.Name = "pipeerror6ToolStripMenuItem";
            resources.ApplyResources(this.pipeerror6ToolStripMenuItem, "pipeerror6ToolStripMenuItem");
            this.pipeerror6ToolStripMenuItem.Click += new System.EventHandler(this.Onpipeerror6ToolStripMenuItemClicked);
            // 
            // customizeSigmaToolStripMenuItem
            // 
            this.customizeSigmaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sigmaMonitorSaveToolStripMenuItem,
            this.isOpenSigmaMonitorToolStripMenuItem});
            this.customizeSigmaToolStripMenuItem.Name = "customizeSigmaToolStripMenuItem";
            resources.ApplyResources(this.customizeSigmaToolStripMenuItem, "customizeSigmaToolStripMenuItem");
            // 
            // sigmaMonitorSaveToolStripMenuItem
            // 
            this.sigmaMonitorSaveToolStripMenuItem.Name = "sigmaMonitorSaveToolStripMenuItem";
            resources.ApplyResources(this.sigmaMonitorSaveToolStripMenuItem, "sigmaMonitorSaveToolStripMenuItem");
            this.sigmaMonitorSaveToolStripMenuItem.Click += new System.EventHandler(this.OnSigmaMonitorSaveClicked);
            // 
            // isOpenSigmaMonitorToolStripMenuItem
            // 
            this.isOpenSigmaMonitorToolStripMenuItem.Name = "isOpenSigmaMonitorToolStripMenuItem";
            resources.ApplyResources(this.isOpenSigmaMonitorToolStripMenuItem, "isOpenSigmaMonitorToolStripMenuItem");
            this.isOpenSigmaMonitorToolStripMenuItem.Click += new System.EventHandler(this.OnIsOpenSigmaMonitorClicked);
            // 
            // advancedSettingToolStripMenuItem
            // 
            this.advancedSettingToolStripMenuItem.Name = "advancedSettingToolStripMenuItem";
            resources.ApplyResources(this.advancedSettingToolStripMenuItem, "advancedSettingToolStripMenuItem");
            this.advancedSettingToolStripMenuItem.Click += new System.EventHandler(this.AdvancedSettingToolStripMenuItemClicked);
            // 
            // opticalDesignationMethodDisplayToolStripMenuItem
            // 
            this.opticalDesignationMethodDisplayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOld,
            this.toolStripMenuItemNew});
            this.opticalDesignationMethodDisplayToolStripMenuItem.Name = "opticalDesignationMethodDisplayToolStripMenuItem";
            resources.ApplyResources(this.opticalDesignationMethodDisplayToolStripMenuItem, "opticalDesignationMethodDisplayToolStripMenuItem");
            // 
            // toolStripMenuItemOld
            // 
            this.toolStripMenuItemOld.CheckOnClick = true;
            this.toolStripMenuItemOld.Name = "toolStripMenuItemOld";
            resources.ApplyResources(this.toolStripMenuItemOld, "toolStripMenuItemOld");
            this.toolStripMenuItemOld.Click += new System.EventHandler(this.OnValveDesignationMethodClick);
            // 
            // toolStripMenuItemNew
            // 
            this.toolStripMenuItemNew.CheckOnClick = true;
            this.toolStripMenuItemNew.Name = "toolStripMenuItemNew";
            resources.ApplyResources(this.toolStripMenuItemNew, "toolStripMenuItemNew");
            this.toolStripMenuItemNew.Click += new System.EventHandler(this.OnValveDesignationMethodClick);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            resources.ApplyResources(this.optionToolStripMenuItem, "optionToolStripMenuItem");
            this.optionToolStripMenuItem.Click += new System.EventHandler(this.OnOptionToolStripMenuItemClick);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // toolStripMenuItemSub
            // 
            this.toolStripMenuItemSub.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSub1,
            this.toolStripMenuItemSub2,
            this.toolStripMenuItemSub3});
            this.toolStripMenuItemSub.Name = "toolStripMenuItemSub";
            resources.ApplyResources(this.toolStripMenuItemSub, "toolStripMenuItemSub");
            // 
            // toolStripMenuItemSub1
            // 
            this.toolStripMenuItemSub1.Name = "toolStripMenuItemSub1";
            resources.ApplyResources(this.toolStripMenuItemSub1, "toolStripMenuItemSub1");
            this.toolStripMenuItemSub1.Click += new System.EventHandler(this.OnToolStripMenuItemSub1Click);
            // 
            // toolStripMenuItemSub2
            // 
            this.toolStripMenuItemSub2.Name = "toolStripMenuItemSub2";
            resources.ApplyResources(this.toolStripMenuItemSub2, "toolStripMenuItemSub2");
            this.toolStripMenuItemSub2.Click += new System.EventHandler(this.OnToolStripMenuItemSub2Click);
            // 
            // toolStripMenuItemSub3
            // 
            this.toolStripMenuItemSub3.Name = "toolStripMenuItemSub3";
            resources.ApplyResources(this.toolStripMenuItemSub3, "toolStripMenuItemSub3");
            this.toolStripMenuItemSub3.Click += new System.EventHandler(this.OnToolStripMenuItemSub3Click);
            // 
            // powerSavingToolStripMenuItem
            // 
            this.powerSavingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.powerSaving_ToolStripMenuItem});
            this.powerSavingToolStripMenuItem.Name = "powerSavingToolStripMenuItem";
            resources.ApplyResources(this.powerSavingToolStripMenuItem, "powerSavingToolStripMenuItem");
            // 
            // powerSaving_ToolStripMenuItem
            // 
            this.powerSaving_ToolStripMenuItem.Name = "powerSaving_ToolStripMenuItem";
            resources.ApplyResources(this.powerSaving_ToolStripMenuItem, "powerSaving_ToolStripMenuItem");
            this.powerSaving_ToolStripMenuItem.Click += new System.EventHandler(this.OnPowerSavingClicked);
            // 
            // refrigerantCircuitDiagramToolStripMenuItem
            // 
            this.refrigerantCircuitDiagramToolStripMenuItem.Name = "refrigerantCircuitDiagramToolStripMenuItem";
            resources.ApplyResources(this.refrigerantCircuitDiagramToolStripMenuItem, "refrigerantCircuitDiagramToolStripMenuItem");
            this.refrigerantCircuitDiagramToolStripMenuItem.Click += new System.EventHandler(this.OnRefrigerantCircuitDiagramClicked);
            // 
            // displayToolStripMenu
            // 
            this.displayToolStripMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayToolStripMenuItem1,
            this.displayToolStripMenuItem2});
            this.displayToolStripMenu.Name = "displayToolStripMenu";
            resources.ApplyResources(this.displayToolStripMenu, "displayToolStripMenu");
            // 
            // displayToolStripMenuItem1
            // 
            this.displayToolStripMenuItem1.Name = "displayToolStripMenuItem1";
            resources.ApplyResources(this.displayToolStripMenuItem1, "displayToolStripMenuItem1");
            this.displayToolStripMenuItem1.Click += new System.EventHandler(this.OnDisplayToolStripMenuItem1Click);
            // 
            // displayToolStripMenuItem2
            // 
            this.displayToolStripMenuItem2.Name = "displayToolStripMenuItem2";
            resources.ApplyResources(this.displayToolStripMenuItem2, "displayToolStripMenuItem2");
            this.displayToolStripMenuItem2.Click += new System.EventHandler(this.OnDisplayToolStripMenuItem2Click);
            // 
            // MainMenuHelpToolStripMenuItem
            // 
            this.MainMenuHelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.toolStripMenuItem4,
            this.versionToolStripMenuItem});
            this.MainMenuHelpToolStripMenuItem.Name = "MainMenuHelpToolStripMenuItem";
            resources.ApplyResources(this.MainMenuHelpToolStripMenuItem, "MainMenuHelpToolStripMenuItem");
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.OnHelpButtonClick);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            resources.ApplyResources(this.versionToolStripMenuItem, "versionToolStripMenuItem");
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.OnVersionButtonClick);
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.panelCenter, "panelCenter");
            this.panelCenter.Name = "panelCenter";
            // 
            // panelSubInner
            // 
            this.panelSubInner.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.panelSubInner, "panelSubInner");
            this.panelSubInner.Name = "panelSubInner";
            // 
            // panelSub
            // 
            this.panelSub.Controls.Add(this.panelSubInner);
            this.panelSub.Controls.Add(this.panelCenter);
            resources.ApplyResources(this.panelSub, "panelSub");
            this.panelSub.Name = "panelSub";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Controls.Add(this.tablePanel, 0, 1);
            this.splitContainer1.Controls.Add(this.mainmenustrip, 0, 0);
            this.splitContainer1.Controls.Add(this.mainPanel, 0, 5);
            this.splitContainer1.Controls.Add(this.statusStrip, 0, 6);
            this.splitContainer1.Controls.Add(this.InformationUniLibButtons, 0, 3);
            this.splitContainer1.Controls.Add(this.pal_left_panel, 0, 4);
            this.splitContainer1.Controls.Add(this.pal_right_panel, 0, 2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // tablePanel
            // 
            this.tablePanel.Controls.Add(this.saveButton);
            this.tablePanel.Controls.Add(this.helpButton);
            this.tablePanel.Controls.Add(this.modeButton);
            this.tablePanel.Controls.Add(this.printButton);
            this.tablePanel.Controls.Add(this.saveButton123);
            this.tablePanel.Controls.Add(this.endButton);
            resources.ApplyResources(this.tablePanel, "tablePanel");
            this.tablePanel.Name = "tablePanel";
            // 
            // saveButton
            // 
            this.saveButton.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.AddressSearching;
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.OnUnitSelect);
            // 
            // helpButton
            // 
            this.helpButton.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MainMenu_help;
            resources.ApplyResources(this.helpButton, "helpButton");
            this.helpButton.Name = "helpButton";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.OnHelpToolButtonClick);
            // 
            // modeButton
            // 
            this.modeButton.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MainMenu_modeChange;
            resources.ApplyResources(this.modeButton, "modeButton");
            this.modeButton.Name = "modeButton";
            this.modeButton.UseVisualStyleBackColor = true;
            this.modeButton.Click += new System.EventHandler(this.OnModeChangeButtonClick);
            // 
            // printButton
            // 
            this.printButton.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MainMenu_print;
            resources.ApplyResources(this.printButton, "printButton");
            this.printButton.Name = "printButton";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.OnPrintButtonClick);
            // 
            // saveButton123
            // 
            this.saveButton123.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MainMenu_save;
            resources.ApplyResources(this.saveButton123, "saveButton123");
            this.saveButton123.Name = "saveButton123";
            this.saveButton123.UseVisualStyleBackColor = true;
            this.saveButton123.Click += new System.EventHandler(this.OnSaveButtonClick);
            // 
            // endButton
            // 
            this.endButton.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MainMenu_exit;
            resources.ApplyResources(this.endButton, "endButton");
            this.endButton.Name = "endButton";
            this.endButton.UseVisualStyleBackColor = true;
            this.endButton.Click += new System.EventHandler(this.OnCloseButtonClick);
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Controls.Add(this.right_panel);
            this.mainPanel.Controls.Add(this.left_panel);
            this.mainPanel.Controls.Add(this.panelSub);
            this.mainPanel.Name = "mainPanel";
            // 
            // right_panel
            // 
            this.right_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.right_panel.Controls.Add(this.label_ptab_right);
            this.right_panel.Controls.Add(this.label_ttab_right);
            this.right_panel.Controls.Add(this.unitinfoClassicGridView_name_right);
            this.right_panel.Controls.Add(this.unitinfoClassicGridView_right);
            resources.ApplyResources(this.right_panel, "right_panel");
            this.right_panel.Name = "right_panel";
            // 
            // label_ptab_right
            // 
            this.label_ptab_right.BackColor = System.Drawing.SystemColors.Control;
            this.label_ptab_right.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_ptab_right, "label_ptab_right");
            this.label_ptab_right.Name = "label_ptab_right";
            // 
            // label_ttab_right
            // 
            this.label_ttab_right.BackColor = System.Drawing.SystemColors.Control;
            this.label_ttab_right.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_ttab_right, "label_ttab_right");
            this.label_ttab_right.Name = "label_ttab_right";
            // 
            // unitinfoClassicGridView_name_right
            // 
            this.unitinfoClassicGridView_name_right.AllowUserToAddRows = false;
            this.unitinfoClassicGridView_name_right.AllowUserToDeleteRows = false;
            this.unitinfoClassicGridView_name_right.AllowUserToResizeColumns = false;
            this.unitinfoClassicGridView_name_right.AllowUserToResizeRows = false;
            this.unitinfoClassicGridView_name_right.BackgroundColor = System.Drawing.SystemColors.Window;
            this.unitinfoClassicGridView_name_right.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.unitinfoClassicGridView_name_right.ColumnHeadersVisible = false;
            this.unitinfoClassicGridView_name_right.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameRightColumn1,
            this.nameRightColumn2,
            this.nameRightColumn3,
            this.nameRightColumn4,
            this.nameRightColumn5,
            this.nameRightColumn6,
            this.nameRightColumn7,
            this.nameRightColumn8,
            this.nameRightColumn9,
            this.nameRightColumn10,
            this.nameRightColumn11,
            this.nameRightColumn12,
            this.nameRightColumn13,
            this.nameRightColumn14,
            this.nameRightColumn15,
            this.nameRightColumn16,
            this.nameRightColumn17,
            this.nameRightColumn18,
            this.nameRightColumn19,
            this.nameRightColumn20,
            this.nameRightColumn21,
            this.nameRightColumn22,
            this.nameRightColumn23,
            this.nameRightColumn24,
            this.nameRightColumn25,
            this.nameRightColumn26});
            this.unitinfoClassicGridView_name_right.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 10.8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.unitinfoClassicGridView_name_right.DefaultCellStyle = dataGridViewCellStyle1;
            this.unitinfoClassicGridView_name_right.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.unitinfoClassicGridView_name_right, "unitinfoClassicGridView_name_right");
            this.unitinfoClassicGridView_name_right.Name = "unitinfoClassicGridView_name_right";
            this.unitinfoClassicGridView_name_right.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 10.8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.unitinfoClassicGridView_name_right.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.unitinfoClassicGridView_name_right.RowHeadersVisible = false;
            this.unitinfoClassicGridView_name_right.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unitinfoClassicGridView_name_right.RowTemplate.Height = 28;
            this.unitinfoClassicGridView_name_right.TabStop = false;
            this.unitinfoClassicGridView_name_right.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnUnitInfoGridViewCellPainting);
            this.unitinfoClassicGridView_name_right.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnUnitInfoGridViewRowPostPaint);
            // 
            // nameRightColumn1
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.nameRightColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.nameRightColumn1.Frozen = true;
            resources.ApplyResources(this.nameRightColumn1, "nameRightColumn1");
            this.nameRightColumn1.Name = "nameRightColumn1";
            this.nameRightColumn1.ReadOnly = true;
            // 
            // nameRightColumn2
            // 
            this.nameRightColumn2.Frozen = true;
            resources.ApplyResources(this.nameRightColumn2, "nameRightColumn2");
            this.nameRightColumn2.Name = "nameRightColumn2";
            this.nameRightColumn2.ReadOnly = true;
            // 
            // nameRightColumn3
            // 
            this.nameRightColumn3.Frozen = true;
            resources.ApplyResources(this.nameRightColumn3, "nameRightColumn3");
            this.nameRightColumn3.Name = "nameRightColumn3";
            this.nameRightColumn3.ReadOnly = true;
            // 
            // nameRightColumn4
            // 
            this.nameRightColumn4.Frozen = true;
            resources.ApplyResources(this.nameRightColumn4, "nameRightColumn4");
            this.nameRightColumn4.Name = "nameRightColumn4";
            this.nameRightColumn4.ReadOnly = true;
            // 
            // nameRightColumn5
            // 
            this.nameRightColumn5.Frozen = true;
            resources.ApplyResources(this.nameRightColumn5, "nameRightColumn5");
            this.nameRightColumn5.Name = "nameRightColumn5";
            this.nameRightColumn5.ReadOnly = true;
            // 
            // nameRightColumn6
            // 
            this.nameRightColumn6.Frozen = true;
            resources.ApplyResources(this.nameRightColumn6, "nameRightColumn6");
            this.nameRightColumn6.Name = "nameRightColumn6";
            this.nameRightColumn6.ReadOnly = true;
            // 
            // nameRightColumn7
            // 
            this.nameRightColumn7.Frozen = true;
            resources.ApplyResources(this.nameRightColumn7, "nameRightColumn7");
            this.nameRightColumn7.Name = "nameRightColumn7";
            this.nameRightColumn7.ReadOnly = true;
            // 
            // nameRightColumn8
            // 
            this.nameRightColumn8.Frozen = true;
            resources.ApplyResources(this.nameRightColumn8, "nameRightColumn8");
            this.nameRightColumn8.Name = "nameRightColumn8";
            this.nameRightColumn8.ReadOnly = true;
            // 
            // nameRightColumn9
            // 
            this.nameRightColumn9.Frozen = true;
            resources.ApplyResources(this.nameRightColumn9, "nameRightColumn9");
            this.nameRightColumn9.Name = "nameRightColumn9";
            this.nameRightColumn9.ReadOnly = true;
            // 
            // nameRightColumn10
            // 
            this.nameRightColumn10.Frozen = true;
            resources.ApplyResources(this.nameRightColumn10, "nameRightColumn10");
            this.nameRightColumn10.Name = "nameRightColumn10";
            this.nameRightColumn10.ReadOnly = true;
            // 
            // nameRightColumn11
            // 
            this.nameRightColumn11.Frozen = true;
            resources.ApplyResources(this.nameRightColumn11, "nameRightColumn11");
            this.nameRightColumn11.Name = "nameRightColumn11";
            this.nameRightColumn11.ReadOnly = true;
            // 
            // nameRightColumn12
            // 
            this.nameRightColumn12.Frozen = true;
            resources.ApplyResources(this.nameRightColumn12, "nameRightColumn12");
            this.nameRightColumn12.Name = "nameRightColumn12";
            this.nameRightColumn12.ReadOnly = true;
            // 
            // nameRightColumn13
            // 
            this.nameRightColumn13.Frozen = true;
            resources.ApplyResources(this.nameRightColumn13, "nameRightColumn13");
            this.nameRightColumn13.Name = "nameRightColumn13";
            this.nameRightColumn13.ReadOnly = true;
            // 
            // nameRightColumn14
            // 
            this.nameRightColumn14.Frozen = true;
            resources.ApplyResources(this.nameRightColumn14, "nameRightColumn14");
            this.nameRightColumn14.Name = "nameRightColumn14";
            this.nameRightColumn14.ReadOnly = true;
            // 
            // nameRightColumn15
            // 
            this.nameRightColumn15.Frozen = true;
            resources.ApplyResources(this.nameRightColumn15, "nameRightColumn15");
            this.nameRightColumn15.Name = "nameRightColumn15";
            this.nameRightColumn15.ReadOnly = true;
            // 
            // nameRightColumn16
            // 
            this.nameRightColumn16.Frozen = true;
            resources.ApplyResources(this.nameRightColumn16, "nameRightColumn16");
            this.nameRightColumn16.Name = "nameRightColumn16";
            this.nameRightColumn16.ReadOnly = true;
            // 
            // nameRightColumn17
            // 
            this.nameRightColumn17.Frozen = true;
            resources.ApplyResources(this.nameRightColumn17, "nameRightColumn17");
            this.nameRightColumn17.Name = "nameRightColumn17";
            this.nameRightColumn17.ReadOnly = true;
            // 
            // nameRightColumn18
            // 
            this.nameRightColumn18.Frozen = true;
            resources.ApplyResources(this.nameRightColumn18, "nameRightColumn18");
            this.nameRightColumn18.Name = "nameRightColumn18";
            this.nameRightColumn18.ReadOnly = true;
            // 
            // nameRightColumn19
            // 
            this.nameRightColumn19.Frozen = true;
            resources.ApplyResources(this.nameRightColumn19, "nameRightColumn19");
            this.nameRightColumn19.Name = "nameRightColumn19";
            this.nameRightColumn19.ReadOnly = true;
            // 
            // nameRightColumn20
            // 
            this.nameRightColumn20.Frozen = true;
            resources.ApplyResources(this.nameRightColumn20, "nameRightColumn20");
            this.nameRightColumn20.Name = "nameRightColumn20";
            this.nameRightColumn20.ReadOnly = true;
            // 
            // nameRightColumn21
            // 
            this.nameRightColumn21.Frozen = true;
            resources.ApplyResources(this.nameRightColumn21, "nameRightColumn21");
            this.nameRightColumn21.Name = "nameRightColumn21";
            this.nameRightColumn21.ReadOnly = true;
            // 
            // nameRightColumn22
            // 
            this.nameRightColumn22.Frozen = true;
            resources.ApplyResources(this.nameRightColumn22, "nameRightColumn22");
            this.nameRightColumn22.Name = "nameRightColumn22";
            this.nameRightColumn22.ReadOnly = true;
            // 
            // nameRightColumn23
            // 
            this.nameRightColumn23.Frozen = true;
            resources.ApplyResources(this.nameRightColumn23, "nameRightColumn23");
            this.nameRightColumn23.Name = "nameRightColumn23";
            this.nameRightColumn23.ReadOnly = true;
            // 
            // nameRightColumn24
            // 
            this.nameRightColumn24.Frozen = true;
            resources.ApplyResources(this.nameRightColumn24, "nameRightColumn24");
            this.nameRightColumn24.Name = "nameRightColumn24";
            this.nameRightColumn24.ReadOnly = true;
            // 
            // nameRightColumn25
            // 
            this.nameRightColumn25.Frozen = true;
            resources.ApplyResources(this.nameRightColumn25, "nameRightColumn25");
            this.nameRightColumn25.Name = "nameRightColumn25";
            this.nameRightColumn25.ReadOnly = true;
            // 
            // nameRightColumn26
            // 
            this.nameRightColumn26.Frozen = true;
            resources.ApplyResources(this.nameRightColumn26, "nameRightColumn26");
            this.nameRightColumn26.Name = "nameRightColumn26";
            this.nameRightColumn26.ReadOnly = true;
            // 
            // unitinfoClassicGridView_right
            // 
            this.unitinfoClassicGridView_right.AllowUserToAddRows = false;
            this.unitinfoClassicGridView_right.AllowUserToDeleteRows = false;
            this.unitinfoClassicGridView_right.BackgroundColor = System.Drawing.SystemColors.Window;
            this.unitinfoClassicGridView_right.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Meiryo UI", 10.8F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.unitinfoClassicGridView_right.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.unitinfoClassicGridView_right.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.unitinfoClassicGridView_right.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataRightColumn1,
            this.dataRightColumn2,
            this.dataRightColumn3,
            this.dataRightColumn4,
            this.dataRightColumn5,
            this.dataRightColumn6,
            this.dataRightColumn7,
            this.dataRightColumn8,
            this.dataRightColumn9,
            this.dataRightColumn10,
            this.dataRightColumn11,
            this.dataRightColumn12,
            this.dataRightColumn13,
            this.dataRightColumn14,
            this.dataRightColumn15,
            this.dataRightColumn16,
            this.dataRightColumn17,
            this.dataRightColumn18,
            this.dataRightColumn19,
            this.dataRightColumn20});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Meiryo UI", 10.8F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.unitinfoClassicGridView_right.DefaultCellStyle = dataGridViewCellStyle5;
            this.unitinfoClassicGridView_right.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.unitinfoClassicGridView_right, "unitinfoClassicGridView_right");
            this.unitinfoClassicGridView_right.MultiSelect = false;
            this.unitinfoClassicGridView_right.Name = "unitinfoClassicGridView_right";
            this.unitinfoClassicGridView_right.ReadOnly = true;
            this.unitinfoClassicGridView_right.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Meiryo UI", 10.8F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.unitinfoClassicGridView_right.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.unitinfoClassicGridView_right.RowHeadersVisible = false;
            this.unitinfoClassicGridView_right.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.unitinfoClassicGridView_right.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unitinfoClassicGridView_right.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            this.unitinfoClassicGridView_right.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.Control;
            this.unitinfoClassicGridView_right.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            this.unitinfoClassicGridView_right.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.unitinfoClassicGridView_right.RowTemplate.Height = 23;
            this.unitinfoClassicGridView_right.RowTemplate.ReadOnly = true;
            this.unitinfoClassicGridView_right.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.unitinfoClassicGridView_right.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.unitinfoClassicGridView_right.TabStop = false;
            this.unitinfoClassicGridView_right.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnUnitInfoGridViewCellPainting);
            // 
            // dataRightColumn1
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.dataRightColumn1, "dataRightColumn1");
            this.dataRightColumn1.Name = "dataRightColumn1";
            this.dataRightColumn1.ReadOnly = true;
            this.dataRightColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn2
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.dataRightColumn2, "dataRightColumn2");
            this.dataRightColumn2.Name = "dataRightColumn2";
            this.dataRightColumn2.ReadOnly = true;
            this.dataRightColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn3
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn3.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.dataRightColumn3, "dataRightColumn3");
            this.dataRightColumn3.Name = "dataRightColumn3";
            this.dataRightColumn3.ReadOnly = true;
            this.dataRightColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn4
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn4.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.dataRightColumn4, "dataRightColumn4");
            this.dataRightColumn4.Name = "dataRightColumn4";
            this.dataRightColumn4.ReadOnly = true;
            this.dataRightColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn5
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn5.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.dataRightColumn5, "dataRightColumn5");
            this.dataRightColumn5.Name = "dataRightColumn5";
            this.dataRightColumn5.ReadOnly = true;
            this.dataRightColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn6
            // 
            this.dataRightColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn6.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.dataRightColumn6, "dataRightColumn6");
            this.dataRightColumn6.Name = "dataRightColumn6";
            this.dataRightColumn6.ReadOnly = true;
            this.dataRightColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn7
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn7.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.dataRightColumn7, "dataRightColumn7");
            this.dataRightColumn7.Name = "dataRightColumn7";
            this.dataRightColumn7.ReadOnly = true;
            this.dataRightColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn8
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn8.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.dataRightColumn8, "dataRightColumn8");
            this.dataRightColumn8.Name = "dataRightColumn8";
            this.dataRightColumn8.ReadOnly = true;
            this.dataRightColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn9
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn9.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.dataRightColumn9, "dataRightColumn9");
            this.dataRightColumn9.Name = "dataRightColumn9";
            this.dataRightColumn9.ReadOnly = true;
            this.dataRightColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn10
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn10.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.dataRightColumn10, "dataRightColumn10");
            this.dataRightColumn10.Name = "dataRightColumn10";
            this.dataRightColumn10.ReadOnly = true;
            this.dataRightColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn11
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn11.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.dataRightColumn11, "dataRightColumn11");
            this.dataRightColumn11.Name = "dataRightColumn11";
            this.dataRightColumn11.ReadOnly = true;
            this.dataRightColumn11.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn12
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn12.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.dataRightColumn12, "dataRightColumn12");
            this.dataRightColumn12.Name = "dataRightColumn12";
            this.dataRightColumn12.ReadOnly = true;
            this.dataRightColumn12.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn13
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn13.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.dataRightColumn13, "dataRightColumn13");
            this.dataRightColumn13.Name = "dataRightColumn13";
            this.dataRightColumn13.ReadOnly = true;
            this.dataRightColumn13.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn14
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn14.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.dataRightColumn14, "dataRightColumn14");
            this.dataRightColumn14.Name = "dataRightColumn14";
            this.dataRightColumn14.ReadOnly = true;
            this.dataRightColumn14.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn15
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn15.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(this.dataRightColumn15, "dataRightColumn15");
            this.dataRightColumn15.Name = "dataRightColumn15";
            this.dataRightColumn15.ReadOnly = true;
            this.dataRightColumn15.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn16
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataRightColumn16.DefaultCellStyle = dataGridViewCellStyle22;
            resources.ApplyResources(this.dataRightColumn16, "dataRightColumn16");
            this.dataRightColumn16.Name = "dataRightColumn16";
            this.dataRightColumn16.ReadOnly = true;
            this.dataRightColumn16.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn17
            // 
            resources.ApplyResources(this.dataRightColumn17, "dataRightColumn17");
            this.dataRightColumn17.Name = "dataRightColumn17";
            this.dataRightColumn17.ReadOnly = true;
            this.dataRightColumn17.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn18
            // 
            resources.ApplyResources(this.dataRightColumn18, "dataRightColumn18");
            this.dataRightColumn18.Name = "dataRightColumn18";
            this.dataRightColumn18.ReadOnly = true;
            this.dataRightColumn18.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn19
            // 
            resources.ApplyResources(this.dataRightColumn19, "dataRightColumn19");
            this.dataRightColumn19.Name = "dataRightColumn19";
            this.dataRightColumn19.ReadOnly = true;
            this.dataRightColumn19.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataRightColumn20
            // 
            resources.ApplyResources(this.dataRightColumn20, "dataRightColumn20");
            this.dataRightColumn20.Name = "dataRightColumn20";
            this.dataRightColumn20.ReadOnly = true;
            this.dataRightColumn20.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataRightColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // left_panel
            // 
            resources.ApplyResources(this.left_panel, "left_panel");
            this.left_panel.BackColor = System.Drawing.SystemColors.Control;
            this.left_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.left_panel.Controls.Add(this.unitinfoClassicGridView_left_panel);
            this.left_panel.Controls.Add(this.label_ptab_left);
            this.left_panel.Controls.Add(this.label_ttab_left);
            this.left_panel.Controls.Add(this.unitInfoGridView1);
            this.left_panel.Name = "left_panel";
            // 
            // unitinfoClassicGridView_left_panel
            // 
            resources.ApplyResources(this.unitinfoClassicGridView_left_panel, "unitinfoClassicGridView_left_panel");
            this.unitinfoClassicGridView_left_panel.BackColor = System.Drawing.Color.White;
            this.unitinfoClassicGridView_left_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.unitinfoClassicGridView_left_panel.Controls.Add(this.left_logo_pictureBox);
            this.unitinfoClassicGridView_left_panel.Name = "unitinfoClassicGridView_left_panel";
            // 
            // left_logo_pictureBox
            // 
            this.left_logo_pictureBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.left_logo_pictureBox, "left_logo_pictureBox");
            this.left_logo_pictureBox.Name = "left_logo_pictureBox";
            this.left_logo_pictureBox.TabStop = false;
            // 
            // label_ptab_left
            // 
            resources.ApplyResources(this.label_ptab_left, "label_ptab_left");
            this.label_ptab_left.BackColor = System.Drawing.SystemColors.Control;
            this.label_ptab_left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ptab_left.Name = "label_ptab_left";
            // 
            // label_ttab_left
            // 
            resources.ApplyResources(this.label_ttab_left, "label_ttab_left");
            this.label_ttab_left.BackColor = System.Drawing.SystemColors.Control;
            this.label_ttab_left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ttab_left.Name = "label_ttab_left";
            // 
            // unitInfoGridView1
            // 
            this.unitInfoGridView1.AllowUserToAddRows = false;
            this.unitInfoGridView1.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.unitInfoGridView1, "unitInfoGridView1");
            this.unitInfoGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.unitInfoGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Meiryo UI", 12F);
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.unitInfoGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.unitInfoGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.unitInfoGridView1.ColumnHeadersVisible = false;
            this.unitInfoGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.t1,
            this.t2,
            this.t3,
            this.t4});
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Meiryo UI", 12F);
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.unitInfoGridView1.DefaultCellStyle = dataGridViewCellStyle24;
            this.unitInfoGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.unitInfoGridView1.MultiSelect = false;
            this.unitInfoGridView1.Name = "unitInfoGridView1";
            this.unitInfoGridView1.ReadOnly = true;
            this.unitInfoGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Meiryo UI", 12F);
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.unitInfoGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.unitInfoGridView1.RowHeadersVisible = false;
            this.unitInfoGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.unitInfoGridView1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unitInfoGridView1.RowTemplate.Height = 21;
            this.unitInfoGridView1.RowTemplate.ReadOnly = true;
            this.unitInfoGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.unitInfoGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.unitInfoGridView1.TabStop = false;
            this.unitInfoGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnUnitInfoGridViewCellPainting);
            // 
            // t1
            // 
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.t1.DefaultCellStyle = dataGridViewCellStyle26;
            this.t1.Frozen = true;
            resources.ApplyResources(this.t1, "t1");
            this.t1.Name = "t1";
            this.t1.ReadOnly = true;
            // 
            // t2
            // 
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.t2.DefaultCellStyle = dataGridViewCellStyle27;
            this.t2.Frozen = true;
            resources.ApplyResources(this.t2, "t2");
            this.t2.Name = "t2";
            this.t2.ReadOnly = true;
            // 
            // t3
            // 
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.t3.DefaultCellStyle = dataGridViewCellStyle28;
            this.t3.Frozen = true;
            resources.ApplyResources(this.t3, "t3");
            this.t3.Name = "t3";
            this.t3.ReadOnly = true;
            // 
            // t4
            // 
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.t4.DefaultCellStyle = dataGridViewCellStyle29;
            this.t4.Frozen = true;
            resources.ApplyResources(this.t4, "t4");
            this.t4.Name = "t4";
            this.t4.ReadOnly = true;
            // 
            // statusStrip
            // 
            this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // InformationUniLibButtons
            // 
            resources.ApplyResources(this.InformationUniLibButtons, "InformationUniLibButtons");
            this.InformationUniLibButtons.Controls.Add(this.uni_input_checkBox);
            this.InformationUniLibButtons.Controls.Add(this.uni_output_checkBox);
            this.InformationUniLibButtons.Controls.Add(this.history_input_checkBox);
            this.InformationUniLibButtons.Controls.Add(this.history_output_checkBox);
            this.InformationUniLibButtons.Controls.Add(this.uni_folder_open_btn);
            this.InformationUniLibButtons.Controls.Add(this.pda_ex_product_file_open_btn);
            this.InformationUniLibButtons.Name = "InformationUniLibButtons";
            // 
            // uni_input_checkBox
            // 
            resources.ApplyResources(this.uni_input_checkBox, "uni_input_checkBox");
            this.uni_input_checkBox.Name = "uni_input_checkBox";
            this.uni_input_checkBox.UseVisualStyleBackColor = true;
            this.uni_input_checkBox.Click += new System.EventHandler(this.OnUnitLibInputButtonClick);
            // 
            // uni_output_checkBox
            // 
            resources.ApplyResources(this.uni_output_checkBox, "uni_output_checkBox");
            this.uni_output_checkBox.Name = "uni_output_checkBox";
            this.uni_output_checkBox.UseVisualStyleBackColor = true;
            this.uni_output_checkBox.Click += new System.EventHandler(this.OnUnitLibOutputButtonClick);
            // 
            // history_input_checkBox
            // 
            resources.ApplyResources(this.history_input_checkBox, "history_input_checkBox");
            this.history_input_checkBox.Name = "history_input_checkBox";
            this.history_input_checkBox.UseVisualStyleBackColor = true;
            this.history_input_checkBox.Click += new System.EventHandler(this.OnUpdateHistoryInputButtonClick);
            // 
            // history_output_checkBox
            // 
            resources.ApplyResources(this.history_output_checkBox, "history_output_checkBox");
            this.history_output_checkBox.Name = "history_output_checkBox";
            this.history_output_checkBox.UseVisualStyleBackColor = true;
            this.history_output_checkBox.Click += new System.EventHandler(this.OnUpdateHistoryOutputButtonClick);
            // 
            // uni_folder_open_btn
            // 
            resources.ApplyResources(this.uni_folder_open_btn, "uni_folder_open_btn");
            this.uni_folder_open_btn.Name = "uni_folder_open_btn";
            this.uni_folder_open_btn.UseVisualStyleBackColor = true;
            this.uni_folder_open_btn.Click += new System.EventHandler(this.OnUnitLibFolderButtonClick);
            // 
            // pda_ex_product_file_open_btn
            // 
            resources.ApplyResources(this.pda_ex_product_file_open_btn, "pda_ex_product_file_open_btn");
            this.pda_ex_product_file_open_btn.Name = "pda_ex_product_file_open_btn";
            this.pda_ex_product_file_open_btn.UseVisualStyleBackColor = true;
            this.pda_ex_product_file_open_btn.Click += new System.EventHandler(this.OnPdaExProductFileNoOpenButtonClick);
            // 
            // pal_left_panel
            // 
            this.pal_left_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.pal_left_panel, "pal_left_panel");
            this.pal_left_panel.Name = "pal_left_panel";
            // 
            // pal_right_panel
            // 
            this.pal_right_panel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.pal_right_panel, "pal_right_panel");
            this.pal_right_panel.Name = "pal_right_panel";
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle30.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn11, "dataGridViewTextBoxColumn11");
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn12, "dataGridViewTextBoxColumn12");
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn13, "dataGridViewTextBoxColumn13");
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn14, "dataGridViewTextBoxColumn14");
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn15, "dataGridViewTextBoxColumn15");
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn16, "dataGridViewTextBoxColumn16");
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn17, "dataGridViewTextBoxColumn17");
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn18, "dataGridViewTextBoxColumn18");
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn19, "dataGridViewTextBoxColumn19");
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn20, "dataGridViewTextBoxColumn20");
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn21, "dataGridViewTextBoxColumn21");
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn22, "dataGridViewTextBoxColumn22");
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn23, "dataGridViewTextBoxColumn23");
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn24, "dataGridViewTextBoxColumn24");
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn25, "dataGridViewTextBoxColumn25");
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn26, "dataGridViewTextBoxColumn26");
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn27
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn27.DefaultCellStyle = dataGridViewCellStyle31;
            this.dataGridViewTextBoxColumn27.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn27, "dataGridViewTextBoxColumn27");
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.ReadOnly = true;
            this.dataGridViewTextBoxColumn27.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn27.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn28
            // 
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn28.DefaultCellStyle = dataGridViewCellStyle32;
            this.dataGridViewTextBoxColumn28.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn28, "dataGridViewTextBoxColumn28");
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            this.dataGridViewTextBoxColumn28.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn28.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn29
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn29.DefaultCellStyle = dataGridViewCellStyle33;
            this.dataGridViewTextBoxColumn29.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn29, "dataGridViewTextBoxColumn29");
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.ReadOnly = true;
            this.dataGridViewTextBoxColumn29.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn29.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn30
            // 
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn30.DefaultCellStyle = dataGridViewCellStyle34;
            this.dataGridViewTextBoxColumn30.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn30, "dataGridViewTextBoxColumn30");
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.ReadOnly = true;
            this.dataGridViewTextBoxColumn30.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn30.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn31
            // 
            this.dataGridViewTextBoxColumn31.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn31.DefaultCellStyle = dataGridViewCellStyle35;
            this.dataGridViewTextBoxColumn31.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn31, "dataGridViewTextBoxColumn31");
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.ReadOnly = true;
            this.dataGridViewTextBoxColumn31.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn31.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn32
            // 
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn32.DefaultCellStyle = dataGridViewCellStyle36;
            this.dataGridViewTextBoxColumn32.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn32, "dataGridViewTextBoxColumn32");
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.ReadOnly = true;
            this.dataGridViewTextBoxColumn32.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn32.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn33
            // 
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn33.DefaultCellStyle = dataGridViewCellStyle37;
            this.dataGridViewTextBoxColumn33.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn33, "dataGridViewTextBoxColumn33");
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.ReadOnly = true;
            this.dataGridViewTextBoxColumn33.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn33.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn34
            // 
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn34.DefaultCellStyle = dataGridViewCellStyle38;
            this.dataGridViewTextBoxColumn34.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn34, "dataGridViewTextBoxColumn34");
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            this.dataGridViewTextBoxColumn34.ReadOnly = true;
            this.dataGridViewTextBoxColumn34.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn34.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn35
            // 
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn35.DefaultCellStyle = dataGridViewCellStyle39;
            this.dataGridViewTextBoxColumn35.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn35, "dataGridViewTextBoxColumn35");
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            this.dataGridViewTextBoxColumn35.ReadOnly = true;
            this.dataGridViewTextBoxColumn35.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn35.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn36
            // 
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn36.DefaultCellStyle = dataGridViewCellStyle40;
            this.dataGridViewTextBoxColumn36.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn36, "dataGridViewTextBoxColumn36");
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.ReadOnly = true;
            this.dataGridViewTextBoxColumn36.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn36.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn37
            // 
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn37.DefaultCellStyle = dataGridViewCellStyle41;
            this.dataGridViewTextBoxColumn37.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn37, "dataGridViewTextBoxColumn37");
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            this.dataGridViewTextBoxColumn37.ReadOnly = true;
            this.dataGridViewTextBoxColumn37.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn37.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn38
            // 
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn38.DefaultCellStyle = dataGridViewCellStyle42;
            resources.ApplyResources(this.dataGridViewTextBoxColumn38, "dataGridViewTextBoxColumn38");
            this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            this.dataGridViewTextBoxColumn38.ReadOnly = true;
            this.dataGridViewTextBoxColumn38.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn38.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn39
            // 
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn39.DefaultCellStyle = dataGridViewCellStyle43;
            resources.ApplyResources(this.dataGridViewTextBoxColumn39, "dataGridViewTextBoxColumn39");
            this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
            this.dataGridViewTextBoxColumn39.ReadOnly = true;
            this.dataGridViewTextBoxColumn39.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn39.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn40
            // 
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn40.DefaultCellStyle = dataGridViewCellStyle44;
            resources.ApplyResources(this.dataGridViewTextBoxColumn40, "dataGridViewTextBoxColumn40");
            this.dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
            this.dataGridViewTextBoxColumn40.ReadOnly = true;
            this.dataGridViewTextBoxColumn40.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn40.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn41
            // 
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn41.DefaultCellStyle = dataGridViewCellStyle45;
            resources.ApplyResources(this.dataGridViewTextBoxColumn41, "dataGridViewTextBoxColumn41");
            this.dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
            this.dataGridViewTextBoxColumn41.ReadOnly = true;
            this.dataGridViewTextBoxColumn41.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn41.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn42
            // 
            this.dataGridViewTextBoxColumn42.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn42.DefaultCellStyle = dataGridViewCellStyle46;
            resources.ApplyResources(this.dataGridViewTextBoxColumn42, "dataGridViewTextBoxColumn42");
            this.dataGridViewTextBoxColumn42.Name = "dataGridViewTextBoxColumn42";
            this.dataGridViewTextBoxColumn42.ReadOnly = true;
            this.dataGridViewTextBoxColumn42.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn42.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn43
            // 
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn43.DefaultCellStyle = dataGridViewCellStyle47;
            resources.ApplyResources(this.dataGridViewTextBoxColumn43, "dataGridViewTextBoxColumn43");
            this.dataGridViewTextBoxColumn43.Name = "dataGridViewTextBoxColumn43";
            this.dataGridViewTextBoxColumn43.ReadOnly = true;
            this.dataGridViewTextBoxColumn43.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn43.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn44
            // 
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn44.DefaultCellStyle = dataGridViewCellStyle48;
            this.dataGridViewTextBoxColumn44.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn44, "dataGridViewTextBoxColumn44");
            this.dataGridViewTextBoxColumn44.Name = "dataGridViewTextBoxColumn44";
            this.dataGridViewTextBoxColumn44.ReadOnly = true;
            this.dataGridViewTextBoxColumn44.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn44.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn45
            // 
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn45.DefaultCellStyle = dataGridViewCellStyle49;
            this.dataGridViewTextBoxColumn45.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn45, "dataGridViewTextBoxColumn45");
            this.dataGridViewTextBoxColumn45.Name = "dataGridViewTextBoxColumn45";
            this.dataGridViewTextBoxColumn45.ReadOnly = true;
            this.dataGridViewTextBoxColumn45.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn45.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn46
            // 
            dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn46.DefaultCellStyle = dataGridViewCellStyle50;
            this.dataGridViewTextBoxColumn46.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn46, "dataGridViewTextBoxColumn46");
            this.dataGridViewTextBoxColumn46.Name = "dataGridViewTextBoxColumn46";
            this.dataGridViewTextBoxColumn46.ReadOnly = true;
            this.dataGridViewTextBoxColumn46.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn46.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn47
            // 
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn47.DefaultCellStyle = dataGridViewCellStyle51;
            this.dataGridViewTextBoxColumn47.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn47, "dataGridViewTextBoxColumn47");
            this.dataGridViewTextBoxColumn47.Name = "dataGridViewTextBoxColumn47";
            this.dataGridViewTextBoxColumn47.ReadOnly = true;
            this.dataGridViewTextBoxColumn47.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn47.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn48
            // 
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn48.DefaultCellStyle = dataGridViewCellStyle52;
            resources.ApplyResources(this.dataGridViewTextBoxColumn48, "dataGridViewTextBoxColumn48");
            this.dataGridViewTextBoxColumn48.Name = "dataGridViewTextBoxColumn48";
            this.dataGridViewTextBoxColumn48.ReadOnly = true;
            this.dataGridViewTextBoxColumn48.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn48.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn49
            // 
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn49.DefaultCellStyle = dataGridViewCellStyle53;
            resources.ApplyResources(this.dataGridViewTextBoxColumn49, "dataGridViewTextBoxColumn49");
            this.dataGridViewTextBoxColumn49.Name = "dataGridViewTextBoxColumn49";
            this.dataGridViewTextBoxColumn49.ReadOnly = true;
            this.dataGridViewTextBoxColumn49.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn49.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn50
            // 
            dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn50.DefaultCellStyle = dataGridViewCellStyle54;
            resources.ApplyResources(this.dataGridViewTextBoxColumn50, "dataGridViewTextBoxColumn50");
            this.dataGridViewTextBoxColumn50.Name = "dataGridViewTextBoxColumn50";
            this.dataGridViewTextBoxColumn50.ReadOnly = true;
            this.dataGridViewTextBoxColumn50.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn50.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn51
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn51, "dataGridViewTextBoxColumn51");
            this.dataGridViewTextBoxColumn51.Name = "dataGridViewTextBoxColumn51";
            this.dataGridViewTextBoxColumn51.ReadOnly = true;
            this.dataGridViewTextBoxColumn51.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn51.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn52
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn52, "dataGridViewTextBoxColumn52");
            this.dataGridViewTextBoxColumn52.Name = "dataGridViewTextBoxColumn52";
            this.dataGridViewTextBoxColumn52.ReadOnly = true;
            this.dataGridViewTextBoxColumn52.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn52.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn53
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn53, "dataGridViewTextBoxColumn53");
            this.dataGridViewTextBoxColumn53.Name = "dataGridViewTextBoxColumn53";
            this.dataGridViewTextBoxColumn53.ReadOnly = true;
            this.dataGridViewTextBoxColumn53.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn53.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn54
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn54, "dataGridViewTextBoxColumn54");
            this.dataGridViewTextBoxColumn54.Name = "dataGridViewTextBoxColumn54";
            this.dataGridViewTextBoxColumn54.ReadOnly = true;
            this.dataGridViewTextBoxColumn54.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn54.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn55
            // 
            dataGridViewCellStyle55.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle55.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle55.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle55.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridViewTextBoxColumn55.DefaultCellStyle = dataGridViewCellStyle55;
            this.dataGridViewTextBoxColumn55.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn55, "dataGridViewTextBoxColumn55");
            this.dataGridViewTextBoxColumn55.Name = "dataGridViewTextBoxColumn55";
            this.dataGridViewTextBoxColumn55.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn56
            // 
            dataGridViewCellStyle56.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle56.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle56.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle56.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dataGridViewTextBoxColumn56.DefaultCellStyle = dataGridViewCellStyle56;
            this.dataGridViewTextBoxColumn56.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn56, "dataGridViewTextBoxColumn56");
            this.dataGridViewTextBoxColumn56.Name = "dataGridViewTextBoxColumn56";
            this.dataGridViewTextBoxColumn56.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn57
            // 
            dataGridViewCellStyle57.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle57.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle57.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle57.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridViewTextBoxColumn57.DefaultCellStyle = dataGridViewCellStyle57;
            this.dataGridViewTextBoxColumn57.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn57, "dataGridViewTextBoxColumn57");
            this.dataGridViewTextBoxColumn57.Name = "dataGridViewTextBoxColumn57";
            this.dataGridViewTextBoxColumn57.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn58
            // 
            dataGridViewCellStyle58.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle58.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle58.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle58.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dataGridViewTextBoxColumn58.DefaultCellStyle = dataGridViewCellStyle58;
            this.dataGridViewTextBoxColumn58.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn58, "dataGridViewTextBoxColumn58");
            this.dataGridViewTextBoxColumn58.Name = "dataGridViewTextBoxColumn58";
            this.dataGridViewTextBoxColumn58.ReadOnly = true;
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.mainmenustrip;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Activated += new System.EventHandler(this.OnMainFormActivated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckWindowClose);
            this.Load += new System.EventHandler(this.OnLoad);
            this.Shown += new System.EventHandler(this.OnWindowsPositionControl);
            this.SizeChanged += new System.EventHandler(this.OnMainFormSizeChanged);
            this.mainmenustrip.ResumeLayout(false);
            this.mainmenustrip.PerformLayout();
            this.panelSub.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer1.PerformLayout();
            this.tablePanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.right_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.unitinfoClassicGridView_name_right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitinfoClassicGridView_right)).EndInit();
            this.left_panel.ResumeLayout(false);
            this.unitinfoClassicGridView_left_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.left_logo_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitInfoGridView1)).EndInit();
            this.InformationUniLibButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        // MainFormのGUI部品
        private MenuStrip mainmenustrip;
        /// <summary>
        /// The File menu holds a save item and a print item, split by toolStripMenuItem1. Its save
        /// item calls OnSaveButtonClick, the same handler as the toolbar's saveButton123, so both
        /// paths run the same save logic.
        /// </summary>
        private ToolStripMenuItem fileToolStripMenu;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem printToolStripMenuItem;
        /// <summary>
        /// This is the largest drop-down; separators toolStripMenuItem2, 5, 6 and 7 split its 28
        /// entries into groups. The order of the AddRange array is the order shown to the user.
        /// </summary>
        private ToolStripMenuItem setupToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemUniLib;
        private ToolStripMenuItem toolStripMenuItemUniLibOutput;
        private ToolStripMenuItem toolStripMenuItemUniLibInput;
        private ToolStripMenuItem toolStripMenuItemDatabaseSetting;
        /// <summary>
        /// Clicking this item runs OnMairlTempDiffInputButtonClick.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItemSd;
        private ToolStripMenuItem toolStripMenuItemHis;
        private ToolStripMenuItem toolStripMenuItemU;
        private ToolStripMenuItem toolStripMenuItemSetupPrint;
        private ToolStripMenuItem toolStripMenuItemPrint1;
        private ToolStripMenuItem toolStripMenuItemPrint2;
        private ToolStripMenuItem printLockExToolStripMenuItem;
        private ToolStripMenuItem printDefaultToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem printExToolStripMenuItem;
        private ToolStripMenuItem compToolStripMenuItem;
        private ToolStripMenuItem collectionCompToolStripMenuItem;
        private ToolStripMenuItem deleteCompDataToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemCmpOptOld;
        private ToolStripMenuItem toolStripMenuItemCmpOptStyle;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItemSetupView;
        private ToolStripMenuItem toolStripMenuItemView1;
        private ToolStripMenuItem toolStripMenuItemView2;
        /// <summary>
        /// Both style items have CheckOnClick and share OnComboPsdbMenuOpenStyleButtonClick. Each
        /// click toggles only the clicked item, so any keeping of one choice must come from that
        /// handler, which can tell them apart only by sender.
        /// </summary>
        private ToolStripMenuItem oldStyleToolStripMenuItem;
        private ToolStripMenuItem newStyleToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemCmpOpt;
        private ToolStripMenuItem toolStripMenuItemCmpHis;
        private ToolStripMenuItem toolStripMenuItemSt;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem unitPipingDiagramDisplayToolStripMenuItem;
        /// <summary>
        /// This item starts checked and is the default of the three piping-diagram display items.
        /// Each of the three has CheckOnClick and its own handler: Jpn, English or Alternate.
        /// </summary>
        private ToolStripMenuItem standardDisplayToolStripMenuItem;
        private ToolStripMenuItem englishDisplayToolStripMenuItem;
        private ToolStripMenuItem alternateDisplayToolStripMenuItem;
        private ToolStripMenuItem superHeatPressureDisplayToolStripMenuItem;
        private ToolStripMenuItem directianCheckToolStripMenuItem;
        private ToolStripMenuItem connectionterminalcheckToolStripMenuItem;
        private ToolStripMenuItem pipeerror10ToolStripMenuItem;
        private ToolStripMenuItem pipeerror6ToolStripMenuItem;
        private ToolStripMenuItem customizeSigmaToolStripMenuItem;
        private ToolStripMenuItem sigmaMonitorSaveToolStripMenuItem;
        private ToolStripMenuItem isOpenSigmaMonitorToolStripMenuItem;
        private ToolStripMenuItem advancedSettingToolStripMenuItem;
        private ToolStripMenuItem opticalDesignationMethodDisplayToolStripMenuItem;
        /// <summary>
        /// Old and New share OnValveDesignationMethodClick, have CheckOnClick, and neither starts
        /// checked.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItemOld;
        private ToolStripMenuItem toolStripMenuItemNew;
        private ToolStripMenuItem optionToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItemSub;
        private ToolStripMenuItem toolStripMenuItemSub1;
        private ToolStripMenuItem toolStripMenuItemSub2;
        private ToolStripMenuItem toolStripMenuItemSub3;
        private ToolStripMenuItem powerSavingToolStripMenuItem;
        private ToolStripMenuItem powerSaving_ToolStripMenuItem;
        /// <summary>
        /// This separator is created and configured last in InitializeComponent, but the setup
        /// menu's AddRange places it just before the refrigerant circuit diagram item.
        /// </summary>
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem refrigerantCircuitDiagramToolStripMenuItem;
        private ToolStripMenuItem displayToolStripMenu;
        private ToolStripMenuItem displayToolStripMenuItem1;
        private ToolStripMenuItem displayToolStripMenuItem2;
        private ToolStripMenuItem MainMenuHelpToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem versionToolStripMenuItem;
        /// <summary>
        /// panelCenter and panelSubInner are both children of panelSub, and both have the Control
        /// system background.
        /// </summary>
        private Panel panelCenter;
        private Panel panelSub;
        private Panel panelSubInner;

        /// <summary>
        /// This is a TableLayoutPanel despite its name. Its rows hold, from 0 to 6, the menu strip,
        /// tablePanel, pal_right_panel, InformationUniLibButtons, pal_left_panel, mainPanel and the
        /// status strip.
        /// </summary>
        private TableLayoutPanel splitContainer1;
        private Panel tablePanel;
        /// <summary>
        /// Click runs OnUnitSelect and the background image is AddressSearching, so this button is
        /// not a save action.
        /// </summary>
        private Button saveButton;
        private Button helpButton;
        private Button modeButton;
        private Button printButton;
        /// <summary>
        /// This is the toolbar save button, wired to OnSaveButtonClick.
        /// </summary>
        private Button saveButton123;
        /// <summary>
        /// Clicking runs OnCloseButtonClick, while closing the window itself goes through the
        /// FormClosing handler CheckWindowClose.
        /// </summary>
        private Button endButton;

        /// <summary>
        /// Row 5 of the table. It holds right_panel, left_panel and panelSub, whose docking comes
        /// from resources.
        /// </summary>
        private Panel mainPanel;
        private Panel right_panel; // 右部分    Panel
        private Panel left_panel;  // 左部分    Panel
        private Label label_ptab_right;
        private Label label_ttab_right;
        /// <summary>
        /// This plain DataGridView has 26 frozen, read-only columns, no column or row headers, and
        /// rows 28 high. It hooks both CellPainting and RowPostPaint, the only grid here that hooks
        /// RowPostPaint.
        /// </summary>
        private DataGridView unitinfoClassicGridView_name_right;
        /// <summary>
        /// The right data grid has 20 columns that cannot be sorted or resized, with single
        /// full-row selection and rows 23 high. It shares OnUnitInfoGridViewCellPainting with the
        /// other two grids, so that handler must cope with all three column layouts.
        /// </summary>
        private UnitInfoClassicGridView unitinfoClassicGridView_right;
        private Panel unitinfoClassicGridView_left_panel;
        /// <summary>
        /// This transparent picture box sits inside the white unitinfoClassicGridView_left_panel.
        /// Its image and placement come from resources.
        /// </summary>
        private PictureBox left_logo_pictureBox;
        private Label label_ptab_left;
        private Label label_ttab_left;
        /// <summary>
        /// The left grid has four frozen columns, t1 to t4, and no headers. It uses 12-point font
        /// and rows 21 high.
        /// </summary>
        private UnitInfoGridView unitInfoGridView1;
        /// <summary>
        /// Row 6 of the table, using HorizontalStackWithOverflow so items that do not fit move to
        /// an overflow menu.
        /// </summary>
        private StatusStrip statusStrip;

        private FlowLayoutPanel InformationUniLibButtons;
        /// <summary>
        /// The four check boxes react to Click, not CheckedChanged. Their handlers run on user
        /// clicks only, not when Checked is set from code.
        /// </summary>
        private CheckBox uni_input_checkBox;
        private CheckBox uni_output_checkBox;
        private CheckBox history_input_checkBox;
        private CheckBox history_output_checkBox;
        private Button uni_folder_open_btn;
        private Button pda_ex_product_file_open_btn;

        /// <summary>
        /// pal_left_panel uses ControlDarkDark in row 4, and pal_right_panel uses ControlLightLight
        /// in row 2.
        /// </summary>
        private Panel pal_left_panel;
        private Panel pal_right_panel;

        /// <summary>
        /// All 26 name columns are frozen and read-only. Only the first has its own style, with a
        /// Control background that also stays when the cell is selected.
        /// </summary>
        private DataGridViewTextBoxColumn nameRightColumn1;
        private DataGridViewTextBoxColumn nameRightColumn2;
        private DataGridViewTextBoxColumn nameRightColumn3;
        private DataGridViewTextBoxColumn nameRightColumn4;
        private DataGridViewTextBoxColumn nameRightColumn5;
        private DataGridViewTextBoxColumn nameRightColumn6;
        private DataGridViewTextBoxColumn nameRightColumn7;
        private DataGridViewTextBoxColumn nameRightColumn8;
        private DataGridViewTextBoxColumn nameRightColumn9;
        private DataGridViewTextBoxColumn nameRightColumn10;
        private DataGridViewTextBoxColumn nameRightColumn11;
        private DataGridViewTextBoxColumn nameRightColumn12;
        private DataGridViewTextBoxColumn nameRightColumn13;
        private DataGridViewTextBoxColumn nameRightColumn14;
        private DataGridViewTextBoxColumn nameRightColumn15;
        private DataGridViewTextBoxColumn nameRightColumn16;
        private DataGridViewTextBoxColumn nameRightColumn17;
        private DataGridViewTextBoxColumn nameRightColumn18;
        private DataGridViewTextBoxColumn nameRightColumn19;
        private DataGridViewTextBoxColumn nameRightColumn20;
        private DataGridViewTextBoxColumn nameRightColumn21;
        private DataGridViewTextBoxColumn nameRightColumn22;
        private DataGridViewTextBoxColumn nameRightColumn23;
        private DataGridViewTextBoxColumn nameRightColumn24;
        private DataGridViewTextBoxColumn nameRightColumn25;
        private DataGridViewTextBoxColumn nameRightColumn26;

        /// <summary>
        /// Columns 1 to 16 carry a middle-center alignment style, and 17 to 20 inherit the grid
        /// default. Column 6 also sets AutoSizeMode to None.
        /// </summary>
        private DataGridViewTextBoxColumn dataRightColumn1;
        private DataGridViewTextBoxColumn dataRightColumn2;
        private DataGridViewTextBoxColumn dataRightColumn3;
        private DataGridViewTextBoxColumn dataRightColumn4;
        private DataGridViewTextBoxColumn dataRightColumn5;
        private DataGridViewTextBoxColumn dataRightColumn6;
        private DataGridViewTextBoxColumn dataRightColumn7;
        private DataGridViewTextBoxColumn dataRightColumn8;
        private DataGridViewTextBoxColumn dataRightColumn9;
        private DataGridViewTextBoxColumn dataRightColumn10;
        private DataGridViewTextBoxColumn dataRightColumn11;
        private DataGridViewTextBoxColumn dataRightColumn12;
        private DataGridViewTextBoxColumn dataRightColumn13;
        private DataGridViewTextBoxColumn dataRightColumn14;
        private DataGridViewTextBoxColumn dataRightColumn15;
        private DataGridViewTextBoxColumn dataRightColumn16;
        private DataGridViewTextBoxColumn dataRightColumn17;
        private DataGridViewTextBoxColumn dataRightColumn18;
        private DataGridViewTextBoxColumn dataRightColumn19;
        private DataGridViewTextBoxColumn dataRightColumn20;

        /// <summary>
        /// t1 and t3 use the Control background and t2 and t4 use Window, with selection colors
        /// equal to the normal colors, so selecting a row does not recolor these cells.
        /// </summary>
        private DataGridViewTextBoxColumn t1;
        private DataGridViewTextBoxColumn t2;
        private DataGridViewTextBoxColumn t3;
        private DataGridViewTextBoxColumn t4;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn48;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn49;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn51;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn52;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn53;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn54;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn55;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn56;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn57;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn58;
    }
}
