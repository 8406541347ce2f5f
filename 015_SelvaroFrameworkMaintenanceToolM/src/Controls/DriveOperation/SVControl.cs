/*
 * Edits one valve entry. A three-state button picks the MV opening, a numeric box holds the FCV
 * opening, and a second button toggles the fixed flag. Initialize must run first: it sets the
 * captions and box range, clamps the given model, and copies it into the controls. After that, the
 * click and Validated handlers write each control's value back into SVSetting. SVSetting is the
 * object passed to Initialize (or a new one when null), so edits reach whoever holds that model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    public class SVControl : UserControl
    {
        #region property

        /// <summary>
        /// SVのNo
        /// </summary>
        public int SVNo { get; set; }

        /// <summary>
        /// SV状態
        /// </summary>
        public SVSettingModel SVSetting { get; private set; }

        #endregion

        #region enum

        /// <summary>
        /// Values match btnMV.State indices and the caption order set in Initialize: 0 closed, 1
        /// middle, 2 open.
        /// </summary>
        public enum MvLevel
        {
            Close, //全閉
            Mid, //中間開度
            Open //全開
        }

        /// <summary>
        /// Values match btnFixed.State: 0 means fixed and 1 cancelled; Initialize and
        /// HandleButtonFixed_Click both rely on this order.
        /// </summary>
        public enum SVFixed
        {
            Fixed, //アクティブ固定
            Cancel //解除
        }

        #endregion

        #region constant

        #region SV開度

        private const int CloseOpening = 85;

        private const int MidOpening = 800;

        private const int OpenOpening = 1600;

        #endregion

        #region 調整弁開度

        /// <summary>
        /// HighestOpening and LowestOpening bound both levels in EnsureValidSVSetting, the numeric
        /// box range and the thresholds in ConvertMVLevelToState.
        /// </summary>
        private const int HighestOpening = 1600;

        private const int LowestOpening = 85;

        #endregion

        #endregion

        #region field

        private System.ComponentModel.IContainer components = null;

        private StateButton btnMV;

        private NumericUpDown nudFCVLevel;

        private StateButton btnFixed;

        private Label labelNo;

        #endregion

        #region constructor

        public SVControl()
        {
            InitializeComponent();

            // Gives SVSetting a non-null default, so the handlers have a model to write to before
            // Initialize supplies one.
            SVSetting = new SVSettingModel();
        }

        #endregion

        #region method

        /// <summary>
        /// MVボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleButtonMV_Click(object sender, EventArgs e)
        {
            // Reads the button's state as it is when the click is handled; ConvertMVStateToLevel
            // turns 0, 1 or 2 into 85, 800 or 1600.
            SVSetting.MVLevel = ConvertMVStateToLevel(btnMV.State);
        }

        /// <summary>
        /// 調整弁開度変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleNumericUpDBFCVLevel_Validated(object sender, EventArgs e)
        {
            // Runs when focus leaves the box and validation succeeds, so the model changes once
            // per edit rather than on each keystroke.
            SVSetting.FCVLevel = (int)nudFCVLevel.Value;
        }

        /// <summary>
        /// フラグ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleButtonFixed_Click(object sender, EventArgs e)
        {
            SVSetting.IsFixed = btnFixed.State == (int)SVFixed.Fixed;
        }


        #region データ受け渡し

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="svSetting"></param>
        /// <param name="svNo"></param>
        public void Initialize(SVSettingModel svSetting, int svNo)
        {
            SVNo = svNo;
            // Turns the number into a letter: 0 shows "a" and 3 shows "d".
            labelNo.Text = ((char)('a' + svNo)).ToString();

            this.btnMV.StateText = new List<string>()
            {
                Properties.Resources.SVControl_ValveStateCloseLabel,
                Properties.Resources.SVControl_ValveStateMidLabel,
                Properties.Resources.SVControl_ValveStateOpenLabel
            };

            this.btnFixed.StateText = new List<string>()
            {
                Properties.Resources.SVControl_ValveFixedLabel,
                Properties.Resources.SVControl_ValveCancelLabel
            };


            // Uses the same 85 to 1600 range that EnsureValidSVSetting clamps to, and is set
            // before the model values are loaded.
            nudFCVLevel.Maximum = HighestOpening;
            nudFCVLevel.Minimum = LowestOpening;

            // Clamping happens before the controls are filled, so each control gets a value inside
            // its range; for example, FCVLevel 2000 becomes 1600 and MVLevel 10 becomes 85.
            SVSetting = EnsureValidSVSetting(svSetting);

            // Level 1600 maps to open and 85 to closed; anything between, such as 800 or 1200,
            // maps to middle.
            btnMV.State = ConvertMVLevelToState(SVSetting.MVLevel);

            nudFCVLevel.Text = SVSetting.FCVLevel.ToString();

            // 0 is SVFixed.Fixed and 1 is SVFixed.Cancel.
            btnFixed.State = SVSetting.IsFixed ? 0 : 1;
        }

        /// <summary>
        /// SV状態が正しい値か確認する
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        private SVSettingModel EnsureValidSVSetting(SVSettingModel setting)
        {
            // Null yields a new default model, which is returned as constructed without the clamps
            // below.
            if (setting == null)
            {
                return new SVSettingModel();
            }

            // No copy is made, so the clamps below change the caller's object, which Initialize
            // then keeps as SVSetting.
            var result = setting;

            // 開状態
            if (result.MVLevel < LowestOpening)
            {
                result.MVLevel = LowestOpening;
            }
            else if (result.MVLevel > HighestOpening)
            {
                result.MVLevel = HighestOpening;
            }

            // 調整弁開度
            if (result.FCVLevel < LowestOpening)
            {
                result.FCVLevel = LowestOpening;
            }
            else if (result.FCVLevel > HighestOpening)
            {
                result.FCVLevel = HighestOpening;
            }
            return result;
        }

        /// <summary>
        /// MVレベルからMVレベル状態を取得する
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        private int ConvertMVLevelToState(int level)
        {
            // Middle is the result for every level strictly between 85 and 1600.
            var result = (int)MvLevel.Mid;

            // The >= and <= tests let out-of-range values still pick an end state; for example,
            // 2000 gives Open and 0 gives Close.
            if (level >= HighestOpening)
            {
                result = (int)MvLevel.Open;
            }
            else if (level <= LowestOpening)
            {
                result = (int)MvLevel.Close;
            }

            return result;
        }

        /// <summary>
        /// MVレベル状態からMVレベルを取得する
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>

        private int ConvertMVStateToLevel(int state)
        {
            switch (state)
            {
                case (int)MvLevel.Close:
                    return LowestOpening;

                case (int)MvLevel.Mid:
                    return MidOpening;

                case (int)MvLevel.Open:
                    return HighestOpening;

                // Any state outside 0 to 2 falls back to the middle opening, 800.
                default:
                    return MidOpening;
            }
        }

        #endregion

        #endregion

        #region designer

        /// <summary>
        /// Releases designer components, then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The StateText captions loaded here from resources are replaced when
        /// Initialize runs, and the handlers wired here are the only route from the controls back
        /// to SVSetting.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SVControl));
            this.nudFCVLevel = new System.Windows.Forms.NumericUpDown();
            this.labelNo = new System.Windows.Forms.Label();
            this.btnFixed = new StateButton();
            this.btnMV = new StateButton();
            ((System.ComponentModel.ISupportInitialize)(this.nudFCVLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // nudFCVLevel
            // 
            this.nudFCVLevel.Location = new System.Drawing.Point(1, 73);
            this.nudFCVLevel.Name = "nudFCVLevel";
            this.nudFCVLevel.Size = new System.Drawing.Size(82, 22);
            this.nudFCVLevel.TabIndex = 2;
            this.nudFCVLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudFCVLevel.Validated += new System.EventHandler(this.HandleNumericUpDBFCVLevel_Validated);
            // 
            // labelNo
            // 
            this.labelNo.Location = new System.Drawing.Point(2, 1);
            this.labelNo.Name = "labelNo";
            this.labelNo.Size = new System.Drawing.Size(80, 20);
            this.labelNo.TabIndex = 0;
            this.labelNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFixed
            // 
            this.btnFixed.Location = new System.Drawing.Point(1, 109);
            this.btnFixed.Name = "btnFixed";
            this.btnFixed.Size = new System.Drawing.Size(82, 28);
            this.btnFixed.State = 0;
            this.btnFixed.StateText = ((System.Collections.Generic.List<string>)(resources.GetObject("btnFixed.StateText")));
            this.btnFixed.TabIndex = 3;
            this.btnFixed.UseVisualStyleBackColor = true;
            this.btnFixed.Click += new System.EventHandler(this.HandleButtonFixed_Click);
            // 
            // btnMV
            // 
            this.btnMV.Location = new System.Drawing.Point(1, 30);
            this.btnMV.Name = "btnMV";
            this.btnMV.Size = new System.Drawing.Size(82, 28);
            this.btnMV.State = 0;
            this.btnMV.StateText = ((System.Collections.Generic.List<string>)(resources.GetObject("btnMV.StateText")));
            this.btnMV.TabIndex = 1;
            this.btnMV.UseVisualStyleBackColor = true;
            this.btnMV.Click += new System.EventHandler(this.HandleButtonMV_Click);
            // 
            // SVControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelNo);
            this.Controls.Add(this.btnFixed);
            this.Controls.Add(this.nudFCVLevel);
            this.Controls.Add(this.btnMV);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Name = "SVControl";
            this.Size = new System.Drawing.Size(84, 140);
            ((System.ComponentModel.ISupportInitialize)(this.nudFCVLevel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
