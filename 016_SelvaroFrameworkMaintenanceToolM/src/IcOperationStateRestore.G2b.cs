/*
 * Holds the per-unit values for saving and restoring an indoor unit's operation state, each paired
 * with a default and a success flag, together with the restorer's steps that poll or set that
 * state. IsMonitorOperationState fills the model from a poll and accepts state and mode only when
 * both appear in the name tables. IsSetOperationState writes state, mode and temperature back and
 * stamps one shared result on all three. Both ask the ProcessCancel handler first and do nothing
 * when it reports a cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary {

	[Serializable]
	public partial class IcOperationStateRestoreModel {
		/// <summary>設定値（値・既定値・機器の実行結果）
		/// </summary>
		[Serializable]
		public class SettingValue<T> {
			/// <summary>値</summary>
			public T Value;
			/// <summary>既定値（値が既定値のままなら未取得）</summary>
			public T DefaultValue;
			/// <summary>機器の実行結果（監視・設定の成否）</summary>
			public bool IsSuccess = true;

			/// <summary>
			/// Value starts equal to DefaultValue, so a temperature still at -1 shows it was never
			/// filled.
			/// </summary>
			public SettingValue(T defaultValue) {
				Value = DefaultValue = defaultValue;
			}
		}

		/// <summary>個別設定（モード毎の設定温度）の有無
		/// </summary>
		public enum SettingIndividualFlag : short {
			Disable = 0,
			Enable = 1
		}

		/// <summary>属性の種別（値はツリーにない）。設定値を持つ室内機の行を冷暖切替とし、それ以外（室外機）の行は結果画面で
		/// 「室外機アドレス:冷房専用機」の行として表示される
		/// </summary>
		public static class AttributeType {
			public const AttributeCodes Changeover = AttributeCodes.IC;
		}

		/// <summary>個別設定フラグ（監視・保存ファイルのどちらにもないため無効のまま）
		/// </summary>
		public SettingValue<short> SettingIndividual = new SettingValue<short>((short)SettingIndividualFlag.Disable);
		/// <summary>冷房・暖房・自動の設定温度（個別設定時）
		/// </summary>
		public SettingValue<int> Temp1 = new SettingValue<int>(-1), Temp2 = new SettingValue<int>(-1), Temp3 = new SettingValue<int>(-1);
		/// <summary>除霜中クラッチ運転情報
		/// </summary>
		public SettingValue<int> ClutchOperate = new SettingValue<int>(-1);

		/// <summary>機器毎の最終実行結果を初期化
		/// </summary>
		public void SetInitializeSuccess() {
			SettingIndividual.IsSuccess = true;
			// SettingIndividual is reset separately because it is SettingValue<short> and cannot
			// sit in this SettingValue<int> array.
			foreach (SettingValue<int> setting in new[] { OperationState, OperationMode, Temp, Temp1, Temp2, Temp3, ClutchOperate }) {
				setting.IsSuccess = true;
			}
		}
	}

	public partial class IcOperationStateRestore {

		/// <summary>中断確認のイベント（確認中は待機し、中断ならtrueを返す）
		/// </summary>
		public delegate bool ProcessCancelEventHandler(DoWorkEventArgs e);
		public event ProcessCancelEventHandler ProcessCancel;

		/// <summary>運転スイッチ状態・運転モードの名称（Store がファイルに書く文字列）
		/// </summary>
		private static readonly Dictionary<int, string> OperationStateNames = new Dictionary<int, string> { { 0, "通常停止" }, { 1, "運転" }, { 3, "冷温停止" } };
		private static readonly Dictionary<int, string> OperationModeNames = new Dictionary<int, string> { { 13, "冷房" }, { 14, "暖房" }, { 8, "冷温停止" }, { 7, "加湿" }, { 32, "冷凍機" }, { 15, "ヒータ" } };

		/// <summary>運転スイッチ状態の名称（該当なしは"-"）
		/// </summary>
		public string GetOperationStateName(int operationState) {
			string name;
			// An unknown code, such as operation state 2, yields "-" instead of throwing.
			return OperationStateNames.TryGetValue(operationState, out name) ? name : "-";
		}

		/// <summary>運転モードの名称（該当なしは"-"）
		/// </summary>
		public string GetOperationModeName(int operationMode) {
			string name;
			return OperationModeNames.TryGetValue(operationMode, out name) ? name : "-";
		}

		/// <summary>クラッチ運転情報の表示（値の名称は同梱されていないため値のまま）
		/// </summary>
		public string GetClutchOperateName(int clutchOperate) {
			return clutchOperate.ToString();
		}

		/// <summary>中断要求の確認（確認中は待機する）。中断ならtrue
		/// </summary>
		private bool IsProcessCancel() {
			// With no handler attached this is false, so processing runs on.
			return ProcessCancel != null && ProcessCancel(new DoWorkEventArgs(null));
		}

		/// <summary>運転状態をモニタしてモデルに入れ、保存できる状態・モードか（不整合なし）を返す。中断時は監視せずfalse
		/// </summary>
		public bool IsMonitorOperationState(IcOperationStateRestoreModel model) {
			if (IsProcessCancel()) {
				return false;
			}
			MonitorOperationState(model.Address, out model.OperationState.Value, out model.OperationMode.Value, out model.Temp.Value, out model.ClutchOperate.Value);
			// A state passes only as 0, 1 or 3, and a mode only as 13, 14, 8, 7, 32 or 15; for
			// state 2 the method returns false even when the mode is known.
			model.OperationState.IsSuccess = OperationStateNames.ContainsKey(model.OperationState.Value);
			model.OperationMode.IsSuccess = OperationModeNames.ContainsKey(model.OperationMode.Value);
			return model.OperationState.IsSuccess && model.OperationMode.IsSuccess;
		}

		/// <summary>モデルの運転状態を機器に設定し、成否（応答の確認は一括）を運転状態・モード・温度に入れて返す。中断時は設定せずfalse
		/// </summary>
		public bool IsSetOperationState(ref IcOperationStateRestoreModel model) {
			// When a cancel is reported, the short-circuit skips SetOperationState entirely, so
			// all three flags become false.
			bool isSuccess = !IsProcessCancel() && SetOperationState(model.Address, model.OperationState.Value, model.OperationMode.Value, model.Temp.Value);
			model.OperationState.IsSuccess = model.OperationMode.IsSuccess = model.Temp.IsSuccess = isSuccess;
			return isSuccess;
		}
	}
}
