/*
 * Lets the user pick one of two drive operation modes with radio buttons, reads the current mode
 * from a unit, and sends an edited mode back. The mode field and the buttons stay in step through
 * one dictionary used in both directions: setting the Mode property checks the matching button,
 * and checking a button writes the field. Monitor fills Mode from the unit through
 * DriveOperationLibrary. SendIfSet sends Mode only while the base class's IsSetting is true.
 */
using C1.Win.C1List;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    public class DOAS_Step3ModeSettingControl : AbstractDriveOperationSettingControl
    {

        #region フィールド
        /// <summary>
        /// 運転モードの種別。
        /// </summary>
        private DriveOperationDisplayModel.Mode mode = DriveOperationDisplayModel.Mode.Undefined;

        /// <summary>
        /// UI上の <see cref="RadioButton"/> と実モード種別の辞書。
        /// </summary>
        private Dictionary<DriveOperationDisplayModel.Mode, RadioButton> ModeRadioButtons;

        private System.ComponentModel.IContainer components = null;
        private RadioButton 消費電力優先運転モードRadioButton;
        private RadioButton 複数冷房重視運転モードRadioButton;
        private GradientLabel gradientLabel1;

        #endregion

        /// <summary>
        /// 運転モードの値を取得または設定します。
        /// </summary>
        public DriveOperationDisplayModel.Mode Mode
        {
            get
            {
                return this.mode;
            }

            set
            {
                this.mode = value;
                // Refreshes the buttons after every assignment, which is how Monitor gets a mode
                // read from the unit onto the screen.
                MonitorScreen();
            }
        }

        #region コンストラクタ

        /// <summary>
        /// <see cref="DOAS_Step3ModeSettingControl"/> クラスのインスタンスを初期化します。
        /// </summary>
        public DOAS_Step3ModeSettingControl()
        {
            InitializeComponent();
            // Each mode maps to one button, and the event handler searches this dictionary by
            // value to turn a clicked button back into a mode, so a new button must be added here
            // as well as in the designer code.
            ModeRadioButtons = new Dictionary<DriveOperationDisplayModel.Mode, RadioButton>()
            {
                { DriveOperationDisplayModel.Mode.消費電力優先運転モード, this.消費電力優先運転モードRadioButton },
                { DriveOperationDisplayModel.Mode.複数冷房重視運転モード, this.複数冷房重視運転モードRadioButton },
            };
            // Undefined has no entry in the dictionary, so a screen refresh with this value leaves
            // every radio button unchecked.
            this.mode = DriveOperationDisplayModel.Mode.Undefined;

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
            MonitorScreen();
        }

        /// <summary>
        /// 画面の表示設定を行います。
        /// </summary>
        private void MonitorScreen()
        {
            // A mapped mode checks its button, and WinForms unchecks the other radio button in the
            // same container; any other value, Undefined included, clears every radio button that
            // is a direct child of this control.
            if (ModeRadioButtons.TryGetValue(mode, out RadioButton button))
            {
                // 存在するモード
                button.Checked = true;
            }
            else
            {
                // 存在しないモード -> 全て未選択
                foreach (RadioButton radioButton in this.Controls.OfType<RadioButton>())
                {
                    radioButton.Checked = false;
                }
            }
        }

        /// <summary>
        /// ラジオボタンのチェックが変更すした際のイベント処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントのデータ。</param>
        private new void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // ラジオボタンのOffイベントは処理しない
            base.radioButton_CheckedChanged(sender, e);
            // Checking one button unchecks the other, so the handler runs twice per click; the
            // unchecked call is dropped here after the base handler has seen it.
            if (!((RadioButton)sender).Checked)
            {
                return;
            }

            // 押下されたボタンに対応する実モードを取得し、"モード"上に反映する
            DriveOperationDisplayModel.Mode modeType = ModeRadioButtons.FirstOrDefault(kvp => kvp.Value == sender).Key;
            // Writes the field rather than the Mode property, so MonitorScreen is not re-run from
            // inside a CheckedChanged event; a sender missing from the dictionary gives the
            // default pair, so the mode becomes default(Mode).
            this.mode = modeType;
        }

        /// <summary>
        /// 指定したユニットの運転モードを、<see cref="Mode"/> に反映させます。
        /// </summary>
        /// <param name="lib">使用する <see cref="DriveOperationLibrary"/> オブジェクト。</param>
        /// <param name="unit">取得対象のユニット情報。</param>
        public bool Monitor(DriveOperationLibrary lib, UnitAttribute unit)
        {
            DriveOperationDisplayModel.Mode mode = default;
            // On failure Mode keeps its previous value and the buttons are left as they are.
            if (lib.GetDriveOperationMode(unit.Address, out mode))
            {
                // モード取得成功時に画面反映
                Mode = mode;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 運転モードを指定したユニットに設定します。
        /// </summary>
        /// <param name="lib">使用する <see cref="DriveOperationLibrary"/> オブジェクト。</param>
        /// <param name="unit">設定対象のユニット情報。</param>
        /// <returns>コマンド送信に成功した場合は True 失敗した場合はFalse。編集を行っていない場合はnull。何も入力していない場合はnull。</returns>
        public bool? SendIfSet(DriveOperationLibrary lib, UnitAttribute unit)
        {
            // Nothing is sent while IsSetting is false, and null tells the caller nothing was
            // edited, as distinct from a failed send (false).
            return IsSetting
                ? lib.SendModeSetting(unit.Address, Mode) == MnetCommandAnalyzerResult.OK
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
        /// Both radio buttons share radioButton_CheckedChanged, and the ledImageList they draw from
        /// belongs to the base class.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOAS_Step3ModeSettingControl));
            this.消費電力優先運転モードRadioButton = new System.Windows.Forms.RadioButton();
            this.複数冷房重視運転モードRadioButton = new System.Windows.Forms.RadioButton();
            this.gradientLabel1 = new GradientLabel();
            this.SuspendLayout();
            // 
            // ledImageList
            // 
            this.ledImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ledImageList.ImageStream")));
            this.ledImageList.Images.SetKeyName(0, "LedImage0");
            this.ledImageList.Images.SetKeyName(1, "LedImage1");
            // 
            // 消費電力優先運転モードRadioButton
            // 
            resources.ApplyResources(this.消費電力優先運転モードRadioButton, "消費電力優先運転モードRadioButton");
            this.消費電力優先運転モードRadioButton.ImageList = this.ledImageList;
            this.消費電力優先運転モードRadioButton.Name = "消費電力優先運転モードRadioButton";
            this.消費電力優先運転モードRadioButton.TabStop = true;
            this.消費電力優先運転モードRadioButton.UseVisualStyleBackColor = true;
            this.消費電力優先運転モードRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // 複数冷房重視運転モードRadioButton
            // 
            resources.ApplyResources(this.複数冷房重視運転モードRadioButton, "複数冷房重視運転モードRadioButton");
            this.複数冷房重視運転モードRadioButton.ImageList = this.ledImageList;
            this.複数冷房重視運転モードRadioButton.Name = "複数冷房重視運転モードRadioButton";
            this.複数冷房重視運転モードRadioButton.TabStop = true;
            this.複数冷房重視運転モードRadioButton.UseVisualStyleBackColor = true;
            this.複数冷房重視運転モードRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // gradientLabel1
            // 
            this.gradientLabel1.BackColor = System.Drawing.SystemColors.Window;
            this.gradientLabel1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.gradientLabel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.gradientLabel1, "gradientLabel1");
            this.gradientLabel1.Name = "gradientLabel1";
            // 
            // DOAS_Step3ModeSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.消費電力優先運転モードRadioButton);
            this.Controls.Add(this.複数冷房重視運転モードRadioButton);
            this.Controls.Add(this.gradientLabel1);
            this.Name = "DOAS_Step3ModeSettingControl";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.gradientLabel1, 0);
            this.Controls.SetChildIndex(this.複数冷房重視運転モードRadioButton, 0);
            this.Controls.SetChildIndex(this.消費電力優先運転モードRadioButton, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
