/*
 * Gives the interlock operation screen the temperature display unit currently set in the shared
 * library object, read afresh on each call.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// インターロック動作条件の画面が使う、ライブラリの表示設定。
    /// </summary>
    public class InterlockOption
    {
        private MainteToolNetLibrary _mtNetPack;

        public InterlockOption(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>現在の温度表示単位</summary>
        public ValueDisplayTypeModel.TempDisplayType GetTempDispType()
        {
            return _mtNetPack.ValueDispType.TempDispType;
        }
    }
}
