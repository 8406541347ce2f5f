/*
 * Holds per-cycle monitor values for two checks, each as a unit attribute extension with a nested
 * data class: a test run check and the algorithm-2 refrigerant check. Each stored value is a
 * double property with a MonitorItem attribute. The attribute gives the attribute codes the value
 * applies to, table 0xFF, an item number, a type, output flags and display names. In
 * TestRunUnitInfo, the Set methods fetch one cycle's TestRunData, assign fields and pass it back
 * through SetCycleData. IsRefAmt then turns Al, AlMin and AlMax into a range verdict. The
 * algorithm-2 data takes its item numbers from a private enum that starts at 0xFF00.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	#region TestRunUnitInfo
	/// <summary>
	/// TestRunUnitInfo
	/// **********************************************************************************************
	/// 試運転調査用の機器有効属性データ、拡張機器有効属性モデル
	/// Test Run
	/// </summary>
	public class TestRunUnitInfo : OperationMonitorUnitAttrExtended<TestRunUnitInfo.TestRunData>
	{
		//コンストラクタ
		public TestRunUnitInfo(MainteToolNetLibrary lib)
			: base(lib)
		{
		}

		//機器型式取得
		public int? Capacity { get; set; }

		/// <summary>
		/// 切り替え先が試運転サイクルの場合TemプロパティへTem値を格納する
		/// </summary>
		/// <param name="cycle"></param>
		/// <param name="tem"></param>
		public void SetTem(int cycle, double tem)
		{
			// The cycle's record is fetched, one field is assigned and the record is handed back
			// to SetCycleData. All four setters follow this fetch, assign, write-back order and
			// touch only the fields they name.
			TestRunData data = GetCycleData(cycle);
			data.Tem = tem;
			SetCycleData(cycle, data);
		}

		/// <summary>
		/// 切り替え先が試運転サイクルの場合SHmプロパティへSHm値を格納する
		/// </summary>
		/// <param name="cycle"></param>
		/// <param name="shm"></param>
		public void SetSHm(int cycle, double shm)
		{
			TestRunData data = GetCycleData(cycle);
			data.SHm = shm;
			SetCycleData(cycle, data);
		}

		/// <summary>
		/// 試運転 <see cref="TestRunData"/> の ALwa, AL を設定する
		/// </summary>
		/// <param name="cycle"></param>
		/// <param name="alwa"></param>
		/// <param name="al"></param>
		public void SetAL(int cycle, double alwa, double al)
		{
			TestRunData data = GetCycleData(cycle);
			data.Alwa = alwa;
			data.Al = al;
			SetCycleData(cycle, data);
		}

		/// <summary>
		/// 試運転 <see cref="TestRunData"/> の ALMin, ALMax を設定する
		/// </summary>
		/// <param name="cycle"></param>
		/// <param name="max"></param>
		/// <param name="min"></param>
		public void SetALRange(int cycle, double min, double max)
		{
			// Arguments come in min, max order. Swapping them would make IsRefAmt report 1 or 2
			// for values that lie inside the intended range.
			TestRunData data = GetCycleData(cycle);
			data.AlMin = min;
			data.AlMax = max;
			SetCycleData(cycle, data);
		}

		/// <summary>
		/// 試運転調査用 <see cref="OperationMonitorExtendedData"/> 。
		/// 試運転サイクルの機能別モニタ値・状態（一部）を保持する。
		/// </summary>
		public class TestRunData : OperationMonitorExtendedData
		{
			/// <summary>
			/// テーブルナンバー
			/// </summary>
			public const int TABLE_NO_TESTRUN = 0xFF;

			/// <summary>
			/// アイテムナンバー
			/// </summary>
			public const int ITEM_NO_OC_AL = 0xFFF0;

			/// <summary>
			/// アイテムナンバー
			/// </summary>
			public const int ITEM_NO_OC_AL_MAX = 0xFFF1;

			/// <summary>
			/// アイテムナンバー
			/// </summary>
			public const int ITEM_NO_OC_AL_MIN = 0xFFF2;

			/// <summary>
			/// アイテムナンバー
			/// </summary>
			public const int ITEM_NO_OC_AL_RANGE = 0xFFF3;

			/// <summary>
			/// アイテムナンバー
			/// </summary>
			public const int ITEM_NO_OC_TEM = 0xFFF4;

			/// <summary>
			/// アイテムナンバー
			/// </summary>
			public const int ITEM_NO_IC_SHM = 0xFFF5;

			/// <summary>
			/// アイテムナンバー
			/// <see cref="ITEM_NO_OC_AL"/> の補正前の値
			/// </summary>
			public const int ITEM_NO_OC_ALwa = 0xFFF6;

			// コンストラクタ
			public TestRunData(MainteToolNetLibrary lib)
				: base(lib)
			{
				// These five start as NaN, which IsRefAmt treats as missing. Alwa is not assigned
				// here, so it starts at 0.
				this.Tem = double.NaN;
				this.SHm = double.NaN;
				this.Al = double.NaN;
				this.AlMax = double.NaN;
				this.AlMin = double.NaN;
			}

			/// <summary>
			/// Tem is listed for attribute code OC and SHm for IC, both as Temp items in table
			/// 0xFF.
			/// </summary>
			[MonitorItem(new AttributeCodes[] { AttributeCodes.OC }, TABLE_NO_TESTRUN, ITEM_NO_OC_TEM, MonitorItemType.Temp, 1, name: "Tem")]
			public double Tem { get; set; }

			[MonitorItem(new AttributeCodes[] { AttributeCodes.IC }, TABLE_NO_TESTRUN, ITEM_NO_IC_SHM, MonitorItemType.Temp, 1, name: "SHm")]
			public double SHm { get; set; }

			/// <summary>
			/// AL, AL Max and AL Min have both output flags on, so they go to the file and the
			/// error log. ALwa, the value before correction, has both flags off.
			/// </summary>
			[MonitorItem(new AttributeCodes[] { AttributeCodes.OC }, TABLE_NO_TESTRUN, ITEM_NO_OC_AL, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "AL")]
			public double Al { get; set; }

			[MonitorItem(new AttributeCodes[] { AttributeCodes.OC }, TABLE_NO_TESTRUN, ITEM_NO_OC_ALwa, MonitorItemType.None, 1, isOutputToFile: false, isOutputErrorLog: false, name: "ALwa")]
			public double Alwa { get; set; }

			[MonitorItem(new AttributeCodes[] { AttributeCodes.OC }, TABLE_NO_TESTRUN, ITEM_NO_OC_AL_MAX, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "AL Max")]
			public double AlMax { get; set; }

			[MonitorItem(new AttributeCodes[] { AttributeCodes.OC }, TABLE_NO_TESTRUN, ITEM_NO_OC_AL_MIN, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "AL Min")]
			public double AlMin { get; set; }

			/// <summary>
			/// The derived verdict is itself listed as an item, ITEM_NO_OC_AL_RANGE with names 冷媒量
			/// and Result. In the fifth argument position it takes 0 where the stored items take 1.
			/// </summary>
			[MonitorItem(new AttributeCodes[] { AttributeCodes.OC }, TABLE_NO_TESTRUN, ITEM_NO_OC_AL_RANGE, MonitorItemType.None, 0, isOutputToFile: true, isOutputErrorLog: true, name: "冷媒量", name2: "Result")]
			public double IsRefAmt
			{
				get
				{
					// Any missing input gives NaN. Every comparison with NaN is false, so without
					// this check a missing bound would fall through to 0.
					if (double.IsNaN(this.Al) || double.IsNaN(this.AlMin) || double.IsNaN(this.AlMax))
					{
						return double.NaN;
					}
					else if (this.Al < this.AlMin)
					{
						// 1 means below the lower bound. For example, AlMin 10, AlMax 20 and Al 8
						// give 1.
						return 1;
					}
					else if (this.Al > this.AlMax)
					{
						// 2 means above the upper bound. With the same bounds, Al 25 gives 2.
						return 2;
					}
					else
					{
						// 0 means within the bounds, both ends included. Al equal to 10 or 20 with
						// the bounds above gives 0.
						return 0;
					}
				}
			}
		}
	}
	#endregion

	#region RefCheckUnitInfo_Algo2
	/// <summary>
	/// 冷から熱への判定（アルゴリズム2）用の有効機器属性の拡張モデル。
	/// 機能別モニタ値（及び補正値）を保持するデータモデルを保持する。
	/// </summary>
	public class RefCheckUnitInfo_Algo2 : OperationMonitorUnitAttrExtended<RefCheckUnitInfo_Algo2.TestRunData>
	{
		// コンストラクタ
		public RefCheckUnitInfo_Algo2(MainteToolNetLibrary lib)
			: base(lib)
		{
		}

		//機器型式取得
		public int? Capacity { get; set; }

		/// <summary>
		/// <see cref="RefCheckUnitInfo_Algo2"/> 処理で使用する機能別モニタ値及び判定結果保持用データモデル
		/// <para>機能別モニタ値に相当するプロパティに <see cref="MonitorItemAttribute"/> を付与することで個別調査実施時に
		/// 電文での取得可否が参照されるように</para>
		/// </summary>
		/// <remarks>
		/// 機能別モニタ値に相当するプロパティに <see cref="MonitorItemAttribute"/> を付与し
		/// <see cref="UnitInfoManager.CreateUnitAndIndivMonitor(int)"/>で個別調査実施時に引数に渡したインスタンスに対して電文が実施される
		/// ため実施要否を判定する。
		/// アルゴリズムにおいて、prop. はモニタしない場合もないかつ、0及び整数のみが取得判定結果値のため
		/// <see cref="ItemNo"/> を持たない、<see cref="MonitorItemAttribute"/> の付与対象外としている。
		/// </remarks>
		public class TestRunData : OperationMonitorExtendedData
		{
			/// <summary>
			/// テーブルナンバー(試運転)
			/// </summary>
			public const int TABLE_NO_TESTRUN = 0xFF;

			// コンストラクタ
			public TestRunData(MainteToolNetLibrary lib) : base(lib) { }

			// エクセルの出力順
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, 0xFFFF, MonitorItemType.None, 0, isOutputToFile: false, isOutputErrorLog: false)]
			public double NewLine { get { return double.NaN; } }
			/// <summary>
			/// F1 has no initializer, so unlike the other stored items here it starts at 0 rather
			/// than NaN. Both output flags are off, so it is written neither to the file nor to the
			/// error log.
			/// </summary>
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.F1, MonitorItemType.None, 1, isOutputToFile: false, isOutputErrorLog: false, name: "F1")]
			public double F1 { get; set; }

			// 基本判定					①冷媒回収モードへ移行直前
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.AL, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "AL")]
			public double AL { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.AG, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "AG")]
			public double AG { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.ATP, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "ATP")]
			public double ATP { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.Mcond, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "Mcond")]
			public double Mcond { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.Mcond_ave, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "Mcond_ave")]
			public double Mcond_ave { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.abs_Mcond_ave_min, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "abs(Mcond_ave×0.85)")]
			public double abs_Mcond_ave_min { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.abs_Mcond_ave_max, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "abs(Mcond_ave×1.15)")]
			public double abs_Mcond_ave_max { get; set; } = double.NaN;
			/// <summary>
			/// M_sum, M_base and the two M_g_sum limits are listed for OC alone. The other items in
			/// this class apply to both OC and OS.
			/// </summary>
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC
			}, TABLE_NO_TESTRUN, (int)ItemNo.M_sum, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "M_sum")]
			public double M_sum { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC
			}, TABLE_NO_TESTRUN, (int)ItemNo.M_base, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "M_base")]
			public double M_base { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC
			}, TABLE_NO_TESTRUN, (int)ItemNo.M_g_sum_max, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "M_g_sum↑")]
			public double M_g_sum_max { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC
			}, TABLE_NO_TESTRUN, (int)ItemNo.M_g_sum_min, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "M_g_sum↓")]
			public double M_g_sum_min { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.ΔTacc, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "ΔTacc")]
			public double ΔTacc { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.ΔTacc_base, MonitorItemType.None, 1, isOutputToFile: true,
				isOutputErrorLog: true, name: "ΔTacc_base")]
			public double ΔTacc_base { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.ACC滞留有無, MonitorItemType.None, 1, isOutputToFile: true,
				isOutputErrorLog: true, name: "ACC滞留有無", name2: "ACC stagnation")]
			public double ACC滞留有無 { get; set; } = double.NaN;

			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.F1_ave, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "F1_ave")]
			public double F1_ave { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.abs_F1_ave_min, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "abs(F1_ave×0.85)")]
			public double abs_F1_ave_min { get; set; } = double.NaN;
			/// <summary>
			/// The property named abs_F1_ave is bound to ItemNo.abs_F1_ave_max (0xFF10) and
			/// labelled abs(F1_ave×1.15). Its lower counterpart is abs_F1_ave_min at 0xFF0F.
			/// </summary>
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.abs_F1_ave_max, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "abs(F1_ave×1.15)")]
			public double abs_F1_ave { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.F1判定結果, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true, name: "F1判定結果", name2: "F1 result")]
			public double F1判定結果 { get; set; } = double.NaN;
			[MonitorItem(new AttributeCodes[] {
				AttributeCodes.OC, AttributeCodes.OS
			}, TABLE_NO_TESTRUN, (int)ItemNo.Mcond安定判定, MonitorItemType.None, 1, isOutputToFile: true, isOutputErrorLog: true,
				name: "Mcond安定判定", name2: "Mcond stability")]
			public double Mcond安定判定 { get; set; } = double.NaN;

			/// <summary>
			/// Item numbers for table 0xFF run without gaps from 0xFF00 (AL) to 0xFF14 (SHm). F1
			/// sits at 0xFF13, so the enum order differs from the property order. NewLine uses
			/// 0xFFFF, which lies outside this range.
			/// </summary>
			private enum ItemNo
			{
				AL = 0xFF00, // 65280
				AG = 0xFF01, // 65281
				ATP = 0xFF02, // 65282
				Mcond = 0xFF03, // 65283
				Mcond_ave = 0xFF04, // 65284
				abs_Mcond_ave_min = 0xFF05, // 65285
				abs_Mcond_ave_max = 0xFF06, // 65286
				M_sum = 0xFF07, // 65287
				M_base = 0xFF08, // 65288
				M_g_sum_max = 0xFF09, // 65289
				M_g_sum_min = 0xFF0A, // 65290
				ΔTacc = 0xFF0B, // 65291
				ΔTacc_base = 0xFF0C, // 65292
				ACC滞留有無 = 0xFF0D, // 65293
				F1_ave = 0xFF0E, // 65294
				abs_F1_ave_min = 0xFF0F, // 65295
				abs_F1_ave_max = 0xFF10, // 65296
				F1判定結果 = 0xFF11, // 65297
				Mcond安定判定 = 0xFF12, // 65298
				F1 = 0xFF13, // 65299
				SHm = 0xFF14, // 65300
			}
		}
	}
	#endregion
}
