/*
 * Collects a monitor name, a comment, an area, a customer and a system name, plus two checkbox
 * options, then writes them into the monitor model it was given and saves a file. The constructor
 * copies the rows from MonitorFinishDialog.GetMonInfo into a three-column DataTable. That table is
 * the single source for all three combo boxes. SetNarrowDownNums rebuilds a combo's item list from
 * the table, filtered by the combos above it. A change to the area or customer text refills the
 * combos that depend on it. OK stores the entered values and calls SaveMTLZFile. Cancel only
 * records SaveMonitor as false along with the checkbox states. The monitor name box rejects
 * characters that MainteAppliCommon.CheckWindowsNGCharacter flags, both per key and on validation.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

    /// <summary>
    /// モニタ保存画面クラス
    /// </summary>
    internal class MonitorFinishDialogForm : Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer myComponents;

        /// <summary>
        /// モニタ名ラベル
        /// </summary>
        private System.Windows.Forms.Label MonitoringName_label;

        /// <summary>
        /// 付記ラベル
        /// </summary>
        private System.Windows.Forms.Label Comment_label;

        /// <summary>
        /// Main処理前時系列ログ取得チェック済みラベル
        /// </summary>
        private System.Windows.Forms.Label LogACCheck;

        /// <summary>
        /// モニタ名テキストエリア
        /// </summary>
        private System.Windows.Forms.TextBox MonitoringName_textBox;

        /// <summary>
        /// 付記テキストエリア
        /// </summary>
        private System.Windows.Forms.TextBox Comment_textBox;

        /// <summary>
        /// OKボタン
        /// </summary>
        private System.Windows.Forms.Button OK_button;

        /// <summary>
        /// Cancelボタン
        /// </summary>
        private System.Windows.Forms.Button Cancel_button;

        /// <summary>
        /// 点検参考資料ラベル
        /// </summary>
        private System.Windows.Forms.Label Maintenance_label;

        /// <summary>
        /// Main処理前時系列ログ取得チェック
        /// </summary>
        private System.Windows.Forms.CheckBox LogACCheck_checkBox;

        /// <summary>
        /// 故障履歴
        /// </summary>
        private System.Windows.Forms.CheckBox FaultHistory_checkBox;

        /// <summary>
        /// 納入先検索
        /// </summary>
        private System.Windows.Forms.ComboBox customer_comboBox;

        /// <summary>
        /// ボタン領域
        /// </summary>
        private System.Windows.Forms.Panel Button_panel;

        /// <summary>
        /// 地域選択コンボボックス
        /// </summary>
        private System.Windows.Forms.ComboBox Area_comboBox;

        /// <summary>
        /// 地域ラベル
        /// </summary>
        private System.Windows.Forms.Label Area_label;

        /// <summary>
        /// システム名選択コンボボックス
        /// </summary>
        private System.Windows.Forms.ComboBox System_comboBox;

        /// <summary>
        /// システム名ラベル
        /// </summary>
        private System.Windows.Forms.Label System_label;

        /// <summary>
        /// モニタ情報構造体
        /// </summary>
        private MonitorFinishInfoModel MonitorInfoModel;

        /// <summary>
        /// 現在のモニタ情報構造体
        /// </summary>
        private MonitorFinishDialogModel[] SelectMonInfoModel;

        /// <summary>
        /// 顧客情報テーブル
        /// </summary>
        private DataTable customerInfoTable;

        /// <summary>
        /// 使用中のリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true; base.Dispose then releases
            // the form and its child controls.
            if (disposing && (this.myComponents != null))
            {
                this.myComponents.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorFinishDialogForm));

            this.MonitoringName_label = new Label();
            this.Comment_label = new Label();
            this.LogACCheck = new Label();
            this.MonitoringName_textBox = new TextBox();
            this.Comment_textBox = new TextBox();
            this.OK_button = new Button();
            this.Cancel_button = new Button();
            this.Maintenance_label = new Label();
            this.LogACCheck_checkBox = new CheckBox();
            this.FaultHistory_checkBox = new CheckBox();
            this.customer_comboBox = new System.Windows.Forms.ComboBox();
            this.Button_panel = new System.Windows.Forms.Panel();
            this.Area_comboBox = new System.Windows.Forms.ComboBox();
            this.Area_label = new System.Windows.Forms.Label();
            this.System_comboBox = new System.Windows.Forms.ComboBox();
            this.System_label = new System.Windows.Forms.Label();
            this.Button_panel.SuspendLayout();
            this.SuspendLayout();

            // MonitoringName_label
            resources.ApplyResources(this.MonitoringName_label, "MonitoringName_label");
            this.MonitoringName_label.Name = "MonitoringName_label";

            // Comment_label
            resources.ApplyResources(this.Comment_label, "Comment_label");
            this.Comment_label.Name = "Comment_label";

            // LogACCheck
            resources.ApplyResources(this.LogACCheck, "LogACCheck");
            this.LogACCheck.Name = "LogACCheck";

            // MonitoringName_textBox
            resources.ApplyResources(this.MonitoringName_textBox, "MonitoringName_textBox");
            this.MonitoringName_textBox.Name = "MonitoringName_textBox";
            this.MonitoringName_textBox.Enter += new System.EventHandler(this.MonitoringName_textBox_Enter);
            this.MonitoringName_textBox.KeyPress += new KeyPressEventHandler(this.TextBox_KeyPress);
            this.MonitoringName_textBox.Validating += new CancelEventHandler(this.TextBox_Validating);

            // Comment_textBox
            resources.ApplyResources(this.Comment_textBox, "Comment_textBox");
            this.Comment_textBox.Name = "Comment_textBox";
            this.Comment_textBox.TextChanged += new System.EventHandler(this.Comment_textBox_TextChanged);

            // OK_button
            resources.ApplyResources(this.OK_button, "OK_button");
            this.OK_button.Name = "OK_button";
            this.OK_button.UseVisualStyleBackColor = true;
            this.OK_button.Click += new System.EventHandler(this.OK_button_Click);

            // Cancel_button
            resources.ApplyResources(this.Cancel_button, "Cancel_button");
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.UseVisualStyleBackColor = true;
            this.Cancel_button.Click += new System.EventHandler(this.Cancel_button_Click);

            // Maintenance_label
            resources.ApplyResources(this.Maintenance_label, "Maintenance_label");
            this.Maintenance_label.Name = "Maintenance_label";

            // LogACCheck_checkBox
            resources.ApplyResources(this.LogACCheck_checkBox, "LogACCheck_checkBox");
            this.LogACCheck_checkBox.Name = "LogACCheck_checkBox";
            this.LogACCheck_checkBox.UseVisualStyleBackColor = true;

            // FaultHistory_checkBox
            resources.ApplyResources(this.FaultHistory_checkBox, "FaultHistory_checkBox");
            this.FaultHistory_checkBox.Name = "FaultHistory_checkBox";
            this.FaultHistory_checkBox.UseVisualStyleBackColor = true;

            // customer_comboBox
            resources.ApplyResources(this.customer_comboBox, "customer_comboBox");
            this.customer_comboBox.FormattingEnabled = true;
            this.customer_comboBox.Name = "customer_comboBox";
            this.customer_comboBox.TextChanged += new System.EventHandler(this.Customer_TextChanged);

            // Button_panel
            this.Button_panel.Controls.Add(this.OK_button);
            this.Button_panel.Controls.Add(this.Cancel_button);
            this.Button_panel.Controls.Add(this.FaultHistory_checkBox);
            this.Button_panel.Controls.Add(this.LogACCheck_checkBox);
            resources.ApplyResources(this.Button_panel, "Button_panel");
            this.Button_panel.Name = "Button_panel";

            // Area_comboBox
            resources.ApplyResources(this.Area_comboBox, "Area_comboBox");
            this.Area_comboBox.FormattingEnabled = true;
            this.Area_comboBox.Name = "Area_comboBox";
            this.Area_comboBox.TextChanged += new System.EventHandler(this.Area_TextChanged);

            // Area_label
            resources.ApplyResources(this.Area_label, "Area_label");
            this.Area_label.Name = "Area_label";

            // System_comboBox
            resources.ApplyResources(this.System_comboBox, "System_comboBox");
            this.System_comboBox.FormattingEnabled = true;
            this.System_comboBox.Name = "System_comboBox";
            this.System_comboBox.TextChanged += new System.EventHandler(this.System_TextChanged);

            // System_label
            resources.ApplyResources(this.System_label, "System_label");
            this.System_label.Name = "System_label";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.System_comboBox);
            this.Controls.Add(this.System_label);
            this.Controls.Add(this.Area_comboBox);
            this.Controls.Add(this.Area_label);
            this.Controls.Add(this.Button_panel);
            this.Controls.Add(this.customer_comboBox);
            this.Controls.Add(this.Maintenance_label);
            this.Controls.Add(this.Comment_textBox);
            this.Controls.Add(this.MonitoringName_textBox);
            this.Controls.Add(this.LogACCheck);
            this.Controls.Add(this.Comment_label);
            this.Controls.Add(this.MonitoringName_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MonitorFinishDialog";
            this.Button_panel.ResumeLayout(false);
            this.Button_panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="monitorType">モニタ種別</param>
        /// <param name="p_MonitorInfoModel">モニタ関連構造体</param>
        internal MonitorFinishDialogForm(MonitorFinishDialog.MonitorTypeEnum monitorType, ref MonitorFinishInfoModel p_MonitorInfoModel)
        {
            // Must run first, because every control used below is created here.
            this.InitializeComponent();

            // OK_button_Click and Cancel_button_Click write their results into this stored model.
            MonitorInfoModel = p_MonitorInfoModel;

            // モニタ名をテキストボックスに表示
            MonitoringName_textBox.Text = this.MonitorInfoModel.MonitorName;

            // 地域・納入先事業所選択コンボボックス内容取得
            MonitorFinishDialog monDialog = new MonitorFinishDialog(MainProcess.ief);
            // Each element of the returned array becomes one table row holding the area, customer
            // and system names for the given monitor type.
            this.SelectMonInfoModel = monDialog.GetMonInfo(monitorType);

            // Column names come from shared resource constants, and SetNarrowDownNums uses the
            // same names to build its filters and sort keys.
            this.customerInfoTable = new DataTable();

            this.customerInfoTable.Columns.Add(gs.HardResource.Area);
            this.customerInfoTable.Columns.Add(gs.HardResource.Customer);
            this.customerInfoTable.Columns.Add(gs.COMM.CONST.MonitorFinishDialogForm.SystemNameColumn);

            foreach (MonitorFinishDialogModel model in this.SelectMonInfoModel)
            {
                DataRow row = this.customerInfoTable.NewRow();

                row[gs.HardResource.Area] = model.Areaname;
                row[gs.HardResource.Customer] = model.CustomerName;
                row[gs.COMM.CONST.MonitorFinishDialogForm.SystemNameColumn] = model.SystemName;

                this.customerInfoTable.Rows.Add(row);
            }

            // 納入先情報取得
            CustomerSettingInfoModel customerInfo = MainProcess.ief.CustomerSettingInfo;

            // With no customer setting, the area and system rows are hidden. The customer combo
            // moves up into the area combo's position and the form shrinks to 230 pixels high.
            // Only the customer list is filled, and it is unfiltered because the area text is
            // empty.
            if (customerInfo == null)
            {
                this.Area_label.Visible = false;
                this.Area_comboBox.Visible = false;
                this.System_label.Visible = false;
                this.System_comboBox.Visible = false;
                this.Maintenance_label.Top = this.Area_label.Top;
                this.customer_comboBox.Top = this.Area_comboBox.Top;
                this.Height = 230;

                this.SetNarrowDownNums(this.customer_comboBox, false);
            }
            else
            {
                // The assignment order matters because the TextChanged handlers are already wired.
                // Setting the area text refills the customer and system lists, and setting the
                // customer text refills the system list again. Each refill runs before that
                // combo's own preset text is written.
                this.Area_comboBox.Text = customerInfo.AreaName;
                this.customer_comboBox.Text = customerInfo.CustomerName;
                this.System_comboBox.Text = customerInfo.SystemName;

                // Passing false rewrites each combo's preset text after its list is rebuilt, so
                // the saved names stay shown even if they are not among the items.
                this.SetNarrowDownNums(this.Area_comboBox, false);
                this.SetNarrowDownNums(this.customer_comboBox, false);
                this.SetNarrowDownNums(this.System_comboBox, false);
            }
        }

        /// <summary>
        /// コンボボックスの絞り込み処理
        /// </summary>
        /// <param name="combo">対象のコンボボックス</param>
        /// <param name="isCombo">フラグ</param>
        private void SetNarrowDownNums(ComboBox combo, bool isCombo)
        {
            // The current text is captured before Items.Clear, so it can be restored or reselected
            // after the list is rebuilt.
            string beforeConboItem = combo.Text;
            string columnName = string.Empty;

            // The source column is chosen by comparing the combo itself: area, customer, or, for
            // any other combo, the system name column.
            if (combo == this.Area_comboBox)
            {
                columnName = gs.HardResource.Area;
            }
            else if (combo == this.customer_comboBox)
            {
                columnName = gs.HardResource.Customer;
            }
            else
            {
                columnName = gs.COMM.CONST.MonitorFinishDialogForm.SystemNameColumn;
            }

            // The list always starts with an empty item at index 0. Later code relies on this,
            // treating index 0 as "nothing chosen".
            combo.Items.Clear();
            combo.Items.Add("");

            string narrowDownFilter = string.Empty;

            // The filter begins with the target column and a shared constant, and a narrowing
            // condition is appended for each upper combo that has text.
            narrowDownFilter = columnName + gs.COMM.STRUCT.maintenance.Instance.OUTPUT_STATE_OR;

            // The customer list is narrowed by area, and the system list by both area and
            // customer. Single quotes are doubled so a name such as O'Neil becomes O''Neil and
            // stays a valid literal inside the DataTable filter expression.
            if (combo == this.customer_comboBox && this.Area_comboBox.Text != string.Empty)
            {
                narrowDownFilter = narrowDownFilter + string.Format(gs.COMM.CONST.MonitorFinishDialogForm.SearchCustomerFilter, gs.HardResource.Area, this.Area_comboBox.Text.Replace("'", "''"));
            }

            if (combo == this.System_comboBox && this.Area_comboBox.Text != string.Empty)
            {
                narrowDownFilter = narrowDownFilter + string.Format(gs.COMM.CONST.MonitorFinishDialogForm.SearchCustomerFilter, gs.HardResource.Area, this.Area_comboBox.Text.Replace("'", "''"));
            }

            if (combo == this.System_comboBox && this.customer_comboBox.Text != string.Empty)
            {
                narrowDownFilter = narrowDownFilter + string.Format(gs.COMM.CONST.MonitorFinishDialogForm.SearchCustomerFilter, gs.HardResource.Customer, this.customer_comboBox.Text.Replace("'", "''"));
            }

            // Rows are sorted by the target column, so the items appear in sorted order.
            DataRow[] tempCustomerInfoRows = this.customerInfoTable.Select(narrowDownFilter, columnName);

            foreach (DataRow currentRow in tempCustomerInfoRows)
            {
                string currentItem = currentRow[columnName].ToString();

                // Several rows can share a value, so duplicates are skipped. For example,
                // customers A, B and A under one area give the items "", A, B.
                if (!combo.Items.Contains(currentItem))
                {
                    combo.Items.Add(currentItem);
                }
            }

            // When called from a change handler (isCombo true), the previous value is reselected
            // if it survives the new filter; otherwise the blank item is selected, which clears a
            // value no longer valid. With false, the old text is written back unchanged.
            if (isCombo)
            {
                // The check uses > 0 rather than >= 0 so that matching the blank item at index 0
                // is not counted as a real match.
                if (beforeConboItem != null && combo.Items.IndexOf(beforeConboItem) > 0)
                {
                    combo.SelectedItem = beforeConboItem;
                }
                else
                {
                    combo.SelectedIndex = 0;
                }
            }
            else
            {
                combo.Text = beforeConboItem;
            }
        }

        /// <summary>
        /// キャンセルON/OFF
        /// </summary>
        internal bool CancelEnabled
        {
            set
            {
                // Only false has an effect: Cancel is hidden and OK takes its place. Setting true
                // never makes Cancel visible again.
                if (!value)
                {
                    this.Cancel_button.Visible = false;
                    this.OK_button.Location = this.Cancel_button.Location;
                }
            }
        }

        /// <summary>
        /// Main処理前時系列ログON/OFF
        /// </summary>
        internal bool PreErrorDataEnabled
        {
            set
            {
                if (value)
                {
                    // The current online or offline mode decides which function behavior is asked
                    // whether the pre-error log option may be shown.
                    if (MainProcess.ief.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.Online)
                    {
                        this.LogACCheck_checkBox.Visible = MainProcess.FunctionBehavior.IFunctionOnlineMain.CanPreErrorDataMonitor();
                    }
                    else
                    {
                        this.LogACCheck_checkBox.Visible = MainProcess.FunctionBehavior.IFunctionOfflineMain.CanPreErrorDataMonitor();
                    }
                }
                else
                {
                    // When the checkbox is hidden, its Checked value is still copied into the
                    // model by OK and Cancel.
                    this.LogACCheck_checkBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// Error履歴ON/OFF
        /// </summary>
        internal bool ErrorHistoryEnabled
        {
            set
            {
                if (value)
                {
                    // コンフィグ設定によってON/OFFを切り替えたかったが、
                    // 恒久対策が決まっておらず、現状コンフィグで抑止する場所がない為
                    // 常に表示しておく。
                    this.FaultHistory_checkBox.Visible = true;
                }
                else
                {
                    // Hiding the checkbox does not clear it, so the model still receives its
                    // current Checked state.
                    this.FaultHistory_checkBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OK_button_Click(object sender, EventArgs e)
        {
            // モニタ情報格納
            this.MonitorInfoModel.SaveMonitor = true;
            // All entered values are copied into the model before the save, so SaveMTLZFile and
            // the caller see the same data.
            this.MonitorInfoModel.GetPreErrorData = this.LogACCheck_checkBox.Checked;
            this.MonitorInfoModel.GetErrorHistory = this.FaultHistory_checkBox.Checked;
            this.MonitorInfoModel.MonitorName = this.MonitoringName_textBox.Text;
            this.MonitorInfoModel.Comment = this.Comment_textBox.Text;
            this.MonitorInfoModel.CustomerName = this.customer_comboBox.Text;
            this.MonitorInfoModel.AreaName = this.Area_comboBox.Text;
            this.MonitorInfoModel.SystemName = this.System_comboBox.Text;
            // The wait cursor stays on for the directory lookup and the save, and is reset only
            // after SaveMTLZFile returns.
            Cursor.Current = Cursors.WaitCursor;

            // 保存先ディレクトリ取得
            SettingManager settingManager = new SettingManager();
            // If the string returned by settingManager.G() is empty or names no existing
            // directory, the save falls back to the executing assembly's folder plus a fixed
            // subdirectory constant.
            string outDir = settingManager.G();
            if (outDir.Length <= 0 || !Directory.Exists(outDir))
            {
                outDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + gs.COMM.CONST.MonitorFinishDialogForm.MTL2Directory;
            }

            MonitorFinishDialog monDialog = new MonitorFinishDialog(MainProcess.ief);
            // The monitor name typed in the dialog is used as the file name passed to the save.
            monDialog.SaveMTLZFile(outDir, this.MonitorInfoModel.MonitorName);
            Cursor.Current = Cursors.Default;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Cancel_button_Click(object sender, EventArgs e)
        {
            // Cancel records SaveMonitor as false but still passes on both checkbox states. The
            // name, comment and combo values are not copied.
            this.MonitorInfoModel.SaveMonitor = false;
            this.MonitorInfoModel.GetPreErrorData = this.LogACCheck_checkBox.Checked;
            this.MonitorInfoModel.GetErrorHistory = this.FaultHistory_checkBox.Checked;
            this.Close();
        }
        
        /// <summary>
        /// 地域コンボボックス変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Area_TextChanged(object sender, EventArgs e)
        {
            // The customer list is refilled before the system list, so the system filter sees the
            // customer value that survived. A changed customer selection can also raise
            // Customer_TextChanged and refill the system list once more.
            this.SetNarrowDownNums(this.customer_comboBox, true);
            this.SetNarrowDownNums(this.System_comboBox, true);
        }

        /// <summary>
        /// 納入先コンボボックス変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Customer_TextChanged(object sender, EventArgs e)
        {
            // Only the system list depends on the customer; the area list is left untouched.
            this.SetNarrowDownNums(this.System_comboBox, true);
        }

        /// <summary>
        /// システムコンボボックス変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void System_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// コメントテキストボックス変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Comment_textBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// モニタファイル名テキストボックスのKeyPressイベント（用途：入力時に許容文字以外の文字ではないかをチェック）
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            char inputChar = e.KeyChar;

            // Each typed character is checked as it arrives.
            bool isNgChar = MainteAppliCommon.CheckWindowsNGCharacter(inputChar);
            if (isNgChar)
            {
                MessageBox.Show(this, string.Format(gsm.GM.MessageDatas.CourierHouseNumber_03, Properties.Resources.FileName_NG_Message, Properties.Resources.FileName_NG_Charactor), Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                // Replacing KeyChar with '\0' stops the flagged character from reaching the text
                // box.
                e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// テキストボックスパッケージ選択時イベントハンドラ（テキストボックスに入力されていた値を退避する
        /// </summary>
        /// <param name="sender">テキストボックスオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MonitoringName_textBox_Enter(object sender, EventArgs e)
        {
            TextBox work = (TextBox)sender;
            // The text at focus entry is kept in Tag so that TextBox_Validating can restore it.
            work.Tag = work.Text;
        }

        /// <summary>
        /// テキストボックスパッケージ検証時イベントハンドラ（テキストボックスに入力した値にＮＧ文字が含まれていたらエラーとする）
        /// </summary>
        /// <param name="sender">テキストボックスオブジェクト</param>
        /// <param name="e">キャンセルイベント引数</param>
        private void TextBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox work = (TextBox)sender;
            // The whole text is checked here, which also covers text that reached the box without
            // a key press, such as pasted text.
            bool isNgChar = MainteAppliCommon.CheckWindowsNGCharacter(work.Text);
            if (isNgChar)
            {
                MessageBox.Show(this, string.Format(gsm.GM.MessageDatas.CourierHouseNumber_03, Properties.Resources.FileName_NG_Message, Properties.Resources.FileName_NG_Charactor), Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                // The text reverts to the value saved on Enter, and setting Cancel keeps focus in
                // the box until it passes the check.
                work.Text = (string)work.Tag;
                e.Cancel = true;
            }
        }
    }
}
