/*
 * Modal dialog that asks before the diagnosis starts. OK and Cancel set DialogResult, so
 * ShowDialog returns OK or Cancel and closes the form with no handler code.
 */
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics.Forms
{
    /// <summary>
    /// 診断開始の確認（OK で開始、キャンセルで設定に戻る）
    /// </summary>
    public class diagConfirmationForm : AbstractForm
    {
        public diagConfirmationForm()
        {
            Text = "Diag confirmation";
            ClientSize = new Size(320, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 55) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 55) };
            Controls.AddRange(new Control[] { new Label { Text = "Diag confirmation", Location = new Point(10, 15), AutoSize = true }, ok, cancel });
            // Enter presses OK and Esc presses Cancel, so the keyboard gives the same two results
            // as the buttons.
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
