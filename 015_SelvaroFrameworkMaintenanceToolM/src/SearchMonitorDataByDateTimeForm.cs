/*
 * A small modal dialog for picking a date and time to second precision. The overloaded ShowDialog
 * loads the start value into the picker, shows the form, and hands back either the chosen value or
 * the start value. The OK and Cancel buttons close the form through their DialogResult, and Enter
 * and Esc map to them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 監視データの日時検索画面：表示する監視データの日時を選ぶ
    /// </summary>
    internal class SearchMonitorDataByDateTimeForm : Form
    {
        private readonly DateTimePicker dateTimePicker = new DateTimePicker();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        internal SearchMonitorDataByDateTimeForm()
        {
            // Layout is suspended while bounds and controls are set and resumed once at the end,
            // so the form lays out only once.
            SuspendLayout();
            dateTimePicker.SetBounds(12, 12, 200, 20);
            dateTimePicker.Format = DateTimePickerFormat.Custom;
            // The custom format shows seconds, so a user can select a time down to the second.
            dateTimePicker.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            okButton.SetBounds(56, 44, 75, 24);
            okButton.Text = Resources.OK;
            okButton.DialogResult = DialogResult.OK;
            cancelButton.SetBounds(137, 44, 75, 24);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { dateTimePicker, okButton, cancelButton });
            // Enter presses OK and Esc presses Cancel; either one closes the modal form with that
            // button's result.
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(224, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        /// <summary>
        /// 監視中の日時を初期値として日時を選ばせる
        /// </summary>
        /// <param name="owner">親ウインドウ</param>
        /// <param name="time">初期表示する日時</param>
        /// <param name="selectedTime">選ばれた日時（キャンセル時は初期表示の日時）</param>
        /// <returns>OK：日時が選ばれた</returns>
        internal DialogResult ShowDialog(IWin32Window owner, DateTime time, out DateTime selectedTime)
        {
            // The picker throws ArgumentOutOfRangeException if time is outside its MinDate and
            // MaxDate range.
            dateTimePicker.Value = time;
            DialogResult result = ShowDialog(owner);
            // Example: a start of 10:00, changed to 12:30 and then closed with Esc, gives 10:00;
            // the same change confirmed with OK gives 12:30.
            selectedTime = result == DialogResult.OK ? dateTimePicker.Value : time;
            return result;
        }
    }
}
