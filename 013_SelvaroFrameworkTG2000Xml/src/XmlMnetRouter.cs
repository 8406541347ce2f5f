using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Selvaro.Framework.TG_2000.Xml
{
    /// <summary>
    /// M-NET frames relayed by the G50. Each request frame is one MnetRouter element with the
    /// MnetRouterAttr attributes; a get request asks for the reply frames with RcvData="*", and
    /// the reply holds one MnetRouter element per received frame.
    /// </summary>
    public sealed class XmlMnetRouter : XmlBase
    {
        /// <summary>
        /// One frame: destination address, command interval and time-out (ms), data sent, data
        /// received
        /// </summary>
        public struct RouterValue
        {
            public int DA;
            public int CommandInterval;
            public int TimeOut;
            public string Data;
            public string RcvData;
        }

        private const string TAG_NAME = "MnetRouter";

        private List<RouterValue> m_Values = new List<RouterValue>();

        /// <summary>
        /// Called by XmlFactory through reflection
        /// </summary>
        private XmlMnetRouter() : base(XmlFactory.SCType.G50, null, null)
        {
        }

        public void AddValue(RouterValue value)
        {
            m_Values.Add(value);
        }

        public List<RouterValue> GetAllValues()
        {
            return m_Values;
        }

        protected override string GetTargetTagName()
        {
            return TAG_NAME;
        }

        protected override List<XmlElement> CreateGetCommand(XmlDocument doc)
        {
            List<XmlElement> commands = CreateSetCommand(doc);
            foreach (XmlElement command in commands)
            {
                command.SetAttribute(MnetRouterAttr.RcvData.ToString(), "*");
            }
            return commands;
        }

        protected override List<XmlElement> CreateSetCommand(XmlDocument doc)
        {
            List<XmlElement> commands = new List<XmlElement>();
            foreach (RouterValue value in m_Values)
            {
                XmlElement command = doc.CreateElement(TAG_NAME);
                command.SetAttribute(MnetRouterAttr.DA.ToString(), value.DA.ToString(CultureInfo.InvariantCulture));
                command.SetAttribute(MnetRouterAttr.CommandInterval.ToString(), value.CommandInterval.ToString(CultureInfo.InvariantCulture));
                command.SetAttribute(MnetRouterAttr.TimeOut.ToString(), value.TimeOut.ToString(CultureInfo.InvariantCulture));
                command.SetAttribute(MnetRouterAttr.Data.ToString(), value.Data);
                commands.Add(command);
            }
            return commands;
        }

        public override void CreateXmlFromString(string xmlString)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlString);

            m_Values.Clear();
            foreach (XmlElement element in doc.GetElementsByTagName(TAG_NAME))
            {
                RouterValue value = new RouterValue();
                value.DA = int.Parse(element.GetAttribute(MnetRouterAttr.DA.ToString()), CultureInfo.InvariantCulture);
                value.Data = element.GetAttribute(MnetRouterAttr.Data.ToString());
                value.RcvData = element.GetAttribute(MnetRouterAttr.RcvData.ToString());
                m_Values.Add(value);
            }
        }
    }
}
