/*
 * Builds a read-only table of the units a monitor watches, one row per address in ims.UnitAddress.
 * Each row takes the attribute and model names from the shared UnitAttributeInfo array and the
 * table file name from the monitor library, and the form's own closing is passed on as the Closed
 * event.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 監視中ユニットの情報(アドレス、属性、機種、モニタテーブルファイル)を一覧表示する画面
    /// </summary>
    internal class UnitInfoForm : Form
    {
        public delegate void CloseEventHandler(object sender, EventArgs e);

        /// <summary>画面が閉じられたときに発生する</summary>
        public new event CloseEventHandler Closed;

        private ListView _listUnit;

        internal UnitInfoForm(IMonitorMain ims, IWin32Window owner)
        {
            this.Text = "Unit Info";
            this.ClientSize = new System.Drawing.Size(560, 300);
            // Owner is set only when owner is a Form; any other IWin32Window leaves the form
            // without an owner.
            this.Owner = owner as Form;
            this._listUnit = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            this._listUnit.Columns.Add("Address", 70);
            this._listUnit.Columns.Add("Attribute", 80);
            this._listUnit.Columns.Add("Model", 180);
            this._listUnit.Columns.Add("Table File", 210);
            this.Controls.Add(this._listUnit);

            foreach (int adr in ims.UnitAddress)
            {
                // The address is used directly as the array index, so every address must lie
                // inside UnitAttributeInfo.
                UnitAttribute unitAttr = MainProcess.mtNetLibrary.UnitAttributeInfo[adr];
                // The "000" format pads the address to three digits, so address 5 shows as "005".
                this._listUnit.Items.Add(new ListViewItem(new[] { adr.ToString("000"), unitAttr.AttributeName, unitAttr.UnitTypeName, ims.MonitorLib.GetTableFileName(adr) }));
            }
            // Closed hides Form.Closed with new, so subscribers to this type's event hear of the
            // close only through this relay.
            this.FormClosed += (sender, e) => this.Closed?.Invoke(this, e);
        }
    }
}
