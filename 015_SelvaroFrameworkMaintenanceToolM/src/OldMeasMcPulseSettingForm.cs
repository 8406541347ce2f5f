/*
 * A Windows Forms dialog that edits pulse settings for four connection slots of a measuring
 * device. Each slot is held as a ConnectDeviceModel in arrayConnectDevice and shown through one
 * row of controls, found by the control's Tag minus one. On load, online mode reads the slots from
 * the device on a background worker and the main button later sends edits back. Offline mode
 * copies stored settings from the shared OldMeasMcManage, or fills in defaults, and the main
 * button writes the array back to it. Checkbox, text box and trackbar events move values between
 * the model array and the other controls in the same row.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class OldMeasMcPulseSettingForm : Form
    {
        /// <summary>
        /// Number of slots polled by changersultSend; the other loops and arrays in this class
        /// hard-code the same 4.
        /// </summary>
        private const int NUMBERUNIT = 4;
        private const double PulseInitValue = 0.01;
        /// <summary>
        /// Inclusive bounds that changeText enforces on typed values. They match the trackbars'
        /// 1..9999 range once a value is scaled by 100.
        /// </summary>
        private const double PulseMinimumValue = 0.01;
        private const double PulseUpperLimit = 99.99;
        /// <summary>
        /// Per-slot model data, indexed by slot number minus one, shared by every handler and by
        /// the send and save paths. Each element is replaced or edited in place as the user changes
        /// settings.
        /// </summary>
        private ConnectDeviceModel[] arrayConnectDevice = new ConnectDeviceModel[4];
        /// <summary>
        /// Parallel control arrays, one element per slot, filled in the constructor so handlers can
        /// reach a row by index instead of by field name.
        /// </summary>
        private readonly CheckBox[] arrayDevice = new CheckBox[4];
        private readonly Label[] arrayPulseText = new Label[4];
        private readonly C1.Win.C1Input.C1TextBox[] arrayPulseValue = new C1.Win.C1Input.C1TextBox[4];
        private readonly TrackBar[] arrayPulseValueBar = new TrackBar[4];
        private readonly Label[] arrayTitleValue = new Label[4];
        private readonly Label[] arrayUint = new Label[4];
        /// <summary>
        /// Shared manager that supplies the online/offline state and the stored settings, receives
        /// saved settings, and performs device I/O.
        /// </summary>
        private OldMeasMcManage connectLib;
        /// <summary>
        /// Device address passed to every send call.
        /// </summary>
        private int connectAddress;
        private IContainer components;
        private CheckBox connect1CheckBox;
        private CheckBox connect2CheckBox;
        private Label connect2Label;
        private TrackBar Connect2PulseValue;
        private Label Connect2Uint;
        private Label Connect3Pulse;
        private TrackBar Connect3PulseValue;
        private Label Connect3Uint;
        private CheckBox Connect4CheckBox;
        private Label Connect4Label;
        private TrackBar Connect4PulseValue;
        private Label Connect4Uint;
        private CheckBox Connect5CheckBox;
        private Label Connect5Label;
        private TrackBar Connect5PulseValue;
        private Label Connect5Uint;
        private Button goBackButton;
        private Button startSettingButton;
        private C1.Win.C1Input.C1TextBox pulseValue1;
        private C1.Win.C1Input.C1TextBox pulseValue2;
        private C1.Win.C1Input.C1TextBox pulseValue3;
        private C1.Win.C1Input.C1TextBox pulseValue4;
        private Label uint1;
        private Label uint2;
        private Label uint3;
        private Label uint4;

        /// <summary>
        /// The manager is stored as given; the ref is not used to reassign it. Row pairing follows
        /// each control's Tag and on-screen row, not the digits in field names. For example,
        /// Connect2PulseValue has Tag "1" and sits on the same row as connect1CheckBox, so both go
        /// to index 0. The loop gives every slot a fresh model so handlers never find a null
        /// element before load data arrives.
        /// </summary>
        public OldMeasMcPulseSettingForm(int address, ref OldMeasMcManage lib)
        {
            this.InitializeComponent();
            this.connectAddress = address;
            this.connectLib = lib;
            this.arrayDevice[0] = this.connect1CheckBox;
            this.arrayDevice[1] = this.connect2CheckBox;
            this.arrayDevice[2] = this.Connect4CheckBox;
            this.arrayDevice[3] = this.Connect5CheckBox;
            this.arrayPulseValue[0] = this.pulseValue1;
            this.arrayPulseValue[1] = this.pulseValue2;
            this.arrayPulseValue[2] = this.pulseValue3;
            this.arrayPulseValue[3] = this.pulseValue4;
            this.arrayPulseValueBar[0] = this.Connect2PulseValue;
            this.arrayPulseValueBar[1] = this.Connect3PulseValue;
            this.arrayPulseValueBar[2] = this.Connect4PulseValue;
            this.arrayPulseValueBar[3] = this.Connect5PulseValue;
            this.arrayTitleValue[0] = this.connect2Label;
            this.arrayTitleValue[1] = this.Connect3Uint;
            this.arrayTitleValue[2] = this.Connect4Uint;
            this.arrayTitleValue[3] = this.Connect5Uint;
            this.arrayPulseText[0] = this.Connect2Uint;
            this.arrayPulseText[1] = this.Connect3Pulse;
            this.arrayPulseText[2] = this.Connect4Label;
            this.arrayPulseText[3] = this.Connect5Label;
            this.arrayUint[0] = this.uint1;
            this.arrayUint[1] = this.uint2;
            this.arrayUint[2] = this.uint3;
            this.arrayUint[3] = this.uint4;
            for (int num = 1; num <= 4; num++)
            {
                this.arrayConnectDevice[num - 1] = new ConnectDeviceModel();
            }
        }

        /// <summary>
        /// Reads all four slots from the device while a modal marquee wait form blocks the UI.
        /// monResult is captured by the worker lambda and read only after ShowDialog returns.
        /// ShowDialog returns once the worker closes the wait form through Invoke on the UI thread.
        /// </summary>
        private void changersultSend()
        {
            bool monResult = true;
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            //Start async.
            BackgroundWorker gettingMonitorWorker = new BackgroundWorker();
            gettingMonitorWorker.DoWork += (a, b) =>
            {
                // Slots are numbered 1..4 for the device call and stored at i-1. The first failure
                // stops polling, so later slots keep whatever they held.
                for (int i = 1; i <= NUMBERUNIT; i++)
                {
                    monResult = this.connectLib.SendIOClassificationMonitor(this.connectAddress, i, ref this.arrayConnectDevice[i - 1]);
                    if (monResult == false)
                    {
                        break;
                    }
                }

                // Closing must run on the UI thread. Closing the wait form is also what releases
                // ShowDialog below.
                this.Invoke((MethodInvoker)delegate
                {
                    waitForm.Close();
                    waitForm.Dispose();
                });
            };
            gettingMonitorWorker.RunWorkerAsync();

            waitForm.ShowDialog(this);

            if (monResult)
            {
                this.showChangeRsult(this.arrayConnectDevice);
            }
            else
            {
                // On any read failure the form shows an error and closes itself, so no partial
                // data is left editable.
                MessageBox.Show(this, Properties.Resources.OldMeasMcPulseSettingForm_MessageResponseError, Properties.Resources.OldMeasMcPulseSettingForm_MessageTitleResponseError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Close();
            }
        }

        /// <summary>
        /// CheckedChanged handler for the row checkboxes. It also fires when Checked is set from
        /// code, for example in showChangeRsult.
        /// </summary>
        private void changeSetting(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null)
            {
                return;
            }

            int index = int.Parse(checkBox.Tag.ToString());
            if (this.arrayDevice[index - 1].Checked)
            {
                // Checking a row opens the device selection dialog modally. Whatever model it
                // returns replaces the slot, and the row is refreshed from that model.
                OldMeasMcConnectDeviceForm oldMeasMcConnectDeviceForm = new OldMeasMcConnectDeviceForm();
                oldMeasMcConnectDeviceForm.ShowDialog();
                this.arrayConnectDevice[index - 1] = oldMeasMcConnectDeviceForm.GetConnectDevice();
                oldMeasMcConnectDeviceForm.Dispose();

                this.arrayDevice[index - 1].Text = this.arrayConnectDevice[index - 1].DeviceClassificationToStr();
                // The trackbar holds hundredths: a pulse value of 12.34 becomes 1234. The cast
                // truncates rather than rounds.
                this.arrayPulseValueBar[index - 1].Value = (int)(this.arrayConnectDevice[index - 1].PulseValue * 100.0);
                this.arrayPulseValue[index - 1].Value = this.arrayConnectDevice[index - 1].PulseValue;
                this.arrayUint[index - 1].Text = this.arrayConnectDevice[index - 1].PulseUnitToStr();
                this.arrayPulseValueBar[index - 1].Enabled = true;
                this.arrayPulseValue[index - 1].Enabled = true;
                this.arrayPulseText[index - 1].Enabled = true;
                this.arrayTitleValue[index - 1].Enabled = true;
            }
            else
            {
                // Unchecking clears the row, sets the bar to its minimum and resets the slot to
                // None, 0.01, no unit, Output. These are the same values startSend forces for
                // unchecked rows.
                this.arrayDevice[index - 1].Text = "";
                this.arrayPulseValueBar[index - 1].Value = 1;
                this.arrayPulseValue[index - 1].Value = null;
                this.arrayUint[index - 1].Text = "";
                this.arrayPulseValueBar[index - 1].Enabled = false;
                this.arrayPulseValue[index - 1].Enabled = false;
                this.arrayPulseText[index - 1].Enabled = false;
                this.arrayTitleValue[index - 1].Enabled = false;
                this.arrayConnectDevice[index - 1].DeviceClassification = ConnectDeviceModel.ConnectDeviceName.None;
                this.arrayConnectDevice[index - 1].PulseValue = 0.01;
                this.arrayConnectDevice[index - 1].Unit = ConnectDeviceModel.PulseUnit.None;
                this.arrayConnectDevice[index - 1].IOClassification = ConnectDeviceModel.IoClassification.Output;
            }
        }

        /// <summary>
        /// ValueChanged handler for the pulse text boxes. It validates the new value against the
        /// constants and either rolls back or copies it into the model and the trackbar.
        /// </summary>
        private void changeText(object sender, EventArgs e)
        {
            C1.Win.C1Input.C1TextBox textBox = sender as C1.Win.C1Input.C1TextBox;
            if (textBox == null)
            {
                return;
            }

            int index = int.Parse(textBox.Tag.ToString());
            // An empty box holds DBNull. The cast below would fail, so nothing is done and
            // confirmPulseValue handles emptiness when focus leaves.
            if (this.arrayPulseValue[index - 1].ValueIsDbNull)
            {
                return;
            }

            if ((double)this.arrayPulseValue[index - 1].Value > PulseUpperLimit || (double)this.arrayPulseValue[index - 1].Value < PulseMinimumValue)
            {
                MessageBox.Show(this, Properties.Resources.OldMeasMcPulseSettingForm_SettingError, Properties.Resources.OldMeasMcPulseSettingForm_MessageTitleSettingError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Restores the last accepted model value. This assignment raises ValueChanged
                // again, this time with an in-range value.
                this.arrayPulseValue[index - 1].Value = this.arrayConnectDevice[index - 1].PulseValue;
            }
            else
            {
                // Parsed from Text rather than Value. For example, 5.5 is stored as 5.5 and the
                // bar is moved to 550.
                this.arrayConnectDevice[index - 1].PulseValue = double.Parse(this.arrayPulseValue[index - 1].Text);
                this.arrayPulseValueBar[index - 1].Value = (int)(this.arrayConnectDevice[index - 1].PulseValue * 100.0);
            }
        }

        /// <summary>
        /// Runs on MouseDown, so the trackbar is never dragged directly: pressing it opens a
        /// numeric keypad dialog that edits the slot's model through ref. Afterwards both the text
        /// box and the bar are refreshed from the model.
        /// </summary>
        private void changeValueOfTrackBar(object sender, MouseEventArgs e)
        {
            TrackBar trackBar = sender as TrackBar;
            if (trackBar == null)
            {
                return;
            }

            int index = int.Parse(trackBar.Tag.ToString());

            Input10KeyForm input10KeyForm = new Input10KeyForm(ref this.arrayConnectDevice[index - 1]);
            input10KeyForm.ShowDialog();
            input10KeyForm.Dispose();

            this.arrayPulseValue[index - 1].Value = this.arrayConnectDevice[index - 1].PulseValue;
            this.arrayPulseValueBar[index - 1].Value = (int)(this.arrayConnectDevice[index - 1].PulseValue * 100.0);
        }

        private void closeSetting(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Leave handler. It refuses to let a box stay blank: it warns, puts back the model's value
        /// and returns focus to the box.
        /// </summary>
        private void confirmPulseValue(object sender, EventArgs e)
        {
            C1.Win.C1Input.C1TextBox textBox = sender as C1.Win.C1Input.C1TextBox;
            if (textBox == null)
            {
                return;
            }

            int index = int.Parse(textBox.Tag.ToString());
            if (this.arrayPulseValue[index - 1].Text == "")
            {
                MessageBox.Show(this, Properties.Resources.OldMeasMcPulseSettingForm_SettingError, Properties.Resources.OldMeasMcPulseSettingForm_MessageTitleSettingError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.arrayPulseValue[index - 1].Value = this.arrayConnectDevice[index - 1].PulseValue;
                this.arrayPulseValue[index - 1].Focus();
            }
        }

        /// <summary>
        /// Disposes designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ((this.components != null)))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. Every checkbox starts checked, so programmatic
        /// Checked=true later raises no event. Tags "1".."4" give each control its slot.
        /// startSettingButton gets no Click handler here; loadSubFormInit attaches one.
        /// </summary>
        private void InitializeComponent()
        {
            this.connect1CheckBox = new CheckBox();
            this.connect2CheckBox = new CheckBox();
            this.connect2Label = new Label();
            this.Connect2PulseValue = new TrackBar();
            this.Connect2Uint = new Label();
            this.Connect3Pulse = new Label();
            this.Connect3PulseValue = new TrackBar();
            this.Connect3Uint = new Label();
            this.Connect4CheckBox = new CheckBox();
            this.Connect4Label = new Label();
            this.Connect4PulseValue = new TrackBar();
            this.Connect4Uint = new Label();
            this.Connect5Label = new Label();
            this.Connect5PulseValue = new TrackBar();
            this.Connect5Uint = new Label();
            this.Connect5CheckBox = new CheckBox();
            this.goBackButton = new Button();
            this.startSettingButton = new Button();
            this.pulseValue1 = new C1.Win.C1Input.C1TextBox();
            this.pulseValue2 = new C1.Win.C1Input.C1TextBox();
            this.pulseValue3 = new C1.Win.C1Input.C1TextBox();
            this.pulseValue4 = new C1.Win.C1Input.C1TextBox();
            this.uint1 = new Label();
            this.uint2 = new Label();
            this.uint3 = new Label();
            this.uint4 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.Connect2PulseValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Connect3PulseValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Connect4PulseValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Connect5PulseValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pulseValue1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pulseValue2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pulseValue3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pulseValue4)).BeginInit();
            this.SuspendLayout();
            this.connect1CheckBox.AutoSize = true;
            this.connect1CheckBox.Checked = true;
            this.connect1CheckBox.CheckState = CheckState.Checked;
            this.connect1CheckBox.Location = new Point(29, 49);
            this.connect1CheckBox.Name = "connect1CheckBox";
            this.connect1CheckBox.Size = new Size(93, 20);
            this.connect1CheckBox.TabIndex = 0;
            this.connect1CheckBox.Tag = "1";
            this.connect1CheckBox.Text = "パルス入力";
            this.connect1CheckBox.UseVisualStyleBackColor = true;
            this.connect1CheckBox.CheckedChanged += new EventHandler(this.changeSetting);
            this.connect2CheckBox.AutoSize = true;
            this.connect2CheckBox.Checked = true;
            this.connect2CheckBox.CheckState = CheckState.Checked;
            this.connect2CheckBox.Location = new Point(29, 115);
            this.connect2CheckBox.Name = "connect2CheckBox";
            this.connect2CheckBox.Size = new Size(93, 20);
            this.connect2CheckBox.TabIndex = 1;
            this.connect2CheckBox.Tag = "2";
            this.connect2CheckBox.Text = "パルス入力";
            this.connect2CheckBox.UseVisualStyleBackColor = true;
            this.connect2CheckBox.CheckedChanged += new EventHandler(this.changeSetting);
            this.connect2Label.AutoSize = true;
            this.connect2Label.Location = new Point(202, 19);
            this.connect2Label.Name = "connect2Label";
            this.connect2Label.Size = new Size(35, 16);
            this.connect2Label.TabIndex = 4;
            this.connect2Label.Text = "パルス";
            this.Connect2PulseValue.AutoSize = false;
            this.Connect2PulseValue.Location = new Point(205, 37);
            this.Connect2PulseValue.Maximum = 9999;
            this.Connect2PulseValue.Minimum = 1;
            this.Connect2PulseValue.Name = "Connect2PulseValue";
            this.Connect2PulseValue.Size = new Size(212, 45);
            this.Connect2PulseValue.TabIndex = 10;
            this.Connect2PulseValue.TabStop = false;
            this.Connect2PulseValue.Tag = "1";
            this.Connect2PulseValue.TickFrequency = 0;
            this.Connect2PulseValue.TickStyle = TickStyle.Both;
            this.Connect2PulseValue.Value = 1;
            this.Connect2PulseValue.MouseDown += new MouseEventHandler(this.changeValueOfTrackBar);
            this.Connect2Uint.AutoSize = true;
            this.Connect2Uint.Location = new Point(384, 19);
            this.Connect2Uint.Name = "Connect2Uint";
            this.Connect2Uint.Size = new Size(43, 16);
            this.Connect2Uint.TabIndex = 6;
            this.Connect2Uint.Text = "／パルス";
            this.Connect3Pulse.AutoSize = true;
            this.Connect3Pulse.Location = new Point(384, 84);
            this.Connect3Pulse.Name = "Connect3Pulse";
            this.Connect3Pulse.Size = new Size(43, 16);
            this.Connect3Pulse.TabIndex = 9;
            this.Connect3Pulse.Text = "／パルス";
            this.Connect3PulseValue.AutoSize = false;
            this.Connect3PulseValue.Location = new Point(205, 103);
            this.Connect3PulseValue.Maximum = 9999;
            this.Connect3PulseValue.Minimum = 1;
            this.Connect3PulseValue.Name = "Connect3PulseValue";
            this.Connect3PulseValue.Size = new Size(212, 45);
            this.Connect3PulseValue.TabIndex = 11;
            this.Connect3PulseValue.TabStop = false;
            this.Connect3PulseValue.Tag = "2";
            this.Connect3PulseValue.TickFrequency = 0;
            this.Connect3PulseValue.TickStyle = TickStyle.Both;
            this.Connect3PulseValue.Value = 1;
            this.Connect3PulseValue.MouseDown += new MouseEventHandler(this.changeValueOfTrackBar);
            this.Connect3Uint.AutoSize = true;
            this.Connect3Uint.Location = new Point(202, 84);
            this.Connect3Uint.Name = "Connect3Uint";
            this.Connect3Uint.Size = new Size(35, 16);
            this.Connect3Uint.TabIndex = 7;
            this.Connect3Uint.Text = "パルス";
            this.Connect4CheckBox.AutoSize = true;
            this.Connect4CheckBox.Checked = true;
            this.Connect4CheckBox.CheckState = CheckState.Checked;
            this.Connect4CheckBox.Location = new Point(29, 181);
            this.Connect4CheckBox.Name = "Connect4CheckBox";
            this.Connect4CheckBox.Size = new Size(93, 20);
            this.Connect4CheckBox.TabIndex = 2;
            this.Connect4CheckBox.Tag = "3";
            this.Connect4CheckBox.Text = "パルス入力";
            this.Connect4CheckBox.UseVisualStyleBackColor = true;
            this.Connect4CheckBox.CheckedChanged += new EventHandler(this.changeSetting);
            this.Connect4Label.AutoSize = true;
            this.Connect4Label.Location = new Point(384, 152);
            this.Connect4Label.Name = "Connect4Label";
            this.Connect4Label.Size = new Size(43, 16);
            this.Connect4Label.TabIndex = 13;
            this.Connect4Label.Text = "／パルス";
            this.Connect4PulseValue.AutoSize = false;
            this.Connect4PulseValue.Location = new Point(205, 169);
            this.Connect4PulseValue.Maximum = 9999;
            this.Connect4PulseValue.Minimum = 1;
            this.Connect4PulseValue.Name = "Connect4PulseValue";
            this.Connect4PulseValue.Size = new Size(212, 45);
            this.Connect4PulseValue.TabIndex = 12;
            this.Connect4PulseValue.TabStop = false;
            this.Connect4PulseValue.Tag = "3";
            this.Connect4PulseValue.TickFrequency = 0;
            this.Connect4PulseValue.TickStyle = TickStyle.Both;
            this.Connect4PulseValue.Value = 1;
            this.Connect4PulseValue.MouseDown += new MouseEventHandler(this.changeValueOfTrackBar);
            this.Connect4Uint.AutoSize = true;
            this.Connect4Uint.Location = new Point(202, 152);
            this.Connect4Uint.Name = "Connect4Uint";
            this.Connect4Uint.Size = new Size(35, 16);
            this.Connect4Uint.TabIndex = 11;
            this.Connect4Uint.Text = "パルス";
            this.Connect5Label.AutoSize = true;
            this.Connect5Label.Location = new Point(384, 217);
            this.Connect5Label.Name = "Connect5Label";
            this.Connect5Label.Size = new Size(43, 16);
            this.Connect5Label.TabIndex = 17;
            this.Connect5Label.Text = "／パルス";
            this.Connect5PulseValue.AutoSize = false;
            this.Connect5PulseValue.Location = new Point(205, 233);
            this.Connect5PulseValue.Maximum = 9999;
            this.Connect5PulseValue.Minimum = 1;
            this.Connect5PulseValue.Name = "Connect5PulseValue";
            this.Connect5PulseValue.Size = new Size(212, 45);
            this.Connect5PulseValue.TabIndex = 13;
            this.Connect5PulseValue.TabStop = false;
            this.Connect5PulseValue.Tag = "4";
            this.Connect5PulseValue.TickFrequency = 0;
            this.Connect5PulseValue.TickStyle = TickStyle.Both;
            this.Connect5PulseValue.Value = 1;
            this.Connect5PulseValue.MouseDown += new MouseEventHandler(this.changeValueOfTrackBar);
            this.Connect5Uint.AutoSize = true;
            this.Connect5Uint.Location = new Point(202, 217);
            this.Connect5Uint.Name = "Connect5Uint";
            this.Connect5Uint.Size = new Size(35, 16);
            this.Connect5Uint.TabIndex = 15;
            this.Connect5Uint.Text = "パルス";
            this.Connect5CheckBox.AutoSize = true;
            this.Connect5CheckBox.Checked = true;
            this.Connect5CheckBox.CheckState = CheckState.Checked;
            this.Connect5CheckBox.Location = new Point(29, 245);
            this.Connect5CheckBox.Name = "Connect5CheckBox";
            this.Connect5CheckBox.Size = new Size(93, 20);
            this.Connect5CheckBox.TabIndex = 3;
            this.Connect5CheckBox.Tag = "4";
            this.Connect5CheckBox.Text = "パルス入力";
            this.Connect5CheckBox.UseVisualStyleBackColor = true;
            this.Connect5CheckBox.CheckedChanged += new EventHandler(this.changeSetting);
            this.goBackButton.ImeMode = ImeMode.NoControl;
            this.goBackButton.Location = new Point(486, 315);
            this.goBackButton.Margin = new Padding(4);
            this.goBackButton.Name = "goBackButton";
            this.goBackButton.Size = new Size(95, 35);
            this.goBackButton.TabIndex = 5;
            this.goBackButton.Text = "戻る";
            this.goBackButton.UseVisualStyleBackColor = true;
            this.goBackButton.Click += new EventHandler(this.closeSetting);
            this.startSettingButton.ImeMode = ImeMode.NoControl;
            this.startSettingButton.Location = new Point(342, 315);
            this.startSettingButton.Margin = new Padding(4);
            this.startSettingButton.Name = "startSettingButton";
            this.startSettingButton.Size = new Size(95, 35);
            this.startSettingButton.TabIndex = 4;
            this.startSettingButton.Text = "設定";
            this.startSettingButton.UseVisualStyleBackColor = true;
            this.pulseValue1.DataType = typeof(double);
            this.pulseValue1.DisplayFormat.CustomFormat = "0.00";
            this.pulseValue1.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.pulseValue1.DisplayFormat.Inherit = (C1.Win.C1Input.FormatInfoInheritFlags)216;
            this.pulseValue1.ErrorInfo.ErrorAction = (C1.Win.C1Input.ErrorActionEnum)2;
            this.pulseValue1.ErrorInfo.ShowErrorMessage = false;
            this.pulseValue1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.pulseValue1.ImeMode = ImeMode.Disable;
            this.pulseValue1.Location = new Point(444, 48);
            this.pulseValue1.MaxLength = 5;
            this.pulseValue1.Name = "pulseValue1";
            this.pulseValue1.ParseInfo.FormatType = (C1.Win.C1Input.FormatTypeEnum)10;
            this.pulseValue1.ParseInfo.Inherit = (C1.Win.C1Input.ParseInfoInheritFlags)253;
            this.pulseValue1.ParseInfo.NumberStyle = (C1.Win.C1Input.NumberStyleFlags)7;
            this.pulseValue1.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[1] { new C1.Win.C1Input.ValueInterval(0.01, 99.99, true, true) });
            this.pulseValue1.ShortcutsEnabled = false;
            this.pulseValue1.ShowContextMenu = false;
            this.pulseValue1.Size = new Size(93, 23);
            this.pulseValue1.TabIndex = 6;
            this.pulseValue1.Tag = "1";
            this.pulseValue1.TextAlign = HorizontalAlignment.Right;
            this.pulseValue1.TrimStart = true;
            this.pulseValue1.ValueChanged += new EventHandler(this.changeText);
            this.pulseValue1.Leave += new EventHandler(this.confirmPulseValue);
            this.pulseValue2.DataType = typeof(double);
            this.pulseValue2.DisplayFormat.CustomFormat = "0.00";
            this.pulseValue2.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.pulseValue2.DisplayFormat.Inherit = (C1.Win.C1Input.FormatInfoInheritFlags)216;
            this.pulseValue2.ErrorInfo.ErrorAction = (C1.Win.C1Input.ErrorActionEnum)2;
            this.pulseValue2.ErrorInfo.ShowErrorMessage = false;
            this.pulseValue2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.pulseValue2.Location = new Point(444, 114);
            this.pulseValue2.MaxLength = 5;
            this.pulseValue2.Name = "pulseValue2";
            this.pulseValue2.ParseInfo.FormatType = (C1.Win.C1Input.FormatTypeEnum)10;
            this.pulseValue2.ParseInfo.Inherit = (C1.Win.C1Input.ParseInfoInheritFlags)253;
            this.pulseValue2.ParseInfo.NumberStyle = (C1.Win.C1Input.NumberStyleFlags)7;
            this.pulseValue2.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[1] { new C1.Win.C1Input.ValueInterval(0.0, 7200.0, true, true) });
            this.pulseValue2.ShortcutsEnabled = false;
            this.pulseValue2.ShowContextMenu = false;
            this.pulseValue2.Size = new Size(93, 23);
            this.pulseValue2.TabIndex = 7;
            this.pulseValue2.Tag = "2";
            this.pulseValue2.TextAlign = HorizontalAlignment.Right;
            this.pulseValue2.TrimStart = true;
            this.pulseValue2.ValueChanged += new EventHandler(this.changeText);
            this.pulseValue2.Leave += new EventHandler(this.confirmPulseValue);
            this.pulseValue3.DataType = typeof(double);
            this.pulseValue3.DisplayFormat.CustomFormat = "0.00";
            this.pulseValue3.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.pulseValue3.DisplayFormat.Inherit = (C1.Win.C1Input.FormatInfoInheritFlags)216;
            this.pulseValue3.ErrorInfo.ErrorAction = (C1.Win.C1Input.ErrorActionEnum)2;
            this.pulseValue3.ErrorInfo.ShowErrorMessage = false;
            this.pulseValue3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.pulseValue3.Location = new Point(444, 180);
            this.pulseValue3.MaxLength = 5;
            this.pulseValue3.Name = "pulseValue3";
            this.pulseValue3.ParseInfo.FormatType = (C1.Win.C1Input.FormatTypeEnum)10;
            this.pulseValue3.ParseInfo.Inherit = (C1.Win.C1Input.ParseInfoInheritFlags)253;
            this.pulseValue3.ParseInfo.NumberStyle = (C1.Win.C1Input.NumberStyleFlags)7;
            this.pulseValue3.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[1] { new C1.Win.C1Input.ValueInterval(0.0, 7200.0, true, true) });
            this.pulseValue3.ShortcutsEnabled = false;
            this.pulseValue3.ShowContextMenu = false;
            this.pulseValue3.Size = new Size(93, 23);
            this.pulseValue3.TabIndex = 8;
            this.pulseValue3.Tag = "3";
            this.pulseValue3.TextAlign = HorizontalAlignment.Right;
            this.pulseValue3.TrimStart = true;
            this.pulseValue3.ValueChanged += new EventHandler(this.changeText);
            this.pulseValue3.Leave += new EventHandler(this.confirmPulseValue);
            this.pulseValue4.DataType = typeof(double);
            this.pulseValue4.DisplayFormat.CustomFormat = "0.00";
            this.pulseValue4.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.pulseValue4.DisplayFormat.Inherit = (C1.Win.C1Input.FormatInfoInheritFlags)216;
            this.pulseValue4.ErrorInfo.ErrorAction = (C1.Win.C1Input.ErrorActionEnum)2;
            this.pulseValue4.ErrorInfo.ShowErrorMessage = false;
            this.pulseValue4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.pulseValue4.Location = new Point(444, 244);
            this.pulseValue4.MaxLength = 5;
            this.pulseValue4.Name = "pulseValue4";
            this.pulseValue4.ParseInfo.FormatType = (C1.Win.C1Input.FormatTypeEnum)10;
            this.pulseValue4.ParseInfo.Inherit = (C1.Win.C1Input.ParseInfoInheritFlags)253;
            this.pulseValue4.ParseInfo.NumberStyle = (C1.Win.C1Input.NumberStyleFlags)7;
            this.pulseValue4.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[1] { new C1.Win.C1Input.ValueInterval(0.0, 7200.0, true, true) });
            this.pulseValue4.ShortcutsEnabled = false;
            this.pulseValue4.ShowContextMenu = false;
            this.pulseValue4.Size = new Size(93, 23);
            this.pulseValue4.TabIndex = 9;
            this.pulseValue4.Tag = "4";
            this.pulseValue4.TextAlign = HorizontalAlignment.Right;
            this.pulseValue4.TrimStart = true;
            this.pulseValue4.ValueChanged += new EventHandler(this.changeText);
            this.pulseValue4.Leave += new EventHandler(this.confirmPulseValue);
            this.uint1.AutoSize = true;
            this.uint1.Location = new Point(560, 51);
            this.uint1.Name = "uint1";
            this.uint1.Size = new Size(35, 16);
            this.uint1.TabIndex = 179;
            this.uint1.Text = "パルス";
            this.uint2.AutoSize = true;
            this.uint2.Location = new Point(560, 117);
            this.uint2.Name = "uint2";
            this.uint2.Size = new Size(35, 16);
            this.uint2.TabIndex = 180;
            this.uint2.Text = "パルス";
            this.uint3.AutoSize = true;
            this.uint3.Location = new Point(560, 183);
            this.uint3.Name = "uint3";
            this.uint3.Size = new Size(35, 16);
            this.uint3.TabIndex = 181;
            this.uint3.Text = "パルス";
            this.uint4.AutoSize = true;
            this.uint4.Location = new Point(560, 247);
            this.uint4.Name = "uint4";
            this.uint4.Size = new Size(35, 16);
            this.uint4.TabIndex = 182;
            this.uint4.Text = "パルス";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(616, 388);
            this.ControlBox = false;
            this.Controls.Add(this.uint4);
            this.Controls.Add(this.uint3);
            this.Controls.Add(this.uint2);
            this.Controls.Add(this.uint1);
            this.Controls.Add(this.pulseValue4);
            this.Controls.Add(this.pulseValue3);
            this.Controls.Add(this.pulseValue2);
            this.Controls.Add(this.pulseValue1);
            this.Controls.Add(this.goBackButton);
            this.Controls.Add(this.startSettingButton);
            this.Controls.Add(this.Connect5Label);
            this.Controls.Add(this.Connect5PulseValue);
            this.Controls.Add(this.Connect5Uint);
            this.Controls.Add(this.Connect5CheckBox);
            this.Controls.Add(this.Connect4Label);
            this.Controls.Add(this.Connect4PulseValue);
            this.Controls.Add(this.Connect4Uint);
            this.Controls.Add(this.Connect4CheckBox);
            this.Controls.Add(this.Connect3Pulse);
            this.Controls.Add(this.Connect3PulseValue);
            this.Controls.Add(this.Connect3Uint);
            this.Controls.Add(this.Connect2Uint);
            this.Controls.Add(this.Connect2PulseValue);
            this.Controls.Add(this.connect2Label);
            this.Controls.Add(this.connect2CheckBox);
            this.Controls.Add(this.connect1CheckBox);
            this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OldMeasMcPulseSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "計測器用ポート入力接点";
            this.Load += new EventHandler(this.loadSubFormInit);
            ((System.ComponentModel.ISupportInitialize)(this.Connect2PulseValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Connect3PulseValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Connect4PulseValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Connect5PulseValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pulseValue1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pulseValue2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pulseValue3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pulseValue4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Load handler that picks the mode from the manager's state. Removing a handler before
        /// adding it leaves exactly one on Click, even if Load runs more than once; removing one
        /// that is not attached does nothing.
        /// </summary>
        private void loadSubFormInit(object sender, EventArgs e)
        {
            Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.DpiSetting.ResetFontSize(this);
            if (this.connectLib.State == OldMeasMcManage.StartupState.Online)
            {
                this.startSettingButton.Text = Properties.Resources.OldMeasMcPulseSettingForm_BtnLabelSend;
                this.startSettingButton.Click -= new EventHandler(this.saveSetting);
                this.startSettingButton.Click += new EventHandler(this.startSend);
                this.goBackButton.Text = Properties.Resources.OldMeasMcPulseSettingForm_BtnLabelReturn;
                // Online: the slots are read from the device right away. The edits later go to
                // startSend.
                this.changersultSend();
            }
            else
            {
                this.startSettingButton.Click -= new EventHandler(this.startSend);
                this.startSettingButton.Click += new EventHandler(this.saveSetting);
                if (this.connectLib.ExistConnectDeviceSetting)
                {
                    // Offline with stored settings: the rows are drawn from the stored array, then
                    // each slot is rebuilt field by field. Edits therefore change only
                    // arrayConnectDevice until saveSetting hands it over.
                    this.showChangeRsult(this.connectLib.ConnectDeviceSetting);
                    for (int i = 1; i <= 4; i++)
                    {
                        ConnectDeviceModel stored = this.connectLib.ConnectDeviceSetting[i - 1];
                        this.arrayConnectDevice[i - 1] = new ConnectDeviceModel();
                        this.arrayConnectDevice[i - 1].DeviceClassification = stored.DeviceClassification;
                        this.arrayConnectDevice[i - 1].PulseValue = stored.PulseValue;
                        this.arrayConnectDevice[i - 1].Unit = stored.Unit;
                        this.arrayConnectDevice[i - 1].IOClassification = stored.IOClassification;
                    }
                }
                else
                {
                    // Offline without stored settings: every row shows 0.01, and every slot
                    // becomes a PulseInput with unit L and Input direction.
                    for (int i = 1; i <= 4; i++)
                    {
                        this.arrayPulseValue[i - 1].Value = 0.01;
                    }

                    for (int i = 1; i <= 4; i++)
                    {
                        this.arrayConnectDevice[i - 1].DeviceClassification = ConnectDeviceModel.ConnectDeviceName.PulseInput;
                        this.arrayConnectDevice[i - 1].PulseValue = 0.01;
                        this.arrayConnectDevice[i - 1].Unit = ConnectDeviceModel.PulseUnit.L;
                        this.arrayConnectDevice[i - 1].IOClassification = ConnectDeviceModel.IoClassification.Input;
                    }
                }
            }
        }

        /// <summary>
        /// Draws four slots from the given array, which must hold at least four elements. A None
        /// slot unchecks its row and clears it; this raises changeSetting, which resets that slot
        /// in arrayConnectDevice. Any other slot checks its row and shows its name, value and unit.
        /// </summary>
        private void showChangeRsult(ConnectDeviceModel[] connect)
        {
            for (int i = 1; i <= 4; i++)
            {
                if (connect[i - 1].DeviceClassification == ConnectDeviceModel.ConnectDeviceName.None)
                {
                    this.arrayDevice[i - 1].Checked = false;
                    this.arrayDevice[i - 1].Text = "";
                    this.arrayPulseValue[i - 1].Value = null;
                    this.arrayUint[i - 1].Text = "";
                    this.arrayPulseValueBar[i - 1].Value = 1;
                    this.arrayPulseValueBar[i - 1].Enabled = false;
                    this.arrayPulseText[i - 1].Enabled = false;
                    this.arrayTitleValue[i - 1].Enabled = false;
                }
                else
                {
                    this.arrayDevice[i - 1].Checked = true;
                    this.arrayDevice[i - 1].Text = connect[i - 1].DeviceClassificationToStr();
                    this.arrayPulseValueBar[i - 1].Value = (int)(connect[i - 1].PulseValue * 100.0);
                    this.arrayPulseValue[i - 1].Value = connect[i - 1].PulseValue;
                    this.arrayUint[i - 1].Text = connect[i - 1].PulseUnitToStr();
                }
            }
        }

        /// <summary>
        /// Offline save. The manager takes this form's array itself, not a copy, marks the settings
        /// as present and sets the pulse-setting launch flag before the form closes.
        /// </summary>
        private void saveSetting(object sender, EventArgs e)
        {
            this.connectLib.ConnectDeviceSetting = this.arrayConnectDevice;
            this.connectLib.ExistConnectDeviceSetting = true;
            this.connectLib.CanLaunchFlag.FlagPulseSetting = true;
            this.Close();
        }

        /// <summary>
        /// Online send, after a Yes/No confirmation. Unchecked rows are forced to None/Output
        /// defaults first, so the device receives an explicit empty entry for them.
        /// </summary>
        private void startSend(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Properties.Resources.OldMeasMcPulseSettingForm_SendConfirm, Properties.Resources.OldMeasMcPulseSettingForm_MessageTitleSendConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            for (int i = 1; i <= 4; i++)
            {
                if (!this.arrayDevice[i - 1].Checked)
                {
                    this.arrayConnectDevice[i - 1].IOClassification = ConnectDeviceModel.IoClassification.Output;
                    this.arrayConnectDevice[i - 1].DeviceClassification = ConnectDeviceModel.ConnectDeviceName.None;
                    this.arrayConnectDevice[i - 1].PulseValue = 0.01;
                    this.arrayConnectDevice[i - 1].Unit = ConnectDeviceModel.PulseUnit.None;
                }
            }

            this.changeMessageSend();
        }

        /// <summary>
        /// Sends all four slots in one call on a background worker, with the same wait-form pattern
        /// as changersultSend. The form stays open afterwards whether the send succeeds or fails.
        /// </summary>
        private void changeMessageSend()
        {
            bool setResult = false;
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetMessage(Properties.Resources.Message_WaitForSetting);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            //Start async.
            BackgroundWorker gettingMonitorWorker = new BackgroundWorker();
            gettingMonitorWorker.DoWork += (a, b) =>
            {
                setResult = this.connectLib.SendIOClassificationSetting(this.connectAddress, this.arrayConnectDevice);
                this.Invoke((MethodInvoker)delegate
                {
                    waitForm.Close();
                    waitForm.Dispose();
                });
            };
            gettingMonitorWorker.RunWorkerAsync();

            waitForm.ShowDialog(this);
            if (setResult)
            {
                MessageBox.Show(this, Properties.Resources.OldMeasMcPulseSettingForm_SendSuccess, Properties.Resources.OldMeasMcPulseSettingForm_MessageTitleSendSuccess, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.OldMeasMcPulseSettingForm_SendFailed, Properties.Resources.OldMeasMcPulseSettingForm_MessageTitleSendFailed, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }

}
