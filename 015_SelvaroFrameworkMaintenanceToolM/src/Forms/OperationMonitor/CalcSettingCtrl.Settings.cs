namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    public partial class CalcSettingCtrl
    {
        /// <summary>
        /// 演算式の表記（演算式中の項目名を括る一文字の区切り）
        /// </summary>
        internal static class Settings
        {
            /// <summary>
            /// Item names in a formula are written between these single characters, e.g. [Name].
            /// </summary>
            public const string DelimiterStart = "[";
            public const string DelimiterEnd = "]";
        }
    }
}
