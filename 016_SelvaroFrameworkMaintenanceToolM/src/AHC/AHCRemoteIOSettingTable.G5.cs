/*
 * Holds the option lists for remote I/O contents and the row model's checks. Range strings such as
 * "1-50, 101-150" are parsed into number lists. A row's I/O number, address list and command count
 * are checked against those lists. Whole settings lists are searched for identical rows and for
 * rows that share an address under the same function. The static lists are shared by every caller,
 * and ContentsList builds a new combined list on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC
{
    public partial class AHCRemoteIOSettingTable
    {
        public static readonly string BUTTON_IO_DATABASE_SET_TEXT_FREEDOM = nameof(BUTTON_IO_DATABASE_SET_TEXT_FREEDOM);
        public static readonly string BUTTON_IO_DATABASE_SET_TEXT_STANDARD = nameof(BUTTON_IO_DATABASE_SET_TEXT_STANDARD);

        /// <summary>内容の選択肢(表データから読み込みます)</summary>
        public static List<ContentsModel> ONOFFList = new List<ContentsModel>();
        public static List<ContentsModel> ModeList = new List<ContentsModel>();
        public static List<ContentsModel> OUTConnectorList = new List<ContentsModel>();
        public static List<ContentsModel> OUTConnectorAOList = new List<ContentsModel>();
        public static List<ContentsModel> INConnectorList = new List<ContentsModel>();
        public static List<ContentsModel> PortList = new List<ContentsModel>();

        /// <summary>全ての内容の選択肢</summary>
        public static List<ContentsModel> ContentsList => ONOFFList.Concat(ModeList).Concat(OUTConnectorList).Concat(OUTConnectorAOList).Concat(INConnectorList).Concat(PortList).ToList();

        /// <summary>同じ機能に同じアドレスを設定したI/O番号</summary>
        public class DuplicateAddressIONoInfoModel
        {
            public int IONo { get; set; }
            public List<int> DuplicateAddressIONoList { get; set; } = new List<int>();
        }

        public partial class RemoteIOTableModel
        {
            /// <summary>
            /// Spaces are stripped from range text before parsing, so "1 - 50" reads the same as
            /// "1-50".
            /// </summary>
            public const string ADDRESS_SPACE = " ";
            public const string ADDRESS_ADD = "、";

            /// <summary>
            /// Comparison delegates for List.Sort, ordering rows by I/O number or by display order.
            /// </summary>
            public static readonly Comparison<RemoteIOTableModel> SortIoNo = (a, b) => a.IONo.CompareTo(b.IONo);
            public static readonly Comparison<RemoteIOTableModel> SortDispNo = (a, b) => a.DispNo.CompareTo(b.DispNo);

            public string Name { get; set; }
            /// <summary>表示順</summary>
            public int DispNo { get; set; }
            /// <summary>入出力の表示</summary>
            public string IODisp { get; set; }
            /// <summary>設定できるI/O番号の範囲(例 "1 - 100")</summary>
            public string AvailableIONoRange { get; set; } = string.Empty;
            /// <summary>設定できるアドレスの範囲(例 "1 - 50, 101 - 150")</summary>
            public string SettingAddressRange { get; set; } = string.Empty;
            /// <summary>設定できるアドレスの数</summary>
            public int SettingAddressCount { get; set; }
            public int CommandNo { get; set; }
            /// <summary>同じコマンドを設定できる数の範囲</summary>
            public string SettingCommandRange { get; set; } = string.Empty;
            public bool IsChanged { get; set; }
            /// <summary>状態値の単位コード</summary>
            public int UnitCode { get; set; }
            /// <summary>状態値の小数点以下の桁数</summary>
            public int UnitConvertType { get; set; }

            /// <summary>
            /// A row whose settable address count is 0 needs no address, and it passes
            /// IsAvailableAddress with an empty list.
            /// </summary>
            public bool IsAddressSettingNotRequired => SettingAddressCount == 0;

            /// <summary>
            /// The AND/OR choice is shown only when the row uses it and it is RC or has at least
            /// one address.
            /// </summary>
            public bool IsAndOrDisp => IsUseAndOr && (IsRC || AddressList.Count > 0);

            /// <summary>
            /// Compares SettingCount to the largest number in SettingCommandRange. For example,
            /// "1-3" allows up to 3, while an empty or unreadable range allows only 0 or less.
            /// </summary>
            public bool IsAvailableCommandCount => SettingCount <= GetAddressListFromString(SettingCommandRange).DefaultIfEmpty(0).Max();

            public bool IsUseAvailableIONo(int ioNo) => GetAddressListFromString(AvailableIONoRange).Contains(ioNo);

            /// <summary>
            /// An address-needing, non-RC row passes only with a non-empty list that lies wholly
            /// inside SettingAddressRange.
            /// </summary>
            public bool IsAvailableAddress(bool isFlexible)
            {
                var range = GetAddressListFromString(SettingAddressRange);
                return IsAddressSettingNotRequired || IsRC || (AddressList.Count > 0 && AddressList.All(range.Contains));
            }

            /// <summary>"1,3,5-7" のような文字列をアドレスのリストにします。読めない項目は除きます。</summary>
            public List<int> GetAddressListFromString(string text)
            {
                var list = new List<int>();
                foreach (string item in (text ?? string.Empty).Replace(ADDRESS_SPACE, string.Empty).Split(','))
                {
                    string[] range = item.Split('-');
                    // Worked cases: "1,3,5-7" gives 1, 3, 5, 6 and 7. "7-5" adds nothing, while
                    // "1-2-3" and "a" are skipped. Numbers already listed are not added again, and
                    // first-seen order is kept.
                    if (range.Length <= 2 && int.TryParse(range[0], out int first) && int.TryParse(range[range.Length - 1], out int last))
                        list.AddRange(Enumerable.Range(first, Math.Max(0, last - first + 1)).Except(list));
                }
                return list;
            }

            /// <summary>
            /// Addresses are joined in list order, so the same addresses in a different order give
            /// a different string here and in the comparisons below.
            /// </summary>
            public string GetAddressSettingFromList() => string.Join(",", AddressList);

            /// <summary>
            /// Name, display order, ranges, SettingCount and IsChanged are not compared, and
            /// Contents is compared only by its number.
            /// </summary>
            public override bool Equals(object obj) => obj is RemoteIOTableModel other && other.IONo == IONo && other.KeyNo == KeyNo && other.AndOr == AndOr && other.IsUseAndOr == IsUseAndOr
                && other.IsRC == IsRC && other.Contents.ContentsNo == Contents.ContentsNo && other.GetAddressSettingFromList() == GetAddressSettingFromList();

            public override int GetHashCode() => IONo ^ KeyNo;
        }

        /// <summary>機能・内容・アドレスが同じ設定のI/O番号の組を返します。</summary>
        public static bool IsRedundantSettings(List<RemoteIOTableModel> ioDataSettingList, out List<List<int>> redundantSettingsList)
        {
            // Rows fall in one group only when function, contents, AND/OR settings, RC flag and
            // address string all match. Each group of two or more gives its I/O numbers.
            redundantSettingsList = ioDataSettingList.GroupBy(x => new { x.KeyNo, x.Contents.ContentsNo, x.AndOr, x.IsUseAndOr, x.IsRC, Address = x.GetAddressSettingFromList() })
                .Where(g => g.Count() > 1).Select(g => g.Select(x => x.IONo).ToList()).ToList();
            return redundantSettingsList.Count > 0;
        }

        /// <summary>同じ機能で重なるアドレスを設定したI/O番号を返します。</summary>
        public static bool HasDuplicateAddressSettings(List<RemoteIOTableModel> ioDataSettingList, out List<DuplicateAddressIONoInfoModel> duplicateAddressList)
        {
            duplicateAddressList = new List<DuplicateAddressIONoInfoModel>();
            for (int i = 0; i < ioDataSettingList.Count; i++)
            {
                var setting = ioDataSettingList[i];
                // Each row is compared only with the rows after it, so each overlapping pair is
                // reported once, under the earlier row. For example, rows IO1 {5,6}, IO2 {6} and
                // IO3 {6} with the same KeyNo give IO1 → [2,3] and IO2 → [3].
                var duplicates = ioDataSettingList.Skip(i + 1).Where(x => x.KeyNo == setting.KeyNo && x.AddressList.Intersect(setting.AddressList).Any()).Select(x => x.IONo).ToList();
                if (duplicates.Count > 0)
                    duplicateAddressList.Add(new DuplicateAddressIONoInfoModel { IONo = setting.IONo, DuplicateAddressIONoList = duplicates });
            }
            return duplicateAddressList.Count > 0;
        }
    }
}
