/*
 * Column names of MonitorInfo and the import-package tables, kept as string constants in
 * alphabetical order. Each value is spelled exactly like its identifier. When a statement takes
 * both a column name and its parameter name from the same constant, the two stay the same string.
 */
namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// Column names of the MonitorInfo table and of the tables of import packages. They also name
    /// the parameters of the MonitorInfo statements (a parameter named REQUESTID binds @REQUESTID).
    /// </summary>
    public static class DatabaseFieldDefine
    {
        /// <summary>
        /// Changing a value renames the column in SQL and its parameter at once, so tables already
        /// stored under the old name would no longer match.
        /// </summary>
        public const string ACCESSNO = "ACCESSNO";
        public const string ACSYSTEMNAME = "ACSYSTEMNAME";
        public const string ANOTHER_INFO_1 = "ANOTHER_INFO_1";
        public const string AREANAME = "AREANAME";
        public const string BUILTDATE = "BUILTDATE";
        /// <summary>
        /// CODEVER1_H to CODEVER2_L are four separate columns. ToolConst.strFmt3 puts CODEVER1_H
        /// and a CODEVER2_L above 255 into a unit key, giving CODEVER2_L four hex digits there:
        /// 0x1A2 becomes "01A2".
        /// </summary>
        public const string CODEVER1_H = "CODEVER1_H";
        public const string CODEVER1_L = "CODEVER1_L";
        public const string CODEVER2_H = "CODEVER2_H";
        public const string CODEVER2_L = "CODEVER2_L";
        public const string CODEVERSION = "CODEVERSION";
        public const string COMMANDINTERVAL = "COMMANDINTERVAL";
        public const string COMMENT = "COMMENT";
        public const string COMPUTERTYPE = "COMPUTERTYPE";
        public const string CONNECT_STATUS = "CONNECT_STATUS";
        public const string CREATECOMPUTER = "CREATECOMPUTER";
        public const string CREATEUSER = "CREATEUSER";
        public const string CURMONIRECORDNO = "CURMONIRECORDNO";
        public const string CURTXDATETIME = "CURTXDATETIME";
        public const string CUSTOMERNAME = "CUSTOMERNAME";
        public const string DATATYPE = "DATATYPE";
        public const string DBNAME = "DBNAME";
        public const string DIALUP_NAME = "DIALUP_NAME";
        public const string ENDDATETIME = "ENDDATETIME";
        public const string EXTENDINFO = "EXTENDINFO";
        public const string FINISHED = "FINISHED";
        public const string G50_IPADDR = "G50_IPADDR";
        public const string G50_LOCATIONID = "G50_LOCATIONID";
        public const string G50_MAILFROM = "G50_MAILFROM";
        public const string G50_MAILTO1 = "G50_MAILTO1";
        public const string G50_MAILTO2 = "G50_MAILTO2";
        public const string G50_MAILTO3 = "G50_MAILTO3";
        public const string G50_MAILTO4 = "G50_MAILTO4";
        public const string G50_MAILTO5 = "G50_MAILTO5";
        public const string G50_NAME = "G50_NAME";
        public const string G50_PRODUCTNO = "G50_PRODUCTNO";
        public const string IS_FLEXIBLE_CYCLE = "IS_FLEXIBLE_CYCLE";
        public const string LACCESSCYCLE = "LACCESSCYCLE";
        public const string LOGIN_PASSWORD = "LOGIN_PASSWORD";
        public const string LUMPMONITORTYPE = "LUMPMONITORTYPE";
        public const string MAXREPETITION = "MAXREPETITION";
        public const string MNTIDLIST = "MNTIDLIST";
        public const string MNTTOOL_VERSION = "MNTTOOL_VERSION";
        public const string MODELNO = "MODELNO";
        public const string MONITORNAME = "MONITORNAME";
        public const string MONITYPE = "MONITYPE";
        public const string MTTIMEZONE = "MTTIMEZONE";
        public const string NOTIFYINTERVAL = "NOTIFYINTERVAL";
        public const string OPERATEMODE = "OPERATEMODE";
        public const string OS_LOCALIZE_INFO = "OS_LOCALIZE_INFO";
        public const string OS_VERSION = "OS_VERSION";
        public const string POPACCESSINTERVAL = "POPACCESSINTERVAL";
        public const string REQUESTID = "REQUESTID";
        public const string SACCESSCYCLE = "SACCESSCYCLE";
        public const string SCOUNTS = "SCOUNTS";
        public const string SENDINTERVAL = "SENDINTERVAL";
        public const string SERIESNAME = "SERIESNAME";
        public const string SERIESNO = "SERIESNO";
        public const string SMTP_IPADDR = "SMTP_IPADDR";
        public const string STARTDATETIME = "STARTDATETIME";
        public const string SUPPORT_COMMENT = "SUPPORT_COMMENT";
        /// <summary>
        /// These share names with LumpDbModel's key fields SWVer1 and SWVer2, and UNITKEY with
        /// UnitKey, but the letter case differs.
        /// </summary>
        public const string SWVER1 = "SWVER1";
        public const string SWVER2 = "SWVER2";
        public const string SWVERSION = "SWVERSION";
        public const string SYSTEMNAME = "SYSTEMNAME";
        public const string TABLENAME = "TABLENAME";
        public const string TANKYUTYPE = "TANKYUTYPE";
        public const string TIMEZONE = "TIMEZONE";
        public const string UNITADRS = "UNITADRS";
        public const string UNITKEY = "UNITKEY";
        /// <summary>
        /// The last column name; the sort keyword that follows is an ORDER BY direction, not a
        /// column.
        /// </summary>
        public const string UPDATED = "UPDATED";

        /// <summary>Ascending sort keyword for MonitorInfo.GetAll.</summary>
        public const string ASC_SORT_KIND = "ASC";
    }
}
