/*
 * Holds a list of threshold definitions for Excel items, each stored as a ThresholdItem whose
 * every property maps to an XML attribute of the same name, so the whole set can be written and
 * read with XmlSerializer. SAVE_FILE_NAME gives the file name for that XML. Callers build the set
 * by calling AddThresholdData once per definition on a freshly constructed instance, or get it
 * filled by deserialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
	/// <summary>
	/// エクセルアイテム定義しきい値保存クラス
	/// </summary>
	[Serializable]
	public class SaveThresholdItemData
	{
		/// <summary>
		/// 保存ファイル名
		/// </summary>
		public static readonly string SAVE_FILE_NAME;

		/// <summary>
		/// エクセルアイテム定義しきい値リスト
		/// </summary>
		public List<ThresholdItem> ThresholdDataList { get; set; }

		/// <summary>
		/// ThresholdItemDataListを初期化する。
		/// </summary>
		public SaveThresholdItemData()
		{
			// Creating the list here lets AddThresholdData append straight after construction
			// without a null check.
			ThresholdDataList = new List<ThresholdItem>();
		}


		/// <summary>
		/// Arguments are forwarded in the same order to the ThresholdItem constructor, so
		/// highrightColor becomes HighlightColor. Nothing checks for duplicates: adding the same
		/// TableNo and ItemNo twice leaves two entries in the list.
		/// </summary>
		public void AddThresholdData(bool enable, int kind, string attr, int tableNo, int itemNo, string itemName,string ope,string expression, string dispExpression,int highrightColor)
		{
			ThresholdDataList.Add(new ThresholdItem(enable, kind, attr, tableNo, itemNo, itemName, ope, expression, dispExpression, highrightColor));
		}


		/// <summary>
		/// 静的コンストラクタ
		/// </summary>
		static SaveThresholdItemData()
		{
			// The static constructor runs once, before the type is first used, so SAVE_FILE_NAME
			// is set before any reader sees it.
			SAVE_FILE_NAME = "ThresholdItem.xml";
		}

		/// <summary>
		/// エクセルアイテム定義しきい値クラス
		/// </summary>
		[Serializable]
		public class ThresholdItem
		{
			/// <summary>
			/// The default is true, so an XML element without an Enable attribute deserializes as
			/// enabled.
			/// </summary>
			private bool enableValue = true;

			/// <summary>
			/// Enabled
			/// </summary>
			[XmlAttribute("Enable")]
			public bool Enable
			{
				get { return enableValue; }
				set { enableValue = value; }
			}

			private int kindValue;

			/// <summary>
			/// Kind
			/// </summary>
			[XmlAttribute("Kind")]
			public int Kind
			{
				get { return kindValue; }
				set { kindValue = value; }
			}

			private string tableAttrValue;

			/// <summary>
			/// TableAttr
			/// </summary>
			[XmlAttribute("TableAttr")]
			public string TableAttr
			{
				get { return tableAttrValue; }
				set { tableAttrValue = value; }
			}

			private int tableNoValue;

			/// <summary>
			/// TableNo
			/// </summary>
			[XmlAttribute("TableNo")]
			public int TableNo
			{
				get { return tableNoValue; }
				set { tableNoValue = value; }
			}

			private int itemNoValue;

			/// <summary>
			/// ItemNo
			/// </summary>
			[XmlAttribute("ItemNo")]
			public int ItemNo
			{
				get { return itemNoValue; }
				set { itemNoValue = value; }
			}

			private string itemNameValue;

			/// <summary>
			/// ItemName
			/// </summary>
			[XmlAttribute("ItemName")]
			public string ItemName
			{
				get { return itemNameValue; }
				set { itemNameValue = value; }
			}

			/// <summary>
			/// 比較演算子
			/// </summary>
			private string operatorValue;

			[XmlAttribute("Operator")]
			public string Operator
			{
				get { return operatorValue; }
				set { operatorValue = value; }
			}

			/// <summary>
			/// しきい値
			/// </summary>
			private string expressionValue;

			[XmlAttribute("Expression")]
			public string Expression
			{
				get { return expressionValue; }
				set { expressionValue = value; }
			}

			/// <summary>
			/// しきい値表示
			/// </summary>
			private string dispExpressionValue;

			[XmlAttribute("DispExpression")]
			public string DispExpression
			{
				get { return dispExpressionValue; }
				set { dispExpressionValue = value; }
			}

			/// <summary>
			/// HighlightColor
			/// </summary>
			private int highlightColorValue;

			[XmlAttribute("HighlightColor")]
			public int HighlightColor
			{
				get { return highlightColorValue; }
				set { highlightColorValue = value; }
			}

			/// <summary>
			/// XmlSerializer needs this parameterless constructor to create items when reading.
			/// </summary>
			public ThresholdItem()
			{
			}

			/// <summary>
			/// Expression and DispExpression are stored as given, with no check that they agree
			/// with each other.
			/// </summary>
			public ThresholdItem(bool enable, int kind, string attr, int tableNo, int itemNo, string itemName, string ope, string expression, string dispExpression, int highlightColor)
			{
				Enable = enable;
				Kind = kind;
				TableAttr = attr;
				TableNo = tableNo;
				ItemNo = itemNo;
				ItemName = itemName;
				Operator = ope;
				Expression = expression;
				DispExpression = dispExpression;
				HighlightColor = highlightColor;
			}
		}
	}
}
