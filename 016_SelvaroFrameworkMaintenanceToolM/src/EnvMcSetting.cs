/*
 * Sets or clears each channel's measurement range and its upper and lower alarm levels on an
 * environment-measurement unit. Each public method builds a command with MnetCommandsGenerator.
 * The private Send polls the command through the shared MonManager and passes the reply and the
 * channel number to the matching MnetCommandsAnalyzer check. Setting commands carry the current
 * temperature display type, while clear commands carry only the address and channel.
 */
using System;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 環境計測MCのCHごとの計測レンジ・上下限警報レベルと時刻の設定。
    /// </summary>
    public class EnvMcSetting
    {
        /// <summary>
        /// Shared library object; it supplies the poller and the display type that setting commands
        /// use.
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        public EnvMcSetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>現在の温度表示単位</summary>
        public ValueDisplayTypeModel.TempDisplayType GetTempDisplayType()
        {
            return _mtNetPack.ValueDispType.TempDispType;
        }

        public bool SendMeasurementRangeSetting(int address, int chNo, EnvMcMeasurementCategory category, ChSettingModel.MeasurementRangeModel range)
        {
            // The range and its measurement category are encoded with the display type read at
            // call time, so a display type change applies to the next send.
            return Send(address, MnetCommandsGenerator.SetEnvMcMeasurementRange(address, chNo, GetTempDisplayType(), category, range).RequestCommand, chNo, MnetCommandsAnalyzer.EnvMcMeasurementRangeSetRes);
        }

        public bool SendUpperAlarmLevelSetting(int address, int chNo, ChSettingModel chSetting)
        {
            return Send(address, MnetCommandsGenerator.SetEnvMcUpperAlarmLevelSetting(address, chNo, GetTempDisplayType(), chSetting.AlarmLevel).RequestCommand, chNo, MnetCommandsAnalyzer.EnvMcUpperAlarmLevelSetRes);
        }

        /// <summary>
        /// The level sent is chSetting.AlarmLevel, the same property the upper-level setting reads.
        /// </summary>
        public bool SendAlarmLowerLevelSetting(int address, int chNo, ChSettingModel chSetting)
        {
            return Send(address, MnetCommandsGenerator.SetEnvMcLowerAlarmLevelSetting(address, chNo, GetTempDisplayType(), chSetting.AlarmLevel).RequestCommand, chNo, MnetCommandsAnalyzer.EnvMcLowerAlarmLevelSetRes);
        }

        public bool SendMeasurementRangeClear(int address, int chNo)
        {
            // The clear reply is checked by the same analyzer as the range setting reply.
            return Send(address, MnetCommandsGenerator.SetEnvMcMeasurementRangeClear(address, chNo).RequestCommand, chNo, MnetCommandsAnalyzer.EnvMcMeasurementRangeSetRes);
        }

        public bool SendUpperAlarmLevelClear(int address, int chNo)
        {
            return Send(address, MnetCommandsGenerator.SetEnvMcUpperAlarmLevelSettingClear(address, chNo).RequestCommand, chNo, MnetCommandsAnalyzer.EnvMcUpperAlarmLevelSetRes);
        }

        public bool SendLowerAlarmLevelClear(int address, int chNo)
        {
            return Send(address, MnetCommandsGenerator.SetEnvMcLowerAlarmLevelSettingClear(address, chNo).RequestCommand, chNo, MnetCommandsAnalyzer.EnvMcLowerAlarmLevelSetRes);
        }

        /// <summary>MCの時刻を設定します。</summary>
        public bool SendTimeSetting(int address, DateTime dateTime)
        {
            // A new DcTimeSetting is created on each call, using the same library object; its
            // result is returned unchanged.
            return new DcTimeSetting(_mtNetPack).SendTimeSetting(address, dateTime);
        }

        /// <summary>
        /// The analyzer gets the raw poll reply together with chNo, and its bool is the method's
        /// result.
        /// </summary>
        private bool Send(int address, string command, int chNo, Func<string, int, bool> analyze)
        {
            return analyze(_mtNetPack.MonManager.Polling(command, address), chNo);
        }
    }
}
