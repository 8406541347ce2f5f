/*
 * Queries and changes a unit's soft power-save level over M-NET. Each call builds a request with
 * MnetCommandsGenerator, sends it for the given address through the library's MonManager.Polling,
 * and reads the reply with MnetCommandsAnalyzer. CheckCanSettingSoftPowerSaveLevel tells whether a
 * unit supports the function; the monitor and set methods do not make that check themselves.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public class SettingSoftPowerSaveLevel
    {
        /// <summary>ライブラリ本体</summary>
        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingSoftPowerSaveLevel(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary> Controller機能 対応判定結果 取得処理</summary>
        /// <param name="address">アドレス</param>
        /// <returns>Controller機能 対応判定結果 true：対応 false：非対応</returns>
        /// <remarks>Controllerの機能対応を判定する</remarks>
        public bool CheckCanSettingSoftPowerSaveLevel(int address)
        {
            // Stays false for units whose attribute code is not 131, and those units are never
            // polled.
            bool funcEnable = false;

            // アトリビュート取得（コントローラカテゴリ）
            if (_mtNetPack.UnitAttributeInfo[address].AttributeCode == 131)
            {
                //Controllerの機能対応モニタ要求作成
                SessionInfo reqSession = MnetCommandsGenerator.ControllerFunctionMonReq(address);

                //リクエスト送信，レスポンス受信処理
                MnetCommandsAnalyzer.ControllerFunctionMonRes(
                _mtNetPack.MonManager.Polling(reqSession.RequestCommand, address), out funcEnable);
            }

            return funcEnable;
        }

        /// <summary>モニタ値 ソフト省エネ設定 取得処理</summary>
        /// <param name="address">アドレス</param>
        /// <param name="level">省エネレベル 0～3</param>
        /// <returns>true: 成功, false: 失敗 </returns>
        /// <remarks></remarks>
        public bool MonitorSoftPowerSaveLevel(int address, out SoftPowerSaveLevel level)
        {
            bool result = false;
            // Level is set to Level0 up front, so callers see Level0 whenever false is returned.
            level = SoftPowerSaveLevel.Level0;

            //モニタ要求作成
            SessionInfo reqSession = MnetCommandsGenerator.SoftPowerSaveLevelMonReq(address);

            //リクエスト送信，レスポンス受信処理
            int levelValue;
            result = MnetCommandsAnalyzer.SoftPowerSaveLevelMonRes(
                _mtNetPack.MonManager.Polling(reqSession.RequestCommand, address), out levelValue);

            if (result)
            {
                // Only 0 to 3 are accepted. A reply of 5, for example, turns a successful read
                // into false and leaves level at Level0.
                if (levelValue >= 0
                    && levelValue <= 3)
                {
                    level = (SoftPowerSaveLevel)levelValue;
                }
                else
                {
                    // ソフト省エネレベル値エラー
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// ソフト省エネ設定 書込み処理
        /// ユーザ設定画面の明細リストからの設定変更に利用
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="level">省エネレベル 0～3</param>
        /// <returns>結果 true: 成功, false: 失敗 </returns>
        /// <remarks></remarks>
        public bool SetSoftPowerSaveLevel(int address, SoftPowerSaveLevel level)
        {
            bool result = false;

            // The enum's numeric value is sent as is, with no range check here.
            int softPowerSaveLevel = (int)level;

            SessionInfo reqSession = MnetCommandsGenerator.SoftPowerSaveLevelSettingReq(address, softPowerSaveLevel);

            if (MnetCommandsAnalyzer.SoftPowerSaveLevelSettingRes(
                _mtNetPack.MonManager.Polling(reqSession.RequestCommand, address)))
            {
                // True only when the analyzer accepts the reply. A failed or rejected write gives
                // false, with no retry.
                result = true;
            }

            return result;
        }
    }
}
