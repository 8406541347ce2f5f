/*
 * Polls an indoor unit and writes its model, group, branch, connection, on/off, mode, set
 * temperature and error data into its attribute. A full pass sends nine requests in one
 * MultiPolling call and reads the replies by position. The four operation-related slots carry
 * dummy requests unless Detail mode is requested. Simple mode only collects capacity, connection
 * limits, and group and branch numbers through base-class helpers. Most writes are guarded by
 * interface checks, so an attribute that is not IIndoorSeries or IOperationStatus simply skips
 * them.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// BU系室内機の個別監視クラス
    /// </summary>
    internal class IndividualMonitorBU : IndividualMonitorBase, IIndividualMonitor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a">機器属性</param>
        internal IndividualMonitorBU(UnitAttribute a)
            : base(a)
        {
        }

        /// <summary>
        /// 個別監視を実行する。(簡易監視)
        /// </summary>
        public void IndividualMonitorSimple()
        {
            // 容量のみ設定可能なユニットクラスを利用する場合は
            // 可能な限り取得しておく
            SetCapacity397EF0Monitor(true, true);
            // 接続制限情報は取得しておく
            SetConnectionLimitations(MnetCommandsGenerator.RcvMax._2);

            // 情報が取得できなかった場合に対策
            SetGroupNoMonitor();
            SetBranchNoMonitor();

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
                // Simple mode returns here without building any request set.
                IndividualMonitorSimple();
                return;
            }

            // These locals are assigned only through out or ref calls and read only inside the
            // branch that assigned them. capa starts at 999 for the GetIUKisyu fallback.
            int typeCode;
            string unitType, sVer;
            int capa = 999, capacity, kisyuCode;
            string bcTypeName;
            int groupNo, bunkiNo;
            ConnectInfo connectInfo = new ConnectInfo();
            int onOff, mast, mastMode, mode;
            double tempObj, tempObjAuto;
            string errorCode;
            int adr = UnitAtr.Address;

            // 要求電文作成
            CommandSet commandSetList = new CommandSet();
            commandSetList.Add(MnetCommandsGenerator.KisyuIdMonReq(adr));
            commandSetList.Add(MnetCommandsGenerator.GroupMonReq(adr));
            commandSetList.Add(MnetCommandsGenerator.BunkiMonReq(adr));
            if (UnitAtr.MainteToolNetLibrary.OpeMode.IsG50LanAndHTTPS)
            {
                // HTTPSの時は接続情報監視要求電文バッファにダミー電文を設定
                SetConnectionLimitations(out connectInfo, MnetCommandsGenerator.RcvMax._2);
                // Over HTTPS, connectInfo is filled with receive limit _2 here, while the
                // non-HTTPS request asks with _18.
                commandSetList.Add(DummyMonReq());
            }
            else
            {
                commandSetList.Add(MnetCommandsGenerator.ConnectInfoMonReq(adr, MnetCommandsGenerator.RcvMax._18));
            }
            // 詳細な情報が必要な場合のみ生成し、不要な場合はダミーを送信する
            commandSetList.Add((monitorMode == IndividualMonitorMode.Detail) ? MnetCommandsGenerator.OperationMonReq(adr) : DummyMonReq());
            commandSetList.Add((monitorMode == IndividualMonitorMode.Detail) ? MnetCommandsGenerator.ModeMonReq(adr) : DummyMonReq());
            commandSetList.Add((monitorMode == IndividualMonitorMode.Detail) ? MnetCommandsGenerator.TempObjMon(adr) : DummyMonReq());
            commandSetList.Add((monitorMode == IndividualMonitorMode.Detail) ? MnetCommandsGenerator.ErrorHistoryMonReq(adr) : DummyMonReq());
            SessionInfo monitorPowerStatus = MnetCommandsGenerator.PowerStatusMonReq(adr);
            commandSetList.Add(monitorPowerStatus);

            // 要求電文送信
            CommandSet cmdSetList = MultiPolling(commandSetList);

            // 監視応答を解析
            SetUnitPowerStatus(monitorPowerStatus);

            // 機器情報解析
            if (cmdSetList[0].ResponseCommands.Count > 0)
            {
                // A typeCode of 999 after decoding marks a failed model answer and selects the
                // GetIUKisyu fallback below.
                MnetCommandsAnalyzer.TypeMonICRes(cmdSetList[0].ResponseCommands[0], UnitAtr.KisyuCode, out typeCode, out unitType,
                    out sVer, out capacity, out kisyuCode, out bcTypeName);

                if (typeCode != 999)
                {
                    // 形番監視応答が正常に得られた場合
                    UnitAtr.SetUnitInformation(typeCode, kisyuCode, unitType, sVer, "", bcTypeName);
                    // 機器操作画面に橋渡しする属性情報を設定
                    if (UnitAtr is IOperationStatus)
                    {
                        ((IOperationStatus)UnitAtr).SetCapacity(capacity);
                    }
                }
                else
                {
                    // 形番監視応答がNGの場合
                    UnitAtr.GetIUKisyu(adr, UnitAtr.AttributeCode, UnitAtr.KisyuCode, ref capa, ref kisyuCode, ref typeCode, ref bcTypeName, ref unitType);
                    // The fallback reuses sVer from the failed decode and passes capa, not
                    // capacity, to the operation status. With no model answer at all, neither
                    // branch runs and SetUnitInformation is not called in this pass.
                    UnitAtr.SetUnitInformation(typeCode, kisyuCode, unitType, sVer, "", bcTypeName);
                    // 機器操作画面に橋渡しする属性情報を設定
                    if (UnitAtr is IOperationStatus)
                    {
                        ((IOperationStatus)UnitAtr).SetCapacity(capa);
                    }
                }
            }

            // リモコン群番号 ※NGとなる可能性もある
            if (cmdSetList[1].ResponseCommands.Count > 0 && UnitAtr is IIndoorSeries)
            {
                // Group and branch numbers are written only for IIndoorSeries attributes; a
                // missing answer leaves the attribute's earlier values in place.
                MnetCommandsAnalyzer.GroupMonRes(cmdSetList[1].ResponseCommands[0], out groupNo);
                ((IIndoorSeries)UnitAtr).SetGroupNo(groupNo);
            }
            // 分岐番号 ※NGとなる可能性もある
            if (cmdSetList[2].ResponseCommands.Count > 0 && UnitAtr is IIndoorSeries)
            {
                MnetCommandsAnalyzer.BunkiMonRes(cmdSetList[2].ResponseCommands[0], out bunkiNo);
                ((IIndoorSeries)UnitAtr).SetBranchNo(bunkiNo);
            }
            // 接続情報
            if (cmdSetList[3].ResponseCommands.Count > 0)
            {
                MnetCommandsAnalyzer.ConnectInfoMonRes(cmdSetList[3], out connectInfo);
            }
            // Called whether or not index 3 answered, so the attribute always receives the decoded
            // info, the HTTPS limits, or a new empty ConnectInfo.
            UnitAtr.SetConnectInfo(connectInfo);
            // 運転スイッチ
            if (cmdSetList[4].ResponseCommands.Count > 0 && UnitAtr is IIndoorSeries)
            {
                // Only onOff is stored; mast and mastMode from this decode are dropped.
                MnetCommandsAnalyzer.OperationMonRes(cmdSetList[4].ResponseCommands[0], out onOff, out mast, out mastMode);
                ((IIndoorSeries)UnitAtr).SetOnOff(onOff);
            }
            // 運転モード
            if (cmdSetList[5].ResponseCommands.Count > 0 && UnitAtr is IIndoorSeries)
            {
                MnetCommandsAnalyzer.ModeMonRes(cmdSetList[5].ResponseCommands[0], out mode);
                ((IIndoorSeries)UnitAtr).SetMode(mode);
            }
            // 設定温度
            if (cmdSetList[6].ResponseCommands.Count > 0 && UnitAtr is IIndoorSeries)
            {
                // Only the set temperature is stored; tempObjAuto is dropped.
                MnetCommandsAnalyzer.TempObjMonRes(cmdSetList[6].ResponseCommands[0], out tempObj, out tempObjAuto);
                ((IIndoorSeries)UnitAtr).SetTempAirSet(tempObj);
            }
            // エラーの情報を取得する
            if (cmdSetList[7].ResponseCommands.Count > 0 && UnitAtr is IOperationStatus)
            {
                // The error code is written only for IOperationStatus attributes. After this step
                // the half-step flag is always set to true, and the type name is always
                // overwritten with GetKisyuLabel(false), whatever name was held before.
                MnetCommandsAnalyzer.ErrorHistoryMonRes(cmdSetList[7].ResponseCommands[0], out errorCode);
                ((IOperationStatus)UnitAtr).SetErrorCode(errorCode);
            }
            // 「0.5℃」表示用フラグ
            if (UnitAtr is IIndoorSeries)
            {
                ((IIndoorSeries)UnitAtr).SetIsHalfStepEnabled(true);
            }
            // 機器操作画面に橋渡しする属性情報を設定
            UnitAtr.SetUnitTypeName(UnitAtr.GetKisyuLabel(false));
            // 停止状態を設定
            UnitAtr.SetIndividualComplete(monitorMode);
        }
    }
}
