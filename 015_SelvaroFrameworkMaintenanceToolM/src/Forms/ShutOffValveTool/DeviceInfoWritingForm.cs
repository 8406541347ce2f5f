using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ShutOffValveTool;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.ShutOffValveTool
{
    // 遮断弁キットの機器情報（形名・製造番号）書込Form
    // Each kit is one row. Kits that can write take a new type name and serial number, which the
    // row's write button sends; the update button reads the kit again.
    public class DeviceInfoWritingForm : AbstractForm
    {
        private enum Col
        {
            SvAddress,
            Attribute,
            TypeName,
            SerialNo,
            Update,
            Write,
        }

        private readonly ShutOffValveData _svData;
        private DataGridView deviceInfoGrid;
        private Button closeButton;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="svData">遮断弁ツールのデータ（書込結果は遮断弁キット情報に反映されます）</param>
        public DeviceInfoWritingForm(ShutOffValveData svData)
        {
            _svData = svData;
            InitializeComponent();
        }

        private void DeviceInfoWritingForm_Load(object sender, EventArgs e)
        {
            bool result;
            Cursor = Cursors.WaitCursor;
            try
            {
                result = _svData.GetSvDeviceInfoAll(out List<int> _);
                foreach (var info in _svData.SvKitDeviceInfoList)
                {
                    int rowIndex = deviceInfoGrid.Rows.Add();
                    deviceInfoGrid.Rows[rowIndex].Tag = info.Address;
                    ShowRow(deviceInfoGrid.Rows[rowIndex], info);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (!result)
            {
                MessageBox.Show(this, Resources.ShutOffValveTool_Message_ComError);
            }
        }

        private void deviceInfoGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || (e.ColumnIndex != (int)Col.Update && e.ColumnIndex != (int)Col.Write))
            {
                return;
            }
            DataGridViewRow row = deviceInfoGrid.Rows[e.RowIndex];
            int svAdr = (int)row.Tag;
            var info = _svData.SvKitDeviceInfoList.First(a => a.Address == svAdr);
            // Kits that cannot write keep their buttons but do nothing.
            if (e.ColumnIndex == (int)Col.Write && !info.CanWrite)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            string message = null;
            try
            {
                if (e.ColumnIndex == (int)Col.Write)
                {
                    deviceInfoGrid.EndEdit();
                    var status = _svData.WriteDeviceInfo(svAdr,
                        Convert.ToString(row.Cells[(int)Col.TypeName].Value) ?? "",
                        Convert.ToString(row.Cells[(int)Col.SerialNo].Value) ?? "");
                    message = GetWriteResultMessage(status);
                }
                // After a write the kit is read again, so the row shows what the kit now holds.
                if (!_svData.GetSvDeviceInfo(svAdr) && message == null)
                {
                    message = Resources.ShutOffValveTool_Message_ComError;
                }
                ShowRow(row, info);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (message != null)
            {
                MessageBox.Show(this, message);
            }
        }

        private static string GetWriteResultMessage(ShutOffValveData.DeviceInfoProcStatus status)
        {
            switch (status)
            {
                case ShutOffValveData.DeviceInfoProcStatus.OK:
                    return Resources.ShutOffValveTool_Message_SetComplete;
                case ShutOffValveData.DeviceInfoProcStatus.CommError:
                    return Resources.ShutOffValveTool_Message_ComError;
                case ShutOffValveData.DeviceInfoProcStatus.Write_UnSupported:
                case ShutOffValveData.DeviceInfoProcStatus.Monitor_UnSupported:
                    return Resources.ShutOffValveTool_Message_NotTarget;
                default:
                    return Resources.ShutOffValveTool_Message_ErrorResponse;
            }
        }

        private static void ShowRow(DataGridViewRow row, ShutOffValveData.SvKitDeviceInfo info)
        {
            row.Cells[(int)Col.SvAddress].Value = info.Address.ToString("00");
            row.Cells[(int)Col.Attribute].Value = info.Attribute;
            row.Cells[(int)Col.TypeName].Value = info.TypeName;
            row.Cells[(int)Col.SerialNo].Value = info.SerialNo;
            row.Cells[(int)Col.Update].Value = Resources.ShutOffValveTool_DeviceInfoGridTitle_Update;
            row.Cells[(int)Col.Write].Value = Resources.ShutOffValveTool_DeviceInfoGridTitle_Write;
            row.Cells[(int)Col.TypeName].ReadOnly = !info.CanWrite;
            row.Cells[(int)Col.SerialNo].ReadOnly = !info.CanWrite;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            deviceInfoGrid = new DataGridView
            {
                Location = new Point(12, 12),
                Size = new Size(660, 300),
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
            };
            deviceInfoGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.ShutOffValveTool_DeviceInfoGridTitle_SvAddress, ReadOnly = true, Width = 80 });
            deviceInfoGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.ShutOffValveTool_DeviceInfoGridTitle_Attribute, ReadOnly = true, Width = 120 });
            deviceInfoGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.ShutOffValveTool_DeviceInfoGridTitle_TypeName, Width = 150 });
            deviceInfoGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.ShutOffValveTool_DeviceInfoGridTitle_SerialNo, Width = 150 });
            deviceInfoGrid.Columns.Add(new DataGridViewButtonColumn { HeaderText = Resources.ShutOffValveTool_DeviceInfoGridTitle_Update, Width = 75 });
            deviceInfoGrid.Columns.Add(new DataGridViewButtonColumn { HeaderText = Resources.ShutOffValveTool_DeviceInfoGridTitle_Write, Width = 75 });
            deviceInfoGrid.CellContentClick += deviceInfoGrid_CellContentClick;

            closeButton = new Button
            {
                Location = new Point(587, 322),
                Size = new Size(85, 28),
                Text = Resources.ShutOffValveTool_InspectButton_Close,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
            };
            closeButton.Click += closeButton_Click;

            SuspendLayout();
            ClientSize = new Size(684, 362);
            Controls.AddRange(new Control[] { deviceInfoGrid, closeButton });
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += DeviceInfoWritingForm_Load;
            ResumeLayout(false);
        }
    }
}
