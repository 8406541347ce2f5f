namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 試運転ツールの要求のうち、送信コードがツリーに無いもの（空のコード）
    /// </summary>
    internal static partial class MnetSendCommands
    {
        /// <summary>MT命令(00)応答要求（室外温度）</summary>
        public static readonly string MaintenanceCommand00 = string.Empty;
        /// <summary>室外機ファン操作</summary>
        public static readonly string OcFanSet = string.Empty;
        /// <summary>弁状態設定</summary>
        public static readonly string ValveSet = string.Empty;
        /// <summary>弁状態監視</summary>
        public static readonly string ValveMon = string.Empty;
        /// <summary>冷媒系統温度監視</summary>
        public static readonly string RefSystemTempMon = string.Empty;
        /// <summary>サブクールモニタリング要求（BC TH15）</summary>
        public static readonly string BcTh15Mon = string.Empty;
        /// <summary>BC SV設定の未使用欄</summary>
        public static readonly string BcSvSet_Unused = string.Empty;
        /// <summary>BC SV設定の発停フラグ（固定）</summary>
        public static readonly string BcSvSet_FlagFix = string.Empty;
        /// <summary>BC SV設定の発停フラグ（解除）</summary>
        public static readonly string BcSvSet_FlagRelease = string.Empty;
    }
}
