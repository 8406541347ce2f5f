using System;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 顧客仕様: the customer's connection setting chosen for this run.
    /// The customer registrations and their storage are not in the tree, so the list is empty and the dialog can only be cancelled.
    /// </summary>
    public class CustomerSettingForm : Form
    {
        private readonly ListBox customerList = new ListBox { Dock = DockStyle.Fill };
        private readonly Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };
        private readonly Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        private OperateMode operateMode = new OperateMode();

        public CustomerSettingForm()
        {
            Text = "Customer Setting";
            ClientSize = new Size(320, 240);
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            Controls.Add(customerList);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            customerList.SelectedIndexChanged += (sender, e) => okButton.Enabled = customerList.SelectedItem is OperateMode;
            okButton.Click += (sender, e) => operateMode = (OperateMode)customerList.SelectedItem;
        }

        /// <summary>
        /// 選択した顧客の接続設定
        /// </summary>
        public OperateMode GetOperateMode()
        {
            return operateMode;
        }
    }
}
