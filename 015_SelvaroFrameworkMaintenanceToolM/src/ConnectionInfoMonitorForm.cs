using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 室外機の接続情報（検索で読んだ接続機器の一覧）を表示する画面
    /// </summary>
    internal class ConnectionInfoMonitorForm : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address">室外機のアドレス</param>
        /// <param name="owner">呼び出し元の画面</param>
        internal ConnectionInfoMonitorForm(int address, Form owner)
        {
            this.Owner = owner;
            UnitAttribute unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[address];
            this.Text = "Connection information";

            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            grid.Columns.Add("Address", "Address");
            grid.Columns.Add("Unit", "Unit");
            foreach (Units unit in unitAttribute.ConnectInfo.UnitList)
            {
                grid.Rows.Add(unit.Address, MainProcess.mtNetLibrary.GetAttributeName(unit.AttributeCode));
            }

            var backButton = new Button { Text = "Back", AutoSize = true, DialogResult = DialogResult.Cancel };
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            bottom.Controls.Add(backButton);
            var top = new Label { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4), Text = "Address " + address + "  " + unitAttribute.AttributeName };

            this.Controls.Add(grid);
            this.Controls.Add(top);
            this.Controls.Add(bottom);
            this.CancelButton = backButton;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.Width = 360;
            this.Height = 400;
        }
    }
}
