/*
 * Reads an MC's channel settings, current measured values and clock at one address. Channel
 * settings take three requests per channel, each parsed into the same per-channel object. Measured
 * values take one request for both channels and are parsed with the settings read earlier, so
 * temperatures follow the display unit.
 */
using System;
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 環境計測MCの設定(CH1と2)、計測値、時刻の読み出し。
    /// </summary>
    public class EnvMcMonitor
    {
        private MainteToolNetLibrary _mtNetPack;

        public EnvMcMonitor(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>現在の温度表示単位</summary>
        public ValueDisplayTypeModel.TempDisplayType GetTempDispType()
        {
            return _mtNetPack.ValueDispType.TempDispType;
        }

        /// <summary>CH1と2の計測レンジと上下限警報レベルを読み、mcSettingに入れます。</summary>
        public bool SendSettingMonitor(int address, ref EnvMcSettingModel mcSetting)
        {
            // The unit is read once, so both channels are parsed with the same unit.
            ValueDisplayTypeModel.TempDisplayType dispType = GetTempDispType();
            for (int ch = 1; ch <= 2; ch++)
            {
                ChSettingModel chSetting = new ChSettingModel();
                // Range, upper alarm and lower alarm are requested in that order into the same
                // chSetting. The || stops at the first failure without sending the rest.
                if (!MnetCommandsAnalyzer.EnvMcMeasurementRangeMonRes(Poll(address, MnetCommandsGenerator.EnvMcMeasurementRangeMonReq(address, ch).RequestCommand), ch, dispType, ref chSetting)
                    || !MnetCommandsAnalyzer.EnvMcUpperAlarmLevelSettingMonRes(Poll(address, MnetCommandsGenerator.EnvMcUpperAlarmLevelSettingMonReq(address, ch).RequestCommand), ch, dispType, ref chSetting)
                    || !MnetCommandsAnalyzer.EnvMcLowerAlarmLevelSettingMonRes(Poll(address, MnetCommandsGenerator.EnvMcLowerAlarmLevelSettingMonReq(address, ch).RequestCommand), ch, dispType, ref chSetting))
                {
                    return false;
                }
                // A channel is stored only after all three parses succeed. A failure on channel 2
                // still leaves channel 1 written into mcSetting.
                mcSetting.ChSetting[ch] = chSetting;
            }
            return true;
        }

        /// <summary>CH1と2の計測値を読みます。温度はmcSettingの区分により表示単位にします。</summary>
        public bool SendMeasuredValueMonitor(int address, EnvMcSettingModel mcSetting, ref Dictionary<int, EnvMcMeasuredValueModel> measuredValue)
        {
            return MnetCommandsAnalyzer.EnvMcMeasuredValueMonRes(Poll(address, MnetCommandsGenerator.EnvMcMeasuredValueMonReq(address).RequestCommand), GetTempDispType(), mcSetting, ref measuredValue);
        }

        /// <summary>MCの時刻を読みます。</summary>
        public bool SendTimeMonitor(int address, ref DateTime dateTime)
        {
            // A new DcTimeSetting performs the clock read on each call.
            return new DcTimeSetting(_mtNetPack).SendTimeMonitor(address, ref dateTime);
        }

        private string Poll(int address, string command)
        {
            return _mtNetPack.MonManager.Polling(command, address);
        }
    }
}
