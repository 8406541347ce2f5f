/*
 * Shows the fan setting as a row of radio buttons and keeps the selection in step with a stored
 * fan value. WindVelocityType and HasAutoWindVelocity decide which buttons are visible and which
 * of five fixed slots each one takes. Fan decides which button is checked. User clicks flow back
 * into the stored value through radioButton_CheckedChanged. Monitor reads the fan value from the
 * library into Fan, and SendIfSet writes Fan back, but only while IsSetting is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using MtDriveOperationDisplayModel = Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationDisplayModel;
using MtFan = Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationDisplayModel.Fan;
using MtICFunctionWindVelocityType = Selvaro.Framework.MaintenanceTool.MtNetLibrary.ICFunctionMonitorModel.ICFunctionWindVelocityType;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    /// 風量設定コントロールです。
    /// </summary>
    public partial class WindVelocitySettingControl : AbstractDriveOperationSettingControl
    {
        #region properties

        /// <summary>
        /// Backing value for Fan. It is written both by the Fan setter and by the CheckedChanged
        /// handler, so it always names the last button checked, whether in code or by the user.
        /// </summary>
        private MtFan _Fan;

        /// <summary>
        /// <summary>運転操作 ファン</summary> を設定します。
        /// </summary>
        [Category("表示")]
        [DefaultValue(MtFan.Unknown)]
        [Description("運転操作 ファン を設定します。")]
        public MtFan Fan
        {
            get { return _Fan; }
            set
            {
                _Fan = value;
                // Only the check state is refreshed here, not the layout. If the value names a
                // button hidden by the current WindVelocityType, that button becomes checked even
                // though it cannot be seen.
                SetLabelTextAndLedImage();
            }
        }

        /// <summary>
        /// Selects one of the layout methods below. The constructor initializes it to Three, which
        /// matches the DefaultValue attribute.
        /// </summary>
        private MtICFunctionWindVelocityType _WindVelocityType;

        /// <summary>
        /// <summary>運転操作 風量段数</summary> を設定します。
        /// </summary>
        [Category("表示")]
        [DefaultValue(MtICFunctionWindVelocityType.Three)]
        [Description("運転操作 風量段数 を設定します。")]
        public MtICFunctionWindVelocityType WindVelocityType
        {
            get { return _WindVelocityType; }
            set
            {
                _WindVelocityType = value;
                // Layout runs before the check is reapplied, so the button for the current Fan is
                // re-checked after visibility has been reset.
                SetRadioButtonsVisibility();
                SetLabelTextAndLedImage();
            }
        }

        /// <summary>
        /// Adds the auto wind-velocity button to layouts One, Two, Three, Six, Seven and Eight.
        /// Four and Five show that button whatever this value is.
        /// </summary>
        private bool _HasAutoWindVelocity;

        /// <summary>
        /// <summary>運転操作 風量自動有無</summary> を設定します。
        /// </summary>
        [Category("表示")]
        [DefaultValue(false)]
        [Description("運転操作 風量自動有無 を設定します。")]
        public bool HasAutoWindVelocity
        {
            get { return _HasAutoWindVelocity; }
            set
            {
                // As with WindVelocityType, the layout is rebuilt first and the check state
                // reapplied afterwards.
                _HasAutoWindVelocity = value;
                SetRadioButtonsVisibility();
                SetLabelTextAndLedImage();
            }
        }

        #endregion
        #region instance fields

        /// <summary>
        /// Five slot positions 109 pixels apart on one row (x = 143, 252, 361, 470, 579; y = 1).
        /// Every layout method indexes 0 to 4 at most, so a layout needs no more than five visible
        /// buttons.
        /// </summary>
        private readonly List<Point> _radioButtonPoints = new List<Point>
        {
            new Point(143, 1),
            new Point(252, 1),
            new Point(361, 1),
            new Point(470, 1),
            new Point(579, 1)
        };

        #endregion
        #region constructors

        /// <summary>
        /// <see cref="WindVelocitySettingControl"/> クラスのインスタンスを作成します。
        /// </summary>
        public WindVelocitySettingControl()
        {
            // Builds the child controls first, because SetLabelTextAndLedImage below uses the
            // radio button fields.
            InitializeComponent();

            // Fields are set directly rather than through the properties, so
            // SetRadioButtonsVisibility does not run here. Visibility stays as the designer
            // resources left it until WindVelocityType or HasAutoWindVelocity is assigned.
            _Fan = MtFan.Unknown;
            _WindVelocityType = MtICFunctionWindVelocityType.Three;
            _HasAutoWindVelocity = false;

            // 描画を更新
            SetLabelTextAndLedImage();
        }

        #endregion
        #region instance methods

        /// <inheritdoc />
        protected override void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            var radioButton = sender as RadioButton;

            // The base handler is called before the Checked test, so it sees unchecking events as
            // well as checking ones.
            base.radioButton_CheckedChanged(sender, e);

            // Checking one radio button unchecks the others in the same container, so each user
            // change raises two events. Only the one for the newly checked button updates _Fan.
            if (!radioButton.Checked) return;

            // A sender that matches none of the eight buttons leaves _Fan unchanged.
            if (radioButton.Equals(radioButton_Auto))
            {
                _Fan = MtFan.Auto;
            }
            else if (radioButton.Equals(radioButton_Hi))
            {
                _Fan = MtFan.Hi;
            }
            else if (radioButton.Equals(radioButton_Med))
            {
                _Fan = MtFan.Med;
            }
            else if (radioButton.Equals(radioButton_Mid))
            {
                _Fan = MtFan.Mid;
            }
            else if (radioButton.Equals(radioButton_Slow))
            {
                _Fan = MtFan.Slow;
            }
            else if (radioButton.Equals(radioButton_Low))
            {
                _Fan = MtFan.Low;
            }
            else if (radioButton.Equals(radioButton_Std))
            {
                _Fan = MtFan.Std;
            }
            else if (radioButton.Equals(radioButton_AutoWindVelocity))
            {
                _Fan = MtFan.AutoWindVelocity;
            }
        }

        /// <summary>
        /// ラジオボタンの表示設定を行います。
        /// </summary>
        private void SetRadioButtonsVisibility()
        {
            // Suspends redrawing while buttons are hidden and moved, so the intermediate states
            // are never painted. EndUpdate in the finally block restores drawing even if a layout
            // step throws.
            WndMsg.BeginUpdate(this);
            // Keeps the caller's IsActive so it can be restored after the temporary override
            // below.
            var isActive = this.IsActive;
            try
            {
                // IsActive is forced on while the visibility and locations change. The finally
                // block restores the saved value.
                this.IsActive = true;
                // Every button is hidden first, so after the switch only the buttons the chosen
                // layout turns on are visible.
                radioButton_Auto.Visible = false;
                radioButton_Hi.Visible = false;
                radioButton_Med.Visible = false;
                radioButton_Mid.Visible = false;
                radioButton_Slow.Visible = false;
                radioButton_Low.Visible = false;
                radioButton_Std.Visible = false;
                radioButton_AutoWindVelocity.Visible = false;

                switch (_WindVelocityType)
                {
                    case MtICFunctionWindVelocityType.One:
                        SetRadioButtonsVisibilityOne();
                        break;
                    case MtICFunctionWindVelocityType.Two:
                        SetRadioButtonsVisibilityTwo();
                        break;
                    case MtICFunctionWindVelocityType.Three:
                        SetRadioButtonsVisibilityThree();
                        break;
                    case MtICFunctionWindVelocityType.Four:
                        SetRadioButtonsVisibilityFour();
                        break;
                    case MtICFunctionWindVelocityType.Five:
                        SetRadioButtonsVisibilityFive();
                        break;
                    case MtICFunctionWindVelocityType.Six:
                        SetRadioButtonsVisibilitySix();
                        break;
                    case MtICFunctionWindVelocityType.Seven:
                        SetRadioButtonsVisibilitySeven();
                        break;
                    case MtICFunctionWindVelocityType.Eight:
                        SetRadioButtonsVisibilityEight();
                        break;
                    // Any value outside One to Eight falls back to the two-button layout and
                    // leaves the control inactive, because isActive is overwritten before the
                    // finally block restores it.
                    default:
                        SetRadioButtonsVisibilityUnknown();
                        isActive = false;
                        break;
                }
            }
            finally
            {
                this.IsActive = isActive;
                WndMsg.EndUpdate(this);
                // Repaints at once after drawing is resumed, so the new layout appears without
                // waiting for a later invalidation.
                Refresh();
            }
        }

        /// <summary>
        /// Layout for One: Hi and Low, plus auto wind velocity in slot 2 when enabled.
        /// </summary>
        private void SetRadioButtonsVisibilityOne()
        {
            // 強
            radioButton_Hi.Visible = true;
            radioButton_Hi.Location = _radioButtonPoints[0];

            // 弱
            radioButton_Low.Visible = true;
            radioButton_Low.Location = _radioButtonPoints[1];

            // The optional auto button always takes the slot just after the last fixed button.
            // Here that is slot 2; in Three and Eight it is the last slot, 4.
            if (_HasAutoWindVelocity)
            {
                // 風量自動
                radioButton_AutoWindVelocity.Visible = true;
                radioButton_AutoWindVelocity.Location = _radioButtonPoints[2];
            }
        }

        /// <summary>
        /// Layout for Two: Hi, Mid and Low, plus auto wind velocity in slot 3 when enabled.
        /// </summary>
        private void SetRadioButtonsVisibilityTwo()
        {
            // 強
            radioButton_Hi.Visible = true;
            radioButton_Hi.Location = _radioButtonPoints[0];

            // 中間
            radioButton_Mid.Visible = true;
            radioButton_Mid.Location = _radioButtonPoints[1];

            // 弱
            radioButton_Low.Visible = true;
            radioButton_Low.Location = _radioButtonPoints[2];

            if (_HasAutoWindVelocity)
            {
                // 風量自動
                radioButton_AutoWindVelocity.Visible = true;
                radioButton_AutoWindVelocity.Location = _radioButtonPoints[3];
            }
        }

        /// <summary>
        /// Layout for Three: Hi, Med, Slow and Low. With the auto button it fills all five slots.
        /// </summary>
        private void SetRadioButtonsVisibilityThree()
        {
            // 強
            radioButton_Hi.Visible = true;
            radioButton_Hi.Location = _radioButtonPoints[0];

            // 中
            radioButton_Med.Visible = true;
            radioButton_Med.Location = _radioButtonPoints[1];

            // 微
            radioButton_Slow.Visible = true;
            radioButton_Slow.Location = _radioButtonPoints[2];

            // 弱
            radioButton_Low.Visible = true;
            radioButton_Low.Location = _radioButtonPoints[3];

            if (_HasAutoWindVelocity)
            {
                // 風量自動
                radioButton_AutoWindVelocity.Visible = true;
                radioButton_AutoWindVelocity.Location = _radioButtonPoints[4];
            }
        }

        /// <summary>
        /// Layout for Four: Hi, Low and auto wind velocity. The auto button is shown here without
        /// checking _HasAutoWindVelocity.
        /// </summary>
        private void SetRadioButtonsVisibilityFour()
        {
            // 強
            radioButton_Hi.Visible = true;
            radioButton_Hi.Location = _radioButtonPoints[0];

            // 弱
            radioButton_Low.Visible = true;
            radioButton_Low.Location = _radioButtonPoints[1];

            // 風量自動
            radioButton_AutoWindVelocity.Visible = true;
            radioButton_AutoWindVelocity.Location = _radioButtonPoints[2];
        }

        /// <summary>
        /// Layout for Five: Hi, Mid, Low and auto wind velocity in slot 3, also shown without
        /// checking _HasAutoWindVelocity.
        /// </summary>
        private void SetRadioButtonsVisibilityFive()
        {
            // 強
            radioButton_Hi.Visible = true;
            radioButton_Hi.Location = _radioButtonPoints[0];

            // 中間
            radioButton_Mid.Visible = true;
            radioButton_Mid.Location = _radioButtonPoints[1];

            // 弱
            radioButton_Low.Visible = true;
            radioButton_Low.Location = _radioButtonPoints[2];

            // 風量自動
            radioButton_AutoWindVelocity.Visible = true;
            radioButton_AutoWindVelocity.Location = _radioButtonPoints[3];
        }

        /// <summary>
        /// Layout for Six: the same buttons as One, with the auto button depending on
        /// _HasAutoWindVelocity.
        /// </summary>
        private void SetRadioButtonsVisibilitySix()
        {
            // 強
            radioButton_Hi.Visible = true;
            radioButton_Hi.Location = _radioButtonPoints[0];

            // 弱
            radioButton_Low.Visible = true;
            radioButton_Low.Location = _radioButtonPoints[1];

            if (_HasAutoWindVelocity)
            {
                // 風量自動
                radioButton_AutoWindVelocity.Visible = true;
                radioButton_AutoWindVelocity.Location = _radioButtonPoints[2];
            }
        }

        /// <summary>
        /// Layout for Seven: Hi, Low and Std, plus auto wind velocity in slot 3 when enabled.
        /// </summary>
        private void SetRadioButtonsVisibilitySeven()
        {
            // 強
            radioButton_Hi.Visible = true;
            radioButton_Hi.Location = _radioButtonPoints[0];

            // 弱
            radioButton_Low.Visible = true;
            radioButton_Low.Location = _radioButtonPoints[1];

            // 標準
            radioButton_Std.Visible = true;
            radioButton_Std.Location = _radioButtonPoints[2];

            if (_HasAutoWindVelocity)
            {
                // 風量自動
                radioButton_AutoWindVelocity.Visible = true;
                radioButton_AutoWindVelocity.Location = _radioButtonPoints[3];
            }
        }

        /// <summary>
        /// Layout for Eight: the only layout that shows the Auto button. It takes slot 0 and pushes
        /// Hi, Low and Std one slot right.
        /// </summary>
        private void SetRadioButtonsVisibilityEight()
        {
            // 自動
            radioButton_Auto.Visible = true;
            radioButton_Auto.Location = _radioButtonPoints[0];

            // 強
            radioButton_Hi.Visible = true;
            radioButton_Hi.Location = _radioButtonPoints[1];

            // 弱
            radioButton_Low.Visible = true;
            radioButton_Low.Location = _radioButtonPoints[2];

            // 標準
            radioButton_Std.Visible = true;
            radioButton_Std.Location = _radioButtonPoints[3];

            if (_HasAutoWindVelocity)
            {
                // 風量自動
                radioButton_AutoWindVelocity.Visible = true;
                radioButton_AutoWindVelocity.Location = _radioButtonPoints[4];
            }
        }

        /// <summary>
        /// Fallback layout used for unrecognized WindVelocityType values. It never shows the auto
        /// wind-velocity button.
        /// </summary>
        private void SetRadioButtonsVisibilityUnknown()
        {
            // 強
            radioButton_Hi.Visible = true;
            radioButton_Hi.Location = _radioButtonPoints[0];

            // 弱
            radioButton_Low.Visible = true;
            radioButton_Low.Location = _radioButtonPoints[1];
        }

        /// <summary>
        /// Maps the stored fan value to a checked button. Checking a button raises CheckedChanged,
        /// which writes the same value back into _Fan, so the two stay consistent.
        /// </summary>
        private void SetLabelTextAndLedImage()
        {
            switch (_Fan)
            {
                case MtFan.Std:
                    radioButton_Std.Checked = true;
                    break;
                case MtFan.Mid:
                    radioButton_Mid.Checked = true;
                    break;
                case MtFan.Med:
                    radioButton_Med.Checked = true;
                    break;
                case MtFan.Slow:
                    radioButton_Slow.Checked = true;
                    break;
                case MtFan.Hi:
                    radioButton_Hi.Checked = true;
                    break;
                case MtFan.Low:
                    radioButton_Low.Checked = true;
                    break;
                case MtFan.Auto:
                    radioButton_Auto.Checked = true;
                    break;
                case MtFan.AutoWindVelocity:
                    radioButton_AutoWindVelocity.Checked = true;
                    break;
                // Unknown or unmapped values clear every radio button among the direct child
                // controls. Each uncheck raises CheckedChanged, which returns early, so _Fan keeps
                // the unknown value.
                default:
                    foreach (var control in Controls)
                    {
                        var radioButton = control as RadioButton;
                        if (null != radioButton)
                        {
                            radioButton.Checked = false;
                        }
                    }

                    break;
            }
        }

        /// <inheritdoc />
        public bool Monitor(MtNetLibrary.DriveOperation.DriveOperationLibrary lib, MtNetLibrary.UnitAttribute unit)
        {
            // Initialized only because the out argument needs a value. It is assigned to Fan only
            // when GetFan reports success.
            MtDriveOperationDisplayModel.Fan tmpFan = default(MtDriveOperationDisplayModel.Fan);
            // The current WindVelocityType is passed with the unit address, so the value read is
            // interpreted for the same layout the control shows.
            if (lib.GetFan(unit.Address, WindVelocityType, out tmpFan))
            {
                // Assigned through the property so the matching button is checked as well.
                Fan = tmpFan;
                return true;
            }

            // On failure Fan and the buttons keep their previous state.
            return false;
        }

        /// <inheritdoc />
        public bool? SendIfSet(MtNetLibrary.DriveOperation.DriveOperationLibrary lib, MtNetLibrary.UnitAttribute unit)
        {
            // Null means nothing was sent because the control is not in setting mode. This is
            // distinct from true, which means a send was issued.
            if (!IsSetting) return null;

            // Always sends in Manual mode, with the current WindVelocityType and Fan.
            lib.SendFanSetting(unit.Address, MtDriveOperationDisplayModel.ICDriveOperationMode.Manual, WindVelocityType, Fan);
            // True only reports that the send call was made. The shown code takes no result from
            // SendFanSetting.
            return true;
        }

        #endregion
    }
}
