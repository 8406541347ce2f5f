namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 冷媒量判定・ユニット再起動の要求のうち、送信コードがツリーに無いもの（空のコード）
    /// </summary>
    internal static partial class MnetSendCommands
    {
        /// <summary>過熱度基準値監視</summary>
        public static readonly string SHmMon = string.Empty;
        /// <summary>目標SH/SC固定・解除</summary>
        public static readonly string TargetShScSet = string.Empty;
        /// <summary>機能固有ユニット機能監視（再起動可否）</summary>
        public static readonly string FunctionIdentificationMon = string.Empty;
        /// <summary>再起動指示</summary>
        public static readonly string RebootCommand = string.Empty;
    }
}
