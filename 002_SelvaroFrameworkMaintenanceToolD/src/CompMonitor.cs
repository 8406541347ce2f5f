/*
 * Reads and writes compressor monitor rows through dbAccessManager, using SQL built from constant
 * fragments with every value sent as a DbParameter. Create and Delete wrap their statements in a
 * TransactionScope, log exceptions and return -1. Get and GetList have no try/catch, so any
 * exception from opening, querying or converting reaches the caller. Unlike ChillerCompMonitor,
 * nothing here checks for the table or creates it.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Transactions;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    public class CompMonitor
    {
        /// <summary>
        /// Set once by the constructor and used unchanged by every method.
        /// </summary>
        dbAccessManager _DBAccessManager;

        /// <summary>
        /// Only stores the manager; no database work happens at construction.
        /// </summary>
        internal CompMonitor(dbAccessManager dbAccessManager)
        {
            _DBAccessManager = dbAccessManager;
        }

        /// <summary>
        /// Inserts one row per model and returns the sum of the ExecuteNonQuery results, or 0 for
        /// an empty list. If any insert throws, it logs and returns -1, and Complete is skipped so
        /// enlisted work rolls back.
        /// </summary>
        public int Create(List<CompMonitorModel> compModelList)
        {
            // Summed across the loop, so two models whose inserts each report 1 give 2.
            int createCount = 0;

            // Opening the connection inside the scope lets it enlist. EasyOpen is outside the try,
            // so a failure to open propagates rather than returning -1.
            using (TransactionScope ts = new TransactionScope())
            {
                using (DbConnection con = _DBAccessManager.EasyOpen())
                {

                    try
                    {
                        // A null list throws here, inside the try, so it is logged and -1 is
                        // returned. An exception on any model stops the loop at that model.
                        foreach (CompMonitorModel comModel in compModelList)
                        {
                            StringBuilder builder = new StringBuilder();
                            // One fragment supplies the whole column list and another the whole
                            // values list. Each placeholder in the values fragment needs one of
                            // the eight named parameters below.
                            builder.AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_INSERT_COMP_MONITOR)
                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_REQUEST_ID_ALL)
                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_VALUES_PARAMS_ALL);

                            DbParameter[] parameters = new DbParameter[] {
                                _DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_REQUEST_ID, comModel.RequestID),
                                _DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_UNIT_ADR, comModel.UnitAdr),
                                _DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_UNIT_ATR, comModel.UnitAtr),
                                _DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_No1Comp, comModel.No1Comp),
                                _DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_No2Comp, comModel.No2Comp),
                                _DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_No3Comp, comModel.No3Comp),
                                _DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_MONITOR_DATE, comModel.Monitordate),
                                _DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_COMMENT, comModel.Comment),
                            };

                            // All inserts run on the same connection inside the same scope.
                            createCount += _DBAccessManager.ExecuteNonQuery(builder.ToString(), parameters, con);
                        }
                        // Reached only after every insert returns. The completed scope is disposed
                        // after the connection, and that disposal commits the work.
                        ts.Complete();

                        return createCount;
                    }
                    catch (Exception ex)
                    {
                        _DBAccessManager.AppendSqlLogs(ex);
                        return -1;
                    }
                }
            }
        }

        /// <summary>
        /// Returns all rows for the request id, mapped by column position. With no try/catch, a
        /// failure discards the partly built list and throws to the caller.
        /// </summary>
        public List<CompMonitorModel> Get(string requestID)
        {
            List<CompMonitorModel> recordList = new List<CompMonitorModel>();

            using (DbConnection con = _DBAccessManager.EasyOpen())
            {
                StringBuilder builder = new StringBuilder();
                // Columns are read by index below, so SQL_FIELDS_REQUEST_ID_ALL must list them in
                // this order: request id, unit address, unit attribute, the three compressor
                // values, date, comment.
                builder.AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_SELECT_COMP_MONITOR)
            .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_REQUEST_ID_ALL)
            .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FROM_COMP_MONITOR)
            .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_WHERE_REQUEST_ID);

                DbParameter[] parameters = new DbParameter[] {
                    _DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_REQUEST_ID, requestID),
                };

                using (DbDataReader reader = _DBAccessManager.ExecuteReader(builder.ToString(), parameters, con))
                {
                    // A null reader ends the loop at once, and an empty list is returned.
                    while (reader != null && reader.Read())
                    {
                        Object[] records = new Object[reader.FieldCount];
                        reader.GetValues(records);

                        _DBAccessManager.InspectDBNullData(records);

                        // Convert.ToInt32 and Convert.ToDateTime throw on values they cannot
                        // convert, and the exception leaves this method. A row with fewer than
                        // eight columns throws IndexOutOfRangeException.
                        var chData = new CompMonitorModel()
                        {
                            RequestID = Convert.ToString(records[0]),
                            UnitAdr = Convert.ToInt32(records[1]),
                            UnitAtr = Convert.ToInt32(records[2]),
                            No1Comp = Convert.ToString(records[3]),
                            No2Comp = Convert.ToString(records[4]),
                            No3Comp = Convert.ToString(records[5]),
                            Monitordate = Convert.ToDateTime(records[6]),
                            Comment = Convert.ToString(records[7]),
                        };
                        recordList.Add(chData);
                    }
                }
            }
            return recordList;
        }

        /// <summary>
        /// Returns the request id, date and comment for every row the statement yields, since no
        /// where fragment is appended. The other members keep their defaults: null strings and 0.
        /// </summary>
        public List<CompMonitorModel> GetList()
        {
            List<CompMonitorModel> recordList = new List<CompMonitorModel>();

            using (DbConnection con = _DBAccessManager.EasyOpen())
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_SELECT_COMP_MONITOR_LIST)
            .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_REQUEST_ID)
            .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_MONITOR_DATE)
            .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_COMMENT)
            .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FROM_COMP_MONITOR);

                DbParameter[] parameters = new DbParameter[] { };

                using (DbDataReader reader = _DBAccessManager.ExecuteReader(builder.ToString(), parameters, con))
                {
                    while (reader != null && reader.Read())
                    {
                        Object[] records = new Object[reader.FieldCount];
                        reader.GetValues(records);

                        _DBAccessManager.InspectDBNullData(records);

                        var chData = new CompMonitorModel()
                        {
                            RequestID = Convert.ToString(records[0]),
                            Monitordate = Convert.ToDateTime(records[1]),
                            Comment = Convert.ToString(records[2]),
                        };
                        recordList.Add(chData);
                    }
                }
            }
            return recordList;
        }

        /// <summary>
        /// Returns the ExecuteNonQuery result for the delete, or -1 after logging. A result of 0 is
        /// not treated as a failure.
        /// </summary>
        public int Delete(string requestID)
        {
            // Starts at 0, so the value returned is the delete's own ExecuteNonQuery result.
            int createCount = 0;

            // Same order as Create: the scope comes first, then a connection opened outside the
            // try, so a failure to open propagates instead of returning -1.
            using (TransactionScope ts = new TransactionScope())
            {
                using (DbConnection con = _DBAccessManager.EasyOpen())
                {
                    try
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_DELETE_COMP_MONITOR)
                            .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_WHERE_REQUEST_ID);

                        DbParameter[] parameters = new DbParameter[] {
                            _DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_REQUEST_ID, requestID),
                        };

                        createCount += _DBAccessManager.ExecuteNonQuery(builder.ToString(), parameters, con);

                        // Skipped when the delete throws, so the scope is disposed uncompleted and
                        // rolls back.
                        ts.Complete();

                        return createCount;
                    }
                    catch (Exception ex)
                    {
                        _DBAccessManager.AppendSqlLogs(ex);
                        return -1;
                    }
                }
            }
        }
    }
}
