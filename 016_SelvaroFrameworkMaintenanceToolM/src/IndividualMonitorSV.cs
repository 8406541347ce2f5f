/*
 * Gathers monitoring data for one SV unit and stores it on that unit's attribute object. Normal
 * and Detail modes build one batch of request sessions (model ID, error history, connection info,
 * lump-monitor capability, power status), send it in a single MultiPolling call, and then parse
 * each session's response into the attribute. Simple mode only reads connection information and
 * marks the unit complete. When a response is missing, the defaults are still written to the
 * attribute. The completion flag is set only after all other setters have run.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    #region 参照
    using System.Linq;
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
    using Selvaro.Framework.CommunicationEngine.Mnet;
    #endregion

    /// <summary>
    /// 個別監視クラス(SV用)
    /// </summary>
    internal class IndividualMonitorSV : IndividualMonitorBase, IIndividualMonitor
    {
        private UnitAttributeSV _unitAtr;

        // 取得できる接続情報の最大サイズ
        private const MnetCommandsGenerator.RcvMax ConnectionInfoMax = MnetCommandsGenerator.RcvMax._2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a"></param>
        internal IndividualMonitorSV(UnitAttribute a) : base(a)
        { 
            // The cast throws InvalidCastException if the attribute passed in is not a
            // UnitAttributeSV.
            _unitAtr = (UnitAttributeSV)a;
        }

        /// <summary>
        /// 簡易的に個別監視を実行する
        /// </summary>
        public void IndividualMonitorSimple()
        {
            AttributeConnectInfoMonitor(ConnectionInfoMax);

            this._unitAtr.SetIndividualComplete(IndividualMonitorMode.Simple);
        }

        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            if (monitorMode == IndividualMonitorMode.Simple)
            {
                IndividualMonitorSimple();
                return;
            }

            // These defaults stay in place when the type response is absent, and they are still
            // passed to SetUnitInformation.
            int kisyuId = 999;
            int num = 999;
            int attachmentCode = 999;
            string kisyuCodeStr = "";
            string applyRange = "";
            string errorCode = "";

            ConnectInfo connectInfo = new ConnectInfo();

            int num2 = _unitAtr.Address;
            CommunicationEngine.Mnet.SessionInfo sessionInfo = MnetCommandsGenerator.KisyuIdMonReq(num2);
            // Error history is requested only in Detail mode for an HVRF SV unit; in every other
            // case a dummy request takes this slot in the batch.
            CommunicationEngine.Mnet.SessionInfo item = monitorMode != IndividualMonitorMode.Detail || !_unitAtr.IsHVRFSV() ? DummyMonReq() : MnetCommandsGenerator.ErrorHistoryMonReq(num2);
            CommunicationEngine.Mnet.SessionInfo sessionInfo2 = MnetCommandsGenerator.ConnectInfoMonReq(num2, ConnectionInfoMax);
            CommunicationEngine.Mnet.SessionInfo sessionInfo3 = MnetCommandsGenerator.JudgeLumpMonEnabledMonReq(num2);
            CommunicationEngine.Mnet.SessionInfo sessionInfo4 = MnetCommandsGenerator.PowerStatusMonReq(num2);
            CommunicationEngine.Mnet.CommandSet commandSet = new CommunicationEngine.Mnet.CommandSet();
            commandSet.Add(sessionInfo);
            commandSet.Add(item);
            // Over G50 LAN with HTTPS, connection info is read separately before polling and a
            // dummy takes its slot. sessionInfo2 is left out of the batch, so connectInfo keeps
            // this separately read value unless that session reports a response.
            if (_unitAtr.MainteToolNetLibrary.OpeMode.IsG50LanAndHTTPS)
            {
                // G50Lnで、HTTPSで監視を行う場合
                AttributeConnectInfoMonitor(out connectInfo, ConnectionInfoMax);
                commandSet.Add(DummyMonReq());
            }
            else
            {
                // それ以外
                commandSet.Add(sessionInfo2);
            }
            commandSet.Add(sessionInfo3);
            commandSet.Add(sessionInfo4);

            MultiPolling(commandSet);

            // Power status is applied right after polling, before any other response is parsed.
            base.SetUnitPowerStatus(sessionInfo4);

            if (sessionInfo.ResponseCommands.Any())
            {
                // Only the first response command is parsed, and the unit's current KisyuCode is
                // passed in.
                MnetCommandsAnalyzer.TypeMonRes(sessionInfo.ResponseCommands[0], _unitAtr.KisyuCode, out kisyuId, out kisyuCodeStr, out applyRange, out num, out attachmentCode, out errorCode, false);
            }
            _unitAtr.SetUnitInformation(kisyuId, attachmentCode, kisyuCodeStr, applyRange, "", errorCode);

            string preErrorData = "";
            if (item.HasResponse())
            {
                MnetCommandsAnalyzer.ErrorHistoryMonRes(item.ResponseCommands[0], out preErrorData);
            }
            this._unitAtr.SetErrorCode(preErrorData);

            if (sessionInfo2.HasResponse())
            {
                MnetCommandsAnalyzer.ConnectInfoMonRes(sessionInfo2, out connectInfo);
            }
            this._unitAtr.SetConnectInfo(connectInfo);

            MnetCommandsAnalyzer.FunctionIdentifyMonResModel model = new MnetCommandsAnalyzer.FunctionIdentifyMonResModel();

            // Without a response, the default model supplies the lump-monitor flags and the error
            // counts set below.
            if (sessionInfo3.HasResponse())
            {
                MnetCommandsAnalyzer.FunctionIdentifyMonRes(sessionInfo3.ResponseCommands[0], _unitAtr.AttributeCode, _unitAtr.KisyuCode, kisyuId, _unitAtr.MainteToolNetLibrary.OpeMode.ConnectDevice, out model);
            }
            this._unitAtr.SetCanLumpMonitor(model.CanLumpMonitor, model.CanIdentificationIndividualResponse);
            this._unitAtr.SetPreErrorDataNum(model.PreErrorDataCount);
            this._unitAtr.ErrorHistoryNum = model.ErrorHistoryDataCount;

            this._unitAtr.MonitorUnitIdentificationInfo(model.HasUnitIdentificationFunction, monitorMode, false);

            // The type name is read only while it is still empty, and only if lump monitoring is
            // allowed. Otherwise it is stored as an empty string, so a later call tries again.
            if (string.IsNullOrEmpty(_unitAtr.UnitTypeName))
            {
                string unitTypeName = "";
                if (_unitAtr.CanUseLumpMonitor)
                {
                    unitTypeName = this._unitAtr.ReadUnitTypeName(num2);
                }
                this._unitAtr.SetUnitTypeName(unitTypeName);
            }


            this._unitAtr.SetIdentificationInfo(num2, model);
            this._unitAtr.SetIndividualComplete(monitorMode);
        }
    }
}
