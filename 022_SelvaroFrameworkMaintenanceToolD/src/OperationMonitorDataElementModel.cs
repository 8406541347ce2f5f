namespace Selvaro.Framework.MaintenanceTool.Database
{
	/// <summary>
	/// 運転状態モニタ形状でのデータ要素クラス
	/// </summary>
	public class OperationMonitorDataElementModel
	{
		// 項番
		public int No;

		// データ
		public float? ItemValue;
	}
}
