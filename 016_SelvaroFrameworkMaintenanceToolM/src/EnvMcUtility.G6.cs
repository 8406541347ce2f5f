/*
 * Converts temperatures between Celsius and the display unit. For Fahrenheit display it searches
 * the SearchFTempMethod table instead of applying a formula, and it also builds the display text
 * for a temperature command.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public static partial class EnvMcUtility
    {
        /// <summary>
        /// 温度指令の表示文字列: 指令の5～8文字目(0.1℃単位)を表示単位の温度にして添えます。
        /// </summary>
        internal static string InterlockTemperatureText(string mnetCmd, ValueDisplayTypeModel.TempDisplayType dispType)
        {
            // Mid is 1-based, so characters 5 to 8 are taken. Val of "0235" is 235, which gives
            // 23.5 °C. A null, short or non-numeric command gives 0.
            double celsius = Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Strings.Mid(mnetCmd ?? string.Empty, 5, 4)) / 10.0;
            return Properties.Resources.InterlockOperation_Mode_Temperature + " "
                + ConvertCelToFahUseTable(dispType, celsius).ToString("f1")
                + getMeasurementCategoryUnitStr(dispType, EnvMcMeasurementCategory.SetTemp);
        }

        /// <summary>摂氏を表示単位にします(華氏表示なら換算表の華氏)。</summary>
        public static double ConvertCelToFahUseTable(ValueDisplayTypeModel.TempDisplayType dispType, double celsius)
        {
            // Any display type other than Fahrenheit returns the Celsius value unchanged.
            return dispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit ? SearchFTempMethod.SearchFTemp(celsius, 1) : celsius;
        }

        /// <summary>表示単位の温度を摂氏にします(華氏表示なら換算表の摂氏)。</summary>
        public static double ConvertFahToCelUseTable(ValueDisplayTypeModel.TempDisplayType dispType, double value)
        {
            return dispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit ? SearchFTempMethod.SearchCTemp(value) : value;
        }
    }
}
