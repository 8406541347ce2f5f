/*
 * Dialog that reads and writes one indoor-unit function value for a chosen set of unit addresses
 * through MtNetLib.IndoorUnitFunctionSetting. On load it fills a C1FlexGrid with one row per
 * address (check, zero-padded address, value) and a function list whose entries map by index to
 * functionNumbers. Monitor queries every row and writes the result into the value column, leaving
 * failed rows without a checkbox; Set sends the step value to the checked rows, converting a
 * Fahrenheit entry to Celsius first, and then re-runs Monitor. Both operations disable the form
 * and show a wait cursor while they run synchronously on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using MtNetLib = Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 室内機機能設定フォーム
    /// </summary>
    public class IndoorUnitFunctionSettingForm : Form
    {
        #region 変数・定数
        /// <summary>
        /// Grid column indexes: check box, zero-padded address text, monitored value. Row 0 is the
        /// header, so the data loops start at row 1.
        /// </summary>
        private const int ColCheck = 0;
        private const int ColAddress = 1;
        private const int ColValue = 2;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label functionLabel;
        private System.Windows.Forms.ComboBox functionComboBox;
        private System.Windows.Forms.CheckBox allCheckBox;
        private System.Windows.Forms.Button monitorButton;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Button setButton;
        private System.Windows.Forms.GroupBox settingGroupBox;
        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.NumericUpDown stepUpDown;
        private System.Windows.Forms.Label stepLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
        private C1.Win.C1FlexGrid.C1FlexGrid tableGrid;

        /// <summary>
        /// Device-side model used for all reads and writes; created once in the constructor from
        /// MainProcess.ief.
        /// </summary>
        private MtNetLib.IndoorUnitFunctionSetting functionSetting;

        #endregion
        #region 画面構成

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndoorUnitFunctionSettingForm));
            System.Windows.Forms.DataGridViewCellStyle addressCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.functionLabel = new System.Windows.Forms.Label();
            this.functionComboBox = new System.Windows.Forms.ComboBox();
            this.allCheckBox = new System.Windows.Forms.CheckBox();
            this.monitorButton = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.setButton = new System.Windows.Forms.Button();
            this.settingGroupBox = new System.Windows.Forms.GroupBox();
            this.unitLabel = new System.Windows.Forms.Label();
            this.stepUpDown = new System.Windows.Forms.NumericUpDown();
            this.stepLabel = new System.Windows.Forms.Label();
            this.tableGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.addressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.settingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stepUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // functionLabel
            // 
            this.functionLabel.AutoSize = true;
            this.functionLabel.Location = new System.Drawing.Point(15, 10);
            this.functionLabel.Name = "functionLabel";
            this.functionLabel.Size = new System.Drawing.Size(146, 16);
            this.functionLabel.TabIndex = 100;
            this.functionLabel.Text = "機能";
            // 
            // functionComboBox
            // 
            this.functionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.functionComboBox.FormattingEnabled = true;
            this.functionComboBox.Location = new System.Drawing.Point(15, 29);
            this.functionComboBox.Name = "functionComboBox";
            this.functionComboBox.Size = new System.Drawing.Size(280, 24);
            this.functionComboBox.TabIndex = 1;
            this.functionComboBox.SelectedIndexChanged += new System.EventHandler(this.FunctionComboBox_SelectedIndexChanged);
            // 
            // allCheckBox
            // 
            this.allCheckBox.AutoSize = true;
            this.allCheckBox.Location = new System.Drawing.Point(15, 254);
            this.allCheckBox.Name = "allCheckBox";
            this.allCheckBox.Size = new System.Drawing.Size(171, 20);
            this.allCheckBox.TabIndex = 3;
            this.allCheckBox.Text = "すべて選択";
            this.allCheckBox.UseVisualStyleBackColor = true;
            this.allCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // monitorButton
            // 
            this.monitorButton.AutoSize = true;
            this.monitorButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.monitorButton.Location = new System.Drawing.Point(15, 290);
            this.monitorButton.Margin = new System.Windows.Forms.Padding(4);
            this.monitorButton.Name = "monitorButton";
            this.monitorButton.Size = new System.Drawing.Size(120, 30);
            this.monitorButton.TabIndex = 6;
            this.monitorButton.Text = "監視";
            this.monitorButton.UseVisualStyleBackColor = true;
            this.monitorButton.Click += new System.EventHandler(this.MonitorButton_Click);
            // 
            // exitButton
            // 
            this.exitButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.exitButton.Location = new System.Drawing.Point(418, 290);
            this.exitButton.Margin = new System.Windows.Forms.Padding(4);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(120, 30);
            this.exitButton.TabIndex = 8;
            this.exitButton.Text = "終了";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // setButton
            // 
            this.setButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.setButton.Location = new System.Drawing.Point(290, 290);
            this.setButton.Margin = new System.Windows.Forms.Padding(4);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(120, 30);
            this.setButton.TabIndex = 7;
            this.setButton.Text = "設定";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.SetButton_Click);
            // 
            // settingGroupBox
            // 
            this.settingGroupBox.Controls.Add(this.unitLabel);
            this.settingGroupBox.Controls.Add(this.stepUpDown);
            this.settingGroupBox.Controls.Add(this.stepLabel);
            this.settingGroupBox.Location = new System.Drawing.Point(310, 59);
            this.settingGroupBox.Name = "settingGroupBox";
            this.settingGroupBox.Size = new System.Drawing.Size(228, 189);
            this.settingGroupBox.TabIndex = 4;
            this.settingGroupBox.TabStop = false;
            this.settingGroupBox.Text = "設定値";
            // 
            // unitLabel
            // 
            this.unitLabel.AutoSize = true;
            this.unitLabel.Location = new System.Drawing.Point(165, 38);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(41, 16);
            this.unitLabel.TabIndex = 102;
            this.unitLabel.Text = "deg";
            this.unitLabel.Visible = false;
            // 
            // stepUpDown
            // 
            this.stepUpDown.DecimalPlaces = 1;
            this.stepUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.stepUpDown.Location = new System.Drawing.Point(102, 33);
            this.stepUpDown.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.stepUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.stepUpDown.Name = "stepUpDown";
            this.stepUpDown.Size = new System.Drawing.Size(61, 23);
            this.stepUpDown.TabIndex = 5;
            this.stepUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stepUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.stepUpDown.Visible = false;
            // 
            // stepLabel
            // 
            this.stepLabel.AutoSize = true;
            this.stepLabel.Location = new System.Drawing.Point(15, 36);
            this.stepLabel.Name = "stepLabel";
            this.stepLabel.Size = new System.Drawing.Size(81, 16);
            this.stepLabel.TabIndex = 101;
            this.stepLabel.Text = "ステップ値";
            this.stepLabel.Visible = false;
            // 
            // tableGrid
            // 
            this.tableGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.tableGrid.AllowEditing = false;
            this.tableGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.tableGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.tableGrid.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            this.tableGrid.ColumnInfo = resources.GetString("tableGrid.ColumnInfo");
            this.tableGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(112));
            this.tableGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.tableGrid.Location = new System.Drawing.Point(15, 59);
            this.tableGrid.Name = "tableGrid";
            this.tableGrid.Rows.Count = 1;
            this.tableGrid.Rows.DefaultSize = 20;
            this.tableGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tableGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.tableGrid.ShowSort = false;
            this.tableGrid.Size = new System.Drawing.Size(280, 189);
            this.tableGrid.StyleInfo = resources.GetString("tableGrid.StyleInfo");
            this.tableGrid.TabIndex = 101;
            this.tableGrid.Click += new System.EventHandler(this.TableGrid_Click);
            // 
            // addressColumn
            // 
            addressCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.addressColumn.DefaultCellStyle = addressCellStyle;
            this.addressColumn.HeaderText = "アドレス";
            this.addressColumn.Name = "addressColumn";
            this.addressColumn.ReadOnly = true;
            this.addressColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.addressColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.addressColumn.Width = 80;
            // 
            // valueColumn
            // 
            this.valueColumn.HeaderText = "値";
            this.valueColumn.Name = "valueColumn";
            this.valueColumn.ReadOnly = true;
            this.valueColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.valueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.valueColumn.Width = 180;
            // 
            // IndoorUnitFunctionSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 338);
            this.Controls.Add(this.tableGrid);
            this.Controls.Add(this.settingGroupBox);
            this.Controls.Add(this.monitorButton);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.allCheckBox);
            this.Controls.Add(this.functionComboBox);
            this.Controls.Add(this.functionLabel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IndoorUnitFunctionSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "室内機機能設定";
            this.Load += new System.EventHandler(this.Form_Load);
            this.settingGroupBox.ResumeLayout(false);
            this.settingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stepUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region コンストラクタ
        public IndoorUnitFunctionSettingForm()
        {
            InitializeComponent();

            //室内機機能設定モデルの取得
            this.functionSetting = new MtNetLib.IndoorUnitFunctionSetting(MainProcess.ief);
        }
        #endregion
        #region 初期ロード

        /// <summary>
        /// Parallel to functionComboBox.Items: entry i is the function number for combo index i, so
        /// both lists must be filled in the same order.
        /// </summary>
        private List<MtNetLib.IndoorUnitFunctionSetting.eFunctionNumber> functionNumbers = new List<MtNetLib.IndoorUnitFunctionSetting.eFunctionNumber>();

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            //モデルの取得
            var model = this.functionSetting.GedDispModel(MainProcess.ief);
            //行の追加
            foreach (int adr in model.AddressList)
            {
                // Column 1 holds the address as three-digit text, e.g. 7 becomes "007"; Monitor
                // and Set parse it back with Conversion.Val, which reads "007" as 7.
                var row = this.tableGrid.AddItem(new object[] { 
                    null, 
                    adr.ToString("000"),
                    "" });
                //チェックボックスの3状態を禁止
                this.tableGrid.SetCellCheck(row.Index, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
            }
            //スピン設定
            if (functionSetting.IsFahrenheitMode())
            {
                //華氏の場合
                this.stepUpDown.Minimum = (decimal)1.8;
                // The Fahrenheit range 1.8 to 9.0 is the Celsius range 1.0 to 5.0 scaled by 1.8,
                // since a temperature step carries no 32-degree offset.
                this.stepUpDown.Maximum = (decimal)9.0;
            }
            else
            {//摂氏の場合
                this.stepUpDown.Minimum = (decimal)1.0;
                this.stepUpDown.Maximum = (decimal)5.0;
            }
            // Starts at the lower limit for whichever unit is active; Minimum and Maximum are set
            // first so this assignment is within range.
            this.stepUpDown.Value = this.stepUpDown.Minimum;
            //機能コンボボックス
            this.functionComboBox.Items.Add("PI補正モニタ");
            // Each combo item is added together with its function number to keep the index mapping
            // aligned.
            this.functionNumbers.Add(MtNetLib.IndoorUnitFunctionSetting.eFunctionNumber.PIControlStepMonitor);
            this.functionComboBox.Items.Add("PI補正ステップ値設定");
            this.functionNumbers.Add(MtNetLib.IndoorUnitFunctionSetting.eFunctionNumber.PIControlStep);
        }
        #endregion
        #region チェック状態のインターロック
        /// <summary>
        /// Select-all toggle: applies the new state to every data row that still has a checkbox.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            C1.Win.C1FlexGrid.CheckEnum check;

            if (this.allCheckBox.Checked == true)
            {
                check = C1.Win.C1FlexGrid.CheckEnum.Checked;
            }
            else
            {
                check = C1.Win.C1FlexGrid.CheckEnum.Unchecked;
            }
            for (int row = 1; row < this.tableGrid.Rows.Count; row++)
            {
                // Rows set to CheckEnum.None by a failed Monitor have no checkbox and are skipped,
                // so select-all does not bring them back.
                if (this.tableGrid.GetCellCheck(row, 0) != C1.Win.C1FlexGrid.CheckEnum.None)
                {
                    this.tableGrid.SetCellCheck(row, 0, check);
                }
            }
        }
        #endregion
        #region 動作メソッド群

        /// <summary>
        /// 機能コンボボックスの変更
        /// </summary>
        private void FunctionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The step value controls are shown only while a function is selected.
            if (this.functionComboBox.SelectedIndex >= 0)
            {
                this.stepLabel.Visible = true;
                this.stepUpDown.Visible = true;
                this.unitLabel.Visible = true;
            }
            else
            {
                this.stepLabel.Visible = false;
                this.stepUpDown.Visible = false;
                this.unitLabel.Visible = false;
            }
            // 新しい機能の場合は監視チェック状態をクリア
            for (int row = 1; row < this.tableGrid.Rows.Count; row++)
            {
                // Resets every row to Unchecked, including rows set to None by a failed Monitor,
                // so all units become selectable again for the new function.
                this.tableGrid.SetCellCheck(row, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
            }

        }

        /// <summary>
        /// 監視ボタン押下
        /// </summary>
        private void MonitorButton_Click(object sender, EventArgs e)
        {
            this.Monitor();
        }

        /// <summary>
        /// 設定ボタン押下
        /// </summary>
        private void SetButton_Click(object sender, EventArgs e)
        {
            //機能コンボボックスの選択がnull(コンボボックス未選択)
            if (this.functionComboBox.SelectedIndex < 0)
            {
                MessageBox.Show("機能を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            //機能番号dataListから、現在の機能番号数列を取得する
            MtNetLib.IndoorUnitFunctionSetting.eFunctionNumber funcNo =
                         this.functionNumbers[this.functionComboBox.SelectedIndex];
            //アドレス格納リストの作成
            List<Int32> adrList = new List<Int32>();
            // 設定対象の室内機アドレス一覧を作成
            for (int row = 1; row < this.tableGrid.Rows.Count; row++)
            {
                if (this.tableGrid.GetCellCheck(row, 0) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                {
                    // Only rows explicitly Checked are targeted; Unchecked and None rows are
                    // ignored.
                    adrList.Add((int)Microsoft.VisualBasic.Conversion.Val(this.tableGrid[row, 1]));
                }
            }
            //アドレス数がnull(アドレス一つも未選択)
            if (adrList.Count <= 0)
            {
                MessageBox.Show("設定対象の室内機を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            //送信確認
            var result = MessageBox.Show("室内機に機能設定を送信しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            //保存
            this.Cursor = Cursors.WaitCursor;
            this.Enabled = false;
            this.Refresh();
            // NumericUpDown.Value is decimal; it is taken as double for the conversion and the
            // send call.
            double procValue = (double)this.stepUpDown.Value;
            // Example: a Fahrenheit step of 2.7 becomes 2.7 / 1.8 = 1.5, and 9.0 becomes 5.0; the
            // result is rounded to one decimal with midpoints away from zero.
            if (this.functionSetting.IsFahrenheitMode())
            {
                // 送信時の値は摂氏の別データなので、摂氏に戻してから指示
                procValue = Math.Round(procValue / 1.8, 1, MidpointRounding.AwayFromZero);
            }
            // 設定できなかったアドレスを記録する
            List<int> sendFailedAdrs = new List<int>();
            // Each checked address is sent separately; a failed send is recorded and the loop
            // continues with the rest.
            foreach (int adr in adrList)
            {
                Boolean success = functionSetting.SendSetting(adr, funcNo, procValue);
                if (!success)
                {
                    // 送信コマンドを出したが空応答
                    sendFailedAdrs.Add(adr);
                }
            }
            // 再読込み
            Monitor();
            // Monitor has re-read every row by now, so rows that answered come back Unchecked and
            // rows that did not have lost their checkbox before the result is shown.
            if (sendFailedAdrs.Count == 0)
            {
                MessageBox.Show("室内機への機能設定が終了しました。",
                           "確認",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Exclamation);
            }
            else
            {
                // Failed addresses are listed by GetAdresses, e.g. "003,012".
                MessageBox.Show("室内機の機能設定に失敗しました。\r\n台数:" + GetAdresses(sendFailedAdrs), 
                           "確認",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Exclamation);
            }
            // Pending window messages are processed while the form is still disabled, before input
            // is allowed again.
            Application.DoEvents();
            this.Enabled = true;
            this.Refresh();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        ///  グリッドのクリック
        /// </summary>
        private void TableGrid_Click(object sender, EventArgs e)
        {
            C1.Win.C1FlexGrid.HitTestInfo ht = null;
            //グリッドに対しヒットテストを行い、クリックセルを特定する
            ht = this.tableGrid.HitTest();
            // Only hits on a cell, with a non-negative row and column, are handled.
            if ((ht.Column >= 0) && (ht.Row >= 0))
            {
                // Toggles between Checked and Unchecked; cells set to None by a failed Monitor
                // fall to the default case and stay unselectable.
                if (ht.Column == ColCheck)
                {
                    // 状態チェック
                    switch (this.tableGrid.GetCellCheck(ht.Row, 0))
                    {
                        case C1.Win.C1FlexGrid.CheckEnum.Checked:
                            this.tableGrid.SetCellCheck(ht.Row, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                            break;
                        case C1.Win.C1FlexGrid.CheckEnum.Unchecked:
                            this.tableGrid.SetCellCheck(ht.Row, 0, C1.Win.C1FlexGrid.CheckEnum.Checked);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        //'終了ボタン
        private void ExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 監視対象の機能監視を行う
        /// </summary>
        private void Monitor()
        {
            //機能コンボボックスの選択がない場合
            if (this.functionComboBox.SelectedIndex < 0)
            {
                MessageBox.Show("機能を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            //機能アドレスを機能番号リストから取得する
            MtNetLib.IndoorUnitFunctionSetting.eFunctionNumber funcNo = functionNumbers[this.functionComboBox.SelectedIndex];
            // The form stays disabled with a wait cursor for the whole pass over all rows.
            this.Cursor = Cursors.WaitCursor;
            this.Enabled = false;
            this.Refresh();
            // displayValue is passed by ref to SendMonitor for each row and then written to column
            // 2.
            string displayValue = null;
            //機能監視
            for (int adr = 1; adr < this.tableGrid.Rows.Count; adr++)
            {
                // The loop variable is the grid row; the unit address is parsed from column 1.
                int indoorUnitAdr = (int)Microsoft.VisualBasic.Conversion.Val(this.tableGrid[adr, 1]);

                //機能監視メソッド
                bool success = this.functionSetting.SendMonitor(indoorUnitAdr, funcNo, ref displayValue);

                //機能監視フラグ
                if (success)
                {
                    //監視成功時は監視チェックボックスを未チェックにする
                    this.tableGrid.SetCellCheck(adr, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                }
                else
                {
                    //監視否（データ不正）監視チェックボックスをクリア
                    this.tableGrid.SetCellCheck(adr, 0, C1.Win.C1FlexGrid.CheckEnum.None);
                } 
                //監視結果グリッドへ値セット
                this.tableGrid[adr, 2] = displayValue;
            }
            Application.DoEvents();
            this.Enabled = true;
            this.Refresh();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 送信失敗アドレス一覧を文字列に変換して返す
        /// </summary>
        private string GetAdresses(List<int> adrs)
        {
            // Joins addresses as three-digit text separated by commas, e.g. [3, 12] gives
            // "003,012"; an empty list gives an empty string.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (int adr in adrs)
            {
                sb.Append(adr.ToString("000"));
                sb.Append(",");
            }
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);//末尾の","を除去
            }
            return sb.ToString();
        }
        #endregion
    }
}
