/*
 * Shows a modal list of stored compressor or chiller monitoring results taken from an
 * AbstractCompMonitor library, and lets the user open or delete one. The constructor loads the
 * list from the library's database call and fills the grid through SetTableInfo, which stores each
 * row's request ID in the row's Tag. SelectedRequestID reads that Tag, and both Display and the
 * delete handler act on it. Display chooses a chiller or a compressor result form from the
 * library's runtime type. Every close request is cancelled unless IsClose is true; only the Exit
 * button sets it, and ShowDialog clears it before showing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 冷凍サイクル・圧縮機状態監視　表示画面クラス
    /// </summary>
    internal class CompMonitorListForm : Form
    {
        #region フィールド

        /// <summary>監視用クラス</summary>
        private AbstractCompMonitor library;

        /// <summary>非通信モードフラグ</summary>
        private bool isOffLineMode;

        /// <summary>画面閉じフラグ</summary>
        private bool isClose;

        /// <summary>必要なデザイナー変数です。</summary>
        private IContainer components;

        /// <summary>一覧テーブル</summary>
        private DataGridView m_Table;

        /// <summary>[表示]ボタン</summary>
        private Button DisplayButton;

        /// <summary>[削除]ボタン</summary>
        private Button DeleteButton;

        /// <summary>[閉じる]ボタン</summary>
        private Button ExitButton;

        /// <summary>依頼番号列</summary>
        private DataGridViewTextBoxColumn RequestNumberColumn;

        /// <summary>依頼ID列</summary>
        private DataGridViewTextBoxColumn RequestIdColumn;

        /// <summary>診断年月日列</summary>
        private DataGridViewTextBoxColumn MonitorDateColumn;

        /// <summary>コメント列</summary>
        private DataGridViewTextBoxColumn CommentColumn;

        #endregion

        #region プロパティ

        /// <summary>監視用クラス</summary>
        private AbstractCompMonitor CompMonLibrary
        {
            get
            {
                return this.library;
            }

            set
            {
                this.library = value;
            }
        }

        /// <summary>非通信モードフラグ</summary>
        private bool IsOffLineMode
        {
            get
            {
                return this.isOffLineMode;
            }

            set
            {
                this.isOffLineMode = value;
            }
        }

        /// <summary>画面閉じフラグ</summary>
        private bool IsClose
        {
            get
            {
                return this.isClose;
            }

            set
            {
                this.isClose = value;
            }
        }

        /// <summary>
        /// 選択中の依頼IDを取得します。
        /// </summary>
        public string SelectedRequestID
        {
            get
            {
                // An empty string means no row is selected; Display and DeleteButton_Click stop
                // when they get it.
                if (this.m_Table.SelectedRows.Count <= 0)
                {
                    return "";
                }

                // MultiSelect is off, so at most one row can be selected and index 0 is that row;
                // its Tag holds the RequestId that SetTableInfo stored for it.
                return this.m_Table.SelectedRows[0].Tag.ToString();
            }
        }

        /// <summary>　表示情報リスト</summary>
        private List<AbstractCompMonitorModel> MonitorList;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="library">監視用クラス</param>
        /// <param name="isOffLineMode">非通信モードフラグ</param>
        public CompMonitorListForm(AbstractCompMonitor library, bool isOffLineMode)
        {
            // Runs first because SetTableInfo, called at the end of the constructor, needs m_Table
            // and its columns to exist.
            this.InitializeComponent();
            this.CompMonLibrary = library;
            this.IsOffLineMode = isOffLineMode;

            // 圧縮機を共通化
            if (library is ChillerCompMonitor)
            {
                // Only a ChillerCompMonitor library changes the title, to message M01312; for any
                // other library the title from the resources is kept.
                this.Text = MessageManager.GetMessage(MessageManager.MessageCode.M01312);
            }

            // サイズ変更不可
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            // An out argument must be assigned by the called method, so the library's list
            // replaces this empty one on the next line.
            this.MonitorList = new List<AbstractCompMonitorModel>(0);
            // The library returns the list through the out argument.
            this.CompMonLibrary.GetListFromDatabase(out this.MonitorList);
            // Fills the grid before the form is shown, so the list is ready when ShowDialog opens
            // it.
            this.SetTableInfo(this.MonitorList);
        }

        #endregion

        #region 非公開イベント
        #region 画面イベント

        /// <summary>
        /// 画面描画前イベントです
        /// </summary>
        /// <param name="sender">パラメータ</param>
        /// <param name="e">パラメータ</param>
        private void ChillerCompMonitorListForm_Load(object sender, EventArgs e)
        {
            // Adjusts the font sizes of the form and its controls when it loads, before it is
            // first drawn.
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>
        /// 画面終了前イベントです
        /// </summary>
        /// <param name="sender">パラメータ</param>
        /// <param name="e">パラメータ</param>
        private void ChillerCompMonitorListForm_FormClosing(
            object sender, FormClosingEventArgs e)
        {
            // A close request is accepted only after ExitButton_Click has set IsClose, so any
            // other way of closing leaves the dialog open.
            if (!this.IsClose)
            {
                // 画面のキャンセル
                e.Cancel = true;
            }
        }

        /// <summary>
        /// [表示]ボタンクリックイベント
        /// </summary>
        /// <param name="sender">パラメータ</param>
        /// <param name="e">パラメータ</param>
        private void DisplayButton_Click(object sender, EventArgs e)
        {
            this.Display();
        }

        /// <summary>
        /// テーブルのダブルクリックイベント
        /// </summary>
        /// <param name="sender">パラメータ</param>
        /// <param name="e">パラメータ</param>
        private void m_Table_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex of -1 means the column header was double-clicked, so only a double-click
            // on a data row opens a result.
            if (e.RowIndex >= 0)
            {
                this.Display();
            }
        }

        /// <summary>
        /// [削除]ボタンクリックイベント
        /// </summary>
        /// <param name="sender">パラメータ</param>
        /// <param name="e">パラメータ</param>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // 選択されている依頼IDを取得
            string requestId = this.SelectedRequestID;

            // 依頼IDが空の場合は削除しないで終了する
            if (string.IsNullOrEmpty(requestId))
            {
                return;
            }

            // テーブルをもとに依頼番号を取得
            string requestNumber =
                this.m_Table.SelectedRows[0].Cells[0].Value.ToString();

            // 診断結果を削除する
            if (MessageForm.Show(
                MessageForm.MessageCode.Q02701, requestNumber) != DialogResult.Yes)
            {
                return;
            }
            // The number used in these messages is the first cell's text; the grid has only the
            // date and comment columns, so that cell is the formatted monitor date. A DeleteRecord
            // result of zero or less counts as failure and leaves the list unchanged.
            if (this.CompMonLibrary.DeleteRecord(requestId) <= 0)
            {
                // 削除失敗
                MessageForm.Show(MessageForm.MessageCode.E02702, requestNumber);
                return;
            }

            // 削除完了メッセージ
            MessageForm.Show(MessageForm.MessageCode.I02701, requestNumber);

            // テーブルを再度セットする
            this.CompMonLibrary.GetListFromDatabase(out this.MonitorList);
            // The list is read again from the database instead of removing the row, so the grid
            // and the Tags match the stored records after the delete.
            this.SetTableInfo(this.MonitorList);
        }

        /// <summary>
        /// [閉じる]ボタンクリックイベント
        /// </summary>
        /// <param name="sender">パラメータ</param>
        /// <param name="e">パラメータ</param>
        private void ExitButton_Click(object sender, EventArgs e)
        {
            // IsClose must be set before Close, or the FormClosing handler cancels the close.
            this.IsClose = true;  // 閉じる
            this.Close();
        }

        #endregion

        #region 画面操作系

        /// <summary>
        /// 画面表示処理
        /// </summary>
        public new void ShowDialog()
        {
            // Hides Form.ShowDialog rather than overriding it, so a call made through a Form-typed
            // reference skips this reset. Clearing the flag makes a reopened dialog block closing
            // again.
            this.IsClose = false;
            base.ShowDialog();
        }

        /// <summary>
        /// テーブル情報をセットする
        /// </summary>
        /// <param name="monitorList">状態監視結果情報リスト</param>
        private void SetTableInfo(List<AbstractCompMonitorModel> monitorList)
        {
            // テーブルをクリア
            this.m_Table.Rows.Clear();

            // 表示用リストを作成
            List<string[]> dispItemListList = new List<string[]>();
            // Each model becomes a pair of strings, the formatted monitor date then the comment,
            // in the same order as the two columns added in InitializeComponent.
            foreach (AbstractCompMonitorModel monitorModel in monitorList)
            {
                string[] dispItemList = new string[2]
                { 
                    MainteAppliCommon.ToDateTimeString(
                        monitorModel.MonitorDate),monitorModel.Comment
                };
                dispItemListList.Add(dispItemList);
            }

            foreach (string[] dispItemList in dispItemListList)
            {
                DataGridViewRow row = new DataGridViewRow();
                // CreateCells with values fills the row's cells in column order, so index 0 goes
                // to the date column and index 1 to the comment column.
                row.CreateCells(this.m_Table, dispItemList);

                // The Tag line after this uses Rows.Count - 1 both as the row index and as the
                // index into monitorList. This works because the grid was cleared first and rows
                // are added one per model in list order: when the third row is added, Count is 3
                // and both indices are 2.
                this.m_Table.Rows.Add(row);

                // 依頼ID
                this.m_Table.Rows[
                    this.m_Table.Rows.Count - 1].Tag =
                    monitorList[
                        this.m_Table.Rows.Count - 1].RequestId;
            }
        }

        /// <summary>
        /// ダイアログの表示
        /// </summary>
        private void Display()
        {
            // 依頼番号の空チェックを行う
            if (string.IsNullOrEmpty(this.SelectedRequestID))
            {
                // An empty ID from SelectedRequestID means no row is selected, so no result form
                // is opened.
                return;
            }

            // 比較対象を作成
            if (this.CompMonLibrary is ChillerCompMonitor)
            {
                // Any library that is not a ChillerCompMonitor goes to the else branch and is
                // passed on as a CompMonitor.
                this.DispChillerComp(this.SelectedRequestID, this.CompMonLibrary as ChillerCompMonitor);
            }
            else
            {
                this.DispCompMon(this.SelectedRequestID, this.CompMonLibrary as CompMonitor);
            }
        }

        /// <summary>空調(表示)用メソッド</summary>
        /// <param name="requestId">依頼ID</param>
        /// <param name="chillerLib">空調監視用のライブラリ</param>
        private void DispChillerComp(string requestId, ChillerCompMonitor chillerLib)
        {
            // 比較用のフォームの作成
             ChillerCompMonitorResultForm resultForm
                = new ChillerCompMonitorResultForm(
                    chillerLib,
                    this.IsOffLineMode);
            // The request ID is set after construction and before the modal ShowDialog, which
            // returns only when the result form closes.
            resultForm.SetRequestID(requestId);
            resultForm.ShowDialog(this);
        }

        /// <summary>圧縮機(表示)用メソッド</summary>
        /// <param name="requestId">依頼ID</param>
        /// <param name="compLib">空調監視用のライブラリ</param>
        private void DispCompMon(string requestId, CompMonitor compLib)
        {
            // 比較用のフォームの作成
           CompMonitorResultForm resultForm = new CompMonitorResultForm(compLib, this.IsOffLineMode);
            // Same order as the chiller path: set the ID, then show the form modally over this
            // list.
            resultForm.SetRequestID(requestId);
            resultForm.ShowDialog(this);
        }
        #endregion
        #endregion

        #region デザイナー生成コード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; it is disposed only on an explicit
            // Dispose, not from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面の構成要素を初期化します
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CompMonitorListForm));
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.m_Table = new DataGridView();
            this.DisplayButton = new Button();
            this.DeleteButton = new Button();
            this.ExitButton = new Button();
            this.RequestNumberColumn = new DataGridViewTextBoxColumn();
            this.RequestIdColumn = new DataGridViewTextBoxColumn();
            this.MonitorDateColumn = new DataGridViewTextBoxColumn();
            this.CommentColumn = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.m_Table).BeginInit();
            this.SuspendLayout();

            // m_Table
            this.m_Table.AllowUserToAddRows = false;
            this.m_Table.AllowUserToDeleteRows = false;
            this.m_Table.AllowUserToResizeRows = false;
            this.m_Table.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_Table.Columns.AddRange(new DataGridViewColumn[]
            {
                this.MonitorDateColumn,
                this.CommentColumn
            });
            this.m_Table.EditMode = DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.m_Table, "m_Table");
            this.m_Table.MultiSelect = false;
            this.m_Table.Name = "m_Table";
            this.m_Table.ReadOnly = true;
            this.m_Table.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            this.m_Table.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_Table.RowTemplate.Height = 21;
            this.m_Table.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_Table.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.m_Table_CellMouseDoubleClick);

            // DisplayButton
            resources.ApplyResources(this.DisplayButton, "DisplayButton");
            this.DisplayButton.Name = "DisplayButton";
            this.DisplayButton.UseVisualStyleBackColor = true;
            this.DisplayButton.Click += new EventHandler(this.DisplayButton_Click);

            // DeleteButton
            resources.ApplyResources(this.DeleteButton, "DeleteButton");
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new EventHandler(this.DeleteButton_Click);

            // ExitButton
            resources.ApplyResources(this.ExitButton, "ExitButton");
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new EventHandler(this.ExitButton_Click);

            // RequestNumberColumn
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            this.RequestNumberColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.RequestNumberColumn.Frozen = true;
            resources.ApplyResources(this.RequestNumberColumn, "RequestNumberColumn");
            this.RequestNumberColumn.Name = "RequestNumberColumn";
            this.RequestNumberColumn.ReadOnly = true;

            // RequestIdColumn
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
            this.RequestIdColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.RequestIdColumn.Frozen = true;
            resources.ApplyResources(this.RequestIdColumn, "RequestIdColumn");
            this.RequestIdColumn.Name = "RequestIdColumn";
            this.RequestIdColumn.ReadOnly = true;

            // MonitorDateColumn
            this.MonitorDateColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dataGridViewCellStyle4.BackColor = SystemColors.Window;
            dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.ControlText;
            this.MonitorDateColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.MonitorDateColumn.Frozen = true;
            resources.ApplyResources(this.MonitorDateColumn, "MonitorDateColumn");
            this.MonitorDateColumn.Name = "MonitorDateColumn";
            this.MonitorDateColumn.ReadOnly = true;

            // CommentColumn
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.ControlText;
            this.CommentColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.CommentColumn.Frozen = true;
            resources.ApplyResources(this.CommentColumn, "CommentColumn");
            this.CommentColumn.Name = "CommentColumn";
            this.CommentColumn.ReadOnly = true;

            // CompMonitorListForm
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.DisplayButton);
            this.Controls.Add(this.m_Table);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompMonitorListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.FormClosing += new FormClosingEventHandler(this.ChillerCompMonitorListForm_FormClosing);
            this.Load += new EventHandler(this.ChillerCompMonitorListForm_Load);
            ((ISupportInitialize)this.m_Table).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
