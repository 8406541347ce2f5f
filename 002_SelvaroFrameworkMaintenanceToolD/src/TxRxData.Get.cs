using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtSqliteLibrary;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    public partial class TxRxData
    {
        /// <summary>
        /// The records of one monitor cycle (record number), with its cycle marker rows, in record
        /// order. The flag is true at every caller; the files keep the whole HDCMOP text, so it
        /// changes nothing here.
        /// </summary>
        public List<TxRxDataModel> Get(string requestID, int cycleNumber, bool wholeText)
        {
            return EachFile(requestID, (con, table) => ReadAll(con, table, " WHERE MoniRecordNo = @RECORD_NO", ("RECORD_NO", cycleNumber)))
                .SelectMany(records => records).ToList();
        }

        /// <summary>
        /// The records of one day file (page), in record order. Paging forward reads the first file
        /// after identity, paging back the last one before it, otherwise identity itself; with no
        /// identity, the first file. identity is set to the file read. isExistHidden tells whether
        /// a further file lies beyond it in the paging direction (forward unless paging back).
        /// Empty, with identity left as it was, when there is no such file.
        /// </summary>
        public List<TxRxDataModel> Get(string requestID, ref int? identity, ref bool isExistHidden, bool isNext, bool isPrev)
        {
            int? current = identity;
            List<int> identities = GetIdentities(requestID);
            List<int> targets = isNext ? identities.Where(i => current == null || i > current).ToList()
                : isPrev ? identities.Where(i => current == null || i < current).Reverse().ToList()
                : identities.Where(i => current == null || i == current).ToList();
            if (targets.Count == 0)
            {
                return new List<TxRxDataModel>();
            }
            int read = targets[0];
            identity = read;
            isExistHidden = isPrev ? identities.Any(i => i < read) : identities.Any(i => i > read);
            using (SQLiteConnection con = _mtServerManager.ConnectSQLite(GetFilePath(requestID, read), JournalMode.Memory))
            {
                return ReadAll(con, GetTableName(requestID, read), "");
            }
        }

        private List<TxRxDataModel> ReadAll(SQLiteConnection con, string table, string condition, params (string Column, object Value)[] values)
        {
            return AbsDatabase<TxRxDataModel>.Read(_mtServerManager, con, AbsDatabase<TxRxDataModel>.SelectSql(table, new string[0]) + condition + " ORDER BY No",
                AbsDatabase<TxRxDataModel>.Parameters(_mtServerManager, values));
        }
    }
}
