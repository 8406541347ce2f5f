/*
 * Decides which display tables a unit has by looking for files named after its monitor table plus
 * a suffix. It also lists the addresses written in a monitor text table.
 */
using System.IO;
using System.Linq;
using Selvaro.MainteToolNetCommon;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <remarks>
	/// _MDF/_LDE の表示ファイルは、監視テーブル名に "_MDF"/"_LDE" を付けた名前（拡張子なし、他の
	/// テーブルと同じフォルダ）とする。
	/// </remarks>
	public partial class MonitorTableLoader
	{
		private readonly string TABLE_SUFFIX_MDF = "_MDF";
		private readonly string TABLE_SUFFIX_LDE = "_LDE";

		/// <summary>
		///	ユニットの監視テーブルに _LDE と _MDF があるか（トレンド標準画面の条件）
		/// </summary>
		public bool HasLdeAndMdf(UnitAttribute unitAtr)
		{
			// The _MDF check runs first and short-circuits, so _LDE is looked up only when _MDF
			// exists.
			return CanUseMdfFile(unitAtr) && MonitorTableFileExists(unitAtr, TABLE_SUFFIX_LDE);
		}

		/// <summary>
		///	ユニットの監視テーブルに _MDF があるか（クラシックモニタ画面の条件）
		/// </summary>
		public bool CanUseMdfFile(UnitAttribute unitAtr)
		{
			return MonitorTableFileExists(unitAtr, TABLE_SUFFIX_MDF);
		}

		/// <summary>
		///	監視テーブル（.MONTX）に記載された要求アドレスの一覧（番号順）
		/// </summary>
		/// <param name="masterFileName">主制御手編テーブルファイル名</param>
		public string[] GetSmallAddressArray(string masterFileName)
		{
			// Null or empty entries are dropped, and the rest keep their order.
			return LoadMonitorText(masterFileName).Where(address => !string.IsNullOrEmpty(address)).ToArray();
		}

		private bool MonitorTableFileExists(UnitAttribute unitAtr, string suffix)
		{
			string master = GetMonFileName(unitAtr).master;
			// A master name ABC is checked as ABC_MDF or ABC_LDE in the table folder. An empty
			// master name returns false without touching the file system.
			return master != "" && File.Exists(MntToolNetCommon.PathCombine(GetTablePath(), master + suffix));
		}
	}
}
