/*
 * Reads, writes and moves monitoring-session records keyed by request ID. It covers single-row
 * changes to the monitor-info table, export of a session into a folder of per-table text files,
 * and import of such a folder or of a single MNF file into the main database and the per-request
 * tx/rx data files. The row-level setters and Delete run one statement inside a TransactionScope
 * on a rollbackable connection from _mainManager, log a failure and return -1. Import parses every
 * file into header-plus-rows string tables, builds unit keys from the unit table, stores tx/rx
 * rows through ImportDataTxRx, replaces the request's main-database rows, then fills the
 * per-request database with frame and master data. Progress and cancel availability go out through
 * two events that need subscribers, and IsCancel is checked between stages.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Transactions;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Operational;
using Microsoft.VisualBasic;
using static Selvaro.Framework.MaintenanceTool.Database.MtDatabaseConstants;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// Import state lives in instance fields: the time zone, reference date, file kind and the list
    /// of cleared request IDs. Two imports running at once on one instance would share all of that
    /// state.
    /// </summary>
    public class MonitorInfo
    {
        /// <summary>
        /// Used by the MNF unit-table conversion: a row whose model number equals
        /// TANKYU_56FAMILY_MODELNO2 is rewritten to TANKYU_56FAMILY_MODELNO.
        /// </summary>
        private readonly int TANKYU_56FAMILY_MODELNO = 129;

        private readonly int TANKYU_56FAMILY_MODELNO2 = 259;

        /// <summary>
        /// Same pairing for the other family: a model number equal to TANKYU_BBGAIBU_MODELNO2 is
        /// rewritten to TANKYU_BBGAIBU_MODELNO during MNF import.
        /// </summary>
        private readonly int TANKYU_BBGAIBU_MODELNO = 137;

        private readonly int TANKYU_BBGAIBU_MODELNO2 = 260;

        /// <summary>
        /// Base file name of the package header file. Import sends a file with this name to
        /// ImportInfoHeader, and Export writes the package info under it.
        /// </summary>
        private readonly string MONITORINFO_KEYNAME = MT_PACKAGE_INFO_KEY_NAME;

        /// <summary>
        /// Header key whose value ImportInfoHeader parses as the monitor type number;
        /// GetPackageInfo writes the same key.
        /// </summary>
        private readonly string PACKAGE_FORMAT_VERSION = PACKAGE_VERSION;

        /// <summary>
        /// Header key that carries the request ID; it reuses the REQUESTID field name, so the
        /// header and the tables name it the same way.
        /// </summary>
        private readonly string PACKAGE_INFO_CODE_TYPE_STRING = DatabaseFieldDefine.REQUESTID;

        /// <summary>
        /// Header key for the UTC offset text. IsTimeSendSettingInvalid checks it, and ConvertValue
        /// applies it to every imported date field.
        /// </summary>
        private readonly string PACKAGE_INFO_TIMEZONE = "File.TimeZone";

        /// <summary>
        /// Header key whose value becomes dataRequestId, which replaces the request ID for machine
        /// pre-problem packages.
        /// </summary>
        private readonly string PACKAGE_INFO_TANKYU_TYPE = "File.TANKYUTYPE";

        /// <summary>
        /// Extension that marks a table file, compared case-sensitively with Path.GetExtension,
        /// whose result includes the separator.
        /// </summary>
        private readonly string TABLE_FILE_EXTENSION_STRING = TEXTFILE_EXTENSION_SEPARATOR + TABLE_EXTENSION;

        /// <summary>
        /// Exact file name of the operational event file that Import hands to
        /// OperationalData.LoadFile.
        /// </summary>
        private readonly string TXRXEVENT_FILENAME_STRING = MT_TXRXEVENT_FILENAME;

        /// <summary>
        /// Placeholders for field and row terminators that occur inside a data value.
        /// replaceDataToConvStringFromInterchangeFormat writes them and
        /// replaceConvStringToDataForInterchangeFormat turns them back.
        /// </summary>
        private static readonly string INTERCHANGE_FIELD_REPLACE_STRING = INTERCHANGE_FIELD_TERMINATE_REPLACE;

        private static readonly string INTERCHANGE_ROOT_REPLACE_STRING = INTERCHANGE_ROOT_TERMINATE_REPLACE;

        /// <summary>
        /// Placeholders for the MTDX text form, written by ConvertDataToMtdxText and reversed by
        /// ConvertMtdxTextToData.
        /// </summary>
        private static readonly string FIELD_TERMINATE_REPLACE_STRING = MTDX_FIELD_TERMINATE_REPLACE;

        private static readonly string ROOT_TERMINATE_REPLACE_STRING = ROOT_TERMINATE_REPLACE;

        /// <summary>
        /// Encoding for header and table files read by ImportInfoHeader and ImportInfoData and for
        /// files written by Export. ImportInfoForMnf builds its own encoding from the same
        /// PACKAGE_INFO_FILE_CODE setting.
        /// </summary>
        private Encoding _encoding = Encoding.GetEncoding(PACKAGE_INFO_FILE_CODE);

        /// <summary>
        /// Source of connections, parameters and logging for the main database; nearly every query
        /// in this class goes through it.
        /// </summary>
        private dbAccessManager _mainManager;

        /// <summary>
        /// Passed only to TxRxData. The one-argument constructor makes it the same manager as
        /// _mainManager.
        /// </summary>
        private dbAccessManager _mtServerManager;

        /// <summary>
        /// Reference date for culture-dependent date parsing in MNF imports. Import first sets it
        /// to the same value that ParseCultureDateTime treats as "no reference", then to the first
        /// tx/rx row's time when that table exists.
        /// </summary>
        private DateTime _mtServerDateTime;

        /// <summary>
        /// False only while a single MNF file is being imported. ImportTableExec uses culture-aware
        /// date parsing only in that case, and only for the monitor-info table.
        /// </summary>
        private bool _isOutputDbFile;

        /// <summary>
        /// Request IDs whose earlier rows ImportFileDelete has already cleared in the current
        /// multi-file import. Later files of the same request add to the data instead of deleting
        /// it again.
        /// </summary>
        private List<string> _importedRequestIdList;

        /// <summary>
        /// UTC offset such as "+09:00" read from the package header. While it is non-empty,
        /// ConvertValue shifts every imported date field by it; Import clears it in its finally
        /// block.
        /// </summary>
        private string _mtTimeZone;

        /// <summary>
        /// Signature of CancelAvailableChanged: true while the current stage may be cancelled,
        /// false before the main-database writes.
        /// </summary>
        public delegate void Cancel(bool isAvailable);

        /// <summary>
        /// Signature of ProgressChanged: a percentage plus an unused state object; every call site
        /// in this class passes null.
        /// </summary>
        public delegate void Progress(int value, object userState);

        /// <summary>
        /// Raised with percentages from 10 to 100 during Import and Export without a null check. An
        /// event with no subscriber throws NullReferenceException at the first raise.
        /// </summary>
        public event Progress ProgressChanged;

        /// <summary>
        /// Also raised without a null check. Both Import overloads raise it before their try
        /// blocks, so a missing subscriber makes the exception leave Import unlogged.
        /// </summary>
        public event Cancel CancelAvailableChanged;

        /// <summary>
        /// Read by Import, ImportInfoForMnf and ImportDataTxRx between stages and rows. This class
        /// changes it only in SetCancel and never resets it on its own.
        /// </summary>
        internal bool IsCancel { get; set; }

        /// <summary>
        /// Uses one manager for both the main and the tx/rx server connections.
        /// </summary>
        internal MonitorInfo(dbAccessManager mainManager)
            : this(mainManager, mainManager)
        {
        }

        internal MonitorInfo(dbAccessManager mainManager, dbAccessManager mtServerManager)
        {
            _mainManager = mainManager;
            _mtServerManager = mtServerManager;
            _importedRequestIdList = new List<string>();
        }

        /// <summary>
        /// Replaces the whole monitor-info row for monModel.RequestID. It deletes any existing row
        /// and inserts every field inside one TransactionScope, so a failed insert also undoes the
        /// delete. Returns the insert's affected count, or -1 after logging an error.
        /// </summary>
        public int Set(MonitorInfoModel monModel)
        {
            int ret = 0;

            bool completed = false;
            // If the catch returns before tran.Complete(), the scope is disposed without
            // completing, which aborts the ambient transaction that covers both statements.
            using (TransactionScope tran = new TransactionScope())
            using (DbConnection con = _mainManager.GetRollbackableConnect())
            {
                try
                {
                    // Deleting first lets the following insert act as a replace for this request
                    // ID instead of adding a second row.
                    string delSql = SqlResourceManager.GetString("MonitorInfoDelete");
                    DbParameter[] delParams = new DbParameter[] { 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, monModel.RequestID), 
                };
                    _mainManager.ExecuteNonQuery(delSql, delParams, con);

                    string sql = SqlResourceManager.GetString("MonitorInfoInsert");
                    DbParameter[] dbParams = new DbParameter[] 
                { 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, monModel.RequestID), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.MONITORNAME, monModel.MonitorName), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.G50_PRODUCTNO, monModel.G50_ProductNo), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.G50_NAME, monModel.G50_Name), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.G50_LOCATIONID, monModel.G50_LocationID), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.FINISHED, monModel.Finished), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.DATATYPE, monModel.DataType), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.MONITYPE, monModel.MoniType), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.DIALUP_NAME, monModel.DialUpName), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.G50_IPADDR, monModel.G50_IpAddress), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.G50_MAILFROM, monModel.G50_MailFrom), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.SMTP_IPADDR, monModel.SMTP_IpAddress), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.G50_MAILTO1, monModel.G50_MailTo1), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.G50_MAILTO2, monModel.G50_MailTo2), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.G50_MAILTO3, monModel.G50_MailTo3), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.G50_MAILTO4, monModel.G50_MailTo4), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.G50_MAILTO5, monModel.G50_MailTo5), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.COMMENT, monModel.Comment), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.STARTDATETIME, monModel.StartDateTime), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.SENDINTERVAL, monModel.SendInterval), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.COMMANDINTERVAL, monModel.CommandInterval), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.NOTIFYINTERVAL, monModel.NotifyInterval), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.POPACCESSINTERVAL, monModel.PopAccessInterval), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.ENDDATETIME, monModel.EndDateTime), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.CURTXDATETIME, monModel.CurTxDateTime), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.CURMONIRECORDNO, monModel.CurMoniRecordNo), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.UPDATED, monModel.Updated), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.CUSTOMERNAME, monModel.CustomerName), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.DBNAME, monModel.DatabaseName), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.TABLENAME, monModel.TableName), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.AREANAME, monModel.AreaName), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.ACSYSTEMNAME, monModel.AcSystemName), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.OPERATEMODE, monModel.OperateMode), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.ACCESSNO, monModel.AccessNo), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.SERIESNO, monModel.SeriesNo), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.SERIESNAME, monModel.SeriesName), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.LOGIN_PASSWORD, monModel.LoginPassword), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.IS_FLEXIBLE_CYCLE, monModel.IsFlexibleCycle), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.MNTTOOL_VERSION, monModel.MntToolVersion), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.OS_VERSION, monModel.OSVersion), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.OS_LOCALIZE_INFO, monModel.OSLocalizeInfo), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.CONNECT_STATUS, monModel.ConnectStatus),
                    _mainManager.GetDbParameter(DatabaseFieldDefine.SUPPORT_COMMENT, monModel.SupportComment), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.ANOTHER_INFO_1, monModel.AnotherInfo1), 
                    };
                    // Only the insert's count goes into ret; the delete's count is not added.
                    ret += _mainManager.ExecuteNonQuery(sql, dbParams, con);
                    tran.Complete();
                    completed = true;
                }
                catch (Exception ex)
                {
                    _mainManager.AddLog(ex);

                    // This early return skips FinishTransaction, which runs only on the success
                    // path.
                    return -1;
                }
            }
            // Runs after both the scope and the connection are disposed; completed is true
            // whenever this line is reached.
            _mainManager.FinishTransaction(completed);
            return ret;
        }

        /// <summary>
        /// Updates the descriptive fields of an existing row by request ID: comment, names,
        /// versions, connect status and update time. Unlike Set it inserts nothing. Returns the
        /// statement's affected count, or -1 after logging.
        /// </summary>
        public int SetName(MonitorInfoModel monModel)
        {
            int ret = 0;

            bool completed = false;
            using (TransactionScope tran = new TransactionScope())
            using (DbConnection con = _mainManager.GetRollbackableConnect())
            {
                try
                {
                    string sql = SqlResourceManager.GetString("MonitorInfoUpdateForSetRemote");
                    DbParameter[] dbParams = new DbParameter[] 
                    { 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.COMMENT, monModel.Comment), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.UPDATED, monModel.Updated), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.CUSTOMERNAME, monModel.CustomerName), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.MONITORNAME, monModel.MonitorName), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.AREANAME, monModel.AreaName), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.ACSYSTEMNAME, monModel.AcSystemName), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.MNTTOOL_VERSION, monModel.MntToolVersion), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.OS_VERSION, monModel.OSVersion), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.CONNECT_STATUS, monModel.ConnectStatus), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, monModel.RequestID) 
                    };
                    ret += _mainManager.ExecuteNonQuery(sql, dbParams, con);
                    tran.Complete();
                    completed = true;
                }
                catch (Exception ex)
                {
                    _mainManager.AddLog(ex);

                    return -1;
                }
            }
            _mainManager.FinishTransaction(completed);

            return ret;
        }

        /// <summary>
        /// Upsert of the current transmit time and record number. The update runs first, and the
        /// same values are inserted as a new row only when the update reports 0 affected rows.
        /// Example: no row yet gives update 0 plus insert 1, so it returns 1; an existing row gives
        /// update 1 and no insert, so it also returns 1.
        /// </summary>
        public int SetDateTimeRecordNumber(MonitorInfoModel monModel)
        {
            int ret = 0;

            bool completed = false;
            using (TransactionScope tran = new TransactionScope())
            using (DbConnection con = _mainManager.GetRollbackableConnect())
            {
                try
                {
                    string sql = SqlResourceManager.GetString("MonitorInfoUpdateForUpdateDateTimeRecordNo");
                    DbParameter[] dbParams = new DbParameter[] 
                    { 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.MONITORNAME, monModel.MonitorName), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.MONITYPE, monModel.MoniType), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.CURTXDATETIME, monModel.CurTxDateTime), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.CURMONIRECORDNO, monModel.CurMoniRecordNo), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.UPDATED, monModel.Updated), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.TABLENAME, monModel.TableName), 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, monModel.RequestID)
                    };
                    ret += _mainManager.ExecuteNonQuery(sql, dbParams, con);

                    // A count of zero is taken to mean there is no row for this request ID yet.
                    // Both statements share the scope, so a failing insert also rolls back the
                    // update.
                    if (ret == 0)
                    {
                        sql = SqlResourceManager.GetString("MonitorInfoInsertForDateTimeRecordNumber");
                        dbParams = new DbParameter[] 
                        { 
                            _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, monModel.RequestID), 
                            _mainManager.GetDbParameter(DatabaseFieldDefine.MONITORNAME, monModel.MonitorName), 
                            _mainManager.GetDbParameter(DatabaseFieldDefine.MONITYPE, monModel.MoniType), 
                            _mainManager.GetDbParameter(DatabaseFieldDefine.CURTXDATETIME, monModel.CurTxDateTime), 
                            _mainManager.GetDbParameter(DatabaseFieldDefine.CURMONIRECORDNO, monModel.CurMoniRecordNo), 
                            _mainManager.GetDbParameter(DatabaseFieldDefine.UPDATED, monModel.Updated), 
                            _mainManager.GetDbParameter(DatabaseFieldDefine.TABLENAME, monModel.TableName)
                        };
                        ret += _mainManager.ExecuteNonQuery(sql, dbParams, con);
                    }

                    tran.Complete();
                    completed = true;
                }
                catch (Exception ex)
                {
                    _mainManager.AddLog(ex);

                    return -1;
                }
            }
            _mainManager.FinishTransaction(completed);

            return ret;
        }

        /// <summary>
        /// Updates the grouping fields of one row by request ID: monitor name, operate mode, access
        /// number, series number and series name. Returns the affected count, or -1 after logging.
        /// </summary>
        public int SetMultiMonitorName(MonitorInfoModel monModel)
        {
            int ret = 0;

            bool completed = false;
            using (TransactionScope tran = new TransactionScope())
            using (DbConnection con = _mainManager.GetRollbackableConnect())
            {
                try
                {
                    string sql = SqlResourceManager.GetString("MonitorInfoUpdateForSetRemoteGrouping");
                    DbParameter[] dbParams = new DbParameter[] 
                { 
                _mainManager.GetDbParameter(DatabaseFieldDefine.MONITORNAME, monModel.MonitorName), 
                _mainManager.GetDbParameter(DatabaseFieldDefine.OPERATEMODE, monModel.OperateMode), 
                _mainManager.GetDbParameter(DatabaseFieldDefine.ACCESSNO, monModel.AccessNo), 
                _mainManager.GetDbParameter(DatabaseFieldDefine.SERIESNO, monModel.SeriesNo), 
                _mainManager.GetDbParameter(DatabaseFieldDefine.SERIESNAME, monModel.SeriesName), 
                _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, monModel.RequestID) 
                };
                    ret += _mainManager.ExecuteNonQuery(sql, dbParams, con);
                    tran.Complete();
                    completed = true;
                }
                catch (Exception ex)
                {
                    _mainManager.AddLog(ex);

                    return -1;
                }
            }
            _mainManager.FinishTransaction(completed);
            return ret;
        }


        /// <summary>
        /// Changes only the send interval of the row for monModel.RequestID; all other model fields
        /// are ignored.
        /// </summary>
        public int UpdateSendInterval(MonitorInfoModel monModel)
        {
            int ret = 0;

            bool completed = false;
            using (TransactionScope tran = new TransactionScope())
            using (DbConnection con = _mainManager.GetRollbackableConnect())
            {
                try
                {
                    string sql = SqlResourceManager.GetString("MonitorInfoUpdateForSetRemoteTimeSend");
                    DbParameter[] dbParams = new DbParameter[] 
                { 
                _mainManager.GetDbParameter(DatabaseFieldDefine.SENDINTERVAL, monModel.SendInterval), 
                _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, monModel.RequestID) 
                };
                    ret += _mainManager.ExecuteNonQuery(sql, dbParams, con);


                    tran.Complete();
                    completed = true;
                }
                catch (Exception ex)
                {
                    _mainManager.AddLog(ex);

                    return -1;
                }
            }
            _mainManager.FinishTransaction(completed);
            return ret;
        }


        /// <summary>
        /// Renames the monitor for requestId without needing a full model. Returns the affected
        /// count, or -1 after logging.
        /// </summary>
        public int UpdateMonitorName(string requestId, string monitorName)
        {
            int ret = 0;

            bool completed = false;
            using (TransactionScope tran = new TransactionScope())
            using (DbConnection con = _mainManager.GetRollbackableConnect())
            {
                try
                {
                    string sql = SqlResourceManager.GetString("MonitorInfoUpdateForUpdateMonitorName");
                    DbParameter[] dbParams = new DbParameter[] 
                { 
                _mainManager.GetDbParameter(DatabaseFieldDefine.MONITORNAME, monitorName), 
                _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, requestId) 
                };
                    ret += _mainManager.ExecuteNonQuery(sql, dbParams, con);


                    tran.Complete();
                    completed = true;
                }
                catch (Exception ex)
                {
                    _mainManager.AddLog(ex);

                    return -1;
                }
            }
            _mainManager.FinishTransaction(completed);
            return ret;
        }

        /// <summary>
        /// Opens and disposes its own connection for the lookup. Use the two-argument overload to
        /// read on a connection the caller already holds.
        /// </summary>
        public MonitorInfoModel Get(string requestID)
        {
            using (DbConnection con = _mainManager.GetRollbackableConnect())
            {
                return Get(requestID, con);
            }
        }

        /// <summary>
        /// Reads the first row for requestID and maps it by column position, so the select
        /// statement's column order must match the indexes 0–43 below. Returns null when the reader
        /// is null or has no row. If a conversion throws after the model is created, the exception
        /// is logged and the partly filled model is returned.
        /// </summary>
        public MonitorInfoModel Get(string requestID, DbConnection con)
        {
            MonitorInfoModel ret = null;

            try
            {
                string selectSql = SqlResourceManager.GetString("MonitorInfoSelectAll");
                DbParameter[] selectParams = new DbParameter[] { 
                                _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, requestID) };
                using (DbDataReader reader = _mainManager.ReaderOpen(selectSql, selectParams, con))
                {
                    if (reader != null && reader.Read())
                    {
                        ret = new MonitorInfoModel();
                        // GetValues copies the whole row into objs, and ConvertNullToEmptyString
                        // then runs on that array before any conversion reads it.
                        object[] objs = new object[reader.FieldCount];
                        reader.GetValues(objs);
                        _mainManager.ConvertNullToEmptyString(objs);
                        ret.RequestID = Convert.ToString(objs[0]);
                        ret.MonitorName = Convert.ToString(objs[1]);
                        ret.G50_ProductNo = Convert.ToString(objs[2]);
                        ret.G50_Name = Convert.ToString(objs[3]);
                        ret.G50_LocationID = Convert.ToString(objs[4]);
                        ret.Finished = Convert.ToByte(objs[5]);
                        ret.DataType = Convert.ToString(objs[6]);
                        ret.MoniType = Convert.ToString(objs[7]);
                        ret.DialUpName = Convert.ToString(objs[8]);
                        ret.G50_IpAddress = Convert.ToString(objs[9]);
                        ret.G50_MailFrom = Convert.ToString(objs[10]);
                        ret.SMTP_IpAddress = Convert.ToString(objs[11]);
                        ret.G50_MailTo1 = Convert.ToString(objs[12]);
                        ret.G50_MailTo2 = Convert.ToString(objs[13]);
                        ret.G50_MailTo3 = Convert.ToString(objs[14]);
                        ret.G50_MailTo4 = Convert.ToString(objs[15]);
                        ret.G50_MailTo5 = Convert.ToString(objs[16]);
                        ret.Comment = Convert.ToString(objs[17]);
                        ret.StartDateTime = Convert.ToDateTime(objs[18]);
                        ret.SendInterval = Convert.ToInt32(objs[19]);
                        ret.CommandInterval = Convert.ToInt32(objs[20]);
                        ret.NotifyInterval = Convert.ToInt32(objs[21]);
                        ret.PopAccessInterval = Convert.ToInt16(objs[22]);
                        ret.EndDateTime = Convert.ToDateTime(objs[23]);
                        ret.CurTxDateTime = Convert.ToDateTime(objs[24]);
                        ret.CurMoniRecordNo = Convert.ToInt32(objs[25]);
                        ret.Updated = Convert.ToDateTime(objs[26]);
                        ret.CustomerName = Convert.ToString(objs[27]);
                        ret.DatabaseName = Convert.ToString(objs[28]);
                        ret.TableName = Convert.ToString(objs[29]);
                        ret.AreaName = Convert.ToString(objs[30]);
                        ret.AcSystemName = Convert.ToString(objs[31]);
                        ret.OperateMode = Convert.ToInt16(objs[32]);
                        ret.AccessNo = Convert.ToString(objs[33]);
                        ret.SeriesNo = Convert.ToInt32(objs[34]);
                        ret.SeriesName = Convert.ToString(objs[35]);
                        ret.LoginPassword = Convert.ToString(objs[36]);
                        ret.IsFlexibleCycle = Convert.ToByte(objs[37]);
                        ret.MntToolVersion = Convert.ToString(objs[38]);
                        ret.OSVersion = Convert.ToString(objs[39]);
                        ret.OSLocalizeInfo = Convert.ToString(objs[40]);
                        ret.ConnectStatus = Convert.ToString(objs[41]);
                        ret.SupportComment = Convert.ToString(objs[42]);
                        ret.AnotherInfo1 = Convert.ToString(objs[43]);
                    }
                }
            }
            catch (Exception ex)
            {
                _mainManager.AddLog(ex);
            }

            return ret;
        }
        

        /// <summary>
        /// Lists monitors of one type ordered by request ID in the default ascending sort kind.
        /// </summary>
        public List<MonitorInfoModel> GetAll(string monitorType)
        {
            return GetAll(monitorType, DatabaseFieldDefine.REQUESTID, DatabaseFieldDefine.ASC_SORT_KIND);
        }

        /// <summary>
        /// Adds a sort clause built with String.Format from the SelectSql.SortOrder template, so
        /// the column and direction are pasted into the SQL text rather than bound as parameters.
        /// Rows are mapped by position as in Get. Returns an empty list when a check fails, and the
        /// rows read so far when an exception is logged.
        /// </summary>
        public List<MonitorInfoModel> GetAll(string monitorType, string sortTargetColumn, string sortKind)
        {
            List<MonitorInfoModel> models = new List<MonitorInfoModel>();

            // Empty or null values pass and are formatted in as empty text. Any character other
            // than a letter, digit or underscore ends the call with no rows. Example: "REQUESTID"
            // passes, while "REQUESTID DESC" fails on the space.
            if (!IsSafeSqlIdentifier(sortTargetColumn) || !IsSafeSqlIdentifier(sortKind))
            {
                return models;
            }

            using (DbConnection con = _mainManager.GetRollbackableConnect())
            {
                try
                {
                    string selectSql = SqlResourceManager.GetString("MonitorInfoSelectAllConditionWithSortOrder");
                    // The template gets the base select as argument 0, the column as argument 1
                    // and the sort kind as argument 2.
                    selectSql = String.Format(SqlResourceManager.GetString("SelectSql.SortOrder"), selectSql, sortTargetColumn, sortKind);
                    DbParameter[] selectParams = new DbParameter[] { 
                        _mainManager.GetDbParameter(DatabaseFieldDefine.MONITYPE, monitorType)
                    };
                    using (DbDataReader reader = _mainManager.ReaderOpen(selectSql, selectParams, con))
                    {
                        // A null reader ends the loop at once, so the caller gets an empty list.
                        while (reader != null && reader.Read())
                        {
                            object[] objs = new object[reader.FieldCount];
                            reader.GetValues(objs);
                            _mainManager.ConvertNullToEmptyString(objs);

                            MonitorInfoModel model = new MonitorInfoModel();

                            model.RequestID = Convert.ToString(objs[0]);
                            model.MonitorName = Convert.ToString(objs[1]);
                            model.G50_ProductNo = Convert.ToString(objs[2]);
                            model.G50_Name = Convert.ToString(objs[3]);
                            model.G50_LocationID = Convert.ToString(objs[4]);
                            model.Finished = Convert.ToByte(objs[5]);
                            model.DataType = Convert.ToString(objs[6]);
                            model.MoniType = Convert.ToString(objs[7]);
                            model.DialUpName = Convert.ToString(objs[8]);
                            model.G50_IpAddress = Convert.ToString(objs[9]);
                            model.G50_MailFrom = Convert.ToString(objs[10]);
                            model.SMTP_IpAddress = Convert.ToString(objs[11]);
                            model.G50_MailTo1 = Convert.ToString(objs[12]);
                            model.G50_MailTo2 = Convert.ToString(objs[13]);
                            model.G50_MailTo3 = Convert.ToString(objs[14]);
                            model.G50_MailTo4 = Convert.ToString(objs[15]);
                            model.G50_MailTo5 = Convert.ToString(objs[16]);
                            model.Comment = Convert.ToString(objs[17]);
                            model.StartDateTime = Convert.ToDateTime(objs[18]);
                            model.SendInterval = Convert.ToInt32(objs[19]);
                            model.CommandInterval = Convert.ToInt32(objs[20]);
                            model.NotifyInterval = Convert.ToInt32(objs[21]);
                            model.PopAccessInterval = Convert.ToInt16(objs[22]);
                            model.EndDateTime = Convert.ToDateTime(objs[23]);
                            model.CurTxDateTime = Convert.ToDateTime(objs[24]);
                            model.CurMoniRecordNo = Convert.ToInt32(objs[25]);
                            model.Updated = Convert.ToDateTime(objs[26]);
                            model.CustomerName = Convert.ToString(objs[27]);
                            model.DatabaseName = Convert.ToString(objs[28]);
                            model.TableName = Convert.ToString(objs[29]);
                            model.AreaName = Convert.ToString(objs[30]);
                            model.AcSystemName = Convert.ToString(objs[31]);
                            model.OperateMode = Convert.ToInt16(objs[32]);
                            model.AccessNo = Convert.ToString(objs[33]);
                            model.SeriesNo = Convert.ToInt32(objs[34]);
                            model.SeriesName = Convert.ToString(objs[35]);
                            model.LoginPassword = Convert.ToString(objs[36]);
                            model.IsFlexibleCycle = Convert.ToByte(objs[37]);
                            model.MntToolVersion = Convert.ToString(objs[38]);
                            model.OSVersion = Convert.ToString(objs[39]);
                            model.OSLocalizeInfo = Convert.ToString(objs[40]);
                            model.ConnectStatus = Convert.ToString(objs[41]);
                            model.SupportComment = Convert.ToString(objs[42]);
                            models.Add(model);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _mainManager.AddLog(ex);
                }
            }

            return models;
        }

        /// <summary>
        /// Accepts null or empty text, or text made only of ASCII letters, digits and underscores.
        /// The pattern is anchored at both ends, so "a_1" passes and "a;b" fails.
        /// </summary>
        private static bool IsSafeSqlIdentifier(string value)
        {
            return String.IsNullOrEmpty(value) || Regex.IsMatch(value, @"^[A-Za-z0-9_]+$");
        }

        /// <summary>
        /// Checks that the database file in copyDirectory can be opened and queried by running the
        /// count statement on a separate SQLite connection. Returns true when no exception occurs.
        /// When opening or querying throws, the error is logged and the result of
        /// _mainManager.FinishTransaction(true) is returned.
        /// </summary>
        public bool CanCopySDFFile(string copyDirectory)
        {
            bool connectionResult = false;
            // A separate connection opens the copy by its own path instead of the database
            // _mainManager normally uses. The finally block closes it whether or not Open
            // succeeded.
            DbConnection copyConnection = new System.Data.SQLite.SQLiteConnection();
            try
            {
                // The connection string comes from _mainManager, so only the file location differs
                // from the usual database.
                copyConnection.ConnectionString = _mainManager.CreateConnectionString(Path.Combine(copyDirectory, _mainManager.DATABASE_FILENAME));
                copyConnection.Open();

                StringBuilder selectSql = new StringBuilder();
                selectSql.Append(SqlResourceManager.GetString("MonitorInfoSelectCount"));
                selectSql.Append(SqlResourceManager.GetString("MonitorInfoSelectCanDelete"));
                DbParameter[] selectParams = new DbParameter[] { };

                using (DbDataReader reader = _mainManager.ReaderOpen(selectSql.ToString(), selectParams, copyConnection))
                {
                    while (reader != null && reader.Read())
                    {
                        connectionResult = false;
                    }
                }
            }
            catch (Exception ex)
            {
                connectionResult = true;
                _mainManager.AddLog(ex);
            }
            finally
            {
                copyConnection.Close();
            }
            // connectionResult becomes true only in the catch. Without an exception, !false is
            // true and FinishTransaction is not evaluated. After an exception, the result of
            // FinishTransaction(true) is returned.
            return !connectionResult || (_mainManager.FinishTransaction(true));
        }

        /// <summary>
        /// Removes only the monitor-info row for requestID; unit, frame and tx/rx data stay
        /// (ImportFileDelete clears those). Returns the affected count, or -1 after logging.
        /// </summary>
        public int Delete(string requestID)
        {
            int ret = 0;

            bool completed = false;
            using (TransactionScope tran = new TransactionScope())
            using (DbConnection con = _mainManager.GetRollbackableConnect())
            {
                try
                {
                    string sql = SqlResourceManager.GetString("MonitorInfoDelete");
                    DbParameter[] dbParams = new DbParameter[] { 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, requestID), 
                };
                    ret += _mainManager.ExecuteNonQuery(sql, dbParams, con);


                    tran.Complete();
                    completed = true;
                }
                catch (Exception ex)
                {
                    _mainManager.AddLog(ex);

                    return -1;
                }
            }
            _mainManager.FinishTransaction(completed);
            return ret;
        }

        /// <summary>
        /// Forgets which request IDs the multi-file Import has already cleared. Call it before a
        /// new set of files; otherwise a request ID seen before keeps its old rows, and the new
        /// rows are merged into them.
        /// </summary>
        public void InitializeImportInfo()
        {
            _importedRequestIdList.Clear();
        }

        /// <summary>
        /// Imports one package folder, either a single MNF file or a set of header, table and event
        /// files. Everything is parsed into string tables, the header is checked and unit keys are
        /// built. Tx/rx rows go into the per-request files, then monitor, unit and master rows are
        /// replaced in one main-database transaction and the per-request database gets its frame
        /// and master data. Returns false on cancel or failure.
        /// </summary>
        public bool Import(string directryName, out string requestID)
        {
            requestID = "";

            bool completed = false;
            // Only ImportInfoHeader sets this, so it stays 0 for MNF input.
            double MoniType = 0;
            Dictionary<string, string[][]> dataList = new Dictionary<string, string[][]>();
            string DataRequestId = "";
            // Raised before the try block, so an exception from it is not logged and does not
            // trigger the tx/rx cleanup.
            CancelAvailableChanged(true);

            // Holds rows from the operational event file; they are used only when the package has
            // no tx/rx table.
            OperationalData nOperationalData = new OperationalData();

            try
            {
                string searchPattern = IMPORT_FILE_SEARCH_PATTERN;

                string[] files = Directory.GetFiles(directryName, searchPattern);
                // Exactly one matching file whose upper-cased extension equals the MNF extension
                // selects the MNF path. Any other set, including a single file of another kind,
                // goes through the per-file branch.
                if (files.Length == 1
                    && Path.GetExtension(files[0]).ToUpper() == TEXTFILE_EXTENSION_SEPARATOR + MNF_EXTENSION)
                {
                    _isOutputDbFile = false;

                    // ImportInfoForMnf replaces dataList with a new dictionary and sets requestID
                    // from the file's request-ID line.
                    ImportInfoForMnf(files[0], out requestID, ref dataList);
                }
                else
                {
                    _isOutputDbFile = true;

                    // Directory.GetFiles returns files in no guaranteed order; a second header
                    // file would overwrite the values of the first.
                    foreach (string filename in files)
                    {
                        if (Path.GetFileNameWithoutExtension(filename) == MONITORINFO_KEYNAME)
                        {
                            ImportInfoHeader(filename, out requestID, out MoniType, out DataRequestId, out _mtTimeZone);
                        }
                        else if (Path.GetExtension(filename) == TABLE_FILE_EXTENSION_STRING)
                        {
                            ImportInfoData(filename, ref dataList);
                        }
                        else if (Path.GetFileName(filename).Equals(TXRXEVENT_FILENAME_STRING))
                        {
                            nOperationalData.LoadFile(filename);
                        }
                        else
                        {
                            // A file that is neither the header, a table file nor the event file
                            // aborts the whole import through the catch below.
                            throw new Exception(SqlResourceManager.GetString("MT_TXT_ERR_1"));
                        }
                    }
                }

                // A cancel here returns before anything is written; the finally block still clears
                // _mtTimeZone.
                if (IsCancel)
                {
                    return false;
                }

                // Both paths need the monitor-info table. IsTimeSendSettingInvalid also rejects an
                // empty request ID, or, for pre-problem packages, an empty data request ID or a
                // bad time zone.
                if (!dataList.ContainsKey(MT_TABLE_MONITORINFO_NAME) || IsTimeSendSettingInvalid(MoniType, requestID, DataRequestId, _mtTimeZone))
                {
                    throw new Exception(SqlResourceManager.GetString("MT_TXT_ERR_1"));
                }
                // For machine pre-problem packages, the value read under PACKAGE_INFO_TANKYU_TYPE
                // becomes the request ID used for every write below.
                if (MoniType == (double)MONITOR_TYPE.MACHINE_PRE_PROBLEM)
                {
                    requestID = DataRequestId;
                }
                // Unit keys identify the frame and master rows of each lump-monitor unit; the
                // deletes and per-unit copies below use them.
                List<UnitInfo.UnitKeys> unitKeys = new List<UnitInfo.UnitKeys>();
                if (dataList.ContainsKey(MT_TABLE_UNITINFO_NAME))
                {
                    string[] columnNames = dataList[MT_TABLE_UNITINFO_NAME][0];
                    int colUnitAdrs = Array.IndexOf(columnNames, DatabaseFieldDefine.UNITADRS);
                    int colModelno = Array.IndexOf(columnNames, DatabaseFieldDefine.MODELNO);
                    int coldataHigh = Array.IndexOf(columnNames, DatabaseFieldDefine.CODEVER1_H);
                    int coldataLow = Array.IndexOf(columnNames, DatabaseFieldDefine.CODEVER1_L);
                    int colvarHigh = Array.IndexOf(columnNames, DatabaseFieldDefine.CODEVER2_H);
                    int colvarLow = Array.IndexOf(columnNames, DatabaseFieldDefine.CODEVER2_L);
                    int colswVer1 = Array.IndexOf(columnNames, DatabaseFieldDefine.SWVER1);
                    int colswVer2 = Array.IndexOf(columnNames, DatabaseFieldDefine.SWVER2);
                    int colTankyuType = Array.IndexOf(columnNames, DatabaseFieldDefine.TANKYUTYPE);
                    // Keys are built only when all of these columns are present. Otherwise
                    // unitKeys stays empty, and the frame and master deletes below receive an
                    // empty list.
                    if (colModelno > -1
                        && coldataHigh > -1
                        && colvarLow > -1
                        && coldataLow > -1
                        && colvarHigh > -1
                        && (colswVer1 > -1
                        && colswVer2 > -1)
                        && colTankyuType > -1)
                    {
                        // Row 0 holds the column names, so data rows start at index 1.
                        for (int i = 1; i < dataList[MT_TABLE_UNITINFO_NAME].Length; i++)
                        {
                            string[] vals = dataList[MT_TABLE_UNITINFO_NAME][i];

                            short tankyuType;
                            // Text that does not parse leaves tankyuType at 0, which IsLumpMonitor
                            // then judges like any other value.
                            short.TryParse(vals[colTankyuType], out tankyuType);
                            if (UnitInfoModel.IsLumpMonitor(tankyuType))
                            {
                                UnitInfo.UnitKeys tmpKeys = new UnitInfo.UnitKeys();
                                // A CODEVER2_L value above 255 does not fit in two hex digits, so
                                // UNITINFO_KEY_FORMAT is used instead. Otherwise the key is
                                // upper-case hex: model and CODEVER1_H padded to two digits, the
                                // low nibbles of CODEVER1_L and CODEVER2_H as one digit each, and
                                // CODEVER2_L padded to two. Example: 20, 5, 35, 26, 7 gives
                                // "14"+"05"+"3"+"A"+"07" = "14053A07".
                                if (int.Parse(vals[colvarLow]) > 255)
                                {
                                    tmpKeys.UnitKey = String.Format(UNITINFO_KEY_FORMAT, int.Parse(vals[colModelno]), int.Parse(vals[coldataHigh]), int.Parse(vals[coldataLow]) & 0x0F, int.Parse(vals[colvarHigh]) & 0x0F, int.Parse(vals[colvarLow]));
                                }
                                else
                                {
                                    tmpKeys.UnitKey = Convert.ToString(int.Parse(vals[colModelno]), 16).ToUpper().PadLeft(2, '0')
                                                    + Convert.ToString(int.Parse(vals[coldataHigh]), 16).ToUpper().PadLeft(2, '0')
                                                    + Convert.ToString((int.Parse(vals[coldataLow]) & 0x0F), 16).ToUpper()
                                                    + Convert.ToString((int.Parse(vals[colvarHigh]) & 0x0F), 16).ToUpper()
                                                    + Convert.ToString(int.Parse(vals[colvarLow]), 16).ToUpper().PadLeft(2, '0');
                                }
                                tmpKeys.SWVer1 = vals[colswVer1];
                                tmpKeys.SWVer2 = vals[colswVer2];
                                // int.Parse throws on an empty or non-numeric unit address, and
                                // the catch then fails the whole import.
                                tmpKeys.UnitAdrs = int.Parse(vals[colUnitAdrs]);

                                unitKeys.Add(tmpKeys);
                            }
                        }
                    }

                    // Rewrites the REQUESTID column of every unit row to the pre-problem request
                    // ID so the rows match the monitor-info row. If the column is absent, the
                    // index is -1 and the assignment throws.
                    if (MoniType == (double)MONITOR_TYPE.MACHINE_PRE_PROBLEM)
                    {
                        int colRequestId = Array.IndexOf(columnNames, DatabaseFieldDefine.REQUESTID);
                        for (int i = 1; i < dataList[MT_TABLE_UNITINFO_NAME].Length; i++)
                        {
                            dataList[MT_TABLE_UNITINFO_NAME][i][colRequestId] = requestID;
                        }
                    }
                }

                if ((int)MoniType == (int)MONITOR_TYPE.MACHINE_PRE_PROBLEM)
                {
                    if (dataList.ContainsKey(MT_TABLE_UNITINFO_MONITORINFO_NAME))
                    {
                        // The unit-to-monitor table gets the same request ID through
                        // UpdateColumnValue.
                        UpdateColumnValue(requestID, dataList[MT_TABLE_UNITINFO_MONITORINFO_NAME]);
                    }
                }

                DateTime mntSystemDate;
                if (!_isOutputDbFile)
                {
                    // This value is the same one ParseCultureDateTime treats as "no reference".
                    // Without a tx/rx table, the monitor start date takes the first culture
                    // reading that succeeds.
                    _mtServerDateTime = new DateTime(2001, 1, 1, 0, 0, 0);
                    if (dataList.ContainsKey(MT_TABLE_DATATXRX_NAME))
                    {
                        int colMntServerSDate = Array.IndexOf(dataList[MT_TABLE_DATATXRX_NAME][0], MT_DATETIME_FIELD_NAME);

                        // The first tx/rx data row's timestamp becomes the reference; culture
                        // parsing then keeps only readings whose month and day match it.
                        _mtServerDateTime = dataList[MT_TABLE_DATATXRX_NAME][1][colMntServerSDate].ParseDbDateTime();
                    }

                    int colMntSDate = Array.IndexOf(dataList[MT_TABLE_MONITORINFO_NAME][0], MT_SETDATE_FIELD_NAME);
                    // The MNF start date may be written in any of the cultures
                    // ParseCultureDateTime tries.
                    mntSystemDate = ParseCultureDateTime(dataList[MT_TABLE_MONITORINFO_NAME][1][colMntSDate], _mtServerDateTime);
                }
                else
                {
                    try
                    {
                        // Failures of the start-date correction are logged and ignored, so they do
                        // not stop the import.
                        UnitTableAdjust(dataList);
                    }
                    catch (Exception ex)
                    {
                        _mainManager.AddLog(ex);
                    }

                    int colMntSDate = Array.IndexOf(dataList[MT_TABLE_MONITORINFO_NAME][0], MT_SETDATE_FIELD_NAME);
                    // Packages written from the output database store dates in the database
                    // format, so no culture guessing is needed here.
                    mntSystemDate = dataList[MT_TABLE_MONITORINFO_NAME][1][colMntSDate].ParseDbDateTime();
                }
                ProgressChanged(10, null);

                UnitInfo unitInfo = new UnitInfo(_mainManager);
                MonTxRxFrame monTxRxFrame = new MonTxRxFrame(_mainManager);
                MonDspMaster monDspMaster = new MonDspMaster(_mainManager);
                ErrTxFrame errTxFrame = new ErrTxFrame(_mainManager);
                ErrDspMaster errDspMaster = new ErrDspMaster(_mainManager);
                TxRxData txRxData = new TxRxData(_mainManager, _mtServerManager);
                // Existing tx/rx rows for the request are deleted before the new ones are written,
                // so repeating an import does not duplicate them. ImportDataTxRx reports progress
                // between 10 and 90.
                if (dataList.ContainsKey(MT_TABLE_DATATXRX_NAME))
                {
                    txRxData.Delete(requestID);
                    ImportDataTxRx(requestID, mntSystemDate, dataList[MT_TABLE_DATATXRX_NAME]);
                }
                else if (MoniType == (double)MONITOR_TYPE.MACHINE_PRE_PROBLEM
                    && nOperationalData.TotalCycle > 0)
                {
                    txRxData.Delete(requestID);
                    nOperationalData.RestoreTxRxData(txRxData, 1, nOperationalData.TotalCycle, requestID, _mtTimeZone, this);
                }

                // A cancel during the tx/rx import returns here, before the main-database
                // transaction, so monitor, unit and master rows are not replaced.
                if (IsCancel)
                {
                    return false;
                }
                // From here on the UI is told that cancelling is no longer available.
                CancelAvailableChanged(false);
                ProgressChanged(90, null);

                // All main-database replacements share this scope. An exception before Complete
                // aborts them together, and the catch then deletes the tx/rx data.
                using (TransactionScope tran = new TransactionScope())
                using (DbConnection con = _mainManager.GetRollbackableConnect())
                {
                    if (dataList.ContainsKey(MT_TABLE_MONITORINFO_NAME))
                    {
                        // Each table is replaced by delete then insert: rows for this request ID,
                        // or for these unit keys, go before the package rows are added.
                        ImportTableIdDelete(requestID, con);
                        ImportTableExec(MT_TABLE_MONITORINFO_NAME, dataList[MT_TABLE_MONITORINFO_NAME], con);
                    }
                    if (dataList.ContainsKey(MT_TABLE_UNITINFO_NAME))
                    {
                        unitInfo.Delete(requestID, con);
                        ImportTableExec(MT_TABLE_UNITINFO_NAME, dataList[MT_TABLE_UNITINFO_NAME], con);
                        if (dataList.ContainsKey(MT_TABLE_UNITINFO_MONITORINFO_NAME))
                        {
                            ImportTableExec(MT_TABLE_UNITINFO_MONITORINFO_NAME, dataList[MT_TABLE_UNITINFO_MONITORINFO_NAME], con);
                        }
                    }

                    if (dataList.ContainsKey(MT_TABLE_MONTXRXFRAME_NAME))
                    {
                        // Frame and master rows are looked up by unit key and software versions
                        // rather than request ID, so they are deleted by the unit keys built
                        // above.
                        monTxRxFrame.DeleteFrameList(unitKeys, con);
                        ImportTableExec(MT_TABLE_MONTXRXFRAME_NAME, dataList[MT_TABLE_MONTXRXFRAME_NAME], con);
                    }

                    if (dataList.ContainsKey(MT_TABLE_MONDSPMASTER_NAME))
                    {
                        monDspMaster.Delete(unitKeys, con);
                        ImportTableExec(MT_TABLE_MONDSPMASTER_NAME, dataList[MT_TABLE_MONDSPMASTER_NAME], con);
                    }

                    if (dataList.ContainsKey(MT_TABLE_ERRTXFRAME_NAME))
                    {
                        errTxFrame.Delete(unitKeys, con);
                        ImportTableExec(MT_TABLE_ERRTXFRAME_NAME, dataList[MT_TABLE_ERRTXFRAME_NAME], con);
                    }

                    if (dataList.ContainsKey(MT_TABLE_ERRDSPMASTER_NAME))
                    {
                        errDspMaster.Delete(unitKeys, con);
                        ImportTableExec(MT_TABLE_ERRDSPMASTER_NAME, dataList[MT_TABLE_ERRDSPMASTER_NAME], con);
                    }
                    ProgressChanged(95, null);

                    tran.Complete();
                }

                // The second stage writes into the per-request database; when CanConnect is false,
                // it is skipped without an error.
                if (txRxData.CanConnect(requestID))
                {
                    using (DbConnection con = txRxData.Connect(requestID))
                    {
                        // An ...INFO table in the package is inserted as is. Otherwise each
                        // lump-monitor unit's rows are read back from the main database, written
                        // just above, and stored per unit address.
                        if (dataList.ContainsKey(MT_TABLE_MONTXRXFRAMEINFO_NAME))
                        {
                            ImportTableExec(MonTxRxFrame.TableName, dataList[MT_TABLE_MONTXRXFRAMEINFO_NAME], con);
                        }
                        else if (dataList.ContainsKey(MT_TABLE_MONTXRXFRAME_NAME))
                        {
                            foreach (UnitInfo.UnitKeys key in unitKeys)
                            {
                                txRxData.SetMonTxRxFrame(requestID, key.UnitAdrs, monTxRxFrame.Get(key.UnitKey, key.SWVer1, key.SWVer2));
                            }
                        }
                        if (dataList.ContainsKey(MT_TABLE_MONDSPMASTERINFO_NAME))
                        {
                            ImportTableExec(MonDspMaster.TableName, dataList[MT_TABLE_MONDSPMASTERINFO_NAME], con);
                        }
                        else if (dataList.ContainsKey(MT_TABLE_MONDSPMASTER_NAME))
                        {
                            foreach (UnitInfo.UnitKeys key in unitKeys)
                            {
                                txRxData.SetMonDspMaster(requestID, key.UnitAdrs, monDspMaster.Get(key.UnitKey, key.SWVer1, key.SWVer2));
                            }
                        }
                        if (dataList.ContainsKey(MT_TABLE_ERRTXFRAMEINFO_NAME))
                        {
                            ImportTableExec(ErrTxFrame.TableName, dataList[MT_TABLE_ERRTXFRAMEINFO_NAME], con);
                        }
                        else if (dataList.ContainsKey(MT_TABLE_ERRTXFRAME_NAME))
                        {
                            foreach (UnitInfo.UnitKeys key in unitKeys)
                            {
                                txRxData.SetErrTxFrame(requestID, key.UnitAdrs, errTxFrame.Get(key.UnitKey, key.SWVer1, key.SWVer2));
                            }
                        }
                        if (dataList.ContainsKey(MT_TABLE_ERRDSPMASTERINFO_NAME))
                        {
                            ImportTableExec(ErrDspMaster.TableName, dataList[MT_TABLE_ERRDSPMASTERINFO_NAME], con);
                        }
                        else if (dataList.ContainsKey(MT_TABLE_ERRDSPMASTER_NAME))
                        {
                            foreach (UnitInfo.UnitKeys key in unitKeys)
                            {
                                txRxData.SetErrDspMaster(requestID, key.UnitAdrs, errDspMaster.Get(key.UnitKey, key.SWVer1, key.SWVer2));
                            }
                        }
                        // The operation log table is copied as is into the per-request database
                        // when the package contains it.
                        if (dataList.ContainsKey(AbsDatabase<OperationLogModel>.TableName))
                        {
                            ImportTableExec(AbsDatabase<OperationLogModel>.TableName, dataList[AbsDatabase<OperationLogModel>.TableName], con);
                        }
                        // Comments were exported with separators replaced by interchange
                        // placeholders; they are turned back before insert.
                        if (dataList.ContainsKey(MT_TABLE_MTOUTPUTFILEINFO_NAME))
                        {
                            string[][] table = dataList[MT_TABLE_MTOUTPUTFILEINFO_NAME];
                            int colComment = Array.IndexOf(table[0], DatabaseFieldDefine.COMMENT);
                            for (int row = 1; row < table.Length; row++)
                            {
                                table[row][colComment] = replaceConvStringToDataForInterchangeFormat(table[row][colComment]);
                            }
                            ImportTableExec(MT_TABLE_MTOUTPUTFILEINFO_NAME, table, con);
                        }
                    }
                }
                ProgressChanged(100, null);

                completed = true;
            }
            catch (Exception ex)
            {
                // Runs for every failure after the first event raise, including parse errors
                // before any write. It deletes the tx/rx data stored under the requestID value
                // reached so far.
                new TxRxData(_mainManager, _mtServerManager).Delete(requestID);
                _mainManager.AddLog(ex);
                return false;
            }
            finally
            {
                // Runs on every exit from the try, so a later import does not shift dates by this
                // package's offset.
                _mtTimeZone = null;
            }

            // Reached only on success; the cancel and failure returns above skip it.
            _mainManager.FinishTransaction(completed);
            return true;
        }

        /// <summary>
        /// Overwrites the REQUESTID column in every data row with fromVal. An empty table is left
        /// as is; a table whose header lacks the column throws on the -1 index.
        /// </summary>
        private void UpdateColumnValue(string fromVal, string[][] table)
        {
            if (table.GetLength(0) == 0)
            {
                return;
            }

            int colRequestId = Array.IndexOf(table[0], DatabaseFieldDefine.REQUESTID);

            for (int i = 1; i < table.Length; i++)
            {
                table[i][colRequestId] = fromVal;
            }
        }


        /// <summary>
        /// For machine pre-problem packages, the data request ID must be present and the time zone
        /// must be a sign, hours up to 24, a colon and minutes, within +14:00 or -12:00. Examples:
        /// "+09:00" passes, "+14:30" and "-12:30" fail, and "9:00" fails the pattern. Other types
        /// only need a non-empty request ID. Returns true when the setting is rejected.
        /// </summary>
        private bool IsTimeSendSettingInvalid(double monitorType, string requestId, string dataRequestId, string timeZone)
        {
            if (monitorType == (double)MONITOR_TYPE.MACHINE_PRE_PROBLEM)
            {
                if (String.IsNullOrEmpty(dataRequestId))
                {
                    return true;
                }
                if (!(new Regex(@"^[\-|\+]([01][0-9]|2[0-4]):[0-5][0-9]$").IsMatch(timeZone)))
                {
                    return true;
                }
                // Any sign that passed the pattern but is not "+" falls to the 12-hour limit.
                string sign = timeZone.Substring(0, 1);
                string[] timeWithoutSign = timeZone.Substring(1).Split(':');
                // The pattern has already guaranteed two digits on each side of the colon, so
                // int.Parse cannot fail here.
                TimeSpan targetTimeSpan = new TimeSpan(int.Parse(timeWithoutSign[0]), int.Parse(timeWithoutSign[1]), 0);
                if (sign.Equals("+"))
                {
                    if (targetTimeSpan > new TimeSpan(14, 0, 0))
                    {
                        return true;
                    }
                }
                else if (targetTimeSpan > new TimeSpan(12, 0, 0))
                {
                    return true;
                }
            }
            else if (String.IsNullOrEmpty(requestId))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lets other objects raise ProgressChanged; Import passes this instance to
        /// OperationalData.RestoreTxRxData.
        /// </summary>
        public void IssueProgressChanged(int progressPercent)
        {
            ProgressChanged(progressPercent, null);
        }

        /// <summary>
        /// Reads the monitor type from the first monitor-info data row and applies the start-date
        /// correction only to tx/rx monitoring packages.
        /// </summary>
        private void UnitTableAdjust(Dictionary<string, string[][]> dataList)
        {
            string monitorType = dataList[MT_TABLE_MONITORINFO_NAME][1][Array.IndexOf(
                dataList[MT_TABLE_MONITORINFO_NAME][0], DatabaseFieldDefine.MONITYPE)];

            if (!String.IsNullOrEmpty(monitorType) && monitorType == MT_DATA_MONITORMODE_TXRX)
            {
                AdjustSI30universal(dataList);
            }
        }


        /// <summary>
        /// When the monitor-info start date and the first tx/rx row are 23 hours or more apart in
        /// either direction, the start becomes the first row's time and the end becomes the last
        /// row's time, and the change is logged. Example: start 08:00 with a first row at 07:30 the
        /// next day is 23.5 hours apart and is corrected; a first row at 06:00 the same day is 2
        /// hours apart and is kept.
        /// </summary>
        private void AdjustSI30universal(Dictionary<string, string[][]> dataList)
        {
            // Tables reach dataList on this path only with a header and at least one data row, so
            // row 1 exists once the key is present.
            if (!dataList.ContainsKey(MT_TABLE_DATATXRX_NAME) || dataList[MT_TABLE_DATATXRX_NAME].Length == 0)
            {
                return;
            }

            int colStartDate = Array.IndexOf(dataList[MT_TABLE_MONITORINFO_NAME][0], MT_SETDATE_FIELD_NAME);
            int colEndDate = Array.IndexOf(dataList[MT_TABLE_MONITORINFO_NAME][0], MT_ENDDATE_FIELD_NAME);
            int colDateTime = Array.IndexOf(dataList[MT_TABLE_DATATXRX_NAME][0], MT_DATETIME_FIELD_NAME);

            DateTime nMonitorInfoStartDate;
            DateTime nFirstDataTxRxDate;
            // If either date fails to parse in the tool's format, nothing is changed.
            if (dataList[MT_TABLE_MONITORINFO_NAME][1][colStartDate].TryParseMntToolDateTime(out nMonitorInfoStartDate)
                && dataList[MT_TABLE_DATATXRX_NAME][1][colDateTime].TryParseMntToolDateTime(out nFirstDataTxRxDate))
            {
                if (Math.Abs((nMonitorInfoStartDate - nFirstDataTxRxDate).TotalHours) >= 23)
                {
                    dataList[MT_TABLE_MONITORINFO_NAME][1][colStartDate] = nFirstDataTxRxDate.ToMntToolDateTimeString();
                    DateTime nLastDataTxRxDate;
                    // The end date changes only when the last row parses; otherwise the old end
                    // date stays while the start has moved.
                    if (dataList[MT_TABLE_DATATXRX_NAME][dataList[MT_TABLE_DATATXRX_NAME].Length - 1][colDateTime].TryParseMntToolDateTime(
                        out nLastDataTxRxDate))
                    {
                        dataList[MT_TABLE_MONITORINFO_NAME][1][colEndDate] = nLastDataTxRxDate.ToMntToolDateTimeString();
                    }
                    _mainManager.AddLog(String.Format(
                        SqlResourceManager.GetString("MT_LOG_MSG_28"),
                        nMonitorInfoStartDate.ToMntToolDateTimeString(),
                        nFirstDataTxRxDate.ToMntToolDateTimeString()));
                }
            }
        }


        /// <summary>
        /// Imports one folder of a set that belongs to the same request. The first file seen for a
        /// request ID clears its old data and, when startDateTime is still DateTime.MinValue, sets
        /// the shared start date; later files reuse it and add their rows. Operation logs are read
        /// only when isFirstMtdz. Returns false when required tables are missing, on cancel, or on
        /// failure, and a failure removes all data stored for the request.
        /// </summary>
        public bool Import(string mtdzfileName, string directryName, ref string requestID, ref DateTime startDateTime, bool isFirstMtdz)
        {
            _isOutputDbFile = true;

            // Files whose base name is the operation-log table name, in any case, are dropped
            // unless isFirstMtdz, so the log is imported once per set.
            string[] files = Directory.GetFiles(directryName).Where(p => isFirstMtdz || !Path.GetFileNameWithoutExtension(p).Equals(AbsDatabase<OperationLogModel>.TableName, StringComparison.InvariantCultureIgnoreCase)).ToArray();

            ImportFileDataInfo fileDataList = new ImportFileDataInfo();
            fileDataList.DataInfoList = new List<ImportFileDataInfo.DataInfo>();
            fileDataList.FileName = mtdzfileName;

            CancelAvailableChanged(true);

            foreach (string fileName in files)
            {
                ImportInfoData(fileName, ref fileDataList);
            }

            // Needs a header with a request ID and the monitor-info, tx/rx and unit-info tables;
            // without them nothing is written.
            if (!ImportCheckInfo(fileDataList))
            {
                return false;
            }

            requestID = fileDataList.RequestID;

            // Whether the package carries monitor or error frame and master tables decides which
            // master rows ImportFileDelete removes.
            bool isMonTable = fileDataList.DataInfoList.Any(a => a.DataName == MonDspMaster.TableName || a.DataName == MonTxRxFrame.TableName);
            bool isErrTable = fileDataList.DataInfoList.Any(a => a.DataName == ErrDspMaster.TableName || a.DataName == ErrTxFrame.TableName);
            UnitInfo unitInfo = new UnitInfo(_mainManager);
            MonTxRxFrame monTxRxFrame = new MonTxRxFrame(_mainManager);
            TxRxData txRxData = new TxRxData(_mainManager, _mtServerManager);
            MonDspMaster monDspMaster = new MonDspMaster(_mainManager);
            ErrTxFrame errTxFrame = new ErrTxFrame(_mainManager);
            ErrDspMaster errDspMaster = new ErrDspMaster(_mainManager);

            List<UnitInfo.UnitKeys> unitKeys = new List<UnitInfo.UnitKeys>();

            // A cancel here returns before any database write.
            if (IsCancel)
            {
                return false;
            }

            try
            {
                ImportFileDataInfo.DataInfo unitInfoData = fileDataList.DataInfoList.Find(p => p.DataName == MT_TABLE_UNITINFO_NAME);
                // ImportCheckInfo guarantees the unit table, so Find does not return null here.
                // Quotes are stripped from every request-ID value so it matches the header's
                // unquoted ID.
                int colRequestId = Array.IndexOf(unitInfoData.DataList[0], DatabaseFieldDefine.REQUESTID);
                for (int i = 1; i < unitInfoData.DataList.Length; i++)
                {
                    unitInfoData.DataList[i][colRequestId] = Regex.Replace(unitInfoData.DataList[i][colRequestId], FIELD_QUOTATION, "");
                }

                ImportFileDataInfo.DataInfo indirectUnitInfoData = fileDataList.DataInfoList.Find(p => p.DataName == MT_TABLE_UNITINFO_MONITORINFO_NAME);
                // The unit-to-monitor table is optional; its request IDs are stripped only when
                // that column exists.
                if (indirectUnitInfoData != null && indirectUnitInfoData.DataList.Length != 0)
                {
                    int colIndirectRequestId = Array.IndexOf(indirectUnitInfoData.DataList[0], DatabaseFieldDefine.REQUESTID);
                    if (colIndirectRequestId >= 0)
                    {
                        for (int i = 1; i < indirectUnitInfoData.DataList.Length; i++)
                        {
                            indirectUnitInfoData.DataList[i][colIndirectRequestId] = Regex.Replace(indirectUnitInfoData.DataList[i][colIndirectRequestId], FIELD_QUOTATION, "");
                        }
                    }
                }

                unitKeys = GetUnitKeys(unitInfoData);

                ImportFileDataInfo.DataInfo monitorDateInfo = fileDataList.DataInfoList.Find(p => p.DataName == MT_TABLE_MONITORINFO_NAME);
                int colMntServerSDateInfoMonitorDate = Array.IndexOf(monitorDateInfo.DataList[0], MT_SETDATE_FIELD_NAME);
                DateTime mntSysDate = monitorDateInfo.DataList[1][colMntServerSDateInfoMonitorDate].ParseDbDateTime();
                // DateTime.MinValue marks the first file, whose start date becomes the shared
                // start. Later files get that shared start written into their monitor-info row
                // through DateTime.ToString in the current culture.
                if (startDateTime == DateTime.MinValue)
                {
                    startDateTime = mntSysDate;
                }
                else
                {
                    monitorDateInfo.DataList[1][colMntServerSDateInfoMonitorDate] = startDateTime.ToString();
                }

                ImportFileDataInfo.DataInfo optEvtAndFaultMsgInfo = fileDataList.DataInfoList.Find(p => p.DataName == MT_TABLE_DATATXRX_NAME);

                // Old data is deleted only for the first file of a request ID in this set;
                // ImportFileDelete records the ID so later files skip the delete.
                if (!_importedRequestIdList.Contains(requestID))
                {
                    ImportFileDelete(requestID, unitKeys, isMonTable, isErrTable, unitInfo, txRxData, monTxRxFrame, monDspMaster, errTxFrame, errDspMaster);
                }
                // Cancellation is reported unavailable while the main-database writes run.
                CancelAvailableChanged(false);

                // All three steps use one connection, with no TransactionScope opened in this
                // method.
                using (DbConnection con = _mainManager.GetRollbackableConnect())
                {
                    // Inserts the monitor row for a new request, or updates the start date,
                    // current time and accumulated record count of an existing one.
                    ImportTableDelete(con, requestID, monitorDateInfo, startDateTime);
                    ImportUnitInfo(con, requestID, unitInfo, unitInfoData, indirectUnitInfoData);
                    ImportDataTable(con, unitInfo, monTxRxFrame, monDspMaster, errTxFrame, errDspMaster, fileDataList, unitKeys, false);
                }

                // Cancellation is available again during the long tx/rx import.
                CancelAvailableChanged(true);
                // optEvtAndFaultMsgInfo exists because ImportCheckInfo required the tx/rx table.
                ImportDataTxRx(requestID, startDateTime, optEvtAndFaultMsgInfo.DataList);

                if (txRxData.CanConnect(requestID))
                {
                    using (DbConnection con = txRxData.Connect(requestID))
                    {
                        // Per-request master data is imported only while neither lump-monitor
                        // command is stored. The MT_IMPORTTABLE_EX tables of the package go in
                        // first; per-unit copies from the main database follow when a command is
                        // still absent.
                        if (!txRxData.IsOperationLumpMonitorCommandExist(con) && !txRxData.IsPreErrorLumpMonitorCommandExist(con))
                        {
                            ImportDataTable(con, unitInfo, monTxRxFrame, monDspMaster, errTxFrame, errDspMaster, fileDataList, unitKeys, true);

                            if (isMonTable && !txRxData.IsOperationLumpMonitorCommandExist(con))
                            {
                                foreach (UnitInfo.UnitKeys key in unitKeys)
                                {
                                    txRxData.SetMonTxRxFrame(requestID, key.UnitAdrs, monTxRxFrame.Get(key.UnitKey, key.SWVer1, key.SWVer2));
                                    txRxData.SetMonDspMaster(requestID, key.UnitAdrs, monDspMaster.Get(key.UnitKey, key.SWVer1, key.SWVer2));
                                }
                            }
                            if (isErrTable && !txRxData.IsPreErrorLumpMonitorCommandExist(con))
                            {
                                foreach (UnitInfo.UnitKeys key in unitKeys)
                                {
                                    txRxData.SetErrTxFrame(requestID, key.UnitAdrs, errTxFrame.Get(key.UnitKey, key.SWVer1, key.SWVer2));
                                    txRxData.SetErrDspMaster(requestID, key.UnitAdrs, errDspMaster.Get(key.UnitKey, key.SWVer1, key.SWVer2));
                                }
                            }

                        }

                        // OperationLog
                        ImportFileDataInfo.DataInfo operationLogDataInfo = fileDataList.DataInfoList.Find(p => p.DataName == AbsDatabase<OperationLogModel>.TableName);
                        if (operationLogDataInfo != null)
                        {
                            ImportTableExec(AbsDatabase<OperationLogModel>.TableName, operationLogDataInfo.DataList, con);
                        }

                        ImportFileDataInfo.DataInfo outputFileInfo = fileDataList.DataInfoList.Find(p => p.DataName == MT_TABLE_MTOUTPUTFILEINFO_NAME);
                        if (outputFileInfo != null)
                        {
                            int colComment = Array.IndexOf(outputFileInfo.DataList[0], DatabaseFieldDefine.COMMENT);
                            for (int i = 1; i < outputFileInfo.DataList.Length; i++)
                            {
                                outputFileInfo.DataList[i][colComment] = replaceConvStringToDataForInterchangeFormat(outputFileInfo.DataList[i][colComment]);
                            }
                            ImportTableExec(MT_TABLE_MTOUTPUTFILEINFO_NAME, outputFileInfo.DataList, con);
                        }
                    }
                }

                // A cancel raised during the tx/rx import is noticed only here, after the writes;
                // the data written so far is kept.
                if (IsCancel)
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Removes the monitor, unit and tx/rx data and the flagged master rows for the
                // request, and marks the request as cleared.
                ImportFileDelete(requestID, unitKeys, isMonTable, isErrTable, unitInfo, txRxData, monTxRxFrame, monDspMaster, errTxFrame, errDspMaster);

                _mainManager.AddLog(ex);
                return false;
            }

            _mainManager.FinishTransaction(true);
            return true;
        }

        /// <summary>
        /// Writes a request's data for fromTime to toTime into directryName, one file per table
        /// named by the table key plus the table extension. Existing files are overwritten. Header
        /// and monitor-info rows carry requestID with id appended when id is non-zero. Tx/rx
        /// monitoring exports monitor tables and, when isFirstFile, the operation log and output
        /// file info; error monitoring exports error tables. Returns false after logging any
        /// exception.
        /// </summary>
        public bool Export(string requestID, int id, string directryName, DateTime fromTime, DateTime toTime, bool isFirstFile = true)
        {
            Dictionary<string, string> exportList = new Dictionary<string, string>();

            MonitorInfoModel monitorInfo;
            UnitInfo unitInfo = new UnitInfo(_mainManager);
            IndirectUnitInfo indirectUnitInfo = new IndirectUnitInfo(_mainManager);
            MonTxRxFrame monTxRxFrame = new MonTxRxFrame(_mainManager);
            MonDspMaster monDspMaster = new MonDspMaster(_mainManager);
            ErrTxFrame errTxFrame = new ErrTxFrame(_mainManager);
            ErrDspMaster errDspMaster = new ErrDspMaster(_mainManager);
            TxRxData txRxData = new TxRxData(_mainManager, _mtServerManager);

            int minRecordNumber = 0;
            int maxRecordNumber = 0;

            try
            {
                using (DbConnection con = _mainManager.GetRollbackableConnect())
                {
                    // Get opens its own connection. When no row exists it returns null, and the
                    // MonitorName access below throws into the catch.
                    monitorInfo = Get(requestID);

                    // The exported record count is max - min + 1 over the period; for example,
                    // records 101 to 250 give 150.
                    minRecordNumber = txRxData.GetMinRecordNumber(requestID, fromTime, toTime);
                    maxRecordNumber = txRxData.GetMaxRecordNumber(requestID, fromTime, toTime);

                    // The package type written is always G50CX, whatever monitor type is stored.
                    exportList.Add(MONITORINFO_KEYNAME, GetPackageInfo(requestID, id, (double)MONITOR_TYPE.G50CX));

                    List<UnitInfo.UnitKeys> unitKeys = unitInfo.GetUnitKeysFromLumpMonitorUnit(requestID);

                    ProgressChanged(10, null);
                    exportList.Add(MT_TABLE_MONITORINFO_NAME, GetMachineInfoExportString(requestID, monitorInfo.MonitorName, id, fromTime, toTime, maxRecordNumber - minRecordNumber + 1, con));
                    ProgressChanged(20, null);
                    exportList.Add(MT_TABLE_UNITINFO_NAME, unitInfo.GetExportString(requestID, id, con));
                    ProgressChanged(25, null);
                    exportList.Add(MT_TABLE_UNITINFO_MONITORINFO_NAME, indirectUnitInfo.MakeExportStringFromRequestID(con, requestID, id));
                    ProgressChanged(30, null);
                    if (monitorInfo.MoniType == MT_DATA_MONITORMODE_TXRX)
                    {
                        string monTxRxFrameStr;
                        // The per-request ...INFO copy is added when TxRxData can build it, and
                        // the main-database version is added when non-empty, so a package may
                        // carry both.
                        if (txRxData.MakeExportTxRxFrameString(requestID, unitKeys, out monTxRxFrameStr))
                        {
                            exportList.Add(MT_TABLE_MONTXRXFRAMEINFO_NAME, monTxRxFrameStr);
                        }
                        monTxRxFrameStr = monTxRxFrame.GetXMLFrame(unitKeys, con);
                        if (monTxRxFrameStr != "")
                        {
                            exportList.Add(MT_TABLE_MONTXRXFRAME_NAME, monTxRxFrameStr);
                        }
                        ProgressChanged(40, null);
                        string monDspMasterStr;
                        if (txRxData.MakeExportMonDspMasterString(requestID, unitKeys, out monDspMasterStr))
                        {
                            exportList.Add(MT_TABLE_MONDSPMASTERINFO_NAME, monDspMasterStr);
                        }
                        monDspMasterStr = monDspMaster.GetExportString(unitKeys, con);
                        if (monDspMasterStr != "")
                        {
                            exportList.Add(MT_TABLE_MONDSPMASTER_NAME, monDspMasterStr);
                        }
                        ProgressChanged(50, null);

                        // Tx/rx rows are limited to the period and are computed against the stored
                        // start date.
                        exportList.Add(MT_TABLE_DATATXRX_NAME, txRxData.GetExportTxRxString(requestID, monitorInfo.StartDateTime, fromTime, toTime));
                        ProgressChanged(80, null);

                        string dataStr;
                        // isFirstFile keeps the operation log and output file info out of every
                        // file after the first one of a split export.
                        if (isFirstFile
                            && txRxData.MakeExportOperationLogString(requestID, out dataStr))
                        {
                            exportList.Add(AbsDatabase<OperationLogModel>.TableName, dataStr);
                        }
                        string outputFileInfoStr;
                        if (isFirstFile
                            && txRxData.MakeExportOutputFileInfoString(requestID, out outputFileInfoStr))
                        {
                            exportList.Add(MT_TABLE_MTOUTPUTFILEINFO_NAME, outputFileInfoStr);
                        }
                        ProgressChanged(90, null);
                    }
                    else if (monitorInfo.MoniType == MT_DATA_MONITORMODE_ERROR)
                    {
                        string errTxFrameStr;
                        if (txRxData.MakeExportErrTxFrameString(requestID, unitKeys, out errTxFrameStr))
                        {
                            exportList.Add(MT_TABLE_ERRTXFRAMEINFO_NAME, errTxFrameStr);
                        }
                        errTxFrameStr = errTxFrame.GetExportString(unitKeys, con);
                        if (errTxFrameStr != "")
                        {
                            exportList.Add(MT_TABLE_ERRTXFRAME_NAME, errTxFrameStr);
                        }
                        ProgressChanged(40, null);
                        string errDspMasterStr;
                        if (txRxData.MakeExportErrDspMasterString(requestID, unitKeys, out errDspMasterStr))
                        {
                            exportList.Add(MT_TABLE_ERRDSPMASTERINFO_NAME, errDspMasterStr);
                        }
                        errDspMasterStr = errDspMaster.GetExportString(unitKeys, con);
                        if (errDspMasterStr != "")
                        {
                            exportList.Add(MT_TABLE_ERRDSPMASTER_NAME, errDspMasterStr);
                        }
                        ProgressChanged(50, null);

                        exportList.Add(MT_TABLE_DATATXRX_NAME, txRxData.GetExportTxRxString(requestID, monitorInfo.StartDateTime, fromTime, toTime));
                        ProgressChanged(80, null);
                    }
                }

                // Files are written only after all strings are built, so an exception earlier in
                // the method leaves the folder unchanged.
                foreach (KeyValuePair<string, string> row in exportList)
                {
                    // The path is joined with PATH_DELIMITER by plain concatenation, and
                    // FileMode.Create truncates an existing file.
                    using (StreamWriter sw = new StreamWriter(File.Open(directryName + PATH_DELIMITER + row.Key + TABLE_FILE_EXTENSION_STRING, FileMode.Create), _encoding))
                    {
                        sw.Write(row.Value);
                    }
                }

                ProgressChanged(100, null);

                return true;
            }
            catch (Exception ex)
            {
                _mainManager.AddLog(ex);
                return false;
            }
        }


        /// <summary>
        /// Import and its helpers read this flag between stages and rows; it stays set until
        /// SetCancel(false) is called.
        /// </summary>
        public void SetCancel(bool isCancel)
        {
            this.IsCancel = isCancel;
        }

        /// <summary>
        /// Appends an ID to the stored ID list of a request while keeping only the first stored
        /// entry. Example: stored "A B C" plus new "D" gives "A" + FIELD_RIGHT_BLANK + "D".
        /// </summary>
        public void UpdateMntID(string requestID, string mntID)
        {
            using (DbConnection con = _mainManager.GetRollbackableConnect())
            {
                // A null or blank stored value counts as an empty list, so the new ID is stored
                // alone.
                string[] existMntidArr = (GetMntID(con, requestID) ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string setMntid;
                if (existMntidArr.Length < 1)
                {
                    setMntid = mntID;
                }
                else
                {
                    setMntid = existMntidArr[0] + FIELD_RIGHT_BLANK + mntID;
                }
                SetMntID(con, requestID, setMntid);
            }
        }

        /// <summary>
        /// Returns the first column of the first row as text, or null when no row is read. A value
        /// that is not a string also gives null through the as cast.
        /// </summary>
        public string GetMntID(DbConnection con, string requestID)
        {
            string selectSql = SqlResourceManager.GetString("MonitorInfoSelectMntID");
            DbParameter[] selectParams = new DbParameter[] { 
                _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, requestID) };
            using (DbDataReader reader = _mainManager.ReaderOpen(selectSql, selectParams, con))
            {
                if (reader != null && reader.Read())
                {
                    object[] objs = new object[reader.FieldCount];
                    reader.GetValues(objs);
                    _mainManager.ConvertNullToEmptyString(objs);
                    return objs[0] as string;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs on the caller's connection without opening a transaction scope. Returns the
        /// affected count, or 0 rather than -1 after logging an error.
        /// </summary>
        public int SetMntID(DbConnection con, string requestID, string val)
        {
            try
            {
                string sql = SqlResourceManager.GetString("MonitorInfoUpdateForUpdateMntID");
                DbParameter[] dbParams = new DbParameter[] { 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.MNTIDLIST, val), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, requestID) 
                };
                return _mainManager.ExecuteNonQuery(sql, dbParams, con);
            }
            catch (Exception ex)
            {
                _mainManager.AddLog(ex);
                return 0;
            }
        }
        /// <summary>
        /// Deletes the monitor-info row on the caller's connection, inside whatever scope the
        /// caller opened. Returns -1 after logging a failure.
        /// </summary>
        internal int ImportTableIdDelete(string requestId, DbConnection con)
        {
            int ret = 0;
            try
            {
                string sql = SqlResourceManager.GetString("MonitorInfoDelete");
                DbParameter[] dbParams = new DbParameter[] { 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, requestId), 
                };
                ret += _mainManager.ExecuteNonQuery(sql, dbParams, con);
                return ret;
            }
            catch (Exception ex)
            {
                _mainManager.AddLog(ex);
                return -1;
            }
        }


        /// <summary>
        /// Builds the header line of an export table from the reader's column names without reading
        /// any rows. Each name is wrapped in FIELD_INITIAL and FIELD_TERMINATE, names are joined by
        /// FIELD_TERMINATE_REPLACE, and ROOT_TERMINATE ends the line. Call it before GetDataString
        /// consumes the reader.
        /// </summary>
        internal static string GetTableCaption(DbDataReader reader)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < reader.FieldCount; i++)
            {
                sb.Append(FIELD_INITIAL + reader.GetName(i) + FIELD_TERMINATE);
                sb.Append((i < (reader.FieldCount - 1)) ? FIELD_TERMINATE_REPLACE : ROOT_TERMINATE);
            }

            return sb.ToString();
        }


        /// <summary>
        /// Reads the reader to its end and writes each row's values in column order with the same
        /// separators as the header. DB nulls become empty fields, so every row keeps its field
        /// count. With replaceCharForInter, separators inside values are swapped for interchange
        /// placeholders so they cannot split the row.
        /// </summary>
        internal static string GetDataString(DbDataReader reader, bool replaceCharForInter = false)
        {
            StringBuilder sb = new StringBuilder();

            while (reader != null && reader.Read())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if (!reader.IsDBNull(i))
                    {
                        String data;
                        if (replaceCharForInter)
                        {
                            data = replaceDataToConvStringFromInterchangeFormat(Convert.ToString(reader.GetValue(i)));
                        }
                        else
                        {
                            data = Convert.ToString(reader.GetValue(i));
                        }
                        sb.Append(data);
                    }
                    sb.Append((i < (reader.FieldCount - 1)) ? FIELD_TERMINATE_REPLACE : ROOT_TERMINATE);
                }
            }

            return sb.ToString();
        }


        /// <summary>
        /// Replaces field separators first, then row terminators, with their interchange
        /// placeholders; replaceConvStringToDataForInterchangeFormat reverses this.
        /// </summary>
        internal static string replaceDataToConvStringFromInterchangeFormat(string convStr)
        {
            return convStr.Replace(FIELD_TERMINATE_REPLACE, INTERCHANGE_FIELD_REPLACE_STRING).Replace(ROOT_TERMINATE, INTERCHANGE_ROOT_REPLACE_STRING);
        }

        /// <summary>
        /// Same substitution for the MTDX text form, using its own placeholders;
        /// ConvertMtdxTextToData reverses it.
        /// </summary>
        public static string ConvertDataToMtdxText(string convStr)
        {
            return convStr.Replace(FIELD_TERMINATE_REPLACE, FIELD_TERMINATE_REPLACE_STRING).Replace(ROOT_TERMINATE, ROOT_TERMINATE_REPLACE_STRING);
        }


        /// <summary>
        /// Turns interchange placeholders back into real separators. A value that contained
        /// placeholder text before export also becomes separators here.
        /// </summary>
        internal static string replaceConvStringToDataForInterchangeFormat(string convStr)
        {
            return convStr.Replace(INTERCHANGE_FIELD_REPLACE_STRING, FIELD_TERMINATE_REPLACE).Replace(INTERCHANGE_ROOT_REPLACE_STRING, ROOT_TERMINATE);
        }


        public static string ConvertMtdxTextToData(string convStr)
        {
            return convStr.Replace(FIELD_TERMINATE_REPLACE_STRING, FIELD_TERMINATE_REPLACE).Replace(ROOT_TERMINATE_REPLACE_STRING, ROOT_TERMINATE);
        }

        /// <summary>
        /// Builds the select from resource fragments, with the export request ID, monitor name,
        /// period bounds and record count pasted in as literals, so the exported row carries those
        /// values. Only the request ID in the WHERE part is bound. Returns header plus rows, or ""
        /// when no reader comes back.
        /// </summary>
        internal string GetMachineInfoExportString(string requestID, string monitorname, int id, DateTime fromTime, DateTime toTime, int recordCount, DbConnection con)
        {
            // With id 0 both values are unchanged; any other id is appended, formatted with
            // NUMBERFORMAT_NONE_PAD.
            string exportRequestId = requestID + ((id == 0) ? "" : id.ToString(NUMBERFORMAT_NONE_PAD));
            string exportMonitorName = monitorname + ((id == 0) ? "" : id.ToString(NUMBERFORMAT_NONE_PAD));
            string sql = SqlResourceManager.GetString("MonitorInfoSelectForExport") + EscapeSqlLiteral(exportRequestId)
                + SqlResourceManager.GetString("MonitorInfoSelectForExportMonitorName") + EscapeSqlLiteral(exportMonitorName)
                + SqlResourceManager.GetString("MonitorInfoSelectForExportFromTime") + fromTime.ToMntToolDateTimeString()
                + SqlResourceManager.GetString("MonitorInfoSelectForExportToTime") + toTime.ToMntToolDateTimeString()
                + SqlResourceManager.GetString("MonitorInfoSelectForExportRecordCount") + recordCount.ToString()
                + SqlResourceManager.GetString("MonitorInfoSelectForExportTail");

            DbParameter[] dbParams = new DbParameter[] { 
                _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, requestID)
            };

            using (DbDataReader reader = _mainManager.ReaderOpen(sql, dbParams, con))
            {
                if (reader != null)
                {
                    string captionStr = GetTableCaption(reader);
                    string dataStr = GetDataString(reader);
                    return captionStr + dataStr;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the text stays inside a single-quoted SQL literal, for
        /// example it's becomes it''s; null passes through as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Updates the start time, current transmit time and record number of an existing row from
        /// model, with the SQL joined line by line from five fragments. Returns the affected count,
        /// or -1 after logging. FinishTransaction is called only on success.
        /// </summary>
        private int UpdateImportedMonitorInfo(string requestId, MonitorInfoModel model, DbConnection con)
        {
            int ret = 0;
            bool completed = false;
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(SqlResourceManager.GetString("MonitorInfoUpdateForImport"))
                    .AppendLine(SqlResourceManager.GetString("MonitorInfoUpdateForImportStartDateTime"))
                    .AppendLine(SqlResourceManager.GetString("MonitorInfoUpdateForImportCurTxDateTime"))
                    .AppendLine(SqlResourceManager.GetString("MonitorInfoUpdateForImportCurMoniRecordNo"))
                    .AppendLine(SqlResourceManager.GetString("MonitorInfoUpdateForImportWhere"));
                DbParameter[] dbParams = new DbParameter[] 
                { 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.STARTDATETIME, model.StartDateTime), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.CURTXDATETIME, model.CurTxDateTime), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.CURMONIRECORDNO, model.CurMoniRecordNo), 
                    _mainManager.GetDbParameter(DatabaseFieldDefine.REQUESTID, requestId)
                };
                ret += _mainManager.ExecuteNonQuery(sb.ToString(), dbParams, con);
                completed = true;
            }
            catch (Exception ex)
            {
                _mainManager.AddLog(ex);
                return -1;
            }
            _mainManager.FinishTransaction(completed);
            return ret;
        }


        /// <summary>
        /// Reads key=value lines into the four outputs; lines without '=' and unknown keys are
        /// ignored. Only the text between the first and second '=' is kept, so "k=a=b" yields "a".
        /// moniType starts as G50CX, but a type value that fails to parse sets it to 0, because
        /// double.TryParse writes 0 on failure.
        /// </summary>
        private void ImportInfoHeader(string fileName, out string requestID, out double moniType, out string dataRequestId, out string timeZone)
        {
            requestID = "";

            moniType = (double)MONITOR_TYPE.G50CX;

            dataRequestId = "";

            timeZone = "";

            using (StreamReader sr = new StreamReader(fileName, _encoding))
            {
                string line;

                while ((line = sr.ReadLine()) != null)
                {
                    string[] buf = line.Split('=');

                    if (buf.Length >= 2)
                    {
                        if (buf[0].Equals(PACKAGE_FORMAT_VERSION))
                        {
                            double.TryParse(buf[1], out moniType);
                        }
                        else if (buf[0].Equals(PACKAGE_INFO_CODE_TYPE_STRING))
                        {
                            requestID = buf[1];
                        }
                        else if (buf[0].Equals(PACKAGE_INFO_TANKYU_TYPE))
                        {
                            dataRequestId = buf[1];
                        }
                        else if (buf[0].Equals(PACKAGE_INFO_TIMEZONE))
                        {
                            timeZone = buf[1];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts one extracted file. The header supplies the unquoted request ID, a table file adds
        /// a named table when it has at least one data row, and any other file is ignored without
        /// error.
        /// </summary>
        private void ImportInfoData(string fileName, ref ImportFileDataInfo datalist)
        {
            double moniType = 0;
            if (Path.GetFileNameWithoutExtension(fileName) == MONITORINFO_KEYNAME)
            {
                string requestID, dataRequestId, timeZone;
                ImportInfoHeader(fileName, out requestID, out moniType, out dataRequestId, out timeZone);

                datalist.RequestID = Regex.Replace(requestID, FIELD_QUOTATION, "");

                return;
            }
            if (Path.GetExtension(fileName) == TABLE_FILE_EXTENSION_STRING)
            {
                Dictionary<string, string[][]> resultTbl = new Dictionary<string, string[][]>();
                // The file is parsed into a throw-away dictionary keyed by its base name, and that
                // entry is then moved into the list.
                ImportInfoData(fileName, ref resultTbl);

                string tableName = Path.GetFileNameWithoutExtension(fileName);

                if (!resultTbl.ContainsKey(tableName))
                {
                    return;
                }

                datalist.DataInfoList.Add(new ImportFileDataInfo.DataInfo()
                {
                    DataName = tableName,
                    DataList = resultTbl[tableName]
                });
            }
        }

        /// <summary>
        /// Needs a non-empty request ID and the monitor-info, tx/rx and unit-info tables. Table
        /// names come from distinct file names, so a count of 3 means all three are present.
        /// </summary>
        private bool ImportCheckInfo(ImportFileDataInfo datalist)
        {
            if (string.IsNullOrEmpty(datalist.RequestID))
            {
                return false;
            }

            if (datalist.DataInfoList.FindAll(p => p.DataName == MT_TABLE_MONITORINFO_NAME
                                                         || p.DataName == MT_TABLE_DATATXRX_NAME
                                                         || p.DataName == MT_TABLE_UNITINFO_NAME).Count < 3)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds unit keys for the lump-monitor rows of a unit table with the same hex rules as
        /// Import, and strips quotes from each row's request ID in place. Returns an empty list
        /// when a column is missing. A row whose numeric fields do not parse throws, and the
        /// multi-file Import then fails.
        /// </summary>
        private List<UnitInfo.UnitKeys> GetUnitKeys(ImportFileDataInfo.DataInfo dataInfo)
        {
            List<UnitInfo.UnitKeys> keyselects = new List<UnitInfo.UnitKeys>();
            string[] colNames = dataInfo.DataList[0];
            int colRequestId = Array.IndexOf(colNames, DatabaseFieldDefine.REQUESTID);
            int colUnitAdrs = Array.IndexOf(colNames, DatabaseFieldDefine.UNITADRS);
            int colModelNo = Array.IndexOf(colNames, DatabaseFieldDefine.MODELNO);
            int coldataHigh = Array.IndexOf(colNames, DatabaseFieldDefine.CODEVER1_H);
            int coldataLow = Array.IndexOf(colNames, DatabaseFieldDefine.CODEVER1_L);
            int colvarHigh = Array.IndexOf(colNames, DatabaseFieldDefine.CODEVER2_H);
            int colvarLow = Array.IndexOf(colNames, DatabaseFieldDefine.CODEVER2_L);
            int colswVer1 = Array.IndexOf(colNames, DatabaseFieldDefine.SWVER1);
            int colswVer2 = Array.IndexOf(colNames, DatabaseFieldDefine.SWVER2);
            int colTankyuType = Array.IndexOf(colNames, DatabaseFieldDefine.TANKYUTYPE);

            if (!IsRequiredColumnFound(colRequestId, colModelNo, coldataHigh, coldataLow, colvarHigh, colvarLow, colswVer1, colswVer2, colTankyuType))
            {
                return keyselects;
            }

            for (int row = 1; row < dataInfo.DataList.Length; row++)
            {
                string[] vals = dataInfo.DataList[row];
                vals[colRequestId] = Regex.Replace(vals[colRequestId], FIELD_QUOTATION, "");

                short tankyuType;
                short.TryParse(vals[colTankyuType], out tankyuType);
                if (UnitInfoModel.IsLumpMonitor(tankyuType))
                {
                    UnitInfo.UnitKeys tmpKeys = new UnitInfo.UnitKeys();
                    if (int.Parse(vals[colvarLow]) > 255)
                    {
                        tmpKeys.UnitKey = String.Format(UNITINFO_KEY_FORMAT, int.Parse(vals[colModelNo]), int.Parse(vals[coldataHigh]), int.Parse(vals[coldataLow]) & 0x0F, int.Parse(vals[colvarHigh]) & 0x0F, int.Parse(vals[colvarLow]));
                    }
                    else
                    {
                        tmpKeys.UnitKey = Convert.ToString(int.Parse(vals[colModelNo]), 16).ToUpper().PadLeft(2, '0')
                                        + Convert.ToString(int.Parse(vals[coldataHigh]), 16).ToUpper().PadLeft(2, '0')
                                        + Convert.ToString((int.Parse(vals[coldataLow]) & 0x0F), 16).ToUpper()
                                        + Convert.ToString((int.Parse(vals[colvarHigh]) & 0x0F), 16).ToUpper()
                                        + Convert.ToString(int.Parse(vals[colvarLow]), 16).ToUpper().PadLeft(2, '0');
                    }
                    tmpKeys.SWVer1 = vals[colswVer1];
                    tmpKeys.SWVer2 = vals[colswVer2];
                    tmpKeys.UnitAdrs = int.Parse(vals[colUnitAdrs]);

                    keyselects.Add(tmpKeys);
                }
            }
            return keyselects;
        }

        /// <summary>
        /// Returns true only when each index is 0 or more, meaning Array.IndexOf found every
        /// column.
        /// </summary>
        private bool IsRequiredColumnFound(int kcColumn, int modelnoColumn, int datahighColumn, int datalowColumn, int varhighColumn, int varlowColumn, int swVer1Column, int swVer2Column, int tankyuTypeColumn)
        {
            if (kcColumn <= -1)
            {
                return false;
            }

            if (modelnoColumn <= -1)
            {
                return false;
            }

            if (datahighColumn <= -1)
            {
                return false;
            }

            if (datalowColumn <= -1)
            {
                return false;
            }

            if (varhighColumn <= -1)
            {
                return false;
            }

            if (varlowColumn <= -1)
            {
                return false;
            }

            if (swVer1Column <= -1)
            {
                return false;
            }

            if (swVer2Column <= -1)
            {
                return false;
            }

            if (tankyuTypeColumn <= -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears everything stored for a request before a fresh import or after a failed one:
        /// monitor row, unit rows, tx/rx data, and the monitor and/or error master rows of the
        /// given unit keys. Once the deletes have run, the ID is added to _importedRequestIdList.
        /// </summary>
        private void ImportFileDelete(string requestId, List<UnitInfo.UnitKeys> unitKeys, bool isMonTable, bool isErrTable, UnitInfo unitInfo, TxRxData txRxData, MonTxRxFrame monTxRxFrame, MonDspMaster monDspMaster, ErrTxFrame errTxFrame, ErrDspMaster errDspMaster)
        {
            using (TransactionScope tran = new TransactionScope())
            {
                using (DbConnection con = _mainManager.GetRollbackableConnect())
                {
                    ImportTableIdDelete(requestId, con);
                    unitInfo.Delete(requestId, con);
                    // txRxData.Delete takes no connection argument, so it does not use con.
                    txRxData.Delete(requestId);

                    if (isMonTable)
                    {
                        monTxRxFrame.DeleteFrameList(unitKeys, con);
                        monDspMaster.Delete(unitKeys, con);
                    }
                    if (isErrTable)
                    {
                        errTxFrame.Delete(unitKeys, con);
                        errDspMaster.Delete(unitKeys, con);
                    }

                    _importedRequestIdList.Add(requestId);
                }

                tran.Complete();
            }
        }

        /// <summary>
        /// When no monitor row exists for requestId, it strips quotes from the first data row's
        /// request ID and build date and inserts the table. Otherwise it updates the existing row:
        /// the start becomes startDateTime, the current transmit time becomes the file's end date,
        /// and the file's record count is added. Example: 500 stored plus 120 in the file gives
        /// 620.
        /// </summary>
        private void ImportTableDelete(DbConnection con, string requestId, ImportFileDataInfo.DataInfo monitorInfo, DateTime startDateTime)
        {
            string[] colNames = monitorInfo.DataList[0];
            MonitorInfoModel model = Get(requestId, con);
            if (model == null)
            {
                int colRequestId = Array.IndexOf(colNames, DatabaseFieldDefine.REQUESTID);
                monitorInfo.DataList[1][colRequestId] = Regex.Replace(monitorInfo.DataList[1][colRequestId], FIELD_QUOTATION, "");
                int colMntCDate = Array.IndexOf(colNames, DatabaseFieldDefine.BUILTDATE);
                monitorInfo.DataList[1][colMntCDate] = Regex.Replace(monitorInfo.DataList[1][colMntCDate], FIELD_QUOTATION, "");

                ImportTableExec(MT_TABLE_MONITORINFO_NAME, monitorInfo.DataList, con);
                return;
            }

            model.StartDateTime = startDateTime;

            int colEntryDateTime = Array.IndexOf(colNames, MT_ENDDATE_FIELD_NAME);
            model.CurTxDateTime = monitorInfo.DataList[1][colEntryDateTime].ParseDbDateTime();
            int colRecCount = Array.IndexOf(colNames, DatabaseFieldDefine.CURMONIRECORDNO);
            // int.Parse throws on an empty or non-numeric count, which fails the multi-file
            // Import.
            int recCount = int.Parse(monitorInfo.DataList[1][colRecCount]);
            model.CurMoniRecordNo += recCount;

            this.UpdateImportedMonitorInfo(requestId, model, con);
        }

        /// <summary>
        /// Inserts unit rows, and the optional unit-to-monitor rows, only when the request has no
        /// unit rows yet, so later files of a set reuse the first file's units.
        /// </summary>
        private void ImportUnitInfo(DbConnection con, string requestId, UnitInfo unitInfo, ImportFileDataInfo.DataInfo unitInfoData, ImportFileDataInfo.DataInfo indirectUnitInfoData)
        {
            if (unitInfo.Get(requestId, con).Count <= 0)
            {
                this.ImportTableExec(MT_TABLE_UNITINFO_NAME, unitInfoData.DataList, con);
                if (indirectUnitInfoData != null)
                {
                    this.ImportTableExec(MT_TABLE_UNITINFO_MONITORINFO_NAME, indirectUnitInfoData.DataList, con);
                }
            }
        }

        /// <summary>
        /// For each of the four frame and master tables in the package, checks on con whether any
        /// rows already exist for the unit keys, and inserts the package table only when none do.
        /// With forImportTableOnly, the package tables looked up carry the MT_IMPORTTABLE_EX prefix
        /// but are inserted under the plain table names. With no unit keys nothing happens.
        /// </summary>
        private void ImportDataTable(DbConnection con, UnitInfo unitInfo, MonTxRxFrame monTxRxFrame, MonDspMaster monDspMaster, ErrTxFrame errTxFrame, ErrDspMaster errDspMaster, ImportFileDataInfo datalist, List<UnitInfo.UnitKeys> unitkeys, bool forImportTableOnly)
        {
            if (unitkeys.Count <= 0)
            {
                return;
            }

            string importedDataName = forImportTableOnly ? MT_IMPORTTABLE_EX : "";


            ImportFileDataInfo.DataInfo monTxRxFrameInfo;
            ImportFileDataInfo.DataInfo monDspMasterInfo;
            ImportFileDataInfo.DataInfo errTxFrameInfo;
            ImportFileDataInfo.DataInfo errDspMasterInfo;
            monTxRxFrameInfo = datalist.DataInfoList.Find(p => p.DataName == importedDataName + MT_TABLE_MONTXRXFRAME_NAME);
            monDspMasterInfo = datalist.DataInfoList.Find(p => p.DataName == importedDataName + MT_TABLE_MONDSPMASTER_NAME);
            errTxFrameInfo = datalist.DataInfoList.Find(p => p.DataName == importedDataName + MT_TABLE_ERRTXFRAME_NAME);
            errDspMasterInfo = datalist.DataInfoList.Find(p => p.DataName == importedDataName + MT_TABLE_ERRDSPMASTER_NAME);

            List<MonTxRxFrameModel> monTxRxFrameList = new List<MonTxRxFrameModel>();
            List<MonDspMasterModel> monDspMasterList = new List<MonDspMasterModel>();
            List<ErrTxFrameModel> errTxFrameList = new List<ErrTxFrameModel>();
            List<ErrDspMasterModel> errDspMasterList = new List<ErrDspMasterModel>();

            foreach (UnitInfo.UnitKeys key in unitkeys)
            {
                if (monTxRxFrameInfo != null)
                {
                    // Lists fill only for tables the package carries, so an absent table is
                    // neither queried nor inserted.
                    monTxRxFrameList.AddRange(monTxRxFrame.Get(key.UnitKey, key.SWVer1, key.SWVer2, con));
                }
                if (monDspMasterInfo != null)
                {
                    monDspMasterList.AddRange(monDspMaster.Get(key.UnitKey, key.SWVer1, key.SWVer2, con));
                }
                if (errTxFrameInfo != null)
                {
                    errTxFrameList.AddRange(errTxFrame.Get(key.UnitKey, key.SWVer1, key.SWVer2, con));
                }
                if (errDspMasterInfo != null)
                {
                    errDspMasterList.AddRange(errDspMaster.Get(key.UnitKey, key.SWVer1, key.SWVer2, con));
                }
            }

            // Table data
            if (monTxRxFrameInfo != null && !(monTxRxFrameList.Count > 0))
            {
                this.ImportTableExec(MT_TABLE_MONTXRXFRAME_NAME, monTxRxFrameInfo.DataList, con);
            }
            if (monDspMasterInfo != null && !(monDspMasterList.Count > 0))
            {
                this.ImportTableExec(MT_TABLE_MONDSPMASTER_NAME, monDspMasterInfo.DataList, con);
            }
            if (errTxFrameInfo != null && !(errTxFrameList.Count > 0))
            {
                this.ImportTableExec(MT_TABLE_ERRTXFRAME_NAME, errTxFrameInfo.DataList, con);
            }
            if (errDspMasterInfo != null && !(errDspMasterList.Count > 0))
            {
                this.ImportTableExec(MT_TABLE_ERRDSPMASTER_NAME, errDspMasterInfo.DataList, con);
            }
        }


        /// <summary>
        /// Tries each culture in the order listed and keeps the first reading whose month and day
        /// match defaultTime. When defaultTime equals DateTimeMin, any successful reading is kept.
        /// The order matters because text with both day and month at 12 or less reads differently
        /// by culture. Example: with a reference of month 3 and day 4, a culture that reads month 4
        /// and day 3 is rejected and the next culture is tried. If no culture gives an accepted
        /// reading, text of the form "yyyy/M/d h:mm:ss AM" (or PM) is read by its parts; any other
        /// text ends in a FormatException.
        /// </summary>
        private DateTime ParseCultureDateTime(string targetTime, DateTime defaultTime)
        {
            // Reference value meaning "no reference date". Import's default _mtServerDateTime
            // equals it, which makes the loop accept the first culture that parses.
            DateTime DateTimeMin = new DateTime(2001, 1, 1, 0, 0, 0);
            DateTime ret = new DateTime(2001, 1, 1, 0, 0, 0);
            bool Valid = false;
            foreach (CultureInfo convList in new CultureInfo[] {
                    CultureInfo.GetCultureInfo("ja-JP"),
                    CultureInfo.GetCultureInfo("en-GB"),
                    CultureInfo.GetCultureInfo("en-VN"),
                    CultureInfo.GetCultureInfo("en-MY"),
                    CultureInfo.GetCultureInfo("en-SG"),
                    CultureInfo.GetCultureInfo("en-NZ"),
                    CultureInfo.GetCultureInfo("en-CA"),
                    CultureInfo.GetCultureInfo("en-US"),
                    CultureInfo.GetCultureInfo("en-PH"),
                    CultureInfo.GetCultureInfo("en-ZA"),
                    CultureInfo.GetCultureInfo("en-TT"),
                    CultureInfo.GetCultureInfo("en-AU"),
                    CultureInfo.GetCultureInfo("en-IN"),
                    CultureInfo.GetCultureInfo("en-IE"),
                    CultureInfo.GetCultureInfo("en-HK"),
                    CultureInfo.GetCultureInfo("en-BZ"),
                    CultureInfo.GetCultureInfo("en-ID"),
                    CultureInfo.GetCultureInfo("en-JM"),
                    CultureInfo.GetCultureInfo("zh-CN"),
                    CultureInfo.GetCultureInfo("zh-TW"),
                    CultureInfo.GetCultureInfo("zh-HK"),
                    CultureInfo.GetCultureInfo("zh-SG"),
                    CultureInfo.GetCultureInfo("id-ID"),
                    CultureInfo.GetCultureInfo("ko-KR"),
                    CultureInfo.GetCultureInfo("th-TH"),
                    CultureInfo.GetCultureInfo("hr-HR"),
                    CultureInfo.GetCultureInfo("pl-PL"),
                    CultureInfo.InvariantCulture})
            {
                // TryParse returns false instead of throwing, and reads the text with each
                // culture's date order and separators.
                Valid = DateTime.TryParse(targetTime, convList, DateTimeStyles.None, out ret);
                if (Valid)
                {
                    if (defaultTime.CompareTo(DateTimeMin) == 0)
                    {
                        break;
                    }
                    else if (ret.Month == defaultTime.Month && ret.Day == defaultTime.Day)
                    {
                        break;
                    }
                    else
                    {
                        Valid = false;
                    }
                }
            }
            if (!Valid)
            {
                Match regexMatch = Regex.Match(targetTime, @"^(?<year>\d{4})/(?<month>\d{1,2})/(?<day>\d{1,2}) (?<hour>\d{1,2}):(?<min>[0-5][0-9]):(?<sec>[0-5][0-9]|60) (?<ampm>AM|PM)$", RegexOptions.None);
                if (regexMatch.Success)
                {
                    int year = int.Parse(regexMatch.Groups["year"].Value);
                    int month = int.Parse(regexMatch.Groups["month"].Value);
                    int day = int.Parse(regexMatch.Groups["day"].Value);
                    // Converts 12-hour to 24-hour time: 12 AM gives 12 % 12 + 0 = 0, 12 PM gives 0
                    // + 12 = 12, and 3 PM gives 15. A second of 60 or an impossible month or day
                    // matches the pattern but makes the DateTime constructor throw.
                    int hour = int.Parse(regexMatch.Groups["hour"].Value) % 12 + (regexMatch.Groups["ampm"].Value == "PM" ? 12 : 0);
                    int min = int.Parse(regexMatch.Groups["min"].Value);
                    int sec = int.Parse(regexMatch.Groups["sec"].Value);
                    ret = new DateTime(year, month, day, hour, min, sec);
                }
                else
                {
                    throw new FormatException("datetime format exception");
                }
            }
            return ret;
        }

        /// <summary>
        /// Adds a signed offset written as sign, hours, colon and minutes: "+09:00" adds nine hours
        /// and "-05:30" subtracts five and a half. Any first character other than '+' is treated as
        /// minus. Text without a colon or with non-numeric parts throws.
        /// </summary>
        public static DateTime ConvertUTCDateTime(DateTime targetDateTime, string timeZone)
        {
            string sign = timeZone.Substring(0, 1);
            string[] timeWithoutSign = timeZone.Substring(1).Split(':');
            TimeSpan offset = new TimeSpan(int.Parse(timeWithoutSign[0]), int.Parse(timeWithoutSign[1]), 0);
            long ticks = sign.Equals("+") ? offset.Ticks : -offset.Ticks;
            return targetDateTime.AddTicks(ticks);
        }


        /// <summary>
        /// Produces the two header entries that ImportInfoHeader looks for: the monitor type under
        /// PACKAGE_FORMAT_VERSION, and the request ID under PACKAGE_INFO_CODE_TYPE_STRING with id
        /// appended when non-zero. Both entries end with ROOT_TERMINATE.
        /// </summary>
        private string GetPackageInfo(string requestID, int id, double monitorType)
        {
            return PACKAGE_FORMAT_VERSION + TABLE_SEPARATOR + monitorType.ToString() + ROOT_TERMINATE
                + PACKAGE_INFO_CODE_TYPE_STRING + TABLE_SEPARATOR + requestID + ((id == 0) ? "" : id.ToString(NUMBERFORMAT_NONE_PAD))
                + ROOT_TERMINATE;
        }

        /// <summary>
        /// Parses a table file. The first line that starts with FIELD_INITIAL and is longer than
        /// two characters is the header; the lines after it are tab-split rows. Lines before the
        /// header are ignored, and later lines that start with FIELD_INITIAL and are over two
        /// characters are skipped. The table is stored under the file's base name only with at
        /// least one data row; a duplicate name makes Dictionary.Add throw.
        /// </summary>
        private void ImportInfoData(string fileName, ref Dictionary<string, string[][]> dataTbl)
        {
            using (StreamReader sr = new StreamReader(fileName, _encoding))
            {
                string line;
                List<string[]> dataList = new List<string[]>();

                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Length > 2 && line.Substring(0, 1) == FIELD_INITIAL)
                    {
                        if (dataList.Count == 0)
                        {
                            string[] columnNames = line.Split('\t');
                            for (int col = 0; col < columnNames.Length; col++)
                            {
                                // Drops the first and last character of each name, so "xIDx"
                                // becomes "ID".
                                columnNames[col] = columnNames[col].Substring(1, columnNames[col].Length - 2);
                            }
                            dataList.Add(columnNames);
                        }
                    }
                    else if (dataList.Count >= 1)
                    {
                        // Row length is not checked here. ImportDataTxRx skips rows of the wrong
                        // length, and ConvertToDbParameter builds no parameters for them.
                        string[] columnValues = line.Split('\t');
                        dataList.Add(columnValues);
                    }
                }

                if (dataList.Count >= 2)
                {
                    string[][] resultTbl = new string[dataList.Count][];
                    dataList.CopyTo(resultTbl);
                    dataTbl.Add(Path.GetFileNameWithoutExtension(fileName), resultTbl);
                }
            }
        }

        /// <summary>
        /// Parses a single MNF file that holds all tables in sections, each a marker line, a header
        /// line and rows. A section is stored when a blank line or the end of file follows at least
        /// one data row; the next marker discards rows not yet stored. Headers and rows are
        /// reshaped on the way: monitor-info columns are added or moved, unit-info and
        /// display-master columns dropped, extended info split, and model numbers remapped.
        /// </summary>
        private void ImportInfoForMnf(string fileName, out string requestID, ref Dictionary<string, string[][]> dataTbl)
        {
            requestID = "";
            // The caller's dictionary is replaced, not filled, so anything it held is lost.
            dataTbl = new Dictionary<string, string[][]>();
            List<string[]> dataList = new List<string[]>();
            List<int> columnIndexes = new List<int>();
            string tableName = "";
            int formatVersion = 1;

            using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding(PACKAGE_INFO_FILE_CODE)))
            {
                int linenumber = 0;
                string line;

                while ((line = sr.ReadLine()) != null)
                {
                    // A cancel leaves at once; tables stored so far stay in dataTbl, and the
                    // caller's IsCancel check then returns.
                    if (IsCancel)
                    {
                        return;
                    }
                    linenumber++;
                    // Substring(0, 12) can equal PACKAGE_VERSION only when that constant is 12
                    // characters long; the number is read from character 13, one past a separator.
                    // A missing or unreadable number gives formatVersion 0, and without this line
                    // it stays 1.
                    if (linenumber == 1 && (line.Length > 12) && (line.Substring(0, 12) == PACKAGE_VERSION))
                    {
                        int.TryParse(line.Substring(13), out formatVersion);
                        continue;
                    }

                    if ((linenumber == 1) || (linenumber == 2))
                    {
                        if (line.Length > 9 && line.Substring(0, 9) == DatabaseFieldDefine.REQUESTID)
                        {
                            requestID = line.Substring(10);
                            continue;
                        }
                    }

                    if (line == MNF_MONITORINFO_START)
                    {
                        tableName = MT_TABLE_MONITORINFO_NAME;
                        // Each marker starts a new table; rows of the previous section not yet
                        // stored are discarded.
                        dataList.Clear();
                    }
                    else if (line == MNF_UNITINFO_START)
                    {
                        tableName = MT_TABLE_UNITINFO_NAME;
                        dataList.Clear();
                    }
                    else if (line == MNF_MONTXRXFRAME_START)
                    {
                        tableName = MT_TABLE_MONTXRXFRAME_NAME;
                        dataList.Clear();
                    }
                    else if (line == MNF_MONDSPMASTER_START)
                    {
                        tableName = MT_TABLE_MONDSPMASTER_NAME;
                        dataList.Clear();
                    }
                    else if (line == MNF_ERRTXFRAME_START)
                    {
                        tableName = MT_TABLE_ERRTXFRAME_NAME;
                        dataList.Clear();
                    }
                    else if (line == MNF_ERRDSPMASTER_START)
                    {
                        tableName = MT_TABLE_ERRDSPMASTER_NAME;
                        dataList.Clear();
                    }
                    else if (line == MNF_DATATXRX_START)
                    {
                        tableName = MT_TABLE_DATATXRX_NAME;
                        dataList.Clear();
                    }
                    else if (line == MNF_MTOUTPUTFILEINFO_START)
                    {
                        tableName = MT_TABLE_MTOUTPUTFILEINFO_NAME;
                        dataList.Clear();
                    }
                    else if (line.Length > 2 && line.Substring(0, 1) == FIELD_INITIAL)
                    {
                        if (dataList.Count == 0)
                        {
                            // Headers written with MNF_COLUMN_SEPARATOR_OLD are normalized to the
                            // current separator before the split.
                            line = line.Replace(MNF_COLUMN_SEPARATOR_OLD, MNF_COLUMN_SEPARATOR);
                            List<string> columnNames = new List<string>(line.Split('\t'));
                            columnIndexes.Clear();
                            for (int col = 0; col < columnNames.Count; col++)
                            {
                                columnNames[col] = columnNames[col].Substring(1, columnNames[col].Length - 2);
                            }
                            if (tableName == MT_TABLE_MONITORINFO_NAME)
                            {
                                // Eight columns are appended to the header, and each monitor-info
                                // row later gets eight matching slots so the positions line up.
                                // COMPUTERTYPE, when present, is renamed to MNTTOOL_VERSION and
                                // keeps its values.
                                columnNames.Add(DatabaseFieldDefine.BUILTDATE);
                                columnNames.Add(DatabaseFieldDefine.CREATEUSER);
                                columnNames.Add(DatabaseFieldDefine.CREATECOMPUTER);
                                columnNames.Add(DatabaseFieldDefine.SACCESSCYCLE);
                                columnNames.Add(DatabaseFieldDefine.LACCESSCYCLE);
                                columnNames.Add(DatabaseFieldDefine.MAXREPETITION);
                                columnNames.Add(DatabaseFieldDefine.SCOUNTS);
                                columnNames.Add(DatabaseFieldDefine.MTTIMEZONE);
                                if (columnNames.Contains(DatabaseFieldDefine.COMPUTERTYPE))
                                {
                                    columnNames[columnNames.IndexOf(DatabaseFieldDefine.COMPUTERTYPE)] = DatabaseFieldDefine.MNTTOOL_VERSION;
                                }
                            }
                            else if (tableName == MT_TABLE_UNITINFO_NAME)
                            {
                                // The positions of the three package columns are recorded before
                                // they leave the header, so rows can drop values at those
                                // positions. A column that is absent records -1, which the rows
                                // skip. LUMPMONITORTYPE is appended, and each row gains one slot
                                // for it.
                                columnIndexes.Add(columnNames.IndexOf(PACKAGE_INFO_CODE_TIMESEND));
                                columnIndexes.Add(columnNames.IndexOf(PACKAGE_INFO_CODE_TIMEZONE));
                                columnIndexes.Add(columnNames.IndexOf(PACKAGE_INFO_CODE_DATE));
                                columnNames.Remove(PACKAGE_INFO_CODE_TIMESEND);
                                columnNames.Remove(PACKAGE_INFO_CODE_TIMEZONE);
                                columnNames.Remove(PACKAGE_INFO_CODE_DATE);
                                columnNames.Add(DatabaseFieldDefine.LUMPMONITORTYPE);
                            }
                            else if (tableName == MT_TABLE_MONDSPMASTER_NAME)
                            {
                                // The code-version column's position is recorded, then the column
                                // leaves the header; rows drop that value below.
                                columnIndexes.Add(columnNames.IndexOf(DatabaseFieldDefine.CODEVERSION));
                                columnNames.Remove(DatabaseFieldDefine.CODEVERSION);
                            }
                            dataList.Add(columnNames.ToArray());
                        }
                    }
                    else if (line == "")
                    {
                        // A blank line stores the current section when it has at least one data
                        // row and resets the rows for whatever follows.
                        if (dataList.Count >= 2)
                        {
                            string[][] resultTbl = new string[dataList.Count][];
                            dataList.CopyTo(resultTbl);
                            dataTbl.Add(tableName, resultTbl);
                            dataList.Clear();
                        }
                    }
                    else if (dataList.Count >= 1)
                    {
                        List<string> columnValues = new List<string>(line.Split('\t'));
                        if (tableName == MT_TABLE_MONITORINFO_NAME)
                        {
                            // new string[8] adds eight null slots; columns not filled below stay
                            // null.
                            columnValues.AddRange(new string[8]);
                            int colSystemName = Array.IndexOf(dataList[0], DatabaseFieldDefine.SYSTEMNAME);
                            int colBuiltDate = Array.IndexOf(dataList[0], DatabaseFieldDefine.BUILTDATE);
                            // The SYSTEMNAME value moves to BUILTDATE and the TIMEZONE value moves
                            // to MTTIMEZONE; the source columns are blanked.
                            columnValues[colBuiltDate] = columnValues[colSystemName];
                            columnValues[colSystemName] = "";
                            int colTimeZone = Array.IndexOf(dataList[0], DatabaseFieldDefine.TIMEZONE);
                            int colMtTimeZone = Array.IndexOf(dataList[0], DatabaseFieldDefine.MTTIMEZONE);
                            columnValues[colMtTimeZone] = columnValues[colTimeZone];
                            columnValues[colTimeZone] = "";
                            // From format 2 on, EXTENDINFO over 200 characters packs more data:
                            // characters 0–99 are the user, 100–199 the computer, and the rest
                            // stays as extended info. For flexible monitoring the rest splits into
                            // a 1-character short cycle, a 7-character long cycle, a 1-character
                            // max repetition and the remaining counts, and extended info is
                            // cleared. Example: 215 characters give a 6-character counts value.
                            if (formatVersion > 1)
                            {
                                int colExtendInfo = Array.IndexOf(dataList[0], DatabaseFieldDefine.EXTENDINFO);
                                int colUser = Array.IndexOf(dataList[0], DatabaseFieldDefine.CREATEUSER);
                                int colComputer = Array.IndexOf(dataList[0], DatabaseFieldDefine.CREATECOMPUTER);
                                int colSAccessCycle = Array.IndexOf(dataList[0], DatabaseFieldDefine.SACCESSCYCLE);
                                int colLAccessCycle = Array.IndexOf(dataList[0], DatabaseFieldDefine.LACCESSCYCLE);
                                int colMaxRepetition = Array.IndexOf(dataList[0], DatabaseFieldDefine.MAXREPETITION);
                                int colSCounts = Array.IndexOf(dataList[0], DatabaseFieldDefine.SCOUNTS);
                                string extendInfo = columnValues[colExtendInfo];
                                if (extendInfo.Length > 200)
                                {
                                    columnValues[colUser] = extendInfo.Substring(0, 100).Trim();
                                    columnValues[colComputer] = extendInfo.Substring(100, 100).Trim();
                                    columnValues[colExtendInfo] = extendInfo.Substring(200).Trim();
                                    if (columnValues[Array.IndexOf(dataList[0], DatabaseFieldDefine.MONITYPE)] == MT_DATA_MONITORMODE_FLEXIBLE)
                                    {
                                        columnValues[colSAccessCycle] = extendInfo.Substring(200, 1);
                                        columnValues[colLAccessCycle] = extendInfo.Substring(201, 7);
                                        columnValues[colMaxRepetition] = extendInfo.Substring(208, 1);
                                        columnValues[colSCounts] = extendInfo.Substring(209);
                                        columnValues[colExtendInfo] = "";
                                    }
                                }
                            }
                        }
                        else if (tableName == MT_TABLE_UNITINFO_NAME)
                        {
                            // Each recorded position that is not -1 and lies inside the row is
                            // removed, in the order recorded.
                            foreach (int columnIndex in columnIndexes)
                            {
                                if (columnIndex > -1 && columnValues.Count > columnIndex)
                                {
                                    columnValues.RemoveAt(columnIndex);
                                }
                            }

                            // The extra slot matches the LUMPMONITORTYPE column appended to the
                            // header.
                            columnValues.AddRange(new string[1]);
                            int colExtendInfo = Array.IndexOf(dataList[0], DatabaseFieldDefine.EXTENDINFO);
                            string extendInfo = columnValues[colExtendInfo];
                            string[] extendInfoSplit = extendInfo.Split(new string[] { RECORDNO_SEPARATOR }, StringSplitOptions.None);
                            // When MNF_LUMPMONITOR_KEY appears, the single character 12 past its
                            // start becomes the lump monitor type. Extended info is then cleared,
                            // or, with three or more RECORDNO_SEPARATOR parts, rejoined without
                            // its first part: "p0","p1","p2" become "p1" + separator + "p2".
                            // Without the key, two or more parts are joined back unchanged.
                            if (extendInfo.IndexOf(MNF_LUMPMONITOR_KEY) > -1)
                            {
                                int colLumpMonitorType = Array.IndexOf(dataList[0], DatabaseFieldDefine.LUMPMONITORTYPE);
                                columnValues[colLumpMonitorType] = extendInfo.Substring(extendInfo.IndexOf(MNF_LUMPMONITOR_KEY) + 12, 1);
                                columnValues[colExtendInfo] = "";
                                if (extendInfoSplit.Length >= 3)
                                {
                                    columnValues[colExtendInfo] = string.Join(RECORDNO_SEPARATOR, extendInfoSplit.Skip(1).ToArray());
                                }
                            }
                            else if (extendInfoSplit.Length >= 2)
                            {
                                columnValues[colExtendInfo] = string.Join(RECORDNO_SEPARATOR, extendInfoSplit);
                            }
                            int colModelNo = Array.IndexOf(dataList[0], DatabaseFieldDefine.MODELNO);
                            // Conversion.Val reads the leading number and gives 0 for text without
                            // one. Both tests compare the original value, and each second model
                            // number maps to the first of its pair.
                            int modelNo = (int)Conversion.Val(columnValues[colModelNo]);
                            if (modelNo == TANKYU_56FAMILY_MODELNO2)
                            {
                                columnValues[colModelNo] = TANKYU_56FAMILY_MODELNO.ToString();
                            }
                            if (modelNo == TANKYU_BBGAIBU_MODELNO2)
                            {
                                columnValues[colModelNo] = TANKYU_BBGAIBU_MODELNO.ToString();
                            }
                        }
                        else if (tableName == MT_TABLE_MONDSPMASTER_NAME)
                        {
                            // Positions are removed without a row-length check, so a row too short
                            // for one throws ArgumentOutOfRangeException and ends the import.
                            foreach (int columnIndex in columnIndexes)
                            {
                                if (columnIndex > -1)
                                {
                                    columnValues.RemoveAt(columnIndex);
                                }
                            }
                        }
                        else if (tableName == MT_TABLE_MTOUTPUTFILEINFO_NAME)
                        {
                            int colComment = Array.IndexOf(dataList[0], DatabaseFieldDefine.COMMENT);
                            // The comment is turned from MTDX text back into data with real
                            // separators.
                            columnValues[colComment] = ConvertMtdxTextToData(columnValues[colComment]);
                        }
                        if (tableName == MT_TABLE_MONDSPMASTER_NAME
                            || tableName == MT_TABLE_MONTXRXFRAME_NAME
                            || tableName == MT_TABLE_ERRDSPMASTER_NAME
                            || tableName == MT_TABLE_ERRTXFRAME_NAME)
                        {
                            // Unit key and software version are trimmed, because the delete and
                            // lookup steps search these tables by those values.
                            int colUnitKey = Array.IndexOf(dataList[0], DatabaseFieldDefine.UNITKEY);
                            columnValues[colUnitKey] = columnValues[colUnitKey].Trim();
                            int colSwVersion = Array.IndexOf(dataList[0], DatabaseFieldDefine.SWVERSION);
                            columnValues[colSwVersion] = columnValues[colSwVersion].Trim();
                        }
                        dataList.Add(columnValues.ToArray());
                    }
                }

                // Stores the last section when the file ends without a trailing blank line.
                if (dataList.Count >= 2)
                {
                    string[][] resultTbl = new string[dataList.Count][];
                    dataList.CopyTo(resultTbl);
                    dataTbl.Add(tableName, resultTbl);
                }
            }
        }
        
        /// <summary>
        /// Inserts every data row of a string table into importTable on importCon, one statement
        /// per row, and returns the number of rows sent, not the affected count. Only header
        /// columns that exist in the table are used. Date fields get culture guessing only for the
        /// monitor-info table of an MNF import. An empty table returns 0.
        /// </summary>
        private int ImportTableExec(string importTable, string[][] importTableData, DbConnection importCon)
        {
            int ret = 0;

            if (importTableData.GetLength(0) == 0)
            {
                return 0;
            }

            // ConvertToDbParameter reads values by the renumbered FieldNo and needs the row length
            // to equal the number of matched columns. Rows therefore convert only when every
            // header column exists in the table.
            List<FieldTypeModel> fieldInfo = GetFieldInfo(importTable, importTableData[0], importCon);

            // The insert lists the matched field names in file order through ToInsertString.
            string insertSql = fieldInfo.Select(f => f.FieldName).ToArray().ToInsertString(importTable);
            DateTimeConvertMethod fileHasTxCycle = _isOutputDbFile || importTable != MT_TABLE_MONITORINFO_NAME ? DateTimeConvertMethod.Normal : DateTimeConvertMethod.Culture;

            for (int row = 1; row < importTableData.GetLength(0); row++)
            {
                List<DbParameter> dbParams = new List<DbParameter>();
                dbParams.AddRange(ConvertToDbParameter(importTableData[row], fieldInfo, fileHasTxCycle));

                _mainManager.ExecuteNonQuery(insertSql, dbParams.ToArray(), importCon);

                ret++;
            }

            return ret;
        }

        /// <summary>
        /// Writes tx/rx rows into per-request database files, one table per identity that
        /// TxRxData.GetTableIdentity returns for each row's timestamp. Consecutive rows with the
        /// same identity form a range, and each range is inserted in one SQLite transaction with
        /// record numbers after the table's current maximum. Rows whose length differs from the
        /// header are skipped. On error every database file used by this call is deleted and the
        /// exception rethrown.
        /// </summary>
        private int ImportDataTxRx(string requestid, DateTime startDateTime, string[][] table)
        {
            int ret = 0;
            List<string> createdFile = new List<string>();
            SQLiteConnection tableCreateCon = null;
            List<FieldTypeModel> fieldInfos = new List<FieldTypeModel>();

            int recordNoIndex = -1;

            try
            {
                // A header of one column or less is treated as no data.
                if (table[0].Length <= 1)
                {
                    return 0;
                }

                int amount = table[0].Length;

                int colEntryDateTime = Array.IndexOf(table[0], MT_DATETIME_FIELD_NAME);

                TxRxData txRxData = new TxRxData(_mainManager, _mtServerManager);

                List<IdentityRange> identityRangeList = new List<IdentityRange>();

                int tableCount = table.GetLength(0);
                int start = 1;

                // Ranges split wherever a later full-length row maps to another identity; short
                // rows keep the current one. Example: rows 1–3 in identity 0 and rows 4–5 in
                // identity 1 give ranges 1–3 and 4–5.
                int identityNumber = txRxData.GetTableIdentity(requestid, startDateTime, table[1][colEntryDateTime].ParseDbDateTime());

                for (int index = 1; index < tableCount; index++)
                {
                    int capturedIdentity = identityNumber;
                    if (amount == table[index].Length)
                    {
                        capturedIdentity = txRxData.GetTableIdentity(requestid, startDateTime, table[index][colEntryDateTime].ParseDbDateTime());
                    }
                    if (identityNumber != capturedIdentity)
                    {
                        identityRangeList.Add(new IdentityRange() { Identity = identityNumber, StartIndex = start, EndIndex = index - 1 });
                        start = index;
                        identityNumber = capturedIdentity;
                    }
                    // The last row closes the final range, so the list always ends at tableCount -
                    // 1.
                    if (index == tableCount - 1)
                    {
                        identityRangeList.Add(new IdentityRange() { Identity = identityNumber, StartIndex = start, EndIndex = index });
                    }
                }

                foreach (IdentityRange identity in identityRangeList)
                {
                    txRxData.GetTableIdentity(requestid, identity.Identity);
                    int maxNo = txRxData.GetMaxNo(requestid, identity.Identity);
                    // A maximum of zero or below restarts numbering at 1.
                    maxNo = maxNo <= 0 ? 0 : maxNo;
                    string dbFileName = txRxData.GetCreatedSDFFilename(requestid, identity.Identity);

                    if (createdFile.Find(p => p == dbFileName) == null)
                    {
                        createdFile.Add(dbFileName);
                    }
                    // Only one data file is open at a time; the previous one closes before the
                    // next range opens.
                    if (tableCreateCon != null)
                    {
                        tableCreateCon.Close();
                    }
                    tableCreateCon = _mainManager.ConnectSQLite(dbFileName, JournalMode.Off);
                    string tableName = TxRxData.GetTableName(requestid, identity.Identity);

                    // Column metadata is read once, from the first range's table, and reused for
                    // every later range.
                    if (!fieldInfos.Any())
                    {
                        fieldInfos = GetFieldInfo(tableName, table[0], tableCreateCon);
                        recordNoIndex = fieldInfos.FirstOrDefault(p => p.FieldName == MT_RECORDNO_FIELD_NAME)?.FieldNo ?? -1;
                    }
                    string insertSql = string.Format(SqlResourceManager.GetString("DataTxRxInsert"), tableName);

                    int previousPer = 0;

                    using (SQLiteTransaction tran = tableCreateCon.BeginTransaction())
                    {
                        for (int ln = identity.StartIndex; ln <= identity.EndIndex; ln++)
                        {
                            if (amount == table[ln].Length)
                            {
                                if (recordNoIndex != -1)
                                {
                                    // Record numbers from the file are replaced: with maxNo 40 the
                                    // range's rows get 41, 42 and so on.
                                    table[ln][recordNoIndex] = (++maxNo).ToString();
                                }
                                List<DbParameter> dbParams = new List<DbParameter>();
                                dbParams.AddRange(ConvertToDbParameter(table[ln], fieldInfos));

                                _mainManager.ExecuteNonQuery(insertSql, dbParams.ToArray(), tableCreateCon);
                                // Maps row progress onto 10–90: row 50 of a 101-row table gives 10
                                // + 50/101 × 80 ≈ 49.6, truncated to 49. Only changed values are
                                // reported.
                                int percentage = (int)(10 + (ln / ((double)tableCount)) * 100 * 0.8);
                                if (previousPer != percentage)
                                {
                                    ProgressChanged(percentage, null);
                                    previousPer = percentage;
                                }
                                ret++;
                                // A cancel commits what this range has inserted and returns the
                                // count; earlier ranges also stay.
                                if (IsCancel)
                                {
                                    tran.Commit();
                                    return ret;
                                }
                            }
                        }
                        tran.Commit();
                    }
                }
                return ret;
            }
            catch (Exception)
            {
                if (tableCreateCon != null)
                {
                    tableCreateCon.Close();
                }
                // Every file name gathered in this call is deleted before the exception continues
                // to the caller.
                foreach (string file in createdFile)
                {
                    File.Delete(file);
                }
                throw;
            }
            finally
            {
                if (tableCreateCon != null)
                {
                    tableCreateCon.Close();
                }
            }
        }

        /// <summary>
        /// Keeps the names in columns that exist in the table, in file order, and numbers them 0,
        /// 1, 2 and so on; names not in the table are dropped. The models come from a fresh
        /// GetTableInfo call, so the numbering does not reach other calls.
        /// </summary>
        private List<FieldTypeModel> GetFieldInfo(string table, IEnumerable<string> columns, DbConnection con)
        {
            List<FieldTypeModel> tableInfo = GetTableInfo(table, con);
            int fieldNo = 0;
            List<FieldTypeModel> fieldInfo = columns.Where(c => tableInfo.Any(p => p.FieldName == c)).Select(c =>
            {
                return tableInfo.First(f => f.FieldName == c);
            }).ToList();
            fieldInfo.ForEach(p => p.FieldNo = fieldNo++);
            return fieldInfo;
        }

        /// <summary>
        /// Formats the table name into the DbTableInfo statement and reads one row per column:
        /// position 0 as the column number, 1 as the name, 2 as the declared type and 3 as a flag
        /// where 0 means nullable.
        /// </summary>
        private List<FieldTypeModel> GetTableInfo(string table, DbConnection con)
        {
            List<FieldTypeModel> ret = new List<FieldTypeModel>();
            string sql = String.Format(SqlResourceManager.GetString("DbTableInfo"), table);

            using (DbDataReader reader = _mainManager.ReaderOpen(sql, new DbParameter[0], con))
            {
                while (reader != null && reader.Read())
                {
                    object[] objs = new object[reader.FieldCount];
                    reader.GetValues(objs);
                    _mainManager.ConvertNullToEmptyString(objs);
                    ret.Add(new FieldTypeModel(Convert.ToInt32(objs[0]), (string)objs[1], Convert.ToInt32(objs[3]) == 0, GetFieldType((string)objs[2])));
                }
            }

            return ret;
        }

        /// <summary>
        /// Only INTEGER and REAL, in any case, get numeric handling; any other declared type,
        /// including an empty one, is treated as text.
        /// </summary>
        private Type GetFieldType(string colType)
        {
            switch (colType.ToUpper())
            {
                case SQLITE_FIELD_TYPE_INTEGER:
                    return typeof(int);
                case SQLITE_FIELD_TYPE_REAL:
                    return typeof(double);
                default:
                    return typeof(string);
            }
        }

        /// <summary>
        /// Returns no parameters when the row length differs from the field count. Each parameter
        /// is named COLUMNH_NAME plus the field name and takes the row value at FieldNo.
        /// </summary>
        private IEnumerable<DbParameter> ConvertToDbParameter(string[] datas, List<FieldTypeModel> infos, DateTimeConvertMethod method = DateTimeConvertMethod.Normal)
        {
            List<DbParameter> parameters = new List<DbParameter>();
            if (datas.Length != infos.Count)
            {
                return parameters;
            }
            infos.ForEach(p => parameters.Add(_mainManager.GetDbParameter(COLUMNH_NAME + p.FieldName, ConvertValue(datas[p.FieldNo], p, method))));

            return parameters;
        }

        /// <summary>
        /// Integer and real values parse, or fall back to null for nullable columns and 0
        /// otherwise; "" in a NOT NULL integer column gives 0. Date fields are parsed, shifted by
        /// _mtTimeZone when set, and written back in the tool's date format. Other text passes
        /// through, except TEBIKI_EXTEND_FIELD_VALUE_NODATA_FALSE, which becomes empty.
        /// </summary>
        private object ConvertValue(string data, FieldTypeModel info, DateTimeConvertMethod method = DateTimeConvertMethod.Normal)
        {
            if (info.FieldType == typeof(int))
            {
                int intData;
                if (int.TryParse(data, out intData))
                {
                    return intData;
                }
                return info.Nullable ? null : 0;
            }
            if (info.FieldType == typeof(double))
            {
                double doubleData;
                if (double.TryParse(data, out doubleData))
                {
                    return doubleData;
                }
                return info.Nullable ? null : 0d;
            }
            // Date fields are recognized by name in FieldTypeModel and handled only when their
            // declared type maps to text.
            if (info.FieldType == typeof(string) && info.IsDateTimeField)
            {
                DateTime dateTimeData;
                if (!data.TryParseMntToolDateTime(out dateTimeData))
                {
                    if (method == DateTimeConvertMethod.Culture)
                    {
                        // Culture parsing against the MNF reference date; Convert.ToDateTime uses
                        // the current culture and throws FormatException on unreadable text, which
                        // fails the import.
                        dateTimeData = ParseCultureDateTime(data, _mtServerDateTime);
                    }
                    else
                    {
                        dateTimeData = Convert.ToDateTime(data);
                    }
                }
                if (!String.IsNullOrEmpty(_mtTimeZone))
                {
                    // With _mtTimeZone "+09:00", a value read as 10:00 is stored as 19:00.
                    dateTimeData = ConvertUTCDateTime(dateTimeData, _mtTimeZone);
                }
                return dateTimeData.ToMntToolDateTimeString();
            }
            else if (info.FieldType == typeof(string))
            {
                if (data == TEBIKI_EXTEND_FIELD_VALUE_NODATA_FALSE)
                {
                    data = "";
                }
            }
            return data;
        }

        /// <summary>
        /// Inclusive row span from StartIndex to EndIndex of the tx/rx string table that goes into
        /// the table for Identity.
        /// </summary>
        private class IdentityRange
        {
            public int Identity { get; set; }
            public int EndIndex { get; set; }
            public int StartIndex { get; set; }
        }

        /// <summary>
        /// Metadata of one table column as read by GetTableInfo; GetFieldInfo reassigns FieldNo to
        /// the value's position within a converted row.
        /// </summary>
        private class FieldTypeModel
        {
            /// <summary>
            /// Names of the columns that hold dates; the constructor matches them without regard to
            /// case.
            /// </summary>
            private readonly List<string> lowDateFieldName = new List<string>()
            {
                MT_INSERTDATE_FIELD_NAME,
                MT_DATETIME_FIELD_NAME,
                MT_NNMAXDATE_FIELD_NAME,
                MT_NNMINDATE_FIELD_NAME,
                MT_SETDATE_FIELD_NAME,
                MT_UNITINFO_LASTDATE_FIELD_NAME,
                MT_ENDDATE_FIELD_NAME,
                MT_EENMAXDATE_FIELD_NAME,
                MT_EENMINDATE_FIELD_NAME
            };

            public int FieldNo { get; set; }

            public string FieldName { get; private set; }

            public bool Nullable { get; private set; }

            public bool IsDateTimeField { get; private set; }

            public Type FieldType { get; private set; }

            public FieldTypeModel(int fieldNo, string fieldName, bool nullable, Type fieldType)
            {
                FieldNo = fieldNo;
                FieldName = fieldName;
                FieldType = fieldType;
                Nullable = nullable;

                string lowFiledName = fieldName.ToLower();
                // Both sides are lower-cased, so a column named in any case counts as a date
                // field.
                IsDateTimeField = lowDateFieldName.Any(a => a.ToLower() == lowFiledName);
            }
        }

        /// <summary>
        /// Chooses how ConvertValue reads dates the tool format does not match: Normal uses
        /// Convert.ToDateTime, and Culture uses ParseCultureDateTime against _mtServerDateTime.
        /// </summary>
        private enum DateTimeConvertMethod
        {
            Normal,
            Culture
        }


    }
}
