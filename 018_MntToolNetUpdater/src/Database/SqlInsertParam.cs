using System.Collections.Generic;

namespace MntToolNetUpdater.Database
{
    /// <summary>
    /// Insertパラメータ
    /// </summary>
    public class SqlInsertParam
    {
        /// <summary>
        /// パラメータ名一覧(@なし、行の値と同じ並び)
        /// </summary>
        public List<string> Keys = new List<string>();

        /// <summary>
        /// 挿入する行一覧
        /// </summary>
        public List<List<object>> InsertRows = new List<List<object>>();
    }
}
