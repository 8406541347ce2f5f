/*
 * Reads and writes the function settings of an indoor unit. Each method builds a request with
 * MnetCommandsGenerator, polls the unit at its address through the library's MonManager, and lets
 * MnetCommandsAnalyzer judge the reply. The constants give function numbers from 1 to 255, values
 * from 1 to 15, a check function number, and -1 as the no-value marker.
 */
using System.Globalization;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// IC機能設定項目の監視と設定を行います。
    /// </summary>
    public class ICFunctionItemSetting
    {
        /// <summary>IC機能設定項目_値の値無し</summary>
        public const int FUNCTION_NOT_VALUE = -1;
        /// <summary>IC機能設定項目_IC機能番号を範囲_下限</summary>
        public const int MIN_FUNCTION_NO = 1;
        /// <summary>IC機能設定項目_IC機能番号を範囲_上限</summary>
        public const int MAX_FUNCTION_NO = 255;
        /// <summary>IC機能設定項目_値の下限</summary>
        public const int MIN_FUNCTION_VALUE = 1;
        /// <summary>IC機能設定項目_値の上限</summary>
        public const int MAX_FUNCTION_VALUE = 15;
        /// <summary>IC機能設定項目_チェック用機能番号</summary>
        public const int CHECK_FUNCTION_NO = 32;

        /// <summary>操作クラスのインスタンス</summary>
        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// ICFunctionItemSettingクラスのコンストラクタ
        /// </summary>
        /// <param name="mtNetPack">操作クラスのインスタンス</param>
        public ICFunctionItemSetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// IC機能設定項目モニタリング
        /// </summary>
        /// <param name="address">IC実アドレス</param>
        /// <param name="functionNo">機能番号</param>
        /// <param name="value">値</param>
        /// <returns>処理結果(成功時 true 、失敗時 false)</returns>
        public bool ICFunctionItemMonitor(int address, int functionNo, out int value)
        {
            bool ret;
            // The function number is sent as decimal text and formatted with the invariant
            // culture, so the request text does not depend on the machine's locale.
            string functionNoString = string.Format(CultureInfo.InvariantCulture, "{0}", functionNo);

            string reqMsg = MnetCommandsGenerator.SetICFunctionItemMonitorReq(address, functionNoString).RequestCommand;
            string resMsg = _mtNetPack.MonManager.Polling(reqMsg, address);
            // Success and the returned value are both decided by the analyzer from the reply text.
            ret = MnetCommandsAnalyzer.SetICFunctionItemMonitorRes(resMsg, out value);

            return ret;
        }

        /// <summary>
        /// 室内ユニット機能設定
        /// </summary>
        /// <param name="address">室内実アドレス</param>
        /// <param name="functionNo">機能No</param>
        /// <param name="value">機能値</param>
        /// <returns>処理結果(成功時 true 、失敗時 false)</returns>
        public bool ICFunctionItemSettingMonitor(int address, int functionNo, int value)
        {
            bool ret;
            // Address, function number and value are each written as at least two uppercase hex
            // digits: address 5, function 32 and value 2 give "052002". A number above 255 prints
            // more digits and makes the data longer.
            string data = string.Format(CultureInfo.InvariantCulture, "{0:X2}{1:X2}{2:X2}", address, functionNo, value);

            string reqMsg = MnetCommandsGenerator.SetICFunctionItemSettingReq(address, data).RequestCommand;
            string resMsg = _mtNetPack.MonManager.Polling(reqMsg, address);
            // The result depends on the reply alone; the value that was sent is not compared with
            // anything read back.
            ret = MnetCommandsAnalyzer.SetICFunctionItemSettingRes(resMsg);

            return ret;
        }
    }
}
