/*
 * Reads accumulated operating time and accumulated start counts for two parts of one unit. Each
 * method builds one monitor request with
 * StartupCountAndOperatingDataCommandsGenerator.MonNumAndTimeReq, sends it through the shared
 * Polling helper and passes the reply to the matching MnetCommandsAnalyzer parser. Every request
 * carries two items. When no second part is given, the first part fills both slots, while the
 * parser still receives parts2 as given, null included.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.CommandSender
{
    /// <summary>
    /// 圧縮機・ポンプ・バルブの積算運転時間と積算起動回数の監視
    /// </summary>
    public partial class CommandSender
    {
        /// <summary>
        /// 2部位の積算運転時間を監視する（第二部位が無いときは第一部位を2項目目にも入れて要求する）
        /// </summary>
        public MnetCommandAnalyzerResult MonitorOperationTime(int address, UnitAtrInfo unitAtrInfo, out CompTotalTime compTotalTime,
            eTimeType timeType1, eStartupCountParts parts1, eTimeOpetype opetype1,
            eTimeType timeType2, eStartupCountParts? parts2, eTimeOpetype opetype2)
        {
            // parts2 ?? parts1 fills the second slot when no second part is given. For example,
            // parts1 = Comp1 and parts2 = null requests Comp1 twice.
            SessionInfo session = StartupCountAndOperatingDataCommandsGenerator.MonNumAndTimeReq(address,
                timeType1, parts1, opetype1, timeType2, parts2 ?? parts1, opetype2);
            // Polling turns a missing reply into an empty string, so the analyzer never receives
            // null. Its result code goes back to the caller unchanged.
            return MnetCommandsAnalyzer.OperationTimeMonRes(unitAtrInfo, this.Polling(session, address), out compTotalTime, parts1, parts2);
        }

        /// <summary>
        /// 2部位の積算起動回数を監視する（要求は運転時間と同じ発停回数・運転時間モニタ要求）
        /// </summary>
        public MnetCommandAnalyzerResult MonitorStartupCount(int address, UnitAtrInfo unitAtrInfo, out CompTotalCount compTotalCount,
            eStartupCountParts parts1, eStartupCountParts? parts2)
        {
            // This is the same request as for operating time, but with both time types and both
            // operation types fixed to Total. Only the parser that reads the reply differs.
            SessionInfo session = StartupCountAndOperatingDataCommandsGenerator.MonNumAndTimeReq(address,
                eTimeType.Total, parts1, eTimeOpetype.Total, eTimeType.Total, parts2 ?? parts1, eTimeOpetype.Total);
            // The analyzer result is returned unchanged, and compTotalCount is filled by the
            // parser.
            return MnetCommandsAnalyzer.StartupCountMonRes(unitAtrInfo, this.Polling(session, address), out compTotalCount, parts1, parts2);
        }
    }
}
