/*
 * Indoor unit class for individual-response models; its constructor passes straight to
 * UnitAttributeIC, which presets the fields.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機種属性クラス（室内機：個別応答型）
    /// </summary>
    public partial class UnitAttributeAIC : UnitAttributeIC
    {
        public UnitAttributeAIC(int adr, MainteToolNetLibrary mtNetPackage)
            : base(adr, mtNetPackage)
        {
        }
    }
}
