/*
 * A dialog that reads the current drive settings of units through DriveOperationLibrary and sends
 * the settings the operator ticks. It can target one unit, the units under an outdoor unit, a
 * picked set of addresses, or addresses 1 to 50. Load chooses the starting target mode from the
 * constructor's address. Shown, and every later target or unit change, runs SetUnitInfomation: it
 * binds panels for the unit's kind, reads values in individual mode and clears every send box. On
 * Send, bgwSearch collects target units and bgwSend sends a model rebuilt from the controls per
 * unit, each behind a modal WaitMonitorForm. Per-address failures are summarised afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    /// <summary>
    /// 駆動操作
    /// </summary>
    internal class DriveOperationForm : AbstractForm
    {
        private const int FuOperationHeightAdjust = 25;

        /// <summary>
        /// Upper bound given in ThisLoadProc to nudLevOpenNum, nudLev2OpenNum and ctlDoasLevLevel;
        /// the designer already sets the same 3000 maximum on the two up-downs, so only the DOAS
        /// control actually changes.
        /// </summary>
        private const int LevOpenMaxValue = 3000;

        /// <summary>
        /// Lower bound for the same three controls, replacing the designer minimum of zero; any
        /// smaller value later written through SetControlValue is raised to it, e.g. the zero
        /// written by InitializeOperationControls ends up as 40.
        /// </summary>
        private const int LevOpenMinValue = 40;

        /// <summary>
        /// Range and step applied to the valve-opening control that ThisLoadProc creates in code;
        /// this range is separate from the LEV range above.
        /// </summary>
        private const int ValveLevelMaxValue = 770;

        private const int ValveLevelMinValue = 85;

        private const int ValveLevelStepValue = 10;

        #region 温度設定値定数

        /// <summary>
        /// 温度吹出/冷却コイル/室温表示値上限値定数
        /// </summary>
        private const decimal TempMaxValue = 99;

        /// <summary>
        /// 温度吹出/冷却コイル/室温表示値下限値定数
        /// </summary>
        private const decimal TempMinValue = 0;

        /// <summary>
        /// 手動温度設定値上限値定数
        /// </summary>
        private const decimal SetTempMaxValue = 40;

        /// <summary>
        /// 手動温度設定値下限値定数
        /// </summary>
        private const decimal SetTempMinValue = 0;

        /// <summary>
        /// 自動温度設定値上限値定数
        /// </summary>
        private const decimal AutoSetTempMaxValue = 99;

        /// <summary>
        /// 自動温度設定値下限値定数
        /// </summary>
        private const decimal AutoSetTempMinValue = 0;

        /// <summary>
        /// 温度アップダウンコントロールの１クリック当たりの値増減分
        /// </summary>
        private const decimal TempIncrement = 0.5m;

        /// <summary>
        /// DOAS空調機上限温度定数
        /// </summary>
        private const decimal DoasTempMaxValue = 13.0m;

        /// <summary>
        /// DOAS空調機下限温度定数
        /// </summary>
        private const decimal DoasTempMinValue = 10.0m;

        /// <summary>
        /// DOAS給気機上限温度定数
        /// </summary>
        private const decimal DoasSupplyAirTempMaxValue = 32.5m;

        /// <summary>
        /// DOAS給気機下限温度定数
        /// </summary>
        private const decimal DoasSupplyAirTempMinValue = 10.0m;

        #endregion 温度設定値定数

        /// <summary>
        /// Created in ThisLoadProc rather than in InitializeComponent and docked into pnlValveOpen,
        /// so it is null until Load runs; ClearSettingCheck and InitializeOperationControls
        /// dereference it and therefore must not run earlier.
        /// </summary>
        private ValveOpenSettingControl _valveOpenSettingControl;

        /// <summary>
        /// 選択対象機種情報
        /// </summary>
        private UnitAttribute _selectedUnit;

        /// <summary>
        /// 選択対象機種情報（室外機）
        /// </summary>
        private UnitAttribute _selectedLinkUnit;

        /// <summary>
        /// 駆動操作ライブラリクラス
        /// </summary>
        private DriveOperationLibrary _driveOperationLibrary;

        /// <summary>
        /// True when the form was opened from the operation monitor; btnClose_Click calls UnlockAll
        /// on the library only when this is false.
        /// </summary>
        private bool _openedFromOperation;

        /// <summary>
        /// 初期表示時作動モード
        /// </summary>
        private TargetMode _initialTargetMode;

        /// <summary>
        /// Wind value read by GetVavWind while a VAV unit is displayed and sent back unchanged by
        /// SendVavControlSetting, so a VAV send reuses whatever the last VAV read returned.
        /// </summary>
        private int _vavWind;

        /// <summary>
        /// Timer value returned next to the on/off status by GetDriveOnOff; SendOnOffSetting passes
        /// it back for every unit except LC and development DOAS units, so group sends reuse the
        /// value read for the displayed unit.
        /// </summary>
        private int _timerSettingOfOnOff;

        /// <summary>
        /// Address passed to the constructor; ThisLoadProc looks it up once to choose the starting
        /// target mode and the selected or link unit.
        /// </summary>
        private int _initialAddress;

        /// <summary>
        /// Copy of the five mode temperatures last displayed or successfully sent for the displayed
        /// unit; individual-mode sends compare each slot against it to drop unchanged values, and
        /// it is only assigned when SetParameterTempStatus runs for a mode-temperature unit.
        /// </summary>
        private double[] _setModeTemp;

        /// <summary>
        /// Modal wait dialog shared by both background workers; the RunWorkerCompleted handler of
        /// each closes and disposes it, which is what lets the ShowDialog call after RunWorkerAsync
        /// return.
        /// </summary>
        private WaitMonitorForm _waitForm;

        /// <summary>
        /// Failure flags for one send, indexed directly by unit address rather than by list
        /// position; a new 255-entry array is made before each send and MakeDriveOperationResult
        /// reads entries 1 to 50.
        /// </summary>
        private SettingResult[] _driveOperationResult;

        /// <summary>
        /// Unit-specific panel that replaces tlpOperation for DOAS step 3 units; while it is set,
        /// monitoring, the has-something-to-send test and sending are all delegated to it instead
        /// of the generic panels.
        /// </summary>
        private IDriveOperationPanel _customDriveOperationPanel;

        private IContainer components;
        private TableLayoutPanel tlpMain;
        private MenuStrip menuStrip;
        private Panel pnlLeftButtons;
        private Button btnFilterReset;
        private Button btnClose;
        private Panel pnlOperation;
        private GroupBox grpOperation;
        private Panel pnlTarget;
        private GradientLabel lblSubUnitNameCaption;
        private GradientLabel lblMainUnitNameCaption;
        private Button btnChangeUnit;
        private GradientLabel lblSubUnitName;
        private GradientLabel lblMainUnitName;
        private GradientLabel lblSubUnitNoCaption;
        private GradientLabel lblMainUnitNoCaption;
        private GradientLabel lblSubUnitNo;
        private GradientLabel lblMainUnitNo;
        private ToolStripMenuItem tsmiHelp;
        private GroupBox grpTarget;
        private TableLayoutPanel tlpOperation;
        private OperationPanel pnlOnOff;
        private ImageList imgRadio;
        private OperationPanel pnlLev;
        private RadioButton rbLevFix;
        private RadioButton rbLevPulse;
        private RadioButton rbModeHeat;
        private GradientLabel lblLevTitle;
        private CheckBox chkLev;
        private OperationPanel pnlHumidifier;
        private OperationPanel pnlDamper;
        private OperationPanel pnlTemp;
        private GradientLabel lblTempTitle;
        private CheckBox chkTemp;
        private OperationPanel pnlMode;
        private RadioButton rbModeCool;
        private RadioButton rbModeDry;
        private RadioButton rbModeAuto;
        private GradientLabel lblModeTitle;
        private CheckBox chkMode;
        private GroupBox grpTargetMode;
        private RadioButton rbTargetIndividual;
        private RadioButton rbTargetSeries;
        private RadioButton rbTargetAll;
        private TableLayoutPanel tlpButtons;
        private Panel pnlRightButtons;
        private LevUpDown nudLevOpenNum;
        private RadioButton rbModeDriveOfWholeHome;
        private RadioButton rbModeCoolDry;
        private Panel pnlModeBase;
        private OperationPanel pnlModeBuWh;
        private RadioButton rbBuWhCoolDry;
        private RadioButton rbBuWhHeat;
        private RadioButton rbBuWhCool;
        private RadioButton rbBuWhDry;
        private RadioButton rbBuWhAuto;
        private GradientLabel lblModeBuWhTitle;
        private CheckBox chkModeBuWh;
        private Button btnWaterReset;
        private OperationPanel pnlLev2;
        private LevUpDown nudLev2OpenNum;
        private RadioButton rbLev2Fix;
        private RadioButton rbLev2Pulse;
        private GradientLabel lblLev2Title;
        private CheckBox chkLev2;
        private TempUpDown nudSetTemp;
        private RadioButton rbModeAuto2;
        private TempUpDown nudSetbackCoolTemp;
        private TempUpDown nudAutoSetTemp;
        private TempUpDown nudSetbackHeatTemp;
        private TempUpDown nudAutoHeatSetTemp;
        private TempUpDown nudHeatSetTemp;
        private TempUpDown nudCoolSetTemp;
        private PictureBox picSetback;
        private PictureBox picAutoDual;
        private Button btnSend;
        private TempUpDown nudDrySetTemp;
        private BackgroundWorker bgwSend;
        private BackgroundWorker bgwSearch;
        private RadioButton rbTargetMulti;
        private MultiSelectAddressControl masAddressSelect;
        private GroupBox grpUnitInfo;
        private GroupBox grpAddressSelect;
        private OperationPanel pnlFan;
        private WindVelocitySettingControl ctlWindVelocity;
        private DamperSettingControl ctlDamper;
        private HumidifierSettingControl ctlHumidifier;
        private OnOffSettingControl ctlOnOff;
        private DOASModeSettingControl ctlDoasMode;
        private Panel pnlTempBase;
        private DOASTempSetSettingControl ctlDoasTemp;
        private DOASInterlockSettingControl ctlDoasInterlock;
        private DOASLevLevelSettingControl ctlDoasLevLevel;
        private Panel pnlValveOpen;

        /// <summary>
        /// 対象モード
        /// </summary>
        public enum TargetMode
        {
            /// <summary>
            /// 全機種
            /// </summary>
            ALL = 0,

            /// <summary>
            /// シリーズ
            /// </summary>
            Series = 1,

            /// <summary>
            /// 複数
            /// </summary>
            Multi = 2,

            /// <summary>
            /// 個別
            /// </summary>
            Individual = 3
        }

        private enum ControlUnitGroupEnum
        {
            IC = 0,
            IC_DOAS = 1,
            VentilationUnit = 2,
            AHFLVC = 3,
            DC = 4,
            FU = 5,
            Other = 6
        }

        /// <summary>
        /// Flags OR-ed per address during a send; an address whose heat mode and temperature both
        /// failed holds 4 | 256 = 260 and is listed under both headings of the summary.
        /// </summary>
        [Flags]
        private enum SettingResult
        {
            NONE = 0,
            NG_FailedSetModeAuto = 1,
            NG_FailedSetModeSetback = 2,
            NG_FailedSetModeHeat = 4,
            NG_FailedSetTemp = 256
        }

        /// <summary>
        /// Grouping that GetUnitOperationMode assigns to a unit; the search worker and the
        /// multi-address status map keep only units in the same group as the displayed unit.
        /// </summary>
        private enum eOperationModes
        {
            DOAS = 0,
            DOAS_Step3 = 1,
            Default = 2
        }

        #region 個別設定用

        /// <summary>
        /// 冷却コイルテンプ最終値（自動運転）
        /// </summary>
        private double LastAutoColdCoilTemp { get; set; }

        /// <summary>
        /// 給気テンプ最終値（自動運転）
        /// </summary>
        private double LastAutoSupplyAirTemp { get; set; }

        /// <summary>
        /// 冷却コイルテンプ最終値（手動運転）
        /// </summary>
        private double LastManualColdCoilTemp { get; set; }

        /// <summary>
        /// 給気テンプ最終値（手動運転）
        /// </summary>
        private double LastManualSupplyAirTemp { get; set; }

        /// <summary>
        /// 送信アドレスリスト
        /// </summary>
        private List<int> AddressList { get; set; }

        /// <summary>
        /// アドレス別状態辞書
        /// </summary>
        private Dictionary<int, MultiSelectAddressControl.EAddressStatus> AddressStatusDictionary { get; set; }

        /// <summary>
        /// 運転操作画面表示時機能情報（個別）
        /// </summary>
        private ICFunctionMonitorModel DispIcFuncModel { get; set; }

        /// <summary>
        /// 運転操作画面操作時機能情報（個別）
        /// </summary>
        private ICFunctionMonitorModel TargetIcFuncModel { get; set; }

        /// <summary>
        /// 運転操作画面表示時全熱交換器機能情報（個別）
        /// </summary>
        private VentilationUnitFunctionModel DispVentilationUnitFuncModel { get; set; }

        /// <summary>
        /// 運転操作画面操作時全熱交換器機能情報（個別）
        /// </summary>
        private VentilationUnitFunctionModel TargetVentilationUnitFuncModel { get; set; }

        #endregion 個別設定用

        #region コントロールメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="isOpendFromOperationMonitor">運転監視から開かれているかどうか(trueの場合、運転監視から開かれている)</param>
        /// <param name="driveLib">駆動操作ライブラリクラス</param>
        public DriveOperationForm(int adr, bool isOpendFromOperationMonitor, ref DriveOperationLibrary driveLib)
            : this(adr, isOpendFromOperationMonitor)
        {
            // The two-argument constructor runs first and builds its own library, which is then
            // replaced here by the caller's instance.
            _driveOperationLibrary = driveLib;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="isOpendFromOperationMonitor">運転監視から開かれているかどうか(trueの場合、運転監視から開かれている)</param>
        public DriveOperationForm(int adr, bool isOpendFromOperationMonitor)
        {
            // Every designer control exists only after this call; work that needs a connected unit
            // is deferred to Load and Shown.
            InitializeComponent();
            _openedFromOperation = isOpendFromOperationMonitor;

            // Overrides the FixedDialog border style that InitializeComponent sets on the form.
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // Default library built on the shared MainProcess.mtNetLibrary; the three-argument
            // constructor swaps it for the caller's after this constructor returns.
            this._driveOperationLibrary = new DriveOperationLibrary(MainProcess.mtNetLibrary);
            // Both collections start empty so that Load can append the starting addresses and
            // Shown can fill the status map.
            this.AddressList = new List<int>();
            this.AddressStatusDictionary = new Dictionary<int, MultiSelectAddressControl.EAddressStatus>();
            _initialAddress = adr;
        }

        /// <summary>
        /// ロード時処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ThisLoadProc(object sender, EventArgs e)
        {
            // In English mode the series radio is hidden; GetChangedAdr likewise rejects
            // outdoor-unit addresses there, so series mode can only be reached from the start-up
            // address.
            if (MainProcess.FunctionBehavior.IsEnglish)
            {
                this.rbTargetSeries.Visible = false;
            }

            //温度アップダウンの１クリック当たりの値増減分変更
            foreach (Control ctr in this.pnlTemp.Controls)
            {
                // Only direct TempUpDown children of pnlTemp get the half-degree step, so one
                // up/down click moves, for example, 26.0 to 26.5.
                if (ctr is TempUpDown)
                {
                    (ctr as TempUpDown).Increment = TempIncrement;
                }
            }

            // Empty function models so the temperature handlers and GetFanStatus have something to
            // read before any unit is bound; BindUiForIndividual and the Bind helpers replace them
            // later.
            DispIcFuncModel = new ICFunctionMonitorModel();
            DispVentilationUnitFuncModel = new VentilationUnitFunctionModel();

            //レブアップダウン入力範囲
            this.nudLevOpenNum.Maximum = LevOpenMaxValue;
            this.nudLevOpenNum.Minimum = LevOpenMinValue;
            this.nudLev2OpenNum.Maximum = LevOpenMaxValue;
            this.nudLev2OpenNum.Minimum = LevOpenMinValue;

            // The DOAS LEV level control gets the same range as the two LEV up-downs.
            this.ctlDoasLevLevel.LevLevelMax = LevOpenMaxValue;
            this.ctlDoasLevLevel.LevLevelMin = LevOpenMinValue;

            // Built here and added to pnlValveOpen before ClearSettingCheck and
            // InitializeOperationControls run, because both methods touch it.
            _valveOpenSettingControl = new ValveOpenSettingControl();
            this.pnlValveOpen.Controls.Add(_valveOpenSettingControl);
            _valveOpenSettingControl.ValveLevelMax = ValveLevelMaxValue;
            _valveOpenSettingControl.ValveLevelMin = ValveLevelMinValue;
            _valveOpenSettingControl.ValveLevelStep = ValveLevelStepValue;
            _valveOpenSettingControl.ValveLevel = LevOpenMinValue;
            _valveOpenSettingControl.Dock = DockStyle.Fill;

            //チェックボックスアイテム初期化
            ClearSettingCheck();

            //ラジオボタンアイテム初期化
            InitializeOperationControls();

            // Walks every nested control of the form and unchecks all radios, including the
            // target-mode group, so the SetTargetMode call below starts from a clean group and
            // GetTargetMode sees no leftover choice.
            this.SetControlCollection(this.Controls);//ラジオボタン初期設定
            // InitializeOperationControls has just disabled this button; the Bind method chosen
            // during Shown sets its final state for the bound mode.
            this.btnChangeUnit.Enabled = true;

            #region 駆動操作開始起動パターン設定

            // Both selections start empty; the branch below fills exactly one of them and
            // SetUnitInfomation derives the other one when Shown runs.
            _selectedLinkUnit = null;
            _selectedUnit = null;
            // A null lookup result leaves the form in all-units mode with nothing selected.
            var unit = _driveOperationLibrary.GetUnitInfoWithKobetsuSearch(_initialAddress);

            if (unit != null)
            {
                // An outdoor unit starts series mode: it becomes the link unit and AddressList is
                // seeded with the addresses of its connected indoor units.
                if (unit.AttributeCode == (int)AttributeCodes.OC)
                {
                    SetTargetMode(TargetMode.Series);

                    _selectedLinkUnit = unit;
                    this.AddressList.AddRange(unit.ConnectInfo.UnitList.FindAll(p => p.AttributeCode == (int)AttributeCodes.IC).ConvertAll(p => p.Address));
                }
                else
                {
                    // Any other kind of unit starts individual mode with only its own address in
                    // AddressList.
                    SetTargetMode(TargetMode.Individual);
                    _selectedUnit = unit;
                    this.AddressList.Add(unit.Address);
                }
            }
            else
            {
                SetTargetMode(TargetMode.ALL);
            }
            // Saved as the last accepted mode so OperationUnit_RadioSwhing can tell a real change
            // from a click on the radio already in effect.
            _initialTargetMode = GetTargetMode();

            #endregion 駆動操作開始起動パターン設定

            // The help menu item is shown only when the function behaviour reports that a help
            // file can be opened.
            tsmiHelp.Visible = MainProcess.FunctionBehavior.IFunctionHelp.CanOpenHelpFile();
        }

        /// <summary>
        /// 表示時処理
        /// </summary>
        private void ThisShownProc(object sender, EventArgs e)
        {
            // The form stays disabled and its drawing suspended while the unit is bound and read
            // from the device; the finally block restores both even when binding throws.
            this.Enabled = false;
            WndMsg.BeginUpdate(this);
            try
            {
                // The result is ignored at start-up; if the series or individual lookup fails, the
                // panels stay as Load left them.
                SetUnitInfomation();
                // Runs after binding because it groups addresses by the operation mode of
                // _selectedUnit, which SetUnitInfomation may just have resolved.
                UpdateAddressStatusDictionary();
            }
            finally
            {
                WndMsg.EndUpdate(this);
                this.Enabled = true;
                this.Refresh();
            }
        }

        /// <summary>
        /// ヘルプ クリック時処理
        /// </summary>
        private void HelpClick(object sender, EventArgs e)
        {
            MainProcess.FitToScreen(this);
        }

        #endregion コントロールメソッド

        #region イベントメソッド

        /// <summary>
        /// ラジオボタン（操作ユニット選択）切り替え時イベント
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">イベント引数</param>
        private void OperationUnit_RadioSwhing(object sender, EventArgs e)
        {
            // Click also fires for the radio already in effect; when the mode equals the last
            // accepted one nothing is rebound.
            var activeTargetMode = GetTargetMode();
            if (activeTargetMode == _initialTargetMode)
            {
                return;
            }
            // The address picker is hidden on every switch; only BindUiForMulti and
            // BindDoasForMulti show it again.
            this.grpAddressSelect.Enabled = false;
            this.grpAddressSelect.Visible = false;
            this.Enabled = false;

            this.SuspendLayout();
            try
            {
                // SetUnitInfomation fails only in series mode (no outdoor unit found) or
                // individual mode (no indoor unit found); the matching error is shown and the
                // previous radio is checked again, so the old binding stays in effect.
                if (!SetUnitInfomation())
                {
                    switch (activeTargetMode)
                    {
                        case TargetMode.Series:
                            MessageForm.Show(MessageForm.MessageCode.E01101);
                            break;
                        case TargetMode.Individual:
                            MessageForm.Show(MessageForm.MessageCode.E01102);
                            break;
                    }
                    SetTargetMode(_initialTargetMode);
                    return;
                }

                // Only a successful switch becomes the new baseline for later clicks.
                this._initialTargetMode = activeTargetMode;
                // Multi mode hands the current AddressList and status map to the picker;
                // AddressSelect_CheckedChanged reads the picker's list back as the send list.
                if (activeTargetMode == TargetMode.Multi)
                {
                    this.masAddressSelect.AddressList = this.AddressList;
                    this.masAddressSelect.AddressStatusDictionary = this.AddressStatusDictionary;
                }
            }
            finally
            {
                this.Enabled = true;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// [機種選択] クリック時処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ChangeUnitClick(object sender, EventArgs e)
        {
            // The form stays disabled until finally, which also runs for each early return below.
            this.Enabled = false;

            this.SuspendLayout();
            try
            {
                // -1 means the current mode has no single unit (all or multi), so the button does
                // nothing; 0 is passed to the dialog when no unit is selected yet.
                int showUnitKey = GetSelectedUnitAdr();
                if (showUnitKey == -1)
                {
                    return;
                }

                // The same address coming back means the dialog was cancelled or the same unit
                // picked, so the current binding is kept.
                int retVal_selectedUnit = GetChangedAdr(showUnitKey);
                if (retVal_selectedUnit == showUnitKey)
                {
                    return;
                }

                // Both selections are rebuilt from the chosen unit: an outdoor unit switches to
                // series mode with its first connected indoor unit displayed, any other unit
                // switches to individual mode with its outdoor unit as link unit.
                AddressList.Clear();
                _selectedLinkUnit = null;
                _selectedUnit = null;
                // GetChangedAdr only returns either the unchanged address, handled above, or an
                // index that is non-negative and below the table length, so this lookup stays in
                // range.
                UnitAttribute unit = MainProcess.mtNetLibrary.UnitAttributeInfo[retVal_selectedUnit];
                if (unit.AttributeCode == (int)AttributeCodes.OC)
                {
                    SetTargetMode(TargetMode.Series);

                    _selectedLinkUnit = unit;
                    this.AddressList.AddRange(unit.ConnectInfo.UnitList.FindAll(p => p.AttributeCode == (int)AttributeCodes.IC).ConvertAll(p => p.Address));

                    // This may be null when no connected indoor unit passes SearchSelectedUnit;
                    // series binding still works from the outdoor unit alone.
                    UnitAttribute indoorUnit = GetChangedIndoorUnit(unit);
                    _selectedUnit = indoorUnit; // 室内機情報
                }
                else
                {
                    SetTargetMode(TargetMode.Individual);

                    _selectedUnit = unit;
                    this.AddressList.Add(unit.Address);

                    UnitAttribute linkUnit = GetChangedLinkUnit(unit);
                    _selectedLinkUnit = linkUnit; // 室外機情報
                }

                // Cannot fail here: series mode has a link unit and individual mode a selected
                // unit, and those are the conditions the two search helpers require.
                SetUnitInfomation();
                UpdateAddressStatusDictionary();

                // The new mode becomes the baseline for later target-radio clicks.
                _initialTargetMode = GetTargetMode();
            }
            finally
            {
                this.Enabled = true;
                this.ResumeLayout();
            }
        }

        #region Address関連

        /// <summary>
        /// 表示中機種のアドレスを取得する
        /// </summary>
        /// <returns></returns>
        private int GetSelectedUnitAdr()
        {
            // Series reports the outdoor unit and individual mode the indoor unit; 0 stands for no
            // unit selected yet and -1 for modes without a single unit, which ChangeUnitClick
            // treats as nothing to change.
            switch (GetTargetMode())
            {
                case TargetMode.Series:
                    if (_selectedLinkUnit == null)
                    {
                        return 0;
                    }
                    return _selectedLinkUnit.Address;

                case TargetMode.Individual:
                    if (_selectedUnit == null)
                    {
                        return 0;
                    }
                    return _selectedUnit.Address;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 変更後のユニットのアドレスを取得する。
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        private int GetChangedAdr(int address)
        {
            int retAdr;

            // Reopens the address dialog until it returns the address it was given, meaning
            // cancel, or an address that is in range, found by SearchSelectedUnit and allowed for
            // the current language.
            while (true)
            {
                retAdr = MainteAppliCommon.CallChangeAdrForm(address);

                if (retAdr == address)  //戻る（アドレス変更キャンセル）時、何もしない
                {
                    return retAdr;
                }

                // Negative and too-large results reopen the dialog without any message.
                if (retAdr < 0)
                {
                    continue;
                }

                // The bound is the length of the shared UnitAttributeInfo table, which
                // ChangeUnitClick then indexes with the returned value.
                if (retAdr >= MainProcess.mtNetLibrary.UnitAttributeInfo.Length)
                {
                    continue;
                }

                // Null means the address holds no unit, a kind outside SearchSelectedUnit's list,
                // or a unit that reports it cannot be operated.
                UnitAttribute unit = SearchSelectedUnit(retAdr);
                if (unit == null)
                {
                    MessageForm.Show(MessageForm.MessageCode.E01103);
                    continue;
                }

                // English mode never accepts an outdoor unit, in line with the series radio being
                // hidden in Load.
                if (MainProcess.FunctionBehavior.IsEnglish && unit.AttributeCode == (int)AttributeCodes.OC)
                {
                    MessageForm.Show(MessageForm.MessageCode.E01103);
                    continue;
                }

                break;
            }
            return retAdr;
        }

        #endregion Address関連

        /// <summary>
        /// [送信] クリック時処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ValidSettingClick(object sender, EventArgs e)
        {
            // OR-ing all flags is true when at least one item is marked for sending; mode,
            // temperature and LEV use checkboxes, the setting controls their IsSetting property.
            var isValidSettingExists = false;
            isValidSettingExists |= this.ctlOnOff.IsSetting;
            isValidSettingExists |= this.chkMode.Checked;
            isValidSettingExists |= this.chkModeBuWh.Checked;
            isValidSettingExists |= this.ctlDoasMode.IsSetting;
            isValidSettingExists |= this.chkTemp.Checked;
            isValidSettingExists |= this.ctlDoasTemp.IsSetting;
            isValidSettingExists |= this.ctlWindVelocity.IsSetting;
            isValidSettingExists |= this.ctlDamper.IsSetting;
            isValidSettingExists |= this.ctlHumidifier.IsSetting;
            isValidSettingExists |= this.ctlDoasInterlock.IsSetting;
            isValidSettingExists |= this.chkLev.Checked;
            isValidSettingExists |= this.chkLev2.Checked;
            isValidSettingExists |= this.ctlDoasLevLevel.IsSetting;
            isValidSettingExists |= this._valveOpenSettingControl.IsSetting;

            // With a custom panel the flags collected above are replaced, and only the panel's
            // HasSendItem decides.
            if (_customDriveOperationPanel != null)
            {
                isValidSettingExists = this._customDriveOperationPanel.HasSendItem;
            }

            // Nothing marked shows an error and returns before any search, confirmation or wait
            // dialog.
            if (!isValidSettingExists)
            {
                MessageForm.Show(MessageForm.MessageCode.E01104);
                return;
            }

            // SendDriveOperationSettingForValidSetting is called once per target unit on the
            // bgwSend thread.
            this.SendDriveOperationSetting(SendDriveOperationSettingForValidSetting);
        }

        /// <summary>
        /// フィルタサインリセット クリック時処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void FilterResetClick(object sender, EventArgs e)
        {
            // Same target collection, confirmation and worker as a settings send, with
            // SendFilterReset as the per-unit action; no check for marked settings applies here.
            this.SendDriveOperationSetting(SendFilterReset);
        }

        /// <summary>
        /// 駆動設定を送信する
        /// </summary>
        /// <param name="sendDriveOperationSetting">駆動設定を送信する処理</param>
        private void SendDriveOperationSetting(Action<UnitAttribute> sendDriveOperationSetting)
        {
            // Disabled here and re-enabled on each exit path: no target units, a declined
            // confirmation, or bgwSend completion.
            this.Enabled = false;

            // In all, series and multi modes this call blocks in a modal wait dialog while
            // bgwSearch fills the list; individual mode returns the selected unit directly.
            List<UnitAttribute> unitList = GetValidUnitForMonitoredIC();

            var sendAddrList = new List<int>();
            unitList.ForEach(unit => sendAddrList.Add(unit.Address));
            // An empty list covers both a missing individual unit and a search that matched no
            // unit.
            if (sendAddrList.Count <= 0)
            {
                MessageForm.Show(MessageForm.MessageCode.E01105);
                this.Enabled = true;

                return;
            }
            // The address list is rendered once into the confirmation text for the group modes.
            var addrGroupString = MainteAppliCommon.GetAddressGroupString(sendAddrList);
            // Individual mode has no confirmation, so questionDr stays Yes and the send goes
            // ahead.
            DialogResult questionDr = System.Windows.Forms.DialogResult.Yes;
            switch (GetTargetMode())
            {
                case TargetMode.ALL:
                    questionDr = MessageForm.Show(MessageForm.MessageCode.Q01101, addrGroupString);
                    break;

                case TargetMode.Series:
                    questionDr = MessageForm.Show(MessageForm.MessageCode.Q01102, addrGroupString);
                    break;

                case TargetMode.Multi:
                    questionDr = MessageForm.Show(MessageForm.MessageCode.Q01103, addrGroupString);
                    break;

                default:
                    break;
            }

            if (questionDr != DialogResult.Yes)
            {
                this.Enabled = true;
                return;
            }

            // Fresh flags for this send; addresses index the array directly, so any address below
            // 255 has a slot.
            _driveOperationResult = new SettingResult[255];

            // The per-unit action and the unit list travel to the worker in one argument object.
            SettingDoWorkArgment param = new SettingDoWorkArgment(sendDriveOperationSetting, unitList);
            // The worker is started before the modal dialog exists; ProgressChanged and
            // RunWorkerCompleted are raised through this thread's message loop, which only runs
            // once ShowDialog starts, so _waitForm is already assigned when they fire.
            bgwSend.RunWorkerAsync(param);

            _waitForm = new WaitMonitorForm(false);
            _waitForm.SetMessage(MessageManager.GetMessage(MessageManager.MessageCode.M00608));
            _waitForm.SetProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Marquee);
            _waitForm.ShowDialog();
        }

        /// <summary>
        /// 送信処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs" /> instance containing the event data.</param>
        private void bgwSend_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread: reports each address, then calls the chosen action for
            // that unit, in list order; an exception from any unit ends the loop and arrives in
            // RunWorkerCompleted as e.Error.
            BackgroundWorker bw = sender as BackgroundWorker;

            SettingDoWorkArgment param = e.Argument as SettingDoWorkArgment;
            foreach (UnitAttribute item in param.UnitList)
            {
                bw.ReportProgress(0, item.Address);
                param.SettingProc(item);
            }
            e.Result = true;
        }

        private void bgwSend_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Shows the address currently being processed under the main wait message.
            this._waitForm.SetSubMessage(string.Format("{0} {1}", MessageManager.GetMessage(MessageManager.MessageCode.M00606), (int)e.UserState));
        }

        private void bgwSend_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On an error the remaining units were skipped; the dialog is closed so ShowDialog
            // returns, the form re-enabled and the exception shown, with no result summary.
            if (e.Error != null)
            {
                _waitForm.Close();
                _waitForm.Dispose();
                this.Enabled = true;
                new ExceptionMessageForm(9999, e.Error, MessageForm.Resource.GetString(Enum.GetName(typeof(MessageForm.MessageCode), MessageForm.MessageCode.C00101))).ShowDialog();
                return;
            }

            // 単体運転時以外はメッセージを表示
            if (GetTargetMode() != TargetMode.Individual)
            {
                // The summary lists failed addresses per failure kind; with no failures it holds
                // only the header line.
                var str = MakeDriveOperationResult(_driveOperationResult);
                MessageForm.Show(MessageForm.MessageCode.I01101, str);
            }

            _waitForm.Close();
            _waitForm.Dispose();
            this.Enabled = true;
        }

        /// <summary>
        /// 設定結果から表示文言を取得する
        /// </summary>
        /// <param name="resultList"></param>
        /// <returns></returns>
        private string MakeDriveOperationResult(SettingResult[] resultList)
        {
            // Sorts addresses into four lists by testing each flag separately, so one address can
            // appear in several lists; the header line always comes first and each non-empty list
            // adds its title line and its address group string.
            var failedSetModeAutoList = new List<int>();
            var failedSetModeSetbackList = new List<int>();
            var failedSetModeHeatList = new List<int>();
            var failedSetTempList = new List<int>();

            // Addresses 1 to 50 are scanned, the same range that GetAdrList uses for all mode and
            // UpdateAddressStatusDictionary uses for the picker.
            for (int i = 1; i <= 50; i++)
            {
                // An entry of 260 (4 | 256) passes the heat and temperature tests below and fails
                // the auto and setback tests.
                if ((resultList[i] & SettingResult.NG_FailedSetModeAuto) == SettingResult.NG_FailedSetModeAuto)
                {
                    failedSetModeAutoList.Add(i);
                }
                if ((resultList[i] & SettingResult.NG_FailedSetModeSetback) == SettingResult.NG_FailedSetModeSetback)
                {
                    failedSetModeSetbackList.Add(i);
                }
                if ((resultList[i] & SettingResult.NG_FailedSetModeHeat) == SettingResult.NG_FailedSetModeHeat)
                {
                    failedSetModeHeatList.Add(i);
                }
                if ((resultList[i] & SettingResult.NG_FailedSetTemp) == SettingResult.NG_FailedSetTemp)
                {
                    failedSetTempList.Add(i);
                }
            }

            var sb = new System.Text.StringBuilder();
            sb.AppendLine(MessageManager.GetMessage(MessageManager.MessageCode.M00610));
            if (failedSetModeAutoList.Count > 0)
            {
                sb.AppendLine(MessageManager.GetMessage(MessageManager.MessageCode.M00612)).AppendLine(string.Format("{0}", MainteAppliCommon.GetAddressGroupString(failedSetModeAutoList)));
            }
            if (failedSetModeSetbackList.Count > 0)
            {
                sb.AppendLine(MessageManager.GetMessage(MessageManager.MessageCode.M00613)).AppendLine(string.Format("{0}", MainteAppliCommon.GetAddressGroupString(failedSetModeSetbackList)));
            }
            if (failedSetModeHeatList.Count > 0)
            {
                sb.AppendLine(MessageManager.GetMessage(MessageManager.MessageCode.M00614)).AppendLine(string.Format("{0}", MainteAppliCommon.GetAddressGroupString(failedSetModeHeatList)));
            }
            if (failedSetTempList.Count > 0)
            {
                sb.AppendLine(MessageManager.GetMessage(MessageManager.MessageCode.M00611)).AppendLine(string.Format("{0}", MainteAppliCommon.GetAddressGroupString(failedSetTempList)));
            }

            return sb.ToString();
        }

        /// <summary>
        /// 送信対象ユニットを取得する
        /// </summary>
        private List<UnitAttribute> GetValidUnitForMonitoredIC()
        {
            // Attribute codes the search accepts; BU and WH are not listed, so those units are
            // only reached through individual mode.
            var driveOperationCodeList = new List<AttributeCodes>
                                       {
                                           AttributeCodes.OC,
                                           AttributeCodes.IC,
                                           AttributeCodes.AH,
                                           AttributeCodes.AH_FLVC,
                                           AttributeCodes.VAV,
                                           AttributeCodes.MDS,
                                           AttributeCodes.FU,
                                           AttributeCodes.LC,
                                           AttributeCodes.ATE
                                       };
            var unitList = new List<UnitAttribute>();
            switch (GetTargetMode())
            {
                // Group modes fill unitList on the worker; the modal wait dialog keeps this method
                // from returning until bgwSearch_RunWorkerCompleted closes it, so the list is
                // final when returned.
                case TargetMode.ALL:
                case TargetMode.Series:
                case TargetMode.Multi:
                    var searchUnitParam = new SearchDoWorkArgment(driveOperationCodeList, unitList);
                    bgwSearch.RunWorkerAsync(searchUnitParam);

                    _waitForm = new WaitMonitorForm(false);
                    _waitForm.SetMessage(MessageManager.GetMessage(MessageManager.MessageCode.M00607));
                    _waitForm.SetProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Marquee);
                    _waitForm.ShowDialog();

                    break;

                case TargetMode.Individual:

                    // No selected unit gives an empty list, which SendDriveOperationSetting
                    // reports as nothing to send.
                    if (this._selectedUnit == null)
                    {
                        break;
                    }

                    unitList.Add(this._selectedUnit);

                    break;

                default:

                    break;
            }

            return unitList;
        }

        /// <summary>
        /// 検索処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
        private void bgwSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each candidate address is read from the device and kept only when a unit is found,
            // its kind is in the accepted list and its operation-mode group matches the displayed
            // unit's; kept units follow the address-list order.
            BackgroundWorker bw = sender as BackgroundWorker;

            SearchDoWorkArgment param = e.Argument as SearchDoWorkArgment;
            // The group of _selectedUnit decides which units match; with no selected unit the
            // group is Default, so only units that are neither DOAS step 3 nor development DOAS
            // are kept.
            eOperationModes operationTarget = GetUnitOperationMode(this._selectedUnit);
            this.GetAdrList().ForEach(
                p =>
                {
                    bw.ReportProgress(0, p);
                    UnitAttribute unit = _driveOperationLibrary.GetUnitInfoWithKobetsuSearch(p);

                    if (unit == null)
                    {
                        return;
                    }

                    if (!param.ValidUnits.Contains((AttributeCodes)unit.AttributeCode))
                    {
                        return;
                    }

                    if (GetUnitOperationMode(unit) != operationTarget)
                    {
                        return;
                    }

                    param.UnitList.Add(unit);
                }
            );

            e.Result = true;
        }

        /// <summary>
        /// 検索対象アドレスリストを取得する
        /// </summary>
        /// <returns></returns>
        private List<int> GetAdrList()
        {
            // All mode yields addresses 1 to 50, series mode every unit connected to the link
            // unit, multi mode the picker's AddressList; individual mode gets an empty list
            // because it never searches.
            var searchUnitAddressList = new List<int>();
            switch (GetTargetMode())
            {
                case TargetMode.ALL:
                    searchUnitAddressList.AddRange(Enumerable.Range(1, 50));
                    break;

                case TargetMode.Series:
                    if (this._selectedLinkUnit != null)
                    {
                        // The link unit is read again and that copy's connection list is used; a
                        // null read leaves the list empty.
                        UnitAttribute selectedLinkUnit = _driveOperationLibrary.GetUnitInfoWithKobetsuSearch(this._selectedLinkUnit.Address);
                        if (selectedLinkUnit != null)
                        {
                            selectedLinkUnit.ConnectInfo.UnitList.ForEach(p => searchUnitAddressList.Add(p.Address));
                        }
                    }
                    break;

                case TargetMode.Multi:
                    searchUnitAddressList.AddRange(this.AddressList);
                    break;

                default:
                    break;
            }
            return searchUnitAddressList;
        }

        private void bgwSearch_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this._waitForm.SetSubMessage(string.Format("{0} {1}", MessageManager.GetMessage(MessageManager.MessageCode.M00606), (int)e.UserState));
        }

        private void bgwSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes the dialog so GetValidUnitForMonitoredIC can return; after an error the list
            // holds only the units added before the failure.
            if (e.Error != null)
            {
                _waitForm.Close();
                _waitForm.Dispose();
                new ExceptionMessageForm(9999, e.Error, MessageForm.Resource.GetString(Enum.GetName(typeof(MessageForm.MessageCode), MessageForm.MessageCode.C00101))).ShowDialog();
                return;
            }

            _waitForm.Close();
            _waitForm.Dispose();
        }

        /// <summary>
        /// [水切] クリック時処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void WaterResetClick(object sender, EventArgs e)
        {
            // Acts only for a selected unit in individual mode; every other case returns through
            // finally, which re-enables the form.
            this.Enabled = false;

            try
            {
                if (GetTargetMode() != TargetMode.Individual)
                {
                    return;
                }

                if (_selectedUnit == null)
                {
                    return;
                }

                _driveOperationLibrary.WaterReset(_selectedUnit.Address);
            }
            finally
            {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// 閉じるボタン クリック時処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only a form not opened from the operation monitor releases the library's locks
            // before closing.
            if (!_openedFromOperation)
            {
                this.Enabled = false;
                _driveOperationLibrary.UnlockAll();
                // Enabled again before Close: Mono ignores Close on a disabled form.
                this.Enabled = true;
            }
            this.Close();
        }

        /// <summary>
        /// ラジオボタンのチェック状態で起動アイコン表示非表示
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CheckedChangedRadioButton(object sender, EventArgs e)
        {
            // Image 0 is the off picture and 1 the on picture of imgRadio; each change first
            // resets to off so an unchecked radio never keeps the on picture.
            RadioButton radioBtn = sender as RadioButton;
            radioBtn.ImageIndex = 0;
            if (!radioBtn.Checked)
            {
                return;
            }
            radioBtn.ImageIndex = 1;
        }

        /// <summary>
        /// 運転モードラジオボタン クリック時処理
        /// </summary>
        private void ModeRadio_Click(object sender, EventArgs e)
        {
            // Only a user click ticks the mode box; setting Checked from code does not raise
            // Click, so displaying a unit's mode leaves the box alone.
            this.chkMode.Checked = true;
        }

        /// <summary>
        /// 運転モードラジオボタン クリック時処理
        /// </summary>
        private void BuWhModeRadio_Click(object sender, EventArgs e)
        {
            // BU/WH mode clicks tick their own box and then reapply the dry-mode lock on the
            // temperature input.
            this.chkModeBuWh.Checked = true;
            UpdateBuWhDryControls();
        }

        /// <summary>
        /// 設定温度値変更時処理
        /// </summary>
        private void SetTemp_ValueChanged(object sender, EventArgs e)
        {
            // Any change, including one written while displaying a unit, ticks the temperature
            // box; SetUnitInfomation clears it again afterwards through ClearSettingCheck.
            this.chkTemp.Checked = true;
        }

        /// <summary>
        /// LEV開度ラジオボタン クリック時処理
        /// </summary>
        private void LevRadio_Click(object sender, EventArgs e)
        {
            this.chkLev.Checked = true;
        }

        /// <summary>
        /// LEV2開度ラジオボタン クリック時処理
        /// </summary>
        private void Lev2Radio_Click(object sender, EventArgs e)
        {
            this.chkLev2.Checked = true;
        }

        private void UpdateBuWhDryControls()
        {
            // Dry mode disables single-temperature entry and unticks and locks the temperature
            // box, so no temperature goes out with dry; other modes unlock both controls but leave
            // the box unticked.
            if (rbBuWhDry.Checked)
            {
                nudSetTemp.Enabled = false;
                chkTemp.Checked = false;
                chkTemp.Enabled = false;
                return;
            }
            nudSetTemp.Enabled = true;
            chkTemp.Enabled = true;
        }

        private void DoasModeChanged(object sender, DOASModeSettingControl.DOASModeChangeEventArgs e)
        {
            // Before switching away from manual, the on-screen manual values are saved so
            // ApplyDOASTemp can restore them when manual is chosen again; auto values come only
            // from the last device read.
            if (e.LastDoasMode == e.NewDoasMode)
            {
                return;
            }

            if (e.LastDoasMode == DriveOperationDisplayModel.DOASMode.Manual)
            {
                LastManualColdCoilTemp = (double)this.ctlDoasTemp.ColdCoilTemp;
                LastManualSupplyAirTemp = (double)this.ctlDoasTemp.SupplyAirTemp;
            }

            ApplyDOASTemp();
        }

        /// <summary>
        /// 冷却設定温度変更時処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ColdSetTemp_ValueChanged(object sender, EventArgs e)
        {
            // Wired to the dry, auto and cool controls. The dead-band check runs only when the
            // unit supports dead-band control for auto-dual, and only for typed or interlocked
            // changes, not up/down clicks. A cooling value above the cooling maximum, or below
            // heating minimum plus dead band, is cancelled; otherwise heating is stepped down once
            // when closer than the dead band.
            if (DispIcFuncModel.CanDeadBandControl && DispIcFuncModel.CanAuto2DeadBand)
            {
                var tempUpDown = (TempUpDown)sender;
                var isValueChangedByInputValue = (tempUpDown.LastOperation is not (TempUpDown.TempLastOperation.Up or TempUpDown.TempLastOperation.Down)); // 入力による変更の場合
                if (isValueChangedByInputValue)
                {
                    // Outside Celsius mode the value and every limit pass through SearchFTemp and
                    // the dead band is doubled before comparing.
                    var aSetCoolingTemp = _driveOperationLibrary.IsCelsiusMode() ? (double)tempUpDown.Value : SearchFTempMethod.SearchFTemp((double)tempUpDown.Value, 1);
                    var aCoolTempMaxV = _driveOperationLibrary.IsCelsiusMode() ? DispIcFuncModel.CoolTempMaxValue : SearchFTempMethod.SearchFTemp(DispIcFuncModel.CoolTempMaxValue, 1);
                    if (aSetCoolingTemp <= aCoolTempMaxV)
                    {
                        var aHeatTempMinV = _driveOperationLibrary.IsCelsiusMode() ? DispIcFuncModel.HeatTempMinValue : SearchFTempMethod.SearchFTemp(DispIcFuncModel.HeatTempMinValue, 1);
                        var aDeadBandV = _driveOperationLibrary.IsCelsiusMode() ? DispIcFuncModel.DeadBandValue : DispIcFuncModel.DeadBandValue * 2;
                        if (aSetCoolingTemp >= (aHeatTempMinV + aDeadBandV))
                        {
                            var aSetHeatingTemp = _driveOperationLibrary.IsCelsiusMode() ? (double)this.nudHeatSetTemp.Value : SearchFTempMethod.SearchFTemp((double)this.nudHeatSetTemp.Value, 1);
                            // E.g. Celsius, dead band 2, cooling typed as 22 with heating at 21:
                            // 22 − 21 = 1 < 2, so heating gets one down step; with heating at 20
                            // the gap 2 is not below 2 and nothing changes.
                            if ((aSetCoolingTemp - aSetHeatingTemp) < aDeadBandV)
                            {
                                this.nudHeatSetTemp.DownButton();
                            }
                        }
                        else
                        {
                            // 変更をキャンセル
                            tempUpDown.CancelInputValue();
                        }
                    }
                    else
                    {
                        // 変更をキャンセル
                        tempUpDown.CancelInputValue();
                    }
                }
            }

            // Accepted, adjusted or cancelled, every change leaves the temperature box ticked.
            if (chkTemp.Checked.Equals(false))
            {
                chkTemp.Checked = true;
            }
        }

        /// <summary>
        /// 加熱設定温度変更時処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void HotSetTemp_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of ColdSetTemp_ValueChanged for the heat and auto-heat controls: a typed
            // value below the heating minimum or above cooling maximum minus dead band is
            // cancelled, and a gap to nudCoolSetTemp smaller than the dead band steps cooling up
            // once.
            if (DispIcFuncModel.CanDeadBandControl && DispIcFuncModel.CanAuto2DeadBand)
            {
                var tempUpDown = (TempUpDown)sender;
                var isValueChangedByInputValue = (tempUpDown.LastOperation is not (TempUpDown.TempLastOperation.Up or TempUpDown.TempLastOperation.Down)); // 入力による変更の場合
                if (isValueChangedByInputValue)
                {
                    var aSetHeatingTemp = _driveOperationLibrary.IsCelsiusMode() ? (double)tempUpDown.Value : SearchFTempMethod.SearchFTemp((double)tempUpDown.Value, 1);
                    var aHeatTempMinV = _driveOperationLibrary.IsCelsiusMode() ? DispIcFuncModel.HeatTempMinValue : SearchFTempMethod.SearchFTemp(DispIcFuncModel.HeatTempMinValue, 1);
                    if (aSetHeatingTemp >= aHeatTempMinV)
                    {
                        var aCoolTempMaxV = _driveOperationLibrary.IsCelsiusMode() ? DispIcFuncModel.CoolTempMaxValue : SearchFTempMethod.SearchFTemp(DispIcFuncModel.CoolTempMaxValue, 1);
                        var aDeadBandV = _driveOperationLibrary.IsCelsiusMode() ? DispIcFuncModel.DeadBandValue : DispIcFuncModel.DeadBandValue * 2;
                        if (aSetHeatingTemp <= (aCoolTempMaxV - aDeadBandV))
                        {
                            var aSetCoolingTemp = _driveOperationLibrary.IsCelsiusMode() ? (double)this.nudCoolSetTemp.Value : SearchFTempMethod.SearchFTemp((double)this.nudCoolSetTemp.Value, 1);
                            // E.g. Celsius, dead band 2, heating typed as 25 with cooling at 26:
                            // 26 − 25 = 1 < 2, so cooling gets one up step.
                            if ((aSetCoolingTemp - aSetHeatingTemp) < aDeadBandV)
                            {
                                this.nudCoolSetTemp.UpButton();
                            }
                        }
                        else
                        {
                            // 変更をキャンセル
                            tempUpDown.CancelInputValue();
                        }
                    }
                    else
                    {
                        // 変更をキャンセル
                        tempUpDown.CancelInputValue();
                    }
                }
            }

            if (chkTemp.Checked.Equals(false))
            {
                chkTemp.Checked = true;
            }
        }

        /// <summary>
        /// 省エネ冷却設定温度変更時処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void HotSetTemp2_ValueChanged(object sender, EventArgs e)
        {
            // Wired to nudSetbackCoolTemp and gated on setback dead-band support: applies the
            // cooling-side rule using the normal cooling and heating limits and pushes
            // nudSetbackHeatTemp down when the gap is below the dead band.
            if (DispIcFuncModel.CanDeadBandControl && DispIcFuncModel.CanSetbackDeadBand)
            {
                var tempUpDown = (TempUpDown)sender;
                var isValueChangedByInputValue = (tempUpDown.LastOperation is not (TempUpDown.TempLastOperation.Up or TempUpDown.TempLastOperation.Down)); // 入力による変更の場合
                if (isValueChangedByInputValue)
                {
                    var aSetCoolingTemp = _driveOperationLibrary.IsCelsiusMode() ? (double)tempUpDown.Value : SearchFTempMethod.SearchFTemp((double)tempUpDown.Value, 1);
                    var aCoolTempMaxV = _driveOperationLibrary.IsCelsiusMode() ? DispIcFuncModel.CoolTempMaxValue : SearchFTempMethod.SearchFTemp(DispIcFuncModel.CoolTempMaxValue, 1);
                    if (aSetCoolingTemp <= aCoolTempMaxV)
                    {
                        var aHeatTempMinV = _driveOperationLibrary.IsCelsiusMode() ? DispIcFuncModel.HeatTempMinValue : SearchFTempMethod.SearchFTemp(DispIcFuncModel.HeatTempMinValue, 1);
                        var aDeadBandV = _driveOperationLibrary.IsCelsiusMode() ? DispIcFuncModel.DeadBandValue : DispIcFuncModel.DeadBandValue * 2;
                        if (aSetCoolingTemp >= (aHeatTempMinV + aDeadBandV))
                        {
                            var aSetbackHeatTemp = _driveOperationLibrary.IsCelsiusMode() ? (double)this.nudSetbackHeatTemp.Value : SearchFTempMethod.SearchFTemp((double)this.nudSetbackHeatTemp.Value, 1);
                            if ((aSetCoolingTemp - aSetbackHeatTemp) < aDeadBandV)
                            {
                                this.nudSetbackHeatTemp.DownButton();
                            }
                        }
                        else
                        {
                            // 変更をキャンセル
                            tempUpDown.CancelInputValue();
                        }
                    }
                    else
                    {
                        // 変更をキャンセル
                        tempUpDown.CancelInputValue();
                    }
                }
            }

            if (chkTemp.Checked.Equals(false))
            {
                chkTemp.Checked = true;
            }
        }

        /// <summary>
        /// 省エネ加熱設定温度変更時処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CoolSetTemp2_ValueChanged(object sender, EventArgs e)
        {
            // Wired to nudSetbackHeatTemp: applies the heating-side rule with the normal limits
            // and pushes nudSetbackCoolTemp up one step when the setback gap is below the dead
            // band.
            if (DispIcFuncModel.CanDeadBandControl && DispIcFuncModel.CanSetbackDeadBand)
            {
                var tempUpDown = (TempUpDown)sender;
                var isValueChangedByInputValue = (tempUpDown.LastOperation is not (TempUpDown.TempLastOperation.Up or TempUpDown.TempLastOperation.Down)); // 入力による変更の場合
                if (isValueChangedByInputValue)
                {
                    var aSetHeatingTemp = _driveOperationLibrary.IsCelsiusMode() ? (double)tempUpDown.Value : SearchFTempMethod.SearchFTemp((double)tempUpDown.Value, 1);
                    var aHeatTempMinV = _driveOperationLibrary.IsCelsiusMode() ? DispIcFuncModel.HeatTempMinValue : SearchFTempMethod.SearchFTemp(DispIcFuncModel.HeatTempMinValue, 1);
                    if (aSetHeatingTemp >= aHeatTempMinV)
                    {
                        var aCoolTempMaxV = _driveOperationLibrary.IsCelsiusMode() ? DispIcFuncModel.CoolTempMaxValue : SearchFTempMethod.SearchFTemp(DispIcFuncModel.CoolTempMaxValue, 1);
                        var aDeadBandV = _driveOperationLibrary.IsCelsiusMode() ? DispIcFuncModel.DeadBandValue : DispIcFuncModel.DeadBandValue * 2;
                        if (aSetHeatingTemp <= (aCoolTempMaxV - aDeadBandV))
                        {
                            var aSetbackCoolTemp = _driveOperationLibrary.IsCelsiusMode() ? (double)this.nudSetbackCoolTemp.Value : SearchFTempMethod.SearchFTemp((double)this.nudSetbackCoolTemp.Value, 1);
                            if ((aSetbackCoolTemp - aSetHeatingTemp) < aDeadBandV)
                            {
                                this.nudSetbackCoolTemp.UpButton();
                            }
                        }
                        else
                        {
                            // 変更をキャンセル
                            tempUpDown.CancelInputValue();
                        }
                    }
                    else
                    {
                        // 変更をキャンセル
                        tempUpDown.CancelInputValue();
                    }
                }
            }

            if (chkTemp.Checked.Equals(false))
            {
                chkTemp.Checked = true;
            }
        }

        /// <summary>
        /// LEV開度値変更時処理
        /// </summary>
        private void LevOpenNum_ValueChanged(object sender, EventArgs e)
        {
            // Any change of the opening, also one written while displaying, ticks LEV and forces
            // pulse; SetParameterLevOpenStatus writes the value before picking the radio, so a Fix
            // status read from the unit still ends up checked.
            this.chkLev.Checked = true;
            this.rbLevPulse.Checked = true;
        }

        /// <summary>
        /// LEV2開度値変更時処理
        /// </summary>
        private void Lev2OpenNum_ValueChanged(object sender, EventArgs e)
        {
            // Same coupling for the second LEV, with the same write order in
            // SetParameterLev2OpenStatus.
            this.chkLev2.Checked = true;
            this.rbLev2Pulse.Checked = true;
        }

        /// <summary>
        /// ［アドレス直接指定］時処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void AddressSelect_CheckedChanged(object sender, EventArgs e)
        {
            // The picker's current list becomes the send list for multi mode and is what
            // GetAdrList returns on the next search.
            this.AddressList = this.masAddressSelect.AddressList;
        }

        #endregion イベントメソッド

        #region 画面初期化メソッド

        /// <summary>
        /// 駆動操作画面コントロール初期化
        /// </summary>
        private void InitializeOperationControls()
        {
            // Unchecks every radio inside grpOperation, then restores the plain indoor layout:
            // single temperature shown, DOAS and optional controls hidden, every panel inactive
            // and nothing ticked.
            SetControlCollection(this.grpOperation.Controls);
            ClearSettingCheck();
            HideDoasControls();
            this.nudSetTemp.Visible = true;
            this.nudDrySetTemp.Visible = false;
            this.nudCoolSetTemp.Visible = false;
            this.nudHeatSetTemp.Visible = false;
            this.nudAutoSetTemp.Visible = false;
            this.nudAutoHeatSetTemp.Visible = false;
            this.nudSetbackCoolTemp.Visible = false;
            this.nudSetbackHeatTemp.Visible = false;
            this.picAutoDual.Visible = false;
            this.picSetback.Visible = false;
            // Temperature limits and units are reapplied in their non-power-saving form.
            SetCurrentTempControl(false);

            ctlOnOff.Visible = true;
            pnlMode.Visible = true;
            pnlModeBuWh.Visible = false;
            pnlTemp.Visible = true;
            ctlWindVelocity.Visible = true;
            ctlDamper.Visible = true;
            ctlHumidifier.Visible = true;
            pnlLev.Visible = true;
            pnlLev2.Visible = false;
            _valveOpenSettingControl.Visible = false;

            //機能初期化
            ctlOnOff.IsActive = false;
            pnlMode.Active = false;
            pnlModeBuWh.Active = false;
            pnlTemp.Active = false;
            ctlWindVelocity.IsActive = false;
            ctlDamper.IsActive = false;
            ctlHumidifier.IsActive = false;
            pnlLev.Active = false;
            pnlLev2.Active = false;
            _valveOpenSettingControl.IsActive = false;

            // Zero is raised to each control's minimum by SetControlValue, 40 after Load, so the
            // LEV values start at the bottom of their range.
            SetControlValue(this.nudLevOpenNum, decimal.Zero);
            SetControlValue(this.nudLev2OpenNum, decimal.Zero);

            // Swaps the M00137 text back to M00136 in the first LEV title, undoing the replacement
            // that BindBuWh makes for WH units.
            this.lblLevTitle.Text = this.lblLevTitle.Text.Replace(MessageManager.GetMessage(MessageManager.MessageCode.M00137),
                MessageManager.GetMessage(MessageManager.MessageCode.M00136));
            this.pnlLev2.Visible = false;
            pnlMode.Visible = true;
            pnlModeBuWh.Visible = false;
            SetTestRunEnable(true);
            // No wind type and no auto wind, which also resets the wind control's fan value to its
            // default.
            this.SetFunctionInformation(ICFunctionMonitorModel.ICFunctionWindVelocityType.WindNone, false);
            // Unit change and filter reset are disabled, water reset hidden and all four target
            // radios enabled; BindBuWh and SetUnitInfomation narrow these again.
            this.btnChangeUnit.Enabled = false;
            this.btnFilterReset.Visible = true;
            this.btnFilterReset.Enabled = false;
            this.btnWaterReset.Visible = false;
            this.rbTargetAll.Enabled = true;
            this.rbTargetMulti.Enabled = true;
            this.rbTargetSeries.Enabled = true;
            this.rbTargetIndividual.Enabled = true;
        }

        /// <summary>
        /// HVRF室内機かどうか
        /// </summary>
        private bool IsHvrfIndoorUnit()
        {
            return _selectedUnit != null && _selectedUnit.IsHVRFIC();
        }

        /// <summary>
        /// テンプアップダウン基準モード変更
        /// </summary>
        /// <param name="isPowerSaving">省エネモード</param>
        private void SetCurrentTempControl(bool isPowerSaving)
        {
            // The display unit comes from the library; DOAS limits are the fixed constants
            // whatever the unit, and only the DOAS control's unit flag follows the display mode.
            var isDispAsCelsiusMode = _driveOperationLibrary.IsCelsiusMode();

            // 摂氏表示コントロール設定
            if (isDispAsCelsiusMode)
            {
                UpdateCelsiusModeTempControl();
            }
            else
            {
                UpdateFahrenHeitModeTempControl(isPowerSaving);
            }

            // DOASテンプアップダウン表示単位
            ctlDoasTemp.IsCelsiusMode = isDispAsCelsiusMode;
            ctlDoasTemp.ColdCoilTempMax = DoasTempMaxValue;
            ctlDoasTemp.ColdCoilTempMin = DoasTempMinValue;
            ctlDoasTemp.SupplyAirTempMax = DoasSupplyAirTempMaxValue;
            ctlDoasTemp.SupplyAirTempMin = DoasSupplyAirTempMinValue;
        }

        /// <summary>
        /// テンプアップダウンを摂氏モードに更新
        /// </summary>
        private void UpdateCelsiusModeTempControl()
        {
            // Every temperature control in pnlTemp gets Celsius display and change units, range 0
            // to 99 and one decimal; LastOperation becomes Interlock, which the value-change
            // handlers treat as an input change rather than an up/down click.
            foreach (Control aControl in pnlTemp.Controls)
            {
                if (aControl is TempUpDown)
                {
                    (aControl as TempUpDown).LastOperation = TempUpDown.TempLastOperation.Interlock;
                    (aControl as TempUpDown).TempDisplayUnit = TempUpDown.TempUnitMode.Celsius;
                    (aControl as TempUpDown).TempChangeUnit = TempUpDown.TempUnitMode.Celsius;
                    (aControl as TempUpDown).Maximum = TempMaxValue;
                    (aControl as TempUpDown).Minimum = TempMinValue;
                    (aControl as TempUpDown).IsBuAuTempMode = false;
                    (aControl as TempUpDown).DecimalPlaces = 1; // 有効桁数
                }
            }
        }

        /// <summary>
        /// テンプアップダウンを華氏モードに更新
        /// </summary>
        /// <param name="isPowerSaving"></param>
        private void UpdateFahrenHeitModeTempControl(bool isPowerSaving)
        {
            // Fahrenheit display: without power saving, every temperature control shows Fahrenheit
            // but changes in Celsius, with range 0 to 40 and no decimals.
            if (!isPowerSaving)
            {
                foreach (Control aControl in pnlTemp.Controls)
                {
                    if (aControl is TempUpDown)
                    {
                        (aControl as TempUpDown).LastOperation = TempUpDown.TempLastOperation.Interlock;
                        (aControl as TempUpDown).TempDisplayUnit = TempUpDown.TempUnitMode.Fahrenheit;
                        (aControl as TempUpDown).TempChangeUnit = TempUpDown.TempUnitMode.Celsius;
                        (aControl as TempUpDown).Maximum = SetTempMaxValue;
                        (aControl as TempUpDown).Minimum = SetTempMinValue;
                        (aControl as TempUpDown).IsBuAuTempMode = false;
                        (aControl as TempUpDown).DecimalPlaces = 0; // 有効桁数
                    }
                }
            }
            else
            {
                // With power saving only nudSetTemp is changed: Fahrenheit display and change
                // units, range 0 to 99, no decimals and the BU/AU flag, then 25 is written through
                // SetControlValue.
                this.nudSetTemp.LastOperation = TempUpDown.TempLastOperation.Interlock;
                this.nudSetTemp.TempDisplayUnit = TempUpDown.TempUnitMode.Fahrenheit;
                this.nudSetTemp.TempChangeUnit = TempUpDown.TempUnitMode.Fahrenheit;
                this.nudSetTemp.Maximum = TempMaxValue;
                this.nudSetTemp.Minimum = TempMinValue;
                this.nudSetTemp.IsBuAuTempMode = true;
                this.nudSetTemp.DecimalPlaces = 0; // 有効桁数
                SetControlValue(this.nudSetTemp, 25);
            }
        }

        /// <summary>
        /// 画面のラジオボタン設定
        /// </summary>
        /// <param name="cCol">コントロールコレクション</param>
        private void SetControlCollection(Control.ControlCollection cCol)
        {
            // Depth first: a container's children are handled before the container itself is
            // tested, and each RadioButton found is unchecked and given the off image; other
            // controls are left as they are.
            foreach (Control c in cCol)
            {
                if (c.HasChildren)
                {
                    SetControlCollection(c.Controls);
                }
                if (c is RadioButton)
                {
                    (c as RadioButton).Checked = false;
                    (c as RadioButton).ImageIndex = 0;
                }
            }
        }

        /// <summary>
        /// チェックボックスアイテム初期化
        /// </summary>
        private void ClearSettingCheck()
        {
            // Unticks every send flag, including the DOAS temperature and LEV controls that the
            // designer starts with IsSetting true; SetUnitInfomation calls this after values are
            // displayed so a display never counts as an edit.
            ctlOnOff.IsSetting = false;
            chkMode.Checked = false;
            chkModeBuWh.Checked = false;
            ctlDoasMode.IsSetting = false;
            chkTemp.Checked = false;
            ctlDoasTemp.IsSetting = false;
            ctlWindVelocity.IsSetting = false;
            ctlDoasInterlock.IsSetting = false;
            ctlDamper.IsSetting = false;
            ctlDoasLevLevel.IsSetting = false;
            ctlHumidifier.IsSetting = false;
            chkLev.Checked = false;
            chkLev2.Checked = false;
            _valveOpenSettingControl.IsSetting = false;
        }

        #endregion 画面初期化メソッド

        #region 駆動操作情報取得メソッド

        /// <summary>
        /// ユニット情報より駆動動作情報を取得し、画面に表示する。
        /// </summary>
        /// <param name="selectedUnit">対象ユニット情報</param>
        private void GetDriveOperationBySelectUnit(UnitAttribute selectedUnit)
        {
            // Guards on _selectedUnit, which is also the unit the only caller passes in.
            if (this._selectedUnit == null)
            {
                return;
            }

            // A custom panel reads and shows its own values, so the generic read below is skipped.
            if (_customDriveOperationPanel != null)
            {
                _customDriveOperationPanel.Monitor();
                return;
            }

            DriveOperationDisplayModel driveOperationModel;
            // VAV, AH and AH_FLVC units are read with one library call, VAV also reading its wind
            // value for later sends; every other kind is read item by item according to which
            // panels are active.
            switch ((AttributeCodes)selectedUnit.AttributeCode)
            {
                case AttributeCodes.VAV:
                    _driveOperationLibrary.GetDriveOperationForAhFlVd(selectedUnit.Address, out driveOperationModel);
                    _driveOperationLibrary.GetVavWind(selectedUnit.Address, out _vavWind);
                    break;
                case AttributeCodes.AH:
                case AttributeCodes.AH_FLVC:
                    _driveOperationLibrary.GetDriveOperationForAhFlVd(selectedUnit.Address, out driveOperationModel);
                    break;
                default:
                    driveOperationModel = this.GetTargetIcUnitDriveOperationModel(selectedUnit);
                    break;
            }
            // Each setter writes only into its panel when that panel is active and returns early
            // otherwise.
            this.SetParameterTargetIcUnitDriveOperationModel(driveOperationModel);
        }

        private DriveOperationDisplayModel GetTargetIcUnitDriveOperationModel(UnitAttribute selectedUnit)
        {
            // Fills a new model item by item; each getter returns at once for an inactive panel
            // and writes its field only when the library read succeeds, so unread fields keep the
            // model's defaults.
            int address = selectedUnit.Address;
            var driveOperationModel = new DriveOperationDisplayModel();
            GetOnOffPowerStatus(address, ref driveOperationModel);
            GetDriveOperationModeStatus(address, ref driveOperationModel);
            GetBuWhModeStatus(address, ref driveOperationModel);
            GetFanStatus(selectedUnit, address, ref driveOperationModel);
            GetTempStatus(address, ref driveOperationModel);
            GetDOASModeStatus(address, ref driveOperationModel);
            GetDamperStatus(address, ref driveOperationModel);
            GetHumidifierStatus(address, ref driveOperationModel);
            GetDOASInterlockStatus(address, ref driveOperationModel);
            GetLevOpenStatus(address, ref driveOperationModel);
            GetLev2OpenStatus(address, ref driveOperationModel);
            GetDoasLevLevelStatus(address, ref driveOperationModel);
            GetValveOpenStatus(address, ref driveOperationModel);
            return driveOperationModel;
        }

        private void GetOnOffPowerStatus(int address, ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!ctlOnOff.IsActive)
            {
                return;
            }

            // _timerSettingOfOnOff is passed as out, so this call rewrites it even when it reports
            // failure.
            DriveOperationDisplayModel.OnOff onOffPowerStatus = default(DriveOperationDisplayModel.OnOff);
            if (_driveOperationLibrary.GetDriveOnOff(address, out _timerSettingOfOnOff, out onOffPowerStatus))
            {
                driveOperationModel.OnOffStatus = onOffPowerStatus;
            }
        }

        private void GetDriveOperationModeStatus(int address, ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!pnlMode.Active)
            {
                return;
            }

            DriveOperationDisplayModel.Mode driveOperationModeStatus = default(DriveOperationDisplayModel.Mode);
            if (_driveOperationLibrary.GetDriveOperationMode(address, out driveOperationModeStatus))
            {
                driveOperationModel.ModeStatus = driveOperationModeStatus;
            }
        }

        private void GetBuWhModeStatus(int address, ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!pnlModeBuWh.Active)
            {
                return;
            }

            DriveOperationDisplayModel.ModeBuWh operationModeBuWhStatus = default(DriveOperationDisplayModel.ModeBuWh);
            if (_driveOperationLibrary.GetDriveOperationModeForBuWh(address, out operationModeBuWhStatus))
            {
                driveOperationModel.ModeStatusForBuWh = operationModeBuWhStatus;
            }
        }

        private void GetFanStatus(UnitAttribute selectedUnit, int address, ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!ctlWindVelocity.IsActive)
            {
                return;
            }

            // The ventilation model supplies the wind type when the unit has one, otherwise the
            // indoor model; both are the Disp models set during binding.
            ICFunctionMonitorModel.ICFunctionWindVelocityType windFlowType = this.DispIcFuncModel.WindVelocityType;
            if (selectedUnit.HasVentilationUnitFunctionModel())
            {
                windFlowType = this.DispVentilationUnitFuncModel.WindVelocityType;
            }

            DriveOperationDisplayModel.Fan fan = default(DriveOperationDisplayModel.Fan);
            if (_driveOperationLibrary.GetFan(address, windFlowType, out fan))
            {
                driveOperationModel.FanStatus = fan;
            }
        }

        private void GetTempStatus(int address, ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!pnlTemp.Active)
            {
                return;
            }

            // Mode-temperature units read five values into SetModeTemp, other units one value into
            // SetTemp.
            if (this.DispIcFuncModel.CanModeTempSetting)
            {
                var temps = new double[5];
                if (_driveOperationLibrary.GetTemp(address, out temps))
                {
                    for (var i = 0; i < temps.Length; i++)
                    {
                        driveOperationModel.SetModeTemp[i] = double.Parse(temps[i].ToString());
                    }
                }
            }
            else
            {
                double temp;
                if (_driveOperationLibrary.GetTemp(address, out temp))
                {
                    driveOperationModel.SetTemp = double.Parse(temp.ToString());
                }
            }
        }

        private void GetDOASModeStatus(int address, ref DriveOperationDisplayModel driveOperationModel)
        {
            // Read when either the DOAS mode or the DOAS temperature control is active; returned
            // slots 0 to 3 map to manual cold coil, manual supply air, auto cold coil and auto
            // supply air.
            if (!ctlDoasMode.IsActive && !ctlDoasTemp.IsActive)
            {
                return;
            }

            DriveOperationDisplayModel.DOASMode doasMode = default(DriveOperationDisplayModel.DOASMode);
            var calledTempStatus = new double[5];
            if (_driveOperationLibrary.GetDOASTemp(address, 2, ref doasMode, ref calledTempStatus))
            {
                driveOperationModel.DOASStatusModel.ModeStatus = doasMode;
                driveOperationModel.DOASStatusModel.ManualColdCoilTemp = double.Parse(calledTempStatus[0].ToString());
                driveOperationModel.DOASStatusModel.ManualSupplyAirTemp = double.Parse(calledTempStatus[1].ToString());
                driveOperationModel.DOASStatusModel.AutoColdCoilTemp = double.Parse(calledTempStatus[2].ToString());
                driveOperationModel.DOASStatusModel.AutoSupplyAirTemp = double.Parse(calledTempStatus[3].ToString());
            }
        }

        private void GetDamperStatus(int address, ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!ctlDamper.IsActive)
            {
                return;
            }

            DriveOperationDisplayModel.Damper damperStatus = default(DriveOperationDisplayModel.Damper);
            if (_driveOperationLibrary.GetDamper(address, out damperStatus))
            {
                driveOperationModel.DamperStatus = damperStatus;
            }
        }

        private void GetHumidifierStatus(int address, ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!ctlHumidifier.IsActive)
            {
                return;
            }

            DriveOperationDisplayModel.Humidifier humidifierStatus = default(DriveOperationDisplayModel.Humidifier);
            if (_driveOperationLibrary.GetHumidifier(address, out humidifierStatus))
            {
                driveOperationModel.HumidifierStatus = humidifierStatus;
            }
        }

        private void GetDOASInterlockStatus(int address, ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!ctlDoasInterlock.IsActive)
            {
                return;
            }

            DriveOperationDisplayModel.DOASInterlock doasInterlockStatus = default(DriveOperationDisplayModel.DOASInterlock);
            if (_driveOperationLibrary.GetDOASInterlock(address, ref doasInterlockStatus))
            {
                driveOperationModel.DOASStatusModel.InterlockStatus = doasInterlockStatus;
            }
        }

        private void GetLevOpenStatus(int address, ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!pnlLev.Active)
            {
                return;
            }

            // Defaults to opening 0 and Fix before the read, so a failed read shows Fix with the
            // control held at its minimum.
            driveOperationModel.LevOpenNum = 0;
            driveOperationModel.LevOpenStatus = DriveOperationDisplayModel.LevFix.Fix;
            int levOpenNumStatus = 0;
            DriveOperationDisplayModel.LevFix levOpenStatus = default(DriveOperationDisplayModel.LevFix);
            if (_driveOperationLibrary.GetLev(address, 1, out levOpenNumStatus, out levOpenStatus))
            {
                driveOperationModel.LevOpenNum = levOpenNumStatus;
                driveOperationModel.LevOpenStatus = levOpenStatus;
            }
        }

        private void GetLev2OpenStatus(int address, ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!pnlLev2.Active)
            {
                return;
            }

            driveOperationModel.Lev2OpenNum = 0;
            driveOperationModel.Lev2OpenStatus = DriveOperationDisplayModel.LevFix.Fix;
            int lev2OpenNumStatus = 0;
            DriveOperationDisplayModel.LevFix lev2OpenStatus = default(DriveOperationDisplayModel.LevFix);
            // The second LEV uses index 2 of the same library call as the first.
            if (_driveOperationLibrary.GetLev(address, 2, out lev2OpenNumStatus, out lev2OpenStatus))
            {
                driveOperationModel.Lev2OpenNum = lev2OpenNumStatus;
                driveOperationModel.Lev2OpenStatus = lev2OpenStatus;
            }
        }

        private void GetValveOpenStatus(int address, ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!_valveOpenSettingControl.IsActive)
            {
                return;
            }

            driveOperationModel.ValveOpenNum = 0;
            driveOperationModel.ValveOpenStatus = DriveOperationDisplayModel.LevFix.Fix;
            int valveOpenNumStatus = 0;
            DriveOperationDisplayModel.LevFix valveOpenStatus = default(DriveOperationDisplayModel.LevFix);

            // Same pattern for the valve: opening 0 and Fix stay in the model when the read fails.
            if (!_driveOperationLibrary.GetValveOpen(address, ref valveOpenNumStatus, ref valveOpenStatus))
            {
                return;
            }
            driveOperationModel.ValveOpenNum = valveOpenNumStatus;
            driveOperationModel.ValveOpenStatus = valveOpenStatus;
        }

        private void GetDoasLevLevelStatus(int address, ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!ctlDoasLevLevel.IsActive)
            {
                return;
            }

            driveOperationModel.LevOpenNum = 0;
            int levNum;
            // The value goes into the DOAS sub-model, which SetParameterDoasLevLevelStatus reads.
            if (_driveOperationLibrary.GetDOASLev(address, 1, out levNum))
            {
                driveOperationModel.DOASStatusModel.LevOpenNum = levNum;
            }
        }

        private void SetParameterTargetIcUnitDriveOperationModel(DriveOperationDisplayModel driveOperationModel)
        {
            // Writes the read model into the controls in the same item order used for reading;
            // these writes raise the controls' change handlers, whose ticks SetUnitInfomation
            // clears afterwards.
            SetParameterOnOffPowerStatus(driveOperationModel);
            SetParameterSetModeStatus(driveOperationModel);
            SetParameterBuWhModeStatus(driveOperationModel);
            SetParameterFanStatus(driveOperationModel);
            SetParameterTempStatus(driveOperationModel);
            SetParameterDOASModeStatus(driveOperationModel);
            SetParameterDamperStatus(driveOperationModel);
            SetParameterHumidifierStatus(driveOperationModel);
            SetParameterDOASInterlockStatus(driveOperationModel);
            SetParameterLevOpenStatus(driveOperationModel);
            SetParameterLev2OpenStatus(driveOperationModel);
            SetParameterDoasLevLevelStatus(driveOperationModel);
            SetParameterValveOpenStatus(driveOperationModel);
        }

        private void SetParameterOnOffPowerStatus(DriveOperationDisplayModel driveOperationModel)
        {
            if (!ctlOnOff.IsActive)
            {
                return;
            }

            ctlOnOff.OnOffStatus = driveOperationModel.OnOffStatus;
        }

        private void SetParameterSetModeStatus(DriveOperationDisplayModel driveOperationModel)
        {
            if (!pnlMode.Active)
            {
                return;
            }

            // CoolDry and CoolHeat both select the CoolDry radio, and SetOpModeTk maps that radio
            // back per unit when sending; an unlisted mode leaves the radios as they were.
            switch (driveOperationModel.ModeStatus)
            {
                case DriveOperationDisplayModel.Mode.Auto:
                    rbModeAuto.Checked = true;
                    break;

                case DriveOperationDisplayModel.Mode.Dry:
                    rbModeDry.Checked = true;
                    break;

                case DriveOperationDisplayModel.Mode.Cool:
                    rbModeCool.Checked = true;
                    break;

                case DriveOperationDisplayModel.Mode.Heat:
                    rbModeHeat.Checked = true;
                    break;

                case DriveOperationDisplayModel.Mode.CoolDry:
                case DriveOperationDisplayModel.Mode.CoolHeat:
                    rbModeCoolDry.Checked = true;
                    break;

                case DriveOperationDisplayModel.Mode.DriveOfWholeHome:
                    rbModeDriveOfWholeHome.Checked = true;
                    break;

                case DriveOperationDisplayModel.Mode.Auto2:
                    rbModeAuto2.Checked = true;
                    break;

                default:
                    break;
            }
        }

        private void SetParameterBuWhModeStatus(DriveOperationDisplayModel driveOperationModel)
        {
            if (!pnlModeBuWh.Active)
            {
                return;
            }

            // After choosing the radio, the dry lock is reapplied here because setting Checked
            // from code does not raise the Click handler that normally does it.
            switch (driveOperationModel.ModeStatusForBuWh)
            {
                case DriveOperationDisplayModel.ModeBuWh.Auto:
                    this.rbBuWhAuto.Checked = true;
                    break;

                case DriveOperationDisplayModel.ModeBuWh.Dry:
                    this.rbBuWhDry.Checked = true;
                    break;

                case DriveOperationDisplayModel.ModeBuWh.Cool:
                    this.rbBuWhCool.Checked = true;
                    break;

                case DriveOperationDisplayModel.ModeBuWh.Heat:
                    this.rbBuWhHeat.Checked = true;
                    break;

                case DriveOperationDisplayModel.ModeBuWh.CoolDry:
                    this.rbBuWhCoolDry.Checked = true;
                    break;

                default:
                    break;
            }
            UpdateBuWhDryControls();
        }

        private void SetParameterFanStatus(DriveOperationDisplayModel driveOperationModel)
        {
            if (!ctlWindVelocity.IsActive)
            {
                return;
            }

            ctlWindVelocity.Fan = driveOperationModel.FanStatus;
        }

        private void SetParameterTempStatus(DriveOperationDisplayModel driveOperationModel)
        {
            if (!pnlTemp.Active)
            {
                return;
            }

            // Slot 0 fills dry and cool, slot 1 heat, slots 3 and 4 the setback pair; auto cool
            // takes slot 0 on auto-2 units (auto heat slot 1) and slot 2 on other units.
            if (this.DispIcFuncModel.CanModeTempSetting)
            {
                if (this.DispIcFuncModel.HasAuto2Mode)
                {
                    SetControlValue(this.nudDrySetTemp, (decimal)driveOperationModel.SetModeTemp[0]);
                    SetControlValue(this.nudCoolSetTemp, (decimal)driveOperationModel.SetModeTemp[0]);
                    SetControlValue(this.nudHeatSetTemp, (decimal)driveOperationModel.SetModeTemp[1]);
                    SetControlValue(this.nudAutoSetTemp, (decimal)driveOperationModel.SetModeTemp[0]);
                    SetControlValue(this.nudAutoHeatSetTemp, (decimal)driveOperationModel.SetModeTemp[1]);
                    SetControlValue(this.nudSetbackCoolTemp, (decimal)driveOperationModel.SetModeTemp[3]);
                    SetControlValue(this.nudSetbackHeatTemp, (decimal)driveOperationModel.SetModeTemp[4]);
                }
                else
                {
                    SetControlValue(this.nudDrySetTemp, (decimal)driveOperationModel.SetModeTemp[0]);
                    SetControlValue(this.nudCoolSetTemp, (decimal)driveOperationModel.SetModeTemp[0]);
                    SetControlValue(this.nudHeatSetTemp, (decimal)driveOperationModel.SetModeTemp[1]);
                    SetControlValue(this.nudAutoSetTemp, (decimal)driveOperationModel.SetModeTemp[2]);
                    SetControlValue(this.nudSetbackCoolTemp, (decimal)driveOperationModel.SetModeTemp[3]);
                    SetControlValue(this.nudSetbackHeatTemp, (decimal)driveOperationModel.SetModeTemp[4]);
                }

                // The copy keeps the values as read, while the controls hold them after clamping
                // to their ranges.
                this._setModeTemp = (double[])driveOperationModel.SetModeTemp.Clone();
                return;
            }

            SetControlValue(this.nudSetTemp, (decimal)driveOperationModel.SetTemp);
        }

        private void SetParameterDOASModeStatus(DriveOperationDisplayModel driveOperationModel)
        {
            if (!ctlDoasMode.IsActive && !ctlDoasTemp.IsActive)
            {
                return;
            }

            // All four DOAS temperatures are remembered; ApplyDOASTemp then shows the pair
            // matching the mode and makes the temperature control editable only for manual.
            LastAutoColdCoilTemp = driveOperationModel.DOASStatusModel.AutoColdCoilTemp;
            LastAutoSupplyAirTemp = driveOperationModel.DOASStatusModel.AutoSupplyAirTemp;
            LastManualColdCoilTemp = driveOperationModel.DOASStatusModel.ManualColdCoilTemp;
            LastManualSupplyAirTemp = driveOperationModel.DOASStatusModel.ManualSupplyAirTemp;

            this.ctlDoasMode.DOASMode = driveOperationModel.DOASStatusModel.ModeStatus;

            this.ApplyDOASTemp();
        }

        private void SetParameterDamperStatus(DriveOperationDisplayModel driveOperationModel)
        {
            if (!ctlDamper.IsActive)
            {
                return;
            }

            ctlDamper.Damper = driveOperationModel.DamperStatus;
        }

        private void SetParameterHumidifierStatus(DriveOperationDisplayModel driveOperationModel)
        {
            if (!ctlHumidifier.IsActive)
            {
                return;
            }

            ctlHumidifier.Humidifier = driveOperationModel.HumidifierStatus;
        }

        private void SetParameterDOASInterlockStatus(DriveOperationDisplayModel driveOperationModel)
        {
            if (!ctlDoasInterlock.IsActive)
            {
                return;
            }

            this.ctlDoasInterlock.InterlockStatus = driveOperationModel.DOASStatusModel.InterlockStatus;
        }

        private void SetParameterLevOpenStatus(DriveOperationDisplayModel driveOperationModel)
        {
            if (!pnlLev.Active)
            {
                return;
            }

            // Value first: its change handler forces the pulse radio, and the switch below then
            // restores the status read from the unit.
            SetControlValue(this.nudLevOpenNum, driveOperationModel.LevOpenNum);
            switch (driveOperationModel.LevOpenStatus)
            {
                case DriveOperationDisplayModel.LevFix.Pulse:
                    rbLevPulse.Checked = true;
                    break;

                case DriveOperationDisplayModel.LevFix.Fix:
                    rbLevFix.Checked = true;
                    break;

                default:
                    break;
            }
        }

        private void SetParameterLev2OpenStatus(DriveOperationDisplayModel driveOperationModel)
        {
            if (!pnlLev2.Active)
            {
                return;
            }

            // Same write order as the first LEV, so the status read from the unit wins over the
            // handler's pulse choice.
            SetControlValue(this.nudLev2OpenNum, driveOperationModel.Lev2OpenNum);
            switch (driveOperationModel.Lev2OpenStatus)
            {
                case DriveOperationDisplayModel.LevFix.Pulse:
                    rbLev2Pulse.Checked = true;
                    break;

                case DriveOperationDisplayModel.LevFix.Fix:
                    rbLev2Fix.Checked = true;
                    break;

                default:
                    break;
            }
        }

        private void SetParameterValveOpenStatus(DriveOperationDisplayModel driveOperationModel)
        {
            if (!_valveOpenSettingControl.IsActive)
            {
                return;
            }

            _valveOpenSettingControl.ValveLevel = driveOperationModel.ValveOpenNum;

            _valveOpenSettingControl.ValveStatus = driveOperationModel.ValveOpenStatus;
        }

        private void SetParameterDoasLevLevelStatus(DriveOperationDisplayModel driveOperationModel)
        {
            if (!this.ctlDoasLevLevel.IsActive)
            {
                return;
            }

            this.ctlDoasLevLevel.LevLevel = driveOperationModel.DOASStatusModel.LevOpenNum;
        }

        #endregion 駆動操作情報取得メソッド

        #region 駆動操作送信メソッド

        /// <summary>
        /// 室内機へ駆動操作を送信する
        /// </summary>
        private void SendDriveOperation(UnitAttribute selectedUnit)
        {
            // Runs on the bgwSend thread once per unit. The displayed unit reuses its Disp models,
            // other units are read from the device, and a failed read skips the unit entirely.
            ICFunctionMonitorModel icFuncModel;
            VentilationUnitFunctionModel vuFuncModel;
            if (!GetIcUnitFunction(selectedUnit, out icFuncModel, out vuFuncModel))
            {
                return;
            }

            // Target models are shared fields, so the helpers below for mode, temperature and fan
            // see the models of the unit being sent.
            this.TargetIcFuncModel = icFuncModel;
            this.TargetVentilationUnitFuncModel = vuFuncModel;

            // The model is rebuilt from the controls for each unit because SetOpModeTk and
            // SetDriveOperationTempAsInt consult TargetIcFuncModel, which changes per unit.
            var targetDriveOperationMod = this.GetIcUnitDriveOperationModel(selectedUnit.Address);

            // VAV, AH and AH_FLVC take the whole model in one call, VAV also resending the stored
            // wind value with the mode; all other kinds go through the per-item senders, each
            // returning early when its item is not ticked.
            switch ((AttributeCodes)selectedUnit.AttributeCode)
            {
                case AttributeCodes.VAV:
                    _driveOperationLibrary.SendAcOparationfSettingForAhFlVd(selectedUnit.Address, targetDriveOperationMod, null);
                    _driveOperationLibrary.SendVavControlSetting(selectedUnit.Address, this._vavWind, targetDriveOperationMod.ModeStatus);
                    return;

                case AttributeCodes.AH:
                case AttributeCodes.AH_FLVC:
                    _driveOperationLibrary.SendAcOparationfSettingForAhFlVd(selectedUnit.Address, targetDriveOperationMod, null);
                    return;
            }

            SendOnOffSetting(selectedUnit, targetDriveOperationMod);
            SendModeSetting(selectedUnit, targetDriveOperationMod);
            SendTempSetting(selectedUnit, targetDriveOperationMod);
            SendFanSetting(selectedUnit, targetDriveOperationMod);
            SendDamperSetting(selectedUnit, targetDriveOperationMod);
            SendHumidifierSetting(selectedUnit, targetDriveOperationMod);
            SendLevSetting(selectedUnit, targetDriveOperationMod);
            SendLev2Setting(selectedUnit, targetDriveOperationMod);
            SendValveOpenSetting(selectedUnit, targetDriveOperationMod);
        }

        /// <summary>
        /// 外気処理ユニットへ駆動操作を送信する
        /// </summary>
        private void SendDriveOperationForDoas(UnitAttribute selectedUnit)
        {
            // Development DOAS units send only on/off, DOAS mode and temperature, interlock and
            // LEV level, each only when ticked.
            var targetDriveOperationMod = this.GetDriveOperationModelForDoas(selectedUnit.Address);
            SendOnOffSetting(selectedUnit, targetDriveOperationMod);
            SendDoasTempSetting(selectedUnit, targetDriveOperationMod);
            SendDoasInterlockSetting(selectedUnit, targetDriveOperationMod);
            SendDoasLevLevelSetting(selectedUnit, targetDriveOperationMod);
        }

        private bool GetIcUnitFunction(UnitAttribute unit, out ICFunctionMonitorModel icFuncModel, out VentilationUnitFunctionModel vuFuncModel)
        {
            icFuncModel = null;
            vuFuncModel = null;
            // The displayed unit reuses the models loaded while binding. Other units are read from
            // the device; the result is false if either read fails, and vuFuncModel stays null for
            // units without a ventilation model.
            if (_selectedUnit != null && unit.Address == _selectedUnit.Address)
            {
                icFuncModel = this.DispIcFuncModel;
                if (unit.HasVentilationUnitFunctionModel())
                {
                    vuFuncModel = this.DispVentilationUnitFuncModel;
                }
                return true;
            }

            bool result = true;
            result &= _driveOperationLibrary.GetIcFunction(unit.Address, out icFuncModel);
            if (unit.HasVentilationUnitFunctionModel())
            {
                result &= _driveOperationLibrary.GetVentilationUnitFunction(unit.Address, out vuFuncModel);
            }
            return result;
        }

        private void SendOnOffSetting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!dOModel.IsCheckedOnOff)
            {
                return;
            }

            // LC units use their own on/off call; development DOAS units send no timer (null), and
            // every other unit resends _timerSettingOfOnOff.
            if (uat.AttributeCode == (int)AttributeCodes.LC)
            {
                _driveOperationLibrary.SendOnOffLCSetting(uat.Address, dOModel.OnOffStatus);
                return;
            }

            if (IsDoasForDevelop(uat))
            {
                _driveOperationLibrary.SendOnOffSetting(uat.Address, dOModel.OnOffStatus, null);
                return;
            }

            _driveOperationLibrary.SendOnOffSetting(uat.Address, dOModel.OnOffStatus, _timerSettingOfOnOff);
        }

        private void SendModeSetting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!dOModel.IsCheckedMode)
            {
                return;
            }

            // Both mode senders run, but each returns unless its panel is active, so only the kind
            // of mode shown on screen is sent.
            SendTkModeSetting(uat, dOModel);
            SendBuWhModeSetting(uat, dOModel);
        }

        private void SendTkModeSetting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!pnlMode.Active)
            {
                return;
            }

            var modeStatus = dOModel.ModeStatus;
            var targetMode = GetTargetMode();
            // Outside individual mode CheckModeSetting may adjust modeStatus through ref for the
            // unit's operation spec; when it returns false the mode is not sent and a failure flag
            // is chosen from modeStatus as the check left it.
            if (targetMode != TargetMode.Individual && !_driveOperationLibrary.CheckModeSetting(ref modeStatus, TargetIcFuncModel.GetICOpeSpec()))
            {
                SetDriveOperationResult(uat, modeStatus);
                return;
            }

            _driveOperationLibrary.SendModeSetting(uat.Address, modeStatus);
        }

        private void SetDriveOperationResult(UnitAttribute uat, DriveOperationDisplayModel.Mode modeStatus)
        {
            // Heat maps to the heat flag, CoolDry and CoolHeat to the auto flag, Auto2 to the
            // setback flag; any other mode records nothing and so never appears in the summary.
            switch (modeStatus)
            {
                case DriveOperationDisplayModel.Mode.Heat:
                    _driveOperationResult[uat.Address] |= SettingResult.NG_FailedSetModeHeat;
                    return;

                case DriveOperationDisplayModel.Mode.CoolDry:
                case DriveOperationDisplayModel.Mode.CoolHeat:
                    _driveOperationResult[uat.Address] |= SettingResult.NG_FailedSetModeAuto;
                    return;

                case DriveOperationDisplayModel.Mode.Auto2:
                    _driveOperationResult[uat.Address] |= SettingResult.NG_FailedSetModeSetback;
                    return;

                default:
                    return;
            }
        }

        private void SendBuWhModeSetting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!pnlModeBuWh.Active)
            {
                return;
            }

            _driveOperationLibrary.SendModeSettingForBuWh(uat.Address, dOModel.ModeStatusForBuWh);
        }

        private void SendTempSetting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!dOModel.IsCheckedTemp)
            {
                return;
            }

            // A unit whose mode-temperature support differs from the displayed unit's gets a
            // failure flag, because the screen offered the other kind of temperature input.
            if (this.DispIcFuncModel.CanModeTempSetting != TargetIcFuncModel.CanModeTempSetting)
            {
                _driveOperationResult[uat.Address] |= SettingResult.NG_FailedSetTemp;
                return;
            }

            // Single-temperature units send SetTemp only and never touch the snapshot.
            if (!TargetIcFuncModel.CanModeTempSetting)
            {
                _driveOperationLibrary.SendTempSetting(uat.Address, dOModel.SetTemp);
                return;
            }

            if (!IsValidSetModeTempSetting(dOModel))
            {
                _driveOperationResult[uat.Address] |= SettingResult.NG_FailedSetTemp;
                return;
            }

            // The snapshot is updated only after a successful send and only for slots actually
            // sent; slots carrying the invalid marker keep their earlier values.
            if (!_driveOperationLibrary.SendTempSetting(uat.Address, dOModel.SetModeTemp))
            {
                return;
            }

            for (int i = 0; i < dOModel.SetModeTemp.Length; i++)
            {
                if (dOModel.SetModeTemp[i] != DriveOperationDisplayModel.InvalidModeTempValue)
                {
                    this._setModeTemp[i] = dOModel.SetModeTemp[i];
                }
            }
        }

        private bool IsValidSetModeTempSetting(DriveOperationDisplayModel dOModel)
        {
            bool result = true;
            // Group modes let the library validate the five values against the unit's model.
            // Individual mode always passes but marks each slot equal to the snapshot invalid,
            // e.g. changing only cooling from 26 to 27 sends 27 in slot 0 and the invalid marker
            // elsewhere.
            switch (GetTargetMode())
            {
                case TargetMode.ALL:
                case TargetMode.Series:
                case TargetMode.Multi:
                    result = _driveOperationLibrary.CheckSetTempSetting(dOModel.SetModeTemp, TargetIcFuncModel);
                    break;

                case TargetMode.Individual:
                    // 変更の無い設定温度は送信しない
                    for (int i = 0; i < dOModel.SetModeTemp.Length; i++)
                    {
                        if (dOModel.SetModeTemp[i] == this._setModeTemp[i])
                        {
                            dOModel.SetModeTemp[i] = DriveOperationDisplayModel.InvalidModeTempValue;
                        }
                    }
                    break;
            }
            return result;
        }

        private void SendFanSetting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!dOModel.IsCheckedFan)
            {
                return;
            }

            // The wind type is chosen per unit kind and then sent with the drive-operation mode
            // derived from the target radio and the selected fan status.
            ICFunctionMonitorModel.ICFunctionWindVelocityType windVelocityType = default(ICFunctionMonitorModel.ICFunctionWindVelocityType);
            bool hasAutoWindVelocity = false;

            if (uat.HasVentilationUnitFunctionModel())
            {
                // Fallback function models are stored in the fields for the current unit.
                if (this.TargetVentilationUnitFuncModel == null)
                {
                    this.TargetVentilationUnitFuncModel = new VentilationUnitFunctionModel();
                    this.TargetVentilationUnitFuncModel.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.Ventilation;
                }
                windVelocityType = this.TargetVentilationUnitFuncModel.WindVelocityType;
                hasAutoWindVelocity = this.TargetVentilationUnitFuncModel.HasAutoWindVelocity;
            }
            else
            {
                if (TargetIcFuncModel == null)
                {
                    TargetIcFuncModel = new ICFunctionMonitorModel();
                    TargetIcFuncModel.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.Step4;
                }
                windVelocityType = TargetIcFuncModel.WindVelocityType;
                hasAutoWindVelocity = TargetIcFuncModel.HasAutoWindVelocity;
            }

            _driveOperationLibrary.SendFanSetting(
                uat.Address,
                dOModel.DriveOperationMode,
                windVelocityType,
                dOModel.FanStatus);
        }

        private void SendDamperSetting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!dOModel.IsCheckedDamper)
            {
                return;
            }

            _driveOperationLibrary.SendDamperSetting(uat.Address, dOModel.DamperStatus);
        }

        private void SendHumidifierSetting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!dOModel.IsCheckedHumidifier)
            {
                return;
            }

            _driveOperationLibrary.SendHumidifierSetting(uat.Address, dOModel.HumidifierStatus);
        }

        private void SendLevSetting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!dOModel.IsCheckedLev)
            {
                return;
            }

            // LEV index 1; SendLev2Setting uses index 2 with the second LEV's values.
            _driveOperationLibrary.SendLevSetting(uat.Address, 1, dOModel.LevOpenNum, dOModel.LevOpenStatus);
        }

        private void SendLev2Setting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!dOModel.IsCheckedLev2)
            {
                return;
            }

            _driveOperationLibrary.SendLevSetting(uat.Address, 2, dOModel.Lev2OpenNum, dOModel.Lev2OpenStatus);
        }

        private void SendDoasTempSetting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!dOModel.IsCheckedDOASModeTemp)
            {
                return;
            }

            // Only manual mode sends real cold-coil and supply-air values in slots 0 and 1; every
            // other slot, and both slots in other modes, carry the invalid marker.
            var temps = new double[]
                {
                    dOModel.DOASStatusModel.ModeStatus == DriveOperationDisplayModel.DOASMode.Manual
                        ? dOModel.DOASStatusModel.ManualColdCoilTemp
                        : DriveOperationDisplayModel.InvalidModeTempValue,
                    dOModel.DOASStatusModel.ModeStatus == DriveOperationDisplayModel.DOASMode.Manual
                        ? dOModel.DOASStatusModel.ManualSupplyAirTemp
                        : DriveOperationDisplayModel.InvalidModeTempValue,
                    DriveOperationDisplayModel.InvalidModeTempValue,
                    DriveOperationDisplayModel.InvalidModeTempValue,
                    DriveOperationDisplayModel.InvalidModeTempValue,
                };
            _driveOperationLibrary.SendDOASTempSetting(uat.Address, dOModel.DOASStatusModel.ModeStatus, temps);
        }

        private void SendDoasInterlockSetting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!dOModel.IsCheckedDOASInterlock)
            {
                return;
            }

            _driveOperationLibrary.SendDOASInterlockSetting(uat.Address, dOModel.DOASStatusModel.InterlockStatus);
        }

        private void SendDoasLevLevelSetting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!dOModel.IsCheckedDOASLevLevel)
            {
                return;
            }

            _driveOperationLibrary.SendDOASLevLevelSetting(uat.Address, dOModel.DOASStatusModel.LevOpenNum);
        }

        private void SendValveOpenSetting(UnitAttribute uat, DriveOperationDisplayModel dOModel)
        {
            if (!dOModel.IsCheckedValveOpen)
            {
                return;
            }

            _driveOperationLibrary.SendValveOpenSetting(uat.Address, dOModel.ValveOpenNum, dOModel.ValveOpenStatus);
        }

        #endregion 駆動操作送信メソッド

        #region 画面情報取得メソッド

        /// <summary>
        /// Builds the model purely from the screen; each step first clears its ticked flag and
        /// fills values only when its box or IsSetting is set.
        /// </summary>
        private DriveOperationDisplayModel GetIcUnitDriveOperationModel(int address)
        {
            var resultModel = new DriveOperationDisplayModel();

            SetDriveOperationAsInt(ref resultModel);
            SetDriveOperationOnOffPowerAsInt(ref resultModel);
            SetDriveOperationSetModeAsInt(ref resultModel);
            SetDriveOperationTempAsInt(ref resultModel);
            SetDriveOperationFanAsInt(ref resultModel);
            SetDriveOperationDamperAsInt(ref resultModel);
            SetDriveOperationHumidifierAsInt(ref resultModel);
            SetDriveOperationLevAsInt(ref resultModel);
            SetDriveOperationLev2AsInt(ref resultModel);
            SetDriveOperationValveOpenAsInt(ref resultModel);

            return resultModel;
        }

        /// <summary>
        /// MDS units take only the target-mode and on/off parts of the screen.
        /// </summary>
        private DriveOperationDisplayModel GetDriveOperationModelForMds(int address)
        {
            var operationModel = new DriveOperationDisplayModel();
            SetDriveOperationAsInt(ref operationModel);
            SetDriveOperationOnOffPowerAsInt(ref operationModel);
            return operationModel;
        }

        /// <summary>
        /// DOAS units take target mode, on/off and the three DOAS parts.
        /// </summary>
        private DriveOperationDisplayModel GetDriveOperationModelForDoas(int address)
        {
            var operationModel = new DriveOperationDisplayModel();
            SetDriveOperationAsInt(ref operationModel);
            SetDriveOperationOnOffPowerAsInt(ref operationModel);
            SetDriveOperationDOASModeAsInt(ref operationModel);
            SetDriveOperationDOASTempAsInt(ref operationModel);
            SetDriveOperationDOASInterlockAsInt(ref operationModel);
            SetDriveOperationDoasLevLevelAsInt(ref operationModel);
            return operationModel;
        }

        /// <summary>
        /// 画面情報を各個別パラメータに設定する。
        /// </summary>
        /// <param name="driveOperationModel">全入力情報</param>
        private void SetDriveOperationAsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            // Maps the target radio to the drive-operation mode used for fan sends: all gives D1,
            // series D2, multi Ventilation, anything else D3.
            if (rbTargetAll.Checked)
            {
                driveOperationModel.DriveOperationMode = DriveOperationDisplayModel.ICDriveOperationMode.D1;
                return;
            }
            if (rbTargetSeries.Checked)
            {
                driveOperationModel.DriveOperationMode = DriveOperationDisplayModel.ICDriveOperationMode.D2;
                return;
            }
            if (rbTargetMulti.Checked)
            {
                driveOperationModel.DriveOperationMode = DriveOperationDisplayModel.ICDriveOperationMode.Ventilation;
                return;
            }
            driveOperationModel.DriveOperationMode = DriveOperationDisplayModel.ICDriveOperationMode.D3;
        }

        /// <summary>
        /// 画面情報を各個別パラメータに設定する。
        /// </summary>
        /// <param name="driveOperationModel">全入力情報</param>
        private void SetDriveOperationOnOffPowerAsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            driveOperationModel.IsCheckedOnOff = false;

            if (!this.ctlOnOff.IsSetting)
            {
                return;
            }

            driveOperationModel.IsCheckedOnOff = true;
            driveOperationModel.OnOffStatus = ctlOnOff.OnOffStatus;
        }

        /// <summary>
        /// 画面情報を各個別パラメータに設定する。
        /// </summary>
        /// <param name="driveOperationModel">全入力情報</param>
        private void SetDriveOperationSetModeAsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            // The normal mode panel takes priority over the BU/WH panel; with neither active
            // IsCheckedMode stays false.
            driveOperationModel.IsCheckedMode = false;

            if (this.pnlMode.Active)
            {
                SetOpModeTk(ref driveOperationModel);
                return;
            }

            if (this.pnlModeBuWh.Active)
            {
                SetOpModeBuWh(ref driveOperationModel);
                return;
            }
        }

        /// <summary>
        /// 運転モードを取得する
        /// </summary>
        private void SetOpModeTk(ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!chkMode.Checked)
            {
                return;
            }

            driveOperationModel.IsCheckedMode = true;
            // Radios are tested in a fixed order and the first checked one wins; with the box
            // ticked but no radio checked, IsCheckedMode is true while ModeStatus keeps the model
            // default.
            if (rbModeAuto.Checked)
            {
                driveOperationModel.ModeStatus = DriveOperationDisplayModel.Mode.Auto;
                return;
            }

            if (rbModeDry.Checked)
            {
                driveOperationModel.ModeStatus = DriveOperationDisplayModel.Mode.Dry;
                return;
            }

            if (rbModeCool.Checked)
            {
                driveOperationModel.ModeStatus = DriveOperationDisplayModel.Mode.Cool;
                return;
            }

            if (rbModeHeat.Checked)
            {
                driveOperationModel.ModeStatus = DriveOperationDisplayModel.Mode.Heat;
                return;
            }

            if (rbModeCoolDry.Checked)
            {
                // The CoolDry radio becomes CoolDry for single-temperature units and for
                // mode-temperature units without auto 2, and CoolHeat for mode-temperature units
                // with auto 2, judged by the unit being sent.
                if (!TargetIcFuncModel.CanModeTempSetting)
                {
                    driveOperationModel.ModeStatus = DriveOperationDisplayModel.Mode.CoolDry;
                    return;
                }

                driveOperationModel.ModeStatus = TargetIcFuncModel.HasAuto2Mode
                                                     ? DriveOperationDisplayModel.Mode.CoolHeat
                                                     : DriveOperationDisplayModel.Mode.CoolDry;
                return;
            }

            if (rbModeDriveOfWholeHome.Checked)
            {
                driveOperationModel.ModeStatus = DriveOperationDisplayModel.Mode.DriveOfWholeHome;
                return;
            }

            if (rbModeAuto2.Checked)
            {
                driveOperationModel.ModeStatus = DriveOperationDisplayModel.Mode.Auto2;
                return;
            }
        }

        /// <summary>
        /// 運転モードを取得する
        /// </summary>
        private void SetOpModeBuWh(ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!chkModeBuWh.Checked)
            {
                return;
            }

            driveOperationModel.IsCheckedMode = true;

            if (rbBuWhAuto.Checked)
            {
                driveOperationModel.ModeStatusForBuWh = DriveOperationDisplayModel.ModeBuWh.Auto;
                return;
            }

            if (rbBuWhDry.Checked)
            {
                driveOperationModel.ModeStatusForBuWh = DriveOperationDisplayModel.ModeBuWh.Dry;
                return;
            }

            if (rbBuWhCool.Checked)
            {
                driveOperationModel.ModeStatusForBuWh = DriveOperationDisplayModel.ModeBuWh.Cool;
                return;
            }

            if (rbBuWhHeat.Checked)
            {
                driveOperationModel.ModeStatusForBuWh = DriveOperationDisplayModel.ModeBuWh.Heat;
                return;
            }

            if (rbBuWhCoolDry.Checked)
            {
                driveOperationModel.ModeStatusForBuWh = DriveOperationDisplayModel.ModeBuWh.CoolDry;
                return;
            }
        }

        private void SetDriveOperationTempAsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            // Slot layout: 0 cool, 1 heat, 2 auto (invalid marker on auto-2 units), 3 setback
            // cool, 4 setback heat; the dry and auto-heat controls are not read, being interlocked
            // with cool and heat in the dual layouts.
            driveOperationModel.IsCheckedTemp = false;

            if (!chkTemp.Checked)
            {
                return;
            }

            driveOperationModel.IsCheckedTemp = true;

            // Decided by the unit being sent, so the same screen gives five slots for one unit and
            // a single SetTemp for another.
            if (TargetIcFuncModel.CanModeTempSetting)
            {
                driveOperationModel.SetModeTemp[0] = (double)nudCoolSetTemp.Value;
                driveOperationModel.SetModeTemp[1] = (double)nudHeatSetTemp.Value;

                driveOperationModel.SetModeTemp[2] = DriveOperationDisplayModel.InvalidModeTempValue;

                if (!TargetIcFuncModel.HasAuto2Mode)
                {
                    driveOperationModel.SetModeTemp[2] = (double)nudAutoSetTemp.Value;
                }
                driveOperationModel.SetModeTemp[3] = (double)nudSetbackCoolTemp.Value;
                driveOperationModel.SetModeTemp[4] = (double)nudSetbackHeatTemp.Value;
                return;
            }

            driveOperationModel.SetTemp = (double)nudSetTemp.Value;
        }

        private void SetDriveOperationFanAsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            driveOperationModel.IsCheckedFan = false;

            if (!ctlWindVelocity.IsSetting)
            {
                return;
            }
            driveOperationModel.IsCheckedFan = true;
            driveOperationModel.FanStatus = ctlWindVelocity.Fan;
        }

        private void SetDriveOperationDamperAsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            driveOperationModel.IsCheckedDamper = false;

            if (!ctlDamper.IsSetting)
            {
                return;
            }

            driveOperationModel.IsCheckedDamper = true;
            driveOperationModel.DamperStatus = ctlDamper.Damper;
        }

        private void SetDriveOperationHumidifierAsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            driveOperationModel.IsCheckedHumidifier = false;

            if (!ctlHumidifier.IsSetting)
            {
                return;
            }

            driveOperationModel.IsCheckedHumidifier = true;
            driveOperationModel.HumidifierStatus = ctlHumidifier.Humidifier;
        }

        private void SetDriveOperationLevAsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            driveOperationModel.IsCheckedLev = false;

            if (!chkLev.Checked)
            {
                return;
            }

            driveOperationModel.IsCheckedLev = true;
            // An empty text sends 0, otherwise the integer part of the value; pulse is tested
            // before fix, and with neither checked LevOpenStatus keeps the model default.
            driveOperationModel.LevOpenNum = 0;
            if (!string.IsNullOrEmpty(this.nudLevOpenNum.Text))
            {
                driveOperationModel.LevOpenNum = (int)this.nudLevOpenNum.Value;
            }
            if (rbLevPulse.Checked)
            {
                driveOperationModel.LevOpenStatus = DriveOperationDisplayModel.LevFix.Pulse;
                return;
            }

            if (rbLevFix.Checked)
            {
                driveOperationModel.LevOpenStatus = DriveOperationDisplayModel.LevFix.Fix;
                return;
            }
        }

        private void SetDriveOperationLev2AsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            driveOperationModel.IsCheckedLev2 = false;

            if (!chkLev2.Checked)
            {
                return;
            }

            driveOperationModel.IsCheckedLev2 = true;
            driveOperationModel.Lev2OpenNum = 0;
            if (!string.IsNullOrEmpty(this.nudLev2OpenNum.Text))
            {
                driveOperationModel.Lev2OpenNum = (int)this.nudLev2OpenNum.Value;
            }
            if (rbLev2Pulse.Checked)
            {
                driveOperationModel.Lev2OpenStatus = DriveOperationDisplayModel.LevFix.Pulse;
                return;
            }

            if (rbLev2Fix.Checked)
            {
                driveOperationModel.Lev2OpenStatus = DriveOperationDisplayModel.LevFix.Fix;
                return;
            }
        }

        private void SetDriveOperationDOASModeAsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            // Mode and temperature share IsCheckedDOASModeTemp: this step resets it and the
            // temperature step can only set it, so an edit of either sends mode and temperatures
            // together.
            driveOperationModel.IsCheckedDOASModeTemp = false;

            if (!this.ctlDoasMode.IsSetting)
            {
                return;
            }

            driveOperationModel.IsCheckedDOASModeTemp = true;
            driveOperationModel.DOASStatusModel.ModeStatus = this.ctlDoasMode.DOASMode;
        }

        private void SetDriveOperationDOASTempAsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            if (!this.ctlDoasTemp.IsSetting)
            {
                return;
            }

            driveOperationModel.IsCheckedDOASModeTemp = true;

            // With the mode control on auto, the remembered manual pair is used instead of the
            // read-only values on screen.
            if (this.ctlDoasMode.DOASMode == DriveOperationDisplayModel.DOASMode.Auto)
            {
                driveOperationModel.DOASStatusModel.ManualColdCoilTemp = this.LastManualColdCoilTemp;
                driveOperationModel.DOASStatusModel.ManualSupplyAirTemp = this.LastManualSupplyAirTemp;
                return;
            }

            driveOperationModel.DOASStatusModel.ManualColdCoilTemp = (double)this.ctlDoasTemp.ColdCoilTemp;
            driveOperationModel.DOASStatusModel.ManualSupplyAirTemp = (double)this.ctlDoasTemp.SupplyAirTemp;
        }

        private void SetDriveOperationDOASInterlockAsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            driveOperationModel.IsCheckedDOASInterlock = false;

            if (!this.ctlDoasInterlock.IsSetting)
            {
                return;
            }

            driveOperationModel.IsCheckedDOASInterlock = true;
            driveOperationModel.DOASStatusModel.InterlockStatus = this.ctlDoasInterlock.InterlockStatus;
        }

        private void SetDriveOperationDoasLevLevelAsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            driveOperationModel.IsCheckedDOASLevLevel = false;

            if (!this.ctlDoasLevLevel.IsSetting)
            {
                return;
            }

            driveOperationModel.IsCheckedDOASLevLevel = true;
            // The decimal level is truncated to an integer.
            driveOperationModel.DOASStatusModel.LevOpenNum = (int)this.ctlDoasLevLevel.LevLevel;
        }

        private void SetDriveOperationValveOpenAsInt(ref DriveOperationDisplayModel driveOperationModel)
        {
            driveOperationModel.IsCheckedValveOpen = false;

            if (!_valveOpenSettingControl.IsSetting)
            {
                return;
            }
            driveOperationModel.IsCheckedValveOpen = true;
            driveOperationModel.ValveOpenNum = _valveOpenSettingControl.ValveLevel;
            driveOperationModel.ValveOpenStatus = _valveOpenSettingControl.ValveStatus;
        }

        #endregion 画面情報取得メソッド

        #region 表示制御メソッド

        /// <summary>
        /// 機能制限による操作可能/不可設定
        /// </summary>
        private void ApplyFunctionBehavior()
        {
            // Only hides: each control stays visible only when it already was and the behaviour
            // allows it, so this must run after binding has set visibility, as SetUnitInfomation
            // does; target radios are filtered only while their group is shown.
            IFunctionDriveOperation function = MainProcess.FunctionBehavior.IFunctionDriveOperation;
            if (grpTargetMode.Visible)
            {
                rbTargetAll.Visible = rbTargetAll.Visible && function.CanControlAll();
                rbTargetSeries.Visible = rbTargetSeries.Visible && function.CanControlSeries();
                rbTargetMulti.Visible = rbTargetMulti.Visible && function.CanControlMulti();
                rbTargetIndividual.Visible = rbTargetIndividual.Visible && function.CanControlIndivisual();
            }
            ctlOnOff.Visible = ctlOnOff.Visible && function.CanControlOnOffStatus();
            pnlMode.Visible = pnlMode.Visible && function.CanControlModeStatus();
            pnlTemp.Visible = pnlTemp.Visible && function.CanControlTempStatus();
            ctlWindVelocity.Visible = ctlWindVelocity.Visible && function.CanControlFanStatus();
            ctlDamper.Visible = ctlDamper.Visible && function.CanControlDamperStatus();
            ctlHumidifier.Visible = ctlHumidifier.Visible && function.CanControlHumidifierStatus();
            pnlLev.Visible = pnlLev.Visible && function.CanControlLEVStatus();
            pnlLev2.Visible = pnlLev2.Visible && function.CanControlLEVStatus();
            _valveOpenSettingControl.Visible = _valveOpenSettingControl.Visible && function.CanControlValveOpenStatus();
            ctlDoasMode.Visible = ctlDoasMode.Visible && function.CanControlDOASModeStatus();
            ctlDoasTemp.Visible = ctlDoasTemp.Visible && function.CanControlDOASTempSetStatus();
            ctlDoasInterlock.Visible = ctlDoasInterlock.Visible && function.CanControlDOASInterlockStatus();
            ctlDoasLevLevel.Visible = ctlDoasLevLevel.Visible && function.CanControlDOASLevLevelStatus();
        }

        /// <summary>
        /// ユニット情報表示処理
        /// </summary>
        /// <returns>　［TRUE］選択機種ユニット名取得成功時 ／ ［FALSE］ 機種検索 キャンセル時</returns>
        private bool SetUnitInfomation()
        {
            // All and multi modes clear both unit labels; series and individual first resolve the
            // missing unit of the pair and return false when they cannot. Afterwards multi is
            // enabled only for an indoor unit, send boxes are cleared and function restrictions
            // applied.
            switch (GetTargetMode())
            {
                case TargetMode.ALL:
                    SetLinkInfo(null);
                    SetIndoorInfo(null);
                    // Group modes use the DOAS layout when the remembered _selectedUnit is a
                    // development DOAS unit.
                    if (IsDoasForDevelop(_selectedUnit))
                    {
                        BindDoasForAll();
                    }
                    else
                    {
                        BindUiForAll();
                    }
                    break;

                case TargetMode.Series:
                    if (!SearchUnitInfoForSeriesOperation())
                    {
                        return false;
                    }
                    // Leaving a DOAS step 3 panel restores the generic table and the target
                    // radios.
                    if (DestroyCustomDriveOperationPanel())
                    {
                        this.tlpOperation.Visible = true;
                        this.grpTargetMode.Visible = true;
                    }
                    SetLinkInfo(_selectedLinkUnit);
                    SetIndoorInfo(_selectedUnit);
                    BindUiForSeries();
                    break;

                case TargetMode.Multi:
                    SetLinkInfo(null);
                    SetIndoorInfo(null);
                    if (IsDoasForDevelop(_selectedUnit))
                    {
                        BindDoasForMulti();
                    }
                    else
                    {
                        BindUiForMulti();
                    }
                    break;

                case TargetMode.Individual:
                    if (!SearchUnitInfoForIndividualOperation())
                    {
                        return false;
                    }
                    SetLinkInfo(null);
                    SetIndoorInfo(_selectedUnit);
                    // A DOAS step 3 unit gets its custom panel; otherwise the generic panels are
                    // bound for a development DOAS unit or for the unit's kind, and values are
                    // read in every case.
                    if (!TryCreateDriveOperationPanel(_selectedUnit))
                    {
                        if (IsDoasForDevelop(_selectedUnit))
                        {
                            BindDoasForIndividual();
                        }
                        else
                        {
                            BindUiForIndividual(_selectedUnit);
                        }
                    }
                    GetDriveOperationBySelectUnit(_selectedUnit);
                    break;
            }

            // Multi selection stays possible only while the selected unit is an indoor unit.
            this.rbTargetMulti.Enabled = false;
            if (_selectedUnit != null && _selectedUnit.AttributeCode == (int)AttributeCodes.IC)
            {
                this.rbTargetMulti.Enabled = true;
            }

            ClearSettingCheck();
            ApplyFunctionBehavior();
            return true;
        }

        /// <summary>
        /// 対象機器情報に応じて専用の駆動操作パネルを作成する
        /// </summary>
        /// <param name="selectedUnit">対象機器情報</param>
        /// <returns></returns>
        private bool TryCreateDriveOperationPanel(UnitAttribute selectedUnit)
        {
            // Any earlier custom panel is removed and disposed first, so at most one exists; a new
            // one is placed where tlpOperation sits, added to grpOperation, initialised with the
            // library and unit, and tlpOperation hidden.
            DestroyCustomDriveOperationPanel();

            IDriveOperationPanel currentDriveOperationPanel;
            if (TryReplaceDriveOperationPanel(selectedUnit, out currentDriveOperationPanel))
            {
                _customDriveOperationPanel = currentDriveOperationPanel;
                ((Control)_customDriveOperationPanel).Location = this.tlpOperation.Location;
                this.grpOperation.Controls.Add((Control)_customDriveOperationPanel);
                _customDriveOperationPanel.Initialize(_driveOperationLibrary, selectedUnit);
                this.tlpOperation.Visible = false;
            }
            else
            {
                this.tlpOperation.Visible = true;
                this.grpTargetMode.Visible = true;
                return false;
            }

            return true;
        }

        private bool DestroyCustomDriveOperationPanel()
        {
            // Returns whether a panel was removed, which series binding uses to restore the
            // generic layout.
            if (_customDriveOperationPanel == null)
            {
                return false;
            }

            this.grpOperation.Controls.Remove((Control)_customDriveOperationPanel);
            _customDriveOperationPanel.Dispose();
            _customDriveOperationPanel = null;

            return true;
        }

        private bool TryReplaceDriveOperationPanel(UnitAttribute selectedUnit, out IDriveOperationPanel panel)
        {
            // Only DOAS step 3 units get a replacement panel; choosing one also hides the target
            // radios and enables filter reset.
            if (selectedUnit.IsDOAS_Step3())
            {
                this.grpTargetMode.Visible = false;
                this.btnFilterReset.Visible = true;
                this.btnFilterReset.Enabled = true;
                panel = new DriveOperationFormPanel_DoasStep3();
                return true;
            }

            panel = null;
            return false;
        }

        /// <summary>
        /// シリーズ運転時の室外機と室内機を検索する
        /// </summary>
        /// <returns></returns>
        private bool SearchUnitInfoForSeriesOperation()
        {
            // Prefers the known link unit; otherwise derives it from the selected indoor unit's
            // first connected outdoor unit. The displayed indoor unit then becomes the outdoor
            // unit's first connected indoor unit, which may be null.
            UnitAttribute outdoorUnit = null;
            if (this._selectedLinkUnit != null)
            {
                outdoorUnit = this._selectedLinkUnit;
            }
            else
            {
                if (_selectedUnit == null)
                {
                    return false;
                }

                if (_selectedUnit.ConnectInfo.Count < 1)
                {
                    return false;
                }

                outdoorUnit = GetChangedLinkUnit(_selectedUnit);
                if (outdoorUnit == null)
                {
                    return false;
                }
            }

            UnitAttribute indoorUnit = GetChangedIndoorUnit(outdoorUnit);
            _selectedLinkUnit = outdoorUnit;
            _selectedUnit = indoorUnit;

            return true;
        }

        /// <summary>
        /// 個別運転時の室内機と室外機を検索する
        /// </summary>
        /// <returns></returns>
        private bool SearchUnitInfoForIndividualOperation()
        {
            // Without a selected unit, the link unit's first connected indoor unit is used; the
            // link unit is then recomputed from the indoor unit and becomes null when no outdoor
            // unit qualifies.
            if (this._selectedUnit == null)
            {
                if (_selectedLinkUnit == null || _selectedLinkUnit.ConnectInfo.Count < 1)
                {
                    return false;
                }

                _selectedUnit = GetChangedIndoorUnit(this._selectedLinkUnit);
                if (_selectedUnit == null)
                {
                    return false;
                }
            }

            UnitAttribute indoorUnit = _selectedUnit;
            UnitAttribute outdoorUnit = GetChangedLinkUnit(indoorUnit);

            _selectedLinkUnit = outdoorUnit;
            _selectedUnit = indoorUnit;
            return true;
        }

        /// <summary>
        /// [全機種]選択時処理
        /// </summary>
        private void BindUiForAll()
        {
            // Group layout: on/off, mode, temperature and wind active, unit labels greyed, filter
            // reset allowed, unit change and address picker off.
            ClearSettingCheck();
            HideDoasControls();
            lblMainUnitNo.Enabled = false;
            lblMainUnitName.Enabled = false;
            lblSubUnitNo.Enabled = false;
            lblSubUnitName.Enabled = false;

            //入力操作可否（入力許可、禁止
            ctlOnOff.IsActive = true;
            pnlMode.Active = true;
            pnlTemp.Active = true;
            ctlWindVelocity.IsActive = true;
            ctlDamper.IsActive = false;
            ctlHumidifier.IsActive = false;
            pnlLev.Active = false;
            pnlLev2.Active = false;
            _valveOpenSettingControl.IsActive = false;
            this.SetFunctionInformation(ICFunctionMonitorModel.ICFunctionWindVelocityType.WindNone, false);

            //ボタン表示/非表示制御
            btnChangeUnit.Enabled = false;
            btnFilterReset.Enabled = true;
            grpAddressSelect.Enabled = false;
            grpAddressSelect.Visible = false;
        }

        /// <summary>
        /// [シリーズ]選択時処理
        /// </summary>
        private void BindUiForSeries()
        {
            // Same as all mode except that the outdoor-unit labels stay enabled and the unit can
            // be changed.
            ClearSettingCheck();
            HideDoasControls();
            lblMainUnitNo.Enabled = false;
            lblMainUnitName.Enabled = false;
            lblSubUnitNo.Enabled = true;
            lblSubUnitName.Enabled = true;

            //入力操作可否（入力許可、禁止
            ctlOnOff.IsActive = true;
            pnlMode.Active = true;
            pnlTemp.Active = true;
            ctlWindVelocity.IsActive = true;
            ctlDamper.IsActive = false;
            ctlHumidifier.IsActive = false;
            pnlLev.Active = false;
            pnlLev2.Active = false;
            _valveOpenSettingControl.IsActive = false;
            this.SetFunctionInformation(ICFunctionMonitorModel.ICFunctionWindVelocityType.WindNone, false);

            //ボタン表示/非表示制御
            btnChangeUnit.Enabled = true;
            btnFilterReset.Enabled = true;
            grpAddressSelect.Enabled = false;
            grpAddressSelect.Visible = false;
        }

        /// <summary>
        /// [複数]選択時処理
        /// </summary>
        private void BindUiForMulti()
        {
            // Same as all mode except that the address picker is shown and enabled.
            ClearSettingCheck();
            HideDoasControls();
            lblMainUnitNo.Enabled = false;
            lblMainUnitName.Enabled = false;
            lblSubUnitNo.Enabled = false;
            lblSubUnitName.Enabled = false;

            //入力操作可否（入力許可、禁止
            ctlOnOff.IsActive = true;
            pnlMode.Active = true;
            pnlTemp.Active = true;
            ctlWindVelocity.IsActive = true;
            ctlDamper.IsActive = false;
            ctlHumidifier.IsActive = false;
            pnlLev.Active = false;
            pnlLev2.Active = false;
            _valveOpenSettingControl.IsActive = false;
            this.SetFunctionInformation(ICFunctionMonitorModel.ICFunctionWindVelocityType.WindNone, false);

            //ボタン表示/非表示制御
            btnChangeUnit.Enabled = false;
            btnFilterReset.Enabled = true;
            grpAddressSelect.Enabled = true;
            grpAddressSelect.Visible = true;
        }

        /// <summary>
        /// [個別]選択時処理
        /// </summary>
        private void BindUiForIndividual(UnitAttribute selectedUnit)
        {
            // Fresh empty models drop those of the previously displayed unit before the panels are
            // reset; the switch then activates panels for the unit's kind, and unlisted kinds stay
            // fully inactive.
            this.DispIcFuncModel = new ICFunctionMonitorModel();
            this.DispVentilationUnitFuncModel = new VentilationUnitFunctionModel();
            InitializeOperationControls();
            lblMainUnitNo.Enabled = true;
            lblMainUnitName.Enabled = true;
            lblSubUnitNo.Enabled = false;
            lblSubUnitName.Enabled = false;
            HideDoasControls();

            switch ((AttributeCodes)selectedUnit.AttributeCode)
            {
                case AttributeCodes.IC:
                    BindIndoorUnit(selectedUnit);
                    break;
                case AttributeCodes.VAV:
                case AttributeCodes.AH:
                case AttributeCodes.AH_FLVC:
                    BindAhFlVc();
                    break;
                case AttributeCodes.BU:
                case AttributeCodes.WH:
                    BindBuWh(selectedUnit);
                    break;
                case AttributeCodes.MDS:
                    BindOnOffOnly();
                    break;
                case AttributeCodes.FU:
                    BindTempOnly();
                    break;
                case AttributeCodes.LC:
                    BindLossnay(selectedUnit);
                    break;
            }

            btnChangeUnit.Enabled = true;
            grpAddressSelect.Enabled = false;
            grpAddressSelect.Visible = false;
        }

        private void BindIndoorUnit(UnitAttribute selectedUnit)
        {
            // MDS-type indoor units get on/off only. Others show either LEV or valve opening
            // depending on IsHvrfIndoorUnit, then a layout chosen by KisyuCode, then the
            // USB-serial restriction, which can hide LEV and humidifier again.
            if (selectedUnit.IsMds())
            {
                BindOnOffOnly();
                return;
            }

            ctlOnOff.IsActive = true;
            pnlMode.Active = true;
            pnlTemp.Active = true;
            ctlWindVelocity.IsActive = true;

            bool isHvrfIndoorUnit = IsHvrfIndoorUnit();
            pnlLev.Visible = !isHvrfIndoorUnit;
            pnlLev.Active = !isHvrfIndoorUnit;

            _valveOpenSettingControl.Visible = isHvrfIndoorUnit;
            _valveOpenSettingControl.IsActive = isHvrfIndoorUnit;

            // Listed codes route to the fixed layouts below; any other code uses
            // BindIndoorUnitDefault.
            switch (selectedUnit.KisyuCode)
            {
                case 27: //カセット第４世代
                    BindCassette();
                    break;
                case 25:
                case 30:
                case 31:
                    BindVentilationIndoorUnit();
                    break;
                case 176:
                    BindVentilationFunctionUnit(selectedUnit);
                    break;
                default:
                    BindIndoorUnitDefault(selectedUnit);
                    break;
            }

            ApplyUsbSerialConversionRestriction();

            btnFilterReset.Enabled = true;
        }

        private void BindCassette()
        {
            // Uses a fixed model with the Cassette wind type instead of a device read, and turns
            // off LEV, dry and whole-home mode.
            this.DispIcFuncModel = new ICFunctionMonitorModel();
            this.DispIcFuncModel.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.Cassette;

            this.pnlLev.Active = false;
            this.rbModeDry.Enabled = false;
            this.rbModeDriveOfWholeHome.Enabled = false;

            this.SetFunctionInformation(this.DispIcFuncModel.WindVelocityType, true);
        }

        private void BindVentilationIndoorUnit()
        {
            // Same pattern with the VentilationUnit wind type.
            this.DispIcFuncModel = new ICFunctionMonitorModel();
            this.DispIcFuncModel.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.VentilationUnit;

            this.pnlLev.Active = false;
            this.rbModeDry.Enabled = false;
            this.rbModeDriveOfWholeHome.Enabled = false;

            this.SetFunctionInformation(this.DispIcFuncModel.WindVelocityType, true);
        }

        //全熱交換器機能付き室内機
        private void BindVentilationFunctionUnit(UnitAttribute selectedUnit)
        {
            // Reads both function models from the device and sizes the wind, damper and humidifier
            // controls from the ventilation model.
            this.ctlDamper.IsActive = true;
            this.ctlHumidifier.IsActive = true;

            ICFunctionMonitorModel icFuncModel;
            _driveOperationLibrary.GetIcFunction(selectedUnit.Address, out icFuncModel);
            this.DispIcFuncModel = icFuncModel;

            VentilationUnitFunctionModel vuFuncModel;
            _driveOperationLibrary.GetVentilationUnitFunction(selectedUnit.Address, out vuFuncModel);
            this.DispVentilationUnitFuncModel = vuFuncModel;

            this.SetFunctionInformation(
                this.DispVentilationUnitFuncModel.WindVelocityType,
                this.DispVentilationUnitFuncModel.HasAutoWindVelocity
                );

            this.SetDamperFunctionInformation(
                this.DispVentilationUnitFuncModel.HasDamperFunction,
                this.DispVentilationUnitFuncModel.HasAutoDamper
                );

            this.SetHumidifierFunctionInformation(
                this.DispVentilationUnitFuncModel.HasHumidifierFunction,
                this.DispVentilationUnitFuncModel.HasAutoHumidifier
                );

            this.rbModeDriveOfWholeHome.Enabled = false;
        }

        private void BindIndoorUnitDefault(UnitAttribute selectedUnit)
        {
            // A successful read replaces DispIcFuncModel and configures wind; otherwise the empty
            // model from BindUiForIndividual stays and still drives SetTempControlsBySpec.
            ICFunctionMonitorModel icFuncModel;
            if (_driveOperationLibrary.GetIcFunction(selectedUnit.Address, out icFuncModel) && icFuncModel != null)
            {
                // TypeCode 127 converts the wind type with GetReverseWindVelocityType, turns off
                // auto wind, and below also enables damper and humidifier with auto.
                if (selectedUnit.TypeCode == 127)
                {
                    icFuncModel.WindVelocityType = GetReverseWindVelocityType(icFuncModel.WindVelocityType);
                    icFuncModel.HasAutoWindVelocity = false;
                }
                this.SetFunctionInformation(icFuncModel.WindVelocityType, icFuncModel.HasAutoWindVelocity);
                this.DispIcFuncModel = icFuncModel;
            }

            int kisyuCode = selectedUnit.KisyuCode;
            // KisyuCode 12 or 33 to 36 keeps whole-home mode but disables LEV; every other code
            // disables whole-home mode instead.
            if (kisyuCode == 12 || (kisyuCode >= 33 && kisyuCode <= 36))
            {
                this.pnlLev.Active = false;
            }
            else
            {
                this.rbModeDriveOfWholeHome.Enabled = false;
            }

            SetTempControlsBySpec();

            if (selectedUnit.TypeCode == 127)
            {
                this.ctlDamper.IsActive = true;
                this.ctlHumidifier.IsActive = true;
                this.SetDamperFunctionInformation(true, true);
                this.SetHumidifierFunctionInformation(true, true);
            }
        }

        private void ApplyUsbSerialConversionRestriction()
        {
            // Applies only with active USB-serial conversion: humidifier, both LEVs and the valve
            // are hidden and deactivated, and the system-controller series also collapses the
            // target panel's row to zero height.
            UsbSerialConversionInformation usbSerialInformation = MainProcess.mtNetLibrary.OpeMode.UsbSerialConversionInformation;
            if (!usbSerialInformation.IsActive)
            {
                return;
            }

            pnlHumidifier.Active = pnlHumidifier.Visible = false;
            pnlLev.Active = pnlLev.Visible = false;
            pnlLev2.Active = pnlLev2.Visible = false;
            _valveOpenSettingControl.IsActive = _valveOpenSettingControl.Visible = false;
            if (usbSerialInformation.Series == UsbSerialConversionInformation.eSeries.SystemController)
            {
                pnlTarget.Visible = false;
                tlpMain.RowStyles[tlpMain.GetRow(pnlTarget)].Height = 0f;
            }
        }

        private static ICFunctionMonitorModel.ICFunctionWindVelocityType GetReverseWindVelocityType(ICFunctionMonitorModel.ICFunctionWindVelocityType windVelocityType)
        {
            // Step4 and Step3 become Reverse; every other type becomes the enum's default value.
            if (windVelocityType == ICFunctionMonitorModel.ICFunctionWindVelocityType.Step4
                || windVelocityType == ICFunctionMonitorModel.ICFunctionWindVelocityType.Step3)
            {
                return ICFunctionMonitorModel.ICFunctionWindVelocityType.Reverse;
            }
            return default(ICFunctionMonitorModel.ICFunctionWindVelocityType);
        }

        private void BindAhFlVc()
        {
            // AH, AH_FLVC and VAV get on/off, mode and temperature with filter reset.
            ctlOnOff.IsActive = true;
            pnlMode.Active = true;
            pnlTemp.Active = true;
            btnFilterReset.Enabled = true;
        }

        private void BindBuWh(UnitAttribute selectedUnit)
        {
            // Swaps the normal mode panel for the BU/WH one and enables LEV; WH also gets LEV2, a
            // renamed first LEV title and no CoolDry radio. Temperatures switch to the
            // power-saving form, water reset replaces filter reset and group target radios are
            // disabled.
            ctlOnOff.IsActive = true;
            pnlMode.Visible = false;
            pnlModeBuWh.Active = true;
            pnlModeBuWh.Visible = true;
            pnlTemp.Active = true;
            pnlLev.Visible = true;
            pnlLev.Active = true;
            if (selectedUnit.AttributeCode == (int)AttributeCodes.WH)
            {
                pnlLev2.Visible = true;
                pnlLev2.Active = true;
                this.lblLevTitle.Text = this.lblLevTitle.Text.Replace(MessageManager.GetMessage(MessageManager.MessageCode.M00136),
                    MessageManager.GetMessage(MessageManager.MessageCode.M00137));
                rbBuWhCoolDry.Visible = false;
            }
            SetCurrentTempControl(true);
            btnWaterReset.Visible = true;
            btnFilterReset.Visible = false;
            rbTargetAll.Enabled = false;
            rbTargetMulti.Enabled = false;
            rbTargetSeries.Enabled = false;
        }

        private void BindOnOffOnly()
        {
            ctlOnOff.IsActive = true;
        }

        private void BindTempOnly()
        {
            pnlTemp.Active = true;
            btnFilterReset.Enabled = true;
        }

        private void BindLossnay(UnitAttribute selectedUnit)
        {
            // Uses the device's ventilation model when the unit supports monitoring; otherwise
            // builds one from the unit's stored attributes with auto humidifier always true. Test
            // run is removed from on/off.
            ctlOnOff.IsActive = true;
            ctlWindVelocity.IsActive = true;
            ctlDamper.IsActive = true;
            ctlHumidifier.IsActive = true;

            var lossnayUnit = selectedUnit.GetUnitAtrInfo();
            VentilationUnitFunctionModel vuFuncModel;
            if (lossnayUnit.CanVentilationUnitFunctionMonitor)
            {
                _driveOperationLibrary.GetVentilationUnitFunction(selectedUnit.Address, out vuFuncModel);
            }
            else
            {
                vuFuncModel = new VentilationUnitFunctionModel
                                  {
                                      WindVelocityType = default(ICFunctionMonitorModel.ICFunctionWindVelocityType),
                                      HasAutoWindVelocity = false,
                                      HasDamperFunction = lossnayUnit.HasDamperFunction,
                                      HasAutoDamper = lossnayUnit.HasAutoDamper,
                                      HasHumidifierFunction = lossnayUnit.HasHumidifierFunction,
                                      HasAutoHumidifier = true
                                  };
            }
            this.DispVentilationUnitFuncModel = vuFuncModel;

            SetTestRunEnable(false);
            this.SetFunctionInformation(this.DispVentilationUnitFuncModel.WindVelocityType, this.DispVentilationUnitFuncModel.HasAutoWindVelocity);
            this.SetDamperFunctionInformation(this.DispVentilationUnitFuncModel.HasDamperFunction, this.DispVentilationUnitFuncModel.HasAutoDamper);
            this.SetHumidifierFunctionInformation(this.DispVentilationUnitFuncModel.HasHumidifierFunction, this.DispVentilationUnitFuncModel.HasAutoHumidifier);
            btnFilterReset.Enabled = true;
        }

        private void SetTestRunEnable(bool hasTestRun)
        {
            ctlOnOff.HasTestRun = hasTestRun;
        }

        private void SetFunctionInformation(ICFunctionMonitorModel.ICFunctionWindVelocityType windVelocityType, bool hasAutoWindVelocity = false)
        {
            // Setting the wind type also resets the fan value, so a displayed fan status must be
            // written after this call, as GetDriveOperationBySelectUnit does.
            ctlWindVelocity.WindVelocityType = windVelocityType;
            ctlWindVelocity.HasAutoWindVelocity = hasAutoWindVelocity;
            ctlWindVelocity.Fan = default(DriveOperationDisplayModel.Fan);
        }

        private void SetDamperFunctionInformation(bool hasDamperFuncModel = false, bool hasAutoDamperModel = false)
        {
            // Same reset pattern for the damper: capability flags first, then the value back to
            // its default.
            ctlDamper.HasDamperFunction = hasDamperFuncModel;
            ctlDamper.HasAutoDamper = hasAutoDamperModel;
            ctlDamper.Damper = default(DriveOperationDisplayModel.Damper);
        }

        private void SetHumidifierFunctionInformation(bool hasHumidifierFunction = false, bool hasAutoHumidifier = false)
        {
            // Same reset pattern for the humidifier.
            ctlHumidifier.HasHumidifierFunction = hasHumidifierFunction;
            ctlHumidifier.HasAutoHumidifier = hasAutoHumidifier;
            ctlHumidifier.Humidifier = default(DriveOperationDisplayModel.Humidifier);
        }

        private void ApplyDOASTemp()
        {
            // Auto shows the auto values read-only, manual shows the remembered manual values
            // editable; any other mode changes nothing.
            switch (ctlDoasMode.DOASMode)
            {
                case DriveOperationDisplayModel.DOASMode.Auto:
                    ctlDoasTemp.ColdCoilTemp = (decimal)LastAutoColdCoilTemp;
                    ctlDoasTemp.SupplyAirTemp = (decimal)LastAutoSupplyAirTemp;
                    ctlDoasTemp.IsActive = false;
                    return;

                case DriveOperationDisplayModel.DOASMode.Manual:
                    ctlDoasTemp.ColdCoilTemp = (decimal)LastManualColdCoilTemp;
                    ctlDoasTemp.SupplyAirTemp = (decimal)LastManualSupplyAirTemp;
                    ctlDoasTemp.IsActive = true;
                    return;
            }
        }

        private void BindDoasForAll()
        {
            // DOAS group layout: DOAS controls shown with LEV level inactive, filter reset hidden,
            // unit change and picker off.
            lblMainUnitNo.Enabled = false;
            lblMainUnitName.Enabled = false;
            lblSubUnitNo.Enabled = false;
            lblSubUnitName.Enabled = false;
            ShowDoasControls();
            ctlDoasLevLevel.IsActive = false;
            btnChangeUnit.Enabled = false;
            btnFilterReset.Enabled = false;
            btnFilterReset.Visible = false;
            grpAddressSelect.Enabled = false;
            grpAddressSelect.Visible = false;
        }

        private void BindDoasForMulti()
        {
            // Same as the DOAS all layout except that the address picker is shown.
            lblMainUnitNo.Enabled = false;
            lblMainUnitName.Enabled = false;
            lblSubUnitNo.Enabled = false;
            lblSubUnitName.Enabled = false;
            ShowDoasControls();
            ctlDoasLevLevel.IsActive = false;
            btnChangeUnit.Enabled = false;
            btnFilterReset.Enabled = false;
            btnFilterReset.Visible = false;
            grpAddressSelect.Enabled = true;
            grpAddressSelect.Visible = true;
        }

        private void BindDoasForIndividual()
        {
            // Individual DOAS layout: panels reset first, then DOAS controls shown with LEV level
            // active and unit change allowed.
            InitializeOperationControls();
            lblMainUnitNo.Enabled = true;
            lblMainUnitName.Enabled = true;
            lblSubUnitNo.Enabled = false;
            lblSubUnitName.Enabled = false;
            ShowDoasControls();
            ctlDoasLevLevel.IsActive = true;
            btnChangeUnit.Enabled = true;
            btnFilterReset.Enabled = false;
            btnFilterReset.Visible = false;
            grpAddressSelect.Enabled = false;
            grpAddressSelect.Visible = false;
        }

        /// <summary>
        /// 外気処理ユニット用コントロールのみを表示する
        /// </summary>
        private void ShowDoasControls()
        {
            // Hides every generic panel except on/off, removes test run and shows the four DOAS
            // controls; temperature is editable only while the DOAS mode is manual.
            pnlMode.Visible = false;
            pnlTemp.Visible = false;
            ctlWindVelocity.Visible = false;
            ctlDamper.Visible = false;
            ctlHumidifier.Visible = false;
            pnlLev.Visible = false;
            pnlLev2.Visible = false;
            _valveOpenSettingControl.Visible = false;
            ctlOnOff.IsActive = true;
            SetTestRunEnable(false);
            ctlDoasMode.Visible = true;
            ctlDoasTemp.Visible = true;
            ctlDoasInterlock.Visible = true;
            ctlDoasLevLevel.Visible = true;
            ctlDoasMode.IsActive = true;
            ctlDoasTemp.IsActive = ctlDoasMode.DOASMode == DriveOperationDisplayModel.DOASMode.Manual;
            ctlDoasInterlock.IsActive = true;
        }

        private void HideDoasControls()
        {
            // Deactivates and hides all four DOAS controls, leaving the generic panels as they
            // are.
            ctlDoasMode.IsActive = false;
            ctlDoasTemp.IsActive = false;
            ctlDoasInterlock.IsActive = false;
            ctlDoasLevLevel.IsActive = false;
            ctlDoasMode.Visible = false;
            ctlDoasTemp.Visible = false;
            ctlDoasInterlock.Visible = false;
            ctlDoasLevLevel.Visible = false;
        }

        private void SetIndoorInfo(UnitAttribute selectedUnit)
        {
            // The address is shown with three digits, e.g. 7 as 007; a null unit leaves both
            // labels empty.
            this.lblMainUnitNo.Text = "";
            this.lblMainUnitName.Text = "";
            if (selectedUnit != null)
            {
                this.lblMainUnitNo.Text = selectedUnit.Address.ToString("000");
                this.lblMainUnitName.Text = selectedUnit.AttributeName;
            }
        }

        private void SetLinkInfo(UnitAttribute selectedLinkUnit)
        {
            this.lblSubUnitNo.Text = "";
            this.lblSubUnitName.Text = "";
            if (selectedLinkUnit != null)
            {
                this.lblSubUnitNo.Text = selectedLinkUnit.Address.ToString("000");
                this.lblSubUnitName.Text = selectedLinkUnit.AttributeName;
            }
        }

        /// <summary>
        /// 室外機に接続された室内機を取得する
        /// </summary>
        private UnitAttribute GetChangedIndoorUnit(UnitAttribute unit)
        {
            // Only outdoor units qualify; the first IC entry in the connection list is checked
            // through SearchSelectedUnit, so a non-operable first indoor unit gives null instead
            // of trying the next entry.
            UnitAttribute result = null;
            if (!(unit is UnitAttributeOC))
            {
                return null;
            }

            var outdoorUnit = (UnitAttributeOC)unit;
            if (outdoorUnit.ConnectInfo == null)
            {
                return null;
            }

            if (outdoorUnit.ConnectInfo.Count < 1)
            {
                return null;
            }

            int address = -1;
            foreach (Units item in outdoorUnit.ConnectInfo.UnitList)
            {
                if (item.AttributeCode == (int)AttributeCodes.IC)
                {
                    address = item.Address;
                    break;
                }
            }

            if (address >= 0)
            {
                result = SearchSelectedUnit(address);
            }
            return result;
        }

        /// <summary>
        /// 室内機が接続された室外機を取得する
        /// </summary>
        private UnitAttribute GetChangedLinkUnit(UnitAttribute unit)
        {
            // The first OC entry in the connection list, checked through SearchSelectedUnit; null
            // when no entry qualifies.
            UnitAttribute result = null;
            foreach (Units item in unit.ConnectInfo.UnitList)
            {
                if (item.AttributeCode == (int)AttributeCodes.OC)
                {
                    result = SearchSelectedUnit(item.Address);
                    break;
                }
            }
            return result;
        }

        private void SetTargetMode(TargetMode targetMode)
        {
            // Checking a radio from code does not raise Click, so OperationUnit_RadioSwhing is not
            // re-entered.
            switch (targetMode)
            {
                case TargetMode.ALL:
                    this.rbTargetAll.Checked = true;
                    return;
                case TargetMode.Series:
                    this.rbTargetSeries.Checked = true;
                    return;
                case TargetMode.Multi:
                    this.rbTargetMulti.Checked = true;
                    return;
                case TargetMode.Individual:
                    this.rbTargetIndividual.Checked = true;
                    return;
            }
        }

        private TargetMode GetTargetMode()
        {
            // Radios are tested in a fixed order; with none checked, as right after
            // SetControlCollection, the result is Individual.
            if (rbTargetAll.Checked)
            {
                return TargetMode.ALL;
            }
            if (rbTargetSeries.Checked)
            {
                return TargetMode.Series;
            }
            if (rbTargetMulti.Checked)
            {
                return TargetMode.Multi;
            }
            return TargetMode.Individual;
        }

        #endregion 表示制御メソッド

        #region 設定温度コントロール制御

        private void SetTempControlsBySpec()
        {
            // Interlocks are cleared because the layout methods below add them again; the spec
            // picks which temperature controls show and their limits, a cool-only unit then loses
            // heating controls, and outside English mode the auto-2 and setback controls are
            // always hidden.
            nudDrySetTemp.ClearInterlockControls();
            nudCoolSetTemp.ClearInterlockControls();
            nudHeatSetTemp.ClearInterlockControls();
            nudAutoSetTemp.ClearInterlockControls();
            nudAutoHeatSetTemp.ClearInterlockControls();

            ICFunctionMonitorModel.ICOperationSpec spec = this.DispIcFuncModel.GetICOpeSpec();
            bool isCoolOnly = this.DispIcFuncModel.HeatType == ICFunctionMonitorModel.ICFunctionHeatType.CoolOnly;
            switch (spec)
            {
                case ICFunctionMonitorModel.ICOperationSpec.Single:
                    SetTempControlsForSingle();
                    ApplyCoolOnlyForSingle(isCoolOnly);
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.SingleAuto:
                    SetTempControlsForSingleAuto();
                    ApplyCoolOnlyForSingleAuto(isCoolOnly);
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.Dual:
                    SetTempControlsForDual();
                    ApplyCoolOnlyForDual(isCoolOnly);
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.DualSetback:
                    SetTempControlsForDualSetback();
                    ApplyCoolOnlyForDualSetback(isCoolOnly);
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.DualAuto:
                    SetTempControlsForDualAuto();
                    ApplyCoolOnlyForDualAuto(isCoolOnly);
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.DualAutoSetback:
                    SetTempControlsForDualAutoSetback();
                    ApplyCoolOnlyForDualAutoSetback(isCoolOnly);
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.DualAutoDual:
                    SetTempControlsForDualAutoDual();
                    ApplyCoolOnlyForDualAutoDual(isCoolOnly);
                    break;
                case ICFunctionMonitorModel.ICOperationSpec.DualAutoDualSetback:
                    SetTempControlsForDualAutoDualSetback();
                    ApplyCoolOnlyForDualAutoDualSetback(isCoolOnly);
                    break;
            }

            if (!MainProcess.FunctionBehavior.IsEnglish)
            {
                SetVisibleEnabled(rbModeAuto2, false);
                SetVisibleEnabled(nudSetbackCoolTemp, false);
                SetVisibleEnabled(nudSetbackHeatTemp, false);
                picSetback.Visible = false;
            }
        }

        private void SetDualTempControls()
        {
            // Dual layouts replace the single temperature with the dry control using the cooling
            // limits.
            SetVisibleEnabled(nudSetTemp, false);
            SetVisibleEnabled(nudDrySetTemp, true);
            nudDrySetTemp.Maximum = (decimal)this.DispIcFuncModel.CoolTempMaxValue;
            nudDrySetTemp.Minimum = (decimal)this.DispIcFuncModel.CoolTempMinValue;
        }

        private void SetSetbackTempControls(bool hasSetback)
        {
            // The auto-2 radio and both setback controls follow hasSetback; their limits are set
            // only when shown.
            rbModeAuto2.Enabled = hasSetback;
            SetVisibleEnabled(nudSetbackCoolTemp, hasSetback);
            if (hasSetback)
            {
                nudSetbackCoolTemp.Maximum = (decimal)this.DispIcFuncModel.CoolTempMaxValue;
                nudSetbackCoolTemp.Minimum = (decimal)this.DispIcFuncModel.CoolTempMinValue;
            }
            SetVisibleEnabled(nudSetbackHeatTemp, hasSetback);
            if (hasSetback)
            {
                nudSetbackHeatTemp.Maximum = (decimal)this.DispIcFuncModel.HeatTempMaxValue;
                nudSetbackHeatTemp.Minimum = (decimal)this.DispIcFuncModel.HeatTempMinValue;
            }
            picSetback.Visible = hasSetback;
        }

        private void SetTempControlsForSingle()
        {
            SetVisibleEnabled(nudSetTemp, true);
            SetVisibleEnabled(nudDrySetTemp, false);
            SetVisibleEnabled(nudCoolSetTemp, false);
            SetVisibleEnabled(nudHeatSetTemp, false);
            rbModeCoolDry.Enabled = false;
            SetVisibleEnabled(nudAutoSetTemp, false);
            SetVisibleEnabled(nudAutoHeatSetTemp, false);
            picAutoDual.Visible = false;
            SetSetbackTempControls(false);
        }

        private void SetTempControlsForSingleAuto()
        {
            SetVisibleEnabled(nudSetTemp, true);
            SetVisibleEnabled(nudDrySetTemp, false);
            SetVisibleEnabled(nudCoolSetTemp, false);
            SetVisibleEnabled(nudHeatSetTemp, false);
            rbModeCoolDry.Enabled = true;
            SetVisibleEnabled(nudAutoSetTemp, false);
            SetVisibleEnabled(nudAutoHeatSetTemp, false);
            picAutoDual.Visible = false;
            SetSetbackTempControls(false);
        }

        private void SetCoolHeatTempControls()
        {
            // Dry and cool are interlocked both ways while heat stands alone; limits come from the
            // displayed unit's function model.
            SetDualTempControls();
            nudDrySetTemp.AddInterlockControl(nudCoolSetTemp);
            SetVisibleEnabled(nudCoolSetTemp, true);
            nudCoolSetTemp.Maximum = (decimal)this.DispIcFuncModel.CoolTempMaxValue;
            nudCoolSetTemp.Minimum = (decimal)this.DispIcFuncModel.CoolTempMinValue;
            nudCoolSetTemp.AddInterlockControl(nudDrySetTemp);
            SetVisibleEnabled(nudHeatSetTemp, true);
            nudHeatSetTemp.Maximum = (decimal)this.DispIcFuncModel.HeatTempMaxValue;
            nudHeatSetTemp.Minimum = (decimal)this.DispIcFuncModel.HeatTempMinValue;
        }

        private void SetTempControlsForDual()
        {
            SetCoolHeatTempControls();
            rbModeCoolDry.Enabled = false;
            SetVisibleEnabled(nudAutoSetTemp, false);
            SetVisibleEnabled(nudAutoHeatSetTemp, false);
            picAutoDual.Visible = false;
            SetSetbackTempControls(false);
        }

        private void SetTempControlsForDualSetback()
        {
            SetCoolHeatTempControls();
            rbModeCoolDry.Enabled = false;
            SetVisibleEnabled(nudAutoSetTemp, false);
            SetVisibleEnabled(nudAutoHeatSetTemp, false);
            picAutoDual.Visible = false;
            SetSetbackTempControls(true);
        }

        private void SetSingleAutoTempControls()
        {
            // Adds one auto control with its own auto limits; auto heat stays hidden.
            SetCoolHeatTempControls();
            rbModeCoolDry.Enabled = true;
            SetVisibleEnabled(nudAutoSetTemp, true);
            nudAutoSetTemp.Maximum = (decimal)this.DispIcFuncModel.AutoTempMaxValue;
            nudAutoSetTemp.Minimum = (decimal)this.DispIcFuncModel.AutoTempMinValue;
            SetVisibleEnabled(nudAutoHeatSetTemp, false);
            picAutoDual.Visible = false;
        }

        private void SetTempControlsForDualAuto()
        {
            SetSingleAutoTempControls();
            SetSetbackTempControls(false);
        }

        private void SetTempControlsForDualAutoSetback()
        {
            SetSingleAutoTempControls();
            SetSetbackTempControls(true);
        }

        private void SetDualAutoTempControls()
        {
            // Dry, cool and auto are interlocked with one another and heat with auto heat; auto
            // takes the cooling limits here rather than the auto limits.
            SetDualTempControls();
            nudDrySetTemp.AddInterlockControl(nudAutoSetTemp);
            nudDrySetTemp.AddInterlockControl(nudCoolSetTemp);
            SetVisibleEnabled(nudCoolSetTemp, true);
            nudCoolSetTemp.Maximum = (decimal)this.DispIcFuncModel.CoolTempMaxValue;
            nudCoolSetTemp.Minimum = (decimal)this.DispIcFuncModel.CoolTempMinValue;
            nudCoolSetTemp.AddInterlockControl(nudAutoSetTemp);
            nudCoolSetTemp.AddInterlockControl(nudDrySetTemp);
            SetVisibleEnabled(nudHeatSetTemp, true);
            nudHeatSetTemp.Maximum = (decimal)this.DispIcFuncModel.HeatTempMaxValue;
            nudHeatSetTemp.Minimum = (decimal)this.DispIcFuncModel.HeatTempMinValue;
            nudHeatSetTemp.AddInterlockControl(nudAutoHeatSetTemp);
            rbModeCoolDry.Enabled = true;
            SetVisibleEnabled(nudAutoSetTemp, true);
            nudAutoSetTemp.Maximum = (decimal)this.DispIcFuncModel.CoolTempMaxValue;
            nudAutoSetTemp.Minimum = (decimal)this.DispIcFuncModel.CoolTempMinValue;
            nudAutoSetTemp.AddInterlockControl(nudCoolSetTemp);
            nudAutoSetTemp.AddInterlockControl(nudDrySetTemp);
            SetVisibleEnabled(nudAutoHeatSetTemp, true);
            nudAutoHeatSetTemp.Maximum = (decimal)this.DispIcFuncModel.HeatTempMaxValue;
            nudAutoHeatSetTemp.Minimum = (decimal)this.DispIcFuncModel.HeatTempMinValue;
            nudAutoHeatSetTemp.AddInterlockControl(nudHeatSetTemp);
            picAutoDual.Visible = true;
        }

        private void SetTempControlsForDualAutoDual()
        {
            SetDualAutoTempControls();
            SetSetbackTempControls(false);
        }

        private void SetTempControlsForDualAutoDualSetback()
        {
            SetDualAutoTempControls();
            SetSetbackTempControls(true);
        }

        private void ApplyCoolOnlyForSingle(bool isCoolOnly)
        {
            rbModeHeat.Enabled = !isCoolOnly;
        }

        private void ApplyCoolOnlyForSingleAuto(bool isCoolOnly)
        {
            rbModeHeat.Enabled = !isCoolOnly;
            rbModeCoolDry.Enabled = !isCoolOnly;
        }

        private void ApplyCoolOnlyForDual(bool isCoolOnly)
        {
            rbModeHeat.Enabled = !isCoolOnly;
            SetVisibleEnabled(nudHeatSetTemp, !isCoolOnly);
        }

        private void ApplyCoolOnlyForDualSetback(bool isCoolOnly)
        {
            // Cool-only units lose heat mode, auto 2 and the heat and setback controls in this
            // layout.
            rbModeHeat.Enabled = !isCoolOnly;
            rbModeAuto2.Enabled = !isCoolOnly;
            SetVisibleEnabled(nudHeatSetTemp, !isCoolOnly);
            SetVisibleEnabled(nudSetbackHeatTemp, !isCoolOnly);
            SetVisibleEnabled(nudSetbackCoolTemp, !isCoolOnly);
            picSetback.Visible = !isCoolOnly;
        }

        private void ApplyCoolOnlyForDualAuto(bool isCoolOnly)
        {
            rbModeHeat.Enabled = !isCoolOnly;
            rbModeCoolDry.Enabled = !isCoolOnly;
            SetVisibleEnabled(nudHeatSetTemp, !isCoolOnly);
            SetVisibleEnabled(nudAutoSetTemp, !isCoolOnly);
        }

        private void ApplyCoolOnlyForDualAutoSetback(bool isCoolOnly)
        {
            rbModeHeat.Enabled = !isCoolOnly;
            rbModeCoolDry.Enabled = !isCoolOnly;
            rbModeAuto2.Enabled = !isCoolOnly;
            SetVisibleEnabled(nudHeatSetTemp, !isCoolOnly);
            SetVisibleEnabled(nudAutoSetTemp, !isCoolOnly);
            SetVisibleEnabled(nudSetbackHeatTemp, !isCoolOnly);
            SetVisibleEnabled(nudSetbackCoolTemp, !isCoolOnly);
            picSetback.Visible = !isCoolOnly;
        }

        private void ApplyCoolOnlyForDualAutoDual(bool isCoolOnly)
        {
            rbModeHeat.Enabled = !isCoolOnly;
            rbModeCoolDry.Enabled = !isCoolOnly;
            SetVisibleEnabled(nudHeatSetTemp, !isCoolOnly);
            SetVisibleEnabled(nudAutoHeatSetTemp, !isCoolOnly);
            SetVisibleEnabled(nudAutoSetTemp, !isCoolOnly);
            picAutoDual.Visible = !isCoolOnly;
        }

        private void ApplyCoolOnlyForDualAutoDualSetback(bool isCoolOnly)
        {
            rbModeHeat.Enabled = !isCoolOnly;
            rbModeCoolDry.Enabled = !isCoolOnly;
            rbModeAuto2.Enabled = !isCoolOnly;
            SetVisibleEnabled(nudHeatSetTemp, !isCoolOnly);
            SetVisibleEnabled(nudAutoHeatSetTemp, !isCoolOnly);
            SetVisibleEnabled(nudAutoSetTemp, !isCoolOnly);
            picAutoDual.Visible = !isCoolOnly;
            SetVisibleEnabled(nudSetbackHeatTemp, !isCoolOnly);
            SetVisibleEnabled(nudSetbackCoolTemp, !isCoolOnly);
            picSetback.Visible = !isCoolOnly;
        }

        private void SetVisibleEnabled(Control control, bool isEnabled)
        {
            // Visibility and enabled state always move together for these controls.
            control.Visible = isEnabled;
            control.Enabled = isEnabled;
        }

        #endregion 設定温度コントロール制御

        #region ユニット情報取得

        /// <summary>
        /// 表示対象アドレスからアドレス情報取得
        /// </summary>
        /// <returns>検索結果UnitAttribute</returns>
        private UnitAttribute SearchSelectedUnit(int address)
        {
            // Accepts a unit only when it is found, its kind is in this list, which includes WH
            // and BU unlike the send search, and it reports that it can be operated.
            List<AttributeCodes> targetList = new List<AttributeCodes>
                                                  {
                                                      AttributeCodes.OC,
                                                      AttributeCodes.IC,
                                                      AttributeCodes.LC,
                                                      AttributeCodes.VAV,
                                                      AttributeCodes.FU,
                                                      AttributeCodes.AH,
                                                      AttributeCodes.AH_FLVC,
                                                      AttributeCodes.MDS,
                                                      AttributeCodes.WH,
                                                      AttributeCodes.BU
                                                  };

            UnitAttribute getUnitResult = _driveOperationLibrary.GetUnitInfoWithKobetsuSearch(address);
            if (getUnitResult == null)
            {
                return null;
            }

            if (!targetList.Contains((AttributeCodes)getUnitResult.AttributeCode))
            {
                return null;
            }

            if (!getUnitResult.IUnitEnables.CanOperate())
            {
                return null;
            }

            return getUnitResult;
        }

        private void SetControlValue(NumericUpDown control, decimal value)
        {
            // Clamps into the control's range before assigning, e.g. 35 into a 16 to 30 control
            // becomes 30, so out-of-range device values never make the Value setter throw.
            decimal setValue = value;
            if (setValue < control.Minimum)
            {
                setValue = control.Minimum;
            }
            if (setValue > control.Maximum)
            {
                setValue = control.Maximum;
            }
            control.Value = decimal.Parse(setValue.ToString());
        }

        /// <summary>
        /// ユニットの稼働モードごとのアドレスの有効性を設定する
        /// </summary>
        private void UpdateAddressStatusDictionary()
        {
            // For addresses 1 to 50, an indoor unit in the same operation-mode group as
            // _selectedUnit is Target, another indoor unit or any other present unit is Invalid,
            // and NONE_UNIT addresses get no entry.
            this.AddressStatusDictionary.Clear();
            eOperationModes currentUnitMode = GetUnitOperationMode(_selectedUnit);
            for (int i = 1; i <= 50; i++)
            {
                UnitAttribute unit = MainProcess.mtNetLibrary.UnitAttributeInfo[i];

                if (unit.AttributeCode == (int)AttributeCodes.IC)
                {
                    if (GetUnitOperationMode(unit) == currentUnitMode)
                    {
                        this.AddressStatusDictionary.Add(i, MultiSelectAddressControl.EAddressStatus.Target);
                    }
                    else
                    {
                        this.AddressStatusDictionary.Add(i, MultiSelectAddressControl.EAddressStatus.Invalid);
                    }
                }
                else if (unit.AttributeCode != (int)AttributeCodes.NONE_UNIT)
                {
                    this.AddressStatusDictionary.Add(i, MultiSelectAddressControl.EAddressStatus.Invalid);
                }
            }
        }

        private bool IsDoasForDevelop(UnitAttribute unit)
        {
            // True only with the develop option on and for an indoor unit that reports DOAS; null
            // and non-indoor units give false.
            if (!MainProcess.FunctionBehavior.Options.IsDevelop)
            {
                return false;
            }

            var indoorUnit = unit as UnitAttributeIC;
            return indoorUnit != null && indoorUnit.IsDOAS();
        }

        private eOperationModes GetUnitOperationMode(UnitAttribute unit)
        {
            // Step 3 is tested before the development DOAS check, so a unit matching both counts
            // as DOAS_Step3.
            if (unit == null)
            {
                return eOperationModes.Default;
            }

            if (unit.IsDOAS_Step3())
            {
                return eOperationModes.DOAS_Step3;
            }

            if (IsDoasForDevelop(unit))
            {
                return eOperationModes.DOAS;
            }

            return eOperationModes.Default;
        }

        #endregion ユニット情報取得

        #region 運転設定送信

        /// <summary>
        /// 運転設定送信
        /// </summary>
        /// <param name="param">送信対象ユニット</param>
        private void SendDriveOperationSettingForValidSetting(UnitAttribute param)
        {
            // A custom panel sends for itself each time it is called; development DOAS units use
            // the DOAS path, MDS units on/off only, and everything else the full path.
            if (_customDriveOperationPanel != null)
            {
                _customDriveOperationPanel.Send();
                return;
            }

            if (IsDoasForDevelop(param))
            {
                SendDriveOperationForDoas(param);
                return;
            }

            if (param.IsMds())
            {
                SendOnOffSetting(param, GetDriveOperationModelForMds(param.Address));
                return;
            }

            SendDriveOperation(param);
        }

        /// <summary>
        /// フィルタサインリセット送信
        /// </summary>
        /// <param name="param">送信対象ユニット</param>
        private void SendFilterReset(UnitAttribute param)
        {
            // MDS units are skipped; every other target unit gets the library's filter reset.
            if (param.IsMds())
            {
                return;
            }

            _driveOperationLibrary.FilterReset(param);
        }

        #endregion 運転設定送信

        protected override void Dispose(bool disposing)
        {
            // Releases designer components such as the image list before the base form is
            // disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DriveOperationForm));
            tlpMain = new TableLayoutPanel();
            menuStrip = new MenuStrip();
            tsmiHelp = new ToolStripMenuItem();
            pnlOperation = new Panel();
            grpOperation = new GroupBox();
            tlpOperation = new TableLayoutPanel();
            pnlFan = new OperationPanel();
            ctlWindVelocity = new WindVelocitySettingControl();
            ctlDoasInterlock = new DOASInterlockSettingControl();
            pnlLev2 = new OperationPanel();
            nudLev2OpenNum = new LevUpDown();
            rbLev2Fix = new RadioButton();
            imgRadio = new ImageList(components);
            rbLev2Pulse = new RadioButton();
            lblLev2Title = new GradientLabel();
            chkLev2 = new CheckBox();
            pnlHumidifier = new OperationPanel();
            ctlHumidifier = new HumidifierSettingControl();
            pnlDamper = new OperationPanel();
            ctlDamper = new DamperSettingControl();
            ctlDoasLevLevel = new DOASLevLevelSettingControl();
            pnlOnOff = new OperationPanel();
            ctlOnOff = new OnOffSettingControl();
            pnlModeBase = new Panel();
            pnlMode = new OperationPanel();
            rbModeDriveOfWholeHome = new RadioButton();
            rbModeAuto2 = new RadioButton();
            rbModeCoolDry = new RadioButton();
            rbModeHeat = new RadioButton();
            rbModeCool = new RadioButton();
            rbModeDry = new RadioButton();
            rbModeAuto = new RadioButton();
            lblModeTitle = new GradientLabel();
            chkMode = new CheckBox();
            pnlModeBuWh = new OperationPanel();
            rbBuWhCoolDry = new RadioButton();
            rbBuWhHeat = new RadioButton();
            rbBuWhCool = new RadioButton();
            rbBuWhDry = new RadioButton();
            rbBuWhAuto = new RadioButton();
            lblModeBuWhTitle = new GradientLabel();
            chkModeBuWh = new CheckBox();
            ctlDoasMode = new DOASModeSettingControl();
            pnlTempBase = new Panel();
            pnlTemp = new OperationPanel();
            nudDrySetTemp = new TempUpDown();
            picSetback = new PictureBox();
            picAutoDual = new PictureBox();
            nudSetbackCoolTemp = new TempUpDown();
            nudAutoSetTemp = new TempUpDown();
            nudSetbackHeatTemp = new TempUpDown();
            nudAutoHeatSetTemp = new TempUpDown();
            nudHeatSetTemp = new TempUpDown();
            nudCoolSetTemp = new TempUpDown();
            nudSetTemp = new TempUpDown();
            lblTempTitle = new GradientLabel();
            chkTemp = new CheckBox();
            ctlDoasTemp = new DOASTempSetSettingControl();
            pnlValveOpen = new Panel();
            pnlLev = new OperationPanel();
            nudLevOpenNum = new LevUpDown();
            rbLevFix = new RadioButton();
            rbLevPulse = new RadioButton();
            lblLevTitle = new GradientLabel();
            chkLev = new CheckBox();
            pnlTarget = new Panel();
            grpTarget = new GroupBox();
            grpUnitInfo = new GroupBox();
            btnChangeUnit = new Button();
            lblMainUnitNoCaption = new GradientLabel();
            lblMainUnitNameCaption = new GradientLabel();
            lblSubUnitNoCaption = new GradientLabel();
            lblSubUnitNameCaption = new GradientLabel();
            lblMainUnitName = new GradientLabel();
            lblSubUnitName = new GradientLabel();
            lblMainUnitNo = new GradientLabel();
            lblSubUnitNo = new GradientLabel();
            grpTargetMode = new GroupBox();
            rbTargetSeries = new RadioButton();
            rbTargetAll = new RadioButton();
            rbTargetIndividual = new RadioButton();
            rbTargetMulti = new RadioButton();
            tlpButtons = new TableLayoutPanel();
            pnlLeftButtons = new Panel();
            btnSend = new Button();
            btnFilterReset = new Button();
            btnWaterReset = new Button();
            pnlRightButtons = new Panel();
            btnClose = new Button();
            bgwSend = new BackgroundWorker();
            bgwSearch = new BackgroundWorker();
            masAddressSelect = new MultiSelectAddressControl();
            grpAddressSelect = new GroupBox();
            tlpMain.SuspendLayout();
            menuStrip.SuspendLayout();
            pnlOperation.SuspendLayout();
            grpOperation.SuspendLayout();
            tlpOperation.SuspendLayout();
            pnlFan.SuspendLayout();
            pnlLev2.SuspendLayout();
            ((ISupportInitialize)nudLev2OpenNum).BeginInit();
            pnlHumidifier.SuspendLayout();
            pnlDamper.SuspendLayout();
            pnlOnOff.SuspendLayout();
            pnlModeBase.SuspendLayout();
            pnlMode.SuspendLayout();
            pnlModeBuWh.SuspendLayout();
            pnlTempBase.SuspendLayout();
            pnlTemp.SuspendLayout();
            ((ISupportInitialize)nudDrySetTemp).BeginInit();
            ((ISupportInitialize)picSetback).BeginInit();
            ((ISupportInitialize)picAutoDual).BeginInit();
            ((ISupportInitialize)nudSetbackCoolTemp).BeginInit();
            ((ISupportInitialize)nudAutoSetTemp).BeginInit();
            ((ISupportInitialize)nudSetbackHeatTemp).BeginInit();
            ((ISupportInitialize)nudAutoHeatSetTemp).BeginInit();
            ((ISupportInitialize)nudHeatSetTemp).BeginInit();
            ((ISupportInitialize)nudCoolSetTemp).BeginInit();
            ((ISupportInitialize)nudSetTemp).BeginInit();
            pnlValveOpen.SuspendLayout();
            pnlLev.SuspendLayout();
            ((ISupportInitialize)nudLevOpenNum).BeginInit();
            pnlTarget.SuspendLayout();
            grpTarget.SuspendLayout();
            grpUnitInfo.SuspendLayout();
            grpTargetMode.SuspendLayout();
            tlpButtons.SuspendLayout();
            pnlLeftButtons.SuspendLayout();
            pnlRightButtons.SuspendLayout();
            grpAddressSelect.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(tlpMain, "tlpMain");
            tlpMain.Controls.Add(menuStrip, 0, 0);
            tlpMain.Controls.Add(pnlOperation, 0, 2);
            tlpMain.Controls.Add(pnlTarget, 0, 1);
            tlpMain.Controls.Add(tlpButtons, 0, 3);
            tlpMain.Name = "tlpMain";
            // 
            // menuStrip
            // 
            menuStrip.BackColor = System.Drawing.SystemColors.Control;
            menuStrip.Items.AddRange(new ToolStripItem[] { tsmiHelp });
            resources.ApplyResources(menuStrip, "menuStrip");
            menuStrip.Name = "menuStrip";
            // 
            // tsmiHelp
            // 
            tsmiHelp.Name = "tsmiHelp";
            resources.ApplyResources(tsmiHelp, "tsmiHelp");
            tsmiHelp.Click += new EventHandler(HelpClick);
            // 
            // pnlOperation
            // 
            pnlOperation.Controls.Add(grpOperation);
            resources.ApplyResources(pnlOperation, "pnlOperation");
            pnlOperation.Name = "pnlOperation";
            // 
            // grpOperation
            // 
            grpOperation.Controls.Add(tlpOperation);
            resources.ApplyResources(grpOperation, "grpOperation");
            grpOperation.Name = "grpOperation";
            grpOperation.TabStop = false;
            // 
            // tlpOperation
            // 
            resources.ApplyResources(tlpOperation, "tlpOperation");
            tlpOperation.Controls.Add(pnlFan, 0, 3);
            tlpOperation.Controls.Add(pnlLev2, 0, 8);
            tlpOperation.Controls.Add(pnlHumidifier, 0, 6);
            tlpOperation.Controls.Add(pnlDamper, 0, 5);
            tlpOperation.Controls.Add(pnlOnOff, 0, 0);
            tlpOperation.Controls.Add(pnlModeBase, 0, 1);
            tlpOperation.Controls.Add(pnlTempBase, 0, 2);
            tlpOperation.Controls.Add(pnlValveOpen, 0, 7);
            tlpOperation.Name = "tlpOperation";
            // 
            // pnlFan
            // 
            pnlFan.Active = true;
            pnlFan.Controls.Add(ctlWindVelocity);
            pnlFan.Controls.Add(ctlDoasInterlock);
            resources.ApplyResources(pnlFan, "pnlFan");
            pnlFan.Name = "pnlFan";
            // 
            // ctlWindVelocity
            // 
            resources.ApplyResources(ctlWindVelocity, "ctlWindVelocity");
            ctlWindVelocity.Name = "ctlWindVelocity";
            // 
            // ctlDoasInterlock
            // 
            resources.ApplyResources(ctlDoasInterlock, "ctlDoasInterlock");
            ctlDoasInterlock.Name = "ctlDoasInterlock";
            // 
            // pnlLev2
            // 
            pnlLev2.Active = false;
            pnlLev2.Controls.Add(nudLev2OpenNum);
            pnlLev2.Controls.Add(rbLev2Fix);
            pnlLev2.Controls.Add(rbLev2Pulse);
            pnlLev2.Controls.Add(lblLev2Title);
            pnlLev2.Controls.Add(chkLev2);
            resources.ApplyResources(pnlLev2, "pnlLev2");
            pnlLev2.Name = "pnlLev2";
            // 
            // nudLev2OpenNum
            // 
            nudLev2OpenNum.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(nudLev2OpenNum, "nudLev2OpenNum");
            nudLev2OpenNum.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            nudLev2OpenNum.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            nudLev2OpenNum.Minimum = new decimal(new int[4]);
            nudLev2OpenNum.Name = "nudLev2OpenNum";
            nudLev2OpenNum.ReadOnly = true;
            nudLev2OpenNum.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            nudLev2OpenNum.ValueChanged += new EventHandler(Lev2OpenNum_ValueChanged);
            // 
            // rbLev2Fix
            // 
            resources.ApplyResources(rbLev2Fix, "rbLev2Fix");
            rbLev2Fix.ImageList = imgRadio;
            rbLev2Fix.Name = "rbLev2Fix";
            rbLev2Fix.TabStop = true;
            rbLev2Fix.UseVisualStyleBackColor = true;
            rbLev2Fix.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbLev2Fix.Click += new EventHandler(Lev2Radio_Click);
            // 
            // imgRadio
            // 
            imgRadio.ImageStream = (ImageListStreamer)resources.GetObject("imgRadio.ImageStream");
            imgRadio.TransparentColor = System.Drawing.Color.Transparent;
            imgRadio.Images.SetKeyName(0, "radio_off");
            imgRadio.Images.SetKeyName(1, "radio_on");
            // 
            // rbLev2Pulse
            // 
            resources.ApplyResources(rbLev2Pulse, "rbLev2Pulse");
            rbLev2Pulse.ImageList = imgRadio;
            rbLev2Pulse.Name = "rbLev2Pulse";
            rbLev2Pulse.TabStop = true;
            rbLev2Pulse.UseVisualStyleBackColor = true;
            rbLev2Pulse.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbLev2Pulse.Click += new EventHandler(Lev2Radio_Click);
            // 
            // lblLev2Title
            // 
            lblLev2Title.BackColor = System.Drawing.SystemColors.Window;
            lblLev2Title.BackColor2 = System.Drawing.SystemColors.ControlDark;
            lblLev2Title.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(lblLev2Title, "lblLev2Title");
            lblLev2Title.Name = "lblLev2Title";
            // 
            // chkLev2
            // 
            resources.ApplyResources(chkLev2, "chkLev2");
            chkLev2.Name = "chkLev2";
            chkLev2.UseVisualStyleBackColor = true;
            // 
            // pnlHumidifier
            // 
            pnlHumidifier.Active = true;
            pnlHumidifier.Controls.Add(ctlHumidifier);
            resources.ApplyResources(pnlHumidifier, "pnlHumidifier");
            pnlHumidifier.Name = "pnlHumidifier";
            // 
            // ctlHumidifier
            // 
            resources.ApplyResources(ctlHumidifier, "ctlHumidifier");
            ctlHumidifier.Name = "ctlHumidifier";
            // 
            // pnlDamper
            // 
            pnlDamper.Active = true;
            pnlDamper.Controls.Add(ctlDamper);
            pnlDamper.Controls.Add(ctlDoasLevLevel);
            resources.ApplyResources(pnlDamper, "pnlDamper");
            pnlDamper.Name = "pnlDamper";
            // 
            // ctlDamper
            // 
            resources.ApplyResources(ctlDamper, "ctlDamper");
            ctlDamper.Name = "ctlDamper";
            // 
            // ctlDoasLevLevel
            // 
            resources.ApplyResources(ctlDoasLevLevel, "ctlDoasLevLevel");
            ctlDoasLevLevel.IsSetting = true;
            ctlDoasLevLevel.LevLevel = new decimal(new int[4]);
            ctlDoasLevLevel.LevLevelMax = new decimal(new int[4]);
            ctlDoasLevLevel.LevLevelMin = new decimal(new int[4]);
            ctlDoasLevLevel.Name = "ctlDoasLevLevel";
            // 
            // pnlOnOff
            // 
            pnlOnOff.Active = true;
            pnlOnOff.Controls.Add(ctlOnOff);
            resources.ApplyResources(pnlOnOff, "pnlOnOff");
            pnlOnOff.Name = "pnlOnOff";
            // 
            // ctlOnOff
            // 
            resources.ApplyResources(ctlOnOff, "ctlOnOff");
            ctlOnOff.Name = "ctlOnOff";
            // 
            // pnlModeBase
            // 
            pnlModeBase.Controls.Add(pnlMode);
            pnlModeBase.Controls.Add(pnlModeBuWh);
            pnlModeBase.Controls.Add(ctlDoasMode);
            resources.ApplyResources(pnlModeBase, "pnlModeBase");
            pnlModeBase.Name = "pnlModeBase";
            // 
            // pnlMode
            // 
            pnlMode.Active = false;
            pnlMode.Controls.Add(rbModeDriveOfWholeHome);
            pnlMode.Controls.Add(rbModeAuto2);
            pnlMode.Controls.Add(rbModeCoolDry);
            pnlMode.Controls.Add(rbModeHeat);
            pnlMode.Controls.Add(rbModeCool);
            pnlMode.Controls.Add(rbModeDry);
            pnlMode.Controls.Add(rbModeAuto);
            pnlMode.Controls.Add(lblModeTitle);
            pnlMode.Controls.Add(chkMode);
            resources.ApplyResources(pnlMode, "pnlMode");
            pnlMode.Name = "pnlMode";
            // 
            // rbModeDriveOfWholeHome
            // 
            resources.ApplyResources(rbModeDriveOfWholeHome, "rbModeDriveOfWholeHome");
            rbModeDriveOfWholeHome.ImageList = imgRadio;
            rbModeDriveOfWholeHome.Name = "rbModeDriveOfWholeHome";
            rbModeDriveOfWholeHome.TabStop = true;
            rbModeDriveOfWholeHome.UseVisualStyleBackColor = true;
            rbModeDriveOfWholeHome.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbModeDriveOfWholeHome.Click += new EventHandler(ModeRadio_Click);
            // 
            // rbModeAuto2
            // 
            resources.ApplyResources(rbModeAuto2, "rbModeAuto2");
            rbModeAuto2.ImageList = imgRadio;
            rbModeAuto2.Name = "rbModeAuto2";
            rbModeAuto2.TabStop = true;
            rbModeAuto2.UseVisualStyleBackColor = true;
            rbModeAuto2.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbModeAuto2.Click += new EventHandler(ModeRadio_Click);
            // 
            // rbModeCoolDry
            // 
            resources.ApplyResources(rbModeCoolDry, "rbModeCoolDry");
            rbModeCoolDry.ImageList = imgRadio;
            rbModeCoolDry.Name = "rbModeCoolDry";
            rbModeCoolDry.TabStop = true;
            rbModeCoolDry.UseVisualStyleBackColor = true;
            rbModeCoolDry.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbModeCoolDry.Click += new EventHandler(ModeRadio_Click);
            // 
            // rbModeHeat
            // 
            resources.ApplyResources(rbModeHeat, "rbModeHeat");
            rbModeHeat.ImageList = imgRadio;
            rbModeHeat.Name = "rbModeHeat";
            rbModeHeat.TabStop = true;
            rbModeHeat.UseVisualStyleBackColor = true;
            rbModeHeat.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbModeHeat.Click += new EventHandler(ModeRadio_Click);
            // 
            // rbModeCool
            // 
            resources.ApplyResources(rbModeCool, "rbModeCool");
            rbModeCool.ImageList = imgRadio;
            rbModeCool.Name = "rbModeCool";
            rbModeCool.TabStop = true;
            rbModeCool.UseVisualStyleBackColor = true;
            rbModeCool.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbModeCool.Click += new EventHandler(ModeRadio_Click);
            // 
            // rbModeDry
            // 
            resources.ApplyResources(rbModeDry, "rbModeDry");
            rbModeDry.ImageList = imgRadio;
            rbModeDry.Name = "rbModeDry";
            rbModeDry.TabStop = true;
            rbModeDry.UseVisualStyleBackColor = true;
            rbModeDry.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbModeDry.Click += new EventHandler(ModeRadio_Click);
            // 
            // rbModeAuto
            // 
            resources.ApplyResources(rbModeAuto, "rbModeAuto");
            rbModeAuto.ImageList = imgRadio;
            rbModeAuto.Name = "rbModeAuto";
            rbModeAuto.TabStop = true;
            rbModeAuto.UseVisualStyleBackColor = true;
            rbModeAuto.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbModeAuto.Click += new EventHandler(ModeRadio_Click);
            // 
            // lblModeTitle
            // 
            lblModeTitle.BackColor = System.Drawing.SystemColors.Window;
            lblModeTitle.BackColor2 = System.Drawing.SystemColors.ControlDark;
            lblModeTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(lblModeTitle, "lblModeTitle");
            lblModeTitle.Name = "lblModeTitle";
            // 
            // chkMode
            // 
            resources.ApplyResources(chkMode, "chkMode");
            chkMode.Name = "chkMode";
            chkMode.UseVisualStyleBackColor = true;
            // 
            // pnlModeBuWh
            // 
            pnlModeBuWh.Active = false;
            pnlModeBuWh.Controls.Add(rbBuWhCoolDry);
            pnlModeBuWh.Controls.Add(rbBuWhHeat);
            pnlModeBuWh.Controls.Add(rbBuWhCool);
            pnlModeBuWh.Controls.Add(rbBuWhDry);
            pnlModeBuWh.Controls.Add(rbBuWhAuto);
            pnlModeBuWh.Controls.Add(lblModeBuWhTitle);
            pnlModeBuWh.Controls.Add(chkModeBuWh);
            resources.ApplyResources(pnlModeBuWh, "pnlModeBuWh");
            pnlModeBuWh.Name = "pnlModeBuWh";
            // 
            // rbBuWhCoolDry
            // 
            resources.ApplyResources(rbBuWhCoolDry, "rbBuWhCoolDry");
            rbBuWhCoolDry.ImageList = imgRadio;
            rbBuWhCoolDry.Name = "rbBuWhCoolDry";
            rbBuWhCoolDry.TabStop = true;
            rbBuWhCoolDry.UseVisualStyleBackColor = true;
            rbBuWhCoolDry.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbBuWhCoolDry.Click += new EventHandler(BuWhModeRadio_Click);
            // 
            // rbBuWhHeat
            // 
            resources.ApplyResources(rbBuWhHeat, "rbBuWhHeat");
            rbBuWhHeat.ImageList = imgRadio;
            rbBuWhHeat.Name = "rbBuWhHeat";
            rbBuWhHeat.TabStop = true;
            rbBuWhHeat.UseVisualStyleBackColor = true;
            rbBuWhHeat.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbBuWhHeat.Click += new EventHandler(BuWhModeRadio_Click);
            // 
            // rbBuWhCool
            // 
            resources.ApplyResources(rbBuWhCool, "rbBuWhCool");
            rbBuWhCool.ImageList = imgRadio;
            rbBuWhCool.Name = "rbBuWhCool";
            rbBuWhCool.TabStop = true;
            rbBuWhCool.UseVisualStyleBackColor = true;
            rbBuWhCool.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbBuWhCool.Click += new EventHandler(BuWhModeRadio_Click);
            // 
            // rbBuWhDry
            // 
            resources.ApplyResources(rbBuWhDry, "rbBuWhDry");
            rbBuWhDry.ImageList = imgRadio;
            rbBuWhDry.Name = "rbBuWhDry";
            rbBuWhDry.TabStop = true;
            rbBuWhDry.UseVisualStyleBackColor = true;
            rbBuWhDry.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbBuWhDry.Click += new EventHandler(BuWhModeRadio_Click);
            // 
            // rbBuWhAuto
            // 
            resources.ApplyResources(rbBuWhAuto, "rbBuWhAuto");
            rbBuWhAuto.ImageList = imgRadio;
            rbBuWhAuto.Name = "rbBuWhAuto";
            rbBuWhAuto.TabStop = true;
            rbBuWhAuto.UseVisualStyleBackColor = true;
            rbBuWhAuto.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbBuWhAuto.Click += new EventHandler(BuWhModeRadio_Click);
            // 
            // lblModeBuWhTitle
            // 
            lblModeBuWhTitle.BackColor = System.Drawing.SystemColors.Window;
            lblModeBuWhTitle.BackColor2 = System.Drawing.SystemColors.ControlDark;
            lblModeBuWhTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(lblModeBuWhTitle, "lblModeBuWhTitle");
            lblModeBuWhTitle.Name = "lblModeBuWhTitle";
            // 
            // chkModeBuWh
            // 
            resources.ApplyResources(chkModeBuWh, "chkModeBuWh");
            chkModeBuWh.Name = "chkModeBuWh";
            chkModeBuWh.UseVisualStyleBackColor = true;
            // 
            // ctlDoasMode
            // 
            resources.ApplyResources(ctlDoasMode, "ctlDoasMode");
            ctlDoasMode.Name = "ctlDoasMode";
            ctlDoasMode.DOASModeChanged += new DOASModeSettingControl.DOASModeChangeEventHandler(DoasModeChanged);
            // 
            // pnlTempBase
            // 
            pnlTempBase.Controls.Add(pnlTemp);
            pnlTempBase.Controls.Add(ctlDoasTemp);
            resources.ApplyResources(pnlTempBase, "pnlTempBase");
            pnlTempBase.Name = "pnlTempBase";
            tlpOperation.SetRowSpan(pnlTempBase, 2);
            // 
            // pnlTemp
            // 
            pnlTemp.Active = false;
            pnlTemp.Controls.Add(nudDrySetTemp);
            pnlTemp.Controls.Add(picSetback);
            pnlTemp.Controls.Add(picAutoDual);
            pnlTemp.Controls.Add(nudSetbackCoolTemp);
            pnlTemp.Controls.Add(nudAutoSetTemp);
            pnlTemp.Controls.Add(nudSetbackHeatTemp);
            pnlTemp.Controls.Add(nudAutoHeatSetTemp);
            pnlTemp.Controls.Add(nudHeatSetTemp);
            pnlTemp.Controls.Add(nudCoolSetTemp);
            pnlTemp.Controls.Add(nudSetTemp);
            pnlTemp.Controls.Add(lblTempTitle);
            pnlTemp.Controls.Add(chkTemp);
            resources.ApplyResources(pnlTemp, "pnlTemp");
            pnlTemp.Name = "pnlTemp";
            // 
            // nudDrySetTemp
            // 
            nudDrySetTemp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(nudDrySetTemp, "nudDrySetTemp");
            nudDrySetTemp.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            nudDrySetTemp.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            nudDrySetTemp.Name = "nudDrySetTemp";
            nudDrySetTemp.ReadOnly = true;
            nudDrySetTemp.Value = new decimal(new int[] { 28, 0, 0, 0 });
            nudDrySetTemp.ValueChanged += new EventHandler(ColdSetTemp_ValueChanged);
            // 
            // picSetback
            // 
            resources.ApplyResources(picSetback, "picSetback");
            picSetback.Name = "picSetback";
            picSetback.TabStop = false;
            // 
            // picAutoDual
            // 
            resources.ApplyResources(picAutoDual, "picAutoDual");
            picAutoDual.Name = "picAutoDual";
            picAutoDual.TabStop = false;
            // 
            // nudSetbackCoolTemp
            // 
            nudSetbackCoolTemp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(nudSetbackCoolTemp, "nudSetbackCoolTemp");
            nudSetbackCoolTemp.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            nudSetbackCoolTemp.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            nudSetbackCoolTemp.Name = "nudSetbackCoolTemp";
            nudSetbackCoolTemp.ReadOnly = true;
            nudSetbackCoolTemp.Value = new decimal(new int[] { 30, 0, 0, 0 });
            nudSetbackCoolTemp.ValueChanged += new EventHandler(HotSetTemp2_ValueChanged);
            // 
            // nudAutoSetTemp
            // 
            nudAutoSetTemp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(nudAutoSetTemp, "nudAutoSetTemp");
            nudAutoSetTemp.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            nudAutoSetTemp.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            nudAutoSetTemp.Name = "nudAutoSetTemp";
            nudAutoSetTemp.ReadOnly = true;
            nudAutoSetTemp.Value = new decimal(new int[] { 28, 0, 0, 0 });
            nudAutoSetTemp.ValueChanged += new EventHandler(ColdSetTemp_ValueChanged);
            // 
            // nudSetbackHeatTemp
            // 
            nudSetbackHeatTemp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(nudSetbackHeatTemp, "nudSetbackHeatTemp");
            nudSetbackHeatTemp.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            nudSetbackHeatTemp.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            nudSetbackHeatTemp.Name = "nudSetbackHeatTemp";
            nudSetbackHeatTemp.ReadOnly = true;
            nudSetbackHeatTemp.Value = new decimal(new int[] { 18, 0, 0, 0 });
            nudSetbackHeatTemp.ValueChanged += new EventHandler(CoolSetTemp2_ValueChanged);
            // 
            // nudAutoHeatSetTemp
            // 
            nudAutoHeatSetTemp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(nudAutoHeatSetTemp, "nudAutoHeatSetTemp");
            nudAutoHeatSetTemp.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            nudAutoHeatSetTemp.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            nudAutoHeatSetTemp.Name = "nudAutoHeatSetTemp";
            nudAutoHeatSetTemp.ReadOnly = true;
            nudAutoHeatSetTemp.Value = new decimal(new int[] { 20, 0, 0, 0 });
            nudAutoHeatSetTemp.ValueChanged += new EventHandler(HotSetTemp_ValueChanged);
            // 
            // nudHeatSetTemp
            // 
            nudHeatSetTemp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(nudHeatSetTemp, "nudHeatSetTemp");
            nudHeatSetTemp.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            nudHeatSetTemp.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            nudHeatSetTemp.Name = "nudHeatSetTemp";
            nudHeatSetTemp.ReadOnly = true;
            nudHeatSetTemp.Value = new decimal(new int[] { 20, 0, 0, 0 });
            nudHeatSetTemp.ValueChanged += new EventHandler(HotSetTemp_ValueChanged);
            // 
            // nudCoolSetTemp
            // 
            nudCoolSetTemp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(nudCoolSetTemp, "nudCoolSetTemp");
            nudCoolSetTemp.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            nudCoolSetTemp.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            nudCoolSetTemp.Name = "nudCoolSetTemp";
            nudCoolSetTemp.ReadOnly = true;
            nudCoolSetTemp.Value = new decimal(new int[] { 28, 0, 0, 0 });
            nudCoolSetTemp.ValueChanged += new EventHandler(ColdSetTemp_ValueChanged);
            // 
            // nudSetTemp
            // 
            nudSetTemp.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(nudSetTemp, "nudSetTemp");
            nudSetTemp.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            nudSetTemp.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            nudSetTemp.Name = "nudSetTemp";
            nudSetTemp.ReadOnly = true;
            nudSetTemp.Value = new decimal(new int[] { 30, 0, 0, 0 });
            nudSetTemp.ValueChanged += new EventHandler(SetTemp_ValueChanged);
            // 
            // lblTempTitle
            // 
            lblTempTitle.BackColor = System.Drawing.SystemColors.Window;
            lblTempTitle.BackColor2 = System.Drawing.SystemColors.ControlDark;
            lblTempTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(lblTempTitle, "lblTempTitle");
            lblTempTitle.Name = "lblTempTitle";
            // 
            // chkTemp
            // 
            resources.ApplyResources(chkTemp, "chkTemp");
            chkTemp.Name = "chkTemp";
            chkTemp.UseVisualStyleBackColor = true;
            // 
            // ctlDoasTemp
            // 
            ctlDoasTemp.ColdCoilTemp = new decimal(new int[4]);
            ctlDoasTemp.ColdCoilTempMax = new decimal(new int[4]);
            ctlDoasTemp.ColdCoilTempMin = new decimal(new int[4]);
            resources.ApplyResources(ctlDoasTemp, "ctlDoasTemp");
            ctlDoasTemp.IsSetting = true;
            ctlDoasTemp.Name = "ctlDoasTemp";
            ctlDoasTemp.SupplyAirTemp = new decimal(new int[4]);
            ctlDoasTemp.SupplyAirTempMax = new decimal(new int[4]);
            ctlDoasTemp.SupplyAirTempMin = new decimal(new int[4]);
            // 
            // pnlValveOpen
            // 
            pnlValveOpen.Controls.Add(pnlLev);
            resources.ApplyResources(pnlValveOpen, "pnlValveOpen");
            pnlValveOpen.Name = "pnlValveOpen";
            // 
            // pnlLev
            // 
            pnlLev.Active = false;
            pnlLev.Controls.Add(nudLevOpenNum);
            pnlLev.Controls.Add(rbLevFix);
            pnlLev.Controls.Add(rbLevPulse);
            pnlLev.Controls.Add(lblLevTitle);
            pnlLev.Controls.Add(chkLev);
            resources.ApplyResources(pnlLev, "pnlLev");
            pnlLev.Name = "pnlLev";
            // 
            // nudLevOpenNum
            // 
            nudLevOpenNum.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(nudLevOpenNum, "nudLevOpenNum");
            nudLevOpenNum.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            nudLevOpenNum.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            nudLevOpenNum.Minimum = new decimal(new int[4]);
            nudLevOpenNum.Name = "nudLevOpenNum";
            nudLevOpenNum.ReadOnly = true;
            nudLevOpenNum.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            nudLevOpenNum.ValueChanged += new EventHandler(LevOpenNum_ValueChanged);
            // 
            // rbLevFix
            // 
            resources.ApplyResources(rbLevFix, "rbLevFix");
            rbLevFix.ImageList = imgRadio;
            rbLevFix.Name = "rbLevFix";
            rbLevFix.TabStop = true;
            rbLevFix.UseVisualStyleBackColor = true;
            rbLevFix.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbLevFix.Click += new EventHandler(LevRadio_Click);
            // 
            // rbLevPulse
            // 
            resources.ApplyResources(rbLevPulse, "rbLevPulse");
            rbLevPulse.ImageList = imgRadio;
            rbLevPulse.Name = "rbLevPulse";
            rbLevPulse.TabStop = true;
            rbLevPulse.UseVisualStyleBackColor = true;
            rbLevPulse.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbLevPulse.Click += new EventHandler(LevRadio_Click);
            // 
            // lblLevTitle
            // 
            lblLevTitle.BackColor = System.Drawing.SystemColors.Window;
            lblLevTitle.BackColor2 = System.Drawing.SystemColors.ControlDark;
            lblLevTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(lblLevTitle, "lblLevTitle");
            lblLevTitle.Name = "lblLevTitle";
            // 
            // chkLev
            // 
            resources.ApplyResources(chkLev, "chkLev");
            chkLev.Name = "chkLev";
            chkLev.UseVisualStyleBackColor = true;
            // 
            // pnlTarget
            // 
            pnlTarget.Controls.Add(grpTarget);
            resources.ApplyResources(pnlTarget, "pnlTarget");
            pnlTarget.Name = "pnlTarget";
            // 
            // grpTarget
            // 
            grpTarget.Controls.Add(grpUnitInfo);
            grpTarget.Controls.Add(grpTargetMode);
            resources.ApplyResources(grpTarget, "grpTarget");
            grpTarget.Name = "grpTarget";
            grpTarget.TabStop = false;
            // 
            // grpUnitInfo
            // 
            grpUnitInfo.Controls.Add(btnChangeUnit);
            grpUnitInfo.Controls.Add(lblMainUnitNoCaption);
            grpUnitInfo.Controls.Add(lblMainUnitNameCaption);
            grpUnitInfo.Controls.Add(lblSubUnitNoCaption);
            grpUnitInfo.Controls.Add(lblSubUnitNameCaption);
            grpUnitInfo.Controls.Add(lblMainUnitName);
            grpUnitInfo.Controls.Add(lblSubUnitName);
            grpUnitInfo.Controls.Add(lblMainUnitNo);
            grpUnitInfo.Controls.Add(lblSubUnitNo);
            resources.ApplyResources(grpUnitInfo, "grpUnitInfo");
            grpUnitInfo.Name = "grpUnitInfo";
            grpUnitInfo.TabStop = false;
            // 
            // btnChangeUnit
            // 
            resources.ApplyResources(btnChangeUnit, "btnChangeUnit");
            btnChangeUnit.Name = "btnChangeUnit";
            btnChangeUnit.UseVisualStyleBackColor = true;
            btnChangeUnit.Click += new EventHandler(ChangeUnitClick);
            // 
            // lblMainUnitNoCaption
            // 
            lblMainUnitNoCaption.BackColor = System.Drawing.SystemColors.Window;
            lblMainUnitNoCaption.BackColor2 = System.Drawing.SystemColors.ControlDark;
            lblMainUnitNoCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(lblMainUnitNoCaption, "lblMainUnitNoCaption");
            lblMainUnitNoCaption.Name = "lblMainUnitNoCaption";
            // 
            // lblMainUnitNameCaption
            // 
            lblMainUnitNameCaption.BackColor = System.Drawing.SystemColors.Window;
            lblMainUnitNameCaption.BackColor2 = System.Drawing.SystemColors.ControlDark;
            lblMainUnitNameCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(lblMainUnitNameCaption, "lblMainUnitNameCaption");
            lblMainUnitNameCaption.Name = "lblMainUnitNameCaption";
            // 
            // lblSubUnitNoCaption
            // 
            lblSubUnitNoCaption.BackColor = System.Drawing.SystemColors.Window;
            lblSubUnitNoCaption.BackColor2 = System.Drawing.SystemColors.ControlDark;
            lblSubUnitNoCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(lblSubUnitNoCaption, "lblSubUnitNoCaption");
            lblSubUnitNoCaption.Name = "lblSubUnitNoCaption";
            // 
            // lblSubUnitNameCaption
            // 
            lblSubUnitNameCaption.BackColor = System.Drawing.SystemColors.Window;
            lblSubUnitNameCaption.BackColor2 = System.Drawing.SystemColors.ControlDark;
            lblSubUnitNameCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(lblSubUnitNameCaption, "lblSubUnitNameCaption");
            lblSubUnitNameCaption.Name = "lblSubUnitNameCaption";
            // 
            // lblMainUnitName
            // 
            lblMainUnitName.BackColor = System.Drawing.SystemColors.Window;
            lblMainUnitName.BackColor2 = System.Drawing.SystemColors.Window;
            resources.ApplyResources(lblMainUnitName, "lblMainUnitName");
            lblMainUnitName.Name = "lblMainUnitName";
            // 
            // lblSubUnitName
            // 
            lblSubUnitName.BackColor = System.Drawing.SystemColors.Window;
            lblSubUnitName.BackColor2 = System.Drawing.SystemColors.Window;
            resources.ApplyResources(lblSubUnitName, "lblSubUnitName");
            lblSubUnitName.Name = "lblSubUnitName";
            // 
            // lblMainUnitNo
            // 
            lblMainUnitNo.BackColor = System.Drawing.SystemColors.Window;
            lblMainUnitNo.BackColor2 = System.Drawing.SystemColors.Window;
            resources.ApplyResources(lblMainUnitNo, "lblMainUnitNo");
            lblMainUnitNo.Name = "lblMainUnitNo";
            // 
            // lblSubUnitNo
            // 
            lblSubUnitNo.BackColor = System.Drawing.SystemColors.Window;
            lblSubUnitNo.BackColor2 = System.Drawing.SystemColors.Window;
            resources.ApplyResources(lblSubUnitNo, "lblSubUnitNo");
            lblSubUnitNo.Name = "lblSubUnitNo";
            // 
            // grpTargetMode
            // 
            grpTargetMode.Controls.Add(rbTargetSeries);
            grpTargetMode.Controls.Add(rbTargetAll);
            grpTargetMode.Controls.Add(rbTargetIndividual);
            grpTargetMode.Controls.Add(rbTargetMulti);
            resources.ApplyResources(grpTargetMode, "grpTargetMode");
            grpTargetMode.Name = "grpTargetMode";
            grpTargetMode.TabStop = false;
            // 
            // rbTargetSeries
            // 
            resources.ApplyResources(rbTargetSeries, "rbTargetSeries");
            rbTargetSeries.ImageList = imgRadio;
            rbTargetSeries.Name = "rbTargetSeries";
            rbTargetSeries.UseVisualStyleBackColor = true;
            rbTargetSeries.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbTargetSeries.Click += new EventHandler(OperationUnit_RadioSwhing);
            // 
            // rbTargetAll
            // 
            resources.ApplyResources(rbTargetAll, "rbTargetAll");
            rbTargetAll.ImageList = imgRadio;
            rbTargetAll.Name = "rbTargetAll";
            rbTargetAll.UseVisualStyleBackColor = true;
            rbTargetAll.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbTargetAll.Click += new EventHandler(OperationUnit_RadioSwhing);
            // 
            // rbTargetIndividual
            // 
            resources.ApplyResources(rbTargetIndividual, "rbTargetIndividual");
            rbTargetIndividual.ImageList = imgRadio;
            rbTargetIndividual.Name = "rbTargetIndividual";
            rbTargetIndividual.UseVisualStyleBackColor = true;
            rbTargetIndividual.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbTargetIndividual.Click += new EventHandler(OperationUnit_RadioSwhing);
            // 
            // rbTargetMulti
            // 
            resources.ApplyResources(rbTargetMulti, "rbTargetMulti");
            rbTargetMulti.ImageList = imgRadio;
            rbTargetMulti.Name = "rbTargetMulti";
            rbTargetMulti.UseVisualStyleBackColor = true;
            rbTargetMulti.CheckedChanged += new EventHandler(CheckedChangedRadioButton);
            rbTargetMulti.Click += new EventHandler(OperationUnit_RadioSwhing);
            // 
            // tlpButtons
            // 
            resources.ApplyResources(tlpButtons, "tlpButtons");
            tlpButtons.Controls.Add(pnlLeftButtons, 0, 0);
            tlpButtons.Controls.Add(pnlRightButtons, 1, 0);
            tlpButtons.Name = "tlpButtons";
            // 
            // pnlLeftButtons
            // 
            pnlLeftButtons.Controls.Add(btnSend);
            pnlLeftButtons.Controls.Add(btnFilterReset);
            pnlLeftButtons.Controls.Add(btnWaterReset);
            resources.ApplyResources(pnlLeftButtons, "pnlLeftButtons");
            pnlLeftButtons.Name = "pnlLeftButtons";
            // 
            // btnSend
            // 
            resources.ApplyResources(btnSend, "btnSend");
            btnSend.Name = "btnSend";
            btnSend.UseVisualStyleBackColor = true;
            btnSend.Click += new EventHandler(ValidSettingClick);
            // 
            // btnFilterReset
            // 
            resources.ApplyResources(btnFilterReset, "btnFilterReset");
            btnFilterReset.Name = "btnFilterReset";
            btnFilterReset.UseVisualStyleBackColor = true;
            btnFilterReset.Click += new EventHandler(FilterResetClick);
            // 
            // btnWaterReset
            // 
            resources.ApplyResources(btnWaterReset, "btnWaterReset");
            btnWaterReset.Name = "btnWaterReset";
            btnWaterReset.UseVisualStyleBackColor = true;
            btnWaterReset.Click += new EventHandler(WaterResetClick);
            // 
            // pnlRightButtons
            // 
            pnlRightButtons.Controls.Add(btnClose);
            resources.ApplyResources(pnlRightButtons, "pnlRightButtons");
            pnlRightButtons.Name = "pnlRightButtons";
            // 
            // btnClose
            // 
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // bgwSend
            // 
            bgwSend.WorkerReportsProgress = true;
            bgwSend.DoWork += new DoWorkEventHandler(bgwSend_DoWork);
            bgwSend.ProgressChanged += new ProgressChangedEventHandler(bgwSend_ProgressChanged);
            bgwSend.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwSend_RunWorkerCompleted);
            // 
            // bgwSearch
            // 
            bgwSearch.WorkerReportsProgress = true;
            bgwSearch.DoWork += new DoWorkEventHandler(bgwSearch_DoWork);
            bgwSearch.ProgressChanged += new ProgressChangedEventHandler(bgwSearch_ProgressChanged);
            bgwSearch.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwSearch_RunWorkerCompleted);
            // 
            // masAddressSelect
            // 
            masAddressSelect.ButtonColumn = 10;
            masAddressSelect.ButtonCount = 50;
            masAddressSelect.ButtonMargin = new System.Drawing.Size(0, 0);
            masAddressSelect.ButtonSize = new System.Drawing.Size(45, 30);
            masAddressSelect.ButtonStart = 1;
            resources.ApplyResources(masAddressSelect, "masAddressSelect");
            masAddressSelect.Name = "masAddressSelect";
            masAddressSelect.CheckedChanged += new EventHandler(AddressSelect_CheckedChanged);
            // 
            // grpAddressSelect
            // 
            grpAddressSelect.Controls.Add(masAddressSelect);
            resources.ApplyResources(grpAddressSelect, "grpAddressSelect");
            grpAddressSelect.Name = "grpAddressSelect";
            grpAddressSelect.TabStop = false;
            // 
            // DriveOperationForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            Controls.Add(grpAddressSelect);
            Controls.Add(tlpMain);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MainMenuStrip = menuStrip;
            Name = "DriveOperationForm";
            Load += new EventHandler(ThisLoadProc);
            Shown += new EventHandler(ThisShownProc);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            pnlOperation.ResumeLayout(false);
            grpOperation.ResumeLayout(false);
            tlpOperation.ResumeLayout(false);
            pnlFan.ResumeLayout(false);
            pnlLev2.ResumeLayout(false);
            pnlLev2.PerformLayout();
            ((ISupportInitialize)nudLev2OpenNum).EndInit();
            pnlHumidifier.ResumeLayout(false);
            pnlDamper.ResumeLayout(false);
            pnlOnOff.ResumeLayout(false);
            pnlModeBase.ResumeLayout(false);
            pnlMode.ResumeLayout(false);
            pnlMode.PerformLayout();
            pnlModeBuWh.ResumeLayout(false);
            pnlModeBuWh.PerformLayout();
            pnlTempBase.ResumeLayout(false);
            pnlTemp.ResumeLayout(false);
            pnlTemp.PerformLayout();
            ((ISupportInitialize)nudDrySetTemp).EndInit();
            ((ISupportInitialize)picSetback).EndInit();
            ((ISupportInitialize)picAutoDual).EndInit();
            ((ISupportInitialize)nudSetbackCoolTemp).EndInit();
            ((ISupportInitialize)nudAutoSetTemp).EndInit();
            ((ISupportInitialize)nudSetbackHeatTemp).EndInit();
            ((ISupportInitialize)nudAutoHeatSetTemp).EndInit();
            ((ISupportInitialize)nudHeatSetTemp).EndInit();
            ((ISupportInitialize)nudCoolSetTemp).EndInit();
            ((ISupportInitialize)nudSetTemp).EndInit();
            pnlValveOpen.ResumeLayout(false);
            pnlLev.ResumeLayout(false);
            pnlLev.PerformLayout();
            ((ISupportInitialize)nudLevOpenNum).EndInit();
            pnlTarget.ResumeLayout(false);
            grpTarget.ResumeLayout(false);
            grpUnitInfo.ResumeLayout(false);
            grpTargetMode.ResumeLayout(false);
            tlpButtons.ResumeLayout(false);
            pnlLeftButtons.ResumeLayout(false);
            pnlRightButtons.ResumeLayout(false);
            grpAddressSelect.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
