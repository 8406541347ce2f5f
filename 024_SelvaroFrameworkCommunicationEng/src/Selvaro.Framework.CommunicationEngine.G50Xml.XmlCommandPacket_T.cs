/*
 * Defines the XML envelope for requests and replies: a root element named Packet holding a Command
 * string and a DatabaseManager payload of type T. ToXmlString turns an instance into UTF-8 XML
 * text for sending. ToXmlObject parses reply text back into an instance through the same
 * XmlSerializer mapping, so both directions share one element layout.
 */
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Text;
using System;

namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// XMLのルート要素
    /// </summary>
    [Serializable, XmlRoot("Packet")]
    public class XmlCommandPacket<T> where T : new()
    {
        /// <summary>
        /// コマンド
        /// </summary>
        private string command;

        /// <summary>
        /// データベースマネージャ
        /// </summary>
        private T databaseManager;


        #region コンストラクタ
        /// <summary>
        /// Public parameterless constructor that XmlSerializer needs to build instances while
        /// deserializing; it leaves Command empty and creates a fresh T.
        /// </summary>
        public XmlCommandPacket()
        {
            command = "";

            databaseManager = new T();
        }

        /// <summary>
        /// Any type other than Get selects the setting command string.
        /// </summary>
        public XmlCommandPacket(eXmlCommandRequestType type)
        {
            command = "";

            databaseManager = new T();

            // The request type only selects the Command text: Get maps to the basic command
            // resource, and every other value maps to the setting command resource.
            Command = (type == eXmlCommandRequestType.Get) ?
                Resources.XmlCommandType_Basic :
                Resources.XmlCommandType_Setting;
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// コマンドのプロパティ
        /// </summary>
        [XmlElement("Command")]
        public string Command
        {
            get { return command; }
            set { command = value; }
        }

        /// <summary>
        /// データベースマネージャのプロパティ
        /// </summary>
        [XmlElement("DatabaseManager")]
        public T DatabaseManager
        {
            get { return databaseManager; }
            set { databaseManager = value; }
        }
        #endregion

        #region MethodG
        /// <summary>
        /// XML文字列からG50XmlPacketクラスをインスタンス化
        /// </summary>
        /// <param name="xmlString">XML文字列</param>
        /// <returns>パケット情報</returns>
        public static XmlCommandPacket<T> ToXmlObject(string xmlString)
        {
            // The text must have Packet as its root element with Command and DatabaseManager
            // children. Malformed XML makes Deserialize throw an InvalidOperationException.
            XmlSerializer serializer = new XmlSerializer(typeof(XmlCommandPacket<T>));

            using (StringReader sr = new StringReader(xmlString))
            {
                return (XmlCommandPacket<T>)serializer.Deserialize(sr);
            }
        }

        /// <summary>
        /// XML文字列へ変換して出力
        /// </summary>
        /// <returns>XML文字列</returns>
        public string ToXmlString()
        {
            var serializer = new XmlSerializer(typeof(XmlCommandPacket<T>));
            // UTF8Encoding(false) keeps a byte order mark out of the stream, so the decoded string
            // starts directly with the XML declaration, which is kept.
            var settings = new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false),
                Indent = true,
                OmitXmlDeclaration = false
            };

            using (var ms = new MemoryStream())
            using (var xw = XmlWriter.Create(ms, settings))
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Registering only the empty prefix stops the serializer from adding xsi and xsd
                // namespace declarations to the root element.
                ns.Add(string.Empty, string.Empty);

                serializer.Serialize(xw, this, ns);
                // The bytes are decoded with the same UTF-8 encoding they were written with.
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
        #endregion
    }
}
