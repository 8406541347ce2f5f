namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class UnitAttributeAIC
    {
        /// <summary>
        /// 自動識別する個別応答型室内機かどうか。
        /// The list of auto-identified models is not in the tree, so no unit is one.
        /// </summary>
        public static bool IsAutoIdentificationAIC(int kisyuCode, int attr)
        {
            return false;
        }
    }
}
