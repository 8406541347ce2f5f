/*
 * Lists indoor units and reads or writes one function value on a unit over M-NET, using the shared
 * library object given to the constructor. SendSetting and SendMonitor each build a request with
 * MnetCommandsGenerator, send it to the address through MonManager.Polling, and return what
 * MnetCommandsAnalyzer makes of the reply. The readonly fields hold a minimum, maximum and default
 * for each temperature unit, and IsFahrenheitMode tells which set applies.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 室内機機能設定画面の表示内容
    /// </summary>
    public class DisplayModel
    {
        /// <summary>設定対象にできる室内機のアドレス</summary>
        public List<int> AddressList { get; } = new List<int>();
    }

    /// <summary>
    /// 室内機の機能（サーモ差・自動時の目標温度差）の監視と設定
    /// </summary>
    public partial class IndoorUnitFunctionSetting
    {
        // 設定値の範囲：0.1度単位の16進2桁で送れる 0.0～25.5（華氏はその1.8倍）。既定値は下限
        public readonly decimal THERMO_DIFFERENTIAL_RANGE_CELSIUS_MIN = 0.0m;
        public readonly decimal THERMO_DIFFERENTIAL_RANGE_CELSIUS_MAX = 25.5m;
        public readonly decimal THERMO_DIFFERENTIAL_RANGE_CELSIUS_DEF = 0.0m;
        public readonly decimal THERMO_DIFFERENTIAL_RANGE_FAHRENHEIT_MIN = 0.0m;
        /// <summary>
        /// 25.5 × 1.8 = 45.9, so the Celsius and Fahrenheit maxima span the same width of degrees.
        /// </summary>
        public readonly decimal THERMO_DIFFERENTIAL_RANGE_FAHRENHEIT_MAX = 45.9m;
        public readonly decimal THERMO_DIFFERENTIAL_RANGE_FAHRENHEIT_DEF = 0.0m;
        public readonly decimal DIFFERENTIAL_OF_AUTO_RANGE_CELSIUS_MIN = 0.0m;
        public readonly decimal DIFFERENTIAL_OF_AUTO_RANGE_CELSIUS_MAX = 25.5m;
        public readonly decimal DIFFERENTIAL_OF_AUTO_RANGE_CELSIUS_DEF = 0.0m;
        public readonly decimal DIFFERENTIAL_OF_AUTO_RANGE_FAHRENHEIT_MIN = 0.0m;
        public readonly decimal DIFFERENTIAL_OF_AUTO_RANGE_FAHRENHEIT_MAX = 45.9m;
        public readonly decimal DIFFERENTIAL_OF_AUTO_RANGE_FAHRENHEIT_DEF = 0.0m;

        private MainteToolNetLibrary _mtNetPack;

        public IndoorUnitFunctionSetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>室内機（属性128）のアドレス一覧</summary>
        public DisplayModel GedDispModel(MainteToolNetLibrary mtNetPack)
        {
            DisplayModel model = new DisplayModel();
            // Only units whose AttributeCode equals AttributeCodes.IC are kept, in enumeration
            // order; this reads the library passed in as an argument, not _mtNetPack.
            model.AddressList.AddRange(mtNetPack.UnitAttributeInfo.Where(unit => unit.AttributeCode == (int)AttributeCodes.IC).Select(unit => unit.Address));
            return model;
        }

        /// <summary>温度を華氏で表示しているか</summary>
        public bool IsFahrenheitMode()
        {
            return _mtNetPack.ValueDispType.TempDispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit;
        }

        /// <summary>機能の設定値（摂氏、0.1度単位）を送る</summary>
        public bool SendSetting(int address, eFunctionNumber functionNo, double value)
        {
            // The reply goes to the analyzer with no check here, so the success flag rests
            // entirely on IndoorUnitFunctionSetRes.
            string res = _mtNetPack.MonManager.Polling(MnetCommandsGenerator.SetIndoorUnitFunction(address, functionNo, value).RequestCommand, address);
            return MnetCommandsAnalyzer.IndoorUnitFunctionSetRes(res);
        }

        /// <summary>機能の現在値を表示単位の文字列で読む</summary>
        public bool SendMonitor(int address, eFunctionNumber functionNo, ref string value)
        {
            string res = _mtNetPack.MonManager.Polling(MnetCommandsGenerator.IndoorUnitFunctionMonReq(address, functionNo).RequestCommand, address);
            // value is passed on as an out argument, so the analyzer must assign it before
            // returning, and the caller's old text is replaced even when false comes back.
            return MnetCommandsAnalyzer.IndoorUnitFunctionMonReqRes(res, functionNo, _mtNetPack.ValueDispType.TempDispType, out value);
        }
    }
}
