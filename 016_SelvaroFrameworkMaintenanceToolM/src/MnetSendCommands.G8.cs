namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 風量強制指示の要求のうち、送信コードがツリーに無いもの（空のコード）
    /// </summary>
    internal static partial class MnetSendCommands
    {
        /// <summary>室内機風量強制指示</summary>
        public static readonly string IcWindValueForcedSet = string.Empty;
    }
}
