namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class FunctionBackupForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpUnitAddress;
        private System.Windows.Forms.ComboBox ddlUnitAddress;
        private System.Windows.Forms.ImageList imageListSave;
        private System.Windows.Forms.GroupBox grpBackup;
        private System.Windows.Forms.GroupBox grpUnit;
        private GradientLabel lblAdrCaption;
        private GradientLabel lblAdr;
        private GradientLabel lblNameCaption;
        private System.Windows.Forms.Button btnChangeAdr;
        private GradientLabel lblName;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.RadioButton rbtnLoad;
        private System.Windows.Forms.RadioButton rbtnSave;
        private System.Windows.Forms.ImageList imageListLoad;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionBackupForm));
            this.grpUnitAddress = new System.Windows.Forms.GroupBox();
            this.ddlUnitAddress = new System.Windows.Forms.ComboBox();
            this.imageListSave = new System.Windows.Forms.ImageList(this.components);
            this.grpBackup = new System.Windows.Forms.GroupBox();
            this.rbtnLoad = new System.Windows.Forms.RadioButton();
            this.imageListLoad = new System.Windows.Forms.ImageList(this.components);
            this.rbtnSave = new System.Windows.Forms.RadioButton();
            this.grpUnit = new System.Windows.Forms.GroupBox();
            this.lblAdrCaption = new GradientLabel();
            this.lblAdr = new GradientLabel();
            this.lblNameCaption = new GradientLabel();
            this.btnChangeAdr = new System.Windows.Forms.Button();
            this.lblName = new GradientLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.grpUnitAddress.SuspendLayout();
            this.grpBackup.SuspendLayout();
            this.grpUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpUnitAddress
            // 
            this.grpUnitAddress.Controls.Add(this.ddlUnitAddress);
            this.grpUnitAddress.Location = new System.Drawing.Point(21, 203);
            this.grpUnitAddress.Name = "grpUnitAddress";
            this.grpUnitAddress.Size = new System.Drawing.Size(375, 59);
            this.grpUnitAddress.TabIndex = 8;
            this.grpUnitAddress.TabStop = false;
            // 
            // ddlUnitAddress
            // 
            this.ddlUnitAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlUnitAddress.FormattingEnabled = true;
            this.ddlUnitAddress.Location = new System.Drawing.Point(24, 21);
            this.ddlUnitAddress.Name = "ddlUnitAddress";
            this.ddlUnitAddress.Size = new System.Drawing.Size(151, 23);
            this.ddlUnitAddress.TabIndex = 0;
            // 
            // imageListSave
            // 
            this.imageListSave.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSave.ImageStream")));
            this.imageListSave.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSave.Images.SetKeyName(0, "");
            this.imageListSave.Images.SetKeyName(1, "");
            // 
            // grpBackup
            // 
            this.grpBackup.Controls.Add(this.rbtnLoad);
            this.grpBackup.Controls.Add(this.rbtnSave);
            this.grpBackup.Controls.Add(this.grpUnit);
            this.grpBackup.Controls.Add(this.grpUnitAddress);
            this.grpBackup.Location = new System.Drawing.Point(19, 12);
            this.grpBackup.Name = "grpBackup";
            this.grpBackup.Size = new System.Drawing.Size(417, 289);
            this.grpBackup.TabIndex = 18;
            this.grpBackup.TabStop = false;
            // 
            // rbtnLoad
            // 
            this.rbtnLoad.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbtnLoad.ImageIndex = 1;
            this.rbtnLoad.ImageList = this.imageListLoad;
            this.rbtnLoad.Location = new System.Drawing.Point(207, 143);
            this.rbtnLoad.Name = "rbtnLoad";
            this.rbtnLoad.Size = new System.Drawing.Size(152, 50);
            this.rbtnLoad.TabIndex = 14;
            this.rbtnLoad.Text = "";
            this.rbtnLoad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbtnLoad.UseVisualStyleBackColor = true;
            this.rbtnLoad.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
            // 
            // imageListLoad
            // 
            this.imageListLoad.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLoad.ImageStream")));
            this.imageListLoad.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLoad.Images.SetKeyName(0, "");
            this.imageListLoad.Images.SetKeyName(1, "");
            // 
            // rbtnSave
            // 
            this.rbtnSave.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbtnSave.Checked = true;
            this.rbtnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbtnSave.ImageIndex = 0;
            this.rbtnSave.ImageList = this.imageListSave;
            this.rbtnSave.Location = new System.Drawing.Point(56, 143);
            this.rbtnSave.Name = "rbtnSave";
            this.rbtnSave.Size = new System.Drawing.Size(152, 50);
            this.rbtnSave.TabIndex = 13;
            this.rbtnSave.TabStop = true;
            this.rbtnSave.Text = "";
            this.rbtnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbtnSave.UseVisualStyleBackColor = true;
            this.rbtnSave.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
            // 
            // grpUnit
            // 
            this.grpUnit.Controls.Add(this.lblAdrCaption);
            this.grpUnit.Controls.Add(this.lblAdr);
            this.grpUnit.Controls.Add(this.lblNameCaption);
            this.grpUnit.Controls.Add(this.btnChangeAdr);
            this.grpUnit.Controls.Add(this.lblName);
            this.grpUnit.Location = new System.Drawing.Point(21, 23);
            this.grpUnit.Margin = new System.Windows.Forms.Padding(5);
            this.grpUnit.Name = "grpUnit";
            this.grpUnit.Padding = new System.Windows.Forms.Padding(5);
            this.grpUnit.Size = new System.Drawing.Size(375, 106);
            this.grpUnit.TabIndex = 12;
            this.grpUnit.TabStop = false;
            // 
            // lblAdrCaption
            // 
            this.lblAdrCaption.BackColor = System.Drawing.SystemColors.Window;
            this.lblAdrCaption.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblAdrCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblAdrCaption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAdrCaption.Location = new System.Drawing.Point(21, 62);
            this.lblAdrCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAdrCaption.Name = "lblAdrCaption";
            this.lblAdrCaption.Size = new System.Drawing.Size(101, 31);
            this.lblAdrCaption.TabIndex = 7;
            this.lblAdrCaption.Text = "";
            this.lblAdrCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdr
            // 
            this.lblAdr.BackColor = System.Drawing.SystemColors.Window;
            this.lblAdr.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblAdr.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblAdr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAdr.Location = new System.Drawing.Point(123, 62);
            this.lblAdr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAdr.Name = "lblAdr";
            this.lblAdr.Size = new System.Drawing.Size(104, 31);
            this.lblAdr.TabIndex = 8;
            this.lblAdr.Text = "";
            this.lblAdr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNameCaption
            // 
            this.lblNameCaption.BackColor = System.Drawing.SystemColors.Window;
            this.lblNameCaption.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblNameCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblNameCaption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNameCaption.Location = new System.Drawing.Point(21, 25);
            this.lblNameCaption.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblNameCaption.Name = "lblNameCaption";
            this.lblNameCaption.Size = new System.Drawing.Size(101, 31);
            this.lblNameCaption.TabIndex = 4;
            this.lblNameCaption.Text = "";
            this.lblNameCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnChangeAdr
            // 
            this.btnChangeAdr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnChangeAdr.Location = new System.Drawing.Point(236, 62);
            this.btnChangeAdr.Margin = new System.Windows.Forms.Padding(5);
            this.btnChangeAdr.Name = "btnChangeAdr";
            this.btnChangeAdr.Size = new System.Drawing.Size(120, 32);
            this.btnChangeAdr.TabIndex = 6;
            this.btnChangeAdr.Text = "";
            this.btnChangeAdr.UseVisualStyleBackColor = true;
            this.btnChangeAdr.Click += new System.EventHandler(this.BtnChangeAdr_Click);
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.SystemColors.Window;
            this.lblName.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblName.Location = new System.Drawing.Point(123, 25);
            this.lblName.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(104, 31);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(344, 319);
            this.btnClose.Margin = new System.Windows.Forms.Padding(5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 36);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOk
            // 
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(19, 319);
            this.btnOk.Margin = new System.Windows.Forms.Padding(5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(152, 36);
            this.btnOk.TabIndex = 19;
            this.btnOk.Text = "";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FunctionBackupForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(458, 374);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpBackup);
            this.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FunctionBackupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.FunctionBackup_Load);
            this.grpUnitAddress.ResumeLayout(false);
            this.grpBackup.ResumeLayout(false);
            this.grpUnit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
