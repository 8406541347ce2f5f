/*
 * Reads a measurement MC at one address. Each public method builds requests with
 * MnetCommandsGenerator, sends each one through MonManager.Polling and parses the reply with
 * MnetCommandsAnalyzer. Per-price values go through ReadCoreValues, which covers every configured
 * channel. ReadHistory repeats that for history numbers from 1 up to a limit, and stops at the
 * first number where no channel has data. Power and pulse-unit histories use ReadRecords, which
 * stops at the first record the parser sets to null. A false parse ends a read at once; lists keep
 * what was added before the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>計測MCのCHごとの計測値とパルス値</summary>
    public class MeasMcChMeasuredValueModel
    {
        /// <summary>
        /// Both dictionaries are keyed by channel number and are filled by
        /// SendValueAndPulseMonitor.
        /// </summary>
        public Dictionary<int, double> MeasuredValue = new Dictionary<int, double>();
        public Dictionary<int, double> PulseValue = new Dictionary<int, double>();
    }

    /// <summary>計測MCの単価(コア1から5)別の値: CH番号ごとに、単価番号から値</summary>
    public class MeasMcCoreMeasuredValueModel
    {
        public DateTime Date;
        /// <summary>
        /// Outer key is the channel, inner key is the price number.
        /// </summary>
        public Dictionary<int, Dictionary<int, double>> MeasuredValue = new Dictionary<int, Dictionary<int, double>>();
    }

    /// <summary>
    /// 計測MCの設定、現在値、積算値(日ごとの履歴)、調定値(月ごとの履歴)、時刻、各履歴の読み出し。
    /// 日ごとの履歴は番号1から9、月ごとの履歴は番号1から12を、空の記録まで読みます。
    /// </summary>
    public class MeasMcMonitor
    {
        private const int DailyHistoryCount = 9;
        private const int MonthlyHistoryCount = 12;

        private MainteToolNetLibrary _mtNetPack;

        public MeasMcMonitor(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>パルス設定と調定日時を読みます。</summary>
        public bool SendSettingMonitor(int address, ref MeasMcSettingModel setting)
        {
            // The || stops early, so if the attribute parse fails, the adjustment-day request is
            // never sent.
            if (!MnetCommandsAnalyzer.MeasMcAttrSettingMonRes(Poll(address, MnetCommandsGenerator.MeasMcAttrSettingMonReq(address)), out Dictionary<int, PulseSettingModel> pulseSettings)
                || !MnetCommandsAnalyzer.MeasMcAdjustmentDaySettingMonRes(Poll(address, MnetCommandsGenerator.MeasMcAdjustmentDaySettingMonReq(address)), out int hour, out int minute, out int day))
            {
                return false;
            }
            // The four properties are set only after both parses succeed, so on false the setting
            // is left untouched; Date is never set here.
            setting.ChPulseSetting = pulseSettings;
            setting.AdjustmentTimeHour = hour;
            setting.AdjustmentTimeMinute = minute;
            setting.AdjustmentDay = day;
            return true;
        }

        /// <summary>CHごとの計測値とパルス値を読みます。</summary>
        public bool SendValueAndPulseMonitor(int address, ref MeasMcChMeasuredValueModel value)
        {
            // The out arguments write straight into the caller's fields. If the first parse fails,
            // MeasuredValue already holds the analyzer's output, the pulse request is not sent,
            // and PulseValue is left as it was.
            return MnetCommandsAnalyzer.MeasMcMeasuredValueMonRes(Poll(address, MnetCommandsGenerator.MeasMcMeasuredValueMonReq(address)), out value.MeasuredValue)
                && MnetCommandsAnalyzer.MeasMcPulseValueMonRes(Poll(address, MnetCommandsGenerator.MeasMcPulseValueMonReq(address)), out value.PulseValue);
        }

        /// <summary>設定のあるCHの単価別現在値を読みます。</summary>
        public bool SendCurrentValueMonitor(int address, Dictionary<int, PulseSettingModel> pulseSettings, ref MeasMcCoreMeasuredValueModel value)
        {
            // "!= false" turns the null result into true. With no configured channel, or no
            // channel holding data, this still reports success and leaves value without new
            // entries.
            return ReadCoreValues(address, pulseSettings, ch => MnetCommandsGenerator.MeasMcChCoreCurrentValueMon(address, ch), value) != false;
        }

        /// <summary>設定のあるCHの単価別積算値を日ごとの履歴で読み、履歴1件を1要素にします。</summary>
        public bool SendCumulativeValueMonitor(int address, Dictionary<int, PulseSettingModel> pulseSettings, ref List<MeasMcCoreMeasuredValueModel> values)
        {
            // Results are added to the list without clearing it, for history numbers 1 to 9.
            return ReadHistory(address, pulseSettings, DailyHistoryCount, (ch, index) => MnetCommandsGenerator.MeasMcChCoreDailyHistoryValueMon(address, ch, index), values);
        }

        /// <summary>設定のあるCHの単価別調定値を月ごとの履歴で読み、履歴1件を1要素にします。</summary>
        public bool SendAdjustmentValueMonitor(int address, Dictionary<int, PulseSettingModel> pulseSettings, ref List<MeasMcCoreMeasuredValueModel> values)
        {
            // Same as the daily read, but for history numbers 1 to 12.
            return ReadHistory(address, pulseSettings, MonthlyHistoryCount, (ch, index) => MnetCommandsGenerator.MeasMcChCoreMonthlyHistoryValueMon(address, ch, index), values);
        }

        /// <summary>MCの時刻を読みます。</summary>
        public bool SendTimeMonitor(int address, ref DateTime dateTime)
        {
            // A new DcTimeSetting is built on each call over the same library instance.
            return new DcTimeSetting(_mtNetPack).SendTimeMonitor(address, ref dateTime);
        }

        /// <summary>停電/復電の履歴を読みます。</summary>
        public bool SendPowerHistoryMonitor(int address, out List<PowerHistoryModel> history)
        {
            // The parser fills each record in place, or sets it to null when there is no record at
            // that index.
            return ReadRecords(address, index => MnetCommandsGenerator.PowerHistoryMonReq(address, index), (string reply, ref PowerHistoryModel data) => MnetCommandsAnalyzer.PowerHistoryMonReqRes(reply, ref data), out history);
        }

        /// <summary>パルス単位の変更履歴を読みます。</summary>
        public bool SendPulseUnitHistoryMonitor(int address, out List<PulseUnitHistoryModel> history)
        {
            return ReadRecords(address, index => MnetCommandsGenerator.PulseUnitHistoryMonReq(address, index), (string reply, ref PulseUnitHistoryModel data) => MnetCommandsAnalyzer.PulseUnitHistoryMonReqRes(reply, ref data), out history);
        }

        /// <summary>停電/復電の表示文字列</summary>
        public string PowerCategoryToString(PowerHistoryModel data)
        {
            // A category other than the two compared here gives an empty string.
            return data.PowerCategory == PowerHistoryModel.PowerFailureReturn.PowerFailure ? Properties.Resources.MeasMcPowerHistoryForm_PowerFailure
                : data.PowerCategory == PowerHistoryModel.PowerFailureReturn.PowerReturn ? Properties.Resources.MeasMcPowerHistoryForm_PowerRestoration : string.Empty;
        }

        /// <summary>
        /// Func cannot declare a ref parameter, so this delegate lets the parser replace the
        /// record, including setting it to null.
        /// </summary>
        private delegate bool RecordReader<T>(string reply, ref T data);

        private bool ReadRecords<T>(int address, Func<int, SessionInfo> request, RecordReader<T> read, out List<T> records) where T : class, new()
        {
            records = new List<T>();
            // Indexes here start at 0 and run below HistoryCount, while ReadHistory counts from 1.
            for (int index = 0; index < EnvMcMeasuredValueHistory.HistoryCount; index++)
            {
                T data = new T();
                if (!read(Poll(address, request(index)), ref data))
                {
                    return false;
                }
                // A null record ends the history and is a success: records keeps what was read.
                // Example: if index 3 is empty, the list holds indexes 0 to 2.
                if (data == null)
                {
                    break;
                }
                records.Add(data);
            }
            return true;
        }

        /// <summary>履歴番号1から順に読み、全CHが空の番号で終わります。</summary>
        private bool ReadHistory(int address, Dictionary<int, PulseSettingModel> pulseSettings, int count, Func<int, int, List<SessionInfo>> requests, List<MeasMcCoreMeasuredValueModel> values)
        {
            // Index runs from 1 up to and including count.
            for (int index = 1; index <= count; index++)
            {
                // Each history number gets its own object, so entries share no dictionaries.
                MeasMcCoreMeasuredValueModel value = new MeasMcCoreMeasuredValueModel();
                bool? result = ReadCoreValues(address, pulseSettings, ch => requests(ch, index), value);
                if (result == false)
                {
                    return false;
                }
                // When no channel has data, later numbers are not read. Example: with count 9, an
                // empty number 4 leaves three entries and returns true.
                if (result == null)
                {
                    break;
                }
                values.Add(value);
            }
            return true;
        }

        /// <summary>設定のあるCHごとに2つの要求の応答を読みます。失敗はfalse、どのCHにも値がなければnullです。</summary>
        private bool? ReadCoreValues(int address, Dictionary<int, PulseSettingModel> pulseSettings, Func<int, List<SessionInfo>> requests, MeasMcCoreMeasuredValueModel value)
        {
            // Only channels whose setting is configured are polled, in dictionary enumeration
            // order.
            foreach (int ch in pulseSettings.Where(pair => pair.Value.IsConfigured).Select(pair => pair.Key))
            {
                // ToList sends every request for the channel before any parsing happens.
                List<string> replies = requests(ch).Select(session => Poll(address, session)).ToList();
                if (!MnetCommandsAnalyzer.MeasMcChCoreValueMonRes(replies, ch, out DateTime date, out Dictionary<int, double> measured))
                {
                    // The remaining channels are skipped, and value keeps the channels already
                    // stored.
                    return false;
                }
                // A null result means this channel has no record at this point, so it is skipped
                // while the others still count.
                if (measured != null)
                {
                    // Each channel with data overwrites Date, so the last one read sets the
                    // entry's date.
                    value.Date = date;
                    value.MeasuredValue[ch] = measured;
                }
            }
            // The count includes entries value already had. ReadHistory always passes a fresh
            // object, while SendCurrentValueMonitor passes the caller's.
            return value.MeasuredValue.Count > 0 ? true : null;
        }

        private string Poll(int address, SessionInfo session)
        {
            // Only the session's RequestCommand is sent; the address comes from the parameter, and
            // the session's other settings are not passed to Polling.
            return _mtNetPack.MonManager.Polling(session.RequestCommand, address);
        }
    }
}
