namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    #region 参照
    #endregion

    /// <summary>
    /// ユニット属性の利用可否クラス(SV用)
    /// </summary>
    internal sealed class IUnitEnablesSV : UnitEnablesBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a"></param>
        internal IUnitEnablesSV(UnitAttribute a) : base(a) { }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// ステータス監視を行えるか
        /// </summary>
        /// <returns><c>true</c> 使用可能, <c>false</c> 制限付きで使用可能</returns>
        public override bool CanStatusMonitor()
        {
            // Every SV may use status monitoring, HVRF or not.
            return true;
        }

        /// <summary>
        /// エラー履歴を参照できるか
        /// </summary>
        /// <returns><c>true</c> 使用可能, <c>false</c> 使用不可</returns>
        public override bool CanErrorHistory()
        {
            // Error history is limited to HVRF SVs, matching the Detail-mode error history request
            // in IndividualMonitorSV.
            return this.UnitAtr.IsHVRFSV();
        }

        /// <summary>
        /// 設定機能が参照出来るか
        /// </summary>
        /// <returns><c>true</c> 使用可能, <c>false</c> 使用不可</returns>
        public override bool CanSettingFunctionSV()
        {
            // Only HVRF SVs get the setting functions.
            return this.UnitAtr.IsHVRFSV();
        }

        /// <summary>
        /// システム系統図を表示できるか
        /// </summary>
        /// <returns><c>true</c> 使用可能, <c>false</c> 使用不可</returns>
        public override bool CanDispSystemDiagram()
        {
            // Only HVRF SVs get the system diagram.
            return this.UnitAtr.IsHVRFSV();
        }

        #endregion
    }
}
