/*
 * Monitors a TU unit. A Simple request only refreshes the power status. A full request first
 * copies the type information already known, then polls connection info and power status in one
 * batch, and finally stores the connection info, a type name from GetKisyuLabel() and completion.
 * Unlike the TR monitor, it sends no type or function-identify request.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 室外機情報取得インターフェース （機種大分類：ＴＵ）
    /// </summary>
    internal class IndividualMonitorTU : IndividualMonitorBase, IIndividualMonitor
    {
        #region "メソッド"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a"></param>
        internal IndividualMonitorTU(UnitAttribute a) : base(a) { }

        /// <summary>
        /// 室外機の簡易情報取得処理　<Basic>
        /// </summary>
        public void IndividualMonitorSimple()
        {
            this.UpdateUnitPowerStatus(MnetCommandsGenerator.RcvMax._18);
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

            // 機種属性コード、工場コード、機種コードを上書きしない(相手がG50/G-50Aの場合には取れないため)
            int type_code = 999, factory_code = 999, kisyu_code = 999;
            string model = "", ver = "";
            // The locals start at 999, the value the attribute constructors use for codes not yet
            // known, and are passed by ref so GetUnitInformation can replace them.
            this.UnitAtr.GetUnitInformation(adr, UnitAtr.AttributeCode, this.UnitAtr.KisyuCode, ref type_code, ref factory_code, ref kisyu_code, ref ver, ref model);
            this.UnitAtr.SetUnitInformation(kisyu_code, factory_code, model, "", "", ver);

            CommandSet a_set = new CommandSet();

            // In this mode a dummy request holds slot 0, so the power request stays at index 1
            // either way.
            if (this.UnitAtr.MainteToolNetLibrary.OpeMode.IsG50LanAndHTTPS)
            {
                IndividualMonitorConnectInfo(out c_info, MnetCommandsGenerator.RcvMax._18);
                a_set.Add(DummyMonReq());
            }
            else
            {
                a_set.Add(MnetCommandsGenerator.ConnectInfoMonReq(adr, MnetCommandsGenerator.RcvMax._18));
            }

            var sp_info = MnetCommandsGenerator.PowerStatusMonReq(adr);
            a_set.Add(sp_info);

            CommandSet r_set = MultiPolling(a_set);

            this.SetUnitPowerStatus(sp_info);

            // Without a reply, c_info keeps the value it had before polling.
            if (r_set[0].ResponseCommands.Count > 0)
            {
                MnetCommandsAnalyzer.ConnectInfoMonRes(r_set[0], out c_info);
            }

            this.UnitAtr.SetConnectInfo(c_info);

            // The type name is overwritten on every full run, whatever it held before.
            this.UnitAtr.SetUnitTypeName(this.UnitAtr.GetKisyuLabel());

            this.UnitAtr.SetIndividualComplete(monitorMode);
        }

        #endregion

    }
}
