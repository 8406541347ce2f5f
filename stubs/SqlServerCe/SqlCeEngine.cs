// Stand-in for System.Data.SqlServerCe.SqlCeEngine (SQL Server Compact 4.0): CreateDatabase makes a new,
// empty database file (here an SQLite file) and fails when the file already exists.
using System.Data.SQLite;
using System.IO;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        private readonly string _file;

        public SqlCeEngine(string connectionString)
        {
            _file = new SQLiteConnectionStringBuilder(SqlCeConnection.ToSQLite(connectionString, false)).DataSource;
        }

        public void CreateDatabase()
        {
            if (File.Exists(_file)) throw new SqlCeException("The database file already exists. [ Data Source = " + _file + " ]", null);
            SQLiteConnection.CreateFile(_file);
        }

        public void Dispose() { }
    }
}
