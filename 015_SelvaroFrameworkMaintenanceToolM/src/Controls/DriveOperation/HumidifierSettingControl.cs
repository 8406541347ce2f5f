/*
 * A WinForms setting control that shows a humidifier choice as up to three radio buttons and keeps
 * the Humidifier value and the checked button in step in both directions. Setting the Humidifier
 * property checks the matching button through setRadioButtonStatus. A user's check goes through
 * radioButton_CheckedChanged, which writes the backing field rather than the property, so it does
 * not call setRadioButtonStatus again. Each of the two capability flags recomputes the layout from
 * both flags and then re-applies the checked state, so the final layout depends only on their
 * current values, not on the order they were set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationDisplayModel;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    /// 加湿器設定コントロール
    /// </summary>
    public class HumidifierSettingControl : AbstractDriveOperationSettingControl
    {
        /// <summary>
        /// <see cref="RadioButton"/>座標リスト
        /// </summary>
        private readonly List<Point> radioButtonLocationList = new List<Point>()
                                                               {
                                                                   new Point(143, 1),
                                                                   new Point(252, 1),
                                                                   new Point(361, 1)
                                                               };
        #region -- Property --

        /// <summary>
        /// 運転操作 加湿器
        /// </summary>
        [System.ComponentModel.Category("表示"),
         System.ComponentModel.DefaultValue(Humidifier.Unselected),
         System.ComponentModel.Description("運転操作 加湿器 を設定します。")]
        public Humidifier Humidifier
        {
            get
            {
                return humidifier;
            }
            set
            {
                humidifier = value;
                // setRadioButtonStatus switches on the property, which reads this field, so the
                // field must be assigned before the call.
                setRadioButtonStatus();
            }
        }
        private Humidifier humidifier;

        /// <summary>
        /// 運転操作 加湿機能有無
        /// </summary>
        [System.ComponentModel.Category("表示"),
         System.ComponentModel.DefaultValue(false),
         System.ComponentModel.Description("運転操作 加湿機能有無 を設定します。")]
        public bool HasHumidifierFunction
        {
            get
            {
                return hasHumidifierFunction;
            }
            set
            {
                hasHumidifierFunction = value;

                // The layout is recomputed from both flags, and then the check state is re-applied
                // from the stored Humidifier value.
                setVisibleLocationRadioButton();
                setRadioButtonStatus();
            }
        }
        private bool hasHumidifierFunction;

        /// <summary>
        /// 運転操作 自動加湿有無
        /// </summary>
        [System.ComponentModel.Category("表示"),
         System.ComponentModel.DefaultValue(false),
         System.ComponentModel.Description("運転操作 自動加湿有無 を設定します。")]
        public bool HasAutoHumidifier
        {
            get
            {
                return hasAutoHumidifier;
            }
            set
            {
                hasAutoHumidifier = value;

                setVisibleLocationRadioButton();
                setRadioButtonStatus();
            }
        }
        private bool hasAutoHumidifier;
        #endregion

        #region -- Constructor --

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public HumidifierSettingControl()
        {
            // This must run first, because the radio buttons used by setRadioButtonStatus are
            // created here.
            InitializeComponent();
            // The field is set rather than the property, so the status is applied once, on the
            // next line. Unselected falls to the default branch and unchecks every radio button.
            humidifier = Humidifier.Unselected;
            setRadioButtonStatus();
        }
        #endregion

        #region -- Public Method --

        /// <summary>
        /// 状態が変わったとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">e</param>
        protected override void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            // The base handler runs for every change, including the button losing its check when
            // another is selected.
            base.radioButton_CheckedChanged(sender, e);
            // Selecting a new button raises CheckedChanged on both the old and the new one. Only
            // the newly checked button gets past this line to update the value.
            if (!rb.Checked) return;

            // 加湿器
            if (rb.Equals(this.boostUpRadioButton))
            {
                // Each button maps to one value, and the field is written directly so the checked
                // state is not re-applied.
                humidifier = Humidifier.Forced;
                return;
            }
            //自動
            if (rb.Equals(this.stopRadioButton))
            {
                humidifier = Humidifier.Auto;
                return;
            }
            // 停止
            if (rb.Equals(this.coolDownRadioButton))
            {
                humidifier = Humidifier.Stop;
                return;
            }
        }
        #endregion

        #region -- Private Method --

        /// <summary>
        /// <see cref="RadioButton"/>表示位置を調整する。
        /// </summary>
        private void setVisibleLocationRadioButton()
        {
            WndMsg.BeginUpdate(this);

            // IsActive is forced true during layout and restored in finally. In the no-function
            // branch wasActive is cleared, so the control is left with IsActive false.
            bool wasActive = this.IsActive;
            try
            {
                this.IsActive = true;

                // All three buttons are hidden first, so each layout method only shows the ones it
                // uses. The manual layout therefore leaves boostUpRadioButton hidden.
                this.boostUpRadioButton.Visible = false;
                this.stopRadioButton.Visible = false;
                this.coolDownRadioButton.Visible = false;


                if (!hasHumidifierFunction)
                {
                    setNotHumidifierLocationRadioButton();
                    wasActive = false;
                    return;
                }
                // For example, HasHumidifierFunction=true and HasAutoHumidifier=false reach the
                // manual layout: stopRadioButton at (143,1) and coolDownRadioButton at (252,1).
                if (hasAutoHumidifier)
                {
                    setHasHumidifierAutoLocationRadioButton();
                    return;
                }
                setHasManualHumidifierLocationRadioButton();
            }
            finally
            {
                // The finally block also runs on the early returns, so the IsActive restore,
                // EndUpdate and Refresh happen on every path.
                this.IsActive = wasActive;
                WndMsg.EndUpdate(this);
                Refresh();
            }
        }

        /// <summary>
        /// 加湿機能がない場合のRadioBottomの表示位置を設定する。
        /// </summary>
        private void setNotHumidifierLocationRadioButton()
        {
            // All three buttons go into slots 0, 1 and 2, the same placement as the auto layout.
            this.boostUpRadioButton.Visible = true;
            this.boostUpRadioButton.Location = this.radioButtonLocationList[0];
            this.stopRadioButton.Visible = true;
            this.stopRadioButton.Location = this.radioButtonLocationList[1];
            this.coolDownRadioButton.Visible = true;
            this.coolDownRadioButton.Location = this.radioButtonLocationList[2];
        }

        /// <summary>
        /// 自動加湿ユニットがある場合のRadioBottomの表示位置を設定する。
        /// </summary>
        private void setHasHumidifierAutoLocationRadioButton()
        {
            this.boostUpRadioButton.Visible = true;
            this.boostUpRadioButton.Location = this.radioButtonLocationList[0];
            this.stopRadioButton.Visible = true;
            this.stopRadioButton.Location = this.radioButtonLocationList[1];
            this.coolDownRadioButton.Visible = true;
            this.coolDownRadioButton.Location = this.radioButtonLocationList[2];
        }

        /// <summary>
        /// 手動加湿ユニットがある場合のRadioBottomの表示位置を設定する。
        /// </summary>
        private void setHasManualHumidifierLocationRadioButton()
        {
            // Only two buttons are shown here, shifted left into slots 0 and 1.
            this.stopRadioButton.Visible = true;
            this.stopRadioButton.Location = this.radioButtonLocationList[0];
            this.coolDownRadioButton.Visible = true;
            this.coolDownRadioButton.Location = this.radioButtonLocationList[1];
        }
        #region -- RadioButton Status --

        /// <summary>
        /// RadioButtonの状態を設定する。
        /// </summary>
        private void setRadioButtonStatus()
        {
            // Checking one button in the group unchecks the others through WinForms radio
            // grouping, so each case sets only the button it wants.
            switch (Humidifier)
            {
                case Humidifier.Forced:
                    this.boostUpRadioButton.Checked = true;
                    break;

                case Humidifier.Auto:
                    this.stopRadioButton.Checked = true;
                    break;

                case Humidifier.Stop:
                    this.coolDownRadioButton.Checked = true;
                    break;

                default:
                    // The default case covers Unselected and any other value. The null check skips
                    // gradientLabel1, and every RadioButton child is unchecked.
                    foreach (Control ctr in this.Controls)
                    {
                        RadioButton rb = ctr as RadioButton;
                        if (rb == null) continue;
                        rb.Checked = false;
                    }
                    break;
            }
        }
        #endregion
        #endregion

        #region InitializeComponent debugging

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, and the base class always gets
            // the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private GradientLabel gradientLabel1;
        private System.Windows.Forms.RadioButton boostUpRadioButton;
        private System.Windows.Forms.RadioButton coolDownRadioButton;
        private System.Windows.Forms.RadioButton stopRadioButton;

        /// <summary>
        /// The three buttons share ledImageList and are all wired to the same CheckedChanged
        /// override. Each SetChildIndex(..., 0) moves a control to the front, so stopRadioButton
        /// ends frontmost and gradientLabel1 sits behind the three buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HumidifierSettingControl));
            this.gradientLabel1 = new GradientLabel();
            this.boostUpRadioButton = new System.Windows.Forms.RadioButton();
            this.coolDownRadioButton = new System.Windows.Forms.RadioButton();
            this.stopRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // ledImageList
            // 
            this.ledImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("global::MaintenanceToolNet.Controls.DriveOperation.ledImageList.ImageStream")));
            this.ledImageList.Images.SetKeyName(0, "LampOff.bmp");
            this.ledImageList.Images.SetKeyName(1, "LampOn.bmp");
            // 
            // gradientLabel1
            // 
            this.gradientLabel1.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.gradientLabel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabel1, "gradientLabel1");
            this.gradientLabel1.Name = "gradientLabel1";
            // 
            // boostUpRadioButton
            // 
            resources.ApplyResources(this.boostUpRadioButton, "boostUpRadioButton");
            this.boostUpRadioButton.ImageList = this.ledImageList;
            this.boostUpRadioButton.Name = "boostUpRadioButton";
            this.boostUpRadioButton.TabStop = true;
            this.boostUpRadioButton.UseVisualStyleBackColor = true;
            this.boostUpRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // coolDownRadioButton
            // 
            resources.ApplyResources(this.coolDownRadioButton, "coolDownRadioButton");
            this.coolDownRadioButton.ImageList = this.ledImageList;
            this.coolDownRadioButton.Name = "coolDownRadioButton";
            this.coolDownRadioButton.TabStop = true;
            this.coolDownRadioButton.UseVisualStyleBackColor = true;
            this.coolDownRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // stopRadioButton
            // 
            resources.ApplyResources(this.stopRadioButton, "stopRadioButton");
            this.stopRadioButton.ImageList = this.ledImageList;
            this.stopRadioButton.Name = "stopRadioButton";
            this.stopRadioButton.TabStop = true;
            this.stopRadioButton.UseVisualStyleBackColor = true;
            this.stopRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // HumidifierSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.stopRadioButton);
            this.Controls.Add(this.coolDownRadioButton);
            this.Controls.Add(this.boostUpRadioButton);
            this.Controls.Add(this.gradientLabel1);
            this.Name = "HumidifierSettingControl";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.gradientLabel1, 0);
            this.Controls.SetChildIndex(this.boostUpRadioButton, 0);
            this.Controls.SetChildIndex(this.coolDownRadioButton, 0);
            this.Controls.SetChildIndex(this.stopRadioButton, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
