/*
 * Shows one unit's pre-error data as a read-only grid. The form builds one monitor when it is
 * created and fetches and draws the data when it is first shown and again on each Update click.
 * Each column is one sample number and each row is one item.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// 事前エラーデータ監視画面：PreErrorDataMonitor で取得した運転前状態データを項目毎に一覧表示する
	/// </summary>
	public class PreErrorDataMonitorForm : Forms.AbstractForm
	{
		private readonly PreErrorDataMonitor monitor;

		private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };

		public PreErrorDataMonitorForm(int adr)
		{
			// The operational mode and the online flag are read once here, so later changes are
			// not seen by this form.
			monitor = new PreErrorDataMonitor(MainProcess.mtNetLibrary, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(),
				MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode) { UnitAddress = adr };
			Button updateButton = new Button { Text = "Update", Dock = DockStyle.Bottom };
			updateButton.Click += (sender, e) => DisplayPreErrorData();
			Controls.Add(grid);
			Controls.Add(updateButton);
			ClientSize = new System.Drawing.Size(640, 480);
			StartPosition = FormStartPosition.CenterParent;
			// Shown fires once after the form first appears, so the first fetch happens with the
			// window already visible.
			Shown += (sender, e) => DisplayPreErrorData();
		}

		/// <summary>
		/// 取得して表示する。取得できなければ一覧を空にして結果を知らせる
		/// </summary>
		private void DisplayPreErrorData()
		{
			PreErrorDataMonitorModel model;
			PreErrorDataMonitor.GetPreErrorDataResult result = monitor.GetPreErrorData(out model);
			// Clearing before the result check leaves an empty grid on failure, with the result
			// name as the title.
			grid.Rows.Clear();
			grid.Columns.Clear();
			if (result != PreErrorDataMonitor.GetPreErrorDataResult.OK || model == null)
			{
				Text = result.ToString();
				return;
			}
			Text = model.UnitInfo + " " + MainteAppliCommon.ToDateTimeString(model.Date);
			grid.Columns.Add("ItemName", "");
			for (int no = 1; no <= model.DataNum; no++)
			{
				grid.Columns.Add("Data" + no, no.ToString());
			}
			foreach (PreErrorDataMonitorModel.PreErrorDataDispInfo item in model.PreErrorDataDispInfoList)
			{
				// With DataNum 3 and an item holding 5 values, only the first 3 are copied. An
				// item with fewer values leaves the rest of its cells null, which shows as blank.
				object[] cells = new object[model.DataNum + 1];
				cells[0] = item.ItemName;
				Array.Copy(item.ItemValues, 0, cells, 1, Math.Min(item.ItemValues.Length, model.DataNum));
				grid.Rows.Add(cells);
			}
		}
	}
}
