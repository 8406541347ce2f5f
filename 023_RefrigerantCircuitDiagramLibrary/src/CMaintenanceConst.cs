namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 冷媒回路図のコンバージョンテーブルが使う接続アプリ名（テーブル属性）とファイル名の書式。
    /// MtNetLibrary が本ライブラリを参照するため、循環参照とならないよう本ライブラリに置く。
    /// </summary>
    public static class CMaintenanceConst
    {
        /// <summary>BC/BS</summary>
        public const string CONNECT_APP_NAME_BCA = "BCA";
        /// <summary>HB/HS</summary>
        public const string CONNECT_APP_NAME_HBH = "HBH";
        /// <summary>室内機</summary>
        public const string CONNECT_APP_NAME_ICS = "ICS";
        /// <summary>室内機（HVRF）</summary>
        public const string CONNECT_APP_NAME_FSH = "FSH";
        /// <summary>室外機</summary>
        public const string CONNECT_APP_NAME_OCSH = "OCSH";

        /// <summary>
        /// 動作データ（室内機・室外機）のコンバージョンテーブルのファイル名: &lt;属性&gt;_OP&lt;テーブル番号&gt;.csv
        /// グループ1が属性、グループ2がテーブル番号
        /// </summary>
        public const string INNER_OP_OUTER_OP_PATTERN = @"^([A-Za-z0-9\-]+)_OP(\d+)\.csv$";
    }
}
