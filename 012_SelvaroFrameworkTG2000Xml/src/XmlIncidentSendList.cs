using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

using Selvaro.Framework.TG_2000.Xml;

#if NET20
#else
#endif

namespace Selvaro.Framework.TG_2000.Xml
{
    /// <summary>
    /// 属性のEnum.
    /// </summary>
    public enum IncidentSendListAttr
    {
        /// <summary>
        /// 優先度.
        /// </summary>
        PriorityLevel = 0,
    }

    /// <summary>
    /// XMLインシデント発報リスト.
    /// </summary>
    public sealed class XmlIncidentSendList
        : XmlBase
    {

        #region 定数, enum

        /// <summary>
        /// リストアイテム設定enum.
        /// </summary>
        public enum PriorityLevel
        {
            /// <summary>
            /// 通信未確立エラー.
            /// </summary>
            CommError = 0,

            /// <summary>
            /// ユニットエラー発生遅延中.
            /// </summary>
            UnitErrorDelay = 1,

            /// <summary>
            /// ユニットエラー.
            /// </summary>
            UnitError = 2,

            /// <summary>
            /// その他.
            /// </summary>
            Other = 3
        }

        #endregion

        #region 変数

        private static readonly string c_TagRoot = ResourceStrings.GetRootTagName();
        private static readonly string c_TagIncidentSendList = ResourceStrings.GetListTagName();
        private static readonly string c_Tag_IncidentSendList = ResourceStrings.GetRecordTagName();

        private System.Xml.XmlElement _xmlIncidentSendList;
        private List<InciSendRecord> _sendList;

        #endregion

        #region コンストラクタ

        internal XmlIncidentSendList()
            : this(XmlFactory.SCType.SC2000)
        {
        }

        internal XmlIncidentSendList(XmlFactory.SCType scType)
            : this(scType, b => true, (Enum attr, ref XmlValue valu) => true)
        {
        }

        internal XmlIncidentSendList(IsAttributeEnabled b, IsAttributeValueEnabled val)
            : this(XmlFactory.SCType.SC2000, b, val)
        {
        }

        internal XmlIncidentSendList(XmlFactory.SCType scType, IsAttributeEnabled b, IsAttributeValueEnabled val)
            : base(scType, b, val)
        {
                _sendList = new List<InciSendRecord>();
        }

        #endregion

        #region Method

        /// <summary>
        /// リスト項目設定.
        /// </summary>
        /// <param name="priorityLevel">優先度.</param>
        /// <param name="value">設定内容.</param>
        public void SetRecordAllValues(PriorityLevel priorityLevel, ref IncidentSendRecordValue value)
        {
            //優先順位に合致するデータを検索
            var	rec = this.getRecordFromPriority(priorityLevel);

            //レコードが存在しなかったら、新規生成
            if (rec == null)
            {
                rec = new InciSendRecord(IsEnabled);
                _sendList.Add(rec);
            }

            //優先順位の変更
            XmlData data;
            XmlValue xml;
            data = rec[IncidentSendListAttr.PriorityLevel];
            if(data != null)
            {
                //優先順位が存在したら数値を格納する。
                xml = data.value;
                xml.int32Val = (int)value.PriorityLevel;
                if (IsAttributeEnabled(IncidentSendListAttr.PriorityLevel, ref xml)
                    == true)
                {
                    data.value.int32Val = xml.int32Val;
                    rec.PriorityLevel = xml.int32Val;
                }

            }
        }

        /// <summary>
        /// アトリビュート値設定（文字列）.
        /// </summary>
        /// <param name="priorityLevel">優先度.</param>
        /// <param name="attr">Attribute名.</param>
        /// <param name="value">設定内容.</param>
        [Obsolete("推奨されていません。明示的に型を指定する SetRecordAllValues() を使用してください。")]
        public void SetRecordStringValue(int priorityLevel, IncidentSendListAttr attr, string value)
        {            
            //優先順位に合致するデータを検索
            var rec = this.getRecordFromPriority((PriorityLevel)priorityLevel);

            //レコードが存在しなかったら、新規生成
            if (rec == null)
            {
                rec = new InciSendRecord(IsEnabled);
                _sendList.Add(rec);
            }

            //リストの対応するデータにデータを設定
            XmlData data = rec[attr];
            if(data != null)
            {
                XmlValue xml = new XmlValue();
                if (data.value.valType == typeof(Int32))
                {
                    int tempInt;
                    if (Int32.TryParse(value, out tempInt))
                    {
                        xml.valType = typeof(Int32);
                        xml.int32Val = tempInt;
                        if (IsAttributeEnabled(attr, ref xml) == true)
                        {
                            data.value.int32Val = tempInt;
                            if (attr == IncidentSendListAttr.PriorityLevel)
                            {
                                rec.PriorityLevel = tempInt;
                            }
                        }
                    }
                }
                else if (data.value.valType == typeof(double))
                {
                    double tempDouble;
                    if (double.TryParse(value, out tempDouble))
                    {
                        xml.valType = typeof(double);
                        xml.doubleVal = tempDouble;
                        if (IsAttributeEnabled(attr, ref xml) == true)
                        {
                            data.value.doubleVal = tempDouble;
                        }
                    }
                }
                else if (data.value.valType == typeof(bool))
                {
                    bool tempBool;
                    if (bool.TryParse(value, out tempBool))
                    {
                        xml.valType = typeof(bool);
                        xml.boolVal = tempBool;
                        if (IsAttributeEnabled(attr, ref xml) == true)
                        {
                            data.value.boolVal = tempBool;
                        }
                    }
                }
                else
                {
                    xml.valType = typeof(string);
                    xml.stringVal = value;
                    if (IsAttributeEnabled(attr, ref xml) == true)
                    {
                    	data.value.stringVal = value;
                    }
                }
            }
        }

        /// <summary>
        /// XMLドキュメントの構築.
        /// </summary>
        /// <param name="doc">XMLドキュメント.</param>
        protected override void CreateDataXml(XmlDocument doc)
        {
            _xmlIncidentSendList = doc.CreateElement(c_TagRoot);
        }

        /// <summary>
        /// XML文字列生成.
        /// </summary>
        /// <param name="xmlString">XML文字列.</param>
        public override void CreateXmlFromString(string xmlString)
        {
            //Reader.
            XmlTextReader reader = null;
            string strAttr;
            InciSendRecord sendRecord = null;

            try
            {
                //srcにするstrningをreaderにぶち込む
                reader = new XmlTextReader(new StringReader(xmlString));
                reader.XmlResolver = null;

                //ルートだろうが構わず読み込んでいく。
                while (reader.Read())
                {

                    //ドキュメントハンドラー風にゴニョゴニョやっていく。
                    sendRecord = null;
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        //インシデント発報リストのタグがあったら．
                        if (c_TagIncidentSendList == reader.Name)
                        {
                            strAttr = reader.GetAttribute(XmlFactory.xmlAtr_Ec);
                            XmlFactory.SCType equType;
                            if ((strAttr != null)
                                && (ConvertEcType(strAttr, out equType) == true))
                            {
                                ScType = equType;
                            }
                        }

                        //<IncidentSendListの下位ならば、
                        if(c_Tag_IncidentSendList == reader.Name)
                        {
                            //属性値を解析
                            sendRecord = new InciSendRecord(IsEnabled);
                            foreach (InciSendRecord.XmlInciSendRecordAttrData attrData in InciSendRecord.datas)
                            {
                                strAttr = reader.GetAttribute(attrData.attr.ToString());
                                if (strAttr != null)
                                {
                                    //Priorityだったら、パーサー.
                                    if(attrData.attr == IncidentSendListAttr.PriorityLevel)
                                    {
                                        sendRecord.PriorityLevel = int.Parse(strAttr);
                                    }

                                    //属性の型を判断してレコードに代入.
                                    if (sendRecord[attrData.attr].value.valType == typeof(int))
                                    {
                                        sendRecord[attrData.attr].value.int32Val = int.Parse(strAttr);
                                    }
                                    else if (sendRecord[attrData.attr].value.valType == typeof(double))
                                    {
                                        sendRecord[attrData.attr].value.doubleVal = double.Parse(strAttr);
                                    }
                                    else if (sendRecord[attrData.attr].value.valType == typeof(bool))
                                    {
                                        sendRecord[attrData.attr].value.boolVal = bool.Parse(strAttr);
                                    }
                                    else
                                    {
                                        sendRecord[attrData.attr].value.stringVal = strAttr;
                                    }
                                }
                            }

                            //レコードをリストに追加.
                            _sendList.Add(sendRecord);
                        }
                    }
                }
            }
            catch (ArgumentNullException e)
            {
                throw new G50XmlException(ResourceStrings.GetArgumentNullMessage(), e);
            }
            catch (XmlException e)
            {
                throw new G50XmlException(ResourceStrings.GetInvalidFormatMessage(), e);
            }
            catch (Exception e)
            {
                throw new G50XmlException(ResourceStrings.GetInternalErrorMessage(), e);
            }
        }

