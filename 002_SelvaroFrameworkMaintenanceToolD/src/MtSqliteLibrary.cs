using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using Selvaro.Framework.MaintenanceTool.Database;

namespace Selvaro.Framework.MaintenanceTool.MtSqliteLibrary
{
    /// <summary>
    /// Opens and creates SQLite database files through System.Data.SQLite.
    /// </summary>
    public static class SQLiteFile
    {
        /// <summary>Seconds a statement waits for a lock held by another connection before it fails.</summary>
        private const int LOCK_WAIT_SECONDS = 5;

        /// <summary>
        /// A missing file is not created on open: opening it fails.
        /// </summary>
        public static string CreateConnectionString(string path, JournalMode mode)
        {
            return new SQLiteConnectionStringBuilder
            {
                DataSource = path,
                FailIfMissing = true,
                JournalMode = (SQLiteJournalModeEnum)mode,
                DefaultTimeout = LOCK_WAIT_SECONDS
            }.ConnectionString;
        }

        public static SQLiteConnection Open(string path, JournalMode mode)
        {
            SQLiteConnection con = new SQLiteConnection(CreateConnectionString(path, mode));
            con.Open();
            return con;
        }

        /// <summary>
        /// Creates the file, and its directory, when it does not exist, then runs each CREATE statement.
        /// </summary>
        public static void Create(string path, IEnumerable<string> createSqls)
        {
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                SQLiteConnection.CreateFile(path);
            }
            using (SQLiteConnection con = Open(path, JournalMode.Delete))
            {
                foreach (string sql in createSqls)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, con))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// SQLite journal mode of a connection; the values are those of SQLiteJournalModeEnum.
    /// Delete keeps a rollback journal file, Memory keeps it in memory, Off keeps none (no rollback).
    /// </summary>
    public enum JournalMode
    {
        Delete = 0,
        Off = 2,
        Memory = 4
    }
}
