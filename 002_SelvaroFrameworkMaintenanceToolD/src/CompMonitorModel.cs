namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
        /// 冷却コンプレッサーモニタリング管理データモデル。
    /// </summary>
    public class CompMonitorModel
    {
        /// <summary>依頼ID。</summary>
        public string RequestID;
        /// <summary>ユニットアドレス。</summary>
        public int UnitAdr;
        /// <summary>ユニットアトリビュート。</summary>
        public int UnitAtr;
        /// <summary>コンプレッサー	1基 運転時間（動作時間）。</summary>
        public string No1Comp;
        /// <summary>コンプレッサー	2基 運転時間（動作時間）。</summary>
        public string No2Comp;
        /// <summary>コンプレッサー	3基 運転時間（動作時間）。</summary>
        public string No3Comp;
        /// <summary>モニタリング日時。</summary>
        public System.DateTime Monitordate;
        /// <summary>処理コメント。</summary>
        public string Comment;
    }
}
