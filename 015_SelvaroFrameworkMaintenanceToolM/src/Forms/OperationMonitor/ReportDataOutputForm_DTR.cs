/*
 * Lists each monitored CH unit that IsTargetUnit accepts as a row cloned from the designer's
 * template panel, and lets the user pick an access number and a serial number for each unit. It
 * then writes report data files for the time currently shown on the parent monitor into a folder
 * under the chosen output directory. Each row panel's Tag holds a UnitInfo whose TsvInfo is the
 * key for the file name. Each cloned control's name ends in "_" plus the CH address, so handlers
 * find it with Controls.Find. Show runs the pairing check and refreshes the date, the
 * access-number list and the button states. Access-number, serial or folder changes re-scan the
 * files and refresh the last-modified labels.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
	/// <summary>
	/// レポートデータファイル出力フォーム
	/// </summary>
	public partial class ReportDataOutputForm_DTR : AbstractForm
	{
		/// <summary>ライブラリ </summary>
		private MainteToolNetLibrary m_Lib;
		/// <summary>モニター親フォーム</summary>
		private MonitorTrendForm m_monTrndFrm;
		/// <summary>認識データ時間</summary>
		private DateTime m_dTime;

		/// <summary>モニター</summary>
		private MonitorMain m_monMain { get; set; }

		/// <summary>進捗表示の書式</summary>
		private string progressFormat;


		/// <summary>
		/// 対になるCHユニットがないCLユニット、および対になるCLユニットがないCHユニット
		/// </summary>
		private IEnumerable<UnitAttribute> unableTsvOutputCLs;
		/// <summary>
		/// CH units whose paired CL address is not among the monitored units. Both lists are
		/// computed once in the constructor.
		/// </summary>
		private IEnumerable<UnitAttribute> unableTsvOutputCHs;

		/// <summary>
		/// Rebuilt from m_unitPanels on every read, so these always reflect the rows made by the
		/// last updateUnitPanels call.
		/// </summary>
		private IEnumerable<Panel> m_unitControls { get { return m_unitPanels.Controls.OfType<Panel>(); } }
		private IEnumerable<UnitInfo> m_unitInfos { get { return m_unitControls.Select(p => p.Tag as UnitInfo); } }

		private DateTime m_dateTimeWhenScreenDisplayed;
		/// <summary>
		/// Set in the constructor and again by Show, then compared with each file's last-modified
		/// time when the form is closed.
		/// </summary>
		private DateTime ScreenDisplayTime
		{
			get { return m_dateTimeWhenScreenDisplayed; }
			set { m_dateTimeWhenScreenDisplayed = value; }
		}

		/// <summary>
		/// True only for CH attributes that IsDTR accepts; CL units and other CH units are never
		/// given a row.
		/// </summary>
		public static bool IsTargetUnit(UnitAttribute unit)
		{
			if (unit is UnitAttributeCH)
			{
				if(UnitAttribute.IsDTR(unit.AttributeCode, unit.KisyuCode))
				{
					return true;
				}
			}
			return false;
		}
		

		/// <summary>
		/// 構築子
		/// </summary>
		/// <param name="trendForm">親フォーム(モニターページ)</param>
		/// <param name="monMain">モニターアプリケーションのメイン機能</param>
		/// <param name="lib">MT-NETライブラリ</param>
		internal ReportDataOutputForm_DTR(MonitorTrendForm trendForm, MonitorMain monMain, MainteToolNetLibrary lib)
		{
			// Controls must exist before they are read below. The unpaired lists must be filled
			// before updateUnitPanels, because ChAndClToDisplayAddress reads unableTsvOutputCHs.
			InitializeComponent();

			ScreenDisplayTime = DateTime.Now;
			m_monTrndFrm = trendForm;
			m_monMain = monMain;
			m_Lib = lib;
			unableTsvOutputCLs = GetUnableTsvOutputCLs();
			unableTsvOutputCHs = GetUnableTsvOutputCHs();

			// Clears the designer's placeholder text until dispCurrentDateTime fills in the real
			// time.
			this.m_timeLabel.Text = "";

			// 表示モード
			if (m_Lib.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode)
			{
				this.m_notCollectedContentLabel.Visible = false;
			}

			InputValidator.Register(m_accessNoComboBox, AccessNoValidator);
			// Keeps the status label's designer text as the format string for showProgress, before
			// clearProgress blanks the label.
			progressFormat = m_statusStripLabel.Text;
			clearProgress();
			readyStatusBar();
			var targetUnits = GetMonitorUnits(IsTargetUnit);
			updateUnitPanels(GetUnitInfoList(targetUnits));
			// Deactivation of either the parent or this form runs OnClosedSub.
			trendForm.Deactivate += OnClosedSub;
			base.Deactivate += OnClosedSub;

			// モニター画面のカランダーから別の日が選択された時
			trendForm.OnCurrentDataTimeChanged += new EventHandler(trendForm_OnCurrentDataTimeChanged);
		}


		/// <summary>
		/// Shows the saved output folder. If that folder does not exist, it falls back to the
		/// default folder next to the executable, saves that path and shows it instead.
		/// </summary>
		private void readyStatusBar()
		{
			SettingManager settinManager = new SettingManager();

			string accessNosPath = settinManager.GetTsvFileOutputPath();
			if (!Directory.Exists(accessNosPath))
			{
				accessNosPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), SettingFile.TsvOutputDefaultDirectory);
				settinManager.SetTsvFileOutputPath(accessNosPath);
			}
			m_directoryTextbox.Text = accessNosPath;
			// Puts the caret at the end so the tail of a long path stays visible.
			m_directoryTextbox.Select(accessNosPath.Length, 0);
		}


		/// <summary>
		/// <see cref="m_accessNoComboBox"/>に入力する値を検査します。
		/// </summary>
		/// <param name="input"><see cref="m_accessNoComboBox"/>から取得した値</param>
		/// <returns>入力値が妥当であると期待される場合はnull、そうでない場合は、入力値が正しくない理由を説明するメッセージ</returns>
		private string AccessNoValidator(string input)
		{
			// Returns null to mean the input is valid, otherwise the message to show.
			if (!Regex.IsMatch(input, MatchAccessNoFormat))
			{
				return Properties.Resources.Accessnonumber_0001;
			}
			return null;
		}


		/// <summary>
		/// <see cref="m_serialNoComboBox"/>に入力する値を検査します。
		/// </summary>
		/// <param name="input"><see cref="m_serialNoComboBox"/>から取得した値</param>
		/// <returns>入力値が妥当であると期待される場合はnull、そうでない場合は、入力値が正しくない理由を説明するメッセージ</returns>
		private string SerialNoValidator(string input)
		{
			if (!Regex.IsMatch(input, MatchSerialNoFormat))
			{
				return Properties.Resources.Serialnonumber_newSpec;
			}
			return null;
		}


		/// <summary>
		/// Lazy query. Kisyu codes outside GetKisyuKeyName's list give an empty Type, which later
		/// keeps canSyncUnitInfos false for that unit.
		/// </summary>
		private IEnumerable<UnitInfo> GetUnitInfoList(IEnumerable<UnitAttribute> units)
		{
			return from unit in units
						 let kisyu = GetKisyuKeyName((eKisyuCodes)unit.KisyuCode)
						 select new UnitInfo(unit.Address, kisyu);
		}


		/// <summary>
		/// 表示中ユニット情報一覧を更新します。
		/// </summary>
		/// <param name="unitInfos">ユニット情報</param>
		private void updateUnitPanels(IEnumerable<UnitInfo> unitInfos)
		{
			// Removes every row, including the template panel, before cloning new rows from it.
			m_unitPanels.Controls.Clear();

			int height = 0;

			for (int i = 0; i < unitInfos.Count(); i++)
			{
				var unitInfo = unitInfos.ElementAt(i);

				// Each row and its children are clones of the template. A child named m_tmLabel
				// becomes m_tmLabel_11 for CH 11, which is the name ToUpdatedControl looks up.
				var panel = m_unitPanelBase.Clone();
				panel.TabIndex = i;
				panel.Tag = unitInfo;

				foreach (var c in m_unitPanelBase.Controls.OfType<Control>())
				{
					var control = c.Clone();
					control.Name = ToUpdatedControlName(c, unitInfo.AddressCH);
					panel.Controls.Add(control);
				}

				m_unitPanels.Controls.Add(panel);

				// These lookups only work after the panel is added, because Find searches this
				// form's control tree.
				ToUpdatedControl<Label>(m_serialNoLabel, unitInfo.AddressCH).Text = ChAndClToDisplayAddress(unitInfo.AddressCH, unitInfo.AddressCL);
				ToUpdatedControl<Label>(m_kisyuLabel, unitInfo.AddressCH).Text = unitInfo.Type;
				ToUpdatedControl<Label>(m_tmLabel, unitInfo.AddressCH).Text = "";

				// イベントハンドラを登録
				ToUpdatedControl<Button>(m_outputButton, unitInfo.AddressCH).Click += AboutUnitPanel_Click;
				ToUpdatedControl<ComboBox>(m_serialNoComboBox, unitInfo.AddressCH).TextChanged += AboutUnitPanel_TextChanged;
				InputValidator.Register(
					ToUpdatedControl<ComboBox>(m_serialNoComboBox, unitInfo.AddressCH),
					SerialNoValidator);

				// Only the first eight rows make the form taller; further rows are reached by
				// scrolling the AutoScroll panel. For example, three rows 30 pixels tall with no
				// vertical margin give 90, so the form grows by 90 - 30 = 60.
				if (i < 8)
				{
					height += panel.Height + panel.Margin.Vertical;
				}
			}
			this.Height += (height - m_unitPanels.Height);
		}


		/// <summary>
		/// First throws if no control has the suffixed name, so the row for chAddress must already
		/// exist.
		/// </summary>
		private T ToUpdatedControl<T>(T control, int chAddress) where T : Control
		{
			return this.Controls.Find(ToUpdatedControlName(control, chAddress), true).First() as T;
		}


		private string ToUpdatedControlName(Control control, int chAddress)
		{
			return control.Name + "_" + chAddress;
		}


		/// <summary>
		/// For an unpaired CH the text is just the CH address. Otherwise CH 11 with CL 61 shows as
		/// "11（61".
		/// </summary>
		private string ChAndClToDisplayAddress(int addessCH, int addressCL)
		{
			var BIU = unableTsvOutputCHs.Select(x => x.Address);
			if (BIU.Contains(addessCH))
			{
				return addessCH.ToString();
			}
			return addessCH.ToString() + @"（" + addressCL.ToString();
		}


		/// <summary>
		/// Maps a kisyu code to its resource label; every other code gives an empty string.
		/// </summary>
		private string GetKisyuKeyName(eKisyuCodes kisyuInformation)
		{
			switch (kisyuInformation)
			{
				case eKisyuCodes.MINICHORE_20HP:
					return Properties.Resources.Reportoutput_001;
				case eKisyuCodes.MCHORE_20:
				case eKisyuCodes.WCHORE_20:
					return Properties.Resources.Reportoutput_000;
				default:
					return "";
			}
		}

		#region Event Handlers


		private void trendForm_OnCurrentDataTimeChanged(object sender, EventArgs e)
		{
			dispCurrentDateTime();
		}


		/// <summary>
		/// 親フォームまたは本フォームが非アクティブになった際の処理
		/// </summary>
		/// <param name="sender">基底クラス</param>
		/// <param name="e">デリゲート引数クラス</param>
		void OnClosedSub(object sender, EventArgs e)
		{
			// Hides this form when another visible form owned by the monitor form is open.
			var target = Application.OpenForms.OfType<Form>()
				.Where(x => x.Owner == m_monTrndFrm)
				.Where(x => x.Visible)
				.Where(x => x != this);
			if (target.Any())
			{
				this.Hide();
			}
		}

		/// <summary>
		/// 画面を前面に表示
		/// </summary>
		/// <param name="sender">基底クラス</param>
		/// <param name="e">EventArgs基底クラス</param>
		void OnReportDataOutputForm_Deactivate(object sender, EventArgs e)
		{
			this.BringToFront();
		}

		/// <summary>
		/// 画面を表示した際の処理です。
		/// </summary>
		private void WhenShowButtonClick()
		{
			// When the pairing check is declined, the form is hidden again and nothing is
			// refreshed.
			if (!isValidDataNumbers()) { this.Hide();  return; }
			dispCurrentDateTime();
			updateAccessNoComboBox();
			updateSaveDirectoryPathButtonStatus();
		}

		/// <summary>
		/// 対になるユニットが揃っていないユニットがあるかどうかを確認します。
		/// </summary>
		/// <returns>出力を続行しない場合はfalse</returns>
		private bool isValidDataNumbers()
		{
			// An unpaired CL only shows a message and stops. An unpaired CH asks Yes/No, and only
			// No stops.
			if (unableTsvOutputCLs.Any())
			{
				MessageBox.Show(
					string.Format(Properties.Resources.Under_collection_error, string.Join("\n", unableTsvOutputCLs.Select(x => x.Address.ToString()).ToArray()))
					);
				return false;
			}

			if (unableTsvOutputCHs.Any())
			{
				var r = MessageBox.Show(
					string.Format(Properties.Resources.Under_collection_error_2, string.Join("\n", unableTsvOutputCHs.Select(x => x.Address.ToString()).ToArray()))
					, "", MessageBoxButtons.YesNo);

				if (r == DialogResult.No)
				{
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// CL address a pairs with CH address a - 50; for example, CL 61 needs CH 11 to be
		/// monitored.
		/// </summary>
		private IEnumerable<UnitAttribute> GetUnableTsvOutputCLs()
		{
			var CLs = GetMonitorUnits(y => y is UnitAttributeCL);
			var CHs = GetMonitorUnits(y => y is UnitAttributeCH);

			return from cl in CLs
						 where !CHs.Any(ch => ch.Address == GetPairedCHAddressFromCLAddress(cl.Address))
						 select cl;
		}


		private IEnumerable<UnitAttribute> GetUnableTsvOutputCHs()
		{
			var CLs = GetMonitorUnits(y => y is UnitAttributeCL);

			return from ch in GetMonitorUnits(y => y is UnitAttributeCH)
						 where !CLs.Any(cl => cl.Address == GetPairedCLAddressFromCHAddress(ch.Address))
						 select ch;
		}


		/// <summary>
		/// Looks up the attribute of every monitored address, then applies the filter.
		/// </summary>
		private IEnumerable<UnitAttribute> GetMonitorUnits(Func<UnitAttribute,bool> func)
		{
			var units = from address in m_monMain.UnitAddress
								select m_Lib.UnitInfoManager.UnitAttributeInfo[address];

			return units.Where(func);
		}


		/// <summary>
		/// アクセスNoが変更された際の処理
		/// </summary>
		private void WhenAccessNoChanged()
		{
			// The access number is copied into every unit's TsvInfo first, because the file names
			// and the IsSameFile matching below read it from there.
			setAccessNo(m_accessNoComboBox.Text);
			var addresses = from unit in m_unitInfos
											select unit.AddressCH;
			showTsvFileInfo(addresses);
			updateSaveDirectoryPathButtonStatus();
			syncAllUnitInfos();
		}


		private void setAccessNo(string accessNo)
		{
			foreach (var unit in m_unitInfos)
			{
				unit.TsvInfo.AccessNo = accessNo;
			}
		}


		/// <summary>
		///「保存先設定」ボタンがクリックされた際の処理
		/// </summary>
		private void WhenSaveDirectoryPathButtonClick()
		{
			// The dialog only starts in the current folder if that folder still exists.
			using (var dlg = new System.Windows.Forms.FolderBrowserDialog())
			{
				dlg.Description = Properties.Resources.outputDirectorySet_0002;
				dlg.ShowNewFolderButton = true;

				if (existsDirectory(m_directoryTextbox.Text))
				{
					dlg.SelectedPath = m_directoryTextbox.Text;
				}

				if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					m_directoryTextbox.Text = dlg.SelectedPath;
				}

				new SettingManager().SetTsvFileOutputPath(dlg.SelectedPath);
			}

			// After a folder change, the access-number list, the serial lists, the labels and the
			// buttons are rebuilt from the new folder.
			updateAccessNoComboBox();
			var accessNos = from unit in m_unitInfos
											select unit.AddressCH;
			showTsvFileInfo(accessNos);

			syncAllUnitInfos();
			updateSaveDirectoryPathButtonStatus();
		}

		/// <summary>
		/// ユニットパネルの「出力」ボタンのイベントハンドラです。
		/// </summary>
		/// <param name="sender">基底クラス</param>
		/// <param name="e">デリゲート引数クラス</param>
		private void AboutUnitPanel_Click(object sender, EventArgs e)
		{
			// The sender's parent is the row panel, whose Tag holds that row's UnitInfo.
			outputReportDataFiles(new[] { (sender as Control).Parent.Tag as UnitInfo });
		}

		/// <summary>
		/// 「一括出力」ボタンがクリックされた際の処理です。
		/// </summary>
		private void WhenUpdateAllClick()
		{
			outputReportDataFiles(m_unitInfos);
		}


		/// <summary>
		/// The monitor form is disabled while files are written. The finally block re-enables it
		/// and clears the progress even when the overwrite question is declined. A declined
		/// question returns from inside the try, so the refresh steps after the finally block are
		/// skipped.
		/// </summary>
		private void outputReportDataFiles(IEnumerable<UnitInfo> infos)
		{
			try
			{
				m_monTrndFrm.Enabled = false;

				if (!showOverwriteConfirm(infos)) { return; }
				int idx = 1;
				foreach (var i in infos)
				{
					// For example, the second of five units shows the progress format with 2 and
					// 5.
					showProgress(idx, infos.Count());
					outputReportDataFile(i);
					idx++;
				}

			}
			finally
			{
				m_monTrndFrm.Enabled = true;
				clearProgress();
			}

			updateAccessNoComboBox();


			showTsvFileInfo(from x in infos select x.AddressCH);


			syncUnitInfos(from x in infos select x.AddressCH);
		}


		/// <summary>
		/// 「先頭」ボタンクリック時の処理
		/// </summary>
		private void WhenPreviousButtonClick()
		{
			m_monTrndFrm.FirstButtonClick();
		}

		/// <summary>
		/// 「前へ」ボタンクリック時の処理
		/// </summary>
		private void WhenProvisoButtonClick()
		{
			m_monTrndFrm.PreviousButtonClick();
		}

		/// <summary>
		/// 「次へ」ボタンクリック時の処理
		/// </summary>
		private void WhenNextButtonClick()
		{
			m_monTrndFrm.NextButtonClick();
		}

		/// <summary>
		/// 「最後」ボタンクリック時の処理
		/// </summary>
		private void WhenLastButtonClick()
		{
			m_monTrndFrm.LastButtonClick();
		}

		/// <summary>
		/// 閉じるボタンクリック時の処理
		/// </summary>
		private void WhenCloseButtonClick()
		{
			// Only in offline mode with a valid access number does the form ask Yes/No/Cancel.
			// Cancel keeps the form open. Yes, or any unit whose file is newer than
			// ScreenDisplayTime, writes the DTR settings TSV; the Yes answer is passed through as
			// a flag.
			bool isValidAN = ReportDataOutputForm_DTR.isValidAccessNo(m_accessNoComboBox.Text);

			if (isValidAN && (m_Lib.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OfflineMode))
			{
				DialogResult result = MessageBox.Show(
					Properties.Resources.QWindowFormPointQuestion_0001 + System.Environment.NewLine +
					Properties.Resources.QWindowFormPointQuestion_0002 + System.Environment.NewLine +
					Properties.Resources.QWindowFormPointQuestion_0003,
					"",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question);

				if (result == DialogResult.Cancel) return;

				if (result == DialogResult.Yes || this.m_unitInfos.Any(x => x.IsUpdated(ScreenDisplayTime)))
				{
					new DTRSettingTsvOutputProcedure(m_monMain, ScreenDisplayTime).OutputDTRSettingTsv(
						m_unitInfos,
						m_accessNoComboBox.Text,
						m_directoryTextbox.Text,
						result == DialogResult.Yes,
						true);
				}
			}
			this.Hide();
		}

		#endregion

		/// <summary>
		/// Fills the access-number list with the subfolder names of the output directory that match
		/// the access-number format. If the directory is missing, the current list is left
		/// unchanged.
		/// </summary>
		public void updateAccessNoComboBox()
		{

			string outdir = m_directoryTextbox.Text;
			if (!existsDirectory(outdir))
			{
				return;
			}

			var AccessNos = from x in Directory.GetDirectories(outdir)
											select Path.GetFileName(x);

			AccessNos = AccessNos.Where(ReportDataOutputForm_DTR.isValidAccessNo);

			m_accessNoComboBox.Items.Clear();
			m_accessNoComboBox.Items.AddRange(AccessNos.ToArray());
		}


		/// <summary>
		/// For each given CH row, the serial list holds the distinct, non-empty serial numbers
		/// found in the files of the current access-number folder for that CH, in sorted order.
		/// </summary>
		private void showTsvFileInfo(IEnumerable<int> targets)
		{
			var tsvFiles = getTsvFileInfos(m_accessNoComboBox.Text);

			foreach (int address in targets)
			{

				var comboBox = ToUpdatedControl<ComboBox>(m_serialNoComboBox, address);

				var serialNos = tsvFiles.Where(x => x.AddressCH == address)
					.Select(x => x.SerialNo)
					.Distinct()
					.Where(x => !string.IsNullOrEmpty(x))
					.OrderBy(x => x);

				comboBox.Items.Clear();
				comboBox.Items.AddRange(serialNos.ToArray());
			}
		}

		/// <summary>
		/// Each row's button checks only its own unit, while the all-units button needs every unit
		/// to pass.
		/// </summary>
		private void updateSaveDirectoryPathButtonStatus()
		{
			foreach (var i in m_unitInfos)
			{
				var button = ToUpdatedControl<Button>(m_outputButton, i.AddressCH);
				button.Enabled = canSyncUnitInfos(new[] { i.AddressCH });
			}

			m_outputAllButton.Enabled = canSyncUnitInfos(from x in m_unitInfos select x.AddressCH);
		}

		private void syncAllUnitInfos()
		{
			syncUnitInfos(from x in m_unitInfos select x.AddressCH);
		}

		/// <summary>
		/// 指定した計測機器の追加情報を必要に応じて更新します。
		/// </summary>
		/// <param name="chAddresses">計測機器のCHアドレス</param>
		private void syncUnitInfos(IEnumerable<int> chAddresses)
		{
			// Lazy query, so it is enumerated again by both loops below.
			var units = m_unitInfos.Where(x => chAddresses.Contains(x.AddressCH));

			foreach (var unit in units)
			{
				// Every targeted label is blanked first. The second loop returns at the first unit
				// that fails canSyncUnitInfos, so later units keep blank labels.
				unit.LastModified = "";
				ToUpdatedControl<Label>(m_tmLabel, unit.AddressCH).Text = unit.LastModified;
			}

			string accessNo = m_accessNoComboBox.Text;
			var tsvInfos = getTsvFileInfos(accessNo);
			foreach (var unit in units)
			{
				if (!canSyncUnitInfos(new[] { unit.AddressCH }))
				{
					return;
				}
				var item = tsvInfos.FirstOrDefault(x => x.IsSameFile(unit.TsvInfo));
				if (item != null)
				{
					// The user's typed serial is kept, because IsSameFile compares serials
					// ignoring case. TsvInfo is then replaced, so LastModified now comes from the
					// file on disk.
					item.SerialNo = unit.TsvInfo.SerialNo;
					unit.TsvInfo = item;
					ToUpdatedControl<Label>(m_tmLabel, unit.AddressCH).Text = unit.LastModified;
				}
			}
		}

		/// <summary>
		/// Reads the folder built from the output path and the access number. Any exception, such
		/// as a missing folder, yields an empty list. Files whose parsed access number differs are
		/// dropped.
		/// </summary>
		private IEnumerable<tsvFileInfo> getTsvFileInfos(string accessNo)
		{
			string path = tsvFileInfo.GetDirectoryPath(m_directoryTextbox.Text, accessNo);
			var items = new List<tsvFileInfo>();
			try
			{
				var filepaths = Directory.GetFiles(path);
				foreach (var filePath in filepaths)
				{
					var item = tsvFileInfo.LoadFromFile(filePath);
					if ((item != null) && (item.AccessNo == accessNo))
					{
						items.Add(item);
					}
				}
			}
			catch { }
			return items;
		}


		/// <summary>
		/// 表示中データの日時を表示
		/// </summary>
		private void dispCurrentDateTime()
		{
			// Caches the shown time; outputReportDataFile uses it as the only time to output.
			this.m_dTime = this.m_monTrndFrm.CurrentDataTime;
			this.m_timeLabel.Text = (this.m_dTime).ToString(Properties.Resources.MonitorTrendForm_001);
		}
		#region CheckConditions

		/// <summary>
		/// 指定したユニットの出力条件が揃っているかどうかを判定します。
		/// </summary>
		/// <param name="addresses">ユニットアドレス</param>
		/// <returns>妥当な場合はtrue</returns>
		private bool canSyncUnitInfos(IEnumerable<int> addresses)
		{

			// All four checks must pass: the directory exists, every serial is valid, the access
			// number is valid and every unit has a non-empty Type.
			if (!existsDirectory(m_directoryTextbox.Text))
			{
				return false;
			}
			if (addresses.Select(ToUnitInfo).Any(x => !isValidSerialNo(x.SerialNo)))
			{
				return false;
			}
			if (!isValidAccessNo(m_accessNoComboBox.Text))
			{
				return false;
			}
			if (addresses.Select(ToUnitInfo).Any(x => string.IsNullOrEmpty(x.Type)))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// First throws when no row has this CH address.
		/// </summary>
		private UnitInfo ToUnitInfo(int address)
		{
			return m_unitInfos.First(x => x.AddressCH == address);
		}

		/// <summary>
		/// 出力先のディレクトリが存在するかどうかを判定します。
		/// </summary>
		/// <param name="directory">出力先のディレクトリ</param>
		/// <returns>存在する場合はtrue</returns>
		private bool existsDirectory(string directory)
		{
			return Directory.Exists(directory);
		}

		/// <summary>
		/// <see cref="m_accessNoComboBox"/>から取得したAccessNoとして、妥当かどうかを判定します。
		/// </summary>
		/// <param name="accessNo"><see cref="m_accessNoComboBox"/>から取得したAccessNo</param>
		/// <returns>妥当な場合はtrue</returns>
		public static bool isValidAccessNo(string accessNo)
		{
			return Regex.IsMatch(accessNo, MatchAccessNoFormat);
		}

		/// <summary>
		/// <see cref="m_serialNoComboBox"/>から取得したシリアルNoとして、妥当かどうかの判定します。
		/// </summary>
		/// <param name="serialNo"><see cref="m_serialNoComboBox"/>から取得したシリアルNo</param>
		/// <returns>妥当な場合はtrue</returns>
		public static bool isValidSerialNo(string serialNo)
		{
			return Regex.IsMatch(serialNo, MatchSerialNoFormat);
		}

		/// <summary>
		/// Returns true at once when no matching file exists. Otherwise it lists the existing file
		/// names and returns false on No. On Yes it deletes those files, ignoring any delete
		/// failure.
		/// </summary>
		bool showOverwriteConfirm(IEnumerable<UnitInfo> units)
		{
			var existsFiles = units.SelectMany(getExistsTsvFile).ToList();
			if (existsFiles.Any())
			{
				var sb = new StringBuilder();
				existsFiles.ForEach(x => sb.AppendLine(x.GetFileName()));

				if (MessageForm.Show(this, MessageForm.MessageCode.Q03101, sb.ToString()) == DialogResult.No)
				{
					return false;
				}

				foreach (var f in existsFiles)
				{
					try
					{
						File.Delete(Path.Combine(f.GetDirectoryPath(m_directoryTextbox.Text), f.GetFileName()));
					}
					catch { }
				}
			}
			return true;
		}

		/// <summary>
		/// Only files loaded with a LastModified value can match, because IsSameFile rejects items
		/// whose LastModified is empty.
		/// </summary>
		IEnumerable<tsvFileInfo> getExistsTsvFile(UnitInfo unitInfo)
		{
			var tsvInfos = getTsvFileInfos(unitInfo.TsvInfo.AccessNo);

			return from x in tsvInfos
						 where x.IsSameFile(unitInfo.TsvInfo)
						 select x;
		}


		void outputReportDataFile(UnitInfo unitInfo)
		{
			// The paired CL address is sent only when that unit is monitored, which is the case
			// for unpaired CH units the user chose to continue with.
			var address = new List<int>();
			address.Add(unitInfo.AddressCH);
			if (m_monMain.UnitAddress.Contains(unitInfo.AddressCL))
			{
				address.Add(unitInfo.AddressCL);
			}

			try
			{
				m_monMain.OutputReportDataFile(m_Lib,
						m_monMain.MonitorLib.RequestID,
						address,
						new List<DateTime>() { m_dTime },
						unitInfo.TsvInfo.GetDirectoryPath(m_directoryTextbox.Text),
						unitInfo.TsvInfo.GetFileName()


				 );
			}
			catch (Exception ex)
			{
				// A failure for one unit shows an error with its CH address and the exception
				// message, then the loop moves on to the next unit.
				MessageBox.Show(
						string.Format(Properties.Resources.Report_Cannot_Output + System.Environment.NewLine +
						Properties.Resources.Report_Continue,
				unitInfo.AddressCH.ToString(),
				ex.Message),
						Properties.Resources.Message_Title,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
			}
		}


		#endregion

		/// <summary>
		/// ステータスバーに進捗状況を表示します。
		/// </summary>
		/// <param name="val">現在値</param>
		/// <param name="max">最大値</param>
		private void showProgress(int val, int max)
		{
			try
			{
				// Update repaints at once, because output runs on the UI thread.
				m_statusStripLabel.Text = String.Format(progressFormat, val, max);
				this.Update();
			}
			catch { }
		}
		/// <summary>
		/// ステータスバーの進捗状況をクリアします。
		/// </summary>
		private void clearProgress()
		{
			m_statusStripLabel.Text = "";
			this.Update();
		}

		#region util関数

		/// <summary>
		/// A fixed offset of 50 links the pair; for example, CH 11 pairs with CL 61.
		/// </summary>
		public static int GetPairedCLAddressFromCHAddress(int chAddress)
		{
			return chAddress + 50;
		}

		public static int GetPairedCHAddressFromCLAddress(int clAddress)
		{
			return clAddress - 50;
		}


		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}
	}
}
