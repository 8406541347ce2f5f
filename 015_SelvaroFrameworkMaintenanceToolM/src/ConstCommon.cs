namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>画面共通の定数</summary>
    internal static class ConstCommon
    {
        /// <summary>16進2桁(アドレスの表示)</summary>
        internal const string Common_DataFormat_Hexadecimal = "X2";
    }
}
