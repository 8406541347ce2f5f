/*
 * Runs identification for a CS unit with a single multi-poll. The poll covers kisyu ID, error
 * history (or a dummy outside Detail mode), function identification and power state. Each response
 * is parsed by its fixed slot index into the unit attribute. A type name fallback follows, and
 * completion is marked last. Simple mode only marks completion and sends nothing.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 個別機器監視用クラス
    /// </summary>
    internal class IndividualMonitorCS : IndividualMonitorBase, IIndividualMonitor
    {
        #region コンストラクタ

        internal IndividualMonitorCS(UnitAttribute a) : base(a)
        {
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// No polling happens here, so Simple mode leaves all attribute data as it was.
        /// </summary>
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
            var analyzeResult = new MnetCommandsAnalyzer.FunctionIdentifyMonResModel();

            var addr = _unitAtr.Address;

            //コマンドセットを作る
            var cmdSet = new CommandSet();

            //機種IDの取得
            cmdSet.Add(MnetCommandsGenerator.KisyuIdMonReq(addr));

            // A dummy request outside Detail mode keeps the slots fixed: 0 type, 1 error history,
            // 2 function identification, 3 power.
            cmdSet.Add(monitorMode == IndividualMonitorMode.Detail
                ? MnetCommandsGenerator.ErrorHistoryMonReq(addr)
                : DummyMonReq());
            
            cmdSet.Add(MnetCommandsGenerator.FunctionIdentifyMonReq(addr));

            //電源状態取得
            var kadohiRcvInfo = MnetCommandsGenerator.PowerStatusMonReq(addr);
            cmdSet.Add(kadohiRcvInfo);

            //一発ポーリング
            var rcvCmdSet = MultiPolling(cmdSet);
            // Power status is taken from the request object itself, not from an index in
            // rcvCmdSet.
            SetUnitPowerStatus(kadohiRcvInfo);

            if (rcvCmdSet[0].HasResponse())
            {
                // AttributeCode is passed as the second argument here, where the CH monitor passes
                // KisyuCode.
                MnetCommandsAnalyzer.TypeMonRes(rcvCmdSet[0].ResponseCommands[0], _unitAtr.AttributeCode,
                    out var kisyuCode, out var factoryCode, out var modelCode, out var capacity, out var mSpec,
                    out var tmpUnitTypeName, true);
                _unitAtr.SetUnitInformation(kisyuCode, mSpec, factoryCode, modelCode, "", tmpUnitTypeName);
            }

            if (rcvCmdSet[1].HasResponse())
            {
                //エラーコードを取得
                MnetCommandsAnalyzer.ErrorHistoryMonRes(rcvCmdSet[1].ResponseCommands[0], out var errorCode);
                // The error code is stored only if the attribute implements IOperationStatus.
                // Otherwise the parsed code is discarded.
                if (_unitAtr is IOperationStatus)
                {
                    ((IOperationStatus)_unitAtr).SetErrorCode(errorCode);
                }
            }

            if (rcvCmdSet[2].HasResponse())
            {
                //機能識別の取得
                MnetCommandsAnalyzer.FunctionIdentifyMonRes(rcvCmdSet[2].ResponseCommands[0], _unitAtr.AttributeCode, _unitAtr.KisyuCode,
                    _unitAtr.TypeCode, _unitAtr.MainteToolNetLibrary.OpeMode.ConnectDevice, out analyzeResult);
                _unitAtr.SetCanLumpMonitor(analyzeResult.CanLumpMonitor, analyzeResult.CanIdentificationIndividualResponse);
            }

            // When slot 2 had no response, the default-constructed model from above is passed
            // here.
            _unitAtr.MonitorUnitIdentificationInfo(analyzeResult.HasUnitIdentificationFunction, monitorMode);

            //途中で判別できなかった場合型式から取る
            if (string.IsNullOrEmpty(_unitAtr.UnitTypeName))
            {
                // Both flags must be true to read the type name from the unit. The read result is
                // stored even if it is empty, with no second fallback to the kisyu label.
                if (analyzeResult.CanLumpMonitor && analyzeResult.CanIdentificationIndividualResponse)
                {
                    _unitAtr.SetUnitTypeName(_unitAtr.ReadUnitTypeName(_unitAtr.Address));
                }
                else
                {
                    _unitAtr.SetUnitTypeName(_unitAtr.GetKisyuLabel());
                }
            }
            // Completion is marked for the requested mode after all updates.
            _unitAtr.SetIndividualComplete(monitorMode);
        }

        #endregion
    }
}
