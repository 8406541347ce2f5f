/*
 * Wraps one LevUpDown spin control and a gradient caption in a drive-operation setting control for
 * the DOAS LEV opening value. The LevLevelMax and LevLevelMin setters store their bound in a field
 * and then reapply both bounds through setDataUpDown. The constructor also calls setDataUpDown
 * once, right after initializeComponent. LevLevel reads and writes the spin control's Value
 * directly, and every ValueChanged from that control sets the inherited IsSetting flag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    /// Derives from AbstractDriveOperationSettingControl, which supplies IsActive, IsSetting and
    /// the ledImageList that initializeComponent loads.
    /// </summary>
    public class DOASLevLevelSettingControl : AbstractDriveOperationSettingControl
    {

        /// <summary>
        /// Both bounds start at their attribute defaults. The constructor therefore applies a 40 to
        /// 3000 range over the designer's 0 to 3000 until the bound properties are set.
        /// </summary>
        private decimal _levLevelMax = 3000;
        private decimal _levLevelMin = 40;
        private IContainer components;
        private GradientLabel gradientLabel01;
        private Forms.DriveOperation.LevUpDown upDownDOAS_LevLevel;


        /// <summary>
        /// Setting either bound reapplies both Maximum and Minimum, not just the one that changed,
        /// so the spin control always carries the current pair of fields.
        /// </summary>
        [Category("表示")]
        [DefaultValue(3000)]
        [Description("運転操作 DOAS LEV開度最大値 を設定します。")]
        public decimal LevLevelMax
        {
            get
            {
                return _levLevelMax;
            }
            set
            {
                _levLevelMax = value;
                setDataUpDown();
            }
        }

        [Category("表示")]
        [DefaultValue(40)]
        [Description("運転操作 DOAS LEV開度最小値 を設定します。")]
        public decimal LevLevelMin
        {
            get
            {
                return _levLevelMin;
            }
            set
            {
                _levLevelMin = value;
                setDataUpDown();
            }
        }


        /// <summary>
        /// No clamping happens here: the value goes straight to the spin control, so any range
        /// check is left to that control and the Minimum and Maximum last written by setDataUpDown.
        /// </summary>
        [Category("表示")]
        [DefaultValue(1000)]
        [Description("運転操作 DOAS LEV開度を設定します。")]
        public decimal LevLevel
        {
            get
            {
                return upDownDOAS_LevLevel.Value;
            }
            set
            {
                upDownDOAS_LevLevel.Value = value;
            }
        }

        public DOASLevLevelSettingControl()
        {
            initializeComponent();
            // Runs after initializeComponent, so the field bounds of 40 to 3000 replace the
            // designer's 0 to 3000; the designer Value of 1000 lies inside both ranges.
            setDataUpDown();
            
        }

        private  void upDownDOAS_LevLevel_ValueChanged(object sender, EventArgs e)
        {
            // Does not look at the sender or the new value, so user input and code-driven changes
            // that raise the event are treated alike.
            IsSetting = true;
        }

        /// <summary>
        /// Applies the stored bounds between BeginUpdate and EndUpdate with IsActive forced true;
        /// the finally block restores the caller's IsActive, resumes updating and repaints even if
        /// setting a bound throws.
        /// </summary>
        private void setDataUpDown()
        {
            // ユーザーインターフェイスの動作停止（描画などの軽減）
            WndMsg.BeginUpdate(this);

            Boolean wasActive = IsActive;
            try
            {
                IsActive = true;
                upDownDOAS_LevLevel.Maximum = _levLevelMax;
                upDownDOAS_LevLevel.Minimum = _levLevelMin;

            }
            finally
            {
                IsActive = wasActive;

                // ユーザーインターフェイスの動作再開
                WndMsg.EndUpdate(this);
                Refresh();
            }
        }


        #region -- WindowsFormデザイナーで作成されたコード --

        /// <summary>
        ///  使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(Boolean disposing)
        {
            // Releases the components container only when called with disposing true and the
            // container exists; base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void initializeComponent()
        {
            // Loads the image stream, captions and layout from the control's resources; BeginInit
            // and EndInit bracket the spin control's property assignments so they are applied as
            // one initialization.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DOASLevLevelSettingControl));
            this.gradientLabel01 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.upDownDOAS_LevLevel = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.LevUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.upDownDOAS_LevLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // ledImageList
            // 
            this.ledImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ledImageList.ImageStream")));
            this.ledImageList.Images.SetKeyName(0, "Close.ico");
            this.ledImageList.Images.SetKeyName(1, "Start.ico");
            // 
            // gradientLabel01
            // 
            this.gradientLabel01.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel01.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.gradientLabel01.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabel01, "gradientLabel01");
            this.gradientLabel01.Name = "gradientLabel01";
            // 
            // upDownDOAS_LevLevel
            // 
            this.upDownDOAS_LevLevel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.upDownDOAS_LevLevel, "upDownDOAS_LevLevel");
            // The int[] form of the decimal constructor holds the low, middle and high 32 bits
            // plus a flags word whose scale is 0 here, so Increment is 10, Maximum 3000, Minimum 0
            // and Value 1000.
            this.upDownDOAS_LevLevel.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDownDOAS_LevLevel.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.upDownDOAS_LevLevel.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.upDownDOAS_LevLevel.Name = "upDownDOAS_LevLevel";
            // With ReadOnly set, the text cannot be typed into, which leaves the spin buttons or
            // code as the ways to change the value.
            this.upDownDOAS_LevLevel.ReadOnly = true;
            this.upDownDOAS_LevLevel.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // Hooked up after Value is set to 1000, so that designer assignment does not run the
            // handler.
            this.upDownDOAS_LevLevel.ValueChanged += new System.EventHandler(this.upDownDOAS_LevLevel_ValueChanged);
            // 
            // DOASLevLevelSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.upDownDOAS_LevLevel);
            this.Controls.Add(this.gradientLabel01);
            this.Name = "DOASLevLevelSettingControl";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.gradientLabel01, 0);
            // Each SetChildIndex(…, 0) moves its control to the front of the z-order, so this
            // later call leaves the spin control above the gradient label.
            this.Controls.SetChildIndex(this.upDownDOAS_LevLevel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.upDownDOAS_LevLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
