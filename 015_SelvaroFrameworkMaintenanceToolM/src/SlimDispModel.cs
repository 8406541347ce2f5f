namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// スリムグラフオブジェクト
	/// </summary>
	internal class SlimDispModel
	{
		/// <summary>
		/// データ系列数
		/// </summary>
		internal int SeriesCount;
		/// <summary>
		/// 設定値配列
		/// </summary>
		internal string[,] SettingValues;
		/// <summary>
		/// ユニットアドレス
		/// </summary>
		internal int UnitAdrs;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal SlimDispModel()
		{
			// 変数定義
			this.SeriesCount = 0;
			// Fixed at 5 rows by 14 columns regardless of SeriesCount, so indexes past these
			// bounds throw.
			this.SettingValues = new string[5, 14];
		}
	}
}
