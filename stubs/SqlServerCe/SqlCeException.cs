// Stand-in for System.Data.SqlServerCe.SqlCeException (SQL Server Compact 4.0): the provider's error type.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeException : DbException
    {
        internal SqlCeException(string message, Exception inner) : base(message, inner) { }
    }
}
