/*
 * Dialing goes through the modem behind the library's current connector, with a caller-set time
 * limit. No modem gives false right away; otherwise the dial runs on a pool thread and only a
 * success within the limit counts.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System.Threading.Tasks;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 遠隔接続（モデム型MNコンバータ）の発信
    /// </summary>
    internal class RemoteConnectionSetting
    {
        private readonly MainteToolNetLibrary library;

        /// <param name="library">接続済みのネットライブラリ</param>
        internal RemoteConnectionSetting(MainteToolNetLibrary library)
        {
            this.library = library;
        }

        /// <summary>
        /// 接続中のモデムから発信する
        /// </summary>
        /// <param name="telNo">電話番号</param>
        /// <param name="tone">ダイアル方式</param>
        /// <param name="timeout">待ち時間(ms)</param>
        /// <returns>true：時間内に回線がつながった</returns>
        internal bool Dial(string telNo, MNConverterModemTone tone, int timeout)
        {
            IModem modem = library.GetMonitorManager().GetMnetConnector() as IModem;
            if (modem == null)
            {
                return false;
            }
            Task<bool> dial = Task.Run(() => modem.ModemDial(telNo, tone, null));
            // Wait returns false on timeout and the short-circuit skips Result, so a dial
            // answering after 40 s against a 30000 ms limit yields false while its task keeps
            // running; a failed dial surfaces as an AggregateException from Wait.
            return dial.Wait(timeout) && dial.Result;
        }
    }
}
