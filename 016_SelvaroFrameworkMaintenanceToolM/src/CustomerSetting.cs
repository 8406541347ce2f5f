/*
 * Stores and reads customers' air-conditioning systems in the main SQLite database. Area, customer
 * and system names sit in AreaList, CustomerList and AcSystemList. Each system's connection
 * settings sit in one MonitorInfo row, which AutoRemoteMonInfo links to the system by a request
 * ID. GetAll joins these tables and rebuilds an OperateMode from the MonitorInfo columns, and Save
 * writes the same columns back inside one transaction. The column-to-field mapping in the two
 * methods must therefore be kept in step.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.MaintenanceTool.MtSqliteLibrary;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 顧客仕様の登録（顧客の空調システムごとの接続設定）
    /// </summary>
    public class CustomerSystemModel
    {
        /// <summary>AcSystemListのID（未登録は0）</summary>
        public long AcSystemID { get; set; }

        /// <summary>地域・顧客・系統名</summary>
        public CustomerSettingInfoModel Info { get; set; } = new CustomerSettingInfoModel();

        /// <summary>コメント</summary>
        public string Comment { get; set; } = "";

        /// <summary>接続設定</summary>
        public OperateMode Mode { get; set; } = new OperateMode();
    }

    /// <summary>
    /// 顧客仕様の登録をメインDBで扱う：顧客・地域・系統は CustomerList/AreaList/AcSystemList、
    /// 系統の接続設定は AutoRemoteMonInfo が系統に結び付ける MonitorInfo の行（モニタ種別 "Customer"）
    /// </summary>
    public class CustomerSetting
    {
        /// <summary>
        /// This value goes into MONITYPE and is also the prefix of each request ID, so changing it
        /// unlinks systems saved earlier from their settings rows.
        /// </summary>
        private const string MONITYPE_CUSTOMER = "Customer";

        /// <summary>
        /// Open runs these on every connection. IF NOT EXISTS makes them no-ops once the tables
        /// exist. MonitorInfo is not among them.
        /// </summary>
        private static readonly string[] CreateSqls =
        {
            "CREATE TABLE IF NOT EXISTS AreaList (AreaID INTEGER PRIMARY KEY, AreaName TEXT, Updated DATETIME)",
            "CREATE TABLE IF NOT EXISTS CustomerList (CustomerID INTEGER PRIMARY KEY, CustomerName TEXT, AreaID INTEGER, Updated DATETIME)",
            "CREATE TABLE IF NOT EXISTS AcSystemList (AcSystemID INTEGER PRIMARY KEY, CustomerID INTEGER, AcSystemName TEXT, Updated DATETIME)",
            "CREATE TABLE IF NOT EXISTS AutoRemoteMonInfo (AreaID INTEGER, CustomerID INTEGER, AcSystemID INTEGER, RequestID TEXT, Updated DATETIME)",
        };

        /// <summary>
        /// The LEFT JOINs keep a system listed when its customer, area or settings row is missing.
        /// IFNULL turns the missing names into '' so GetString does not meet a NULL, but the
        /// MonitorInfo columns at indexes 5 to 16 may still be NULL.
        /// </summary>
        private const string SELECT_SQL =
            "SELECT s.AcSystemID, IFNULL(a.AreaName, ''), IFNULL(c.CustomerName, ''), IFNULL(s.AcSystemName, ''), IFNULL(m.COMMENT, ''), "
            + "m.DATATYPE, m.SERIESNAME, m.SERIESNO, m.ACCESSNO, m.OPERATEMODE, m.DIALUP_NAME, m.G50_NAME, m.LOGIN_PASSWORD, m.G50_IPADDR, "
            + "m.SMTP_IPADDR, m.G50_MAILTO1, m.ANOTHER_INFO_1 "
            + "FROM AcSystemList s LEFT JOIN CustomerList c ON c.CustomerID = s.CustomerID LEFT JOIN AreaList a ON a.AreaID = c.AreaID "
            + "LEFT JOIN AutoRemoteMonInfo r ON r.AcSystemID = s.AcSystemID LEFT JOIN MonitorInfo m ON m.REQUESTID = r.RequestID "
            + "ORDER BY a.AreaName, c.CustomerName, s.AcSystemName";

        private readonly string _mainDbPath;

        public CustomerSetting(MainteToolNetLibrary mtNetPack)
        {
            _mainDbPath = mtNetPack.DBManager.MainDbPath;
        }

        /// <summary>
        /// 登録済みの系統（地域・顧客・系統名順）
        /// </summary>
        public List<CustomerSystemModel> GetAll()
        {
            var result = new List<CustomerSystemModel>();
            using (SQLiteConnection con = Open())
            using (var command = new SQLiteCommand(SELECT_SQL, con))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Columns 0 to 4 are never NULL here: AcSystemID is the primary key and the
                    // others pass through IFNULL.
                    var model = new CustomerSystemModel { AcSystemID = reader.GetInt64(0), Comment = reader.GetString(4) };
                    model.Info.AreaName = reader.GetString(1);
                    model.Info.CustomerName = reader.GetString(2);
                    model.Info.SystemName = reader.GetString(3);
                    // A NULL DATATYPE means no MonitorInfo row was joined, so Mode keeps the
                    // defaults of a new OperateMode.
                    if (!reader.IsDBNull(5))
                    {
                        OperateMode mode = model.Mode;
                        mode.ConnectDevice = (OperateMode.ConnectDeviceType)Convert.ToInt32(reader.GetValue(5));
                        // SERIESNAME must be a MNConverterModel name, as Save writes it with
                        // ToString. Any other text makes Enum.Parse throw and ends the whole read.
                        mode.MnConverterInfo.Model = (MNConverterModel)Enum.Parse(typeof(MNConverterModel), reader.GetString(6));
                        // SERIESNO holds one number for both connection enums, so both fields get
                        // it. Save stores the G50 value when the device is G50 and the converter
                        // value otherwise, so the device type says which of the two applies.
                        mode.MnConverterInfo.ConnectType = (MNConverterConnect)Convert.ToInt32(reader.GetValue(7));
                        mode.G50Info.G50Connect = (G50ConnectMode)Convert.ToInt32(reader.GetValue(7));
                        // Columns are reused under other names: ACCESSNO holds the modem number
                        // and OPERATEMODE the tone. DIALUP_NAME, G50_NAME and LOGIN_PASSWORD hold
                        // the dial-up entry, user and password, G50_IPADDR and SMTP_IPADDR the G50
                        // and VPN addresses, and G50_MAILTO1 the mail address.
                        mode.MnConverterInfo.ModemTelNo = Text(reader, 8);
                        mode.MnConverterInfo.ModemTone = (MNConverterModemTone)Convert.ToInt32(reader.GetValue(9));
                        mode.G50Info.DialupEntryName = Text(reader, 10);
                        mode.G50Info.DialupUserName = Text(reader, 11);
                        mode.G50Info.DialupPassword = Text(reader, 12);
                        mode.G50Info.G50IPAddress = Text(reader, 13);
                        mode.G50Info.VPNIPAddress = Text(reader, 14);
                        mode.G50Info.SmtpToAddress = Text(reader, 15);
                        // ANOTHER_INFO_1 holds the USB series name. When it is empty, the USB
                        // conversion settings are left untouched.
                        string usbSeries = Text(reader, 16);
                        if (usbSeries != "")
                        {
                            mode.UsbSerialConversionInformation.IsActive = true;
                            mode.UsbSerialConversionInformation.Series = (UsbSerialConversionInformation.eSeries)Enum.Parse(typeof(UsbSerialConversionInformation.eSeries), usbSeries);
                        }
                    }
                    result.Add(model);
                }
            }
            return result;
        }

        /// <summary>
        /// 系統を登録する（AcSystemIDが0なら追加、それ以外は更新）。顧客名がなければ顧客も追加する
        /// </summary>
        /// <returns>系統のAcSystemID</returns>
        public long Save(CustomerSystemModel model)
        {
            DateTime now = DateTime.Now;
            using (SQLiteConnection con = Open())
            using (SQLiteTransaction transaction = con.BeginTransaction())
            {
                // Customers are matched by exact name, and ExecuteScalar gives null when no row
                // matches, which leads to the insert. If several customers share the name, the
                // first row returned is used.
                object customerId = Scalar(con, "SELECT CustomerID FROM CustomerList WHERE CustomerName = @NAME", "@NAME", model.Info.CustomerName);
                if (customerId == null)
                {
                    // A customer created here gets no AreaID, so its area name reads back as ''.
                    Execute(con, "INSERT INTO CustomerList (CustomerName, Updated) VALUES (@NAME, @NOW)", "@NAME", model.Info.CustomerName, "@NOW", now);
                    customerId = con.LastInsertRowId;
                }
                long id = model.AcSystemID;
                if (id == 0)
                {
                    Execute(con, "INSERT INTO AcSystemList (CustomerID, AcSystemName, Updated) VALUES (@CID, @NAME, @NOW)",
                        "@CID", customerId, "@NAME", model.Info.SystemName, "@NOW", now);
                    id = con.LastInsertRowId;
                    // Links the new system to its settings row, with area and customer copied from
                    // CustomerList. The request ID comes from the new ID, so AcSystemID 7 gives
                    // "Customer_7".
                    Execute(con, "INSERT INTO AutoRemoteMonInfo (AreaID, CustomerID, AcSystemID, RequestID, Updated) "
                        + "SELECT AreaID, CustomerID, @ID, @REQ, @NOW FROM CustomerList WHERE CustomerID = @CID",
                        "@ID", id, "@REQ", RequestId(id), "@NOW", now, "@CID", customerId);
                }
                else
                {
                    // For an existing system, only its customer and name are rewritten. The
                    // AutoRemoteMonInfo link made at insert time stays as it is.
                    Execute(con, "UPDATE AcSystemList SET CustomerID = @CID, AcSystemName = @NAME, Updated = @NOW WHERE AcSystemID = @ID",
                        "@CID", customerId, "@NAME", model.Info.SystemName, "@NOW", now, "@ID", id);
                }
                OperateMode mode = model.Mode;
                bool isG50 = mode.ConnectDevice == OperateMode.ConnectDeviceType.G50;
                // Deleting before the insert replaces the settings row for this system instead of
                // adding a second one.
                Execute(con, "DELETE FROM MonitorInfo WHERE REQUESTID = @REQ", "@REQ", RequestId(id));
                // AREANAME is looked up through the customer's area and is NULL when the customer
                // has none. @CONNECT picks the G50 or converter connection type by isG50.
                Execute(con, "INSERT INTO MonitorInfo (REQUESTID, MONITYPE, CUSTOMERNAME, ACSYSTEMNAME, AREANAME, COMMENT, DATATYPE, SERIESNAME, SERIESNO, "
                    + "ACCESSNO, OPERATEMODE, DIALUP_NAME, G50_NAME, LOGIN_PASSWORD, G50_IPADDR, SMTP_IPADDR, G50_MAILTO1, ANOTHER_INFO_1, UPDATED) "
                    + "VALUES (@REQ, @TYPE, @CUSTOMER, @SYSTEM, (SELECT a.AreaName FROM CustomerList c JOIN AreaList a ON a.AreaID = c.AreaID WHERE c.CustomerID = @CID), "
                    + "@COMMENT, @DEVICE, @MODEL, @CONNECT, @TEL, @TONE, @ENTRY, @USER, @PASSWORD, @IP, @VPNIP, @MAIL, @USB, @NOW)",
                    "@REQ", RequestId(id), "@TYPE", MONITYPE_CUSTOMER, "@CUSTOMER", model.Info.CustomerName, "@SYSTEM", model.Info.SystemName,
                    "@CID", customerId, "@COMMENT", model.Comment, "@DEVICE", (int)mode.ConnectDevice, "@MODEL", mode.MnConverterInfo.Model.ToString(),
                    "@CONNECT", isG50 ? (int)mode.G50Info.G50Connect : (int)mode.MnConverterInfo.ConnectType,
                    "@TEL", mode.MnConverterInfo.ModemTelNo, "@TONE", (int)mode.MnConverterInfo.ModemTone,
                    "@ENTRY", mode.G50Info.DialupEntryName, "@USER", mode.G50Info.DialupUserName, "@PASSWORD", mode.G50Info.DialupPassword,
                    "@IP", mode.G50Info.G50IPAddress, "@VPNIP", mode.G50Info.VPNIPAddress, "@MAIL", mode.G50Info.SmtpToAddress,
                    "@USB", mode.UsbSerialConversionInformation.IsActive ? mode.UsbSerialConversionInformation.Series.ToString() : "", "@NOW", now);
                transaction.Commit();
                return id;
            }
        }

        private static string RequestId(long acSystemId)
        {
            return MONITYPE_CUSTOMER + "_" + acSystemId;
        }

        private static string Text(SQLiteDataReader reader, int index)
        {
            // A NULL gives ""; any other value is converted to text, so a numeric column reads
            // back as its digits.
            return reader.IsDBNull(index) ? "" : Convert.ToString(reader.GetValue(index));
        }

        private SQLiteConnection Open()
        {
            SQLiteConnection con = SQLiteFile.Open(_mainDbPath, JournalMode.Delete);
            foreach (string sql in CreateSqls)
            {
                // Rerunning CreateSqls on each open lets GetAll and Save work on a database where
                // the list tables do not exist yet.
                Execute(con, sql);
            }
            return con;
        }

        private static SQLiteCommand Command(SQLiteConnection con, string sql, object[] parameters)
        {
            var command = new SQLiteCommand(sql, con);
            // Parameters come as name/value pairs: ("@NAME", "x", "@NOW", now) adds two. A
            // trailing unpaired element is ignored.
            for (int i = 0; i + 1 < parameters.Length; i += 2)
            {
                command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
            }
            return command;
        }

        private static void Execute(SQLiteConnection con, string sql, params object[] parameters)
        {
            using (SQLiteCommand command = Command(con, sql, parameters))
            {
                command.ExecuteNonQuery();
            }
        }

        private static object Scalar(SQLiteConnection con, string sql, params object[] parameters)
        {
            using (SQLiteCommand command = Command(con, sql, parameters))
            {
                return command.ExecuteScalar();
            }
        }
    }
}
