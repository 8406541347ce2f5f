/*
 * Fetches the function-control record from the G50 using the same pattern as the other G50
 * senders. It builds a request and sends it through a command set on a joined background thread. A
 * callback stores the reply string and sets a static event, and the caller waits for that event
 * for up to 60 s. From the parsed reply it picks one record by index, chosen from the caller's
 * user type, and copies it into a data model. The method returns null when nothing usable arrived.
 */
using System;
using System.Linq;
using System.Threading;
using Selvaro.Framework.TG_2000.Xml;

namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    #region ファンクションコントロールとのXML送受
    /// <summary>
    /// ファンクションコントロールのXML送受を行う
    /// 送受　受信後のデータ格納
    /// </summary>
    internal class G50FunctionControl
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
        #endregion フィールド

        #region コンストラクタ
        #endregion コンストラクタ

        #region メソッド
        /// <summary>
        /// Sends a plain function-control get request, waits for the reply, logs the sent XML and
        /// any received XML, and maps the requested record into a model.
        /// </summary>
        public G50FunctionControlDataModel Send(G50FunctionControlIndex userType)
        {
            //送信XML生成
            XmlFunctionControl command = (XmlFunctionControl)XmlManager.g50base.CreateNewFunctionControlCommand();
            String sendXmlString = command.GetRequestXml();

            //送信XML準備
            G50XmlCommandSet commandSet = new G50XmlCommandSet(this.ReceivedFunctionControl, "", false);
            commandSet.AddXmlString(sendXmlString);

            //送受信
            m_FinishedXml = new ManualResetEvent(false);
            // The event is recreated before sending because the callback sets whatever instance
            // the static field holds at that moment.
            this.SendXml(commandSet);

            //送受信完了待機
            WaitHandle[] waitObjects = new ManualResetEvent[] { m_FinishedXml };
            // The sent XML is logged after the wait, so it is written even on a timeout.
            int waitResultIndex = WaitHandle.WaitAny(waitObjects, m_TimeoutSec);

            //ログ出力(無条件で出力)
            XmlManager.mLog.OutputLog("[XML SEND]" + sendXmlString + "[XML SEND]");
            G50FunctionControlDataModel outData = null;

            //受信結果有無の確認
            if (m_ReceiveXmlString != null && m_ReceiveXmlString.Length > 0)
            {
                if(waitResultIndex != WaitHandle.WaitTimeout)
                {
                    //ログ出力
                    XmlManager.mLog.OutputLog("[XML RECEIVE]" + m_ReceiveXmlString + "[XML RECEIVE]");

                    //受信XMLからデータ取得
                    XmlFunctionControl.Index index = XmlFunctionControl.Index.ai15;
                    // Distributer reads the al1 record; every other user type reads ai15.
                    if (userType == G50FunctionControlIndex.Distributer)
                    {
                        index = XmlFunctionControl.Index.al1;
                    }
                    // Parses the received XML into a new command and takes every value of the
                    // chosen record.
                    XmlFunctionControl.FunctionRecordValue functionControlDate = ((XmlFunctionControl)XmlManager.g50base.CreateNewFunctionControlCommand(m_ReceiveXmlString)).GetRecordAllValues(index);

                    //取得データ格納クラス設定
                    outData = new G50FunctionControlDataModel();
                    // Copies the four record fields into the model as they are, with no range
                    // checks.
                    outData.Index = functionControlDate.Index;
                    outData.Status = functionControlDate.Status;
                    outData.TimeLimit = functionControlDate.TimeLimit;
                    outData.Option = functionControlDate.Option;
                }
            }

            // Null when no reply string arrived or the wait timed out.
            return outData;
        }

        /// <summary>
        /// FunctionControl送受信完了処理
        /// </summary>
        /// <param name="sender">発生源</param>
        /// <param name="e">受け取った結果</param>
        private void ReceivedFunctionControl(Object sender, XmlCommManagerEventArgs e)
        {
            // 送受信したデータをメンバに格納
            foreach (string s in ((G50XmlCommandSet)e.CommandSet).GetRespString())
            {
                // Only the last response string is kept.
                m_ReceiveXmlString = s;
            }

            //処理が終わったので待機解除
            m_FinishedXml.Set();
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
            // Join covers only the hand-off to AsyncSendXmlString; completion comes through the
            // callback and the event.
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
        #endregion メソッド
    }
    #endregion

    #region データモデルクラス
    /// <summary>
    /// ファンクション制御情報を格納する
    /// </summary>
    public class G50FunctionControlDataModel
    {
        /// <summary>
        /// ファンクション制御のIndex
        /// </summary>
        public G50FunctionControlIndex Index;

        /// <summary>
        /// ファンクション制御状態
        /// </summary>
        public G50FunctionControlStatus Status;

        /// <summary>
        /// 排他制御送信からの時間（分）
        /// </summary>
        public int TimeLimit;

        /// <summary>
        /// 制御方法
        /// </summary>
        public String Option;
    }
    #endregion
}
