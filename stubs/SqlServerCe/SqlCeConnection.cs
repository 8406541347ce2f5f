// Stand-in for System.Data.SqlServerCe.SqlCeConnection (SQL Server Compact 4.0, Windows-only, no package
// for Linux). Opens the .sdf file as an SQLite file; like SQL Server Compact it fails when the file
// is missing instead of creating it.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal SQLiteConnection Inner { get; }

        public SqlCeConnection(string connectionString)
        {
            Inner = new SQLiteConnection(ToSQLite(connectionString, true));
        }

        public void Open()
        {
            try { Inner.Open(); }
            catch (SQLiteException ex) { throw new SqlCeException(ex.Message, ex); }
        }

        public void Close() => Inner.Close();

        public void Dispose() => Inner.Dispose();

        /// <summary>SQL Server Compact の接続文字列の Data Source を SQLite の接続文字列にする</summary>
        internal static string ToSQLite(string connectionString, bool failIfMissing)
        {
            var ce = new DbConnectionStringBuilder { ConnectionString = connectionString };
            return new SQLiteConnectionStringBuilder { DataSource = (string)ce["Data Source"], FailIfMissing = failIfMissing }.ConnectionString;
        }
    }
}
