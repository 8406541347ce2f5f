/*
 * Reads the resource CSV in the directory beside the executable and lazily yields the rows that
 * match a given unit, each as an Item holding its first four columns and a map from header tag to
 * column value. The first row with more than four columns is taken as the header, and its columns
 * from the fifth on become the tags. Rows before it, or with four or fewer columns, are skipped.
 * Each row is filtered by Item.IsMatch before it is split in full.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.MainteToolNetCommon;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    /// <summary>
    /// 故障予知項目資料一覧取得クラス
    /// </summary>
    partial class TroubleshootingListLoader : CSVLoader
    {
        /// <summary>
        /// Shared by the static constructor, Load and Item.PdfFilePath.
        /// </summary>
        public static string DirPath;

        /// <summary>
        /// Zero-based index of the fifth column, where the tag-keyed values start; a row needs more
        /// columns than this number to count.
        /// </summary>
        public const int PdfInfoItemCol = 4;

        static TroubleshootingListLoader()
        {
            // Runs once, before any member of the class is first used, so DirPath is set before
            // Load or PdfFilePath reads it.
            DirPath = Path.Combine(Path.GetDirectoryName(MntToolNetCommon.GetApplicationExecutablePath()), Defines.ResourceDirName);
        }

        /// <summary>
        /// 予知信号の項目リストを取得する
        /// </summary>
        /// <param name="unitAttr"></param>
        /// <returns></returns>
        public IEnumerable<Item> Load(UnitAttribute unitAttr)
        {
            var path = Path.Combine(DirPath, Defines.ResourceFileName);
            if (!File.Exists(path))
            {
                // A missing file yields an empty sequence rather than an error.
                yield break;
            }

            // Fills FileRows, which the loop below reads, so it must come first.
            Load(path, Encoding.GetEncoding(Defines.ResourceFileEncoding));

            List<string> linkcodeInfoTags = null;

            foreach (var text in GetCommentTrimedRows_StartToEnd(this.FileRows))
            {
                var cols = SplitByComma(text, 5); // 5列以上あるなら特定の列にリンクコード情報が書いてある

                // The first long row becomes the header, split again in full: "a,b,c,d,E1,E2"
                // gives the tags E1 and E2.
                if (cols.Length > PdfInfoItemCol && linkcodeInfoTags == null)
                {
                    cols = SplitByComma(text);
                    linkcodeInfoTags = cols.Where((p, i) => i > 3).Select(TrimDoubleQuote).ToList();
                    continue;
                }

                // Skips rows that come before the header, and short rows after it.
                if (linkcodeInfoTags == null || cols.Length <= PdfInfoItemCol)
                {
                    continue;
                }

                var item = new Item
                {
                    Name = TrimDoubleQuote(cols[0]),
                    ModelName = TrimDoubleQuote(cols[1]),
                    UnitKey = TrimDoubleQuote(cols[2]),
                    IdentificationModelName = TrimDoubleQuote(cols[3]),
                    ErrorPageMap = new Dictionary<string, string>()
                };

                // Filtering here avoids the full split for rows of other units.
                if (!item.IsMatch(unitAttr))
                {
                    continue;
                }

                // PDF項目に書かれているディレクトリ・ファイル名を配列にする。「,」区切りの5つ目の項目からを読み込む。
                cols = SplitByComma(text);

                for (var i = 0; i < linkcodeInfoTags.Count; i++)
                {
                    // For a repeated tag, only the value of its first column is kept.
                    if (item.ErrorPageMap.ContainsKey(linkcodeInfoTags[i])) continue;
                    // Columns the row lacks map to an empty string: with the tags E1 and E2 and a
                    // five-column row, E2 maps to "".
                    item.ErrorPageMap.Add(linkcodeInfoTags[i], 4 + i < cols.Length ? TrimDoubleQuote(cols[4 + i]) : string.Empty);
                }
                yield return item;
            }
        }

        public class Item
        {
            public string Name { get; set; }
            public string ModelName { get; set; }
            public string UnitKey { get; set; }
            public string IdentificationModelName { get; set; }
            public Dictionary<string, string> ErrorPageMap { get; set; }
            /// <summary>
            /// Built from UnitKey on the first match and then reused, so later changes to UnitKey
            /// don't affect matching.
            /// </summary>
            private string _regexUnitKey;
            public string PdfFilePath { get { return Path.Combine(DirPath, Name); } }

            /// <summary>
            /// ユニットを特定できるか検証する
            /// </summary>
            /// <param name="unitAttr"></param>
            /// <returns></returns>
            public bool IsMatch(UnitAttribute unitAttr)
            {
                // The type-name check returns false for every input, so the result rests on the
                // unit key alone.
                return IdentifyUnitBy_UnitKey(unitAttr) || IdentifyUnitBy_UnitTypeName(unitAttr);
            }

            /// <summary>
            /// ユニットKeyで検索する
            /// </summary>
            /// <param name="unitAttr"></param>
            /// <returns></returns>
            private bool IdentifyUnitBy_UnitKey(UnitAttribute unitAttr)
            {
                var key = GetUnitKey(unitAttr);

                _regexUnitKey = _regexUnitKey ?? CreateRegexUnitKey(UnitKey);

                // With an overridden type name, the row must match the key and also name that type
                // exactly.
                if (unitAttr.IsOverrideTypeName)
                {
                    return Regex.IsMatch(key, _regexUnitKey) && unitAttr.UnitTypeName == IdentificationModelName;
                }

                // A row that names an identification model is rejected when the unit's type name
                // was set by unit identification without override.
                if (!string.IsNullOrWhiteSpace(IdentificationModelName) && unitAttr.IsOverrideTypeNameByUnitIdentification)
                {
                    return false;
                }
                return Regex.IsMatch(key, _regexUnitKey);
            }

            /// <summary>
            /// ユニット形式で検索する
            /// </summary>
            /// <param name="unitAttr"></param>
            /// <returns></returns>
            private bool IdentifyUnitBy_UnitTypeName(UnitAttribute unitAttr)
            {
                return false;
            }
        }
    }
}
