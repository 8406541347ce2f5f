using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor.OperationMonitorLibrary;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	///	監視テーブルの列と識別コード
	/// </summary>
	/// <remarks>
	/// The column enums follow the order in which the loaders read the columns, as ConvTableItems
	/// does. The model, attribute and factory codes are not in the tree: each is a distinct negative
	/// value, which no unit reports (units report 0 to 255). The table names are not in the tree
	/// either; each holds its own name, so no table file of that name is found.
	/// </remarks>
	public partial class MonitorTableLoader
	{
		internal const string TABLE_NAME_KIMUOH_MONITOR = nameof(TABLE_NAME_KIMUOH_MONITOR);
		internal const string TABLE_NAME_HVRFIC_MONITOR = nameof(TABLE_NAME_HVRFIC_MONITOR);
		internal const string TABLE_NAME_MDS_MONITOR = nameof(TABLE_NAME_MDS_MONITOR);

		/// <summary>列名のない列（と読込を終える行）</summary>
		internal const string COLUMN_NAME_NULL = nameof(COLUMN_NAME_NULL);

		private enum UnitAtrTblItems : int
		{
			No = 0,
			TypeName,
			Attribute,
			Kisyu,
			Type,
			FactPlace,
			MSpec,
			SWVerMin,
			SWVerMax,
			SWSubVer,
			SubNo,
			KiSyuName,
			MonFile,
			DispLineCount,
			DispUnitType,
			PreErrFile,
			UnitGeneration,
		}

		private enum PatternTblItems : int
		{
			DspPtn = 0,
			TrendPtn,
			IndicatePtn,
			TrendPtnOS,
			IndicatePtnOS,
		}

		private enum ItemNoTblItems : int
		{
			RxFrame = 0,
			RxPos,
			DatLen,
			TrendPtn,
			TrendPtnOS,
			ItemNoCode,
		}

		private enum ItemNoEMTblItems : int
		{
			RxFrame = 0,
			RxPos,
			DatLen,
			TrendPtn,
			TrendPtnOS,
			ItemNoCode,
		}

		private enum AttributeKeyCode : int
		{
			SM = -1,
			PS = -2,
			PE = -3,
			K = -4,
			OP_I = -5,
			OP_K = -6,
			RL = -7,
		}

		private enum ModelTypeKeyCode : int
		{
			CG = -1,
			CC2 = -2,
			CS2 = -3,
			H = -4,
			WH = -5,
		}

		private enum DesignationCode : int
		{
			HRC1 = -1,
			HRC2 = -2,
			HRC3 = -3,
		}

		private enum SelectModelKeyCode : int
		{
			RL = -1,
		}

		private enum FactoryPlace : int
		{
			WTAC = -1,
		}

		private enum AttributeCHTypeCode : int
		{
			WRC = -1,
		}

		/// <summary>
		///	UNITATRにないユニットの監視テーブル名（ユニット種別毎のテーブル名）
		/// </summary>
		private static FileName GetMonFileNameSpecialUnit(UnitAttribute unitAtr)
		{
			return new FileName { master = GetTableAttributeName(unitAtr) };
		}
	}

	/// <summary>
	///	監視テーブルファイルがない
	/// </summary>
	public class MonitorTableFileNotFoundException : System.IO.FileNotFoundException
	{
		public MonitorTableFileNotFoundException(string message)
			: base(message)
		{
		}
	}
}
