/*
 * Builds a dialog with one two-decimal spinner bounded to 0.01–99.99 and preset from the device's
 * pulse value. The spinner value is written back to PulseValue only when OK is clicked or Enter is
 * pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// パルス値(0.01から99.99)の入力画面。OKで接続機器のパルス値を入力値にします。
    /// </summary>
    public class Input10KeyForm : Form
    {
        /// <param name="connectDevice">パルス値を書き換える接続機器</param>
        public Input10KeyForm(ref ConnectDeviceModel connectDevice)
        {
            // A lambda cannot capture a ref parameter, so the OK handler works through this local.
            ConnectDeviceModel device = connectDevice;
            Text = nameof(Input10KeyForm);
            ClientSize = new Size(240, 80);
            NumericUpDown value = new NumericUpDown { Dock = DockStyle.Top, DecimalPlaces = 2, Increment = 0.01m, Minimum = 0.01m, Maximum = 99.99m };
            // Out-of-range stored values are clamped before display; for example, 0 shows as 0.01
            // and 150 shows as 99.99.
            value.Value = Math.Min(value.Maximum, Math.Max(value.Minimum, (decimal)device.PulseValue));
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            ok.Click += (s, e) => device.PulseValue = (double)value.Value;
            Controls.Add(value);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
