namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// エディションのオプション設定クラス（FunctionBehaviorFactory が設定する）
    /// </summary>
    internal class ActivateOptions
    {
        /// <summary>デバッグ（ログ出力）</summary>
        internal bool IsDebug { get; set; }

        /// <summary>開発者向け機能</summary>
        internal bool IsDevelop { get; set; }

        /// <summary>US仕向け</summary>
        internal bool IsUS { get; set; }

        /// <summary>G50 NLC接続</summary>
        internal bool IsNLC { get; set; }

        /// <summary>G50 XML無しM-NET接続</summary>
        internal bool IsNoXmlMnet { get; set; }

        /// <summary>試運転ツール</summary>
        internal bool IsTestrunTool { get; set; }

        /// <summary>G50 VPN接続</summary>
        internal bool IsG50VPN { get; set; }

        /// <summary>IMDS</summary>
        internal bool IsIMDS { get; set; }

        /// <summary>HWHP初期設定</summary>
        internal bool IsHWHPInitializeSetting { get; set; }
    }
}
