/*
 * Reads the demand setting values and the I/F panel demand level from the unit at an address. One
 * monitor request is generated and polled through MonManager, and the reply is parsed into
 * demandLevelList.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 室内機要求IFモニタ：デマンド連動装置に設定された３つのデマンド設定値とI/F盤使用デマンドレベル設定値を読む
    /// </summary>
    public class DemandIFLevelMonitor
    {
        /// <summary>ライブラリ本体</summary>
        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DemandIFLevelMonitor(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>モニタ値 デマンドレベル 取得処理</summary>
        /// <param name="address">対象機アドレス</param>
        /// <param name="demandLevelList">デマンド設定値１～３とI/F盤使用デマンドレベル設定値</param>
        /// <returns>true: 成功, false: 失敗</returns>
        public bool MonitorDemandIFLevel(int address, out int[] demandLevelList)
        {
            SessionInfo reqSession = MnetCommandsGenerator.DemandIFSettingMonReq(address);

            // The analyzer also receives the address, and the out array holds whatever it assigns.
            // The method returns the analyzer's success flag unchanged.
            return MnetCommandsAnalyzer.DemandIFSettingMonRes(
                _mtNetPack.MonManager.Polling(reqSession.RequestCommand, address), address, out demandLevelList);
        }
    }
}
