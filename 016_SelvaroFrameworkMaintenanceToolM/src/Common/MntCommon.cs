/*
 * Static helpers shared across the maintenance tool. They cover truncation to a number of decimal
 * places, clamping, weighted averaging, cutting a sequence into fixed-size chunks, and date and
 * time parsing and formatting chosen by an English/Japanese flag. They also replace characters by
 * regex and collapse runs of consecutive integers into ranges. The parse methods share two private
 * format arrays, while ToDateTimeString and ToDateTimeFormat join their date and time parts with
 * the same yu.dty() separator, so the string and the pattern have the same layout. ApplicationPath
 * can only be written through SetApplicationPath and is null until that call.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    /// <summary>
    /// メインテナンスツールの各クラスで使用する共通関数
    /// </summary>
    public class MntCommon
    {
        /// <summary>
        /// 小数1桁の書式
        /// </summary>
        public const string DecimalOneDigitFormatStr = "0.0";

        /// <summary>
        /// 実行ファイルのパス
        /// </summary>
        public static string ApplicationPath { get; private set; }

        public static void SetApplicationPath(string applicationPath)
        {
            // No validation is done, so null or an empty string is stored as given, and every
            // caller sees the latest value.
            ApplicationPath = applicationPath;
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        public static T DeepCopy<T>(T target)
        {
            // Everything is passed to MntToolNetCommon.DeepCopy, so behaviour on null or on types
            // that cannot be copied is whatever that method does.
            return Selvaro.MainteToolNetCommon.MntToolNetCommon.DeepCopy<T>(target);
        }

        /// <summary>
        /// 切り捨て
        /// </summary>
        public static Double FloorDouble(Double value, int place)
        {
            // place is the number of decimal digits kept, and a negative place works on the
            // integer part. For example, place -1 gives a multiplier of 0.1, so 1234 becomes
            // 123.4, truncates to 123 and divides back to 1230.
            Double multiplier = Math.Pow(10.0, place);

            // The multiply is done in decimal so that 1.15 at place 1 gives exactly 11.5,
            // truncates to 11 and returns 1.1. Truncate moves toward zero, so -1.25 gives -1.2.
            // NaN, infinity or values outside decimal range throw OverflowException at the cast.
            return (Double)Math.Truncate((decimal)value * (decimal)multiplier) / multiplier;
        }

        /// <summary>
        /// 摂氏から華氏へ
        /// </summary>
        public static Double CToF( Double c)
        {
            // For example, 100 gives 212 and -40 gives -40.
            return c * 1.8 + 32;
        }

        /// <summary>
        /// 数値の丸め。値を [min, max] に丸める。
        /// </summary>
        public static double Between(double value, double min, double max) {
            // Max runs before Min, so when min is greater than max the result is always max. For
            // example, value 5, min 10 and max 0 gives 10 and then 0. A NaN value passes through
            // as NaN.
            double result = value;
            result = Math.Max(min, result);
            result = Math.Min(max, result);
            return result;
        }

        /// <summary>
        /// 加重平均
        /// </summary>
        public static double WeightedAverage(IList<double> weight, IList<double> data)
        {
            // Empty lists, lists of different lengths and any NaN return NaN instead of throwing.
            // A null list throws NullReferenceException at Count.
            if (weight.Count == 0 || data.Count == 0 || weight.Count != data.Count
                || weight.Any(double.IsNaN) || data.Any(double.IsNaN))
            {
                return double.NaN;
            }

            double totalSum = 0.0d;
            double totalWeight = 0.0d;
            // For example, weights {1,3} and data {10,20} give a sum of 70 and a weight of 4, so
            // the result is 17.5.
            for (int i = 0; i < data.Count(); ++i)
            {
                totalSum += weight[i] * data[i];
                totalWeight += weight[i];
            }

            // A zero total weight throws instead of returning NaN. Weights that cancel, such as
            // {1,-1}, count as zero too.
            if (0.0d != totalWeight) { return totalSum / totalWeight; }
            else { throw new DivideByZeroException(); }
        }

        /// <summary>
        /// 配列(リスト)を指定個ずつに分割(分割段数を指定)
        /// </summary>
        /// <param name="div">分割段数</param>
        /// <returns>指定個ずつに分割された配列(配列(範囲リスト))</returns>
        public static IEnumerable<IEnumerable<T>> DivideRangeEnumerator<T>(IEnumerable<T> range, int div)
        {
            // An array is used as it is; other sequences are read once so that each Skip/Take does
            // not enumerate the source again. As an iterator, none of this runs until the result
            // is enumerated, and a div of 0 throws DivideByZeroException at the first MoveNext.
            T[] rangeAry = range as T[] ?? range.ToArray();
            int countNum = rangeAry.Count();
            // div is the size of each chunk. For example, 7 items with div 3 give loop 2 and
            // remainder 1, so the chunks are items 0-2, 3-5 and 6.
            var loop = countNum / div;
            var remainder = countNum % div;

            for (var i = 0; i < loop; i++)
            {
                yield return rangeAry.Skip(i * div).Take(div);
            }
            if (remainder > 0)
            {
                yield return rangeAry.Skip(loop * div).Take(remainder);
            }
        }
        /// <summary>
        /// ParseExact and TryParseExact accept a string that matches any entry. The English list
        /// starts with yu.fez(), the same format ToDateString writes for English. Both lists share
        /// yu.ffa() in second place.
        /// </summary>
        private static string[] dateTimeFormat_En = new string[]
        {
            yu.fez(),
            yu.ffa(),
            yu.ffb(),
        };

        private static string[] dateTimeFormat_Jp = new string[]
        {
            yu.ffc(),
            yu.ffa(),
            yu.ffd(),
        };

        /// <summary>
        /// 日付文字列をDateTimeに変換
        /// </summary>
        public static DateTime ParseDateTime(string str, bool isEnglish, CultureInfo culture = null)
        {
            // A null culture makes ParseExact use the current culture. No match throws
            // FormatException, and AllowWhiteSpaces permits extra leading, trailing and inner
            // whitespace.
            return DateTime.ParseExact(
                str,
                isEnglish ? dateTimeFormat_En : dateTimeFormat_Jp,
                culture,
                DateTimeStyles.AllowWhiteSpaces);
        }

        /// <summary>
        /// 日付文字列をDateTimeに変換試行
        /// </summary>
        public static bool TryParseDateTime(string str, bool isEnglish, out DateTime dt, CultureInfo culture = null)
        {
            // Uses the same formats and styles as ParseDateTime, but returns false and sets dt to
            // default(DateTime) on failure or null input instead of throwing.
            return DateTime.TryParseExact(
                str,
                isEnglish ? dateTimeFormat_En : dateTimeFormat_Jp,
                culture,
                DateTimeStyles.AllowWhiteSpaces,
                out dt);
        }

        /// <summary>
        /// DateTimeを日付＋時間文字に変換
        /// </summary>
        public static string ToDateTimeString(bool isEnglish, DateTime date, CultureInfo culture = null)
        {
            return $"{ToDateString(isEnglish, date, culture)}{yu.dty()}{ToTimeString(isEnglish, date, culture)}";
        }

        /// <summary>
        /// DateTimeを日付文字に変換
        /// </summary>
        public static string ToDateString(bool isEnglish, DateTime date, CultureInfo culture = null)
        {
            // English output uses yu.fez() and Japanese output uses yu.ffo(). Formatting follows
            // the current culture.
            return isEnglish ?
                date.ToString(yu.fez()) :
                date.ToString(yu.ffo());
        }

        /// <summary>
        /// DateTimeを時間文字に変換
        /// </summary>
        public static string ToTimeString(bool isEnglish, DateTime date, CultureInfo culture = null)
        {
            return date.ToString(yu.duk());
        }

        /// <summary>
        /// 日付＋時間の形式を取得
        /// </summary>
        public static string ToDateTimeFormat(bool isEnglish)
        {
            // Builds the display pattern in the same order as ToDateTimeString: date, the yu.dty()
            // separator, then time.
            return $"{ToDateFormat(isEnglish)}{yu.dty()}{ToTimeFormat()}";
        }

        /// <summary>
        /// 年月日の形式を取得
        /// </summary>
        public static string ToDateFormat(bool isEnglish)
        {
            // The separator is read from the current culture on each call, so the result changes
            // with the thread culture. yu.ffj() comes first in English order and last in Japanese
            // order.
            string sep = CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
            return isEnglish ?
                $@"{yu.ffj()}{sep}{yu.ffk()}{sep}{yu.ffl()}" :
                $@"{yu.ffm()}{sep}{yu.ffn()}{sep}{yu.ffj()}";
        }

        /// <summary>
        /// 時分秒の形式を取得
        /// </summary>
        public static string ToTimeFormat()
        {
            // The time separator also comes from the current culture when the call runs.
            string sep = CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
            return $@"{yu.ffg()}{sep}{yu.ffh()}{sep}{yu.ffi()}";
        }

        /// <summary>
        /// 禁止文字の置き換え
        /// </summary>
        public static string ReplaceWindowsNGCharacter(string srcString, bool isEnglish)
        {
            string resultString;

            // Each branch replaces every match of its language's pattern with yu.dtc(). A null
            // srcString throws ArgumentNullException from Regex.Replace.
            if (!isEnglish)
            {
                resultString = Regex.Replace(srcString, yu.ffe(), yu.dtc(), RegexOptions.None);
            }
            else
            {
                resultString = Regex.Replace(srcString, yu.fff(), yu.dtc(), RegexOptions.None);
            }
            return resultString;
        }

        /// <summary>
        /// 連続する数値配列を省略文字列にして返す
        /// </summary>
        public static string JoinOmitContinuous(IEnumerable<int> numList, string separator = ", ")
        {
            IEnumerable<string> omitList = null;

            var combList = new List<List<int>>();

            // Removing duplicates and sorting first lets a single pass find runs, since each run
            // is a streak of values that go up by exactly one.
            foreach (var num in numList.Distinct().OrderBy(a => a))
            {
                // A new group starts for the first value and whenever a value is not one more than
                // the last value of the current group.
                if (false == combList.Any() ||
                    combList.Last().Last() + 1 != num)
                {
                    combList.Add(new List<int>());
                }
                combList.Last().Add(num);
            }

            omitList = combList.Select(a =>
            {
                // For example, {5,1,2,3,3,7,8} gives the groups [1,2,3], [5] and [7,8], which
                // become "1"+yu.drf()+"3", "5" and "7"+yu.drf()+"8". Two-element groups also use
                // the range form, and empty input returns an empty string.
                if (a.Count() < 2) { return a.First().ToString(); }
                return a.First().ToString() + yu.drf() + a.Last().ToString();
            });

            return string.Join(separator, omitList.ToArray());
        }
    }
}
