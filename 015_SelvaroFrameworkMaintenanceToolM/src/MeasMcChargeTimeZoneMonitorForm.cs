/*
 * Fetches a microcomputer's charge time zone settings for each channel and each day of the week,
 * shows them in a grid, and can export that grid as CSV. The constructor allocates an empty list
 * for every channel and day. On load the grid is laid out with 20 hidden rows per channel.
 * InitScreen then runs GetData for each configured channel on a background worker while a wait
 * dialog blocks the UI. SetResultToScreen then reveals the configured channels' rows and fills
 * them only if every fetch succeeded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// マイコンに設定されている充電時間帯設定情報を取得するフォーム。
	/// </summary>
	public partial class MeasMcChargeTimeZoneMonitorForm : Form
	{
		#region Declarations.

		// ＣＨ数。
		private const int ChCount = 4;
		// FlexGridの各ＣＨの行数。
		private const int ChRowCount = 20;
		// コア数。
		private const int CoreCount = 7;

		private MeasMcSettingModel microcomputer;
		private MeasMcChargeTimeZoneMonitor chargeTimeZoneMonitor;
		private int addr;
		private DateTime monitorDateTime;
		private IContainer components;
		private Label dateTimeLabel;
		private Button closeButton;
		private Button outputCsvButton;
		private C1FlexGrid resultFlexGrid;
		/// <summary>
		/// Indexed [ch - 1, day], so channel 2 on Tuesday is at [1, 2]; GetData refills each list
		/// and SetResultToScreen reads it.
		/// </summary>
		private List<MeasMcCoreSettingModel>[,] timeZoneSettingInfo = new List<MeasMcCoreSettingModel>[ChCount, CoreCount];

		#endregion

		#region Constructors.

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="addr">ユニット番号ボックスに設定されているアドレス。</param>
		/// <param name="mcSetting">取得対象のマイコン設定。</param>
		public MeasMcChargeTimeZoneMonitorForm(int addr, MeasMcSettingModel mcSetting)
		{
			this.InitializeComponent();

			this.addr = addr;
			this.chargeTimeZoneMonitor = new MeasMcChargeTimeZoneMonitor(MainProcess.mtNetLibrary);
			this.microcomputer = mcSetting;

			// Every slot gets a list before any fetch, so GetData and SetResultToScreen never meet
			// a null entry.
			for (int ch = 0; ch < ChCount; ch++)
			{
				for (int core = 0; core < CoreCount; core++)
				{
					this.timeZoneSettingInfo[ch, core] = new List<MeasMcCoreSettingModel>();
				}
			}
		}

		#endregion

		#region Events.

		/// <summary>
		/// 閉じるボタンクリック時アクションメソッド。
		/// </summary>
		/// <param name="sender">イベントソース。</param>
		/// <param name="e">イベントパラメータ。</param>
		private void closeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 表示結果をcsvファイルに出力するメソッド。
		/// </summary>
		/// <param name="sender">イベントソース。</param>
		/// <param name="e">イベントパラメータ。</param>
		private void OutputCsvButton_Click(object sender, EventArgs e)
		{
			CsvSeparatorSelectForm separatorForm = new CsvSeparatorSelectForm();
			#pragma warning disable CA1806 // メソッドの戻り値を使用しないパラメーターが検出されました
			separatorForm.ShowDialog(this);
			#pragma warning restore CA1806 // メソッドの戻り値を使用しないパラメーターが検出されました

			char separator;
			// Only the first two buttons choose a separator; any other result returns without
			// writing a file.
			switch (separatorForm.SelectedButton)
			{
				case CsvSeparatorSelectForm.eSelectedButton.Button1:
					separator = ',';
					break;
				case CsvSeparatorSelectForm.eSelectedButton.Button2:
					separator = ';';
					break;
				default:
					 return;
			}

			// On success a process is started for the output; on failure a warning is shown and
			// nothing is opened.
			if (this.OutputCsv(separator))
			{
				// ファイルオープンする。
				#pragma warning disable CA1416 // プラットフォームの互換性を検証
				System.Diagnostics.Process.Start(Q.rc(), Q.gt());
				#pragma warning restore CA1416 // プラットフォームの互換性を検証
			}
			else
			{
				MessageBox.Show(this, Resources.Message_OutputFileFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

		}

		/// <summary>
		/// フォームが最初に表示されるときに発生するイベント。
		/// </summary>
		/// <param name="sender">イベントソース。</param>
		/// <param name="e">イベントパラメータ。</param>
		private void MeasMcChargeTimeZoneMonitorForm_Load(object sender, EventArgs e)
		{
			DpiSetting.ResetFontSize(this);

			C1FlexGrid flexGrid = this.resultFlexGrid;

			// ヘッダ部を変更。
			flexGrid.Rows[0].AllowMerging = true;   // １行目を結合モードにする。
			// The top-left caption is copied into the second header row so the merged fixed cells
			// show it across both header rows.
			flexGrid[1, 0] = flexGrid[0, 0];

			// ２行目の各項目を設定。
			for (int core = 0; core < CoreCount; core++)
			{
				// Each day takes two columns after the fixed columns: setting time at Cols.Fixed +
				// 2k and unit price at Cols.Fixed + 2k + 1.
				flexGrid[1, flexGrid.Cols.Fixed + core * 2] = Resources.MeasMcChargeTimeZoneMonitorForm_SettingTimeStr;
				flexGrid[1, flexGrid.Cols.Fixed + core * 2 + 1] = Resources.MeasMcChargeTimeZoneMonitorForm_UnitPriceStr;
			}

			// Two header rows plus 4 channels × 20 rows gives 82 rows.
			flexGrid.Rows.Count = 2 + ChRowCount * ChCount;
			for (int ch = 1; ch <= ChCount; ch++)
			{
				// With Rows.Fixed = 2, channel 3 starts at 2 + 2 × 20 = 42.
				var row = flexGrid.Rows.Fixed + ((ch - 1) * ChRowCount);

				flexGrid[row, 0] = Resources.CaptionCh + ch;

				for (int count = 1; count < ChRowCount; count++)
				{
					// Every row of a channel block gets the same label, so the first column can
					// merge into one cell per channel.
					flexGrid[row + count, 0] = flexGrid[row, 0];
				}
			}

			// All data rows start hidden; only configured channels are revealed later, and the CSV
			// export skips hidden rows.
			for (int row = flexGrid.Rows.Fixed; row < flexGrid.Rows.Count; row++)
			{
				flexGrid.Rows[row].Visible = false;
			}

			this.InitScreen();
			// Because InitScreen blocks until the fetch ends, this timestamp is taken after the
			// fetch; it feeds the label, the CSV file name and the CSV header.
			this.monitorDateTime = DateTime.Now;

			this.dateTimeLabel.Text = Resources.PcDateTime + MainteAppliCommon.ToDateTimeString(this.monitorDateTime);

			this.resultFlexGrid = DpiSetting.GetFlexGridStyle(this, this.resultFlexGrid);
		}

		/// <summary>
		/// 初期画面を表示する。
		/// </summary>
		private void InitScreen()
		{
			var pending = new BackgroundWorker();
			// Written by the worker and read after ShowDialog returns; it stays true when no
			// channel is configured.
			bool monResult = true;

			var waitForm = new WaitMonitorForm(false);

			waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
			pending.DoWork += delegate
			{
				// 取得する有効ＣＨ分処理する。
				for(var ch = 1; ch <= ChCount; ch++)
				{
					// ChPulseSetting is indexed by the 1-based channel number, unlike
					// timeZoneSettingInfo.
					if(this.microcomputer.ChPulseSetting[ch].IsConfigured)
					{
						monResult = this.GetData(ch);

						if(!monResult)
						{
							// Stops at the first failure; lists already filled for earlier
							// channels are left in place but not shown, because SetResultToScreen
							// fills nothing on failure.
							break;
						}
					}
				}

				// The worker thread cannot touch the form directly, so closing goes through BeginInvoke
				// on the UI thread.
				this.BeginInvoke(new MethodInvoker(delegate { waitForm.Close(); waitForm.Dispose(); }));
			};

			pending.RunWorkerAsync();

			// ShowDialog blocks until the worker's BeginInvoke closes the dialog, and its message
			// loop is what runs that queued close, so all fetches are finished before the results
			// are placed.
			waitForm.ShowDialog(this);

			// 取得データの画面設定。
			this.SetResultToScreen(monResult);

			if (!monResult)
			{
				MessageBox.Show(this, Resources.MeasMcChargeTimeZoneMonitorForm_Message_MonitorFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			
		}

		/// <summary>
		/// ＣＨの料金時間帯設定を曜日(日曜から土曜)ごとに取得する。
		/// </summary>
		/// <param name="ch">ＣＨ番号。</param>
		/// <returns>取得成功：true、取得失敗：false。</returns>
		private bool GetData(int ch)
		{
			for (int core = 0; core < CoreCount; core++)
			{
				// The list is cleared before refilling so a repeated fetch does not append to old
				// entries.
				List<MeasMcCoreSettingModel> setting = this.timeZoneSettingInfo[ch - 1, core];
				setting.Clear();
				// core casts to DayOfWeek, 0 Sunday through 6 Saturday; a failure on any day ends
				// the channel with false.
				if (!this.chargeTimeZoneMonitor.SendChargeTimeZoneMonitor(this.addr, ch, (DayOfWeek)core, ref setting))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 取得データを画面表示する。
		/// </summary>
		/// <param name="monResult">監視成功：true、監視失敗：false。</param>
		private void SetResultToScreen(bool monResult)
		{
			for (int ch = 1; ch <= ChCount; ch++)
			{
				if(!this.microcomputer.ChPulseSetting[ch].IsConfigured)
				{
					continue;
				}

				var row = this.resultFlexGrid.Rows.Fixed + ((ch - 1) * ChRowCount);

				for (int count = 0; count < ChRowCount; count++)
				{
					this.resultFlexGrid.Rows[row + count].Visible = true;
				}

				// On failure the configured rows are still shown, but they stay empty.
				if (!monResult)
				{
					continue;
				}

				for (int core = 0; core < CoreCount; core++)
				{
					var settingCount = this.timeZoneSettingInfo[ch - 1, core].Count;
					var resultColumn = core * 2;

					for (int index = 0; index < settingCount; index++)
					{
						// Entry n goes to row offset n in the channel block; for day k the time
						// string goes to column 2k + 1 and the price category to 2k + 2.
						this.resultFlexGrid[row + index, resultColumn + 1] = this.timeZoneSettingInfo[ch - 1, core][index].GetTimeZoneStr();
						this.resultFlexGrid[row + index, resultColumn + 2] = this.timeZoneSettingInfo[ch - 1, core][index].PriceCategory;
					}

				}

			}

		}

		/// <summary>
		/// csv出力を行う。
		/// </summary>
		/// <param name="strSeparator">指定された区切り文字。</param>
		/// <returns>出力成功：true、出力失敗：false。</returns>
		private bool OutputCsv(char strSeparator)
		{
			// The name is built from a format and the monitoring timestamp, so exporting the same
			// monitoring twice gives the same file name.
			string strOutPutFileName = String.Format(Q.rsi(), this.monitorDateTime.ToString(Q.rrf()));

			try
			{
				using (CsvWriter csvWriter = new CsvWriter(strOutPutFileName, strSeparator))
				{
					csvWriter.Write(this.OutputHeader(strSeparator));
					csvWriter.WriteBlankLine();

					// The loop starts at row 0, so it writes the two header rows as well as the
					// visible data rows; each row carries every column, including the channel
					// label.
					for(var row = 0; row < this.resultFlexGrid.Rows.Count; row++)
					{
						if (this.resultFlexGrid.Rows[row].Visible == false) {
							continue;
						}

						var gridDatas = this.GetResultFlexGridDatas(row);
						csvWriter.WriteLine(gridDatas);
					}

				}
			}
			catch(Exception)
			{
				// Any exception from creating or writing the file is reported as false, and the
				// caller then shows the failure warning.
				return false;
			}

			return true;
		}

		/// <summary>
		/// csvのヘッダ部を出力する。
		/// </summary>
		/// <param name="strSeparator">指定された区切り文字。</param>
		/// <returns>csvのヘッダ部。</returns>
		private string OutputHeader(char strSeparator)
		{
			// ヘッダ部を作成します。
			StringBuilder sb = new StringBuilder();
			// First line: formatted unit number, separator, then unit name looked up by addr;
			// second line: monitor date caption, separator, timestamp.
			sb.Append(Resources.MainForm_008 + Q.zi());
			sb.Append(this.addr.ToString(Q.atc()));	// ユニット番号
			sb.Append(strSeparator);					
			sb.Append(Resources.MainForm_009 + Q.zi());
			sb.Append(MainProcess.mtNetLibrary.UnitAttributeInfo[this.addr].AttributeName);	// ユニット名
			sb.AppendLine();

			sb.Append(Resources.MonitorDateString);		// 監視日時
			sb.Append(strSeparator);
			sb.Append(MainteAppliCommon.ToDateTimeString(this.monitorDateTime));
			sb.AppendLine();

			return sb.ToString();
		}

		/// <summary>
		/// データグリッドの内容をオブジェクト配列に格納する。
		/// </summary>
		/// <param name="row">データグリッド行。</param>
		/// <returns>データグリッド内容の行オブジェクト。</returns>
		private object[] GetResultFlexGridDatas(int row)
		{
			// One object per grid column, fixed columns included, so CSV rows line up with the
			// grid.
			var gridDatas = new object[this.resultFlexGrid.Cols.Count];

			for (int col = 0; col < this.resultFlexGrid.Cols.Count; col++)
			{
				gridDatas[col] = this.resultFlexGrid[row, col];
			}

			return gridDatas;
		}

		#endregion

		#region Private.

		/// <summary>
		/// アンマネージ リソースを解放し、オプションでマネージ リソースも解放します
		/// </summary>
		/// <param name="disposing"> マネージ リソースを解放する場合は true。それ以外の場合は false。</param>
		protected override void Dispose(bool disposing)
		{
			// The designer components are disposed only on an explicit dispose, not from a
			// finalizer.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasMcChargeTimeZoneMonitorForm));
			this.dateTimeLabel = new System.Windows.Forms.Label();
			this.closeButton = new System.Windows.Forms.Button();
			this.outputCsvButton = new System.Windows.Forms.Button();
			this.resultFlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.resultFlexGrid)).BeginInit();
			this.SuspendLayout();
			//
			// dateTimeLabel
			//
			resources.ApplyResources(this.dateTimeLabel, Q.sy());
			this.dateTimeLabel.Name = Q.sy();
			//
			// closeButton
			//
			resources.ApplyResources(this.closeButton, Q.vev());
			this.closeButton.Name = Q.vev();
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			//
			// outputCsvButton
			//
			resources.ApplyResources(this.outputCsvButton, Q.syzz());
			this.outputCsvButton.Name = Q.syzz();
			this.outputCsvButton.UseVisualStyleBackColor = true;
			this.outputCsvButton.Click += new System.EventHandler(this.OutputCsvButton_Click);
			//
			// resultFlexGrid
			//
			this.resultFlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.resultFlexGrid.AllowEditing = false;
			this.resultFlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
			this.resultFlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.resultFlexGrid, Q.sze());
			this.resultFlexGrid.Name = Q.sze();
			this.resultFlexGrid.Rows.Count = 20;
			this.resultFlexGrid.Rows.DefaultSize = 18;
			this.resultFlexGrid.Rows.Fixed = 2;
			this.resultFlexGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.resultFlexGrid.StyleInfo = resources.GetString(Q.szf());
			this.resultFlexGrid.TabStop = false;
			this.resultFlexGrid.UseCompatibleTextRendering = true;
			//
			// MeasMcChargeTimeZoneMonitorForm
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, Q.zr());
			this.Controls.Add(this.dateTimeLabel);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.outputCsvButton);
			this.Controls.Add(this.resultFlexGrid);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = Q.hss();
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.MeasMcChargeTimeZoneMonitorForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.resultFlexGrid)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#endregion
	}
}
