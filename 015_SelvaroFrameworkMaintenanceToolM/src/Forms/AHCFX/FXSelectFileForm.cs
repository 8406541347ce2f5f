/*
 * Dialog around an FXSelectFileGrid. The constructor initializes and sizes the grid, and after OK
 * the caller reads the choices through SettingList, which passes straight through to the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHCFX;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHCFX
{
    /// <summary>
    /// システムチェックする設定ファイル(格納先アドレスとファイル)を選ぶ画面
    /// </summary>
    public class FXSelectFileForm : AbstractForm
    {
        private IContainer components;
        private FXSelectFileGrid _fileGrid;
        private Button _okButton;
        private Button _cancelButton;

        /// <summary>選んだ設定ファイル(アドレス順)</summary>
        public List<FXSelectFileGrid.Setting> SettingList
        {
            get { return _fileGrid.SettingList; }
        }

        /// <summary>設定ファイルの行数(格納先アドレス 201-250 の1台に1行)</summary>
        private const int FileRowCount = 50;

        public FXSelectFileForm()
        {
            InitializeComponent();
            _fileGrid.Initialize();
            // Rows.Count includes the fixed header rows, so adding Fixed leaves exactly fifty data
            // rows.
            _fileGrid.Rows.Count = _fileGrid.Rows.Fixed + FileRowCount;
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            // Assigning DialogResult on a modal form closes it with that result.
            DialogResult = DialogResult.OK;
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls use fixed pixel positions inside a 624 by 377 client area, with no resource
        /// file.
        /// </summary>
        private void InitializeComponent()
        {
            this._fileGrid = new FXSelectFileGrid();
            this._okButton = new Button();
            this._cancelButton = new Button();
            ((ISupportInitialize)this._fileGrid).BeginInit();
            this.SuspendLayout();
            // _fileGrid
            this._fileGrid.Location = new System.Drawing.Point(12, 12);
            this._fileGrid.Size = new System.Drawing.Size(600, 320);
            this._fileGrid.Name = "_fileGrid";
            // _okButton
            this._okButton.Location = new System.Drawing.Point(456, 342);
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.Name = "_okButton";
            this._okButton.Text = "OK";
            this._okButton.Click += new EventHandler(this._okButton_Click);
            // _cancelButton
            this._cancelButton.Location = new System.Drawing.Point(537, 342);
            this._cancelButton.Size = new System.Drawing.Size(75, 23);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Text = "Cancel";
            this._cancelButton.Click += new EventHandler(this._cancelButton_Click);
            // FXSelectFileForm
            this.AcceptButton = this._okButton;
            this.CancelButton = this._cancelButton;
            this.ClientSize = new System.Drawing.Size(624, 377);
            this.Controls.Add(this._fileGrid);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FXSelectFileForm";
            this.Text = "FXSelectFileForm";
            ((ISupportInitialize)this._fileGrid).EndInit();
            this.ResumeLayout(false);
        }
    }
}
