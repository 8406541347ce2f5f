/*
 * A row control for adjusting one LEV opening: it shows the name and the current opening, and
 * three pairs of auto-repeating buttons add the integer in their Tag to the opening, which
 * chkLevLimit clamps to Min..Max. A pair of button-style radio buttons holds the IsFixed state,
 * and each step or radio click ticks the change checkbox. When the control is disabled it shows
 * NO_VALUE and clears both radio buttons, keeping the opening in _level and the fixed state in
 * _isFixed, so re-enabling restores them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor
{
    /// <summary>
    ///  OC用LEV開度パルス変更コントロール
    /// </summary>
    public class OcLevPulseControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private AutoRepeatButton PulseBottom2Button;
        private AutoRepeatButton PulseTop2Button;
        private AutoRepeatButton PulseBottom1Button;
        private AutoRepeatButton PulseTop1Button;
        private GradientLabel LevContorl;
        private GradientLabel LevNameContorl;
        private System.Windows.Forms.CheckBox ChangeControl;
        private AutoRepeatButton PulseBottom3Button;
        private AutoRepeatButton PulseTop3Button;
        private System.Windows.Forms.Panel FixedPanel;
        private System.Windows.Forms.RadioButton IsFreeControl;
        private System.Windows.Forms.RadioButton IsFixedControl;

        /// <summary>
        /// 制御No
        /// </summary>
        [Category("LEV"), DefaultValue(0), Description("LEV弁番号を設定します。")]
        public int No { get; set; }

        /// <summary>
        /// ラベル
        /// </summary>
        [Category("LEV"), DefaultValue(""), Description("LEV弁名称を設定します。")]
        public String LevName
        {
            get { return LevNameContorl.Text; }
            set { LevNameContorl.Text = value; }
        }

        /// <summary>
        /// 開度Max
        /// </summary>
        [Category("LEV"), Description("LEV開度最大値を設定します。")]
        public int Max { get; set; }

        /// <summary>
        /// 開度Min
        /// </summary>
        [Category("LEV"), Description("LEV開度最小値を設定します。")]
        public int Min { get; set; }

        /// <summary>
        /// Every write goes through chkLevLimit, so this stays within Min..Max.
        /// </summary>
        private int _level;

        /// <summary>
        /// 開度
        /// </summary>
        [Category("LEV"), DefaultValue(0), Description("LEV開度を設定します。")]
        public int Level
        {
            get { return _level; }
            set
            {
                // Stored clamped even while disabled, so the value appears once the control is
                // re-enabled.
                _level = chkLevLimit(value);

                if (!this.Enabled)
                {
                    LevContorl.Text = Consts.NO_VALUE;
                    return;
                }

                // The "#,0" format groups thousands, e.g. 1500 shows as 1,500 where the culture
                // uses a comma separator.
                LevContorl.Text = _level.ToString("#,0");
            }
        }

        /// <summary>
        /// 固定/固定解除
        /// </summary>
        [Category("LEV"), DefaultValue(true), Description("LEV固定/固定解除を設定します。")]
        public bool IsFixed
        {
            // The fixed state is read from the radio buttons. With both cleared, it reads
            // false.
            get { return IsFixedControl.Checked; }
            set
            {
                // While disabled both buttons are cleared and value is dropped; _isFixed is not
                // touched, so re-enabling brings back the state saved when the control was
                // disabled.
                if (!this.Enabled)
                {
                    IsFixedControl.Checked = false;
                    IsFreeControl.Checked = false;
                    return;
                }

                IsFixedControl.Checked = value;
                // 固定含め独自制御として見せているだけでbool型をにぎってるのは固定/固定解除
                IsFreeControl.Checked = !value;
            }
        }

        /// <summary>
        /// 変更フラグ
        /// </summary>
        [Category("LEV"), DefaultValue(false), Description("LEV変更有無を設定します。")]
        public bool IsChange
        {
            get { return ChangeControl.Checked; }
            set { ChangeControl.Checked = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OcLevPulseControl()
        {
            // Must run first: LevName, Level and IsFixed all touch the child controls it creates.
            InitializeComponent();
        }

        /// <summary>
        /// LEV開度＋－
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changePulse_Click(object sender, EventArgs e)
        {
            // 引数のsenderから＋－を判別する
            Button btn = sender as Button;

            // 開度
            _level += int.Parse((string) btn.Tag);
            // Clamps after adding, e.g. with Max 500, level 480 and a step of 50, the result is
            // 500; int.Parse throws if a Tag is not integer text.
            _level = chkLevLimit(_level);
            LevContorl.Text = _level.ToString("#,0");

            IsChange = true;
        }

        /// <summary>
        /// 固定解除/固定解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void isFixedControl_Click(object sender, EventArgs e)
        {
            // Both radio buttons call this; by Click time the clicked one is checked, so clicking
            // Free reads false, and the setter then makes both buttons agree.
            IsFixed = IsFixedControl.Checked;

            IsChange = true;
        }


        /// <summary>
        /// 選択時にフォント色を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            // Runs for each button of the pair as the selection moves, so the selected one is bold
            // and the other regular.
            radioButton.Font = new Font(radioButton.Font, radioButton.Checked ? FontStyle.Bold : FontStyle.Regular);
        }

        /// <summary>
        /// Fixed state saved when the control is disabled and read back when it is enabled again.
        /// </summary>
        private bool _isFixed;

        private void OcLevPulse_EnabledChanged(object sender, EventArgs e)
        {
            if (!this.Enabled)
            {
                LevContorl.Text = Consts.NO_VALUE;
                // Saved before clearing, since reading it afterwards would always give false.
                _isFixed = IsFixedControl.Checked;
                IsFixedControl.Checked = false;
                IsFreeControl.Checked = false;
            }
            else
            {
                // The opening survives a disable in _level, and the fixed state in
                // _isFixed.
                LevContorl.Text = _level.ToString("#,0");
                IsFixedControl.Checked = _isFixed;
                IsFreeControl.Checked = !_isFixed;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            // Leaves neither option selected, so IsFixed reads false until one is chosen or set.
            IsFixedControl.Checked = false;
            IsFreeControl.Checked = false;
        }

        /// <summary>
        /// 開度の上下限チェック
        /// </summary>
        private int chkLevLimit(int level)
        {
            // Max
            if (level > Max)
            {
                // Max is checked before Min, so if Min exceeds Max the result is Min; both start
                // at 0, so until they are set every level clamps to 0.
                level = Max;
            }

            // Min
            if (level < Min)
            {
                level = Min;
            }

            return level;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the step buttons to changePulse_Click, both radio buttons to isFixedControl_Click
        /// and radioButton_CheckedChanged, and EnabledChanged to OcLevPulse_EnabledChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OcLevPulseControl));
            this.ChangeControl = new System.Windows.Forms.CheckBox();
            this.FixedPanel = new System.Windows.Forms.Panel();
            this.IsFreeControl = new System.Windows.Forms.RadioButton();
            this.IsFixedControl = new System.Windows.Forms.RadioButton();
            this.PulseBottom3Button = new AutoRepeatButton();
            this.PulseTop3Button = new AutoRepeatButton();
            this.LevNameContorl = new GradientLabel();
            this.LevContorl = new GradientLabel();
            this.PulseBottom2Button = new AutoRepeatButton();
            this.PulseTop2Button = new AutoRepeatButton();
            this.PulseBottom1Button = new AutoRepeatButton();
            this.PulseTop1Button = new AutoRepeatButton();
            this.FixedPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ChangeControl
            // 
            this.ChangeControl.AutoSize = true;
            this.ChangeControl.Location = new System.Drawing.Point(10, 14);
            this.ChangeControl.Name = "ChangeControl";
            this.ChangeControl.Size = new System.Drawing.Size(15, 14);
            this.ChangeControl.TabIndex = 0;
            this.ChangeControl.UseVisualStyleBackColor = true;
            // 
            // FixedPanel
            // 
            this.FixedPanel.Controls.Add(this.IsFreeControl);
            this.FixedPanel.Controls.Add(this.IsFixedControl);
            this.FixedPanel.Location = new System.Drawing.Point(285, 0);
            this.FixedPanel.Name = "FixedPanel";
            this.FixedPanel.Size = new System.Drawing.Size(220, 40);
            this.FixedPanel.TabIndex = 13;
            // 
            // IsFreeControl
            // 
            this.IsFreeControl.Appearance = System.Windows.Forms.Appearance.Button;
            this.IsFreeControl.Font = new System.Drawing.Font(DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.IsFreeControl.Location = new System.Drawing.Point(110, 0);
            this.IsFreeControl.Name = "IsFreeControl";
            this.IsFreeControl.Size = new System.Drawing.Size(110, 40);
            this.IsFreeControl.TabIndex = 1;
            this.IsFreeControl.TabStop = true;
            this.IsFreeControl.Text = resources.GetString("IsFreeControl.Text");
            this.IsFreeControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.IsFreeControl.UseVisualStyleBackColor = true;
            this.IsFreeControl.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.IsFreeControl.Click += new System.EventHandler(this.isFixedControl_Click);
            // 
            // IsFixedControl
            // 
            this.IsFixedControl.Appearance = System.Windows.Forms.Appearance.Button;
            this.IsFixedControl.Font = new System.Drawing.Font(DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.IsFixedControl.Location = new System.Drawing.Point(0, 0);
            this.IsFixedControl.Name = "IsFixedControl";
            this.IsFixedControl.Size = new System.Drawing.Size(110, 40);
            this.IsFixedControl.TabIndex = 0;
            this.IsFixedControl.TabStop = true;
            this.IsFixedControl.Text = resources.GetString("IsFixedControl.Text");
            this.IsFixedControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.IsFixedControl.UseVisualStyleBackColor = true;
            this.IsFixedControl.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.IsFixedControl.Click += new System.EventHandler(this.isFixedControl_Click);
            // 
            // PulseBottom3Button
            // 
            this.PulseBottom3Button.Delay = 200;
            this.PulseBottom3Button.Font = new System.Drawing.Font(DefaultFont.FontFamily, 9F);
            this.PulseBottom3Button.Image = ((System.Drawing.Image)(resources.GetObject("PulseBottom3Button.Image")));
            this.PulseBottom3Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PulseBottom3Button.Interval = 50;
            this.PulseBottom3Button.Location = new System.Drawing.Point(248, 20);
            this.PulseBottom3Button.Name = "PulseBottom3Button";
            this.PulseBottom3Button.Size = new System.Drawing.Size(36, 20);
            this.PulseBottom3Button.TabIndex = 8;
            this.PulseBottom3Button.Tag = resources.GetString("PulseBottom3Button.Tag");
            this.PulseBottom3Button.UseVisualStyleBackColor = true;
            this.PulseBottom3Button.Click += new System.EventHandler(this.changePulse_Click);
            // 
            // PulseTop3Button
            // 
            this.PulseTop3Button.Delay = 200;
            this.PulseTop3Button.Font = new System.Drawing.Font(DefaultFont.FontFamily, 9F);
            this.PulseTop3Button.Image = ((System.Drawing.Image)(resources.GetObject("PulseTop3Button.Image")));
            this.PulseTop3Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PulseTop3Button.Interval = 50;
            this.PulseTop3Button.Location = new System.Drawing.Point(248, 0);
            this.PulseTop3Button.Name = "PulseTop3Button";
            this.PulseTop3Button.Size = new System.Drawing.Size(36, 20);
            this.PulseTop3Button.TabIndex = 7;
            this.PulseTop3Button.Tag = resources.GetString("PulseTop3Button.Tag");
            this.PulseTop3Button.UseVisualStyleBackColor = true;
            this.PulseTop3Button.Click += new System.EventHandler(this.changePulse_Click);
            // 
            // LevNameContorl
            // 
            this.LevNameContorl.BackColor = System.Drawing.SystemColors.Window;
            this.LevNameContorl.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.LevNameContorl.Font = new System.Drawing.Font(DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.LevNameContorl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.LevNameContorl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LevNameContorl.Location = new System.Drawing.Point(34, 0);
            this.LevNameContorl.Name = "LevNameContorl";
            this.LevNameContorl.Size = new System.Drawing.Size(80, 40);
            this.LevNameContorl.TabIndex = 1;
            this.LevNameContorl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LevContorl
            // 
            this.LevContorl.BackColor = System.Drawing.SystemColors.Window;
            this.LevContorl.BackColor2 = System.Drawing.SystemColors.Window;
            this.LevContorl.Font = new System.Drawing.Font(DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.LevContorl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.LevContorl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LevContorl.Location = new System.Drawing.Point(114, 0);
            this.LevContorl.Name = "LevContorl";
            this.LevContorl.Size = new System.Drawing.Size(64, 40);
            this.LevContorl.TabIndex = 2;
            this.LevContorl.Text = resources.GetString("LevContorl.Text");
            this.LevContorl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PulseBottom2Button
            // 
            this.PulseBottom2Button.Delay = 200;
            this.PulseBottom2Button.Font = new System.Drawing.Font(DefaultFont.FontFamily, 9F);
            this.PulseBottom2Button.Image = ((System.Drawing.Image)(resources.GetObject("PulseBottom2Button.Image")));
            this.PulseBottom2Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PulseBottom2Button.Interval = 50;
            this.PulseBottom2Button.Location = new System.Drawing.Point(213, 20);
            this.PulseBottom2Button.Name = "PulseBottom2Button";
            this.PulseBottom2Button.Size = new System.Drawing.Size(36, 20);
            this.PulseBottom2Button.TabIndex = 6;
            this.PulseBottom2Button.Tag = resources.GetString("PulseBottom2Button.Tag");
            this.PulseBottom2Button.UseVisualStyleBackColor = true;
            this.PulseBottom2Button.Click += new System.EventHandler(this.changePulse_Click);
            // 
            // PulseTop2Button
            // 
            this.PulseTop2Button.Delay = 200;
            this.PulseTop2Button.Font = new System.Drawing.Font(DefaultFont.FontFamily, 9F);
            this.PulseTop2Button.Image = ((System.Drawing.Image)(resources.GetObject("PulseTop2Button.Image")));
            this.PulseTop2Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PulseTop2Button.Interval = 50;
            this.PulseTop2Button.Location = new System.Drawing.Point(213, 0);
            this.PulseTop2Button.Name = "PulseTop2Button";
            this.PulseTop2Button.Size = new System.Drawing.Size(36, 20);
            this.PulseTop2Button.TabIndex = 5;
            this.PulseTop2Button.Tag = resources.GetString("PulseTop2Button.Tag");
            this.PulseTop2Button.UseVisualStyleBackColor = true;
            this.PulseTop2Button.Click += new System.EventHandler(this.changePulse_Click);
            // 
            // PulseBottom1Button
            // 
            this.PulseBottom1Button.Delay = 200;
            this.PulseBottom1Button.Font = new System.Drawing.Font(DefaultFont.FontFamily, 9F);
            this.PulseBottom1Button.Image = ((System.Drawing.Image)(resources.GetObject("PulseBottom1Button.Image")));
            this.PulseBottom1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PulseBottom1Button.Interval = 50;
            this.PulseBottom1Button.Location = new System.Drawing.Point(178, 20);
            this.PulseBottom1Button.Name = "PulseBottom1Button";
            this.PulseBottom1Button.Size = new System.Drawing.Size(36, 20);
            this.PulseBottom1Button.TabIndex = 4;
            this.PulseBottom1Button.Tag = resources.GetString("PulseBottom1Button.Tag");
            this.PulseBottom1Button.UseVisualStyleBackColor = true;
            this.PulseBottom1Button.Click += new System.EventHandler(this.changePulse_Click);
            // 
            // PulseTop1Button
            // 
            this.PulseTop1Button.Delay = 200;
            this.PulseTop1Button.Font = new System.Drawing.Font(DefaultFont.FontFamily, 9F);
            this.PulseTop1Button.Image = ((System.Drawing.Image)(resources.GetObject("PulseTop1Button.Image")));
            this.PulseTop1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PulseTop1Button.Interval = 50;
            this.PulseTop1Button.Location = new System.Drawing.Point(178, 0);
            this.PulseTop1Button.Name = "PulseTop1Button";
            this.PulseTop1Button.Size = new System.Drawing.Size(36, 20);
            this.PulseTop1Button.TabIndex = 3;
            this.PulseTop1Button.Tag = resources.GetString("PulseTop1Button.Tag");
            this.PulseTop1Button.UseVisualStyleBackColor = true;
            this.PulseTop1Button.Click += new System.EventHandler(this.changePulse_Click);
            // 
            // OcLevPulseControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.FixedPanel);
            this.Controls.Add(this.PulseBottom3Button);
            this.Controls.Add(this.PulseTop3Button);
            this.Controls.Add(this.ChangeControl);
            this.Controls.Add(this.LevNameContorl);
            this.Controls.Add(this.LevContorl);
            this.Controls.Add(this.PulseBottom2Button);
            this.Controls.Add(this.PulseTop2Button);
            this.Controls.Add(this.PulseBottom1Button);
            this.Controls.Add(this.PulseTop1Button);
            this.Font = new System.Drawing.Font(DefaultFont.FontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Name = "OcLevPulseControl";
            this.Size = new System.Drawing.Size(507, 40);
            this.EnabledChanged += new System.EventHandler(this.OcLevPulse_EnabledChanged);
            this.FixedPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
