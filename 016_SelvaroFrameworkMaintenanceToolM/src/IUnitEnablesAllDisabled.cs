namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ユニットの機能の可否判定クラス（機種大分類：不明）
    /// </summary>
    internal class IUnitEnablesAllDisabled : UnitEnablesBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a"></param>
        internal IUnitEnablesAllDisabled(UnitAttribute a) : base(a) { }

        /// <summary>
        /// 伝送ユニット経由G50以外から接続情報を変更できるかどうかを返します。
        /// </summary>
        public override bool CanChangeConnectInfo()
        {
            // 機種不明の場合でも伝送ユニット経由にならないよう、常に接続を許可する
            return true;
        }
    }
}
