/*
 * Shows a fixed-size dialog with the inspection target, the inspection item and the current state,
 * and maps each InspectStateList value to a status message and a caption for the process button.
 * The constructor fills the two heading labels once and then enters Init. After that, the owner
 * drives the display only through SetInspectState, which also stores the state in InspectState so
 * the owner can read it back when ProcButtonClick fires. The buttons do no work themselves: each
 * click is forwarded to its event, so what a process-button press means depends on the state the
 * owner last set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.ShutOffValveTool
{
    // 循環系統点検の点検状況表示Form
    // The inspection steps run in CircuitInspectForm; this dialog only shows the state it is given
    // and reports its two buttons through OKButtonClick (start) and ProcButtonClick (stop/end/close).
    public class InspectSatusForm : AbstractForm
    {
        /// <summary>
        /// 点検状態
        /// </summary>
        public enum InspectStateList
        {
            Init,
            Preparation,
            Start,
            Complete,
            Fail,
            /// <summary>
            /// End and Stop share the stop message and the End caption, but only Stop disables the
            /// process button.
            /// </summary>
            End,
            Stop,
            /// <summary>
            /// Cancel has no case of its own and falls to the default branch, which shows the
            /// cancel message with the Close caption.
            /// </summary>
            Cancel,
        }

        private Label targetLabel;
        private Label itemLabel;
        private Label statusLabel;
        private Button okButton;
        private Button procButton;

        /// <summary>
        /// 開始ボタンが押された時に発生します
        /// </summary>
        public event EventHandler OKButtonClick;

        /// <summary>
        /// 開始／終了／キャンセルボタンが押された時に発生します
        /// </summary>
        public event EventHandler ProcButtonClick;

        /// <summary>
        /// 点検状態
        /// </summary>
        public InspectStateList InspectState { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="targetItem">点検対象（循環系統接続ボックス または 室内ユニット）</param>
        /// <param name="selectedItem">点検項目</param>
        /// <param name="isFreonGasAlarm">フロンガス警報の点検か</param>
        /// <param name="isBcBs">点検対象がBC/BSか</param>
        public InspectSatusForm(string targetItem, string selectedItem, bool isFreonGasAlarm, bool isBcBs)
        {
            InitializeComponent();
            // The prefix depends on isBcBs: with isBcBs true and targetItem "5", the label reads
            // the BC address title followed by " : 5".
            targetLabel.Text = (isBcBs ? Resources.ShutOffValveTool_BCAddress_Title : Resources.ShutOffValveTool_Address_Title) + " : " + targetItem;
            itemLabel.Text = (isFreonGasAlarm ? Resources.ShutOffValveTool_FreonGasAlarmNo_Title : Resources.ShutOffValveTool_RefSensor_Title) + " : " + selectedItem;
            // Init with an empty message shows only the start text, enables the start button and
            // captions the process button Close.
            SetInspectState(InspectStateList.Init, "");
        }

        /// <summary>
        /// 点検状態を設定し、表示とボタンを切り替えます
        /// </summary>
        /// <param name="state">点検状態</param>
        /// <param name="message">状態の説明に続けて表示するメッセージ</param>
        public void SetInspectState(InspectStateList state, string message)
        {
            // The state is stored before the display changes, so the owner can tell on a later
            // ProcButtonClick whether the press means cancel, stop, end or close.
            InspectState = state;
            string stateMessage;
            string procText;
            switch (state)
            {
                case InspectStateList.Init:
                    stateMessage = Resources.ShutOffValveTool_InspectStart_Message;
                    procText = Resources.ShutOffValveTool_InspectButton_Close;
                    break;
                case InspectStateList.Preparation:
                    stateMessage = Resources.ShutOffValveTool_InspectPreparation_Message;
                    procText = Resources.ShutOffValveTool_InspectButton_Cancel;
                    break;
                case InspectStateList.Start:
                    stateMessage = Resources.ShutOffValveTool_InspectRun_Message;
                    procText = Resources.ShutOffValveTool_InspectButton_Stop;
                    break;
                case InspectStateList.Complete:
                    stateMessage = Resources.ShutOffValveTool_InspectComp_Message;
                    procText = Resources.ShutOffValveTool_InspectButton_End;
                    break;
                case InspectStateList.Fail:
                    stateMessage = Resources.ShutOffValveTool_InspectFail_Message;
                    procText = Resources.ShutOffValveTool_InspectButton_End;
                    break;
                case InspectStateList.End:
                case InspectStateList.Stop:
                    stateMessage = Resources.ShutOffValveTool_InspectStop_Message;
                    procText = Resources.ShutOffValveTool_InspectButton_End;
                    break;
                // Among the defined values only Cancel lands here; any other integer cast to the
                // enum does too.
                default:
                    stateMessage = Resources.ShutOffValveTool_InspectCancel_Message;
                    procText = Resources.ShutOffValveTool_InspectButton_Close;
                    break;
            }
            // A null or empty message shows the state text alone; otherwise the message goes on
            // the next line, e.g. Fail with "timeout" shows the fail text with "timeout" beneath
            // it.
            statusLabel.Text = string.IsNullOrEmpty(message) ? stateMessage : stateMessage + Environment.NewLine + message;
            procButton.Text = procText;
            // Start is offered only before the first step; while a stop runs the end step is
            // already under way, so the process button waits for it.
            okButton.Enabled = state == InspectStateList.Init;
            procButton.Enabled = state != InspectStateList.Stop;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The null-conditional call means a click with no subscriber does nothing.
            OKButtonClick?.Invoke(this, e);
        }

        private void procButton_Click(object sender, EventArgs e)
        {
            ProcButtonClick?.Invoke(this, e);
        }

        /// <summary>
        /// Builds the controls in code: three labels stacked on the left and two buttons at the
        /// bottom right of a 384 by 192 client area. The process button gets no text here;
        /// SetInspectState gives it one. With ControlBox off the title bar has no close box, so the
        /// process button is the only way to leave.
        /// </summary>
        private void InitializeComponent()
        {
            targetLabel = new Label { Location = new Point(12, 12), Size = new Size(360, 20) };
            itemLabel = new Label { Location = new Point(12, 36), Size = new Size(360, 20) };
            statusLabel = new Label { Location = new Point(12, 64), Size = new Size(360, 80) };
            okButton = new Button { Location = new Point(196, 152), Size = new Size(85, 28), Text = Resources.OK };
            procButton = new Button { Location = new Point(287, 152), Size = new Size(85, 28) };
            okButton.Click += okButton_Click;
            procButton.Click += procButton_Click;
            SuspendLayout();
            ClientSize = new Size(384, 192);
            Controls.AddRange(new Control[] { targetLabel, itemLabel, statusLabel, okButton, procButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
