namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 冷媒回路図のコンバージョンテーブルが使うテーブル属性名とファイル名の書式。
    /// 属性名は動作モニタのテーブル属性名（MonitorTableLoader.GetTableAttributeName: 動作データの項目IDの属性）。
    /// MtNetLibrary が本ライブラリを参照するため、循環参照とならないよう本ライブラリに置く。
    /// </summary>
    public static class CMaintenanceConst
    {
        /// <summary>BC/BS</summary>
        public const string CONNECT_APP_NAME_BCA = "BC_";
        /// <summary>HB/HS</summary>
        public const string CONNECT_APP_NAME_HBH = "HB_";
        /// <summary>室内機（パッケージエアコン）</summary>
        public const string CONNECT_APP_NAME_ICS = "PE_";
        /// <summary>室内機（HVRF）</summary>
        public const string CONNECT_APP_NAME_FSH = "TABLE_NAME_HVRFIC_MONITOR";
        /// <summary>室外機（OC/OS）</summary>
        public const string CONNECT_APP_NAME_OCSH = "OCOSC_";

        /// <summary>
        /// コンバージョンテーブルのファイル名: &lt;テーブル属性名&gt;OP&lt;テーブル番号&gt;.csv（例 BC_OP1.csv）
        /// グループ1が属性、グループ2がテーブル番号
        /// </summary>
        public const string INNER_OP_OUTER_OP_PATTERN = @"^(.*_)OP(\d+)\.csv$";
    }
}
