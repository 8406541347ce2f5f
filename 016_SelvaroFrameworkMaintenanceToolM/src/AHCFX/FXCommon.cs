/*
 * Converts comma-separated address text to and from integer lists and checks an address list
 * against a required count and a hexadecimal range. It also groups settings by a caller-supplied
 * key to find identical ones. The text parser turns unreadable items into -1 instead of dropping
 * them, so the range check rejects them afterwards.
 */
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX
{
    /// <summary>
    /// FX設定の共通処理(アドレス一覧と文字列の変換)
    /// </summary>
    public static class FXCommon
    {
        /// <summary>アドレス一覧の区切り</summary>
        private const char Separator = ',';

        /// <summary>アドレス一覧を文字列にする(例：1,2,3)</summary>
        public static string GetAddressFromList(List<int> addressList)
        {
            // A null list gives an empty string. For example, [1, 2, 3] gives "1,2,3".
            return addressList == null ? string.Empty : string.Join(Separator.ToString(), addressList);
        }

        /// <summary>
        /// 文字列をアドレス一覧にする(区切りは ','、空白は無視)。数でない項目は -1 になり、範囲の確認で外れる
        /// </summary>
        public static List<int> GetAddressListFromString(string addresses)
        {
            // Null, empty and whitespace-only text all give an empty list.
            if (string.IsNullOrWhiteSpace(addresses))
            {
                return new List<int>();
            }
            // Items are trimmed and empty ones dropped. For example, "1, 2,,abc" gives [1, 2, -1].
            return addresses.Split(Separator).Select(a => a.Trim()).Where(a => a.Length > 0)
                .Select(a => int.TryParse(a, out int address) ? address : -1).ToList();
        }

        /// <summary>
        /// 一覧のアドレスが個数どおりで、重複がなく、16進の範囲("下限-上限")に入るか
        /// </summary>
        internal static bool IsInHexRange(List<int> addressList, int count, string hexRange)
        {
            // The distinct count must also equal count, so [5, 5] with a count of 2 fails.
            if (addressList == null || addressList.Count != count || addressList.Distinct().Count() != count)
            {
                return false;
            }
            // An empty list with count 0 passes without reading the range.
            if (count == 0)
            {
                return true;
            }
            string[] bounds = (hexRange ?? string.Empty).Split('-');
            if (bounds.Length != 2)
            {
                return false;
            }
            // Bounds are read as hex, so "10-1F" accepts 16 through 31. A bound that is not hex
            // makes Convert.ToInt32 throw rather than return false.
            int lower = System.Convert.ToInt32(bounds[0], 16);
            int upper = System.Convert.ToInt32(bounds[1], 16);
            return addressList.All(a => lower <= a && a <= upper);
        }

        /// <summary>
        /// 同じ内容と同じアドレスの設定(重複設定)の I/O番号の組を作る
        /// </summary>
        internal static bool IsRedundantSettings<T>(List<T> settingList, System.Func<T, string> key, System.Func<T, int> ioNo, out List<List<int>> ioNoList)
        {
            // A null list is treated as empty and null keys are never grouped. Within each group
            // the I/O numbers are sorted ascending.
            ioNoList = (settingList ?? new List<T>()).GroupBy(key).Where(g => g.Key != null && g.Count() > 1)
                .Select(g => g.Select(ioNo).OrderBy(n => n).ToList()).ToList();
            return ioNoList.Count > 0;
        }
    }

    /// <summary>FX設定の定数</summary>
    public static class Constants
    {
        /// <summary>M-NETアドレスが要らない項目の MNetRange</summary>
        public const string UNREQUIREMENT = "UNREQUIREMENT";

        /// <summary>対になる項目がない</summary>
        public const string NIL = "NIL";
    }
}
