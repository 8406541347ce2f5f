/*
 * Runs identification for a DIF unit. A single multi-poll reads a version response and power
 * state, stores the version in the unit information, and sets the type name from the kisyu label.
 * Simple mode only marks completion.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 個別機器監視用クラス
    /// </summary>
    internal class IndividualMonitorDIF : IndividualMonitorBase, IIndividualMonitor
    {
        #region コンストラクタ

        internal IndividualMonitorDIF(UnitAttribute a) : base(a)
        {
        }

        #endregion

        #region 公開メソッド

        public void IndividualMonitorSimple()
        {
            _unitAtr.SetIndividualComplete(IndividualMonitorMode.Simple);
        }

        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            //クイック情報情報取得
            if (monitorMode == IndividualMonitorMode.Simple)
            {
                IndividualMonitorSimple();
                return;
            }

            var addr = _unitAtr.Address;
            // The kisyu code is never read from the unit here, so NullCode is always what gets
            // stored.
            var kisyuCode = MnetConst.NullCode;

            // Slot 0 is the version request and slot 1 is power status.
            var cmdSet = new CommandSet();

            //バージョンの取得
            cmdSet.Add(MnetCommandsGenerator.DIFVerisonMonReq(addr));

            //電源状態取得
            var kadohiRcvInfo = MnetCommandsGenerator.PowerStatusMonReq(addr);
            cmdSet.Add(kadohiRcvInfo);

            //一発ポーリング
            var rcvCmdSet = MultiPolling(cmdSet);
            SetUnitPowerStatus(kadohiRcvInfo);

            if (rcvCmdSet[0].ResponseCommands.Count > 0)
            {       
                //バージョンの解析
                MnetCommandsAnalyzer.DIFVerisonMonRes(rcvCmdSet[0].ResponseCommands[0], out var versionCode);
                // The version code goes in the third argument, the position the other monitors
                // fill with the factory code. MSpec is set to NullCode.
                _unitAtr.SetUnitInformation(kisyuCode, MnetConst.NullCode, versionCode, "", "", "");
            }
          
            // The type name comes from the kisyu label even when no version response arrived.
            _unitAtr.SetUnitTypeName(_unitAtr.GetKisyuLabel());
            _unitAtr.SetIndividualComplete(monitorMode);
        }
        #endregion
    }
}
