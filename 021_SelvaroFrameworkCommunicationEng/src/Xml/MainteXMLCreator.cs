using System.Linq;
using System.Xml.Linq;
using Selvaro.Framework.CommunicationEngine.G50Xml;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Network.Xml
{
    /// <summary>
    /// メンテナンス用の要求XMLを作成する
    /// </summary>
    /// <remarks>
    /// The requests use the G50 packet of XmlCommandPacket (Packet / Command / DatabaseManager) with one element
    /// each: SystemData and Clock as the XmlSystemData / XmlClock tags ("*" = value asked for), and, since the RMI
    /// element and attribute names are not in the code, RMIDataWrite Order="START" (setting command) and
    /// RMIDataWriteMonitor Result="*"; their replies carry the outcome in the Result attribute.
    /// </remarks>
    public static class MainteXMLCreator
    {
        internal const string TAG_SYSTEM_DATA = "SystemData";
        internal const string TAG_CLOCK = "Clock";
        internal const string TAG_RMI_DATA_WRITE = "RMIDataWrite";
        internal const string TAG_RMI_DATA_WRITE_MONITOR = "RMIDataWriteMonitor";
        internal const string ATTR_MODEL = "Model";
        internal const string ATTR_VERSION = "Version";
        internal const string ATTR_RESULT = "Result";
        internal static readonly string[] ClockAttributes = { "Year", "Month", "Day", "Hour", "Minute", "Second" };

        private const string ASK_VALUE = "*";

        /// <summary> システム情報要求XML </summary>
        public static string GetSystemInfoRequrestXML()
        {
            return CreateRequestXML(Resources.XmlCommandType_Basic,
                new XElement(TAG_SYSTEM_DATA, new XAttribute(ATTR_MODEL, ASK_VALUE), new XAttribute(ATTR_VERSION, ASK_VALUE)));
        }

        /// <summary> 時刻要求XML </summary>
        public static string GetClockRequrestXML()
        {
            return CreateRequestXML(Resources.XmlCommandType_Basic,
                new XElement(TAG_CLOCK, ClockAttributes.Select(name => new XAttribute(name, ASK_VALUE))));
        }

        /// <summary> 稼働データ出力Order START要求XML </summary>
        public static string GetRMIDataWriteRequrestXML()
        {
            return CreateRequestXML(Resources.XmlCommandType_Setting, new XElement(TAG_RMI_DATA_WRITE, new XAttribute("Order", "START")));
        }

        /// <summary> 稼働データ出力完了チェック要求XML </summary>
        public static string GetRMIDataWriteMonitorRequrestXML()
        {
            return CreateRequestXML(Resources.XmlCommandType_Basic, new XElement(TAG_RMI_DATA_WRITE_MONITOR, new XAttribute(ATTR_RESULT, ASK_VALUE)));
        }

        private static string CreateRequestXML(string command, XElement element)
        {
            XDocument document = new XDocument(new XDeclaration("1.0", "UTF-8", null),
                new XElement("Packet", new XElement("Command", command), new XElement("DatabaseManager", element)));
            return document.Declaration + document.ToString(SaveOptions.DisableFormatting);
        }
    }
}
