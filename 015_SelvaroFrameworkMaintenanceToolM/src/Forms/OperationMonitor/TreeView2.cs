/*
 * Swallows left-button double-click messages before the base TreeView sees them, so the tree never
 * reacts to double-clicks; every other message passes through unchanged.
 */
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// デフォルトのTreeViewを使うとポップヒントの表示がおかしくなるため、
    /// カスタムのTreeViewを定義
    /// </summary>
    public class TreeView2 : TreeView
    {
        // Messageを捕まえて処理する
        protected override void WndProc(ref Message m)
        {
            if (m.Msg != 0x0203) // 0x0203 = WM_LBUTTONDBLCLK: WinAPIで左ボタンのダブルクリックを示す値
                base.WndProc(ref m);
        }
    }
}
