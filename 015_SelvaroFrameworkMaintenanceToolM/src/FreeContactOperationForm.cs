/*
 * Lets the user read the free-contact states of one address and switch a single contact on or off,
 * with the communication done on a BackgroundWorker. The read button and each contact click both
 * go through Run, which disables the inputs and hands the XML manager, the address and an optional
 * setting to the worker. DoWork sets the contact if asked and always reads the state back. The
 * completion handler then re-enables the inputs and redraws the check boxes from what was read.
 * The form refuses to close while the worker is busy.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.G50Xml;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// G-50経由で装置のフリー接点（7点）の状態を読み、1点ずつ入／切する画面
    /// </summary>
    internal class FreeContactOperationForm : Form
    {
        /// <summary>メイン画面のアドレス盤に並ぶアドレスの上限</summary>
        private const int LastAddress = 253;

        /// <summary>
        /// Ranges from 0 to LastAddress. The value is read on the UI thread in Run, not in the
        /// worker.
        /// </summary>
        private readonly NumericUpDown addressUpDown = new NumericUpDown { Minimum = 0, Maximum = LastAddress };
        private readonly Button readButton = new Button { Text = "Read", AutoSize = true };
        private readonly Label waitLabel = new Label { AutoSize = true };
        /// <summary>
        /// One button-style check box per contact, numbered 1 to CONTACT_NUM, with Tag holding that
        /// number for the set call. AutoCheck is off, so Checked only mirrors the last read state.
        /// The boxes start disabled until a read reports that the unit allows operation.
        /// </summary>
        private readonly CheckBox[] contactCheckBoxes = Enumerable.Range(1, G50FreeContactModel.CONTACT_NUM)
            .Select(no => new CheckBox { Text = "Contact " + no, AutoSize = true, Appearance = Appearance.Button, AutoCheck = false, Enabled = false, Tag = no })
            .ToArray();
        private readonly BackgroundWorker worker = new BackgroundWorker();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal FreeContactOperationForm()
        {
            this.Text = "Free contact operation";
            var address = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            address.Controls.AddRange(new Control[] { new Label { Text = "Address", AutoSize = true, Anchor = AnchorStyles.Left }, this.addressUpDown, this.readButton });
            var contacts = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            contacts.Controls.AddRange(this.contactCheckBoxes);
            var closeButton = new Button { Text = "Close", AutoSize = true, DialogResult = DialogResult.Cancel };
            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[] { address, contacts, this.waitLabel, closeButton });
            this.Controls.Add(panel);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.CancelButton = closeButton;

            // Read passes a null setting, so the worker only reads.
            this.readButton.Click += (sender, e) => this.Run(Resources.FreeContactOperationForm_WaitText1, null);
            foreach (CheckBox contact in this.contactCheckBoxes)
            {
                contact.Click += this.Contact_Click;
            }
            this.worker.DoWork += this.Worker_DoWork;
            this.worker.RunWorkerCompleted += this.Worker_RunWorkerCompleted;
            // Closing by the Close button, Esc or any other path is refused while the worker runs.
            this.FormClosing += (sender, e) => e.Cancel = this.worker.IsBusy;
        }

        private void Contact_Click(object sender, EventArgs e)
        {
            var contact = (CheckBox)sender;
            // With AutoCheck off, Checked still holds the read state, so the request is its
            // opposite: a contact shown on is asked to turn off.
            bool isOn = !contact.Checked;
            string confirm = Resources.FreeContactOperationForm_OpeConfirm1 + Environment.NewLine + contact.Text + Environment.NewLine
                + (isOn ? Resources.FreeContactOperationForm_OpeConfirm2 : Resources.FreeContactOperationForm_OpeConfirm3);
            if (MessageBox.Show(this, confirm, Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Tag holds the 1-based contact number, e.g. clicking Contact 3 while it is off sends
            // (3, true).
            this.Run(Resources.FreeContactOperationForm_WaitText2, Tuple.Create((int)contact.Tag, isOn));
        }

        /// <summary>
        /// 接点の設定（setting が null のときは読み出しだけ）と読み出しを別スレッドで行う
        /// </summary>
        private void Run(string waitText, Tuple<int, bool> setting)
        {
            var xmlManager = MainProcess.mtNetLibrary.GetXmlManager() as XmlManager;
            if (xmlManager == null)
            {
                // Free contacts are reached only through a G-50.
                Forms.MessageForm.Show(this, Forms.MessageForm.MessageCode.E01503);
                return;
            }
            this.waitLabel.Text = waitText;
            // The inputs are disabled before the worker starts, because RunWorkerAsync throws if
            // it is called while the worker is busy.
            this.readButton.Enabled = false;
            this.addressUpDown.Enabled = false;
            Array.ForEach(this.contactCheckBoxes, c => c.Enabled = false);
            // The address is captured here on the UI thread and travels with the XML manager and
            // setting in one argument tuple.
            this.worker.RunWorkerAsync(Tuple.Create(xmlManager, (int)this.addressUpDown.Value, setting));
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var argument = (Tuple<XmlManager, int, Tuple<int, bool>>)e.Argument;
            // For a read-only run isSet is true without calling the setter; a failed set still
            // reads the state back.
            bool isSet = argument.Item3 == null || argument.Item1.SetFreeContactState(argument.Item2, argument.Item3.Item1, argument.Item3.Item2);
            e.Result = Tuple.Create(isSet, argument.Item1.GetFreeContactState(argument.Item2));
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var result = (Tuple<bool, G50FreeContactModel>)e.Result;
            this.waitLabel.Text = string.Empty;
            this.readButton.Enabled = true;
            this.addressUpDown.Enabled = true;
            G50FreeContactModel state = result.Item2;
            // Box i shows ContactState[i], so contact number i + 1 takes the zero-based entry i.
            for (int i = 0; i < this.contactCheckBoxes.Length; i++)
            {
                // Contacts can be switched only on a unit whose contacts are free contacts.
                this.contactCheckBoxes[i].Enabled = state != null && state.IsFreeOperation;
                this.contactCheckBoxes[i].Checked = state != null && state.ContactState[i];
            }
            // A failed set is reported even if the read worked; otherwise a null state is reported
            // as a read failure.
            if (!result.Item1 || state == null)
            {
                MessageBox.Show(this, result.Item1 ? "The contact state could not be read." : "The contact could not be set.",
                    Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
