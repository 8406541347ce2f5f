using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Data
{
	/// <summary>
	/// LEV診断画面の1周期分の表示内容（系統1・系統2の見出しと室内機ごとの行、メッセージ）。
	/// </summary>
	internal class LevDiagDispModel
	{
		internal class HeadModel
		{
			public string Caption = "";
			public string TeOc = "";
			public string Th2Min = "";
		}

		internal class TblRowDataModel
		{
			public string IcAddr = "";
			public string Th2 = "";
			public string Sh = "";
			public string Mode = "";
			public string OnOff = "";
			public string LevDiagResult = "";
			/// <summary>閉故障の判定条件1～3の結果</summary>
			public string[] CondClose = { "", "", "" };
			/// <summary>開故障の判定条件1～3の結果</summary>
			public string[] CondOpen = { "", "", "" };
		}

		public HeadModel GrpAHead = new HeadModel { Caption = "System 1" };
		public HeadModel GrpBHead = new HeadModel { Caption = "System 2" };
		/// <summary>室内機アドレスごとの行</summary>
		public Dictionary<int, TblRowDataModel> GrpATblRowData = new Dictionary<int, TblRowDataModel>();
		public Dictionary<int, TblRowDataModel> GrpBTblRowData = new Dictionary<int, TblRowDataModel>();
		public string Message = "";
		public bool IsErrorMsg;
	}

	/// <summary>
	/// 室外機につながる室内機のLEV診断。診断で送る要求と閉故障・開故障の判定規則はソースに無いため、
	/// 何も送らず、最初の判定周期で「判定できない」として終わる（行は監視中の室内機の一覧）。
	/// </summary>
	internal class LevDiagnosis
	{
		private readonly MainteToolNetLibrary mtNetLibrary;
		private int ocAddress;
		private LevDiagnosisConditionModel condition;

		internal LevDiagnosis(MainteToolNetLibrary mtNetLibrary)
		{
			this.mtNetLibrary = mtNetLibrary;
		}

		internal void LevDiagInit(int initMonCycle, int oneCycleTime, int ocAddress, LevDiagnosisConditionModel condition, out LevDiagDispModel model)
		{
			this.ocAddress = ocAddress;
			this.condition = condition;
			model = this.CreateModel("");
		}

		/// <summary>診断開始の要求を送る（要求がソースに無いため送るものは無い）</summary>
		internal void ProcFirstCycle()
		{
		}

		internal bool IsSendingCycle(int monCycle)
		{
			return false;
		}

		internal string GetLeftTimeMessage(int monCycle)
		{
			return "Waiting for cycle " + (monCycle + 1);
		}

		internal string GetLeftTimeMessage(int monCycle, int elapsedSeconds)
		{
			return this.GetLeftTimeMessage(monCycle) + " (" + elapsedSeconds + " s)";
		}

		/// <summary>1周期分の判定。判定規則が無いため、判定できない旨を示して終える（false）。</summary>
		internal bool LevDiagProc(int monCycle, Dictionary<int, MonitorDispTbl[]> monitorData, out LevDiagDispModel model)
		{
			model = this.CreateModel("LEV diagnosis is not available");
			model.IsErrorMsg = true;
			return false;
		}

		private LevDiagDispModel CreateModel(string message)
		{
			var model = new LevDiagDispModel { Message = message };
			model.GrpAHead.Th2Min = this.condition.LowerLimitTH1.ToString();
			foreach (int address in this.mtNetLibrary.UnitAttributeInfo[this.ocAddress].ConnectInfo.UnitList
				.Where(unit => unit.AttributeCode == (int)AttributeCodes.IC).Select(unit => unit.Address))
			{
				model.GrpATblRowData[address] = new LevDiagDispModel.TblRowDataModel { IcAddr = address.ToString() };
			}
			return model;
		}
	}
}
