/*
 * Edits one VB entry whose level is a signed offset around 800. A cooling/heating button picks the
 * direction, a numeric box the distance (0 to 800), and a second button the fixed flag. Initialize
 * clamps the given model into currentVBSetting and splits its level into direction and distance
 * for the controls. VBSetting does the reverse on every read, building a new model from the
 * controls' current state. The controls, not currentVBSetting, therefore hold the edited value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationHVRF;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    public class VBControl : UserControl
    {
        #region property

        /// <summary>
        /// VBのNo
        /// </summary>
        public int? VBNo { get; set; }
        /// <summary>
        /// VB状態
        /// </summary>
        public VBSettingModel VBSetting
        {
            get
            {
                // Heating adds the box value to 800 and cooling subtracts it: heating with 300
                // gives 1100, cooling with 300 gives 500, and 0 gives 800 either way.
                return new VBSettingModel { IsFixed = (this.btnFixed.State == (int)VBControl.VBFixed.Fixed) ? true : false, Level = (this.btnCH.State == (int)VBControl.VBCHState.Heating) ? VBFullOpenLevel + (int)this.nudVBLevel.Value : VBFullOpenLevel - (int)this.nudVBLevel.Value };
            }
        }

        #endregion

        #region enum
        /// <summary>
        /// Order matches btnFixed.State: 0 fixed, 1 cancelled.
        /// </summary>
        public enum VBFixed
        {
            Fixed,      //Fixed有効
            Cancel      //Fixedキャンセル
        }
        /// <summary>
        /// Order matches btnCH.State and the caption list set in Initialize: 0 cooling, 1 heating.
        /// </summary>
        public enum VBCHState
        {
            Coolong,   //冷房
            Heating    //暖房
        }
        #endregion

        #region constant

        /// <summary>
        /// VB開度最大値
        /// </summary>
        private const int VBMaxOpeningLevel = 1600;
        /// <summary>
        /// VB開度最小値
        /// </summary>
        private const int VBMinOpeningLevel = 0;
        /// <summary>
        /// フル開状態開度
        /// </summary>
        private const int VBFullOpenLevel = 800;
        /// <summary>
        /// フル開状態からのVB開度初期値
        /// </summary>
        private const int DefaultVBLevel = 0;

        #endregion

        #region field

        /// <summary>
        /// 確認済みのVB状態
        /// </summary>
        private VBSettingModel currentVBSetting;

        private System.ComponentModel.IContainer components = null;

        private StateButton btnCH;

        private NumericUpDown nudVBLevel;

        private StateButton btnFixed;

        private Label labelNo;

        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VBControl()
        {
            InitializeComponent();

            // Keeps currentVBSetting non-null before Initialize runs; EnsureValidVbSetting also
            // never returns null.
            this.currentVBSetting = new VBSettingModel();
        }

        #endregion

        #region method

        /// <summary>
        /// VB状態初期化
        /// </summary>
        /// <param name="vbSetting"></param>
        public void Initialize(VBSettingModel vbSetting, int? vbNo)
        {
            this.VBNo = vbNo;

            // A null number leaves the label's previous text; 0 shows "a" and 2 shows "c".
            if (vbNo != null)
            {
                this.labelNo.Text = new string((char)('a' + vbNo), 1);
            }

            this.btnCH.StateText = new List<string>()
            {
                Properties.Resources.VBControl_VBStateCoolingLabel,
                Properties.Resources.VBControl_VBStateHeatingLabel
            };

            this.btnFixed.StateText = new List<string>()
            {
                Properties.Resources.SVControl_ValveFixedLabel,
                Properties.Resources.SVControl_ValveCancelLabel
            };

            // The box holds the distance from 800, so its range is 0 to 1600 - 800 = 800, which
            // covers every level the clamp allows.
            this.nudVBLevel.Maximum = VBMaxOpeningLevel - VBFullOpenLevel;
            this.nudVBLevel.Minimum = VBMinOpeningLevel;

            this.currentVBSetting = EnsureValidVbSetting(vbSetting);

            // A null model takes its direction from the default level. A given model sets the
            // direction only when its distance from 800 is nonzero, so level 800 leaves btnCH as
            // it was, 1200 sets heating and 500 sets cooling.
            if (vbSetting == null)
            {
                this.btnCH.State = ConvertVBLevelToState(this.currentVBSetting.Level);
            }
            else if (ConvertLevelToOpening(this.currentVBSetting.Level) != 0)
            {
                this.btnCH.State = ConvertVBLevelToState(this.currentVBSetting.Level);
            }

            // The distance shown is |level - 800|, so 1200 and 400 both show 400 and btnCH tells
            // them apart.
            this.nudVBLevel.Text = ConvertLevelToOpening(this.currentVBSetting.Level).ToString();

            // Fixed maps to state 0 and cancelled to state 1.
            this.btnFixed.State = (this.currentVBSetting.IsFixed == true) ? (int)VBFixed.Fixed : (int)VBFixed.Cancel;
        }

        /// <summary>
        /// VB状態が正しい値か確認する
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        private VBSettingModel EnsureValidVbSetting(VBSettingModel setting)
        {
            if (setting == null)
            {
                return new VBSettingModel();
            }

            // The clamps below act on the caller's object and hold levels to 0 to 1600; for
            // example, 1700 becomes 1600.
            var result = setting;

            // VB状態
            if (result.Level < VBMinOpeningLevel)
            {
                result.Level = VBMinOpeningLevel;
            }
            else if (result.Level > VBMaxOpeningLevel)
            {
                result.Level = VBMaxOpeningLevel;
            }

            return result;
        }

        /// <summary>
        /// VBレベルからVBレベル状態を取得する
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        private int ConvertVBLevelToState(int level)
        {
            // Exactly 800 counts as cooling; only levels above 800 are heating.
            var result = (int)VBCHState.Coolong;

            if (level - VBFullOpenLevel > 0)
            {
                result = (int)VBCHState.Heating;
            }

            return result;
        }

        /// <summary>
        /// VB開放時状態からVB開度を取得する
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        private int ConvertLevelToOpening(int level)
        {
            // The direction is dropped here; ConvertVBLevelToState recovers it from the same
            // level.
            return Math.Abs(level - VBFullOpenLevel);
        }
        #endregion

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the StateText captions loaded here from resources are replaced in
        /// Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VBControl));
            this.nudVBLevel = new System.Windows.Forms.NumericUpDown();
            this.labelNo = new System.Windows.Forms.Label();
            this.btnFixed = new StateButton();
            this.btnCH = new StateButton();
            ((System.ComponentModel.ISupportInitialize)(this.nudVBLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // nudVBLevel
            // 
            this.nudVBLevel.Location = new System.Drawing.Point(1, 73);
            this.nudVBLevel.Name = "nudVBLevel";
            this.nudVBLevel.Size = new System.Drawing.Size(82, 22);
            this.nudVBLevel.TabIndex = 2;
            this.nudVBLevel.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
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
            // 
            // btnCH
            // 
            this.btnCH.Location = new System.Drawing.Point(1, 30);
            this.btnCH.Name = "btnCH";
            this.btnCH.Size = new System.Drawing.Size(82, 28);
            this.btnCH.State = 0;
            this.btnCH.StateText = ((System.Collections.Generic.List<string>)(resources.GetObject("btnCH.StateText")));
            this.btnCH.TabIndex = 1;
            this.btnCH.UseVisualStyleBackColor = true;
            // 
            // VBControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelNo);
            this.Controls.Add(this.btnFixed);
            this.Controls.Add(this.nudVBLevel);
            this.Controls.Add(this.btnCH);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Name = "VBControl";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(84, 140);
            ((System.ComponentModel.ISupportInitialize)(this.nudVBLevel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
