using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// ウィンドウメッセージ
    /// </summary>
    public static class WndMsg
    {
        /// <summary> 再描画の設定 </summary>
        private const int WM_SETREDRAW = 11;
        /// <summary> 再描画を無効にする </summary>
        private const int FALSE = 0;
        /// <summary> 再描画を有効にする </summary>
        private const int TRUE = 1;

        /// <summary> 描画の前後に呼び出すSendMessageメソッド </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// 描画停止
        /// </summary>
        public static IntPtr BeginUpdate(Control ctrl)
        {
            // WM_SETREDRAW with FALSE only stops the control repainting; it does not hide it.
            // Reading Handle creates the window if it does not exist yet. Each call should be
            // paired with EndUpdate.
            return SendMessage(ctrl.Handle, WM_SETREDRAW, FALSE, 0);
        }

        /// <summary>
        /// 描画開始
        /// </summary>
        public static IntPtr EndUpdate(Control ctrl)
        {
            // Turning redraw back on does not repaint by itself, so callers may need Invalidate or
            // Refresh to show the changes.
            return SendMessage(ctrl.Handle, WM_SETREDRAW, TRUE, 0);
        }
    }
}
