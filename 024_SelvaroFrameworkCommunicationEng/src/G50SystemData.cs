/*
 * Requests G50 system data in Code mode and returns the model name, version, number and Mnet
 * address, together with the HTTP status code reported with the reply. When XmlManager.g50base is
 * null, the request and the reply parser are created through XmlFactory instead. The send follows
 * the same flow as the other G50 classes: the status and reply are reset, the command set goes out
 * on a joined background thread, and a callback stores the results and sets a static event that
 * the caller waits on for up to 60 s.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.TG_2000.Xml;

namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    #region システムデータ
    /// <summary>
    /// G50システムデータを送受する
    /// </summary>
    public class G50SystemData
    {
        #region フィールド
        /// <summary>
        /// タイムアウト時間（ms）
        /// </summary>
        private static readonly int m_TimeoutSec = 60000;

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

        /// <summary>
        /// ステータスコード
        /// </summary>
        private HttpStatusCode m_StatusCodeString = HttpStatusCode.NotFound;
        #endregion フィールド

        #region コンストラクタ
        #endregion コンストラクタ

        #region メソッド
        /// <summary>
        /// システムデータを送受する
        /// </summary>
        /// <returns>取得データ</returns>
        public G50SystemDataModel Send(bool isConfirmAuth=false)
        {
            // システムデータ取得
            XmlSystemData command = null;
            // Without g50base, the command comes straight from XmlFactory, so this call works
            // before g50base has been assigned.
            if (XmlManager.g50base == null)
            {
                command = (XmlSystemData)(XmlFactory.CreateXml(typeof(XmlSystemData), null, null));
            }
            else
            {
                command = (XmlSystemData)XmlManager.g50base.CreateNewSystemDataCommand();
            }
            command.SetMode(XmlSystemData.SystemDataMode.Code);
            string sendXmlString = command.GetRequestXml();
            // isConfirmAuth is passed as the command set's third argument; it defaults to false,
            // the value the other G50 senders always pass.
            G50XmlCommandSet commandSet =new G50XmlCommandSet(this.ReceivedSystemData, "", isConfirmAuth);
            commandSet.AddXmlString(sendXmlString);

            //送受信
            XmlManager.mLog.OutputLog("[XML SEND]" + sendXmlString + "[XML SEND]");
            // Resets status and reply before sending so that values from a previous call do not
            // carry over.
            this.m_StatusCodeString = HttpStatusCode.NotFound;
            this.m_ReceiveXmlString = null;
            m_FinishedXml = new ManualResetEvent(false);
            this.SendXml(commandSet);

            // 処理結果を取得
            WaitHandle[] waitObjects = new ManualResetEvent[] { m_FinishedXml };
            // WaitTimeout here means the callback did not set the event within 60000 ms.
            int waitResultIndex = WaitHandle.WaitAny(waitObjects, m_TimeoutSec);

            G50SystemDataModel data = null;
            if ((m_ReceiveXmlString != null) && (m_ReceiveXmlString.Length > 0))
            {
                if (waitResultIndex != WaitHandle.WaitTimeout)
                {
                    XmlManager.mLog.OutputLog("[XML RECEIVE]" + m_ReceiveXmlString + "[XML RECEIVE]");
                    command = null;
                    // The reply is parsed by the same route that built the request, checked again
                    // because g50base may have changed during the wait.
                    if (XmlManager.g50base == null)
                    {
                        command = (XmlSystemData)(XmlFactory.CreateXml(typeof(XmlSystemData), m_ReceiveXmlString, null, null));
                    }
                    else
                    {
                        command = (XmlSystemData)XmlManager.g50base.CreateNewSystemDataCommand(m_ReceiveXmlString);
                    }

                    data = new G50SystemDataModel();
                    XmlSystemData.SystemDataValue value = command.GetAllValues();
                    data.Model = this.ReplaceModel(value.Model.ToString());
                    data.Version = value.Version;
                    data.Number = value.Number;
                    data.MnetAdrs = value.MnetAdrs;
                    // A model exists only if the callback stored a non-empty reply after the
                    // reset, and that callback also stored the status. So the returned StatusCode
                    // always comes from the event arguments, never from the NotFound default.
                    data.StatusCode = m_StatusCodeString;
                }
            }

            // Null when no reply string arrived or the wait timed out.
            return data;
        }

        /// <summary>
        /// 受信後の処理
        /// </summary>
        /// <param name="sender">発生源</param>
        /// <param name="e">イベント引数</param>
        private void ReceivedSystemData(Object sender, XmlCommManagerEventArgs e)
        {

            // 送受信したデータをメンバに格納
            foreach (string s in ((G50XmlCommandSet)e.CommandSet).GetRespString())
            {
                // The status is recorded only when the response holds at least one string;
                // otherwise it stays NotFound.
                this.m_StatusCodeString = e.StatusCode;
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
            // Join waits only for the hand-off to AsyncSendXmlString; the reply comes through
            // ReceivedSystemData.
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
            // Copies the main thread's UI culture as well as its culture, so both match the caller
            // on this worker thread.
            System.Threading.Thread.CurrentThread.CurrentUICulture = XmlManager.MainThreadCulture;

            G50XmlCommandSet comSet = (G50XmlCommandSet)commandSet;
            XmlManager.xmlCommManager.AsyncSendXmlString(comSet);
        }

        /// <summary>
        /// 形名を変更する
        /// </summary>
        /// <param name="model">形名</param>
        /// <returns>変更された形名</returns>
        private string ReplaceModel(string model)
        {
            // Replaces every underscore with a hyphen, so "A_B_1" becomes "A-B-1". Other
            // characters are left unchanged.
            model = model.Replace('_', '-');
            return model;
        }
        #endregion メソッド

    }
    #endregion
    #region データモデル（G50 システムデータ取得データ格納クラス）
    /// <summary>
    /// G50システムデータ取得データ格納クラス
    /// </summary>
    public class G50SystemDataModel
    {
        /// <summary>
        /// 電源製造番号
        /// </summary>
        public string Number;

        /// <summary>
        /// バージョン番号
        /// </summary>
        public string Version;

        /// <summary>
        /// 形名
        /// </summary>
        public string Model;

        /// <summary>
        /// G50システムアドレス
        /// </summary>
        public int MnetAdrs;

        /// <summary>
        /// ステータスコード
        /// </summary>
        public HttpStatusCode StatusCode;
    }
    #endregion
}
