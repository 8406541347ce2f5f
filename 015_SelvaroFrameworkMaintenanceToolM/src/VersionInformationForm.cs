using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// About経由でのサブ画面を開いた際の画面
    /// </summary>
    internal class VersionInformationForm : Form
    {
        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components;

        private Label labelCopyright;
        private Label labelVersion;
        private PictureBox pictureBox1;
        private Label labelProductName;
        /// <summary>
        /// InitializeComponent gives this button DialogResult.OK, so clicking it closes the form
        /// when it is shown with ShowDialog.
        /// </summary>
        private Button buttonOk;
        private Label labelTitle;

        /// <summary>
        /// フォーム初期化処理
        /// </summary>
        public VersionInformationForm()
        {
            // InitializeComponent must run first because the lines below use the controls it
            // creates.
            this.InitializeComponent();
            this.labelProductName.Text = this.AssemblyProduct;
            this.labelVersion.Text = Properties.Resources.VersionInformatonName + MainProcess.GetDispVersion();
            string str = MainProcess.FunctionBehavior.IFunctionModeSelect.TitleBackCompanyName();

            if (str.Equals(Properties.Resources.ModeSelectFormTitle))
            {
                pictureBox1.Visible = true;
                labelTitle.Visible = false;
            }
            else
            {
                pictureBox1.Visible = false;
                labelCopyright.Visible = false;

                labelTitle.Text = str;
            }

            this.labelCopyright.Text = AssemblyCopyright;
        }

        /// <summary>
        /// 製品名
        /// </summary>
        private string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);

                // Only attributes declared on the assembly containing this form are read. With
                // none present, an empty string is returned and the label is left blank.
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        /// <summary>
        /// Copyright名
        /// </summary>
        private string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// DPI設定
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント発生時</param>
        private void VersionInformationForm_Load(object sender, EventArgs e)
        {
            // InitializeComponent wires this to Load, so it runs when the form is first shown,
            // after the constructor has filled in the texts.
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>
        /// リソース破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VersionInformationForm));
            this.labelCopyright = new Label();
            this.labelVersion = new Label();
            this.pictureBox1 = new PictureBox();
            this.labelProductName = new Label();
            this.buttonOk = new Button();
            this.labelTitle = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // labelCopyright
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.BackColor = SystemColors.Control;
            this.labelCopyright.Name = "labelCopyright";
            // labelVersion
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.BackColor = SystemColors.Control;
            this.labelVersion.Name = "labelVersion";
            // pictureBox1
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // labelProductName
            resources.ApplyResources(this.labelProductName, "labelProductName");
            this.labelProductName.BackColor = SystemColors.Control;
            this.labelProductName.Name = "labelProductName";
            // buttonOk
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // labelTitle
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // VersionInformationForm
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionInformationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.VersionInformationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
