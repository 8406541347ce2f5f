/*
 * Builds a title window in code with four centred labels: the tool name, the version, the company
 * text, and either the operating mode or a wait-for-initialising message. The first line uses a
 * 16-point font and the rest 10-point. ShowMessage lets other threads show a message owned by this
 * window by marshalling the call onto the thread that created its handle.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms
{
    /// <summary>
    /// タイトル画面。起動・接続の処理中に専用スレッドで表示する（MainProcess.ShowTitleBack）。
    /// </summary>
    internal class TitleBackForm : AbstractForm
    {
        /// <param name="a">接続処理中か（true:通信モード、false:初期化中を表示）</param>
        /// <param name="b">連携起動ツール情報（保全ツールはnull）</param>
        internal TitleBackForm(bool a, MainProcess.SupportToolInfo b)
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(480, 200);
            // With no support tool info the product name is used; otherwise it is the support tool
            // assembly's name, which also becomes the first label.
            this.Text = (b == null) ? Application.ProductName : b.ToolAssembly.GetName().Name;

            string[] lines =
            {
                this.Text,
                MainProcess.GetDispVersion(),
                MainProcess.FunctionBehavior.IFunctionModeSelect.TitleBackCompanyName(),
                a ? MainProcess.GetOperateMode(true) : Resources.Message_WaitForInitializing,
            };
            // Each label is 40 pixels high on a 45-pixel pitch starting at y 15, so the last one
            // (i = 3) spans y 150 to 190 inside the 200-pixel client area.
            for (int i = 0; i < lines.Length; i++)
            {
                var label = new Label
                {
                    Text = lines[i],
                    TextAlign = ContentAlignment.MiddleCenter,
                    Bounds = new Rectangle(10, 15 + i * 45, 460, 40),
                    Font = new Font(this.Font.FontFamily, i == 0 ? 16f : 10f),
                };
                // The font goes with its label on the title thread, not later on the finalizer thread: libgdiplus frees fonts
                // unsafely while another thread uses them.
                label.Disposed += (sender, e) => ((Label)sender).Font.Dispose();
                this.Controls.Add(label);
            }
        }

        /// <summary>
        /// タイトル画面を親に、タイトル画面のスレッドでメッセージを表示する
        /// </summary>
        /// <param name="code">メッセージコード</param>
        /// <param name="args">メッセージの引数</param>
        internal void ShowMessage(MessageForm.MessageCode code, params object[] args)
        {
            // タイトル画面のスレッドがウィンドウを作るまで待つ（最大10秒、MainProcess.WaitTitleBackVisible と同じ）
            SpinWait.SpinUntil(() => this.IsHandleCreated, 10000);
            // Invoke runs MessageForm.Show on the title thread and blocks the caller until it
            // returns, so the message is modal against this window.
            this.Invoke(new Action(() => MessageForm.Show(this, code, args)));
        }
    }
}