        /// <summary>
        /// タグ名を取得する.
        /// </summary>
        /// <returns>タグ名.</returns>
        protected override string GetTargetTagName()
        {
            return c_TagIncidentSendList;
        }

        /// <summary>
        /// 設定操作のXMLを生成.
        /// </summary>
        /// <param name="doc">XMLドキュメント.</param>
        /// <returns>設定操作のXML.</returns>
        protected override List<XmlElement> CreateSetCommand(XmlDocument doc)
        {
            //Root要素に含まれていたテキスト等を削除するためにいったんリセット
            _xmlIncidentSendList.RemoveAll();

            //インシデント発報リストのXmlElementを格納していく。
            XmlElement root = createIncSendSetElement(doc);

            //レコードテーブルを順に回す。
            foreach (InciSendRecord incSendRec in _sendList)
            {
                //レコードタグ作成
                var xmlIncSendRec = doc.CreateElement(c_Tag_IncidentSendList);

                //レコードに入っている値を取る。
                foreach (XmlData data in incSendRec)
                {
                    //属性付きタグ作成.
                    var xmlAttr = doc.CreateAttribute(data.atttibuteType.ToString());

                    //もし属性に対しての型が決定しているのならstring変換.
                    if (data.value.valType == typeof(int))
                    {
                        xmlAttr.Value = data.value.int32Val.ToString();
                    }
                    else if (data.value.valType == typeof(double))
                    {
                        xmlAttr.Value = data.value.doubleVal.ToString();
                    }
                    else if (data.value.valType == typeof(bool))
                    {
                        xmlAttr.Value = data.value.boolVal.ToString();
                    }
                    else
                    {
                        xmlAttr.Value = data.value.stringVal;
                    }

                    //セット
                    xmlIncSendRec.Attributes.Append(xmlAttr);
                }
                
                XmlWhitespace lastTag =
                    doc.CreateWhitespace(Environment.NewLine);
                _xmlIncidentSendList.AppendChild(lastTag);

                //レコードが出来上がったのでRootにまとめて追加する。
                root.AppendChild(xmlIncSendRec);
            }

            return new List<XmlElement>(){ _xmlIncidentSendList };
        }

