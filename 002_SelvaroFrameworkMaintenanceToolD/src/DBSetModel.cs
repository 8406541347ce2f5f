/*
 * Bundles a database file name with a list of SQL statements, each paired with its own DbParameter
 * array, as a plain data carrier; every property just reads or writes its backing field without
 * validation or copying.
 */
#region

using System.Collections.Generic;
using System.Data.Common;

#endregion

namespace Selvaro.Framework.MaintenanceTool.Database
{
    public class DBSetModel
    {
        private string _dbFileName;
        private List<SQLParameterModel> _sqList;

        public string DBFileName
        {
            get { return _dbFileName; }
            set { _dbFileName = value; }
        }

        /// <summary>
        /// Starts out null because the field is never initialized, so a caller must assign a list
        /// before adding items.
        /// </summary>
        public List<SQLParameterModel> SQLList
        {
            get { return _sqList; }
            set { _sqList = value; }
        }

        public class SQLParameterModel
        {
            private DbParameter[] _dbParameter;
            private string _sql;

            public string SQL
            {
                get { return _sql; }
                set { _sql = value; }
            }

            public DbParameter[] DbParameter
            {
                get { return _dbParameter; }
                set { _dbParameter = value; }
            }
        }
    }
}
