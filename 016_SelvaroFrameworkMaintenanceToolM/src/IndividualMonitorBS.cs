/*
 * Reads one unit's model identification, error history and connection state over the network and
 * stores the results on the unit attribute object given to the constructor. The model request is
 * polled first because the spec value it yields decides whether the main-unit name lookup runs.
 * Error history and connection info then go out together in a second MultiPolling round. The
 * monitor is marked complete with the chosen mode at the end.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal class IndividualMonitorBS : IndividualMonitorBase, IIndividualMonitor
    {
        internal IndividualMonitorBS(UnitAttribute unitAtr) : base(unitAtr)
        {
        }

        /// <summary>
        /// Shorthand that runs the full monitor in Simple mode; the mode is only handed on to
        /// SetIndividualComplete.
        /// </summary>
        public void IndividualMonitorSimple()
        {
            IndividualMonitor(IndividualMonitorMode.Simple);
        }

        /// <summary>
        /// 運転監視を行います。
        /// </summary>
        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            int address = _unitAtr.Address;
            CommandSet indCmCs = new CommandSet();
            indCmCs.Add(MnetCommandsGenerator.KisyuIdMonReq(address));
            // Blocks until the single model request is answered or given up; the reply set lines
            // up by index with the request set.
            CommandSet indCmResCs = _unitAtr.MainteToolNetLibrary.MonManager.MultiPolling(indCmCs);
            
            //型式情報
            int mSpec;
            string attributeCode;
            string mode;
            int group;
            int num;
            string abNo;
            // When no reply came, the unit information is left as it was, and the range check
            // below decides on the stored spec.
            if (indCmCs[0].ResponseCommands.Count > 0)
            {
                MnetCommandsAnalyzer.TypeMonBCRes(
                    indCmResCs[0].ResponseCommands[0],
                    _unitAtr.KisyuCode,
                    out mSpec,
                    out attributeCode,
                    out mode,
                    out num,
                    out group,
                    out abNo);
                _unitAtr.SetUnitInformation(mSpec, group, attributeCode, mode, string.Empty, abNo);
            }

            //型式不明の場合、名称等を検索に行く
            int mainGroup;
            int mainSeqNo;
            int subSeqNo;
            string mainUnitName;
            string bpgCode;
            // Spec values of 999 or more, or below 0x04, count as unknown and trigger the lookup;
            // 3 or 999 look up, 5 does not.
            if (_unitAtr.MSpec >= 999 || _unitAtr.MSpec < 0x04)
            {
                // The 999 and empty presets make the ref arguments assigned before the call;
                // whatever the search leaves in them is stored as-is.
                mainGroup = 999;
                mainSeqNo = 999;
                subSeqNo = 999;
                mainUnitName = string.Empty;
                bpgCode = string.Empty;
                _unitAtr.SearchMainUnitInformation(address, _unitAtr.AttributeCode, _unitAtr.KisyuCode, ref mainGroup, ref mainSeqNo, ref subSeqNo, ref bpgCode, ref mainUnitName);
                // Argument order differs from the call above: the looked-up sub and main sequence
                // numbers take the spec and group slots.
                _unitAtr.SetUnitInformation(subSeqNo, mainSeqNo, mainUnitName, string.Empty, string.Empty, bpgCode);
            }

            CommandSet indOCCs = new CommandSet();
            indOCCs.Add(MnetCommandsGenerator.ErrorHistoryMonReq(address));
            indOCCs.Add(MnetCommandsGenerator.ConnectInfoMonReq(address));

            CommandSet indOCResCs = _unitAtr.MainteToolNetLibrary.MonManager.MultiPolling(indOCCs);
            // The error code is stored only for unit types that implement IOperationStatus, while
            // connection info below is stored for any unit.
            if (_unitAtr is IOperationStatus)
            {
                //最新エラー
                if (indOCCs[0].ResponseCommands.Count > 0)
                {
                    string errCode;
                    MnetCommandsAnalyzer.ErrorHistoryMonRes(indOCCs[0].ResponseCommands[0], out errCode);
                    ((IOperationStatus)_unitAtr).SetErrorCode(errCode);
                }
            }
            if (indOCCs[1].ResponseCommands.Count > 0)
            {
                ConnectInfo connInfo;
                MnetCommandsAnalyzer.ConnectInfoMonRes(indOCResCs[1], out connInfo);
                _unitAtr.SetConnectInfo(connInfo);
            }

            // Runs after both rounds even when no reply arrived, so the mode is recorded either
            // way.
            _unitAtr.SetIndividualComplete(monitorMode);
        }
    }
}
