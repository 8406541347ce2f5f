/*
 * Builds the AlarmList request elements and parses the reply into a list of AlarmValue records.
 * The get command is a bare AlarmList element; the set command carries Operation=Clear and the
 * priority level stored by SetClearCommand. If SetClearCommand has not been called first, the set
 * request sends level 0. CreateXmlFromString empties m_Values and then reads every element child
 * of every AlarmList element in the reply. GetAllValues hands out that same list.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Selvaro.Framework.TG_2000.Xml
{
    /// <summary>
    /// Alarm list tag. A get request is an empty AlarmList element; the reply holds one child
    /// element per alarm with the AlarmListAttr attributes. The set request clears the alarms of
    /// one priority level.
    /// </summary>
    public sealed class XmlAlarmList : XmlBase
    {
        /// <summary>
        /// One alarm record
        /// </summary>
        public struct AlarmValue
        {
            public int PriorityLevel;
            public int Address;
            public string AlarmCode;
            public int Year;
            public int Month;
            public int Day;
            public int Hour;
            public int Minute;
            public int Second;
        }

        private const string TAG_NAME = "AlarmList";

        private const string OPERATION_CLEAR = "Clear";

        /// <summary>
        /// Filled only by CreateXmlFromString. GetAllValues returns this list itself, so a caller
        /// holding it sees it emptied and refilled on the next parse.
        /// </summary>
        private List<AlarmValue> m_Values = new List<AlarmValue>();

        private int m_ClearPriorityLevel;

        /// <summary>
        /// Called by XmlFactory through reflection
        /// </summary>
        private XmlAlarmList() : base(XmlFactory.SCType.G50, null, null)
        {
        }

        /// <summary>
        /// Sets the priority level whose alarms the set request clears
        /// </summary>
        public void SetClearCommand(int priorityLevel)
        {
            m_ClearPriorityLevel = priorityLevel;
        }

        public List<AlarmValue> GetAllValues()
        {
            return m_Values;
        }

        protected override string GetTargetTagName()
        {
            return TAG_NAME;
        }

        protected override List<XmlElement> CreateGetCommand(XmlDocument doc)
        {
            return new List<XmlElement> { doc.CreateElement(TAG_NAME) };
        }

        protected override List<XmlElement> CreateSetCommand(XmlDocument doc)
        {
            XmlElement command = doc.CreateElement(TAG_NAME);
            command.SetAttribute(AlarmListAttr.Operation.ToString(), OPERATION_CLEAR);
            // The invariant culture keeps the number in plain digits whatever the thread culture,
            // e.g. level 2 is written PriorityLevel="2".
            command.SetAttribute(AlarmListAttr.PriorityLevel.ToString(), m_ClearPriorityLevel.ToString(CultureInfo.InvariantCulture));
            return new List<XmlElement> { command };
        }

        public override void CreateXmlFromString(string xmlString)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlString);

            // Cleared only after LoadXml has succeeded, so malformed XML keeps the previous
            // records, while a well-formed reply replaces them rather than adding to them.
            m_Values.Clear();
            foreach (XmlElement list in doc.GetElementsByTagName(TAG_NAME))
            {
                foreach (XmlNode node in list.ChildNodes)
                {
                    // Child nodes include whitespace and comments, which are skipped; every
                    // element child becomes a record whatever its tag name.
                    XmlElement record = node as XmlElement;
                    if (record == null)
                    {
                        continue;
                    }
                    AlarmValue value = new AlarmValue();
                    value.PriorityLevel = ReadInt(record, AlarmListAttr.PriorityLevel);
                    value.Address = ReadInt(record, AlarmListAttr.Address);
                    // AlarmCode stays a string, and GetAttribute gives an empty string when the
                    // attribute is missing.
                    value.AlarmCode = record.GetAttribute(AlarmListAttr.AlarmCode.ToString());
                    value.Year = ReadInt(record, AlarmListAttr.Year);
                    value.Month = ReadInt(record, AlarmListAttr.Month);
                    value.Day = ReadInt(record, AlarmListAttr.Day);
                    value.Hour = ReadInt(record, AlarmListAttr.Hour);
                    value.Minute = ReadInt(record, AlarmListAttr.Minute);
                    value.Second = ReadInt(record, AlarmListAttr.Second);
                    m_Values.Add(value);
                }
            }
        }

        /// <summary>
        /// A missing attribute comes back from GetAttribute as an empty string, which int.Parse
        /// rejects with a FormatException. One incomplete record therefore ends the parse with
        /// m_Values holding only the records read before it.
        /// </summary>
        private static int ReadInt(XmlElement record, AlarmListAttr attr)
        {
            return int.Parse(record.GetAttribute(attr.ToString()), CultureInfo.InvariantCulture);
        }
    }
}
