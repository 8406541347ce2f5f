/*
 * Holds the library and reads its ValueDispType on each call, so every conversion in this partial
 * class uses whatever setting is current.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 表示単位（ライブラリの現在の設定）による値の換算
    /// </summary>
    public partial class ValueDisplayType
    {
        private readonly MainteToolNetLibrary _mtNetPack;

        public ValueDisplayType(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// BU・WHの設定温度（摂氏）を現在の温度表示単位に換算する（華氏は換算表の値）
        /// </summary>
        public double ConvertTempValueCurrentSettingForBUWH(double celsius)
        {
            // Unlike ConvertTempValueCurrentSetting there is no flag; Fahrenheit always uses the
            // SearchFTemp table.
            return _mtNetPack.ValueDispType.TempDispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit
                ? SearchFTempMethod.SearchFTemp(celsius, 1)
                : celsius;
        }
    }
}
