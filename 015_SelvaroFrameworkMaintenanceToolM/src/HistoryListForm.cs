/*
 * Base for history list windows. The constructor builds a read-only grid with one column per
 * caption and a bottom button bar, and hooks ShowHistory to Load so the list is filled when the
 * window opens. A subclass supplies ReadHistory, which returns a success flag and rows whose
 * strings follow the caption order. A subclass may also call AddClearButton to add a confirmed
 * clear action. After a clear, whatever its result, ShowHistory reads and fills the list again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 履歴一覧画面の共通部。開くと履歴を読んで一覧にし、消去のある画面は消去ボタンで履歴を消して読み直します。
    /// </summary>
    public abstract class HistoryListForm : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        /// <summary>
        /// With right-to-left flow, Close is added first and sits at the right edge, and a later
        /// Clear button appears to its left.
        /// </summary>
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
        private readonly string monitorFailed;

        /// <param name="title">画面の題</param>
        /// <param name="monitorFailed">読み出し失敗の文言</param>
        /// <param name="captions">列の見出し</param>
        protected HistoryListForm(string title, string monitorFailed, params string[] captions)
        {
            Text = title;
            ClientSize = new Size(640, 400);
            this.monitorFailed = monitorFailed;
            foreach (string caption in captions)
            {
                grid.Columns.Add(caption, caption);
            }
            Button close = new Button { Text = "Close" };
            close.Click += (s, e) => Close();
            buttons.Controls.Add(close);
            Controls.Add(grid);
            // The button bar is added after the grid, so it is docked first at the bottom and the
            // filling grid takes only the space left over.
            Controls.Add(buttons);
            Load += (s, e) => ShowHistory();
        }

        /// <summary>履歴を読み、一覧の行(列の見出しの順の文字列)にします。</summary>
        protected abstract bool ReadHistory(out List<string[]> rows);

        /// <summary>確認のうえ履歴を消去して読み直す消去ボタンを置きます。</summary>
        protected void AddClearButton(string confirm, string success, string failed, Func<bool> clear)
        {
            Button button = new Button { Text = "Clear" };
            button.Click += (s, e) =>
            {
                if (MessageBox.Show(this, confirm, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                bool result = clear();
                MessageBox.Show(this, result ? success : failed, Resources.Message_Title, MessageBoxButtons.OK, result ? MessageBoxIcon.Information : MessageBoxIcon.Exclamation);
                ShowHistory();
            };
            buttons.Controls.Add(button);
        }

        private void ShowHistory()
        {
            // The grid is emptied before reading, so a failed read leaves an empty list rather
            // than the previous rows.
            grid.Rows.Clear();
            Cursor.Current = Cursors.WaitCursor;
            bool result = ReadHistory(out List<string[]> rows);
            Cursor.Current = Cursors.Default;
            if (!result)
            {
                MessageBox.Show(this, monitorFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            foreach (string[] row in rows)
            {
                // Each string array becomes the row's cell values, with element i placed in column
                // i.
                grid.Rows.Add(row);
            }
        }
    }
}
