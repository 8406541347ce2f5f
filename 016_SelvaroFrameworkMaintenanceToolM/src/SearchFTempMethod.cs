using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 華氏温度の換算表（摂氏0.5度刻み → 華氏1度刻み）
    /// </summary>
    /// <remarks>
    /// Half a Celsius degree is about one Fahrenheit degree, which is why callers double a Celsius
    /// dead band in Fahrenheit. The table spans the set-temperature range of the units.
    /// </remarks>
    public static partial class SearchFTempMethod
    {
        private const double MIN_CELSIUS = -40.0;

        private const double MAX_CELSIUS = 100.0;

        private static readonly SortedDictionary<double, double> _table = new SortedDictionary<double, double>();

        static SearchFTempMethod()
        {
            Init_TempTable();
        }

        /// <summary>
        /// 換算表を作り直す
        /// </summary>
        public static void Init_TempTable()
        {
            lock (_table)
            {
                _table.Clear();
                for (double celsius = MIN_CELSIUS; celsius <= MAX_CELSIUS; celsius += 0.5)
                {
                    _table[celsius] = Math.Round(celsius * 9.0 / 5.0 + 32.0, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// 摂氏を表の華氏に換算する（表の最も近い摂氏の値）
        /// </summary>
        /// <param name="celsius">摂氏</param>
        /// <param name="kind">換算の種類（呼び出し側はすべて摂氏→華氏の1）</param>
        public static double SearchFTemp(double celsius, int kind = 1)
        {
            double key = Math.Round(Math.Max(MIN_CELSIUS, Math.Min(MAX_CELSIUS, celsius)) * 2.0, MidpointRounding.AwayFromZero) / 2.0;
            lock (_table)
            {
                return _table[key];
            }
        }
    }

    /// <summary>
    /// 温水機（HW）の華氏温度の換算表
    /// </summary>
    public static partial class SearchTempMethodHW
    {
        /// <summary>
        /// 換算表を作り直す（温水機も同じ表を使う）
        /// </summary>
        public static void Init_TempTable()
        {
            SearchFTempMethod.Init_TempTable();
        }
    }
}
