namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>計測MC画面の書式</summary>
    internal static class MepConsts
    {
        /// <summary>パルス値(整数)の書式</summary>
        internal const string NUMBER_INT64_FORMAT = "0";
        /// <summary>ファイル名に付ける日時の書式</summary>
        internal const string DATE_TIME_FILGE_LABEL_FORMAT = "yyyyMMddHHmmss";
    }
}
