using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.IO;

#if NET20
#else
#endif

namespace Selvaro.Framework.TG_2000.Xml
{
    /// <summary>
    /// XML Tag Incident Report class.
    /// 返却：typeof(XmlIncidentReport),typeof(XmlIncidentCodeList),
    /// typeof(XmlIncidentSendList)
    /// </summary>
    public sealed class XmlTagIncidentReport 
        : List<XmlBase>, IXmlType
    {
        private static readonly string d_TagName = ResourceStrings.GetRootTagName();

        /// <summary>
        /// Constractor.
        /// </summary>
        internal XmlTagIncidentReport()
        {
            Add(new XmlIncidentReport());
            Add(new XmlIncidentCodeList());
            Add(new XmlIncidentSendList());
        }

        /// <summary>
        /// Get XmlType.
        /// </summary>
        /// <param name="xmlString">XmlString.</param>
        /// <returns>XmlType.</returns>
        public Type GetXmlType(string xmlString)
        {
            var remainString = string.Empty;
            var rootFlag = false;

            XmlTextReader xmlReader = null;
            Type xmlType = null;

            try
            {
                // XmlReader 初期化
                xmlReader = new XmlTextReader(new StringReader(xmlString));
                xmlReader.XmlResolver = null;

                // XML 解析
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element
                     && d_TagName == xmlReader.Name)
                    {
                        rootFlag = true;
                        remainString = xmlReader.ReadInnerXml();
                        if (remainString == string.Empty)
                        {
                            // 内部XMLが空なので、元の文字列を使う.
                            remainString = xmlString;
                        }
                    }
                }
            }
            catch(Exception) {     }

            if (!rootFlag)
            {
                return null;
            }
            
            // 取得したルート文字列からXmlTypeを判別する。
            this.Find(z =>
            {
                xmlType = z.GetXmlType(remainString);
                return xmlType != null;
            });

            return xmlType;
        }
    }
}
