/*
 * Holds the list of calculation items that is saved to and loaded from the XML config files named
 * by the two constants. The constructor creates an empty list, AddCalcData appends one
 * CalcValueItem per call, and each item writes its five values as XML attributes. Both classes
 * keep a parameterless constructor, which XmlSerializer needs to rebuild them when loading.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>演算データクラス</summary>
    [Serializable]
    public class SaveCalcItemData
    {
        /// <summary>保存ファイル名</summary>
        public static readonly string SAVE_FILE_NAME = @"CalcItemData.config";
        /// <summary>保存ファイル名(プリセット)</summary>
        public static readonly string SAVE_FILE_NAME_PRESET = @"PresetCalcItemData.config";

        /// <summary>
        /// Backing list for CalcDataList. Because the setter accepts any value, setting it to null
        /// makes a later AddCalcData call throw.
        /// </summary>
        private List<CalcValueItem> calcDataList;
        /// <summary>演算データ リスト</summary>
        public List<CalcValueItem> CalcDataList
        {
            get { return calcDataList; }
            set { calcDataList = value; }
        }

        /// <summary>コンストラクタでリストの初期化を行います</summary>
        public SaveCalcItemData()
        {
            // Starting with an empty list lets AddCalcData work right after construction and
            // serializes to zero items if nothing is added.
            CalcDataList = new List<CalcValueItem>();
        }

        /// <summary>数式を保存用数式データリストに追加</summary>
        /// <param name="no">No</param>
        /// <param name="enable">数式の有効／無効</param>
        /// <param name="itemName">項目名</param>
        /// <param name="attr">属性</param>
        /// <param name="expression">数式</param>
        public void AddCalcData(int no, bool enable, string itemName, string attr, string expression)
        {
            // Items keep the order of the calls, and nothing checks for a repeated No, so two
            // calls with no = 1 store two entries.
            CalcDataList.Add(new CalcValueItem(no, enable, itemName, attr, expression));
        }

        /// <summary>演算データ</summary>
        [Serializable]
        public class CalcValueItem
        {
            /// <summary>No</summary>
            [XmlAttribute("No")]
            public Int32 No { get; set; }
            /// <summary>数式の有効／無効</summary>
            [XmlAttribute("Enable")]
            public Boolean Enable { get; set; }
            /// <summary>項目名</summary>
            [XmlAttribute("ItemName")]
            public String ItemName { get; set; }
            /// <summary>属性</summary>
            [XmlAttribute("TableAttr")]
            public String TableAttr { get; set; }
            /// <summary>数式</summary>
            [XmlAttribute("Expression")]
            public String Expression { get; set; }

            /// <summary>コンストラクタ</summary>
            public CalcValueItem()
            {
                // XmlSerializer calls this constructor and then sets only the attributes present,
                // so an item loaded without an Enable attribute stays enabled.
                Enable = true;
            }

            /// <summary>コンストラクタ</summary>
            /// <param name="no">No</param>
            /// <param name="enable">数式の有効／無効</param>
            /// <param name="itemName">項目名</param>
            /// <param name="attr">属性</param>
            /// <param name="expression">数式</param>
            public CalcValueItem(Int32 no, Boolean enable, String itemName, String attr, String expression)
            {
                // Values are stored exactly as passed, with no validation, so null strings are
                // kept.
                No = no;
                Enable = enable;
                ItemName = itemName;
                TableAttr = attr;
                Expression = expression;
            }
        }
    }
}
