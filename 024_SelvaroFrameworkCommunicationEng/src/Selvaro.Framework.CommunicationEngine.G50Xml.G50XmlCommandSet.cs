/*
 * Queues XML request strings and pairs each with its reply, so the comm manager can fetch the next
 * unanswered request and store the reply that comes back. A pair whose ResponseString is the empty
 * string counts as pending. ToString, SendXmlCommand, ExistSendCommand and AppendXmlResponse all
 * look only at the first pending pair in insertion order. This means requests are answered
 * strictly in the order they were added. OnReceiveCompleted hands the whole set back to the
 * handler given at construction, and that handler reads the replies through GetRespString.
 */
using System.Collections.Generic;
using System;

namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// One instance carries one exchange: the request strings, their replies, the receive timeout,
    /// the SSL flag and an optional serial number that marks it as an auth request.
    /// </summary>
    internal sealed class G50XmlCommandSet : ICommandSet
    {
        /// <summary>
        /// Callback that OnReceiveCompleted raises with this set as sender; it may be null, in
        /// which case completion is silent.
        /// </summary>
        private EventHandler<XmlCommManagerEventArgs> eventReceive;
        /// <summary>
        /// Kept in insertion order; that order decides which request is sent next and which request
        /// a reply is matched to.
        /// </summary>
        private List<XmlStringPair> xmlStringList;
        private int recvTimeout;
        private bool enableSSL;
        /// <summary>
        /// A non-empty value makes IsAuthCommand true; an empty string and null both read as "not
        /// an auth command".
        /// </summary>
        private string authRequestSerialNumber = "";

        /// <summary>
        /// リクエスト・レスポンス本文を格納するためのクラス
        /// </summary>
        private sealed class XmlStringPair
        {
            public string CommandString { get; set; }
            public string ResponseString { get; set; }
        }

        #region Property
        /// <summary>
        /// Returns the command of the first pending pair, or null once every pair has a reply.
        /// </summary>
        public string SendXmlCommand { get { return ToString(); } }
        public int XmlCommandCount { get { return xmlStringList.Count; } }
        public bool ExistSendCommand
        {
            get
            {
                // True while at least one pair still has an empty ResponseString; an empty set
                // gives false.
                if (xmlStringList.Find(b => b.ResponseString.Equals(string.Empty)) != null) return true;
                return false;
            }
        }

        public int RecvTimeout { get { return recvTimeout; } set { recvTimeout = value; } }

        public bool IsAuthCommand { get { return !string.IsNullOrEmpty(authRequestSerialNumber); } }
        public string AuthSerialNo { get { return authRequestSerialNumber; } }
        public bool IsEnableSSL { get { return enableSSL; } }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G50XmlCommandSet(EventHandler<XmlCommManagerEventArgs> eventHandler, string authSerialNo = "", bool isEnableSSL = false)
        {
            eventReceive = eventHandler;
            xmlStringList = new List<XmlStringPair>();

            authRequestSerialNumber = authSerialNo;
            enableSSL = isEnableSSL;
        }

        /// <summary>
        /// サーバ問い合わせ完了イベントの呼び出し
        /// </summary>
        /// <param name="eventArgs"></param>
        public void OnReceiveCompleted(XmlCommManagerEventArgs eventArgs)
        {
            if (eventReceive != null)
            {
                eventReceive(this, eventArgs);
            }
        }

        /// <summary>
        /// AG-150から受信した文字列をCommandSetへ追加
        /// </summary>
        /// <param name="recvString">受信した文字列</param>
        public void AppendXmlResponse(string recvString)
        {
            // The reply goes to the earliest pending pair. For example, with requests A and B
            // added, the first call fills A and the second fills B; a third call finds nothing
            // pending and the reply is dropped.
            XmlStringPair set = xmlStringList.Find(b => b.ResponseString.Equals(string.Empty));

            if (set != null)
            {
                set.ResponseString = recvString;
            }
        }

        /// <summary>
        /// 送信するリクエスト文字列の取得
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Same search as AppendXmlResponse, so the string returned here is the one the next
            // appended reply will be paired with.
            XmlStringPair xmlString = xmlStringList.Find(b => b.ResponseString.Equals(string.Empty));

            if (xmlString == null)
            {
                return null;
            }
            else
            {
                return xmlString.CommandString;
            }
        }

        #region CommandSet操作
        /// <summary>
        /// リクエスト文字列をセットに追加
        /// </summary>
        /// <param name="xmlString"></param>
        public void AddXmlString(string xmlString)
        {
            XmlStringPair set = new XmlStringPair();
            set.CommandString = xmlString;
            // The empty response is what marks the new pair as pending.
            set.ResponseString = string.Empty;
            xmlStringList.Add(set);
        }

        /// <summary>
        /// リクエスト文字列をイテレータ形式で返却
        /// </summary>
        /// <returns></returns>
        public IEnumerator<string> GetEnumerator()
        {
            // Yields every command, answered or not, in the order added.
            foreach (var xmlString in xmlStringList)
            {
                yield return xmlString.CommandString;
            }
        }

        /// <summary>
        /// レスポンス文字列をイテレータ形式で返却
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetRespString()
        {
            // Yields one string per request in order; pending requests yield an empty string.
            // Callers in this code keep only the last value yielded.
            foreach (var xmlString in xmlStringList)
            {
                yield return xmlString.ResponseString;
            }
        }
        #endregion
    }
}
