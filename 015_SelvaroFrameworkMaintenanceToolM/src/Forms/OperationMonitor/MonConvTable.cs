using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 監視値の変換テーブル：画面表示パターン番号毎に、値と表示名称の対応を引く
    /// </summary>
    public class MonConvTable
    {
        /// <summary>表示パターン番号 → (値 → 表示名称)</summary>
        public Dictionary<int, Dictionary<int, string>> Patterns { get; } = new Dictionary<int, Dictionary<int, string>>();

        /// <summary>
        /// 表示パターンの表示名称一覧(値の順)。パターンがなければ空
        /// </summary>
        public IEnumerable<string> GetDispNames(int pattern)
        {
            Dictionary<int, string> values;
            if (!Patterns.TryGetValue(pattern, out values))
            {
                // An unknown pattern yields an empty sequence, never null, so callers can
                // enumerate the result directly.
                return new string[0];
            }
            // The values are copied into a sorted map so names come out in ascending value order,
            // e.g. {2:"B", 0:"A"} gives "A", "B". Later edits to Patterns do not change the
            // returned sequence.
            SortedDictionary<int, string> sorted = new SortedDictionary<int, string>(values);
            return sorted.Values;
        }
    }
}
