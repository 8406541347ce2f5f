/*
 * Reads a unit's clock over M-NET. GetDateTime builds a clock monitor request for the address,
 * polls it through MonManager and lets the analyzer turn the reply into a DateTime.
 */
using System;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 時計設定（ユニットの時計の読み出し）
    /// </summary>
    public class DateTimeSetting
    {
        private readonly MainteToolNetLibrary _mtNetPack;

        public DateTimeSetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// ユニットの時計を読む
        /// </summary>
        /// <param name="adr">ユニットのアドレス</param>
        /// <param name="dateTime">ユニットの日時</param>
        /// <returns>NG_BadAnswer：機器未接続か当日未確定</returns>
        public MnetCommandAnalyzerResult GetDateTime(int adr, out DateTime dateTime)
        {
            string cmd = MnetCommandsGenerator.ClockMonReq(adr).RequestCommand;
            // The analyzer also yields a day count, which this method drops.
            int? dayCount;
            return Command.MnetCommandsAnalyzer.ClockMonRes(_mtNetPack.MonManager.Polling(cmd, adr), out dateTime, out dayCount);
        }
    }
}
