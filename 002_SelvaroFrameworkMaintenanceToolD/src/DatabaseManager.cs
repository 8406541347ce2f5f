using System;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MtSqliteLibrary;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// The tool's database: the main database file in the base directory, created with its tables
    /// when missing, the TxRx files of each request beside it, and the backups of the main file.
    /// It is also the storage the communication engine is given for MN converter and G50 mail
    /// connections.
    /// </summary>
    public class DatabaseManager : IMnetMNStorage, IMnetMailStorage
    {
        private const string BACKUP_DIRECTORY = "Backup";

        private const string CORRUPT_DB_DIRECTORY = "CorruptDb";

        private const string BACKUP_TIME_FORMAT = "yyyyMMddHHmmss";

        private readonly dbAccessManager _mainManager;

        /// <param name="baseDirectory">Directory of the main database and the TxRx files.</param>
        /// <param name="dataDirectory">Working directory of the analysis data.</param>
        /// <param name="logFileName">Name, without extension, of the database log in the log folder.</param>
        public DatabaseManager(string baseDirectory, string dataDirectory, string logFileName)
        {
            BaseDirectory = baseDirectory;
            DataDirectory = dataDirectory;
            _mainManager = new dbAccessManager(baseDirectory, Path.Combine(Selvaro.Framework.LogManager.GetLogPath, logFileName + ".log"));
            if (!MainDbExists(baseDirectory))
            {
                SQLiteFile.Create(MainDbPath, new[]
                {
                    SqlResourceManager.GetString("CreateMonitorInfo"),
                    SqlResourceManager.GetString("CreateUnitInfo"),
                    SqlResourceManager.GetString("CreateMonTxRxFrame"),
                    SqlResourceManager.GetString("CreateCompMonitor")
                });
            }
            // The tables only the library writes: a main database made by the updater lacks them.
            SQLiteFile.Create(MainDbPath, new[]
            {
                AbsDatabase<IndirectUnitInfoModel>.CreateTableSql(AbsDatabase<IndirectUnitInfoModel>.TableName),
                AbsDatabase<MonDspMasterModel>.CreateTableSql(AbsDatabase<MonDspMasterModel>.TableName),
                AbsDatabase<ErrTxFrameModel>.CreateTableSql(AbsDatabase<ErrTxFrameModel>.TableName),
                AbsDatabase<ErrDspMasterModel>.CreateTableSql(AbsDatabase<ErrDspMasterModel>.TableName),
                AbsDatabase<DrivingTotalDataModel>.CreateTableSql(AbsDatabase<DrivingTotalDataModel>.TableName)
            });
            MonitorInfo = new MonitorInfo(_mainManager);
            UnitInfo = new UnitInfo(_mainManager);
            IndirectUnitInfo = new IndirectUnitInfo(_mainManager);
            TxRxData = new TxRxData(_mainManager, _mainManager);
            MonTxRxFrame = new MonTxRxFrame(_mainManager);
            MonDspMaster = new MonDspMaster(_mainManager);
            ErrTxFrame = new ErrTxFrame(_mainManager);
            ErrDspMaster = new ErrDspMaster(_mainManager);
            CompMonitor = new CompMonitor(_mainManager);
            ChillerCompMonitor = new ChillerCompMonitor(_mainManager);
            DrivingTotalData = new DrivingTotalData(_mainManager);
        }

        public string BaseDirectory { get; }

        public string DataDirectory { get; }

        public string MainDbPath => _mainManager.MainDbPath;

        /// <summary>True when no data directory was given: the manager then serves settings only.</summary>
        public bool IsSettingDirectory => string.IsNullOrEmpty(DataDirectory);

        public MonitorInfo MonitorInfo { get; }

        public UnitInfo UnitInfo { get; }

        public IndirectUnitInfo IndirectUnitInfo { get; }

        public TxRxData TxRxData { get; }

        public MonTxRxFrame MonTxRxFrame { get; }

        public MonDspMaster MonDspMaster { get; }

        public ErrTxFrame ErrTxFrame { get; }

        public ErrDspMaster ErrDspMaster { get; }

        public CompMonitor CompMonitor { get; }

        public ChillerCompMonitor ChillerCompMonitor { get; }

        public DrivingTotalData DrivingTotalData { get; }

        private string BackupDirectory => Path.Combine(BaseDirectory, BACKUP_DIRECTORY);

        public static bool MainDbExists(string sourceDirectory)
        {
            return File.Exists(Path.Combine(sourceDirectory, dbAccessManager.MAIN_DB_FILENAME));
        }

        /// <summary>
        /// Throws when the file cannot be opened as a database or fails SQLite's integrity check.
        /// </summary>
        public void CanAccessMainDb(string dbPath)
        {
            using (SQLiteConnection con = _mainManager.ConnectSQLite(dbPath, JournalMode.Delete))
            using (DbDataReader reader = _mainManager.ExecuteReader(SqlResourceManager.GetString("DbQuickCheck"), new DbParameter[0], con))
            {
                if (!reader.Read() || !"ok".Equals(reader.GetValue(0)))
                {
                    throw new InvalidDataException(dbPath);
                }
            }
        }

        /// <summary>Copies the main database into the backup folder under the current time; returns the copy's path.</summary>
        public string BackupMainDb()
        {
            Directory.CreateDirectory(BackupDirectory);
            string backupPath = Path.Combine(BackupDirectory, Path.GetFileNameWithoutExtension(dbAccessManager.MAIN_DB_FILENAME) + "_"
                + DateTime.Now.ToString(BACKUP_TIME_FORMAT) + Path.GetExtension(dbAccessManager.MAIN_DB_FILENAME));
            File.Copy(MainDbPath, backupPath, true);
            return backupPath;
        }

        /// <summary>The newest backup and its time, or null and DateTime.MinValue when there is none.</summary>
        public string GetLatestBackupDbPath(out DateTime fileTime)
        {
            var latest = GetBackups().OrderByDescending(b => b.Time).FirstOrDefault();
            fileTime = latest.Path == null ? DateTime.MinValue : latest.Time;
            return latest.Path;
        }

        /// <summary>Deletes the backups more than a month older than now, except the newest.</summary>
        public void OrganizeBackupFiles(DateTime now)
        {
            foreach (var backup in GetBackups().OrderByDescending(b => b.Time).Skip(1).Where(b => b.Time < now.AddMonths(-1)))
            {
                File.Delete(backup.Path);
            }
        }

        /// <summary>Folder for the files of a main database found damaged at the given time.</summary>
        public static string CreateCorruptDbBackupDirPath(string applicationPath, DateTime now)
        {
            return Path.Combine(applicationPath, CORRUPT_DB_DIRECTORY, now.ToString(BACKUP_TIME_FORMAT));
        }

        /// <summary>Replaces the main database by the backup.</summary>
        public static void Restore(string mainDbPath, string backupDbPath)
        {
            File.Copy(backupDbPath, mainDbPath, true);
        }

        /// <summary>The backup files with the time in their names.</summary>
        private (string Path, DateTime Time)[] GetBackups()
        {
            if (!Directory.Exists(BackupDirectory))
            {
                return new (string, DateTime)[0];
            }
            string prefix = Path.GetFileNameWithoutExtension(dbAccessManager.MAIN_DB_FILENAME) + "_";
            return Directory.GetFiles(BackupDirectory, prefix + "*" + Path.GetExtension(dbAccessManager.MAIN_DB_FILENAME))
                .Select(path => (Path: path, Text: Path.GetFileNameWithoutExtension(path).Substring(prefix.Length)))
                .Where(b => DateTime.TryParseExact(b.Text, BACKUP_TIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                .Select(b => (b.Path, DateTime.ParseExact(b.Text, BACKUP_TIME_FORMAT, CultureInfo.InvariantCulture)))
                .ToArray();
        }
    }
}
