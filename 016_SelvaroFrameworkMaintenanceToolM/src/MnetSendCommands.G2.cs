namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 運転操作（DOAS・流量弁・換気ユニット）の要求のうち、送信コードがツリーに無いもの（空のコード）
    /// </summary>
    internal static partial class MnetSendCommands
    {
        /// <summary>DOAS設定温度監視</summary>
        public static readonly string DOASTempMon = string.Empty;
        /// <summary>DOAS設定温度設定</summary>
        public static readonly string DOASTempSet = string.Empty;
        /// <summary>DOASインターロック制御監視</summary>
        public static readonly string DOASInterlockControlMon = string.Empty;
        /// <summary>DOASインターロック制御設定</summary>
        public static readonly string DOASInterlockControlSet = string.Empty;
        /// <summary>DOAS風量監視</summary>
        public static readonly string DOASLevMon = string.Empty;
        /// <summary>DOAS風量設定</summary>
        public static readonly string DOASLevSet = string.Empty;
        /// <summary>弁開度監視</summary>
        public static readonly string ValveOpenMon = string.Empty;
        /// <summary>弁開度設定</summary>
        public static readonly string ValveOpenSet = string.Empty;
        /// <summary>換気ユニット機能監視</summary>
        public static readonly string VentilationUnitFunctionMon = string.Empty;
    }
}
