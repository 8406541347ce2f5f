/*
 * A fixed-size modal dialog that shows a resource-based message made of a title and five items,
 * separated by blank lines, and closes with OK or Cancel for its caller. AutoScaleMode is None, so
 * on Load WinForms does no automatic scaling and DpiSetting.ResetFontSize shrinks the child
 * controls' fonts by 96 divided by the monitor's vertical DPI before the message text is set. The
 * address passed to the constructor is kept in m_address.
 */
using System;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 環境量連動認証(EnvMcInterlockAuthenticationForm)
    /// </summary>
    public class EnvMcInterlockAuthenticationForm : System.Windows.Forms.Form
    {
        /// <summary>セットアドレス</summary>
        private int m_address;

        #region コントロール
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button authenticationButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label msgLabel1;
        private System.Windows.Forms.Label msgLabel2;
        private System.Windows.Forms.Label backLabel;
        #endregion

        #region メッセージ文言
        /// <summary>
        /// Read from the project resources when the instance is built; the Load handler joins them
        /// into msgLabel2 with a blank line between entries.
        /// </summary>
        private readonly string m_msgTitle = Resources.AuthenticationForm_MsgTitle;
        private readonly string m_msgItem1 = Resources.AuthenticationForm_MsgItem1;
        private readonly string m_msgItem2 = Resources.AuthenticationForm_MsgItem2;
        private readonly string m_msgItem3 = Resources.AuthenticationForm_MsgItem3;
        private readonly string m_msgItem4 = Resources.AuthenticationForm_MsgItem4;
        private readonly string m_msgItem5 = Resources.AuthenticationForm_MsgItem5;
        #endregion

        /// <summary>
        /// InitializeComponent runs first, so the controls and the Load handler are wired before
        /// the address is stored.
        /// </summary>
        public EnvMcInterlockAuthenticationForm(int address)
        {
            InitializeComponent();

            m_address = address;
        }

        #region ======================================================================== イベント
        /// <summary>
        /// フォームロード
        /// </summary>
        private void setAuthenticationForm_Load(object sender, System.EventArgs e)
        {
            // DPIを設定(フォント)
            DpiSetting.ResetFontSize(this);

            // メッセージ文言
            msgLabel2.Text =
                m_msgTitle + Environment.NewLine +
                Environment.NewLine + m_msgItem1 + Environment.NewLine +
                Environment.NewLine + m_msgItem2 + Environment.NewLine +
                Environment.NewLine + m_msgItem3 + Environment.NewLine +
                Environment.NewLine + m_msgItem4 + Environment.NewLine +
                Environment.NewLine + m_msgItem5;
        }

        /// <summary>
        /// ボタン[Cancel]クリック
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // キャンセルで画面を閉じる
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // ShowDialog returns Cancel to the caller once the form closes.
            Close();
        }

        /// <summary>
        /// ボタン[Authetitation Start]クリック
        /// </summary>
        private void authenticationButton_Click(object sender, EventArgs e)
        {
            // OKで画面を閉じる
            DialogResult = System.Windows.Forms.DialogResult.OK;
            // ShowDialog returns OK to the caller, which is the only way this dialog reports
            // confirmation.
            Close();
        }
        #endregion

        #region ======================================================================== フォーム生成
        /// <summary>
        /// 使用中のリソースを破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer, where disposing is false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnvMcInterlockAuthenticationForm));
            this.authenticationButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.msgLabel1 = new System.Windows.Forms.Label();
            this.msgLabel2 = new System.Windows.Forms.Label();
            this.backLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // authenticationButton
            // 
            resources.ApplyResources(this.authenticationButton, "authenticationButton");
            this.authenticationButton.Name = "authenticationButton";
            this.authenticationButton.UseVisualStyleBackColor = true;
            this.authenticationButton.Click += new System.EventHandler(this.authenticationButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // msgLabel1
            // 
            this.msgLabel1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.msgLabel1, "msgLabel1");
            this.msgLabel1.Name = "msgLabel1";
            // 
            // msgLabel2
            // 
            resources.ApplyResources(this.msgLabel2, "msgLabel2");
            this.msgLabel2.BackColor = System.Drawing.SystemColors.Window;
            this.msgLabel2.Name = "msgLabel2";
            // 
            // backLabel
            // 
            this.backLabel.BackColor = System.Drawing.SystemColors.Window;
            this.backLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.backLabel, "backLabel");
            this.backLabel.Name = "backLabel";
            // 
            // EnvMcInterlockAuthenticationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.msgLabel1);
            this.Controls.Add(this.msgLabel2);
            this.Controls.Add(this.backLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.authenticationButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnvMcInterlockAuthenticationForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.setAuthenticationForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
