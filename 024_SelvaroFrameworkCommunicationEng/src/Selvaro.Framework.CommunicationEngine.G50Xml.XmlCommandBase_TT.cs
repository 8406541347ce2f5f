/*
 * Sends one XML request packet through the shared comm manager and turns the reply back into a
 * typed object. SendPacketAsync serializes the packet, logs it, and wraps it in a single-request
 * G50XmlCommandSet whose callback captures the reply and releases a semaphore. It then waits up to
 * a fixed timeout before deserializing. SendPacket is a blocking wrapper around the same path.
 * XmlManager must already have set its static comm manager, log and culture before either method
 * is called.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    public abstract class XmlCommandBase<T> where T : class, new()
    {
        /// <summary>
        /// Milliseconds (60 seconds) that SendPacketAsync waits for the completion callback.
        /// </summary>
        protected const int RCV_TIMEOVER = 60000;   // 受信タイムアウト時間

        #region PublicMethodG
        /// <summary>
        /// Blocks the caller until the async send finishes. Because Task.Wait is used, a timeout or
        /// parse error reaches the caller wrapped in an AggregateException.
        /// </summary>
        public T SendPacket(XmlCommandPacket<T> request)
        {
            Task task;
            T data = new T();
            task = Task.Run(async () =>
            {
                data = await SendPacketAsync(request);
            });

            // 処理が終わるのを待つ
            task.Wait();

            return data;
        }

        public async Task<T> SendPacketAsync(XmlCommandPacket<T> request)
        {
            // サーバ送受信完了時の状態確認用成果物
            string responseXml = "";
            // Starts with no count and allows at most one, so WaitAsync only succeeds after the
            // callback has released it.
            SemaphoreSlim semaphore = new SemaphoreSlim(0, 1);

            // Runs on a pool thread, which is why the culture is copied from XmlManager before
            // serializing.
            return await Task.Run(async () =>
            {
                // カレントスレッドの現在のカルチャ (適切な書式設定規則を持つもの) を設定
                Thread.CurrentThread.CurrentCulture = XmlManager.MainThreadCulture;

                // スレッドのカレントカルチャを設定。
                Thread.CurrentThread.CurrentUICulture = XmlManager.MainThreadCulture;

                // Object -> Stringへ変換したデータ
                string requestXml = request.ToXmlString();

                // ログ出力（送信前）
                XmlManager.mLog.OutputLog("\r\n" + requestXml + "\r\n");

                // 送受信時のサーバ実行完了時のスレッドへ通知するためのデリゲート先処理
                EventHandler<XmlCommManagerEventArgs> CallBackChangeAG35x =
                    (object sender, XmlCommManagerEventArgs eCommMgr) =>
                    {
                        // With one request in the set, the loop leaves responseXml holding that
                        // request's reply.
                        foreach (string recvString in ((G50XmlCommandSet)eCommMgr.CommandSet).GetRespString())
                        {
                            responseXml = recvString;
                        }

                        // Wakes the WaitAsync below; responseXml is written before the release, so
                        // the waiter sees it.
                        semaphore.Release();
                    };

                // セットにリクエスト文字列を格納
                G50XmlCommandSet xmlCommSet = new G50XmlCommandSet(CallBackChangeAG35x, "", false);
                xmlCommSet.AddXmlString(requestXml);

                // 送受信
                XmlManager.xmlCommManager.AsyncSendXmlString(xmlCommSet);

                // サーバ送受信完了まで待機
                if (!await semaphore.WaitAsync(RCV_TIMEOVER) || string.IsNullOrWhiteSpace(responseXml))
                {
                    // Thrown both when no callback arrives within RCV_TIMEOVER and when the reply
                    // is empty or whitespace.
                    throw new TimeoutException(Resources.XmlCommunicationError);
                }

                // ログ出力（受信後）
                XmlManager.mLog.OutputLog("\r\n" + responseXml + "\r\n");

                // 受信データ処理
                T data = XmlCommandPacket<T>.ToXmlObject(responseXml).DatabaseManager;
                // Only the DatabaseManager part of the parsed Packet is returned; a reply that
                // does not deserialize as a Packet makes ToXmlObject throw.
                return data;
            });
        }
        #endregion
    }
}
