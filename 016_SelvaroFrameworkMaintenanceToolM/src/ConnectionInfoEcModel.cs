namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// Holds an EC's own network settings and software version, plus a fixed set of higher-level
    /// connection entries.
    /// </summary>
    public class ConnectionInfoEcModel
    {
        public const int EC_SCINFO_NUM = 5;

        /// <summary>
        /// IPアドレス
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// サブネットマスク
        /// </summary>
        public string SubNetMask { get; set; }

        /// <summary>
        /// ゲートウェイアドレス
        /// </summary>
        public string GWAddress { get; set; }

        /// <summary>
        /// サーバソフトバージョン
        /// </summary>
        public string SWVersion { get; set; }

        /// <summary>
        /// DB[13]番号
        /// </summary>
        public string DBNo { get; set; }

        /// <summary>
        /// 上位通信先接続情報
        /// </summary>
        public SCInfo[] EcConnectInfo { get; set; }

        /// <summary>
        /// 個別接続情報クラス
        /// </summary>
        public class SCInfo
        {
            /// <summary>
            /// IPアドレス
            /// </summary>
            public string IPAddress { get; set; }

            /// <summary>
            /// 属性
            /// </summary>
            public string Attribute { get; set; }

            /// <summary>
            /// DB[13]番号
            /// </summary>
            public string DBNo { get; set; }

            /// <summary>
            /// 接続状態
            /// </summary>
            public string ConnectState { get; set; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectionInfoEcModel()
        {
            // Every entry is created up front, so the array is never null and never holds null
            // slots. The string fields stay null until a response fills them.
            this.EcConnectInfo = new SCInfo[EC_SCINFO_NUM];

            for (int i = 0; i < this.EcConnectInfo.Length; i++) {
                this.EcConnectInfo[i] = new SCInfo();
            }
        }
    }
}
