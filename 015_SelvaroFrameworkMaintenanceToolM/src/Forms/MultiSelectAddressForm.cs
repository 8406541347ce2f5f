/*
 * Shows a fixed-size window that wraps a MultiSelectAddressControl and passes its AddressList and
 * AddressStatusDictionary straight through to callers. Message and the dialog mode are read only
 * in the Shown handler, so they must be set before the form is shown. That handler sizes the
 * message area, hides the buttons in non-dialog mode, then fits the client area around the control
 * and centres it. The control's CheckedChanged is forwarded to this form's event. OK and Cancel
 * set DialogResult before closing, so a ShowDialog caller can read the choice.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using System.ComponentModel;
using System.Drawing;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms
{
    public class MultiSelectAddressForm : AbstractForm
    {
        private const int LabelMargin = 9;
        private const int MessageMarginWidth = 22;
        private const int MessageMarginHeight = 22;
        private const int SideMargin = 7;
        private const int VerticalMargin = 4;

        private IContainer components;
        private Panel mPanel;
        private Panel ButtonPanel;
        private Button CancelDialogButton;
        private Button OkButton;
        private Panel MessagePanel;
        private Label MessageLabel;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.MultiSelectAddressControl MultiSelectAddressControl1;

        /// <summary>
        /// Message starts empty, so no message text is applied unless a caller sets one before
        /// showing the form.
        /// </summary>
        public MultiSelectAddressForm(bool isDialog) : base()
        {
            InitializeComponent();
            this.Message = "";
            this.IsDialog = isDialog;
        }

        [Category("プロパティ変更"), Description("アドレス選択が変更されたときに発生します。")]
        public event EventHandler CheckedChanged;

        private string moMessage;
        public string Message
        {
            get { return moMessage; }
            set { moMessage = value; }
        }

        public System.Collections.Generic.List<int> AddressList
        {
            get { return MultiSelectAddressControl1.AddressList; }
            set { MultiSelectAddressControl1.AddressList = value; }
        }

        public System.Collections.Generic.Dictionary<int, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.MultiSelectAddressControl.EAddressStatus> AddressStatusDictionary
        {
            get { return MultiSelectAddressControl1.AddressStatusDictionary; }
            set { MultiSelectAddressControl1.AddressStatusDictionary = value; }
        }

        private bool moKeepSizeFlag;
        /// <summary>
        /// When false, Shown hides and disables both buttons and sets the button panel's height to
        /// 0, so the window shrinks to fit.
        /// </summary>
        private bool IsDialog
        {
            get { return moKeepSizeFlag; }
            set { moKeepSizeFlag = value; }
        }

        private void MultiSelectAddressForm_Shown(System.Object sender, System.EventArgs e)
        {
            WndMsg.BeginUpdate(mPanel);
            if (!string.IsNullOrEmpty(this.Message))
            {
                MessageLabel.Text = this.Message;
                // Grows the panel to its preferred size plus 22 pixels on each axis.
                MessagePanel.Size = new Size(MessageMarginWidth + MessagePanel.PreferredSize.Width, MessageMarginHeight + MessagePanel.PreferredSize.Height);
            }
            if (!IsDialog)
            {
                OkButton.Visible = false;
                OkButton.Enabled = false;
                CancelDialogButton.Visible = false;
                CancelDialogButton.Enabled = false;
                ButtonPanel.Height = 0;
            }
            // Width is the control's width plus 7 on each side, and height stacks the message
            // panel, 4 above and below, the control and the button panel. For example, a 480×160
            // control with a 40-high message panel and no buttons gives a client size of 494×208.
            this.ClientSize = new Size(SideMargin * 2 + MultiSelectAddressControl1.Size.Width, MessagePanel.Height + VerticalMargin * 2 + MultiSelectAddressControl1.Size.Height + ButtonPanel.Height);
            // Integer division centres the control in mPanel, so a 494-wide panel and a 480-wide
            // control give x = 7.
            MultiSelectAddressControl1.Location = new Point((mPanel.ClientSize.Width - MultiSelectAddressControl1.Width) / 2, (mPanel.ClientSize.Height - MultiSelectAddressControl1.Height) / 2);
            WndMsg.EndUpdate(mPanel);
            // Forces a repaint after the WndMsg.EndUpdate call, so the new layout is drawn.
            mPanel.Invalidate();
            this.Refresh();
        }

        private void MultiSelectAddressControl1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            AddressList = MultiSelectAddressControl1.AddressList;
            if (CheckedChanged != null)
            {
                CheckedChanged(sender, e);
            }
        }

        private void OkButton_Click(System.Object sender, System.EventArgs e)
        {
            AddressList = MultiSelectAddressControl1.AddressList;
            // DialogResult is set before Close so that ShowDialog returns OK.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void CancelButton_Click(System.Object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void MultiSelectAddressForm_FormClosing(System.Object sender, System.EventArgs e)
        {
            // 特定の条件下ではFormが閉じられない場合が有る為
            this.Hide();
            // 普段と同じ振舞いとしておく。
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton and CancelButton map Enter to OK and Escape to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MultiSelectAddressForm));
            this.OkButton = new Button();
            this.CancelDialogButton = new Button();
            this.mPanel = new Panel();
            this.MultiSelectAddressControl1 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.MultiSelectAddressControl();
            this.ButtonPanel = new Panel();
            this.MessagePanel = new Panel();
            this.MessageLabel = new Label();
            this.mPanel.SuspendLayout();
            this.ButtonPanel.SuspendLayout();
            this.MessagePanel.SuspendLayout();
            this.SuspendLayout();
            //
            // OkButton
            //
            resources.ApplyResources(this.OkButton, "OkButton");
            this.OkButton.Name = "OkButton";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new EventHandler(this.OkButton_Click);
            //
            // CancelButton
            //
            resources.ApplyResources(this.CancelDialogButton, "CancelButton");
            this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelDialogButton.Name = "CancelButton";
            this.CancelDialogButton.UseVisualStyleBackColor = true;
            this.CancelDialogButton.Click += new EventHandler(this.CancelButton_Click);
            //
            // mPanel
            //
            this.mPanel.Controls.Add(this.MultiSelectAddressControl1);
            resources.ApplyResources(this.mPanel, "mPanel");
            this.mPanel.Name = "mPanel";
            //
            // MultiSelectAddressControl1
            //
            this.MultiSelectAddressControl1.AddressList = null;
            this.MultiSelectAddressControl1.AddressStatusDictionary = null;
            this.MultiSelectAddressControl1.ButtonColumn = 10;
            this.MultiSelectAddressControl1.ButtonCount = 50;
            this.MultiSelectAddressControl1.ButtonMargin = new Size(2, 2);
            this.MultiSelectAddressControl1.ButtonSize = new Size(46, 30);
            this.MultiSelectAddressControl1.ButtonStart = 1;
            resources.ApplyResources(this.MultiSelectAddressControl1, "MultiSelectAddressControl1");
            this.MultiSelectAddressControl1.Name = "MultiSelectAddressControl1";
            this.MultiSelectAddressControl1.CheckedChanged += new EventHandler(this.MultiSelectAddressControl1_CheckedChanged);
            //
            // ButtonPanel
            //
            this.ButtonPanel.Controls.Add(this.CancelDialogButton);
            this.ButtonPanel.Controls.Add(this.OkButton);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Name = "ButtonPanel";
            //
            // MessagePanel
            //
            this.MessagePanel.Controls.Add(this.MessageLabel);
            resources.ApplyResources(this.MessagePanel, "MessagePanel");
            this.MessagePanel.Name = "MessagePanel";
            //
            // MessageLabel
            //
            resources.ApplyResources(this.MessageLabel, "MessageLabel");
            this.MessageLabel.Name = "MessageLabel";
            //
            // MultiSelectAddressForm
            //
            this.AcceptButton = this.OkButton;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CancelDialogButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mPanel);
            this.Controls.Add(this.MessagePanel);
            this.Controls.Add(this.ButtonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "MultiSelectAddressForm";
            this.Shown += new EventHandler(this.MultiSelectAddressForm_Shown);
            this.mPanel.ResumeLayout(false);
            this.ButtonPanel.ResumeLayout(false);
            this.MessagePanel.ResumeLayout(false);
            this.MessagePanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
