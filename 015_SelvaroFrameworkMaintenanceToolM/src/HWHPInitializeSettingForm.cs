/*
 * Lists a unit's HWHP initial-setting items as a read-only grid of group and item code.
 * ShowHWHPInitializeSettingForm loads the unit's table through TableSetting, walks every
 * HWHPInitialSettingGroups value in enum order adding one row per item code, titles the form with
 * the unit's attribute name and shows it modally. CommDoWorkArgment pairs a communication delegate
 * and a display delegate with settable fields for the result and message.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// HWHP初期設定画面：ユニットの設定項目テーブルをグループ毎に一覧する。
	/// 通信処理の引数（OcInitializeSettingForm の引数の基底）と出力ファイル名は OcInitializeSettingForm と共通
	/// </summary>
	public class HWHPInitializeSettingForm : Forms.AbstractForm
	{
		/// <summary>バイナリ出力ファイル名（{0}：日時）</summary>
		public const string BinaryFileName = "HWHPInitializeSetting_{0}.bin";

		/// <summary>CSV出力ファイル名（{0}：日時）</summary>
		public const string CSVFileName = "HWHPInitializeSetting_{0}.csv";

		/// <summary>出力ファイル名の日時書式</summary>
		public const string timeStampPattern = "yyyyMMddHHmmss";

		/// <summary>通信処理（バックグラウンドで実行）</summary>
		public delegate bool CommunicationProc(out string message);

		/// <summary>通信完了後の表示処理</summary>
		public delegate void DisplayProc();

		/// <summary>
		/// 通信処理の非同期引数：通信処理と表示処理を渡し、通信結果とメッセージを受け取る
		/// </summary>
		internal class CommDoWorkArgment
		{
			public CommunicationProc CommProc { get; private set; }

			public DisplayProc DispProc { get; private set; }

			public bool CommProcResult { get; set; }

			public string Message { get; set; }

			public CommDoWorkArgment(CommunicationProc commProc, DisplayProc dispProc)
			{
				CommProc = commProc;
				DispProc = dispProc;
			}
		}

		/// <summary>設定項目テーブルを読むためのライブラリ（テーブル処理は基底クラスのもの）</summary>
		private class TableSetting : HWHPInitializeSetting
		{
			public TableSetting(MainteToolNetLibrary mtNetPack)
				: base(mtNetPack)
			{
			}
		}

		/// <summary>
		/// テーブルを読んでグループ毎の項目を一覧表示する
		/// </summary>
		/// <returns>テーブルが読めない場合Abort。その他は画面の結果</returns>
		public DialogResult ShowHWHPInitializeSettingForm(IWin32Window owner, int adr)
		{
			TableSetting library = new TableSetting(MainProcess.mtNetLibrary);
			// When the table cannot be loaded, Abort is returned and no form is shown.
			if (!library.LoadHWHPInitializeSettingTableFile(adr))
			{
				return DialogResult.Abort;
			}
			DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
			// Both columns are added with empty header text.
			grid.Columns.Add("Group", "");
			grid.Columns.Add("ItemCode", "");
			foreach (HWHPInitialSettingGroups group in Enum.GetValues(typeof(HWHPInitialSettingGroups)))
			{
				// A group that returns null is treated as empty and adds no rows.
				foreach (string itemCode in library.GetItemCodesInGroup(group) ?? new System.Collections.Generic.List<string>())
				{
					grid.Rows.Add(group.ToString(), itemCode);
				}
			}
			Controls.Add(grid);
			// The form title is the attribute name of the unit at adr in UnitAttributeInfo.
			Text = MainProcess.mtNetLibrary.UnitAttributeInfo[adr].AttributeName;
			ClientSize = new System.Drawing.Size(480, 400);
			StartPosition = FormStartPosition.CenterParent;
			return ShowDialog(owner);
		}
	}
}