        #endregion

        #region Private Method

        /// <summary>
        /// インシデント発報リスト要素生成.
        /// </summary>
        /// <param name="doc">XMLドキュメント.</param>
        /// <returns>インシデント発報リスト要素.</returns>
        XmlElement createIncSendSetElement(XmlDocument doc)
        {
            //改行コード作成.
            XmlWhitespace whitespace =
                doc.CreateWhitespace(Environment.NewLine);
            _xmlIncidentSendList.AppendChild(whitespace);

            //XMLテーブルを作相.
            XmlElement root = doc.CreateElement(c_TagIncidentSendList);
            _xmlIncidentSendList.AppendChild(root);

            if (ScType == XmlFactory.SCType.SC5000
                || ScType == XmlFactory.SCType.SCQuint
                || ScType == XmlFactory.SCType.SC5000V6)
            {
                //Ec属性作成
                int temp = (int)ScType;
                var attrEc = doc.CreateAttribute(XmlFactory.xmlAtr_Ec);
                attrEc.Value = temp.ToString();

                //Ec属性をセット
                root.Attributes.Append(attrEc);
            }

            //ルートタグにRoot(Tag_IncidentSendList)を追加.
            _xmlIncidentSendList.AppendChild(root);
            
            return root;
        }

        /// <summary>
        /// 指定した優先順位のレコードを検索する。
        /// </summary>
        /// <param name="priorityLevel">指定したい優先順位.</param>
        /// <returns>指定したレコードの値.</returns>
        private InciSendRecord getRecordFromPriority(PriorityLevel priorityLevel)
        {
            return _sendList.Find(z => z.PriorityLevel == (int)priorityLevel);
        }

