/*
 * Checks that a SQL Server Compact database can be created and written in the given directory by
 * building a throwaway file, creating a table and inserting three parameterized rows through
 * dbAccessManager. The file is deleted before the run and again in a finally block, so it is not
 * left behind whether the writes succeed or fail.
 */
using System;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    public class _DBTestDummy
    {
        dbAccessManager _dam;

        public string DbFileFullPath
        {
            get { return Path.Combine(_dam.SourceDirectory, "testdummy.sdf"); }
        }

        public _DBTestDummy(string sourceDirectory)
        {
            _dam = new dbAccessManager(sourceDirectory);
        }

        public void TestWriting()
        {
            // Clears any file left by an earlier run, because CreateDatabase fails when the file
            // already exists.
            File.Delete(DbFileFullPath);

            using (var engine = new SqlCeEngine(_dam._createConnectionstring(DbFileFullPath))) { engine.CreateDatabase(); }
            try
            {
                using (var conn = _dam._createConnection(DbFileFullPath))
                {
                    try
                    {
                        _dam.executeNonQueryWithConnectionArg("CREATE TABLE DBTEST (MyNumber INTEGER);", new DbParameter[0], conn);

                        // Each insert binds its value through its own named parameter on the same
                        // open connection.
                        _dam.executeNonQueryWithConnectionArg("INSERT INTO DBTEST (MyNumber) VALUES (@AA);", new DbParameter[] { _dam._createDBParameter("@AA", 123) }, conn);
                        _dam.executeNonQueryWithConnectionArg("INSERT INTO DBTEST (MyNumber) VALUES (@BB);", new DbParameter[] { _dam._createDBParameter("@BB", 456) }, conn);
                        _dam.executeNonQueryWithConnectionArg("INSERT INTO DBTEST (MyNumber) VALUES (@CC);", new DbParameter[] { _dam._createDBParameter("@CC", 789) }, conn);
                    }
                    catch (Exception ex)
                    {
                        // Wraps any write failure with the connection's server version, so the
                        // message shows which SQL Server CE build was in use.
                        throw new Exception("DB書き込みテスト操作に失敗。SqlServerCE バージョン=" + conn.ServerVersion, ex);
                    }
                }
            }
            finally { File.Delete(DbFileFullPath); }
        }
    }
}
