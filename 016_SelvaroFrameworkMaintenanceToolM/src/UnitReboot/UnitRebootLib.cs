/*
 * Sorts units into three address lists by their reply to one polled command: GetRebootTargetUnit
 * sends a function-identification monitor request and RebootUnit sends the reboot command. Both
 * run the same loop in Classify, which differs per step only in the command and the analyzer that
 * reads the reply. Each Classify call replaces all three lists. PowerRecovery separately polls one
 * unit's attribute monitor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.UnitReboot
{
    /// <summary>
    /// ユニット再起動：再起動できるユニットの確認、再起動指示、電源復活の確認
    /// </summary>
    public class UnitRebootLib
    {
        /// <summary>1台あたりの再起動待ち時間[秒]</summary>
        public const int DELAY_SPAN = 10;

        private readonly MainteToolNetLibrary _mtNetPack;
        /// <summary>
        /// Classify assigns new lists rather than clearing these, so a list a caller took earlier
        /// through a property keeps the previous results.
        /// </summary>
        private List<int> _targetUnitAdrs = new List<int>();
        private List<int> _notTargetUnitAdrs = new List<int>();
        private List<int> _errorUnitAdrs = new List<int>();

        /// <summary>再起動対象のユニット</summary>
        public List<int> TargetUnitAdrs => _targetUnitAdrs;
        /// <summary>再起動できないと答えたユニット</summary>
        public List<int> NotTargetUnitAdrs => _notTargetUnitAdrs;
        /// <summary>応答のなかったユニット</summary>
        public List<int> ErrorUnitAdrs => _errorUnitAdrs;
        /// <summary>MNコンバータ接続か（電源復活はこのときだけ確かめる）</summary>
        public bool IsConnectMNC => _mtNetPack.OpeMode?.ConnectDevice == OperateMode.ConnectDeviceType.MnConverter;

        public UnitRebootLib(MainteToolNetLibrary lib)
        {
            _mtNetPack = lib;
        }

        /// <summary>機能固有ユニット機能監視で、選んだユニットを再起動対象・対象外・異常に分ける</summary>
        public void GetRebootTargetUnit(IEnumerable<int> addressList, Action<int> progress)
        {
            // ToList materializes the sequence once, so Classify can read its count for the
            // progress percentage.
            Classify(addressList.ToList(), MnetSendCommands.FunctionIdentificationMon, MnetCommandsAnalyzer.FunctionIdentificationMonRes, progress);
        }

        /// <summary>再起動を指示し、受け付けたユニットを対象に残す</summary>
        public void RebootUnit(List<int> addressList)
        {
            Classify(addressList, MnetSendCommands.RebootCommand, MnetCommandsAnalyzer.RebootCommandRes, null);
        }

        /// <summary>ユニットが属性監視に応答すれば電源復活</summary>
        public bool PowerRecovery(int address)
        {
            // Any non-empty reply counts as recovered; its content is not examined.
            return !string.IsNullOrEmpty(_mtNetPack.MonManager.Polling(MnetCommandsGenerator.UnitAtrMonReq(address).RequestCommand, address));
        }

        private delegate bool Analyzer(string rcvCommand, out bool canReboot);

        private void Classify(List<int> addresses, string sendCommand, Analyzer analyze, Action<int> progress)
        {
            _targetUnitAdrs = new List<int>();
            _notTargetUnitAdrs = new List<int>();
            _errorUnitAdrs = new List<int>();
            for (int i = 0; i < addresses.Count; i++)
            {
                bool canReboot;
                // A false from the analyzer means no usable reply, and canReboot is then ignored.
                if (!analyze(_mtNetPack.MonManager.Polling(sendCommand, addresses[i]), out canReboot))
                    _errorUnitAdrs.Add(addresses[i]);
                else
                    (canReboot ? _targetUnitAdrs : _notTargetUnitAdrs).Add(addresses[i]);
                // Integer percentage after each unit: for 3 addresses it reports 33, 66, 100. An
                // empty list skips the loop, so the division by the count never runs.
                progress?.Invoke((i + 1) * 100 / addresses.Count);
            }
        }
    }
}
