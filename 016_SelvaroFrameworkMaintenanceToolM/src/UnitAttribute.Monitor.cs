namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	public abstract partial class UnitAttribute
	{
		/// <summary>
		/// トレンド標準画面の表示制限があるか（室外機がＭ型接続かつ一世代のみ）。
		/// The rule that tells these units apart is not in the source, so no unit has the limit.
		/// </summary>
		public bool HaveTrendDispLimit()
		{
			return false;
		}
	}
}
