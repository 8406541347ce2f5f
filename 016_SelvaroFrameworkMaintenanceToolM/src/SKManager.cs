/*
 * Accepts or rejects caller keys by comparing them with the clock at the moment of the call. Check
 * does the work, and Verification and IsAvailable forward to it, so all three give the same answer
 * for the same type, key and moment.
 */
using System;
using System.Globalization;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 呼出し元キーの確認。キーは呼出し元ごとの接頭辞と、生成した時点の日時を書式どおりに並べたもの
    /// ("MT"+yyyyMMddHH、"Monitor_"+yyyyMMdd_HHmmss、"EmbeddedDebug__"+yyyyMMddHHmmss)。
    /// 接頭辞と書式が合い、日時が現在時刻から KEY_LIFETIME 以内のキーだけを受け付ける。
    /// </summary>
    internal class SKManager
    {
        /// <summary>受け付ける接頭辞と日時書式の組</summary>
        private static readonly string[,] KEY_FORMATS =
        {
            { "MT", "yyyyMMddHH" },
            { "Monitor_", "yyyyMMdd_HHmmss" },
            { "EmbeddedDebug__", "yyyyMMddHHmmss" },
        };

        /// <summary>キーの有効時間（時単位のキーが次の時にまたがっても通るよう2時間）</summary>
        private static readonly TimeSpan KEY_LIFETIME = TimeSpan.FromHours(2);

        /// <summary>
        /// キーを確認する
        /// </summary>
        public bool Check(SKType type, string key)
        {
            // A type other than MainteToolNetLibraryCreate, or a null key, fails before any
            // parsing.
            if (type != SKType.MainteToolNetLibraryCreate || key == null)
            {
                return false;
            }
            DateTime now = DateTime.Now;
            for (int i = 0; i < KEY_FORMATS.GetLength(0); i++)
            {
                string prefix = KEY_FORMATS[i, 0];
                DateTime issued;
                // If a prefix matches but its date part does not parse, the loop tries the next
                // format. No prefix is the start of another, so at most one prefix can match.
                if (key.StartsWith(prefix, StringComparison.Ordinal)
                    && DateTime.TryParseExact(key.Substring(prefix.Length), KEY_FORMATS[i, 1], CultureInfo.InvariantCulture, DateTimeStyles.None, out issued))
                {
                    // An hour key parses to the top of its hour. A key issued at H:00 therefore
                    // passes until H+1:59:59 and fails from H+2:00. A key dated later than now
                    // fails.
                    return issued <= now && now - issued < KEY_LIFETIME;
                }
            }
            return false;
        }

        /// <summary>
        /// キーを確認する（Check と同じ）
        /// </summary>
        public bool Verification(SKType type, string key)
        {
            return Check(type, key);
        }

        /// <summary>
        /// キーが使用可能か（Check と同じ）
        /// </summary>
        public bool IsAvailable(SKType type, string key)
        {
            return Check(type, key);
        }
    }
}
