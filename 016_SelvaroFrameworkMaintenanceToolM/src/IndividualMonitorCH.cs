/*
 * Runs the identification poll for a CH unit and writes the results into its unit attribute. A
 * first multi-poll reads type, function identification and power state. A second poll reads the
 * error history, or sends a dummy request outside Detail mode. Then a retry poll and
 * identification info run, and a type name fallback is applied. The attribute must implement
 * IChillerUnit and be a UnitAttributeCH, because the code casts to both without checking.
 * SetIndividualComplete is always the last step.
 */
using System;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 個別機器監視用クラス
    /// </summary>
    internal class IndividualMonitorCH : IndividualMonitorBase, IIndividualMonitor
    {
        #region コンストラクタ

        internal IndividualMonitorCH(UnitAttribute a) : base(a)
        {
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// Simple mode skips identification. It monitors capacity, runs a retry poll and marks the
        /// monitor complete.
        /// </summary>
        public void IndividualMonitorSimple()
        {
            SetCapacity397EF0Monitor(true, true);
            RetryPolling(MnetCommandsGenerator.RcvMax.More);
            _unitAtr.SetIndividualComplete(IndividualMonitorMode.Simple);

            return;
        }

        /// <summary>
        /// Response slots are read by position, so the order in which requests are added to each
        /// CommandSet decides which index holds which answer.
        /// </summary>
        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            //クイック情報情報取得
            if (monitorMode == IndividualMonitorMode.Simple)
            {
                IndividualMonitorSimple();
                return;
            }
            // 999 and empty strings stand in until a response is parsed. If the type response is
            // missing, capacity stays 999 and SetCapacity receives 999.
            var kisyuCode = 999;
            var factoryCode = "";
            var modelCode = "";
            var capacity = 999;
            var mSpec = 999;
            var tmpUnitTypeName = "";
            var typeNmae = "";

            var addr = _unitAtr.Address;

            //コマンドセットを作る
            var cmdSet = new CommandSet();

            //機種IDの取得
            cmdSet.Add(MnetCommandsGenerator.KisyuIdMonReq(addr));
            // Slot 1 holds the function/lump-monitor request, and its response is parsed by
            // FunctionIdentifyMonRes below.
            cmdSet.Add(MnetCommandsGenerator.JudgeLumpMonEnabledMonReq(addr));

            //電源状態取得
            var kadohiRcvInfo = MnetCommandsGenerator.PowerStatusMonReq(addr);
            // Slot 2 is power status. SetUnitPowerStatus reads this same request object after
            // polling, so no index is used for it.
            cmdSet.Add(kadohiRcvInfo);

            //一発ポーリング
            var rcvCmdSet = MultiPolling(cmdSet);
            SetUnitPowerStatus(kadohiRcvInfo);

            // Slot 0 is the type request. With no response, the unit information is not updated at
            // all.
            if (rcvCmdSet[0].ResponseCommands.Count > 0)
            {
                //機種と工場記号と機種記号の取得
                MnetCommandsAnalyzer.TypeMonRes(rcvCmdSet[0].ResponseCommands[0], _unitAtr.KisyuCode, out kisyuCode,
                    out factoryCode, out modelCode, out capacity, out mSpec, out tmpUnitTypeName, true);
                _unitAtr.SetUnitInformation(kisyuCode, mSpec, factoryCode, modelCode, "", tmpUnitTypeName);

                // This checks the stored MSpec after SetUnitInformation, not the local variable.
                // For example, a parsed MSpec of 3 or 999 triggers the fallback, while 4 to 998
                // keeps the parsed values.
                if (_unitAtr.MSpec >= 999 || _unitAtr.MSpec < 4)
                {
                    // The locals are reset before the ref call so that any value
                    // OutputCodeFromUnitNetModel does not set stays at its placeholder. A fallback
                    // capacity also reaches SetCapacity later.
                    capacity = 999;
                    mSpec = 999;
                    kisyuCode = 999;
                    factoryCode = "";
                    tmpUnitTypeName = "";

                    //Ｗカラムが正しく取れていない場合、ネットワーク型式から取る
                    _unitAtr.OutputCodeFromUnitNetModel(addr, _unitAtr.AttributeCode, _unitAtr.KisyuCode, ref capacity,
                        ref mSpec, ref kisyuCode, ref tmpUnitTypeName, ref factoryCode);
                    // The model code is passed as "" here, so the fallback path drops the model
                    // code parsed from the type response.
                    _unitAtr.SetUnitInformation(kisyuCode, mSpec, factoryCode, "", "", tmpUnitTypeName);
                }
            }

            // A fresh model is used when slot 1 has no response, so the later identification and
            // type name steps see its default flags.
            var analyzeResult = new MnetCommandsAnalyzer.FunctionIdentifyMonResModel();

            if (rcvCmdSet[1].HasResponse())
            {
                // 応答を解析します。
                MnetCommandsAnalyzer.FunctionIdentifyMonRes(rcvCmdSet[1].ResponseCommands[0],_unitAtr.AttributeCode,  _unitAtr.KisyuCode,_unitAtr.TypeCode, _unitAtr.MainteToolNetLibrary.OpeMode.ConnectDevice, out analyzeResult);

                // The next line casts to IChillerUnit without a check, so a unit attribute that
                // lacks that interface throws here.
                _unitAtr.SetCanLumpMonitor(analyzeResult.CanLumpMonitor,analyzeResult.CanIdentificationIndividualResponse);
                ((IChillerUnit)_unitAtr).SetCanChillerFunctionSetting(analyzeResult.CanChillerFunctionSetting);
                // Error history count, time display, current error display and the new-history
                // flag are updated only for units that report themselves as new chillers.
                if (((IChillerUnit)_unitAtr).IsNewChiller())
                {
                    // Only a positive count replaces the stored history size, so 0 keeps the
                    // current value.
                    if (analyzeResult.ErrorHistoryDataCount > 0)
                    {
                        ((UnitAttributeCH)_unitAtr).setErrorHistoryNum(analyzeResult.ErrorHistoryDataCount);
                    }

                    _unitAtr.SetCanTimeShow(analyzeResult.HasDateTimeData);

                    _unitAtr.SetCanErrorStateDisp(analyzeResult.IsShowNowErrorState);

                    _unitAtr.SetIsNewChillerErrorHistory(analyzeResult.IsNewChillerErrorHistory);
                }
            }

            // 新チラー向けのエラー履歴確認が可能の場合
            cmdSet = new CommandSet();
            // The request always takes slot 0 of the second set. Outside Detail mode a dummy
            // request fills it, so no history is read.
            if (_unitAtr.IsNewErrHistoryCommand)
            {
                cmdSet.Add(monitorMode == IndividualMonitorMode.Detail
                    ? MnetCommandsGenerator.ErrorHistoryMonReq(addr)
                    : DummyMonReq());
            }
            else
            {
                // The older command takes a second argument of 0.
                cmdSet.Add(monitorMode == IndividualMonitorMode.Detail
                    ? MnetCommandsGenerator.ErrorHistoryMonCHReq(addr, 0)
                    : DummyMonReq());
            }

            // This second multi-poll replaces rcvCmdSet, so the first poll's responses are no
            // longer reachable after this line.
            rcvCmdSet = MultiPolling(cmdSet);

            // If the history response list is empty, this "" is not written to the unit,
            // so the earlier error code is kept.
            var errorCode = "";

            // A dummy response can also make this count greater than zero. The parser called then
            // decides what errorCode becomes.
            if (rcvCmdSet[0].ResponseCommands.Count > 0)
            {
                if (_unitAtr.IsNewErrHistoryCommand)
                {
                    //エラーコードを取得
                    MnetCommandsAnalyzer.ErrorHistoryMonRes(rcvCmdSet[0].ResponseCommands[0], out errorCode);
                }
                else
                {
                    // The parser chosen here matches the request chosen above, so both branches
                    // test the same IsNewErrHistoryCommand flag.
                    MnetCommandsAnalyzer.ErrorHistoryMonResCH(rcvCmdSet[0].ResponseCommands[0], out errorCode);
                }

                if (_unitAtr is IOperationStatus)
                {
                    ((IOperationStatus)_unitAtr).SetErrorCode(errorCode);
                }
            }

            // Capacity is written on every normal or Detail run, including the placeholder 999
            // when no type response came back.
            if (_unitAtr is IOperationStatus)
            {
                ((IOperationStatus)_unitAtr).SetCapacity(capacity);
                if (rcvCmdSet[0].ResponseCommands.Count > 0)
                {
                    ((IOperationStatus) _unitAtr).SetErrorCode(errorCode);
                }
            }

            // The retry poll and identification info run after both multi-polls, and the
            // identification uses the function model from the first poll.
            RetryPolling(MnetCommandsGenerator.RcvMax.More);
            _unitAtr.MonitorUnitIdentificationInfo(analyzeResult.HasUnitIdentificationFunction, monitorMode);

            //途中で判別できなかった場合型式から取る
            if (String.IsNullOrEmpty(_unitAtr.UnitTypeName))
            {
                // The unit's type name is read only when lump monitoring is possible and either
                // individual identification responses are supported or the connection is a
                // terminal network monitor.
                if (analyzeResult.CanLumpMonitor)
                {
                    if (analyzeResult.CanIdentificationIndividualResponse ||
                        _unitAtr.MainteToolNetLibrary.OpeMode.ConnectDevice ==
                        OperateMode.ConnectDeviceType.TerminalNetworkMonitor)
                    {
                        typeNmae = _unitAtr.ReadUnitTypeName(addr);
                    }
                }         

                // A read that returns "" falls back to the kisyu label, as does the case where no
                // read was attempted.
                if (typeNmae != "")
                {
                    _unitAtr.SetUnitTypeName(typeNmae);
                }
                else
                {
                    typeNmae = _unitAtr.GetKisyuLabel();
                    _unitAtr.SetUnitTypeName(typeNmae);
                }
            }
            // Communication generation and model name are set from the same function model,
            // whether it was parsed or left at its defaults.
            _unitAtr.SetCommGenerationAndModelName(addr, analyzeResult);
            // Completion is signalled only after all attribute updates above.
            _unitAtr.SetIndividualComplete(monitorMode);
        }

        #endregion
    }
}
