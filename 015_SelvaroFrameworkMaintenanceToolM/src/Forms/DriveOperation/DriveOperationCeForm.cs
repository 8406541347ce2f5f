using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    /// <summary>
    /// 給水系統の運用（運転／停止）を読み出し、切り替える駆動操作画面です。
    /// </summary>
    public class DriveOperationCeForm : AbstractForm
    {
        private readonly int address;
        /// <summary>
        /// Created during field initialization, so MainProcess.mtNetLibrary must already be set
        /// when this form is constructed.
        /// </summary>
        private readonly DriveOperationCe lib = new DriveOperationCe(MainProcess.mtNetLibrary);
        private readonly Label stateLabel = new Label { AutoSize = true };
        private readonly Button runButton = new Button { Text = "Run", AutoSize = true };
        private readonly Button stopButton = new Button { Text = "Stop", AutoSize = true };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address">操作する機器のアドレス</param>
        public DriveOperationCeForm(int address)
        {
            this.address = address;
            this.Text = "Water supply system operation";
            // Close is both DialogResult.Cancel and CancelButton, so a click or Esc closes the
            // form.
            var closeButton = new Button { Text = "Close", AutoSize = true, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            buttons.Controls.AddRange(new Control[] { this.runButton, this.stopButton, closeButton });
            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Text = "Address " + address + "  " + MainProcess.mtNetLibrary.UnitAttributeInfo[address].AttributeName },
                this.stateLabel, buttons });
            this.Controls.Add(panel);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.CancelButton = closeButton;

            this.runButton.Click += (sender, e) => this.SetOperation(DriveOperationDisplayModel.OnOff.Operation);
            this.stopButton.Click += (sender, e) => this.SetOperation(DriveOperationDisplayModel.OnOff.Stop);
            // Reading on Load fills the state and button enabling before the form first appears.
            this.Load += (sender, e) => this.ReadOperation();
        }

        /// <summary>
        /// 給水系統の運用操作ができる機器かを返します。
        /// </summary>
        /// <param name="unitAttribute">機器属性</param>
        /// <param name="showMessage">操作できないときにメッセージを出すか</param>
        /// <returns>操作できればtrue</returns>
        public static bool CheckCanOperate(UnitAttribute unitAttribute, bool showMessage)
        {
            // Only a CE unit whose enables report CanOperate qualifies; any other attribute code
            // is refused.
            bool canOperate = unitAttribute.AttributeCode == (int)AttributeCodes.CE && unitAttribute.IUnitEnables.CanOperate();
            if (!canOperate && showMessage)
            {
                // The message is shown only when the caller asks for it; the return value is the
                // same either way.
                MessageForm.Show(MessageForm.MessageCode.E01503);
            }
            return canOperate;
        }

        private void ReadOperation()
        {
            Cursor = Cursors.WaitCursor;
            DriveOperationCe.WaterSupplySysOperationModel model;
            // This call blocks the UI thread, and the wait cursor covers its duration.
            bool isRead = this.lib.GetWaterSupplySysOperation(this.address, out model);
            Cursor = Cursors.Default;
            // Until a state is read, both buttons stay enabled so the user can still send one.
            this.stateLabel.Text = "State: " + (isRead ? model.OperationMode.ToString() : "-");
            // The button for the current state is disabled. For example, a read state of Operation
            // disables Run and leaves Stop enabled.
            this.runButton.Enabled = !isRead || model.OperationMode != DriveOperationDisplayModel.OnOff.Operation;
            this.stopButton.Enabled = !isRead || model.OperationMode != DriveOperationDisplayModel.OnOff.Stop;
        }

        private void SetOperation(DriveOperationDisplayModel.OnOff operationMode)
        {
            Cursor = Cursors.WaitCursor;
            // Only the operation mode is filled in the model that is sent.
            bool isSent = this.lib.SetWaterSupplySysOperation(this.address, new DriveOperationCe.WaterSupplySysOperationModel { OperationMode = operationMode });
            Cursor = Cursors.Default;
            if (!isSent)
            {
                MessageBox.Show(this, "The operation could not be sent.", Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The state is read back even after a failed send, so the label and buttons show the
            // unit's actual state, not the requested one.
            this.ReadOperation();
        }
    }
}
