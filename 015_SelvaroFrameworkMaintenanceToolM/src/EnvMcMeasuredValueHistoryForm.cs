using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Measured value history form class of the module condenser.
    /// </summary>
    public partial class EnvMcMeasuredValueHistoryForm : Form
    {
        #region Fields

        /// <summary>
        /// Object to operate acquired data.
        /// </summary>
        private EnvMcMeasuredValueHistory dataHistory = null;

        /// <summary>
        /// Object to set data.
        /// </summary>
        private List<MeasureHistoryModel> model = new List<MeasureHistoryModel>();

        /// <summary>
        /// Refrigerant circuit address.
        /// </summary>
        private int address = 0;

        /// <summary>
        /// Monitor date and time.
        /// </summary>
        private DateTime monitorDateTime;

        /// <summary>
        /// Module condenser setting.
        /// </summary>
        private EnvMcSettingModel mcSetting;

        #endregion


        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="addr">Refrigerant circuit address.</param>
        /// <param name="mcSetting">Module condenser setting.</param>
        public EnvMcMeasuredValueHistoryForm(int addr, EnvMcSettingModel mcSetting)
        {
            this.InitializeComponent();

            this.address = addr;
            this.dataHistory = new EnvMcMeasuredValueHistory(MainProcess.mtNetLibrary, mcSetting);
            this.mcSetting = mcSetting;
        }

        #endregion


        #region Private Method

        /// <summary>
        /// Procedure at Load event.
        /// </summary>
        /// <param name="sender">Object that event occurred.</param>
        /// <param name="e">Event data.</param>
        private void Load_Event(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);

            // Keeps 18 rows visible even when fewer entries arrive or the monitor fails; rows past
            // model.Count stay blank.
            this.dataGridView.RowCount = 18;
            this.GetMonitor();   // Data required to monitor

            // Taken after the monitor finishes and reused for the label, the header and the file
            // name.
            this.monitorDateTime = System.DateTime.Now;
            this.lblSampleTime.Text = Resources.PcDateTime + MainteAppliCommon.ToDateTimeString(this.monitorDateTime);
        }

        /// <summary>
        /// Procedure at Click event of "Close" button.
        /// </summary>
        /// <param name="sender">Object that event occurred</param>
        /// <param name="e">Event data</param>
        private void Cancel_Event(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Procedure at Click event of "OutputFile" button.
        /// </summary>
        /// <param name="sender">Object that event occurred</param>
        /// <param name="e">Event data</param>
        private void OutputFile_Event(object sender, EventArgs e)
        {
            // A bare relative name, so the file lands in the current working directory, named as a
            // six-digit date, underscore and six-digit time.
            string filePath = string.Format(@"{0}.csv", this.monitorDateTime.ToString("yyMMdd_HHmmss"));

            CsvSeparatorSelectForm form = new CsvSeparatorSelectForm();
            form.ShowDialog(this);

            char separator;
            switch (form.SelectedButton)
            {
                case CsvSeparatorSelectForm.eSelectedButton.Button1:
                    separator = ',';
                    break;
                case CsvSeparatorSelectForm.eSelectedButton.Button2:
                    separator = ';';
                    break;
                // Any other result means no separator was chosen, so nothing is written.
                default:
                    return;
            }

            try
            {
                using (CsvWriter writer = new CsvWriter(filePath, separator))
                {
                    // The address is padded to two digits, e.g. 5 becomes "05".
                    writer.WriteLine(
                        Resources.MainForm_008 + ":" + this.address.ToString("00"),
                        Resources.MainForm_009 + ":" + MainProcess.mtNetLibrary.UnitAttributeInfo[this.address].AttributeName);
                    writer.WriteLine(Resources.MonitorDateString, MainteAppliCommon.ToDateTimeString(this.monitorDateTime));
                    writer.WriteBlankLine();

                    writer.WriteLine(this.dataGridView.Columns[0].HeaderText, this.dataGridView.Columns[1].HeaderText, this.dataGridView.Columns[2].HeaderText);
                    for (int i = 0; i < this.model.Count; i++)
                    {
                        // Only the first two measured values are exported, matching the three
                        // headers written above.
                        writer.WriteLine(MainteAppliCommon.ToDateTimeString(this.model[i].Time), this.model[i].MeasuredValue[0], this.model[i].MeasuredValue[1]);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, Resources.Message_OutputFileFailed, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Reached only when the whole file was written.
            Process.Start("explorer.exe", Path.GetDirectoryName(Path.GetFullPath(filePath)));
        }

        /// <summary>
        /// Send the monitoring instruction and acquire the measured value history data.
        /// </summary>
        private void GetMonitor()
        {
            bool monResult = false;

            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            //Monitor start
            BackgroundWorker worker = new BackgroundWorker();
            // Runs on a worker thread; the list may be replaced through the ref argument, so it is
            // read only after the dialog returns.
            worker.DoWork += (s, ee) =>
            {
                //Monitored data from local agent memory
                monResult = this.dataHistory.SendMeasuredValueHistoryMonitor(
                    this.address, ref this.model);

                //Monitor end
                this.Invoke(
                    (MethodInvoker)(() =>
                    {
                        // Runs on the UI thread through Invoke; the call is processed only once
                        // ShowDialog pumps messages, so the form is already shown when it closes.
                        waitForm.Close();
                        // A form shown with ShowDialog is not disposed by Close, so it is disposed
                        // here.
                        waitForm.Dispose();
                    }));
            };

            worker.RunWorkerAsync();
            // Blocks in a modal loop until the worker closes the wait form, so monResult and model
            // are read only after the monitor call has finished.
            waitForm.ShowDialog(this);

            if (monResult)
            {
                this.MonitorResult();
            }
            else
            {
                MessageBox.Show(
                    this,
                    Resources.EnvMcMeasuredValueHistoryForm_MonitorFailed,
                    Resources.Message_Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Process when monitoring is successful.
        /// </summary>
        private void MonitorResult()
        {
            // Grows the grid only, never shrinks it below 18 rows.
            if (this.dataGridView.RowCount < this.model.Count)
            {
                this.dataGridView.RowCount = this.model.Count;
            }

            for (int i = 0; i < this.model.Count; i++)
            {
                this.dataGridView[0, i].Value = MainteAppliCommon.ToDateTimeString(this.model[i].Time);
                this.dataGridView[1, i].Value = this.model[i].MeasuredValue[0];
                this.dataGridView[2, i].Value = this.model[i].MeasuredValue[1];
            }
        }

        #endregion 
    }
}
