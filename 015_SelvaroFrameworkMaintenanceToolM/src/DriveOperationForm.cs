/*
 * Shows the current operating state of one unit and sends chosen settings to one unit, to the
 * units connected to one series, or to every unit found at addresses 1 to 50. GrannyInit picks the
 * starting scope from the opening address. DriveOperationForm_Shown then calls
 * AddressSettingReflection, which activates the panels that fit the unit type and reads the unit's
 * state through DriveOperation into the radio buttons and spinners. Each panel has a send
 * checkbox, and user clicks tick it. The send button and buttonCancel run a per-unit action over
 * the target list on a BackgroundWorker while a modal WaitMonitorForm shows the address being
 * processed. In English mode, refused mode and temperature settings are recorded per address and
 * summarised when the run ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    internal partial class DriveOperationForm : Form
    {
        /// <summary>
        /// Range that SetTempUnitMode gives every TempUpDown in the temperature panel when
        /// DriveOperation reports Celsius mode; the spinners then keep one decimal place.
        /// </summary>
        private const decimal MAX_CELSIUS_TEMP = 99M;
        private const decimal MIN_CELSIUS_TEMP = 0M;
        /// <summary>
        /// Range used by the non-BuWh branch of SetTempUnitMode outside Celsius mode, where
        /// spinners display Fahrenheit, change in Celsius and show no decimals.
        /// </summary>
        private const decimal MAX_TEMP = 40M;
        private const decimal MIN_TEMP = 0M;
        /// <summary>
        /// Range and starting value for uD_Temp when a BuWh-type unit is shown outside Celsius
        /// mode; SetTempUnitMode assigns DEFAULT_MODE_TEMP through SetNumericUpDown, so it is
        /// clamped into this range.
        /// </summary>
        private const decimal MAX_MODE_TEMP = 99M;
        private const decimal MIN_MODE_TEMP = 0M;
        private const int DEFAULT_MODE_TEMP = 25;
        /// <summary>
        /// LEV limits that GrannyInit sets on both LEV spinners, replacing InitializeComponent's
        /// minimum of 0. A failed read or a reset to 0 is therefore shown as 40 once
        /// SetNumericUpDown clamps it.
        /// </summary>
        private const int MAX_LEV = 3000;
        private const int MIN_LEV = 40;
        /// <summary>
        /// Step that GrannyInit gives every TempUpDown in the temperature panel, so one up or down
        /// press moves a set point by 0.5.
        /// </summary>
        private const decimal TEMP_INCREMENT = 0.5M;

        //デッドバンド中間値表示用キャプション
        private readonly string _captionLow;
        /// <summary>
        /// Loaded once in the constructor. SetFanModeVisible writes these captions onto
        /// radioButton_Fan2, Fan3 and Fan4, so the same button carries different wording depending
        /// on the wind velocity type.
        /// </summary>
        private readonly string _captionMid;
        private readonly string _captionMidLow;
        private readonly string _captionMidHigh;
        private readonly string _captionAuto;

        /// <summary>
        /// Unit shown in the unit address and name boxes. It is assigned only through
        /// SetUnitInformation and is null when no operable unit is selected. SetDispStatus,
        /// SetValue2, the Individual send list and the water-removal button all read it.
        /// </summary>
        private UnitAttribute _unitAttr = null;
        /// <summary>
        /// Series unit shown in the numbering boxes, assigned only through
        /// SetSeriesConnectInformation. AddressSettingReflection and the Series search reuse it, so
        /// the chosen series survives switches between target scopes.
        /// </summary>
        private UnitAttribute _unitAttrSeries = null;

        /// <summary>
        /// Every read from and every command to the units goes through this object, which the
        /// constructor builds from MainProcess.ief.
        /// </summary>
        private DriveOperation _driveOperation = null;
        /// <summary>運転操作監視画面から呼ばれたか</summary>
        private bool _isOpendFromDriveOperation = false;
        /// <summary>
        /// Scope that was last applied successfully. radioButtonChangeSeries compares a newly
        /// clicked scope with it and restores it when loading the new scope fails.
        /// </summary>
        private DriveOperationForm.TargetMode _targetMode;
        /// <summary>
        /// Capability model that decides which temperature spinners, modes and fan buttons apply.
        /// GrannyInit creates a default one. ChangeToIndividualMode reloads it through
        /// GetIcFunction for most IC units, and GetDriveOperation replaces it for KisyuCode 30 and
        /// 27. SetValue and SetValue2 create a TwoWindVelocity one when it is null at fan-send
        /// time.
        /// </summary>
        private ICFunctionMonitorModel _icfunction = null;
        /// <summary>VAV設定風量</summary>
        private int _vavWind = 0;
        /// <summary>在室センサ選択値保持</summary>
        private int _settingOccSensValue = 0;
        /// <summary>初期画面アドレス</summary>
        private int _initialAddr = 0;
        /// <summary>
        /// Mode set points as last displayed or successfully sent, in the slot order of
        /// SetModeTemp. In Individual scope SetValue2 compares against it so that unchanged slots
        /// are not sent.
        /// </summary>
        private double[] _beforeModeTemp;
        /// <summary>
        /// Modal progress dialog used by both the search worker and the setting worker. Each run
        /// creates a new one, and that worker's RunWorkerCompleted closes and disposes it.
        /// </summary>
        private WaitMonitorForm _waitForm;

        /// <summary>
        /// Per-address refusal flags with distinct power-of-two values, so SetValue2 can OR several
        /// into one slot. For example, a refused setback mode (2) plus a refused temperature (4)
        /// gives 6, and ResultString tests each bit on its own.
        /// </summary>
        [Flags]
        private enum SettingResult
        {
            NONE = 0,
            /// <summary>AUTOモードで失敗</summary>
            NG_FailedSetModeAuto = 1,
            /// <summary>SetBackモードで失敗</summary>
            NG_FailedSetModeSetback = 2,
            /// <summary>設定温度で失敗</summary>
            NG_FailedSetTemp = 4,
        }

        /// <summary>
        /// Scope of a send. ALL means every address from 1 to 50, Series means the units connected
        /// to _unitAttrSeries, and Individual means _unitAttr alone. SetRadioButtonTargetmode and
        /// GetRadioButtonTargetmode map it to the three target radio buttons.
        /// </summary>
        public enum TargetMode
        {
            /// <summary>
            /// GetChangedValue turns this scope into ICDriveOperationMode.Low for the fan command.
            /// </summary>
            ALL = 0,
            /// <summary>
            /// GetChangedValue turns this scope into ICDriveOperationMode.Middle.
            /// </summary>
            Series = 1,
            /// <summary>
            /// GetChangedValue turns this scope into ICDriveOperationMode.High.
            /// </summary>
            Individual = 2,
        }

        /// <summary>
        /// Refusal flags indexed by unit address. SuffrerAll recreates it with slots 0 to 254
        /// before every run, SetValue2 writes it on the worker thread, and ResultString reads slots
        /// 1 to 50 afterwards.
        /// </summary>
        private SettingResult[] _settingResultArray;

        /// <summary>
        /// adr is the address the form opens on; GrannyInit resolves it at load time.
        /// isOpendFromDriveOperation decides whether buttonClose_Click releases LEV fixes.
        /// </summary>
        public DriveOperationForm(int adr, bool isOpendFromDriveOperation)
        {
            // Must run first, because every control used below is created in InitializeComponent.
            InitializeComponent();

            _isOpendFromDriveOperation = isOpendFromDriveOperation;

            // Replaces the FixedDialog border set in InitializeComponent.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            _driveOperation = new DriveOperation(MainProcess.ief);

            // Readonly fields can only be assigned here or at their declaration, so the resource
            // captions are read in the constructor.
            _captionLow = Resources.DriveOperationForm_Fan_Caption_Low;
            _captionMid = Resources.DriveOperationForm_Fan_Caption_Mid;
            _captionMidLow = Resources.DriveOperationForm_Fan_Caption_MidLow;
            _captionMidHigh = Resources.DriveOperationForm_Fan_Caption_MidHigh;
            _captionAuto = Resources.DriveOperationForm_Fan_Caption_Auto;

            // Used only by GrannyInit, which looks this address up when the form loads.
            _initialAddr = adr;

        }

        /// <summary>
        /// ユニット情報から運転状態を取得して表示する
        /// </summary>
        /// <param name="a">ユニット情報</param>
        private void SetDispStatus(UnitAttribute a)
        {
            // The guard tests the field _unitAttr, not the parameter; the shown caller passes
            // _unitAttr itself.
            if (_unitAttr == null)
            {
                return;
            }

            DriveOperationDisplayModel model;

            // AHU, AHFLVD and PACHINKO units are read as one model by GetDriveOperationForAhFlVd.
            // Every other type goes through GetDriveOperation, which reads only the panels that
            // are currently active.
            switch ((AttributeCodes)(a.AttributeCode))
            {
                case AttributeCodes.AHU:
                case AttributeCodes.AHFLVD:
                case AttributeCodes.PACHINKO:
                    bool acRet = _driveOperation.GetDriveOperationForAhFlVd(a.Address, out model);
                    if (a.AttributeCode == (int)AttributeCodes.AHU)
                    {
                        // Stores the unit's VAV airflow in _vavWind, and SetValue and SetValue2
                        // send it back together with the chosen mode for AHU units.
                        acRet = _driveOperation.GetVavWind(a.Address, ref _vavWind);
                    }
                    break;
                default:
                    model = GetDriveOperation(a);
                    break;
            }

            // Pushes the model into the controls. Spinner ValueChanged handlers that fire here
            // tick send checkboxes, and AddressSettingReflection clears those ticks afterwards.
            SetValue(model);
        }

        /// <summary>
        /// ユニット情報からModelを取得する
        /// </summary>
        /// <param name="a">ユニット情報</param>
        /// <returns>Model</returns>
        private DriveOperationDisplayModel GetDriveOperation(UnitAttribute a)
        {
            int adr = a.Address;
            // Every field starts as UNKNOWN or 0, so a group whose panel is inactive or whose read
            // fails keeps that value. SetValue has no UNKNOWN case, so it leaves those radio
            // buttons as they were.
            DriveOperationDisplayModel result = new DriveOperationDisplayModel();

            result.OnOffStatus = DriveOperationDisplayModel.OnOff.UNKNOWN;
            result.ModeStatus = DriveOperationDisplayModel.Mode.UNKNOWN;

            result.ModeStatusForBuWh = DriveOperationDisplayModel.ModeBuWh.UNKNOWN;
            result.FanStatus = DriveOperationDisplayModel.Fan.UNKNOWN;
            result.DamperStatus = DriveOperationDisplayModel.Damper.UNKNOWN;
            result.HumidifierStatus = DriveOperationDisplayModel.Humidifier.UNKNOWN;
            result.SetTemp = 0.0;
            // Five slots, in the order SetValue and GetChangedValue use: values for
            // numericUpDown_CoolTemp, _HeatTemp, _AutoMax, _CoolSetback and _HeatSetback.
            result.SetModeTemp = new double[5];
            result.LevOpenNum = 0;
            result.LevOpenStatus = DriveOperationDisplayModel.LevFix.UNKNOWN;
            result.Lev2OpenNum = 0;
            result.Lev2OpenStatus = DriveOperationDisplayModel.LevFix.UNKNOWN;

            // A unit query is issued only for panels that ChangeToIndividualMode activated for
            // this unit type; inactive panels cost no request.
            if (groupBoxOnOffStatus.Active)
            {
                DriveOperationDisplayModel.OnOff onoff = default(DriveOperationDisplayModel.OnOff);
                //IC在室センサ選択値保持
                bool retSens = _driveOperation.GetDriveOnOff(adr, ref _settingOccSensValue, ref onoff);
                // The value GetDriveOnOff leaves in _settingOccSensValue is passed back unchanged
                // by SendOnOffSetting in SetValue and SetValue2.
                if (retSens)
                {
                    result.OnOffStatus = onoff;
                }
            }

            if (groupBoxOperationMode.Active)
            {
                DriveOperationDisplayModel.Mode onoff = default(DriveOperationDisplayModel.Mode);
                bool ret = _driveOperation.GetDriveOperationMode(adr, ref onoff);
                if (ret)
                {
                    result.ModeStatus = onoff;
                }
            }

            // ChangeToIndividualMode activates this BuWh panel only for BuWh and AHFLVDForBuWh
            // units, and the standard mode panel only for the IC, AHU, AHFLVD and PACHINKO cases.
            if (groupBoxOperationModeForBuWh.Active)
            {
                DriveOperationDisplayModel.ModeBuWh onoff = default(DriveOperationDisplayModel.ModeBuWh);
                bool ret = _driveOperation.GetDriveOperationModeForBuWh(adr, ref onoff);
                if (ret)
                {
                    result.ModeStatusForBuWh = onoff;
                }
            }

            if (groupBoxFanStatus.Active)
            {
                // ファンは運転中でなくても読む
                bool isReadFan = true;

                // KisyuCode 30 and 27 get a fresh model with only WindVelocityType assigned here,
                // replacing whatever _icfunction held. Other units keep the existing model's type.
                if (a.AttributeCode == (int)AttributeCodes.IC && a.KisyuCode == 30)
                {
                    this._icfunction = new ICFunctionMonitorModel();
                    this._icfunction.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.LowWindVelocity;
                }
                else if (a.AttributeCode == (int)AttributeCodes.IC && a.KisyuCode == 27)
                {
                    this._icfunction = new ICFunctionMonitorModel();
                    this._icfunction.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.MidHighWindVelocity;
                }

                if (isReadFan)
                {
                    DriveOperationDisplayModel.Fan fanstatus = default(DriveOperationDisplayModel.Fan);
                    // Reads with the same wind velocity type that SetFanModeVisible used to lay
                    // out the fan buttons for this unit.
                    bool ret = _driveOperation.GetFan(adr, this._icfunction.WindVelocityType, ref fanstatus);
                    if (ret)
                    {
                        result.FanStatus = fanstatus;
                    }
                }
            }

            if (groupBoxTempStatus.Active)
            {
                // Units whose capability model allows mode set points return five values; all
                // others return a single set point.
                double tempArray = 0.0;
                double[] tempModeArray;
                //convert to single digit for tempArray
                if (_icfunction.CanModeTempSetting)
                {
                    tempModeArray = new double[5];
                    // When this read fails, SetModeTemp stays all zero, and SetValue then shows
                    // each spinner clamped to its minimum.
                    bool ret = _driveOperation.GetTemp(adr, ref tempModeArray);
                    if (ret)
                    {
                        for (int i = 0; i < tempModeArray.Length; i++)
                        {
                            // Round-trips through ToString("N1") to keep one decimal; for example,
                            // 22.46 becomes 22.5.
                            result.SetModeTemp[i] = double.Parse(tempModeArray[i].ToString("N1"));
                        }
                    }
                }
                else
                {
                    bool ret = _driveOperation.GetTemp(adr, ref tempArray);
                    if (ret)
                    {
                        // The same one-decimal rounding is applied to the single set point.
                        result.SetTemp = double.Parse(tempArray.ToString("N1"));
                    }
                }
            }

            if (groupBoxDamperStatus.Active)
            {
                DriveOperationDisplayModel.Damper damperstatus = default(DriveOperationDisplayModel.Damper);
                bool ret = _driveOperation.GetDamper(adr, ref damperstatus);
                if (ret)
                {
                    result.DamperStatus = damperstatus;
                }

            }

            if (groupBoxHumidifierStatus.Active)
            {
                DriveOperationDisplayModel.Humidifier humidstatus = default(DriveOperationDisplayModel.Humidifier);
                bool ret = _driveOperation.GetHumidifier(adr, ref humidstatus);
                if (ret)
                {
                    result.HumidifierStatus = humidstatus;
                }
            }

            // A failed LEV read is shown as 0 and CLOSED instead of UNKNOWN, so the closed radio
            // is checked and the spinner is clamped up to MIN_LEV.
            if (groupBoxLEVStatus.Active)
            {
                int num = 0;
                DriveOperationDisplayModel.LevFix levstatus = default(DriveOperationDisplayModel.LevFix);
                // The second argument selects the valve: 1 for this panel and 2 for
                // groupBoxLEVStatus2.
                bool ret = _driveOperation.GetLev(adr, 1, ref num, ref levstatus);
                if (ret)
                {
                    result.LevOpenNum = num;
                    result.LevOpenStatus = levstatus;
                }
                else
                {
                    result.LevOpenNum = 0;
                    result.LevOpenStatus = DriveOperationDisplayModel.LevFix.CLOSED;
                }
            }
            if (groupBoxLEVStatus2.Active)
            {
                int num = 0;
                DriveOperationDisplayModel.LevFix levstatus = default(DriveOperationDisplayModel.LevFix);
                bool ret = _driveOperation.GetLev(adr, 2, ref num, ref levstatus);
                if (ret)
                {
                    result.Lev2OpenNum = num;
                    result.Lev2OpenStatus = levstatus;
                }
                else
                {
                    result.Lev2OpenNum = 0;
                    result.Lev2OpenStatus = DriveOperationDisplayModel.LevFix.CLOSED;
                }
            }
            return result;
        }

        /// <summary>
        /// Modelから運転操作状態を表示する
        /// </summary>
        /// <param name="model">Model</param>
        private void SetValue(DriveOperationDisplayModel model)
        {
            // Setting Checked raises CheckedChanged, which updates the icon through
            // RadioButonChecked, but not Click. Showing a state therefore does not tick the
            // group's send checkbox.
            if (groupBoxOnOffStatus.Active)
            {
                switch (model.OnOffStatus)
                {
                    case DriveOperationDisplayModel.OnOff.ON:
                        radioButton_Onn.Checked = true;
                        break;
                    case DriveOperationDisplayModel.OnOff.OFF:
                        radioButton_Off.Checked = true;
                        break;
                    case DriveOperationDisplayModel.OnOff.LocalON:
                        radioButton_Lon.Checked = true;
                        break;
                }
            }

            if (groupBoxOperationMode.Active)
            {
                // HighTempPreheat and ColdStorageMode both select radioButton_Mode5.
                // GetChangedValue turns Mode5 back into one of them using CanModeTempSetting and
                // HasAuto2Mode.
                switch (model.ModeStatus)
                {
                    case DriveOperationDisplayModel.Mode.ColdPreheat:
                        radioButton_Mode1.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Mode.Warmup:
                        radioButton_Mode2.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Mode.NormalOperation:
                        radioButton_Mode3.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Mode.Stop:
                        radioButton_Mode4.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Mode.HighTempPreheat:
                        radioButton_Mode5.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Mode.CoolPreheat:
                        radioButton_Mode6.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Mode.ColdStorageMode:
                        radioButton_Mode5.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Mode.SetbackMode:
                        radioButton_Mode7.Checked = true;
                        break;
                }
            }

            if (groupBoxOperationModeForBuWh.Active)
            {
                switch (model.ModeStatusForBuWh)
                {
                    case DriveOperationDisplayModel.ModeBuWh.Mode1:
                        radioButton_ModeBuWh1.Checked = true;
                        break;
                    case DriveOperationDisplayModel.ModeBuWh.Mode2:
                        radioButton_ModeBuWh2.Checked = true;
                        break;
                    case DriveOperationDisplayModel.ModeBuWh.Mode3:
                        radioButton_ModeBuWh3.Checked = true;
                        break;
                    case DriveOperationDisplayModel.ModeBuWh.Mode4:
                        radioButton_ModeBuWh4.Checked = true;
                        break;
                    case DriveOperationDisplayModel.ModeBuWh.Mode5:
                        radioButton_ModeBuWh5.Checked = true;
                        break;
                }
            }

            if (groupBoxFanStatus.Active)
            {
                // GetChangedValue reverses exactly this enum-to-button mapping, so the two
                // switches have to change together.
                switch (model.FanStatus)
                {
                    case DriveOperationDisplayModel.Fan.On:
                        radioButton_Fan6.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Fan.LoWind:
                        radioButton_Fan3.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Fan.MidWind:
                        radioButton_Fan2.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Fan.HiWind:
                        radioButton_Fan1.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Fan.Auto:
                        radioButton_Fan4.Checked = true;
                        break;
                }
            }

            if (groupBoxTempStatus.Active)
            {
                // Units with mode set points fill the five set-point spinners; all other units use
                // the single uD_Temp.
                if (_icfunction.CanModeTempSetting)
                {
                    //デッドバンド制御の場合
                    if (_icfunction.HasAuto2Mode)
                    {
                        // Slot 0 feeds the cool, auto-min and auto-max spinners, and slot 1 feeds
                        // heat and Auto2Max. GetChangedValue sends slot 2 as invalid for this
                        // layout.
                        SetNumericUpDown(numericUpDown_AutoMin, (decimal)model.SetModeTemp[0]);
                        SetNumericUpDown(numericUpDown_CoolTemp, (decimal)model.SetModeTemp[0]);
                        SetNumericUpDown(numericUpDown_HeatTemp, (decimal)model.SetModeTemp[1]);
                        SetNumericUpDown(numericUpDown_AutoMax, (decimal)model.SetModeTemp[0]);
                        SetNumericUpDown(numericUpDown_Auto2Max, (decimal)model.SetModeTemp[1]);
                        SetNumericUpDown(numericUpDown_CoolSetback, (decimal)model.SetModeTemp[3]);
                        SetNumericUpDown(numericUpDown_HeatSetback, (decimal)model.SetModeTemp[4]);
                    }
                    //デッドバンド制御でない場合
                    else
                    {
                        // Here slot 2 feeds numericUpDown_AutoMax, and numericUpDown_Auto2Max is
                        // left untouched.
                        SetNumericUpDown(numericUpDown_AutoMin, (decimal)model.SetModeTemp[0]);
                        SetNumericUpDown(numericUpDown_CoolTemp, (decimal)model.SetModeTemp[0]);
                        SetNumericUpDown(numericUpDown_HeatTemp, (decimal)model.SetModeTemp[1]);
                        SetNumericUpDown(numericUpDown_AutoMax, (decimal)model.SetModeTemp[2]);
                        SetNumericUpDown(numericUpDown_CoolSetback, (decimal)model.SetModeTemp[3]);
                        SetNumericUpDown(numericUpDown_HeatSetback, (decimal)model.SetModeTemp[4]);
                    }
                    // Stores a copy rather than the model's own array, so later edits to a model's
                    // SetModeTemp do not move the baseline that SetValue2 compares against.
                    _beforeModeTemp = (double[])model.SetModeTemp.Clone();
                }
                else
                {
                    // SetNumericUpDown clamps and rounds, so a reading outside the spinner's range
                    // is shown at the nearest bound.
                    SetNumericUpDown(uD_Temp, (decimal)model.SetTemp);
                }
            }

            if (groupBoxDamperStatus.Active)
            {
                switch (model.DamperStatus)
                {
                    case DriveOperationDisplayModel.Damper.OpenCommand:
                        radioButton_Damper3.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Damper.CloseCommand:
                        radioButton_Damper2.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Damper.Fix:
                        radioButton_Damper1.Checked = true;
                        break;
                }

            }

            if (groupBoxHumidifierStatus.Active)
            {
                switch (model.HumidifierStatus)
                {
                    case DriveOperationDisplayModel.Humidifier.InvigorationCommand:
                        radioButton_Humid3.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Humidifier.StopCommand:
                        radioButton_Humid2.Checked = true;
                        break;
                    case DriveOperationDisplayModel.Humidifier.NotOperation:
                        radioButton_Humid1.Checked = true;
                        break;
                }

            }

            if (groupBoxLEVStatus.Active)
            {
                // The spinner is set before the radios. When its value changes,
                // CheckValue_Lev_Only ticks the send box and checks radioButton_Lev1; the switch
                // below then replaces that radio choice with the state read from the unit.
                SetNumericUpDown(uD_LevOpen, (decimal)model.LevOpenNum);
                switch (model.LevOpenStatus)
                {
                    case DriveOperationDisplayModel.LevFix.CLOSED:
                        radioButton_Lev2.Checked = true;
                        break;
                    case DriveOperationDisplayModel.LevFix.OPEN:
                        radioButton_Lev1.Checked = true;
                        break;
                }

            }
            // Writes the second valve's values, gated on groupBoxLEVStatus. The same
            // spinner-before-radio order applies, through CheckValue_Lev2_Only.
            if (groupBoxLEVStatus.Active)
            {
                SetNumericUpDown(numericUpDown_Lev2, (decimal)model.Lev2OpenNum);
                switch (model.Lev2OpenStatus)
                {
                    case DriveOperationDisplayModel.LevFix.OPEN:
                        radioButton_Lev21.Checked = true;
                        break;
                    case DriveOperationDisplayModel.LevFix.CLOSED:
                        radioButton_Lev22.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 運転設定をする
        /// </summary>
        /// <param name="a">ユニット情報</param>
        /// <returns>操作の成否</returns>
        private bool SetValue(UnitAttribute a)
        {
            // Non-English send path (see SettingValue). It sends each ticked group without the
            // per-unit capability checks of SetValue2 and returns true in every case.
            bool result = true;

            // Runs on the setting worker thread. The model is rebuilt from the controls for each
            // unit, so every unit in the list receives the same selections.
            DriveOperationDisplayModel model = GetChangedValue(a.Address);
            switch ((AttributeCodes)(a.AttributeCode))
            {
                case AttributeCodes.AHU:
                case AttributeCodes.AHFLVD:
                case AttributeCodes.PACHINKO:
                    // These types take the whole model in one call; AHU units also get the cached
                    // _vavWind with the chosen mode.
                    _driveOperation.SendAcOparationfSettingForAhFlVd(a.Address, model);
                    if (a.AttributeCode == (int)AttributeCodes.AHU)
                    {
                        _driveOperation.SendVavControlSetting(a.Address, _vavWind, model.ModeStatus);
                    }
                    break;

                default:
                    if (model.IsCheckedOnOff)
                    {
                        if (a.AttributeCode == (int)AttributeCodes.I)
                        {
                            _driveOperation.SendOnOffLCSetting(a.Address, model.OnOffStatus);
                        }
                        else
                        {
                            _driveOperation.SendOnOffSetting(a.Address, model.OnOffStatus, _settingOccSensValue);
                        }
                    }

                    // IsCheckedMode is set by either mode checkbox; the active mode panel decides
                    // which command is sent.
                    if (model.IsCheckedMode)
                    {
                        if (groupBoxOperationMode.Active)
                        {
                            _driveOperation.SendModeSetting(a.Address, model.ModeStatus);
                        }
                        if (groupBoxOperationModeForBuWh.Active)
                        {
                            _driveOperation.SendModeSettingForBuWh(a.Address, model.ModeStatusForBuWh);
                        }
                    }

                    if (model.IsCheckedTemp)
                    {
                        // Only the single SetTemp value is sent on this path; the five-slot
                        // SetModeTemp is sent only by SetValue2.
                        _driveOperation.SendTempSetting(a.Address, model.SetTemp);
                    }

                    if (model.IsCheckedFan)
                    {
                        // Falls back to a two-speed model when no capability model exists, so
                        // SendFanSetting always receives a wind velocity type.
                        if (this._icfunction == null)
                        {
                            this._icfunction = new ICFunctionMonitorModel();
                            this._icfunction.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.TwoWindVelocity;
                        }
                        // DriveOperationMode comes from the target radio as set in
                        // GetChangedValue: ALL gives Low, Series gives Middle, and Individual
                        // gives High.
                        _driveOperation.SendFanSetting(a.Address, model.DriveOperationMode, this._icfunction.WindVelocityType, model.FanStatus);
                    }

                    if (model.IsCheckedDamper)
                    {
                        _driveOperation.SendDamperSetting(a.Address, model.DamperStatus);
                    }

                    if (model.IsCheckedHumidifier)
                    {
                        _driveOperation.SendHumidifierSetting(a.Address, model.HumidifierStatus);
                    }

                    if (model.IsCheckedLev)
                    {
                        // Each valve is sent separately, with its opening value and its OPEN or
                        // CLOSED state.
                        _driveOperation.SendLevSetting(a.Address, 1, model.LevOpenNum, model.LevOpenStatus);
                    }
                    if (model.IsCheckedLev2)
                    {
                        _driveOperation.SendLevSetting(a.Address, 2, model.Lev2OpenNum, model.Lev2OpenStatus);
                    }
                    break;
            }

            return result;
        }

        #region change button press

        /// <summary>
        /// ボタン押下で操作変更時の処理、一律での変更時の処理
        /// </summary>
        /// <param name="a">ユニット情報</param>
        private void SetValue2(UnitAttribute a)
        {
            // English-mode send path. It checks each target unit's own capabilities before sending
            // mode and temperature, and records refusals in _settingResultArray;
            // backgroundWorkerSetting_RunWorkerCompleted shows the collected refusals.
            DriveOperationDisplayModel model = GetChangedValue(a.Address);
            switch ((AttributeCodes)(a.AttributeCode))
            {
                case AttributeCodes.AHU:
                case AttributeCodes.AHFLVD:
                case AttributeCodes.PACHINKO:
                    _driveOperation.SendAcOparationfSettingForAhFlVd(a.Address, model);
                    if (a.AttributeCode == (int)AttributeCodes.AHU)
                    {
                        _driveOperation.SendVavControlSetting(a.Address, _vavWind, model.ModeStatus);
                    }
                    break;

                default:
                    ICFunctionMonitorModel icFunction = null;

                    // For the unit already on screen the loaded _icfunction is reused, and any
                    // other address is queried. If that query fails, nothing at all is sent to
                    // that unit and no flag is recorded.
                    if (this._unitAttr == null || a.Address != this._unitAttr.Address)
                    {
                        bool ret = _driveOperation.GetIcFunction(a.Address, ref icFunction);
                        if (!ret)
                        {
                            return;
                        }
                    }
                    else
                    {
                        icFunction = this._icfunction;
                    }

                    // The target's operation spec, passed to CheckModeSetting so the chosen mode
                    // is validated against that unit.
                    ICFunctionMonitorModel.ICOperationSpec icOpeSpec = icFunction.GetICOpeSpec();

                    if (model.IsCheckedOnOff)
                    {
                        if (a.AttributeCode == (int)AttributeCodes.I)
                        {
                            _driveOperation.SendOnOffLCSetting(a.Address, model.OnOffStatus);
                        }
                        else
                        {
                            _driveOperation.SendOnOffSetting(a.Address, model.OnOffStatus, _settingOccSensValue);
                        }
                    }

                    if (model.IsCheckedMode)
                    {
                        if (groupBoxOperationMode.Active)
                        {
                            bool ret = true;
                            // model2 is passed by ref to CheckModeSetting. Its value after the
                            // call is what gets sent, or on refusal decides which flag is set.
                            DriveOperationDisplayModel.Mode model2 = model.ModeStatus;
                            //一律の時は、対象ユニットのモードチェックを行う
                            if (GetRadioButtonTargetmode() == DriveOperationForm.TargetMode.ALL)
                            {
                                //モードのチェック
                                ret = _driveOperation.CheckModeSetting(ref model2, icOpeSpec);
                            }
                            if (ret)
                            {
                                //モードを送信
                                _driveOperation.SendModeSetting(a.Address, model2);
                            }
                            else
                            {
                                //モードのチェックに失敗
                                switch (model2)
                                {
                                    // Refused Mode5 choices (HighTempPreheat or ColdStorageMode)
                                    // count as an AUTO failure, and a refused SetbackMode as a
                                    // setback failure. Any other refused mode sets no flag.
                                    case DriveOperationDisplayModel.Mode.HighTempPreheat:
                                    case DriveOperationDisplayModel.Mode.ColdStorageMode:
                                        _settingResultArray[a.Address] |= SettingResult.NG_FailedSetModeAuto;
                                        break;
                                    case DriveOperationDisplayModel.Mode.SetbackMode:
                                        _settingResultArray[a.Address] |= SettingResult.NG_FailedSetModeSetback;
                                        break;
                                }
                            }
                        }

                        if (groupBoxOperationModeForBuWh.Active)
                        {
                            _driveOperation.SendModeSettingForBuWh(a.Address, model.ModeStatusForBuWh);
                        }
                    }

                    // The displayed unit and the target must agree on CanModeTempSetting; a
                    // mismatch in either direction is recorded as NG_FailedSetTemp in the else
                    // branch below.
                    if (model.IsCheckedTemp)
                    {
                        //設定温度モードが異なる場合は設定しない
                        if (_icfunction.CanModeTempSetting == icFunction.CanModeTempSetting)
                        {
                            if (icFunction.CanModeTempSetting)
                            {
                                //設定温度モードが同じで、IC|FANCoilの場合
                                bool ret = true;
                                // Example in Individual scope: with _beforeModeTemp {26, 20, 24,
                                // 28, 18} and spinners {26, 22, 24, 28, 18}, slots 0, 2, 3 and 4
                                // become InvalidModeTempValue, and only slot 1 carries a real
                                // value.
                                if (GetRadioButtonTargetmode() == DriveOperationForm.TargetMode.Individual)
                                {
                                    //個別の時は前回と比較して温度が変更されていない場合は送らない
                                    for (int i = 0; i < model.SetModeTemp.Length; i++)
                                    {
                                        if (model.SetModeTemp[i] == _beforeModeTemp[i])
                                        {
                                            model.SetModeTemp[i] = DriveOperationDisplayModel.InvalidModeTempValue;
                                        }
                                    }
                                }
                                else if (GetRadioButtonTargetmode() == DriveOperationForm.TargetMode.ALL)
                                {
                                    //対象ユニットの温度のチェック
                                    ret = _driveOperation.CheckSetTempSetting(model.SetModeTemp, icFunction);
                                }

                                // In Series scope neither the comparison nor CheckSetTempSetting
                                // runs, so ret stays true and all five slots go out as read from
                                // the controls.
                                if (ret)
                                {
                                    //温度を送信
                                    bool sendOK = _driveOperation.SendTempSetting(a.Address, model.SetModeTemp);
                                    // The baseline moves only after a successful send, and only
                                    // for real values. Values from a failed send therefore still
                                    // differ from it and are sent again next time.
                                    if (sendOK)
                                    {
                                        //送信出来た場合のみ保持
                                        for (int i = 0; i < model.SetModeTemp.Length; i++)
                                        {
                                            if (model.SetModeTemp[i] != DriveOperationDisplayModel.InvalidModeTempValue)
                                            {
                                                _beforeModeTemp[i] = model.SetModeTemp[i];
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //温度のチェックに失敗
                                    _settingResultArray[a.Address] |= SettingResult.NG_FailedSetTemp;
                                }
                            }
                            else
                            {
                                //設定温度のユニット
                                _driveOperation.SendTempSetting(a.Address, model.SetTemp);
                            }
                        }
                        else
                        {
                            //ic/fancに対して、設定温度設定する場合
                            //温度のチェックに失敗
                            _settingResultArray[a.Address] |= SettingResult.NG_FailedSetTemp;
                        }
                    }

                    // The wind velocity type comes from the displayed unit's _icfunction, also
                    // when another address is being set.
                    if (model.IsCheckedFan)
                    {
                        if (this._icfunction == null)
                        {
                            this._icfunction = new ICFunctionMonitorModel();
                            this._icfunction.WindVelocityType = ICFunctionMonitorModel.ICFunctionWindVelocityType.TwoWindVelocity;
                        }
                        _driveOperation.SendFanSetting(a.Address, model.DriveOperationMode, this._icfunction.WindVelocityType, model.FanStatus);
                    }

                    if (model.IsCheckedDamper)
                    {
                        _driveOperation.SendDamperSetting(a.Address, model.DamperStatus);
                    }

                    if (model.IsCheckedHumidifier)
                    {
                        _driveOperation.SendHumidifierSetting(a.Address, model.HumidifierStatus);
                    }

                    if (model.IsCheckedLev)
                    {
                        _driveOperation.SendLevSetting(a.Address, 1, model.LevOpenNum, model.LevOpenStatus);
                    }
                    if (model.IsCheckedLev2)
                    {
                        _driveOperation.SendLevSetting(a.Address, 2, model.Lev2OpenNum, model.Lev2OpenStatus);
                    }
                    break;
            }
        }

        /// <summary>
        /// 画面の選択内容から設定用のModelを作成する
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <returns></returns>
        private DriveOperationDisplayModel GetChangedValue(int adr)
        {
            // Each group contributes only when its send checkbox is ticked. The IsChecked flags
            // tell SetValue and SetValue2 which commands to issue.
            DriveOperationDisplayModel DisplayModel = new DriveOperationDisplayModel();

            // Maps the target radio to the fan command level: ALL gives Low, Series gives Middle,
            // and Individual gives High, as does the case where no target radio is checked.
            if (this.radioButton_ChangeToALL.Checked)
            {
                DisplayModel.DriveOperationMode = DriveOperationDisplayModel.ICDriveOperationMode.Low;
            }
            else if (this.radioButton_ChangeToSeries.Checked)
            {
                DisplayModel.DriveOperationMode = DriveOperationDisplayModel.ICDriveOperationMode.Middle;
            }
            else if (this.radioButton_ChangeToIndividual.Checked)
            {
                DisplayModel.DriveOperationMode = DriveOperationDisplayModel.ICDriveOperationMode.High;
            }
            else
            {
                DisplayModel.DriveOperationMode = DriveOperationDisplayModel.ICDriveOperationMode.High;
            }

            if (checkBox_optionOO.Checked)
            {
                DisplayModel.IsCheckedOnOff = true;
                // With the box ticked but no on/off radio checked, OnOffStatus is not assigned
                // here.
                if (radioButton_Onn.Checked)
                {
                    DisplayModel.OnOffStatus = DriveOperationDisplayModel.OnOff.ON;
                }
                else if (radioButton_Off.Checked)
                {
                    DisplayModel.OnOffStatus = DriveOperationDisplayModel.OnOff.OFF;
                }
                else if (radioButton_Lon.Checked)
                {
                    DisplayModel.OnOffStatus = DriveOperationDisplayModel.OnOff.LocalON;
                }
            }
            else
            {
                DisplayModel.IsCheckedOnOff = false;
            }

            // Either mode checkbox enables mode sending, and each active mode panel then supplies
            // its own radio choice.
            if (checkBox_optionMode.Checked || checkBox_optionModeBuWh.Checked)
            {
                if (groupBoxOperationMode.Active)
                {
                    DisplayModel.IsCheckedMode = true;
                    if (radioButton_Mode1.Checked)
                    {
                        DisplayModel.ModeStatus = DriveOperationDisplayModel.Mode.ColdPreheat;
                    }
                    else if (radioButton_Mode2.Checked)
                    {
                        DisplayModel.ModeStatus = DriveOperationDisplayModel.Mode.Warmup;
                    }
                    else if (radioButton_Mode3.Checked)
                    {
                        DisplayModel.ModeStatus = DriveOperationDisplayModel.Mode.NormalOperation;
                    }
                    else if (radioButton_Mode4.Checked)
                    {
                        DisplayModel.ModeStatus = DriveOperationDisplayModel.Mode.Stop;
                    }
                    else if (radioButton_Mode5.Checked)
                    {
                        // Mode5 means ColdStorageMode only for mode-set-point units with
                        // HasAuto2Mode; in every other case it means HighTempPreheat.
                        if (_icfunction.CanModeTempSetting)
                        {
                            if (_icfunction.HasAuto2Mode)
                            {
                                DisplayModel.ModeStatus = DriveOperationDisplayModel.Mode.ColdStorageMode;
                            }
                            else
                            {
                                DisplayModel.ModeStatus = DriveOperationDisplayModel.Mode.HighTempPreheat;
                            }
                        }
                        else
                        {
                            DisplayModel.ModeStatus = DriveOperationDisplayModel.Mode.HighTempPreheat;
                        }
                    }
                    else if (radioButton_Mode6.Checked)
                    {
                        DisplayModel.ModeStatus = DriveOperationDisplayModel.Mode.CoolPreheat;
                    }
                    else if (radioButton_Mode7.Checked)
                    {
                        DisplayModel.ModeStatus = DriveOperationDisplayModel.Mode.SetbackMode;
                    }
                }

                if (groupBoxOperationModeForBuWh.Active)
                {
                    DisplayModel.IsCheckedMode = true;
                    if (radioButton_ModeBuWh1.Checked)
                    {
                        DisplayModel.ModeStatusForBuWh = DriveOperationDisplayModel.ModeBuWh.Mode1;
                    }
                    else if (radioButton_ModeBuWh2.Checked)
                    {
                        DisplayModel.ModeStatusForBuWh = DriveOperationDisplayModel.ModeBuWh.Mode2;
                    }
                    else if (radioButton_ModeBuWh3.Checked)
                    {
                        DisplayModel.ModeStatusForBuWh = DriveOperationDisplayModel.ModeBuWh.Mode3;
                    }
                    else if (radioButton_ModeBuWh4.Checked)
                    {
                        DisplayModel.ModeStatusForBuWh = DriveOperationDisplayModel.ModeBuWh.Mode4;
                    }
                    else if (radioButton_ModeBuWh5.Checked)
                    {
                        DisplayModel.ModeStatusForBuWh = DriveOperationDisplayModel.ModeBuWh.Mode5;
                    }
                }
            }
            else
            {
                DisplayModel.IsCheckedMode = false;
            }
            if (checkBox_TempLoading.Checked)
            {
                DisplayModel.IsCheckedTemp = true;
                // Hidden spinners are sent as InvalidModeTempValue, so only the set points that
                // SetupTempUpDownParameter made visible for this unit's spec carry values.
                if (_icfunction.CanModeTempSetting)
                {
                    //デッドバンド制御の場合
                    if (_icfunction.HasAuto2Mode)
                    {
                        // In this layout slot 2 is always invalid, whereas the other layout reads
                        // it from numericUpDown_AutoMax.
                        DisplayModel.SetModeTemp[0] = (numericUpDown_CoolTemp.Visible ? (double)numericUpDown_CoolTemp.Value : DriveOperationDisplayModel.InvalidModeTempValue);
                        DisplayModel.SetModeTemp[1] = (numericUpDown_HeatTemp.Visible ? (double)numericUpDown_HeatTemp.Value : DriveOperationDisplayModel.InvalidModeTempValue);
                        DisplayModel.SetModeTemp[2] = DriveOperationDisplayModel.InvalidModeTempValue;
                        DisplayModel.SetModeTemp[3] = (numericUpDown_CoolSetback.Visible ? (double)numericUpDown_CoolSetback.Value : DriveOperationDisplayModel.InvalidModeTempValue);
                        DisplayModel.SetModeTemp[4] = (numericUpDown_HeatSetback.Visible ? (double)numericUpDown_HeatSetback.Value : DriveOperationDisplayModel.InvalidModeTempValue);
                    }
                    //デッドバンド制御でない場合
                    else
                    {
                        DisplayModel.SetModeTemp[0] = (numericUpDown_CoolTemp.Visible ? (double)numericUpDown_CoolTemp.Value : DriveOperationDisplayModel.InvalidModeTempValue);
                        DisplayModel.SetModeTemp[1] = (numericUpDown_HeatTemp.Visible ? (double)numericUpDown_HeatTemp.Value : DriveOperationDisplayModel.InvalidModeTempValue);
                        DisplayModel.SetModeTemp[2] = (numericUpDown_AutoMax.Visible ? (double)numericUpDown_AutoMax.Value : DriveOperationDisplayModel.InvalidModeTempValue);
                        DisplayModel.SetModeTemp[3] = (numericUpDown_CoolSetback.Visible ? (double)numericUpDown_CoolSetback.Value : DriveOperationDisplayModel.InvalidModeTempValue);
                        DisplayModel.SetModeTemp[4] = (numericUpDown_HeatSetback.Visible ? (double)numericUpDown_HeatSetback.Value : DriveOperationDisplayModel.InvalidModeTempValue);
                    }
                }
                else
                {
                    // Units with a single set point send uD_Temp regardless of its visibility.
                    DisplayModel.SetTemp = (double)uD_Temp.Value;
                }
            }
            else
            {
                DisplayModel.IsCheckedTemp = false;
            }
            if (checkBox_FanLoading.Checked)
            {
                DisplayModel.IsCheckedFan = true;
                if (radioButton_Fan2.Checked)
                {
                    DisplayModel.FanStatus = DriveOperationDisplayModel.Fan.MidWind;
                }
                else if (radioButton_Fan1.Checked)
                {
                    DisplayModel.FanStatus = DriveOperationDisplayModel.Fan.HiWind;
                }
                else if (radioButton_Fan3.Checked)
                {
                    DisplayModel.FanStatus = DriveOperationDisplayModel.Fan.LoWind;
                }
                else if (radioButton_Fan4.Checked)
                {
                    DisplayModel.FanStatus = DriveOperationDisplayModel.Fan.Auto;
                }
                else if (radioButton_Fan6.Checked)
                {
                    DisplayModel.FanStatus = DriveOperationDisplayModel.Fan.On;
                }
            }
            else
            {
                DisplayModel.IsCheckedFan = false;
            }

            if (checkBox_DamperLoading.Checked)
            {
                DisplayModel.IsCheckedDamper = true;
                if (radioButton_Damper3.Checked)
                {
                    DisplayModel.DamperStatus = DriveOperationDisplayModel.Damper.OpenCommand;
                }
                else if (radioButton_Damper2.Checked)
                {
                    DisplayModel.DamperStatus = DriveOperationDisplayModel.Damper.CloseCommand;
                }
                else if (radioButton_Damper1.Checked)
                {
                    DisplayModel.DamperStatus = DriveOperationDisplayModel.Damper.Fix;
                }
            }
            else
            {
                DisplayModel.IsCheckedDamper = false;
            }

            if (checkBox_HumidLoading.Checked)
            {
                DisplayModel.IsCheckedHumidifier = true;
                if (radioButton_Humid3.Checked)
                {
                    DisplayModel.HumidifierStatus = DriveOperationDisplayModel.Humidifier.InvigorationCommand;
                }
                else if (radioButton_Humid2.Checked)
                {
                    DisplayModel.HumidifierStatus = DriveOperationDisplayModel.Humidifier.StopCommand;
                }
                else if (radioButton_Humid1.Checked)
                {
                    DisplayModel.HumidifierStatus = DriveOperationDisplayModel.Humidifier.NotOperation;
                }
            }
            else
            {
                DisplayModel.IsCheckedHumidifier = false;
            }

            if (checkBox_LevOpenLoading.Checked)
            {
                DisplayModel.IsCheckedLev = true;
                // Empty spinner text is sent as 0; otherwise the spinner value is used, which lies
                // within 40 to 3000 after GrannyInit.
                if (uD_LevOpen.Text != "")
                {
                    DisplayModel.LevOpenNum = (int)uD_LevOpen.Value;
                }
                else
                {
                    DisplayModel.LevOpenNum = 0;
                }
                if (radioButton_Lev1.Checked)
                {
                    DisplayModel.LevOpenStatus = DriveOperationDisplayModel.LevFix.OPEN;
                }
                else if (radioButton_Lev2.Checked)
                {
                    DisplayModel.LevOpenStatus = DriveOperationDisplayModel.LevFix.CLOSED;
                }
            }
            else
            {
                DisplayModel.IsCheckedLev = false;
            }

            if (checkBox_LevOpenLoading2.Checked)
            {
                DisplayModel.IsCheckedLev2 = true;
                if (numericUpDown_Lev2.Text != "")
                {
                    DisplayModel.Lev2OpenNum = (int)numericUpDown_Lev2.Value;
                }
                else
                {
                    DisplayModel.Lev2OpenNum = 0;
                }
                if (radioButton_Lev21.Checked)
                {
                    DisplayModel.Lev2OpenStatus = DriveOperationDisplayModel.LevFix.OPEN;
                }
                else if (radioButton_Lev22.Checked)
                {
                    DisplayModel.Lev2OpenStatus = DriveOperationDisplayModel.LevFix.CLOSED;
                }
            }
            else
            {
                DisplayModel.IsCheckedLev2 = false;
            }
            return DisplayModel;
        }
        #endregion 操作モードラジオボタン選択時

        /// <summary>
        /// 画面を初期化する
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        private bool AddressSettingReflection()
        {
            // Feature filtering runs first, so the per-scope setup below works on the controls
            // that the function settings allow.
            UnitAttributeFilterOperation();
            UnitAttribute unit = null;
            UnitAttribute unitSeries = null;

            // Only the Individual branch reads a unit's current state. ALL and Series configure
            // the panels without querying any unit.
            switch (GetRadioButtonTargetmode())
            {
                case TargetMode.ALL:
                    ChangeToALLMode();
                    break;
                case TargetMode.Series:
                    //シリーズ情報から対象ユニットを取得
                    //シリーズ情報は保持しておく
                    if (this._unitAttrSeries != null)
                    {
                        // A series remembered from earlier wins. Otherwise the first FLVD
                        // connected to the current unit is used, and the switch fails when there
                        // is none.
                        unitSeries = this._unitAttrSeries;
                    }
                    else if (this._unitAttr != null)
                    {
                        if (this._unitAttr.ConnectInfo.Count > 0)
                        {
                            unitSeries = GetIndividualConectInformation(_unitAttr);
                            if (unitSeries == null)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                    ChangeToSeriesMode();
                    // The first operable IC connected to the series becomes the shown unit, or no
                    // unit when GetConnectInformationUnit finds none.
                    unit = GetConnectInformationUnit(unitSeries);
                    SetUnitInformation(unit);
                    SetSeriesConnectInformation(unitSeries);
                    break;
                case TargetMode.Individual:
                    //取得してModel情報格納
                    if (_unitAttr == null)
                    {
                        // Coming from Series with no unit selected, the first IC of the remembered
                        // series is used. No series, or one with an empty connection list, fails
                        // the switch.
                        if (this._unitAttrSeries != null && this._unitAttrSeries.ConnectInfo.Count > 0)
                        {
                            _unitAttr = GetConnectInformationUnit(_unitAttrSeries);
                        }
                        else
                        {
                            return false;
                        }
                        if (_unitAttr == null)
                        {
                            return false;
                        }
                    }

                    unit = _unitAttr;

                    // Must run before SetDispStatus, because GetDriveOperation reads only the
                    // panels this call activates and uses the _icfunction it loads.
                    ChangeToIndividualMode(unit);
                    unitSeries = GetIndividualConectInformation(unit);
                    SetUnitInformation(unit);
                    SetSeriesConnectInformation(unitSeries);
                    SetDispStatus(unit);
                    break;
            }

            // Runs last, so ticks set by ValueChanged handlers while the controls were filled are
            // cleared, and nothing is marked for sending right after a reload.
            ResetAllModeSelectValue();
            // true only means the scope could be set up; read failures inside SetDispStatus leave
            // values unknown but do not change the result.
            return true;
        }

        /// <summary>ユニット単体用のアドレス編集</summary>
        /// <param name="unit"></param>
        private void SetUnitInformation(UnitAttribute unit)
        {
            // Keeps _unitAttr and the two unit boxes in step. A null unit clears the field and
            // shows the ADDRESS_NONE and Message_Nothing texts.
            if (unit != null)
            {
                _unitAttr = unit;
                textBoxUnitAddress.Text = unit.Address.ToString("N0");
                textBoxUnitName.Text = unit.AttributeName;
            }
            else
            {
                _unitAttr = null;
                textBoxUnitAddress.Text = MainProcess.ADDRESS_NONE;
                textBoxUnitName.Text = Resources.Message_Nothing;
            }
        }

        /// <summary>シリーズ用</summary>
        /// <param name="unit"></param>
        private void SetSeriesConnectInformation(UnitAttribute unit)
        {
            // Same pattern for _unitAttrSeries and the numbering boxes.
            if (unit != null)
            {
                _unitAttrSeries = unit;
                textBoxNumbering.Text = unit.Address.ToString("N0");
                textBoxUnit.Text = unit.AttributeName;
            }
            else
            {
                _unitAttrSeries = null;
                textBoxNumbering.Text = MainProcess.ADDRESS_NONE;
                textBoxUnit.Text = Resources.Message_Nothing;
            }
        }

        /// <summary>
        /// Sets Checked from code, which raises no Click, so radioButtonChangeSeries does not run
        /// and no reload happens.
        /// </summary>
        private void SetRadioButtonTargetmode(DriveOperationForm.TargetMode a)
        {
            switch (a)
            {
                case TargetMode.ALL:
                    radioButton_ChangeToALL.Checked = true;
                    break;
                case TargetMode.Series:
                    radioButton_ChangeToSeries.Checked = true;
                    break;
                case TargetMode.Individual:
                    radioButton_ChangeToIndividual.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Any state other than ALL or Series being checked, including no target radio at all,
        /// counts as Individual.
        /// </summary>
        private DriveOperationForm.TargetMode GetRadioButtonTargetmode()
        {
            DriveOperationForm.TargetMode targetMode;

            if (this.radioButton_ChangeToALL.Checked)
            {
                targetMode = TargetMode.ALL;
            }
            else if (this.radioButton_ChangeToSeries.Checked)
            {
                targetMode = TargetMode.Series;
            }
            else
            {
                targetMode = TargetMode.Individual;
            }
            return targetMode;
        }

        /// <summary>シリーズ情報から対象ユニット(IC)を取得</summary>
        /// <param name="a">シリーズユニット</param>
        private UnitAttribute GetConnectInformationUnit(UnitAttribute a)
        {
            UnitAttribute unit = null;

            // Only a UnitAttributeOC series is searched; any other type yields null.
            if (a is UnitAttributeOC)
            {
                UnitAttributeOC oc = (UnitAttributeOC)a;

                if (oc.ConnectInfo != null && oc.ConnectInfo.Count > 0)
                {
                    ConnectInfo connectInfo = oc.ConnectInfo;
                    int selectIC = -1;
                    // Takes the first IC in connection order and stops there; GetUnitInfoCoded may
                    // still reject it, which yields null.
                    foreach (Units u in connectInfo)
                    {
                        if (u.AttributeCode == (int)AttributeCodes.IC)
                        {
                            selectIC = u.Address;
                            break;
                        }
                    }
                    if (selectIC >= 0)
                    {
                        unit = GetUnitInfoCoded(selectIC);
                    }
                }
            }

            return unit;
        }
        /// <summary>個別設定からシリーズ情報を取り出す</summary>
        /// <param name="icUnit"></param>
        /// <returns></returns>
        private UnitAttribute GetIndividualConectInformation(UnitAttribute icUnit)
        {
            // Returns the first FLVD among icUnit's connections, filtered by GetUnitInfoCoded.
            // icUnit must not be null, because its ConnectInfo is read directly.
            UnitAttribute unit = null;

            unit = null;
            foreach (Units u in icUnit.ConnectInfo.UnitList)
            {
                if (u.AttributeCode == (int)AttributeCodes.FLVD)
                {
                    unit = GetUnitInfoCoded(u.Address);
                    break;
                }
            }

            return unit;
        }
        /// <summary>風速の表示を設定</summary>
        /// <param name="windVelocity">風速タイプ</param>
        private void SetFanModeVisible(ICFunctionMonitorModel.ICFunctionWindVelocityType windVelocity)
        {
            // radioButton_Fan6 is hidden for every velocity type, although SetValue can still
            // check it when a unit reports Fan.On.
            radioButton_Fan6.Visible = false;
            switch (windVelocity)
            {
                // Each case shows the buttons its type supports and relabels some of Fan2 to Fan4.
                // A caption a case does not set keeps whatever text the button last had.
                case ICFunctionMonitorModel.ICFunctionWindVelocityType.LowWindVelocity:
                    radioButton_Fan1.Visible = true;
                    radioButton_Fan2.Visible = true;
                    radioButton_Fan3.Visible = true;
                    radioButton_Fan4.Visible = false;
                    radioButton_Fan2.Text = _captionLow;
                    radioButton_Fan3.Text = _captionAuto;
                    break;
                case ICFunctionMonitorModel.ICFunctionWindVelocityType.MidHighWindVelocity:
                    radioButton_Fan1.Visible = true;
                    radioButton_Fan2.Visible = true;
                    radioButton_Fan3.Visible = true;
                    radioButton_Fan4.Visible = true;
                    radioButton_Fan2.Text = _captionMid;
                    radioButton_Fan3.Text = _captionLow;
                    radioButton_Fan4.Text = _captionAuto;
                    break;
                case ICFunctionMonitorModel.ICFunctionWindVelocityType.TwoWindVelocity:
                    radioButton_Fan1.Visible = true;
                    radioButton_Fan2.Visible = true;
                    radioButton_Fan3.Visible = false;
                    radioButton_Fan4.Visible = false;
                    radioButton_Fan2.Text = _captionLow;
                    break;
                case ICFunctionMonitorModel.ICFunctionWindVelocityType.LMH_WindVelocity:
                    radioButton_Fan1.Visible = true;
                    radioButton_Fan2.Visible = true;
                    radioButton_Fan3.Visible = true;
                    radioButton_Fan4.Visible = false;
                    radioButton_Fan2.Text = _captionMid;
                    radioButton_Fan3.Text = _captionLow;
                    break;
                // Other and unlisted types show Fan1 to Fan4 with the mid-high and mid-low
                // captions. ChangeToALLMode, ChangeToSeriesMode and ClearSettingStatus always use
                // this layout.
                default:
                    radioButton_Fan1.Visible = true;
                    radioButton_Fan2.Visible = true;
                    radioButton_Fan3.Visible = true;
                    radioButton_Fan4.Visible = true;
                    radioButton_Fan2.Text = _captionMidHigh;
                    radioButton_Fan3.Text = _captionMidLow;
                    break;
            }

        }

        #region change button event

        /// <summary>一律モードにしたときの処理</summary>
        private void ChangeToALLMode()
        {
            // Multi-unit layout: on/off, mode, temperature and fan panels are active, and damper,
            // humidifier and both LEV panels are off. The unit boxes are greyed and the series
            // button disabled because no single address is targeted.
            ResetAllModeSelectValue();
            this.textBoxUnitAddress.Enabled = false;
            this.textBoxUnitName.Enabled = false;
            this.textBoxNumbering.Enabled = false;
            this.textBoxUnit.Enabled = false;
            this.groupBoxOnOffStatus.Active = true;
            this.groupBoxOperationMode.Active = true;
            this.groupBoxTempStatus.Active = true;
            this.groupBoxFanStatus.Active = true;
            this.groupBoxDamperStatus.Active = false;
            this.groupBoxHumidifierStatus.Active = false;
            this.groupBoxLEVStatus.Active = false;
            this.groupBoxLEVStatus2.Active = false;
            this.SetFanModeVisible(ICFunctionMonitorModel.ICFunctionWindVelocityType.Other);
            this.buttonChangeSeries.Enabled = false;
            this.buttonCancel.Enabled = true;
        }
        /// <summary>シリーズを単体にしたときの処理</summary>
        private void ChangeToSeriesMode()
        {
            // Same panels as ALL; only the series boxes stay enabled, and the series button is
            // active so another series can be chosen.
            ResetAllModeSelectValue();
            this.textBoxUnitAddress.Enabled = false;
            this.textBoxUnitName.Enabled = false;
            this.textBoxNumbering.Enabled = true;
            this.textBoxUnit.Enabled = true;
            this.groupBoxOnOffStatus.Active = true;
            this.groupBoxOperationMode.Active = true;
            this.groupBoxTempStatus.Active = true;
            this.groupBoxFanStatus.Active = true;
            this.groupBoxDamperStatus.Active = false;
            this.groupBoxHumidifierStatus.Active = false;
            this.groupBoxLEVStatus.Active = false;
            this.groupBoxLEVStatus2.Active = false;
            this.SetFanModeVisible(ICFunctionMonitorModel.ICFunctionWindVelocityType.Other);
            this.buttonChangeSeries.Enabled = true;
            this.buttonCancel.Enabled = true;

        }
        /// <summary>シリーズアドレスを単体にしたときの処理</summary>
        private void ChangeToIndividualMode(UnitAttribute ua)
        {
            // ClearSettingStatus deactivates every panel and undoes the BuWh layout, so each case
            // below only switches on what its unit type supports.
            ClearSettingStatus();

            this.textBoxUnitAddress.Enabled = true;
            this.textBoxUnitName.Enabled = true;
            this.textBoxNumbering.Enabled = false;
            this.textBoxUnit.Enabled = false;

            AttributeCodes acode = (AttributeCodes)ua.AttributeCode;
            switch (acode)
            {
                case AttributeCodes.IC:
                    this.groupBoxOnOffStatus.Active = true;
                    this.groupBoxOperationMode.Active = true;
                    this.groupBoxTempStatus.Active = true;
                    this.groupBoxFanStatus.Active = true;
                    this.groupBoxLEVStatus.Active = true;
                    // KisyuCode 30 and 27 skip GetIcFunction and SetupTempUpDownParameter. They
                    // lose the LEV panel, Mode2 and Mode6, and get a fixed fan layout.
                    if (ua.KisyuCode == 30)
                    {
                        this.groupBoxLEVStatus.Active = false;
                        this.radioButton_Mode2.Enabled = false;
                        this.radioButton_Mode6.Enabled = false;
                        //中風を使用しない
                        this.SetFanModeVisible(ICFunctionMonitorModel.ICFunctionWindVelocityType.LowWindVelocity);
                    }
                    else if (ua.KisyuCode == 27)
                    {
                        this.groupBoxLEVStatus.Active = false;
                        this.radioButton_Mode2.Enabled = false;
                        this.radioButton_Mode6.Enabled = false;
                        this.SetFanModeVisible(ICFunctionMonitorModel.ICFunctionWindVelocityType.MidHighWindVelocity);
                    }
                    else
                    {
                        // Other IC models load the capability model from the unit; the fan layout
                        // is taken from it only when the load succeeded and returned a model.
                        bool ret = _driveOperation.GetIcFunction(ua.Address, ref this._icfunction);
                        if (ret)
                        {
                            if (this._icfunction != null)
                            {
                                SetFanModeVisible(this._icfunction.WindVelocityType);
                            }
                        }
                        // && binds tighter than ||, so this reads (33 <= KisyuCode <= 36) ||
                        // KisyuCode == 12. Those models lose the LEV panel; all other models keep
                        // it but lose Mode6.
                        if (ua.KisyuCode >= 33 && ua.KisyuCode <= 36 || ua.KisyuCode == 12)
                        {
                            this.groupBoxLEVStatus.Active = false;
                        }
                        else
                        {
                            this.radioButton_Mode6.Enabled = false;
                        }

                        // Reads _icfunction, so it must follow the GetIcFunction call above.
                        SetupTempUpDownParameter();
                    }
                    // TypeCode 127 additionally enables the damper and humidifier panels.
                    if (ua.TypeCode == 127)
                    {
                        this.groupBoxDamperStatus.Active = true;
                        this.groupBoxHumidifierStatus.Active = true;
                    }
                    this.buttonCancel.Enabled = true;
                    break;
                case AttributeCodes.I:
                    this.groupBoxOnOffStatus.Active = true;
                    this.groupBoxDamperStatus.Active = true;
                    this.groupBoxHumidifierStatus.Active = true;
                    this.radioButton_Lon.Enabled = false;
                    this.buttonCancel.Enabled = true;
                    break;
                case AttributeCodes.GGI:
                    this.groupBoxTempStatus.Active = true;
                    this.buttonCancel.Enabled = true;
                    break;
                // AFC enables only on/off, and buttonCancel stays disabled as ClearSettingStatus
                // left it.
                case AttributeCodes.AFC:
                    this.groupBoxOnOffStatus.Active = true;
                    break;
                case AttributeCodes.AHU:
                case AttributeCodes.AHFLVD:
                case AttributeCodes.PACHINKO:
                    this.groupBoxOnOffStatus.Active = true;
                    this.groupBoxOperationMode.Active = true;
                    this.groupBoxTempStatus.Active = true;
                    this.buttonCancel.Enabled = true;
                    break;
                // BuWh types swap in the BuWh mode panel, put uD_Temp into its BuWh range, show
                // the water-removal button, hide cancel and disable the ALL scope.
                // ClearSettingStatus reverses each of these for the next unit.
                case AttributeCodes.BuWh:
                case AttributeCodes.AHFLVDForBuWh:
                    this.groupBoxOnOffStatus.Active = true;
                    this.groupBoxOperationModeForBuWh.Active = true;
                    this.groupBoxTempStatus.Active = true;
                    this.groupBoxLEVStatus.Active = true;
                    if (ua.AttributeCode == (int)AttributeCodes.AHFLVDForBuWh)
                    {
                        this.groupBoxLEVStatus2.Visible = true;
                        this.groupBoxLEVStatus2.Active = true;
                        // Swaps one resource text for another inside the note. ClearSettingStatus
                        // performs the reverse Replace, so the label must contain one of the two
                        // resources for the swap to take effect.
                        this.labelModeNote.Text = this.labelModeNote.Text.Replace(Resources.Note_ModeComplex, Resources.Note_ModeComplexAhFlVd);
                    }

                    this.groupBoxOperationMode.Visible = false;
                    this.groupBoxOperationModeForBuWh.Visible = true;

                    SetTempUnitMode(true);
                    if (ua.AttributeCode == (int)AttributeCodes.AHFLVDForBuWh)
                    {
                        // AHFLVDForBuWh units get no fifth BuWh mode button.
                        radioButton_ModeBuWh5.Visible = false;
                    }
                    this.buttonWaterRemovalPipeCleaning.Visible = true;
                    this.buttonCancel.Visible = false;
                    this.radioButton_ChangeToALL.Enabled = false;
                    break;

                default:
                    break;
            }

            // The series-change button is enabled for every unit type, including the default case.
            this.buttonChangeSeries.Enabled = true;

        }

        /// <summary>
        /// 運転状態の初期化
        /// </summary>
        private void ClearSettingStatus()
        {
            // Clears every radio under the settings group, which also resets their icons through
            // RadioButonChecked, and then unticks every send box.
            ClearAllRadioButton(this.groupBoxSettingCondition.Controls);
            ResetAllModeSelectValue();
            // Restores the non-BuWh temperature settings before the next unit type is configured.
            SetTempUnitMode(false);

            this.groupBoxTempStatus.Active = false;
            this.groupBoxOnOffStatus.Active = false;
            this.groupBoxOperationMode.Active = false;
            this.groupBoxOperationModeForBuWh.Active = false;
            this.groupBoxDamperStatus.Active = false;
            this.groupBoxHumidifierStatus.Active = false;
            this.groupBoxFanStatus.Active = false;
            this.groupBoxLEVStatus.Active = false;
            this.groupBoxLEVStatus2.Active = false;
            // Both valves are set to 0, which the spinners clamp to their minimum (40 after
            // GrannyInit). If a value changes, the LEV ValueChanged handlers tick the send boxes
            // and select OPEN; AddressSettingReflection's final reset clears those ticks.
            this.SetNumericUpDown(this.uD_LevOpen, 0);
            this.SetNumericUpDown(this.numericUpDown_Lev2, 0);
            this.labelModeNote.Text = this.labelModeNote.Text.Replace(Resources.Note_ModeComplexAhFlVd, Resources.Note_ModeComplex);

            this.groupBoxLEVStatus2.Visible = false;
            this.groupBoxOperationMode.Visible = true;
            this.groupBoxOperationModeForBuWh.Visible = false;

            this.SetFanModeVisible(ICFunctionMonitorModel.ICFunctionWindVelocityType.Other);
            this.buttonChangeSeries.Enabled = false;

            this.buttonCancel.Visible = true;
            // Cancel stays visible but disabled until a scope or unit type enables it.
            this.buttonCancel.Enabled = false;
            this.buttonWaterRemovalPipeCleaning.Visible = false;
            this.radioButton_ChangeToALL.Enabled = true;
        }

        /// <summary>
        /// 温度の表示単位と範囲を設定する
        /// </summary>
        /// <param name="isBuWh">BuWh用の設定にするか</param>
        private void SetTempUnitMode(bool isBuWh)
        {
            // Celsius mode takes precedence over isBuWh and gives every TempUpDown 0 to 99 with
            // one decimal. Otherwise, non-BuWh units get 0 to 40 with no decimals, and BuWh units
            // change only uD_Temp.
            if (_driveOperation.IsCelsiusMode())
            {
                foreach (Control ctr in this.groupBoxTempStatus.Controls)
                {
                    if (ctr is TempUpDown)
                    {
                        TempUpDown tud = (TempUpDown)ctr;
                        // LastOperation is marked Interlock before the limits change, and the
                        // interlock handlers skip their range checks for values with that marker.
                        tud.LastOperation = TempUpDown.TempLastOperation.Interlock;
                        tud.TempDisplayUnit = TempUpDown.TempUnitMode.Calsius;
                        tud.TempChangeUnit = TempUpDown.TempUnitMode.Calsius;
                        tud.Maximum = MAX_CELSIUS_TEMP;
                        tud.Minimum = MIN_CELSIUS_TEMP;
                        tud.IsBuAuTempMode = false;
                        tud.DecimalPlaces = 1;
                    }
                }
            }
            else if (!isBuWh)
            {
                foreach (Control ctr in this.groupBoxTempStatus.Controls)
                {
                    if (ctr is TempUpDown)
                    {
                        TempUpDown tud = (TempUpDown)ctr;
                        tud.LastOperation = TempUpDown.TempLastOperation.Interlock;
                        tud.TempDisplayUnit = TempUpDown.TempUnitMode.Fahrenheit;
                        tud.TempChangeUnit = TempUpDown.TempUnitMode.Calsius;
                        tud.Maximum = MAX_TEMP;
                        tud.Minimum = MIN_TEMP;
                        tud.IsBuAuTempMode = false;
                        tud.DecimalPlaces = 0;
                    }
                }
            }
            else
            {
                // BuWh outside Celsius mode: uD_Temp displays and changes Fahrenheit over 0 to 99
                // and starts at 25, while the other spinners keep their previous settings.
                this.uD_Temp.LastOperation = TempUpDown.TempLastOperation.Interlock;
                this.uD_Temp.TempDisplayUnit = TempUpDown.TempUnitMode.Fahrenheit;
                this.uD_Temp.TempChangeUnit = TempUpDown.TempUnitMode.Fahrenheit;
                this.uD_Temp.Maximum = MAX_MODE_TEMP;
                this.uD_Temp.Minimum = MIN_MODE_TEMP;
                this.uD_Temp.IsBuAuTempMode = true;
                this.uD_Temp.DecimalPlaces = 0;
                this.SetNumericUpDown(this.uD_Temp, DEFAULT_MODE_TEMP);
            }
        }

        /// <summary>
        /// 配下のラジオボタンの選択をすべて解除する
        /// </summary>
        private void ClearAllRadioButton(Control.ControlCollection controls)
        {
            // Walks depth-first through nested containers, so radio buttons inside panels and
            // group boxes are reached too.
            foreach (Control ctr in controls)
            {
                if (ctr.HasChildren)
                {
                    ClearAllRadioButton(ctr.Controls);
                }
                if (ctr is RadioButton)
                {
                    ((RadioButton)ctr).Checked = false;
                }
            }
        }

        /// <summary>
        /// 設定項目のチェックをすべて解除する
        /// </summary>
        private void ResetAllModeSelectValue()
        {
            // After this, buttonSend_Click refuses to send until the user ticks a box or clicks a
            // control that ticks one.
            this.checkBox_optionOO.Checked = false;
            this.checkBox_optionMode.Checked = false;
            this.checkBox_optionModeBuWh.Checked = false;
            this.checkBox_TempLoading.Checked = false;
            this.checkBox_FanLoading.Checked = false;
            this.checkBox_DamperLoading.Checked = false;
            this.checkBox_HumidLoading.Checked = false;
            this.checkBox_LevOpenLoading.Checked = false;
            this.checkBox_LevOpenLoading2.Checked = false;
        }

        /// <summary>
        /// 操作可能なユニット情報を取得する
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <returns>ユニット情報、操作対象外の場合はnull</returns>
        private UnitAttribute GetUnitInfoCoded(int adr)
        {
            // Types this form can show and operate on; buttonChangeSeries_Click and both
            // connection lookups accept only these.
            List<AttributeCodes> validUnits = new List<AttributeCodes>()
                                                      {
                                                          AttributeCodes.FLVD,
                                                          AttributeCodes.IC,
                                                          AttributeCodes.I,
                                                          AttributeCodes.AHU,
                                                          AttributeCodes.GGI,
                                                          AttributeCodes.AHFLVD,
                                                          AttributeCodes.PACHINKO,
                                                          AttributeCodes.AFC,
                                                          AttributeCodes.AHFLVDForBuWh,
                                                          AttributeCodes.BuWh
                                                      };
            // Three filters, each returning null: no unit at the address, a type outside
            // validUnits, or IUnitEnables.CanOperate returning false.
            UnitAttribute unit = _driveOperation.GetUnitInfoWithKobetsuSearch(adr);
            if (unit == null)
            {
                return null;
            }
            if (!validUnits.Contains((AttributeCodes)unit.AttributeCode))
            {
                return null;
            }
            if (!unit.IUnitEnables.CanOperate())
            {
                return null;
            }
            return unit;
        }

        /// <summary>
        /// 範囲内に丸めて値を設定する
        /// </summary>
        private void SetNumericUpDown(NumericUpDown upDown, decimal value)
        {
            // Clamps into Minimum..Maximum first, because NumericUpDown.Value throws
            // ArgumentOutOfRangeException outside that range; for example, 0 on a LEV spinner with
            // minimum 40 becomes 40.
            decimal setValue = value;
            if (setValue < upDown.Minimum)
            {
                setValue = upDown.Minimum;
            }
            if (setValue > upDown.Maximum)
            {
                setValue = upDown.Maximum;
            }
            // Round-trips through ToString("N1") so at most one decimal is kept, for example 22.46
            // becomes 22.5. ValueChanged fires only when the stored value actually changes.
            upDown.Value = decimal.Parse(setValue.ToString("N1"));
        }

        /// <summary>
        /// 機能設定に合わせて表示項目を絞り込む
        /// </summary>
        private void UnitAttributeFilterOperation()
        {
            // Each Visible flag is ANDed with its function setting, so this can hide controls but
            // never show them again. It runs on every AddressSettingReflection.
            IFunctionDriveOperation function = MainProcess.FunctionBehavior.IFunctionDriveOperation;
            this.radioButton_ChangeToALL.Visible = this.radioButton_ChangeToALL.Visible && function.CanControlAll();
            this.radioButton_ChangeToSeries.Visible = this.radioButton_ChangeToSeries.Visible && function.CanControlSeries();
            this.radioButton_ChangeToIndividual.Visible = this.radioButton_ChangeToIndividual.Visible && function.CanControlIndivisual();
            this.groupBoxOnOffStatus.Visible = this.groupBoxOnOffStatus.Visible && function.CanControlOnOffStatus();
            this.groupBoxOperationMode.Visible = this.groupBoxOperationMode.Visible && function.CanControlModeStatus();
            this.groupBoxTempStatus.Visible = this.groupBoxTempStatus.Visible && function.CanControlTempStatus();
            this.groupBoxFanStatus.Visible = this.groupBoxFanStatus.Visible && function.CanControlFanStatus();
            this.groupBoxDamperStatus.Visible = this.groupBoxDamperStatus.Visible && function.CanControlDamperStatus();
            this.groupBoxHumidifierStatus.Visible = this.groupBoxHumidifierStatus.Visible && function.CanControlHumidifierStatus();
            this.groupBoxLEVStatus.Visible = this.groupBoxLEVStatus.Visible && function.CanControlLEVStatus();
            // Both LEV panels share the single CanControlLEVStatus switch.
            this.groupBoxLEVStatus2.Visible = this.groupBoxLEVStatus2.Visible && function.CanControlLEVStatus();
        }

        /// <summary>
        /// temp updown を制御値に合わせて初期化。現在はICにのみ追加。
        /// </summary>
        private void SetupTempUpDownParameter()
        {
            // Interlock registrations are cleared first, so calls for successive units do not keep
            // links from a previous spec.
            this.numericUpDown_AutoMin.ClearInterlockControls();
            this.numericUpDown_CoolTemp.ClearInterlockControls();
            this.numericUpDown_HeatTemp.ClearInterlockControls();
            this.numericUpDown_AutoMax.ClearInterlockControls();
            this.numericUpDown_Auto2Max.ClearInterlockControls();

            // Each spec sets visibility, enabled state and limits for every set-point spinner,
            // Mode5 and Mode7 availability, and both pictures, with limits taken from _icfunction.
            // Specs not listed leave everything as it was.
            ICFunctionMonitorModel.ICOperationSpec icOpeSpec = _icfunction.GetICOpeSpec();
            switch (icOpeSpec)
            {
                // Fan coil and cool-only specs use only uD_Temp; they differ only in whether Mode5
                // is enabled.
                case ICFunctionMonitorModel.ICOperationSpec.FanCoil:
                    this.uD_Temp.Visible = true;
                    this.uD_Temp.Enabled = true;
                    this.numericUpDown_AutoMin.Visible = false;
                    this.numericUpDown_AutoMin.Enabled = false;
                    this.numericUpDown_CoolTemp.Visible = false;
                    this.numericUpDown_CoolTemp.Enabled = false;
                    this.numericUpDown_HeatTemp.Visible = false;
                    this.numericUpDown_HeatTemp.Enabled = false;
                    this.radioButton_Mode5.Enabled = false;
                    this.numericUpDown_AutoMax.Visible = false;
                    this.numericUpDown_AutoMax.Enabled = false;
                    this.numericUpDown_Auto2Max.Visible = false;
                    this.numericUpDown_Auto2Max.Enabled = false;
                    this.pictureBoxAuto2.Visible = false;
                    this.radioButton_Mode7.Enabled = false;
                    this.numericUpDown_CoolSetback.Visible = false;
                    this.numericUpDown_CoolSetback.Enabled = false;
                    this.numericUpDown_HeatSetback.Visible = false;
                    this.numericUpDown_HeatSetback.Enabled = false;
                    this.pictureBoxSetback.Visible = false;
                    return;
                case ICFunctionMonitorModel.ICOperationSpec.CoolOnly:
                    this.uD_Temp.Visible = true;
                    this.uD_Temp.Enabled = true;
                    this.numericUpDown_AutoMin.Visible = false;
                    this.numericUpDown_AutoMin.Enabled = false;
                    this.numericUpDown_CoolTemp.Visible = false;
                    this.numericUpDown_CoolTemp.Enabled = false;
                    this.numericUpDown_HeatTemp.Visible = false;
                    this.numericUpDown_HeatTemp.Enabled = false;
                    this.radioButton_Mode5.Enabled = true;
                    this.numericUpDown_AutoMax.Visible = false;
                    this.numericUpDown_AutoMax.Enabled = false;
                    this.numericUpDown_Auto2Max.Visible = false;
                    this.numericUpDown_Auto2Max.Enabled = false;
                    this.pictureBoxAuto2.Visible = false;
                    this.radioButton_Mode7.Enabled = false;
                    this.numericUpDown_CoolSetback.Visible = false;
                    this.numericUpDown_CoolSetback.Enabled = false;
                    this.numericUpDown_HeatSetback.Visible = false;
                    this.numericUpDown_HeatSetback.Enabled = false;
                    this.pictureBoxSetback.Visible = false;
                    return;
                // Shows auto-min, cool and heat spinners, with auto-min and cool registered on
                // each other. The setback variant below adds both setback spinners and enables
                // Mode7.
                case ICFunctionMonitorModel.ICOperationSpec.HeatOnly:
                    this.uD_Temp.Visible = false;
                    this.uD_Temp.Enabled = false;
                    this.numericUpDown_AutoMin.Visible = true;
                    this.numericUpDown_AutoMin.Enabled = true;
                    this.numericUpDown_AutoMin.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_AutoMin.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_AutoMin.AddInterlockControl(this.numericUpDown_CoolTemp);
                    this.numericUpDown_CoolTemp.Visible = true;
                    this.numericUpDown_CoolTemp.Enabled = true;
                    this.numericUpDown_CoolTemp.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_CoolTemp.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_CoolTemp.AddInterlockControl(this.numericUpDown_AutoMin);
                    this.numericUpDown_HeatTemp.Visible = true;
                    this.numericUpDown_HeatTemp.Enabled = true;
                    this.numericUpDown_HeatTemp.Maximum = (decimal)_icfunction.HeatTempMaxValue;
                    this.numericUpDown_HeatTemp.Minimum = (decimal)_icfunction.HeatTempMinValue;
                    this.radioButton_Mode5.Enabled = false;
                    this.numericUpDown_AutoMax.Visible = false;
                    this.numericUpDown_AutoMax.Enabled = false;
                    this.numericUpDown_Auto2Max.Visible = false;
                    this.numericUpDown_Auto2Max.Enabled = false;
                    this.pictureBoxAuto2.Visible = false;
                    this.radioButton_Mode7.Enabled = false;
                    this.numericUpDown_CoolSetback.Visible = false;
                    this.numericUpDown_CoolSetback.Enabled = false;
                    this.numericUpDown_HeatSetback.Visible = false;
                    this.numericUpDown_HeatSetback.Enabled = false;
                    this.pictureBoxSetback.Visible = false;
                    return;
                case ICFunctionMonitorModel.ICOperationSpec.HeatOnlySetback:
                    this.uD_Temp.Visible = false;
                    this.uD_Temp.Enabled = false;
                    this.numericUpDown_AutoMin.Visible = true;
                    this.numericUpDown_AutoMin.Enabled = true;
                    this.numericUpDown_AutoMin.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_AutoMin.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_AutoMin.AddInterlockControl(this.numericUpDown_CoolTemp);
                    this.numericUpDown_CoolTemp.Visible = true;
                    this.numericUpDown_CoolTemp.Enabled = true;
                    this.numericUpDown_CoolTemp.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_CoolTemp.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_CoolTemp.AddInterlockControl(this.numericUpDown_AutoMin);
                    this.numericUpDown_HeatTemp.Visible = true;
                    this.numericUpDown_HeatTemp.Enabled = true;
                    this.numericUpDown_HeatTemp.Maximum = (decimal)_icfunction.HeatTempMaxValue;
                    this.numericUpDown_HeatTemp.Minimum = (decimal)_icfunction.HeatTempMinValue;
                    this.radioButton_Mode5.Enabled = false;
                    this.numericUpDown_AutoMax.Visible = false;
                    this.numericUpDown_AutoMax.Enabled = false;
                    this.numericUpDown_Auto2Max.Visible = false;
                    this.numericUpDown_Auto2Max.Enabled = false;
                    this.pictureBoxAuto2.Visible = false;
                    this.radioButton_Mode7.Enabled = true;
                    this.numericUpDown_CoolSetback.Visible = true;
                    this.numericUpDown_CoolSetback.Enabled = true;
                    this.numericUpDown_CoolSetback.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_CoolSetback.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_HeatSetback.Visible = true;
                    this.numericUpDown_HeatSetback.Enabled = true;
                    this.numericUpDown_HeatSetback.Maximum = (decimal)_icfunction.HeatTempMaxValue;
                    this.numericUpDown_HeatSetback.Minimum = (decimal)_icfunction.HeatTempMinValue;
                    this.pictureBoxSetback.Visible = true;
                    return;
                // Adds numericUpDown_AutoMax with the auto limits and enables Mode5. The next case
                // is the same plus both setback spinners and Mode7.
                case ICFunctionMonitorModel.ICOperationSpec.CoolDryAutoOnly:
                    this.uD_Temp.Visible = false;
                    this.uD_Temp.Enabled = false;
                    this.numericUpDown_AutoMin.Visible = true;
                    this.numericUpDown_AutoMin.Enabled = true;
                    this.numericUpDown_AutoMin.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_AutoMin.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_AutoMin.AddInterlockControl(this.numericUpDown_CoolTemp);
                    this.numericUpDown_CoolTemp.Visible = true;
                    this.numericUpDown_CoolTemp.Enabled = true;
                    this.numericUpDown_CoolTemp.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_CoolTemp.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_CoolTemp.AddInterlockControl(this.numericUpDown_AutoMin);
                    this.numericUpDown_HeatTemp.Visible = true;
                    this.numericUpDown_HeatTemp.Enabled = true;
                    this.numericUpDown_HeatTemp.Maximum = (decimal)_icfunction.HeatTempMaxValue;
                    this.numericUpDown_HeatTemp.Minimum = (decimal)_icfunction.HeatTempMinValue;
                    this.radioButton_Mode5.Enabled = true;
                    this.numericUpDown_AutoMax.Visible = true;
                    this.numericUpDown_AutoMax.Enabled = true;
                    this.numericUpDown_AutoMax.Maximum = (decimal)_icfunction.AutoTempMaxValue;
                    this.numericUpDown_AutoMax.Minimum = (decimal)_icfunction.AutoTempMinValue;
                    this.numericUpDown_Auto2Max.Visible = false;
                    this.numericUpDown_Auto2Max.Enabled = false;
                    this.pictureBoxAuto2.Visible = false;
                    this.radioButton_Mode7.Enabled = false;
                    this.numericUpDown_CoolSetback.Visible = false;
                    this.numericUpDown_CoolSetback.Enabled = false;
                    this.numericUpDown_HeatSetback.Visible = false;
                    this.numericUpDown_HeatSetback.Enabled = false;
                    this.pictureBoxSetback.Visible = false;
                    return;
                case ICFunctionMonitorModel.ICOperationSpec.FullModeFullSetbackPattern:
                    this.uD_Temp.Visible = false;
                    this.uD_Temp.Enabled = false;
                    this.numericUpDown_AutoMin.Visible = true;
                    this.numericUpDown_AutoMin.Enabled = true;
                    this.numericUpDown_AutoMin.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_AutoMin.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_AutoMin.AddInterlockControl(this.numericUpDown_CoolTemp);
                    this.numericUpDown_CoolTemp.Visible = true;
                    this.numericUpDown_CoolTemp.Enabled = true;
                    this.numericUpDown_CoolTemp.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_CoolTemp.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_CoolTemp.AddInterlockControl(this.numericUpDown_AutoMin);
                    this.numericUpDown_HeatTemp.Visible = true;
                    this.numericUpDown_HeatTemp.Enabled = true;
                    this.numericUpDown_HeatTemp.Maximum = (decimal)_icfunction.HeatTempMaxValue;
                    this.numericUpDown_HeatTemp.Minimum = (decimal)_icfunction.HeatTempMinValue;
                    this.radioButton_Mode5.Enabled = true;
                    this.numericUpDown_AutoMax.Visible = true;
                    this.numericUpDown_AutoMax.Enabled = true;
                    this.numericUpDown_AutoMax.Maximum = (decimal)_icfunction.AutoTempMaxValue;
                    this.numericUpDown_AutoMax.Minimum = (decimal)_icfunction.AutoTempMinValue;
                    this.numericUpDown_Auto2Max.Visible = false;
                    this.numericUpDown_Auto2Max.Enabled = false;
                    this.pictureBoxAuto2.Visible = false;
                    this.radioButton_Mode7.Enabled = true;
                    this.numericUpDown_CoolSetback.Visible = true;
                    this.numericUpDown_CoolSetback.Enabled = true;
                    this.numericUpDown_CoolSetback.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_CoolSetback.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_HeatSetback.Visible = true;
                    this.numericUpDown_HeatSetback.Enabled = true;
                    this.numericUpDown_HeatSetback.Maximum = (decimal)_icfunction.HeatTempMaxValue;
                    this.numericUpDown_HeatSetback.Minimum = (decimal)_icfunction.HeatTempMinValue;
                    this.pictureBoxSetback.Visible = true;
                    return;
                // Auto2 layout: AutoMax takes the cool limits and is registered with AutoMin and
                // CoolTemp, and Auto2Max takes the heat limits and is registered with HeatTemp.
                // The dead-band variant below adds the setback spinners and Mode7.
                case ICFunctionMonitorModel.ICOperationSpec.BidirectionalOnly:
                    this.uD_Temp.Visible = false;
                    this.uD_Temp.Enabled = false;
                    this.numericUpDown_AutoMin.Visible = true;
                    this.numericUpDown_AutoMin.Enabled = true;
                    this.numericUpDown_AutoMin.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_AutoMin.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_AutoMin.AddInterlockControl(this.numericUpDown_AutoMax);
                    this.numericUpDown_AutoMin.AddInterlockControl(this.numericUpDown_CoolTemp);
                    this.numericUpDown_CoolTemp.Visible = true;
                    this.numericUpDown_CoolTemp.Enabled = true;
                    this.numericUpDown_CoolTemp.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_CoolTemp.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_CoolTemp.AddInterlockControl(this.numericUpDown_AutoMax);
                    this.numericUpDown_CoolTemp.AddInterlockControl(this.numericUpDown_AutoMin);
                    this.numericUpDown_HeatTemp.Visible = true;
                    this.numericUpDown_HeatTemp.Enabled = true;
                    this.numericUpDown_HeatTemp.Maximum = (decimal)_icfunction.HeatTempMaxValue;
                    this.numericUpDown_HeatTemp.Minimum = (decimal)_icfunction.HeatTempMinValue;
                    this.numericUpDown_HeatTemp.AddInterlockControl(this.numericUpDown_Auto2Max);
                    this.radioButton_Mode5.Enabled = true;
                    this.numericUpDown_AutoMax.Visible = true;
                    this.numericUpDown_AutoMax.Enabled = true;
                    this.numericUpDown_AutoMax.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_AutoMax.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_AutoMax.AddInterlockControl(this.numericUpDown_CoolTemp);
                    this.numericUpDown_AutoMax.AddInterlockControl(this.numericUpDown_AutoMin);
                    this.numericUpDown_Auto2Max.Visible = true;
                    this.numericUpDown_Auto2Max.Enabled = true;
                    this.numericUpDown_Auto2Max.Maximum = (decimal)_icfunction.HeatTempMaxValue;
                    this.numericUpDown_Auto2Max.Minimum = (decimal)_icfunction.HeatTempMinValue;
                    this.numericUpDown_Auto2Max.AddInterlockControl(this.numericUpDown_HeatTemp);
                    this.pictureBoxAuto2.Visible = true;
                    this.radioButton_Mode7.Enabled = false;
                    this.numericUpDown_CoolSetback.Visible = false;
                    this.numericUpDown_CoolSetback.Enabled = false;
                    this.numericUpDown_HeatSetback.Visible = false;
                    this.numericUpDown_HeatSetback.Enabled = false;
                    this.pictureBoxSetback.Visible = false;
                    return;
                case ICFunctionMonitorModel.ICOperationSpec.FullModeFullSetbackPatternDeadBand:
                    this.uD_Temp.Visible = false;
                    this.uD_Temp.Enabled = false;
                    this.numericUpDown_AutoMin.Visible = true;
                    this.numericUpDown_AutoMin.Enabled = true;
                    this.numericUpDown_AutoMin.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_AutoMin.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_AutoMin.AddInterlockControl(this.numericUpDown_AutoMax);
                    this.numericUpDown_AutoMin.AddInterlockControl(this.numericUpDown_CoolTemp);
                    this.numericUpDown_CoolTemp.Visible = true;
                    this.numericUpDown_CoolTemp.Enabled = true;
                    this.numericUpDown_CoolTemp.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_CoolTemp.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_CoolTemp.AddInterlockControl(this.numericUpDown_AutoMax);
                    this.numericUpDown_CoolTemp.AddInterlockControl(this.numericUpDown_AutoMin);
                    this.numericUpDown_HeatTemp.Visible = true;
                    this.numericUpDown_HeatTemp.Enabled = true;
                    this.numericUpDown_HeatTemp.Maximum = (decimal)_icfunction.HeatTempMaxValue;
                    this.numericUpDown_HeatTemp.Minimum = (decimal)_icfunction.HeatTempMinValue;
                    this.numericUpDown_HeatTemp.AddInterlockControl(this.numericUpDown_Auto2Max);
                    this.radioButton_Mode5.Enabled = true;
                    this.numericUpDown_AutoMax.Visible = true;
                    this.numericUpDown_AutoMax.Enabled = true;
                    this.numericUpDown_AutoMax.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_AutoMax.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_AutoMax.AddInterlockControl(this.numericUpDown_CoolTemp);
                    this.numericUpDown_AutoMax.AddInterlockControl(this.numericUpDown_AutoMin);
                    this.numericUpDown_Auto2Max.Visible = true;
                    this.numericUpDown_Auto2Max.Enabled = true;
                    this.numericUpDown_Auto2Max.Maximum = (decimal)_icfunction.HeatTempMaxValue;
                    this.numericUpDown_Auto2Max.Minimum = (decimal)_icfunction.HeatTempMinValue;
                    this.numericUpDown_Auto2Max.AddInterlockControl(this.numericUpDown_HeatTemp);
                    this.pictureBoxAuto2.Visible = true;
                    this.radioButton_Mode7.Enabled = true;
                    this.numericUpDown_CoolSetback.Visible = true;
                    this.numericUpDown_CoolSetback.Enabled = true;
                    this.numericUpDown_CoolSetback.Maximum = (decimal)_icfunction.CoolTempMaxValue;
                    this.numericUpDown_CoolSetback.Minimum = (decimal)_icfunction.CoolTempMinValue;
                    this.numericUpDown_HeatSetback.Visible = true;
                    this.numericUpDown_HeatSetback.Enabled = true;
                    this.numericUpDown_HeatSetback.Maximum = (decimal)_icfunction.HeatTempMaxValue;
                    this.numericUpDown_HeatSetback.Minimum = (decimal)_icfunction.HeatTempMinValue;
                    this.pictureBoxSetback.Visible = true;
                    return;
                default:
                    return;
            }
        }


        #endregion

        /// <summary>
        /// 画面ロード時の初期化
        /// </summary>
        private void GrannyInit(object sender, EventArgs e)
        {
            // Load handler. English mode hides the Series scope, and buttonChangeSeries_Click
            // likewise refuses FLVD addresses in English mode.
            if (_driveOperation.IsEnglish())
            {
                radioButton_ChangeToSeries.Visible = false;
            }

            //温度の増分を0.5にする
            foreach (Control ctr in this.groupBoxTempStatus.Controls)
            {
                if (ctr is TempUpDown)
                {
                    TempUpDown tud = (TempUpDown)ctr;
                    // Set before any value is loaded, so every set-point spinner steps by
                    // TEMP_INCREMENT from the start.
                    tud.Increment = TEMP_INCREMENT;
                }
            }
            // Default capability model, so code that reads _icfunction finds an object before any
            // unit is loaded.
            _icfunction = new ICFunctionMonitorModel();

            // Limits are set before ClearSettingStatus, so its reset of both valves to 0 is
            // clamped to 40.
            this.uD_LevOpen.Maximum = (decimal)MAX_LEV;
            this.uD_LevOpen.Minimum = (decimal)MIN_LEV;
            this.numericUpDown_Lev2.Maximum = (decimal)MAX_LEV;
            this.numericUpDown_Lev2.Minimum = (decimal)MIN_LEV;

            ResetAllModeSelectValue();
            ClearSettingStatus();

            ClearAllRadioButton(groupBoxSettingCondition.Controls);

            this.buttonChangeSeries.Enabled = true;

            // An FLVD address opens in Series scope, any other found unit in Individual scope, and
            // a missing unit in ALL scope. Unlike buttonChangeSeries_Click, the unit is not passed
            // through GetUnitInfoCoded, and no state is read until DriveOperationForm_Shown.
            UnitAttribute unit = _driveOperation.GetUnitInfoWithKobetsuSearch(_initialAddr);
            if (unit != null)
            {
                if (unit.AttributeCode == (int)AttributeCodes.FLVD)
                {
                    SetRadioButtonTargetmode(TargetMode.Series);
                    SetSeriesConnectInformation(unit);
                }
                else
                {
                    SetRadioButtonTargetmode(TargetMode.Individual);
                    SetUnitInformation(unit);
                }
            }
            else
            {
                SetRadioButtonTargetmode(TargetMode.ALL);
            }
            // Records the starting scope so the first target radio click is compared with it.
            _targetMode = GetRadioButtonTargetmode();

            // The help menu item is shown only when CanOpenHelpFile allows it.
            this.helpToolStripMenuItem.Visible = MainProcess.FunctionBehavior.IFunctionHelp.CanOpenHelpFile();
            
        }

        /// <summary>
        /// ラジオボタンで対象選択時
        /// </summary>
        private void radioButtonChangeSeries(object sender, EventArgs e)
        {
            // Click handler of the three target radios. The form is disabled and layout suspended
            // while the reload runs, and finally restores both on every path.
            this.Enabled = false;
            this.SuspendLayout();
            try
            {
                TargetMode targetMode = GetRadioButtonTargetmode();
                // Clicking the scope that is already applied does nothing.
                if (targetMode != _targetMode)
                {
                    // Only Series and Individual can fail, and each shows its own message.
                    // SetRadioButtonTargetmode raises no Click, so putting the previous scope back
                    // cannot re-enter this handler.
                    bool result = AddressSettingReflection();
                    if (!result)
                    {
                        if (targetMode == TargetMode.Series)
                        {
                            MessageBox.Show(this, Resources.DriveOperationForm_Message_Opemode_001,
                                            this.Text,
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else if (targetMode == TargetMode.Individual)
                        {
                            MessageBox.Show(this, Resources.DriveOperationForm_Message_Opemode_002,
                                            this.Text,
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                        this.SetRadioButtonTargetmode(_targetMode);
                    }
                    else
                    {
                        _targetMode = targetMode;
                    }
                }
            }
            finally
            {
                this.Enabled = true;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// シリーズ番号変更ボタン押下時
        /// </summary>
        private void buttonChangeSeries_Click(object sender, EventArgs e)
        {
            // Lets the user pick another address and reloads the form for it. The starting address
            // depends on the scope; ALL has nothing to change and returns at once, with finally
            // re-enabling the form.
            this.Enabled = false;
            this.SuspendLayout();
            try
            {
                int oldAddr = 0;
                switch (GetRadioButtonTargetmode())
                {
                    case TargetMode.ALL:
                        return;
                    case TargetMode.Series:
                        oldAddr = (this._unitAttrSeries != null) ? this._unitAttrSeries.Address : 0;
                        break;
                    case TargetMode.Individual:
                        oldAddr = (this._unitAttr != null) ? this._unitAttr.Address : 0;
                        break;
                    default:
                        return;
                }

                int newAddr;
                UnitAttribute unitIc = null;

                // The loop ends when the dialog returns the unchanged address, or an address
                // inside MainProcess.ief.UnitAttributeInfo that GetUnitInfoCoded accepts.
                // Out-of-range values reopen the dialog silently; rejected units, and FLVD units
                // in English mode, show a message first.
                while (true)
                {
                    newAddr = MainteAppliCommon.CallChangeAdrForm(oldAddr);
                    if (newAddr == oldAddr)
                    {
                        break;
                    }
                    if (newAddr >= 0 && newAddr < MainProcess.ief.UnitAttributeInfo.Length)
                    {
                        unitIc = GetUnitInfoCoded(newAddr);
                        if (unitIc == null)
                        {
                            MessageBox.Show(this, Resources.DriveOperationForm_Message_ChangeAdr_001,
                                                this.Text,
                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            if (!(_driveOperation.IsEnglish() && unitIc.AttributeCode == (int)AttributeCodes.FLVD))
                            {
                                break;
                            }
                            MessageBox.Show(this, Resources.DriveOperationForm_Message_ChangeAdr_001,
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }


                // Address 0 and an unchanged address cause no reload. Example: in Individual scope
                // on unit 5, picking IC 12 shows unit 12, looks up its FLVD series, and
                // AddressSettingReflection reads its state.
                if (newAddr > 0 && newAddr != oldAddr && unitIc != null)
                {
                    //アドレス変更フォームからの取得した値が0以上の場合、番号が変わった場合のみ再読込する
                    if (unitIc.AttributeCode == (int)AttributeCodes.FLVD)
                    {
                        // An FLVD switches to Series and shows its first operable IC; any other
                        // type switches to Individual with its first FLVD as the series. Neither
                        // radio change raises Click, so the only reload is the
                        // AddressSettingReflection call below.
                        SetRadioButtonTargetmode(TargetMode.Series);
                        SetSeriesConnectInformation(unitIc);
                        UnitAttribute unitPachin = GetConnectInformationUnit(unitIc);
                        SetUnitInformation(unitPachin);
                    }
                    else
                    {
                        SetRadioButtonTargetmode(TargetMode.Individual);
                        SetUnitInformation(unitIc);
                        UnitAttribute unitSeriesPachin = GetIndividualConectInformation(unitIc);
                        SetSeriesConnectInformation(unitSeriesPachin);
                    }

                    AddressSettingReflection();
                    // Updates _targetMode to the scope set above, so the next radio click is
                    // compared with it.
                    _targetMode = GetRadioButtonTargetmode();
                }
            }
            finally
            {
                this.Enabled = true;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// 設定送信ボタン
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            // At least one of the nine send boxes must be ticked; otherwise a warning is shown and
            // nothing is sent.
            if (!checkBox_optionOO.Checked && !checkBox_optionMode.Checked && !checkBox_optionModeBuWh.Checked &&
                !checkBox_TempLoading.Checked && !checkBox_FanLoading.Checked && !checkBox_DamperLoading.Checked &&
                !checkBox_HumidLoading.Checked && !checkBox_LevOpenLoading.Checked && !checkBox_LevOpenLoading2.Checked)
            {
                MessageBox.Show(this, Resources.DriveOperationForm_Message_Tx_001,
                                          this.Text,
                                          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // SettingValue picks SetValue or SetValue2 for each unit.
            SuffrerAll(SettingValue);
        }

        /// <summary>
        /// フィルタリセットボタン
        /// </summary>
        private void buttonRestoreValue_Click(object sender, EventArgs e)
        {
            // Wired to buttonCancel. It runs FilterReset on every unit in the current scope, with
            // the same confirmation and progress flow as a send.
            SuffrerAll(RestoreValue);
        }

        /// <summary>
        /// ユニットへ設定を送信する
        /// </summary>
        private void SettingValue(UnitAttribute a)
        {
            // English mode uses SetValue2, whose refusals RunWorkerCompleted summarises; all other
            // modes use SetValue.
            if (MainProcess.FunctionBehavior.IsEnglish)
            {
                SetValue2(a);
                return;
            }
            SetValue(a);
        }

        /// <summary>
        /// ユニットのフィルタをリセットする
        /// </summary>
        private void RestoreValue(UnitAttribute a)
        {
            _driveOperation.FilterReset(a);
        }


        /// <summary>
        /// 送信処理プロセス
        /// </summary>
        private void SuffrerAll(Action<UnitAttribute> settingProc)
        {
            // Gathers the target list first, behind a wait dialog in ALL and Series scope. An
            // empty list shows an error and stops before anything is sent.
            this.Enabled = false;
            try
            {
                List<UnitAttribute> unitList = GetSettingUnitList();
                List<int> valid = new List<int>();
                foreach (UnitAttribute u in unitList)
                {
                    valid.Add(u.Address);
                }
                if (valid.Count <= 0)
                {
                    MessageBox.Show(this, Resources.DriveOperationForm_Message_Send_Err_001, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The caption lists addresses as compact runs. For example, 1, 2, 3, 5 becomes 1,
                // the Message_WaveTuldeMark text, 3, then the ALock.D() text and 5.
                string caption = Resources.DriveOperationForm_Message_Send_AdrCaption + ConvertNumbering(valid);

                // ALL and Series ask for confirmation and stop on any answer other than Yes;
                // Individual sends without asking.
                switch (GetRadioButtonTargetmode())
                {
                    case TargetMode.ALL:
                        if (DialogResult.Yes != MessageBox.Show(this, Resources.DriveOperationForm_Message_Send_001 + Environment.NewLine + caption, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) return;
                        break;
                    case TargetMode.Series:
                        if (DialogResult.Yes != MessageBox.Show(this, Resources.DriveOperationForm_Message_Send_002 + Environment.NewLine + caption, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) return;
                        break;
                }

                // A fresh array per run keeps flags from an earlier send out of this summary.
                this._settingResultArray = new SettingResult[255];
                SettingDoWorkArgment arg = new SettingDoWorkArgment(settingProc, unitList);
                // The worker starts before the dialog exists. BackgroundWorker posts
                // ProgressChanged and RunWorkerCompleted to the UI thread, which processes them
                // only once ShowDialog runs its message loop, by which time _waitForm is assigned.
                this.m_BackgroundWorkerSetting.RunWorkerAsync(arg);
                this._waitForm = new WaitMonitorForm();
                this._waitForm.SetWaitMessage(Resources.DriveOperationForm_WaitCaption_Setting);
                this._waitForm.SetProgressStyle(ProgressBarStyle.Marquee);
                // ShowDialog blocks until backgroundWorkerSetting_RunWorkerCompleted closes it, so
                // finally re-enables the form only after the whole run.
                this._waitForm.ShowDialog();
            }
            finally
            {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Sorts the caller's list in place, then writes runs. Example: {5, 1, 2, 3, 7} sorts to 1,
        /// 2, 3, 5, 7. Address 1 opens a run, 2 adds nothing, and 3 closes it after the
        /// Message_WaveTuldeMark text. 5 and 7 each open a new run, preceded by the ALock.D() text.
        /// </summary>
        private string ConvertNumbering(List<int> validList)
        {
            StringBuilder result = new StringBuilder();
            validList.Sort();
            foreach (int address in validList)
            {
                // start means the previous address is absent and end means the next one is. An
                // address with both is written once through the start branch; a duplicated address
                // is written twice.
                bool start = !(validList.Contains(address - 1));
                bool end = !(validList.Contains(address + 1));
                if (start)
                {
                    if (result.Length > 0)
                    {
                        result.Append(ALock.D());
                    }
                    result.Append(address);
                }
                else if (end)
                {
                    result.Append(Resources.Message_WaveTuldeMark);
                    result.Append(address);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Runs on the worker thread and reports each address before invoking settingProc, so the
        /// dialog names the unit in progress. An exception ends the loop and reaches
        /// RunWorkerCompleted as e.Error.
        /// </summary>
        private void backgroundWorkerSetting_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            SettingDoWorkArgment arg = (SettingDoWorkArgment)e.Argument;
            foreach (UnitAttribute ua in arg.UnitList)
            {
                bw.ReportProgress(0, ua.Address);
                arg.SettingProc.Invoke(ua);
            }
            // Marks a normal finish; RunWorkerCompleted reads it only when e.Error is null.
            e.Result = true;
        }

        private void backgroundWorkerSetting_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState carries the address that DoWork passed to ReportProgress.
            this._waitForm.SetAdditionalMessage(string.Format("({0}:{1})", Resources.DriveOperationForm_WaitCaption_Address, (int)e.UserState));
        }

        private void backgroundWorkerSetting_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error is tested first because reading e.Result after a failed run throws. The
            // refusal summary appears only in English mode and only outside Individual scope.
            if (e.Error == null && (bool)e.Result)
            {
                if (MainProcess.FunctionBehavior.IsEnglish
                    && GetRadioButtonTargetmode() != TargetMode.Individual)
                {
                    string message = ResultString(this._settingResultArray);
                    MessageBox.Show(this, message, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // Closed on every outcome, which releases the ShowDialog call in SuffrerAll.
            this._waitForm.Close();
            this._waitForm.Dispose();
        }

        /// <summary>
        /// Collects addresses 1 to 50 per refusal bit, so one address can appear in several lists;
        /// for example, results[3] == 6 puts 3 in the setback and temperature lists. The header is
        /// always written, and each section only when its list is non-empty.
        /// </summary>
        private string ResultString(SettingResult[] results)
        {
            List<int> listAuto = new List<int>();
            List<int> listSetback = new List<int>();
            List<int> listTemp = new List<int>();
            for (int i = 1; i <= 50; i++)
            {
                if ((results[i] & SettingResult.NG_FailedSetModeAuto) == SettingResult.NG_FailedSetModeAuto)
                {
                    listAuto.Add(i);
                }
                if ((results[i] & SettingResult.NG_FailedSetModeSetback) == SettingResult.NG_FailedSetModeSetback)
                {
                    listSetback.Add(i);
                }
                if ((results[i] & SettingResult.NG_FailedSetTemp) == SettingResult.NG_FailedSetTemp)
                {
                    listTemp.Add(i);
                }
            }
            StringBuilder result = new StringBuilder();
            result.AppendLine(Resources.DriveOperationForm_Message_Complete_Header);
            if (listAuto.Count > 0)
            {
                result.AppendLine(Resources.DriveOperationForm_Message_Complete_FailedSetModeAuto);
                result.AppendLine(string.Format(MaintenanceToolNet.Properties.Resources.DriveOperationForm_Message_Complete_Number, ConvertNumbering(listAuto)));
            }
            if (listSetback.Count > 0)
            {
                result.AppendLine(Resources.DriveOperationForm_Message_Complete_FailedSetModeSetback);
                result.AppendLine(string.Format(MaintenanceToolNet.Properties.Resources.DriveOperationForm_Message_Complete_Number, ConvertNumbering(listSetback)));
            }
            if (listTemp.Count > 0)
            {
                result.AppendLine(Resources.DriveOperationForm_Message_Complete_FailedSetSetTemp);
                result.AppendLine(string.Format(MaintenanceToolNet.Properties.Resources.DriveOperationForm_Message_Complete_Number, ConvertNumbering(listTemp)));
            }
            return result.ToString();
        }

        /// <summary>
        /// Types collected for ALL and Series. This list adds HumidifierOut and omits BuWh and
        /// AHFLVDForBuWh compared with GetUnitInfoCoded, so those two types are sent to only in
        /// Individual scope.
        /// </summary>
        private List<UnitAttribute> GetSettingUnitList()
        {
            List<AttributeCodes> validUnits = new List<AttributeCodes>()
                                                      {
                                                          AttributeCodes.FLVD,
                                                          AttributeCodes.IC,
                                                          AttributeCodes.AHFLVD,
                                                          AttributeCodes.PACHINKO,
                                                          AttributeCodes.AHU,
                                                          AttributeCodes.AFC,
                                                          AttributeCodes.GGI,
                                                          AttributeCodes.I,
                                                          AttributeCodes.HumidifierOut
                                                      };
            List<UnitAttribute> validUnitList = new List<UnitAttribute>();
            switch (GetRadioButtonTargetmode())
            {
                case TargetMode.ALL:
                case TargetMode.Series:
                    // The search runs on m_BackgroundWorkerSearch behind a modal wait dialog.
                    // validUnitList is returned after backgroundWorkerSearch_RunWorkerCompleted
                    // closes that dialog.
                    SearchDoWorkArgment arg = new SearchDoWorkArgment(validUnits, validUnitList);
                    this.m_BackgroundWorkerSearch.RunWorkerAsync(arg);
                    this._waitForm = new WaitMonitorForm();
                    this._waitForm.SetWaitMessage(Resources.DriveOperationForm_WaitCaption_Search);
                    this._waitForm.SetProgressStyle(ProgressBarStyle.Marquee);
                    this._waitForm.ShowDialog();
                    break;
                case TargetMode.Individual:
                    // Individual scope uses _unitAttr without a type check, after pausing the UI
                    // thread for 3000 ms. With no unit, the empty list makes SuffrerAll report an
                    // error.
                    if (this._unitAttr == null) return validUnitList;
                    System.Threading.Thread.Sleep(3000);
                    validUnitList.Add(this._unitAttr);
                    break;
            }
            return validUnitList;
        }

        /// <summary>
        /// ALL scans addresses 1 to 50; Series re-reads the remembered series unit and walks its
        /// connection list. Units whose type is in ValidUnits are added; CanOperate is not tested
        /// here.
        /// </summary>
        private void backgroundWorkerSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            SearchDoWorkArgment arg = (SearchDoWorkArgment)e.Argument;
            // Reads the scope from the radio buttons on the worker thread. SuffrerAll has disabled
            // the form, so the user cannot change the radios meanwhile.
            if (GetRadioButtonTargetmode() == TargetMode.ALL)
            {
                for (int i = 1; i <= 50; i++)
                {
                    bw.ReportProgress(0, i);
                    UnitAttribute u = _driveOperation.GetUnitInfoWithKobetsuSearch(i);
                    if (u != null && arg.ValidUnits.Contains((AttributeCodes)u.AttributeCode))
                    {
                        arg.UnitList.Add(u);
                    }
                }
            }
            else
            {
                UnitAttribute series;
                // A missing series, or one the lookup no longer finds, ends the search with an
                // empty list.
                if (this._unitAttrSeries == null
                    || ((series = _driveOperation.GetUnitInfoWithKobetsuSearch(this._unitAttrSeries.Address)) == null))
                {
                    return;
                }
                foreach (Units u in series.ConnectInfo.UnitList)
                {
                    bw.ReportProgress(0, u.Address);
                    UnitAttribute ua = _driveOperation.GetUnitInfoWithKobetsuSearch(u.Address);
                    if (ua != null && arg.ValidUnits.Contains((AttributeCodes)ua.AttributeCode))
                    {
                        arg.UnitList.Add(ua);
                    }
                }
            }
            e.Result = true;
        }

        private void backgroundWorkerSearch_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this._waitForm.SetAdditionalMessage(string.Format("({0}:{1})", Resources.DriveOperationForm_WaitCaption_Address, (int)e.UserState));
        }

        /// <summary>
        /// Only closes and disposes the dialog; DoWork has already added the found units to the
        /// list.
        /// </summary>
        private void backgroundWorkerSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this._waitForm.Close();
            this._waitForm.Dispose();
        }

        /// <summary>水抜配管内洗浄指示ボタン押下処理</summary>
        private void buttonStartWaterRemovalPipeCleaning_Click(object sender, EventArgs e)
        {
            // The button is visible only for BuWh types. The command goes out only in Individual
            // scope with a unit selected; every other case returns through finally.
            this.Enabled = false;
            try
            {
                TargetMode targetMode = GetRadioButtonTargetmode();

                //個別の場合のみ処理する
                if (targetMode == TargetMode.Individual)
                {
                    if (this._unitAttr == null)
                    {
                        return;
                    }
                    _driveOperation.WaterReset(this._unitAttr.Address);
                }
                else
                {
                    return;
                }
            }
            finally
            {
                this.Enabled = true;
            }
        }

        /// <summary>閉じるボタン押下処理、LEV固定を解除する</summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // When isOpendFromDriveOperation is false, every LEV fix is released before closing,
            // with the form disabled during that call.
            if (!_isOpendFromDriveOperation)
            {
                this.Enabled = false;
                this._driveOperation.RestoreAllLevFix();
            }
            Close();
        }

        #region ラジオボタンの表示切り替え
        /// <summary>
        /// Shared CheckedChanged handler. It picks image 1 (key RadioOn) when checked and image 0
        /// (RadioOff) otherwise, so changes made from code update the icon as well.
        /// </summary>
        private void RadioButonChecked(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked.Equals(true))
            {
                rb.ImageIndex = 1;
            }
            else
            {
                rb.ImageIndex = 0;
            }
        }

        /// <summary>
        /// Click handlers like this one tick the group's send box when the user picks a radio.
        /// Because they are wired to Click, SetValue's programmatic selections tick nothing.
        /// </summary>
        private void CheckValue_OnOff(object sender, EventArgs e)
        {
            if (checkBox_optionOO.Checked.Equals(false))
            {
                checkBox_optionOO.Checked = true;
            }
        }

        /// <summary>
        /// Shared by the seven standard mode buttons.
        /// </summary>
        private void CheckValue_Mode(object sender, EventArgs e)
        {
            if (checkBox_optionMode.Checked.Equals(false))
            {
                checkBox_optionMode.Checked = true;
            }
        }

        /// <summary>
        /// Shared by the five BuWh mode buttons.
        /// </summary>
        private void CheckValue_ModeBuWh(object sender, EventArgs e)
        {
            if (checkBox_optionModeBuWh.Checked.Equals(false))
            {
                checkBox_optionModeBuWh.Checked = true;
            }
        }

        /// <summary>
        /// ValueChanged handler of uD_Temp, so unlike the radio handlers it also fires when code
        /// changes the value.
        /// </summary>
        private void CheckValue_Temp(object sender, EventArgs e)
        {
            if (checkBox_TempLoading.Checked.Equals(false))
            {
                checkBox_TempLoading.Checked = true;
            }
        }

        private void CheckValue_Fan(object sender, EventArgs e)
        {
            if (checkBox_FanLoading.Checked.Equals(false))
            {
                checkBox_FanLoading.Checked = true;
            }
        }

        private void CheckValue_Damper(object sender, EventArgs e)
        {
            if (checkBox_DamperLoading.Checked.Equals(false))
            {
                checkBox_DamperLoading.Checked = true;
            }
        }

        private void CheckValue_Humid(object sender, EventArgs e)
        {
            if (checkBox_HumidLoading.Checked.Equals(false))
            {
                checkBox_HumidLoading.Checked = true;
            }
        }

        private void CheckValue_Lev(object sender, EventArgs e)
        {
            if (checkBox_LevOpenLoading.Checked.Equals(false))
            {
                checkBox_LevOpenLoading.Checked = true;
            }
        }

        private void CheckValue_Lev2(object sender, EventArgs e)
        {
            if (checkBox_LevOpenLoading2.Checked.Equals(false))
            {
                checkBox_LevOpenLoading2.Checked = true;
            }
        }

        /// <summary>
        /// デッドバンド制御の場合と、デッドバンド制御でない場合のインターロック設定
        /// </summary>
        private void SetInterlockControl(object sender, EventArgs e)
        {
            // デッドバンドインターロックありの場合
            if (_icfunction.CanDeadBandControl && _icfunction.CanAuto2DeadBand)
            {
                // ValueChanged handler of the cool, auto-min and auto-max spinners. With Auto2
                // dead-band control, a user value must lie between HeatTempMinValue +
                // DeadBandValue and CoolTempMaxValue, or CancelInputValue is called. Inside that
                // range, a gap to numericUpDown_HeatTemp below DeadBandValue makes the heat
                // spinner step down.
                TempUpDown numericUpDown1 = (TempUpDown)sender;
                // Values whose LastOperation is Interlock skip the checks; SetTempUnitMode sets
                // that marker on every spinner.
                if (numericUpDown1.LastOperation != TempUpDown.TempLastOperation.Interlock)
                {
                    if ((double)numericUpDown1.Value <= _icfunction.CoolTempMaxValue)
                    {
                        if ((double)numericUpDown1.Value >= (_icfunction.HeatTempMinValue + _icfunction.DeadBandValue))
                        {
                            // Example with HeatTempMinValue 16, DeadBandValue 2 and
                            // CoolTempMaxValue 30: cool 17 is below 18 and is cancelled, while
                            // cool 21 with heat 20 leaves a gap of 1, so heat gets one DownButton.
                            if ((double)(numericUpDown1.Value - this.numericUpDown_HeatTemp.Value) < (_icfunction.DeadBandValue))
                            {
                                numericUpDown_HeatTemp.DownButton();
                            }
                        }
                        else
                        {
                            numericUpDown1.CancelInputValue();
                        }
                    }
                    else
                    {
                        numericUpDown1.CancelInputValue();
                    }
                }
            }
            // Any value change, including one made from code, ticks the temperature send box;
            // AddressSettingReflection clears it after loading.
            if (checkBox_TempLoading.Checked.Equals(false))
            {
                checkBox_TempLoading.Checked = true;
            }
        }

        /// <summary>
        /// デッドバンド制御の場合と、デッドバンド制御でない場合のインターロック設定
        /// </summary>
        private void SetInterlockControl_Heat(object sender, EventArgs e)
        {
            // デッドバンドインターロックありの場合
            if (_icfunction.CanDeadBandControl && _icfunction.CanAuto2DeadBand)
            {
                // Mirror rule for HeatTemp and Auto2Max: a user value must lie between
                // HeatTempMinValue and CoolTempMaxValue − DeadBandValue. Example with 30 and 2:
                // heat 29 exceeds 28 and is cancelled, and heat 25 with cool 26 leaves a gap of 1,
                // so cool gets one UpButton.
                TempUpDown numericUpDown1 = (TempUpDown)sender;
                if (numericUpDown1.LastOperation != TempUpDown.TempLastOperation.Interlock)
                {
                    if ((double)numericUpDown1.Value >= (_icfunction.HeatTempMinValue))
                    {
                        if ((double)numericUpDown1.Value <= (_icfunction.CoolTempMaxValue - _icfunction.DeadBandValue))
                        {
                            if ((double)((this.numericUpDown_CoolTemp.Value) - numericUpDown1.Value) < (_icfunction.DeadBandValue))
                            {
                                numericUpDown_CoolTemp.UpButton();
                            }
                        }
                        else
                        {
                            numericUpDown1.CancelInputValue();
                        }
                    }
                    else
                    {
                        numericUpDown1.CancelInputValue();
                    }
                }
            }
            if (checkBox_TempLoading.Checked.Equals(false))
            {
                checkBox_TempLoading.Checked = true;
            }
        }

        /// <summary>デッドバンド制御の場合と、デッドバンド制御でない場合のインターロック設定</summary>
        private void SetInterlockControl_Cool_02(object sender, EventArgs e)
        {
            // デッドバンドインターロックありの場合
            if (_icfunction.CanDeadBandControl && _icfunction.CanSetbackDeadBand)
            {
                // Same rule as SetInterlockControl for numericUpDown_CoolSetback, gated by
                // CanSetbackDeadBand and stepping numericUpDown_HeatSetback down.
                TempUpDown numericUpDown1 = (TempUpDown)sender;
                if (numericUpDown1.LastOperation != TempUpDown.TempLastOperation.Interlock)
                {
                    if ((double)numericUpDown1.Value <= _icfunction.CoolTempMaxValue)
                    {
                        if ((double)numericUpDown1.Value >= (_icfunction.HeatTempMinValue + _icfunction.DeadBandValue))
                        {
                            if ((double)(numericUpDown1.Value - this.numericUpDown_HeatSetback.Value) < (_icfunction.DeadBandValue))
                            {
                                numericUpDown_HeatSetback.DownButton();
                            }
                        }
                        else
                        {
                            numericUpDown1.CancelInputValue();
                        }
                    }
                    else
                    {
                        numericUpDown1.CancelInputValue();
                    }
                }
            }
            if (checkBox_TempLoading.Checked.Equals(false))
            {
                checkBox_TempLoading.Checked = true;
            }
        }

        /// <summary>デッドバンド制御の場合と、デッドバンド制御でない場合のインターロック設定</summary>
        private void SetInterlockControl_Heat_02(object sender, EventArgs e)
        {
            // デッドバンドインターロックありの場合
            if (_icfunction.CanDeadBandControl && _icfunction.CanSetbackDeadBand)
            {
                // Same rule as SetInterlockControl_Heat for numericUpDown_HeatSetback, stepping
                // numericUpDown_CoolSetback up.
                TempUpDown numericUpDown1 = (TempUpDown)sender;
                if (numericUpDown1.LastOperation != TempUpDown.TempLastOperation.Interlock)
                {
                    if ((double)numericUpDown1.Value >= (_icfunction.HeatTempMinValue))
                    {
                        if ((double)numericUpDown1.Value <= (_icfunction.CoolTempMaxValue - _icfunction.DeadBandValue))
                        {
                            if ((double)((this.numericUpDown_CoolSetback.Value) - numericUpDown1.Value) < (_icfunction.DeadBandValue))
                            {
                                numericUpDown_CoolSetback.UpButton();
                            }
                        }
                        else
                        {
                            numericUpDown1.CancelInputValue();
                        }
                    }
                    else
                    {
                        numericUpDown1.CancelInputValue();
                    }
                }
            }
            if (checkBox_TempLoading.Checked.Equals(false))
            {
                checkBox_TempLoading.Checked = true;
            }
        }

        #endregion


        #region カスタマイズ
        /// <summary>
        /// ValueChanged handler of uD_LevOpen. A new opening value ticks the LEV send box and
        /// selects radioButton_Lev1, which GetChangedValue sends as OPEN.
        /// </summary>
        private void CheckValue_Lev_Only(object sender, EventArgs e)
        {
            if (checkBox_LevOpenLoading.Checked.Equals(false))
            {
                checkBox_LevOpenLoading.Checked = true;
            }
            radioButton_Lev1.Checked = true;
        }

        /// <summary>
        /// Same for the second valve, selecting radioButton_Lev21.
        /// </summary>
        private void CheckValue_Lev2_Only(object sender, EventArgs e)
        {
            if (checkBox_LevOpenLoading2.Checked.Equals(false))
            {
                checkBox_LevOpenLoading2.Checked = true;
            }
            radioButton_Lev21.Checked = true;
        }
        #endregion カスタマイズ

        /// <summary>
        /// 画面表示時に運転状態を読み込む
        /// </summary>
        private void DriveOperationForm_Shown(object sender, EventArgs e)
        {
            // Loads the scope chosen in GrannyInit once the form is on screen, with the form
            // disabled during the unit reads. If loading fails, the form keeps the cleared state
            // from GrannyInit.
            this.Enabled = false;
            try
            {
                AddressSettingReflection();
            }
            finally
            {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// ヘルプメニュー押下時
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item is reachable only when GrannyInit made it visible.
            MainProcess.iew(this);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns imageListRadio, which InitializeComponent created with
            // this.components, so it is disposed together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
