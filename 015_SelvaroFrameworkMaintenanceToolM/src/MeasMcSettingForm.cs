/*
 * Builds a read-only window in code from a MeasMcSettingModel. It holds a grid with one row per
 * channel pulse setting, a top label with the adjustment day and MC time, and a close button.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 計測MCの設定(監視)画面: CHごとのパルス重みと単位、調定日、MCの時刻を表示します。
    /// </summary>
    public class MeasMcSettingForm : Form
    {
        /// <param name="setting">読み出した計測MCの設定</param>
        public MeasMcSettingForm(MeasMcSettingModel setting)
        {
            Text = nameof(MeasMcSettingForm);
            ClientSize = new Size(480, 300);
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            grid.Columns.Add("Ch", Resources.CaptionCh);
            grid.Columns.Add("Weight", "Weight");
            grid.Columns.Add("Unit", Resources.CaptionUnit);
            foreach (KeyValuePair<int, PulseSettingModel> pair in setting.ChPulseSetting)
            {
                // An unconfigured channel shows an empty weight but still shows the text from
                // GetUnitCodeString. A weight of 1.5 shows as 1.500. Rows follow the dictionary's
                // enumeration order.
                grid.Rows.Add(Resources.CaptionCh + pair.Key, pair.Value.IsConfigured ? pair.Value.Weight.ToString("0.000") : string.Empty, pair.Value.GetUnitCodeString());
            }
            Label info = new Label { Dock = DockStyle.Top, Height = 40, Text = setting.AdjustmentDayToString() + "\n" + MainteAppliCommon.ToDateTimeString(setting.Date) };
            Button close = new Button { Text = "Close", Dock = DockStyle.Bottom };
            close.Click += (s, e) => Close();
            // Docked controls are laid out in reverse order of adding, so the grid added first is
            // docked last and fills the space left by the top label and bottom button.
            Controls.Add(grid);
            Controls.Add(info);
            Controls.Add(close);
        }
    }
}
