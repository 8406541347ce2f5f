using System.Threading;

namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// One request/reply exchange through the XmlManager's transport, as the other G50 command
    /// classes do it: send, then wait up to 60 seconds for the completion callback.
    /// </summary>
    internal abstract class G50XmlExchange
    {
        private const int m_TimeoutSec = 60000;

        private readonly ManualResetEvent m_FinishedXml = new ManualResetEvent(false);

        private string m_ReceiveXmlString;

        /// <summary>
        /// Returns the reply, or null when none arrived in time or it was empty.
        /// </summary>
        protected string Exchange(string sendXmlString)
        {
            G50XmlCommandSet commandSet = new G50XmlCommandSet(this.Received, "", false);
            commandSet.AddXmlString(sendXmlString);
            XmlManager.mLog.OutputLog("[XML SEND]" + sendXmlString + "[XML SEND]");
            XmlManager.xmlCommManager.AsyncSendXmlString(commandSet);

            if (!m_FinishedXml.WaitOne(m_TimeoutSec) || string.IsNullOrEmpty(m_ReceiveXmlString))
            {
                return null;
            }
            XmlManager.mLog.OutputLog("[XML RECEIVE]" + m_ReceiveXmlString + "[XML RECEIVE]");
            return m_ReceiveXmlString;
        }

        private void Received(object sender, XmlCommManagerEventArgs e)
        {
            foreach (string s in ((G50XmlCommandSet)e.CommandSet).GetRespString())
            {
                m_ReceiveXmlString = s;
            }
            m_FinishedXml.Set();
        }
    }
}