        #endregion

        #region Private Class

        /// <summary>
        /// 送信記録XMLStruct.
        /// </summary>
        private sealed class XmlData
        {
            #region Field.
            public bool validAttribute;
            public IncidentSendListAttr atttibuteType;
            public XmlValue value;

            #endregion
        }

        /// <summary>
        /// インシデント発報リスト用レコード.
        /// </summary>
        private sealed class InciSendRecord
        {
        	#region Public Field
            /// <summary>
            /// XMLInciSendレコードの各アトリビュート毎データ.
            /// </summary>
            public class XmlInciSendRecordAttrData
            {
                public IncidentSendListAttr attr;
                public Type type;
                public IsAttributeEnabled isEnabled;

                public XmlInciSendRecordAttrData(IncidentSendListAttr attr, Type type, IsAttributeEnabled isEnabled)
                {
                    this.attr = attr;
                    this.type = type;
                    this.isEnabled = isEnabled;
                }
            }

            /// <summary>
            /// アトリビュート定義一覧.
            /// </summary>
            public static XmlInciSendRecordAttrData[] datas =
            {
                new XmlInciSendRecordAttrData(
                     IncidentSendListAttr.PriorityLevel
                    ,typeof(int)
                    ,isCode => true)
            };

            #endregion

            #region Variable.

            int              _priorityLevel;
            List<XmlData>    _recordData;

            static IsAttributeEnabled    _isEnabled;

            #endregion

            #region Public Property

            /// <summary>
            /// 指定したアトリビュートのデータを取得する。
            /// </summary>
            /// <param name="attr">指定したいアトリビュートの種類.</param>
            /// <returns>指定したアトリビュートのデータ.</returns>
            public XmlData this[IncidentSendListAttr attr]
            {
                get
                {
                    return _recordData.Find(z => ((z.atttibuteType == attr) && z.validAttribute));
                }
            }

            /// <summary>
            /// 優先順位.
            /// </summary>
            public int PriorityLevel
            {
                get
                {
                    return _priorityLevel;
                }
                set
                {
                    _priorityLevel = value;
                }
            }
            #endregion
            /// <summary>
            /// コンストラクタ.
            /// </summary>
            public InciSendRecord(IsAttributeEnabled isEnabled)
            {
                _isEnabled = isEnabled;

                //送信記録レコードのXmlData型のリストを作る。
                _recordData = new List<XmlData>();

                //データテーブル生成
                Array.ForEach( datas, z => 
                    {
                        //XmlData型のデータを作り、レコードに登録。
                        var xmlData = new XmlData();
                        xmlData.atttibuteType = z.attr;
                        xmlData.validAttribute = z.isEnabled(z.attr);
                        xmlData.value.valType = z.type;
                        _recordData.Add(xmlData);
                    }
                );
            }

            public IEnumerator<XmlData> GetEnumerator()
            {
                foreach (var dataNum in _recordData)
                {
                    yield return dataNum;
                }
            }
        }

        #endregion
        
        /// <summary>
        /// リスト項目設定構造体.
        /// </summary>
        public struct IncidentSendRecordValue
        {
            /// <summary>
            /// 優先度.
            /// </summary>
            public PriorityLevel PriorityLevel;
        }
    }
}
