/*
 * Dialog for viewing and changing two on/off power-saving settings, E/T control and advanced
 * power-save control, for one unit address. On load and after a successful address change, the
 * form checks support through _target, then SendMonitor reads a SoftPowerSaveSettingModel into
 * _model and UpdateScreen turns each state into the matching On or Off radio button. Apply runs
 * UpdateModel to copy the buttons back into _model and then SendSetting. Cancel reads the device
 * state again, dropping unapplied choices. _model stays null until a read succeeds, so Apply
 * refuses to send before then.
 */
using System;
using System.Windows.Forms;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// ソフト省エネ設定画面
	/// </summary>
	public partial class SoftPowerSaveSettingForm : Form
	{
		#region 内部変数
		/// <summary>ソフト省エネ設定処理</summary>
		private SoftPowerSaveSetting _target;
		/// <summary>アドレス</summary>
		private int _address;
		/// <summary>ソフト省エネ設定/モニタモデル</summary>
		private SoftPowerSaveSettingModel _model;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="address">アドレス</param>
		public SoftPowerSaveSettingForm(int address)
		{
			InitializeComponent();

			// The settings helper wraps the library object held by MainProcess, which is also used
			// below to look up model names.
			_target = new SoftPowerSaveSetting(MainProcess.mtNetLibrary);
			_address = address;
		}

		#region イベントハンドラ
		/// <summary>
		/// ロードハンドラ
		/// </summary>
		/// <param name="sender">ロードを発生させたオブジェクト</param>
		/// <param name="e">イベント データを格納している<seealso cref="EventArgs"/>クラスのインスタンス</param>
		private void SoftPowerSaveSettingForm_Load(object sender, EventArgs e)
		{
			// フォントサイズを変更
			DpiSetting.ResetFontSize(this);

			// アドレスのソフト省エネをサポートしている
			if (_target.IsEnableSoftPowerSaving(_address) == true)
			{
				// The address and model labels are filled only for a supported address; the model
				// name comes from the library's attribute table, indexed by address.
				this.addressLabel.Text = _address.ToString();
				this.modelNameLabel.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[_address].AttributeName;

				// ソフト省エネ画面に変更するコントロール用の情報を取得する
				MonitorSoftPowerSaveState();
			}
			else
			{
				MessageBox.Show(this,
				                Resources.SoftPowerSaveSettingForm_Message_NotSupportedPowerSave,
				                Resources.MainProcess_Dialog_Title,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Warning);
				// The form closes from inside Load without reading the device, so _model is never
				// set for this instance.
				Close();
			}
		}

		/// <summary>
		/// アドレス変更ボタンクリックハンドラ
		/// </summary>
		/// <param name="sender">アドレス変更ボタンを発生させたオブジェクト</param>
		/// <param name="e">イベント データを格納している<seealso cref="EventArgs"/>クラスのインスタンス</param>
		private void ChangeModeButton_Click(object sender, EventArgs e)
		{
			// The address dialog returns an address; if it matches the current one, nothing is
			// reloaded.
			int callModeAddress = MainteAppliCommon.CallChangeAdrForm(_address);
			if (_address != callModeAddress)
			{
				if (_target.IsEnableSoftPowerSaving(callModeAddress) == true)
				{
					// The new address is kept only if it supports soft power saving; otherwise the
					// warning is shown and the old address, labels and model stay as they were.
					_address = callModeAddress;

					// ベースタイトルを変更する
					addressLabel.Text = callModeAddress.ToString();
					modelNameLabel.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[callModeAddress].AttributeName;

					// ソフト省エネ画面に変更するコントロール用の情報を取得する
					MonitorSoftPowerSaveState();
				}
				else
				{
					MessageBox.Show(this,
					                Resources.SoftPowerSaveSettingForm_Message_NotSupportedPowerSave,
					                Resources.MainProcess_Dialog_Title,
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Warning);
				}
			}
		}
		
		/// <summary>
		/// Cancelボタンクリックハンドラ
		/// </summary>
		/// <param name="sender">Cancelボタンを発生させたオブジェクト</param>
		/// <param name="e">イベント データを格納している<seealso cref="EventArgs"/>クラスのインスタンス</param>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			// Cancel re-reads the device, so radio choices not yet applied are replaced by the
			// stored state.
			MonitorSoftPowerSaveState();
		}

		/// <summary>
		/// Applyボタンクリックハンドラ
		/// </summary>
		/// <param name="sender">Applyボタンを発生させたオブジェクト</param>
		/// <param name="e">イベント データを格納している<seealso cref="EventArgs"/>クラスのインスタンス</param>
		private void ApplyButton_Click(object sender, EventArgs e)
		{
			SetSoftPowerSaveState();
		}

		/// <summary>
		/// Closeボタンクリックハンドラ
		/// </summary>
		/// <param name="sender">Closeボタンを発生させたオブジェクト</param>
		/// <param name="e">イベント データを格納している<seealso cref="EventArgs"/>クラスのインスタンス</param>
		private void CloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// ラジオボタン状態変更ハンドラ
		/// </summary>
		/// <param name="sender">ラジオボタンを発生させたオブジェクト</param>
		/// <param name="e">イベント データを格納している<seealso cref="EventArgs"/>クラスのインスタンス</param>
		private void RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radioButton = sender as RadioButton;
			if (radioButton == null)
			{
				return;
			}

			if (radioButton.Checked)
			{
				// Index 1 is the image keyed "OnImage" in stateImageList and index 0 is
				// "OffImage". Each On/Off pair shares a panel, so checking one unchecks its
				// sibling, and this handler runs for both and swaps both images.
				radioButton.ImageIndex = 1;
			}
			else
			{
				radioButton.ImageIndex = 0;
			}
		}
		#endregion

		#region プライベートメソッド
		#region ソフト省エネ画面部品制御
		/// <summary>
		/// ソフト省エネ画面に変更するコントロール用の情報を取得する
		/// </summary>
		private void MonitorSoftPowerSaveState()
		{
			// The screen is refreshed only when the read succeeds; after a failure the buttons
			// keep their previous state.
			if (SendMonitor() == true)
			{
				// ソフト省エネ画面に変更するコントロール用の情報を更新する
				UpdateScreen();
			}
			else
			{
				MessageBox.Show(this,
				                Resources.SoftPowerSaveSettingForm_Message_PowerSavingStateMonitorFailed,
				                Resources.Message_Title,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// ソフト省エネ画面に変更するコントロール用の情報を更新する
		/// </summary>
		private void UpdateScreen()
		{
			// ソフト省エネ画面のE/T制御モードを更新する
			switch (_model.ETControlState)
			{
				// Normal maps to On and Invalid to Off; checking one button also clears the other
				// in the same panel.
				case SoftPowerSaveSetting.PowerSavingState.Normal:
					this.eTControlOnButton.Checked = true;
					break;

				case SoftPowerSaveSetting.PowerSavingState.Invalid:
					this.eTControlOffButton.Checked = true;
					break;

				// Any other state leaves both buttons unchecked and warns. Each switch can warn
				// separately, so up to two dialogs may appear.
				default:
					this.eTControlOnButton.Checked = false;
					this.eTControlOffButton.Checked = false;
					MessageBox.Show(this,
					                Resources.SoftPowerSaveSettingForm_Message_PowerSavingStateMonitorFailed,
					                Resources.Message_Title,
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Warning);
					break;
			}

			// ソフト省エネ画面の高機能省エネ制御モードを更新する
			switch (_model.AdvancedPowerSaveControlState)
			{
				case SoftPowerSaveSetting.PowerSavingState.Normal:
					this.advancedPowerSaveControlOnButton.Checked = true;
					break;

				case SoftPowerSaveSetting.PowerSavingState.Invalid:
					this.advancedPowerSaveControlOffButton.Checked = true;
					break;

				default:
					this.advancedPowerSaveControlOnButton.Checked = false;
					this.advancedPowerSaveControlOffButton.Checked = false;
					MessageBox.Show(this,
					                Resources.SoftPowerSaveSettingForm_Message_PowerSavingStateMonitorFailed,
					                Resources.Message_Title,
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Warning);
					break;
			}
		}

		/// <summary>
		/// コントロールの情報からソフト省エネ設定モデルを設定する
		/// </summary>
		private void UpdateModel()
		{
			// E/T制御モード
			if (this.eTControlOnButton.Checked == true)
			{
				// Only a checked On button gives Normal; Off checked or neither checked (after an
				// unknown state) both give Invalid.
				_model.ETControlState = SoftPowerSaveSetting.PowerSavingState.Normal;
			}
			else
			{
				_model.ETControlState = SoftPowerSaveSetting.PowerSavingState.Invalid;
			}

			// 高機能省エネ制御モード
			if (this.advancedPowerSaveControlOnButton.Checked == true)
			{
				_model.AdvancedPowerSaveControlState = SoftPowerSaveSetting.PowerSavingState.Normal;
			}
			else
			{
				_model.AdvancedPowerSaveControlState = SoftPowerSaveSetting.PowerSavingState.Invalid;
			}
		}
		#endregion

		#region 通信
		/// <summary>
		/// モニタを送信
		/// </summary>
		/// <returns>判定結果</returns>
		private bool SendMonitor()
		{
			// The form is disabled with a wait cursor while the call runs, so the user cannot act
			// until it returns.
			this.Enabled = false;
			this.Cursor = Cursors.WaitCursor;

			SoftPowerSaveSettingModel model;
			bool result = _target.SendPowerSavingStateMonitor(_address, out model);
			if (result)
			{
				// _model is replaced only on success; a failed read leaves the previous model, or
				// null if there was none.
				_model = model;
			}

			this.Cursor = Cursors.Default;
			this.Enabled = true;
			return result;
		}

		/// <summary>
		/// 設定を送信
		/// </summary>
		/// <returns>判定結果</returns>
		private bool SendSetting()
		{
			this.Enabled = false;
			this.Cursor = Cursors.WaitCursor;

			// The whole _model is sent, after UpdateModel has set both states from the buttons.
			bool result = _target.SendPowerSavingStateSetting(_address, _model);

			this.Cursor = Cursors.Default;
			this.Enabled = true;
			return result;
		}
		#endregion

		/// <summary>
		/// ソフト省エネの設定
		/// </summary>
		private void SetSoftPowerSaveState()
		{
			// _model is null when no read has succeeded yet, for example after a failed monitor on
			// load.
			if (_model == null)
			{
				MessageBox.Show(this,
				                Resources.SoftPowerSaveSettingForm_Message_PowerSavingStateMonitorFailed,
				                Resources.Message_Title,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Warning);
				return;
			}

			// ソフト省エネ設定モデルにコントロールの情報を設定する
			UpdateModel();

			// 設定値を送信
			if (SendSetting() == false)
			{
				// On success no message is shown and the device is not read again.
				MessageBox.Show(this,
				                Resources.SoftPowerSaveSettingForm_Message_SendPowerSavingStateSettingFailed,
				                Resources.MainProcess_Dialog_Title,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Warning);
			}
		}
		#endregion
	}
}
