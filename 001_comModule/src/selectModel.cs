/*
 * M series model picker: the region box fills the model list from the g_modelDB entry of the same
 * index, choosing a model enables Start, and Start hands that model's database name, the port, the
 * region's TMODEL file path and the model's unit maximum to the native comMain, then locks the
 * controls. Closing the window, by Close or otherwise, binds and calls abortRequest.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace comModule {
	/// <summary>
	/// M series: choose the region (g_modelDB index 0 USA, 1 Europe, 2 Australia, 3 Asia) and the model, then
	/// start the native communication with that model's database. Closing aborts it and ends the application.
	/// </summary>
	public class selectModel : Form {
		/// <summary>
		/// Its order must match g_modelDB, because regionBox.SelectedIndex indexes both this array
		/// and g_modelDB: index 2, for example, picks the Australia name and g_modelDB[2].
		/// </summary>
		private static readonly string[] regionNames = { Program.COUNTRY_NAME_USA, Program.COUNTRY_NAME_EUROPE, Program.COUNTRY_NAME_AUSTRALIA, Program.COUNTRY_NAME_ASIA };
		private readonly ComboBox regionBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(80, 12), Size = new Size(232, 24) };
		private readonly ListBox modelList = new ListBox { Location = new Point(80, 44), Size = new Size(232, 160) };
		private readonly Button startButton = new Button { Text = "Start", Location = new Point(140, 214), Size = new Size(80, 28) };

		public selectModel() {
			Button closeButton = new Button { Text = "Close", Location = new Point(232, 214), Size = new Size(80, 28) };
			Text = "Select model";
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(324, 254);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			Controls.Add(new Label { Text = "Region", Location = new Point(12, 15), Size = new Size(64, 20) });
			Controls.Add(new Label { Text = "Model", Location = new Point(12, 47), Size = new Size(64, 20) });
			Controls.AddRange(new Control[] { regionBox, modelList, startButton, closeButton });
			regionBox.Items.AddRange(regionNames);
			regionBox.SelectedIndexChanged += (sender, e) => showModels();
			// Start is enabled only while a model is selected, so startCommunication is not
			// reached with a SelectedIndex of -1 through the button.
			modelList.SelectedIndexChanged += (sender, e) => startButton.Enabled = modelList.SelectedIndex >= 0;
			startButton.Click += (sender, e) => startCommunication();
			closeButton.Click += (sender, e) => Close();
			FormClosed += (sender, e) => NativeModule.Bind<Program.abortRequest>("abortRequest")();
			// Set last, after the handler is attached, so the change from -1 to 0 fires showModels
			// and the window opens with the first region's models listed.
			regionBox.SelectedIndex = 0;
		}

		private void showModels() {
			modelList.Items.Clear();
			foreach (Program.T_modelDB model in Program.g_modelDB[regionBox.SelectedIndex]) {
				modelList.Items.Add(model.getSeries() + "  " + model.getModel());
			}
			// Refilling the list drops any selection, so Start waits for a new choice in this
			// region.
			startButton.Enabled = false;
		}

		private void startCommunication() {
			Program.T_modelDB model = Program.g_modelDB[regionBox.SelectedIndex][modelList.SelectedIndex];
			Program.comMain comMain = NativeModule.Bind<Program.comMain>("comMain");
			// The model file of the chosen region, named as Program names it for the restore.
			comMain(Program.M_SERIES, Program.modulePath, model.getDb_name(), Program.g_comPort, Program.modulePath + @"\" + regionNames[regionBox.SelectedIndex] + "_TMODEL.dat", model.getMax_unit());
			regionBox.Enabled = false;
			modelList.Enabled = false;
			startButton.Enabled = false;
		}
	}
}
