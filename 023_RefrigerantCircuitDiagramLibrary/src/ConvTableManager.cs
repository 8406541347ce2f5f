/*
 * Keeps one process-wide conversion table, which the static constructor loads once from every file
 * in the table folder next to the executing assembly. The loaded tables are merged and then masked
 * with ConvTableMask.csv. The Get accessors filter that shared table by attribute code through
 * Where, which returns a new ConvTable built from the matching records. GetConvPattern reads the
 * pattern of the first record with a matching ID. The remaining helpers parse an operation-data
 * file name into an attribute and a table number, and build attribute-prefixed item names.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Text.RegularExpressions;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// コンバージョンテーブルを保持しているクラス
    /// </summary>
    public class ConvTableManager
    {
        /// <summary>
        /// コンバージョンテーブルパスを定義
        /// </summary>
        private static readonly string ConvTablePathTemplate = CConv.CONV_TABLE_PATH;
        /// <summary>
        /// The table starts empty, so a failed load leaves accessors working on an empty or partly
        /// merged table rather than null.
        /// </summary>
        private static ConvTable ConvTableAll = new ConvTable();

        /// <summary>
        /// 指定のファイル名のパス名に変換する
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string GetTablePath(string filename)
        {
            // The path is resolved from the assembly's folder, not the current working directory.
            return Path.Combine(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), ConvTablePathTemplate), filename);
        }

        // Managerは複数作るのではなく、普遍的な値を1つだけ持つので、staticでコンストラクタを使う。
        static ConvTableManager()
        {
            // 冷媒サイクルのコンバージョンテーブルを全部読み込む
            try
            {
                // An empty file name gives the folder itself. An exception at any step ends
                // loading: ConvTableAll keeps what was merged before it, and the mask is not
                // applied.
                var csv_dir = GetTablePath("");
                // GetFiles returns rooted paths here, and Path.Combine returns its second argument
                // when that argument is rooted, so each file path passes through unchanged.
                var loadcsvs = Directory.GetFiles(csv_dir);
                foreach (string csv in loadcsvs)
                {
                    ConvTable loadedTable = ConvTable.Load(Path.Combine(csv_dir, csv));
                    if (loadedTable != null)
                    {
                        // Every merge rebuilds the table from the running result plus the new
                        // file, in the order GetFiles lists the files.
                        ConvTableAll = ConvTable.Merge(new[] { ConvTableAll, loadedTable });
                    }
                }
                // The mask is applied once, after all files are merged, so it covers records from
                // every file.
                ConvTableMask.ApplyMask(ConvTableAll, GetTablePath("ConvTableMask.csv"));
            }
            catch
            {
            }
        }

        /// <summary>
        /// すべてのコンバージョンテーブルを取得する
        /// </summary>
        /// <returns></returns>
        public static ConvTable GetAllConvTable()
        {
            // Returns the shared instance itself, not a copy.
            return ConvTableAll;
        }

        /// <summary>
        /// 室内機の冷媒サイクルに関するコンバージョンテーブルのみを取得する
        /// </summary>
        /// <returns></returns>
        public static ConvTable GetIcConvTable()
        {
            return Where(a => a.Attribute == CMaintenanceConst.CONNECT_APP_NAME_ICS);
        }

        /// <summary>
        /// 室内機の冷媒サイクルに関するコンバージョンテーブルのみを取得する
        /// </summary>
        /// <returns></returns>
        public static ConvTable GetIcHvrfConvTable()
        {
            // Selects records whose attribute equals the FSH application name.
            return Where(a => a.Attribute == CMaintenanceConst.CONNECT_APP_NAME_FSH);
        }

        /// <summary>
        /// BC BSの冷媒サイクルに関するコンバージョンテーブルのみを取得する
        /// </summary>
        /// <returns></returns>
        public static ConvTable GetBcConvTable()
        {
            return Where(a => a.Attribute == CMaintenanceConst.CONNECT_APP_NAME_BCA);
        }

        /// <summary>
        /// HBHSの冷媒サイクルに関するコンバージョンテーブルのみを取得する
        /// </summary>
        /// <returns></returns>
        public static ConvTable GetHbConvTable()
        {
            return Where(a => a.Attribute == CMaintenanceConst.CONNECT_APP_NAME_HBH);
        }

        /// <summary>
        /// 室外機の冷媒サイクルに関するコンバージョンテーブルのみを取得する
        /// </summary>
        /// <returns></returns>
        public static ConvTable GetOcConvTable()
        {
            return Where(a => a.Attribute == CMaintenanceConst.CONNECT_APP_NAME_OCSH);
        }

        /// <summary>
        /// 指定された検索条件を元に絞り込む
        /// </summary>
        /// <param name="tbl"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static ConvTable Where(ConvTable tbl, Func<ConvTableItem, bool> selector)
        {
            // Each call builds a new ConvTable from the records that pass the selector.
            return new ConvTable(tbl.Records.Where(a => selector(a)));
        }

        /// <summary>
        /// 指定された検索条件を元に絞り込む
        /// </summary>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static ConvTable Where(Func<ConvTableItem, bool> selector)
        {
            // Filters the full shared table loaded at startup.
            return Where(ConvTableAll, selector);
        }

        /// <summary>
        /// 順序変更情報(記号の表示or非表示、多系統の並）を取得する
        /// </summary>
        /// <param name="id">配管記号の項目ID</param>
        /// <returns>0=非表示、1以上は種別変更しない、2以上は種別変更する、8以上は多系統の並びを変更するを表す</returns>
        public static int GetConvPattern(ConvTableItemID id)
        {
            // If several records match, only the first in table order is used.
            var conv = ConvTableAll.Records.FirstOrDefault(a => a.ID.IsSameOpeData(id));
            return conv != null ? conv.ConvPattern : 0;
        }

        /// <summary>
        /// 操作データのファイルネームから、属性コードとテーブル番号を抽出する
        /// 見つからなかった時は、false
        /// </summary>
        /// <param name="filename">操作データのファイルネーム</param>
        /// <param name="attribute">属性の格納先</param>
        /// <param name="convTableNo">テーブル番号の格納先</param>
        /// <returns>抽出できたらtrue、できなかったらfalse</returns>
        public static bool GetAttributeAndConvTableNoFromFilename(string filename, out string attribute, out int convTableNo)
        {
            // The out values are set first so they are defined even when the match fails.
            attribute = "";
            convTableNo = 0;

            // The match ignores case; group 1 supplies the attribute and group 2 the table number.
            var m = Regex.Match(filename, CMaintenanceConst.INNER_OP_OUTER_OP_PATTERN, RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                return false;
            }
            attribute = m.Groups[1].Value;
            // The TryParse result is ignored, so a non-numeric group 2 leaves convTableNo at 0
            // while the method still returns true.
            int.TryParse(m.Groups[2].Value, out convTableNo);
            return true;
        }

        /// <summary>
        /// テーブル項目名を属性+著名項目名形式で作成する
        /// 例）BS マルチ著名
        /// </summary>
        /// <param name="attributeName">属性名</param>
        /// <param name="itemName">操作データの著名</param>
        /// <returns>属性+著名項目名</returns>
        public static string MakeItemNameWithAttribute(string attributeName, string itemName)
        {
            // The name is a plain concatenation of the attribute name, the
            // CConv.TBL_ITEM_ATTRIBUTE_TEMPLATE separator and the item name.
            return attributeName + CConv.TBL_ITEM_ATTRIBUTE_TEMPLATE + itemName;
        }
    }
}
