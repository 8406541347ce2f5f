namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// グラフ＆スプレットシートアイテムクラス
	/// </summary>
	internal class GraphAndSpreadSheetItemModel
	{
		#region フィールド
		/// <summary>
		/// 項目数
		/// </summary>
		internal int ItemCount;
		/// <summary>
		/// 項目名
		/// </summary>
		internal string ItemName;
		/// <summary>
		/// 項目桁数
		/// </summary>
		internal int ItemDigits;
		/// <summary>
		/// 項目単位
		/// </summary>
		internal string ItemUnit;
		/// <summary>
		/// グラフフラグ
		/// </summary>
		internal bool GraphFlag;
		/// <summary>
		/// 帳票フラグ
		/// </summary>
		internal bool ReportFlag;
		#endregion
	}
}
