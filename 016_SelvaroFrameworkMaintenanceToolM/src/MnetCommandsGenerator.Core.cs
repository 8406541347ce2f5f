/*
 * Builds a connection-info monitor request sent through a virtual address, with a cap on how many
 * replies to receive.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    static partial class MnetCommandsGenerator
    {
        /// <summary>
        /// 受信数の上限を指定したバーチャルアドレスの接続情報モニタ要求のセッション情報を生成します。
        /// </summary>
        public static SessionInfo ConnectInfoMonReqVD(int cdAdr, int virtualAdr, RcvMax max)
        {
            // "d2" pads to at least two digits: 5 gives "05", and 123 stays "123".
            string txAdrStr = string.Format("{0:d2}{1}", virtualAdr, MnetSendCommands.ConnectInfoMon);
            return new SessionInfo(cdAdr, txAdrStr, true, true, new CommOption { NewMnetRouterRsvNum = (int)max });
        }
    }
}
