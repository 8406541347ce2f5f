using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// 監視パラメータ・アイテムの属性を提供します。
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class MonitorItemAttribute : Attribute
	{
		/// <summary>
		/// ユニット属性コードを取得します。
		/// </summary>
		public AttributeCodes[] Codes { get; private set; }

		/// <summary>
		/// コンバータ テーブルの番号を取得します。
		/// </summary>
		public int TableNo { get; private set; }

		/// <summary>
		/// 監視アイテムの番号を取得します。
		/// </summary>
		public int ItemNo { get; private set; }

		/// <summary>
		/// 値のタイプを取得します。
		/// </summary>
		public MonitorItemType Type { get; private set; }

		/// <summary>
		/// 表示可能オーバーライド文字列もしくは温度・圧力に用いられたときの小数点以下桁数を取得します。
		/// </summary>
		public int Digits { get; private set; }

		/// <summary>
		/// 表示の有無を示す値を取得します。
		/// </summary>
		public bool IsDisplay { get; private set; }

		/// <summary>
		/// 文字変換を用いるかどうかの値を取得します。
		/// </summary>
		public bool IsConvert { get; private set; }

		/// <summary>
		/// NameJa and NameEn are chosen by display language when a monitor table item is built.
		/// </summary>
		public string NameJa { get; private set; }

		public string NameEn { get; private set; }

		/// <summary>
		/// Single-name form, where the same name serves as both Japanese and English.
		/// </summary>
		public MonitorItemAttribute(AttributeCodes[] codes, int tableNo, int itemNo, MonitorItemType type, int digits, bool isDisplay, bool isConvert, string name)
			: this(codes, tableNo, itemNo, type, digits, isConvert, false, name, name)
		{
			this.IsDisplay = isDisplay;
		}

		/// <summary>
		/// Digits affects only Temp, TempDiff and Pressure conversions. An ItemNo of
		/// ushort.MaxValue marks a row break rather than an item. The item is displayed, goes to the
		/// text output when isOutputToFile is set, and name2 is the English name (name when absent).
		/// The error-log flag is read by nothing.
		/// </summary>
		public MonitorItemAttribute(AttributeCodes[] codes, int tableNo, int itemNo, MonitorItemType type, int digits,
			bool isOutputToFile = true, bool isOutputErrorLog = true, string name = "", string name2 = null)
		{
			bool isDisplay = true;
			bool isConvert = isOutputToFile;
			string nameJa = name;
			string nameEn = name2 ?? name;
			this.TableNo = tableNo;
			this.ItemNo = itemNo;
			this.Codes = codes;
			this.Type = type;
			this.Digits = digits;
			this.IsDisplay = isDisplay;
			this.IsConvert = isConvert;
			this.NameJa = nameJa;
			this.NameEn = nameEn;
		}

		/// <summary>
		/// 既存のアイテム名を上書きします。
		/// </summary>
		/// <param name="name">名称</param>
		public void OverrideName(string name)
		{
			// Replaces both names, so the override also shows when English display is on.
			OverrideName(name, name);
		}

		private void OverrideName(string nameJa, string nameEn)
		{
			this.NameJa = nameJa;
			this.NameEn = nameEn;
		}
	}
}
