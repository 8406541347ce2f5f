/*
 * Shows the modal dialog where the user picks one of three ways through the authentication check.
 * The first reads a password from a chosen file and activates with it. The second starts or
 * continues a seven-day period without a password. The third opens IDOutputForm to produce an ID
 * file. All three read and change the ValidityCheck passed to the constructor, and the activation
 * and trial paths persist their changes with UpdateFile. The dialog closes with OK only when
 * activation succeeds or the period is still running; failures and the ID path leave it open for
 * another choice.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using MtProperties=Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Authentication
{
    /// <summary>
    /// 認証を行うダイアログを担当するクラス
    /// </summary>
    public class AuthenticationForm : AbstractForm
    {
        /// <summary>
        /// 検証クラスのインスタンス
        /// </summary>
        private ValidityCheck validityCheck;
        
        /// <summary>
        /// 操作ログの出力先
        /// </summary>
        private ILogOutput logOutput;

        /// <summary>
        /// Never assigned in this class, so Dispose checks it for null before disposing it.
        /// </summary>
        private IContainer components;
        
        private RadioButton outputIdRadioButton;
        
        private RadioButton trialRadioButton;
        
        /// <summary>
        /// InitializeComponent checks this button by default, so pressing OK without changing the
        /// choice takes the activation path.
        /// </summary>
        private RadioButton activationRadioButton;
        
        private Label descriptionLabel;
        
        private Button cancelButton;

        private Button okButton;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationForm"/> class.
        /// </summary>
        /// <param name="validCheck">検証クラスのインスタンス</param>
        public AuthenticationForm(ValidityCheck validCheck)
        {
            this.InitializeComponent();
            this.validityCheck = validCheck;
            this.logOutput = LogManager.GetLogOutputInstance(LogType.Operation);
        }
        
        /// <summary>
        /// Handles the OK button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Each failing branch returns before DialogResult is set, so the modal dialog stays
            // open and the user can try another option.
            if (this.activationRadioButton.Checked)
            {
                if (!this.ActivateByFile())
                {
                    return;
                }
            }
            else if (this.trialRadioButton.Checked)
            {
                if (!this.StartTrial())
                {
                    return;
                }
            }
            else
            {
                // The ID option never closes this dialog; it shows IDOutputForm modally on the
                // same ValidityCheck and returns, so an ID created there is the one ActivateByFile
                // checks against.
                using (IDOutputForm form = new IDOutputForm(this.validityCheck))
                {
                    form.ShowDialog();
                }

                return;
            }

            // Setting DialogResult on a modal form closes it and returns OK to whoever called
            // ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Activates with the password read from a file.
        /// </summary>
        /// <returns>true when the password is valid.</returns>
        private bool ActivateByFile()
        {
            string password;
            // A cancelled file choice returns false with no message. An unreadable file still
            // returns true with password left null, and that null goes on to CheckPassword.
            if (!TryReadPassword(out password))
            {
                return false;
            }

            // The password is checked against the ID held in ValidityCheck, so it must belong to
            // the ID written earlier by IDOutputForm.
            if (new AuthenticationLib(this.validityCheck.ID).CheckPassword(password))
            {
                // The accepted password is stored on ValidityCheck and then persisted with
                // UpdateFile.
                this.validityCheck.Password = password;
                this.validityCheck.UpdateFile();
                return true;
            }

            MessageBox.Show(MtProperties.Resources.AuthenticationForm_Massege_Activation_Invalid);
            return false;
        }
        
        /// <summary>
        /// Lets the user choose a file and reads the password from it.
        /// </summary>
        /// <param name="password">The password read, or null.</param>
        /// <returns>false when the user cancelled.</returns>
        private bool TryReadPassword(out string password)
        {
            password = null;
            // The file-type filter text comes from afc.uox().
            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = afc.uox()
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Any exception from opening the file or from ReadMntId is swallowed here, and
                // password stays null.
                try
                {
                    using (FileStream stream = File.Open(dialog.FileName, FileMode.Open))
                    {
                        password = AuthenticationLib.ReadMntId(stream).Password;
                    }
                }
                catch
                {
                }
            }
            else
            {
                return false;
            }

            // Logs only the file name, not its folder, together with the ID, or afc.uoz() when no
            // ID exists yet. This runs even when reading the file failed.
            this.logOutput.OutputLog(string.Format(afc.uoy(), Path.GetFileName(dialog.FileName), !string.IsNullOrEmpty(this.validityCheck.ID) ? this.validityCheck.ID : afc.uoz()));
            return true;
        }
        
        /// <summary>
        /// Starts or continues the period of use without a password.
        /// </summary>
        /// <returns>true when the period is still valid.</returns>
        private bool StartTrial()
        {
            // A default DateTime means the password-free period has never been started.
            bool started = this.validityCheck.NoPasswordStartTime != default(DateTime);
            // Refuses when more than 7 days plus one second have passed since the start. It also
            // refuses when FileCreateTime lies after the current clock time.
            if ((started && DateTime.Now.Subtract(this.validityCheck.NoPasswordStartTime) > TimeSpan.FromDays(7) + TimeSpan.FromSeconds(1))
                || this.validityCheck.FileCreateTime > DateTime.Now)
            {
                MessageBox.Show(MtProperties.Resources.AuthenticationForm_Massege_NoActivation);
                return false;
            }

            // Only the first call records the start time and persists it; later calls measure from
            // that stored value.
            if (!started)
            {
                this.validityCheck.NoPasswordStartTime = DateTime.Now;
                this.validityCheck.UpdateFile();
            }

            DateTime endTime = this.validityCheck.NoPasswordStartTime.AddDays(7);
            // Remaining hours are divided by 24, truncated and increased by one. On a fresh start
            // the extra second makes the span just under 7 days: about 6.99 truncates to 6 and
            // shows 7, where an exact 7 days would show 8. Started 2.5 days ago, 4.5 days remain,
            // truncating to 4 and showing 5.
            int remainingDays = (int)(endTime.Subtract(!started ? DateTime.Now.AddSeconds(1) : DateTime.Now).TotalHours / 24d) + 1;
            // The extra argument from afc.uow() is passed only when more than one day remains.
            MessageBox.Show(string.Format(MtProperties.Resources.AuthenticationForm_Massege_NoActivation_Period, remainingDays, remainingDays > 1 ? afc.uow() : ""));
            return true;
        }
        
        /// <summary>
        /// Handles the cancel button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void CancelButton_Click(object sender, EventArgs e) => this.DialogResult = DialogResult.Cancel;

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // components is unset in this class, so this check keeps the call from throwing.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the controls of the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthenticationForm));
            this.outputIdRadioButton = new System.Windows.Forms.RadioButton();
            this.trialRadioButton = new System.Windows.Forms.RadioButton();
            this.activationRadioButton = new System.Windows.Forms.RadioButton();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            resources.ApplyResources(this.outputIdRadioButton, afc.uor());
            this.outputIdRadioButton.Name = afc.uor();
            this.outputIdRadioButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.trialRadioButton, afc.uos());
            this.trialRadioButton.Name = afc.uos();
            this.trialRadioButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.activationRadioButton, afc.uot());
            this.activationRadioButton.Checked = true;
            this.activationRadioButton.Name = afc.uot();
            this.activationRadioButton.TabStop = true;
            this.activationRadioButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.descriptionLabel, afc.uok());
            this.descriptionLabel.Name = afc.uok();
            resources.ApplyResources(this.cancelButton, afc.uof());
            this.cancelButton.Name = afc.uof();
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            resources.ApplyResources(this.okButton, afc.uou());
            this.okButton.Name = afc.uou();
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, afc.uol());
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.outputIdRadioButton);
            this.Controls.Add(this.trialRadioButton);
            this.Controls.Add(this.activationRadioButton);
            this.Controls.Add(this.descriptionLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = afc.uov();
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
