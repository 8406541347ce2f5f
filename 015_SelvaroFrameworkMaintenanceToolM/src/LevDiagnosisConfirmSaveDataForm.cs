/*
 * Keeps the end time, OC address, judgement conditions and per-cycle display models it is given,
 * but shows only the time and address. Save asks for a file and writes the CSV there. Close, also
 * reached with Enter, ends the dialog with OK. Save has no DialogResult, so the form stays open
 * after saving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Data;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// LEV診断の終了確認画面。終了時刻と室外機アドレスを示し、判定条件と各周期の表示内容をCSVに保存できる。
	/// </summary>
	internal class LevDiagnosisConfirmSaveDataForm : Form
	{
		private readonly DateTime endTime;
		private readonly int ocAddress;
		private readonly LevDiagnosisConditionModel condition;
		private readonly List<LevDiagDispModel> dispModels;

		internal LevDiagnosisConfirmSaveDataForm(DateTime endTime, int ocAddress, LevDiagnosisConditionModel condition, List<LevDiagDispModel> dispModels)
		{
			this.endTime = endTime;
			this.ocAddress = ocAddress;
			this.condition = condition;
			this.dispModels = dispModels;

			this.Text = "LEV diagnosis";
			var saveButton = new Button { Text = "Save", AutoSize = true };
			var closeButton = new Button { Text = "Close", AutoSize = true, DialogResult = DialogResult.OK };
			saveButton.Click += this.SaveButton_Click;
			var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
			panel.Controls.Add(new Label { Text = "End " + endTime + "  OC " + ocAddress, AutoSize = true });
			var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
			buttons.Controls.AddRange(new Control[] { saveButton, closeButton });
			panel.Controls.Add(buttons);
			this.Controls.Add(panel);
			this.AcceptButton = closeButton;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
		}

		private void SaveButton_Click(object sender, EventArgs e)
		{
			// The suggested name follows LevDiagnosis_<ocAddress>_<yyyyMMddHHmmss>.csv, and
			// cancelling the dialog writes nothing.
			using (var dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", FileName = "LevDiagnosis_" + this.ocAddress + "_" + this.endTime.ToString("yyyyMMddHHmmss") + ".csv" })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				var csv = new StringBuilder();
				// The first line lists every condition property as Name=value, comma separated,
				// for example LowerLimitTH1=<value>,SamplingCycle1=<value>.
				csv.AppendLine(string.Join(",", typeof(LevDiagnosisConditionModel).GetProperties().Select(p => p.Name + "=" + p.GetValue(this.condition))));
				for (int cycle = 0; cycle < this.dispModels.Count; cycle++)
				{
					// For each cycle, group A rows come before group B rows, and each group
					// follows the order in which its Values enumerate.
					foreach (var row in this.dispModels[cycle].GrpATblRowData.Values.Concat(this.dispModels[cycle].GrpBTblRowData.Values))
					{
						// Cycle numbers are 1-based. After the seven fixed fields come the
						// CondClose items and then the CondOpen items, so the row width depends on
						// those lists.
						csv.AppendLine(string.Join(",", new[] { (cycle + 1).ToString(), row.IcAddr, row.Th2, row.Sh, row.Mode, row.OnOff, row.LevDiagResult }
							.Concat(row.CondClose).Concat(row.CondOpen)));
					}
				}
				// Encoding.UTF8 writes a byte order mark first, and an existing file at that path
				// is replaced.
				File.WriteAllText(dialog.FileName, csv.ToString(), Encoding.UTF8);
			}
		}
	}
}
