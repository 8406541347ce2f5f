/*
 * Reads and writes a date and time through a DcTimeSetting bound to the address given to the
 * constructor. On load, a background worker calls SendTimeMonitor while a modal marquee wait form
 * blocks the UI thread. The worker closes that form through Invoke, so ShowDialog returns, and the
 * result then fills the picker. The Set button asks for confirmation, then sends the picker value
 * synchronously with SendTimeSetting and reports success or failure.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Threading;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// DCxij.ὒ莞oݒèFH[Ăт܂B
	/// </summary>
    public partial class DcTimeSettingForm : Form
    {
        /// <summary>
        /// Shared by the load-time read and the Set button, so both use the same library instance
        /// and address.
        /// </summary>
        DcTimeSetting dcTimeSetting;
        int dcTimeSettingAddr;

		/// <summary>
		/// R|[lg̃NXCX^XB
		/// </summary>
		/// <param name="addr">DCxij.ὒ莞𑗐UŊĂт\߱卦Ηx200iߒNICJϲj</param>
        public DcTimeSettingForm(int addr)
        {
            InitializeComponent();

            dcTimeSettingAddr = addr;
            dcTimeSetting = new DcTimeSetting(MainProcess.mtNetLibrary);

            dateTimePickerDcTime.Format = DateTimePickerFormat.Custom;
            dateTimePickerDcTime.CustomFormat = MainteAppliCommon.ToDateTimeFormat();

        }

		#region C|Cg̐ݒŜăVXeް̎擾
		/// <summary>
		/// DCVXeް̎擾
		/// </summary>
		/// <param name="sender">iito</param>
		/// <param name="e">EventArgs</param>
        private void DcTimeSettingForm_Load(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);

            //菬̏
            DateTime dcDateTime = new DateTime();
            // Stays false unless SendTimeMonitor succeeds, which leads to the fallback path below.
            bool monResult = false;

            //ݏDC莞Ĵð
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (x, ex) =>
            {
                // Runs on the worker thread and fills dcDateTime by ref, which the UI thread reads
                // only after ShowDialog returns.
                monResult = dcTimeSetting.SendTimeMonitor(dcTimeSettingAddr, ref dcDateTime);
                //ذېюݏI͸
                this.Invoke(new MethodInvoker(delegate
                {
                    //ߦޯè
                    waitForm.Close();
                    // 韑ݸ(걹万)ړΰ
                    waitForm.Dispose();
                }));
            };
            //ذېюݎ
            bw.RunWorkerAsync();

            //ě޲ޯݏI҂
            waitForm.ShowDialog(this);

			// Reached only after the worker has closed the wait form, so monResult and dcDateTime
			// are already written.
			if (monResult == false)
			{
				MessageBox.Show(this, Resources.DcTimeSettingForm_MonitorFailed,
					Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// On a failed read the picker shows the local clock, so Set would send local time
				// unless the user edits it.
				dateTimePickerDcTime.Value = DateTime.Now;
				return;
			}
			dateTimePickerDcTime.Value = dcDateTime;
        }
		#endregion

		#region [ἯèB^ݽ]
		/// <summary>
		/// [Ἧèޯ
		/// </summary>
		/// <param name="sender">iito</param>
		/// <param name="e">EventArgs</param>
		private void buttonSet_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Resources.DcTimeSettingForm_MonitorConfirm,
				Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Repaints the form after the confirmation box closes, because the send below
                // blocks the UI thread.
                Refresh();
                Cursor.Current = Cursors.WaitCursor;
                if (dcTimeSetting.SendTimeSetting(dcTimeSettingAddr, dateTimePickerDcTime.Value))
                {
					MessageBox.Show(this, Resources.Message_SendSettingSuccess, Resources.Message_Title,
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show(this, Resources.Message_SendSettingFailed,
					Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				// Restored after either result message, so the wait cursor does not remain.
				Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Ḟèޯ
        /// </summary>
        /// <param name="sender">iito</param>
        /// <param name="e">EventArgs</param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
		#endregion
	}
}
