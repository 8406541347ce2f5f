/*
 * This is the core of CommandSender. It wraps a MainteToolNetLibrary and sends one request at a
 * time to a unit address through its MonManager, turning a null reply into an empty string so
 * every check and parser works on a non-null string. Monitor methods set their out values to a
 * default first, then parse only when the reply starts with the expected receive header. Set
 * methods judge acceptance only by "FC" at characters 5-6 of the reply.
 */
using System;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.CommandSender
{
    /// <summary>
    /// コマンド送信結果（応答解析結果と同じ値）
    /// </summary>
    public static class CommandSenderResult
    {
        /// <summary>
        /// Has the same value as MnetCommandAnalyzerResult.OK, so results of either name compare
        /// equal.
        /// </summary>
        public const MnetCommandAnalyzerResult OK = MnetCommandAnalyzerResult.OK;
    }

    /// <summary>
    /// 1台のユニットへ監視・設定コマンドを1つずつ送り、応答を解析する
    /// </summary>
    public partial class CommandSender
    {
        /// <summary>
        /// This is the only state of the class. Its MonManager carries every request, so a sender
        /// can be created per call, as CompMonitor does.
        /// </summary>
        private readonly MainteToolNetLibrary _mtNetPack;

        public CommandSender(MainteToolNetLibrary mtNetPack)
        {
            this._mtNetPack = mtNetPack;
        }

        /// <summary>ユニット属性を監視する</summary>
        public MnetCommandAnalyzerResult MonitorUnitAttribute(int address, out UnitAtrInfo unitAtrInfo)
        {
            // Uses the shared Polling helper, so a missing reply reaches UnitAtrMonRes as an empty
            // string.
            string res = this.Polling(MnetCommandsGenerator.UnitAtrMonReq(address), address);
            // The analyzer's result is returned as is, with no header check here.
            return MnetCommandsAnalyzer.UnitAtrMonRes(res, out unitAtrInfo);
        }

        /// <summary>運転スイッチ状態を監視する</summary>
        public bool MonitorDriveState(int address, out eDriveState state)
        {
            // Off is what the caller gets when the reply is missing or has another header.
            state = eDriveState.Off;
            string res = this.Polling(MnetCommandsGenerator.OperationMonReq(address), address);
            if (!IsResponse(res, MnetRecieveCommands.OperationMon)) return false;
            int onOff, lcemode, driveStatus;
            // Only the on/off value is used; the mode and drive status are parsed and dropped.
            MnetCommandsAnalyzer.OperationMonRes(res, out onOff, out lcemode, out driveStatus);
            // The raw integer is cast without a range check, so the enum carries whatever number
            // the unit sent.
            state = (eDriveState)onOff;
            return true;
        }

        /// <summary>運転モードを監視する</summary>
        public bool MonitorDriveMode(int address, out eDriveMode mode)
        {
            // Auto is what the caller gets when no valid reply comes.
            mode = eDriveMode.Auto;
            string res = this.Polling(MnetCommandsGenerator.ModeMonReq(address), address);
            if (!IsResponse(res, MnetRecieveCommands.ModeMonRes)) return false;
            int opeMode;
            MnetCommandsAnalyzer.ModeMonRes(res, out opeMode);
            mode = (eDriveMode)opeMode;
            return true;
        }

        /// <summary>設定温度を監視する</summary>
        public bool MonitorTemperature(int address, out double temperature)
        {
            // 0 is what the caller gets when no valid reply comes; otherwise the parser writes
            // temperature directly.
            temperature = 0;
            string res = this.Polling(MnetCommandsGenerator.TempObjMon(address), address);
            if (!IsResponse(res, MnetRecieveCommands.TempObjMonRes)) return false;
            double differential;
            // The differential is parsed but not returned.
            MnetCommandsAnalyzer.TempObjMonRes(res, out temperature, out differential);
            return true;
        }

        /// <summary>運転スイッチを設定する（IcOperationStateRestore と同じ電文）</summary>
        public bool SetDriveState(int address, eDriveState state)
        {
            // The state goes as two lowercase hex digits followed by "00", so state 1 sends
            // "0100".
            return IsSetAccepted(this.Polling(MnetCommandsGenerator.SetDriveOpe(address, ((int)state).ToString("x2") + "00"), address));
        }

        /// <summary>運転モードを設定する</summary>
        public bool SetDriveMode(int address, eDriveMode mode)
        {
            // The mode goes as two lowercase hex digits, so mode 10 sends "0a".
            return IsSetAccepted(this.Polling(MnetCommandsGenerator.SetDriveMode(address, ((int)mode).ToString("x2")), address));
        }

        /// <summary>設定温度を0.1度単位で設定する</summary>
        public MnetCommandAnalyzerResult SetTemperatureNew(int address, double temperature)
        {
            // The value is scaled to tenths and rounded as decimal, which uses round-half-to-even.
            // For example, 25.5 gives 255, and 22.25 gives 222.5, which rounds to 222.
            int tempInt = (int)Math.Round((decimal)(temperature * 10), 0);
            // The value is formatted to at least four digits, the rightmost four are kept, and
            // "00" is appended, so 255 sends "025500". A value of 10000 tenths or more loses its
            // leading digits, so 12345 sends "2345".
            string res = this.Polling(MnetCommandsGenerator.SetTempSetting(address, Strings.Right(tempInt.ToString("0000"), 4) + "00"), address);
            // An empty reply means no answer. Any other reply without "FC" counts as a bad answer.
            if (res.Length == 0) return MnetCommandAnalyzerResult.NG_NoAnswer;
            return IsSetAccepted(res) ? MnetCommandAnalyzerResult.OK : MnetCommandAnalyzerResult.NG_BadAnswer;
        }

        /// <summary>
        /// Only the request text of the session is sent, and null from MonManager becomes an empty
        /// string.
        /// </summary>
        private string Polling(SessionInfo session, int address)
        {
            return this._mtNetPack.MonManager.Polling(session.RequestCommand, address) ?? "";
        }

        /// <summary>応答があり、期待する受信コマンドで始まるか</summary>
        private static bool IsResponse(string res, string header)
        {
            // Uses an ordinal comparison, so the header match does not depend on the current
            // culture.
            return res.Length > 0 && res.StartsWith(header, StringComparison.Ordinal);
        }

        /// <summary>設定応答の5,6文字目が "FC" なら受理</summary>
        private static bool IsSetAccepted(string res)
        {
            // Strings.Mid is 1-based, so this checks string indices 4 and 5; a reply such as
            // "0A1BFC" is accepted, and anything shorter than six characters is rejected.
            return res.Length >= 6 && Strings.Mid(res, 5, 2) == "FC";
        }
    }
}
