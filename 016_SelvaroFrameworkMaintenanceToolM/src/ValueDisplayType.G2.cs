/*
 * Returns a temperature unchanged unless the library's current setting is Fahrenheit; then set
 * temperatures go through the SearchFTemp table and other values through MntCommon.CToF.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class ValueDisplayType
    {
        /// <summary>
        /// 温度（摂氏）を現在の温度表示単位に換算する
        /// </summary>
        /// <param name="celsius">摂氏</param>
        /// <param name="isSetTemp">設定温度（華氏は換算表の値）か</param>
        public double ConvertTempValueCurrentSetting(double celsius, bool isSetTemp)
        {
            if (_mtNetPack.ValueDispType.TempDispType != ValueDisplayTypeModel.TempDisplayType.Fahrenheit)
            {
                return celsius;
            }
            return isSetTemp ? SearchFTempMethod.SearchFTemp(celsius, 1) : MntCommon.CToF(celsius);
        }
    }
}
