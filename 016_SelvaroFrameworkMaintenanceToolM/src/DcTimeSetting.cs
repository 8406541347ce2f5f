/*
 * Reads and sets the device clock at an address. Each method generates one request, polls it once
 * and hands the reply to an analyzer whose result it returns.
 */
using System;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// DCの時刻の読み出しと設定。要求ごとに1回送り、Pollingの応答を解析します。
    /// </summary>
    public class DcTimeSetting
    {
        private MainteToolNetLibrary _mtNetPack;

        public DcTimeSetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>DCの時刻を読みます。</summary>
        public bool SendTimeMonitor(int address, ref DateTime dateTime)
        {
            string command = MnetCommandsGenerator.McDcTimeSettingMonReq(address).RequestCommand;
            // The ref parameter is passed on as out, so the analyzer must assign it, and the
            // caller's value is overwritten even when the read fails.
            return MnetCommandsAnalyzer.McDcTimeSettingMonRes(_mtNetPack.MonManager.Polling(command, address), out dateTime);
        }

        /// <summary>DCの時刻を設定します。</summary>
        public bool SendTimeSetting(int address, DateTime dateTime)
        {
            string command = MnetCommandsGenerator.SetDateTime(address, dateTime).RequestCommand;
            return MnetCommandsAnalyzer.DateTimeSetRes(_mtNetPack.MonManager.Polling(command, address));
        }
    }
}
