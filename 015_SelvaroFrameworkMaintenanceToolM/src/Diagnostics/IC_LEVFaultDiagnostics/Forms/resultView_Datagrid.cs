/*
 * Read-only grid for one group's diagnosis results, plus a string lookup that turns a key into its
 * words by replacing each underscore with a space.
 */
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics.Forms
{
    /// <summary>
    /// 1グループの診断結果の表（グループ番号・室内機アドレス・閉故障・開故障・メッセージ）
    /// </summary>
    public class resultView_Datagrid : UserControl
    {
        /// <summary>
        /// Public so the caller fills rows directly. The user cannot add rows or edit cells, and
        /// the grid fills the whole control.
        /// </summary>
        public DataGridView resultDataGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false };
        public DataGridViewTextBoxColumn groupNo = new DataGridViewTextBoxColumn { HeaderText = "Group no" };
        public DataGridViewTextBoxColumn icAddress = new DataGridViewTextBoxColumn { HeaderText = "IC address" };
        public DataGridViewTextBoxColumn closeLock = new DataGridViewTextBoxColumn { HeaderText = "Close lock" };
        public DataGridViewTextBoxColumn openLock = new DataGridViewTextBoxColumn { HeaderText = "Open lock" };
        public DataGridViewTextBoxColumn message = new DataGridViewTextBoxColumn { HeaderText = "Message" };

        public resultView_Datagrid()
        {
            // Callers that add rows by values must give cells in this column order.
            resultDataGrid.Columns.AddRange(groupNo, icAddress, closeLock, openLock, message);
            Controls.Add(resultDataGrid);
        }
    }

    /// <summary>
    /// 診断画面の文字列表。The table is not in the tree, so a text is the words of its key.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Example: Diag_csv_read_error_Message gives "Diag csv read error Message". A null key
        /// throws NullReferenceException.
        /// </summary>
        internal static string getResModeless(string key) => key.Replace('_', ' ');
    }

    /// <summary>診断画面の文字列キー</summary>
    internal static class ResCommon
    {
        /// <summary>
        /// nameof makes the value equal to the constant's own name, so getResModeless gives back
        /// its words.
        /// </summary>
        internal const string Diag_csv_read_error_Message = nameof(Diag_csv_read_error_Message);
    }
}
