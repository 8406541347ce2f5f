/*
 * Reads one unit's interlock settings over the shared library, shows up to 24 numbered entries in
 * a grid beside two pairs of mode checkboxes and an interval, lets the user copy, edit and delete
 * entries in memory, and then sends everything back or exports it to CSV. Each device exchange
 * runs on a BackgroundWorker while a modal wait dialog blocks the UI thread, and the worker closes
 * that dialog through Invoke. _interlockControlList, _specialCondition and _envMcSetting are
 * filled by the monitor step and read by the edit, validation and send steps. Load must read the
 * option and temperature settings before any check uses them. Changing to a unit with other
 * attributes hands off through _nextForm and closes this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 自律制御設定のメイン画面
    /// </summary>
	public class EnvMcInterlockControlSettingForm : Form, ITransitionableForm
	{
		#region 定数

		/// <summary>
		/// Upper bound used by UpdateMonitoringIntervalTextBox. A larger interval is cut down to
		/// 7200 before it is sent or used as the error replacement value.
		/// </summary>
		private const int InterlockExecInterval_Max = 7200; // [s]
		private const int InterlockExecInterval_Min = 0; // [s]

		#endregion

		#region クラス変数

		/// <summary>
		/// Every monitor, send, configuration query, temperature conversion and display-type lookup
		/// on this form goes through this object. It is built on MainProcess.mtNetLibrary.
		/// </summary>
		private EnvMcInterlockControlSetting _interlockControlSetting;
		/// <summary>
		/// Unit address whose settings are shown. _refChildUnitButton_Click replaces it only after
		/// a unit with matching attributes passes the configured check.
		/// </summary>
		private int _selectedAdress;
		/// <summary>
		/// Entries keyed by interlock number 1..24, which is the grid index and not the grid row. A
		/// missing key means an empty row. A successful monitor replaces the whole dictionary,
		/// while edit, paste-save and delete change it in place.
		/// </summary>
		private Dictionary<int, InterlockControlModel> _interlockControlList = new Dictionary<int, InterlockControlModel>();
		/// <summary>
		/// Operation-mode flags and execution interval. A successful monitor replaces it, and
		/// _sendButton_Click replaces it with GatherInterlockCondition's result just before
		/// sending.
		/// </summary>
		private InterlockControlSpecialConditionModel _specialCondition = new InterlockControlSpecialConditionModel();
		/// <summary>
		/// Stays null unless an address change moves to the DC form. The caller reads it through
		/// NextForm after this form closes.
		/// </summary>
		private ITransitionableForm _nextForm;
		/// <summary>
		/// Source entry number chosen by the paste button for a later new save. Zero means none is
		/// chosen, and _newSaveButton_Click then does nothing. Load, a successful re-monitor and
		/// delete reset it to 0.
		/// </summary>
		private int _selectedInterlockNumber;
		/// <summary>
		/// Set by GetCurrentDateAndSetToTextBox and formatted into the CSV file name.
		/// </summary>
		private DateTime _monitoringTime;
		/// <summary>
		/// The fourth monitor step writes it directly through an out parameter rather than into a
		/// buffer. IsRegistered, the edit dialog and SettingInterlockControl read it.
		/// </summary>
		private EnvMcSettingModel _envMcSetting;
		/// <summary>
		/// Loaded in Load from SettingManager. Its McTemp, McSave and McFanSpeed flags gate what
		/// IsRegistered and the send check allow.
		/// </summary>
		private InterlockOptionSettingModel _interlockOption;
		/// <summary>
		/// Loaded in Load and passed through ConvertTempValue. Its HeatValueMin and HeatValueMax
		/// bound the inclusive range in IsTempInDistributionValueRange.
		/// </summary>
		private InterlockTemperatureSettingModel _interlockTemperature;

		/// <summary>
		/// Elements 0 and 1 map to the first and second checkbox pairs. The operation-mode arrays
		/// use indexes 1 and 2, so loops over these arrays subtract 1.
		/// </summary>
		private Label[] _permitLabel = new Label[2];
		private CheckBox[] _prohibitEnableCheckBox = new CheckBox[2];
		private CheckBox[] _permitOperationCheckBox = new CheckBox[2];

		#endregion

		#region コンストラクタ

		/// <summary>
		/// Only builds the controls and the settings wrapper. No device access happens until the
		/// Load event.
		/// </summary>
		public EnvMcInterlockControlSettingForm(int address)
		{
			// デザイナ サポートに必要なメソッド。コード エディタで変更しないでください
			InitializeComponent();

			_interlockControlSetting = new EnvMcInterlockControlSetting(MainProcess.mtNetLibrary);
			_selectedAdress = address;

			// Putting the designer controls into arrays lets the display, gather and CSV loops
			// reach both pairs by index.
			_permitLabel[0] = _operationInterLockPermitMenuLabel;
			_permitLabel[1] = _operationInAbnormalPermitMenuLabel;
			_prohibitEnableCheckBox[0] = _prohibitOperationCmd1CheckBox;
			_prohibitEnableCheckBox[1] = _prohibitOperationCmd2CheckBox;
			_permitOperationCheckBox[0] = _permitOperationCmd1CheckBox;
			_permitOperationCheckBox[1] = _permitOperationCmd2CheckBox;
		}

		#endregion

		#region ITransitionalForm メンバ

		/// <summary>
		/// 次に移動するフォーム
		/// </summary>
		public ITransitionableForm NextForm()
		{
			// A null result means the caller should not open another form.
			return _nextForm;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// 行位置をインダックスに変換
		/// </summary>
		/// <param name="row">行位置</param>
		/// <returns>インダックス</returns>
		private int RowToIndex(int row)
		{
			// Turns a grid row into an interlock number. With Rows.Fixed set to 2 in
			// InitializeComponent, row 2 gives 1 and row 25 gives 24. The caption row 1 gives 0,
			// which is never a key.
			return row - _interlockControlSettingFlex.Rows.Fixed + 1;
		}

		/// <summary>
		/// インダックスを行位置に変換
		/// </summary>
		/// <param name="index">インダックス</param>
		/// <returns>行位置</returns>
		private int IndexToRow(int index)
		{
			// Inverse of RowToIndex: number 1 gives row 2 and number 24 gives row 25, the last of
			// the grid's 26 rows.
			return index + _interlockControlSettingFlex.Rows.Fixed - 1;
		}

		/// <summary>
		/// 自律制御一覧表グリッドを初期化
		/// </summary>
		private void IniteInterlockControlListFlex()
		{
			// Passing null blanks all five data cells of each of the 24 rows. The count matches
			// the 26 grid rows minus the 2 fixed rows.
			for (var i = 1; i <= 24; i++)
			{
				DisplayInterlockControlList(i, null);
			}
		}

		/// <summary>
		/// 自律制御一覧表グリッドにヘッダーを描画
		/// </summary>
		private void DrawInterlockControlListFlexHeader()
		{
			// Copying cell (0,0) into (1,0) gives both fixed rows the same value in the index
			// column. With merging allowed on fixed cells, they then show as one header cell.
			_interlockControlSettingFlex.Rows[0].AllowMerging = true;
			_interlockControlSettingFlex[1, 0] = _interlockControlSettingFlex[0, 0];
			for (var i = 1; i <= 2; i++)
			{
				// The second fixed row holds the captions for data columns 1 to 5, in the order
				// DisplayInterlockControlList fills them.
				_interlockControlSettingFlex[1, 1] = Resources.CaptionChNo;
				_interlockControlSettingFlex[1, 2] = Resources.InterlockCondition;
				_interlockControlSettingFlex[1, 3] = Resources.InterlockTarget;
				_interlockControlSettingFlex[1, 4] = Resources.RegularSendTime;
				_interlockControlSettingFlex[1, 5] = Resources.InterlockOperation;
			}
			// Writes the numbers 1..24 into column 0 of the data rows.
			DrawIndex();
		}

		/// <summary>
		/// 自律制御一覧表グリッドにインデックスを描画
		/// </summary>
		private void DrawIndex()
		{
			for (var i = 1; i <= 24; i++)
			{
				int row = IndexToRow(i);
				_interlockControlSettingFlex[row, 0] = i;
			}
		}

		/// <summary>
		/// 自律制御情報をモニタリングする。
		/// </summary>
		/// <returns>True=成功False=失敗</returns>
		private bool MonitorInterlockControl()
		{
			// The worker lambda captures this flag and the code reads it after ShowDialog returns.
			// It stays false if the worker throws.
			var result = false;
			// Reads go into local buffers, so a failed read leaves the previous list and condition
			// on screen and in the fields.
			var interlockControlListBuffer = new Dictionary<int, InterlockControlModel>();
			var specialConditionBuffer = new InterlockControlSpecialConditionModel();

			// Shown modally below. The worker's finally block closes it, which ends ShowDialog and
			// lets this method read the results.
			var waitForm = new WaitMonitorForm(false);
			waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

			var bw = new BackgroundWorker();
			// The four reads run in a fixed order: mode, interval, list, unit settings. The first
			// failure skips the rest and leaves result false.
			bw.DoWork += (sender, e) =>
				         {
					         try
					         {
						         if (!_interlockControlSetting.SendInterlockOperationModeMonitor(this._selectedAdress, out specialConditionBuffer.OperationMode))
						         {
							         result = false;
							         return;
						         }

						         if (!_interlockControlSetting.SendInterlockIntervalMonitor(this._selectedAdress, out specialConditionBuffer.InterlockControlInterval))
						         {
							         result = false;
							         return;
						         }

						         if (!_interlockControlSetting.SendInterlockControlMonitor(this._selectedAdress, out interlockControlListBuffer))
						         {
							         result = false;
							         return;
						         }

						         // Unlike the other three reads, this one writes straight into the
						         // field.
						         if (!_interlockControlSetting.SendEnvMCSettingMonitor(this._selectedAdress, out _envMcSetting))
						         {
							         result = false;
							         return;
						         }

						         result = true;
					         }
					         finally
					         {
						         // Runs on every exit, including early returns and exceptions, so
						         // the modal dialog cannot stay open. Invoke is needed because the
						         // dialog belongs to the UI thread.
						         Invoke((MethodInvoker)delegate
						                {
							                waitForm.Close();
							                waitForm.Dispose();
						                });
					         }
				         };
			bw.RunWorkerAsync();

			waitForm.ShowDialog(this);

			// The buffers are copied into the fields only when all four reads succeeded.
			if (result)
			{
				_interlockControlList = interlockControlListBuffer;
				_specialCondition = specialConditionBuffer;
			}

			return result;
		}

		/// <summary>
		/// 自律制御情報を表示する。
		/// </summary>
		/// <param name="interlockControlList">自律制御情報リスト</param>
		private void DispInterlockControlList(Dictionary<int, InterlockControlModel> interlockControlList)
		{
			// Blanks all 24 rows first, so entries removed from the dictionary also disappear from
			// the grid.
			IniteInterlockControlListFlex();

            foreach (var bItem in interlockControlList)
			{
                DisplayInterlockControlList(bItem.Key, bItem.Value);
			}
		}

        /// <summary>
        /// 自律制御情報を表示する。
        /// </summary>
        /// <param name="bKey">N連動番号</param>
        /// <param name="bValue">N連動設定情報</param>
        private void DisplayInterlockControlList(int bKey, InterlockControlModel bValue)
		{
			// bKey is the 1-based interlock number; IndexToRow shifts it past the two fixed rows.
			int row = IndexToRow(bKey);

            if (bValue != null)
			{
				// The same display type goes to both condition formatters, so temperatures appear
				// in the configured unit.
				ValueDisplayTypeModel.TempDisplayType tempDipsType = _interlockControlSetting.GetTempDispType();

                _interlockControlSettingFlex[row, 1] = Resources.CaptionCh + bValue.InterlockOperation.DetectionChNumber.ToString();
                _interlockControlSettingFlex[row, 2] = bValue.InterlockOperation.InterlockConditionToString(tempDipsType);
                _interlockControlSettingFlex[row, 3] = bValue.InterlockOperation.InterlockAddress.ToString(MainProcess.ADR_FORMAT);
                _interlockControlSettingFlex[row, 4] = bValue.InterlockOperation.SendIntervalToString();
                _interlockControlSettingFlex[row, 5] = bValue.InterlockOperationCmd.MnetCmdToString(tempDipsType);
			}
			else
			{
				_interlockControlSettingFlex[row, 1] = null;
				_interlockControlSettingFlex[row, 2] = null;
				_interlockControlSettingFlex[row, 3] = null;
				_interlockControlSettingFlex[row, 4] = null;
				_interlockControlSettingFlex[row, 5] = null;
			}

			// The current selection is saved and restored so that reapplying the style does not
			// lose the user's row. This runs once per row, 24 times in a full refresh.
			int selectedRow = _interlockControlSettingFlex.Row;
			_interlockControlSettingFlex.Row = -1; // 一度表示を破棄することで列ごとに表示幅が調整されます。
			// DpiSetting returns the styled grid, and the field is reassigned from that return
			// value.
			_interlockControlSettingFlex = DpiSetting.GetFlexGridStyle(this, _interlockControlSettingFlex);
			_interlockControlSettingFlex.Row = selectedRow;
		}

		/// <summary>
		/// 自律制御動作条件を表示する。
		/// </summary>
		/// <param name="_specialCondition">自律制御特殊条件情報</param>
		private void DispInterlockCondition(InterlockControlSpecialConditionModel _specialCondition)
		{
			// i runs over the mode-array indexes 1 and 2, and index picks checkbox 0 and 1.
			for (var i = 1; i <= 2; i++)
			{
				var index = i - 1;
				// This parameter hides the field of the same name, so the values come from the
				// argument.
				_prohibitEnableCheckBox[index].Checked = _specialCondition.OperationMode.ProhibitionCmdEnabled[i];
				_permitOperationCheckBox[index].Checked = _specialCondition.OperationMode.OperationInAbnormalPermitted[i];
			}

			// A null interval means the device returned none. The box then shows 60.
			if (_specialCondition.InterlockControlInterval.HasValue)
			{
				_monitoringIntervalTextBox.Value = _specialCondition.InterlockControlInterval;
			}
			else
			{
				_monitoringIntervalTextBox.Value = 60; // 機器からの取得がNGの場合の暫定値です。
			}
		}

		/// <summary>
		/// 自律制御情報を取得する。
		/// </summary>
		/// <returns>自律制御情報</returns>
		private InterlockControlSpecialConditionModel GatherInterlockCondition()
		{
			// Builds a new model from the controls. The local variable hides the field, and the
			// caller stores the result.
			var _specialCondition = new InterlockControlSpecialConditionModel();

			for (var i = 1; i <= 2; i++)
			{
				var index = i - 1;
				_specialCondition.OperationMode.ProhibitionCmdEnabled[i] = _prohibitEnableCheckBox[index].Checked;
				_specialCondition.OperationMode.OperationInAbnormalPermitted[i] = _permitOperationCheckBox[index].Checked;
			}
			// The box has an int DataType and does not allow DBNull, so the cast reads a number.
			_specialCondition.InterlockControlInterval = (int)_monitoringIntervalTextBox.Value;
			return _specialCondition;
		}

		/// <summary>
		/// 自律制御情報を送信する
		/// </summary>
		/// <returns>True=成功False=失敗</returns>
		private bool SettingInterlockControl()
		{
			// Uses the same modal wait pattern as MonitorInterlockControl.
			var result = false;

			var waitForm = new WaitMonitorForm(false);
			waitForm.SetMessage(Resources.Message_WaitForSetting);
			waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

			var bw = new BackgroundWorker();
			// Three writes run in order: mode, interval, then the list together with the unit
			// settings. The first failure stops the rest, and earlier writes are not reversed
			// here.
			bw.DoWork += delegate
				         {
					         try
					         {
						         if (!_interlockControlSetting.SendInterlockOperationModeSetting(this._selectedAdress, this._specialCondition.OperationMode))
						         {
							         result = false;
							         return;
						         }

						         // A missing interval is sent as 0.
						         var interlockControlTime = 0;
						         if (_specialCondition.InterlockControlInterval.HasValue)
						         {
							         interlockControlTime = _specialCondition.InterlockControlInterval.Value;
						         }
						         if (!_interlockControlSetting.SendInterlockIntervalSetting(this._selectedAdress, interlockControlTime))
						         {
							         result = false;
							         return;
						         }

						         // The whole dictionary is passed, gaps in numbering included.
						         if (!_interlockControlSetting.SendInterlockControlSetting(this._selectedAdress, this._interlockControlList, this._envMcSetting))
						         {
							         result = false;
							         return;
						         }

						         result = true;
					         }
					         finally
					         {
						         Invoke((MethodInvoker)delegate
						                {
							                waitForm.Close();
							                waitForm.Dispose();
						                });
					         }
				         };
			bw.RunWorkerAsync();

			waitForm.ShowDialog(this);

			return result;
		}

		/// <summary>
		/// 自律制御情報が存在しているか
		/// </summary>
		/// <returns></returns>
		private bool IsExistInterlockControl()
		{
			// Returns false as soon as a Fahrenheit-category entry targets a temperature inside
			// the heat range while its target address has no operation-command entry. An empty
			// list returns true.
			foreach (var item in _interlockControlList)
			{
				InterlockControlModel item2 = item.Value;
				if (item2.InterlockOperationCmd.Category == InterlockOperationCmdModel.MnetCmdCategory.MONITORING_AND_OPERATION_IN_FAHRENHEIT)
				{
					// Characters 4..7 of the command are parsed by Val, truncated to int and
					// integer-divided by 10; text "0255" gives 255 and then 25. Substring throws
					// if the command is shorter than 8 characters.
					int temperature = (int)Microsoft.VisualBasic.Conversion.Val(item2.InterlockOperationCmd.MnetCmd.Substring(4, 4)) / 10;
					// The value is converted with the display type before the inclusive heat-range
					// check.
					if (IsTempInDistributionValueRange(EnvMcUtility.ConvertCelToFahUseTable(_interlockControlSetting.GetTempDispType(), temperature)))
					{
						if (!ExistOperationCmdSetting(item2.InterlockOperation.InterlockAddress))
						{
							return false;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// 指定された自律制御設定が存在するかを判定します。
		/// </summary>
		/// <param name="selectedIndex">自律制御番号</param>
		/// <returns>True:登録 False:未登録</returns>
		private bool IsRegistered(int selectedIndex)
		{
			// The indexer throws if the key is absent. _editButton_Click only calls this after
			// ContainsKey.
			InterlockControlModel interlockControlModel = _interlockControlList[selectedIndex];
			int selectedEnvMcCh = interlockControlModel.InterlockOperation.DetectionChNumber;
            // A detection channel of 0 or below skips the measurement-range check.
            if (selectedEnvMcCh > 0 && _envMcSetting.ChSetting[selectedEnvMcCh].IsMeasurementRangeConfigured() == false)
			{
				MessageBox.Show(this, Resources.InterlockControlForm_Message_ChNotConfigured, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			// A Fahrenheit entry in the heat range needs the McTemp option. Outside that range the
			// option is not required.
			if (interlockControlModel.InterlockOperationCmd.Category == InterlockOperationCmdModel.MnetCmdCategory.MONITORING_AND_OPERATION_IN_FAHRENHEIT)
			{
				int temperature = (int)Microsoft.VisualBasic.Conversion.Val(interlockControlModel.InterlockOperationCmd.MnetCmd.Substring(4, 4)) / 10;
				if (IsTempInDistributionValueRange(EnvMcUtility.ConvertCelToFahUseTable(_interlockControlSetting.GetTempDispType(), temperature)))
				{
					if (!_interlockOption.McTemp)
					{
						MessageBox.Show(this, Resources.InterlockControlForm_Message_TemperatureOptNotPermitted, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
				}
			}
			// Capacity-save and fan-speed categories each need their own option flag.
			if (interlockControlModel.InterlockOperationCmd.Category == InterlockOperationCmdModel.MnetCmdCategory.MONITORING_AND_OPERATION_IN_CAPA_SAVE_MODE && !_interlockOption.McSave)
			{
				MessageBox.Show(this, Resources.InterlockControlForm_Message_CapacitySaveOptNotPermitted, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			if (interlockControlModel.InterlockOperationCmd.Category == InterlockOperationCmdModel.MnetCmdCategory.MONITORING_AND_OPERATION_IN_FAN_SPEED && !_interlockOption.McFanSpeed)
			{
				MessageBox.Show(this, Resources.InterlockControlForm_Message_FanSpeedOptNotPermitted, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// True lets _editButton_Click open the edit dialog with this entry as the prototype.
			// Every false path has already shown a warning.
			return true;
		}

		/// <summary>
		/// 入力された温度が配分可能範囲内か
		/// </summary>
		/// <param name="temperature">温度</param>
		/// <returns></returns>
		private bool IsTempInDistributionValueRange(double temperature)
		{
			// Both bounds are inclusive. With bounds 10 and 30, both 10 and 30 pass and 31 fails.
			return _interlockTemperature.HeatValueMin <= temperature && temperature <= _interlockTemperature.HeatValueMax;
		}

		/// <summary>
		/// 自律制御設定が存在しているか
		/// </summary>
		/// <param name="address">アドレス</param>
		/// <returns></returns>
		private bool ExistInterlockControlSetting(int address)
		{
			// Uses the same modal wait pattern for one configuration query. An exception leaves
			// result false.
			var result = false;
			var waitForm = new WaitMonitorForm(false);
			waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

			var bw = new BackgroundWorker();
			bw.DoWork += (sender, e) =>
				         {
					         try
					         {
						         result = _interlockControlSetting.IsEnvMcConfigured(address);
					         }
					         finally
					         {
						         Invoke((MethodInvoker)delegate
						                {
							                waitForm.Close();
							                waitForm.Dispose();
						                });
					         }
				         };
			bw.RunWorkerAsync();
			waitForm.ShowDialog(this);
			return result;
		}

		/// <summary>
		/// 指定アドレスを対象とする運転指令の自律制御設定が登録されているか
		/// </summary>
		/// <param name="address">アドレス</param>
		/// <returns>True:登録 False:未登録</returns>
		private bool ExistOperationCmdSetting(int address)
		{
			// The first entry that has the plain operation category, the given target address and
			// INTERLOCK_OPERATION_CMD_CODE at characters 4..5 returns true.
			foreach (var item in _interlockControlList)
			{
				InterlockControlModel model = item.Value;
				if (model.InterlockOperationCmd.Category == InterlockOperationCmdModel.MnetCmdCategory.MONITORING_AND_OPERATION
					&& model.InterlockOperation.InterlockAddress == address
					&& model.InterlockOperationCmd.MnetCmd.Substring(4, 2) == MainProcess.INTERLOCK_OPERATION_CMD_CODE)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 自律制御一覧表グリッドから出力する
		/// </summary>
		/// <param name="csvSep">区切り文字</param>
		/// <returns>成功したかどうか</returns>
		private bool OutputCsv(char csvSep)
		{
			// The name comes from the INTERLOCK_FILENAME template and the last monitoring time.
			var fileName = string.Format(MainProcess.INTERLOCK_FILENAME, this._monitoringTime.ToString(MainProcess.FILENAME_DATE_NOSPACE));

            // Any exception while creating or writing the file returns false, and the caller then
            // shows a failure message.
            try
            {
                using (var csv = new CsvWriter(fileName, csvSep))
                {
					csv.Write(GenerateHeaderStrings(csvSep));
                    csv.WriteBlankLine();

					// Starts at row 1, so the caption row and all 24 data rows are written and
					// merged row 0 is skipped.
					for (var rowNo = 1; rowNo < this._interlockControlSettingFlex.Rows.Count; rowNo++)
                    {
                        var fields = CreateCsvTableInfos(rowNo);
                        csv.WriteLine(fields);
                    }

                    csv.WriteBlankLine();
                    csv.Write(GenerateSpecialControlCondition(csvSep));
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

		/// <summary>
		/// ヘッダー文字列を生成する。
		/// </summary>
		/// <param name="csvSep">CSV区切文字</param>
		/// <returns>ヘッダー文字列</returns>
		private string GenerateHeaderStrings(char csvSep)
		{
			// Two lines: address and unit name, then the monitoring date shown on screen.
			var result = new System.Text.StringBuilder();
			result.Append(Resources.MainForm_008);
			result.Append(MainProcess.PHRASE_MARK);
			result.Append(this._selectedAdress.ToString(MainProcess.ADR_FORMAT));
			result.Append(csvSep);
			result.Append(Resources.MainForm_009);
			result.Append(MainProcess.PHRASE_MARK);
			result.Append(MainProcess.mtNetLibrary.UnitAttributeInfo[this._selectedAdress].AttributeName);
			result.AppendLine();
			result.Append(Resources.MonitorDateString);
			result.Append(csvSep);
			result.Append(_monitoringDateTextBox.Text);
			result.AppendLine();
			return result.ToString();
		}

		/// <summary>
		/// 自律制御動作条件から出力する文字列を取得する。
		/// </summary>
		/// <param name="csvSep">CSV区切文字</param>
		/// <returns>自律制御動作条件</returns>
		private string GenerateSpecialControlCondition(char csvSep)
		{
			var result = new System.Text.StringBuilder();
			result.Append(_operationIn1PermitLabel.Text);
			result.Append(csvSep);
			result.Append(_conditionSubTitle1Label.Text);
			result.Append(_operationInAbnormalPermitLabel.Text);
            // Each pair whose prohibit box is ticked adds a separator and the pair's label.
            // Unticked pairs add nothing.
            for (var i = 0; i < 2; i++)
            {
                if (_prohibitEnableCheckBox[i].Checked)
                {
                    result.Append(csvSep);
                    result.Append(_permitLabel[i].Text);
                }
            }
			result.AppendLine();

			result.Append(_operationInterLock1PermitLabel.Text);
			result.Append(csvSep);
			result.Append(_conditionSubTitle2Label.Text);
			result.Append(_operationInterLock2PermitLabel.Text);
            // Same pattern for the permit boxes, reusing the same two pair labels.
            for (var i = 0; i < 2; i++)
            {
                if (_permitOperationCheckBox[i].Checked)
                {
                    result.Append(csvSep);
                    result.Append(_permitLabel[i].Text);
                }
            }
			result.AppendLine();

			// The interval value is written as the box currently holds it.
			result.Append(_monitorIntervalLabel.Text);
			result.Append(csvSep);
			result.Append(this._monitoringIntervalTextBox.Value);
			result.AppendLine();
			return result.ToString();
		}

		/// <summary>
		/// 出力ファイルに書き出す1行分の値を作成する。
		/// </summary>
		/// <param name="rowNo">行位置</param>
		/// <returns>行の各列の値</returns>
		private object[] CreateCsvTableInfos(int rowNo)
		{
			// Copies every column, including index column 0. Empty cells stay null.
			var Result = new object[this._interlockControlSettingFlex.Cols.Count];
            for (var colNo = 0; colNo < this._interlockControlSettingFlex.Cols.Count; colNo++ )
            {
                Result[colNo] = this._interlockControlSettingFlex[rowNo, colNo];
            }
			return Result;
		}

		/// <summary>
		/// 現在日時を取得しテキストボックスにセットする。
		/// </summary>
		private void GetCurrentDateAndSetToTextBox()
		{
			// Runs after each monitor attempt, even a failed one, so the date reflects the attempt
			// time.
			_monitoringTime = DateTime.Now;
			_monitoringDateTextBox.Text = MainteAppliCommon.ToDateTimeString(_monitoringTime);
		}

		/// <summary>
		/// 自律制御実行間隔値の補正
		/// </summary>
		/// <param name="val">変更値</param>
		/// <returns>設定値</returns>
		private int UpdateMonitoringIntervalTextBox(int val)
		{
			// Clamps to 0..7200: 9000 gives 7200, -5 gives 0, 60 stays 60.
			int result = val;

			if (val > InterlockExecInterval_Max)
			{
				result = InterlockExecInterval_Max;
			}
			else if (val < InterlockExecInterval_Min)
			{
				result = InterlockExecInterval_Min;
			}

			return result;
		}

		/// <summary>
		/// 画面ロード時の初期表示
		/// </summary>
		private void 主画面_Load(object sender, EventArgs e)
		{
			// Option and temperature settings are loaded before monitoring, and both must exist
			// before any edit or send check reads them.
			DpiSetting.ResetFontSize(this);
			this._ucUnitLb.Text = this._selectedAdress.ToString(MainProcess.ADR_FORMAT);
			this._ucUnitNameLb.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this._selectedAdress].AttributeName;
			DrawInterlockControlListFlexHeader();

			var settingManager = new SettingManager();
			this._interlockOption = settingManager.GetInterlockOptionSetting();
			this._interlockTemperature = settingManager.GetInterlockTemperatureSetting();
			// Later range checks compare against these converted bounds.
			this._interlockTemperature = _interlockControlSetting.ConvertTempValue(this._interlockTemperature);

			// On failure the grid stays blank and the fields keep their initial empty values.
			if (MonitorInterlockControl())
			{
				DispInterlockControlList(this._interlockControlList);
				DispInterlockCondition(this._specialCondition);
			}
			else
			{
				MessageBox.Show(this, Resources.InterlockControlForm_Message_MonitorSettingFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			GetCurrentDateAndSetToTextBox();
			this._selectedInterlockNumber = 0;
			this._nextForm = null;
		}

		/// <summary>
		/// 画面表示時にサイズを固定する
		/// </summary>
		private void 主画面_Shown(object sender, EventArgs e)
		{
			// Pinning both limits to the shown size stops the user from resizing the form.
			this.MinimumSize = Size;
			this.MaximumSize = Size;
		}

		/// <summary>
		/// ダブルクリックで選択した行のノード設定画面を開く
		/// </summary>
		private void _interlockControlSettingFlex_DoubleClick(object sender, EventArgs e)
		{
			// Reuses the edit button's handler for the selected row.
			_editButton.PerformClick();
		}

		/// <summary>
		/// 子ユニットを変更するボタンをクリックで画面を開く
		/// </summary>
		private void _refChildUnitButton_Click(object sender, EventArgs e)
		{
			// Choosing the same address changes nothing.
			var newSelAdr = MainteAppliCommon.CallChangeAdrForm(this._selectedAdress);

			if (this._selectedAdress != newSelAdr)
			{
				UnitAttribute unitAttr = MainProcess.mtNetLibrary.UnitAttributeInfo[newSelAdr];
				// This attribute pair stays on this form, the next pair moves to the DC form, and
				// any other pair is refused.
				if (unitAttr.AttributeCode == 149 && unitAttr.KisyuCode == 243)
				{
                    //アドレス判定
                    if (ExistInterlockControlSetting(newSelAdr) == true)
					{
						// The address, labels and data change only after the configured check
						// passes.
						this._selectedAdress = newSelAdr;
						this._ucUnitLb.Text = this._selectedAdress.ToString(MainProcess.ADR_FORMAT);
						this._ucUnitNameLb.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this._selectedAdress].AttributeName;

						//モニタ取得
						if (MonitorInterlockControl())
						{
							DispInterlockControlList(this._interlockControlList);
							DispInterlockCondition(this._specialCondition);
							this._selectedInterlockNumber = 0;
						}
						else
						{
							MessageBox.Show(this, Resources.InterlockControlForm_Message_MonitorSettingFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						GetCurrentDateAndSetToTextBox();
					}
					else
					{
						MessageBox.Show(this, Resources.InterlockControlForm_Message_EnvMcNotConfigured, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else if (unitAttr.AttributeCode == 138 && unitAttr.KisyuCode == 244)
				{
					// Sets the next form before Close so NextForm can return it to the caller.
					this._nextForm = new DcInterlockControlSettingForm(newSelAdr);
					Close();
				}
				else
				{
					MessageBox.Show(this, Resources.InterlockControlForm_Message_ChangeAddressFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// 貼り付けボタンがクリックされた
		/// </summary>
		private void _pasteButton_Click(object sender, EventArgs e)
		{
			// Row -1 means nothing is selected.
			if (this._interlockControlSettingFlex.Row == -1)
			{
				return;
			}
			// Only remembers the source number, and only for a row that holds an entry. The copy
			// itself happens in _newSaveButton_Click.
			var selectedIndex = RowToIndex(this._interlockControlSettingFlex.Row);

			if (!_interlockControlList.ContainsKey(selectedIndex))
			{
				return;
			}
			this._selectedInterlockNumber = selectedIndex;
		}

		/// <summary>
		/// 新規保存ボタンがクリックされた
		/// </summary>
		private void _newSaveButton_Click(object sender, EventArgs e)
		{
			var row = this._interlockControlSettingFlex.Row;
			if (row == -1)
			{
				return;
			}
			// Saving needs a source chosen by paste first.
			if (this._selectedInterlockNumber == 0)
			{
				return;
			}

			var selectedIndex = RowToIndex(row);
			// Confirmation is asked only when the target row already holds an entry.
			if (this._interlockControlList.ContainsKey(selectedIndex))
			{
				if (MessageBox.Show(this, Resources.InterlockControlForm_Message_ConfirmOverwrite, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
			}

			// A deep copy keeps later edits of one entry from changing the other. Choosing the
			// source row as the target copies the entry onto itself.
			var copyObj = MainteAppliCommon.DeepCopyHelper.DeepCopy(_interlockControlList[this._selectedInterlockNumber]);
			this._interlockControlList[selectedIndex] = copyObj;
			DisplayInterlockControlList(selectedIndex, _interlockControlList[selectedIndex]);
		}

		/// <summary>
		/// 編集ボタンがクリックされた
		/// </summary>
		private void _editButton_Click(object sender, EventArgs e)
		{
			var row = this._interlockControlSettingFlex.Row;
			if (row == -1)
			{
				return;
			}
			var selectedIndex = RowToIndex(row);
			// Carries the options, temperature bounds, unit settings and display type into the
			// edit dialog.
			var editModel = new EnvMcInterlockControlEditModel();
			editModel.InterlockNumber = selectedIndex;
			editModel.InterlockOption = this._interlockOption;
			editModel.InterlockTemperature = this._interlockTemperature;
			editModel.McSetting = this._envMcSetting;
			editModel.TempDispType = _interlockControlSetting.GetTempDispType();

			EnvMcInterlockOperationSettingForm showForm;
			if (this._interlockControlList.ContainsKey(selectedIndex))
			{
				// IsRegistered shows its own warning when it refuses, so this path just returns.
				if (IsRegistered(selectedIndex))
				{
					var protoType = this._interlockControlList[selectedIndex];
					editModel.ProtoType = protoType;
					showForm = new EnvMcInterlockOperationSettingForm(editModel, _interlockControlSetting);
				}
				else
				{
					return;
				}
			}
			else
			{
				// An empty row opens the dialog with no prototype, creating a new entry.
				editModel.ProtoType = null;
				showForm = new EnvMcInterlockOperationSettingForm(editModel, _interlockControlSetting);
			}

			var dialogResult = showForm.ShowDialog();
			showForm.Dispose();

			if (dialogResult == DialogResult.OK)
			{
				// The result is stored under the same number, and all rows are redrawn.
				this._interlockControlList[selectedIndex] = showForm.GetEditedInterlockControl();
				DispInterlockControlList(this._interlockControlList);
			}
		}

		/// <summary>
		/// 削除ボタンがクリックされた
		/// </summary>
		private void _deleteButton_Click(object sender, EventArgs e)
		{
			var row = this._interlockControlSettingFlex.Row;
			if (row == -1)
			{
				return;
			}
			var selectedIndex = RowToIndex(row);

			if (this._interlockControlList.ContainsKey(selectedIndex))
			{
				// The confirmation text includes the interlock number being removed.
				if (MessageBox.Show(this, Resources.InterlockControlForm_Message_InterlockNumber + selectedIndex.ToString() + Environment.NewLine + Resources.InterlockControlForm_Message_ConfirmDelete,
					Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
				this._interlockControlList.Remove(selectedIndex);
				DispInterlockControlList(this._interlockControlList);
				// Clears any chosen paste source, whichever number it was.
				_selectedInterlockNumber = 0;
				return;
			}
		}

		/// <summary>
		/// 機器マスタ点検画面ボタンがクリックされた
		/// </summary>
		private void _confirmationScreenButton_Click(object sender, EventArgs e)
		{
			var screen = new InterlockTemporaryProhibitionForm(this._selectedAdress, 2);
			screen.ShowDialog();
			screen.Dispose();
		}

		/// <summary>
		/// 送信ボタンがクリックされた
		/// </summary>
		private void _sendButton_Click(object sender, EventArgs e)
		{
			// Clamps the interval before the confirmation, so the value sent matches the value
			// shown.
			this._monitoringIntervalTextBox.Value = UpdateMonitoringIntervalTextBox((int)this._monitoringIntervalTextBox.Value);
			if (MessageBox.Show(this, Resources.Message_AskSendSetting, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
                // Runs only when the McTemp option is on. The warning quotes the converted
                // heat-range bounds.
                if ((this._interlockOption.McTemp) && (IsExistInterlockControl() != true))
				{
					MessageBox.Show(this, Resources.InterlockControlForm_Message_InvalidSetting1 + _interlockTemperature.HeatValueMin.ToString() + Resources.DashMark +
						_interlockTemperature.HeatValueMax.ToString() + Resources.InterlockControlForm_Message_InvalidSetting2, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// Gathers the controls into the field just before sending. The list and unit
				// settings come from fields filled earlier.
				this._specialCondition = GatherInterlockCondition();

				if (SettingInterlockControl())
				{
					MessageBox.Show(this, Resources.Message_SendSettingSuccess, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show(this, Resources.Message_SendSettingFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// CSV出力ボタンがクリックされた
		/// </summary>
		private void _outputCsvButton_Click(object sender, EventArgs e)
		{
			// Button1 picks ',' and Button2 picks ';'. Any other result, such as closing the
			// dialog, aborts without writing.
			CsvSeparatorSelectForm csvSepSelect = new CsvSeparatorSelectForm();
			csvSepSelect.ShowDialog(this);

            char csvSep;
            switch (csvSepSelect.SelectedButton)
            {
                case CsvSeparatorSelectForm.eSelectedButton.Button1:
                    csvSep = ',';
                    break;
                case CsvSeparatorSelectForm.eSelectedButton.Button2:
                    csvSep = ';';
                    break;
                default:
                    return;
            }

			if (!OutputCsv(csvSep))
			{
				MessageBox.Show(this, Resources.Message_OutputFileFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Runs only after a successful write and starts a process on the path from
			// GetFilePath.
			Process.Start(this._interlockControlSetting.GetFilePath(this._selectedAdress), MainProcess.FILEOPEN_NORMAL);
		}

		/// <summary>
		/// 閉じるボタンがクリックされた
		/// </summary>
		private void _exitButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// ツールストリップメニューの「履歴確認」がクリック
		/// </summary>
		private void _historySubMenu_Click(object sender, EventArgs e)
		{
			// Opens history for this address with the MC attribute.
			InterlockHistoryForm screen = new InterlockHistoryForm(_selectedAdress, MCDDCAttribute.MC);
			screen.ShowDialog();
			screen.Dispose();
		}

		/// <summary>
		/// テキストボックスに不正な値が設定された
		/// </summary>
		private void _monitoringIntervalTextBox_ValidationError(object sender, C1.Win.C1Input.ValidationErrorEventArgs e)
		{
			// Only post-validation errors are handled. Non-numeric or null input becomes 0 and is
			// then clamped, so "8000" gives 7200 and "abc" gives 0.
			if (e.Reason == C1.Win.C1Input.ErrorReasonEnum.PostValidationError)
			{
				var value = 0;

				if (e.Value != null)
				{
					int.TryParse(e.Value.ToString(), out value);
				}

				var val = UpdateMonitoringIntervalTextBox(value);

				if (e.ErrorInfo != null)
				{
					// The box's error action is SetValueOnError, so the clamped value replaces the
					// rejected input.
					e.ErrorInfo.ValueOnError = val;
				}
			}
		}

		#endregion

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// Container for designer components, disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// コンポーネントを使用しているすべてのリソースをクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合はtrue、破棄されない場合はfalse。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///  デザイナーサポートに必要なメソッドです。このメソッドの内容を
		///  コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(EnvMcInterlockControlSettingForm));
			this._menuStrip = new System.Windows.Forms.MenuStrip();
			this._fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._historySubMenu = new System.Windows.Forms.ToolStripMenuItem();
			this._refChildUnitButton = new System.Windows.Forms.Button();
			this._interlockControlSettingFlex = new C1.Win.C1FlexGrid.C1FlexGrid();
			this._interlockControlSettingFlexPanel = new System.Windows.Forms.Panel();
			this._newSaveButton = new System.Windows.Forms.Button();
			this._editButton = new System.Windows.Forms.Button();
			this._deleteButton = new System.Windows.Forms.Button();
			this._pasteButton = new System.Windows.Forms.Button();
			this._interlockConditionGroupBox = new System.Windows.Forms.GroupBox();
			this._refTableLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this._operationInterLockPermitTable = new System.Windows.Forms.FlowLayoutPanel();
			this._operationIn1PermitLabel = new System.Windows.Forms.Label();
			this._operationInterLock1PermitLabel = new System.Windows.Forms.Label();
			this._monitorIntervalLabel = new System.Windows.Forms.Label();
			this._conditionSubTitleTable = new System.Windows.Forms.FlowLayoutPanel();
			this._conditionSubTitle1Label = new System.Windows.Forms.Label();
			this._conditionSubTitle2Label = new System.Windows.Forms.Label();
			this._conditionSubTitle3Label = new System.Windows.Forms.Label();
			this._operationInAbnormalPermitTable = new System.Windows.Forms.FlowLayoutPanel();
			this._operationInAbnormalPermitLabel = new System.Windows.Forms.Label();
			this._operationInterLock2PermitLabel = new System.Windows.Forms.Label();
			this._conditionValue = new System.Windows.Forms.FlowLayoutPanel();
			this._monitoringIntervalTableLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this._operationInterLockPermitTbl1 = new System.Windows.Forms.FlowLayoutPanel();
			this._operationInterLockPermitMenuLabel = new System.Windows.Forms.Label();
			this._prohibitOperationCmd1CheckBox = new System.Windows.Forms.CheckBox();
			this._permitOperationCmd1CheckBox = new System.Windows.Forms.CheckBox();
			this._operationInterLockPermitTbl2 = new System.Windows.Forms.FlowLayoutPanel();
			this._operationInAbnormalPermitMenuLabel = new System.Windows.Forms.Label();
			this._prohibitOperationCmd2CheckBox = new System.Windows.Forms.CheckBox();
			this._permitOperationCmd2CheckBox = new System.Windows.Forms.CheckBox();
			this._milliSecPanel = new System.Windows.Forms.FlowLayoutPanel();
			this._monitoringIntervalTextBox = new C1.Win.C1Input.C1TextBox();
			this._msLabel = new System.Windows.Forms.Label();
			this._confirmationScreenButton = new System.Windows.Forms.Button();
			this._sendButton = new System.Windows.Forms.Button();
			this._outputCsvButton = new System.Windows.Forms.Button();
			this._exitButton = new System.Windows.Forms.Button();
			this._monitoringDateTextBox = new System.Windows.Forms.Label();
			this._ucUnitNameLb = new GradientLabel();
			this._monitoringAndDate = new GradientLabel();
			this._monitoringDateLb = new GradientLabel();
			this._ucUnitLb = new GradientLabel();
			this._specialCtrlLabel = new GradientLabel();
			this._menuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._interlockControlSettingFlex)).BeginInit();
			this._interlockControlSettingFlexPanel.SuspendLayout();
			this._interlockConditionGroupBox.SuspendLayout();
			this._refTableLayoutPanel.SuspendLayout();
			this._operationInterLockPermitTable.SuspendLayout();
			this._conditionSubTitleTable.SuspendLayout();
			this._operationInAbnormalPermitTable.SuspendLayout();
			this._conditionValue.SuspendLayout();
			this._monitoringIntervalTableLayoutPanel.SuspendLayout();
			this._operationInterLockPermitTbl1.SuspendLayout();
			this._operationInterLockPermitTbl2.SuspendLayout();
			this._milliSecPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._monitoringIntervalTextBox)).BeginInit();
			this.SuspendLayout();
			// 
			// _menuStrip
			// 
			resources.ApplyResources(this._menuStrip, "_menuStrip");
			this._menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fileMenu});
			this._menuStrip.Name = "_menuStrip";
			// 
			// _fileMenu
			// 
			this._fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._historySubMenu});
			this._fileMenu.Name = "_fileMenu";
			resources.ApplyResources(this._fileMenu, "_fileMenu");
			// 
			// _historySubMenu
			// 
			this._historySubMenu.Name = "_historySubMenu";
			resources.ApplyResources(this._historySubMenu, "_historySubMenu");
			this._historySubMenu.Click += new System.EventHandler(this._historySubMenu_Click);
			// 
			// _refChildUnitButton
			// 
			resources.ApplyResources(this._refChildUnitButton, "_refChildUnitButton");
			this._refChildUnitButton.Name = "_refChildUnitButton";
			this._refChildUnitButton.UseVisualStyleBackColor = true;
			this._refChildUnitButton.Click += new System.EventHandler(this._refChildUnitButton_Click);
			// 
			// _interlockControlSettingFlex
			// 
			this._interlockControlSettingFlex.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this._interlockControlSettingFlex.AllowEditing = false;
			this._interlockControlSettingFlex.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
			this._interlockControlSettingFlex.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this._interlockControlSettingFlex.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this._interlockControlSettingFlex.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
			resources.ApplyResources(this._interlockControlSettingFlex, "_interlockControlSettingFlex");
			this._interlockControlSettingFlex.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(112));
			this._interlockControlSettingFlex.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
			this._interlockControlSettingFlex.Name = "_interlockControlSettingFlex";
			this._interlockControlSettingFlex.Rows.Count = 26;
			this._interlockControlSettingFlex.Rows.DefaultSize = 18;
			this._interlockControlSettingFlex.Rows.Fixed = 2;
			this._interlockControlSettingFlex.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
			this._interlockControlSettingFlex.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this._interlockControlSettingFlex.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
			this._interlockControlSettingFlex.StyleInfo = resources.GetString("_interlockControlSettingFlex.StyleInfo");
			this._interlockControlSettingFlex.TabStop = false;
			this._interlockControlSettingFlex.UseCompatibleTextRendering = true;
			this._interlockControlSettingFlex.DoubleClick += new System.EventHandler(this._interlockControlSettingFlex_DoubleClick);
			// 
			// _interlockControlSettingFlexPanel
			// 
			this._interlockControlSettingFlexPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._interlockControlSettingFlexPanel.Controls.Add(this._newSaveButton);
			this._interlockControlSettingFlexPanel.Controls.Add(this._editButton);
			this._interlockControlSettingFlexPanel.Controls.Add(this._deleteButton);
			this._interlockControlSettingFlexPanel.Controls.Add(this._pasteButton);
			this._interlockControlSettingFlexPanel.Controls.Add(this._interlockControlSettingFlex);
			resources.ApplyResources(this._interlockControlSettingFlexPanel, "_interlockControlSettingFlexPanel");
			this._interlockControlSettingFlexPanel.Name = "_interlockControlSettingFlexPanel";
			// 
			// _newSaveButton
			// 
			resources.ApplyResources(this._newSaveButton, "_newSaveButton");
			this._newSaveButton.Name = "_newSaveButton";
			this._newSaveButton.UseVisualStyleBackColor = true;
			this._newSaveButton.Click += new System.EventHandler(this._newSaveButton_Click);
			// 
			// _editButton
			// 
			resources.ApplyResources(this._editButton, "_editButton");
			this._editButton.Name = "_editButton";
			this._editButton.UseVisualStyleBackColor = true;
			this._editButton.Click += new System.EventHandler(this._editButton_Click);
			// 
			// _deleteButton
			// 
			resources.ApplyResources(this._deleteButton, "_deleteButton");
			this._deleteButton.Name = "_deleteButton";
			this._deleteButton.UseVisualStyleBackColor = true;
			this._deleteButton.Click += new System.EventHandler(this._deleteButton_Click);
			// 
			// _pasteButton
			// 
			resources.ApplyResources(this._pasteButton, "_pasteButton");
			this._pasteButton.Name = "_pasteButton";
			this._pasteButton.UseVisualStyleBackColor = true;
			this._pasteButton.Click += new System.EventHandler(this._pasteButton_Click);
			// 
			// _interlockConditionGroupBox
			// 
			this._interlockConditionGroupBox.Controls.Add(this._refTableLayoutPanel);
			resources.ApplyResources(this._interlockConditionGroupBox, "_interlockConditionGroupBox");
			this._interlockConditionGroupBox.Name = "_interlockConditionGroupBox";
			this._interlockConditionGroupBox.TabStop = false;
			// 
			// _refTableLayoutPanel
			// 
			resources.ApplyResources(this._refTableLayoutPanel, "_refTableLayoutPanel");
			this._refTableLayoutPanel.Controls.Add(this._operationInterLockPermitTable);
			this._refTableLayoutPanel.Controls.Add(this._conditionSubTitleTable);
			this._refTableLayoutPanel.Controls.Add(this._operationInAbnormalPermitTable);
			this._refTableLayoutPanel.Controls.Add(this._conditionValue);
			this._refTableLayoutPanel.Name = "_refTableLayoutPanel";
			// 
			// _operationInterLockPermitTable
			// 
			resources.ApplyResources(this._operationInterLockPermitTable, "_operationInterLockPermitTable");
			this._operationInterLockPermitTable.Controls.Add(this._operationIn1PermitLabel);
			this._operationInterLockPermitTable.Controls.Add(this._operationInterLock1PermitLabel);
			this._operationInterLockPermitTable.Controls.Add(this._monitorIntervalLabel);
			this._operationInterLockPermitTable.Name = "_operationInterLockPermitTable";
			// 
			// _operationIn1PermitLabel
			// 
			resources.ApplyResources(this._operationIn1PermitLabel, "_operationIn1PermitLabel");
			this._operationIn1PermitLabel.Name = "_operationIn1PermitLabel";
			// 
			// _operationInterLock1PermitLabel
			// 
			resources.ApplyResources(this._operationInterLock1PermitLabel, "_operationInterLock1PermitLabel");
			this._operationInterLock1PermitLabel.Name = "_operationInterLock1PermitLabel";
			// 
			// _monitorIntervalLabel
			// 
			resources.ApplyResources(this._monitorIntervalLabel, "_monitorIntervalLabel");
			this._monitorIntervalLabel.Name = "_monitorIntervalLabel";
			// 
			// _conditionSubTitleTable
			// 
			this._conditionSubTitleTable.Controls.Add(this._conditionSubTitle1Label);
			this._conditionSubTitleTable.Controls.Add(this._conditionSubTitle2Label);
			this._conditionSubTitleTable.Controls.Add(this._conditionSubTitle3Label);
			resources.ApplyResources(this._conditionSubTitleTable, "_conditionSubTitleTable");
			this._conditionSubTitleTable.Name = "_conditionSubTitleTable";
			// 
			// _conditionSubTitle1Label
			// 
			resources.ApplyResources(this._conditionSubTitle1Label, "_conditionSubTitle1Label");
			this._conditionSubTitle1Label.Name = "_conditionSubTitle1Label";
			// 
			// _conditionSubTitle2Label
			// 
			resources.ApplyResources(this._conditionSubTitle2Label, "_conditionSubTitle2Label");
			this._conditionSubTitle2Label.Name = "_conditionSubTitle2Label";
			// 
			// _conditionSubTitle3Label
			// 
			resources.ApplyResources(this._conditionSubTitle3Label, "_conditionSubTitle3Label");
			this._conditionSubTitle3Label.Name = "_conditionSubTitle3Label";
			// 
			// _operationInAbnormalPermitTable
			// 
			resources.ApplyResources(this._operationInAbnormalPermitTable, "_operationInAbnormalPermitTable");
			this._operationInAbnormalPermitTable.Controls.Add(this._operationInAbnormalPermitLabel);
			this._operationInAbnormalPermitTable.Controls.Add(this._operationInterLock2PermitLabel);
			this._operationInAbnormalPermitTable.Name = "_operationInAbnormalPermitTable";
			// 
			// _operationInAbnormalPermitLabel
			// 
			resources.ApplyResources(this._operationInAbnormalPermitLabel, "_operationInAbnormalPermitLabel");
			this._operationInAbnormalPermitLabel.Name = "_operationInAbnormalPermitLabel";
			// 
			// _operationInterLock2PermitLabel
			// 
			resources.ApplyResources(this._operationInterLock2PermitLabel, "_operationInterLock2PermitLabel");
			this._operationInterLock2PermitLabel.Name = "_operationInterLock2PermitLabel";
			// 
			// _conditionValue
			// 
			resources.ApplyResources(this._conditionValue, "_conditionValue");
			this._conditionValue.Controls.Add(this._monitoringIntervalTableLayoutPanel);
			this._conditionValue.Controls.Add(this._milliSecPanel);
			this._conditionValue.Name = "_conditionValue";
			// 
			// _monitoringIntervalTableLayoutPanel
			// 
			resources.ApplyResources(this._monitoringIntervalTableLayoutPanel, "_monitoringIntervalTableLayoutPanel");
			this._monitoringIntervalTableLayoutPanel.Controls.Add(this._operationInterLockPermitTbl1);
			this._monitoringIntervalTableLayoutPanel.Controls.Add(this._operationInterLockPermitTbl2);
			this._monitoringIntervalTableLayoutPanel.Name = "_monitoringIntervalTableLayoutPanel";
			// 
			// _operationInterLockPermitTbl1
			// 
			resources.ApplyResources(this._operationInterLockPermitTbl1, "_operationInterLockPermitTbl1");
			this._operationInterLockPermitTbl1.Controls.Add(this._operationInterLockPermitMenuLabel);
			this._operationInterLockPermitTbl1.Controls.Add(this._prohibitOperationCmd1CheckBox);
			this._operationInterLockPermitTbl1.Controls.Add(this._permitOperationCmd1CheckBox);
			this._operationInterLockPermitTbl1.Name = "_operationInterLockPermitTbl1";
			// 
			// _operationInterLockPermitMenuLabel
			// 
			this._operationInterLockPermitMenuLabel.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			resources.ApplyResources(this._operationInterLockPermitMenuLabel, "_operationInterLockPermitMenuLabel");
			this._operationInterLockPermitMenuLabel.ForeColor = System.Drawing.SystemColors.Window;
			this._operationInterLockPermitMenuLabel.Name = "_operationInterLockPermitMenuLabel";
			// 
			// _prohibitOperationCmd1CheckBox
			// 
			resources.ApplyResources(this._prohibitOperationCmd1CheckBox, "_prohibitOperationCmd1CheckBox");
			this._prohibitOperationCmd1CheckBox.Name = "_prohibitOperationCmd1CheckBox";
			this._prohibitOperationCmd1CheckBox.Tag = "CheckBox1";
			this._prohibitOperationCmd1CheckBox.UseVisualStyleBackColor = true;
			// 
			// _permitOperationCmd1CheckBox
			// 
			resources.ApplyResources(this._permitOperationCmd1CheckBox, "_permitOperationCmd1CheckBox");
			this._permitOperationCmd1CheckBox.Name = "_permitOperationCmd1CheckBox";
			this._permitOperationCmd1CheckBox.Tag = "CheckBox1";
			this._permitOperationCmd1CheckBox.UseVisualStyleBackColor = true;
			// 
			// _operationInterLockPermitTbl2
			// 
			resources.ApplyResources(this._operationInterLockPermitTbl2, "_operationInterLockPermitTbl2");
			this._operationInterLockPermitTbl2.Controls.Add(this._operationInAbnormalPermitMenuLabel);
			this._operationInterLockPermitTbl2.Controls.Add(this._prohibitOperationCmd2CheckBox);
			this._operationInterLockPermitTbl2.Controls.Add(this._permitOperationCmd2CheckBox);
			this._operationInterLockPermitTbl2.Name = "_operationInterLockPermitTbl2";
			// 
			// _operationInAbnormalPermitMenuLabel
			// 
			this._operationInAbnormalPermitMenuLabel.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			resources.ApplyResources(this._operationInAbnormalPermitMenuLabel, "_operationInAbnormalPermitMenuLabel");
			this._operationInAbnormalPermitMenuLabel.ForeColor = System.Drawing.SystemColors.Window;
			this._operationInAbnormalPermitMenuLabel.Name = "_operationInAbnormalPermitMenuLabel";
			// 
			// _prohibitOperationCmd2CheckBox
			// 
			resources.ApplyResources(this._prohibitOperationCmd2CheckBox, "_prohibitOperationCmd2CheckBox");
			this._prohibitOperationCmd2CheckBox.Name = "_prohibitOperationCmd2CheckBox";
			this._prohibitOperationCmd2CheckBox.Tag = "CheckBox1";
			this._prohibitOperationCmd2CheckBox.UseVisualStyleBackColor = true;
			// 
			// _permitOperationCmd2CheckBox
			// 
			resources.ApplyResources(this._permitOperationCmd2CheckBox, "_permitOperationCmd2CheckBox");
			this._permitOperationCmd2CheckBox.Name = "_permitOperationCmd2CheckBox";
			this._permitOperationCmd2CheckBox.Tag = "CheckBox1";
			this._permitOperationCmd2CheckBox.UseVisualStyleBackColor = true;
			// 
			// _milliSecPanel
			// 
			resources.ApplyResources(this._milliSecPanel, "_milliSecPanel");
			this._milliSecPanel.Controls.Add(this._monitoringIntervalTextBox);
			this._milliSecPanel.Controls.Add(this._msLabel);
			this._milliSecPanel.Name = "_milliSecPanel";
			// 
			// _monitoringIntervalTextBox
			// 
			this._monitoringIntervalTextBox.DataType = typeof(int);
			this._monitoringIntervalTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.SetValueOnError;
			this._monitoringIntervalTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("_monitoringIntervalTextBox.ErrorInfo.ShowErrorMessage")));
			this._monitoringIntervalTextBox.ErrorInfo.ValueOnError = resources.GetObject("_monitoringIntervalTextBox.ErrorInfo.ValueOnError");
			resources.ApplyResources(this._monitoringIntervalTextBox, "_monitoringIntervalTextBox");
			this._monitoringIntervalTextBox.Name = "_monitoringIntervalTextBox";
			this._monitoringIntervalTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("_monitoringIntervalTextBox.ParseInfo.FormatType")));
			this._monitoringIntervalTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("_monitoringIntervalTextBox.ParseInfo.Inherit")));
			this._monitoringIntervalTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("_monitoringIntervalTextBox.ParseInfo.NumberStyle")));
			this._monitoringIntervalTextBox.PostValidation.AllowDbNull = false;
			this._monitoringIntervalTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("_monitoringIntervalTextBox.PostValidation.Intervals")))});
			this._monitoringIntervalTextBox.ShortcutsEnabled = false;
			this._monitoringIntervalTextBox.ShowContextMenu = false;
			this._monitoringIntervalTextBox.ValidationError += new C1.Win.C1Input.ValidationErrorEventHandler(this._monitoringIntervalTextBox_ValidationError);
			// 
			// _msLabel
			// 
			resources.ApplyResources(this._msLabel, "_msLabel");
			this._msLabel.Name = "_msLabel";
			// 
			// _confirmationScreenButton
			// 
			resources.ApplyResources(this._confirmationScreenButton, "_confirmationScreenButton");
			this._confirmationScreenButton.Name = "_confirmationScreenButton";
			this._confirmationScreenButton.UseVisualStyleBackColor = true;
			this._confirmationScreenButton.Click += new System.EventHandler(this._confirmationScreenButton_Click);
			// 
			// _sendButton
			// 
			resources.ApplyResources(this._sendButton, "_sendButton");
			this._sendButton.Name = "_sendButton";
			this._sendButton.UseVisualStyleBackColor = true;
			this._sendButton.Click += new System.EventHandler(this._sendButton_Click);
			// 
			// _outputCsvButton
			// 
			resources.ApplyResources(this._outputCsvButton, "_outputCsvButton");
			this._outputCsvButton.Name = "_outputCsvButton";
			this._outputCsvButton.UseVisualStyleBackColor = true;
			this._outputCsvButton.Click += new System.EventHandler(this._outputCsvButton_Click);
			// 
			// _exitButton
			// 
			resources.ApplyResources(this._exitButton, "_exitButton");
			this._exitButton.Name = "_exitButton";
			this._exitButton.UseVisualStyleBackColor = true;
			this._exitButton.Click += new System.EventHandler(this._exitButton_Click);
			// 
			// _monitoringDateTextBox
			// 
			this._monitoringDateTextBox.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this._monitoringDateTextBox, "_monitoringDateTextBox");
			this._monitoringDateTextBox.Name = "_monitoringDateTextBox";
			// 
			// _ucUnitNameLb
			// 
			this._ucUnitNameLb.BackColor = System.Drawing.SystemColors.Window;
			this._ucUnitNameLb.BackColor2 = System.Drawing.SystemColors.Window;
			this._ucUnitNameLb.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this._ucUnitNameLb, "_ucUnitNameLb");
			this._ucUnitNameLb.Name = "_ucUnitNameLb";
			// 
			// _monitoringAndDate
			// 
			this._monitoringAndDate.BackColor = System.Drawing.SystemColors.Window;
			this._monitoringAndDate.BackColor2 = System.Drawing.SystemColors.ControlDark;
			resources.ApplyResources(this._monitoringAndDate, "_monitoringAndDate");
			this._monitoringAndDate.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this._monitoringAndDate.Name = "_monitoringAndDate";
			// 
			// _monitoringDateLb
			// 
			this._monitoringDateLb.BackColor = System.Drawing.SystemColors.Window;
			this._monitoringDateLb.BackColor2 = System.Drawing.SystemColors.ControlDark;
			resources.ApplyResources(this._monitoringDateLb, "_monitoringDateLb");
			this._monitoringDateLb.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this._monitoringDateLb.Name = "_monitoringDateLb";
			// 
			// _ucUnitLb
			// 
			this._ucUnitLb.BackColor = System.Drawing.SystemColors.Window;
			this._ucUnitLb.BackColor2 = System.Drawing.SystemColors.Window;
			this._ucUnitLb.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(this._ucUnitLb, "_ucUnitLb");
			this._ucUnitLb.Name = "_ucUnitLb";
			// 
			// _specialCtrlLabel
			// 
			this._specialCtrlLabel.BackColor = System.Drawing.SystemColors.Window;
			this._specialCtrlLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			resources.ApplyResources(this._specialCtrlLabel, "_specialCtrlLabel");
			this._specialCtrlLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this._specialCtrlLabel.Name = "_specialCtrlLabel";
			// 
			// EnvMcInterlockControlSettingForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._specialCtrlLabel);
			this.Controls.Add(this._monitoringDateTextBox);
			this.Controls.Add(this._confirmationScreenButton);
			this.Controls.Add(this._sendButton);
			this.Controls.Add(this._outputCsvButton);
			this.Controls.Add(this._exitButton);
			this.Controls.Add(this._interlockConditionGroupBox);
			this.Controls.Add(this._interlockControlSettingFlexPanel);
			this.Controls.Add(this._menuStrip);
			this.Controls.Add(this._refChildUnitButton);
			this.Controls.Add(this._ucUnitNameLb);
			this.Controls.Add(this._monitoringAndDate);
			this.Controls.Add(this._monitoringDateLb);
			this.Controls.Add(this._ucUnitLb);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EnvMcInterlockControlSettingForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.主画面_Load);
			this.Shown += new System.EventHandler(this.主画面_Shown);
			this._menuStrip.ResumeLayout(false);
			this._menuStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._interlockControlSettingFlex)).EndInit();
			this._interlockControlSettingFlexPanel.ResumeLayout(false);
			this._interlockConditionGroupBox.ResumeLayout(false);
			this._interlockConditionGroupBox.PerformLayout();
			this._refTableLayoutPanel.ResumeLayout(false);
			this._refTableLayoutPanel.PerformLayout();
			this._operationInterLockPermitTable.ResumeLayout(false);
			this._operationInterLockPermitTable.PerformLayout();
			this._conditionSubTitleTable.ResumeLayout(false);
			this._conditionSubTitleTable.PerformLayout();
			this._operationInAbnormalPermitTable.ResumeLayout(false);
			this._operationInAbnormalPermitTable.PerformLayout();
			this._conditionValue.ResumeLayout(false);
			this._conditionValue.PerformLayout();
			this._monitoringIntervalTableLayoutPanel.ResumeLayout(false);
			this._monitoringIntervalTableLayoutPanel.PerformLayout();
			this._operationInterLockPermitTbl1.ResumeLayout(false);
			this._operationInterLockPermitTbl2.ResumeLayout(false);
			this._milliSecPanel.ResumeLayout(false);
			this._milliSecPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._monitoringIntervalTextBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private MenuStrip _menuStrip;
		private ToolStripMenuItem _fileMenu;
		private ToolStripMenuItem _historySubMenu;
		private Button _refChildUnitButton;
		/// <summary>
		/// Grid with 26 rows, 2 of them fixed. It selects whole rows and does not allow editing, so
		/// all changes go through the buttons.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid _interlockControlSettingFlex;
		private Panel _interlockControlSettingFlexPanel;
		private Button _newSaveButton;
		private Button _editButton;
		private Button _deleteButton;
		private Button _pasteButton;
		private GradientLabel _ucUnitLb;
		private GradientLabel _ucUnitNameLb;
		private GradientLabel _monitoringAndDate;
		private GradientLabel _monitoringDateLb;
		private GroupBox _interlockConditionGroupBox;
		private FlowLayoutPanel _refTableLayoutPanel;
		private FlowLayoutPanel _operationInterLockPermitTable;
		private Label _operationIn1PermitLabel;
		private Label _operationInterLock1PermitLabel;
		private Label _monitorIntervalLabel;
		private FlowLayoutPanel _conditionSubTitleTable;
		private Label _conditionSubTitle1Label;
		private Label _conditionSubTitle2Label;
		private Label _conditionSubTitle3Label;
		private FlowLayoutPanel _operationInAbnormalPermitTable;
		private Label _operationInAbnormalPermitLabel;
		private Label _operationInterLock2PermitLabel;
		private FlowLayoutPanel _conditionValue;
		private FlowLayoutPanel _monitoringIntervalTableLayoutPanel;
		private FlowLayoutPanel _operationInterLockPermitTbl1;
		private Label _operationInterLockPermitMenuLabel;
		/// <summary>
		/// Placed in _prohibitEnableCheckBox and _permitOperationCheckBox by the constructor.
		/// </summary>
		private CheckBox _prohibitOperationCmd1CheckBox;
		private CheckBox _permitOperationCmd1CheckBox;
		private FlowLayoutPanel _operationInterLockPermitTbl2;
		private Label _operationInAbnormalPermitMenuLabel;
		private CheckBox _prohibitOperationCmd2CheckBox;
		private CheckBox _permitOperationCmd2CheckBox;
		private FlowLayoutPanel _milliSecPanel;
		/// <summary>
		/// Int-typed input for the execution interval. Out-of-range entries are handled by
		/// _monitoringIntervalTextBox_ValidationError.
		/// </summary>
		private C1.Win.C1Input.C1TextBox _monitoringIntervalTextBox;
		private Label _msLabel;
		private Button _confirmationScreenButton;
		private Button _sendButton;
		private Button _outputCsvButton;
		private Button _exitButton;
		private Label _monitoringDateTextBox;
		private GradientLabel _specialCtrlLabel;

		#endregion
	}
}
