/*
 * Dictionary of operation data keyed by item ID. Find returns null for a missing or null ID; the
 * null test matters because TryGetValue throws on a null key.
 */
using System.Collections.Generic;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// 項目IDをキーとするユニットの動作データ
    /// </summary>
    public class OperationDataDictionary : Dictionary<ConvTableItemID, OperationData>
    {
        /// <summary>
        /// 項目IDの動作データを取得する。無い場合はnull
        /// </summary>
        public OperationData Find(ConvTableItemID id)
        {
            OperationData data;
            return id != null && TryGetValue(id, out data) ? data : null;
        }
    }
}
