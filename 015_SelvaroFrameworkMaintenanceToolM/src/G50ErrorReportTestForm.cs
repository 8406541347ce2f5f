/*
 * A test-only dialog that sends one error report notification to a G-50 and reports whether it was
 * answered. The constructor stacks four captioned input rows built by Row above a Send and a Close
 * button. Send parses the hex error code, passes both addresses, the selected attribute and the
 * code to G50ErrorReportTest over the shared MainProcess.mtNetLibrary, and shows the outcome in a
 * message box. Close ends the dialog through its Cancel result.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// G-50へエラー報告通知を試験送信する画面（試験専用）
    /// </summary>
    internal class G50ErrorReportTestForm : Form
    {
        /// <summary>
        /// The up-down range holds both addresses to 0–255, so the int casts in SendButton_Click
        /// always stay in byte range. The source address starts at 1 and the destination at 0.
        /// </summary>
        private readonly NumericUpDown destinationUpDown = new NumericUpDown { Minimum = 0, Maximum = 255 };
        private readonly NumericUpDown sourceUpDown = new NumericUpDown { Minimum = 0, Maximum = 255, Value = 1 };
        private readonly ComboBox attributeComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        /// <summary>
        /// MaxLength 4 caps the entry at four hex digits, so a parsed code lies in 0–0xFFFF; for
        /// example "1A2F" parses to 6703.
        /// </summary>
        private readonly TextBox errorCodeTextBox = new TextBox { Width = 60, MaxLength = 4 };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal G50ErrorReportTestForm()
        {
            this.Text = "G-50 error report test";
            // Binding to the enum values makes each SelectedItem a boxed AttributeCodes, which is
            // why the send handler can cast it directly.
            this.attributeComboBox.DataSource = Enum.GetValues(typeof(AttributeCodes));
            var sendButton = new Button { Text = "Send", AutoSize = true };
            // A Cancel DialogResult closes the modal dialog without a click handler, and
            // CancelButton below also maps Esc to this button.
            var closeButton = new Button { Text = "Close", AutoSize = true, DialogResult = DialogResult.Cancel };
            sendButton.Click += this.SendButton_Click;
            var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            buttons.Controls.AddRange(new Control[] { sendButton, closeButton });
            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[] {
                Row("G-50 address", this.destinationUpDown), Row("Error unit address", this.sourceUpDown),
                Row("Error unit attribute", this.attributeComboBox), Row("Error code (hex)", this.errorCodeTextBox), buttons });
            this.Controls.Add(panel);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.CancelButton = closeButton;
        }

        /// <summary>
        /// Gives every caption the same 140-pixel width, so the input controls line up in one
        /// column.
        /// </summary>
        private static Control Row(string caption, Control control)
        {
            var row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            row.Controls.AddRange(new Control[] { new Label { Text = caption, Width = 140, TextAlign = System.Drawing.ContentAlignment.MiddleLeft }, control });
            return row;
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            int errorCode;
            // AllowHexSpecifier takes only bare hex digits: "0x1A", a sign, spaces and empty text
            // all fail and show the warning.
            if (!int.TryParse(this.errorCodeTextBox.Text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out errorCode))
            {
                MessageBox.Show(this, "Enter the error code as up to four hexadecimal digits.", Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Send runs synchronously on the UI thread, so the wait cursor is shown while it
            // blocks and is reset before the result message.
            Cursor = Cursors.WaitCursor;
            bool isAnswered = new G50ErrorReportTest(MainProcess.mtNetLibrary).Send(
                (int)this.destinationUpDown.Value, (int)this.sourceUpDown.Value, (AttributeCodes)this.attributeComboBox.SelectedItem, errorCode);
            Cursor = Cursors.Default;
            MessageBox.Show(this, isAnswered ? "The error report was sent." : "No answer to the error report.", Resources.Message_Title,
                MessageBoxButtons.OK, isAnswered ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }
    }
}
