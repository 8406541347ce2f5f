/*
 * Edits two DOAS set temperatures, Cold coil and Supply air, through a pair of TempUpDown spin
 * controls. Their ranges come from four bound properties, and their display unit follows
 * IsCelsiusMode. Each bound setter reapplies the range and unit settings of its own spin control,
 * while IsCelsiusMode and the constructor reapply both through setDataSetTemp. Every ValueChanged
 * marks IsSetting and then, unless the control reports an Up or Down last operation, checks the
 * new value against that control's bounds and cancels it if it is out of range. A value that stays
 * in range is kept ordered with Cold coil not above Supply air by stepping the other control once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    using TempUpDown = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.TempUpDown;
    /// <summary>
    /// Derives from AbstractDriveOperationSettingControl, the source of IsActive, IsSetting and the
    /// ledImageList filled in initializeComponent.
    /// </summary>
    public class DOASTempSetSettingControl : AbstractDriveOperationSettingControl
    {
        #region -- 変数群 --
        /// <summary>
        /// The four bound fields have no initializer, so they stay 0 until their properties are
        /// set. The constructor's setDataSetTemp therefore writes 0 as both Maximum and Minimum of
        /// each spin control, replacing the designer's 10 to 32.5, rather than the DefaultValue
        /// figures.
        /// </summary>
        private decimal _coolCoilSlTempMax;
        private decimal _coolCoilSlTempMin;
        private decimal _supplyAirTempMax;
        private decimal _supplyAirTempMin;
        /// <summary>
        /// Read both directly and through IsCelsiusMode; the two always agree because the property
        /// only wraps this field.
        /// </summary>
        private Boolean _celsiusMode;
        /// <summary>
        /// Readonly values fixed in the constructor: every spin step is 0.5, and a threshold of 0
        /// makes the lower-bound checks plain comparisons with the minimum.
        /// </summary>
        private readonly decimal _increment;
        private readonly decimal _thresholdTemperatureDifference;

        #endregion

        #region -- プロパティ --

        /// <summary>
        /// Each bound setter stores its field and reapplies only its own control through
        /// setDataColdCoilSL or setDataSupplyAir, without the BeginUpdate and IsActive wrapping
        /// that setDataSetTemp adds.
        /// </summary>
        [Category("表示")]
        [DefaultValue(13.0)]
        [Description("運転操作 DOAS設定温度 Cold coil温度最大値 を設定します。")]
        public decimal ColdCoilTempMax
        {
            get
            {
                return _coolCoilSlTempMax;
            }
            set
            {
                _coolCoilSlTempMax = value;
                setDataColdCoilSL();
            }
        }

        [Category("表示")]
        [DefaultValue(10.0)]
        [Description("運転操作 DOAS設定温度 Cold coil温度最小値 を設定します。")]
        public decimal ColdCoilTempMin
        {
            get
            {
                return _coolCoilSlTempMin;
            }
            set
            {
                _coolCoilSlTempMin = value;
                setDataColdCoilSL();
            }
        }

        [Category("表示")]
        [DefaultValue(32.5)]
        [Description("運転操作 DOAS設定温度 Supply air温度最大値 を設定します。")]
        public decimal SupplyAirTempMax
        {
            get
            {
                return _supplyAirTempMax;
            }
            set
            {
                _supplyAirTempMax = value;
                setDataSupplyAir();
            }
        }

        [Category("表示")]
        [DefaultValue(10.0)]
        [Description("運転操作 DOAS設定温度 Supply air温度最小値 を設定します。")]
        public decimal SupplyAirTempMin
        {
            get
            {
                return _supplyAirTempMin;
            }
            set
            {
                _supplyAirTempMin = value;
                setDataSupplyAir();
            }
        }

        /// <summary>
        /// Passes Value straight to and from the spin control with no clamping or ordering here;
        /// any ValueChanged the write raises goes through upDownColdCoilSL_ValueChanged.
        /// </summary>
        [Category("表示")]
        [DefaultValue(10.0)]
        [Description("運転操作 DOAS設定温度 Cold coil温度 を設定します。")]
        public decimal ColdCoilTemp
        {
            get
            {
                return upDownColdCoilSL.Value;
            }
            set
            {
                upDownColdCoilSL.Value = value;
            }
        }

        [Category("表示")]
        [DefaultValue(10.0)]
        [Description("運転操作 DOAS設定温度 Supply air温度 を設定します。")]
        public decimal SupplyAirTemp
        {
            get
            {
                return upDownSupplyAir.Value;
            }
            set
            {
                upDownSupplyAir.Value = value;
            }
        }

        [Category("表示")]
        [DefaultValue(true)]
        [Description("運転操作 DOAS設定温度 温度表示形式 を設定します。")]
        public Boolean IsCelsiusMode
        {
            get
            {
                return _celsiusMode;
            }
            set
            {
                _celsiusMode = value;
                // Changing the unit reapplies both controls, switching the displayed unit and the
                // decimal places between 1 for Celsius and 0 for Fahrenheit.
                setDataSetTemp();
            }
        }
        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DOASTempSetSettingControl()
        {
            // InitializeComponentを呼び出す必要があります。
            initializeComponent();

            // The readonly fields can only be assigned here; initializeComponent runs first so the
            // spin controls exist before setDataSetTemp configures them.
            _celsiusMode = true;
            _increment = 0.5m;
            _thresholdTemperatureDifference = 0.0m;

            setDataSetTemp();
        }

        /// <summary>
        ///     ColdCoilSL ValueChanged Event
        /// </summary>
        private void upDownColdCoilSL_ValueChanged(object sender, EventArgs e)
        {
            // Set before the early return, so spin-button changes still mark the control as
            // changed even though they skip the checks below.
            IsSetting = true;

            // Range and ordering checks run only when LastOperation is something other than Up or
            // Down, such as the Interlock value that setDataColdCoilSL writes before changing the
            // bounds.
            if (upDownColdCoilSL.LastOperation is TempUpDown.TempLastOperation.Up or TempUpDown.TempLastOperation.Down)
                return;

            // Cold coil設定値が、Cold coil温度最大値を超えてはならない
            decimal tempColdCoil = changeTempMall(upDownColdCoilSL.Value, IsCelsiusMode);
            // Value and bound go through changeTempMall with the same flag, so both are compared
            // in one unit; in Celsius mode both are used unchanged.
            decimal tempMax = changeTempMall(_coolCoilSlTempMax, _celsiusMode);
            if (tempColdCoil > tempMax)
            {
                // An entry above the maximum is handed to CancelInputValue and nothing else runs,
                // so the ordering step below is skipped.
                upDownColdCoilSL.CancelInputValue();
                return;
            }

            // Cold coil設定値が、Cold coil温度最小値未満となってはならない。
            decimal tempMin = changeTempMall(_coolCoilSlTempMin, _celsiusMode);
            // The threshold is doubled in Fahrenheit mode, but with
            // _thresholdTemperatureDifference at 0 it is 0 in both units. For example, in Celsius
            // with a minimum of 10, an entry of 9.5 is below 10 + 0 and is cancelled, while 10.0
            // passes.
            decimal tempThreshold = _thresholdTemperatureDifference * (_celsiusMode ? 1.0m : 2.0m);
            if (tempColdCoil < tempMin + tempThreshold)
            {
                upDownColdCoilSL.CancelInputValue();
                return;
            }

            // Cold coil設定値が、Supply air設定値を超えてはならない
            decimal tempSupplyAir = changeTempMall(upDownSupplyAir.Value, IsCelsiusMode);
            if (tempColdCoil > tempSupplyAir)
            {
                // Supply air is stepped up through a single UpButton call rather than assigned,
                // whatever the size of the gap; for example, Cold coil 21.0 against Supply air
                // 20.0 gives one step. Any ValueChanged that step raises runs
                // upDownSupplyAir_ValueChanged.
                upDownSupplyAir.UpButton();
            }
        }

        /// <summary>
        ///     SupplyAir ValueChanged Event
        /// </summary>
        private void upDownSupplyAir_ValueChanged(object sender, EventArgs e)
        {
            // As in the Cold coil handler, IsSetting is set before any early return.
            IsSetting = true;

            if (upDownSupplyAir.LastOperation is TempUpDown.TempLastOperation.Up or TempUpDown.TempLastOperation.Down)
                return;

            // Supply air設定値が、Supply air温度最大値を超えてはならない
            decimal tempSupplyAir = changeTempMall(upDownSupplyAir.Value, IsCelsiusMode);
            // Same maximum, minimum and threshold rules as the Cold coil handler, applied to
            // Supply air's own bounds and with the same unit conversion on both sides.
            decimal tempMax = changeTempMall(_supplyAirTempMax, _celsiusMode);
            if (tempSupplyAir > tempMax)
            {
                upDownSupplyAir.CancelInputValue();
                return;
            }

            // Supply air設定値が、Supply air温度最小値未満となってはならない。
            decimal tempMin = changeTempMall(_supplyAirTempMin, _celsiusMode);
            decimal tempThreshold = _thresholdTemperatureDifference * (_celsiusMode ? 1.0m : 2.0m);
            if (tempSupplyAir < tempMin + tempThreshold)
            {
                upDownSupplyAir.CancelInputValue();
                return;
            }

            // Cold coil設定値が、Supply air設定値を超えてはならない
            decimal tempColdCoilSl = changeTempMall(upDownColdCoilSL.Value, IsCelsiusMode);
            if (tempSupplyAir < tempColdCoilSl)
            {
                // The mirror case lowers Cold coil by one DownButton call when Supply air drops
                // below it, for example Supply air 15.0 against Cold coil 16.0, and leaves Supply
                // air as entered.
                upDownColdCoilSL.DownButton();
            }
        }

        /// <summary>
        ///     DOAS設定温度を設定・取得する際のdataをセットする
        /// </summary>
        private void setDataSetTemp()
        {
            // ユーザーインターフェイスの動作停止（描画などの軽減）
            WndMsg.BeginUpdate(this);

            // Saves IsActive, forces it true while both controls are reconfigured and restores it
            // in finally. Update suspension is also ended there even if a setter throws.
            Boolean wasActive = IsActive;
            try
            {
                IsActive = true;

                // Cold coil is configured before Supply air. Each call writes LastOperation as
                // Interlock first, so any value change caused by the new settings goes through the
                // range and ordering checks.
                setDataColdCoilSL();
                setDataSupplyAir();
            }
            finally
            {
                IsActive = wasActive;

                // ユーザーインターフェイスの動作再開
                WndMsg.EndUpdate(this);
                Refresh();
            }
        }

        /// <summary>
        ///     UpDown(ColdCoil)の値をセットする
        /// </summary>
        private void setDataColdCoilSL()
        {
            // Because Interlock is written before the bounds, handlers fired by the assignments
            // that follow do not take the Up/Down early return.
            upDownColdCoilSL.LastOperation = TempUpDown.TempLastOperation.Interlock;
            upDownColdCoilSL.TempDisplayUnit = _celsiusMode ? TempUpDown.TempUnitMode.Celsius : TempUpDown.TempUnitMode.Fahrenheit;
            // The display unit follows the mode while TempChangeUnit stays Celsius in both,
            // matching changeTempMall's treatment of Value and the bounds as Celsius.
            upDownColdCoilSL.TempChangeUnit = TempUpDown.TempUnitMode.Celsius;
            upDownColdCoilSL.Maximum = _coolCoilSlTempMax;
            upDownColdCoilSL.Minimum = _coolCoilSlTempMin;
            upDownColdCoilSL.IsBuAuTempMode = false;
            // Celsius shows one decimal place and Fahrenheit none; the 0.5 Increment applies in
            // both.
            upDownColdCoilSL.DecimalPlaces = _celsiusMode ? 1 : 0;
            upDownColdCoilSL.Increment = _increment;
        }

        /// <summary>
        /// UpDown(SupplyAir)の値をセットする
        /// </summary>
        private void setDataSupplyAir()
        {
            // Same sequence as setDataColdCoilSL, using the Supply air bounds.
            upDownSupplyAir.LastOperation = TempUpDown.TempLastOperation.Interlock;
            upDownSupplyAir.TempDisplayUnit = _celsiusMode ? TempUpDown.TempUnitMode.Celsius : TempUpDown.TempUnitMode.Fahrenheit;
            upDownSupplyAir.TempChangeUnit = TempUpDown.TempUnitMode.Celsius;
            upDownSupplyAir.Maximum = _supplyAirTempMax;
            upDownSupplyAir.Minimum = _supplyAirTempMin;
            upDownSupplyAir.IsBuAuTempMode = false;
            upDownSupplyAir.DecimalPlaces = _celsiusMode ? 1 : 0;
            upDownSupplyAir.Increment = _increment;
        }


        /// <summary>
        /// 摂氏から、指定した単位に変換します。
        /// </summary>
        /// <param name="valueCelsius">値</param>
        /// <param name="celsius">true=摂氏 false=華氏</param>
        /// <returns>変換後の値</returns>
        private decimal changeTempMall(decimal valueCelsius, Boolean celsius)
        {
            // In Celsius mode the value is returned as it is; otherwise it is converted by
            // SearchFTemp through double and back to decimal.
            return celsius ? valueCelsius : (decimal)SearchFTempMethod.SearchFTemp((double)valueCelsius, 1);
        }

        #region -- WindowsFormデザイナで作成されたコード --
        /// <summary>
        ///  使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(Boolean disposing)
        {
            // Releases the components container only when disposing is true and it exists;
            // base.Dispose runs in every case.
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
            // Both spin controls are wrapped in BeginInit and EndInit so their Maximum, Minimum
            // and Value are applied as one initialization.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DOASTempSetSettingControl));
            this.upDownSupplyAir = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.TempUpDown();
            this.upDownColdCoilSL = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.TempUpDown();
            this.gradientLabelTemp01 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.gradientLabelTempColdCoil = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this.gradientLabelTempSupplyAir = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            ((System.ComponentModel.ISupportInitialize)(this.upDownSupplyAir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownColdCoilSL)).BeginInit();
            this.SuspendLayout();
            // 
            // ledImageList
            // 
            this.ledImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ledImageList.ImageStream")));
            this.ledImageList.Images.SetKeyName(0, "Close.ico");
            this.ledImageList.Images.SetKeyName(1, "Start.ico");
            // 
            // upDownSupplyAir
            // 
            this.upDownSupplyAir.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.upDownSupplyAir, "upDownSupplyAir");
            // The int[] decimal form stores the low, middle and high bits plus a flags word whose
            // bits 16 to 23 hold the scale. 65536 is scale 1, so 325 becomes 32.5, while Minimum
            // 10 and Value 20 use scale 0.
            this.upDownSupplyAir.Maximum = new decimal(new int[] {
            325,
            0,
            0,
            65536});
            this.upDownSupplyAir.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDownSupplyAir.Name = "upDownSupplyAir";
            // ReadOnly stops typing into the text box, so values change through the spin buttons
            // or code.
            this.upDownSupplyAir.ReadOnly = true;
            this.upDownSupplyAir.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // Attached after Value is set to 20, so the designer value does not run the checks.
            this.upDownSupplyAir.ValueChanged += new System.EventHandler(this.upDownSupplyAir_ValueChanged);
            // 
            // upDownColdCoilSL
            // 
            this.upDownColdCoilSL.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.upDownColdCoilSL, "upDownColdCoilSL");
            this.upDownColdCoilSL.Maximum = new decimal(new int[] {
            325,
            0,
            0,
            65536});
            this.upDownColdCoilSL.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDownColdCoilSL.Name = "upDownColdCoilSL";
            this.upDownColdCoilSL.ReadOnly = true;
            this.upDownColdCoilSL.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.upDownColdCoilSL.ValueChanged += new System.EventHandler(this.upDownColdCoilSL_ValueChanged);
            // 
            // gradientLabelTemp01
            // 
            this.gradientLabelTemp01.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabelTemp01.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.gradientLabelTemp01.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabelTemp01, "gradientLabelTemp01");
            this.gradientLabelTemp01.Name = "gradientLabelTemp01";
            // 
            // gradientLabelTempColdCoil
            // 
            this.gradientLabelTempColdCoil.BackColor = System.Drawing.Color.LightGray;
            this.gradientLabelTempColdCoil.BackColor2 = System.Drawing.Color.LightGray;
            this.gradientLabelTempColdCoil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gradientLabelTempColdCoil.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabelTempColdCoil, "gradientLabelTempColdCoil");
            this.gradientLabelTempColdCoil.Name = "gradientLabelTempColdCoil";
            // 
            // gradientLabelTempSupplyAir
            // 
            this.gradientLabelTempSupplyAir.BackColor = System.Drawing.Color.LightGray;
            this.gradientLabelTempSupplyAir.BackColor2 = System.Drawing.Color.LightGray;
            this.gradientLabelTempSupplyAir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gradientLabelTempSupplyAir.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabelTempSupplyAir, "gradientLabelTempSupplyAir");
            this.gradientLabelTempSupplyAir.Name = "gradientLabelTempSupplyAir";
            // 
            // DOASTempSetSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.upDownSupplyAir);
            this.Controls.Add(this.upDownColdCoilSL);
            this.Controls.Add(this.gradientLabelTempColdCoil);
            this.Controls.Add(this.gradientLabelTempSupplyAir);
            this.Controls.Add(this.gradientLabelTemp01);
            this.Name = "DOASTempSetSettingControl";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.gradientLabelTemp01, 0);
            this.Controls.SetChildIndex(this.gradientLabelTempSupplyAir, 0);
            this.Controls.SetChildIndex(this.gradientLabelTempColdCoil, 0);
            this.Controls.SetChildIndex(this.upDownColdCoilSL, 0);
            // Each SetChildIndex(…, 0) brings its control to the front, ending with
            // upDownSupplyAir frontmost and gradientLabelTemp01 behind the other four.
            this.Controls.SetChildIndex(this.upDownSupplyAir, 0);
            ((System.ComponentModel.ISupportInitialize)(this.upDownSupplyAir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownColdCoilSL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Both spin controls are constructed before either handler is attached, which matters
        /// because each handler reads the other control.
        /// </summary>
        private TempUpDown upDownSupplyAir;
        private TempUpDown upDownColdCoilSL;
        private GradientLabel gradientLabelTemp01;
        private GradientLabel gradientLabelTempColdCoil;
        private GradientLabel gradientLabelTempSupplyAir;
        private IContainer components;
        #endregion
    }
}
