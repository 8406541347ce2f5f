/*
 * Provides a base WinForms user control for drive-operation settings, with a "send setting" check
 * box and a two-image LED list. IsSetting and the check box are kept in step both ways: the
 * property setter pushes its value into the check box, and the check box handler writes the field
 * back and raises IsSettingChanged. Derived controls route their radio buttons to
 * radioButton_CheckedChanged, which ticks the check box and swaps each button's LED image.
 * IsActive drives Enabled, so InitializeContorls forces it true while the overridable InitContorls
 * runs, inside WndMsg.BeginUpdate/EndUpdate, then restores it.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    /// 各運転設定の抽象クラス
    /// </summary>
    public class AbstractDriveOperationSettingControl : UserControl
    {
        #region フィールド
        /// <summary>
        /// 設定候補表示有無
        /// </summary>
        private bool _IsActive;
        /// <summary>
        /// 設定送信有無
        /// </summary>
        private bool _IsSetting;
        #endregion

        #region イベント
        /// <summary>
        /// 設定送信有無を変更したときに発生するイベントです。
        /// </summary>
        public virtual event EventHandler IsSettingChanged;
        #endregion

        #region プロパティ
        /// <summary>
        /// 設定候補表示有無を取得、設定します。
        /// </summary>
        [Category("表示")]
        [DefaultValue(false)]
        [Description("設定候補有無を設定します。")]
        public bool IsActive
        {
            get { return this._IsActive; }
            set
            {
                this._IsActive = value;
                // Enabled always follows IsActive, and a disabled parent also disables every child
                // control, so an inactive control takes no input on its radio buttons.
                this.Enabled = value;
            }
        }

        /// <summary>
        /// 設定送信有無
        /// </summary>
        [Category("表示")]
        [DefaultValue(false)]
        [Description("設定送信有無を設定します。")]
        public bool IsSetting
        {
            get { return this._IsSetting; }
            set
            {
                this._IsSetting = value;
                // Assigning the check box raises CheckedChanged only when the value actually
                // differs, which rewrites the field and raises IsSettingChanged; assigning the
                // current value raises nothing.
                this.SettingToCheckControl();
            }
        }

        /// <summary>
        /// 設定送信有無 表示/非表示
        /// </summary>
        [Category("表示")]
        [DefaultValue(true)]
        [Description("設定送信有無表示/非表示を設定します。")]
        public bool IsSettingVisible
        {
            // The getter reads the check box's Visible, which is false while this control itself
            // is hidden, even after true was set.
            get { return this.CheckBox設定送信有無.Visible; }
            set { this.CheckBox設定送信有無.Visible = value; }
        }
        #endregion

        #region デザイナ
        /// <summary>
        /// Protected so derived controls can use it; image 0 is keyed LedOff.bmp and image 1
        /// LedOn.bmp, the two indexes radioButton_CheckedChanged switches between.
        /// </summary>
        protected System.Windows.Forms.ImageList ledImageList;
        private System.Windows.Forms.CheckBox CheckBox設定送信有無;
        private System.ComponentModel.IContainer components;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AbstractDriveOperationSettingControl()
        {
            InitializeComponent();
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 送信チェックボックスのチェック状態が変わった時のハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox設定送信有無_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the field directly rather than through IsSetting, so the setter does not push
            // the value back into the check box a second time.
            this._IsSetting = this.CheckBox設定送信有無.Checked;
            // The sender passed on is the check box, not this control.
            this.IsSettingChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// 各設定コントロールのチェックチェンジのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <seealso cref="CheckBox設定送信有無_CheckedChanged"/>
        protected virtual void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            var radioButton = sender as RadioButton;
            // Any radio change, even one turning a button off, marks the settings to be sent; if
            // the box was unticked this raises IsSettingChanged through the check box handler.
            this.CheckBox設定送信有無.Checked = true;
            // Resets to the off LED first, then switches to on only if checked; in a radio group
            // one click fires twice, leaving the old button at 0 and the new one at 1.
            radioButton.ImageIndex = 0;
            if (radioButton.Checked)
            {
                radioButton.ImageIndex = 1;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 設定送信有無プロパティを設定送信チェックボックスに設定するメソッド
        /// </summary>
        /// <seealso cref="CheckBox設定送信有無"/>
        private void SettingToCheckControl()
        {
            this.CheckBox設定送信有無.Checked = this._IsSetting;
        }

        /// <summary>
        /// コントロールを初期化するメソッド
        /// </summary>
        protected void InitializeContorls()
        {
            // コントロール非表示
            WndMsg.BeginUpdate(this);

            // Kept so the caller's active state is restored afterwards, whatever InitContorls
            // does.
            var beforeIsActive = this.IsActive;

            try
            {
                // Forced true so the radio buttons are enabled while InitContorls runs; the
                // finally block restores the value even if it throws.
                this.IsActive = true;
                this.InitContorls();
            }
            finally
            {
                // IsActive を元に戻す。
                this.IsActive = beforeIsActive;

                // コントロール表示
                WndMsg.EndUpdate(this);
                // Repaints once, after updates are re-enabled, so the changes made during
                // initialization appear together.
                this.Refresh();
            }
        }

        /// <summary>
        /// コントロールを初期化するメソッド
        /// </summary>
        /// <remarks> RadioButtonのCheckedプロパティの初期化しているので、メソッド内でIsActiveはtrueにしておくこと
        /// (IsActiveがfalseだとコントロールが使用不可になって、CheckChangedが呼ばれない)
        /// </remarks>
        protected virtual void InitContorls()
        {

        }

        #region Dispose
        /// <summary>
        /// _components
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns ledImageList, so disposing it also releases the LED images.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbstractDriveOperationSettingControl));
            this.CheckBox設定送信有無 = new System.Windows.Forms.CheckBox();
            this.ledImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // CheckBox設定送信有無
            // 
            resources.ApplyResources(this.CheckBox設定送信有無, "CheckBox設定送信有無");
            this.CheckBox設定送信有無.Name = "CheckBox設定送信有無";
            this.CheckBox設定送信有無.UseVisualStyleBackColor = true;
            this.CheckBox設定送信有無.CheckedChanged += new System.EventHandler(this.CheckBox設定送信有無_CheckedChanged);
            // 
            // ledImageList
            // 
            this.ledImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ledImageList.ImageStream")));
            this.ledImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ledImageList.Images.SetKeyName(0, "LedOff.bmp");
            this.ledImageList.Images.SetKeyName(1, "LedOn.bmp");
            // 
            // AbstractDriveOperationSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.CheckBox設定送信有無);
            resources.ApplyResources(this, "$this");
            this.Name = "AbstractDriveOperationSettingControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
