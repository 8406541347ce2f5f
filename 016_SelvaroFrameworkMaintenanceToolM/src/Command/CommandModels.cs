/*
 * Defines the records that reply analyzers fill, and the conversions between reply hex text and
 * numbers. EnvMcUtility reads and writes two's-complement hex and converts Celsius readings and
 * offsets to the display unit. It also maps measurement categories to two-digit unit codes and
 * unit strings. MnetCommandsAnalyzer adds helpers that join OP fields into one hex number and swap
 * the two words of a four-field value in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    // Models the command analyzers fill from replies. Each holds only what the analyzers set.

    /// <summary>警報履歴</summary>
    public class LimitAlarmHistoryModel
    {
        /// <summary>検知/解除</summary>
        public enum DetectionRelease { None, Detection, Release }
        /// <summary>警報レベル</summary>
        public enum LimitLevel { None, Level1, Level2, Level3 }
        /// <summary>上限/下限</summary>
        public enum LimitCategory { None, Minimum, Maximum }
        /// <summary>接点出力</summary>
        public enum SwitchOutput { NoOutput, Output }

        public DateTime Time { get; set; }
        public DetectionRelease DRCategory { get; set; }
        public LimitLevel LevelCategory { get; set; }
        public LimitCategory MinMaxCategory { get; set; }
        public SwitchOutput OutputCategory { get; set; }
        public EnvMcMeasurementCategory MeasureCategory { get; set; }
        /// <summary>計測値(値なしはnull)</summary>
        public double? MeasuredValue { get; set; }
    }

    /// <summary>インターロック履歴</summary>
    public class InterlockHistoryModel
    {
        /// <summary>出力区分</summary>
        public enum InterlockOutputCategory { MNET, Point }
        /// <summary>M-NET出力の応答</summary>
        public enum MNETOutputResponse { None, Normal, Abnormal }
        /// <summary>出力結果</summary>
        public enum InterlockOutputResult { None, Link, Unlink }

        public int No { get; set; }
        public DateTime Time { get; set; }
        public InterlockOutputCategory OutputCategory { get; set; }
        public MNETOutputResponse MOutputRes { get; set; }
        public InterlockOutputResult OutputResult { get; set; }
    }

    /// <summary>過去の熱量(電力量)</summary>
    public class PowerModel
    {
        /// <summary>履歴があるか</summary>
        public bool FlagHistoryPower { get; set; }
        /// <summary>月日(年は使わない)</summary>
        public DateTime Date { get; set; }
        public double PowerValue { get; set; }
    }

    /// <summary>運転状態一括</summary>
    public class OperationStatus
    {
        /// <summary>運転状態(応答のコードのまま)</summary>
        public enum eOperationState { }
        /// <summary>暖房予約状態(応答のコードのまま)</summary>
        public enum eHeatReserveState { }

        /// <summary>
        /// The enum has no named members, so this holds whatever number was cast into it and prints
        /// as that number.
        /// </summary>
        public eOperationState OperationState { get; set; }
        public eHeatReserveState HeatReserveState { get; set; }
        public bool OnOff_Thermo { get; set; }
        public bool OnOff_SubHeater { get; set; }
        public bool OnOff_SubHeatSource { get; set; }
    }

    /// <summary>旧VDの入出力</summary>
    public partial class OldVdInputOutputModel
    {
        /// <summary>接点状態</summary>
        public enum ContactState { None, Stop, Run, OFF, ON, Normal, Abnormal, Unmount = -1, Disable = -2 }
    }

    /// <summary>旧DCの現地調整</summary>
    public partial class OldDCOnsiteAdjusetmentModel
    {
        /// <summary>運転状態</summary>
        public enum RunStateKind { None, Stop, Run }
        /// <summary>制御応答</summary>
        public enum ReturnKind { None, Complete, CanNot }
        /// <summary>空調運転状態</summary>
        public enum RunOperationKind { None, Stop, Run, SetBackRun, TrialRun }
        /// <summary>汎用入力</summary>
        public enum OptionKind { None, OFF, ON }
    }

    /// <summary>
    /// 環境計測MCの値の読み方
    /// </summary>
    public static partial class EnvMcUtility
    {
        /// <summary>
        /// 16進4桁の符号付き値(2の補数)を読みます。
        /// </summary>
        public static int ParseSignedStr(string hex)
        {
            // Text that is not hex makes Convert.ToInt32 throw a FormatException.
            int value = Convert.ToInt32(hex, 16);
            // Values from 0x8000 up are negative: "FFFE" is 65534, and 65534 minus 65536 gives -2,
            // while "7FFF" stays 32767. The fold assumes four digits, so a shorter string such as
            // "FF" stays 255.
            return value >= 0x8000 ? value - 0x10000 : value;
        }

        /// <summary>
        /// 摂氏の値を表示単位(華氏表示なら華氏)にします。
        /// </summary>
        public static double ConvertCelToFahUseDispType(ValueDisplayTypeModel.TempDisplayType dispType, double celsius)
        {
            // Example: 25.0 becomes 25*9/5+32 = 77.0. Any display type other than Fahrenheit
            // returns the input unchanged.
            return dispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit ? celsius * 9.0 / 5.0 + 32.0 : celsius;
        }

        /// <summary>
        /// 摂氏の幅(差分)を表示単位の幅にします(華氏表示なら9/5倍)。
        /// </summary>
        public static double ConvertOffsetCelToFahUseDispType(ValueDisplayTypeModel.TempDisplayType dispType, double celsiusOffset)
        {
            // Offsets skip the +32, so a span of 10 Celsius degrees becomes 18 Fahrenheit degrees.
            return dispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit ? celsiusOffset * 9.0 / 5.0 : celsiusOffset;
        }

        /// <summary>
        /// 表示単位の幅(差分)を摂氏の幅にします(華氏表示なら5/9倍)。
        /// </summary>
        public static double ConvertOffsetFahToCelUseDispType(ValueDisplayTypeModel.TempDisplayType dispType, double offset)
        {
            // This is the inverse of the method above: 18 becomes 10.0, so a round trip returns
            // the start value up to floating-point rounding.
            return dispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit ? offset * 5.0 / 9.0 : offset;
        }

        /// <summary>
        /// 符号付き値を16進digits桁(2の補数)にします。ParseSignedStrで読み戻せる形です。
        /// </summary>
        public static string ConvertSingedBcdStr(int value, int digits)
        {
            // range is 16 to the power of digits, for example 65536 for four digits.
            long range = 1L << (4 * digits);
            // Negative values wrap: -2 with four digits becomes 65534, written "FFFE". The X
            // format sets only a minimum width, so a value too large for the digits prints with
            // more digits.
            long code = value < 0 ? value + range : value;
            return code.ToString("X" + digits);
        }

        /// <summary>
        /// 計測区分を単位コード(16進2桁)にします。
        /// </summary>
        public static string MeasCategotyToUnitCodeStr(EnvMcMeasurementCategory category)
        {
            // The enum value itself is the code, written as at least two uppercase hex digits.
            return ((int)category).ToString("X2");
        }

        /// <summary>
        /// 単位コード(16進2桁)を計測区分にします。知らないコードはNoneです。
        /// </summary>
        public static EnvMcMeasurementCategory ParseCommonUnitCode(string code)
        {
            // Text that does not parse as hex, including null or empty text, becomes 0. Any number
            // with no named enum member then falls back to None.
            int value = int.TryParse(code, System.Globalization.NumberStyles.AllowHexSpecifier, null, out int parsed) ? parsed : 0;
            return Enum.IsDefined(typeof(EnvMcMeasurementCategory), value) ? (EnvMcMeasurementCategory)value : EnvMcMeasurementCategory.None;
        }

        /// <summary>
        /// 計測区分の単位の文字列(温度は表示単位の摂氏/華氏、湿度は%)を返します。
        /// </summary>
        public static string getMeasurementCategoryUnitStr(ValueDisplayTypeModel.TempDisplayType dispType, EnvMcMeasurementCategory category)
        {
            // Only the four temperature categories depend on the display type. Humidity gets its
            // own unit, and every other category gets an empty string.
            switch (category)
            {
                case EnvMcMeasurementCategory.Temperature:
                case EnvMcMeasurementCategory.SetTemp:
                case EnvMcMeasurementCategory.MstexTempWH:
                case EnvMcMeasurementCategory.FloorNewTemperatureSet:
                    return dispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit ? Properties.Resources.FahrenheitUnit : Properties.Resources.CelsiusUnit;
                case EnvMcMeasurementCategory.Humidity:
                    return Properties.Resources.HumidityUnit;
                default:
                    return string.Empty;
            }
        }
    }
}

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    static partial class MnetCommandsAnalyzer
    {
        /// <summary>
        /// OPを連結した16進の符号付き値(2の補数)を読みます。
        /// </summary>
        private static double ParseSignedValue(string hex)
        {
            return EnvMcUtility.ParseSignedStr(hex);
        }

        /// <summary>
        /// OPのfirstOpNoからlastOpNoまでを連結した16進を読みます。符号付きなら桁数分の2の補数です。
        /// </summary>
        private static double GetRangeValue(MnetCommand cmd, int firstOpNo, int lastOpNo, bool isSigned)
        {
            StringBuilder hex = new StringBuilder();
            for (int opNo = firstOpNo; opNo <= lastOpNo; opNo++)
            {
                // Fields are joined as text, so cmd.OP must hold every index from firstOpNo to
                // lastOpNo.
                hex.Append(cmd.OP[opNo]);
            }
            // The parse result is not checked, so text that does not parse leaves value at 0.
            long.TryParse(hex.ToString(), System.Globalization.NumberStyles.AllowHexSpecifier, null, out long value);
            // For example, two fields of two digits each make four digits, which gives a range of
            // 65536.
            long range = 1L << (4 * hex.Length);
            // Example: "FF38" is 65336, which is at least 32768, so the signed result is 65336 -
            // 65536 = -200.
            return isSigned && value >= range / 2 ? value - range : value;
        }

        /// <summary>
        /// indexから4バイトの上位ワードと下位ワードを入れ替えます(LSW MSW入れ替え)。
        /// </summary>
        private static void SwapWord(int index, List<string> opData)
        {
            // The first two entries are copied before they are overwritten, so A B C D becomes C D
            // A B. opData must reach index+3.
            List<string> lowWord = opData.GetRange(index, 2);
            opData[index] = opData[index + 2];
            opData[index + 1] = opData[index + 3];
            opData[index + 2] = lowWord[0];
            opData[index + 3] = lowWord[1];
        }
    }
}
