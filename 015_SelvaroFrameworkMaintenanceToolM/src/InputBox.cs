/*
 * A modal text prompt whose title, message, initial text, length limits, IME mode, casing and size
 * are set through properties before it is shown. OK and Cancel close the dialog with their
 * DialogResult, and the typed text stays readable through InputValue. OK is enabled only while the
 * text length reaches InputMinLength. Key presses are forwarded to KeyPressEvent so a subscriber
 * can filter characters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 文字列の入力画面。入力文字数が最小文字数以上のときだけOKできる。
    /// </summary>
    internal class InputBox : Forms.AbstractForm
    {
        private readonly Label messageLabel = new Label { Name = "messageLabel", AutoSize = true };
        private readonly TextBox inputTextBox = new TextBox { Name = "inputTextBox", Dock = DockStyle.Fill };
        private readonly Button okButton = new Button { Name = "okButton", DialogResult = DialogResult.OK };

        /// <summary>入力文字のキー押下(Handled = true で入力を拒否する)</summary>
        internal event KeyPressEventHandler KeyPressEvent;

        internal string WindowTitle { get { return this.Text; } set { this.Text = value; } }
        internal string Message { get { return this.messageLabel.Text; } set { this.messageLabel.Text = value; } }
        internal string InputValue { get { return this.inputTextBox.Text; } set { this.inputTextBox.Text = value; } }
        /// <summary>
        /// Lower bound on the text length for enabling OK; with the default 0, OK is always
        /// enabled.
        /// </summary>
        internal int InputMinLength { get; set; }
        /// <summary>
        /// Maps to TextBox.MaxLength, which stops typing past the limit.
        /// </summary>
        internal int InputMaxLength { get { return this.inputTextBox.MaxLength; } set { this.inputTextBox.MaxLength = value; } }
        internal ImeMode InputImeMode { get { return this.inputTextBox.ImeMode; } set { this.inputTextBox.ImeMode = value; } }
        internal CharacterCasing CharacterCasing { get { return this.inputTextBox.CharacterCasing; } set { this.inputTextBox.CharacterCasing = value; } }
        internal int WindowHeight { get { return this.Height; } set { this.Height = value; } }
        internal int WindowWidth { get { return this.Width; } set { this.Width = value; } }

        internal InputBox()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InputBox));
            var cancelButton = new Button { Name = "cancelButton", DialogResult = DialogResult.Cancel };
            resources.ApplyResources(this.okButton, this.okButton.Name);
            resources.ApplyResources(cancelButton, cancelButton.Name);
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            layout.Controls.Add(this.messageLabel);
            layout.SetColumnSpan(this.messageLabel, 2);
            layout.Controls.Add(this.inputTextBox);
            layout.SetColumnSpan(this.inputTextBox, 2);
            // These go in the row after the two spanning rows, with OK in the first column and
            // Cancel in the second.
            layout.Controls.AddRange(new Control[] { this.okButton, cancelButton });
            this.Controls.Add(layout);
            // Enter clicks OK and Escape clicks Cancel, and each button's DialogResult then closes
            // the dialog.
            this.AcceptButton = this.okButton;
            this.CancelButton = cancelButton;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // The text box is passed on as sender; a subscriber that sets e.Handled to true keeps
            // the character out of the text.
            this.inputTextBox.KeyPress += (sender, e) => this.KeyPressEvent?.Invoke(sender, e);
            // For example, with InputMinLength 4, "abc" disables OK and "abcd" enables it.
            this.inputTextBox.TextChanged += (sender, e) => this.okButton.Enabled = this.inputTextBox.TextLength >= this.InputMinLength;
            // Rechecked on Shown because InputMinLength and InputValue may be set after
            // construction, in either order, and TextChanged alone could have tested against an
            // older minimum.
            this.Shown += (sender, e) => this.okButton.Enabled = this.inputTextBox.TextLength >= this.InputMinLength;
        }
    }
}
