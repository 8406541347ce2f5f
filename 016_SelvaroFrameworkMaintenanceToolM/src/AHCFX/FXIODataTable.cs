/*
 * Holds the I/O data rows for FX units and the checks that decide whether a row can be used. Each
 * Model row keeps the chosen content, its command number and three address lists, plus per-row
 * rules (which addresses are required, their ranges and the subordinate address count) that the
 * IsAvailable members and IsFull read. IsRedundantSettings keys rows by command number and all
 * three address lists so FXCommon can report rows that repeat the same setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX
{
    /// <summary>
    /// FXの入出力データ表(表の行は表データから読み込みます。表データはツリーにありません)
    /// </summary>
    /// <remarks>
    /// The table (names, command numbers, unit codes, address rules per spec version) is empty,
    /// so no content can be chosen on the screen.
    /// </remarks>
    public class FXIODataTable
    {
        /// <summary>グリッドの列</summary>
        public enum ModelIndex
        {
            /// <summary>
            /// Numbered from 0 in declared order; moving a member renumbers the later columns.
            /// </summary>
            IoNo,
            MonitorOperation,
            Name,
            RegisterNo,
            MNet,
            Modbus,
        }

        /// <summary>項目表(spec.ver ごと)</summary>
        public static List<Model> TableData = new List<Model>();

        /// <summary>spec.ver の項目表にする(表はツリーに無いため空)</summary>
        public void UpdateTableData(int specVer)
        {
            // Assigns a new list object, so anyone still holding the previous TableData reference
            // keeps the old rows.
            TableData = new List<Model>();
        }

        /// <summary>
        /// 同じ内容・同じアドレスの設定があるか(true:ある。ioNoList に I/O番号の組)
        /// </summary>
        public static bool IsRedundantSettings(List<Model> settingList, out List<List<int>> ioNoList)
        {
            // Rows whose CommandNo is 0 get a null key; two rows differing only in Name or
            // MonitorOperation share a key because neither is part of it.
            return FXCommon.IsRedundantSettings(settingList,
                m => m.CommandNo == 0 ? null : string.Join("/", m.CommandNo, FXCommon.GetAddressFromList(m.RegisterNoList), FXCommon.GetAddressFromList(m.MNetAddressList), FXCommon.GetAddressFromList(m.ModbusAddressList)),
                m => m.IONo, out ioNoList);
        }

        /// <summary>共通定義</summary>
        public static class Common
        {
            /// <summary>MNetRange の値</summary>
            public static class MNetRange
            {
                /// <summary>全アドレス(自アドレスも含められる)</summary>
                public const string All = "All";
            }
        }

        /// <summary>I/O設定1行</summary>
        [Serializable]
        public class Model
        {
            /// <summary>監視/操作</summary>
            public enum MoniOpeEnum
            {
                None,
                Monitor,
                Operation,
            }

            /// <summary>
            /// Rows are [Serializable] and written whole by FXFileManager with BinaryFormatter,
            /// which records auto-property backing fields by name; renaming or removing a property
            /// breaks loading files saved before.
            /// </summary>
            public int FXPortTargetNumber { get; set; }
            public int ModbusInputPortNumber { get; set; }
            public int Address { get; set; }
            public int IONo { get; set; }
            public MoniOpeEnum MonitorOperation { get; set; }
            public string Name { get; set; } = string.Empty;
            public int CommandNo { get; set; }
            public int UnitCode { get; set; }
            public List<int> RegisterNoList { get; set; } = new List<int>();
            public List<int> MNetAddressList { get; set; } = new List<int>();
            public List<int> ModbusAddressList { get; set; } = new List<int>();
            public bool IsChanged { get; set; }

            /// <summary>レジスタ番号が要るか(項目表から)</summary>
            public bool IsRequiredRegisterNo { get; set; }
            /// <summary>M-NETアドレスが要るか(項目表から)</summary>
            public bool IsRequiredMNet { get; set; }
            /// <summary>M-NETアドレスの範囲("下限-上限"、All、UNREQUIREMENT)</summary>
            public string MNetRange { get; set; } = Constants.UNREQUIREMENT;
            /// <summary>子局アドレスの範囲(16進 "下限-上限")</summary>
            public string ModbusRange { get; set; } = "1-F7";
            /// <summary>子局アドレスの数</summary>
            public int SettingModbusCount { get; set; } = 1;

            /// <summary>レジスタ番号が正しいか(要る項目は1つ以上の0以上の番号)</summary>
            public bool IsAvailableRegisterNo
            {
                // A required register list must be non-empty with no negative entry, so [3, -1]
                // fails; an unrequired one must be empty, so any entry at all fails.
                get { return IsRequiredRegisterNo ? RegisterNoList.Count > 0 && RegisterNoList.All(n => n >= 0) : RegisterNoList.Count == 0; }
            }

            /// <summary>子局アドレスが正しいか</summary>
            public bool IsAvailableModbus
            {
                get { return FXCommon.IsInHexRange(ModbusAddressList, SettingModbusCount, ModbusRange); }
            }

            /// <summary>
            /// M-NETアドレスが正しいか。unique：範囲外(false なら自アドレスが入っている)
            /// </summary>
            public bool IsAvailableMNet(int address, out bool unique)
            {
                unique = true;
                if (!IsRequiredMNet)
                {
                    // When M-NET is not required, any address makes the row invalid, and unique
                    // stays true.
                    return MNetAddressList.Count == 0;
                }
                if (MNetAddressList.Count == 0)
                {
                    return false;
                }
                if (MNetRange != Common.MNetRange.All)
                {
                    // A null range counts as empty text, which splits into one part and fails;
                    // bounds are decimal and inclusive, so "1-50" accepts 1 and 50 but rejects 60
                    // while unique stays true.
                    string[] bounds = (MNetRange ?? string.Empty).Split('-');
                    if (bounds.Length != 2 || !int.TryParse(bounds[0], out int lower) || !int.TryParse(bounds[1], out int upper)
                        || MNetAddressList.Any(a => a < lower || upper < a))
                    {
                        return false;
                    }
                }
                // The All range skips only the bound check; a list containing address still fails
                // here, and this is the one case that sets unique to false.
                if (MNetAddressList.Contains(address))
                {
                    unique = false;
                    return false;
                }
                return true;
            }

            /// <summary>必要な設定がすべて入っているか</summary>
            public bool IsFull
            {
                get
                {
                    // Checks presence and counts only: the Modbus count must equal
                    // SettingModbusCount exactly, while ranges and negative numbers are left to
                    // the IsAvailable members.
                    return MonitorOperation != MoniOpeEnum.None && CommandNo != 0 && !string.IsNullOrEmpty(Name)
                        && (!IsRequiredRegisterNo || RegisterNoList.Count > 0) && (!IsRequiredMNet || MNetAddressList.Count > 0)
                        && ModbusAddressList.Count == SettingModbusCount;
                }
            }

            /// <summary>I/O番号順の比較</summary>
            public static int SortIoNo(Model x, Model y)
            {
                return x.IONo.CompareTo(y.IONo);
            }
        }
    }
}
