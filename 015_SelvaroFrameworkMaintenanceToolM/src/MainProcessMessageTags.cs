namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// メイン処理の接続モード表示・接続エラーの文言
    /// </summary>
    internal static class MainProcessMessageTags
    {
        /// <summary>オフライン（データモード）の接続モード表示</summary>
        internal const string DataMode = "データモード";

        /// <summary>USBシリアル変換接続の接続モード表示</summary>
        internal const string UsbSerialConversion = "USBシリアル変換接続";

        /// <summary>G50 LAN接続の接続モード表示（{0}:G50, {1}:IPアドレス）</summary>
        internal const string ConnectG50 = "{0} LAN接続 {1}";

        /// <summary>G50 ダイアルアップ接続の接続モード表示（{0}:G50, {1}:IPアドレス）</summary>
        internal const string RingConnectG50 = "{0} ダイアルアップ接続 {1}";

        /// <summary>G50 メール接続の接続モード表示（{0}:G50, {1}:空文字）</summary>
        internal const string GeneralConnectG50 = "{0} メール接続{1}";

        /// <summary>G50 VPN接続の接続モード表示（{0}:G50, {1}:IPアドレス）</summary>
        internal const string VPNConnectG50 = "{0} VPN接続 {1}";

        /// <summary>データ収集分析接続のエラー（{0}:本文）</summary>
        internal const string DataStorageBase = "{0}";

        /// <summary>M-NET/G50接続のエラー（{0}:本文, {1}:接続種別）</summary>
        internal const string MnetErrBase = "{0}\n{1}";

        /// <summary>M-NET接続のエラー、手動で選んだポート付き（{0}:本文, {1}:接続種別, {2}:COMポート番号）</summary>
        internal const string MnetErrPortBase = "{0}\n{1} COM{2}";

        /// <summary>接続種別が未定義のときの接続種別</summary>
        internal const string MnetErrNone = "なし";
    }
}
