namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// アドレスサーチ画面の動作
    /// </summary>
    internal enum AddressSearchMode
    {
        /// <summary>検索するアドレスの範囲を選んでから検索する</summary>
        Select,

        /// <summary>現在のCDにつながるVD（仮想アドレス）をすぐに検索する</summary>
        VDStart,
    }
}
