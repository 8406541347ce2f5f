/*
 * Monitors a unit with a single power-status request. Simple mode sends nothing and only marks
 * completion. In the full pass, the set returned by MultiPolling is discarded and
 * SetUnitPowerStatus reads the status through the request object monitorPowerStatus, before
 * completion is marked with the requested mode.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 冷媒分配ユニットの個別監視クラス
    /// </summary>
    internal class IndividualMonitorCA : IndividualMonitorBase, IIndividualMonitor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a">機器属性</param>
        internal IndividualMonitorCA(UnitAttribute a)
            : base(a)
        {
        }

        /// <summary>
        /// 個別監視を実行する。(簡易監視)
        /// </summary>
        public void IndividualMonitorSimple()
        {
            // 停止状態を設定
            UnitAtr.SetIndividualComplete(IndividualMonitorMode.Simple);
        }

        /// <summary>
        /// 個別監視を実行する。
        /// </summary>
        /// <param name="monitorMode">個別監視の動作モード</param>
        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            /*対象を個別監視(簡易監視)する*/
            if (monitorMode == IndividualMonitorMode.Simple)
            {
                // Simple mode performs no network traffic at all.
                IndividualMonitorSimple();
                return;
            }

            // 監視要求電文バッファを準備
            int adr = UnitAtr.Address;
            // Normal and Detail behave the same here; they differ only in the mode passed to
            // SetIndividualComplete.
            CommandSet commandSetList = new CommandSet();
            // 電源状態監視
            SessionInfo monitorPowerStatus = MnetCommandsGenerator.PowerStatusMonReq(adr);
            commandSetList.Add(monitorPowerStatus);

            // 監視要求
            MultiPolling(commandSetList);

            // 監視応答を解析
            SetUnitPowerStatus(monitorPowerStatus);

            // 停止状態を設定
            UnitAtr.SetIndividualComplete(monitorMode);
        }
    }
}
