/*
 * Holds one import condition as a plain settable data object for XmlSerializer, with No written as
 * an XML attribute and the other properties as child elements. No property validates or converts
 * its value: it stores what it is given, and the operator and target reuse the library's own enum
 * types.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.Import
{
    /// <summary>表示条件クラスです。</summary>
    public class Condition
    {
        #region ## フィールド

        /// <summary>何番目のConditionか</summary>
        private int no;
        /// <summary>ConvTableのアトリビュート</summary>
        private string convAttr;
        /// <summary>変換元テーブルの番号</summary>
        private int? convTableNo;
        /// <summary>変換対象の項目の番号</summary>
        private int? convItemNo;
        /// <summary>演算子の設定</summary>
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import.DriveRecorderFileAnalysis.Condition.eOperators operatorSetting;
        /// <summary>パラメータ設定</summary>
        private string parameter;
        /// <summary>演算対象の設定</summary>
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import.DriveRecorderFileAnalysis.Condition.eTargets target;

        #endregion

        #region ## プロパティ

        /// <summary>何番目のConditionかを取得または設定します。</summary>
        [System.Xml.Serialization.XmlAttribute]
        public int No
        {
            get { return this.no; }
            // Any int is accepted, with no range or uniqueness check against other conditions.
            set { this.no = value; }
        }

        /// <summary>ConvTableのアトリビュートを取得または設定します。</summary>
        [System.Xml.Serialization.XmlElement]
        public string ConvAttr
        {
            get { return this.convAttr; }
            // The attribute text is stored as given and may be null.
            set { this.convAttr = value; }
        }

        /// <summary>変換元テーブルの番号を取得または設定します。</summary>
        [System.Xml.Serialization.XmlElement]
        public int? ConvTableNo
        {
            get { return this.convTableNo; }
            // Null means no source table number is set, which is distinct from table 0.
            set { this.convTableNo = value; }
        }

        /// <summary>変換対象の項目の番号を取得または設定します。</summary>
        [System.Xml.Serialization.XmlElement]
        public int? ConvItemNo
        {
            get { return this.convItemNo; }
            // As with ConvTableNo, null stands for "not set" rather than item 0.
            set { this.convItemNo = value; }
        }

        /// <summary>演算子の設定を取得または設定します。</summary>
        [System.Xml.Serialization.XmlElement]
        public Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import.DriveRecorderFileAnalysis.Condition.eOperators Operator
        {
            get { return this.operatorSetting; }
            // Being an enum value type, an unset operator holds default(eOperators) rather than
            // null.
            set { this.operatorSetting = value; }
        }

        /// <summary>パラメータ設定を取得または設定します。</summary>
        [System.Xml.Serialization.XmlElement]
        public string Parameter
        {
            get { return this.parameter; }
            // The parameter stays raw text here, and nothing in this class parses or checks it.
            set { this.parameter = value; }
        }

        /// <summary>演算対象の設定を取得または設定します。</summary>
        [System.Xml.Serialization.XmlElement]
        public Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import.DriveRecorderFileAnalysis.Condition.eTargets Target
        {
            get { return this.target; }
            // Like Operator, an unset target holds default(eTargets).
            set { this.target = value; }
        }

        #endregion
    }
}
