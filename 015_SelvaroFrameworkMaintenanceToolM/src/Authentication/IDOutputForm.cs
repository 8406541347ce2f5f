/*
 * Shows the dialog that creates an ID when none exists, displays it, and writes it with a name and
 * company the user enters to an XML file. On load, an empty ID in the shared ValidityCheck is
 * replaced by AuthenticationLib.CreateNewID and saved with CreateFile. AuthenticationForm later
 * checks passwords against that same ID. The output button stays disabled until both text boxes
 * hold text. Clicking it builds a MntID, serializes it into a newly named file under the
 * executable's folder and starts an external process with that file's path.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Authentication
{
    /// <summary>
    /// IDを出力するダイアログのクラス
    /// </summary>
    public class IDOutputForm : AbstractForm
    {
        /// <summary>
        /// 検証クラスのインスタンス
        /// </summary>
        private ValidityCheck validityCheck;
        
        /// <summary>
        /// Never assigned in this class, so Dispose checks it for null.
        /// </summary>
        private IContainer components;
        
        private System.Windows.Forms.TextBox companyTextBox;
        
        private System.Windows.Forms.TextBox nameTextBox;

        private Label idLabel;

        private Button closeButton;

        /// <summary>
        /// Enabled only by InputTextBox_TextChanged, once both text boxes are non-empty.
        /// </summary>
        private Button outputButton;

        private Label captionLabel1;

        private Label captionLabel2;

        private Label captionLabel3;

        private Label captionLabel4;

        /// <summary>
        /// Initializes a new instance of the <see cref="IDOutputForm"/> class.
        /// </summary>
        /// <param name="validCheck">検証クラスのインスタンス</param>
        public IDOutputForm(ValidityCheck validCheck)
        {
            this.InitializeComponent();
            this.validityCheck = validCheck;
            // Disabled here because TextChanged has not fired yet for the empty text boxes.
            this.outputButton.Enabled = false;
        }
        
        /// <summary>
        /// Creates the ID when none exists and shows it.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void IDOutputForm_Load(object sender, EventArgs e)
        {
            // An ID is created and saved only when none is stored. Later showings reuse the stored
            // ID, so a password issued for it stays valid.
            if (string.IsNullOrEmpty(this.validityCheck.ID))
            {
                this.validityCheck.ID = AuthenticationLib.CreateNewID();
                this.validityCheck.CreateFile();
            }

            this.idLabel.Text = this.validityCheck.ID;
        }
        
        /// <summary>
        /// Handles the close button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void CloseButton_Click(object sender, EventArgs e) => this.DialogResult = DialogResult.OK;
        
        /// <summary>
        /// Enables the output button when name and company are entered.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void InputTextBox_TextChanged(object sender, EventArgs e) => this.outputButton.Enabled = this.nameTextBox.Text.Any() && this.companyTextBox.Text.Any();
        
        /// <summary>
        /// Handles the output button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void OutputButton_Click(object sender, EventArgs e)
        {
            // Name and company are taken exactly as typed; the enabling rule only guarantees that
            // neither is empty.
            MntID mntId = new MntID
            {
                ID = this.validityCheck.ID, 
                Name = this.nameTextBox.Text, 
                Company = this.companyTextBox.Text
            };
            this.OutputIdFile(mntId);
        }
        
        /// <summary>
        /// Writes the ID file and shows it.
        /// </summary>
        /// <param name="mntId">The data to write.</param>
        private void OutputIdFile(MntID mntId)
        {
            string filePath = this.CreateOutputFilePath();
            // Creates the output folder on first use, because CreateOutputFilePath only chooses a
            // name.
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            }

            // FileMode.Create would overwrite a file, but the path comes from
            // CreateOutputFilePath, which returns a name that did not exist when it was checked.
            using (FileStream stream = new FileStream(filePath, FileMode.Create))
            {
                using (StreamWriter writer = new StreamWriter(stream, Encoding.UTF8))
                {
                    // Writes the elements ID, Name and Company in the Order set on MntID. The
                    // writer is disposed and flushed before the process below starts.
                    new XmlSerializer(mntId.GetType()).Serialize(writer, mntId);
                }
            }

            // Starts the program named by afc.ukk(), passing the file path between afc.ukl() and
            // afc.ukm() as its argument text.
            Process.Start(afc.ukk(), afc.ukl() + filePath + afc.ukm());
        }
        
        /// <summary>
        /// Creates a path for the ID file that does not exist yet.
        /// </summary>
        /// <returns>The file path.</returns>
        private string CreateOutputFilePath()
        {
            // The folder named by afc.uon() lies directly under the folder of the running
            // executable.
            string directory = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), afc.uon());
            // The first candidate name is afc.uoo(), then the current time formatted with
            // afc.ukn(), then afc.uop().
            string filePath = Path.Combine(directory, afc.uoo() + DateTime.Now.ToString(afc.ukn()) + afc.uop());
            int count = 0;
            // On a clash, afc.uoq() is appended and the result is used as a format string with
            // count as its argument. count runs 1, 2, 3 and so on until a free name is found. The
            // time is read again on each pass, so a new second can also end the loop.
            while (File.Exists(filePath))
            {
                filePath = Path.Combine(directory, string.Format(afc.uoo() + DateTime.Now.ToString(afc.ukn()) + afc.uoq(), count = count + 1));
            }

            return filePath;
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // components is unset here, so the check prevents a null call.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IDOutputForm));
            this.companyTextBox = new System.Windows.Forms.TextBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.idLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.outputButton = new System.Windows.Forms.Button();
            this.captionLabel1 = new System.Windows.Forms.Label();
            this.captionLabel2 = new System.Windows.Forms.Label();
            this.captionLabel3 = new System.Windows.Forms.Label();
            this.captionLabel4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            resources.ApplyResources(this.companyTextBox, afc.uoc());
            this.companyTextBox.Name = afc.uoc();
            this.companyTextBox.TextChanged += new System.EventHandler(this.InputTextBox_TextChanged);
            resources.ApplyResources(this.nameTextBox, afc.uod());
            this.nameTextBox.Name = afc.uod();
            this.nameTextBox.TextChanged += new System.EventHandler(this.InputTextBox_TextChanged);
            resources.ApplyResources(this.idLabel, afc.uoe());
            this.idLabel.Name = afc.uoe();
            resources.ApplyResources(this.closeButton, afc.uof());
            this.closeButton.Name = afc.uof();
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            resources.ApplyResources(this.outputButton, afc.uog());
            this.outputButton.Name = afc.uog();
            this.outputButton.UseVisualStyleBackColor = true;
            this.outputButton.Click += new System.EventHandler(this.OutputButton_Click);
            resources.ApplyResources(this.captionLabel1, afc.uoh());
            this.captionLabel1.Name = afc.uoh();
            resources.ApplyResources(this.captionLabel2, afc.uoi());
            this.captionLabel2.Name = afc.uoi();
            resources.ApplyResources(this.captionLabel3, afc.uoj());
            this.captionLabel3.Name = afc.uoj();
            resources.ApplyResources(this.captionLabel4, afc.uok());
            this.captionLabel4.Name = afc.uok();
            resources.ApplyResources(this, afc.uol());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.companyTextBox);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.idLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.outputButton);
            this.Controls.Add(this.captionLabel1);
            this.Controls.Add(this.captionLabel2);
            this.Controls.Add(this.captionLabel3);
            this.Controls.Add(this.captionLabel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = afc.uom();
            this.TopMost = true;
            this.Load += new System.EventHandler(this.IDOutputForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// Data written to the ID file.
        /// </summary>
        [XmlRoot]
        public class MntID
        {
            /// <summary>
            /// Private backing fields; XmlSerializer writes only the public properties below.
            /// </summary>
            private string id;
            
            private string name;
            
            private string company;

            /// <summary>
            /// Gets or sets the ID.
            /// </summary>
            [XmlElement(Order=1)]
            public string ID { get => this.id; set => this.id = value; }

            /// <summary>
            /// Gets or sets the name.
            /// </summary>
            [XmlElement(Order=2)]
            public string Name { get => this.name; set => this.name = value; }

            /// <summary>
            /// Gets or sets the company.
            /// </summary>
            [XmlElement(Order=3)]
            public string Company { get => this.company; set => this.company = value; }
        }
    }
}
