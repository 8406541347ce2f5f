/*
 * Reads and writes chiller compressor monitor rows through dbAccessManager, and creates the table
 * on construction when the table-name query does not list it. Every SQL statement is built by
 * appending constant fragments one per line, and every value is sent as a DbParameter rather than
 * in the SQL text. Create and Delete run inside a TransactionScope and return -1 after logging an
 * exception. Get and GetList log failures and return whatever rows were read. Each method that
 * talks to the database opens its own connection with EasyOpen and disposes it before returning,
 * so no connection is shared across calls.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Transactions;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    public class ChillerCompMonitor
    {
        /// <summary>
        /// Holds the manager passed to the constructor. Every query, parameter and log call in this
        /// class goes through it, and nothing here replaces it after construction.
        /// </summary>
        dbAccessManager _DBAccessManager;
        private dbAccessManager DBAccessManager
        {
            get { return _DBAccessManager; }
            set { _DBAccessManager = value; }
        }

        /// <summary>
        /// Builds the accessor and makes sure the table exists before returning. Any exception from
        /// the table lookup or creation, including one from opening a connection, is logged and
        /// swallowed, so construction itself does not fail because of the database.
        /// </summary>
        internal ChillerCompMonitor(dbAccessManager dbAccessManager)
        {
            // Must be assigned before InitializeTable runs, because InitializeTable reaches the
            // database through this property.
            DBAccessManager = dbAccessManager;
            try
            {
                InitializeTable();
            }
            catch (Exception ex)
            {
                DBAccessManager.AppendSqlLogs(ex);
            }
        }

        /// <summary>
        /// Inserts each model as its own row and returns the sum of the ExecuteNonQuery results, or
        /// -1 if any insert throws. An empty list inserts nothing and returns 0. A null list throws
        /// inside the try and so returns -1.
        /// </summary>
        public int Create(List<ChillerCompMonitorModel> chillerCompModelList)
        {
            // Collects the per-row ExecuteNonQuery results, and the lambda below captures it and
            // adds to it. For example, three inserts that each report 1 give 3.
            int createCount = 0;

            // The scope is created before the connection is opened so that the connection can
            // enlist in it. Disposing the scope without Complete rolls back the enlisted work.
            using (TransactionScope ts = new TransactionScope())
            {
                // EasyOpen sits outside the try, so an exception from opening the connection is
                // not logged here and does not become -1; it propagates to the caller.
                using (DbConnection con = DBAccessManager.EasyOpen())
                {
                    try
                    {
                        // An exception inside the lambda stops ForEach at that model and goes to
                        // the catch below. Rows inserted before it are still pending in the scope,
                        // which is then disposed uncompleted.
                        chillerCompModelList.ForEach(chillerCompModel =>
                        {
                            // A new builder for each model produces the same statement text every
                            // time; only the parameter values differ between iterations.
                            StringBuilder builder = new StringBuilder();
                            builder.AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_INSERT_CHILLER_COMP_MONITOR)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_REQUEST_ID)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_UNIT_ADR)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_UNIT_ATR)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No1CompOperatingTime)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No1CompStartupCount)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No2CompOperatingTime)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No2CompStartupCount)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No3CompOperatingTime)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No3CompStartupCount)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No4CompOperatingTime)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No4CompStartupCount)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No5CompOperatingTime)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No5CompStartupCount)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_MONITOR_DATE)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_COMMENT)
                                .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_VALUES_CHILLER_PARAMS_ALL);

                            // Each name must match a placeholder in SQL_VALUES_CHILLER_PARAMS_ALL. Values
                            // reach the database only as parameters, never in the SQL text.
                            DbParameter[] parameters = new DbParameter[] {
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_REQUEST_ID, chillerCompModel.RequestID),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_UNIT_ADR, chillerCompModel.UnitAdr),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_UNIT_ATR, chillerCompModel.UnitAtr),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_No1CompOperatingTime, chillerCompModel.No1CompOperatingTime),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_No1CompStartupCount, chillerCompModel.No1CompStartupCount),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_No2CompOperatingTime, chillerCompModel.No2CompOperatingTime),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_No2CompStartupCount, chillerCompModel.No2CompStartupCount),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_No3CompOperatingTime, chillerCompModel.No3CompOperatingTime),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_No3CompStartupCount, chillerCompModel.No3CompStartupCount),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_No4CompOperatingTime, chillerCompModel.No4CompOperatingTime),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_No4CompStartupCount, chillerCompModel.No4CompStartupCount),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_No5CompOperatingTime, chillerCompModel.No5CompOperatingTime),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_No5CompStartupCount, chillerCompModel.No5CompStartupCount),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_MONITOR_DATE, chillerCompModel.MonitorDate),
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_COMMENT, chillerCompModel.Comment),
                    };

                            // Every row uses the one connection opened above, so all inserts share
                            // the same scope.
                            createCount += DBAccessManager.ExecuteNonQuery(builder.ToString(), parameters, con);
                        });
                        // Reached only when every model was inserted without an exception.
                        // Returning right after it disposes the connection first and then the
                        // completed scope, which commits.
                        ts.Complete();

                        return createCount;
                    }
                    catch (Exception ex)
                    {
                        // Reports -1 instead of a partial count, so the caller gets no total for
                        // the models inserted before the failure.
                        DBAccessManager.AppendSqlLogs(ex);
                        return -1;
                    }
                }
            }
        }

        /// <summary>
        /// Returns every row whose request id matches, mapped by column position into full models.
        /// Failures are logged and the rows read so far are returned, so an empty list can mean
        /// either no match or an error.
        /// </summary>
        public List<ChillerCompMonitorModel> Get(string requestID)
        {
            List<ChillerCompMonitorModel> recordList = new List<ChillerCompMonitorModel>();

            // Opened outside the try, so an exception from EasyOpen is not logged here and reaches
            // the caller.
            using (DbConnection con = DBAccessManager.EasyOpen())
            {

                try
                {
                    StringBuilder builder = new StringBuilder();
                    // The reader below maps these fields by position. The request id fragment
                    // becomes records[0], and each later fragment takes the next index up to the
                    // comment at records[14], so moving or adding a fragment shifts every later
                    // index.
                    builder.AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_SELECT_CHILLER_COMP_MONITOR)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_REQUEST_ID)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_UNIT_ADR)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_UNIT_ATR)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No1CompOperatingTime)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No1CompStartupCount)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No2CompOperatingTime)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No2CompStartupCount)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No3CompOperatingTime)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No3CompStartupCount)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No4CompOperatingTime)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No4CompStartupCount)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No5CompOperatingTime)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_No5CompStartupCount)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_MONITOR_DATE)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_COMMENT)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FROM_CHILLER_COMP_MONITOR)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_WHERE_REQUEST_ID);

                    // The request id goes under SQL_PARAM_REQUEST_ID, the same parameter name that
                    // Create and Delete use for this value.
                    DbParameter[] parameters = new DbParameter[] {
                        DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_REQUEST_ID, requestID),
                    };

                    using (DbDataReader reader = DBAccessManager.ExecuteReader(builder.ToString(), parameters, con))
                    {
                        // The null check runs before every Read, so a null reader ends the loop at
                        // once and an empty list is returned.
                        while (reader != null && reader.Read())
                        {
                            // The array is sized from FieldCount, but the fixed indices below need
                            // at least 15 columns; a shorter row throws IndexOutOfRangeException,
                            // which the catch logs.
                            Object[] records = new Object[reader.FieldCount];
                            reader.GetValues(records);

                            // Runs on the raw values before any Convert call, so whatever it
                            // changes in the array is what the conversions below see.
                            DBAccessManager.InspectDBNullData(records);

                            // Convert.ToString returns an empty string for null or DBNull.
                            // Convert.ToInt32 and Convert.ToDateTime throw on values they cannot
                            // convert, such as DBNull or non-numeric text, and that throw ends the
                            // loop through the catch.
                            var chData = new ChillerCompMonitorModel()
                            {
                                RequestID = Convert.ToString(records[0]),
                                UnitAdr = Convert.ToInt32(records[1]),
                                UnitAtr = Convert.ToInt32(records[2]),
                                No1CompOperatingTime = Convert.ToString(records[3]),
                                No1CompStartupCount = Convert.ToString(records[4]),
                                No2CompOperatingTime = Convert.ToString(records[5]),
                                No2CompStartupCount = Convert.ToString(records[6]),
                                No3CompOperatingTime = Convert.ToString(records[7]),
                                No3CompStartupCount = Convert.ToString(records[8]),
                                No4CompOperatingTime = Convert.ToString(records[9]),
                                No4CompStartupCount = Convert.ToString(records[10]),
                                No5CompOperatingTime = Convert.ToString(records[11]),
                                No5CompStartupCount = Convert.ToString(records[12]),
                                MonitorDate = Convert.ToDateTime(records[13]),
                                Comment = Convert.ToString(records[14]),
                            };
                            // Rows are added one at a time, so if the third row fails to convert,
                            // the caller still receives the first two.
                            recordList.Add(chData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    DBAccessManager.AppendSqlLogs(ex);
                }
            }

            return recordList;
        }

        /// <summary>
        /// Lists the request id, monitor date and comment of the rows selected by
        /// SQL_WHERE_PARAM_ALL, with no parameters. The other model members keep their defaults:
        /// null strings, and 0 for UnitAdr and UnitAtr. Errors are logged and the rows read so far
        /// are returned.
        /// </summary>
        public List<ChillerCompMonitorModel> GetList()
        {
            List<ChillerCompMonitorModel> recordList = new List<ChillerCompMonitorModel>();

            using (DbConnection con = DBAccessManager.EasyOpen())
            {

                try
                {
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_SELECT_CHILLER_COMP_MONITOR_LIST)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_REQUEST_ID)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_MONITOR_DATE)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FIELDS_COMMENT)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_FROM_CHILLER_COMP_MONITOR)
                        .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_WHERE_PARAM_ALL);

                    DbParameter[] parameters = new DbParameter[] { };

                    using (DbDataReader reader = DBAccessManager.ExecuteReader(builder.ToString(), parameters, con))
                    {
                        while (reader != null && reader.Read())
                        {
                            Object[] records = new Object[reader.FieldCount];
                            reader.GetValues(records);

                            DBAccessManager.InspectDBNullData(records);

                            // Only indices 0 to 2 are read, matching the three field fragments
                            // appended above in the same order.
                            var chData = new ChillerCompMonitorModel()
                            {
                                RequestID = Convert.ToString(records[0]),
                                MonitorDate = Convert.ToDateTime(records[1]),
                                Comment = Convert.ToString(records[2])
                            };
                            recordList.Add(chData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    DBAccessManager.AppendSqlLogs(ex);
                }
            }

            return recordList;
        }

        /// <summary>
        /// Deletes all rows for the request id inside one scope. Returns the ExecuteNonQuery
        /// result, or -1 after logging a failure. A result of 0 is not treated as a failure.
        /// </summary>
        public int Delete(string requestID)
        {
            // Starts at 0, so the value returned on success is exactly the single ExecuteNonQuery
            // result.
            int createCount = 0;

            // Uses the same scope-then-connection order as Create. Complete is reached only after
            // the delete returns without an exception.
            using (TransactionScope ts = new TransactionScope())
            {
                // EasyOpen is outside the try here too, so a failure to open propagates instead of
                // returning -1.
                using (DbConnection con = DBAccessManager.EasyOpen())
                {
                    try
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_DELETE_CHILLER_COMP_MONITOR)
                            .AppendLine(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_WHERE_REQUEST_ID);

                        DbParameter[] parameters = new DbParameter[] {
                            DBAccessManager.GetParameter(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_PARAM_REQUEST_ID, requestID),
                        };

                        createCount += DBAccessManager.ExecuteNonQuery(builder.ToString(), parameters, con);

                        ts.Complete();

                        return createCount;
                    }
                    catch (Exception ex)
                    {
                        DBAccessManager.AppendSqlLogs(ex);
                        return -1;
                    }
                }
            }
        }


        /// <summary>
        /// Creates the table only when its name is absent from the list GetTableNames returns.
        /// Because GetTableNames returns an empty or partial list on failure, a failed lookup also
        /// leads to a CreateTable attempt, whose own error is logged.
        /// </summary>
        private void InitializeTable()
        {
            var tableList = GetTableNames();
            // The two-argument string.Compare is case-sensitive and culture-aware, so a name that
            // differs only in case counts as absent. Find returns null when no name matches, and
            // control then goes on to CreateTable.
            if (tableList.Find(tbName => string.Compare(tbName, Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.T_CHILLER_COMP_MONITOR) == 0) != null) return;
            CreateTable();
        }

        /// <summary>
        /// Collects the first column of each row returned by SQL_SELECT_TABLE_NAMES. Exceptions
        /// inside the try are discarded without logging, and the names gathered before the failure
        /// are returned.
        /// </summary>
        private List<string> GetTableNames()
        {
            List<string> tableList = new List<string>();
            string sql = Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_SELECT_TABLE_NAMES;
            DbParameter[] parameters = new DbParameter[] { };

            // Outside the try, so an exception from opening propagates through InitializeTable to
            // the constructor, which logs it.
            using (DbConnection con = DBAccessManager.EasyOpen())
            {
                try
                {
                    using (DbDataReader reader = DBAccessManager.ExecuteReader(sql, parameters, con))
                    {
                        if (reader != null)
                        {
                            // Reading stops at the first row whose first column is null, so names
                            // in later rows are not collected.
                            while (reader.Read() && !reader.IsDBNull(0))
                            {
                                tableList.Add(reader.GetString(0));
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return tableList;
        }

        /// <summary>
        /// Runs the creation statement with no parameters and no transaction scope. Failures are
        /// logged and not rethrown, so the constructor cannot tell whether the table now exists.
        /// </summary>
        private void CreateTable()
        {
            using (DbConnection con = DBAccessManager.EasyOpen())
            {
                try
                {
                    StringBuilder builder = new StringBuilder();
                    // This constant is used as a key into SqlResourceManager, and the text it
                    // returns is the statement. The other constants in this class are appended as
                    // SQL text directly.
                    builder.Append(SqlResourceManager.GetString(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Constants.SQL_CREATE_CHILLER_COMP_MONITOR));
                    DbParameter[] parameters = new DbParameter[] { };
                    // The returned count is ignored; success is judged only by the absence of an
                    // exception.
                    DBAccessManager.ExecuteNonQuery(builder.ToString(), parameters, con);
                }
                catch (Exception ex)
                {
                    DBAccessManager.AppendSqlLogs(ex);
                }
            }
        }
    }
}
