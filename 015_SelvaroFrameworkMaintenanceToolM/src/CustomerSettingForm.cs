using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 顧客仕様: the customer's connection setting chosen for this run.
    /// Lists the customer systems registered in the main database (CustomerList/AreaList/AcSystemList, each with its connection) and
    /// the remote-connection customers of RemoteConnectCustomer/NNN.txt (dial-up through the MN converter's modem). Add and Edit
    /// open CustomerSettingEditForm and register its result in the database; OK hands back the chosen entry's connection.
    /// </summary>
    public class CustomerSettingForm : Form
    {
        private readonly ListView customerList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        private readonly Button okButton = new Button { Name = "okButton", Text = "OK", Enabled = false };
        private readonly Button cancelButton = new Button { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
        private readonly Button addButton = new Button { Name = "addButton", Text = "Add" };
        private readonly Button editButton = new Button { Name = "editButton", Text = "Edit", Enabled = false };
        private OperateMode operateMode = new OperateMode();

        public CustomerSettingForm()
        {
            Text = "Customer Setting";
            ClientSize = new Size(560, 300);
            StartPosition = FormStartPosition.CenterParent;
            customerList.Columns.Add("Area", 100);
            customerList.Columns.Add("Customer", 150);
            customerList.Columns.Add("System", 150);
            customerList.Columns.Add("Comment", 140);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.AddRange(new Control[] { cancelButton, okButton, editButton, addButton });
            Controls.Add(customerList);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            customerList.SelectedIndexChanged += (sender, e) =>
            {
                CustomerSystemModel selected = Selected;
                okButton.Enabled = selected != null;
                // Remote-connection customers are edited on the remote-connection registration screen.
                editButton.Enabled = selected != null && selected.AcSystemID != 0;
            };
            okButton.Click += OkButton_Click;
            addButton.Click += AddButton_Click;
            editButton.Click += EditButton_Click;
            Load += (sender, e) => LoadCustomers();
        }

        /// <summary>
        /// 選択した顧客の接続設定
        /// </summary>
        public OperateMode GetOperateMode()
        {
            return operateMode;
        }

        private CustomerSystemModel Selected
        {
            get { return customerList.SelectedItems.Count == 0 ? null : (CustomerSystemModel)customerList.SelectedItems[0].Tag; }
        }

        private void LoadCustomers()
        {
            var entries = new List<CustomerSystemModel>(new CustomerSetting(MainProcess.mtNetLibrary).GetAll());
            CustomerFileDataModel remoteCustomers = new RemoteConnectCustomerFileLibrary().GetSettingFileDataModel();
            if (remoteCustomers != null)
            {
                foreach (string[] data in remoteCustomers.SettingFileDataList)
                {
                    var entry = new CustomerSystemModel { Comment = data[2] };
                    entry.Info.AreaName = "";
                    entry.Info.CustomerName = data[1];
                    entry.Info.SystemName = "";
                    entry.Mode.MnConverterInfo.ConnectType = MNConverterConnect.modem;
                    entry.Mode.MnConverterInfo.Model = MNConverterModel.PAC_YG66FAA;
                    entry.Mode.MnConverterInfo.ModemTelNo = data[2];
                    entry.Mode.MnConverterInfo.ModemTone = RemoteConnectCustomerFileLibrary.GetTone(data[3]);
                    entries.Add(entry);
                }
            }
            customerList.Items.Clear();
            foreach (CustomerSystemModel entry in entries)
            {
                customerList.Items.Add(new ListViewItem(new[] { entry.Info.AreaName, entry.Info.CustomerName, entry.Info.SystemName, entry.Comment }) { Tag = entry });
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // With a registered customer selected the new system is added under it.
            CustomerSystemModel selected = Selected;
            Edit(0, selected != null && selected.AcSystemID != 0 ? new CustomerSettingEditForm(selected.Info.CustomerName) : new CustomerSettingEditForm());
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            CustomerSystemModel selected = Selected;
            Edit(selected.AcSystemID, new CustomerSettingEditForm(selected.Info.CustomerName, selected.Info.SystemName, selected.Comment, selected.Mode));
        }

        private void Edit(long acSystemId, CustomerSettingEditForm form)
        {
            using (form)
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                CustomerSettingOpeModel result = form.GetCustomerSettingOpeModel();
                var model = new CustomerSystemModel { AcSystemID = acSystemId, Comment = result.thirdValue, Mode = result.operateMode };
                model.Info.CustomerName = result.firstValue;
                model.Info.SystemName = result.secondValue;
                new CustomerSetting(MainProcess.mtNetLibrary).Save(model);
            }
            LoadCustomers();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            CustomerSystemModel selected = Selected;
            operateMode = selected.Mode;
            operateMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode;
            // The monitor-finish dialogs start from the chosen customer's names.
            MainProcess.mtNetLibrary.SetValueDispTypeModel(selected.Info);
            DialogResult = DialogResult.OK;
        }
    }
}
