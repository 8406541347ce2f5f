using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// 監視モニタオブジェクト
	/// </summary>
	internal class MonitorDispModel
	{
		/// <summary>
		/// 名称
		/// </summary>
		internal string Name = String.Empty;
		/// <summary>
		/// 表示形式の種類
		/// </summary>
		internal DispTypes DispType;
		/// <summary>
		/// フレームの種類
		/// </summary>
		internal GridTypes GridType;
		/// <summary>
		/// グリッド内情報リスト
		/// </summary>
		internal List<GridDispInfo> GridDispInfoList;
		/// <summary>
		/// 行数
		/// </summary>
		internal int RowCount;
		/// <summary>
		/// 温度ヘッダ
		/// </summary>
		internal string[] TemperatureHeaders;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal MonitorDispModel()
		{
			// 変数定義
			this.Name = String.Empty;
			// The list starts empty rather than null, so callers can add grid items without a null
			// check.
			this.GridDispInfoList = new List<GridDispInfo>();
			this.RowCount = 0;
			// TemperatureHeaders stays null until set; callers must check for null before reading
			// it.
			this.TemperatureHeaders = null;
		}

		/// <summary>
		/// 表示形式の種類
		/// </summary>
		internal enum DispTypes
		{
			/// <summary>
			/// 表形式
			/// </summary>
			Grid,
			/// <summary>
			/// エクセル風
			/// </summary>
			Classic
		}

		/// <summary>
		/// フレームの種類
		/// </summary>
		internal enum GridTypes
		{
			/// <summary>
			/// オーブン
			/// </summary>
			OC,
			/// <summary>
			/// インキュベータ
			/// </summary>
			IC,
			/// <summary>
			/// バイオクリーン
			/// </summary>
			BC,
			/// <summary>
			/// ヒューミッドボックス
			/// </summary>
			HB
		}
	}

	/// <summary>
	/// One value cell placed in the monitor grid by row and column, with optional spans, label text
	/// and unit.
	/// </summary>
	internal class GridDispInfo
	{
		internal int Row = 0;
		internal int Column = 0;
		/// <summary>
		/// Spans default to zero here, not one; code that places cells must treat zero as it needs.
		/// </summary>
		internal int RowSpan = 0;
		internal int ColumnSpan = 0;
		internal string Text = String.Empty;
		internal string Unit = String.Empty;
		internal int ItemNo = 0;
	}
}
