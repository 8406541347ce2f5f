// Stand-in for System.Data.SqlServerCe.SqlCeDataReader (SQL Server Compact 4.0): forward-only rows of
// the SQLite result.
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataReader : IDisposable
    {
        private readonly SQLiteDataReader _inner;

        internal SqlCeDataReader(SQLiteDataReader inner) { _inner = inner; }

        public int FieldCount => _inner.FieldCount;

        public bool Read() => _inner.Read();

        public int GetValues(object[] values) => _inner.GetValues(values);

        public void Dispose() => _inner.Dispose();
    }
}
