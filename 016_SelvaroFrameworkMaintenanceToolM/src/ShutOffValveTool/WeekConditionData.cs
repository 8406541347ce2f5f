/*
 * Defines unit attribute enums for shut-off valve kit checks, and an extension method that gives a
 * UnitAttribute's number as an int.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.ShutOffValveTool
{
    /// <summary>
    /// 遮断弁キットの判定に使うユニット属性
    /// </summary>
    public static class WeekConditionData
    {
        /// <summary>属性コード（AttributeCodes の値）</summary>
        public enum UnitAttribute
        {
            OC = AttributeCodes.OC,
            ICU = AttributeCodes.IC,
            BCU = AttributeCodes.BC,
            BS = AttributeCodes.BS,
            SVU = AttributeCodes.SV,
        }

        /// <summary>属性名と名前で照合する対象ユニット</summary>
        public enum SubjectUnitAttribute
        {
            BCU_SUB,
            BS,
        }

        /// <summary>
        /// This is a plain cast, so ICU gives the value of AttributeCodes.IC, and a value outside
        /// the enum is returned as it is.
        /// </summary>
        public static int Int(this UnitAttribute attribute)
        {
            return (int)attribute;
        }
    }
}
