/*
 * Shows a fixed-size dialog for editing one monitor data item's name, comment and area, customer
 * and system names, with its two timestamps shown read-only. The constructor builds the controls,
 * loads the current values through an EditMonitorDataInformation created from the name and
 * MainProcess.FolderManager, and fills the drop-down lists from the passed DataTable via SetCombo.
 * The area and customer TextChanged handlers re-run SetCombo on the lists that depend on them, so
 * choosing an area narrows customers and systems, and choosing a customer narrows systems. The
 * setting button passes every field's text to EditMonitorDataInformation.Set and closes with OK
 * only when that call returns true.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.OfflineMain;
using EditMonitorDataInformation = Selvaro.Framework.MaintenanceTool.MtNetLibrary.EditMonitorDataInformation;
using MainteToolNetLibrary = Selvaro.Framework.MaintenanceTool.MtNetLibrary.MainteToolNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
	/// <summary>
	/// 編集モニタデータ情報ダイアログフォーム
	/// </summary>
	internal class EditMonitorDataInformationForm : Form {

		#region メンバ変数

		/// <summary>
		/// 概要データ編集機能
		/// </summary>
		private EditMonitorDataInformation _editMonitordataInformation;

		/// <summary>
		/// モニタデータの概要等の情報
		/// </summary>
		private DataTable _dataTable;

		/// <summary>
		/// コンポーネントデザイナ変数。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 名称編集ボックス名称エディットボックス
		/// </summary>
		private TextBox _txtName;

		/// <summary>
		/// コメントエディットボックス
		/// </summary>
		private TextBox _txtComment;

		/// <summary>
		/// 監視日時ラベルフィールド
		/// </summary>
		private Label _lblMonitorDate;

		/// <summary>
		/// 編集日時ラベルフィールド
		/// </summary>
		private Label _lblUpdateDate;

		/// <summary>
		/// 編集モニタデータ情報ダイアログフォーム用のキャンセルボタン
		/// </summary>
		private Button _btnCancel;

		/// <summary>
		/// 編集モニタデータ情報ダイアログフォーム用の設定ボタン
		/// </summary>
		private Button _btnSetting;

		/// <summary>
		/// レイアウトパネル
		/// </summary>
		private TableLayoutPanel _tableLayoutPanel1;

		/// <summary>
		/// ボタンパネル
		/// </summary>
		private Panel _pnlButtons;

		/// <summary>
		/// システム名コンボボックス
		/// </summary>
		private ComboBox _cmbSystem;

		/// <summary>
		/// 客先名コンボボックス
		/// </summary>
		private ComboBox _cmbCustomer;

		/// <summary>
		/// 地区名コンボボックス
		/// </summary>
		private ComboBox _cmbArea;

		/// <summary>
		/// グラデーションラベル（名称）
		/// </summary>
		private GradientLabel _lblName;

		/// <summary>
		/// グラデーションラベル（監視日時）
		/// </summary>
		private GradientLabel _lblMonitorDateLabel;

		/// <summary>
		/// グラデーションラベル（編集日時）
		/// </summary>
		private GradientLabel _lblGradientLabel3;

		/// <summary>
		/// グラデーションラベル（コメント）
		/// </summary>
		private GradientLabel _lblComment;

		/// <summary>
		/// グラデーションラベル（地区名）
		/// </summary>
		private GradientLabel _lblArea;

		/// <summary>
		/// グラデーションラベル（客先名）
		/// </summary>
		private GradientLabel _lblCustomer;

		/// <summary>
		/// グラデーションラベル（システム名）
		/// </summary>
		private GradientLabel _lblSystem;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="name">モニタ名</param>
		/// <param name="dt">モニタデータ情報テーブル</param>
		/// <param name="isViewMode">マルチモニタ同等機能を使用しているかどうか</param>
		internal EditMonitorDataInformationForm(string name, DataTable dt, bool isViewMode) {

			// Controls must exist before any field below is touched; InitializeComponent also
			// wires the TextChanged handlers, so the later Text assignments on the area and
			// customer combos already trigger list refreshes.
			this.InitializeComponent();

			// Stored by reference and queried on every SetCombo call, including the calls fired by
			// TextChanged after construction.
			this._dataTable = dt;

			this._editMonitordataInformation = new EditMonitorDataInformation(name, MainProcess.FolderManager);

			//テキスト設定
			this._txtName.Text = this._editMonitordataInformation.GetMonitorName();
			// Both timestamps go to plain labels, so they are shown but cannot be edited and are
			// not passed to Set.
			this._lblMonitorDate.Text = this._editMonitordataInformation.GetMonitorTimeString();
			this._lblUpdateDate.Text = this._editMonitordataInformation.GetUpdateTimeString();
			this._txtComment.Text = this._editMonitordataInformation.GetComment();

			// Without view mode only the customer list is filled and shown; the area and system
			// combos stay hidden and their texts are not assigned here, though Set still receives
			// whatever text they hold.
			if (isViewMode == false) {
				//コンボボックス設定
				this.SetCombo(this._cmbCustomer);
				// Setting Text raises CustomerComboBox_TextChanged, which refills the hidden
				// system list using this customer as a filter.
				this._cmbCustomer.Text = this._editMonitordataInformation.GetCustomerName();

				this._cmbSystem.Visible = false;
				this._lblSystem.Visible = false;

				this._cmbCustomer.Visible = true;
				this._lblCustomer.Visible = true;
				this._cmbArea.Visible = false;
				this._lblArea.Visible = false;

				//表示行数設定
				var num = 5;
				// Integer division: 100 / 5 gives 20, applied to each shown row, while the hidden
				// area and system rows get height 0 so they take no space.
				var rowHeight = 100 / num;
				this._tableLayoutPanel1.RowStyles[0].Height = rowHeight;
				this._tableLayoutPanel1.RowStyles[1].Height = rowHeight;
				this._tableLayoutPanel1.RowStyles[2].Height = rowHeight;
				this._tableLayoutPanel1.RowStyles[3].Height = 0;
				this._tableLayoutPanel1.RowStyles[4].Height = rowHeight;
				this._tableLayoutPanel1.RowStyles[5].Height = 0;
				this._tableLayoutPanel1.RowStyles[6].Height = rowHeight;
				this._tableLayoutPanel1.RowStyles[7].Height = rowHeight;

				// Fixed height for the layout with the area and system rows collapsed.
				this.Height = 300;

			} else {
				//コンボボックス設定
				this.SetCombo(this._cmbArea);
				// Area is filled and set first so the customer and system lists built next are
				// already narrowed by it; this assignment also fires AreaComboBox_TextChanged,
				// which rebuilds both dependent lists.
				this._cmbArea.Text = this._editMonitordataInformation.GetAreaName();
				// SetCombo reads _cmbArea.Text to filter customers, and reselects the customer
				// text it found only if that text is still in the filtered list.
				this.SetCombo(this._cmbCustomer);
				this._cmbCustomer.Text = this._editMonitordataInformation.GetCustomerName();
				// System items are filtered by area and by customer, each only when that combo's
				// text is non-empty.
				this.SetCombo(this._cmbSystem);
				this._cmbSystem.Text = this._editMonitordataInformation.GetSystemName();

				this._cmbArea.Visible = true;
				this._lblArea.Visible = true;
				this._cmbCustomer.Visible = true;
				this._lblCustomer.Visible = true;
				this._cmbSystem.Visible = true;
				this._lblSystem.Visible = true;
			}
		}

		#endregion

		#region メソッド

		/// <summary>
		/// ドロップダウンリストのアイテムを作成
		/// </summary>
		/// <param name="cb">コンボボックス</param>
		private void SetCombo(ComboBox cb) {
			// Text is captured before the list is rebuilt so the same entry can be reselected
			// afterwards.
			var defaulttext = cb.Text;
			ViewColumns viewColumn;

			// The combo instance picks the column; any combo other than the area and customer ones
			// is treated as the system list.
			if (cb == this._cmbArea) {
				viewColumn = ViewColumns.COMBO_AREA;
			} else if (cb == this._cmbCustomer) {
				viewColumn = ViewColumns.COMBO_CUSTOMER;
			} else {
				viewColumn = ViewColumns.COMBO_SYSTEM;
			}

			// The blank first item lets the user choose no value; it sits at index 0, which the
			// reselect check below skips.
			cb.Items.Clear();
			cb.Items.Add("");

			// The enum name is used as the column name in the filter and sort expressions, while
			// its integer value indexes the row below, so both must match the table's columns;
			// with area text A'B the customer filter becomes "COMBO_CUSTOMER IS NOT NULL AND
			// COMBO_AREA = 'A''B'", the doubled quote keeping the literal intact.
			var where = viewColumn + " IS NOT NULL";

			//客先名のアイテム作成の場合、かつ、地区名のアイテムが選択されている場合
			if (cb == this._cmbCustomer && this._cmbArea.Text != "") {
				where += string.Format(" AND {0} = '{1}'", ViewColumns.COMBO_AREA, this._cmbArea.Text.Replace("'", "''"));
			}

			//システム名のアイテム作成の場合、かつ、地区名のアイテムが選択されている場合
			if (cb == this._cmbSystem && this._cmbArea.Text != "") {
				where += string.Format(" AND {0} = '{1}'", ViewColumns.COMBO_AREA, this._cmbArea.Text.Replace("'", "''"));
			}

			//システム名のアイテム作成の場合、かつ、客先名のアイテムが選択されている場合
			if (cb == this._cmbSystem && this._cmbCustomer.Text != "") {
				where += string.Format(" AND {0} = '{1}'", ViewColumns.COMBO_CUSTOMER, this._cmbCustomer.Text.Replace("'", "''"));
			}

			//アイテムの作成
			foreach (var row in this._dataTable.Select(where, viewColumn.ToString())) {
				// Rows arrive sorted by the column, so items are added in that order; the Contains
				// check skips repeated values so each distinct name appears once.
				var text = row[(int)viewColumn].ToString();
				if (cb.Items.Contains(text) == false) {
					cb.Items.Add(text);
				}
			}

			//デフォルト値が存在している場合
			if (defaulttext != null) {
				// IndexOf gives -1 when the old text is not in the rebuilt list and 0 for the
				// blank item; in both cases no item is selected.
				if (cb.Items.IndexOf(defaulttext) > 0) {
					cb.SelectedItem = defaulttext;
				}
			}
		}

		/// <summary>
		/// 終了処理
		/// 内部で利用しているリソースを解放
		/// </summary>
		/// <param name="disposing">マネージドリソースを破棄する場合はtrue、ほかならfalse</param>
		protected override void Dispose(bool disposing) {
			// Designer-owned components are disposed only on an explicit Dispose call, not on the
			// finalizer path where disposing is false.
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
#endregion

		/// <summary>
		/// フォーム読み込み時の処理
		/// </summary>
		/// <param name="sender">e.Senderオブジェクト</param>
		/// <param name="e">EventArgs</param>
		private void EditMonitorDataInformationDialog_Load(object sender, EventArgs e) {

			//窓のDPI反映
			DpiSetting.ResetFontSize(this);
		}

		/// <summary>
		/// 設定ボタン押下時の処理
		/// </summary>
		/// <param name="sender">e.Senderオブジェクト</param>
		/// <param name="e">EventArgs</param>
		private void SettingButton_Click(object sender, EventArgs e) {

			//入力項目チェック
			if (this._txtName.TextLength <= 0) {
				//エラーメッセージ（モニタデータ名を入力し直してください）

				MessageBox.Show(this,
					Resources.EditMonitorDataInfomationForm_001, "", MessageBoxButtons.OK, MessageBoxIcon.Error);

				// Returning here leaves the dialog open and skips Set, so an empty name is never
				// passed on.
				return;
			}

			//概要データを修正
			if (this._editMonitordataInformation.Set(this._txtName.Text, this._cmbArea.Text, this._cmbCustomer.Text, this._cmbSystem.Text, this._txtComment.Text).Equals(true)) {

				// DialogResult is set before Close so a caller using ShowDialog sees OK only after
				// Set returned true; on false the dialog stays open with the error shown.
				this.DialogResult = DialogResult.OK;
				this.Close();

			} else {
				//エラーメッセージ（既に存在しているデータ名称です）

				MessageBox.Show(this,
					Resources.EditMonitorDataInfomationForm_002, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		/// <summary>
		/// キャンセルボタン押下時の処理
		/// </summary>
		/// <param name="sender">e.Senderオブジェクト</param>
		/// <param name="e">EventArgs</param>
		private void CancelButton_Click(object sender, EventArgs e) {
			// Closes without setting DialogResult to OK, and Set is never called on this path.
			this.Close();
		}

		/// <summary>
		/// コメントエディットボックス入力時の処理
		/// </summary>
		/// <param name="sender">e.Senderオブジェクト。</param>
		/// <param name="e">KeyPressEventArgs。</param>
		private void CommentTextBox_PassFilter(object sender, KeyPressEventArgs e) {

			//シングルクォーテーション入力禁止
			if (e.KeyChar.Equals('\'')) {
				// Marking the key handled drops the character before it reaches the box.
				e.Handled = true;
			}
		}

		/// <summary>
		/// 名称エディットボックス、各コンボボックス入力時の処理
		/// </summary>
		/// <param name="sender">e.Senderオブジェクト。</param>
		/// <param name="e">KeyPressEventArgs。</param>
		private void FileNameTextBox_PassFilter(object sender, KeyPressEventArgs e) {

			//シングルクォートとWindowsで使用できない文字を不許可
			if (e.KeyChar.Equals('\'') || MainteAppliCommon.CheckWindowsNGCharacter(e.KeyChar)) {
				// Shared by the name box and all three combos; a typed character is dropped when
				// it is a single quote or when CheckWindowsNGCharacter returns true for it.
				e.Handled = true;
			}
		}

		/// <summary>
		/// コメントエディットボックスにフォーカスが移った時の処理
		/// </summary>
		/// <param name="sender">e.Senderオブジェクト</param>
		/// <param name="e">EventArgs</param>
		private void CommentTextBox_Enter(object sender, EventArgs e) {

			//テキストを全選択
			this._txtComment.SelectionStart = 0;
			// Selecting the whole text on entry lets typing replace the old comment at once.
			this._txtComment.SelectionLength = this._txtComment.TextLength;

		}

		/// <summary>
		/// モニタデータ名エディットボックスにフォーカスが移った時の処理
		/// </summary>
		/// <param name="sender">e.Senderオブジェクト</param>
		/// <param name="e">EventArgs</param>
		private void NameTextBox_Enter(object sender, EventArgs e) {

			//テキストを全選択
			this._txtName.SelectionStart = 0;
			// Same whole-text selection as the comment box, applied to the name.
			this._txtName.SelectionLength = this._txtName.TextLength;
		}

		/// <summary>
		/// 地区名コンボボックス変更時の処理
		/// </summary>
		/// <param name="sender">e.Senderオブジェクト</param>
		/// <param name="e">EventArgs</param>
		private void AreaComboBox_TextChanged(object sender, EventArgs e) {

			//ドロップダウンリストのアイテムを更新
			this.SetCombo(this._cmbCustomer);
			// Both dependent lists are rebuilt because the customer filter and the system filter
			// each include the area text.
			this.SetCombo(this._cmbSystem);
		}

		/// <summary>
		/// 客先名コンボボックス変更時の処理
		/// </summary>
		/// <param name="sender">e.Senderオブジェクト</param>
		/// <param name="e">EventArgs</param>
		private void CustomerComboBox_TextChanged(object sender, EventArgs e) {

			//ドロップダウンリストのアイテムを更新

			this.SetCombo(this._cmbSystem);
		}

		/// <summary>
		/// Initializes the component.
		/// </summary>
		private void InitializeComponent() {
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(EditMonitorDataInformationForm));
			this._txtName = new TextBox();
			this._txtComment = new TextBox();
			this._lblMonitorDate = new Label();
			this._lblUpdateDate = new Label();
			this._btnCancel = new Button();
			this._btnSetting = new Button();
			this._tableLayoutPanel1 = new TableLayoutPanel();
			this._pnlButtons = new Panel();
			this._lblSystem = new GradientLabel();
			this._lblCustomer = new GradientLabel();
			this._lblArea = new GradientLabel();
			this._lblName = new GradientLabel();
			this._lblMonitorDateLabel = new GradientLabel();
			this._lblGradientLabel3 = new GradientLabel();
			this._lblComment = new GradientLabel();
			this._cmbSystem = new ComboBox();
			this._cmbCustomer = new ComboBox();
			this._cmbArea = new ComboBox();
			this._tableLayoutPanel1.SuspendLayout();
			this._pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// _txtName
			// 
			resources.ApplyResources(this._txtName, "_txtName");
			this._txtName.Name = "_txtName";
			this._txtName.KeyPress += new KeyPressEventHandler(this.FileNameTextBox_PassFilter);
			// 
			// _txtComment
			// 
			resources.ApplyResources(this._txtComment, "_txtComment");
			this._txtComment.Name = "_txtComment";
			this._txtComment.Enter += new EventHandler(this.CommentTextBox_Enter);
			this._txtComment.KeyPress += new KeyPressEventHandler(this.CommentTextBox_PassFilter);
			// 
			// _lblMonitorDate
			// 
			resources.ApplyResources(this._lblMonitorDate, "_lblMonitorDate");
			this._lblMonitorDate.Name = "_lblMonitorDate";
			// 
			// _lblUpdateDate
			// 
			resources.ApplyResources(this._lblUpdateDate, "_lblUpdateDate");
			this._lblUpdateDate.Name = "_lblUpdateDate";
			// 
			// _btnCancel
			// 
			resources.ApplyResources(this._btnCancel, "_btnCancel");
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.UseVisualStyleBackColor = true;
			this._btnCancel.Click += new EventHandler(this.CancelButton_Click);
			// 
			// _btnSetting
			// 
			resources.ApplyResources(this._btnSetting, "_btnSetting");
			this._btnSetting.Name = "_btnSetting";
			this._btnSetting.UseVisualStyleBackColor = true;
			this._btnSetting.Click += new EventHandler(this.SettingButton_Click);
			// 
			// _tableLayoutPanel1
			// 
			this._tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this._tableLayoutPanel1, "_tableLayoutPanel1");
			this._tableLayoutPanel1.Controls.Add(this._pnlButtons, 1, 7);
			this._tableLayoutPanel1.Controls.Add(this._lblName, 0, 0);
			this._tableLayoutPanel1.Controls.Add(this._lblMonitorDateLabel, 0, 1);
			this._tableLayoutPanel1.Controls.Add(this._lblGradientLabel3, 0, 2);
			this._tableLayoutPanel1.Controls.Add(this._lblMonitorDate, 1, 1);
			this._tableLayoutPanel1.Controls.Add(this._lblUpdateDate, 1, 2);
			this._tableLayoutPanel1.Controls.Add(this._txtName, 1, 0);
			this._tableLayoutPanel1.Controls.Add(this._lblComment, 0, 6);
			this._tableLayoutPanel1.Controls.Add(this._lblArea, 0, 3);
			this._tableLayoutPanel1.Controls.Add(this._lblCustomer, 0, 4);
			this._tableLayoutPanel1.Controls.Add(this._lblSystem, 0, 5);
			this._tableLayoutPanel1.Controls.Add(this._cmbArea, 1, 3);
			this._tableLayoutPanel1.Controls.Add(this._cmbCustomer, 1, 4);
			this._tableLayoutPanel1.Controls.Add(this._cmbSystem, 1, 5);
			this._tableLayoutPanel1.Controls.Add(this._txtComment, 1, 6);
			this._tableLayoutPanel1.Name = "_tableLayoutPanel1";
			// 
			// _pnlButtons
			// 
			resources.ApplyResources(this._pnlButtons, "_pnlButtons");
			this._pnlButtons.Controls.Add(this._btnSetting);
			this._pnlButtons.Controls.Add(this._btnCancel);
			this._pnlButtons.Name = "_pnlButtons";
			// 
			// _lblSystem
			// 
			resources.ApplyResources(this._lblSystem, "_lblSystem");
			this._lblSystem.BackColor = System.Drawing.SystemColors.Window;
			this._lblSystem.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this._lblSystem.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this._lblSystem.Name = "_lblSystem";
			// 
			// _lblCustomer
			// 
			resources.ApplyResources(this._lblCustomer, "_lblCustomer");
			this._lblCustomer.BackColor = System.Drawing.SystemColors.Window;
			this._lblCustomer.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this._lblCustomer.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this._lblCustomer.Name = "_lblCustomer";
			// 
			// _lblArea
			// 
			resources.ApplyResources(this._lblArea, "_lblArea");
			this._lblArea.BackColor = System.Drawing.SystemColors.Window;
			this._lblArea.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this._lblArea.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this._lblArea.Name = "_lblArea";
			// 
			// _lblName
			// 
			resources.ApplyResources(this._lblName, "_lblName");
			this._lblName.BackColor = System.Drawing.SystemColors.Window;
			this._lblName.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this._lblName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this._lblName.Name = "_lblName";
			// 
			// _lblMonitorDateLabel
			// 
			resources.ApplyResources(this._lblMonitorDateLabel, "_lblMonitorDateLabel");
			this._lblMonitorDateLabel.BackColor = System.Drawing.SystemColors.Window;
			this._lblMonitorDateLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this._lblMonitorDateLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this._lblMonitorDateLabel.Name = "_lblMonitorDateLabel";
			// 
			// _lblGradientLabel3
			// 
			resources.ApplyResources(this._lblGradientLabel3, "_lblGradientLabel3");
			this._lblGradientLabel3.BackColor = System.Drawing.SystemColors.Window;
			this._lblGradientLabel3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this._lblGradientLabel3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this._lblGradientLabel3.Name = "_lblGradientLabel3";
			// 
			// _lblComment
			// 
			resources.ApplyResources(this._lblComment, "_lblComment");
			this._lblComment.BackColor = System.Drawing.SystemColors.Window;
			this._lblComment.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this._lblComment.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this._lblComment.Name = "_lblComment";
			// 
			// _cmbSystem
			// 
			resources.ApplyResources(this._cmbSystem, "_cmbSystem");
			this._cmbSystem.FormattingEnabled = true;
			this._cmbSystem.Name = "_cmbSystem";
			this._cmbSystem.KeyPress += new KeyPressEventHandler(this.FileNameTextBox_PassFilter);
			// 
			// _cmbCustomer
			// 
			resources.ApplyResources(this._cmbCustomer, "_cmbCustomer");
			this._cmbCustomer.FormattingEnabled = true;
			this._cmbCustomer.Name = "_cmbCustomer";
			this._cmbCustomer.TextChanged += new EventHandler(this.CustomerComboBox_TextChanged);
			this._cmbCustomer.KeyPress += new KeyPressEventHandler(this.FileNameTextBox_PassFilter);
			// 
			// _cmbArea
			// 
			resources.ApplyResources(this._cmbArea, "_cmbArea");
			this._cmbArea.FormattingEnabled = true;
			this._cmbArea.Name = "_cmbArea";
			this._cmbArea.TextChanged += new EventHandler(this.AreaComboBox_TextChanged);
			this._cmbArea.KeyPress += new KeyPressEventHandler(this.FileNameTextBox_PassFilter);
			// 
			// EditMonitorDataInformationForm
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this._tableLayoutPanel1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditMonitorDataInformationForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Load += new EventHandler(this.EditMonitorDataInformationDialog_Load);
			this._tableLayoutPanel1.ResumeLayout(false);
			this._tableLayoutPanel1.PerformLayout();
			this._pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
