/*
 * Builds a connection-info monitor request that limits how many reply frames are received.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    static partial class MnetCommandsGenerator
    {
        /// <summary>
        /// 接続情報モニタの受信電文数の上限（More: 上限なし）
        /// </summary>
        public enum RcvMax
        {
            /// <summary>
            /// The enum values are the limits themselves; More passes 0.
            /// </summary>
            More = 0,
            _2 = 2,
            _18 = 18,
        }

        /// <summary>
        /// 受信数の上限を指定した接続情報モニタ要求のセッション情報を生成します。
        /// </summary>
        public static SessionInfo ConnectInfoMonReq(int adr, RcvMax max)
        {
            // The cast passes 0, 2 or 18 as the router receive count.
            return new SessionInfo(adr, MnetSendCommands.ConnectInfoMon, true, new CommOption { NewMnetRouterRsvNum = (int)max });
        }
    }
}
