namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <remarks>
    /// MonitoringName is not in the tree. It holds its own name, so a copied request ID differs
    /// from its source and does not overwrite it. DateTime0 is the OLE date zero that
    /// MonitorInfoModel.CurTxDateTimeOrUpdateTime reads as "not set".
    /// </remarks>
    internal static partial class NumberString
    {
        /// <summary>監視名・コピーしたリクエストIDの接頭辞</summary>
        public static readonly string MonitoringName = nameof(MonitoringName);

        /// <summary>データ種別</summary>
        public static readonly string Eight = "8";

        /// <summary>監視種別</summary>
        public static readonly string Nine = "9";

        /// <summary>日時の初期値</summary>
        public static readonly string DateTime0 = "1899/12/30 0:00:00";
    }
}
