/*
 * Holds state and screen-edited settings for an old measurement MC with four circuits, and reads
 * and writes its time, connected devices, power and time zones. Each Send method builds a request
 * with MnetCommandsGenerator, sends it through Poll and parses the reply with
 * MnetCommandsAnalyzer. Methods that send several requests loop over circuits 1–4, days Sunday to
 * Saturday, or each day of a range, and return false at the first failure. The setting properties
 * and Exist flags are only stored here; no method of this class reads them.
 */
using System;
using System.Collections.Generic;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>旧計測MCの回路ごとの室内/室外の日ごとの電力量</summary>
    public class ChPowerDataModel
    {
        public List<PowerModel> inTimePower = new List<PowerModel>();
        public List<PowerModel> outTimePower = new List<PowerModel>();
    }

    /// <summary>旧計測MCの回路ごとの電力量の補正値(補正のないものはnull)</summary>
    public class ChPowerSettingModel
    {
        /// <summary>
        /// Null means the value has no correction.
        /// </summary>
        public double? inTimePower;
        public double? outTimePower;
    }

    /// <summary>1週間(日曜から土曜)の時間帯</summary>
    public class OneWeekTimeZoneModel
    {
        /// <summary>
        /// Index 0 is Sunday and index 6 is Saturday, matching the (DayOfWeek) casts in the loops;
        /// elements stay null until they are read or set.
        /// </summary>
        public TimeZoneModel[] OneWeekTimeZone = new TimeZoneModel[7];
    }

    /// <summary>計測開始に要る設定(パルス設定と時間帯設定)が済んだか</summary>
    public class OldMeasMcLaunchFlagModel
    {
        public bool FlagPulseSetting;
        public bool FlagTimeZoneSetting;
    }

    /// <summary>
    /// 旧計測MC(4回路)の状態と設定の保持、時刻・接続機器・電力量・時間帯の読み出しと設定。
    /// </summary>
    public class OldMeasMcManage
    {
        /// <summary>回路の数</summary>
        public const int ChCount = 4;

        /// <summary>計測MCの状態</summary>
        public enum StartupState { Online, SETTING, STOPPING, MAINTENANCE_MODE }

        private MainteToolNetLibrary _mtNetPack;

        public OldMeasMcManage(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        public StartupState State { get; set; }
        /// <summary>画面で編集した接続機器の設定(回路1から4)</summary>
        public ConnectDeviceModel[] ConnectDeviceSetting { get; set; }
        public bool ExistConnectDeviceSetting { get; set; }
        /// <summary>画面で編集した時間帯の設定(回路1から4)</summary>
        public OneWeekTimeZoneModel[] TimeZoneSetting { get; set; }
        public bool ExistTimeZoneSetting { get; set; }
        /// <summary>補正した電力量(回路1から4)</summary>
        public ChPowerSettingModel[] PowerSetting { get; set; }
        public bool ExistPowerSetting { get; set; }
        /// <summary>
        /// Created once and has no setter, so callers change its two flags in place.
        /// </summary>
        public OldMeasMcLaunchFlagModel CanLaunchFlag { get; } = new OldMeasMcLaunchFlagModel();

        /// <summary>計測開始時刻を読みます。計測していなければnullです。</summary>
        public bool SendTimeMonitor(int address, ref DateTime? startTime)
        {
            // startTime is set to the parsed value even when the result is false.
            bool result = MnetCommandsAnalyzer.McTimeSettingMonRes(Poll(address, MnetCommandsGenerator.McDcTimeSettingMonReq(address)), out DateTime? time);
            startTime = time;
            return result;
        }

        /// <summary>回路chNoの接続機器(入出力区分、機器、パルス値と単位)を読みます。</summary>
        public bool SendIOClassificationMonitor(int address, int chNo, ref ConnectDeviceModel connectDevice)
        {
            // The analyzer fills the caller's model in place through the ref parameter.
            return MnetCommandsAnalyzer.OldMcIOClassificationMonRes(Poll(address, MnetCommandsGenerator.OldMcIOClassificationMonReq(address, chNo)), ref connectDevice);
        }

        /// <summary>回路1から4の接続機器を送ります。</summary>
        public bool SendIOClassificationSetting(int address, ConnectDeviceModel[] connectDevices)
        {
            for (int ch = 1; ch <= ChCount; ch++)
            {
                // connectDevices is indexed by ch − 1 and needs at least four elements; circuits
                // sent before a failure stay written.
                if (!MnetCommandsAnalyzer.OldMcIOClassificationRes(Poll(address, MnetCommandsGenerator.SetOldMcIOClassification(address, ch, connectDevices[ch - 1]))))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 回路chNoの開始日から終了日までの日ごとの電力量を読み、記録のある日をpowerに入れ直します。
        /// 応答の月日には年がないため、終了日以前で最も近い年を付けます。
        /// </summary>
        public bool SendPhotocalorieMonitor(int address, int chNo, DateTime startDate, DateTime endDate, PowerTimeClassification timeClassification, ref List<PowerModel> power)
        {
            // The caller's list is replaced at the start, so after a failure it holds only the
            // days read so far.
            power = new List<PowerModel>();
            // Sends one request per day, both ends included: a seven-day range sends seven
            // requests, and a start after the end sends none and returns true.
            for (DateTime day = startDate.Date; day <= endDate.Date; day = day.AddDays(1))
            {
                PowerModel data = new PowerModel();
                if (!MnetCommandsAnalyzer.OldMeasMcPhotocalorieMonRes(Poll(address, MnetCommandsGenerator.OldMeasMcPhotocalorieMonReq(address, chNo, day, day, timeClassification)), ref data))
                {
                    return false;
                }
                // Days the device reports as having no history are left out of the list.
                if (data.FlagHistoryPower)
                {
                    // The response has only month and day, so the year comes from endDate. A
                    // late-December record in a range that ends in early January would land after
                    // endDate, so it moves back one year.
                    DateTime date = new DateTime(endDate.Year, data.Date.Month, data.Date.Day);
                    data.Date = date > endDate.Date ? date.AddYears(-1) : date;
                    power.Add(data);
                }
            }
            return true;
        }

        /// <summary>回路chNoの1週間の時間帯を読みます。</summary>
        public bool SendTimeZoneSettingMonitor(int address, int chNo, ref OneWeekTimeZoneModel timeZone)
        {
            for (int day = 0; day < 7; day++)
            {
                // An element that already exists is reused and filled by the analyzer; an empty
                // slot gets a new model.
                TimeZoneModel zone = timeZone.OneWeekTimeZone[day] ?? new TimeZoneModel();
                if (!MnetCommandsAnalyzer.OldMeasMcTimeZoneSettingMonRes(Poll(address, MnetCommandsGenerator.OldMeasMcTimeZoneSettingMonReq(address, chNo, (DayOfWeek)day)), ref zone))
                {
                    return false;
                }
                timeZone.OneWeekTimeZone[day] = zone;
            }
            return true;
        }

        /// <summary>回路1から4の1週間の時間帯を送ります。</summary>
        public bool SendTimeZoneSetting(int address, OneWeekTimeZoneModel[] timeZones)
        {
            for (int ch = 1; ch <= ChCount; ch++)
            {
                for (int day = 0; day < 7; day++)
                {
                    // Sends 28 requests, four circuits by seven days, and each entry of timeZones
                    // needs all seven days set.
                    if (!MnetCommandsAnalyzer.OldMeasMcTimeZoneSettingRes(Poll(address, MnetCommandsGenerator.SetOldMeasMcTimeZoneSetting(address, ch, (DayOfWeek)day, timeZones[ch - 1].OneWeekTimeZone[day]))))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>回路chNoの開始日の電力量を設定します。</summary>
        public bool SendPhotocalorieSetting(int address, int chNo, DateTime startDate, PowerTimeClassification timeClassification, double powerValue, ConnectDeviceModel.PulseUnit unit)
        {
            // Sends a single request that sets the value for startDate only.
            return MnetCommandsAnalyzer.OldMeasMcPhotocalorieRes(Poll(address, MnetCommandsGenerator.SetOldMeasMcPhotocalorie(address, chNo, startDate, timeClassification, powerValue, unit)));
        }

        private string Poll(int address, SessionInfo session)
        {
            return _mtNetPack.MonManager.Polling(session.RequestCommand, address);
        }
    }
}
