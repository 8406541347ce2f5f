/*
 * Shows operation-monitor results as a vertical stack of per-unit MDI child windows inside one
 * container form. A toolbar and menus let the user step through stored monitor cycles, switch
 * between live and stored data, change the child font size, print or copy the children, and open
 * the graph, unit-info, LEV diagnosis and drive-operation tools. Most of this work is handed to
 * the IMonitorMain object given to the constructor, which supplies cycle ranges, display models,
 * times and offline data. UpdateMonitorStatus is the central refresh: it reads the cycle range,
 * fetches display models, creates the children on its first call, refreshes them and the status
 * bar, and then raises events. Navigation first sets the cycle on IMonitorMain and loads it with
 * SetOfflineData, then calls UpdateMonitorStatus(false), and that order must be kept. Menu and
 * toolbar visibility is computed from function capabilities on load and again by
 * ResetControlVisible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	#region ClassComment
	//==========================================================================
	//	Program Name:	MonitorTrendForm
	//	Content     :	monitoring result display form
	//==========================================================================
	#endregion
	internal class MonitorTrendForm
				: Form, Forms.OperationMonitor.IMonitorForm
	{
		//非クライアント領域左寄りに余白を作るためのスペース
		private const int SPACE_LEFT = 15;
		//非クライアント領域右寄りに余白を作るためのスペース
		private const int SPACE_RIGHT = 12;
        // 非クライアント領域下行きに余白を作るためのスペース
        private const int SPACE_DOWN = 9;

		private IContainer components = null;
		private MenuStrip _menuStrip;
		private StatusStrip _statusStrip;
		private ToolStripMenuItem _menuItemWindow;
		private ToolStripMenuItem _menuItemCascadeWindows;
		private ToolStrip _toolStrip;
		private ToolStripButton _toolBtnSetting;
		private ToolStripSeparator _toolBarSeparator1;
		private ToolStripButton _toolBtnSnapshot;
		private ToolStripSeparator _toolBarSeparator2;
		private ToolStripButton _toolBtnPrint;
		private ToolStripSeparator _toolBarSeparator3;
		private ToolStripButton _toolBtnClassic;
		private ToolStripSeparator _toolBarSeparator4;
		private ToolStripButton _btnLevDiagnos1;
		private ToolStripButton _btnLevDiagnos2;
		private ToolStripButton _btnManualCommand;
		private ToolStripSeparator _toolBarSeparetorForLEVDiag;
		private ToolStripSplitButton _tsbtnFont;
		private ToolStripSeparator _toolBarSeparator5;
		private ToolStripSeparator _toolBarSeperatorForDrvOp;
		private ToolStripButton _toolBtnGraph;
		private ToolStripSeparator _seperatorForGraphMenuItem;
		private ToolStripButton _toolBtnCascadeWindows;
		private ToolStripSeparator _toolBarSeparator6;
		private ToolStripButton _toolBtnHelp;
		private ToolStripTextBox _statusBox;
		private ToolStripButton _toolBtnLast;
		private ToolStripButton _toolBtnNext;
		private ToolStripButton _toolBtnPrevious;
		private ToolStripButton _toolBtnFirst;
		private ToolStripButton _toolBtnOffline;
		private ToolStripMenuItem _menuItemSnapshot;
		private ToolStripMenuItem _menuItemFile;
		private ToolStripMenuItem _menuItemDisplay;
		private ToolStripMenuItem _menuItemTool;
		private ToolStripMenuItem _menuItemReport;
		private ToolStripMenuItem _menuItemGraph;
		private ToolStripMenuItem _MenuItemDisplayOperationTimeFunctionHelp;
		private ToolStripMenuItem _menuItemSetting;
		private ToolStripStatusLabel _statusLabelMode;
		private ToolStripStatusLabel _statusLabelTime;
		private ToolStripMenuItem _menuItemUnitInfo;
		private ToolStripMenuItem _menuItemDromOperation;
		private ToolStripMenuItem _menuItemDromBcOperation;
		private ToolStripMenuItem _menuItemDromBsOperation;
		private ToolStripMenuItem _menuItemDromOperationOcLev;
		private ToolStripMenuItem _menuItemManualCommand;
		private ToolStripMenuItem _menuItemPrint;
		private ToolStripMenuItem _menuItemClassic;
		private ToolStripMenuItem _menuItemFont;
		private ToolStripMenuItem _menuItemFontLarge;
		private ToolStripMenuItem _menuItemFontMiddle;
		private ToolStripMenuItem _menuItemFontSmall;
		private ToolStripSeparator _menuSeparatorFont;
		private ToolStripMenuItem _MenuItemLevDiagnos1;
		private ToolStripMenuItem _MenuItemLevDiagnos2;
		private ToolStripSeparator _MenuItemLevDiagnos3;
		private ToolStripSeparator _toolBarSeparetorForManualCmd;
		private ToolStripMenuItem _menuItemFontLarge2;
		private ToolStripMenuItem _menuItemFontMiddle2;
		private ToolStripMenuItem _menuItemFontSmall2;
		private ToolStripMenuItem _menuItemCopy;
		private ToolStripMenuItem _menuItemDromOperationHVRF;
		private ToolStripSplitButton _tstbtnOperation;
		private ToolStripMenuItem _toolOperationBtnIc;
		private ToolStripMenuItem _toolOperationBtnBc;
		private ToolStripMenuItem _toolOperationBtnBs;
		private ToolStripMenuItem _toolOperationBtnOcLev;
		private ToolStripMenuItem _toolOperationBtnHvrf;
		private ToolStripStatusLabel _statusLabelDataKind;
		private ToolStripMenuItem _menuItemDromOperationAuBu;
		private ToolStripMenuItem _toolOperationBtnAuBu;

		/// <summary>
		/// IMonitorMain
		/// </summary>
		private Forms.OperationMonitor.IMonitorMain _ims;

		/// <summary>
		/// ownerForm
		/// </summary>
		private IWin32Window _owner;

		/// <summary>
		/// One child window per display model, in the order of the model list from the first
		/// UpdateMonitorStatus call. It is null until that call, and its length stays fixed
		/// afterwards.
		/// </summary>
		private UnitChildForm[] _childs;

		// true:offline mode, false:online mode
		private bool _isOffLineMode = false;

		// current monitor cycle no
		private int _displayCycle = 1;

		// min monitor cycle no
		private int _minCycle= 1;
 
		// max monitor cycle no
		private int _maxCycle= 1;

        // max monitor cycle no when shortage file data
        private int _maxCycleForGraphAndSpreadSheet = 1;

		// unit info window
		private UnitInfoForm _iw = null;

        /// <summary>
        /// Graph and spreadsheet helper. The graph command creates it once and reuses it, and the
        /// public Dispose() releases it.
        /// </summary>
        private GraphAndSpreadSheet _gas = null;

        /// <summary>
        /// Child font size as a plain number: 15, 12 or 9 from the font menus. It is cast to
        /// EChildFormFontSize when applied. The constructor loads it from SettingManager, and
        /// Font_Click saves it again when the user picks a new size.
        /// </summary>
        private int _iSettingFontSize;

        /// <summary>
        /// True while UpdateMonitorStatus is rebuilding the children. Font_Click then skips
        /// touching the children but still stores the size, which the next refresh applies.
        /// </summary>
        private bool _loadStop = false;

        /// <summary>
        /// Display models from the last refresh. Each entry matches the child at the same index in
        /// _childs.
        /// </summary>
        private Forms.OperationMonitor.MonitorDispModel[] _mdmList;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here. The info and graph windows are
			// released by the public Dispose() before it calls this method.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 画面部品を初期化する
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MonitorTrendForm ) );
			this._menuStrip = new MenuStrip();
			this._menuItemSetting = new ToolStripMenuItem();
			this._menuItemSnapshot = new ToolStripMenuItem();
			this._menuItemFile = new ToolStripMenuItem();
			this._menuItemPrint = new ToolStripMenuItem();
			this._menuItemCopy = new ToolStripMenuItem();
			this._menuItemDisplay = new ToolStripMenuItem();
			this._menuItemClassic = new ToolStripMenuItem();
			this._menuItemTool = new ToolStripMenuItem();
			this._menuItemFont = new ToolStripMenuItem();
			this._menuItemFontLarge = new ToolStripMenuItem();
			this._menuItemFontMiddle = new ToolStripMenuItem();
			this._menuItemFontSmall = new ToolStripMenuItem();
			this._menuSeparatorFont = new ToolStripSeparator();
			this._MenuItemLevDiagnos1 = new ToolStripMenuItem();
			this._MenuItemLevDiagnos2 = new ToolStripMenuItem();
			this._MenuItemLevDiagnos3 = new ToolStripSeparator();
			this._menuItemManualCommand = new ToolStripMenuItem();
			this._toolBarSeparetorForManualCmd = new ToolStripSeparator();
			this._menuItemUnitInfo = new ToolStripMenuItem();
			this._menuItemReport = new ToolStripMenuItem();
			this._menuItemDromOperation = new ToolStripMenuItem();
			this._menuItemDromBcOperation = new ToolStripMenuItem();
			this._menuItemDromBsOperation = new ToolStripMenuItem();
			this._menuItemDromOperationOcLev = new ToolStripMenuItem();
			this._menuItemDromOperationHVRF = new ToolStripMenuItem();
			this._menuItemDromOperationAuBu = new ToolStripMenuItem();
			this._menuItemGraph = new ToolStripMenuItem();
			this._menuItemWindow = new ToolStripMenuItem();
			this._menuItemCascadeWindows = new ToolStripMenuItem();
			this._MenuItemDisplayOperationTimeFunctionHelp = new ToolStripMenuItem();
			this._statusStrip = new StatusStrip();
			this._statusLabelDataKind = new ToolStripStatusLabel();
			this._statusLabelMode = new ToolStripStatusLabel();
			this._statusLabelTime = new ToolStripStatusLabel();
			this._toolStrip = new ToolStrip();
			this._toolBtnSetting = new ToolStripButton();
			this._statusBox = new ToolStripTextBox();
			this._toolBarSeparator1 = new ToolStripSeparator();
			this._toolBtnSnapshot = new ToolStripButton();
			this._toolBarSeparator2 = new ToolStripSeparator();
			this._toolBtnPrint = new ToolStripButton();
			this._toolBarSeparator3 = new ToolStripSeparator();
			this._toolBtnClassic = new ToolStripButton();
			this._toolBarSeparator4 = new ToolStripSeparator();
			this._btnLevDiagnos1 = new ToolStripButton();
			this._btnLevDiagnos2 = new ToolStripButton();
			this._btnManualCommand = new ToolStripButton();
			this._toolBarSeparetorForLEVDiag = new ToolStripSeparator();
			this._tsbtnFont = new ToolStripSplitButton();
			this._menuItemFontLarge2 = new ToolStripMenuItem();
			this._menuItemFontMiddle2 = new ToolStripMenuItem();
			this._menuItemFontSmall2 = new ToolStripMenuItem();
			this._toolBarSeparator5 = new ToolStripSeparator();
			this._tstbtnOperation = new ToolStripSplitButton();
			this._toolOperationBtnIc = new ToolStripMenuItem();
			this._toolOperationBtnBc = new ToolStripMenuItem();
			this._toolOperationBtnBs = new ToolStripMenuItem();
			this._toolOperationBtnOcLev = new ToolStripMenuItem();
			this._toolOperationBtnHvrf = new ToolStripMenuItem();
			this._toolOperationBtnAuBu = new ToolStripMenuItem();
			this._toolBarSeperatorForDrvOp = new ToolStripSeparator();
			this._toolBtnGraph = new ToolStripButton();
			this._seperatorForGraphMenuItem = new ToolStripSeparator();
			this._toolBtnCascadeWindows = new ToolStripButton();
			this._toolBarSeparator6 = new ToolStripSeparator();
			this._toolBtnHelp = new ToolStripButton();
			this._toolBtnLast = new ToolStripButton();
			this._toolBtnNext = new ToolStripButton();
			this._toolBtnPrevious = new ToolStripButton();
			this._toolBtnFirst = new ToolStripButton();
			this._toolBtnOffline = new ToolStripButton();
			this._menuStrip.SuspendLayout();
			this._statusStrip.SuspendLayout();
			this._toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// _menuStrip
			// 
			resources.ApplyResources( this._menuStrip, "_menuStrip" );
			this._menuStrip.Items.AddRange( new ToolStripItem[] {
				this._menuItemSetting,
				this._menuItemSnapshot,
				this._menuItemFile,
				this._menuItemDisplay,
				this._menuItemTool,
				this._menuItemReport,
				this._menuItemGraph,
				this._menuItemWindow,
				this._MenuItemDisplayOperationTimeFunctionHelp} );
			this._menuStrip.Name = "_menuStrip";
			this._menuStrip.RenderMode = ToolStripRenderMode.System;
			// 
			// _menuItemSetting
			// 
			this._menuItemSetting.Name = "_menuItemSetting";
			resources.ApplyResources( this._menuItemSetting, "_menuItemSetting" );
			this._menuItemSetting.Click += new EventHandler( this.ToolStripMenuItemSetting_Click );
			// 
			// _menuItemSnapshot
			// 
			this._menuItemSnapshot.Name = "_menuItemSnapshot";
			resources.ApplyResources( this._menuItemSnapshot, "_menuItemSnapshot" );
			this._menuItemSnapshot.Click += new EventHandler( this.Snapshot_Click );
			// 
			// _menuItemFile
			// 
			this._menuItemFile.DropDownItems.AddRange( new ToolStripItem[] {
				this._menuItemPrint,
				this._menuItemCopy} );
			this._menuItemFile.Name = "_menuItemFile";
			resources.ApplyResources( this._menuItemFile, "_menuItemFile" );
			// 
			// _menuItemPrint
			// 
			this._menuItemPrint.Name = "_menuItemPrint";
			resources.ApplyResources( this._menuItemPrint, "_menuItemPrint" );
			this._menuItemPrint.Click += new EventHandler( this.ToolBtnPrint_Click );
			// 
			// _menuItemCopy
			// 
			this._menuItemCopy.Name = "_menuItemCopy";
			resources.ApplyResources( this._menuItemCopy, "_menuItemCopy" );
			this._menuItemCopy.Click += new EventHandler( this.ToolBtnCopy_Click );
			// 
			// _menuItemDisplay
			// 
			this._menuItemDisplay.DropDownItems.AddRange( new ToolStripItem[] {
				this._menuItemClassic} );
			this._menuItemDisplay.Name = "_menuItemDisplay";
			resources.ApplyResources( this._menuItemDisplay, "_menuItemDisplay" );
			// 
			// _menuItemClassic
			// 
			this._menuItemClassic.Name = "_menuItemClassic";
			resources.ApplyResources( this._menuItemClassic, "_menuItemClassic" );
			this._menuItemClassic.Click += new EventHandler( this.ToolStripMenuItemClassic_Click );
			// 
			// _menuItemTool
			// 
			this._menuItemTool.DropDownItems.AddRange( new ToolStripItem[] {
				this._menuItemFont,
				this._menuSeparatorFont,
				this._MenuItemLevDiagnos1,
				this._MenuItemLevDiagnos2,
				this._MenuItemLevDiagnos3,
				this._menuItemManualCommand,
				this._toolBarSeparetorForManualCmd,
				this._menuItemUnitInfo} );
			this._menuItemTool.Name = "_menuItemTool";
			resources.ApplyResources( this._menuItemTool, "_menuItemTool" );
			// 
			// _menuItemFont
			// 
			this._menuItemFont.DropDownItems.AddRange( new ToolStripItem[] {
				this._menuItemFontLarge,
				this._menuItemFontMiddle,
				this._menuItemFontSmall} );
			this._menuItemFont.Name = "_menuItemFont";
			resources.ApplyResources( this._menuItemFont, "_menuItemFont" );
			// 
			// _menuItemFontLarge
			// 
			this._menuItemFontLarge.Name = "_menuItemFontLarge";
			resources.ApplyResources( this._menuItemFontLarge, "_menuItemFontLarge" );
			this._menuItemFontLarge.Click += new EventHandler( this.Font_Click );
			// 
			// _menuItemFontMiddle
			// 
			this._menuItemFontMiddle.Name = "_menuItemFontMiddle";
			resources.ApplyResources( this._menuItemFontMiddle, "_menuItemFontMiddle" );
			this._menuItemFontMiddle.Click += new EventHandler( this.Font_Click );
			// 
			// _menuItemFontSmall
			// 
			this._menuItemFontSmall.Name = "_menuItemFontSmall";
			resources.ApplyResources( this._menuItemFontSmall, "_menuItemFontSmall" );
			this._menuItemFontSmall.Click += new EventHandler( this.Font_Click );
			// 
			// _menuSeparatorFont
			// 
			this._menuSeparatorFont.Name = "_menuSeparatorFont";
			resources.ApplyResources( this._menuSeparatorFont, "_menuSeparatorFont" );
			// 
			// _MenuItemLevDiagnos1
			// 
			this._MenuItemLevDiagnos1.Name = "_MenuItemLevDiagnos1";
			resources.ApplyResources( this._MenuItemLevDiagnos1, "_MenuItemLevDiagnos1" );
			this._MenuItemLevDiagnos1.Click += new EventHandler( this.ToolStripMenuItemLevDiagSet_Click );
			// 
			// _MenuItemLevDiagnos2
			// 
			this._MenuItemLevDiagnos2.Name = "_MenuItemLevDiagnos2";
			resources.ApplyResources( this._MenuItemLevDiagnos2, "_MenuItemLevDiagnos2" );
			this._MenuItemLevDiagnos2.Click += new EventHandler( this.ToolStripMenuItemLevDiag_Click );
			// 
			// _MenuItemLevDiagnos3
			// 
			this._MenuItemLevDiagnos3.Name = "_MenuItemLevDiagnos3";
			resources.ApplyResources( this._MenuItemLevDiagnos3, "_MenuItemLevDiagnos3" );
			// 
			// _menuItemManualCommand
			// 
			this._menuItemManualCommand.Name = "_menuItemManualCommand";
			resources.ApplyResources( this._menuItemManualCommand, "_menuItemManualCommand" );
			this._menuItemManualCommand.Click += new EventHandler( this.ToolStripMenuItemDromOperaion_Click );
			// 
			// _toolBarSeparetorForManualCmd
			// 
			this._toolBarSeparetorForManualCmd.Name = "_toolBarSeparetorForManualCmd";
			resources.ApplyResources( this._toolBarSeparetorForManualCmd, "_toolBarSeparetorForManualCmd" );
			// 
			// _menuItemUnitInfo
			// 
			this._menuItemUnitInfo.Name = "_menuItemUnitInfo";
			resources.ApplyResources( this._menuItemUnitInfo, "_menuItemUnitInfo" );
			this._menuItemUnitInfo.Click += new EventHandler( this.ToolStripMenuItemUnitInfo_Click );
			// 
			// _menuItemReport
			// 
			this._menuItemReport.DropDownItems.AddRange( new ToolStripItem[] {
				this._menuItemDromOperation,
				this._menuItemDromBcOperation,
				this._menuItemDromBsOperation,
				this._menuItemDromOperationOcLev,
				this._menuItemDromOperationHVRF,
				this._menuItemDromOperationAuBu} );
			this._menuItemReport.Name = "_menuItemReport";
			resources.ApplyResources( this._menuItemReport, "_menuItemReport" );
			// 
			// _menuItemDromOperation
			// 
			this._menuItemDromOperation.Name = "_menuItemDromOperation";
			resources.ApplyResources( this._menuItemDromOperation, "_menuItemDromOperation" );
			this._menuItemDromOperation.Click += new EventHandler( this.ToolStripMenuItemDriveOperation_Click );
			// 
			// _menuItemDromBcOperation
			// 
			this._menuItemDromBcOperation.Name = "_menuItemDromBcOperation";
			resources.ApplyResources( this._menuItemDromBcOperation, "_menuItemDromBcOperation" );
			this._menuItemDromBcOperation.Click += new EventHandler( this.ToolStripMenuItemDriveOperationBc_Click );
			// 
			// _menuItemDromBsOperation
			// 
			this._menuItemDromBsOperation.Name = "_menuItemDromBsOperation";
			resources.ApplyResources( this._menuItemDromBsOperation, "_menuItemDromBsOperation" );
			this._menuItemDromBsOperation.Click += new EventHandler( this.ToolStripMenuItemDriveOperationBs_Click );
			// 
			// _menuItemDromOperationOcLev
			// 
			this._menuItemDromOperationOcLev.Name = "_menuItemDromOperationOcLev";
			resources.ApplyResources( this._menuItemDromOperationOcLev, "_menuItemDromOperationOcLev" );
			this._menuItemDromOperationOcLev.Click += new EventHandler( this.ToolStripMenuItemDriveOperationOcLev_Click );
			// 
			// _menuItemDromOperationHVRF
			// 
			this._menuItemDromOperationHVRF.Name = "_menuItemDromOperationHVRF";
			resources.ApplyResources( this._menuItemDromOperationHVRF, "_menuItemDromOperationHVRF" );
			this._menuItemDromOperationHVRF.Click += new EventHandler( this.ToolStripMenuItemDriveOperationHVRF_Click );
			// 
			// _menuItemDromOperationAuBu
			// 
			this._menuItemDromOperationAuBu.Name = "_menuItemDromOperationAuBu";
			resources.ApplyResources( this._menuItemDromOperationAuBu, "_menuItemDromOperationAuBu" );
			this._menuItemDromOperationAuBu.Click += new EventHandler( this.ToolStripMenuItemDriveOperationAuBu_Click );
			// 
			// _menuItemGraph
			// 
			this._menuItemGraph.Name = "_menuItemGraph";
			resources.ApplyResources( this._menuItemGraph, "_menuItemGraph" );
			this._menuItemGraph.Click += new EventHandler( this.ToolStripMenuItemGraph_Click );
			// 
			// _menuItemWindow
			// 
			this._menuItemWindow.DropDownItems.AddRange( new ToolStripItem[] {
				this._menuItemCascadeWindows} );
			this._menuItemWindow.Name = "_menuItemWindow";
			resources.ApplyResources( this._menuItemWindow, "_menuItemWindow" );
			// 
			// _menuItemCascadeWindows
			// 
			this._menuItemCascadeWindows.Name = "_menuItemCascadeWindows";
			resources.ApplyResources( this._menuItemCascadeWindows, "_menuItemCascadeWindows" );
			this._menuItemCascadeWindows.Click += new EventHandler( this.ToolStripMenuItemCascadeWindows_Click );
			// 
			// _MenuItemDisplayOperationTimeFunctionHelp
			// 
			this._MenuItemDisplayOperationTimeFunctionHelp.Name = "_MenuItemDisplayOperationTimeFunctionHelp";
			resources.ApplyResources( this._MenuItemDisplayOperationTimeFunctionHelp, "_MenuItemDisplayOperationTimeFunctionHelp" );
			this._MenuItemDisplayOperationTimeFunctionHelp.Click += new EventHandler( this.ToolStripMenuItemHelp_Click );
			// 
			// _statusStrip
			// 
			this._statusStrip.Items.AddRange( new ToolStripItem[] {
				this._statusLabelDataKind,
				this._statusLabelMode,
				this._statusLabelTime} );
			resources.ApplyResources( this._statusStrip, "_statusStrip" );
			this._statusStrip.Name = "_statusStrip";
			// 
			// _statusLabelDataKind
			// 
			this._statusLabelDataKind.Name = "_statusLabelDataKind";
			resources.ApplyResources( this._statusLabelDataKind, "_statusLabelDataKind" );
			// 
			// _statusLabelMode
			// 
			this._statusLabelMode.Name = "_statusLabelMode";
			resources.ApplyResources( this._statusLabelMode, "_statusLabelMode" );
			this._statusLabelMode.Spring = true;
			// 
			// _statusLabelTime
			// 
			this._statusLabelTime.Name = "_statusLabelTime";
			resources.ApplyResources( this._statusLabelTime, "_statusLabelTime" );
			// 
			// _toolStrip
			// 
			resources.ApplyResources( this._toolStrip, "_toolStrip" );
			this._toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this._toolStrip.ImageScalingSize = new Size( 24, 24 );
			this._toolStrip.Items.AddRange( new ToolStripItem[] {
				this._toolBtnSetting,
				this._statusBox,
				this._toolBarSeparator1,
				this._toolBtnSnapshot,
				this._toolBarSeparator2,
				this._toolBtnPrint,
				this._toolBarSeparator3,
				this._toolBtnClassic,
				this._toolBarSeparator4,
				this._btnLevDiagnos1,
				this._btnLevDiagnos2,
				this._btnManualCommand,
				this._toolBarSeparetorForLEVDiag,
				this._tsbtnFont,
				this._toolBarSeparator5,
				this._tstbtnOperation,
				this._toolBarSeperatorForDrvOp,
				this._toolBtnGraph,
				this._seperatorForGraphMenuItem,
				this._toolBtnCascadeWindows,
				this._toolBarSeparator6,
				this._toolBtnHelp,
				this._toolBtnLast,
				this._toolBtnNext,
				this._toolBtnPrevious,
				this._toolBtnFirst,
				this._toolBtnOffline} );
			this._toolStrip.Name = "_toolStrip";
			this._toolStrip.RenderMode = ToolStripRenderMode.System;
			// 
			// _toolBtnSetting
			// 
			this._toolBtnSetting.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources( this._toolBtnSetting, "_toolBtnSetting" );
			this._toolBtnSetting.Name = "_toolBtnSetting";
			this._toolBtnSetting.Click += new EventHandler( this.ToolBtnSetting_Click );
			// 
			// _statusBox
			// 
			this._statusBox.Alignment = ToolStripItemAlignment.Right;
			resources.ApplyResources( this._statusBox, "_statusBox" );
			this._statusBox.Name = "_statusBox";
			// 
			// _toolBarSeparator1
			// 
			this._toolBarSeparator1.Name = "_toolBarSeparator1";
			resources.ApplyResources( this._toolBarSeparator1, "_toolBarSeparator1" );
			// 
			// _toolBtnSnapshot
			// 
			this._toolBtnSnapshot.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources( this._toolBtnSnapshot, "_toolBtnSnapshot" );
			this._toolBtnSnapshot.Name = "_toolBtnSnapshot";
			this._toolBtnSnapshot.Click += new EventHandler( this.ToolBtnSnapshot_Click );
			// 
			// _toolBarSeparator2
			// 
			this._toolBarSeparator2.Name = "_toolBarSeparator2";
			resources.ApplyResources( this._toolBarSeparator2, "_toolBarSeparator2" );
			// 
			// _toolBtnPrint
			// 
			this._toolBtnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources( this._toolBtnPrint, "_toolBtnPrint" );
			this._toolBtnPrint.Name = "_toolBtnPrint";
			this._toolBtnPrint.Click += new EventHandler( this.ToolBtnPrintButton_Click );
			// 
			// _toolBarSeparator3
			// 
			this._toolBarSeparator3.Name = "_toolBarSeparator3";
			resources.ApplyResources( this._toolBarSeparator3, "_toolBarSeparator3" );
			// 
			// _toolBtnClassic
			// 
			this._toolBtnClassic.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources( this._toolBtnClassic, "_toolBtnClassic" );
			this._toolBtnClassic.Name = "_toolBtnClassic";
			this._toolBtnClassic.Click += new EventHandler( this.ToolBtnClassic_Click );
			// 
			// _toolBarSeparator4
			// 
			this._toolBarSeparator4.Name = "_toolBarSeparator4";
			resources.ApplyResources( this._toolBarSeparator4, "_toolBarSeparator4" );
			// 
			// _btnLevDiagnos1
			// 
			this._btnLevDiagnos1.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources( this._btnLevDiagnos1, "_btnLevDiagnos1" );
			this._btnLevDiagnos1.Name = "_btnLevDiagnos1";
			this._btnLevDiagnos1.Click += new EventHandler( this.ToolBtnLevDiagSet_Click );
			// 
			// _btnLevDiagnos2
			// 
			this._btnLevDiagnos2.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources( this._btnLevDiagnos2, "_btnLevDiagnos2" );
			this._btnLevDiagnos2.Name = "_btnLevDiagnos2";
			this._btnLevDiagnos2.Click += new EventHandler( this.ToolBtnLevDiag_Click );
			// 
			// _btnManualCommand
			// 
			this._btnManualCommand.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources( this._btnManualCommand, "_btnManualCommand" );
			this._btnManualCommand.Name = "_btnManualCommand";
			this._btnManualCommand.Click += new EventHandler( this.ToolBtnManualCommand_Click );
			// 
			// _toolBarSeparetorForLEVDiag
			// 
			this._toolBarSeparetorForLEVDiag.Name = "_toolBarSeparetorForLEVDiag";
			resources.ApplyResources( this._toolBarSeparetorForLEVDiag, "_toolBarSeparetorForLEVDiag" );
			// 
			// _tsbtnFont
			// 
			this._tsbtnFont.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this._tsbtnFont.DropDownItems.AddRange( new ToolStripItem[] {
				this._menuItemFontLarge2,
				this._menuItemFontMiddle2,
				this._menuItemFontSmall2} );
			resources.ApplyResources( this._tsbtnFont, "_tsbtnFont" );
			this._tsbtnFont.Name = "_tsbtnFont";
			// 
			// _menuItemFontLarge2
			// 
			this._menuItemFontLarge2.Name = "_menuItemFontLarge2";
			resources.ApplyResources( this._menuItemFontLarge2, "_menuItemFontLarge2" );
			this._menuItemFontLarge2.Click += new EventHandler( this.ToolBtnFont_Click );
			// 
			// _menuItemFontMiddle2
			// 
			this._menuItemFontMiddle2.Name = "_menuItemFontMiddle2";
			resources.ApplyResources( this._menuItemFontMiddle2, "_menuItemFontMiddle2" );
			this._menuItemFontMiddle2.Click += new EventHandler( this.ToolBtnFont_Click );
			// 
			// _menuItemFontSmall2
			// 
			this._menuItemFontSmall2.Name = "_menuItemFontSmall2";
			resources.ApplyResources( this._menuItemFontSmall2, "_menuItemFontSmall2" );
			this._menuItemFontSmall2.Click += new EventHandler( this.ToolBtnFont_Click );
			// 
			// _toolBarSeparator5
			// 
			this._toolBarSeparator5.Name = "_toolBarSeparator5";
			resources.ApplyResources( this._toolBarSeparator5, "_toolBarSeparator5" );
			// 
			// _tstbtnOperation
			// 
			this._tstbtnOperation.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this._tstbtnOperation.DropDownItems.AddRange( new ToolStripItem[] {
				this._toolOperationBtnIc,
				this._toolOperationBtnBc,
				this._toolOperationBtnBs,
				this._toolOperationBtnOcLev,
				this._toolOperationBtnHvrf,
				this._toolOperationBtnAuBu} );
			resources.ApplyResources( this._tstbtnOperation, "_tstbtnOperation" );
			this._tstbtnOperation.Name = "_tstbtnOperation";
			// 
			// _toolOperationBtnIc
			// 
			this._toolOperationBtnIc.Name = "_toolOperationBtnIc";
			resources.ApplyResources( this._toolOperationBtnIc, "_toolOperationBtnIc" );
			this._toolOperationBtnIc.Click += new EventHandler( this.ToolBtnDriveOperation_Click );
			// 
			// _toolOperationBtnBc
			// 
			this._toolOperationBtnBc.Name = "_toolOperationBtnBc";
			resources.ApplyResources( this._toolOperationBtnBc, "_toolOperationBtnBc" );
			this._toolOperationBtnBc.Click += new EventHandler( this.ToolBtnDriveOperationBc_Click );
			// 
			// _toolOperationBtnBs
			// 
			this._toolOperationBtnBs.Name = "_toolOperationBtnBs";
			resources.ApplyResources( this._toolOperationBtnBs, "_toolOperationBtnBs" );
			this._toolOperationBtnBs.Click += new EventHandler( this.ToolBtnDriveOperationBs_Click );
			// 
			// _toolOperationBtnOcLev
			// 
			this._toolOperationBtnOcLev.Name = "_toolOperationBtnOcLev";
			resources.ApplyResources( this._toolOperationBtnOcLev, "_toolOperationBtnOcLev" );
			this._toolOperationBtnOcLev.Click += new EventHandler( this.ToolBtnDriveOperationOcLev_Click );
			// 
			// _toolOperationBtnHvrf
			// 
			this._toolOperationBtnHvrf.Name = "_toolOperationBtnHvrf";
			resources.ApplyResources( this._toolOperationBtnHvrf, "_toolOperationBtnHvrf" );
			this._toolOperationBtnHvrf.Click += new EventHandler( this.ToolBtnDriveOperationHVRF_Click );
			// 
			// _toolOperationBtnAuBu
			// 
			this._toolOperationBtnAuBu.Name = "_toolOperationBtnAuBu";
			resources.ApplyResources( this._toolOperationBtnAuBu, "_toolOperationBtnAuBu" );
			this._toolOperationBtnAuBu.Click += new EventHandler( this.ToolBtnDriveOperationAuBu_Click );
			// 
			// _toolBarSeperatorForDrvOp
			// 
			this._toolBarSeperatorForDrvOp.Name = "_toolBarSeperatorForDrvOp";
			resources.ApplyResources( this._toolBarSeperatorForDrvOp, "_toolBarSeperatorForDrvOp" );
			// 
			// _toolBtnGraph
			// 
			this._toolBtnGraph.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources( this._toolBtnGraph, "_toolBtnGraph" );
			this._toolBtnGraph.Name = "_toolBtnGraph";
			this._toolBtnGraph.Click += new EventHandler( this.ToolBtnGraph_Click );
			// 
			// _seperatorForGraphMenuItem
			// 
			this._seperatorForGraphMenuItem.Name = "_seperatorForGraphMenuItem";
			resources.ApplyResources( this._seperatorForGraphMenuItem, "_seperatorForGraphMenuItem" );
			// 
			// _toolBtnCascadeWindows
			// 
			this._toolBtnCascadeWindows.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources( this._toolBtnCascadeWindows, "_toolBtnCascadeWindows" );
			this._toolBtnCascadeWindows.Name = "_toolBtnCascadeWindows";
			this._toolBtnCascadeWindows.Click += new EventHandler( this.ToolBtnCascadeWindows_Click );
			// 
			// _toolBarSeparator6
			// 
			this._toolBarSeparator6.Name = "_toolBarSeparator6";
			resources.ApplyResources( this._toolBarSeparator6, "_toolBarSeparator6" );
			// 
			// _toolBtnHelp
			// 
			this._toolBtnHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this._toolBtnHelp.Image = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MainMenu_help;
			resources.ApplyResources( this._toolBtnHelp, "_toolBtnHelp" );
			this._toolBtnHelp.Name = "_toolBtnHelp";
			this._toolBtnHelp.Click += new EventHandler( this.ToolBtnHelp_Click );
			// 
			// _toolBtnLast
			// 
			this._toolBtnLast.Alignment = ToolStripItemAlignment.Right;
			this._toolBtnLast.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources( this._toolBtnLast, "_toolBtnLast" );
			this._toolBtnLast.Name = "_toolBtnLast";
			this._toolBtnLast.Click += new EventHandler( this.ToolBtnOpenNext_Click );
			// 
			// _toolBtnNext
			// 
			this._toolBtnNext.Alignment = ToolStripItemAlignment.Right;
			this._toolBtnNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources( this._toolBtnNext, "_toolBtnNext" );
			this._toolBtnNext.Name = "_toolBtnNext";
			this._toolBtnNext.Click += new EventHandler( this.ToolBtnNext_Click );
			// 
			// _toolBtnPrevious
			// 
			this._toolBtnPrevious.Alignment = ToolStripItemAlignment.Right;
			this._toolBtnPrevious.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources( this._toolBtnPrevious, "_toolBtnPrevious" );
			this._toolBtnPrevious.Name = "_toolBtnPrevious";
			this._toolBtnPrevious.Click += new EventHandler( this.ToolBtnPrevious_Click );
			// 
			// _toolBtnFirst
			// 
			this._toolBtnFirst.Alignment = ToolStripItemAlignment.Right;
			this._toolBtnFirst.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources( this._toolBtnFirst, "_toolBtnFirst" );
			this._toolBtnFirst.Name = "_toolBtnFirst";
			this._toolBtnFirst.Click += new EventHandler( this.ToolBtnClosePrevious_Click );
			// 
			// _toolBtnOffline
			// 
			this._toolBtnOffline.Alignment = ToolStripItemAlignment.Right;
			resources.ApplyResources( this._toolBtnOffline, "_toolBtnOffline" );
			this._toolBtnOffline.Checked = true;
			this._toolBtnOffline.CheckOnClick = true;
			this._toolBtnOffline.CheckState = CheckState.Checked;
			this._toolBtnOffline.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this._toolBtnOffline.Name = "_toolBtnOffline";
			this._toolBtnOffline.Click += new EventHandler( this.ToolBtnOffline_Click );
			// 
			// MonitorTrendForm
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources( this, "$this" );
			this.Controls.Add( this._toolStrip );
			this.Controls.Add( this._statusStrip );
			this.Controls.Add( this._menuStrip );
			this.IsMdiContainer = true;
			this.Name = "MonitorTrendForm";
			this.ShowIcon = false;
			this.Load += new EventHandler( this.MonitorTrendForm_Load );
			this.Resize += new EventHandler( this.TrendForm_Visible );
			this._menuStrip.ResumeLayout( false );
			this._menuStrip.PerformLayout();
			this._statusStrip.ResumeLayout( false );
			this._statusStrip.PerformLayout();
			this._toolStrip.ResumeLayout( false );
			this._toolStrip.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		internal MonitorTrendForm( Forms.OperationMonitor.IMonitorMain ims, IWin32Window owner )
		{
			//初期化
			this.InitializeComponent();

			//グローバル変数をセットする
			this._ims = ims;
			// The owner is the window passed to ShowDialog. TrendForm_Visible also hides or shows
			// it with this form's minimize state, which requires it to be a Form.
			this._owner = owner;

			_displayCycle = 1;

            // The font size is read once here. Later changes come only through Font_Click, which
            // also writes them back.
            SettingManager objSettingManager = new SettingManager();
            _iSettingFontSize = objSettingManager.getFontSize();

			// Classic view is disabled up front when the monitor library cannot use it.
			// GasFormClosed later re-enables it by this same test.
			if ( !_ims.MonitorLib.CanUseMonitorClassicForm() )
			{
				// change classic display
				this._menuItemClassic.Enabled = false;	
				this._toolBtnClassic.Enabled = false;	
			}
		}

		/// <summary>
		/// 監視状態を最新に更新する
		/// </summary>
		/// <param name="online">オンライン計測中かどうか</param>
		public void UpdateMonitorStatus( bool online, bool forcedUpdate = false )
		{
			// Raised before any state changes, with the online argument passed as IsCycleComplete.
			// MonMain in the arguments is null when the IMonitorMain object is not a MonitorMain,
			// because of the as cast.
			this.MonitorPreUpdate?.Invoke( this, new MonitorPreUpdateEventArgs( this._ims as Forms.OperationMonitor.MonitorMain, online ) );
			// Stops Font_Click from resizing the children until the end of this method.
			this._loadStop = true;
			bool isFirst = false;
			// The cycle range is refreshed on every call, even when the children are not. This
			// keeps the navigation limits and the cycle count in the status box current with live
			// data while the user browses stored cycles.
			this._minCycle = this._ims.CycleNumberMin;
			// The block below runs for every offline refresh, and for an online refresh only while
			// the user has not switched to stored data. For example, online=true with
			// _isOffLineMode=true leaves the children on the stored cycle but still updates the
			// status bar.
			this._maxCycle = this._ims.CycleNumberMax;

			//オンラインで表示しているので表示データを更新する
			if ( !online || !_isOffLineMode )
			{
				// An online refresh shows the live cycle. An offline refresh shows the cycle that
				// IMonitorMain was last told to load.
				if ( online )
				{
					this._displayCycle = this._ims.CycleNumber;
				}
				else
				{
					this._displayCycle = this._ims.CycleNumberOffline;
				}

				//モニタ結果データを取得する
				this._mdmList = this._ims.GetDispModel( Forms.OperationMonitor.MonitorMain.DispMode.TrendForm, online ).ToArray();

				// A null child array marks the first display, when the windows are created.
				if( this._childs == null )
				{
					//始めて表示される場合
					isFirst = true;
					this._childs = new UnitChildForm[this._mdmList.Length];
					for ( int i = 0; i < this._mdmList.Length; ++i )
					{
						// Each child gets the unit attribute info found by the address of its
						// model's first Info entry, or null when Info is empty, plus the stored
						// font size.
						this._childs[i] = new UnitChildForm( this._mdmList[i], this._mdmList[i].Info.Count > 0 ? MainProcess.mtNetLibrary.UnitAttributeInfo[this._mdmList[i].Info[0].Adr] : null, (EChildFormFontSize)this._iSettingFontSize, 1f );
						// MdiParent is set before Show so the child opens inside this container.
						this._childs[i].MdiParent = this;
                        this._childs[i].SetFont( (EChildFormFontSize)this._iSettingFontSize );
                        this._childs[i].Show();
					}

					// A form first filled from stored data starts in offline mode with the toggle
					// hidden, so it has no live display to switch back to. SetOnlineMode reverses
					// this.
					if ( !online )
					{
						//オフラインの場合は最初にオフラインボタンを押されたことにしておく
						this._isOffLineMode = true;
						this._toolBtnOffline.Visible = false;
					}
				}

				//子ウインドウのデータを更新する
				for ( int i = 0; i < this._mdmList.Length; ++i )
				{
                    // Later model lists are indexed into the array sized on the first call, so
                    // they must hold no more entries than that first list. The stored font is
                    // reapplied before the new data so the grid is sized with it.
                    this._childs[i].SetFont( (EChildFormFontSize)this._iSettingFontSize );
					this._childs[i].UpdateScreen( this._mdmList[i] );
					// Each child resizes its own grid after its data changes. The container layout
					// is redone only on the first call.
					this._childs[i].AdjustGridSize();
				}
			}

			// Stacks the new children once. Later refreshes keep any positions the user has set.
			if ( isFirst )
			{
				//初めて表示する際には表示位置を調整する
				this.AdjustGridSize();	
			}
			
			//ステータスバーに表示する
            this.CurrentDataTime = this._ims.GetMonitorTime( online );
            // CurrentDataTime is already set when subscribers are told it changed.
            this.OnCurrentDataTimeChanged?.Invoke( this, EventArgs.Empty );
            this._statusLabelTime.Text = this.CurrentDataTime.ToString( Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorTrendForm_001 );
            // The cycle position is counted from the minimum. With min 3, max 10 and display 5,
            // the box shows 3, the resource separator, then 8.
            this._statusBox.Text = ( this._displayCycle - this._minCycle + 1 ) + Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorTrendForm_000 + ( this._maxCycle - this._minCycle + 1 );
            // Red marks browsing stored data while the toggle is shown, that is, during a live
            // session. Otherwise the text is black, including forms that opened on stored data.
            this._statusBox.ForeColor = !this._toolBtnOffline.Visible || !this._isOffLineMode ? System.Drawing.Color.Black : System.Drawing.Color.Red;

            if (this._gas != null)
            {
                // Graph data is reloaded only on live refreshes that bring a new maximum cycle.
                // The baseline is first set when the graph helper is created.
                if (online == true && _maxCycleForGraphAndSpreadSheet != this._maxCycle)          
                {
                    this._gas.UpdateData();
                    this._maxCycleForGraphAndSpreadSheet = _maxCycle;
                }
            }

			//経過時間を更新した契機を報告しておく
			_ims.MonitorResultDisplayed();	
			
			// Cleared before the events and the dialog, so their handlers can change fonts
			// normally.
			this._loadStop = false;

			if ( online )
			{
				// Raised only for online refreshes. It carries the displayed cycle, which is the
				// stored one when the user is browsing stored data.
				this.OnlineMonitorCycleCompleted?.Invoke( this, new OnlineMonitorCycleCompletedEventArgs( this._ims as Forms.OperationMonitor.MonitorMain, this._displayCycle, this.CurrentDataTime ) );
			}

			//表示されていなかったら表示する
			if ( !Visible && !this.ShowManually )
			{
				// ShowDialog blocks until the form closes, so the first call that reaches here
				// returns only then. ShowManually lets the caller show the form another way.
				this.ShowDialog( this._owner );
			}
		}

		/// <summary>
		/// Set monitor progress infomation.
		/// </summary>
		/// <param name="progress">monitor progress info</param>
		public void SetMonitorProgress( MonitorProgess progress )
		{
			// Only the Offline case writes the data-kind label. The other cases change the mode
			// label, and Waiting clears it. Any value not listed leaves both labels unchanged.
			switch ( progress )
			{
				case MonitorProgess.Monitoring:
					this._statusLabelMode.Text = string.Format( Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorMain_008, this._ims.MonitorCycle );
					break;
				case MonitorProgess.Analyzing:
                    this._statusLabelMode.Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorMain_009;
					break;
				case MonitorProgess.Offline:
					this._statusLabelDataKind.Text = string.Format( Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorMain_015, this._ims.MonitorName );
                    this._statusLabelMode.Text = string.Format( Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorMain_010, this._ims.MonitorCycle );
					break;
				case MonitorProgess.Waiting:
					this._statusLabelMode.Text = "";
					break;
			}
		}

		/// <summary>
		/// true: UpdateMonitorStatus does not open the form; the caller shows it.
		/// </summary>
		internal bool ShowManually { get; set; }

		/// <summary>
		/// Shows the newest stored cycle.
		/// </summary>
		internal void ShowLastData()
		{
			// IMonitorMain must know the cycle and load its data before the offline refresh reads
			// it through CycleNumberOffline.
			this._displayCycle = this._maxCycle;
			this._ims.CycleNumberOffline = this._maxCycle;
			this._ims.SetOfflineData( this._displayCycle );
			UpdateMonitorStatus( false );
		}

		/// <summary>
		/// Puts a form first shown on stored data into online mode, with the online/offline toggle back.
		/// </summary>
		internal void SetOnlineMode()
		{
			// The next online refresh updates the children again, because the online branch of
			// UpdateMonitorStatus now runs.
			this._isOffLineMode = false;
			this._toolBtnOffline.Visible = true;
		}

		/// <summary>
		/// メニューとツールバーを既定の表示に戻し、機能・接続による制約をかけ直す（オンライン/オフライン切替は別に決まる）
		/// </summary>
		internal void ResetControlVisible()
		{
			// Everything is shown first, then SetDisplayOperationTimeFunction hides what the
			// functions or connection mode do not allow. Reversing the order would leave
			// restricted items visible. The offline toggle keeps its own state throughout.
			this._menuStrip.Visible = this._toolStrip.Visible = true;
			foreach ( ToolStripItem item in this._menuStrip.Items )
				item.Visible = true;
			foreach ( ToolStripItem item in this._toolStrip.Items )
				if ( item != this._toolBtnOffline )
					item.Visible = true;
			SetDisplayOperationTimeFunction();
		}

		/// <summary>
		/// メニュー（withToolStrip ならツールバーも）の表示を切り替える
		/// </summary>
		internal void SetMenuVisibility( bool visible, bool withToolStrip )
		{
			// Hiding the menu alone leaves the toolbar as it was.
			this._menuStrip.Visible = visible;
			if ( withToolStrip )
				this._toolStrip.Visible = visible;
		}

		/// <summary>
		/// ツールバーに周期送りの操作だけを出す
		/// </summary>
		internal void ShowToolStripCycleControls()
		{
			// Only these five items stay visible. The offline toggle is left as it was, and every
			// other toolbar item is hidden.
			ToolStripItem[] cycleControls = { this._statusBox, this._toolBtnFirst, this._toolBtnPrevious, this._toolBtnNext, this._toolBtnLast };
			foreach ( ToolStripItem item in this._toolStrip.Items )
				if ( item != this._toolBtnOffline )
					item.Visible = Array.IndexOf( cycleControls, item ) >= 0;
			this._toolStrip.Visible = true;
		}

		/// <summary>
		/// ツールバーに監視終了のボタンを出す
		/// </summary>
		internal void ShowToolStripExitControl()
		{
			// This is the button whose handler hides the floating windows and calls
			// IMonitorMain.Exit.
			this._toolBtnSetting.Visible = true;
		}

		/// <summary>表示中データの時刻</summary>
		internal DateTime CurrentDataTime { get; private set; }

		/// <summary>表示中データの時刻が更新されたときに発生する</summary>
		internal event EventHandler OnCurrentDataTimeChanged;

		/// <summary>表示更新の前に発生する</summary>
		internal event EventHandler<MonitorPreUpdateEventArgs> MonitorPreUpdate;

		/// <summary>オンラインの監視サイクルの表示が済んだときに発生する</summary>
		internal event EventHandler<OnlineMonitorCycleCompletedEventArgs> OnlineMonitorCycleCompleted;

		internal IWin32Window OwnerForm => this._owner;

		internal Forms.OperationMonitor.IMonitorMain MonMain => this._ims;

		/// <summary>
		/// These four methods let other code drive cycle navigation exactly as the toolbar buttons
		/// do, including their range checks and the switch to offline mode.
		/// </summary>
		internal void FirstButtonClick() => this.ToolBtnClosePrevious_Click( this, EventArgs.Empty );

		internal void PreviousButtonClick() => this.ToolBtnPrevious_Click( this, EventArgs.Empty );

		internal void NextButtonClick() => this.ToolBtnNext_Click( this, EventArgs.Empty );

		internal void LastButtonClick() => this.ToolBtnOpenNext_Click( this, EventArgs.Empty );

		/// <summary>
		/// 演算項目の演算式（[項目名]・数値・演算記号、または項目名だけ）をテーブル属性の項目で読み、演算データにする
		/// </summary>
		internal class CalcExpressionParser
		{
			private readonly IEnumerable<MonitorItemInfo> _itemInfoList;

			internal CalcExpressionParser( IEnumerable<MonitorItemInfo> itemInfoList )
			{
				this._itemInfoList = itemInfoList;
			}

			/// <returns>読めたか（convExpression は項目を記号にした式、読めない式では空）</returns>
			internal bool TryParse( string tableAttr, string expression, out string convExpression, out CalcValueBase value )
			{
				// Builds the mark table from every item of every info entry whose conversion table
				// attribute equals tableAttr. Entries of other tables are ignored.
				Dictionary<string, CompItemData> marks = CalcSettingCtrl.GetCondItemList( this._itemInfoList.Where( info => info.ConvTableAttribute == tableAttr )
					.SelectMany( info => info.Items.Values.Select( item => new CompItemData( info.ConvTableNo, item.ItemNo, item.ItemName, item.PosY, item.PosX ) ) ) );
				// A bare item name, such as Temp, becomes [Temp] so it is converted as an item
				// reference rather than read as a number.
				string text = marks.Values.Any( item => item.ItemName == expression ) ? "[" + expression + "]" : expression;
				// The converted text is assigned before parsing, so it keeps its value even when
				// parsing fails.
				convExpression = CalcSettingCtrl.GetConvExpression( text, marks );
				try
				{
					// Each mark found in the table becomes a Value pointing at that table and
					// item. Any other mark is read as a decimal constant with decimal.Parse under
					// the current culture, so a mark that is neither throws.
					value = ExpressionParser<CalcValueBase, plus, minus, multiply, divide>.Parse(
						mark => marks.ContainsKey( mark ) ? new Value( tableAttr, marks[mark].TableNo, marks[mark].ItemNo ) : new Value( "", 0, 0, decimal.Parse( mark ) ), convExpression );
					return true;
				}
				catch ( Exception )
				{
					// Any exception from parsing gives false with a null value instead of
					// propagating.
					value = null;
					return false;
				}
			}
		}

		internal class MonitorPreUpdateEventArgs : EventArgs
		{
			/// <summary>
			/// IsCycleComplete carries the online argument that UpdateMonitorStatus received.
			/// </summary>
			internal MonitorPreUpdateEventArgs( Forms.OperationMonitor.MonitorMain monMain, bool isCycleComplete )
			{
				this.MonMain = monMain;
				this.IsCycleComplete = isCycleComplete;
			}

			internal Forms.OperationMonitor.MonitorMain MonMain { get; }

			/// <summary>true: 監視サイクルが完了してオンラインの表示を更新する</summary>
			internal bool IsCycleComplete { get; }
		}

		internal class OnlineMonitorCycleCompletedEventArgs : EventArgs
		{
			/// <summary>
			/// Cycle is the displayed cycle number and CurrentDateTime is the time of the shown
			/// data, both taken at the end of an online refresh.
			/// </summary>
			internal OnlineMonitorCycleCompletedEventArgs( Forms.OperationMonitor.MonitorMain monMain, int cycle, DateTime currentDateTime )
			{
				this.MonMain = monMain;
				this.Cycle = cycle;
				this.CurrentDateTime = currentDateTime;
			}

			internal Forms.OperationMonitor.MonitorMain MonMain { get; }

			internal int Cycle { get; }

			internal DateTime CurrentDateTime { get; }
		}

		/// <summary>
		/// Operation is waiting until analysis properties completed.
		/// </summary>
		public void SetOperationWaiting()
		{
			// Disabling the form blocks input to it and to its MDI children until
			// ReleaseOperationWaiting. The calls do not nest: one release undoes any number of
			// waits.
			this.Enabled = false;
		}

		/// <summary>
		/// Not Operation is waiting. 
		/// </summary>
		public void ReleaseOperationWaiting()
		{
			this.Enabled = true;
		}

		/// <summary>
		/// Adjust grid size and position.
		/// </summary>
		private void AdjustGridSize()
		{
			// Works in three passes: find the widest child, give every child that width, then
			// stack them top to bottom from y 0 in MdiChildren order. For widths 300, 420 and 380
			// and heights 100, 150 and 120, all become 420 wide at y 0, 100 and 250. With no
			// children nothing changes.
			int width = 0;
			int height = 0;

			//一番幅の大きい子供の大きさに合わせる
			foreach ( Form form in MdiChildren )
			{
				if ( width < form.Width )
				{
					width = form.Width;
				}
			}
			foreach ( Form form in MdiChildren )
			{
				form.Width = width;
			}

			foreach ( Form form in MdiChildren )
			{
				form.Location = new Point( 0, height );
				height += form.Size.Height;
				form.Refresh();
			}
		}

		/// <summary>
		/// Change to offline mode from online mode.
		/// </summary>
		private void ChangeOfflineModeToOnlineMode()
		{
			// Puts the form into offline mode, unchecks the toggle and shows the cycle that
			// callers have already placed in _displayCycle.
			this._isOffLineMode = true;
			this._toolBtnOffline.Checked = false;
			// IMonitorMain is given the cycle and loads its data before the refresh reads it.
			// Swapping these steps would show the previously loaded cycle.
			this._ims.CycleNumberOffline = this._displayCycle;
			this._ims.SetOfflineData( this._displayCycle );
			UpdateMonitorStatus( false );
		}

		/// <summary>
		/// Sets to the time of operation time display functions if no data is found online.
		/// </summary>
		private void SetDisplayOperationTimeFunction()
		{
			// Capabilities come from the function behavior object. In online mode each item needs
			// both its function capability and the matching IMonitorMain flag.
			IFunctionDriveMonitor monitor = MainProcess.FunctionBehavior.IFunctionDriveMonitor;
			if ( MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode )
			{
				_menuItemGraph.Visible = monitor.CanDispGraph();
                _seperatorForGraphMenuItem.Visible = monitor.CanDispGraph();
				_menuItemDromOperation.Visible = monitor.CanDriveOperateIC() && this._ims.CanUseIcOperation;
				_menuItemDromBcOperation.Visible = monitor.CanDriveOperateBC() && this._ims.CanUseBcOperation;
				// BS operation is gated by the BC capability, and the AU/BU item by the IC
				// capability, each combined with its own IMonitorMain flag.
				_menuItemDromBsOperation.Visible = monitor.CanDriveOperateBC() && this._ims.CanUseBsOperation;
                _menuItemDromOperationHVRF.Visible = monitor.CanDriveOperateHVRF() && this._ims.CanUseHvrfOperation;
				_menuItemDromOperationAuBu.Visible = monitor.CanDriveOperateIC() && this._ims.CanUseAuBuOperation;
				_menuItemDromOperationOcLev.Visible = monitor.CanOperateOcLev() && this._ims.CanUseOcLevOperation;
				_MenuItemLevDiagnos1.Visible = monitor.CanLevDiagnose();
                _MenuItemLevDiagnos2.Visible = monitor.CanLevDiagnose();
                _MenuItemLevDiagnos3.Visible = monitor.CanLevDiagnose();
                _menuItemManualCommand.Visible = monitor.CanSendManualCommand();
                _toolBarSeparetorForManualCmd.Visible = monitor.CanSendManualCommand();
				_toolBtnGraph.Visible = monitor.CanDispGraph();
				_toolOperationBtnIc.Visible = monitor.CanDriveOperateIC() && this._ims.CanUseIcOperation;
                _toolOperationBtnBc.Visible = monitor.CanDriveOperateBC() && this._ims.CanUseBcOperation;
                _toolOperationBtnBs.Visible = monitor.CanDriveOperateBC() && this._ims.CanUseBsOperation;
                _toolOperationBtnHvrf.Visible = monitor.CanDriveOperateHVRF() && this._ims.CanUseHvrfOperation;
                _toolOperationBtnAuBu.Visible = monitor.CanDriveOperateIC() && this._ims.CanUseAuBuOperation;
				// The drive-operation split button stays visible but is disabled when no device
				// flag is set, whatever the capabilities are.
				_tstbtnOperation.Enabled = IsAnyDeviceEnable();
				_toolOperationBtnOcLev.Visible = monitor.CanOperateOcLev() && this._ims.CanUseOcLevOperation;
				_btnLevDiagnos1.Visible = monitor.CanLevDiagnose();
                _btnLevDiagnos2.Visible = monitor.CanLevDiagnose();
                _btnManualCommand.Visible = monitor.CanSendManualCommand();

                // The LEV separator is only hidden here and never shown. ResetControlVisible or
                // the designer state makes it visible.
                if (!_btnLevDiagnos1.Visible && !_btnLevDiagnos2.Visible && !_btnManualCommand.Visible) { _toolBarSeparetorForLEVDiag.Visible = false; }
			
			}
			else			
			{
				// Any mode other than online hides the graph, report, LEV diagnosis, manual
				// command and drive-operation controls outright, without checking capabilities.
				// The whole report menu is hidden, and the toolbar operation button is hidden
				// together with its separator.
				_menuItemGraph.Visible = false;
                _seperatorForGraphMenuItem.Visible = false;
				_menuItemReport.Visible = false;
				_menuItemManualCommand.Visible = false;
				_MenuItemLevDiagnos1.Visible = false;				
                _MenuItemLevDiagnos2.Visible = false;
                _MenuItemLevDiagnos3.Visible = false;
                _toolBarSeparetorForManualCmd.Visible = false;
                _toolBtnGraph.Visible = false;
				_toolOperationBtnHvrf.Visible = false; 	
                _toolBarSeperatorForDrvOp.Visible = false;
				_btnLevDiagnos1.Visible = false;				
                _btnLevDiagnos2.Visible = false;
                _btnManualCommand.Visible = false;
                _toolBarSeparetorForLEVDiag.Visible = false;
				_tstbtnOperation.Visible = false;

			}
			// Classic view is only disabled here, never re-enabled.
			if (!_ims.CanDispClassicForm)
			{
				this._menuItemClassic.Enabled = false;
				this._toolBtnClassic.Enabled = false;
			}

			// The help menu item and help button follow the help capability in every mode.
			this._MenuItemDisplayOperationTimeFunctionHelp.Visible = MainProcess.FunctionBehavior.IFunctionHelp.CanOpenHelpFile();
			this._toolBtnHelp.Visible = MainProcess.FunctionBehavior.IFunctionHelp.CanOpenHelpFile();
		}



		/// <summary>
		/// オフラインで表示された場合のLDが有効なものかどうか
		/// </summary>
		/// <returns></returns>
		private bool IsAnyDeviceEnable()
		{
			// True when at least one of the six IMonitorMain operation flags is set.
			bool isEnable = this._ims.CanUseIcOperation || this._ims.CanUseBcOperation || this._ims.CanUseBsOperation
                            || this._ims.CanUseHvrfOperation
                            || this._ims.CanUseAuBuOperation
							|| this._ims.CanUseOcLevOperation;
				
			return isEnable;
		}

		/// <summary>
		/// Disposeメソッド
		/// </summary>
		public void Dispose()
		{
			// The info and graph helpers are disposed and cleared first, then the form itself
			// through Dispose(true).
			if ( _iw != null )
			{
				_iw.Dispose();
				_iw = null;
			}

            if (_gas != null)
            {
                _gas.Dispose();
                _gas = null;
            }

			Dispose(true);
		}

		/// <summary>
		/// メニューアイテムに対応するフォントサイズを取得する
		/// </summary>
		/// <param name="tempMenuItem">対象メニューアイテム</param>
		/// <returns>対象フォントサイズ</returns>
        private int GetViewFontSizeFromMenuItem(ToolStripMenuItem tempMenuItem)
        {
            // Maps both the Tool menu item and the toolbar drop-down item for a size to one
            // number: large 15, middle 12, small 9. Any other item gives 0.
            int viewFontSize = 0;

            if (tempMenuItem == this._menuItemFontLarge || tempMenuItem == this._menuItemFontLarge2)
            {
                viewFontSize = 15;
            }
            else if (tempMenuItem == this._menuItemFontMiddle || tempMenuItem == this._menuItemFontMiddle2)
            {
                viewFontSize = 12;
            }
            else if (tempMenuItem == this._menuItemFontSmall || tempMenuItem == this._menuItemFontSmall2)
            {
                viewFontSize = 9;
            }

            return viewFontSize;
        }

		/// <summary>
		/// フォントメニューのチェック状態をを切り替える
		/// </summary>
		/// <param name="intViewFontSize">対象フォントサイズ</param>
        private void SetCheckMenu(int intViewFontSize)
        {
            //まず全部をチェックを外しておく
            this._menuItemFontLarge.Checked = false;
            this._menuItemFontMiddle.Checked = false;
            this._menuItemFontSmall.Checked = false;

			// The toolbar drop-down texts are reset from resources on each call so the appended
			// mark never doubles. A size other than 15, 12 or 9 leaves nothing marked in either
			// menu.
			_menuItemFontLarge2.Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorTrendForm_Font_Large;
			_menuItemFontMiddle2.Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorTrendForm_Font_Middle;
			_menuItemFontSmall2.Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorTrendForm_Font_Small;

            //選択されたところをチェック状態にする
            if (intViewFontSize == 15)
            {
                this._menuItemFontLarge.Checked = true;
				// Toolbar items show the chosen size by a text mark, menu items by Checked.
				this._menuItemFontLarge2.Text = this._menuItemFontLarge2.Text + Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorTrendForm_Font_Check_Mark;
            }
            else if (intViewFontSize == 12)
            {
                this._menuItemFontMiddle.Checked = true;
				this._menuItemFontMiddle2.Text = this._menuItemFontMiddle2.Text + Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorTrendForm_Font_Check_Mark;
            }
            else if (intViewFontSize == 9)
            {
                this._menuItemFontSmall.Checked = true;
				this._menuItemFontSmall2.Text = this._menuItemFontSmall2.Text + Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorTrendForm_Font_Check_Mark;
            }
        }

        /// <summary>
        /// ウィンドウのCreateParamsプロパティをオーバーライド
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The bitwise OR keeps every class style bit the base already set.
                cp.ClassStyle = cp.ClassStyle | 0x200; //CS_NOCLOSEをOn
                return cp;
            }
        }

        /// <summary>
        /// フォームロード時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void MonitorTrendForm_Load(object sender, EventArgs e)
        {
            // Visibility is set on load, after construction, so the capability checks see the
            // current connection mode. The stored font size is then marked in both font menus.
            this.SetDisplayOperationTimeFunction();
            MainProcess.FitToScreen(this);

            this.SetCheckMenu(this._iSettingFontSize);
        }

        /// <summary>
        /// 計測開始ボタンクリック時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolStripMenuItemSetting_Click(object sender, EventArgs e)
        {
            //Monitor Settingsが表示されていたら閉じる
            bool unitInfoVisibled = false;
            bool settingVisibled = false;
            bool graphVisibled = false;
            bool spreadsheetVisibled = false;
            bool bFloatFormCloseFlag = false;
            // Open floating windows are hidden before IMonitorMain.Exit, and each is recorded so
            // it can be shown again when Exit returns false.
            if (this._iw != null && this._iw.Visible == true)
            {
                this._iw.Hide();
                unitInfoVisibled = true;
            }

            if (this._gas != null)
            {
                if (this._gas.SettingVisible == true)
                {
                    this._gas.HideSettingForm();
                    settingVisibled = true;
                }

                if (this._gas.GraphVisible == true)
                {
                    this._gas.HideGraphForm();
                    graphVisibled = true;
                }

                if (this._gas.SpreadSheetVisible == true)
                {
                    this._gas.HideSpreadSheetForm();
                    spreadsheetVisibled = true;
                }
            }
            // When Exit returns true nothing is restored.
            if (!_ims.Exit())
            {
                if (this._iw != null)
                {
                    if (unitInfoVisibled)
                    {
                        this._iw.Visible = true;
                    }
                }

                if (this._gas != null)
                {
                    if (settingVisibled)
                    {

                        this._gas.ShowSettingForm();
                        bFloatFormCloseFlag = true;
                    }
                }
                if (this._gas != null)
                {
                    if (graphVisibled)
                    {

                        this._gas.ShowGraphForm();
                        bFloatFormCloseFlag = true;
                    }
                }
                if (this._gas != null)
                {
                    if (spreadsheetVisibled)
                    {
                        this._gas.ShowSpreadSheetForm();
                        bFloatFormCloseFlag = true;
                    }
                }
                // Reopening any graph-helper window keeps classic view disabled, as opening the
                // graph does.
                if (bFloatFormCloseFlag)
                {
                    this._menuItemClassic.Enabled = false;
                    this._toolBtnClassic.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Snapshotボタンクリック時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void Snapshot_Click(object sender, EventArgs e)
        {
            // Offline mode is set and the toggle unchecked before the dialog opens. Both stay set
            // even when the dialog is cancelled or no cycle matches.
            this._isOffLineMode = true;
            this._toolBtnOffline.Checked = false;

            DateTime time, offlineTime;
            bool isOnline = MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode;
            // The dialog opens at the time of the current data, live or stored depending on the
            // connection mode.
            time = this._ims.GetMonitorTime(isOnline);
            SearchMonitorDataByDateTimeForm frm = new SearchMonitorDataByDateTimeForm();
            DialogResult ret = frm.ShowDialog(this,time,out offlineTime);

            if (ret == DialogResult.OK)
            {
                int cycleNo = this._ims.GetCycleNoFromTime(offlineTime);
                // Only a positive cycle number is used. Zero or below leaves the display where it
                // was.
                if (cycleNo >0 )
                {
                    _displayCycle = cycleNo;
                    this._ims.CycleNumberOffline = this._displayCycle;
                    this._ims.SetOfflineData(this._displayCycle);
                    UpdateMonitorStatus(false);
                }
            }
        }

        /// <summary>
        /// 印刷ボタンクリック時に実行イベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnPrint_Click(object sender, EventArgs e)
        {
            //印刷してよいか質問する
            DialogResult res = MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Print_Confirm,
                                                    Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                                                    MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
            if (res == DialogResult.Yes)
            {
                //シートを印刷する
                ScreenPrinter sp = new ScreenPrinter();
                // Only Yes prints. ScreenPrinter is given this form's protected paint methods as
                // delegates so it can render the MDI children.
                sp.InvokePaint += new ScreenPrinter.InvokePaintDelegate(this.InvokePaint);
            	sp.InvokePaintBackground += new ScreenPrinter.InvokePaintBackgroundDelegate(this.InvokePaintBackground);
                sp.Print(MdiChildren);
            }
        }

        /// <summary>
        /// 画面をコピークリック時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnCopy_Click(object sender, EventArgs e)
        {
		bool bResultOk;
        ScreenPrinter sp = new ScreenPrinter();
        sp.InvokePaint += new ScreenPrinter.InvokePaintDelegate(this.InvokePaint);
        sp.InvokePaintBackground += new ScreenPrinter.InvokePaintBackgroundDelegate(this.InvokePaintBackground);
        // The boolean result only chooses the message. A failed copy changes nothing else.
        bResultOk = sp.CopyToCripboard(MdiChildren);

        if (bResultOk)
        {
            //クリップボードにビットマップを格納したメッセージを表示する
            MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Print_Clipboard_OK,
                                   Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                                   MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
        }
        else
        {
            //クリップボードにビットマップを格納できなかったメッセージを表示する
            MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Print_Clipboard_NG,
                                   Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                                   MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Classicボタンクリック時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolStripMenuItemClassic_Click(object sender, EventArgs e)
        {
            // Switching to the classic form is left entirely to IMonitorMain.
            _ims.SwitchMonitorForm(Forms.OperationMonitor.MonitorMain.DispMode.ClassicForm);
        }

        /// <summary>
        /// 文字サイズメニュー選択時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void Font_Click(object sender, EventArgs e)
        {
            //対象のメニューを取得する
            ToolStripMenuItem tempMenuItem = (ToolStripMenuItem)sender;
            int viewFontSize = 0;

            //メニューから適切なフォントサイズを取得する
            viewFontSize = this.GetViewFontSizeFromMenuItem(tempMenuItem);

            //メニューのチェック状態を入れ替える
            SetCheckMenu(viewFontSize);
            // If the size equals the current one, only the marks are refreshed. Otherwise each
            // child gets the new font and grid size and the stack is redone, then the size is
            // saved and kept. While _loadStop is set the children are skipped, but the size is
            // still saved and the next UpdateMonitorStatus applies it.
            if (viewFontSize != this._iSettingFontSize)
            {
                //フォントを変更する
                if (!this._loadStop)
                {
                    // The loop cast requires every MDI child to be a UnitChildForm.
                    foreach (UnitChildForm child in MdiChildren)
                    {
                        child.SetFont((EChildFormFontSize)viewFontSize);
                        child.AdjustGridSize();
                    }
                    this.AdjustGridSize();
                }

                // フォントサイズ保存
                SettingManager objSettingManager = new SettingManager();
                objSettingManager.SetFontSize(viewFontSize);
                this._iSettingFontSize = viewFontSize;
            }
        }

        /// <summary>
        /// LEV診断設定メニュー選択時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolStripMenuItemLevDiagSet_Click(object sender, EventArgs e)
        {
            _ims.ShowLEVDiagSetting();
        }

        /// <summary>
        /// LEV DIAGメニュー選択時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolStripMenuItemLevDiag_Click(object sender, EventArgs e)
        {
            _ims.ShowLEVDiag();
        }

        /// <summary>
        /// MANUAL COMMANDメニュー選択時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolStripMenuItemDromOperaion_Click(object sender, EventArgs e)
        {
            _ims.SendManualCommand();
        }

        /// <summary>
        /// ユニット情報表示ボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolStripMenuItemUnitInfo_Click(object sender, EventArgs e)
        {
            //初期のへんてこ対策 
            this._menuItemUnitInfo.Enabled = false;
            // The menu item stays disabled while the window exists, so only one can be open.
            // IwClosed enables it again.
            this._iw = new UnitInfoForm(this._ims, this);
            this._iw.Closed += new UnitInfoForm.CloseEventHandler(IwClosed);
            this._iw.Show();
        }

        /// <summary>
        /// ユニット情報が閉じられた場合に実行されるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IwClosed(object sender, EventArgs e)
        {
            // Releases the window and clears the field so Dispose() and the settings handler treat
            // it as gone.
            this._iw.Dispose();
            this._iw = null;
            this._menuItemUnitInfo.Enabled = true;
        }

        /// <summary>
        /// Dive opration押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
		private void ToolStripMenuItemDriveOperation_Click(object sender, EventArgs e)
		{
			// Each drive-operation handler forwards to the matching IMonitorMain method. Whether
			// its item is visible is decided in SetDisplayOperationTimeFunction.
			this._ims.DriveOperation();
		}

        /// <summary>
        /// Dive opration押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolStripMenuItemDriveOperationBc_Click(object sender, EventArgs e)
        {
            this._ims.DriveOperationBc();
        }

        /// <summary>
        /// Dive opration押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolStripMenuItemDriveOperationBs_Click(object sender, EventArgs e)
        {
            this._ims.DriveOperationBs();
        }

        /// <summary>
        /// Dive opration押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolStripMenuItemDriveOperationOcLev_Click(object sender, EventArgs e)
        {
            this._ims.DriveOperationOcLev();
        }

        /// <summary>
        /// Dive opration押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
		private void ToolStripMenuItemDriveOperationHVRF_Click(object sender, EventArgs e)
		{
			this._ims.DriveOperationHVRF();
		}

		private void ToolStripMenuItemDriveOperationAuBu_Click(object sender, EventArgs e)
		{
			this._ims.DriveOperationAuBu();
		}
			

        /// <summary>
        /// グラフボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolStripMenuItemGraph_Click(object sender,EventArgs e)
        {
            if (_gas == null)
            {
                // Created only once. The current maximum cycle becomes the baseline
                // UpdateMonitorStatus compares against before reloading graph data.
                _gas = new GraphAndSpreadSheet(_ims, this, true);
                this._maxCycleForGraphAndSpreadSheet = this._maxCycle;
                this._gas.ChildFormClosed += new GraphAndSpreadSheet.GraphAndSpreadSheetClosedEventHandler(GasFormClosed);
            }

            //classic表示モードの起動を抑止する
            this._menuItemClassic.Enabled = false;
            // Classic view stays disabled until GasFormClosed runs.
            this._toolBtnClassic.Enabled = false;

            if (!_gas.SettingVisible)
            {
                // ipj is called only while the helper's setting window is not shown.
                this._gas.ipj();
            }
            
        }

        /// <summary>
        /// グラフを表示するフォームが閉じられた場合に実行されるイベント
        /// </summary>
        private void GasFormClosed()
        {
            //classic表示モードの起動を許可する
            this._menuItemClassic.Enabled = this._ims.MonitorLib.CanUseMonitorClassicForm();
            // Re-enabled from the monitor library capability, the same test the constructor uses.
            this._toolBtnClassic.Enabled = this._ims.MonitorLib.CanUseMonitorClassicForm();
        }

        /// <summary>
        /// CascadeWindowsボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolStripMenuItemCascadeWindows_Click(object sender,EventArgs e)
        {
            //すきまがあったら挿入しておく
            AdjustGridSize();
        }

        /// <summary>
        /// ヘルプメニューが選択された場合に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolStripMenuItemHelp_Click(object sender,EventArgs e)
        {
            // This menu item only refits the form to the screen.
            MainProcess.FitToScreen(this);
        }

        /// <summary>
        /// ツールバーの設定ボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnSetting_Click(object sender, EventArgs e)
        {
            // The toolbar handlers below forward to the matching menu handlers, so both paths
            // behave the same.
            ToolStripMenuItemSetting_Click(sender, e);
        }

        /// <summary>
        /// ツールバーのSnapshotボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnSnapshot_Click(object sender, EventArgs e)
        {
            Snapshot_Click(sender, e);
        }

        /// <summary>
        /// ツールバーのClassicボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnClassic_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemClassic_Click(sender, e);
        }

        /// <summary>
        /// ツールバーのLEV診断設定ボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnLevDiagSet_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemLevDiagSet_Click(sender, e);
        }

        /// <summary>
        /// ツールバーのLEV DIAGボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnLevDiag_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemLevDiag_Click(sender, e);
        }

        /// <summary>
        /// ツールバーの文字サイズメニュー選択時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnFont_Click(object sender, EventArgs e)
        {
            Font_Click(sender, e);
        }

        /// <summary>
        /// ツールバーのMANUAL COMMANDボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnManualCommand_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemDromOperaion_Click(sender, e);
        }

        /// <summary>
        /// ツールバーのDrive operation選択時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnDriveOperation_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemDriveOperation_Click(sender, e);
        }

        /// <summary>
        /// ツールバーのDrive operation選択時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnDriveOperationAuBu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemDriveOperationAuBu_Click(sender, e);
        }

        /// <summary>
        /// ツールバーのDrive operation選択時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnDriveOperationBc_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemDriveOperationBc_Click(sender, e);
        }

        /// <summary>
        /// ツールバーのDrive operation選択時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnDriveOperationBs_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemDriveOperationBs_Click(sender, e);
        }

        /// <summary>
        /// ツールバーのDrive operation選択時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnDriveOperationOcLev_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemDriveOperationOcLev_Click(sender, e);
        }

        /// <summary>
        /// ツールバーのDrive operation選択時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnDriveOperationHVRF_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemDriveOperationHVRF_Click(sender, e);
        }

        /// <summary>
        /// ツールバーのグラフボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnGraph_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemGraph_Click(sender, e);
        }

        /// <summary>
        /// ツールバーのCascadeWindowsボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnCascadeWindows_Click(object sender, EventArgs e)
        {
            // Same as the Window menu command: re-stacks the children from the top.
            AdjustGridSize();
        }

        /// <summary>
        /// ツールバーのヘルプボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnHelp_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemHelp_Click(sender, e);
        }

        /// <summary>
        /// ツールバーの印刷ボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnPrintButton_Click(object sender, EventArgs e)
        {
            ToolBtnPrint_Click(sender, e);
        }

        /// <summary>
        /// オンライン/オフライン切替ボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnOffline_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped the button's Checked state, so Checked follows the
            // opposite of _isOffLineMode. Both directions jump to the newest stored cycle and load
            // it.
            this._isOffLineMode = !this._isOffLineMode;

			//最終データで動作するように調整する
            this._displayCycle = this._maxCycle;
            this._ims.CycleNumberOffline = this._maxCycle;
            this._ims.SetOfflineData(this._displayCycle);

            // Leaving offline mode refreshes as online and shows the live cycle. Entering it
            // refreshes as offline and shows the newest stored cycle.
            UpdateMonitorStatus(!this._isOffLineMode);
        }

        /// <summary>
        /// クローズアップボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnClosePrevious_Click(object sender, EventArgs e)
		{
			// Jumps to the first stored cycle only when not already there, so a click at the start
			// causes no reload.
			if ( this._displayCycle > this._minCycle )
			{
				this._displayCycle = this._minCycle;
				this.ChangeOfflineModeToOnlineMode();
			}
		}

        /// <summary>
        /// プレビアスボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnPrevious_Click(object sender, EventArgs e)
        {
            if (this._displayCycle > this._minCycle)
            {
                // Steps one cycle back within the range. With min 1 and max 10, the view at 4
                // moves to 3, and at 1 nothing happens.
                this._displayCycle--;
                this.ChangeOfflineModeToOnlineMode();
            }
        }

        /// <summary>
        /// ネクストボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnNext_Click(object sender, EventArgs e)
        {
            if (this._displayCycle < this._maxCycle)
            {
                // Steps one cycle forward, stopping at the maximum. With max 10, the view at 9
                // moves to 10, and at 10 nothing happens.
                this._displayCycle++;
                this.ChangeOfflineModeToOnlineMode();
            }
        }

        /// <summary>
        /// オープンボタン押下時に実行されるイベント
        /// </summary>
        /// <param name="sender">送信者情報</param>
        /// <param name="e">イベント情報</param>
        private void ToolBtnOpenNext_Click(object sender, EventArgs e)
        {
            if (this._displayCycle < this._maxCycle)
            {
                // Jumps to the newest cycle, or does nothing when already there.
                this._displayCycle = this._maxCycle;
                this.ChangeOfflineModeToOnlineMode();
            }
            
        }

        /// <summary>
        /// This event occured while MonitorTrendForm is being resized
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TrendForm_Visible(object sender, EventArgs e)
        {
            // Minimizing hides the owner window, and any other window state shows it again. The
            // owner must be a Form, or the cast throws.
            if (this.WindowState == FormWindowState.Minimized)
            {
                ((Form)this._owner).Visible = false;
            }
            else
            {
                ((Form)this._owner).Visible = true;
            }
        }
	}
}
