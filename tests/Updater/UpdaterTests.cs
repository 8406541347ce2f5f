/*
 * Runs the updater executable as a child process with a command name, the fixed arguments false
 * and 0,0, and folder paths. It checks the exit code and the SQLite files the updater leaves in a
 * per-test v5 folder. Fixtures are written straight into a v4 folder beside it through
 * System.Data.SQLite, and Scalar reads results back. The cases below expect 0 on success, 1 for a
 * bad command or parameters and 2 for a failed job. The ConvertTxRx cancel case calls
 * MntToolNetUpdateCommand in process, where a cancel callback can be passed.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using MntToolNetUpdater;
using MntToolNetUpdater.Database;
using Xunit;

namespace MaintenanceTool.Tests.Updater
{
    /// <summary>
    /// MntToolNetUpdater.exe jobs on v4 fixtures (SQLite files with the v4 layout, read through the SqlServerCe stand-in).
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets a new GUID-named parent folder with v4 and v5 side by side in
        /// it, so tests do not share files.
        /// </summary>
        private readonly string _v4 = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"), "v4");
        private readonly string _v5;

        public UpdaterTests()
        {
            _v5 = Path.Combine(Path.GetDirectoryName(_v4), "v5");
            Directory.CreateDirectory(_v4);
            Directory.CreateDirectory(_v5);
        }

        /// <summary>
        /// Deletes the whole parent folder, v4 and v5 together, after each test.
        /// </summary>
        public void Dispose() => Directory.Delete(Path.GetDirectoryName(_v4), true);

        private static (int code, string output) Run(params string[] args)
        {
            // The updater's path is taken from the assembly that defines MntToolNetUpdateCommand.
            string exe = typeof(MntToolNetUpdateCommand).Assembly.Location;
            string quoted = string.Join(" ", args.Select(a => "\"" + a + "\""));
            // Under Mono the exe is started through the mono command with its path as the first
            // argument; otherwise it is started directly. Every argument is quoted, so a path with
            // spaces stays one argument.
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + quoted : quoted)
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                // Output is read to the end before WaitForExit, so a full output pipe cannot block
                // the child while the test waits for it.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (process.ExitCode, output.Trim());
            }
        }

        /// <summary>
        /// Runs the statements in order on one connection; SQLite creates the file if it does not
        /// exist.
        /// </summary>
        private static void Sql(string file, params string[] statements)
        {
            using (var conn = new SQLiteConnection("Data Source=" + file))
            {
                conn.Open();
                foreach (string sql in statements) using (var cmd = new SQLiteCommand(sql, conn)) cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row as a long, which suits both COUNT(*) and
        /// integer key columns.
        /// </summary>
        private static long Scalar(string file, string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + file))
            using (var cmd = new SQLiteCommand(sql, conn)) { conn.Open(); return Convert.ToInt64(cmd.ExecuteScalar()); }
        }

        /// <summary>v4 system DB: MonitorInfo R1, AreaList 5, AcSystemList (1, 2), optional DrivingTotalData.</summary>
        private string MakeV4System(bool drivingTotalData = true)
        {
            // MonitorInfo and DrivingTotalData are created from the updater's own SQL, while
            // AreaList and AcSystemList are declared here with plain column lists.
            string file = Path.Combine(_v4, "mnttoolNet.sdf");
            Sql(file, MntToolNetDb.GetSqlString("MonitorInfo_CREATE", "MonitorInfo"), "INSERT INTO MonitorInfo (REQUESTID) VALUES ('R1')",
                "CREATE TABLE AreaList (AreaID int, AreaName nvarchar(50), Updated datetime)", "INSERT INTO AreaList VALUES (5, 'A', '2020-01-01 00:00:00')",
                "CREATE TABLE AcSystemList (AcSystemID int, CustomerID int, AcSystemName nvarchar(50), Updated datetime)",
                "INSERT INTO AcSystemList VALUES (1, 2, 'S', '2020-01-01 00:00:00')");
            // Leaving out DrivingTotalData produces the case that CanConvertVer40 rejects.
            if (drivingTotalData) Sql(file, MntToolNetDb.GetSqlString("DrivingTotalData_CREATE", "DrivingTotalData"));
            return file;
        }

        private string MakeV4TxRx(string name, int rows)
        {
            string file = Path.Combine(_v4, name + ".sdf");
            // The table name matches the file name, as with table TxRx_R1 in TxRx_R1.sdf; only No,
            // TxDateTime and XML are filled.
            Sql(file, "CREATE TABLE [" + name + "] (No int, MoniRecordNo int, TxDateTime datetime, RxDateTime datetime, SelfAdrs tinyint, UnitAdrs tinyint, "
                + "HDCMOP nvarchar(50), XML ntext, TxOrRx tinyint, Updated datetime, Comment nvarchar(50))");
            using (var conn = new SQLiteConnection("Data Source=" + file))
            using (var cmd = new SQLiteCommand("INSERT INTO [" + name + "] (No, TxDateTime, XML) VALUES (@no, '2020-01-01 00:00:00', 'x')", conn))
            {
                conn.Open();
                var no = cmd.Parameters.Add("@no", System.Data.DbType.Int32);
                // One insert command is reused with a new No for each row, numbered 1 up to rows.
                for (int i = 1; i <= rows; i++) { no.Value = i; cmd.ExecuteNonQuery(); }
            }
            return file;
        }

        private string V5Db => Path.Combine(_v5, "mnttoolNet.db");

        [Theory]
        [InlineData(true, 0)]
        [InlineData(false, 2)]
        public void TestDb_WritesInTheFolderAndLeavesNoFile(bool folderExists, int exitCode)
        {
            // A missing folder makes TestDb exit with 2; in both cases no DummyDB.sdf may remain
            // in the folder.
            string dir = folderExists ? _v5 : Path.Combine(_v5, "missing");
            Assert.Equal(exitCode, Run("TestDb", "false", "0,0", dir).code);
            Assert.False(File.Exists(Path.Combine(dir, "DummyDB.sdf")));
        }

        [Fact]
        public void Init_ConvertsSystemDb()
        {
            MakeV4System();
            // Init reads the v4 file and writes mnttoolNet.db into v5; UnitInfo is created but
            // stays empty because the fixture has no units.
            Assert.Equal(0, Run("Init", "false", "0,0", _v4, _v5).code);
            Assert.Equal(1, Scalar(V5Db, "SELECT COUNT(*) FROM MonitorInfo WHERE REQUESTID = 'R1'"));
            Assert.Equal(5, Scalar(V5Db, "SELECT AreaID FROM AreaList"));
            Assert.Equal(0, Scalar(V5Db, "SELECT COUNT(*) FROM UnitInfo"));
        }

        [Fact]
        public void Init_WithoutV4Db_FailsAndLeavesEmptyDb()
        {
            // Without a v4 database Init exits with 2, yet it still leaves a v5 database whose
            // MonitorInfo table exists and is empty.
            Assert.Equal(2, Run("Init", "false", "0,0", _v4, _v5).code);
            Assert.Equal(0, Scalar(V5Db, "SELECT COUNT(*) FROM MonitorInfo"));
        }

        [Fact]
        public void Marge_AppendsRowsWithKeysShiftedBy10000()
        {
            MakeV4System();
            // The v5 database already holds AreaID 5 and request R1, the same keys the v4 fixture
            // uses.
            new MntToolNetDbConverter().CreateEmptySystemDb(_v5);
            Sql(V5Db, "INSERT INTO AreaList (AreaID) VALUES (5)", "INSERT INTO MonitorInfo (REQUESTID) VALUES ('R1')");
            Assert.Equal(0, Run("Marge", "false", "0,0", _v4, _v5).code);
            // Marge appends v4 rows with their IDs raised by 10000, so AreaID 5 from v4 becomes
            // 10005 beside the existing 5.
            Assert.Equal(2, Scalar(V5Db, "SELECT COUNT(*) FROM AreaList WHERE AreaID IN (5, 10005)"));
            // The AcSystemList row (1, 2) arrives as AcSystemID 10001 with CustomerID 10002, so
            // both ID columns are shifted.
            Assert.Equal(10001, Scalar(V5Db, "SELECT AcSystemID FROM AcSystemList WHERE CustomerID = 10002"));
            // R1 is already present, so MonitorInfo still holds one row after the merge.
            Assert.Equal(1, Scalar(V5Db, "SELECT COUNT(*) FROM MonitorInfo"));
        }

        [Fact]
        public void Marge_FailureRestoresTheDb()
        {
            string v4 = MakeV4System();
            // An extra CustomerList table holding only CustomerID gives Marge a table it fails on.
            Sql(v4, "CREATE TABLE CustomerList (CustomerID int)");
            new MntToolNetDbConverter().CreateEmptySystemDb(_v5);
            Assert.Equal(2, Run("Marge", "false", "0,0", _v4, _v5).code);
            // After the failure AreaList holds no rows, although the v4 file had one to merge.
            Assert.Equal(0, Scalar(V5Db, "SELECT COUNT(*) FROM AreaList"));
        }

        [Theory]
        [InlineData(true, 0)]
        [InlineData(false, 2)]
        public void CanConvertVer40_NeedsDrivingTotalDataAndSharedRequestId(bool drivingTotalData, int exitCode)
        {
            MakeV4System(drivingTotalData);
            new MntToolNetDbConverter().CreateEmptySystemDb(_v5);
            // Both databases share request R1, so the exit code depends only on whether
            // DrivingTotalData exists.
            Sql(V5Db, "INSERT INTO MonitorInfo (REQUESTID) VALUES ('R1')");
            Assert.Equal(exitCode, Run("CanConvertVer40", "false", "0,0", _v4, _v5).code);
        }

        [Fact]
        public void ConvertTxRx_ConvertsTheRequestedFiles()
        {
            MakeV4TxRx("TxRx_R1", 3);
            MakeV4TxRx("TxRx_R1_2", 2);
            // TxRx_R10 starts with the same characters as R1 but belongs to another request and
            // must not be converted, while the suffixed TxRx_R1_2 must be.
            MakeV4TxRx("TxRx_R10", 1);
            Assert.Equal(0, Run("ConvertTxRx", "false", "0,0", _v4, _v5, "R1").code);
            Assert.Equal(3, Scalar(Path.Combine(_v5, "TxRx_R1.db"), "SELECT COUNT(*) FROM TxRx_R1"));
            Assert.Equal(2, Scalar(Path.Combine(_v5, "TxRx_R1_2.db"), "SELECT COUNT(*) FROM TxRx_R1_2"));
            Assert.False(File.Exists(Path.Combine(_v5, "TxRx_R10.db")));
        }

        [Fact]
        public void ConvertTxRx_CancelStopsWithCancelAndRemovesThePartialFile()
        {
            MakeV4TxRx("TxRx_R1", 6000);
            try
            {
                // The callback asks to cancel once the reported ratio reaches 0.9, so the
                // conversion stops partway through the 6000 rows.
                new MntToolNetUpdateCommand().ConvertTxRx(_v4, _v5, new System.Collections.Generic.List<string> { "R1" }, ratio => ratio >= 0.9);
                // The in-process call reports the cancel through Environment.ExitCode, which is
                // reset in finally so that later tests start from 0.
                Assert.Equal((int)MntUpdateExitCode.Cancel, Environment.ExitCode);
            }
            finally { Environment.ExitCode = 0; }
            // The partly written v5 file is removed on cancel.
            Assert.False(File.Exists(Path.Combine(_v5, "TxRx_R1.db")));
        }

        [Theory]
        [InlineData("Read", "false", "0,0", "x")]
        [InlineData("Init", "false", "0,0", "x")]
        [InlineData("Init", "false")]
        public void BadCommandOrParams_ExitWithErrorParams(params string[] args)
        {
            // Read is rejected as a command, and Init is rejected with one folder or with none;
            // each exits with 1.
            Assert.Equal(1, Run(args).code);
        }

        [Fact]
        public void UpdateSetting_ThenDecision_CreatesAndConvertsMainDb()
        {
            string mainDb = Path.Combine(_v4, "FtData.mdb");
            // The v4 system file is moved into a folder named FtData.mdb, which then serves as
            // both source and target.
            File.Move(MakeV4System(), Path.Combine(Directory.CreateDirectory(mainDb).FullName, "mnttoolNet.sdf"));
            Assert.Equal(0, Run("UpdateSetting", "false", "0,0", mainDb).code);
            // UpdateSetting creates mnttoolNet.db in that folder with an empty MonitorInfo.
            Assert.Equal(0, Scalar(Path.Combine(mainDb, "mnttoolNet.db"), "SELECT COUNT(*) FROM MonitorInfo"));
            Assert.Equal(0, Run("Decision_MntDB_And_Verup", "false", "0,0", mainDb, mainDb).code);
            // Decision_MntDB_And_Verup then brings R1 across from the v4 file beside it.
            Assert.Equal(1, Scalar(Path.Combine(mainDb, "mnttoolNet.db"), "SELECT COUNT(*) FROM MonitorInfo"));
        }

        [Fact]
        public void UpdateAuth_FailsWithoutDb_RecreateMainDbCreatesIt()
        {
            // With no database in v5, UpdateAuth exits with 2; after RecreateMainDb creates one,
            // the same call succeeds and leaves AreaList empty.
            Assert.Equal(2, Run("UpdateAuth", "false", "0,0", _v5, _v5).code);
            Assert.Equal(0, Run("RecreateMainDb", "false", "0,0", _v5, _v5).code);
            Assert.Equal(0, Run("UpdateAuth", "false", "0,0", _v5, _v5).code);
            Assert.Equal(0, Scalar(V5Db, "SELECT COUNT(*) FROM AreaList"));
        }
    }
}
