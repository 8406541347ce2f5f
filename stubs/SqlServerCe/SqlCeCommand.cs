// Stand-in for System.Data.SqlServerCe.SqlCeCommand / SqlCeParameterCollection / SqlCeParameter
// (SQL Server Compact 4.0). Runs the text on SQLite; the SQL Server Compact catalog view
// INFORMATION_SCHEMA.TABLES is read from sqlite_master.
using System.Data.SQLite;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : IDisposable
    {
        private readonly SQLiteCommand _inner;

        public SqlCeParameterCollection Parameters { get; }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            // Only this catalog view is rewritten, and any other SQL Server Compact syntax reaches
            // SQLite as written.
            string sql = Regex.Replace(commandText, @"\bINFORMATION_SCHEMA\.TABLES\b",
                "(SELECT name AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table')", RegexOptions.IgnoreCase);
            _inner = new SQLiteCommand(sql, connection.Inner);
            Parameters = new SqlCeParameterCollection(_inner.Parameters);
        }

        public int ExecuteNonQuery() => Run(() => _inner.ExecuteNonQuery());

        public object ExecuteScalar() => Run(() => _inner.ExecuteScalar());

        public SqlCeDataReader ExecuteReader() => Run(() => new SqlCeDataReader(_inner.ExecuteReader()));

        public void Dispose() => _inner.Dispose();

        private static T Run<T>(Func<T> action)
        {
            try { return action(); }
            catch (SQLiteException ex) { throw new SqlCeException(ex.Message, ex); }
        }
    }

    public sealed class SqlCeParameterCollection
    {
        private readonly SQLiteParameterCollection _inner;

        internal SqlCeParameterCollection(SQLiteParameterCollection inner) { _inner = inner; }

        public SqlCeParameter AddWithValue(string parameterName, object value) => new SqlCeParameter(_inner.AddWithValue(parameterName, value));
    }

    public sealed class SqlCeParameter
    {
        internal SQLiteParameter Inner { get; }

        internal SqlCeParameter(SQLiteParameter inner) { Inner = inner; }
    }
}
