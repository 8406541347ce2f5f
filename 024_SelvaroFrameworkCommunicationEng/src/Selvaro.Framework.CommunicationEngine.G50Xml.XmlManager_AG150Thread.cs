/*
 * Fetches an authentication token by sending an empty request flagged with the stored serial
 * number. The send runs on a background thread that is started and joined, and the reply is
 * delivered through RequestToken_CallBack. That callback stores the reply text and sets a static
 * ManualResetEvent. Send then waits up to 3 seconds on the event, logs the outcome, and pushes the
 * token into the comm manager so that later requests can use it.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using System.Threading;
namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    public partial class XmlManager : IXmlManager
    {
		#region Variable
        /// <summary>
        /// 通信完了待ち用シグナル
        /// </summary>
        private static ManualResetEvent signal;

        /// <summary>
        /// スレッドの生成
        /// </summary>
        private Thread gThread;


        /// <summary>
        /// AG150からの取得文字列
        /// </summary>
        string pbGetString;

		#endregion
		
		
        #region Token
        /// <summary>
        /// 認証トークンの取得
        /// </summary>
        /// <returns>取得成功時はトークンが格納されている</returns>
        private string Send()
        {
            // The set's serial number comes from authSerialNo, so GetAuthTokenData must store it
            // before calling here.
            G50XmlCommandSet g50Set;

            // 認証トークンマネージャ
            g50Set = new G50XmlCommandSet(RequestToken_CallBack, authSerialNo, false);

            // トークンのリクエスト本文は無し
            g50Set.AddXmlString("");

            // 通信完了待ち用シグナル状態初期化
            // Created before the send, as the reply can come before the send thread is joined.
            signal = new ManualResetEvent(false);

            // G50Xml通信スレッド
            StartThread(g50Set);

            // 受信完了を3秒待ち
            int result;
            // WaitAny returns 0 when the signal is set and WaitHandle.WaitTimeout after 3000 ms
            // without it.
            result = WaitHandle.WaitAny(new WaitHandle[] { signal }, 3000);

            ILogOutput LogOutput;
            LogOutput = LogManager.GetLogOutputInstance(LogType.SystemLog);

            string returnToken = "";
            // A token is accepted only when the signal arrived in time and the stored text is
            // non-empty; otherwise an empty token is used.
            if (pbGetString != null &&
                pbGetString.Length > 0 &&
                result != WaitHandle.WaitTimeout)
            {
                // The log records only the token's length as asterisks; for example, an
                // 8-character token appears as "********".
                returnToken = pbGetString;

                // ログに出力
                LogOutput.OutputLog(string.Format(Resources.ReceiveToken, new string('*', pbGetString.Length)));
            }
            else
            {
                // Logged both on timeout and when the reply was empty.
                LogOutput.OutputLog(Resources.ReceiveTokenNoting);
            }

            // トークンの保持
            xmlCommManager.SendToken = returnToken;

            // On failure the comm manager's token is set to an empty string, and the same empty
            // string is returned.
            return returnToken;
        }

        /// <summary>
        /// 通信スレッドを生成
        /// </summary>
        /// <param name="cmdRequestSet">通信時のコマンドセット</param>
        private void StartThread(G50XmlCommandSet cmdRequestSet)
        {
            //通信スレッドの作成
            gThread = new Thread(BackSendXmlString);

            //スレッドをバックグラウンドスレッドにする
            gThread.IsBackground = true;

            // スレッド開始, パラメータにG50XmlCommandSetを渡す
            gThread.Start(cmdRequestSet);

            // 通信処理が終了するまで待機
            gThread.Join();
        }


        /// <summary>
        /// AG150へ電文を送信する
        /// </summary>
        /// <param name="arg">通信時のコマンドセット</param>
        private void BackSendXmlString(object arg)
        {
            // カレントスレッドの現在のカルチャ (適切な書式設定規則を持つもの) を設定
            Thread.CurrentThread.CurrentCulture = MainThreadCulture;

            // スレッドのカレントカルチャを設定。
            Thread.CurrentThread.CurrentUICulture = MainThreadCulture;

            // The thread start parameter is untyped, so it is cast back to the command set passed
            // in StartThread.
            G50XmlCommandSet commandRequestSet = (G50XmlCommandSet)arg;

            // リクエスト送信
            xmlCommManager.AsyncSendXmlString(commandRequestSet);
        }

        /// <summary>
        /// AG150通信処理返答時のハンドラ
        /// </summary>
        /// <param name="sender">送信先オブジェクトインスタンス</param>
        /// <param name="e">タイマーイベントの場合にサーバ返答データが格納されている</param>
        private void RequestToken_CallBack(object sender, XmlCommManagerEventArgs e)
        {
            // With the single empty request, the loop leaves pbGetString holding that request's
            // reply.
            foreach (string recvString in ((G50XmlCommandSet)e.CommandSet).GetRespString())
            {
                pbGetString = recvString;
            }

            // Releases the WaitAny in Send; this runs on whatever thread the comm manager uses to
            // report completion.
            signal.Set();
        }
        #endregion
    }
}
