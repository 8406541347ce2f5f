/*
 * Decides which kind of function-setting data a unit gives in batch download, and lets batch code
 * open the same screens as the function-setting and DIP switch buttons.
 */
using System;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	partial class OptionalConfigurationForm
	{
		/// <summary>
		/// 一括取得のユニット機能設定情報の種類
		/// </summary>
		public enum eTarget
		{
			None,
			OC,
			Freezer,
			HWHP
		}

		/// <summary>
		/// 一括取得でユニット機能設定情報を出力する種類（室外機、冷凍機、HWHP。その他はNone）
		/// </summary>
		public static eTarget GetTargetFunctionForDownload(UnitAttribute unitAttr)
		{
			// The checks run in order, so a unit that passes both the OC and the OCRef check is
			// reported as OC.
			if (unitAttr.IUnitEnables.CanSettingFunctionOC()) {
				return eTarget.OC;
			} else if (unitAttr.IUnitEnables.CanSettingFunctionOCRef()) {
				return eTarget.Freezer;
			} else if (unitAttr.AttributeCode == (int)AttributeCodes.WH) {
				return eTarget.HWHP;
			}
			return eTarget.None;
		}

		/// <summary>
		/// 一括取得の個別モニタ：機能設定ボタンと同じ画面を開く
		/// </summary>
		public void SetUnitFunctionMain()
		{
			// Passes this form as the sender and empty event data, as a click on the button would.
			CallSettingForm(this, EventArgs.Empty);
		}

		/// <summary>
		/// 一括取得の個別モニタ：DIPスイッチボタンと同じ画面を開く
		/// </summary>
		public void MonitorDipSwMain()
		{
			CallMonitorDipSwForm(this, EventArgs.Empty);
		}
	}
}
