using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 一覧画面の表示データ：監視周期(列)毎の入手時刻と、ユニット・コンバート表項目毎の値
    /// </summary>
    public class SpreadData
    {
        /// <summary>
        /// データ参照・更新時のロックオブジェクト
        /// </summary>
        public object DataLock { get; } = new object();

        /// <summary>
        /// 監視周期毎のデータ(古い順)
        /// </summary>
        public List<MonitorDT> MonitorDTList { get; } = new List<MonitorDT>();

        /// <summary>
        /// 指定周期の監視値を取得する
        /// </summary>
        /// <param name="address">ユニットアドレス</param>
        /// <param name="tableNo">コンバート表番号</param>
        /// <param name="itemNo">アイテム番号</param>
        /// <param name="index">周期(MonitorDTListの位置)</param>
        /// <returns>監視値(無い場合は空)</returns>
        public IEnumerable<string> GetMonitorData(int address, int tableNo, int itemNo, int index)
        {
            IEnumerable<string> values;
            if (index < 0 || index >= MonitorDTList.Count || !MonitorDTList[index].Values.TryGetValue(Tuple.Create(address, tableNo, itemNo), out values))
            {
                return new string[0];
            }
            return values;
        }

        /// <summary>
        /// 1監視周期のデータ
        /// </summary>
        public class MonitorDT
        {
            /// <summary>列見出し(入手時刻)</summary>
            public string ColumnLabel { get; set; }

            /// <summary>(アドレス, コンバート表番号, アイテム番号)毎の監視値</summary>
            public Dictionary<Tuple<int, int, int>, IEnumerable<string>> Values { get; } = new Dictionary<Tuple<int, int, int>, IEnumerable<string>>();
        }
    }

    /// <summary>
    /// 一覧画面が実装すべきインターフェース
    /// </summary>
    public interface ISpreadForm
    {
        void Initialize(SpreadData spreadData, IEnumerable<MonitorThresholdItem> thresholdItems);
        void UpdateForm();
        void UpdateOnlineForm();
        void AddItem(MtNetLibrary.Graph.Series series);
        void RemoveItem(MtNetLibrary.Graph.Series series);
    }
}
