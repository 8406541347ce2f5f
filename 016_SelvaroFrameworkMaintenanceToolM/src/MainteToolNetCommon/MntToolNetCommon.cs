/*
 * Finds the "table" and "data" folders beside the running program, and clones objects by a binary
 * serialization round trip. Both folder getters build on the directory of
 * GetApplicationExecutablePath, so they move together if that path changes.
 */
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace Selvaro.MainteToolNetCommon
{
    /// <summary>
    /// メンテナンスツール共通のパス操作とコピー処理
    /// </summary>
    public static class MntToolNetCommon
    {
        /// <summary>tableフォルダ名</summary>
        private const string TABLES_DIRECTORY_NAME = "table";

        /// <summary>dataフォルダ名</summary>
        private const string DATA_DIRECTORY_NAME = "data";

        /// <summary>
        /// パスを結合する
        /// </summary>
        public static string PathCombine(params string[] paths)
        {
            return Path.Combine(paths);
        }

        /// <summary>
        /// 実行ファイルのパスを取得する（実行ファイルがなければこのライブラリのパス）
        /// </summary>
        public static string GetApplicationExecutablePath()
        {
            // GetEntryAssembly returns null when the process was not started from a managed
            // executable. The fallback then takes this library's own file, so the folders are
            // looked for beside the library.
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return assembly.Location;
        }

        /// <summary>
        /// 実行ファイルと同じ場所の tableフォルダ
        /// </summary>
        public static string GetTablesDirectory()
        {
            // Path.GetDirectoryName drops the file name, so a program at C:\tool\app.exe gives
            // C:\tool\table.
            return PathCombine(Path.GetDirectoryName(GetApplicationExecutablePath()), TABLES_DIRECTORY_NAME);
        }

        /// <summary>
        /// 実行ファイルと同じ場所の dataフォルダ
        /// </summary>
        public static string GetDataDirectory()
        {
            return PathCombine(Path.GetDirectoryName(GetApplicationExecutablePath()), DATA_DIRECTORY_NAME);
        }

        /// <summary>
        /// オブジェクトのディープコピー（対象はシリアル化可能であること）
        /// </summary>
        public static T DeepCopy<T>(T target)
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, target);
                // Serialize leaves the position at the end of the stream. Without rewinding,
                // Deserialize would find no data to read.
                stream.Position = 0;
                // The whole object graph is rebuilt, so the copy shares no objects with target.
                // The cast assumes the graph's top object is a T.
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
