namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ユニットの機能の可否判定クラス（機種大分類：ＴＵ）
    /// </summary>
    sealed internal class IUnitEnablesTU : UnitEnablesBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a"></param>
        internal IUnitEnablesTU(UnitAttribute a) : base(a) { }
    }
}
