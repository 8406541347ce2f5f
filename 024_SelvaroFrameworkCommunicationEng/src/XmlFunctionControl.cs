using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Selvaro.Framework.CommunicationEngine.G50Xml;

namespace Selvaro.Framework.TG_2000.Xml
{
    /// <summary>
    /// Function-control tag. Compiled with the XmlManager assembly because its record values use
    /// that assembly's G50FunctionControlIndex/Status. A get request is an empty FunctionControl
    /// element; the reply holds one child element per record, named by Index, with the
    /// FunctionControlAttr attributes.
    /// </summary>
    public sealed class XmlFunctionControl : XmlBase
    {
        /// <summary>
        /// Record names
        /// </summary>
        public enum Index
        {
            ai15,
            al1,
        }

        /// <summary>
        /// One record
        /// </summary>
        public struct FunctionRecordValue
        {
            public G50FunctionControlIndex Index;
            public G50FunctionControlStatus Status;
            public int TimeLimit;
            public string Option;
        }

        private const string TAG_NAME = "FunctionControl";

        private Dictionary<Index, FunctionRecordValue> m_Records = new Dictionary<Index, FunctionRecordValue>();

        /// <summary>
        /// Called by XmlFactory through reflection
        /// </summary>
        private XmlFunctionControl() : base(XmlFactory.SCType.G50, null, null)
        {
        }

        /// <summary>
        /// Returns the record of the given name. A record missing from the reply reads as
        /// Disable, so no function is granted without one.
        /// </summary>
        public FunctionRecordValue GetRecordAllValues(Index index)
        {
            FunctionRecordValue value;
            if (!m_Records.TryGetValue(index, out value))
            {
                value.Status = G50FunctionControlStatus.Disable;
            }
            return value;
        }

        protected override string GetTargetTagName()
        {
            return TAG_NAME;
        }

        protected override List<XmlElement> CreateGetCommand(XmlDocument doc)
        {
            return new List<XmlElement> { doc.CreateElement(TAG_NAME) };
        }

        public override void CreateXmlFromString(string xmlString)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlString);

            m_Records.Clear();
            foreach (XmlElement list in doc.GetElementsByTagName(TAG_NAME))
            {
                foreach (XmlNode node in list.ChildNodes)
                {
                    Index index;
                    XmlElement record = node as XmlElement;
                    if (record == null || !Enum.TryParse(record.Name, out index))
                    {
                        continue;
                    }
                    FunctionRecordValue value = new FunctionRecordValue();
                    value.Index = (G50FunctionControlIndex)Enum.Parse(typeof(G50FunctionControlIndex), record.GetAttribute(FunctionControlAttr.Index.ToString()));
                    value.Status = (G50FunctionControlStatus)Enum.Parse(typeof(G50FunctionControlStatus), record.GetAttribute(FunctionControlAttr.Status.ToString()));
                    value.TimeLimit = int.Parse(record.GetAttribute(FunctionControlAttr.TimeLimit.ToString()), CultureInfo.InvariantCulture);
                    value.Option = record.GetAttribute(FunctionControlAttr.Option.ToString());
                    m_Records[index] = value;
                }
            }
        }
    }
}
