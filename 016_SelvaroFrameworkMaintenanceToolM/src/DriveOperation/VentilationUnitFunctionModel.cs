/*
 * A plain holder of six capability flags and a wind velocity type for a ventilation unit;
 * GetVentilationUnitFunction fills it from the analyzer's parse of the function monitor reply.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation
{
    /// <summary>
    /// 換気ユニットの機能
    /// </summary>
    public class VentilationUnitFunctionModel
    {
        public bool HasAutoHumidifier { get; set; }
        public bool HasHumidifierFunction { get; set; }
        public bool HasFanFunction { get; set; }
        public bool HasDamperFunction { get; set; }
        public bool HasAutoDamper { get; set; }
        public bool HasAutoWindVelocity { get; set; }
        public ICFunctionMonitorModel.ICFunctionWindVelocityType WindVelocityType { get; set; }
    }
}
