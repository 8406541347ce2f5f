/*
 * Holds the display-format rows for FX units and decides whether each row is complete and
 * consistent. TableData is one shared static list, while each Model row carries its chosen values
 * plus the bounds, decimal places and address rules that validation reads. IsFull combines the
 * other checks: both kind choices and a name, a valid subordinate address list, and for
 * operation-analog rows valid lower and upper limits. IsRedundantSettings builds a text key per
 * row and lets FXCommon group rows that share one, reporting their I/O numbers.
 */
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX
{
    /// <summary>
    /// FXの表示形式表(表の行は表データから読み込みます。表データはツリーにありません)
    /// </summary>
    /// <remarks>
    /// TableData is empty, so no display format can be chosen on the screen and a unit's reply
    /// gives a bare row (MnetCommandsAnalyzer.AHCFXDetailSettingMonRes).
    /// </remarks>
    public class FXDisplayFormatTable
    {
        /// <summary>グリッドの列</summary>
        public enum ModelIndex
        {
            /// <summary>
            /// Values run from 0 in declared order, so inserting or moving a member renumbers every
            /// column after it.
            /// </summary>
            IoNo,
            MonitorOperation,
            AnalogDigital,
            Name,
            Lower,
            Upper,
            RegisterNo,
        }

        /// <summary>表示形式表</summary>
        public static List<Model> TableData = new List<Model>();

        /// <summary>
        /// 同じ表示形式・同じ子局アドレスの設定があるか(true:ある。ioNoList に I/O番号の組)
        /// </summary>
        public static bool IsRedundantSettings(List<Model> settingList, out List<List<int>> ioNoList)
        {
            // The key joins the enum names, the name and the address text with "/", so Operation,
            // Analog and name "T1" give "Operation/Analog/T1/" followed by the address text; a row
            // with no name or no address gets a null key instead.
            return FXCommon.IsRedundantSettings(settingList,
                m => string.IsNullOrEmpty(m.Name) || m.ModbusAddressList.Count == 0 ? null : string.Join("/", m.MonitorOperation, m.AnalogDigital, m.Name, FXCommon.GetAddressFromList(m.ModbusAddressList)),
                m => m.IONo, out ioNoList);
        }

        /// <summary>表示形式1行</summary>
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

            /// <summary>アナログ/デジタル</summary>
            public enum AnaDigiEnum
            {
                None,
                Analog,
                Digital,
            }

            /// <summary>表のFX単位コード</summary>
            public int FXUnitCode { get; set; }
            /// <summary>表の表示バイト種別(桁数)</summary>
            public int FXMntDispByteKind { get; set; }
            /// <summary>
            /// Rows are [Serializable] and written whole by FXFileManager; BinaryFormatter stores
            /// auto-property backing fields by name, so renaming or removing a property here stops
            /// previously saved setting files from loading.
            /// </summary>
            public int Address { get; set; }
            public int IONo { get; set; }
            public int UnitCode { get; set; }
            public int Digits { get; set; }
            public bool IsSigned { get; set; }
            public MoniOpeEnum MonitorOperation { get; set; }
            public AnaDigiEnum AnalogDigital { get; set; }
            public string Name { get; set; } = string.Empty;
            /// <summary>下限(操作・アナログのとき)</summary>
            public string Lower { get; set; }
            /// <summary>上限(操作・アナログのとき)</summary>
            public string Upper { get; set; }
            public List<int> ModbusAddressList { get; set; } = new List<int>();
            public bool IsChanged { get; set; }

            /// <summary>表の指令番号(0:表に無い)</summary>
            public int CommandNo { get; set; }
            /// <summary>下限・上限の初期値(表示形式表から)</summary>
            public double InitialLower { get; set; }
            public double InitialUpper { get; set; }
            /// <summary>下限・上限の取りうる範囲(表示形式表から)</summary>
            public double RangeLower { get; set; }
            public double RangeUpper { get; set; }
            /// <summary>小数点以下の桁数(表示形式表から)</summary>
            public int UpperPoint { get; set; }
            /// <summary>子局アドレスの範囲(16進 "下限-上限")</summary>
            public string ModbusRange { get; set; } = "1-F7";
            /// <summary>子局アドレスの数</summary>
            public int SettingModbusCount { get; set; } = 1;

            /// <summary>下限・上限を設定する行か</summary>
            private bool HasLimits
            {
                // Only the Operation-Analog pair needs limits; for every other combination IsFull
                // ignores Lower and Upper, even if they hold text.
                get { return MonitorOperation == MoniOpeEnum.Operation && AnalogDigital == AnaDigiEnum.Analog; }
            }

            /// <summary>子局アドレスが正しいか</summary>
            public bool IsAvailableModbus
            {
                // Delegates to FXCommon.IsInHexRange with the list, the required count and the
                // hexadecimal range text, so changing ModbusRange or SettingModbusCount changes
                // what counts as valid.
                get { return FXCommon.IsInHexRange(ModbusAddressList, SettingModbusCount, ModbusRange); }
            }

            /// <summary>下限が正しいか。isInconsistency：範囲外(false なら上限以上)</summary>
            public bool IsAvailableLower(out bool isInconsistency)
            {
                return IsAvailableLimit(Lower, Upper, true, out isInconsistency);
            }

            /// <summary>上限が正しいか。isInconsistency：範囲外(false なら下限以下)</summary>
            public bool IsAvailableUpper(out bool isInconsistency)
            {
                return IsAvailableLimit(Upper, Lower, false, out isInconsistency);
            }

            private bool IsAvailableLimit(string value, string other, bool isLower, out bool isOutOfRange)
            {
                isOutOfRange = false;
                // Text that double.TryParse (current culture) rejects fails with isOutOfRange left
                // false, the same result as a conflict with the other limit.
                if (!double.TryParse(value, out double limit))
                {
                    return false;
                }
                // Bounds are inclusive: with RangeLower 0 and RangeUpper 100, both 0 and 100 pass
                // and 100.5 fails as out of range.
                if (limit < RangeLower || RangeUpper < limit)
                {
                    isOutOfRange = true;
                    return false;
                }
                // An unparsable other limit lets this one pass, so each limit can be checked
                // alone; otherwise the order must be strict, e.g. Lower "10" with Upper "5" gives
                // 10 < 5 false, and equal limits fail both checks.
                return !double.TryParse(other, out double otherLimit) || (isLower ? limit < otherLimit : otherLimit < limit);
            }

            /// <summary>必要な設定がすべて入っているか</summary>
            public bool IsFull
            {
                get
                {
                    return MonitorOperation != MoniOpeEnum.None && AnalogDigital != AnaDigiEnum.None && !string.IsNullOrEmpty(Name) && IsAvailableModbus
                        && (!HasLimits || (IsAvailableLower(out bool lowerOut) && IsAvailableUpper(out bool upperOut)));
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
