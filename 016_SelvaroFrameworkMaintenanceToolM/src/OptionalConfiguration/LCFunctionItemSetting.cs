/*
 * Sets up LC function items through ICFunctionItemSetting's behaviour and the library it is given,
 * and IsTargetUnit accepts only units with the LC attribute code.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration
{
    /// <summary>
    /// オプション設定-LC（ロスナイ）機能品番設定
    /// </summary>
    public class LCFunctionItemSetting : ICFunctionItemSetting
    {
        public LCFunctionItemSetting(MainteToolNetLibrary mtNetPack) : base(mtNetPack)
        {
        }

        /// <summary>機能設定の対象（属性LC）か</summary>
        public static bool IsTargetUnit(UnitAttribute unitAttr)
        {
            return unitAttr.AttributeCode == (int)AttributeCodes.LC;
        }
    }
}
