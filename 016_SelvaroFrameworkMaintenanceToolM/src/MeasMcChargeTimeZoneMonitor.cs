/*
 * Reads the charge time zones for one channel and one weekday. It builds a request, polls the unit
 * through the library's MonManager, and hands the reply to the analyzer, which adds to the
 * caller's list.
 */
using System;
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 計測MCの料金時間帯設定(CH・曜日ごと)の読み出し。
    /// </summary>
    public class MeasMcChargeTimeZoneMonitor
    {
        private MainteToolNetLibrary _mtNetPack;

        public MeasMcChargeTimeZoneMonitor(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>CHと曜日の料金時間帯をtimeZoneSettingに追加します。</summary>
        public bool SendChargeTimeZoneMonitor(int address, int chNo, DayOfWeek dayOfWeek, ref List<MeasMcCoreSettingModel> timeZoneSetting)
        {
            // The generator takes the weekday before the channel, the opposite of this method's
            // own parameter order.
            string command = MnetCommandsGenerator.MeasMcChargeTimeZoneMonReq(address, dayOfWeek, chNo).RequestCommand;
            // The result is the analyzer's bool. The list is passed by ref, so the analyzer may
            // add to it or replace it.
            return MnetCommandsAnalyzer.MeasMcChargeTimeZoneMonReqRes(_mtNetPack.MonManager.Polling(command, address), ref timeZoneSetting);
        }
    }
}
