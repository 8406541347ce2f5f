/*
 * Two extension overloads, for DcInterlockControlSetting and EnvMcInterlockControlSetting, each
 * ask their library for its temperature display type. Each passes that type with the setting to
 * one shared private converter. The converter runs each of the four range limits through
 * EnvMcUtility.ConvertCelToFahUseTable with that type.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// インターロック制御設定の運転範囲温度(設定は摂氏)を、ライブラリの表示単位に換算します。
    /// </summary>
    internal static class InterlockControlSettingExtensions
    {
        internal static InterlockTemperatureSettingModel ConvertTempValue(this DcInterlockControlSetting lib, InterlockTemperatureSettingModel setting)
        {
            return ConvertTempValue(lib.GetTempDispType(), setting);
        }

        internal static InterlockTemperatureSettingModel ConvertTempValue(this EnvMcInterlockControlSetting lib, InterlockTemperatureSettingModel setting)
        {
            return ConvertTempValue(lib.GetTempDispType(), setting);
        }

        private static InterlockTemperatureSettingModel ConvertTempValue(ValueDisplayTypeModel.TempDisplayType dispType, InterlockTemperatureSettingModel setting)
        {
            // A new instance is built, so the caller's setting object keeps its stored values.
            return new InterlockTemperatureSettingModel
            {
                InputTempValueMin = EnvMcUtility.ConvertCelToFahUseTable(dispType, setting.InputTempValueMin),
                InputTempValueMax = EnvMcUtility.ConvertCelToFahUseTable(dispType, setting.InputTempValueMax),
                HeatValueMin = EnvMcUtility.ConvertCelToFahUseTable(dispType, setting.HeatValueMin),
                HeatValueMax = EnvMcUtility.ConvertCelToFahUseTable(dispType, setting.HeatValueMax),
            };
        }
    }
}
