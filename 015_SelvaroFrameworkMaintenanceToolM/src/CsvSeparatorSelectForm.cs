using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Asks which character separates the values of a CSV file: Button1 for a comma, Button2 for
    /// a semicolon. Closing the window leaves None.
    /// </summary>
    public class CsvSeparatorSelectForm : Form
    {
        public enum eSelectedButton
        {
            None,
            Button1,
            Button2
        }

        /// <summary>
        /// The button that closed the dialog.
        /// </summary>
        public eSelectedButton SelectedButton { get; private set; }

        public CsvSeparatorSelectForm()
        {
            var button1 = new Button { Text = "Comma (,)", Bounds = new Rectangle(12, 12, 120, 28) };
            var button2 = new Button { Text = "Semicolon (;)", Bounds = new Rectangle(144, 12, 120, 28) };
            button1.Click += (sender, e) => Select(eSelectedButton.Button1);
            button2.Click += (sender, e) => Select(eSelectedButton.Button2);
            Controls.AddRange(new Control[] { button1, button2 });
            ClientSize = new Size(276, 52);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "CSV";
        }

        private void Select(eSelectedButton button)
        {
            SelectedButton = button;
            DialogResult = DialogResult.OK;
        }
    }
}
