using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Dialog shown while a screen waits for the units: a message, a detail line, a progress bar
    /// and, when asked for, a Cancel button. The screen closes it when its work ends.
    /// </summary>
    public class WaitMonitorForm : Form
    {
        public delegate void NotifyUserCancelEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised when the user presses Cancel; the dialog stays open until the screen closes it.
        /// </summary>
        public event NotifyUserCancelEventHandler OnNotifyUserCanceled;

        private readonly Label messageLabel = new Label();
        private readonly Label subMessageLabel = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Button cancelButton = new Button();

        public WaitMonitorForm() : this(false)
        {
        }

        /// <param name="isCancelable">Shows the Cancel button.</param>
        public WaitMonitorForm(bool isCancelable)
        {
            SuspendLayout();
            messageLabel.SetBounds(12, 12, 376, 36);
            subMessageLabel.SetBounds(12, 52, 376, 20);
            progressBar.SetBounds(12, 78, 376, 20);
            cancelButton.SetBounds(313, 108, 75, 24);
            cancelButton.Text = "Cancel";
            cancelButton.Visible = isCancelable;
            cancelButton.Click += (sender, e) => OnNotifyUserCanceled?.Invoke(this, EventArgs.Empty);
            Controls.AddRange(new Control[] { messageLabel, subMessageLabel, progressBar, cancelButton });
            ClientSize = new Size(400, isCancelable ? 144 : 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        public void SetTitle(string title)
        {
            Text = title;
        }

        public void SetMessage(string message)
        {
            messageLabel.Text = message;
        }

        public void SetSubMessage(string message)
        {
            subMessageLabel.Text = message;
        }

        public void SetProgressBarStyle(ProgressBarStyle style)
        {
            progressBar.Style = style;
        }

        /// <param name="percent">0 to 100.</param>
        public void SetProgress(int percent)
        {
            progressBar.Value = percent;
        }

        public void SetOwner(Form owner)
        {
            Owner = owner;
        }
    }
}
