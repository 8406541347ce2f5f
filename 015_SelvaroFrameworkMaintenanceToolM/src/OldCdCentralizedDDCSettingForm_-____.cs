/*
 * Shows the IO settings of ten slots for one unit and lets the user open a per-slot
 * contact-assignment form or export the table. On load it fills the unit number and name. If
 * oldCdManage has not finished its assignment monitor, it first runs the two monitor requests on a
 * background thread behind a modal wait dialog. It then copies each slot's current and next
 * setting from oldCdManage.Slots into the labels. Index 0 to 9 of the three arrays stands for
 * slots 1 to 10. The CSV export reads the label texts, so it writes whatever the form last
 * displayed.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using System.IO;
using System.Reflection;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public partial class OldCdCentralizedDDCSettingForm : Form
    {
        /// <summary>
        /// Placed between quoted fields in every CSV row, including the header and the footer.
        /// </summary>
        private const char CsvSeparator = ',';

        /// <summary>
        /// Shared with each OldCdContactAssignmentSettingForm opened from this form, so both forms
        /// work on the same Slots data.
        /// </summary>
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.OldCdManage oldCdManage;
        /// <summary>
        /// Used as the unit's key in UnitAttributeInfo, in the monitor requests and in the
        /// contact-assignment form. It is shown with two digits, so 5 displays as "05".
        /// </summary>
        private int unitAddress;

        /// <summary>
        /// Index i holds the control for slot i + 1; SetVoltageMode, WriteDataToFile and
        /// SlotSettingForm_Click all depend on this order.
        /// </summary>
        private Button[] slotSettingButtons = new Button[10];
        private Label[] currentSettingLabels = new Label[10];
        private Label[] nextSettingLabels = new Label[10];

        public OldCdCentralizedDDCSettingForm(int address, Selvaro.Framework.MaintenanceTool.MtNetLibrary.OldCdManage lib)
        {
            // InitializeComponent must run first, because the designer fields stay null until it
            // creates them.
            InitializeComponent();
            unitAddress = address;
            oldCdManage = lib;
            slotSettingButtons[0] = btnSlotSetting1;
            slotSettingButtons[1] = btnSlotSetting2;
            slotSettingButtons[2] = btnSlotSetting3;
            slotSettingButtons[3] = btnSlotSetting4;
            slotSettingButtons[4] = btnSlotSetting5;
            slotSettingButtons[5] = btnSlotSetting6;
            slotSettingButtons[6] = btnSlotSetting7;
            slotSettingButtons[7] = btnSlotSetting8;
            slotSettingButtons[8] = btnSlotSetting9;
            slotSettingButtons[9] = btnSlotSetting10;

            // The label without a number is slot 1. The designer places it at the far right,
            // beside button "1".
            currentSettingLabels[0] = ivCurrentSetting;
            currentSettingLabels[1] = ivCurrentSetting2;
            currentSettingLabels[2] = ivCurrentSetting3;
            currentSettingLabels[3] = ivCurrentSetting4;
            currentSettingLabels[4] = ivCurrentSetting5;
            currentSettingLabels[5] = ivCurrentSetting6;
            currentSettingLabels[6] = ivCurrentSetting7;
            currentSettingLabels[7] = ivCurrentSetting8;
            currentSettingLabels[8] = ivCurrentSetting9;
            currentSettingLabels[9] = ivCurrentSetting10;

            nextSettingLabels[0] = ivNextSetting;
            nextSettingLabels[1] = ivNextSetting2;
            nextSettingLabels[2] = ivNextSetting3;
            nextSettingLabels[3] = ivNextSetting4;
            nextSettingLabels[4] = ivNextSetting5;
            nextSettingLabels[5] = ivNextSetting6;
            nextSettingLabels[6] = ivNextSetting7;
            nextSettingLabels[7] = ivNextSetting8;
            nextSettingLabels[8] = ivNextSetting9;
            nextSettingLabels[9] = ivNextSetting10;

        }

        /// <summary>
        /// Returns true only if both monitor requests succeed. A failure or exception in the first
        /// request skips the second, and result stays false because BackgroundWorker catches
        /// exceptions thrown in DoWork.
        /// </summary>
        private bool MonitorConnection()
        {
            bool result = false;
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += delegate(object sender, DoWorkEventArgs e)
            {
                try
                {
                    if (!oldCdManage.SendSlotIOSettingMonitor(unitAddress))
                    {
                        result = false;
                        return;
                    }

                    if (!oldCdManage.SendSlotContactAssignmentMonitor(unitAddress))
                    {
                        result = false;
                        return;
                    }

                    result = true;
                }
                finally
                {
                    // The worker thread cannot touch the dialog directly, so closing it is
                    // marshalled to the UI thread. The finally block ensures the dialog closes on
                    // every path out of DoWork.
                    this.BeginInvoke(new MethodInvoker(delegate() { waitForm.Close(); waitForm.Dispose(); }));
                }
            };

            bw.RunWorkerAsync();

            // ShowDialog blocks until the worker closes the dialog, so result is read only after
            // DoWork has finished writing it.
            waitForm.ShowDialog(this);
            return result;
        }

        /// <summary>
        /// Slots is read with indices 1 to 10, one above the array index. A slot's button stays
        /// usable only when its current IO setting is not None.
        /// </summary>
        private void SetVoltageMode()
        {
            for (int i = 1; i <= 10; i++)
            {
                int index = i - 1;
                if (oldCdManage.Slots[i].CurrentIOSetting != Selvaro.Framework.MaintenanceTool.MtNetLibrary.OldCdSlot.IOSetting.None)
                {
                    slotSettingButtons[index].Enabled = true;
                }
                else
                {
                    slotSettingButtons[index].Enabled = false;
                }
                currentSettingLabels[index].Text = oldCdManage.Slots[i].CurrentIOSettingToString();
                nextSettingLabels[index].Text = oldCdManage.Slots[i].NextIOSettingToString();
            }
        }


        /// <summary>
        /// Overwrites any existing file, encodes it as Shift_JIS, and writes a header row, ten slot
        /// rows and a footer. For example, slot 3 showing ON and ON becomes the row "3","ON","ON".
        /// On any exception it shows the message as a warning and returns false.
        /// </summary>
        private bool WriteDataToFile(string fileName)
        {
            try
            {
                using (FileStream fileStream = File.Open(fileName, FileMode.Create, FileAccess.Write))
                using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding("Shift_JIS")))
                {
                    streamWriter.Write(CreateHeaderText());
                    for (int i = 1; i <= 10; i++)
                    {
                        streamWriter.Write(CreateDoubleQuotationText(i.ToString()));
                        streamWriter.Write(CsvSeparator);
                        streamWriter.Write(CreateDoubleQuotationText(currentSettingLabels[i - 1].Text));
                        streamWriter.Write(CsvSeparator);
                        streamWriter.Write(CreateDoubleQuotationText(nextSettingLabels[i - 1].Text));
                        streamWriter.WriteLine();
                    }
                    streamWriter.Write(CreateFooterText());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private string CreateHeaderText()
        {
            StringBuilder headerText = new StringBuilder();
            headerText.Append(CreateDoubleQuotationText(Properties.Resources.OldCdForms_CaptionSlotNo));
            headerText.Append(CsvSeparator);
            headerText.Append(CreateDoubleQuotationText(Properties.Resources.OldCdForms_CaptionCurrentSetting));
            headerText.Append(CsvSeparator);
            headerText.Append(CreateDoubleQuotationText(Properties.Resources.OldCdForms_CaptionNextSetting));
            headerText.AppendLine();

            return headerText.ToString();
        }

        /// <summary>
        /// Produces two lines. The first holds the unit-name caption, the unit name, the
        /// unit-number caption and the two-digit address. The second holds the date and time of the
        /// export, both taken from a single DateTime.Now reading so they match.
        /// </summary>
        private string CreateFooterText()
        {
            StringBuilder footerText = new StringBuilder();
            footerText.Append(CreateDoubleQuotationText(Properties.Resources.MainForm_009));
            footerText.Append(CsvSeparator);

            footerText.Append(CreateDoubleQuotationText(MainProcess.mtNetLibrary.UnitAttributeInfo[unitAddress].AttributeName));
            footerText.Append(CsvSeparator);
            footerText.Append(CreateDoubleQuotationText(Properties.Resources.MainForm_008));
            footerText.Append(CsvSeparator);
            footerText.Append(CreateDoubleQuotationText(unitAddress.ToString("00")));
            footerText.AppendLine();

            DateTime readDateTime = DateTime.Now;
            footerText.Append(CreateDoubleQuotationText(MainteAppliCommon.ToDateString(readDateTime)));
            footerText.Append(CsvSeparator);
            footerText.Append(CreateDoubleQuotationText(MainteAppliCommon.ToTimeString(readDateTime)));
            footerText.AppendLine();

            return footerText.ToString();
        }

        /// <summary>
        /// The text is placed between quotes as given, so ON becomes "ON". A null text yields ""
        /// because string concatenation treats null as empty.
        /// </summary>
        private static string CreateDoubleQuotationText(string text)
        {
            return "\"" + text + "\"";
        }

        private void OldCdCentralizedDDCSettingForm_Load(object sender, EventArgs e)
        {
            // Rescales fonts for the current DPI before any texts are filled in.
            DpiSetting.ResetFontSize(this);

            lblUnitNo.Text = unitAddress.ToString("00");
            lblUnitName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[unitAddress].AttributeName;
            // The monitor runs only when oldCdManage has no completed assignment monitor yet.
            // Whichever button the user presses on the failure message, the form still fills its
            // labels from the current Slots data.
            if (!oldCdManage.IsCompletedAssignmentMonitor && !MonitorConnection())
            {
                MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OldCdForms_Message_MonitorSlotContactAssignmentFailed1 + Environment.NewLine + Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OldCdForms_Message_MonitorSlotContactAssignmentFailed2, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }
            SetVoltageMode();
        }

        /// <summary>
        /// The dialog starts in the folder of the running assembly. The result of WriteDataToFile
        /// is not checked because that method already reports its own errors.
        /// </summary>
        private void tsmCsvFileOut_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\";
            saveFileDialog.Filter = @"CSVファイル(*.csv)|*.csv";
            saveFileDialog.Title = Properties.Resources.Message_Title_Save;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                WriteDataToFile(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Despite its name, this handler belongs to the "Copy" menu item and passes the whole form
        /// to MainProcess.CopyDataGridViewToClipboard.
        /// </summary>
        private void tsbExit_Click(object sender, EventArgs e)
        {
            MainProcess.CopyDataGridViewToClipboard(this);
        }

        /// <summary>
        /// Handles all ten slot buttons. A sender that is not a Button does nothing.
        /// </summary>
        private void SlotSettingForm_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn == null)
            {
                return;
            }

            // The slot handed to the contact-assignment form is the button's place in
            // slotSettingButtons (button "1" is slot 1), the index its Slots are read with.
            int address = Array.IndexOf(slotSettingButtons, btn) + 1;
            // The dialog is modal and disposed when it closes, and it edits the shared
            // oldCdManage.
            using (OldCdContactAssignmentSettingForm settingForm = new OldCdContactAssignmentSettingForm(unitAddress, address, oldCdManage))
            {
                settingForm.ShowDialog();
            }
        }

        /// <summary>
        /// The "Setting" button only closes this form; nothing is sent from here.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
