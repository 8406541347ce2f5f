/*
 * Builds the session for a two-item operating time monitor request. Six enum values are appended
 * to the CompTimeMon command prefix as hexadecimal text, and the result is wrapped with the target
 * address in a SessionInfo.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 発停回数・運転時間モニタ要求のセッション情報を生成します。
    /// </summary>
    public static class StartupCountAndOperatingDataCommandsGenerator
    {
        /// <summary>
        /// 運転時間モニタ要求(2項目)のセッション情報を生成します。各項目は時間種別・部位・演算種別の順に1バイトずつです。
        /// </summary>
        public static SessionInfo MonNumAndTimeReq(int adr,
            eTimeType timeType1, eStartupCountParts parts1, eTimeOpetype opetype1,
            eTimeType timeType2, eStartupCountParts parts2, eTimeOpetype opetype2)
        {
            // X2 pads each value to at least two uppercase hex digits. For example, timeType1=1,
            // parts1=10 and opetype1=2 append "010A02", while a value above 255 gives three digits
            // and shifts every later field.
            string txCommand = MnetSendCommands.CompTimeMon
                             + ((int)timeType1).ToString("X2") + ((int)parts1).ToString("X2") + ((int)opetype1).ToString("X2")
                             + ((int)timeType2).ToString("X2") + ((int)parts2).ToString("X2") + ((int)opetype2).ToString("X2");
            return new SessionInfo(adr, txCommand, false);
        }
    }
}
