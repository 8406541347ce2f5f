namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// データベース変換で除外されたユニットの一覧(要求ID毎)
    /// </summary>
    public class ExcludedUnitInfo
    {
        /// <summary>要求ID</summary>
        public string RequestID { get; set; }

        /// <summary>除外されたユニット</summary>
        public DBConvertUnitModel[] UnitList { get; set; } = new DBConvertUnitModel[0];
    }

    /// <summary>
    /// データベース変換の対象ユニット
    /// </summary>
    public class DBConvertUnitModel
    {
        /// <summary>属性名称</summary>
        public string AttributeName { get; set; }

        /// <summary>アドレス</summary>
        public int Address { get; set; }

        /// <summary>テーブルファイル名</summary>
        public string FileName { get; set; }
    }
}
