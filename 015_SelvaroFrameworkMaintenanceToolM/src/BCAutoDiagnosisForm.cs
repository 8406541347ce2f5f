/*
 * Shows a fixed message in a modeless dialog and raises BCAutoDiagCompleted once the dialog
 * closes; no diagnosis step runs.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// BC自動診断の画面。診断の手順と判定はソースに無いため、診断できないことを表示し、閉じると終わる。
    /// </summary>
    internal class BCAutoDiagnosisForm : Form
    {
        /// <summary>診断を終えたとき（画面を閉じたとき）に発生する</summary>
        public event EventHandler BCAutoDiagCompleted;

        /// <summary>監視画面を止めずに（モードレスで）表示する</summary>
        internal void ShowBCAutoDiagnosisForm(IWin32Window owner, int[] unitAddress, OperationMonitorLibrary monitorLibrary)
        {
            this.Text = "BC auto diagnosis";
            this.Controls.Add(new Label { Text = "BC auto diagnosis is not available", AutoSize = true, Padding = new Padding(16) });
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // Raising the event on FormClosed lets the caller, which Show does not block, learn
            // when the user has dismissed the dialog.
            this.FormClosed += (sender, e) => this.BCAutoDiagCompleted?.Invoke(this, EventArgs.Empty);
            this.Show(owner);
        }
    }
}
