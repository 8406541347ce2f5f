/*
 * Monitors a unit whose category is not known. A Simple request refreshes only the power status. A
 * full request polls just connection info and power status, stores the connection info and records
 * completion. No type, model or function data is requested, and the type name is left as it was.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.MnetCommandsAnalyzer;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommandsGenerator;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 室外機情報取得インターフェース （機種大分類：不明）
    /// </summary>
    internal class IndividualMonitorUNKNOWN : IndividualMonitorBase, IIndividualMonitor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a"></param>
        internal IndividualMonitorUNKNOWN(UnitAttribute a) : base(a) { }


        /// <summary>
        /// 室外機の簡易情報取得処理　<Basic>
        /// </summary>
        public void IndividualMonitorSimple()
        {
            this.UpdateUnitPowerStatus(RcvMax._18);
            this.UnitAtr.SetIndividualComplete(IndividualMonitorMode.Simple);
        }

        /// <summary>
        /// 室外機の詳細情報取得処理
        /// </summary>
        /// <param name="monitorMode">個別監視モード</param>
        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            if (monitorMode == IndividualMonitorMode.Simple)
            {
                this.IndividualMonitorSimple();
                return;
            }

            ConnectInfo c_info = new ConnectInfo();

            int adr = this.UnitAtr.Address;
            CommandSet a_set = new CommandSet();

            // The dummy request keeps the power request at index 1 whether or not the connection
            // info is fetched separately.
            if (this.UnitAtr.MainteToolNetLibrary.OpeMode.IsG50LanAndHTTPS)
            {
                IndividualMonitorConnectInfo(out c_info, RcvMax._18);
                a_set.Add(DummyMonReq());
            }
            else
            {
                a_set.Add(ConnectInfoMonReq(adr, RcvMax._18));
            }

            var sp_info = PowerStatusMonReq(adr);
            a_set.Add(sp_info);

            CommandSet r_set = MultiPolling(a_set);

            this.SetUnitPowerStatus(sp_info);

            // HasResponse() guards the read; with no reply, c_info keeps its earlier value, at
            // first the freshly constructed one.
            if (r_set[0].HasResponse())
            {
                ConnectInfoMonRes(r_set[0],out c_info);
            }
            this.UnitAtr.SetConnectInfo(c_info);

            // Completion is recorded with the mode passed in, which defaults to Normal.
            this.UnitAtr.SetIndividualComplete(monitorMode);
        }
    }
}
