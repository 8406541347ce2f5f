/*
 * Corrects the power readings of an old measurement unit, per circuit and per in-time/out-time
 * kind. The constructor shows the latest reading of each kind in a NumericUpDown and remembers it
 * in shownValues. SendCorrection sends only the boxes whose value differs from shownValues, one
 * call per value. After each successful send it updates the manager's PowerSetting array and the
 * remembered value. It stops at the first failed send, so the values already sent stay recorded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 旧計測MCの電力量の補正画面。回路ごとに室内/室外の計測開始日の電力量を直し、変えた値だけを送ります。
    /// 送った値は管理の補正値(PowerSetting)に残ります。
    /// </summary>
    public class OldMeasMcChargeCorrectForm : Form
    {
        private readonly int address;
        private readonly ConnectDeviceModel[] connectDevice;
        private readonly DateTime startDate;
        private OldMeasMcManage manage;
        /// <summary>
        /// The second index is the kind: 0 for in-time and 1 for out-time, the same as in the
        /// powers array and in SendCorrection.
        /// </summary>
        private readonly NumericUpDown[,] values = new NumericUpDown[OldMeasMcManage.ChCount, 2];
        /// <summary>
        /// Holds the baseline for change detection: the value shown at start or the value last sent
        /// successfully.
        /// </summary>
        private readonly decimal[,] shownValues = new decimal[OldMeasMcManage.ChCount, 2];

        /// <param name="address">旧計測MCのアドレス</param>
        /// <param name="connectDevice">回路1から4の接続機器(単位に使います)</param>
        /// <param name="chPowerDatas">回路1から4の読み出した電力量</param>
        /// <param name="startDate">計測開始日時</param>
        /// <param name="manage">補正値を残す旧計測MCの管理</param>
        public OldMeasMcChargeCorrectForm(int address, ConnectDeviceModel[] connectDevice, ChPowerDataModel[] chPowerDatas, DateTime startDate, ref OldMeasMcManage manage)
        {
            this.address = address;
            this.connectDevice = connectDevice;
            this.startDate = startDate;
            this.manage = manage;
            Text = nameof(OldMeasMcChargeCorrectForm);
            ClientSize = new Size(360, 200);
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            for (int ch = 0; ch < OldMeasMcManage.ChCount; ch++)
            {
                table.Controls.Add(new Label { Text = Resources.LoopNumber + (ch + 1), AutoSize = true });
                List<PowerModel>[] powers = { chPowerDatas[ch].inTimePower, chPowerDatas[ch].outTimePower };
                for (int kind = 0; kind < 2; kind++)
                {
                    // Takes the entry with the latest Date, so with two entries 10.5 and 12.25
                    // where 12.25 is later, 12.25 is shown. An empty list gives null, which is
                    // shown as 0.
                    PowerModel latest = powers[kind].OrderBy(power => power.Date).LastOrDefault();
                    shownValues[ch, kind] = latest == null ? 0 : (decimal)latest.PowerValue;
                    // Setting Value throws ArgumentOutOfRangeException if the reading is negative
                    // or above 999999.99.
                    values[ch, kind] = new NumericUpDown { DecimalPlaces = 2, Maximum = 999999.99m, Value = shownValues[ch, kind] };
                    table.Controls.Add(values[ch, kind]);
                }
            }
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button end = new Button { Text = Resources.OldMeasMcChargeCorrectForm_End };
            Button send = new Button { Text = "Send" };
            end.Click += (s, e) => Close();
            send.Click += (s, e) => SendCorrection();
            buttons.Controls.AddRange(new Control[] { end, send });
            Controls.Add(table);
            Controls.Add(buttons);
        }

        /// <summary>変えた値を確認のうえ送り、送れた値を補正値にします。</summary>
        private void SendCorrection()
        {
            // Walks the pairs in the order circuit 1 in, circuit 1 out, circuit 2 in, and so on.
            // It keeps only the pairs whose box differs from its baseline.
            var changed = Enumerable.Range(0, OldMeasMcManage.ChCount).SelectMany(ch => new[] { 0, 1 }.Select(kind => new { ch, kind }))
                .Where(item => values[item.ch, item.kind].Value != shownValues[item.ch, item.kind]).ToList();
            if (changed.Count == 0)
            {
                MessageBox.Show(this, Resources.OldMeasMcChargeCorrectForm_NoNeedSend, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(this, Resources.OldMeasMcChargeCorrectForm_SendConfirm, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Reuses the manager's existing array, which must have ChCount entries. Otherwise it
            // makes one with a default entry for each circuit.
            ChPowerSettingModel[] setting = manage.PowerSetting ?? Enumerable.Range(0, OldMeasMcManage.ChCount).Select(ch => new ChPowerSettingModel()).ToArray();
            foreach (var item in changed)
            {
                double value = (double)values[item.ch, item.kind].Value;
                PowerTimeClassification classification = item.kind == 0 ? PowerTimeClassification.inTime : PowerTimeClassification.outTime;
                // The circuit number sent is 1-based. The first failed send shows a message and
                // returns, so the remaining changes are left unsent.
                if (!manage.SendPhotocalorieSetting(address, item.ch + 1, startDate, classification, value, connectDevice[item.ch].Unit))
                {
                    MessageBox.Show(this, Resources.OldMeasMcChargeCorrectForm_SendFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (item.kind == 0)
                {
                    setting[item.ch].inTimePower = value;
                }
                else
                {
                    setting[item.ch].outTimePower = value;
                }
                // Moving the baseline means that pressing Send again without edits gives the
                // no-need message, and a retry after a failure sends only what is left.
                shownValues[item.ch, item.kind] = values[item.ch, item.kind].Value;
                // Stored after each success, so earlier corrections stay in the manager even if a
                // later send fails.
                manage.PowerSetting = setting;
                manage.ExistPowerSetting = true;
            }
            MessageBox.Show(this, Resources.OldMeasMcChargeCorrectForm_SendSuccess, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
