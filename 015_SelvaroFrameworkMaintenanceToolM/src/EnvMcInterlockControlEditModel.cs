using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    #region Model

    /// <summary>
    /// Model of EnvMcInterlockControlEditFrom.
    /// </summary>
    public class EnvMcInterlockControlEditModel
    {
        /// <summary>
        /// Interlock number.
        /// </summary>
        public int InterlockNumber;

        /// <summary>
        /// Control prototype.
        /// </summary>
        public InterlockControlModel ProtoType;

        /// <summary>
        /// Interlock behavior.
        /// </summary>
        public InterlockOptionSettingModel InterlockOption;

        /// <summary>
        /// Thermal overload protection selection.
        /// </summary>
        public InterlockTemperatureSettingModel InterlockTemperature;

        /// <summary>
        /// Module condenser.
        /// </summary>
        public EnvMcSettingModel McSetting;

        /// <summary>
        /// Display setting of refrigerant temperature.
        /// </summary>
        public ValueDisplayTypeModel.TempDisplayType TempDispType;
    }

    #endregion
}
