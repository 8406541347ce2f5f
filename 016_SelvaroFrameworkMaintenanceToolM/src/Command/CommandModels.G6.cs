/*
 * Adds display-string members to the command models and turns their enums, codes and times into
 * screen text from Properties.Resources. The interlock setting and command models are marked
 * [Serializable] here. Both interlock condition strings go through ConditionWithThresholds in the
 * shared base, so thresholds are appended in the same form. These members only read model state
 * and change nothing.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    // Members the DC, environment and metering screens read from the command models.

    public partial class DcOperationTimeModel
    {
        /// <summary>
        /// Both durations start at 0.0; no unit conversion is done on them here.
        /// </summary>
        public double OutputTime { get; set; }
        public double InputTime { get; set; }
    }

    public partial class DcOperationOutputStatusModel
    {
        public string OutputStateToString()
        {
            // Only Run shows the run text; Stop and Nothing both show the stop text.
            return State == OutputStatus.Run ? Properties.Resources.DcOutput_Run : Properties.Resources.DcOutput_Stop;
        }
    }

    public partial class DcOperationInputStatusModel
    {
        public string IntputStateToString()
        {
            // Only Run gives the run text; any other value shows the stop text.
            return InputState == InputStatus.Run ? Properties.Resources.IOStatus_Run : Properties.Resources.IOStatus_Stop;
        }

        public string AbnormalStateToString()
        {
            // Only Abnormal gives the abnormal text; every other value reads as normal.
            return AbnormalState == AbnormalStatus.Abnormal ? Properties.Resources.IOStatus_Abnormal : Properties.Resources.IOStatus_Normal;
        }
    }

    public partial class EnvMcSettingModel
    {
        /// <summary>MCの時刻</summary>
        public DateTime Date { get; set; }
    }

    public partial class EnvMcMeasuredValueModel
    {
        /// <summary>
        /// 警報検知状態の表示文字列。ビット0が上限警報検知、ビット1が下限警報検知、どちらもなければ未検知です。
        /// </summary>
        public string AlarmDetectionStatusToString()
        {
            // Bit 0 is checked first, so a status of 3 shows only the upper alarm. A status of 2
            // shows the lower alarm, and 0 or bits above 1 show not detected.
            if ((DetectionStatus & 0x01) != 0) return Properties.Resources.UpperAlarmDetection;
            if ((DetectionStatus & 0x02) != 0) return Properties.Resources.LowerAlarmDetection;
            return Properties.Resources.NotDetected;
        }
    }

    public partial class PulseSettingModel
    {
        /// <summary>単位(kWh、m3、MJ)が設定されているか</summary>
        public bool IsConfigured
        {
            // Any other PulseUnitCode counts as unconfigured, which matches GetUnitCodeString
            // returning an empty string for it.
            get { return Units == PulseUnitCode.kWh || Units == PulseUnitCode.m3 || Units == PulseUnitCode.MJ; }
        }

        /// <summary>単位の表示文字列(未設定は空)</summary>
        public string GetUnitCodeString()
        {
            // The same three units as IsConfigured map to resource text; anything else gives an
            // empty string, never null.
            switch (Units)
            {
                case PulseUnitCode.kWh: return Properties.Resources.PulseUnitCode_kWh;
                case PulseUnitCode.m3: return Properties.Resources.PulseUnitCode_m3;
                case PulseUnitCode.MJ: return Properties.Resources.PulseUnitCode_MJ;
                default: return string.Empty;
            }
        }
    }

    public partial class MeasMcCoreSettingModel
    {
        /// <summary>開始時刻の表示文字列(HH:mm)</summary>
        public string GetTimeZoneStr()
        {
            // In a TimeSpan format, hh is the hours component (0 to 23) and days are dropped.
            // Example: 9 h 30 min gives "09:30".
            return StartTime.ToString(@"hh\:mm");
        }
    }

    [Serializable]
    public abstract partial class InterlockOperationSettingModel
    {
        /// <summary>送信間隔が無効(設定なし)の値</summary>
        public const int SendIntervalDisabled = 0xFF;

        /// <summary>送信間隔の表示文字列(無効なら無効の文字列)</summary>
        public string SendIntervalToString()
        {
            // Example: 30 gives "30", and 255 (0xFF) gives the disabled text.
            return SendInterval == SendIntervalDisabled ? Properties.Resources.InterlockOperation_SendInterval_Disabled : SendInterval.ToString();
        }

        /// <summary>発生条件に上限と下限のしきい値(表示単位)を添えた文字列。計測区分なしは条件だけです。</summary>
        protected string ConditionWithThresholds(string condition, ValueDisplayTypeModel.TempDisplayType dispType)
        {
            // When there is no measurement category, the thresholds are left out entirely.
            if (MeasCategory == EnvMcMeasurementCategory.None)
            {
                return condition;
            }
            string unit = EnvMcUtility.getMeasurementCategoryUnitStr(dispType, MeasCategory);
            // The thresholds are printed as stored; only the unit text depends on dispType.
            // Example: condition "UpperHit", upper 25.5 and lower 18 give "UpperHit 25.5" + unit +
            // "/18.0" + unit, with the culture's decimal separator.
            return string.Format("{0} {1:f1}{3}/{2:f1}{3}", condition, UpperThreshold, LowerThreshold, unit);
        }
    }

    [Serializable]
    public partial class MNetInterlockOperationModel
    {
        public string InterlockConditionToString()
        {
            // Returns the enum name, for example ConditionB gives "ConditionB". An undefined value
            // gives its number.
            return Condition.ToString();
        }

        public string InterlockConditionToString(ValueDisplayTypeModel.TempDisplayType dispType)
        {
            // Appends this model's thresholds to the plain condition name.
            return ConditionWithThresholds(InterlockConditionToString(), dispType);
        }

        /// <summary>出力(1がON、0がOFF)の表示文字列</summary>
        public string InterlockOutputTextToString()
        {
            // Only 1 and 0 have text; any other number gives an empty string.
            return InterlockOutputText == 1 ? Properties.Resources.IOStatus_ON : InterlockOutputText == 0 ? Properties.Resources.IOStatus_OFF : string.Empty;
        }
    }

    [Serializable]
    public partial class MNetInterlockOperationCmdModel
    {
        /// <summary>指令の表示文字列: 区分、温度の指令はその温度(表示単位)を添えます。</summary>
        public string MnetCmdToString(ValueDisplayTypeModel.TempDisplayType dispType)
        {
            // Some categories share a text: fan speed for DCFanSpeed and MnetFanSpeed, and DC
            // output for DCInterlock and Contact. Both temperature categories are formatted from
            // MnetCmd; None and unlisted values give an empty string.
            switch (Category)
            {
                case MnetCmdCategory.DCOnOff:
                    return Properties.Resources.InterlockOperation_Mode_OnOff;
                case MnetCmdCategory.DCOperMode:
                    return Properties.Resources.InterlockOperation_Mode_RunMode;
                case MnetCmdCategory.DCFanSpeed:
                case MnetCmdCategory.MnetFanSpeed:
                    return Properties.Resources.InterlockOperation_Mode_FanSpeed;
                case MnetCmdCategory.DCInterlock:
                case MnetCmdCategory.Contact:
                    return Properties.Resources.InterlockOperation_Mode_DcOutput;
                case MnetCmdCategory.PowerSaving:
                    return Properties.Resources.InterlockOperation_Mode_CapacitySave;
                case MnetCmdCategory.DCTemp:
                case MnetCmdCategory.MnetHeatValue:
                    return EnvMcUtility.InterlockTemperatureText(MnetCmd, dispType);
                default:
                    return string.Empty;
            }
        }
    }

    [Serializable]
    public partial class InterlockOperationModel
    {
        public string InterlockConditionToString(ValueDisplayTypeModel.TempDisplayType dispType)
        {
            // Uses the enum name of Condition, for example "RangeHit", followed by the thresholds
            // from the base.
            return ConditionWithThresholds(Condition.ToString(), dispType);
        }
    }

    [Serializable]
    public partial class InterlockOperationCmdModel
    {
        /// <summary>指令の表示文字列: 区分、温度の指令はその温度(表示単位)を添えます。</summary>
        public string MnetCmdToString(ValueDisplayTypeModel.TempDisplayType dispType)
        {
            // Categories that ParseMnetCmdHdCmStr never returns still get text here. Plain
            // MONITORING_AND_OPERATION has its own resource text, and None gives an empty string.
            switch (Category)
            {
                case MnetCmdCategory.Run:
                    return Properties.Resources.InterlockOperation_Mode_OnOff;
                case MnetCmdCategory.Mode:
                    return Properties.Resources.InterlockOperation_Mode_RunMode;
                case MnetCmdCategory.McFanSpeed:
                case MnetCmdCategory.MONITORING_AND_OPERATION_IN_FAN_SPEED:
                    return Properties.Resources.InterlockOperation_Mode_FanSpeed;
                case MnetCmdCategory.McSave:
                case MnetCmdCategory.MONITORING_AND_OPERATION_IN_CAPA_SAVE_MODE:
                    return Properties.Resources.InterlockOperation_Mode_CapacitySave;
                case MnetCmdCategory.Dido:
                    return Properties.Resources.InterlockOperation_Mode_DcOutput;
                case MnetCmdCategory.MONITORING_AND_OPERATION:
                    return Properties.Resources.InterlockOperation_Mode_Lossnay;
                case MnetCmdCategory.Temp:
                case MnetCmdCategory.MONITORING_AND_OPERATION_IN_FAHRENHEIT:
                    return EnvMcUtility.InterlockTemperatureText(MnetCmd, dispType);
                default:
                    return string.Empty;
            }
        }
    }

    public partial class TimeZoneModel
    {
        /// <summary>時間帯の表示文字列(時:分～時:分)。開始と終了が同じなら、なしです。</summary>
        public string TimeZoneToStr()
        {
            // Equal times, including both zero, show the no-time-zone text instead of a range.
            if (StartTime == EndTime)
            {
                return Properties.Resources.OldMeasMcManage_TimeZoneNone;
            }
            string colon = Properties.Resources.OldMeasMcManage_TimeZoneColon;
            // Only hours and minutes are written, each as two digits, with days ignored. Example:
            // 8:00 to 17:30 becomes "08" + colon + "00" + wave dash + "17" + colon + "30".
            return StartTime.Hours.ToString("00") + colon + StartTime.Minutes.ToString("00") + Properties.Resources.OldMeasMcManage_TimeZoneWaveDash
                + EndTime.Hours.ToString("00") + colon + EndTime.Minutes.ToString("00");
        }
    }

    public partial class ConnectDeviceModel
    {
        /// <summary>機器の表示文字列(表示名のない機器は名前、なしは空)</summary>
        public string DeviceClassificationToStr()
        {
            // The NONE alias equals None, so it also gives an empty string. Members without a
            // resource fall to the default, for example PulseInput gives "PulseInput".
            switch (DeviceClassification)
            {
                case ConnectDeviceName.None: return string.Empty;
                case ConnectDeviceName.Power100V: return Properties.Resources.OldMeasMcManage_DeviceNamePower100V;
                case ConnectDeviceName.Power200V: return Properties.Resources.OldMeasMcManage_DeviceNamePower200V;
                case ConnectDeviceName.Whole100V: return Properties.Resources.OldMeasMcManage_DeviceNameWhole100V;
                case ConnectDeviceName.Whole200V: return Properties.Resources.OldMeasMcManage_DeviceNameWhole200V;
                case ConnectDeviceName.Gas: return Properties.Resources.OldMeasMcManage_DeviceNameGas;
                case ConnectDeviceName.Water: return Properties.Resources.OldMeasMcManage_DeviceNameWater;
                case ConnectDeviceName.Calorie: return Properties.Resources.OldMeasMcManage_DeviceNameCalorie;
                default: return DeviceClassification.ToString();
            }
        }

        /// <summary>パルス単位の表示文字列(表示名のない単位は名前、なしは空)</summary>
        public string PulseUnitToStr()
        {
            // The aliases M3 and L equal m3 and liter and use their resource text. Kg, Ton and
            // TonDt9264 fall to the default and show their enum names.
            switch (Unit)
            {
                case PulseUnit.None: return string.Empty;
                case PulseUnit.kWhPower: return Properties.Resources.OldMeasMcManage_UnitkWhPower;
                case PulseUnit.kWhAll: return Properties.Resources.OldMeasMcManage_UnitkWhAll;
                case PulseUnit.m3: return Properties.Resources.OldMeasMcManage_Unitm3;
                case PulseUnit.liter: return Properties.Resources.OldMeasMcManage_Unitliter;
                case PulseUnit.Mcal: return Properties.Resources.OldMeasMcManage_UnitMcal;
                default: return Unit.ToString();
            }
        }
    }
}
