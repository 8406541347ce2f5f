/*
 * Runs identification for a DC unit. A single multi-poll reads group number, operation state,
 * error history (or a dummy), connection info and power state. Each response is decoded by slot
 * index into the unit attribute. For G50 LAN and HTTPS connections, connection info comes from a
 * separate retry poll, and a dummy holds its slot. The type name is always the kisyu label, and
 * completion is marked last.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 個別機器監視用クラス
    /// </summary>
    internal class IndividualMonitorDC : IndividualMonitorBase, IIndividualMonitor
    {
        #region コンストラクタ

        internal IndividualMonitorDC(UnitAttribute a) : base(a)
        {
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// The retry poll runs before the operation status and group number reads in Simple mode.
        /// </summary>
        public void IndividualMonitorSimple()
        {
            RetryPolling(MnetCommandsGenerator.RcvMax.More);

            SetOperationStatus2D01Monitor();
            SetGroupNoMonitor();

            _unitAtr.SetIndividualComplete(IndividualMonitorMode.Simple);

            return;
        }

        /// <summary>
        /// データセンター用空調の動停状態の更新
        /// </summary>
        public override void UpdateUnitOperationStatus()
        {
            // This uses the same routine as Simple mode, so operation state refreshes outside a
            // full identification.
            SetOperationStatus2D01Monitor();
        }

        public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
        {
            //クイック情報情報取得
            if (monitorMode == IndividualMonitorMode.Simple)
            {
                IndividualMonitorSimple();
                return;
            }
            // This default ConnectInfo is stored if neither the retry poll nor slot 3 supplies
            // one.
            var connectInfo = new ConnectInfo();

            var addr = _unitAtr.Address;

            // コマンドセットを作る
            var cmdSet = new CommandSet();

            // グループ番号の取得
            cmdSet.Add(MnetCommandsGenerator.GroupMonReq(addr));

            //動停状態取得
            cmdSet.Add(MnetCommandsGenerator.OperationMonReq(addr));

            // エラー履歴取得
            cmdSet.Add(monitorMode == IndividualMonitorMode.Detail
                ? MnetCommandsGenerator.ErrorHistoryMonReq(addr)
                : DummyMonReq());

            //G50(LAN＆HTTPS)の場合は接続情報を個別に取得する
            if (_unitAtr.MainteToolNetLibrary.OpeMode.IsG50LanAndHTTPS)
            {
                // The retry poll fills connectInfo before the multi-poll. The dummy keeps
                // connection info at index 3 so that power status stays at index 4.
                RetryPolling(out connectInfo, MnetCommandsGenerator.RcvMax.More);
                cmdSet.Add(DummyMonReq());
            }
            else
            {
                // In this branch, slot 3 carries the connection info request, and its response is
                // parsed after polling.
                cmdSet.Add(MnetCommandsGenerator.ConnectInfoMonReq(addr, MnetCommandsGenerator.RcvMax.More));
            }

            //電源状態取得
            var kadohiRcvInfo = MnetCommandsGenerator.PowerStatusMonReq(addr);
            cmdSet.Add(kadohiRcvInfo);

            //一発ポーリング
            var rcvCmdSet = MultiPolling(cmdSet);
            // Power status is read from the request object after the multi-poll.
            SetUnitPowerStatus(kadohiRcvInfo);

            // 返却結果を解析する
            var groupNo = MnetConst.NullCode;
            // groupNo starts as MnetConst.NullCode, and only a response in slot 0 replaces it.
            if (rcvCmdSet[0].ResponseCommands.Count > 0)
                // グループ番号を取得する
            {
                MnetCommandsAnalyzer.GroupMonRes(rcvCmdSet[0].ResponseCommands[0], out groupNo);
            }

            // The group number is always written for IGroupUnit attributes, so a missing response
            // stores NullCode.
            if (_unitAtr is IGroupUnit)
            {
                ((IGroupUnit)_unitAtr).SetGroupNo(groupNo);
            }

            if (_unitAtr is IOperationStatus)
            {
                // Unsupported stays in place when slot 1 has no response or the status value is
                // not handled by the switch.
                var operationStatus = UpdateOperationStatus.OperationStatus.Unsupported;

                //動停状態取得
                if (rcvCmdSet[1].ResponseCommands.Count > 0)
                {
                    MnetCommandsAnalyzer.OperationMonRes(rcvCmdSet[1].ResponseCommands[0], out var drStatus,
                        out var prohibitionStatus, out var lagTime);

                    // The mapping is 0 to Stop, 1 to Operation and 3 to Others. A value of 2, or
                    // any other value, leaves Unsupported.
                    switch (drStatus)
                    {
                        case 0:
                            operationStatus = UpdateOperationStatus.OperationStatus.Stop;
                            break;
                        case 1:
                            operationStatus = UpdateOperationStatus.OperationStatus.Operation;
                            break;
                        case 3:
                            operationStatus = UpdateOperationStatus.OperationStatus.Others;
                            break;
                    }
                }
                ((IOperationStatus)_unitAtr).SetOperationStatus(operationStatus);
            }

            // The error code is written only when slot 2 returned something, so a missing response
            // keeps the previous code.
            if (_unitAtr is IOperationStatus) {
                //エラー履歴取得
                if (rcvCmdSet[2].ResponseCommands.Count > 0)
                {
                    MnetCommandsAnalyzer.ErrorHistoryMonRes(rcvCmdSet[2].ResponseCommands[0], out var errorCode);
                    ((IOperationStatus)_unitAtr).SetErrorCode(errorCode);
                }
            }


            // Responses in slot 3 are parsed into connectInfo, replacing whatever the retry poll
            // or the default set.
            if (rcvCmdSet[3].ResponseCommands.Count > 0)
            {
                MnetCommandsAnalyzer.ConnectInfoMonRes(rcvCmdSet[3], out connectInfo);
            }
            // Connection info is stored on every normal or Detail run.
            _unitAtr.SetConnectInfo(connectInfo);

            // No type name read is attempted for this unit kind.
            _unitAtr.SetUnitTypeName(_unitAtr.GetKisyuLabel());
            _unitAtr.SetIndividualComplete(monitorMode);
        }

        #endregion
    }
}
