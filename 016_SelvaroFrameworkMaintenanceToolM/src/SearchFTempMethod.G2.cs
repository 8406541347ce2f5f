/*
 * Adds reverse lookup and skip checks on the shared Celsius-to-Fahrenheit table, and gives the
 * hot-water class the same conversions.
 */
using System;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public static partial class SearchFTempMethod
    {
        /// <summary>
        /// 華氏表示で飛ばす摂氏の値か（0.5度下の値と表の華氏が同じ）
        /// </summary>
        /// <param name="celsius">摂氏</param>
        public static bool IsSkipCelciusValue(double celsius)
        {
            // The table holds 37 for both 2.5 and 3.0 °C: 36.5 rounds away from zero to 37, and
            // 37.4 rounds down to 37. So 3.0 is a skip value. At -40 and below, the lower value
            // clamps to -40 itself, so the result is always true there.
            return SearchFTemp(celsius, 1) == SearchFTemp(celsius - 0.5, 1);
        }

        /// <summary>
        /// 華氏を表の摂氏に換算する（表の華氏が最も近い、最も低い摂氏）
        /// </summary>
        /// <param name="fahrenheit">華氏</param>
        public static double SearchCTemp(double fahrenheit)
        {
            lock (_table)
            {
                // Ties go to the lower Celsius key, so 37 °F returns 2.5.
                return _table.OrderBy(pair => Math.Abs(pair.Value - fahrenheit)).ThenBy(pair => pair.Key).First().Key;
            }
        }
    }

    public static partial class SearchTempMethodHW
    {
        /// <summary>
        /// 摂氏を華氏に換算する（温水機も同じ表を使う）
        /// </summary>
        public static double SearchFTemp(double celsius)
        {
            return SearchFTempMethod.SearchFTemp(celsius, 1);
        }

        /// <summary>
        /// 華氏を摂氏に換算する（温水機も同じ表を使う）
        /// </summary>
        public static double SearchCTemp(double fahrenheit)
        {
            return SearchFTempMethod.SearchCTemp(fahrenheit);
        }
    }
}
