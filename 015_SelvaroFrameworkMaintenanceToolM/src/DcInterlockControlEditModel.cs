using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 「DCインターロック制御の編集」画面 編集モデル
    /// </summary>
    public class DcInterlockControlEditModel
    {
        /// <summary>インターロックエントリ情報元</summary>
        public int InterlockNumber;
        /// <summary>インターロック制御種別</summary>
        public MNetInterlockControlModel ProtoType;
        /// <summary>動作条件</summary>
        public InterlockOptionSettingModel InterlockOption;
        /// <summary>運転範囲</summary>
        public InterlockTemperatureSettingModel InterlockTemperature;
        /// <summary>運転範囲温度の表示単位</summary>
        public ValueDisplayTypeModel.TempDisplayType TempDispType;
    }
}
