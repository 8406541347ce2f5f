/*
 * Reads the reply XML to each MainteXMLCreator request. GetElement finds the first element with
 * the request's tag anywhere in the document, and each Parse method reads its attributes using the
 * same tag and attribute constants the creator writes. Each Parse method sets its out value and
 * returns false when the text is not well-formed XML, the element or needed attribute is absent,
 * or the clock values do not form a valid date and time.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Network.Xml
{
    /// <summary>
    /// MainteXMLCreatorの要求に対する応答XMLを解析する（要素が無い・値が不正ならfalse）
    /// </summary>
    public static class MainteXMLParser
    {
        /// <summary> システム情報の応答から形名・バージョンを取得する </summary>
        public static bool ParseSystemInfoRequrestXML(string xml, out SystemDataValueModel systemDataValue)
        {
            systemDataValue = null;
            XElement element = GetElement(xml, MainteXMLCreator.TAG_SYSTEM_DATA);
            // Only Model is required. A reply without a Version attribute still succeeds, with
            // Version left null.
            if (element?.Attribute(MainteXMLCreator.ATTR_MODEL) == null) {
                return false;
            }
            systemDataValue = new SystemDataValueModel((string)element.Attribute(MainteXMLCreator.ATTR_MODEL), (string)element.Attribute(MainteXMLCreator.ATTR_VERSION));
            return true;
        }

        /// <summary> 時刻の応答から日時を取得する </summary>
        public static bool ParseClockRequrestXML(string xml, out DateTime datetime)
        {
            datetime = DateTime.MinValue;
            XElement element = GetElement(xml, MainteXMLCreator.TAG_CLOCK);
            if (element == null) {
                return false;
            }
            // The six attributes are joined in ClockAttributes order with single spaces. Because
            // the format uses M, d, H, m and s, values without zero padding such as Month="3"
            // parse. A missing attribute becomes an empty piece, leaving a double space, so the
            // parse fails.
            string text = string.Join(" ", MainteXMLCreator.ClockAttributes.Select(name => (string)element.Attribute(name)));
            // When TryParseExact fails, datetime is reset to DateTime.MinValue and false is
            // returned.
            return DateTime.TryParseExact(text, "yyyy M d H m s", CultureInfo.InvariantCulture, DateTimeStyles.None, out datetime);
        }

        /// <summary> 稼働データ出力Order START の応答から結果を取得する </summary>
        public static bool ParseRMIDataWriteRequrestXML(string xml, out string resultString)
        {
            // A missing element short-circuits to null through ?., and a missing Result attribute
            // also gives null; either way the method returns false.
            resultString = (string)GetElement(xml, MainteXMLCreator.TAG_RMI_DATA_WRITE)?.Attribute(MainteXMLCreator.ATTR_RESULT);
            return resultString != null;
        }

        /// <summary> 稼働データ出力完了チェックの応答から結果（RUNNING・SUCCESS など）を取得する </summary>
        public static bool ParseRMIDataWriteMonitorRequrestXML(string xml, out string resultString)
        {
            resultString = (string)GetElement(xml, MainteXMLCreator.TAG_RMI_DATA_WRITE_MONITOR)?.Attribute(MainteXMLCreator.ATTR_RESULT);
            return resultString != null;
        }

        private static XElement GetElement(string xml, string tagName)
        {
            try {
                // Descendants searches the whole tree, so the element is found wherever it sits
                // under Packet. Only the first match is used. Malformed XML is caught below and
                // treated the same as a missing element.
                return XDocument.Parse(xml).Descendants(tagName).FirstOrDefault();
            }
            catch (XmlException) {
                return null;
            }
        }
    }
}
