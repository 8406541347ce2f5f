/*
 * Holds the test-run commands, each sent to one unit address through the library's MonManager. Set
 * commands are judged by IsSetAccepted, which looks for "FC" at characters 5-6 of the reply.
 * Monitor commands succeed only when the analyzer returns OK. Capacity, valve and fan operations
 * go through a TestToolLibrary built on the same library for each call. MonitorTem, MonitorSHm and
 * OperateTargetShScFix send raw command strings instead of a generated session.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.CommandSender
{
    /// <summary>
    /// 試運転（冷媒量判定）で送る監視・操作コマンド
    /// </summary>
    public partial class CommandSender
    {
        /// <summary>室内機の風量を設定する</summary>
        public bool SetFanSpeedValue(int address, eFanSpeedValue speed)
        {
            // The speed enum value is sent as two uppercase hex digits, so a value of 10 becomes
            // "0A".
            return IsSetAccepted(this.Polling(MnetCommandsGenerator.SetFan(address, ((int)speed).ToString("X2")), address));
        }

        /// <summary>能力を監視する</summary>
        public bool MonitorCapacity(int address, out int capacity)
        {
            // The out parameter must be assigned before the call. It is then passed by ref, so 0
            // stays if TestToolLibrary leaves it unchanged.
            capacity = 0;
            return new TestToolLibrary(this._mtNetPack).MonitorCapacity(address, ref capacity);
        }

        /// <summary>MT命令（OP2 を指定）で室外機の温度を監視する</summary>
        public bool MonitorTem(int address, string op2, ValueDisplayTypeModel dispType, out double tem)
        {
            // The command is the fixed MT monitor text with op2 appended as given. A null reply
            // becomes empty before parsing.
            string res = this._mtNetPack.MonManager.Polling(MnetSendCommands.MtCommandMon + op2, address) ?? "";
            // Only an OK analyzer result counts as success. On any other result, tem keeps
            // whatever the analyzer wrote.
            return MnetCommandsAnalyzer.TemMonRes(res, dispType, out tem) == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>室内機の過熱度基準値を監視する</summary>
        public bool MonitorSHm(int address, ValueDisplayTypeModel dispType, out double shm)
        {
            // Follows the same pattern as MonitorTem, but with the fixed SHm monitor command and
            // no operand.
            string res = this._mtNetPack.MonManager.Polling(MnetSendCommands.SHmMon, address) ?? "";
            return MnetCommandsAnalyzer.SHmMonRes(res, dispType, out shm) == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>室外機のLEV開度を設定（固定／解除）する</summary>
        public MnetCommandAnalyzerResult SendOcLev(int address, int levNo, int level, bool isFixed)
        {
            // When fixing, the code is the value of SetValueAndFix; when releasing, it is the
            // value of eFixRelease.Release. Either is sent as two uppercase hex digits.
            string fixCode = (isFixed ? (int)eLevOperation.SetValueAndFix : (int)eFixRelease.Release).ToString("X2");
            // The LEV number goes as two hex digits, so levNo 3 becomes "03". level is handed to
            // the generator as an int.
            return MnetCommandsAnalyzer.OcLevSetRes(this.Polling(MnetCommandsGenerator.SetOcLev(address, levNo.ToString("X2"), level, fixCode), address));
        }

        /// <summary>
        /// Delegates to a new TestToolLibrary on the same library and returns its bool result
        /// unchanged.
        /// </summary>
        public bool OperateValve(int address, eValveRegion region, eFixRelease fixRelease, eValveOnOff onOff)
        {
            return new TestToolLibrary(this._mtNetPack).OperateValve(address, region, fixRelease, onOff);
        }

        /// <summary>
        /// Delegates to a new TestToolLibrary, which sends the fan command and judges the reply.
        /// </summary>
        public bool OperateFan(int address, eFanOperation operation, int fanNo, int value)
        {
            return new TestToolLibrary(this._mtNetPack).OperateFan(address, operation, fanNo, value);
        }

        /// <summary>室内機の目標SH／SCを固定・解除する（指定のない値は送らない）</summary>
        public bool OperateTargetShScFix(int address, eFixRelease fixRelease, double? sh, double? sc)
        {
            // The operand is the fix code followed by SH, then SC, each as two uppercase hex
            // digits of the value truncated toward zero. A null value adds nothing. For example,
            // sh = 5.7 and sc = null give the fix code plus "05".
            string operand = ((int)fixRelease).ToString("X2") + (sh.HasValue ? ((int)sh.Value).ToString("X2") : "") + (sc.HasValue ? ((int)sc.Value).ToString("X2") : "");
            // A null reply becomes empty, and IsSetAccepted rejects anything shorter than six
            // characters.
            return IsSetAccepted(this._mtNetPack.MonManager.Polling(MnetSendCommands.TargetShScSet + operand, address) ?? "");
        }
    }
}
