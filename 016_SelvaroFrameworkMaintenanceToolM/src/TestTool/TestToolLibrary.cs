/*
 * Wraps a MainteToolNetLibrary to classify units by attribute and model code and to send monitor
 * and control commands to one unit at a time. Most methods build a request from a command prefix
 * plus fixed-width uppercase hex operands and send it through Polling to one address. They then
 * turn the parsed response into a bool, mostly by comparing the analyzer result with OK. Drive
 * state, drive mode and unit attribute requests go through a CommandSender built from the same
 * library, and connection info goes through MultiPolling.
 */
using System;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool
{
    /// <summary>
    /// 試運転ツールの共通判定と、1台ずつ送る監視・操作コマンド
    /// </summary>
    public class TestToolLibrary
    {
        /// <summary>
        /// This sender is built from the same library in the constructor and handles drive state,
        /// drive mode and unit attribute requests.
        /// </summary>
        private readonly CommandSender.CommandSender _sender;

        public MainteToolNetLibrary MtNetLibrary { get; }

        public TestToolLibrary(MainteToolNetLibrary lib)
        {
            this.MtNetLibrary = lib;
            this._sender = new CommandSender.CommandSender(lib);
        }

        /// <summary>
        /// R2（冷暖同時）の室外機か
        /// </summary>
        public static bool IsR2OutdoorUnit(int attributeCode, int kisyuCode)
        {
            // Both conditions must hold. kisyuCode is cast without a range check, so any code
            // other than the two listed, or any non-OC attribute, gives false.
            return attributeCode == (int)AttributeCodes.OC
                && new[] { eKisyuCodes.OC_R410_R2, eKisyuCodes.OC_R32_R2 }.Contains((eKisyuCodes)kisyuCode);
        }

        /// <summary>
        /// WR2（水冷・冷暖同時）の室外機か
        /// </summary>
        public static bool IsWR2OutdoorUnit(int attributeCode, int kisyuCode)
        {
            // Same rule as IsR2OutdoorUnit, using the two WR2 codes.
            return attributeCode == (int)AttributeCodes.OC
                && new[] { eKisyuCodes.OC_R410_WR2, eKisyuCodes.OC_R32_WR2 }.Contains((eKisyuCodes)kisyuCode);
        }

        /// <summary>
        /// Y（冷暖切替）の室外機か
        /// </summary>
        public static bool IsYOutdoorUnit(int attributeCode, int kisyuCode)
        {
            // Same rule as IsR2OutdoorUnit, using the two Y codes.
            return attributeCode == (int)AttributeCodes.OC
                && new[] { eKisyuCodes.OC_R410_Y, eKisyuCodes.OC_R32_Y }.Contains((eKisyuCodes)kisyuCode);
        }

        /// <summary>
        /// 試運転の対象となる室内機か
        /// </summary>
        public static bool IsTargetIndoorUnit(int attributeCode)
        {
            // Only the IC attribute counts, so LC and RC units are never targets.
            return attributeCode == (int)AttributeCodes.IC;
        }

        public bool SetDriveState(int address, eDriveState state)
        {
            return this._sender.SetDriveState(address, state);
        }

        public bool SetDriveMode(int address, eDriveMode mode)
        {
            return this._sender.SetDriveMode(address, mode);
        }

        /// <summary>室外機ファンを操作する</summary>
        public bool OperateFan(int address, eFanOperation operation, int fanNo, int value)
        {
            // The operand is the fan number in two hex digits, the value in four and the operation
            // in two. For example, fanNo=1, value=300 and operation=2 append "01", "012C" and
            // "02".
            string res = this.Polling(MnetSendCommands.OcFanSet + fanNo.ToString("X2") + value.ToString("X4") + ((int)operation).ToString("X2"), address);
            // Only an OK result counts as success, so any other analyzer result returns false.
            return MnetCommandsAnalyzer.AnalizeSetCommandRes(res, MnetRecieveCommands.FanSetRes) == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>室内機の風量を固定・解除する</summary>
        public bool OperateFanSpeedFix(int address, eFixRelease fixRelease, eFanSpeedValue speed)
        {
            // SetFan receives the speed followed by fixRelease, each as two hex digits, and the
            // same FanSetRes check as in OperateFan applies.
            string res = this.Polling(MnetCommandsGenerator.SetFan(address, ((int)speed).ToString("X2") + ((int)fixRelease).ToString("X2")).RequestCommand, address);
            return MnetCommandsAnalyzer.AnalizeSetCommandRes(res, MnetRecieveCommands.FanSetRes) == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>室外機のLEV開度を操作する</summary>
        public bool OperateLev(int address, eValveNo valveNo, int level, eLevOperation operation)
        {
            // The valve number and operation are passed as two-digit hex text, while the level is
            // passed as an int and SetOcLev formats it.
            string res = this.Polling(MnetCommandsGenerator.SetOcLev(address, ((int)valveNo).ToString("X2"), level, ((int)operation).ToString("X2")).RequestCommand, address);
            return MnetCommandsAnalyzer.OcLevSetRes(res) == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>弁を固定・解除する（弁状態監視応答と同じ 固定/部位/ON-OFF の並び）</summary>
        public bool OperateValve(int address, eValveRegion region, eFixRelease fixRelease, eValveOnOff onOff)
        {
            // For example, fixRelease=1, region=3 and onOff=0 append "010300".
            string res = this.Polling(MnetSendCommands.ValveSet + ((int)fixRelease).ToString("X2") + ((int)region).ToString("X2") + ((int)onOff).ToString("X2"), address);
            return MnetCommandsAnalyzer.AnalizeSetCommandRes(res, MnetRecieveCommands.ValveSetRes) == MnetCommandAnalyzerResult.OK;
        }

        public bool MonitorValve(int address, eValveRegion region, ref eFixRelease fixRelease, ref eValveOnOff onOff)
        {
            // fixRelease and onOff are ref parameters but are passed on as out arguments, so the
            // analyzer overwrites them whatever its result, and the region it reads back is not
            // returned.
            string res = this.Polling(MnetSendCommands.ValveMon + ((int)region).ToString("X2"), address);
            eValveRegion resRegion;
            return MnetCommandsAnalyzer.ValveMonRes(res, out resRegion, out fixRelease, out onOff) == MnetCommandAnalyzerResult.OK;
        }

        public bool MonitorUnitAttribute(int address, out int attributeCode, out int kisyuCode)
        {
            UnitAtrInfo info;
            // If the request fails, both outputs are set to 0 instead of being read from info.
            bool ok = this._sender.MonitorUnitAttribute(address, out info) == MnetCommandAnalyzerResult.OK;
            attributeCode = ok ? info.AttributeCode : 0;
            kisyuCode = ok ? info.KisyuCode : 0;
            return ok;
        }

        public bool MonitorConnectionInfo(int address, out ConnectInfo connectInfo)
        {
            // The request is sent through MultiPolling as a one-command set, so the answer is
            // res[0].
            CommandSet res = this.MtNetLibrary.MonManager.MultiPolling(new CommandSet(MnetCommandsGenerator.ConnectInfoMonReq(address)));
            MnetCommandsAnalyzer.ConnectInfoMonRes(res[0], out connectInfo);
            // The return value says only whether a response arrived, and the analyzer's own result
            // is not used.
            return res[0].HasResponse();
        }

        public bool MonitorOutdoorTemp(int address, out double outdoorTemp)
        {
            string res = this.Polling(MnetSendCommands.MaintenanceCommand00, address);
            return MnetCommandsAnalyzer.MaintenanceCommand00Res(res, out outdoorTemp) == MnetCommandAnalyzerResult.OK;
        }

        public bool MonitorCondenseTemp(int address, ref double condenseTemp)
        {
            // The operand after MtCommandMon comes from yu.eth(), and MaintenanceCommand20Res
            // reads the temperature into condenseTemp.
            string res = this.Polling(MnetSendCommands.MtCommandMon + yu.eth(), address);
            return MnetCommandsAnalyzer.MaintenanceCommand20Res(res, out condenseTemp) == MnetCommandAnalyzerResult.OK;
        }

        public bool MonitorControlMode(int address, out OCControlMode ctrlMode)
        {
            // This is the same MtCommandMon request with the yu.esk() operand, parsed into an OC
            // control mode.
            string res = this.Polling(MnetSendCommands.MtCommandMon + yu.esk(), address);
            return MnetCommandsAnalyzer.OperationStatusOCMonRes(res, out ctrlMode) == MnetCommandAnalyzerResult.OK;
        }

        public bool MonitorCompFreqStatus(int address, int compNo, out int frequency)
        {
            // The same two-digit code, for example "02" for compressor 2, goes into the request
            // and is also passed to the analyzer.
            string compNoCode = compNo.ToString("X2");
            var status = new CompFrequencyOperationModel();
            bool ok = MnetCommandsAnalyzer.CompFrequencyStatusMonReqRes(this.Polling(MnetSendCommands.CompFrequencyStatusMon + compNoCode, address), compNoCode, ref status);
            // This is copied from status whatever ok is, so on failure it holds the value from a
            // freshly built CompFrequencyOperationModel.
            frequency = status.Frequency;
            return ok;
        }

        public bool MonitorCapacity(int address, ref int capacity)
        {
            string res = this.Polling(MnetCommandsGenerator.CapacityMonReq(address).RequestCommand, address);
            // Polling turns no response into "", so an empty reply returns false before any
            // parsing.
            if (res.Length == 0) return false;
            // Parsing the capacity needs the attribute code, factory place code and unit type
            // stored for this address. After a non-empty reply the method returns true once the
            // parse call completes.
            UnitAttribute unit = this.MtNetLibrary.UnitAttributeInfo[address];
            MnetCommandsAnalyzer.CapacityMonRes(res, unit.AttributeCode, unit.FactoryPlaceCode, unit.UnitType, out capacity);
            return true;
        }

        /// <summary>現在発生中の異常コード（発生なしは null）</summary>
        public bool MonitorErrorCode(int address, ref string errorCode)
        {
            MnetCommandsAnalyzer.ErrorCodeMonModel model;
            // Any result other than OK leaves errorCode unchanged and returns false.
            if (MnetCommandsAnalyzer.ErrorCodeMonitorRes(this.Polling(MnetCommandsGenerator.ErrorHistoryMonReq(address).RequestCommand, address), out model) != MnetCommandAnalyzerResult.OK) return false;
            // ErrorCodeAsHex is nullable, so ?. keeps null. Otherwise X4 pads to four hex digits,
            // so 161 gives "00A1".
            errorCode = model.ErrorCodeAsHex?.ToString("X4");
            return true;
        }

        public bool MonitorOperationStatus(int address, ref OperationStatus status)
        {
            string res = this.Polling(MnetCommandsGenerator.OperationStatusMonReq(address).RequestCommand, address);
            return MnetCommandsAnalyzer.MonitorOperationStatusAllRes(res, out status) == MnetCommandAnalyzerResult.OK;
        }

        public bool MonitorRefSystemTemp(int address, eRefSysTempMonitorRegion region, int no, out double temp)
        {
            // The region and number each take two hex digits, so region=1 and no=12 append "010C".
            string res = this.Polling(MnetSendCommands.RefSystemTempMon + ((int)region).ToString("X2") + no.ToString("X2"), address);
            return MnetCommandsAnalyzer.MonitorRefSystemTempRes(res, out temp) == MnetCommandAnalyzerResult.OK;
        }

        public bool MonitorBcTh15(int address, out double th15)
        {
            string res = this.Polling(MnetSendCommands.BcTh15Mon, address);
            return MnetCommandsAnalyzer.MonitorBcTh15Res(res, out th15) == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>BCの指定分岐（Enabled）のSVを A/B/C の状態で固定する</summary>
        public bool FixBcSv(int address, BcSvStates states)
        {
            // Fixing and releasing differ only in the flag string passed to SendBcSv.
            return this.SendBcSv(address, states, MnetSendCommands.BcSvSet_FlagFix);
        }

        /// <summary>BCの指定分岐（Enabled）のSV固定を解除する</summary>
        public bool RleaseBcSv(int address, BcSvStates states)
        {
            return this.SendBcSv(address, states, MnetSendCommands.BcSvSet_FlagRelease);
        }

        /// <summary>
        /// DriveOperationBc のSV送信と同じ並び（機種・未使用・発停・ABC対象・M対象・A・B・C・M）。
        /// 対象ビットは固定でも解除でも「この分岐を操作する」の1で、デジアナSV(M)は操作しない
        /// </summary>
        private bool SendBcSv(int address, BcSvStates states, string sendFlag)
        {
            // The operand is the address's KisyuCode in two hex digits, then BcSvSet_Unused, the
            // flag, a four-digit target mask, "00" for the M target, four-digit A, B and C masks,
            // and "00" for M. For example, Enabled on branches 1 and 3 gives mask 5, written as
            // "0005".
            string operand = this.MtNetLibrary.UnitAttributeInfo[address].KisyuCode.ToString("X2") + MnetSendCommands.BcSvSet_Unused + sendFlag
                + SvBits(states, s => s.Enabled).ToString("X4") + 0.ToString("X2")
                + SvBits(states, s => s.A).ToString("X4") + SvBits(states, s => s.B).ToString("X4") + SvBits(states, s => s.C).ToString("X4") + 0.ToString("X2");
            // The analyzer's bool is returned directly, with no OK comparison.
            return MnetCommandsAnalyzer.GeneralControl_BcSVMControlRes(this.Polling(MnetCommandsGenerator.BcSvSet(address, operand).RequestCommand, address));
        }

        /// <summary>分岐番号 n (1～16) をビット n-1 に置く</summary>
        private static int SvBits(BcSvStates states, Func<BcSvStates.SvState, bool> selector)
        {
            // SVStates is read at keys 1 to 16, so all of them must be present. For example,
            // selecting branches 1, 2 and 16 gives 1 + 2 + 32768 = 32771, which the caller writes
            // as "8003".
            return Enumerable.Range(1, 16).Where(n => selector(states.SVStates[n])).Sum(n => 1 << (n - 1));
        }

        private string Polling(string requestCommand, int address)
        {
            // A null answer becomes an empty string, so every caller parses a non-null string, and
            // MonitorCapacity's length check relies on this.
            return this.MtNetLibrary.MonManager.Polling(requestCommand, address) ?? "";
        }
    }
}
