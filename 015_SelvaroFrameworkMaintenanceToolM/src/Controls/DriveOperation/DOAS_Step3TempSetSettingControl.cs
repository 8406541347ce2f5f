/*
 * Edits heating and cooling start and stop temperatures with four up-down controls, loads their
 * limits and current values from a unit, and sends them back as a five-value array. The up-downs
 * hold Celsius values and show them in Celsius or Fahrenheit according to the global display
 * setting. Each ValueChanged handler passes the changed control plus its start/stop pair to one
 * shared routine. That routine marks the control as edited, rejects values outside the limits, and
 * moves the partner one step when start falls below stop. Ranges must be loaded before values,
 * which MonitorTempRangeAndValue does.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    using TempUpDown = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.TempUpDown;
    public class DOAS_Step3TempSetSettingControl : AbstractDriveOperationSettingControl
    {

        #region フィールド

        private System.ComponentModel.IContainer components = null;
        private GradientLabel gradientLabel1;
        private GradientLabel gradientLabel2;
        private GradientLabel gradientLabel3;
        private Forms.DriveOperation.TempUpDown 加熱開始温度TempUpDown;
        private Forms.DriveOperation.TempUpDown 加熱停止温度TempUpDown;
        private Forms.DriveOperation.TempUpDown 冷却停止温度TempUpDown;
        private Forms.DriveOperation.TempUpDown 冷却開始温度TempUpDown;

        #endregion

        #region プロパティ

        /// <summary>Temp単位として摂氏を使用するかどうか。</summary>
        private bool isCelsius => MainProcess.mtNetLibrary?.ValueDispType?.TempDispType == ValueDisplayTypeModel.TempDisplayType.Celsius;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="DOAS_Step3TempSetSettingControl"/> クラスのインスタンスを初期化します。
        /// </summary>
        public DOAS_Step3TempSetSettingControl()
        {
            InitializeComponent();

            IsActive = true;
            InitializeContorls();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コントロールの初期化を行います。
        /// </summary>
        protected override void InitContorls()
        {
            InitTempUpDown(加熱開始温度TempUpDown);
            InitTempUpDown(加熱停止温度TempUpDown);
            InitTempUpDown(冷却開始温度TempUpDown);
            InitTempUpDown(冷却停止温度TempUpDown);
        }

        /// <summary>
        /// <paramref name="tempUpDown"/> を初期化します。
        /// </summary>
        /// <param name="tempUpDown">初期化する <see cref="Forms.DriveOperation.TempUpDown"/> オブジェクト。</param>
        private void InitTempUpDown(Forms.DriveOperation.TempUpDown tempUpDown)
        {
            // TempUpDown_ValueChanged ignores any change while LastOperation is Interlock, so each
            // control starts in a state where changes do not set IsSetting.
            tempUpDown.LastOperation = TempUpDown.TempLastOperation.Interlock;
            tempUpDown.TempDisplayUnit = isCelsius ? TempUpDown.TempUnitMode.Celsius : TempUpDown.TempUnitMode.Fahrenheit;
            // Values are changed and stored in Celsius whatever the display unit;
            // CelsiusToCurrentUnit converts them back for comparisons.
            tempUpDown.TempChangeUnit = TempUpDown.TempUnitMode.Celsius;
            tempUpDown.DecimalPlaces = isCelsius ? 1 : 0;
            // The step is 0.5 (5 with scale 1), matching the one decimal place shown in Celsius.
            tempUpDown.Increment = new decimal(5, 0, 0, false, 1);
        }

        private void TempUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Each of the four handlers names its own control first, then the start and stop
            // controls of its heating or cooling pair.
            TempUpDown_ValueChanged(加熱開始温度TempUpDown, 加熱開始温度TempUpDown, 加熱停止温度TempUpDown);
        }

        private void TempUpDown2_ValueChanged(object sender, EventArgs e)
        {
            TempUpDown_ValueChanged(加熱停止温度TempUpDown, 加熱開始温度TempUpDown, 加熱停止温度TempUpDown);
        }

        private void TempUpDown3_ValueChanged(object sender, EventArgs e)
        {
            TempUpDown_ValueChanged(冷却開始温度TempUpDown, 冷却開始温度TempUpDown, 冷却停止温度TempUpDown);
        }

        private void TempUpDown4_ValueChanged(object sender, EventArgs e)
        {
            TempUpDown_ValueChanged(冷却停止温度TempUpDown, 冷却開始温度TempUpDown, 冷却停止温度TempUpDown);
        }

        /// <summary>
        /// Temp単位設定 UpDownの値変更に対する処理を行います。
        /// </summary>
        /// <param name="tempUpDown">値を判定する <see cref="Forms.DriveOperation.TempUpDown"/> オブジェクト。</param>
        /// <param name="start">開始温度の <see cref="Forms.DriveOperation.TempUpDown"/> オブジェクト。</param>
        /// <param name="stop">停止温度の <see cref="Forms.DriveOperation.TempUpDown"/> オブジェクト。</param>
        private void TempUpDown_ValueChanged(Forms.DriveOperation.TempUpDown tempUpDown, Forms.DriveOperation.TempUpDown start, Forms.DriveOperation.TempUpDown stop)
        {
            // A change made while LastOperation is Interlock is skipped entirely: IsSetting is not
            // set, no range check runs and the partner is not moved.
            if (tempUpDown.LastOperation == TempUpDown.TempLastOperation.Interlock)
            {
                return;
            }

            // This is set before the range check, so even an input that is cancelled below still
            // counts as an edit for SendIfSet.
            IsSetting = true;

            decimal value = CelsiusToCurrentUnit(tempUpDown.Value);
            decimal min = CelsiusToCurrentUnit(tempUpDown.Minimum);
            decimal max = CelsiusToCurrentUnit(tempUpDown.Maximum);
            // Value and limits go through the same conversion to the display unit before
            // comparing; an out-of-range input is undone through CancelInputValue and the partner
            // is left alone.
            if (value < min || max < value)
            {
                tempUpDown.CancelInputValue();
                return;
            }

            ReleaseTempUpDownsInterlock(tempUpDown, start, stop);
        }

        /// <summary>
        /// Temp単位設定の開始温度と停止温度を連動させます。
        /// </summary>
        /// <param name="tempUpDown">値を判定する <see cref="Forms.DriveOperation.TempUpDown"/> オブジェクト。</param>
        /// <param name="start">開始温度の <see cref="Forms.DriveOperation.TempUpDown"/> オブジェクト。</param>
        /// <param name="stop">停止温度の <see cref="Forms.DriveOperation.TempUpDown"/> オブジェクト。</param>
        private void ReleaseTempUpDownsInterlock(Forms.DriveOperation.TempUpDown tempUpDown, Forms.DriveOperation.TempUpDown start, Forms.DriveOperation.TempUpDown stop)
        {
            // 開始 >= 停止なら連動しない
            decimal startValue = CelsiusToCurrentUnit(start.Value);
            decimal stopValue = CelsiusToCurrentUnit(stop.Value);
            // Start at or above stop needs nothing. For example, heat start and stop are both 20
            // and the user raises stop to 20.5; now start is below stop, so start.UpButton raises
            // start by one step.
            if (startValue >= stopValue)
            {
                return;
            }

            // The control that was not edited is the one moved: raising stop pulls start up, and
            // lowering start pushes stop down.
            if (tempUpDown == stop)
            {
                start.UpButton();
            }
            else
            {
                stop.DownButton();
            }
        }

        /// <summary>
        /// 摂氏を現在の単位の温度に変換します。
        /// </summary>
        /// <param name="value">変換する値。</param>
        /// <returns>変換した温度。</returns>
        private decimal CelsiusToCurrentUnit(decimal value)
        {
            // In Fahrenheit mode the value goes through SearchFTempMethod.SearchFTemp as a double
            // and back to decimal.
            return isCelsius ? value : (decimal)SearchFTempMethod.SearchFTemp((double)value, 1);
        }

        /// <summary>
        /// 指定した運転モードの温度範囲を、コントロールに反映させます。
        /// </summary>
        /// <param name="lib">使用する <see cref="DriveOperationLibrary"/> オブジェクト。</param>
        /// <param name="unit">取得対象のユニット情報。</param>
        public void MonitorTempRangeAndValue(DriveOperationLibrary lib, UnitAttribute unit)
        {
            // Ranges come first because SetTempValue clamps to the current Minimum and Maximum, so
            // loading values first would clamp them against the old limits.
            MonitorTempRange(lib, unit);
            MonitorTempValue(lib, unit);
        }

        /// <summary>
        /// 指定した運転モードの温度範囲を、コントロールに反映させます。
        /// </summary>
        /// <param name="lib">使用する <see cref="DriveOperationLibrary"/> オブジェクト。</param>
        /// <param name="unit">取得対象のユニット情報。</param>
        public void MonitorTempRange(DriveOperationLibrary lib, UnitAttribute unit)
        {
            // 加熱温度範囲設定
            SetTempRangeLimit(eDriveMode.ヒートモード開始, CdInfo.SetTempRangeChaCha, 加熱開始温度TempUpDown);
            // The start and stop controls of one pair use the same drive mode and differ only in
            // the part passed to the library.
            SetTempRangeLimit(eDriveMode.ヒートモード開始, CdInfo.SetTempRangeChaHo, 加熱停止温度TempUpDown);

            // 冷却温度範囲設定
            SetTempRangeLimit(eDriveMode.クールモード開始, CdInfo.SetTempRangeChaCha, 冷却開始温度TempUpDown);
            SetTempRangeLimit(eDriveMode.クールモード開始, CdInfo.SetTempRangeChaHo, 冷却停止温度TempUpDown);

            // 指定した演算モードの下限値/上限値を取得し、設定する
            void SetTempRangeLimit(eDriveMode mode, eParts dch, Forms.DriveOperation.TempUpDown updown)
            {
                // The library's min and max are written unchecked, replacing the designer defaults
                // of 10 and 32.5.
                lib.MonitorTempRange(unit.Address, mode, dch, out double min, out double max);
                updown.Minimum = (decimal)min;
                updown.Maximum = (decimal)max;
            }
        }

        /// <summary>
        /// 指定した運転モードの現在設定されている温度を、コントロールに反映させます。
        /// </summary>
        /// <param name="lib">使用する <see cref="DriveOperationLibrary"/> オブジェクト。</param>
        /// <param name="unit">取得対象のユニット情報。</param>
        public void MonitorTempValue(DriveOperationLibrary lib, UnitAttribute unit)
        {
            // The success result is discarded and values is read regardless; it must hold at least
            // five entries.
            _ = lib.GetTemp(unit.Address, out double[] values);

            // Indexes 0 and 1 are heating and 3 and 4 are cooling; index 2 has no control here,
            // matching the placeholder SendIfSet sends at that position.
            SetTempValue(加熱開始温度TempUpDown, values[0]);
            SetTempValue(加熱停止温度TempUpDown, values[1]);
            SetTempValue(冷却開始温度TempUpDown, values[3]);
            SetTempValue(冷却停止温度TempUpDown, values[4]);
        }

        /// <summary>
        /// 温度を範囲内に収めて <paramref name="tempUpDown"/> に設定します。
        /// </summary>
        /// <param name="tempUpDown">設定先の <see cref="Forms.DriveOperation.TempUpDown"/> オブジェクト。</param>
        /// <param name="value">設定する温度。</param>
        internal static void SetTempValue(Forms.DriveOperation.TempUpDown tempUpDown, double value)
        {
            // Clamps into Minimum to Maximum: with limits 10 and 32.5, a value of 35 becomes 32.5
            // and 5 becomes 10.
            tempUpDown.Value = Math.Max(tempUpDown.Minimum, Math.Min(tempUpDown.Maximum, (decimal)value));
        }

        /// <summary>
        /// 温度設定(現在の表示単位)を指定した運転モードに設定します。
        /// </summary>
        /// <param name="lib">使用する <see cref="DriveOperationLibrary"/> オブジェクト。</param>
        /// <param name="unit">設定対象のユニット情報。</param>
        /// <returns>コマンド送信に成功した場合はTrue 失敗した場合はFalse。編集を行っていない場合はnull。何も入力していない場合はnull。</returns>
        public bool? SendIfSet(DriveOperationLibrary lib, UnitAttribute unit)
        {
            // Sends five values in the order MonitorTempValue reads them, each being the up-down's
            // raw Value, the one CelsiusToCurrentUnit treats as Celsius. While IsSetting is false,
            // null is returned and nothing is sent.
            return IsSetting
                ? lib.SendTempSetting(unit.Address, new[]
                    {
                        (double)this.加熱開始温度TempUpDown.Value,
                        (double)this.加熱停止温度TempUpDown.Value,

                        // この機種では入力欄は存在しないため無効値を送る
                        DriveOperationDisplayModel.InvalidModeTempValue,

                        (double)this.冷却開始温度TempUpDown.Value,
                        (double)this.冷却停止温度TempUpDown.Value,
                    })
                : new bool?();
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// Each up-down starts read-only with limits 10 to 32.5 ({325,0,0,65536} is 325 with scale
        /// 1) and value 20, and each is wired to its own ValueChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOAS_Step3TempSetSettingControl));
            this.加熱停止温度TempUpDown = new Forms.DriveOperation.TempUpDown();
            this.加熱開始温度TempUpDown = new Forms.DriveOperation.TempUpDown();
            this.gradientLabel3 = new GradientLabel();
            this.gradientLabel2 = new GradientLabel();
            this.gradientLabel1 = new GradientLabel();
            this.冷却停止温度TempUpDown = new Forms.DriveOperation.TempUpDown();
            this.冷却開始温度TempUpDown = new Forms.DriveOperation.TempUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.加熱停止温度TempUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.加熱開始温度TempUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.冷却停止温度TempUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.冷却開始温度TempUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ledImageList
            // 
            this.ledImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ledImageList.ImageStream")));
            this.ledImageList.Images.SetKeyName(0, "LedImage0");
            this.ledImageList.Images.SetKeyName(1, "LedImage1");
            // 
            // 加熱停止温度TempUpDown
            // 
            this.加熱停止温度TempUpDown.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.加熱停止温度TempUpDown, "加熱停止温度TempUpDown");
            this.加熱停止温度TempUpDown.Maximum = new decimal(new int[] { 325, 0, 0, 65536 });
            this.加熱停止温度TempUpDown.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.加熱停止温度TempUpDown.Name = "加熱停止温度TempUpDown";
            this.加熱停止温度TempUpDown.ReadOnly = true;
            this.加熱停止温度TempUpDown.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.加熱停止温度TempUpDown.ValueChanged += new System.EventHandler(this.TempUpDown2_ValueChanged);
            // 
            // 加熱開始温度TempUpDown
            // 
            this.加熱開始温度TempUpDown.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.加熱開始温度TempUpDown, "加熱開始温度TempUpDown");
            this.加熱開始温度TempUpDown.Maximum = new decimal(new int[] { 325, 0, 0, 65536 });
            this.加熱開始温度TempUpDown.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.加熱開始温度TempUpDown.Name = "加熱開始温度TempUpDown";
            this.加熱開始温度TempUpDown.ReadOnly = true;
            this.加熱開始温度TempUpDown.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.加熱開始温度TempUpDown.ValueChanged += new System.EventHandler(this.TempUpDown_ValueChanged);
            // 
            // gradientLabel3
            // 
            this.gradientLabel3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabel3, "gradientLabel3");
            this.gradientLabel3.Name = "gradientLabel3";
            // 
            // gradientLabel2
            // 
            this.gradientLabel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabel2, "gradientLabel2");
            this.gradientLabel2.Name = "gradientLabel2";
            // 
            // gradientLabel1
            // 
            this.gradientLabel1.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.gradientLabel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabel1, "gradientLabel1");
            this.gradientLabel1.Name = "gradientLabel1";
            // 
            // 冷却停止温度TempUpDown
            // 
            this.冷却停止温度TempUpDown.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.冷却停止温度TempUpDown, "冷却停止温度TempUpDown");
            this.冷却停止温度TempUpDown.Maximum = new decimal(new int[] { 325, 0, 0, 65536 });
            this.冷却停止温度TempUpDown.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.冷却停止温度TempUpDown.Name = "冷却停止温度TempUpDown";
            this.冷却停止温度TempUpDown.ReadOnly = true;
            this.冷却停止温度TempUpDown.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.冷却停止温度TempUpDown.ValueChanged += new System.EventHandler(this.TempUpDown4_ValueChanged);
            // 
            // 冷却開始温度TempUpDown
            // 
            this.冷却開始温度TempUpDown.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.冷却開始温度TempUpDown, "冷却開始温度TempUpDown");
            this.冷却開始温度TempUpDown.Maximum = new decimal(new int[] { 325, 0, 0, 65536 });
            this.冷却開始温度TempUpDown.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.冷却開始温度TempUpDown.Name = "冷却開始温度TempUpDown";
            this.冷却開始温度TempUpDown.ReadOnly = true;
            this.冷却開始温度TempUpDown.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.冷却開始温度TempUpDown.ValueChanged += new System.EventHandler(this.TempUpDown3_ValueChanged);
            // 
            // DOAS_Step3TempSetSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.冷却停止温度TempUpDown);
            this.Controls.Add(this.冷却開始温度TempUpDown);
            this.Controls.Add(this.加熱停止温度TempUpDown);
            this.Controls.Add(this.加熱開始温度TempUpDown);
            this.Controls.Add(this.gradientLabel3);
            this.Controls.Add(this.gradientLabel2);
            this.Controls.Add(this.gradientLabel1);
            this.Name = "DOAS_Step3TempSetSettingControl";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.gradientLabel1, 0);
            this.Controls.SetChildIndex(this.gradientLabel2, 0);
            this.Controls.SetChildIndex(this.gradientLabel3, 0);
            this.Controls.SetChildIndex(this.加熱開始温度TempUpDown, 0);
            this.Controls.SetChildIndex(this.加熱停止温度TempUpDown, 0);
            this.Controls.SetChildIndex(this.冷却開始温度TempUpDown, 0);
            this.Controls.SetChildIndex(this.冷却停止温度TempUpDown, 0);
            ((System.ComponentModel.ISupportInitialize)(this.加熱停止温度TempUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.加熱開始温度TempUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.冷却停止温度TempUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.冷却開始温度TempUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
