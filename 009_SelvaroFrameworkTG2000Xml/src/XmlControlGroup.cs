using System.Xml;

namespace Selvaro.Framework.TG_2000.Xml
{
    #region << Enums >>

    /// <summary>
    /// AreaListのXMLに記載されている属性
    /// </summary>
    public enum AreaListAttr
    {
        /// <summary>
        /// エリア番号
        /// </summary>
        Area,

        /// <summary>
        /// エリア中文名
        /// </summary>
        AreaName
    }

    /// <summary>
    /// DirveListのXMLに記載されている属性
    /// </summary>
    public enum DriveListAttr
    {
        /// <summary>
        /// エリア番号
        /// </summary>
        Area,

        /// <summary>
        /// グループ番号
        /// </summary>
        Group,

        /// <summary>
        /// ドライブ番号
        /// </summary>
        Drive,

        /// <summary>
        /// 運転状態
        /// </summary>
        Mode,

        /// <summary>
        /// 運転状態文字列
        /// </summary>
        ModeStatus,

        /// <summary>
        /// 設定温度
        /// </summary>
        SetTemp,

        /// <summary>
        /// 吸込温度
        /// </summary>
        InletTemp,

        /// <summary>
        /// 風向向風量
        /// </summary>
        AirDirection,

        /// <summary>
        /// Members have no explicit values, so each value is its position in the list. Inserting or
        /// reordering members here shifts the numbers of every member after it.
        /// </summary>
        FanSpeed,

        /// <summary>
        /// リモコン
        /// </summary>
        RemoCon,

        /// <summary>
        /// 運転状態アイテム
        /// </summary>
        DriveItem,

        /// <summary>
        /// モードアイテム
        /// </summary>
        ModeItem,

        /// <summary>
        /// オプションアイテム
        /// </summary>
        SetTempItem,

        /// <summary>
        /// オプションアイテム
        /// </summary>
        FilterItem,

        /// <summary>
        /// This follows FilterItem among the item entries, so its value is one greater than
        /// FilterItem's. Keep the order if anything stores or compares these values as integers.
        /// </summary>
        CheckWaterItem,

        /// <summary>
        /// 換気
        /// </summary>
        Ventilation,

        /// <summary>
        /// This sits between Ventilation and VentiFan. Adding a member here moves the values of
        /// Schedule and every member after it.
        /// </summary>
        VentiDrive,

        /// <summary>
        /// Like VentiDrive, this belongs under the Ventilation entry and must stay after it for the
        /// numbering to hold.
        /// </summary>
        VentiFan,

        /// <summary>
        /// スケジュール
        /// </summary>
        Schedule,

        /// <summary>
        /// 省エネ
        /// </summary>
        EnergyControl,

        /// <summary>
        /// セットバック
        /// </summary>
        SetbackControl,

        /// <summary>
        /// フィルター
        /// </summary>
        FilterSign,

        /// <summary>
        /// This pairs with CheckWaterItem, just as FilterSign pairs with FilterItem.
        /// </summary>
        CheckWater,

        /// <summary>
        /// エラー表示
        /// </summary>
        ErrorSign,

        /// <summary>
        /// オプション
        /// </summary>
        TurnOff
    }

    /// <summary>
    /// MnetListのXMLに記載されている属性
    /// </summary>
    public enum MnetListAttr
    {
        /// <summary>
        /// グループ番号
        /// </summary>
        Group,

        /// <summary>
        /// グループ名
        /// </summary>
        GroupNameWeb,

        /// <summary>
        /// グループ名(TG-2000R用)
        /// </summary>
        GroupNameLcd
    }
    #endregion
}
