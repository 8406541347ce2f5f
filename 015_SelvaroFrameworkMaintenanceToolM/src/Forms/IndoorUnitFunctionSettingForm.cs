/*
 * Lets the user pick one of two indoor-unit functions, read each unit's current value for it into
 * a grid, and send one value to the units they tick. On load, the control library supplies the
 * unit addresses for the grid rows. The combo box and _funcNoList are filled in the same order, so
 * a combo index maps straight to a function number. Choosing a function sets the numeric box's
 * range and default and clears the ticks. Sending goes through each ticked row, then re-reads
 * every row. Rows whose read failed lose their checkbox.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms
{
	/// <summary>
	/// IndoorUnitFunctionSettingFormクラスの定義
	/// </summary>
	public class IndoorUnitFunctionSettingForm : AbstractForm
	{

		#region 

		/// <summary>
		/// ユニット選択グリッドの列インデックス：チェックボックスの項目
		/// </summary>
		const int GRID_COL_INDEX_CHECK = 0;

		/// <summary>
		/// ユニット選択グリッドの列インデックス：アドレスの項目
		/// </summary>
		const int GRID_COL_INDEX_ADDRESS = 1;

		/// <summary>
		/// ユニット選択グリッドの列インデックス：現在の設定値の項目
		/// </summary>
		const int GRID_COL_INDEX_VALUE = 2;

		#endregion 

		#region 


		/// <summary>
		/// UI制御ライブラリ
		/// </summary>
		private IndoorUnitFunctionSetting _ctrl;

		#endregion

		#region 構築


		/// <summary>
		/// 室内機機能設定フォームクラスのコンストラクタ
		/// </summary>
		public IndoorUnitFunctionSettingForm()
		{
			//--------------------------
			// 画面の初期化
			//--------------------------
			InitializeComponent();

			//--------------------------
			// 制御ライブラリ クラス生成
			//--------------------------
			_ctrl = new IndoorUnitFunctionSetting(MainProcess.mtNetLibrary);
		}

		/// <summary>
		/// 画面ロードイベント
		/// </summary>
		/// <param name="sender">System標準のパラメータ</param>
		/// <param name="e">System標準のパラメータ</param>
		private void WCL_indoor_FunctionSettingForm_Load(object sender, EventArgs e)
		{
			//--------------------------
			// ユニット選択リストにデータを挿入
			//--------------------------
			DisplayModel dispModel = _ctrl.GedDispModel(MainProcess.mtNetLibrary);
			// Each address becomes one row with the text zero-padded to three digits (7 becomes
			// "007"). The value column stays empty until a read fills it.
			foreach (int index in dispModel.AddressList)
			{
				Row row = grdDeviceList.AddItem(new object[] { null, index.ToString("000"), "" });
				// An explicit Unchecked state is what gives the cell a checkbox. The rest of the
				// form treats CheckEnum.None as a row with no checkbox.
				grdDeviceList.SetCellCheck(row.Index, GRID_COL_INDEX_CHECK, CheckEnum.Unchecked);
			}

			//--------------------------
			// 機能選択コンボボックスの内容を追加
			//--------------------------
			cmbFunctionType.Items.Add(C1Localized.室内機機能設定画面_機能_温度差サーモ差設定);
			// The order of these items must match the order of _funcNoList below, because the
			// selected index is used to look up the function number.
			cmbFunctionType.Items.Add(C1Localized.室内機機能設定画面_機能_自動時の目標温度差設定);

			//--------------------------
			// 制御ライブラリ：機能No値リスト設定
			//--------------------------
			_funcNoList.Add(IndoorUnitFunctionSetting.eFunctionNumber.ThermoDifferential);
			// Index 0 maps to ThermoDifferential and index 1 to DifferentialOfAuto, matching the
			// two combo items above.
			_funcNoList.Add(IndoorUnitFunctionSetting.eFunctionNumber.DifferentialOfAuto);
		}

		#endregion


		#region 表示画面イベント

		/// <summary>
		/// グリッドの全チェックボックスをチェックを入れるチェックボックスを変更した場合のイベント
		/// </summary>
		/// <param name="sender">System標準のパラメータ</param>
		/// <param name="e">System標準のパラメータ</param>
		private void chkAllCheck_CheckedChanged(object sender, EventArgs e)
		{
			CheckEnum condition = CheckEnum.Unchecked;
			if (this.chkAllCheck.Checked)
			{
				condition = CheckEnum.Checked;
			}
			for (int row = 1; row < grdDeviceList.Rows.Count; row++)
			{
				// A row left at None by a failed read is skipped, so select-all never brings its
				// checkbox back.
				if (grdDeviceList.GetCellCheck(row, GRID_COL_INDEX_CHECK) == CheckEnum.None)
				{
					// チェックボックスの無い箇所は変更しない
					continue; 
				}
				grdDeviceList.SetCellCheck(row, GRID_COL_INDEX_CHECK, condition);
			}
		}

		/// <summary>
		/// 機能をコンボボックスを変更した場合のイベント
		/// </summary>
		/// <param name="sender">System標準のパラメータ</param>
		/// <param name="e">System標準のパラメータ</param>
		private void cmbFunctionType_SelectedIndexChanged(object sender, EventArgs e)
		{
			//--------------------------
			// グループボックスの内容の切り替え
			//--------------------------
			if (this.cmbFunctionType.SelectedIndex >= 0)
			{
				this.lblSettingValue.Visible = true;
				this.numSettingValue.Visible = true;
				this.lblUnit.Visible = true;

				// Only called with a valid index, because changeGroupBoxContent indexes
				// _funcNoList with it.
				changeGroupBoxContent();
			}
			else
			{
				this.lblSettingValue.Visible = false;
				this.numSettingValue.Visible = false;
				this.lblUnit.Visible = false;
			}

			//--------------------------
			// 機能を選びなおす際に、
			// ユニット選択リストのチェック状態をクリアする
			//--------------------------
			for (int row = 1; row < grdDeviceList.Rows.Count; row++)
			{
				// Unlike select-all, this loop has no None check, so it also restores checkboxes
				// on rows a failed read had cleared.
				this.grdDeviceList.SetCellCheck(row, GRID_COL_INDEX_CHECK, CheckEnum.Unchecked);
			}
		}


		/// <summary>
		/// [設定値]ボタンの押下イベント
		/// </summary>
		/// <param name="sender">System標準のパラメータ</param>
		/// <param name="e">System標準のパラメータ</param>
		private void btnGetValue_Click(object sender, EventArgs e)
		{
			this.getValueClick();
		}

		/// <summary>
		/// [設定]ボタンの押下イベント
		/// </summary>
		/// <param name="sender">System標準のパラメータ</param>
		/// <param name="e">System標準のパラメータ</param>
		private void btnSetting_Click(object sender, EventArgs e)
		{
			//--------------------------
			// チェックを入れた室内機アドレスのリストを取得、Validation
			//--------------------------
			if (this.cmbFunctionType.SelectedIndex < 0)
			{
				MessageBox.Show(C1Localized.機能設定_選択_未選択エラー, 
					C1Localized.機能設定_ダイアログタイトル, 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Exclamation);
				return;
			}
			// The combo index is translated to the function number through the list built in the
			// load handler.
			IndoorUnitFunctionSetting.eFunctionNumber functionNo = this._funcNoList[this.cmbFunctionType.SelectedIndex];

			List<int> listTargetIndex = new List<int>();
			for (int row = 1; row < grdDeviceList.Rows.Count; row++)
			{
				if (this.grdDeviceList.GetCellCheck(row, GRID_COL_INDEX_CHECK) == CheckEnum.Checked)
				{
					// Val turns the padded address text back into a number ("007" becomes 7).
					listTargetIndex.Add((int)Microsoft.VisualBasic.Conversion.Val(this.grdDeviceList[row, GRID_COL_INDEX_ADDRESS]));
				}
			}
			// Only rows in the Checked state count. Unchecked rows and rows without a checkbox are
			// left out.
			if (listTargetIndex.Count <= 0)
			{
				MessageBox.Show("対象となる室内機が選ばれていません", C1Localized.機能設定_ダイアログタイトル, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (MessageBox.Show("入力された値を設定してよろしいでしょうか?", C1Localized.機能設定_ダイアログタイトル, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			// The form is disabled while the sends run, so the user cannot start another action
			// halfway through.
			this.Cursor = Cursors.WaitCursor;
			this.Enabled = false;
			Refresh();

			//--------------------------
			// 室内機分ループで設定送信
			//--------------------------
			double settingValue = (double)this.numSettingValue.Value;
			if (_ctrl.IsFahrenheitMode() == true)
			{
				// The entered Fahrenheit difference is divided by 1.8 with no 32 offset and
				// rounded to one decimal, halves away from zero. For example, 2.5 gives 1.388…,
				// which becomes 1.4, and 0.9 gives 0.5.
				settingValue = Math.Round(settingValue / 1.8, 1, MidpointRounding.AwayFromZero);
			}
			List<int> failedAddressList = new List<int>(); // 設定に失敗したアドレスのリスト
			foreach (int index in listTargetIndex)
			{
				// Each unit gets its own send. A failure is recorded and the loop carries on with
				// the remaining addresses.
				if (_ctrl.SendSetting(index, functionNo, settingValue) == false)
				{
					failedAddressList.Add(index);
				}
			}

			//--------------------------
			// 読み込みを実施
			//--------------------------
			this.getValueClick();

			//--------------------------
			// 結果表示
			//--------------------------
			if (failedAddressList.Count == 0)
			{
				MessageBox.Show(C1Localized.機能設定_設定_通信成功,
					C1Localized.機能設定_ダイアログタイトル,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}
			else
			{
				// The failed addresses are appended to the failure text in the order they were
				// sent.
				MessageBox.Show(C1Localized.機能設定_設定_通信失敗 + this.convertListToStr(failedAddressList),
					C1Localized.機能設定_ダイアログタイトル,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}

			// Pending window messages are handled before the form is re-enabled.
			System.Windows.Forms.Application.DoEvents();
			this.Enabled = true;
			Refresh();
			this.Cursor = Cursors.Default;
		}


		/// <summary>
		/// [閉じる]ボタンの押下イベント
		/// </summary>
		/// <param name="sender">System標準のパラメータ</param>
		/// <param name="e">System標準のパラメータ</param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// グリッドのクリックイベント (チェックボックスを行わない箇所をクリックしても、チェック状態を更新する動きに対応)
		/// </summary>
		/// <param name="sender">System標準のパラメータ</param>
		/// <param name="e">System標準のパラメータ</param>
		private void grdDeviceList_Click(object sender, EventArgs e)
		{
			// HitTest with no arguments tests the current mouse position over the grid.
			HitTestInfo hitInfo = this.grdDeviceList.HitTest();
			// マウスが押された場所が不正な場合処理は行わない
			if (hitInfo.Column < 0 || hitInfo.Row < 0)
			{
				return;
			}

			// Only clicks in the checkbox column toggle anything.
			if (hitInfo.Column != GRID_COL_INDEX_CHECK)
			{
				// ユニット選択グリッドのチェックボックス列以外がクリックされた時は何もしない
				return;
			}
			// チェックされた状態ならチェックを外し、チェックされていない状態ならチェックをつける挙動にする
			switch (grdDeviceList.GetCellCheck(hitInfo.Row, hitInfo.Column))
			{
				// A cell in the None state matches neither case, so a row whose read failed cannot
				// be ticked by clicking.
				case CheckEnum.Checked:
					{
						grdDeviceList.SetCellCheck(hitInfo.Row, hitInfo.Column, CheckEnum.Unchecked);
						break;
					}
				case CheckEnum.Unchecked:
					{
						grdDeviceList.SetCellCheck(hitInfo.Row, hitInfo.Column, CheckEnum.Checked);
						break;
					}
			}
		}

		#endregion

		#region private関数


		/// <summary>
		/// [設定値]ボタンのクリック処理
		/// </summary>
		private void getValueClick()
		{
			//--------------------------
			// 機能を選ばれていなければ処理しない
			//--------------------------
			if (this.cmbFunctionType.SelectedIndex < 0)
			{
				MessageBox.Show(C1Localized.機能設定_選択_未選択エラー, 
					C1Localized.機能設定_ダイアログタイトル,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Exclamation);
				// Reading needs a function number, so nothing is queried without a selection.
				return;
			}

			//--------------------------
			// コンボボックスのSelectedIndex値を制御ライブラリー用の機能NO値に変換
			//--------------------------
			IndoorUnitFunctionSetting.eFunctionNumber functionNo = this._funcNoList[this.cmbFunctionType.SelectedIndex];

			this.Cursor = Cursors.WaitCursor;
			this.Enabled = false;
			Refresh();

			//--------------------------
			// 現在のグリッドの内容をすべて、室内機の設定値に更新
			//--------------------------
			string settingValue = null;
			// Every row is queried, ticked or not. The same settingValue variable is passed by ref
			// on each pass.
			for (int row = 1; row < grdDeviceList.Rows.Count; row++)
			{
				int addr = (int)Microsoft.VisualBasic.Conversion.Val(this.grdDeviceList[row, GRID_COL_INDEX_ADDRESS]);
				// On success the row becomes Unchecked and can be selected again. On failure it
				// becomes None, which removes its checkbox, so select-all, clicking and the
				// setting loop all skip it.
				if (_ctrl.SendMonitor(addr, functionNo, ref settingValue) == true)
				{
					// 設定取得成功時は、チェックボックスを外す
					grdDeviceList.SetCellCheck(row, GRID_COL_INDEX_CHECK, CheckEnum.Unchecked);
				}
				else
				{
					// 設定取得失敗時は、チェックボックスを消す
					grdDeviceList.SetCellCheck(row, GRID_COL_INDEX_CHECK, CheckEnum.None);
				}
				// Whatever SendMonitor left in settingValue is written to the value column,
				// whether the read succeeded or not.
				this.grdDeviceList[row, GRID_COL_INDEX_VALUE] = settingValue;
			}
			// If the select-all box was ticked, clearing it raises its CheckedChanged event, which
			// sets every remaining checkbox to Unchecked.
			this.chkAllCheck.Checked = false;

			System.Windows.Forms.Application.DoEvents();
			this.Enabled = true;
			Refresh();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// List&lt;int>の内容を特定の形式に変換
		/// </summary>
		/// <param name="intList">変換元の値</param>
		/// <returns>変換後の値</returns>
		private string convertListToStr(List<int> intList)
		{
			// An empty list gives an empty string, so nothing is appended to the message.
			if (intList.Count == 0)
			{
				return "";
			}
			// The result opens with "(" and joins the numbers with commas. For example, 3 and 12
			// give "(3,12".
			System.Text.StringBuilder str = new System.Text.StringBuilder("(");
			str.Append(string.Format("{0}", intList[0]));
			for (int i = 1; i < intList.Count; i++)
			{
				str.Append(string.Format(",{0}", intList[i]));
			}
			return str.ToString();
		}

		/// <summary>
		/// 機能選択コンボボックスの現在値毎にグループボックスの内容を変更
		/// </summary>
		private void changeGroupBoxContent()
		{
			//--------------------------
			// 機能選択毎にグループボックスの内容変更
			//--------------------------
			switch (this._funcNoList[this.cmbFunctionType.SelectedIndex])
			{
				// 機能01:温度サーモ差設定
				case IndoorUnitFunctionSetting.eFunctionNumber.ThermoDifferential:
					// Only these two function numbers have a case. Any other value would leave the
					// numeric box as it was.
					changeGroupBoxContentFun01();
					break;

				// 機能02:Auto時の目標温度差設定
				case IndoorUnitFunctionSetting.eFunctionNumber.DifferentialOfAuto:
					changeGroupBoxContentFun02();
					break;

			}
		}

		/// <summary>
		/// グループボックスを機能01(温度サーモの設定値に対応した)用に変更
		/// </summary>
		private void changeGroupBoxContentFun01()
		{
			// The Celsius bounds and default are applied first and then replaced in Fahrenheit
			// mode. Value is set after the bounds because NumericUpDown throws when Value falls
			// outside Minimum–Maximum.
			this.numSettingValue.Minimum = _ctrl.THERMO_DIFFERENTIAL_RANGE_CELSIUS_MIN;
			this.numSettingValue.Maximum = _ctrl.THERMO_DIFFERENTIAL_RANGE_CELSIUS_MAX;
			this.numSettingValue.Value = _ctrl.THERMO_DIFFERENTIAL_RANGE_CELSIUS_DEF;
			if (_ctrl.IsFahrenheitMode() == true)
			{
				this.numSettingValue.Minimum = _ctrl.THERMO_DIFFERENTIAL_RANGE_FAHRENHEIT_MIN;
				this.numSettingValue.Maximum = _ctrl.THERMO_DIFFERENTIAL_RANGE_FAHRENHEIT_MAX;
				this.numSettingValue.Value = _ctrl.THERMO_DIFFERENTIAL_RANGE_FAHRENHEIT_DEF;
			}
		}

		/// <summary>
		/// グループボックスを機能02(Auto時の目標温度差の設定値に対応した)用に変更
		/// </summary>
		private void changeGroupBoxContentFun02()
		{
			// This follows the same order as the function-01 version: Celsius first, then the
			// Fahrenheit bounds and default when that mode is on.
			this.numSettingValue.Minimum = _ctrl.DIFFERENTIAL_OF_AUTO_RANGE_CELSIUS_MIN;
			this.numSettingValue.Maximum = _ctrl.DIFFERENTIAL_OF_AUTO_RANGE_CELSIUS_MAX;
			this.numSettingValue.Value = _ctrl.DIFFERENTIAL_OF_AUTO_RANGE_CELSIUS_DEF;
			if (_ctrl.IsFahrenheitMode() == true)
			{
				this.numSettingValue.Minimum = _ctrl.DIFFERENTIAL_OF_AUTO_RANGE_FAHRENHEIT_MIN;
				this.numSettingValue.Maximum = _ctrl.DIFFERENTIAL_OF_AUTO_RANGE_FAHRENHEIT_MAX;
				this.numSettingValue.Value = _ctrl.DIFFERENTIAL_OF_AUTO_RANGE_FAHRENHEIT_DEF;
			}
		}

		#endregion

		#region private メンバ変数


		/// <summary>
		/// コンボボックスで機能選択を行う際に、
		/// コンボボックスのインデックスと機能Noを紐付けるリスト
		/// </summary>
		private List<IndoorUnitFunctionSetting.eFunctionNumber> _funcNoList = new List<IndoorUnitFunctionSetting.eFunctionNumber>();

		#endregion

		#region フォームデザイナが生成したコード

        /// <summary>
        /// The components container is disposed only on an explicit dispose and only when it was
        /// created.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the controls. The grid starts with the single row that the loops skip, and it
		/// takes its column layout from resources. The numeric box shows one decimal place, steps
		/// by 0.1, starts at 1–5 with a value of 5, and stays hidden until a function is chosen.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndoorUnitFunctionSettingForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblFunctionMode = new System.Windows.Forms.Label();
            this.cmbFunctionType = new System.Windows.Forms.ComboBox();
            this.chkAllCheck = new System.Windows.Forms.CheckBox();
            this.btnGetValue = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.groupBoxSetting = new System.Windows.Forms.GroupBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.numSettingValue = new System.Windows.Forms.NumericUpDown();
            this.lblSettingValue = new System.Windows.Forms.Label();
            this.grdDeviceList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSettingValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDeviceList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFunctionMode
            // 
            this.lblFunctionMode.AutoSize = true;
            this.lblFunctionMode.Location = new System.Drawing.Point(15, 10);
            this.lblFunctionMode.Name = "lblFunctionMode";
            this.lblFunctionMode.Size = new System.Drawing.Size(146, 16);
            this.lblFunctionMode.TabIndex = 100;
            this.lblFunctionMode.Text = "室内機機能設定機能選択";
            // 
            // cmbFunctionType
            // 
            this.cmbFunctionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunctionType.FormattingEnabled = true;
            this.cmbFunctionType.Location = new System.Drawing.Point(15, 29);
            this.cmbFunctionType.Name = "cmbFunctionType";
            this.cmbFunctionType.Size = new System.Drawing.Size(280, 24);
            this.cmbFunctionType.TabIndex = 1;
            this.cmbFunctionType.SelectedIndexChanged += new System.EventHandler(this.cmbFunctionType_SelectedIndexChanged);
            // 
            // chkAllCheck
            // 
            this.chkAllCheck.AutoSize = true;
            this.chkAllCheck.Location = new System.Drawing.Point(15, 254);
            this.chkAllCheck.Name = "chkAllCheck";
            this.chkAllCheck.Size = new System.Drawing.Size(171, 20);
            this.chkAllCheck.TabIndex = 3;
            this.chkAllCheck.Text = "すべての行を選択真偽";
            this.chkAllCheck.UseVisualStyleBackColor = true;
            this.chkAllCheck.CheckedChanged += new System.EventHandler(this.chkAllCheck_CheckedChanged);
            // 
            // btnGetValue
            // 
            this.btnGetValue.AutoSize = true;
            this.btnGetValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGetValue.Location = new System.Drawing.Point(15, 290);
            this.btnGetValue.Margin = new System.Windows.Forms.Padding(4);
            this.btnGetValue.Name = "btnGetValue";
            this.btnGetValue.Size = new System.Drawing.Size(169, 34);
            this.btnGetValue.TabIndex = 6;
            this.btnGetValue.Text = "設定値";
            this.btnGetValue.UseVisualStyleBackColor = true;
            this.btnGetValue.Click += new System.EventHandler(this.btnGetValue_Click);
            // 
            // btnClose
            // 
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(418, 290);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 30);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetting.Location = new System.Drawing.Point(290, 290);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(120, 30);
            this.btnSetting.TabIndex = 7;
            this.btnSetting.Text = "設定";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // groupBoxSetting
            // 
            this.groupBoxSetting.Controls.Add(this.lblUnit);
            this.groupBoxSetting.Controls.Add(this.numSettingValue);
            this.groupBoxSetting.Controls.Add(this.lblSettingValue);
            this.groupBoxSetting.Location = new System.Drawing.Point(310, 59);
            this.groupBoxSetting.Name = "groupBoxSetting";
            this.groupBoxSetting.Size = new System.Drawing.Size(228, 189);
            this.groupBoxSetting.TabIndex = 4;
            this.groupBoxSetting.TabStop = false;
            this.groupBoxSetting.Text = "一括設定";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(165, 38);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(41, 16);
            this.lblUnit.TabIndex = 102;
            this.lblUnit.Text = "単位";
            this.lblUnit.Visible = false;
            // 
            // numSettingValue
            // 
            this.numSettingValue.DecimalPlaces = 1;
            this.numSettingValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numSettingValue.Location = new System.Drawing.Point(102, 33);
            this.numSettingValue.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numSettingValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSettingValue.Name = "numSettingValue";
            this.numSettingValue.Size = new System.Drawing.Size(61, 23);
            this.numSettingValue.TabIndex = 5;
            this.numSettingValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSettingValue.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numSettingValue.Visible = false;
            // 
            // lblSettingValue
            // 
            this.lblSettingValue.AutoSize = true;
            this.lblSettingValue.Location = new System.Drawing.Point(15, 36);
            this.lblSettingValue.Name = "lblSettingValue";
            this.lblSettingValue.Size = new System.Drawing.Size(81, 16);
            this.lblSettingValue.TabIndex = 101;
            this.lblSettingValue.Text = "一括設定値";
            this.lblSettingValue.Visible = false;
            // 
            // grdDeviceList
            // 
            this.grdDeviceList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdDeviceList.AllowEditing = false;
            this.grdDeviceList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdDeviceList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdDeviceList.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            this.grdDeviceList.ColumnInfo = resources.GetString("grdDeviceList.ColumnInfo");
            this.grdDeviceList.EditOptions = (C1.Win.C1FlexGrid.EditFlags.AlwaysKeepEditor | C1.Win.C1FlexGrid.EditFlags.KeepEditorOnCursorMove);
            this.grdDeviceList.Font = new System.Drawing.Font("Meiryo UI", 12F);
            this.grdDeviceList.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.grdDeviceList.Location = new System.Drawing.Point(15, 59);
            this.grdDeviceList.Name = "grdDeviceList";
            this.grdDeviceList.Rows.Count = 1;
            this.grdDeviceList.Rows.DefaultSize = 20;
            this.grdDeviceList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdDeviceList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.grdDeviceList.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.grdDeviceList.Size = new System.Drawing.Size(280, 189);
            this.grdDeviceList.StyleInfo = resources.GetString("grdDeviceList.StyleInfo");
            this.grdDeviceList.TabIndex = 101;
            this.grdDeviceList.UseCompatibleTextRendering = true;
            this.grdDeviceList.Click += new System.EventHandler(this.grdDeviceList_Click);
            // 
            // Column4
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column4.HeaderText = "設定";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 80;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "設定値(現在値)";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 180;
            // 
            // IndoorUnitFunctionSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(550, 338);
            this.Controls.Add(this.grdDeviceList);
            this.Controls.Add(this.groupBoxSetting);
            this.Controls.Add(this.btnGetValue);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.chkAllCheck);
            this.Controls.Add(this.cmbFunctionType);
            this.Controls.Add(this.lblFunctionMode);
            this.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "IndoorUnitFunctionSettingForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "制御機能設定";
            this.Load += new System.EventHandler(this.WCL_indoor_FunctionSettingForm_Load);
            this.groupBoxSetting.ResumeLayout(false);
            this.groupBoxSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSettingValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDeviceList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// The container for designer components, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFunctionMode;
        private System.Windows.Forms.ComboBox cmbFunctionType;
        private System.Windows.Forms.CheckBox chkAllCheck;
        private System.Windows.Forms.Button btnGetValue;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBoxSetting;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.NumericUpDown numSettingValue;
        private System.Windows.Forms.Label lblSettingValue;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        /// <summary>
        /// The grid whose checkbox, address and value columns are addressed by the GRID_COL_INDEX
        /// constants.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdDeviceList;

		#endregion

	}
}
