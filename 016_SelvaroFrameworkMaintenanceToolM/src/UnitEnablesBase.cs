using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// 使用可否情報の基底クラス
	/// </summary>
	public class UnitEnablesBase : IUnitEnables
	{
		#region "プロパティ"

		/// <summary>
		/// 使用可否を判定する対象のユニットアトリビュートを保持するプロパティ
		/// </summary>
		protected UnitAttribute UnitAtr { get; set; }
		#endregion

		#region "コンストラクタ"

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="a">現在のユニットアトリビュート</param>
		internal UnitEnablesBase(UnitAttribute a)
		{
			// The attribute is read on every call, so answers follow its current codes rather than
			// those at construction.
			this.UnitAtr = a;
		}
		#endregion

		#region "各機能の使用可否取得処理"

		/// <summary>
		/// 現調の使用可否
		/// </summary>
		public virtual bool CanConnectInfo()
		{
			// Every function defaults to unavailable, and unit types turn on what they support by
			// overriding. The OC, refrigerating-unit, IC LEV and port-connection checks below
			// decide from the attribute instead.
			return false;
		}
		/// <summary>
		/// 稼動／設定確認の使用可否
		/// </summary>
		public virtual bool CanStatusMonitor()
		{
			return false;
		}

		/// <summary>
		/// 操作の使用可否
		/// </summary>
		public virtual bool CanOperate()
		{
			return false;
		}
		/// <summary>
		/// 強制操作の使用可否
		/// </summary>
		public virtual bool CanForceOperate()
		{
			return false;
		}
		/// <summary>
		/// 強制操作(組み合わせ有り)の使用可否
		/// </summary>
		public virtual bool CanOCForceOperate()
		{
			return false;
		}

		/// <summary>
		/// アクチュエータ操作の使用可否
		/// </summary>
		public virtual bool CanActuatorOperate()
		{
			return false;
		}
		/// <summary>
		/// 前回異常の使用可否
		/// </summary>
		public virtual bool CanPreErrorMonitor()
		{
			return false;
		}

		/// <summary>
		/// 複数前回異常コードを表示・数量を表示対応
		/// </summary>
		/// <returns>可否</returns>
		public virtual bool CanMultiplePreErrorMonitor()
		{
			return false;
		}

		/// <summary>
		/// 履歴／運転積算の使用可否
		/// </summary>
		public virtual bool CanErrorHistory()
		{
			return false;
		}

		/// <summary>
		/// システム図の表示可否
		/// </summary>
		public virtual bool CanDispSystemDiagram()
		{
			return false;
		}

		/// <summary>
		/// システム図(トップ図)の表示可否
		/// </summary>
		public virtual bool CanSystemDiagramTop()
		{
			return false;
		}
		/// <summary>
		/// 自己診断モニタの使用可否
		/// </summary>
		public virtual bool CanSelfDiagnosisMonitor()
		{
			return false;
		}
		/// <summary>
		/// メモリモニタの使用可否
		/// </summary>
		public virtual bool CanMemoryMonitor()
		{
			return false;
		}
		/// <summary>
		/// 接続情報再設定の使用可否
		/// </summary>
		public virtual bool CanChangeConnectInfo()
		{
			return false;
		}

		/// <summary>
		/// 能力保存の使用可否
		/// </summary>
		public virtual bool CanSaveCapacity()
		{
			return false;
		}

		/// <summary>
		/// 機能選択モニターの使用可否
		/// </summary>
		public virtual bool CanFuFunctionMonitor()
		{
			return false;
		}

		/// <summary>
		/// 冷媒集中装置の機能選択の使用可否
		/// </summary>
		public virtual bool CanSettingFunctionIC()
		{
			return false;
		}

		/// <summary>
		/// マルチ／ビル用パッケージ室外機の機能選択の使用可否
		/// </summary>
		public virtual bool CanSettingFunctionOC()
		{
			int attrCode = UnitAtr.AttributeCode;

			// This is true only for attribute codes 131 and 155, and never for a refrigerating
			// unit. So this and CanSettingFunctionOCRef are never both true for the same state.
			return (attrCode == 131 || attrCode == 155) && !(UnitAtr.IsRefrigeratingUnit());
		}

		/// <summary>
		/// ビル用マルチ冷媒ユニットの機能選択の使用可否
		/// </summary>
		public virtual bool CanSettingFunctionOCRef()
		{
			// Depends only on IsRefrigeratingUnit, whatever the attribute code.
			return UnitAtr.IsRefrigeratingUnit();
		}

		/// <summary>
		/// 業務用チリングシステム他の機能選択の使用可否
		/// </summary>
		public virtual bool CanSettingFunctionChiller()
		{
			return false;
		}

		/// <summary>
		/// 水配管集中装置の機能選択の使用可否
		/// </summary>
		public virtual bool CanSettingFunctionSV()
		{
			return false;
		}

		/// <summary>
		/// ソフトパワーセーブ設定の使用可否を返す
		/// </summary>
		/// <returns>false</returns>
		public virtual bool CanSoftPowerSaveSetting()
		{
			return false;
		}

		/// <summary>
		/// 機能バックアップの使用可否を返す
		/// </summary>
		/// <returns>false</returns>
		public virtual bool CanFunctionBackUp()
		{
			return false;
		}

		/// <summary>
		/// 空調機単位の動作確認の使用可否
		/// </summary>
		public virtual bool CanDriveOperateHVRF()
		{
			return false;
		}

		/// <summary>
		/// 冷媒集中装置専用(C型除く)-機能選択設定の機能選択の使用可否
		/// </summary>
		public virtual bool CanICFunctionItemSetting()
		{
			return false;
		}

		/// <summary>
		/// MNTデータ識別キャッシュの使用可否
		/// </summary>
		public virtual bool CanMntDataIdentityCache()
		{
			return false;
		}

		/// <summary>
		/// IC LEV異常検知の自動診断サポート機能を使う対象なのかを返す
		/// </summary>
		public virtual bool CanIcLEVProblemDetectionSupport()
		{
			// Decided by the IC LEV diagnostics process from the unit attribute.
			return Diagnostics.IC_LEVFaultDiagnostics.diagnosticsProcess.IsTargetOc(this.UnitAtr);
		}

		public virtual bool CanIncorrectPortConnectionSettingDetectionSupport()
		{
			// True for a unit that TestToolLibrary treats as an R2 or WR2 outdoor unit by
			// attribute and kisyu code.
			return TestToolLibrary.IsR2OutdoorUnit(this.UnitAtr.AttributeCode, this.UnitAtr.KisyuCode)
				|| TestToolLibrary.IsWR2OutdoorUnit(this.UnitAtr.AttributeCode, this.UnitAtr.KisyuCode);
		}

		#endregion
	}
}
