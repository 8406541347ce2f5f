using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using OperationProhibitionStatusModel = Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationProhibitionStatusModel;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    /// <summary>
    /// RC-InHand運転禁止状態の表示(アドレスごとの6項目の禁止/許可)
    /// </summary>
    public class RCInHandProhibitionStatusForm : AbstractForm
    {
        private IContainer components;
        private DataGridView _statusGrid;
        private Button _okButton;

        /// <summary>表示する禁止状態(アドレス→状態)。表示前に設定する</summary>
        public IDictionary<int, OperationProhibitionStatusModel> OperationProhibitionStatusList { get; set; } = new Dictionary<int, OperationProhibitionStatusModel>();

        public RCInHandProhibitionStatusForm()
        {
            InitializeComponent();
        }

        private void RCInHandProhibitionStatusForm_Load(object sender, EventArgs e)
        {
            // Rows follow the dictionary's enumeration order; nothing here sorts them by address.
            foreach (KeyValuePair<int, OperationProhibitionStatusModel> pair in OperationProhibitionStatusList)
            {
                OperationProhibitionStatusModel s = pair.Value;
                // The address is padded to three digits, e.g. 5 becomes "005". The argument order
                // must match the column order built in InitializeComponent.
                _statusGrid.Rows.Add(pair.Key.ToString("000"), Mark(s.OnOffOperationProhibitionStatus), Mark(s.ModeOperationProhibitionStatus),
                    Mark(s.SetTempOperationProhibitionStatus), Mark(s.WindDirectionOperationProhibitionStatus), Mark(s.WindVelocityOperationProhibitionStatus),
                    Mark(s.TimerOperationProhibitionStatus));
            }
        }

        /// <summary>禁止は ×、許可は ○</summary>
        private static string Mark(bool isProhibition)
        {
            return isProhibition ? "×" : "○";
        }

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
            this._statusGrid = new DataGridView();
            this._okButton = new Button();
            ((ISupportInitialize)this._statusGrid).BeginInit();
            this.SuspendLayout();
            // _statusGrid
            this._statusGrid.AllowUserToAddRows = false;
            this._statusGrid.AllowUserToDeleteRows = false;
            this._statusGrid.ReadOnly = true;
            this._statusGrid.RowHeadersVisible = false;
            this._statusGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this._statusGrid.Location = new System.Drawing.Point(12, 12);
            this._statusGrid.Size = new System.Drawing.Size(560, 300);
            this._statusGrid.Name = "_statusGrid";
            foreach (string column in new[] { "Address", "OnOff", "Mode", "SetTemp", "WindDirection", "WindVelocity", "Timer" })
            {
                this._statusGrid.Columns.Add(column, column);
            }
            // _okButton
            this._okButton.DialogResult = DialogResult.OK;
            this._okButton.Location = new System.Drawing.Point(497, 322);
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.Name = "_okButton";
            this._okButton.Text = "OK";
            // RCInHandProhibitionStatusForm
            this.AcceptButton = this._okButton;
            this.ClientSize = new System.Drawing.Size(584, 357);
            this.Controls.Add(this._statusGrid);
            this.Controls.Add(this._okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RCInHandProhibitionStatusForm";
            this.Text = "RCInHandProhibitionStatusForm";
            this.Load += new EventHandler(this.RCInHandProhibitionStatusForm_Load);
            ((ISupportInitialize)this._statusGrid).EndInit();
            this.ResumeLayout(false);
        }
    }
}
