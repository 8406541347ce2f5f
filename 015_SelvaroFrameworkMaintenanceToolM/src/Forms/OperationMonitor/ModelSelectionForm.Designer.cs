using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    partial class ModelSelectionForm
    {
        private IContainer components;
        private DataGridView dgModel;
        private Button btnOK;
        private Button btnCancel;
        private Label lblNoteAddressInfo;
        private DataGridViewTextBoxColumn isModelName;
        private DataGridViewTextBoxColumn isAddress;
        private Label lblNoteSrcKind;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ModelSelectionForm));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.lblNoteAddressInfo = new Label();
            this.lblNoteSrcKind = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.dgModel = new DataGridView();
            this.isAddress = new DataGridViewTextBoxColumn();
            this.isModelName = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgModel)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNoteAddressInfo
            // 
            resources.ApplyResources(this.lblNoteAddressInfo, "lblNoteAddressInfo");
            this.lblNoteAddressInfo.Name = "lblNoteAddressInfo";
            // 
            // lblNoteSrcKind
            // 
            resources.ApplyResources(this.lblNoteSrcKind, "lblNoteSrcKind");
            this.lblNoteSrcKind.Name = "lblNoteSrcKind";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnClick_Cancel);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnClick_OK);
            // 
            // dgModel
            // 
            resources.ApplyResources(this.dgModel, "dgModel");
            this.dgModel.AllowUserToAddRows = false;
            this.dgModel.AllowUserToDeleteRows = false;
            this.dgModel.AllowUserToResizeColumns = false;
            this.dgModel.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgModel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgModel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgModel.Columns.AddRange(new DataGridViewColumn[] { this.isAddress });
            this.dgModel.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgModel.MultiSelect = false;
            this.dgModel.Name = "dgModel";
            this.dgModel.ReadOnly = true;
            this.dgModel.RowHeadersVisible = false;
            this.dgModel.RowTemplate.Height = 21;
            this.dgModel.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // isAddress
            // 
            this.isAddress.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.isAddress.DefaultCellStyle = dataGridViewCellStyle2;
            this.isAddress.Frozen = true;
            resources.ApplyResources(this.isAddress, "isAddress");
            this.isAddress.Name = "isAddress";
            this.isAddress.ReadOnly = true;
            // 
            // isModelName
            // 
            this.isModelName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.isModelName.DefaultCellStyle = dataGridViewCellStyle3;
            this.isModelName.Frozen = true;
            resources.ApplyResources(this.isModelName, "isModelName");
            this.isModelName.Name = "isModelName";
            this.isModelName.ReadOnly = true;
            // 
            // BAModelSelectionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblNoteSrcKind);
            this.Controls.Add(this.lblNoteAddressInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgModel);
            this.Name = "BAModelSelectionDialog";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OnLoad);
            this.Shown += new System.EventHandler(this.OnShown);
            this.ResizeEnd += new System.EventHandler(this.OnResizeEnd);
            ((ISupportInitialize)(this.dgModel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
