/*
 * Provides a base WinForms user control for operation-prohibition settings, supplying only a
 * two-image LED list and a radio button handler. It has no send check box or active state, so a
 * radio change only swaps the button's image between LED off and LED on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    /// 運転不可設定の抽象クラス
    /// </summary>
    public class AbstractOperationProhibitionSettingControl: UserControl
    {
        #region デザイナ
        /// <summary>
        /// Image 0 is keyed LedOff.bmp and image 1 LedOn.bmp, matching the indexes the handler
        /// below assigns.
        /// </summary>
        protected System.Windows.Forms.ImageList ledImageList;
        private System.ComponentModel.IContainer components;
        #endregion

        public AbstractOperationProhibitionSettingControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 各設定コントロールのチェックチェンジのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            var radioButton = sender as RadioButton;
            // Resets to off first, so an unchecked button ends at index 0 and a checked one at
            // index 1.
            radioButton.ImageIndex = 0;
            if (radioButton.Checked)
            {
                radioButton.ImageIndex = 1;
            }
        }

        #region Dispose
        /// <summary>
        /// _components
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns ledImageList, so disposing it releases the LED images as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region デザイナーサポート メソッド
        /// <summary>
        /// デザイナーサポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbstractOperationProhibitionSettingControl));
            this.ledImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // ledImageList
            // 
            this.ledImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ledImageList.ImageStream")));
            this.ledImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ledImageList.Images.SetKeyName(0, "LedOff.bmp");
            this.ledImageList.Images.SetKeyName(1, "LedOn.bmp");
            // 
            // AbstractOperationProhibitionSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Name = "AbstractOperationProhibitionSettingControl";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
