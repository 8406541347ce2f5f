using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Transactions;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// A table whose columns are the public fields of its model class, base class fields first,
    /// and whose name is the model class name without "Model". The static members work on any
    /// table of that layout, such as a session file's copy of a main table.
    /// </summary>
    public abstract class AbsDatabase<T> where T : new()
    {
        public static readonly string TableName = typeof(T).Name.EndsWith("Model") ? typeof(T).Name.Substring(0, typeof(T).Name.Length - "Model".Length) : typeof(T).Name;

        private static readonly FieldInfo[] Fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).OrderBy(f => Depth(f.DeclaringType)).ToArray();

        internal readonly dbAccessManager Db;

        internal AbsDatabase(dbAccessManager db)
        {
            Db = db;
        }

        /// <summary>
        /// Runs the writes in one transaction on the main database. Returns their row count, or -1
        /// after logging a failure, in which case nothing is written.
        /// </summary>
        internal int InTransaction(Func<DbConnection, int> write)
        {
            using (TransactionScope scope = new TransactionScope())
            using (DbConnection con = Db.GetConnXSync(JournalMode.Memory))
            {
                try
                {
                    int rows = write(con);
                    scope.Complete();
                    return rows;
                }
                catch (Exception ex)
                {
                    Db.AddLog(ex);
                    return -1;
                }
            }
        }

        /// <summary>Extra columns, given as "NAME TYPE", come before the model's columns.</summary>
        internal static string CreateTableSql(string table, params string[] extraColumns)
        {
            return "CREATE TABLE IF NOT EXISTS [" + table + "] (" + string.Join(", ", extraColumns.Concat(Fields.Select(f => f.Name + " " + SqlType(f.FieldType)))) + ")";
        }

        internal static int Insert(dbAccessManager db, DbConnection con, string table, IEnumerable<T> rows, params (string Column, object Value)[] extra)
        {
            string sql = extra.Select(e => e.Column).Concat(Fields.Select(f => f.Name)).ToArray().ToInsertString(table);
            int count = 0;
            foreach (T row in rows)
            {
                count += db.ExecuteNonQuery(sql, Parameters(db, extra.Concat(Fields.Select(f => (f.Name, f.GetValue(row)))).ToArray()), con);
            }
            return count;
        }

        /// <summary>Rows whose key columns equal the given values, in insertion order.</summary>
        internal static List<T> Select(dbAccessManager db, DbConnection con, string table, params (string Column, object Value)[] keys)
        {
            return Read(db, con, SelectSql(table, keys.Select(k => k.Column).ToArray()) + " ORDER BY rowid", Parameters(db, keys));
        }

        /// <summary>Rows of a query whose columns are the model's, as SelectSql gives them.</summary>
        internal static List<T> Read(dbAccessManager db, DbConnection con, string sql, DbParameter[] parameters)
        {
            List<T> list = new List<T>();
            using (DbDataReader reader = db.ExecuteReader(sql, parameters, con))
            {
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    db.ConvertNullToNullString(values);
                    T row = new T();
                    for (int i = 0; i < Fields.Length; i++)
                    {
                        Fields[i].SetValue(row, ToFieldValue(values[i], Fields[i].FieldType));
                    }
                    list.Add(row);
                }
            }
            return list;
        }

        internal static int Delete(dbAccessManager db, DbConnection con, string table, params (string Column, object Value)[] keys)
        {
            return db.ExecuteNonQuery("DELETE FROM [" + table + "]" + Where(keys.Select(k => k.Column).ToArray()), Parameters(db, keys), con);
        }

        /// <summary>
        /// SELECT of the model's columns. The export column, when given, is read from the parameter
        /// EXPORT_VALUE instead of the table.
        /// </summary>
        internal static string SelectSql(string table, string[] keyColumns, string exportColumn = null)
        {
            return "SELECT " + string.Join(", ", Fields.Select(f => f.Name == exportColumn ? "@EXPORT_VALUE AS [" + f.Name + "]" : "[" + f.Name + "]"))
                + " FROM [" + table + "]" + Where(keyColumns);
        }

        /// <summary>
        /// Runs the query once per parameter set and returns one caption line with the rows of
        /// every run, or an empty string when no run gave a row.
        /// </summary>
        internal static string ExportString(dbAccessManager db, DbConnection con, string sql, IEnumerable<DbParameter[]> parameterSets)
        {
            string caption = null;
            StringBuilder rows = new StringBuilder();
            foreach (DbParameter[] parameters in parameterSets)
            {
                using (DbDataReader reader = db.ExecuteReader(sql, parameters, con))
                {
                    caption = caption ?? MonitorInfo.GetTableCaption(reader);
                    rows.Append(MonitorInfo.GetDataString(reader));
                }
            }
            return rows.Length > 0 ? caption + rows : "";
        }

        internal static DbParameter[] Parameters(dbAccessManager db, params (string Column, object Value)[] values)
        {
            return values.Select(v => db.GetDbParameter(v.Column, v.Value)).ToArray();
        }

        private static string Where(string[] keyColumns)
        {
            return keyColumns.Length == 0 ? "" : " WHERE " + string.Join(" AND ", keyColumns.Select(c => "[" + c + "] = @" + c));
        }

        private static object ToFieldValue(object value, Type type)
        {
            Type valueType = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null)
            {
                return type == valueType && type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            return Convert.ChangeType(value, valueType, CultureInfo.InvariantCulture);
        }

        private static string SqlType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string))
            {
                return "TEXT";
            }
            if (type == typeof(DateTime))
            {
                return "DATETIME";
            }
            return type == typeof(float) || type == typeof(double) ? "REAL" : "INTEGER";
        }

        private static int Depth(Type type)
        {
            int depth = 0;
            for (; type != null; type = type.BaseType)
            {
                depth++;
            }
            return depth;
        }
    }

    /// <summary>
    /// A list of table rows as the models carry them.
    /// </summary>
    public class DataBaseModelList<T> : List<T>
    {
    }

    /// <summary>
    /// Key of the frame and master rows of a unit model: unit key and the two software versions.
    /// Two models are equal when their keys are.
    /// </summary>
    public class LumpDbModel
    {
        public string UnitKey;

        public string SWVer1;

        public string SWVer2;

        public override bool Equals(object obj)
        {
            return obj is LumpDbModel other && UnitKey == other.UnitKey && SWVer1 == other.SWVer1 && SWVer2 == other.SWVer2;
        }

        public override int GetHashCode()
        {
            return (UnitKey + "\t" + SWVer1 + "\t" + SWVer2).GetHashCode();
        }
    }

    /// <summary>
    /// A frame or master table of the main database, keyed like LumpDbModel. Versions are stored
    /// and compared as given.
    /// </summary>
    public abstract class LumpDatabase<T> : AbsDatabase<T> where T : LumpDbModel, new()
    {
        private static readonly string[] KeyColumns = { "UnitKey", "SWVer1", "SWVer2" };

        internal LumpDatabase(dbAccessManager db) : base(db)
        {
        }

        internal static (string Column, object Value)[] Key(string unitKey, string swVer1, string swVer2)
        {
            return new (string, object)[] { (KeyColumns[0], unitKey), (KeyColumns[1], swVer1), (KeyColumns[2], swVer2) };
        }

        /// <summary>Adds the rows; the rows written, or -1 after logging a failure.</summary>
        public int Set(List<T> models)
        {
            return InTransaction(con => Insert(Db, con, TableName, models));
        }

        public List<T> Get(string unitKey, string swVer1, string swVer2)
        {
            using (DbConnection con = Db.GetConnXSync(JournalMode.Memory))
            {
                return Get(unitKey, swVer1, swVer2, con);
            }
        }

        /// <summary>An empty list when nothing matches or after logging a failure.</summary>
        public List<T> Get(string unitKey, string swVer1, string swVer2, DbConnection con)
        {
            try
            {
                return Select(Db, con, TableName, Key(unitKey, swVer1, swVer2));
            }
            catch (Exception ex)
            {
                Db.AddLog(ex);
                return new List<T>();
            }
        }

        public int Delete(string unitKey, string swVer1, string swVer2)
        {
            return InTransaction(con => Delete(Db, con, TableName, Key(unitKey, swVer1, swVer2)));
        }

        internal int Delete(List<UnitInfo.UnitKeys> unitKeys, DbConnection con)
        {
            return unitKeys.Sum(k => Delete(Db, con, TableName, Key(k.UnitKey, k.SWVer1, k.SWVer2)));
        }

        /// <summary>The rows of each distinct key as one export table; empty when there are none.</summary>
        internal string GetExportString(List<UnitInfo.UnitKeys> unitKeys, DbConnection con)
        {
            return ExportString(Db, con, SelectSql(TableName, KeyColumns), unitKeys.Distinct().Select(k => Parameters(Db, Key(k.UnitKey, k.SWVer1, k.SWVer2))));
        }
    }
}
