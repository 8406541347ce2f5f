/*
 * Always hands back two empty arrays through the out parameters, whatever unit attribute is
 * passed.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	public partial class MonitorTableLoader
	{
		/// <summary>
		/// 疑似ユニット（シンボルテーブル付き）の品番ピッカーテーブル名と各ROMサイズを返す。
		/// ピッカーテーブルの書式はソースに無いため、読めるテーブルは無い（空の配列）。
		/// </summary>
		public void GetPickerTableInfo(UnitAttribute unitAtr, out string[] pickerTables, out int[] romSizes)
		{
			pickerTables = new string[0];
			romSizes = new int[0];
		}
	}
}
