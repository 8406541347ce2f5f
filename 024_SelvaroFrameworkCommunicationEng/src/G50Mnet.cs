/*
 * Queries Mnet device data from the G50. Send uses Standard mode for an explicit list of addresses
 * and returns each device's address, model and codes. SendMinimum uses Minimum mode for a
 * contiguous address range and returns only address and model. Both clear the stored reply and
 * create a new static event, then send the command set on a joined background thread and wait up
 * to 60 s for ReceivedMnet to signal. A null result means no reply or a timeout; an empty list
 * means a reply with no values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Selvaro.Framework.TG_2000.Xml;
using Selvaro.Framework.CommunicationEngine;

namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    #region Mnet
    /// <summary>
    /// G50 Mnetを送受する
    /// </summary>
    internal class G50Mnet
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
        /// Mnetを送受する
        /// </summary>
        /// <param name="address">取得対象のアドレス</param>
        /// <returns>取得データ</returns>
        public List<G50MnetDataModel> Send(int[] address)
        {
            // An empty array returns an empty list without contacting the G50. A null array throws
            // at .Length.
            if (address.Length == 0)
            {
                return new List<G50MnetDataModel>(0);
            }

            // XML送受
            XmlMnet command = (XmlMnet)XmlManager.g50base.CreateNewMnetCommand();
            command.SetMode(XmlMnet.MnetMode.Standard);
            foreach (var addr in address)
            {
                XmlMnet.MnetValue value = new XmlMnet.MnetValue();
                value.Address = addr;

                // Adds one request value per address, in array order, keeping duplicates.
                command.AddAllValues(ref value);
            }
            String sendXmlString = command.GetRequestXml();
            G50XmlCommandSet commandSet = new G50XmlCommandSet(this.ReceivedMnet, "", false);
            commandSet.AddXmlString(sendXmlString);
            // Clears the previous reply so that a string left over from an earlier call cannot be
            // parsed as this call's result.
            m_ReceiveXmlString = null;
            m_FinishedXml = new ManualResetEvent(false);
            this.SendXml(commandSet);

            // 処理結果を取得
            WaitHandle[] waitObjects = new ManualResetEvent[] { m_FinishedXml };
            int waitResultIndex = WaitHandle.WaitAny(waitObjects, m_TimeoutSec);
            // Logged after the wait, so the request is recorded even on a timeout.
            XmlManager.mLog.OutputLog("[XML SEND]" + sendXmlString + "[XML SEND]");

            List<G50MnetDataModel> dataModels = null;
            if ((m_ReceiveXmlString != null) && (m_ReceiveXmlString.Length > 0))
            {
                if (waitResultIndex != WaitHandle.WaitTimeout)
                {
                    XmlManager.mLog.OutputLog("[XML RECEIVE]" + m_ReceiveXmlString + "[XML RECEIVE]");
                    command = (XmlMnet)XmlManager.g50base.CreateNewMnetCommand(m_ReceiveXmlString);
                    List<XmlMnet.MnetValue> mnetValues = command.GetAllValues();

                    // The list is created only once a reply is parsed, which lets callers tell
                    // null (no reply) from empty (reply without values).
                    dataModels = new List<G50MnetDataModel>(0);
                    foreach (XmlMnet.MnetValue mnetValue in mnetValues)
                    {
                        XmlMnet.MnetValue value = mnetValue;
                        G50MnetDataModel dataModel = new G50MnetDataModel();

                        dataModel.Address = value.Address;
                        // Model is stored as the string form of the reply's Model value; the code
                        // fields are copied unchanged.
                        dataModel.Model = value.Model.ToString();
                        dataModel.AttributeCode = value.AttributeCode;
                        dataModel.ModelCode = value.ModelCode;
                        dataModel.LocationCode = value.LocationCode;
                        dataModel.AlarmCode = value.AlarmCode;

                        dataModels.Add(dataModel);
                    }
                }
            }


            return dataModels;
        }


        /// <summary>
        /// Mnetを送受する（最少情報）
        /// </summary>
        /// <param name="startAddress">表示用の最初アドレス</param>
        /// <param name="endAddress">表示用の最終アドレス</param>
        /// <returns>取得データ</returns>
        public List<G50MnetDataModel> SendMinimum(int startAddress, int endAddress)
        {
            // XML送受
            XmlMnet command = (XmlMnet)XmlManager.g50base.CreateNewMnetCommand();
            command.SetMode(XmlMnet.MnetMode.Minimum);
            // The range is inclusive, so 1 to 3 requests addresses 1, 2 and 3. If startAddress is
            // greater than endAddress, no values are added, and unlike Send there is no early
            // return, so an empty request is still sent.
            for (int addr = startAddress; addr <= endAddress; addr++)
            {
                XmlMnet.MnetValue value = new XmlMnet.MnetValue();
                value.Address = addr;

                command.AddAllValues(ref value);
            }
            String sendXmlString = command.GetRequestXml();
            G50XmlCommandSet commandSet = new G50XmlCommandSet(this.ReceivedMnet, "", false);
            commandSet.AddXmlString(sendXmlString);
            m_ReceiveXmlString = null;
            m_FinishedXml = new ManualResetEvent(false);
            this.SendXml(commandSet);

            // 処理結果を取得
            WaitHandle[] waitObjects = new ManualResetEvent[] { m_FinishedXml };
            int waitResultIndex = WaitHandle.WaitAny(waitObjects, m_TimeoutSec);
            XmlManager.mLog.OutputLog("[XML SEND]" + sendXmlString + "[XML SEND]");

            List<G50MnetDataModel> dataModels = null;
            if ((m_ReceiveXmlString != null) && (m_ReceiveXmlString.Length > 0))
            {
                if (waitResultIndex != WaitHandle.WaitTimeout)
                {
                    XmlManager.mLog.OutputLog("[XML RECEIVE]" + m_ReceiveXmlString + "[XML RECEIVE]");
                    command = (XmlMnet)XmlManager.g50base.CreateNewMnetCommand(m_ReceiveXmlString);
                    List<XmlMnet.MnetValue> mnetValues = command.GetAllValues();

                    dataModels = new List<G50MnetDataModel>(0);
                    foreach (XmlMnet.MnetValue mnetValue in mnetValues)
                    {
                        XmlMnet.MnetValue value = mnetValue;
                        G50MnetDataModel dataModel = new G50MnetDataModel();

                        // Only Address and Model are filled; AttributeCode, ModelCode,
                        // LocationCode and AlarmCode stay null.
                        dataModel.Address = value.Address;
                        dataModel.Model = value.Model.ToString();

                        dataModels.Add(dataModel);
                    }
                }
            }


            return dataModels;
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
                // Shared by Send and SendMinimum; only the last response string is kept.
                m_ReceiveXmlString = s;
            }

            // Signals whichever event the static field holds, so it wakes the caller that most
            // recently set the field.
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
            // Join waits only for AsyncSendXmlString to return; the reply itself arrives through
            // ReceivedMnet.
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
            // Both cultures come from the main thread, keeping formatting on the send thread
            // consistent with the caller.
            System.Threading.Thread.CurrentThread.CurrentUICulture = XmlManager.MainThreadCulture;

            G50XmlCommandSet comSet = (G50XmlCommandSet)commandSet;
            XmlManager.xmlCommManager.AsyncSendXmlString(comSet);
        }
        #endregion メソッド
    }
    #endregion
    #region データモデル（G50 Mnet取得データ格納クラス）

    /// <summary>
    /// G50Mnet取得データ格納クラス
    /// </summary>
    public class G50MnetDataModel
    {
        /// <summary>
        /// アドレス番号
        /// </summary>
        public int Address;

        /// <summary>
        /// 形式
        /// </summary>
        public string Model;

        /// <summary>
        /// 属性CODE
        /// </summary>
        public string AttributeCode;

        /// <summary>
        /// 形式コード
        /// </summary>
        public string ModelCode;

        /// <summary>
        /// 設置場所CODE
        /// </summary>
        public string LocationCode;

        /// <summary>
        /// アナウンスCODE
        /// </summary>
        public string AlarmCode;
    }
    #endregion
}
