/*
 * Plain data holders for a spreadsheet and graph settings screen. A model class groups a growable
 * list of spreadsheet rows with a fixed array of graph settings. The row and graph classes hold
 * only fields that callers set directly, and their constructors merely give some fields starting
 * values.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 工作結線画スプレッドシート/グラフ設定画面モデルクラスです。
    /// </summary>
    internal class SpreadSheetAndGraphSettingFormModel
    {
        /// <summary>スプレッドシートの設定一覧です。</summary>
        internal List<SpreadSheetSetting> SpreadSheetSettingList;

        /// <summary>1行文全体のグラフ設定の配列です。</summary>
        internal GraphSetting[] GraphSetting;

        /// <summary>
        /// <see cref="SpreadSheetAndGraphSettingFormModel"/>クラスのデフォルトコンストラクタです。
        /// </summary>
        internal SpreadSheetAndGraphSettingFormModel()
        {
            // Starts empty, so an untouched model has zero rows until callers add them.
            SpreadSheetSettingList = new List<SpreadSheetSetting>();
            // Creates three slots, each null until a caller assigns a GraphSetting. Reading a
            // field through an unfilled slot throws NullReferenceException.
            GraphSetting = new GraphSetting[3];
        }
    }

    /// <summary>
    /// スプレッドシート設定情報を表すクラスです。
    /// </summary>
    internal class SpreadSheetSetting
    {
        /// <summary>データシートシリアルNo.基板区分を指定するプロパティです。</summary>
        internal string SerialNoBoardDistinct;

        /// <summary>データシートシリアルNo.機器区分を指定するプロパティです。</summary>
        internal string SerialNoMachineDistinct;

        /// <summary>データシート段取り素子を設定したオブジェクトの取得をします。</summary>
        internal double SetupValue;

        /// <summary>データシート段取り素子小数点以下の桁数を設定したオブジェクトの取得をします。</summary>
        internal double SetupValueDecimalPointPosition;

        /// <summary>項目名です。</summary>
        internal string ItemName;

        /// <summary>項目のユニット名です。</summary>
        internal string ItemUnit;

        /// <summary>最小値です。</summary>
        internal double MinValue;

        /// <summary>最大値です。</summary>
        internal double MaxValue;

        /// <summary>
        /// <see cref="SpreadSheetSetting"/>クラスのデフォルトコンストラクタです。
        /// </summary>
        internal SpreadSheetSetting()
        {
            // The serial-number parts start as empty strings, not null, so string operations on
            // them work before they are set. ItemName and ItemUnit get no such start and remain
            // null.
            SerialNoBoardDistinct = "";
            SerialNoMachineDistinct = "";
            // Starting at -1 instead of the default 0 lets a value that was never assigned be told
            // apart from an assigned 0. MinValue and MaxValue get no such start and stay 0.
            SetupValue = -1;
            SetupValueDecimalPointPosition = -1;
        }
    }

    /// <summary>
    /// グラフ設定情報を表すクラスです。
    /// </summary>
    internal class GraphSetting
    {
        /// <summary>放熱器1温度算出値小数点以下の桁数を設定したオブジェクトの取得をします。</summary>
        internal double Radiator1TemperatureCalcDecimalPointPosition;

        /// <summary>放熱器2温度算出値小数点以下の桁数を設定したオブジェクトの取得をします。</summary>
        internal double Radiator2TemperatureCalcDecimalPointPosition;

        /// <summary>室外空気温度算出値小数点以下の桁数を設定したオブジェクトの取得をします。</summary>
        internal double OutsideAirTemperatureCalcDecimalPointPosition;

        /// <summary>大気圧算出値小数点以下の桁数を設定したオブジェクトの取得をします。</summary>
        internal double AtmosphericPressureCalcDecimalPointPosition;

        /// <summary>座標軸に表示するメッシュ本数を設定したオブジェクトの取得をします。</summary>
        internal int displayMeshPix;

        /// <summary>
        /// 一連のアイテム名を保持した配列です。
        /// </summary>
        internal string[] errCntCalcType;

        /// <summary>警告下限値です。</summary>
        internal double MinValue1;

        /// <summary>警告上限値です。</summary>
        internal double MaxValue1;

        /// <summary>表示目盛下限値です。</summary>
        internal double MinValue2;

        /// <summary>表示目盛上限値です。</summary>
        internal double MaxValue2;

        /// <summary>Y軸補助線の間隔です。</summary>
        internal int Interval;

        /// <summary>グラフに表示する項目名（"ユニット名\t項目名"）の配列です。</summary>
        internal string[] ItemNames;

        /// <summary>
        /// <see cref="GraphSetting"/>クラスのデフォルトコンストラクタです。
        /// </summary>
        internal GraphSetting()
        {
            // The four digit counts and displayMeshPix start at -1, as in SpreadSheetSetting. The
            // warning and display limits, Interval and ItemNames keep their defaults of 0 or null.
            Radiator1TemperatureCalcDecimalPointPosition = -1;
            Radiator2TemperatureCalcDecimalPointPosition = -1;
            OutsideAirTemperatureCalcDecimalPointPosition = -1;
            AtmosphericPressureCalcDecimalPointPosition = -1;
            displayMeshPix = -1;
            // Null matches the field's default. A caller must create the array before storing item
            // names in it.
            errCntCalcType = null;
        }
    }
}
