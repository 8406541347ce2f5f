/*
 * Reads and writes the seven free-contact states of the device at one address over the G50 XML
 * channel. Each public call builds a contact command and wraps it in a command set whose callback
 * stores the last response string and sets a ManualResetEvent. It sends the set on a background
 * thread that is joined, then waits up to 60 s for the event. Each status string holds one
 * character per contact: 'f' means on, 'e' means off, and 'x' means a contact that is not free or
 * is left untouched. The event field is static and shared by every instance, so each call replaces
 * the event that callbacks signal.
 */
using System;
using System.Linq;
using Selvaro.Framework.TG_2000.Xml;
using System.Threading;
using Microsoft.VisualBasic;

namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    #region Free接点
    /// <summary>
    /// G50 Free接点を送受する
    /// </summary>
    internal class G50FreeContact
    {
        #region フィールド
        /// <summary>
        /// タイムアウト時間（ms）
        /// </summary>
        private const int m_TimeoutSec = 60000;

        /// <summary>
        ///  Mnet送受信完了判定用
        /// </summary>
        private static ManualResetEvent m_FinishedXml;

        /// <summary>
        /// 送受信スレッド
        /// </summary>
        private Thread m_Thread;

        /// <summary>
        /// Mnetで受け取ったXML文字列
        /// </summary>
        private string m_ReceiveXmlString;
        #endregion フィールド

        #region コンストラクタ
        #endregion コンストラクタ

        #region メソッド
        /// <summary>
        /// Free接点状態を送受する
        /// </summary>
        /// <param name="addr">取得対象のアドレス</param>
        /// <returns>取得データ</returns>
        public G50FreeContactModel SendMonitor(int addr)
        {
            // Stays null unless a reply arrives before the timeout and contains at least one
            // value.
            G50FreeContactModel outData = null;

            // XML送受
            XmlIO command = (XmlIO)XmlManager.g50base.CreateNewContactCommand();
            command.AddKeyValue(addr);
            String sendXmlString = command.GetRequestXml();
            G50XmlCommandSet commandSet = new G50XmlCommandSet(this.ReceivedMnet, "", false);
            commandSet.AddXmlString(sendXmlString);
            // A fresh unsignalled event must exist before sending, because the callback sets
            // whichever event the field holds when the reply arrives.
            m_FinishedXml = new ManualResetEvent(false);
            this.SendXml(commandSet);

            // 処理結果を取得
            WaitHandle[] waitObjects = new ManualResetEvent[] { m_FinishedXml };
            // Returns WaitTimeout when 60000 ms pass without the callback setting the event.
            int waitResultIndex = WaitHandle.WaitAny(waitObjects, m_TimeoutSec);

            if ((m_ReceiveXmlString != null) && (m_ReceiveXmlString.Length > 0))
            {
                if (waitResultIndex != WaitHandle.WaitTimeout)
                {
                    // The reply is parsed and each value becomes a model. If the status string
                    // contains seven consecutive 'x' characters, the device is marked as not free
                    // and ContactState stays all false. Otherwise, each of the first seven
                    // characters is mapped to a contact.
                    command = (XmlIO)XmlManager.g50base.CreateNewContactCommand(m_ReceiveXmlString);
                    //要素は１つのはずなので１回しかループしない
                    foreach (XmlIO.IOValue value in command.GetAllValues())
                    {
                        //1要素分
                        outData = new G50FreeContactModel();//Contact情報取得

                        //アドレス設定
                        outData.Address = value.N;

                        //Free状態確認用(非Free接点ではfalse)
                        if (value.S.Contains(new string('x', G50FreeContactModel.CONTACT_NUM)))
                        {
                            //非Free接点
                            outData.IsFreeOperation = false;
                        }
                        else
                        {
                            //Free接点
                            outData.IsFreeOperation = true;
                            //7個分繰り返す
                            for (int i = 1; i <= G50FreeContactModel.CONTACT_NUM; i++)
                            {
                                //各Free接点のon/off確認
                                bool state = false; //ループ処理中一時格納用
                                // Strings.Mid is 1-based, so i from 1 to 7 reads characters 1 to
                                // 7, and ContactState uses index i-1. For example, "fexxxxf" gives
                                // true, false, false, false, false, false, true. A character past
                                // the string's end comes back empty.
                                string stateStr = Strings.Mid(value.S, i, 1);
                                switch (stateStr)
                                {
                                    case "e":
                                        state = false;
                                        break;
                                    case "f":
                                        state = true;
                                        break;
                                    // Any character other than 'e' or 'f', such as 'x' or an empty
                                    // result, leaves the contact false.
                                    default:
                                        break;
                                }

                                //Free接点状態設定
                                outData.ContactState[i - 1] = state;
                            }
                        }
                    }
                }
            }

            // If the reply holds several values, the last one overwrites the earlier ones.
            return outData;
        }

        /// <summary>
        /// 受信後の処理
        /// </summary>
        /// <param name="sender">発生源</param>
        /// <param name="e">イベント引数</param>
        private void ReceivedMnet(Object sender, XmlCommManagerEventArgs e)
        {

            // 送受信したデータをメンバに格納
            foreach (string s in ((G50XmlCommandSet)e.CommandSet).GetRespString())
            {
                // Only the last response string of the command set is kept.
                m_ReceiveXmlString = s;
            }

            // Releases the WaitAny in the calling method.
            m_FinishedXml.Set();    // 結果を受け取ったのでスレッド再開
        }

        /// <summary>
        /// Free接点状態更新
        /// </summary>
        /// <param name="addr">取得対象のアドレス</param>
        /// <param name="contactNo">free接点番号（1～7）</param>
        /// <param name="isOn">on:true off:false</param>
        /// <returns>結果　
        /// true : 成功(G05C依頼）
        /// false : 失敗(通信異常／Time out)</returns>
        public bool SendSetting(int addr, int contactNo, bool isOn)
        {
            bool restult = false;

            // XML送受
            XmlIO command = (XmlIO)XmlManager.g50base.CreateNewContactCommand();
            var value = new XmlIO.IOValue();
            value.N = addr;
            value.S = "";

            // Builds a seven-character string that changes only the requested contact. For
            // example, contactNo 3 with isOn true gives "xxfxxxx". A contactNo outside 1 to 7
            // gives "xxxxxxx".
            for (int i = 1; i <= G50FreeContactModel.CONTACT_NUM; i++)
            {
                if (i == contactNo)
                {
                    value.S = value.S + (isOn ? "f" : "e");
                }
                else
                {
                    value.S = value.S + "x";
                }
            }

            command.AddAllValues(ref value);
            // Produces the set request, unlike the GetRequestXml call in SendMonitor.
            String sendXmlString = command.SetRequestXml();
            // Uses its own callback, which behaves like ReceivedMnet, and the same static event.
            G50XmlCommandSet commandSet = new G50XmlCommandSet(this.ReceivedMnetCompleted, "", false);
            commandSet.AddXmlString(sendXmlString);
            m_FinishedXml = new ManualResetEvent(false);
            this.SendXml(commandSet);

            // 処理結果を取得
            WaitHandle[] waitObjects = new ManualResetEvent[] { m_FinishedXml };
            int waitResultIndex = WaitHandle.WaitAny(waitObjects, m_TimeoutSec);

            if ((m_ReceiveXmlString != null) && (m_ReceiveXmlString.Length > 0))
            {
                if (waitResultIndex != WaitHandle.WaitTimeout)
                {
                    // Success needs only a non-empty reply before the timeout; the reply's content
                    // is not examined.
                    restult = true;
                }
            }
            return restult;
        }

        /// <summary>
        /// Free接点状態更新で使用。受信後の処理
        /// </summary>
        /// <param name="sender">発生源</param>
        /// <param name="e">イベント引数</param>
        private void ReceivedMnetCompleted(Object sender, XmlCommManagerEventArgs e)
        {

            // 送受信したデータをメンバに格納
            foreach (string s in ((G50XmlCommandSet)e.CommandSet).GetRespString())
            {
                m_ReceiveXmlString = s;
            }

            m_FinishedXml.Set();    // 結果を受け取ったのでスレッド再開
        }

        /// <summary>
        /// XmlManager用スレッド管理
        /// </summary>
        /// <param name="commandSet">輸送するCommandSet</param>
        private void SendXml(G50XmlCommandSet commandSet)
        {
            this.m_Thread = new Thread(this.ThreadSendXml);
            this.m_Thread.IsBackground = true;

            this.m_Thread.Start(commandSet);
            // Join waits only until AsyncSendXmlString returns on the worker thread. The result is
            // signalled separately through the callback and the event, so callers still wait on
            // the event afterwards.
            this.m_Thread.Join();
        }

        /// <summary>
        /// XmlManager送信スレッド
        /// </summary>
        /// <param name="commandSet">送信コマンドセット</param>
        private void ThreadSendXml(object commandSet)
        {
            // カルチャが変更されていた場合は実行スレッドにカルチャを設定する
            System.Threading.Thread.CurrentThread.CurrentCulture = XmlManager.MainThreadCulture;
            // Copies the main thread's culture so culture-sensitive formatting on the send thread
            // matches the caller.
            System.Threading.Thread.CurrentThread.CurrentUICulture = XmlManager.MainThreadCulture;

            G50XmlCommandSet comSet = (G50XmlCommandSet)commandSet;
            XmlManager.xmlCommManager.AsyncSendXmlString(comSet);
        }
        #endregion メソッド

    }
    #endregion

    #region  Free接点データモデル
    /// <summary>
    /// G50 Free接点情報格納クラス
    /// </summary>
    public class G50FreeContactModel
    {

        /// <summary>
        /// アドレス番号
        /// </summary>
        public int Address;

        /// <summary>
        /// Free接点実施判定
        /// </summary>
        public bool IsFreeOperation;

        /// <summary>
        /// 7個分の接点情報が格納された配列
        /// </summary>
        public bool[] ContactState = new bool[CONTACT_NUM];

        /// <summary>
        /// Free接点の数
        /// (表示にもつかうのでpublic)
        /// </summary>
        public static readonly int CONTACT_NUM = 7;
    }
    #endregion
}
