using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary {

	[Serializable]
	public partial class IcOperationStateRestoreModel {
		/// <summary>機器毎の最終実行結果（監視・設定の成否）
		/// </summary>
		public bool IsSuccess = true;

		/// <summary>コンストラクタ。運転状態は監視するまで未取得（-1）
		/// </summary>
		public IcOperationStateRestoreModel() {
			OperationState = OperationMode = Temp = -1;
		}

		/// <summary>機器毎の最終実行結果を初期化
		/// </summary>
		public void SetInitializeSuccess() {
			IsSuccess = true;
		}
	}

	public partial class IcOperationStateRestore {

		/// <summary>運転スイッチ状態・運転モードの名称（Store がファイルに書く文字列）
		/// </summary>
		private static readonly Dictionary<int, string> OperationStateNames = new Dictionary<int, string> { { 0, "通常停止" }, { 1, "運転" }, { 3, "冷温停止" } };
		private static readonly Dictionary<int, string> OperationModeNames = new Dictionary<int, string> { { 13, "冷房" }, { 14, "暖房" }, { 8, "冷温停止" }, { 7, "加湿" }, { 32, "冷凍機" }, { 15, "ヒータ" } };

		/// <summary>運転スイッチ状態の名称（該当なしは"-"）
		/// </summary>
		public string GetOperationStateName(int operationState) {
			string name;
			return OperationStateNames.TryGetValue(operationState, out name) ? name : "-";
		}

		/// <summary>運転モードの名称（該当なしは"-"）
		/// </summary>
		public string GetOperationModeName(int operationMode) {
			string name;
			return OperationModeNames.TryGetValue(operationMode, out name) ? name : "-";
		}

		/// <summary>運転状態をモニタしてモデルに入れ、保存できる状態・モードか（不整合なし）を返す
		/// </summary>
		public bool IsMonitorOperationState(IcOperationStateRestoreModel model) {
			MonitorOperationState(model.Address, out model.OperationState, out model.OperationMode, out model.Temp);
			model.IsSuccess = OperationStateNames.ContainsKey(model.OperationState) && OperationModeNames.ContainsKey(model.OperationMode);
			return model.IsSuccess;
		}

		/// <summary>モデルの運転状態を機器に設定し、成否をモデルに入れて返す
		/// </summary>
		public bool IsSetOperationState(ref IcOperationStateRestoreModel model) {
			model.IsSuccess = SetOperationState(model.Address, model.OperationState, model.OperationMode, model.Temp);
			return model.IsSuccess;
		}
	}
}
