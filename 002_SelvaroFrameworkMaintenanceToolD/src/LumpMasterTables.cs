using System.Collections.Generic;
using System.Data.Common;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>Monitor display items per unit key (main database).</summary>
    public class MonDspMaster : LumpDatabase<MonDspMasterModel>
    {
        internal MonDspMaster(dbAccessManager db) : base(db)
        {
        }
    }

    /// <summary>Pre-error data request frames per unit key (main database).</summary>
    public class ErrTxFrame : LumpDatabase<ErrTxFrameModel>
    {
        internal ErrTxFrame(dbAccessManager db) : base(db)
        {
        }
    }

    /// <summary>Pre-error data display items per unit key (main database).</summary>
    public class ErrDspMaster : LumpDatabase<ErrDspMasterModel>
    {
        internal ErrDspMaster(dbAccessManager db) : base(db)
        {
        }
    }

    /// <summary>
    /// Indirect units of each unit of a request (main database). Unit rows and their indirect rows
    /// are written by UnitInfo.
    /// </summary>
    public class IndirectUnitInfo : AbsDatabase<IndirectUnitInfoModel>
    {
        private const string REQUEST_ID = "RequestID";

        internal IndirectUnitInfo(dbAccessManager db) : base(db)
        {
        }

        public int Insert(DataBaseModelList<IndirectUnitInfoModel> models)
        {
            return InTransaction(con => Insert(Db, con, TableName, models));
        }

        public DataBaseModelList<IndirectUnitInfoModel> Get(string requestID, int unitAdrs)
        {
            using (DbConnection con = Db.GetConnXSync(JournalMode.Memory))
            {
                return Get(con, requestID, unitAdrs);
            }
        }

        internal DataBaseModelList<IndirectUnitInfoModel> Get(DbConnection con, string requestID, int unitAdrs)
        {
            DataBaseModelList<IndirectUnitInfoModel> list = new DataBaseModelList<IndirectUnitInfoModel>();
            list.AddRange(Select(Db, con, TableName, (REQUEST_ID, requestID), ("UnitAdrs", unitAdrs)));
            return list;
        }

        public int Delete(string requestID)
        {
            return InTransaction(con => Delete(con, requestID));
        }

        internal int Delete(DbConnection con, string requestID)
        {
            return Delete(Db, con, TableName, (REQUEST_ID, requestID));
        }

        /// <summary>The request's rows as an export table, its ID followed by id unless id is 0.</summary>
        internal string MakeExportStringFromRequestID(DbConnection con, string requestID, int id)
        {
            string exportID = requestID + (id == 0 ? "" : id.ToString(MtDatabaseConstants.NUMBERFORMAT_NONE_PAD));
            return ExportString(Db, con, SelectSql(TableName, new[] { REQUEST_ID }, REQUEST_ID), new[] { Parameters(Db, (REQUEST_ID, requestID), ("EXPORT_VALUE", exportID)) });
        }
    }

    /// <summary>
    /// Totals read by the compressor monitor, one row per unit part (main database).
    /// </summary>
    public class DrivingTotalData : AbsDatabase<DrivingTotalDataModel>
    {
        internal DrivingTotalData(dbAccessManager db) : base(db)
        {
        }

        public int Create(List<DrivingTotalDataModel> models)
        {
            return InTransaction(con => Insert(Db, con, TableName, models));
        }

        public List<DrivingTotalDataModel> Get(string requestID)
        {
            using (DbConnection con = Db.GetConnXSync(JournalMode.Memory))
            {
                return Select(Db, con, TableName, ("RequestID", requestID));
            }
        }

        public int Delete(string requestID)
        {
            return InTransaction(con => Delete(Db, con, TableName, ("RequestID", requestID)));
        }
    }
}
