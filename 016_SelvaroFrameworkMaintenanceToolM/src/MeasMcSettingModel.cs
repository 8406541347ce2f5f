/*
 * Holds what SendSettingMonitor reads, and formats the adjustment day and time for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>計測MCの設定(CHごとのパルス設定、調定日時、時刻)</summary>
    public class MeasMcSettingModel
    {
        /// <summary>CH番号(1から4)ごとのパルス設定</summary>
        public Dictionary<int, PulseSettingModel> ChPulseSetting { get; set; } = new Dictionary<int, PulseSettingModel>();
        /// <summary>
        /// Display checks only whether this equals 8. Any other hour, such as 3, shows the 0:00
        /// text, and the minute is never shown.
        /// </summary>
        public int AdjustmentTimeHour { get; set; }
        public int AdjustmentTimeMinute { get; set; }
        /// <summary>調定日(31以上は月末)</summary>
        public int AdjustmentDay { get; set; }
        /// <summary>MCの時刻</summary>
        public DateTime Date { get; set; }

        /// <summary>パルス設定のあるCHが一つでもあるか</summary>
        public bool IsConfigured()
        {
            // Gives false when the dictionary is empty.
            return ChPulseSetting.Values.Any(setting => setting.IsConfigured);
        }

        /// <summary>調定日(日または月末)と調定時刻(0時または8時)の表示文字列</summary>
        public string AdjustmentDayToString()
        {
            return (AdjustmentDay >= 31 ? Properties.Resources.EndOfMonth : AdjustmentDay.ToString()) + " "
                + (AdjustmentTimeHour == 8 ? Properties.Resources.MeasMcMonitor_AdjustmentTime_0800 : Properties.Resources.MeasMcMonitor_AdjustmentTime_0000);
        }
    }
}
