/*
 * Obtains an authentication token and then keeps refreshing it on a timer. GetAuthTokenData stores
 * the serial number and calls Send. Only when that returns a non-empty token does it start a
 * repeating System.Timers.Timer. Each tick calls Send again, stores the result in saveToken and
 * raises GetToken. DisposeAuthTimer stops and releases that timer.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using System;
using System.Timers;
namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    public partial class XmlManager : IXmlManager
    {
        #region Token
        /// <summary>
        /// GetTokenイベントのイベントハンドラデリゲートオブジェクト
        /// </summary>
        public event EventHandler<EventArgs> GetToken;

        /// <summary>
        /// 認証トークン保持者
        /// </summary>
        private string saveToken = "";

        /// <summary>
        /// 電子証明書用のシリアル番号
        /// </summary>
        private string authSerialNo = "";

        /// <summary>
        /// トークン取得時のタイマーイベント
        /// </summary>
        private Timer authTimer;

        /// <summary>
        /// AG150でトークンを使う際のXml本文に記載する内容
        /// </summary>
        public string SendToken
        {
            // Returns only what the timer ticks stored; the token from the first GetAuthTokenData
            // call is returned to the caller but not saved here.
            get { return saveToken; }
        }

        /// <summary>
        /// 認証トークンを取得します
        /// </summary>
        /// <param name="getSpan">トークン取得間隔</param>
        /// <param name="serialNo">電子証明書用のシリアル番号</param>
        /// <returns></returns>
        public string GetAuthTokenData(int getSpan, string serialNo)
        {
            // Must be set before Send, which reads authSerialNo when it builds the request.
            authSerialNo = serialNo;
            string token = Send();

            // An empty token means the first request failed, so no refresh timer is started.
            if (!token.Equals(""))
            {
                // Authの有効期限切れをチェックするためのタイマー
                authTimer = new Timer();
                authTimer.Enabled = false;
                // Interval is in milliseconds; for example, 600000 refreshes every 10 minutes. A
                // value of zero or less makes System.Timers.Timer throw ArgumentException.
                authTimer.Interval = getSpan;
                // AutoReset keeps the timer firing every interval until it is disposed.
                authTimer.AutoReset = true;
                authTimer.Elapsed += new ElapsedEventHandler(AuthTimer_Elapsed);

                // Token取得要求タイマー開始
                authTimer.Start();
            }

            return token;
        }

        /// <summary>
        /// 認証トークン取得用タイマーを破棄します
        /// </summary>
        public void DisposeAuthTimer()
        {
            // After the first call the field is null, so calling again does nothing.
            if (authTimer != null)
            {
                authTimer.Close();
                authTimer.Dispose();
                authTimer = null;
            }
        }

        /// <summary>
        /// 認証トークン取得用タイマーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AuthTimer_Elapsed(object sender, EventArgs e)
        {
            // Runs on a timer thread and blocks for the send plus up to 3 seconds of waiting, so a
            // slow reply delays the next token update.
            saveToken = Send();

            // Getイベント呼出
            GetToken(this, new EventArgs());
        }

        /// <summary>
        /// トークン取得イベントの引数
        /// </summary>
        public class GetTokenEventArgs : EventArgs
        {
            /// <summary>
            /// 認証トークン
            /// </summary>
            public string SendToken { get; private set; }

            /// <summary>
            /// Keeps the given token for the read-only SendToken property.
            /// </summary>
            public GetTokenEventArgs(string token)
            {
                SendToken = token;
            }
        }
        #endregion
    }
}
