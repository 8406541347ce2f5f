/*
 * Shows a modal three-button question whose answer is read back through DialogResult and
 * IsImdsSelected once the dialog closes. The Y and N buttons both close with DialogResult.OK and
 * differ only in the flag: Y leaves it false and N sets it true. Cancel closes with
 * DialogResult.Cancel and the flag false. A caller must therefore check DialogResult first,
 * because a false flag alone cannot tell Y from Cancel. ControlBox is turned off, so a button
 * press is the only way the form sets a result.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// IMDSDialogForm 
    /// </summary>
    public class IMDSDialogForm : Form
    {
        /// <summary>
        /// true = IMDS金値 false = IMDSを除く
        /// </summary>
        private bool IMDSmoitorFlag = false;
        
        /// <summary>
        /// 機能説明：インスタンス変数
        /// </summary>
        private System.ComponentModel.IContainer myComponents;
        
        /// <summary>
        /// 機能説明：インスタンス変数
        /// </summary>
        private System.Windows.Forms.Button YButton;

        /// <summary>
        /// 機能説明：インスタンス変数
        /// </summary>
        private System.Windows.Forms.Button NButton;

        /// <summary>
        /// 機能説明：インスタンス変数
        /// </summary>
        private System.Windows.Forms.Button CButton;

        /// <summary>
        /// 機能説明：インスタンス変数
        /// </summary>
        private System.Windows.Forms.Label label1;
        
        /// <summary>
        /// 機能説明：コンストラクタ
        /// </summary>
        public IMDSDialogForm()
        {
            // Builds the three buttons and the label from the form's resources and wires their
            // Click handlers.
            this.InitializeComponent();
        }

        /// <summary>
        /// 機能説明：Yボタン押下時イベント
        /// </summary>
        /// <param name="sender">
        /// 送信元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void OK_Button_Click(object sender, System.EventArgs e)
        {
            // Y resets the flag explicitly, so a form that is shown again after an earlier N still
            // reports false.
            this.IMDSmoitorFlag = false;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 機能説明：Nボタン押下時イベント
        /// </summary>
        /// <param name="sender">
        /// 送信元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void No_Button_Click(object sender, System.EventArgs e)
        {
            // N is the only path that sets the flag to true.
            this.IMDSmoitorFlag = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 機能説明：Cancelボタン押下時イベント
        /// </summary>
        /// <param name="sender">
        /// 送信元
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void Cancel_Button_Click(object sender, System.EventArgs e)
        {
            // Cancel also clears the flag, so IsImdsSelected reads false whenever DialogResult is
            // Cancel.
            this.IMDSmoitorFlag = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// true = IMDS金値 false = IMDSを除く
        /// </summary>
        internal bool IsImdsSelected
        {
            get
            {
                // The value is only meaningful after one of the three button handlers has run;
                // before that it is false.
                return this.IMDSmoitorFlag;
            }
        }

        /// <summary>
        /// 後処理
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。 </param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, when disposing is true.
            if (disposing && (this.myComponents != null))
            {
                this.myComponents.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// windowの設定
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IMDSDialogForm));
            this.YButton = new Button();
            this.NButton = new Button();
            this.CButton = new Button();
            this.label1 = new Label();
            this.SuspendLayout();

            // YButton
            resources.ApplyResources(this.YButton, "YButton");
            this.YButton.Name = "YButton";
            this.YButton.UseVisualStyleBackColor = true;
            this.YButton.Click += new System.EventHandler(this.OK_Button_Click);

            // NButton
            resources.ApplyResources(this.NButton, "NButton");
            this.NButton.Name = "NButton";
            this.NButton.UseVisualStyleBackColor = true;
            this.NButton.Click += new System.EventHandler(this.No_Button_Click);

            // CButton
            resources.ApplyResources(this.CButton, "CButton");
            this.CButton.Name = "CButton";
            this.CButton.UseVisualStyleBackColor = true;
            this.CButton.Click += new System.EventHandler(this.Cancel_Button_Click);

            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            // IMDSDialogForm
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CButton);
            this.Controls.Add(this.NButton);
            this.Controls.Add(this.YButton);
            this.Name = "IMDSDialogForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
