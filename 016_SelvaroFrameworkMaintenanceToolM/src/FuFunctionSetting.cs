/*
 * One FU function entry: its number, its value, and a name for each edition. ReleaseLevel picks
 * which edition's name is used, and the entry is shown only when that name is non-empty. A value
 * of 255 means the monitor reply held no value.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ユーザーリモコン（FU）機能の設定項目
    /// </summary>
    public class FuFunctionSetting
    {
        /// <summary>
        /// 機能のリリースレベル（エディション）
        /// </summary>
        public enum FuFunctionReleaseLevel
        {
            /// <summary>
            /// None is explicitly 0, and the following members take 1 to 5 in declaration order.
            /// </summary>
            None = 0,
            DomesticBrinobex,
            DomesticAdvanced,
            DomesticStandard,
            ForeignAdvanced,
            ForeignStandard,
        }

        /// <summary>モニター応答で値が無い機能の値</summary>
        private const int NO_VALUE = 255;

        /// <summary>機能番号</summary>
        public int FunctionNumber { get; set; }
        /// <summary>機能設定値</summary>
        public int Value { get; set; }
        /// <summary>表示するエディションのリリースレベル</summary>
        public FuFunctionReleaseLevel ReleaseLevel { get; set; }
        /// <summary>エディション毎の機能名称（名称の無いエディションには表示しない）</summary>
        public Dictionary<FuFunctionReleaseLevel, string> FuncNames { get; } = new Dictionary<FuFunctionReleaseLevel, string>();

        /// <summary>
        /// 表示するエディションの機能名称
        /// </summary>
        public string GetEditionSpecificFuncName()
        {
            string funcName;
            // An edition with no entry in FuncNames gives an empty string.
            return FuncNames.TryGetValue(ReleaseLevel, out funcName) ? funcName : string.Empty;
        }

        /// <summary>
        /// 表示する機能か
        /// </summary>
        public bool IsDisplay()
        {
            // A null or empty name hides the function; for example, when ReleaseLevel is None and
            // FuncNames has no None entry.
            return !string.IsNullOrEmpty(GetEditionSpecificFuncName());
        }

        /// <summary>
        /// 設定値があるか
        /// </summary>
        public bool IsValidValue()
        {
            // Any value other than 255, including 0, counts as a set value.
            return Value != NO_VALUE;
        }
    }
}
