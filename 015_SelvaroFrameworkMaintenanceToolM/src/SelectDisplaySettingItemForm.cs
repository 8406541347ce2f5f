/*
 * Small menu dialog that leads either to the display-mode dialog (SelectDisplaySettingForm) or to
 * the unit selection dialog (SelectDisplayTypeForm). ShowDialog2 decides whether the menu appears
 * at all; each option button opens its dialog modally and then closes the menu.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 表示モード選択項目画面を表します。
    /// </summary>
    public class SelectDisplaySettingItemForm : AbstractForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button settingItemButton;
        private System.Windows.Forms.Button settingButton;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public SelectDisplaySettingItemForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示モード選択画面の表示を試みます。
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowDialog2()
        {
			// When the function mode disallows choosing the display type, the menu is skipped and
			// the display-mode dialog opens directly, returning its result. This path does not
			// apply the conditions in ShowDialogIfNeeded.
			if (MainProcess.FunctionBehavior.IFunctionModeSelect.CanSelectDispType())
            {
                return this.ShowDialog();
            }
            else
            {
                SelectDisplaySettingForm displaySettingForm = new SelectDisplaySettingForm();
                return displaySettingForm.ShowDialog();
            }
        }

        /// <summary>
        /// 表示モード選択画面を表示し、この画面を閉じます。
        /// </summary>
        private void settingButton_Click(object sender, EventArgs e)
        {
            SelectDisplaySettingForm displaySettingForm = new SelectDisplaySettingForm();
            // The result is not read; any saving happens inside SelectDisplaySettingForm, and this
            // menu closes once that dialog returns.
            displaySettingForm.ShowDialog();
            this.Close();
        }

        /// <summary>
        /// 表示単位選択画面を表示し、この画面を閉じます。
        /// </summary>
        private void settingItemButton_Click( object sender, EventArgs e )
        {
            SelectDisplayTypeForm selectDisplayTypeForm = new SelectDisplayTypeForm( /*settingFlag*/ false );
            ValueDisplayTypeModel valueDisplayTypeModel;

            // Passing this as owner makes the unit dialog modal to the menu, and the chosen units
            // come back through the out parameter.
            DialogResult result = selectDisplayTypeForm.ShowDialog( this, out valueDisplayTypeModel );
            // Only OK replaces MainProcess.valueDisplayType; any other result leaves the current
            // units in place.
            if( result == DialogResult.OK )
            {
                //画面で設定した単位をｼｽﾃﾑに持たせる
                MainProcess.valueDisplayType = valueDisplayTypeModel;
            }
            // The menu closes whatever the unit dialog returned.
            this.Close();
        }


        /// <summary>
        /// この画面を閉じます。
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base dispose runs.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SelectDisplaySettingItemForm ) );
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.settingItemButton = new System.Windows.Forms.Button();
            this.settingButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            // cancelButton
            resources.ApplyResources( this.cancelButton, "cancelButton" );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler( this.cancelButton_Click );

            // groupBox1
            resources.ApplyResources( this.groupBox1, "groupBox1" );
            this.groupBox1.Controls.Add( this.settingItemButton );
            this.groupBox1.Controls.Add( this.settingButton );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;

            // settingItemButton
            resources.ApplyResources( this.settingItemButton, "settingItemButton" );
            this.settingItemButton.Name = "settingItemButton";
            this.settingItemButton.UseVisualStyleBackColor = true;
            this.settingItemButton.Click += new System.EventHandler( this.settingItemButton_Click );

            // settingButton
            resources.ApplyResources( this.settingButton, "settingButton" );
            this.settingButton.Name = "settingButton";
            this.settingButton.UseVisualStyleBackColor = true;
            this.settingButton.Click += new System.EventHandler( this.settingButton_Click );

            // SelectDisplaySettingItemForm
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.cancelButton );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectDisplaySettingItemForm";
            this.TopMost = true;
            this.groupBox1.ResumeLayout( false );
            this.ResumeLayout( false );
        }
    }
}
