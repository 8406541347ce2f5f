/*
 * Contract for units watched one by one during an address-less search, with the monitor levels and
 * the search status reached.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// アドレスレス検索実行時の個別監視対象ユニットに実装させるインターフェース
    /// </summary>
    public interface IIndividualMonitor
    {
        /// <summary>
        /// The default argument is Normal, the same value as Mode1, so a call with no argument runs
        /// mode 1.
        /// </summary>
        void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal);
        void IndividualMonitorSimple();
        void UpdateUnitOperationStatus();
        void UpdateUnitPowerStatus();
    }

    public enum IndividualMonitorMode
    {
        Simple = 0,
        Normal = 1,
        Detail = 2,
        /// <summary>設定ファイルの個別運転モード「1＝①機能有効モード」（既定値、Normal と同じ値）</summary>
        Mode1 = Normal,
        /// <summary>コードはツリーに無い（負の値）</summary>
        NeedSetWait = -1,
        /// <summary>
        /// OC, like NeedSetWait, is negative and so never equals Simple, Normal or Detail.
        /// </summary>
        OC = -2,
    }

    public enum IndividualMonitorStatus
    {
        Unsearched = 0,
        SimpleComplete = 1,
        NormalComplete = 2,
        DetailComplete = 3,
    }
}
