namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public static partial class EnvMcUtility
    {
        /// <summary>摂氏を表示単位にします(華氏表示なら換算表の華氏)。</summary>
        public static double ConvertCelToFahUseTable(ValueDisplayTypeModel.TempDisplayType dispType, double celsius)
        {
            return dispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit ? SearchFTempMethod.SearchFTemp(celsius, 1) : celsius;
        }

        /// <summary>表示単位の温度を摂氏にします(華氏表示なら換算表の摂氏)。</summary>
        public static double ConvertFahToCelUseTable(ValueDisplayTypeModel.TempDisplayType dispType, double value)
        {
            return dispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit ? SearchFTempMethod.SearchCTemp(value) : value;
        }
    }
}
