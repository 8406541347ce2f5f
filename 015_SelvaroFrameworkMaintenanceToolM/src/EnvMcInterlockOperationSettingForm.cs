/*
 * Runs a modal dialog that edits one interlock operation. On Load it builds the condition and
 * channel lookup lists, then shows the edit model's prototype, if there is one, in the detection
 * and command controls. On OK it validates every input, builds a new InterlockControlModel from
 * the controls and closes with DialogResult.OK, so the caller can read the result through
 * GetEditedInterlockControl. Parallel lists map combo-box indexes to model values, and per-channel
 * limits are cached in fields for the spin buttons and range checks. Command strings are parsed at
 * fixed character positions when shown and rebuilt from constants when saved, and handlers
 * attached after clearing make any input inside a command group select that group's category
 * button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Input;
using Microsoft.VisualBasic;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// インターロック動作設定編集画面
    /// </summary>
    public class EnvMcInterlockOperationSettingForm : Form
    {
        /// <summary>
        /// Keeps the edit model for display and validation, and the library object used only for
        /// the unit lookup in CheckInput. It also gathers the designer's radio buttons into arrays
        /// so that SetEvents and CheckInput can loop over each group. Nothing is displayed here;
        /// the Load handler fills the form, and the arrays must already be in place when it calls
        /// SetEvents.
        /// </summary>
        public EnvMcInterlockOperationSettingForm( EnvMcInterlockControlEditModel  editModel, EnvMcInterlockControlSetting lib)
        {
            InitializeComponent();

            this.editModel = editModel;
            this.interlockControlSetting = lib;

            // CheckInput only asks whether any entry of this array is checked, so the order of the
            // six category buttons carries no meaning.
            this.cmdCategoryRadioButtons[0] = this.radButtonCmdPower;
            this.cmdCategoryRadioButtons[1] = this.radButtonCmdDiDo;
            this.cmdCategoryRadioButtons[2] = this.radButtonCmdMode;
            this.cmdCategoryRadioButtons[3] = this.radButtonCmdTemp;
            this.cmdCategoryRadioButtons[4] = this.rb_McSave;
            this.cmdCategoryRadioButtons[5] = this.rb_FanSpeed;

            // The on and off output buttons share panel_Ovf, so at most one of them is checked;
            // together with cb_ovfOnMode they describe a single output command.
            this.ovfRadioButtons[0] = this.radButton_OvfOn;
            this.ovfRadioButtons[1] = this.radButton_OvfOff;

            // The main-side buttons go in slots 0 to 2 and the sub-side buttons in slots 3 to 5.
            // CheckInput splits this array at Length / 2 (6 / 2 = 3) to require one choice on each
            // side, so this order must be kept.
            this.didoRadioButtons[0] = this.rb_DoOnMain;
            this.didoRadioButtons[1] = this.rb_DoOffMain;
            this.didoRadioButtons[2] = this.rb_DoOvMain;
            this.didoRadioButtons[3] = this.rb_DoOffSub;
            this.didoRadioButtons[4] = this.rb_DoOvSub;
            this.didoRadioButtons[5] = this.rb_DoOnSub;

            // Only looped over as a whole, by SetEvents and CheckInput; which run mode each button
            // stands for is decided in DisplayModeCmd and CreateModeCmd, not by its slot.
            this.runModeRadioButtons[0] = this.radButton_RunModeDry;
            this.runModeRadioButtons[1] = this.radButton_RunModeCool;
            this.runModeRadioButtons[2] = this.radButton_RunModeHeat;
            this.runModeRadioButtons[3] = this.radButton_RunModeAuto;
            this.runModeRadioButtons[4] = this.radButton_RunModeAuto20;
            this.runModeRadioButtons[5] = this.radButton_RunModeFan;

            // As with the run-mode array, the slot order is not used; the mapping of each button
            // to a fan-speed code lives in DisplayFanSpeedCmd and CreateFanSpeedCmd.
            this.fanSpeedRadioButtons[0] = this.rb_1_1Low;
            this.fanSpeedRadioButtons[1] = this.rb_1_2Low;
            this.fanSpeedRadioButtons[2] = this.rb_1_3Low;
            this.fanSpeedRadioButtons[3] = this.rb_1_4Low;
        }
    
        /// <summary>
        /// 編集後のインターロック動作設定を返します。
        /// </summary>
        /// <returns>インターロック動作設定</returns>
        public InterlockControlModel GetEditedInterlockControl()
        {
            // The field stays null until the OK button has passed CheckInput and run
            // CreateInterlockControl. After Cancel it is never assigned, so the value is
            // meaningful only when the dialog returned DialogResult.OK.
            return this.editedInterlockControl;
        }

        /// <summary>
        /// 画面を再表示します。
        /// </summary>
        private void DisplayForm()
        {
            // Called once, from the Load handler, after conditionList and chNumberList are filled.
            // The interlock number is shown as plain text.
            this.txb_InterlockNo.Text = this.editModel.InterlockNumber.ToString();

            // The temperature bounds are set first because they do not depend on the prototype and
            // are needed by the set-temperature spin buttons in both branches below.
            this.SetupTemperatureRange();

            // The McSave and McFanSpeed option flags hide the capacity-save and fan-speed
            // categories together with their panels, so a user can pick them only when the model
            // offers them.
            this.rb_McSave.Visible = editModel.InterlockOption.McSave;
            this.panel_McSave.Visible = editModel.InterlockOption.McSave;
            this.rb_FanSpeed.Visible = editModel.InterlockOption.McFanSpeed;
            this.panel_McFanSpeed.Visible = editModel.InterlockOption.McFanSpeed;

            // ProtoType holds the operation being edited. When it is null the dialog starts empty,
            // and the detection group stays disabled until the user picks a channel, because the
            // channel combo's handler is what enables it.
            InterlockControlModel edited = this.editModel.ProtoType;
            if (edited != null)
            {
                this.gb_Detection.Enabled = true;

                // The threshold lists and limits for the stored channel must exist before
                // DisplayDetectionCondition looks up indexes in them and range-checks the manual
                // values against them.
                this.SetDetectionChSetting(edited.InterlockOperation.DetectionChNumber, edited.InterlockOperation.MeasCategory);
                this.DisplayDifferentialSetting(edited.InterlockOperation.MeasCategory);

                // Clearing runs before SetEvents, so emptying the set-temperature and
                // capacity-save boxes does not select their categories. SetEvents then runs before
                // the two Display calls, so checking a stored command's radio button or filling
                // its value box fires the handler that checks the matching category button. That
                // is how the stored category is shown.
                this.ScreenRenewal();
                this.SetEvents();
                // Detection settings are shown before the command so that the interval and
                // differential radio states set here are the final ones; the command display
                // touches only the command group.
                this.DisplayDetectionCondition(edited.InterlockOperation);
                this.DisplayAddressAndCmd(edited.InterlockOperation.InterlockAddress, edited.InterlockOperationCmd);
            }
            else
            {
                this.ScreenRenewal();
                this.SetEvents();

                // With no prototype, nothing is selected for send interval or differential.
                // ScreenRenewal had checked the 'any' and 'no differential' buttons, and these
                // lines undo that, so CheckInput will ask for both until the user chooses.
                this.gb_Detection.Enabled = false;
                this.radButtonSendIntervalAny.Checked = false;
                this.rb_Spec.Checked = false;
                this.radButtonNoDifferential.Checked = false;
                this.rb_DifValue.Checked = false;
            }
        }

        /// <summary>
        /// 画面をクリアします。
        /// </summary>
        private void ScreenRenewal()
        {
            // Clears every numeric box and then checks the 'any interval' and 'no differential'
            // buttons. Clearing the interval and differential boxes can raise their TextChanged
            // handlers, which check rb_Spec and rb_DifValue. Checking the other buttons afterwards
            // makes those the final state, so this order matters.
            this.txb_UpperThresholdValue.Value = null;
            this.txb_LowerThresholdValue.Value = null;
            this.txb_SendInterval.Value = null;
            this.txb_Differential.Value = null;
            this.radButtonSendIntervalAny.Checked = true;
            this.radButtonNoDifferential.Checked = true;
            this.txb_Address.Value = null;
            this.txb_SetTemp.Value = null;
            this.txb_CapasityOfSave.Value = null;
        }

        /// <summary>
        /// イベントを設定します。
        /// </summary>
        private void SetEvents()
        {
            // コマンド出力
            foreach (RadioButton r in this.ovfRadioButtons)
            {
                // Every handler added here only checks its group's category button. CheckedChanged
                // fires on both checking and unchecking, and both cases check the same category,
                // so moving between choices inside a group keeps its category selected.
                r.CheckedChanged += new EventHandler(this.rbCmdPower_CheckedChanged);
            }
            // The output channel combo counts as well: picking a channel item selects the output
            // category even if neither on nor off has been chosen yet.
            this.cb_ovfOnMode.SelectedIndexChanged += new EventHandler(this.rbCmdPower_CheckedChanged);
            // コマンド動作選択(DIDO)
            foreach (RadioButton r in this.didoRadioButtons)
            {
                // Both DIDO sides feed the same handler, so a choice on either the main or the sub
                // side selects the DIDO category.
                r.CheckedChanged += new EventHandler(this.rbCmdDiDo_CheckedChanged);
            }
            // コマンド動作選択：運転モード
            foreach (RadioButton r in this.runModeRadioButtons)
            {
                r.CheckedChanged += new EventHandler(this.rbCmdMode_CheckedChanged);
            }
            // コマンド動作選択：設定温度
            this.txb_SetTemp.ValueChanged += new EventHandler(this.radButtonCmdTemp_CheckedChanged);
            // コマンド動作選択：容量セーブ
            this.txb_CapasityOfSave.ValueChanged += new EventHandler(this.radButtonCmdSaveValue_CheckedChanged);
            // コマンド動作選択：風量
            foreach (RadioButton r in this.fanSpeedRadioButtons)
            {
                r.CheckedChanged += new EventHandler(this.rb_CmdFanPower_CheckedChanged);
            }
        }

        /// <summary>
        /// 設定温度の範囲と単位を設定します。
        /// </summary>
        private void SetupTemperatureRange()
        {
            // The lower bound depends on the McTemp option: HeatValueMin when it is set, otherwise
            // InputTempValueMin. The upper bound is InputTempValueMax in both cases. These bounds
            // are used only by the set-temperature spin buttons and are not applied to the box's
            // own validation here.
            if (editModel.InterlockOption.McTemp)
            {
                tempMinValue = editModel.InterlockTemperature.HeatValueMin;
            }
            else
            {
                tempMinValue = editModel.InterlockTemperature.InputTempValueMin;
            }
            tempMaxValue = editModel.InterlockTemperature.InputTempValueMax;

            // The unit label is taken for the FloorNewTemperatureSet category with the model's
            // temperature display type, so it follows the same unit choice as the converted
            // temperature values.
            this.lb_SetTempUnit.Text =
            EnvMcUtility.getMeasurementCategoryUnitStr(
                editModel.TempDispType,
                EnvMcMeasurementCategory.FloorNewTemperatureSet
            );
        }

        /// <summary>
        /// 検知条件の画面表示を行います。
        /// </summary>
        /// <param name="operation">インターロック動作設定</param>
        private void DisplayDetectionCondition(InterlockOperationModel operation)
        {
            // List.IndexOf gives -1 when the stored channel or condition is not in the lookup
            // lists, and a SelectedIndex of -1 leaves the combo empty, so CheckInput will ask for
            // it. cb_DetectionCH is wired to SelectionChangeCommitted, which fires only on a user
            // choice, so this programmatic selection does not rerun the channel setup or clear the
            // thresholds.
            this.cb_DetectionCH.SelectedIndex = chNumberList.IndexOf(operation.DetectionChNumber);

            this.cb_ConditionFormula.SelectedIndex = conditionList.IndexOf(operation.Condition);

            // A setting missing from the list built by SetDetectionChSetting, for example
            // Detection on a channel without an upper detection level, falls back to index 0, the
            // blank Prohibit entry. When the index changes, the combo's handler enables or
            // disables the manual value box to match.
            int upperThresholdIndex = upperThresholdSettingList.IndexOf(operation.UpperThresholdSetting);
            if (upperThresholdIndex < 0) upperThresholdIndex = 0;
            this.cb_DetectionThreshold.SelectedIndex = upperThresholdIndex;
            if (
                operation.UpperThresholdSetting
                    == InterlockOperationModel.ThresholdSetting.ManualSetting
            )
            {
                double val = operation.UpperThreshold;
                // A manual value outside the channel's measurement range is not shown, and the box
                // stays empty, so CheckInput rejects ManualSetting until a value is entered.
                // Example: with a range of 0 to 50, a stored 60 leaves the box empty, while 45 is
                // shown.
                if (this.upperThresholdMinValue <= val && val <= this.upperThresholdMaxValue)
                {
                    this.txb_UpperThresholdValue.Value = val;
                }
            }

            // The lower side follows the same rules as the upper side, using the list and limits
            // built for the lower combo.
            int lowerThresholdIndex = lowerThresholdSettingList.IndexOf(operation.LowerThresholdSetting);
            if (lowerThresholdIndex < 0) lowerThresholdIndex = 0;
            this.cb_DetectionThresholdLower.SelectedIndex = lowerThresholdIndex;
            if (
                operation.LowerThresholdSetting
                    == InterlockOperationModel.ThresholdSetting.ManualSetting
            )
            {
                var val = operation.LowerThreshold;
                if (this.lowerThresholdMinValue <= val && val <= this.lowerThresholdMaxValue)
                {
                    this.txb_LowerThresholdValue.Value = val;
                }
            }

            // SendIntervalMin and SendIntervalMax are 1 and 120. A stored 0, which
            // CreateInterlockControl writes for 'any', or anything above 120 is therefore shown as
            // 'any'.
            if (SendIntervalMin <= operation.SendInterval && operation.SendInterval <= SendIntervalMax)
            {
                // 1秒以上120秒以下なら指定ありにする
                this.rb_Spec.Checked = true;
                // Setting the value after checking rb_Spec does no harm: the box's TextChanged
                // handler only checks rb_Spec again.
                this.txb_SendInterval.Value = operation.SendInterval;
            }
            else
            {
                // それ以外なら指定なしにする
                this.radButtonSendIntervalAny.Checked = true;
            }

            // Zero or a negative differential shows as 'no differential', matching the 0 that
            // CreateInterlockControl stores for that choice. Any positive value is put in the box
            // as stored, without comparing it with the range from DisplayDifferentialSetting.
            if (operation.Differential > 0)
            {
                this.rb_DifValue.Checked = true;
                this.txb_Differential.Value = operation.Differential;
            }
            else
            {
                this.radButtonNoDifferential.Checked = true;
            }
        }

        /// <summary>
        /// アドレスと制御内容の画面表示を行います。
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="cmd">インターロック制御内容</param>
        private void DisplayAddressAndCmd(int address, InterlockOperationCmdModel cmd)
        {
            // The stored address is clamped into 1 to 100 before display: 0 becomes 1 and 150
            // becomes 100. The box is filled only for a known command category; for any other
            // category it stays empty as ScreenRenewal left it, and no command button is checked.
            if (address < AddressMin)
            {
                address = AddressMin;
            }
            else if (address > AddressMax)
            {
                address = AddressMax;
            }

            switch (cmd.Category)
            {
                default:
                    break;

                case InterlockOperationCmdModel.MnetCmdCategory.Run:
                    // The Display helpers run after SetEvents, so checking a button or setting a
                    // value here fires its group's handler and selects this category.
                    this.txb_Address.Value = address;
                    this.DisplayOvfCmd(cmd.MnetCmd);
                    break;

                case InterlockOperationCmdModel.MnetCmdCategory.Dido:
                {
                    this.txb_Address.Value = address;
                    // The main and sub parts are read from different positions of the same string.
                    // They sit in separate radio groups (panel_DidoMain and panel_DidoSub), so
                    // both can be checked at once.
                    this.DisplayDidoMainCmd(cmd.MnetCmd);
                    this.DisplayDidoSubCmd(cmd.MnetCmd);
                    break;
                }
                case InterlockOperationCmdModel.MnetCmdCategory.Mode:
                    this.txb_Address.Value = address;
                    this.DisplayModeCmd(cmd.MnetCmd);
                    break;

                case InterlockOperationCmdModel.MnetCmdCategory.Temp:
                    this.txb_Address.Value = address;
                    this.DisplayTempCmd(cmd.MnetCmd);
                    break;

                case InterlockOperationCmdModel.MnetCmdCategory.McSave:
                    this.txb_Address.Value = address;
                    this.DisplayCapacitySaveCmd(cmd.MnetCmd);
                    break;

                case InterlockOperationCmdModel.MnetCmdCategory.McFanSpeed:
                    this.txb_Address.Value = address;
                    this.DisplayFanSpeedCmd(cmd.MnetCmd);
                    break;
            }
        }

        /// <summary>
        /// 検知CHの検知条件を画面設定します。
        /// </summary>
        /// <param name="chNumber">検知するCH番号</param>
        /// <param name="category">検知するデータの計測属性</param>
        private void SetDetectionChSetting(int chNumber, EnvMcMeasurementCategory category)
        {
            // ChSetting is indexed by the channel number itself (1 or 2), not by a combo index.
            // The combo items and upperThresholdSettingList are rebuilt together, one list entry
            // per item, so a combo index can be used directly as a list index; any change here
            // must keep both lists in step.
            ChSettingModel chSetting = editModel.McSetting.ChSetting[chNumber];

            this.cb_DetectionThreshold.Items.Clear();
            this.upperThresholdSettingList.Clear();

            // Index 0 is always the blank Prohibit entry and the last entry is always
            // ManualSetting; Detection and Cancellation appear only if the channel's alarm level
            // has them. Example: upper detection configured but not cancellation gives items
            // blank, detection and manual, with list Prohibit, Detection and ManualSetting, so
            // index 2 means ManualSetting.
            this.cb_DetectionThreshold.Items.Add("");    // 空白
            this.upperThresholdSettingList.Add(InterlockOperationModel.ThresholdSetting.Prohibit);
            if (chSetting.AlarmLevel.IsUpperDetectionConfigured)
            {
                this.cb_DetectionThreshold.Items.Add(Properties.Resources.Detection);    // 検知
                this.upperThresholdSettingList.Add(InterlockOperationModel.ThresholdSetting.Detection);
            }

            if (chSetting.AlarmLevel.IsUpperCancellationConfigured)
            {
                this.cb_DetectionThreshold.Items.Add(Properties.Resources.Cancellation);    // 解除
                this.upperThresholdSettingList.Add(InterlockOperationModel.ThresholdSetting.Cancellation);
            }

            this.cb_DetectionThreshold.Items.Add(Properties.Resources.ManualSetting);    // 手動設定
            this.upperThresholdSettingList.Add(InterlockOperationModel.ThresholdSetting.ManualSetting);
            // Selecting the blank entry raises the combo's SelectedIndexChanged handler, which
            // disables the manual value box and its spin buttons until ManualSetting is chosen.
            this.cb_DetectionThreshold.SelectedIndex = 0;

            // The lower list is built by the same rules from the lower alarm-level flags, so the
            // two combos can offer different entries for the same channel.
            this.cb_DetectionThresholdLower.Items.Clear();
            this.lowerThresholdSettingList.Clear();

            this.cb_DetectionThresholdLower.Items.Add("");    // 空白
            this.lowerThresholdSettingList.Add(InterlockOperationModel.ThresholdSetting.Prohibit);
            if (chSetting.AlarmLevel.IsLowerDetectionConfigured)
            {
                this.cb_DetectionThresholdLower.Items.Add(Properties.Resources.Detection);    // 検知
                this.lowerThresholdSettingList.Add(InterlockOperationModel.ThresholdSetting.Detection);
            }

            if (chSetting.AlarmLevel.IsLowerCancellationConfigured)
            {
                this.cb_DetectionThresholdLower.Items.Add(Properties.Resources.Cancellation);    // 解除
                this.lowerThresholdSettingList.Add(InterlockOperationModel.ThresholdSetting.Cancellation);
            }

            this.cb_DetectionThresholdLower.Items.Add(Properties.Resources.ManualSetting);    // 手動設定
            this.lowerThresholdSettingList.Add(InterlockOperationModel.ThresholdSetting.ManualSetting);
            this.cb_DetectionThresholdLower.SelectedIndex = 0;

            // 検知条件の上位下位のしきい値「手動設定」の最大、最小
            this.upperThresholdMinValue = chSetting.MeasurementRange.LowerLimit;
            // The upper and lower manual values share the channel's measurement range. The limits
            // are kept in fields for the spin buttons and for DisplayDetectionCondition, and are
            // also copied into the first PostValidation interval that the designer gave each box,
            // so typed values are checked by the control too.
            this.txb_UpperThresholdValue.PostValidation.Intervals[0].MinValue = this.upperThresholdMinValue;

            this.upperThresholdMaxValue = chSetting.MeasurementRange.UpperLimit;
            this.txb_UpperThresholdValue.PostValidation.Intervals[0].MaxValue = this.upperThresholdMaxValue;

            this.lowerThresholdMinValue = chSetting.MeasurementRange.LowerLimit;
            this.txb_LowerThresholdValue.PostValidation.Intervals[0].MinValue = this.lowerThresholdMinValue;

            this.lowerThresholdMaxValue = chSetting.MeasurementRange.UpperLimit;
            this.txb_LowerThresholdValue.PostValidation.Intervals[0].MaxValue = this.lowerThresholdMaxValue;

            // 検知条件の手動設定値の単位表示
            String unitStr =
            EnvMcUtility.getMeasurementCategoryUnitStr(
                editModel.TempDispType,
                category
            );
            // Both unit labels show the unit of the measurement category passed in, formatted for
            // the model's temperature display type.
            this.lb_DetectionThresholdUnit.Text = unitStr;
            this.lb_DetectionThresholdUnitLower.Text = unitStr;
        }

        /// <summary>
        /// 差動の画面表示を行います。
        /// </summary>
        /// <param name="category">計測属性</param>
        private void DisplayDifferentialSetting(EnvMcMeasurementCategory category)
        {
            // 差動の最大値、最小値
            this.differentialMaxValue = DifferentialMax;
            // Starts from the fixed range of 0.1 to 9.9. Only for the FloorNewTemperatureSet
            // category is the range converted as a temperature offset for the display type and
            // then rounded to one decimal place, away from zero at midpoints; every other category
            // keeps 0.1 and 9.9.
            this.differentialMinValue = DifferentialMin;
            if (category == EnvMcMeasurementCategory.FloorNewTemperatureSet)
            {
                double max = EnvMcUtility.ConvertOffsetCelToFahUseDispType(
                    editModel.TempDispType,
                    this.differentialMaxValue
                );
                double min = EnvMcUtility.ConvertOffsetCelToFahUseDispType(
                    editModel.TempDispType,
                    this.differentialMinValue
                );
                // 小数点第一位で四捨五入
                this.differentialMaxValue = Math.Round(max, 1, MidpointRounding.AwayFromZero);
                this.differentialMinValue = Math.Round(min, 1, MidpointRounding.AwayFromZero);
            }
            // The same range goes into the box's validation and into the fields that the
            // differential spin buttons use for wrapping, so all three agree.
            this.txb_Differential.PostValidation.Intervals[0].MaxValue = this.differentialMaxValue;
            this.txb_Differential.PostValidation.Intervals[0].MinValue = this.differentialMinValue;

            // 差動の範囲と単位表示
            String unitStr = EnvMcUtility.getMeasurementCategoryUnitStr(editModel.TempDispType, category);
            // Builds the caption as an opening bracket, the minimum, the DashMark resource, the
            // maximum, the unit and a closing bracket. Both numbers use the format 0.0, so 0.1 and
            // 9.9 print as 0.1 and 9.9, and a converted 0.18 would already have been rounded to
            // 0.2.
            this.lb_Differential1.Text = string.Concat(new string[]
            {
                "(",
                this.differentialMinValue.ToString("0.0"),
                Properties.Resources.DashMark,
                this.differentialMaxValue.ToString("0.0"),
                unitStr,
                ")",
            });
        }

        private void DisplayOvfCmd(String mnetCmd)
        {
            // A null command leaves the output controls untouched, and the blank check below skips
            // an empty or all-space command as well.
            if (mnetCmd == null)
            {
                return;
            }

            if (mnetCmd.Trim() != "")
            {
                // Scans six two-character slots at 1-based positions 5, 7, 9, 11, 13 and 15
                // (Strings.Mid counts from 1) and stops at the first slot that holds the on or off
                // code. That slot's zero-based number becomes the channel combo index: an on code
                // at positions 9 and 10 gives cmdIndex 2, the third item. If no slot matches,
                // nothing is checked and the category stays unselected.
                for (int i = 1; i <= 6; i++)
                {
                    int cmdIndex = i - 1;
                    String overlapMnetCmd = Strings.Mid(mnetCmd, 5 + (cmdIndex * 2), 2);
                    if (overlapMnetCmd == EnvMcMnetCommand.OVF_ON)
                    {
                        this.radButton_OvfOn.Checked = true;
                        this.cb_ovfOnMode.SelectedIndex = i - 1;
                        break;
                    }
                    else if (overlapMnetCmd == EnvMcMnetCommand.OVF_OFF)
                    {
                        this.radButton_OvfOff.Checked = true;
                        this.cb_ovfOnMode.SelectedIndex = i - 1;
                        break;
                    }
                }
            }
        }

        private void DisplayDidoMainCmd(String mnetCmd)
        {
            if (mnetCmd == null)
            {
                return;
            }

            if (mnetCmd.Trim() != "")
            {
                // Reads the main-side code at positions 5 and 6. A code that matches none of the
                // three leaves the main group unchecked, and CheckInput will then ask for it.
                String settingMnetCmd = Strings.Mid(mnetCmd, 5, 2);
                if (settingMnetCmd == EnvMcMnetCommand.DO_ON)
                {
                    this.rb_DoOnMain.Checked = true;
                }
                else if (settingMnetCmd == EnvMcMnetCommand.DO_OFF)
                {
                    this.rb_DoOffMain.Checked = true;
                }
                else if (settingMnetCmd == EnvMcMnetCommand.DO_OV_CLEAR)
                {
                    this.rb_DoOvMain.Checked = true;
                }
            }
        }

        private void DisplayDidoSubCmd(String mnetCmd)
        {
            if (mnetCmd == null)
            {
                return;
            }

            if (mnetCmd.Trim() != "")
            {
                // Reads the sub-side code at positions 9 and 10. CreateDidoCmd writes the main
                // code, then DO_NC, then the sub code, so these positions line up when each
                // constant is two characters long. The sub side matches DO_OV_CLEAR_SUB rather
                // than DO_OV_CLEAR, as CreateDidoCmd writes it.
                String settingMnetCmd = Strings.Mid(mnetCmd, 9, 2);
                if (settingMnetCmd == EnvMcMnetCommand.DO_OFF)
                {
                    this.rb_DoOffSub.Checked = true;
                }
                else if (settingMnetCmd == EnvMcMnetCommand.DO_ON)
                {
                    this.rb_DoOnSub.Checked = true;
                }
                else if (settingMnetCmd == EnvMcMnetCommand.DO_OV_CLEAR_SUB)
                {
                    this.rb_DoOvSub.Checked = true;
                }
            }
        }

        private void DisplayModeCmd(String mnetCmd)
        {
            if (mnetCmd == null)
            {
                return;
            }

            if (mnetCmd.Trim() != "")
            {
                // Maps the two characters at positions 5 and 6 to a run-mode button. CreateModeCmd
                // uses the same pairs in reverse: MODE_0 with the auto button, MODE_1 dry, MODE_2
                // cool, MODE_3 heat, MODE_13 fan and MODE_20 the second auto button. Both methods
                // must change together.
                String settingMnetCmd = Strings.Mid(mnetCmd, 5, 2);
                if (settingMnetCmd == EnvMcMnetCommand.MODE_0)
                {
                    this.radButton_RunModeAuto.Checked = true;
                }
                else if (settingMnetCmd == EnvMcMnetCommand.MODE_3)
                {
                    this.radButton_RunModeHeat.Checked = true;
                }
                else if (settingMnetCmd == EnvMcMnetCommand.MODE_1)
                {
                    this.radButton_RunModeDry.Checked = true;
                }
                else if (settingMnetCmd == EnvMcMnetCommand.MODE_2)
                {
                    this.radButton_RunModeCool.Checked = true;
                }
                else if (settingMnetCmd == EnvMcMnetCommand.MODE_13)
                {
                    this.radButton_RunModeFan.Checked = true;
                }
                else if (settingMnetCmd == EnvMcMnetCommand.MODE_20)
                {
                    this.radButton_RunModeAuto20.Checked = true;
                }
            }
        }

        private void DisplayTempCmd(string mnetCmd)
        {
            if (mnetCmd == null)
            {
                return;
            }

            if (mnetCmd.Trim() != "")
            {
                // Conversion.Val reads the four characters at positions 5 to 8 as a decimal
                // number, stopping at the first character it cannot parse, and the result is taken
                // as tenths of a degree Celsius. Example: 0255 gives 255, which becomes 25.5 after
                // scaling and rounding to one decimal. The value is then converted through the
                // display-type table before it goes into the box.
                double setCelTemp = Math.Round(
                    Conversion.Val(Strings.Mid(mnetCmd, 5, 4)) * 0.1,
                    1,
                    MidpointRounding.AwayFromZero
                );

                double setFah =
                    EnvMcUtility.ConvertCelToFahUseTable(editModel.TempDispType, setCelTemp);
                this.txb_SetTemp.Value = setFah;
            }
            else
            {
                // A blank command shows 0 instead of leaving the box empty, and the box's
                // ValueChanged handler still selects the temperature category.
                this.txb_SetTemp.Value = 0;
            }
        }

        private void DisplayCapacitySaveCmd(String mnetCmd)
        {
            if (mnetCmd == null)
            {
                return;
            }

            if (mnetCmd.Trim() != "")
            {
                // Takes the two characters at positions 7 and 8, puts the
                // ADDMNEMONIC_CAPACITY_SAVE constant in front of them and lets Conversion.Val
                // parse the joined text, so how those characters become a number depends on that
                // constant. The truncated integer is shown without a check against the range of 0
                // to 100 that the spin buttons keep.
                String settingSaveVal = Strings.Mid(mnetCmd, 7, 2);
                var strADM =
                    EnvMcMnetCommand.ADDMNEMONIC_CAPACITY_SAVE + settingSaveVal;
                int val = (int)Conversion.Val(strADM);

                this.txb_CapasityOfSave.Value = val;

            }
            else
            {
                this.txb_CapasityOfSave.Value = 0;
            }
        }

        private void DisplayFanSpeedCmd(String mnetCmd)
        {
            if (mnetCmd == null)
            {
                return;
            }

            if (mnetCmd.Trim() != "")
            {
                // Uses the same code-to-button pairs as CreateFanSpeedCmd: FANSPEED_1, 7, 6 and 0
                // for the first to fourth buttons. An unknown code leaves all four unchecked.
                String settingMnetCmd = Strings.Mid(mnetCmd, 5, 2);
                if (settingMnetCmd == EnvMcMnetCommand.FANSPEED_1)
                {
                    this.rb_1_1Low.Checked = true;
                }
                else if (settingMnetCmd == EnvMcMnetCommand.FANSPEED_7)
                {
                    this.rb_1_2Low.Checked = true;
                }
                else if (settingMnetCmd == EnvMcMnetCommand.FANSPEED_6)
                {
                    this.rb_1_3Low.Checked = true;
                }
                else if (settingMnetCmd == EnvMcMnetCommand.FANSPEED_0)
                {
                    this.rb_1_4Low.Checked = true;
                }
            }
        }

        /// <summary>
        /// 動作条件に指定されたコマンド動作設定を取得します。
        /// </summary>
        /// <returns>インターロック制御内容</returns>
        private InterlockOperationCmdModel CreateOvfCmd()
        {
            // Builds six two-character slots, one for each item of cb_ovfOnMode. The slot at
            // SelectedIndex + 1 (1 to 6) gets the on or off code, every other slot gets OVF_NC,
            // and RUN_CLOSE_SETTING follows. Example: the third item with On gives NC, NC, ON, NC,
            // NC, NC, which DisplayOvfCmd reads back from position 9.
            var cmd = new InterlockOperationCmdModel();
            cmd.Category = InterlockOperationCmdModel.MnetCmdCategory.Run;

            StringBuilder hexStr = new StringBuilder();
            int chIndex = cb_ovfOnMode.SelectedIndex + 1;
            bool onOff = radButton_OvfOn.Checked;
            for (int i = 1; i <= 6; i++)
            {
                if (i == chIndex)
                {
                    if (onOff)
                    {
                        hexStr.Append(EnvMcMnetCommand.OVF_ON);
                    }
                    else
                    {
                        hexStr.Append(EnvMcMnetCommand.OVF_OFF);
                    }
                }
                else
                {
                    hexStr.Append(EnvMcMnetCommand.OVF_NC);
                }
            }

            hexStr.Append(EnvMcMnetCommand.RUN_CLOSE_SETTING);

            // OperandCount is the length of the operand text divided by 2, so it counts two
            // characters per operand and leaves out the RUN_STR prefix. For example, 14 characters
            // give 7, and an odd length is rounded down by integer division.
            cmd.OperandCount = hexStr.Length / 2;
            cmd.MnetCmd = EnvMcMnetCommand.RUN_STR + hexStr.ToString();

            return cmd;
        }


        private InterlockOperationCmdModel CreateDidoCmd()
        {
            // The operand text is the main code, then DO_NC, then the sub code. On the OK path
            // CheckInput has already required one button on each side, so both codes are present.
            var cmd = new InterlockOperationCmdModel()
            {
                Category = InterlockOperationCmdModel.MnetCmdCategory.Dido,
            };

            StringBuilder hexStr = new StringBuilder();
            if (rb_DoOnMain.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.DO_ON);
            }
            else if (rb_DoOffMain.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.DO_OFF);
            }
            else if (rb_DoOvMain.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.DO_OV_CLEAR);
            }

            hexStr.Append(EnvMcMnetCommand.DO_NC);

            if (rb_DoOffSub.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.DO_OFF);
            }
            else if (rb_DoOvSub.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.DO_OV_CLEAR_SUB);
            }
            else if (rb_DoOnSub.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.DO_ON);
            }

            cmd.OperandCount = hexStr.Length / 2;
            cmd.MnetCmd = EnvMcMnetCommand.DO_STR + hexStr.ToString();

            return cmd;
        }

        private InterlockOperationCmdModel CreateModeCmd()
        {
            var cmd = new InterlockOperationCmdModel()
            {
                Category = InterlockOperationCmdModel.MnetCmdCategory.Mode,
            };

            // The buttons are tested in a fixed order, but they share panel_RunMode, so only one
            // can be checked and the order does not decide the result.
            StringBuilder hexStr = new StringBuilder();
            if (radButton_RunModeAuto20.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.MODE_20);
            }
            else if (radButton_RunModeHeat.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.MODE_3);
            }
            else if (radButton_RunModeCool.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.MODE_2);
            }
            else if (radButton_RunModeDry.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.MODE_1);
            }
            else if (radButton_RunModeAuto.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.MODE_0);
            }
            else if (radButton_RunModeFan.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.MODE_13);
            }

            cmd.OperandCount = hexStr.Length / 2;
            cmd.MnetCmd = EnvMcMnetCommand.MODE_STR + hexStr.ToString();

            return cmd;
        }

        private InterlockOperationCmdModel CreateTempCmd()
        {
            var cmd = new InterlockOperationCmdModel()
            {
                Category = InterlockOperationCmdModel.MnetCmdCategory.Temp,
            };

            StringBuilder hexStr = new StringBuilder();
            // Converts the displayed temperature back to Celsius with the display-type table,
            // multiplies by 10 and truncates toward zero with the int cast, so the command holds
            // tenths of a degree. A Celsius value of 25.5 becomes 255, and 25.56 also becomes 255.
            // The number is then formatted with the DIGITS_8 format string and followed by
            // TEMP_HEX_3.
            int val = (int)(
                EnvMcUtility.ConvertFahToCelUseTable(
                    editModel.TempDispType,
                    (double)this.txb_SetTemp.Value
                ) * 10);
            hexStr.Append(val.ToString(EnvMcMnetCommand.DIGITS_8));
            hexStr.Append(EnvMcMnetCommand.TEMP_HEX_3);

            cmd.OperandCount = hexStr.Length / 2;
            cmd.MnetCmd = EnvMcMnetCommand.TEMP_STR + hexStr.ToString();

            return cmd;
        }

        private InterlockOperationCmdModel CreateCapacitySaveCmd()
        {
            var cmd = new InterlockOperationCmdModel()
            {
                Category = InterlockOperationCmdModel.MnetCmdCategory.McSave,
            };

            StringBuilder hexStr = new StringBuilder();
            // The operands are DEVICE_CODE_2, then the save value formatted with the DIGITS_2
            // format string, then CAPACITY_SAVE_4_5. The whole command starts with
            // CAPACITY_SAVE_START.
            hexStr.Append(EnvMcMnetCommand.DEVICE_CODE_2);

            // The cast needs a value in the box; on the OK path CheckInput has rejected an empty
            // box before this runs.
            int val = (int)txb_CapasityOfSave.Value;
            hexStr.Append(val.ToString(EnvMcMnetCommand.DIGITS_2));
            hexStr.Append(EnvMcMnetCommand.CAPACITY_SAVE_4_5);

            cmd.OperandCount = hexStr.Length / 2;
            cmd.MnetCmd = EnvMcMnetCommand.CAPACITY_SAVE_START + hexStr.ToString();

            return cmd;
        }

        private InterlockOperationCmdModel CreateFanSpeedCmd()
        {
            var cmd = new InterlockOperationCmdModel()
            {
                Category = InterlockOperationCmdModel.MnetCmdCategory.McFanSpeed,
            };

            StringBuilder hexStr = new StringBuilder();
            // The four buttons share panel_McFanSpeed, so at most one code is appended. The pairs
            // must match DisplayFanSpeedCmd so that a saved setting reads back to the same button.
            if (rb_1_1Low.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.FANSPEED_1);
            }
            else if (rb_1_2Low.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.FANSPEED_7);
            }
            else if (rb_1_3Low.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.FANSPEED_6);
            }
            else if (rb_1_4Low.Checked)
            {
                hexStr.Append(EnvMcMnetCommand.FANSPEED_0);
            }

            cmd.OperandCount = hexStr.Length / 2;
            cmd.MnetCmd = EnvMcMnetCommand.FANSPEED_STR + hexStr.ToString();

            return cmd;
        }

        /// <summary>
        /// 入力チェックを行います。
        /// </summary>
        /// <returns>true - OK、false - NG</returns>
        private Boolean CheckInput()
        {
            // 検知CH
            if (cb_DetectionCH.SelectedIndex == -1)
            {
                // The checks run in a fixed order and stop at the first failure, each showing one
                // message box. Later steps rely on earlier ones: the threshold checks index
                // chNumberList and conditionList with combo indexes that these first two checks
                // have proved are not -1.
                this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSelectCh);
                return false;
            }
            // 検知条件
            if (cb_ConditionFormula.SelectedIndex == -1)
            {
                this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgInputCondition);
                return false;
            }
            // 検知しきい値
            Double detectionButtonUpperVal = 0;
            // These hold the effective upper and lower thresholds for the final comparison. A side
            // that the condition does not use stays 0 and is never compared.
            Double detectionButtonLowerVal = 0;

            // For Detection and Cancellation the threshold comes from the channel's alarm levels,
            // and for ManualSetting it comes from the box. The blank Prohibit entry and an empty
            // manual box are both reported as a missing threshold.
            if (IsUpperCondition())
            {
                int comboIndex = cb_DetectionThreshold.SelectedIndex;
                if (comboIndex == -1)
                {
                    this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetUpperThreshold);
                    return false;
                }
                else
                {
                    if (
                    this.upperThresholdSettingList[comboIndex]
                            == InterlockOperationModel.ThresholdSetting.Prohibit
                    )
                    {
                        this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetUpperThreshold);
                        return false;
                    }
                    else if (
                        this.upperThresholdSettingList[comboIndex]
                            == InterlockOperationModel.ThresholdSetting.ManualSetting
                            && txb_UpperThresholdValue.ValueIsDbNull)
                    {
                        this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetUpperThreshold);
                        return false;
                    }
                }
                // Prohibit cannot reach this switch, because it has already returned false above.
                switch (this.upperThresholdSettingList[comboIndex])
                {
                    case InterlockOperationModel.ThresholdSetting.Detection:
                        detectionButtonUpperVal =
                            editModel.McSetting.ChSetting[
                                this.chNumberList[cb_DetectionCH.SelectedIndex]
                            ].AlarmLevel.UpperDetection;
                        break;
                    case InterlockOperationModel.ThresholdSetting.Cancellation:
                        detectionButtonUpperVal =
                            editModel.McSetting.ChSetting[
                                this.chNumberList[cb_DetectionCH.SelectedIndex]
                            ].AlarmLevel.UpperCancellation;
                        break;
                    case InterlockOperationModel.ThresholdSetting.ManualSetting:
                        detectionButtonUpperVal =
                            (double)this.txb_UpperThresholdValue.Value;
                        break;
                }
            }
            // The lower side repeats the upper rules with the lower combo, the lower list and the
            // lower alarm levels.
            if (IsLowerCondition())
            {
                int comboIndex = cb_DetectionThresholdLower.SelectedIndex;
                if (comboIndex == -1)
                {
                    this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetLowerThreshold);
                    return false;
                }
                else
                {
                    if (
                    this.lowerThresholdSettingList[comboIndex]
                            == InterlockOperationModel.ThresholdSetting.Prohibit
                    )
                    {
                        this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetLowerThreshold);
                        return false;
                    }
                    else if (
                        this.lowerThresholdSettingList[comboIndex]
                            == InterlockOperationModel.ThresholdSetting.ManualSetting
                            && txb_LowerThresholdValue.ValueIsDbNull)
                    {
                        this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetLowerThreshold);
                        return false;
                    }
                }
                switch (this.lowerThresholdSettingList[comboIndex])
                {
                    case InterlockOperationModel.ThresholdSetting.Detection:
                        detectionButtonLowerVal =
                            editModel.McSetting.ChSetting[
                                this.chNumberList[cb_DetectionCH.SelectedIndex]
                            ].AlarmLevel.LowerDetection;
                        break;
                    case InterlockOperationModel.ThresholdSetting.Cancellation:
                        detectionButtonLowerVal =
                            editModel.McSetting.ChSetting[
                                this.chNumberList[cb_DetectionCH.SelectedIndex]
                            ].AlarmLevel.LowerCancellation;
                        break;
                    case InterlockOperationModel.ThresholdSetting.ManualSetting:
                        detectionButtonLowerVal = (double)this.txb_LowerThresholdValue.Value;
                        break;
                }
            }
            // When the condition uses both sides (the Range conditions), the upper threshold must
            // be strictly greater than the lower. Upper 30 with lower 30 is rejected, while upper
            // 30.5 with lower 30 passes.
            if (
                IsUpperCondition() && IsLowerCondition()
                && detectionButtonUpperVal <= detectionButtonLowerVal)
            {
                this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgUpperGtLower);
                return false;
            }

            // 送信間隔
            if (
                !this.radButtonSendIntervalAny.Checked
                && !this.rb_Spec.Checked
                || (this.rb_Spec.Checked && this.txb_SendInterval.ValueIsDbNull))
            {
                // && binds tighter than ||, so this fails when neither interval button is checked,
                // or when 'specified' is checked but the box is empty.
                this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetInterval);
                return false;
            }

            // 差動
            if (
                !this.radButtonNoDifferential.Checked
                && !this.rb_DifValue.Checked
                || (this.rb_DifValue.Checked && this.txb_Differential.ValueIsDbNull))
            {
                // Same shape as the interval check: neither differential choice made, or a value
                // asked for but the box left empty.
                this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetDifferential);
                return false;
            }

            // 制御内容
            Boolean checkSelectCmdContents = false;
            // Any one of the six category buttons is enough here; the per-category details are
            // checked at the end.
            for (int i = 0; i < this.cmdCategoryRadioButtons.Length; i++)
            {
                if (this.cmdCategoryRadioButtons[i].Checked)
                {
                    checkSelectCmdContents = true;
                    break;
                }
            }
            if (!checkSelectCmdContents)
            {
                this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSelectContents);
                return false;
            }

            // アドレス
            if (this.txb_Address.ValueIsDbNull)
            {
                // An address is required for every category, because CreateInterlockControl casts
                // the box value without a null check.
                this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetInterlockAddress);
                return false;
            }

            // 動作するユニットが存在するか
            if (!editModel.InterlockOption.McOffline)
            {
                // The unit lookup runs only when the McOffline option is off, so in offline use
                // none of the target checks below apply. The wait cursor is shown only around the
                // library call.
                int targetUnitNo = (int)txb_Address.Value;
                // カーソルを待ち状態にする
                Cursor.Current = Cursors.WaitCursor;

                var attribute = interlockControlSetting.GetUnitAttributeCodes(targetUnitNo);

                // カーソルを元に戻す
                Cursor.Current = Cursors.Default;

                // The attribute code is compared with three fixed codes. The MC code and the
                // no-unit code are always rejected. A DC target accepts only the output category,
                // and any other existing unit rejects the output category.
                if ((int)attribute == AttributeCodeMc)
                {
                    this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgTargetIsMc);
                    return false;
                }
                else if ((int)attribute == AttributeCodeNotExist)
                {
                    this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgNotExistTarget);
                    return false;
                }
                else if ((int)attribute == AttributeCodeDc)
                {
                    if (!this.radButtonCmdPower.Checked)
                    {
                        this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgTargetIsDc);
                        return false;
                    }
                }
                else
                {
                    // DC以外の場合はDC出力を選択できない
                    if (this.radButtonCmdPower.Checked)
                    {
                        this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgTargetIsNotDc);
                        return false;
                    }
                }
            }

            // 入力制限は、ラジオボタンをCheck Changeしたときにチェックがつくようになっています。
            // 「動作条件」の入力制限
            if (this.radButtonCmdPower.Checked)
            {
                // The output category needs an on or off choice and a channel item, because
                // CreateOvfCmd uses both.
                if (
                    (!this.radButton_OvfOn.Checked
                        && !this.radButton_OvfOff.Checked)
                    || this.cb_ovfOnMode.SelectedIndex == -1)
                {
                    this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSelectDcOutputAndCh);
                    return false;
                }
            }
            else if (this.radButtonCmdDiDo.Checked)
            {
                Boolean checkIndoorOnOff = false;
                // Checks slots 0 to 2 (main side) and then slots 3 to 5 (sub side), so each side
                // needs its own choice. Both failures show the same message.
                for (int i = 0; i < (this.didoRadioButtons.Length / 2); i++)
                {
                    if (this.didoRadioButtons[i].Checked)
                    {
                        checkIndoorOnOff = true;
                        break;
                    }
                }
                if (!checkIndoorOnOff)
                {
                    this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSelectOnOffAndLossnay);
                    return false;
                }

                Boolean checkLossnayOnOff = false;
                for (int i = this.didoRadioButtons.Length / 2; i < this.didoRadioButtons.Length; i++)
                {
                    if (this.didoRadioButtons[i].Checked)
                    {
                        checkLossnayOnOff = true;
                        break;
                    }
                }
                if (!checkLossnayOnOff)
                {
                    this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSelectOnOffAndLossnay);
                    return false;
                }
            }
            else if (this.radButtonCmdMode.Checked)
            {
                // Any checked run-mode button passes, since CreateModeCmd has a code for each one.
                Boolean checkRunMode = false;
                foreach (RadioButton r in this.runModeRadioButtons)
                {
                    if (r.Checked)
                    {
                        checkRunMode = true;
                        break;
                    }
                }
                if (!checkRunMode)
                {
                    this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSelectRunMode);
                    return false;
                }
            }
            else if (this.radButtonCmdTemp.Checked)
            {
                // Only emptiness is checked here; the value's range is left to the box's own
                // validation and the spin-button bounds.
                if (
                    this.txb_SetTemp.ValueIsDbNull)
                {
                    this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetTemperature);
                    return false;
                }
            }
            else if (this.rb_McSave.Checked)
            {
                if (
                    this.txb_CapasityOfSave.ValueIsDbNull)
                {
                    this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetCapacitySave);
                    return false;
                }
            }
            else if (this.rb_FanSpeed.Checked)
            {
                // The fan-speed category needs one of the four buttons; otherwise
                // CreateFanSpeedCmd would produce an empty operand.
                Boolean checkFanSpeed = false;
                foreach (RadioButton r in this.fanSpeedRadioButtons)
                {
                    if (r.Checked)
                    {
                        checkFanSpeed = true;
                        break;
                    }
                }
                if (!checkFanSpeed)
                {
                    this.ShowErrorMessage(Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetFanSpeed);
                    return false;
                }
            }

            // Reached only when every applicable check passed; button_Check_Click then builds the
            // result.
            return true;
        }

        /// <summary>
        /// エラーメッセージを表示します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        private void ShowErrorMessage(String message)
        {
            // The box is owned by this form, so it stays in front of the dialog, and it shows an
            // OK button with the exclamation icon.
            MessageBox.Show(
                this,
                message,
                Properties.Resources.Message_Title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// インターロック動作設定情報を生成します。
        /// </summary>
        private void CreateInterlockControl()
        {
            // 動作条件を取得
            var operation = new InterlockOperationModel();
            // 検知条件
            operation.DetectionChNumber = this.chNumberList[cb_DetectionCH.SelectedIndex];
            // Relies on CheckInput having passed: the combo indexes are valid, and the boxes read
            // for the chosen options hold values, so the casts from Value succeed.
            operation.Condition = this.conditionList[cb_ConditionFormula.SelectedIndex];
            operation.LowerThresholdSetting = InterlockOperationModel.ThresholdSetting.Prohibit;
            // The lower side starts as Prohibit, with the number taken from the DashByExcel
            // resource through Conversion.Val. It is replaced below only when the condition uses a
            // lower threshold.
            operation.LowerThreshold = Conversion.Val(Properties.Resources.DashByExcel);

            // 初期化
            operation.LowerThresholdSetting = InterlockOperationModel.ThresholdSetting.Prohibit;
            operation.LowerThreshold = Conversion.Val(Properties.Resources.DashByExcel);

            // 上限しきい値
            if (IsUpperCondition())
            {
                // The upper setting and value are assigned only inside this branch, so a
                // Lower-only condition keeps the defaults of a new InterlockOperationModel.
                int comboIndex = cb_DetectionThreshold.SelectedIndex;
                InterlockOperationModel.ThresholdSetting thresholdSetting =
                    this.upperThresholdSettingList[comboIndex];
                switch (thresholdSetting)
                {
                    case InterlockOperationModel.ThresholdSetting.Detection:
                        operation.UpperThresholdSetting =
                            InterlockOperationModel.ThresholdSetting.Detection;
                        // For Detection and Cancellation only the setting is stored. The number is
                        // the docDashByExcel resource through Conversion.Val, not the alarm level
                        // that CheckInput used for its comparison.
                        operation.UpperThreshold =
                            Conversion.Val(Properties.Resources.docDashByExcel); // 「―」
                        break;

                    case InterlockOperationModel.ThresholdSetting.Cancellation:
                        operation.UpperThresholdSetting =
                            InterlockOperationModel.ThresholdSetting.Cancellation;
                        operation.UpperThreshold =
                            Conversion.Val(Properties.Resources.docDashByExcel); // 「―」
                        break;

                    case InterlockOperationModel.ThresholdSetting.ManualSetting:
                        operation.UpperThresholdSetting =
                            InterlockOperationModel.ThresholdSetting.ManualSetting;
                        operation.UpperThreshold = (double)this.txb_UpperThresholdValue.Value;
                        break;
                }
            }
            // Mirrors the upper branch for conditions that use a lower threshold, overwriting the
            // Prohibit default set above.
            if (IsLowerCondition())
            {
                int comboIndex = cb_DetectionThresholdLower.SelectedIndex;
                switch (this.lowerThresholdSettingList[comboIndex])
                {
                    case InterlockOperationModel.ThresholdSetting.Detection:
                        operation.LowerThresholdSetting =
                            InterlockOperationModel.ThresholdSetting.Detection;
                        operation.LowerThreshold =
                            Conversion.Val(Properties.Resources.docDashByExcel); // 「―」
                        break;

                    case InterlockOperationModel.ThresholdSetting.Cancellation:
                        operation.LowerThresholdSetting =
                            InterlockOperationModel.ThresholdSetting.Cancellation;
                        operation.LowerThreshold =
                            Conversion.Val(Properties.Resources.docDashByExcel); // 「―」
                        break;

                    case InterlockOperationModel.ThresholdSetting.ManualSetting:
                        operation.LowerThresholdSetting =
                            InterlockOperationModel.ThresholdSetting.ManualSetting;
                        operation.LowerThreshold = (double)this.txb_LowerThresholdValue.Value;
                        break;
                }
            }
            // 送信間隔
            if (this.radButtonSendIntervalAny.Checked)
            {
                // 'Any' is stored as 0. DisplayDetectionCondition reads that back as 'any' because
                // it lies below the minimum of 1.
                operation.SendInterval = 0;
            }
            else
            {
                operation.SendInterval = (int)this.txb_SendInterval.Value;
            }
            // 差動
            if (this.radButtonNoDifferential.Checked)
            {
                // 'No differential' is stored as 0, which DisplayDetectionCondition shows as 'no
                // differential' because only positive values select the value button.
                operation.Differential = 0;
            }
            else
            {
                operation.Differential = (double)this.txb_Differential.Value;
            }
            // アドレス
            operation.InterlockAddress = (int)this.txb_Address.Value;
            // 計測属性
            operation.MeasCategory = editModel.McSetting.ChSetting[this.chNumberList[cb_DetectionCH.SelectedIndex]].Category;

            // 動作コマンド情報を生成します。
            InterlockOperationCmdModel cmd = new InterlockOperationCmdModel();
            // The empty model created above is replaced by the builder for the checked category.
            // CheckInput guarantees that one category is checked.
            if (this.radButtonCmdPower.Checked)
            {
                cmd = this.CreateOvfCmd();
            }
            else if (this.radButtonCmdDiDo.Checked)
            {
                cmd = this.CreateDidoCmd();
            }
            else if (this.radButtonCmdMode.Checked)
            {
                cmd = this.CreateModeCmd();
            }
            else if (this.radButtonCmdTemp.Checked)
            {
                cmd = this.CreateTempCmd();
            }
            else if (this.rb_McSave.Checked)
            {
                cmd = this.CreateCapacitySaveCmd();
            }
            else if (this.rb_FanSpeed.Checked)
            {
                cmd = this.CreateFanSpeedCmd();
            }

            // A new InterlockControlModel is built on each confirm instead of changing the edit
            // model's prototype. GetEditedInterlockControl hands this object to the caller.
            this.editedInterlockControl = new InterlockControlModel
            {
                InterlockOperation = operation,
                InterlockOperationCmd = cmd,
            };
        }

        /// <summary>
        /// 検知条件が上限しきい値を使うかどうかを返します。
        /// </summary>
        /// <returns>上限しきい値を使う場合 true</returns>
        private Boolean IsUpperCondition()
        {
            // Upper and Range conditions use the upper threshold; IsLowerCondition lists the Lower
            // and Range ones, so the four Range conditions use both sides. The condition combo's
            // index is used as a list index, so this may run only once that index is not -1, as
            // CheckInput and CreateInterlockControl ensure.
            switch (conditionList[cb_ConditionFormula.SelectedIndex])
            {
                case InterlockOperationModel.InterlockCondition.UpperHit:
                case InterlockOperationModel.InterlockCondition.Upper:
                case InterlockOperationModel.InterlockCondition.UpperAdmission:
                case InterlockOperationModel.InterlockCondition.UpperAdmissionHit:
                case InterlockOperationModel.InterlockCondition.RangeHit:
                case InterlockOperationModel.InterlockCondition.Range:
                case InterlockOperationModel.InterlockCondition.RangeAdmission:
                case InterlockOperationModel.InterlockCondition.RangeAdmissionHit:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// 検知条件が下限しきい値を使うかどうかを返します。
        /// </summary>
        /// <returns>下限しきい値を使う場合 true</returns>
        private Boolean IsLowerCondition()
        {
            // Counterpart of IsUpperCondition; together the two decide which threshold combos
            // CheckInput validates and CreateInterlockControl reads.
            switch (conditionList[cb_ConditionFormula.SelectedIndex])
            {
                case InterlockOperationModel.InterlockCondition.LowerHit:
                case InterlockOperationModel.InterlockCondition.Lower:
                case InterlockOperationModel.InterlockCondition.LowerAdmission:
                case InterlockOperationModel.InterlockCondition.LowerAdmissionHit:
                case InterlockOperationModel.InterlockCondition.RangeHit:
                case InterlockOperationModel.InterlockCondition.Range:
                case InterlockOperationModel.InterlockCondition.RangeAdmission:
                case InterlockOperationModel.InterlockCondition.RangeAdmissionHit:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Loadイベントを処理します。
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void EnvMcInterlockOperationSettingForm_Load(object sender, EventArgs e)
        {
            // The lookup lists are filled before DisplayForm because DisplayDetectionCondition
            // finds indexes in them. conditionList must follow the order of the twelve items that
            // the designer loads into cb_ConditionFormula, since a combo index is used directly as
            // a list index.
            DpiSetting.ResetFontSize(this);

            // 比較演算子
            this.conditionList.Add(InterlockOperationModel.InterlockCondition.UpperHit);
            this.conditionList.Add(InterlockOperationModel.InterlockCondition.Upper);
            this.conditionList.Add(InterlockOperationModel.InterlockCondition.UpperAdmission);
            this.conditionList.Add(InterlockOperationModel.InterlockCondition.UpperAdmissionHit);
            this.conditionList.Add(InterlockOperationModel.InterlockCondition.LowerHit);
            this.conditionList.Add(InterlockOperationModel.InterlockCondition.Lower);
            this.conditionList.Add(InterlockOperationModel.InterlockCondition.LowerAdmission);
            this.conditionList.Add(InterlockOperationModel.InterlockCondition.LowerAdmissionHit);
            this.conditionList.Add(InterlockOperationModel.InterlockCondition.RangeHit);
            this.conditionList.Add(InterlockOperationModel.InterlockCondition.Range);
            this.conditionList.Add(InterlockOperationModel.InterlockCondition.RangeAdmission);
            this.conditionList.Add(InterlockOperationModel.InterlockCondition.RangeAdmissionHit);

            // CH
            for (int i = 1; i <= 2; i++)
            {
                // Only channels 1 and 2 are offered, each only if its measurement range is
                // configured, and chNumberList maps a combo index to a channel number. Example:
                // with only channel 2 configured, the combo has one item and index 0 maps to 2.
                ChSettingModel chSetting = editModel.McSetting.ChSetting[i];
                if (chSetting.IsMeasurementRangeConfigured())
                {
                    this.cb_DetectionCH.Items.Add(Properties.Resources.CaptionCh + i);
                    this.chNumberList.Add(i);
                }
            }

            // DisplayForm runs last, once the option-dependent panels, lists and fonts are ready.
            this.DisplayForm();
        }

        /// <summary>
        /// Shownイベントを処理します。
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void EnvMcInterlockOperationSettingForm_Shown(object sender, EventArgs e)
        {
            // Locks the window to the size it has when first shown, after the DPI font reset in
            // Load, so the user cannot resize it.
            MinimumSize = Size;
            MaximumSize = Size;
        }

        /// <summary>
        /// 検知CHが変更されたときの処理を行います。
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void cb_DetectionCH_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Wired to SelectionChangeCommitted, so it runs only when the user picks a channel. It
            // enables the detection group, rebuilds both threshold lists and limits for the new
            // channel, and clears both manual values, which may lie outside the new range. It then
            // recomputes the differential range for the channel's category.
            this.gb_Detection.Enabled = true;
            int chNumber = this.chNumberList[cb_DetectionCH.SelectedIndex];
            var category = editModel.McSetting.ChSetting[chNumber].Category;

            this.SetDetectionChSetting(chNumber, category);
            this.txb_UpperThresholdValue.Value = null;
            this.txb_LowerThresholdValue.Value = null;
            this.DisplayDifferentialSetting(category);
        }

        /// <summary>
        /// 上限しきい値（ドロップダウンリスト）
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void cb_DetectionThreshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enables the manual value box and its two spin buttons only when the selected entry
            // maps to ManualSetting. The handler does not clear the box, but
            // CreateInterlockControl reads the box only for ManualSetting.
            if (
                this.upperThresholdSettingList[cb_DetectionThreshold.SelectedIndex]
                    == InterlockOperationModel.ThresholdSetting.ManualSetting
            )
            {
                this.txb_UpperThresholdValue.Enabled = true;
                this.autoRepeatButton_DetectionValueUp.Enabled = true;
                this.autoRepeatButton_DetectionValueDown.Enabled = true;
            }
            else
            {
                this.txb_UpperThresholdValue.Enabled = false;
                this.autoRepeatButton_DetectionValueUp.Enabled = false;
                this.autoRepeatButton_DetectionValueDown.Enabled = false;
            }
        }

        /// <summary>
        /// 下限しきい値（ドロップダウンリスト）
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void cb_DetectionThresholdLower_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for the lower side, using the lower list and the lower spin buttons.
            if (
                this.lowerThresholdSettingList[cb_DetectionThresholdLower.SelectedIndex]
                    == InterlockOperationModel.ThresholdSetting.ManualSetting
            )
            {
                this.txb_LowerThresholdValue.Enabled = true;
                this.autoRepeatButton_DetectionValueUpLower.Enabled = true;
                this.autoRepeatButton_DetectionValueDownLower.Enabled = true;
            }
            else
            {
                this.txb_LowerThresholdValue.Enabled = false;
                this.autoRepeatButton_DetectionValueUpLower.Enabled = false;
                this.autoRepeatButton_DetectionValueDownLower.Enabled = false;
            }
        }

        /// <summary>
        /// DC出力の選択
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void rbCmdPower_CheckedChanged(object sender, EventArgs e)
        {
            // Attached by SetEvents to the on and off buttons and to the output channel combo; it
            // only selects the output category.
            this.radButtonCmdPower.Checked = true;
        }

        /// <summary>
        /// ＤＩ／ＤＯの選択
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void rbCmdDiDo_CheckedChanged(object sender, EventArgs e)
        {
            this.radButtonCmdDiDo.Checked = true;
        }

        /// <summary>
        /// 運転モードの選択
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void rbCmdMode_CheckedChanged(object sender, EventArgs e)
        {
            this.radButtonCmdMode.Checked = true;
        }

        /// <summary>
        /// 「設定温度」ラジオボタン
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void radButtonCmdTemp_CheckedChanged(object sender, EventArgs e)
        {
            // Despite its name, SetEvents attaches this to the set-temperature box's ValueChanged,
            // not to a radio button.
            this.radButtonCmdTemp.Checked = true;
        }

        /// <summary>
        /// 容量セーブ ラジオボタン
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void radButtonCmdSaveValue_CheckedChanged(object sender, EventArgs e)
        {
            // Attached to the capacity box's ValueChanged, so any save value selects the
            // capacity-save category.
            this.rb_McSave.Checked = true;
        }

        /// <summary>
        /// 風量指定 ラジオボタン
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void rb_CmdFanPower_CheckedChanged(object sender, EventArgs e)
        {
            this.rb_FanSpeed.Checked = true;
        }

        /// <summary>
        /// 「確定」ボタンをクリックしたときの処理を行います。
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void button_Check_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only after CheckInput passes and CreateInterlockControl
            // has built the result. On a failure the message has already been shown and the dialog
            // stays open with the inputs as they were.
            if (!this.CheckInput())
            {
                return;
            }

            this.CreateInterlockControl();

            // フォームを閉じる
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 「キャンセル」ボタンをクリックしたときの処理を行います。
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // フォームを閉じる
            this.DialogResult = DialogResult.Cancel;
            // Cancel leaves the edited result unset, so GetEditedInterlockControl keeps returning
            // null.
            this.Close();
        }

        /// <summary>
        /// 送信間隔 値変更
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void ef_SendInterval_ValueChanged(object sender, EventArgs e)
        {
            // Shared by both interval spin buttons, which it tells apart by control Name. Events
            // from anything other than an AutoRepeatButton are ignored.
            AutoRepeatButton button = sender as AutoRepeatButton;
            if (button == null)
            {
                return;
            }
            // A press on an empty box only puts in the minimum, 1, without stepping; later presses
            // step by 1 through AddSendInterval.
            if (txb_SendInterval.ValueIsDbNull)
            {
                txb_SendInterval.Value = SendIntervalMin;
                return;
            }

            if (button.Name == this.autoRepeatButton_SendIntervalUp.Name)
            {
                // 「∧」ボタン
                this.AddSendInterval(SendIntervalStep);
            }
            else if (button.Name == this.autoRepeatButton_SendIntervalDown.Name)
            {
                // 「∨」ボタン
                this.AddSendInterval(-SendIntervalStep);
            }
        }

        /// <summary>
        /// 「∧」，「∨」ボタンオペレーション時、送信間隔値加減処理を行います。
        /// </summary>
        /// <param name="amount">増減値</param>
        private void AddSendInterval(int amount)
        {
            // Steps wrap around instead of stopping: 120 + 1 becomes 1, and 1 - 1 becomes 120.
            int val = (int)txb_SendInterval.Value + amount;
            if (val > SendIntervalMax)
            {
                txb_SendInterval.Value = SendIntervalMin;
            }
            else if (val < SendIntervalMin)
            {
                txb_SendInterval.Value = SendIntervalMax;
            }
            else
            {
                txb_SendInterval.Value = val;
            }
        }

        /// <summary>
        /// 差動 値変更
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void ef_ValueChanged1_ValueChanged(object sender, EventArgs e)
        {
            AutoRepeatButton button = sender as AutoRepeatButton;
            if (button == null)
            {
                return;
            }
            // An empty box gets the current minimum from DisplayDifferentialSetting rather than
            // the constant 0.1, because the range may have been converted for the display type.
            if (txb_Differential.ValueIsDbNull)
            {
                txb_Differential.Value = this.differentialMinValue;
                return;
            }

            if (button.Name == this.autoRepeatButton_DifferentialUp.Name)
            {
                // 「∧」ボタン
                this.AddDifferential(DifferentialStep);
            }
            else if (button.Name == this.autoRepeatButton_DifferentialDown.Name)
            {
                // 「∨」ボタン
                this.AddDifferential(-DifferentialStep);
            }
        }

        /// <summary>
        /// 「∧」，「∨」ボタンオペレーション時、差動値変更処理を行います。
        /// </summary>
        /// <param name="amount">増減値</param>
        private void AddDifferential(Double amount)
        {
            // Steps by 1.0 and wraps to the other end on leaving the range. With 0.1 to 9.9, 9.5 +
            // 1 = 10.5 gives 0.1 and 0.5 - 1 = -0.5 gives 9.9, while values inside keep their
            // tenths, so 2.3 + 1 gives 3.3.
            var val = (double)this.txb_Differential.Value + amount;
            if (val > this.differentialMaxValue)
            {
                this.txb_Differential.Value = this.differentialMinValue;
            }
            else if (val < this.differentialMinValue)
            {
                this.txb_Differential.Value = this.differentialMaxValue;
            }
            else
            {
                this.txb_Differential.Value = val;
            }
        }

        /// <summary>
        /// 「∧」，「∨」ボタンオペレーション時、上限しきい値変更処理を行います。
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void cb_DetectionValue_ValueChanged(object sender, EventArgs e)
        {
            AutoRepeatButton button = sender as AutoRepeatButton;
            if (button == null)
            {
                return;
            }
            // The buttons are enabled only while ManualSetting is selected. An empty box starts at
            // the channel's lower measurement limit, cached by SetDetectionChSetting.
            if (txb_UpperThresholdValue.ValueIsDbNull)
            {
                txb_UpperThresholdValue.Value = this.upperThresholdMinValue;
                return;
            }

            if (button.Name == this.autoRepeatButton_DetectionValueUp.Name)
            {
                //「∧」ボタン
                this.AddUpperThreshold(ThresholdStep);
            }
            else if (button.Name == this.autoRepeatButton_DetectionValueDown.Name)
            {
                //「∨」ボタン
                this.AddUpperThreshold(-ThresholdStep);
            }
        }

        /// <summary>
        /// 「∧」，「∨」ボタンオペレーション時、上限しきい値加減処理を行います。
        /// </summary>
        /// <param name="amount">増減値</param>
        private void AddUpperThreshold(Double amount)
        {
            // Wraps within the channel's measurement range. With 0 to 50, 49.5 + 1 gives 0 and 0.5
            // - 1 gives 50.
            double val = (double)this.txb_UpperThresholdValue.Value + amount;
            if (val > this.upperThresholdMaxValue)
            {
                txb_UpperThresholdValue.Value = this.upperThresholdMinValue;
            }
            else if (val < this.upperThresholdMinValue)
            {
                txb_UpperThresholdValue.Value = this.upperThresholdMaxValue;
            }
            else
            {
                txb_UpperThresholdValue.Value = val;
            }
        }

        /// <summary>
        /// 「∧」，「∨」ボタンオペレーション時、下限しきい値変更処理を行います。
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void cb_DetectionValueLower_ValueChanged(object sender, EventArgs e)
        {
            AutoRepeatButton button = sender as AutoRepeatButton;
            if (button == null)
            {
                return;
            }
            // Same behavior as the upper value, using the lower limits and the lower spin buttons.
            if (txb_LowerThresholdValue.ValueIsDbNull)
            {
                txb_LowerThresholdValue.Value = this.lowerThresholdMinValue;
                return;
            }

            if (button.Name == this.autoRepeatButton_DetectionValueUpLower.Name)
            {
                // 「∧」ボタン
                this.AddLowerThreshold(ThresholdStep);
            }
            else if (button.Name == this.autoRepeatButton_DetectionValueDownLower.Name)
            {
                // 「∨」ボタン
                this.AddLowerThreshold(-ThresholdStep);
            }
        }

        /// <summary>
        /// 「∧」，「∨」ボタンオペレーション時、下限しきい値加減処理を行います。
        /// </summary>
        /// <param name="amount">増減値</param>
        private void AddLowerThreshold(Double amount)
        {
            // Same wrap rule as the upper threshold, using the lower side's limits; with 0 to 50,
            // 50 + 1 gives 0.
            double val = (double)this.txb_LowerThresholdValue.Value + amount;
            if (val > this.lowerThresholdMaxValue)
            {
                txb_LowerThresholdValue.Value = this.lowerThresholdMinValue;
            }
            else if (val < this.lowerThresholdMinValue)
            {
                txb_LowerThresholdValue.Value = this.lowerThresholdMaxValue;
            }
            else
            {
                txb_LowerThresholdValue.Value = val;
            }
        }

        /// <summary>
        /// アドレス
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void autoRepeatButton_Address_Click(object sender, EventArgs e)
        {
            AutoRepeatButton button = sender as AutoRepeatButton;
            if (button == null)
            {
                return;
            }
            // An empty address box gets 1 on the first press without stepping.
            if (txb_Address.ValueIsDbNull)
            {
                txb_Address.Value = AddressMin;
                return;
            }

            if (button.Name == this.autoRepeatButton_AddressUp.Name)
            {
                // 「∧」ボタン
                this.AddAddress(AddressStep);
            }
            else if (button.Name == this.autoRepeatButton_AddressDown.Name)
            {
                // 「∨」ボタン
                this.AddAddress(-AddressStep);
            }
        }

        /// <summary>
        /// 「∧」，「∨」ボタンオペレーション時、アドレス値加減処理を行います。
        /// </summary>
        /// <param name="amount">増減値</param>
        private void AddAddress(int amount)
        {
            // 100 + 1 wraps to 1 and 1 - 1 wraps to 100, the same bounds that DisplayAddressAndCmd
            // clamps stored addresses to.
            int val = (int)txb_Address.Value + amount;
            if (val > AddressMax)
            {
                txb_Address.Value = AddressMin;
            }
            else if (val < AddressMin)
            {
                txb_Address.Value = AddressMax;
            }
            else
            {
                txb_Address.Value = val;
            }
        }

        /// <summary>
        /// 設定温度 値変更
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void autoRepeatButton_SetTemp_Click(object sender, EventArgs e)
        {
            AutoRepeatButton button = sender as AutoRepeatButton;
            if (button == null)
            {
                return;
            }
            // An empty box gets tempMinValue from SetupTemperatureRange, which depends on the
            // McTemp option.
            if (txb_SetTemp.ValueIsDbNull)
            {
                txb_SetTemp.Value = this.tempMinValue;
                return;
            }

            if (button.Name == this.autoRepeatButton_UpSetTemp.Name)
            {
                // 「∧」ボタン
                this.AddSetTemp(TemperatureStep);
            }
            else if (button.Name == this.autoRepeatButton_DownSetTemp.Name)
            {
                // 「∨」ボタン
                this.AddSetTemp(-TemperatureStep);
            }
        }

        /// <summary>
        /// 「∧」，「∨」ボタンオペレーション時、設定温度値加減処理を行います。
        /// </summary>
        /// <param name="amount">増減値</param>
        private void AddSetTemp(Double amount)
        {
            // Steps by 1 degree and wraps between tempMinValue and tempMaxValue. For example, with
            // a range of 10 to 30, 30 + 1 gives 10 and 10 - 1 gives 30.
            double val = (double)this.txb_SetTemp.Value + amount;
            if (val > this.tempMaxValue)
            {
                txb_SetTemp.Value = this.tempMinValue;
            }
            else if (val < this.tempMinValue)
            {
                txb_SetTemp.Value = this.tempMaxValue;
            }
            else
            {
                txb_SetTemp.Value = val;
            }
        }

        /// <summary>
        /// 容量セーブ 値変更
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void autoRepeatButton_SaveValue_Click(object sender, EventArgs e)
        {
            AutoRepeatButton button = sender as AutoRepeatButton;
            if (button == null)
            {
                return;
            }
            // An empty capacity box gets 0 on the first press without stepping.
            if (txb_CapasityOfSave.ValueIsDbNull)
            {
                txb_CapasityOfSave.Value = CapacitySaveMin;
                return;
            }

            if (button.Name == this.autoRepeatButton_SaveValueUp.Name)
            {
                // 「∧」ボタン
                this.AddCapacitySave(CapacitySaveStep);
            }
            else if (button.Name == this.autoRepeatButton_SaveValueDown.Name)
            {
                // 「∨」ボタン
                this.AddCapacitySave(-CapacitySaveStep);
            }
        }

        /// <summary>
        /// 「∧」，「∨」ボタンオペレーション時、容量セーブ値加減処理を行います。
        /// </summary>
        /// <param name="amount">増減値</param>
        private void AddCapacitySave(int amount)
        {
            // Steps by 5 within 0 to 100 and wraps: 100 + 5 gives 0, and 0 - 5 gives 100. A typed
            // 97 + 5 = 102 also gives 0.
            int val = (int)txb_CapasityOfSave.Value + amount;
            if (val > CapacitySaveMax)
            {
                txb_CapasityOfSave.Value = CapacitySaveMin;
            }
            else if (val < CapacitySaveMin)
            {
                txb_CapasityOfSave.Value = CapacitySaveMax;
            }
            else
            {
                txb_CapasityOfSave.Value = val;
            }
        }

        /// <summary>
        /// 送信間隔 あり 入力
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void rb_SpecUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Wired to the interval box's TextChanged, so typing or stepping a value checks
            // 'specified'.
            this.rb_Spec.Checked = true;
        }

        /// <summary>
        /// 差動 あり 入力
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント引数</param>
        private void rb_DifValueUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Wired to the differential box's TextChanged, so entering a value checks the
            // differential value button.
            this.rb_DifValue.Checked = true;
        }

        /// <summary>
        /// アドレスの最大値
        /// </summary>
        private const int AddressMax = 100;

        /// <summary>
        /// アドレスの最小値
        /// </summary>
        private const int AddressMin = 1;

        /// <summary>
        /// 差動の最大値
        /// </summary>
        private const double DifferentialMax = 9.9;

        /// <summary>
        /// 差動の最小値
        /// </summary>
        private const double DifferentialMin = 0.1;

        /// <summary>
        /// 送信間隔の最大値
        /// </summary>
        private const int SendIntervalMax = 120;

        /// <summary>
        /// 送信間隔の最小値
        /// </summary>
        private const int SendIntervalMin = 1;

        /// <summary>
        /// 容量セーブの最大値
        /// </summary>
        private const int CapacitySaveMax = 100;

        /// <summary>
        /// 容量セーブの最小値
        /// </summary>
        private const int CapacitySaveMin = 0;

        /// <summary>
        /// アドレスの増減値
        /// </summary>
        private const int AddressStep = 1;

        /// <summary>
        /// 差動の増減値
        /// </summary>
        private const double DifferentialStep = 1d;

        /// <summary>
        /// しきい値の増減値
        /// </summary>
        private const double ThresholdStep = 1d;

        /// <summary>
        /// 送信間隔の増減値
        /// </summary>
        private const int SendIntervalStep = 1;

        /// <summary>
        /// 設定温度の増減値
        /// </summary>
        private const double TemperatureStep = 1d;

        /// <summary>
        /// 容量セーブの増減値
        /// </summary>
        private const int CapacitySaveStep = 5;

        /// <summary>
        /// 属性コード：MC
        /// </summary>
        private const int AttributeCodeMc = 149;

        /// <summary>
        /// 属性コード：ユニットなし
        /// </summary>
        private const int AttributeCodeNotExist = 999;

        /// <summary>
        /// 属性コード：DC
        /// </summary>
        private const int AttributeCodeDc = 138;

        /// <summary>
        /// 制御内容のラジオボタン配列
        /// </summary>
        private readonly RadioButton[] cmdCategoryRadioButtons = new RadioButton[6];

        /// <summary>
        /// 制御内容(DC出力 On Off)のラジオボタン配列
        /// </summary>
        private readonly RadioButton[] ovfRadioButtons = new RadioButton[2];

        /// <summary>
        /// 制御内容(DI/DO)のラジオボタン配列
        /// </summary>
        private readonly RadioButton[] didoRadioButtons = new RadioButton[6];

        /// <summary>
        /// 制御内容(運転モード)のラジオボタン配列
        /// </summary>
        private readonly RadioButton[] runModeRadioButtons = new RadioButton[6];

        /// <summary>
        /// 制御内容(風量)のラジオボタン配列
        /// </summary>
        private readonly RadioButton[] fanSpeedRadioButtons = new RadioButton[4];

        /// <summary>
        /// 比較演算子の種類を設定します。
        /// </summary>
        private readonly List<InterlockOperationModel.InterlockCondition> conditionList =
            new List<InterlockOperationModel.InterlockCondition>();

        /// <summary>
        /// 検知CHの値を取得するためのリストを設定します。
        /// </summary>
        private readonly List<int> chNumberList = new List<int>();

        /// <summary>
        /// 設定温度の最小値を設定します。
        /// </summary>
        private double tempMinValue;

        /// <summary>
        /// 設定温度の最大値を設定します。
        /// </summary>
        private double tempMaxValue;

        /// <summary>
        /// 検知条件にある上限のしきい値で、選択できるステータスの状態を設定します。
        /// </summary>
        private readonly List<InterlockOperationModel.ThresholdSetting>
            upperThresholdSettingList = new List<InterlockOperationModel.ThresholdSetting>();

        /// <summary>
        /// 検知条件にある上限のしきい値で、手動設定で入力可能な最小値を設定します。
        /// </summary>
        private double upperThresholdMinValue;

        /// <summary>
        /// 検知条件にある上限のしきい値で、手動設定で入力可能な最大値を設定します。
        /// </summary>
        private double upperThresholdMaxValue;

        /// <summary>
        /// 検知条件にある下限のしきい値で、選択できるステータスの状態を設定します。
        /// </summary>
        private readonly List<InterlockOperationModel.ThresholdSetting>
            lowerThresholdSettingList = new List<InterlockOperationModel.ThresholdSetting>();

        /// <summary>
        /// 検知条件にある下限のしきい値で、手動設定で入力可能な最小値を設定します。
        /// </summary>
        private double lowerThresholdMinValue;

        /// <summary>
        /// 検知条件にある下限のしきい値で、手動設定で入力可能な最大値を設定します。
        /// </summary>
        private double lowerThresholdMaxValue;

        /// <summary>
        /// 差動で入力可能な最大値を設定します。
        /// </summary>
        private double differentialMaxValue;

        /// <summary>
        /// 差動で入力可能な最小値を設定します。
        /// </summary>
        private double differentialMinValue;
        #region フィールド

        /// <summary>
        /// 編集モデルを設定します。
        /// </summary>
        private EnvMcInterlockControlEditModel editModel;

        /// <summary>
        /// インターロック制御設定ライブラリクラスを設定します。
        /// </summary>
        private MtNetLibrary.EnvMcInterlockControlSetting interlockControlSetting;

        /// <summary>
        /// 編集後のインターロック動作設定を設定します。
        /// </summary>
        private InterlockControlModel editedInterlockControl;
        #endregion フィールド

        #region コントロール

        private IContainer components = null;
        private GradientLabel txb_InterlockNo;
        private GradientLabel gradientLabel_Header;
        private ComboBox cb_DetectionCH;
        private Label lb_DetectionCH;
        private GroupBox gb_Detection;
        private ComboBox cb_ConditionFormula;
        private Label lb_ConditionFormula;
        private Label lb_Differential1;
        private RadioButton rb_DifValue;
        private RadioButton radButtonNoDifferential;
        private Label lb_DetectionThreshold;
        private Button button_Cancel;
        private Button button_Check;
        private Label lb_Contents;
        private RadioButton radButtonCmdPower;
        private RadioButton radButtonCmdDiDo;
        private RadioButton radButtonCmdMode;
        private RadioButton radButtonCmdTemp;
        private Label lb_Address;
        private GroupBox gb_Command;
        private RadioButton rb_McSave;
        private RadioButton rb_FanSpeed;
        private C1TextBox txb_Differential;
        private AutoRepeatButton autoRepeatButton_DifferentialUp;
        private AutoRepeatButton autoRepeatButton_DifferentialDown;
        private C1TextBox txb_Address;
        private AutoRepeatButton autoRepeatButton_AddressUp;
        private AutoRepeatButton autoRepeatButton_AddressDown;
        private RadioButton radButton_OvfOff;
        private RadioButton radButton_OvfOn;
        private ComboBox cb_ovfOnMode;
        private RadioButton rb_DoOvMain;
        private RadioButton rb_DoOffMain;
        private RadioButton rb_DoOnMain;
        private Label lb_Dido;
        private RadioButton rb_DoOnSub;
        private RadioButton rb_DoOvSub;
        private RadioButton rb_DoOffSub;
        private RadioButton radButton_RunModeFan;
        private RadioButton radButton_RunModeAuto20;
        private RadioButton radButton_RunModeAuto;
        private RadioButton radButton_RunModeHeat;
        private RadioButton radButton_RunModeCool;
        private RadioButton radButton_RunModeDry;
        private C1TextBox txb_SetTemp;
        private AutoRepeatButton autoRepeatButton_UpSetTemp;
        private AutoRepeatButton autoRepeatButton_DownSetTemp;
        private Label lb_SetTempUnit;
        private C1TextBox txb_CapasityOfSave;
        private AutoRepeatButton autoRepeatButton_SaveValueUp;
        private AutoRepeatButton autoRepeatButton_SaveValueDown;
        private Label lb_CapacitySaveUnit;
        private RadioButton rb_1_1Low;
        private RadioButton rb_1_2Low;
        private RadioButton rb_1_3Low;
        private RadioButton rb_1_4Low;
        private C1TextBox txb_LowerThresholdValue;
        private AutoRepeatButton autoRepeatButton_DetectionValueUpLower;
        private AutoRepeatButton autoRepeatButton_DetectionValueDownLower;
        private C1TextBox txb_UpperThresholdValue;
        private AutoRepeatButton autoRepeatButton_DetectionValueUp;
        private AutoRepeatButton autoRepeatButton_DetectionValueDown;
        private Label lb_DetectionThresholdLower;
        private Label lb_DetectionThresholdUnitLower;
        private Label lb_DetectionThresholdUnit;
        private ComboBox cb_DetectionThresholdLower;
        private ComboBox cb_DetectionThreshold;
        private Label lb_DetectionThresholdUpper;
        private Label lb_SendInterval;
        private RadioButton rb_Spec;
        private RadioButton radButtonSendIntervalAny;
        private C1TextBox txb_SendInterval;
        private AutoRepeatButton autoRepeatButton_SendIntervalUp;
        private AutoRepeatButton autoRepeatButton_SendIntervalDown;
        private Label lb_SendIntervalUnit;
        private Panel panel_McFanSpeed;
        private Panel panel_McSave;
        private Label lb_FanSpeed;
        private Panel panel_SendInterval;
        private Panel panel_Differential;
        private Panel panel_RunMode;
        private Panel panel_Ovf;
        private Panel panel_DidoMain;
        private Panel panel_DidoSub;

        #endregion コントロール

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container if one exists, then lets the base form
            // dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control, loading texts, sizes and positions from the form's
        /// resources. It wires the handlers needed from the start: the channel combo's
        /// SelectionChangeCommitted, both threshold combos, the TextChanged of the interval and
        /// differential boxes, every spin button's Click, both dialog buttons, and Load and Shown.
        /// The threshold combos' designer items are cleared by SetDetectionChSetting, and
        /// cb_DetectionCH gets its items only in Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EnvMcInterlockOperationSettingForm));
            this.cb_DetectionCH = new ComboBox();
            this.lb_DetectionCH = new Label();
            this.gb_Detection = new GroupBox();
            this.cb_DetectionThresholdLower = new ComboBox();
            this.cb_DetectionThreshold = new ComboBox();
            this.panel_Differential = new Panel();
            this.txb_Differential = new C1TextBox();
            this.radButtonNoDifferential = new RadioButton();
            this.rb_DifValue = new RadioButton();
            this.autoRepeatButton_DifferentialDown = new AutoRepeatButton();
            this.autoRepeatButton_DifferentialUp = new AutoRepeatButton();
            this.lb_Differential1 = new Label();
            this.panel_SendInterval = new Panel();
            this.txb_SendInterval = new C1TextBox();
            this.lb_SendIntervalUnit = new Label();
            this.autoRepeatButton_SendIntervalUp = new AutoRepeatButton();
            this.autoRepeatButton_SendIntervalDown = new AutoRepeatButton();
            this.radButtonSendIntervalAny = new RadioButton();
            this.rb_Spec = new RadioButton();
            this.lb_SendInterval = new Label();
            this.autoRepeatButton_DetectionValueDownLower = new AutoRepeatButton();
            this.autoRepeatButton_DetectionValueUpLower = new AutoRepeatButton();
            this.autoRepeatButton_DetectionValueDown = new AutoRepeatButton();
            this.autoRepeatButton_DetectionValueUp = new AutoRepeatButton();
            this.lb_DetectionThreshold = new Label();
            this.txb_LowerThresholdValue = new C1TextBox();
            this.txb_UpperThresholdValue = new C1TextBox();
            this.lb_DetectionThresholdLower = new Label();
            this.lb_DetectionThresholdUnitLower = new Label();
            this.lb_DetectionThresholdUnit = new Label();
            this.lb_DetectionThresholdUpper = new Label();
            this.cb_ConditionFormula = new ComboBox();
            this.lb_ConditionFormula = new Label();
            this.button_Cancel = new Button();
            this.button_Check = new Button();
            this.lb_Contents = new Label();
            this.radButtonCmdPower = new RadioButton();
            this.radButtonCmdDiDo = new RadioButton();
            this.radButtonCmdMode = new RadioButton();
            this.radButtonCmdTemp = new RadioButton();
            this.lb_Address = new Label();
            this.rb_McSave = new RadioButton();
            this.rb_FanSpeed = new RadioButton();
            this.txb_Address = new C1TextBox();
            this.radButton_OvfOff = new RadioButton();
            this.radButton_OvfOn = new RadioButton();
            this.cb_ovfOnMode = new ComboBox();
            this.rb_DoOvMain = new RadioButton();
            this.rb_DoOffMain = new RadioButton();
            this.rb_DoOnMain = new RadioButton();
            this.lb_Dido = new Label();
            this.rb_DoOnSub = new RadioButton();
            this.rb_DoOvSub = new RadioButton();
            this.rb_DoOffSub = new RadioButton();
            this.radButton_RunModeFan = new RadioButton();
            this.radButton_RunModeAuto20 = new RadioButton();
            this.radButton_RunModeAuto = new RadioButton();
            this.radButton_RunModeHeat = new RadioButton();
            this.radButton_RunModeCool = new RadioButton();
            this.radButton_RunModeDry = new RadioButton();
            this.txb_SetTemp = new C1TextBox();
            this.lb_SetTempUnit = new Label();
            this.txb_CapasityOfSave = new C1TextBox();
            this.lb_CapacitySaveUnit = new Label();
            this.rb_1_1Low = new RadioButton();
            this.rb_1_2Low = new RadioButton();
            this.rb_1_3Low = new RadioButton();
            this.rb_1_4Low = new RadioButton();
            this.gb_Command = new GroupBox();
            this.panel_Ovf = new Panel();
            this.panel_DidoMain = new Panel();
            this.panel_DidoSub = new Panel();
            this.panel_RunMode = new Panel();
            this.panel_McSave = new Panel();
            this.autoRepeatButton_SaveValueUp = new AutoRepeatButton();
            this.autoRepeatButton_SaveValueDown = new AutoRepeatButton();
            this.panel_McFanSpeed = new Panel();
            this.lb_FanSpeed = new Label();
            this.autoRepeatButton_DownSetTemp = new AutoRepeatButton();
            this.autoRepeatButton_UpSetTemp = new AutoRepeatButton();
            this.autoRepeatButton_AddressDown = new AutoRepeatButton();
            this.autoRepeatButton_AddressUp = new AutoRepeatButton();
            this.txb_InterlockNo = new GradientLabel();
            this.gradientLabel_Header = new GradientLabel();
            this.gb_Detection.SuspendLayout();
            this.panel_Differential.SuspendLayout();
            ((ISupportInitialize)this.txb_Differential).BeginInit();
            this.panel_SendInterval.SuspendLayout();
            ((ISupportInitialize)this.txb_SendInterval).BeginInit();
            ((ISupportInitialize)this.txb_LowerThresholdValue).BeginInit();
            ((ISupportInitialize)this.txb_UpperThresholdValue).BeginInit();
            ((ISupportInitialize)this.txb_Address).BeginInit();
            ((ISupportInitialize)this.txb_SetTemp).BeginInit();
            ((ISupportInitialize)this.txb_CapasityOfSave).BeginInit();
            this.gb_Command.SuspendLayout();
            this.panel_Ovf.SuspendLayout();
            this.panel_DidoMain.SuspendLayout();
            this.panel_DidoSub.SuspendLayout();
            this.panel_RunMode.SuspendLayout();
            this.panel_McSave.SuspendLayout();
            this.panel_McFanSpeed.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_DetectionCH
            // 
            this.cb_DetectionCH.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_DetectionCH.FormattingEnabled = true;
            resources.ApplyResources(this.cb_DetectionCH, "cb_DetectionCH");
            this.cb_DetectionCH.Name = "cb_DetectionCH";
            this.cb_DetectionCH.SelectionChangeCommitted += new EventHandler(this.cb_DetectionCH_SelectedIndexChanged);
            // 
            // lb_DetectionCH
            // 
            resources.ApplyResources(this.lb_DetectionCH, "lb_DetectionCH");
            this.lb_DetectionCH.Name = "lb_DetectionCH";
            // 
            // gb_Detection
            // 
            resources.ApplyResources(this.gb_Detection, "gb_Detection");
            this.gb_Detection.Controls.Add(this.cb_DetectionThresholdLower);
            this.gb_Detection.Controls.Add(this.cb_DetectionThreshold);
            this.gb_Detection.Controls.Add(this.panel_Differential);
            this.gb_Detection.Controls.Add(this.panel_SendInterval);
            this.gb_Detection.Controls.Add(this.lb_SendInterval);
            this.gb_Detection.Controls.Add(this.autoRepeatButton_DetectionValueDownLower);
            this.gb_Detection.Controls.Add(this.autoRepeatButton_DetectionValueUpLower);
            this.gb_Detection.Controls.Add(this.autoRepeatButton_DetectionValueDown);
            this.gb_Detection.Controls.Add(this.autoRepeatButton_DetectionValueUp);
            this.gb_Detection.Controls.Add(this.lb_DetectionThreshold);
            this.gb_Detection.Controls.Add(this.txb_LowerThresholdValue);
            this.gb_Detection.Controls.Add(this.txb_UpperThresholdValue);
            this.gb_Detection.Controls.Add(this.lb_DetectionThresholdLower);
            this.gb_Detection.Controls.Add(this.lb_DetectionThresholdUnitLower);
            this.gb_Detection.Controls.Add(this.lb_DetectionThresholdUnit);
            this.gb_Detection.Controls.Add(this.lb_DetectionThresholdUpper);
            this.gb_Detection.Controls.Add(this.cb_ConditionFormula);
            this.gb_Detection.Controls.Add(this.lb_ConditionFormula);
            this.gb_Detection.Name = "gb_Detection";
            this.gb_Detection.TabStop = false;
            // 
            // cb_DetectionThresholdLower
            // 
            this.cb_DetectionThresholdLower.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_DetectionThresholdLower.FormattingEnabled = true;
            this.cb_DetectionThresholdLower.Items.AddRange(new object[] {
                resources.GetString("cb_DetectionThresholdLower.Items"),
                resources.GetString("cb_DetectionThresholdLower.Items1"),
                resources.GetString("cb_DetectionThresholdLower.Items2")});
            resources.ApplyResources(this.cb_DetectionThresholdLower, "cb_DetectionThresholdLower");
            this.cb_DetectionThresholdLower.Name = "cb_DetectionThresholdLower";
            this.cb_DetectionThresholdLower.SelectedIndexChanged += new EventHandler(this.cb_DetectionThresholdLower_SelectedIndexChanged);
            // 
            // cb_DetectionThreshold
            // 
            this.cb_DetectionThreshold.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_DetectionThreshold.FormattingEnabled = true;
            this.cb_DetectionThreshold.Items.AddRange(new object[] {
                resources.GetString("cb_DetectionThreshold.Items"),
                resources.GetString("cb_DetectionThreshold.Items1"),
                resources.GetString("cb_DetectionThreshold.Items2")});
            resources.ApplyResources(this.cb_DetectionThreshold, "cb_DetectionThreshold");
            this.cb_DetectionThreshold.Name = "cb_DetectionThreshold";
            this.cb_DetectionThreshold.SelectedIndexChanged += new EventHandler(this.cb_DetectionThreshold_SelectedIndexChanged);
            // 
            // panel_Differential
            // 
            this.panel_Differential.Controls.Add(this.txb_Differential);
            this.panel_Differential.Controls.Add(this.radButtonNoDifferential);
            this.panel_Differential.Controls.Add(this.rb_DifValue);
            this.panel_Differential.Controls.Add(this.autoRepeatButton_DifferentialDown);
            this.panel_Differential.Controls.Add(this.autoRepeatButton_DifferentialUp);
            this.panel_Differential.Controls.Add(this.lb_Differential1);
            resources.ApplyResources(this.panel_Differential, "panel_Differential");
            this.panel_Differential.Name = "panel_Differential";
            // 
            // txb_Differential
            // 
            resources.ApplyResources(this.txb_Differential, "txb_Differential");
            this.txb_Differential.DataType = typeof(double);
            this.txb_Differential.DisplayFormat.CustomFormat = resources.GetString("txb_Differential.DisplayFormat.CustomFormat");
            this.txb_Differential.DisplayFormat.FormatType = (FormatTypeEnum)resources.GetObject("txb_Differential.DisplayFormat.FormatType");
            this.txb_Differential.DisplayFormat.Inherit = (FormatInfoInheritFlags)resources.GetObject("txb_Differential.DisplayFormat.Inherit");
            this.txb_Differential.EditFormat.CustomFormat = resources.GetString("txb_Differential.EditFormat.CustomFormat");
            this.txb_Differential.EditFormat.FormatType = (FormatTypeEnum)resources.GetObject("txb_Differential.EditFormat.FormatType");
            this.txb_Differential.EditFormat.Inherit = (FormatInfoInheritFlags)resources.GetObject("txb_Differential.EditFormat.Inherit");
            this.txb_Differential.ErrorInfo.ErrorAction = ErrorActionEnum.ResetValue;
            this.txb_Differential.ErrorInfo.ShowErrorMessage = (bool)resources.GetObject("txb_Differential.ErrorInfo.ShowErrorMessage");
            this.txb_Differential.Name = "txb_Differential";
            this.txb_Differential.PostValidation.Intervals.AddRange(new ValueInterval[] {
                (ValueInterval)resources.GetObject("txb_Differential.PostValidation.Intervals")});
            this.txb_Differential.TextChanged += new EventHandler(this.rb_DifValueUpDown_ValueChanged);
            // 
            // radButtonNoDifferential
            // 
            resources.ApplyResources(this.radButtonNoDifferential, "radButtonNoDifferential");
            this.radButtonNoDifferential.Name = "radButtonNoDifferential";
            this.radButtonNoDifferential.TabStop = true;
            this.radButtonNoDifferential.UseVisualStyleBackColor = true;
            // 
            // rb_DifValue
            // 
            resources.ApplyResources(this.rb_DifValue, "rb_DifValue");
            this.rb_DifValue.Name = "rb_DifValue";
            this.rb_DifValue.TabStop = true;
            this.rb_DifValue.UseVisualStyleBackColor = true;
            // 
            // autoRepeatButton_DifferentialDown
            // 
            resources.ApplyResources(this.autoRepeatButton_DifferentialDown, "autoRepeatButton_DifferentialDown");
            this.autoRepeatButton_DifferentialDown.Delay = 200;
            this.autoRepeatButton_DifferentialDown.Interval = 100;
            this.autoRepeatButton_DifferentialDown.Name = "autoRepeatButton_DifferentialDown";
            this.autoRepeatButton_DifferentialDown.TabStop = false;
            this.autoRepeatButton_DifferentialDown.UseVisualStyleBackColor = true;
            this.autoRepeatButton_DifferentialDown.Click += new EventHandler(this.ef_ValueChanged1_ValueChanged);
            // 
            // autoRepeatButton_DifferentialUp
            // 
            resources.ApplyResources(this.autoRepeatButton_DifferentialUp, "autoRepeatButton_DifferentialUp");
            this.autoRepeatButton_DifferentialUp.Delay = 200;
            this.autoRepeatButton_DifferentialUp.Interval = 100;
            this.autoRepeatButton_DifferentialUp.Name = "autoRepeatButton_DifferentialUp";
            this.autoRepeatButton_DifferentialUp.TabStop = false;
            this.autoRepeatButton_DifferentialUp.UseVisualStyleBackColor = true;
            this.autoRepeatButton_DifferentialUp.Click += new EventHandler(this.ef_ValueChanged1_ValueChanged);
            // 
            // lb_Differential1
            // 
            resources.ApplyResources(this.lb_Differential1, "lb_Differential1");
            this.lb_Differential1.Name = "lb_Differential1";
            // 
            // panel_SendInterval
            // 
            this.panel_SendInterval.Controls.Add(this.txb_SendInterval);
            this.panel_SendInterval.Controls.Add(this.lb_SendIntervalUnit);
            this.panel_SendInterval.Controls.Add(this.autoRepeatButton_SendIntervalUp);
            this.panel_SendInterval.Controls.Add(this.autoRepeatButton_SendIntervalDown);
            this.panel_SendInterval.Controls.Add(this.radButtonSendIntervalAny);
            this.panel_SendInterval.Controls.Add(this.rb_Spec);
            resources.ApplyResources(this.panel_SendInterval, "panel_SendInterval");
            this.panel_SendInterval.Name = "panel_SendInterval";
            // 
            // txb_SendInterval
            // 
            resources.ApplyResources(this.txb_SendInterval, "txb_SendInterval");
            this.txb_SendInterval.DataType = typeof(int);
            this.txb_SendInterval.ErrorInfo.ErrorAction = ErrorActionEnum.ResetValue;
            this.txb_SendInterval.ErrorInfo.ShowErrorMessage = (bool)resources.GetObject("txb_SendInterval.ErrorInfo.ShowErrorMessage");
            this.txb_SendInterval.Name = "txb_SendInterval";
            this.txb_SendInterval.PostValidation.Intervals.AddRange(new ValueInterval[] {
                (ValueInterval)resources.GetObject("txb_SendInterval.PostValidation.Intervals")});
            this.txb_SendInterval.TextChanged += new EventHandler(this.rb_SpecUpDown_ValueChanged);
            // 
            // lb_SendIntervalUnit
            // 
            resources.ApplyResources(this.lb_SendIntervalUnit, "lb_SendIntervalUnit");
            this.lb_SendIntervalUnit.Name = "lb_SendIntervalUnit";
            // 
            // autoRepeatButton_SendIntervalUp
            // 
            resources.ApplyResources(this.autoRepeatButton_SendIntervalUp, "autoRepeatButton_SendIntervalUp");
            this.autoRepeatButton_SendIntervalUp.Delay = 200;
            this.autoRepeatButton_SendIntervalUp.Interval = 100;
            this.autoRepeatButton_SendIntervalUp.Name = "autoRepeatButton_SendIntervalUp";
            this.autoRepeatButton_SendIntervalUp.TabStop = false;
            this.autoRepeatButton_SendIntervalUp.UseVisualStyleBackColor = true;
            this.autoRepeatButton_SendIntervalUp.Click += new EventHandler(this.ef_SendInterval_ValueChanged);
            // 
            // autoRepeatButton_SendIntervalDown
            // 
            resources.ApplyResources(this.autoRepeatButton_SendIntervalDown, "autoRepeatButton_SendIntervalDown");
            this.autoRepeatButton_SendIntervalDown.Delay = 200;
            this.autoRepeatButton_SendIntervalDown.Interval = 100;
            this.autoRepeatButton_SendIntervalDown.Name = "autoRepeatButton_SendIntervalDown";
            this.autoRepeatButton_SendIntervalDown.TabStop = false;
            this.autoRepeatButton_SendIntervalDown.UseVisualStyleBackColor = true;
            this.autoRepeatButton_SendIntervalDown.Click += new EventHandler(this.ef_SendInterval_ValueChanged);
            // 
            // radButtonSendIntervalAny
            // 
            resources.ApplyResources(this.radButtonSendIntervalAny, "radButtonSendIntervalAny");
            this.radButtonSendIntervalAny.Name = "radButtonSendIntervalAny";
            this.radButtonSendIntervalAny.TabStop = true;
            this.radButtonSendIntervalAny.UseVisualStyleBackColor = true;
            // 
            // rb_Spec
            // 
            resources.ApplyResources(this.rb_Spec, "rb_Spec");
            this.rb_Spec.Name = "rb_Spec";
            this.rb_Spec.TabStop = true;
            this.rb_Spec.UseVisualStyleBackColor = true;
            // 
            // lb_SendInterval
            // 
            resources.ApplyResources(this.lb_SendInterval, "lb_SendInterval");
            this.lb_SendInterval.Name = "lb_SendInterval";
            // 
            // autoRepeatButton_DetectionValueDownLower
            // 
            resources.ApplyResources(this.autoRepeatButton_DetectionValueDownLower, "autoRepeatButton_DetectionValueDownLower");
            this.autoRepeatButton_DetectionValueDownLower.Delay = 200;
            this.autoRepeatButton_DetectionValueDownLower.Interval = 100;
            this.autoRepeatButton_DetectionValueDownLower.Name = "autoRepeatButton_DetectionValueDownLower";
            this.autoRepeatButton_DetectionValueDownLower.TabStop = false;
            this.autoRepeatButton_DetectionValueDownLower.UseVisualStyleBackColor = true;
            this.autoRepeatButton_DetectionValueDownLower.Click += new EventHandler(this.cb_DetectionValueLower_ValueChanged);
            // 
            // autoRepeatButton_DetectionValueUpLower
            // 
            resources.ApplyResources(this.autoRepeatButton_DetectionValueUpLower, "autoRepeatButton_DetectionValueUpLower");
            this.autoRepeatButton_DetectionValueUpLower.Delay = 200;
            this.autoRepeatButton_DetectionValueUpLower.Interval = 100;
            this.autoRepeatButton_DetectionValueUpLower.Name = "autoRepeatButton_DetectionValueUpLower";
            this.autoRepeatButton_DetectionValueUpLower.TabStop = false;
            this.autoRepeatButton_DetectionValueUpLower.UseVisualStyleBackColor = true;
            this.autoRepeatButton_DetectionValueUpLower.Click += new EventHandler(this.cb_DetectionValueLower_ValueChanged);
            // 
            // autoRepeatButton_DetectionValueDown
            // 
            resources.ApplyResources(this.autoRepeatButton_DetectionValueDown, "autoRepeatButton_DetectionValueDown");
            this.autoRepeatButton_DetectionValueDown.Delay = 200;
            this.autoRepeatButton_DetectionValueDown.Interval = 100;
            this.autoRepeatButton_DetectionValueDown.Name = "autoRepeatButton_DetectionValueDown";
            this.autoRepeatButton_DetectionValueDown.TabStop = false;
            this.autoRepeatButton_DetectionValueDown.UseVisualStyleBackColor = true;
            this.autoRepeatButton_DetectionValueDown.Click += new EventHandler(this.cb_DetectionValue_ValueChanged);
            // 
            // autoRepeatButton_DetectionValueUp
            // 
            resources.ApplyResources(this.autoRepeatButton_DetectionValueUp, "autoRepeatButton_DetectionValueUp");
            this.autoRepeatButton_DetectionValueUp.Delay = 200;
            this.autoRepeatButton_DetectionValueUp.Interval = 100;
            this.autoRepeatButton_DetectionValueUp.Name = "autoRepeatButton_DetectionValueUp";
            this.autoRepeatButton_DetectionValueUp.TabStop = false;
            this.autoRepeatButton_DetectionValueUp.UseVisualStyleBackColor = true;
            this.autoRepeatButton_DetectionValueUp.Click += new EventHandler(this.cb_DetectionValue_ValueChanged);
            // 
            // lb_DetectionThreshold
            // 
            resources.ApplyResources(this.lb_DetectionThreshold, "lb_DetectionThreshold");
            this.lb_DetectionThreshold.Name = "lb_DetectionThreshold";
            // 
            // txb_LowerThresholdValue
            // 
            resources.ApplyResources(this.txb_LowerThresholdValue, "txb_LowerThresholdValue");
            this.txb_LowerThresholdValue.DataType = typeof(double);
            this.txb_LowerThresholdValue.DisplayFormat.CustomFormat = resources.GetString("txb_LowerThresholdValue.DisplayFormat.CustomFormat");
            this.txb_LowerThresholdValue.DisplayFormat.FormatType = (FormatTypeEnum)resources.GetObject("txb_LowerThresholdValue.DisplayFormat.FormatType");
            this.txb_LowerThresholdValue.DisplayFormat.Inherit = (FormatInfoInheritFlags)resources.GetObject("txb_LowerThresholdValue.DisplayFormat.Inherit");
            this.txb_LowerThresholdValue.EditFormat.CustomFormat = resources.GetString("txb_LowerThresholdValue.EditFormat.CustomFormat");
            this.txb_LowerThresholdValue.EditFormat.FormatType = (FormatTypeEnum)resources.GetObject("txb_LowerThresholdValue.EditFormat.FormatType");
            this.txb_LowerThresholdValue.EditFormat.Inherit = (FormatInfoInheritFlags)resources.GetObject("txb_LowerThresholdValue.EditFormat.Inherit");
            this.txb_LowerThresholdValue.ErrorInfo.ErrorAction = ErrorActionEnum.ResetValue;
            this.txb_LowerThresholdValue.ErrorInfo.ShowErrorMessage = (bool)resources.GetObject("txb_LowerThresholdValue.ErrorInfo.ShowErrorMessage");
            this.txb_LowerThresholdValue.Name = "txb_LowerThresholdValue";
            this.txb_LowerThresholdValue.PostValidation.Intervals.AddRange(new ValueInterval[] {
                (ValueInterval)resources.GetObject("txb_LowerThresholdValue.PostValidation.Intervals")});
            // 
            // txb_UpperThresholdValue
            // 
            resources.ApplyResources(this.txb_UpperThresholdValue, "txb_UpperThresholdValue");
            this.txb_UpperThresholdValue.DataType = typeof(double);
            this.txb_UpperThresholdValue.DisplayFormat.CustomFormat = resources.GetString("txb_UpperThresholdValue.DisplayFormat.CustomFormat");
            this.txb_UpperThresholdValue.DisplayFormat.FormatType = (FormatTypeEnum)resources.GetObject("txb_UpperThresholdValue.DisplayFormat.FormatType");
            this.txb_UpperThresholdValue.DisplayFormat.Inherit = (FormatInfoInheritFlags)resources.GetObject("txb_UpperThresholdValue.DisplayFormat.Inherit");
            this.txb_UpperThresholdValue.EditFormat.CustomFormat = resources.GetString("txb_UpperThresholdValue.EditFormat.CustomFormat");
            this.txb_UpperThresholdValue.EditFormat.FormatType = (FormatTypeEnum)resources.GetObject("txb_UpperThresholdValue.EditFormat.FormatType");
            this.txb_UpperThresholdValue.EditFormat.Inherit = (FormatInfoInheritFlags)resources.GetObject("txb_UpperThresholdValue.EditFormat.Inherit");
            this.txb_UpperThresholdValue.ErrorInfo.ErrorAction = ErrorActionEnum.ResetValue;
            this.txb_UpperThresholdValue.ErrorInfo.ShowErrorMessage = (bool)resources.GetObject("txb_UpperThresholdValue.ErrorInfo.ShowErrorMessage");
            this.txb_UpperThresholdValue.Name = "txb_UpperThresholdValue";
            this.txb_UpperThresholdValue.PostValidation.Intervals.AddRange(new ValueInterval[] {
                (ValueInterval)resources.GetObject("txb_UpperThresholdValue.PostValidation.Intervals")});
            // 
            // lb_DetectionThresholdLower
            // 
            resources.ApplyResources(this.lb_DetectionThresholdLower, "lb_DetectionThresholdLower");
            this.lb_DetectionThresholdLower.BackColor = Color.Transparent;
            this.lb_DetectionThresholdLower.Name = "lb_DetectionThresholdLower";
            // 
            // lb_DetectionThresholdUnitLower
            // 
            resources.ApplyResources(this.lb_DetectionThresholdUnitLower, "lb_DetectionThresholdUnitLower");
            this.lb_DetectionThresholdUnitLower.Name = "lb_DetectionThresholdUnitLower";
            // 
            // lb_DetectionThresholdUnit
            // 
            resources.ApplyResources(this.lb_DetectionThresholdUnit, "lb_DetectionThresholdUnit");
            this.lb_DetectionThresholdUnit.Name = "lb_DetectionThresholdUnit";
            // 
            // lb_DetectionThresholdUpper
            // 
            resources.ApplyResources(this.lb_DetectionThresholdUpper, "lb_DetectionThresholdUpper");
            this.lb_DetectionThresholdUpper.BackColor = Color.Transparent;
            this.lb_DetectionThresholdUpper.Name = "lb_DetectionThresholdUpper";
            // 
            // cb_ConditionFormula
            // 
            this.cb_ConditionFormula.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_ConditionFormula.FormattingEnabled = true;
            this.cb_ConditionFormula.Items.AddRange(new object[] {
                resources.GetString("cb_ConditionFormula.Items"),
                resources.GetString("cb_ConditionFormula.Items1"),
                resources.GetString("cb_ConditionFormula.Items2"),
                resources.GetString("cb_ConditionFormula.Items3"),
                resources.GetString("cb_ConditionFormula.Items4"),
                resources.GetString("cb_ConditionFormula.Items5"),
                resources.GetString("cb_ConditionFormula.Items6"),
                resources.GetString("cb_ConditionFormula.Items7"),
                resources.GetString("cb_ConditionFormula.Items8"),
                resources.GetString("cb_ConditionFormula.Items9"),
                resources.GetString("cb_ConditionFormula.Items10"),
                resources.GetString("cb_ConditionFormula.Items11")});
            resources.ApplyResources(this.cb_ConditionFormula, "cb_ConditionFormula");
            this.cb_ConditionFormula.Name = "cb_ConditionFormula";
            // 
            // lb_ConditionFormula
            // 
            resources.ApplyResources(this.lb_ConditionFormula, "lb_ConditionFormula");
            this.lb_ConditionFormula.Name = "lb_ConditionFormula";
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            // 
            // button_Check
            // 
            resources.ApplyResources(this.button_Check, "button_Check");
            this.button_Check.Name = "button_Check";
            this.button_Check.UseVisualStyleBackColor = true;
            this.button_Check.Click += new EventHandler(this.button_Check_Click);
            // 
            // lb_Contents
            // 
            resources.ApplyResources(this.lb_Contents, "lb_Contents");
            this.lb_Contents.BackColor = Color.Transparent;
            this.lb_Contents.Name = "lb_Contents";
            // 
            // radButtonCmdPower
            // 
            resources.ApplyResources(this.radButtonCmdPower, "radButtonCmdPower");
            this.radButtonCmdPower.Name = "radButtonCmdPower";
            this.radButtonCmdPower.TabStop = true;
            this.radButtonCmdPower.UseVisualStyleBackColor = true;
            // 
            // radButtonCmdDiDo
            // 
            resources.ApplyResources(this.radButtonCmdDiDo, "radButtonCmdDiDo");
            this.radButtonCmdDiDo.Name = "radButtonCmdDiDo";
            this.radButtonCmdDiDo.TabStop = true;
            this.radButtonCmdDiDo.UseVisualStyleBackColor = true;
            // 
            // radButtonCmdMode
            // 
            resources.ApplyResources(this.radButtonCmdMode, "radButtonCmdMode");
            this.radButtonCmdMode.Name = "radButtonCmdMode";
            this.radButtonCmdMode.TabStop = true;
            this.radButtonCmdMode.UseVisualStyleBackColor = true;
            // 
            // radButtonCmdTemp
            // 
            resources.ApplyResources(this.radButtonCmdTemp, "radButtonCmdTemp");
            this.radButtonCmdTemp.Name = "radButtonCmdTemp";
            this.radButtonCmdTemp.TabStop = true;
            this.radButtonCmdTemp.UseVisualStyleBackColor = true;
            // 
            // lb_Address
            // 
            resources.ApplyResources(this.lb_Address, "lb_Address");
            this.lb_Address.Name = "lb_Address";
            // 
            // rb_McSave
            // 
            resources.ApplyResources(this.rb_McSave, "rb_McSave");
            this.rb_McSave.Name = "rb_McSave";
            this.rb_McSave.TabStop = true;
            this.rb_McSave.UseVisualStyleBackColor = true;
            // 
            // rb_FanSpeed
            // 
            resources.ApplyResources(this.rb_FanSpeed, "rb_FanSpeed");
            this.rb_FanSpeed.Name = "rb_FanSpeed";
            this.rb_FanSpeed.TabStop = true;
            this.rb_FanSpeed.UseVisualStyleBackColor = true;
            // 
            // txb_Address
            // 
            resources.ApplyResources(this.txb_Address, "txb_Address");
            this.txb_Address.DataType = typeof(int);
            this.txb_Address.DisplayFormat.CustomFormat = resources.GetString("txb_Address.DisplayFormat.CustomFormat");
            this.txb_Address.DisplayFormat.FormatType = (FormatTypeEnum)resources.GetObject("txb_Address.DisplayFormat.FormatType");
            this.txb_Address.DisplayFormat.Inherit = (FormatInfoInheritFlags)resources.GetObject("txb_Address.DisplayFormat.Inherit");
            this.txb_Address.EditFormat.CustomFormat = resources.GetString("txb_Address.EditFormat.CustomFormat");
            this.txb_Address.EditFormat.FormatType = (FormatTypeEnum)resources.GetObject("txb_Address.EditFormat.FormatType");
            this.txb_Address.EditFormat.Inherit = (FormatInfoInheritFlags)resources.GetObject("txb_Address.EditFormat.Inherit");
            this.txb_Address.ErrorInfo.ErrorAction = ErrorActionEnum.ResetValue;
            this.txb_Address.ErrorInfo.ShowErrorMessage = (bool)resources.GetObject("txb_Address.ErrorInfo.ShowErrorMessage");
            this.txb_Address.Name = "txb_Address";
            this.txb_Address.PostValidation.Intervals.AddRange(new ValueInterval[] {
                (ValueInterval)resources.GetObject("txb_Address.PostValidation.Intervals")});
            // 
            // radButton_OvfOff
            // 
            resources.ApplyResources(this.radButton_OvfOff, "radButton_OvfOff");
            this.radButton_OvfOff.Name = "radButton_OvfOff";
            this.radButton_OvfOff.TabStop = true;
            this.radButton_OvfOff.UseVisualStyleBackColor = true;
            // 
            // radButton_OvfOn
            // 
            resources.ApplyResources(this.radButton_OvfOn, "radButton_OvfOn");
            this.radButton_OvfOn.Name = "radButton_OvfOn";
            this.radButton_OvfOn.TabStop = true;
            this.radButton_OvfOn.UseVisualStyleBackColor = true;
            // 
            // cb_ovfOnMode
            // 
            this.cb_ovfOnMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_ovfOnMode.FormattingEnabled = true;
            this.cb_ovfOnMode.Items.AddRange(new object[] {
                resources.GetString("cb_ovfOnMode.Items"),
                resources.GetString("cb_ovfOnMode.Items1"),
                resources.GetString("cb_ovfOnMode.Items2"),
                resources.GetString("cb_ovfOnMode.Items3"),
                resources.GetString("cb_ovfOnMode.Items4"),
                resources.GetString("cb_ovfOnMode.Items5")});
            resources.ApplyResources(this.cb_ovfOnMode, "cb_ovfOnMode");
            this.cb_ovfOnMode.Name = "cb_ovfOnMode";
            // 
            // rb_DoOvMain
            // 
            resources.ApplyResources(this.rb_DoOvMain, "rb_DoOvMain");
            this.rb_DoOvMain.Name = "rb_DoOvMain";
            this.rb_DoOvMain.TabStop = true;
            this.rb_DoOvMain.UseVisualStyleBackColor = true;
            // 
            // rb_DoOffMain
            // 
            resources.ApplyResources(this.rb_DoOffMain, "rb_DoOffMain");
            this.rb_DoOffMain.Name = "rb_DoOffMain";
            this.rb_DoOffMain.TabStop = true;
            this.rb_DoOffMain.UseVisualStyleBackColor = true;
            // 
            // rb_DoOnMain
            // 
            resources.ApplyResources(this.rb_DoOnMain, "rb_DoOnMain");
            this.rb_DoOnMain.Name = "rb_DoOnMain";
            this.rb_DoOnMain.TabStop = true;
            this.rb_DoOnMain.UseVisualStyleBackColor = true;
            // 
            // lb_Dido
            // 
            resources.ApplyResources(this.lb_Dido, "lb_Dido");
            this.lb_Dido.Name = "lb_Dido";
            // 
            // rb_DoOnSub
            // 
            resources.ApplyResources(this.rb_DoOnSub, "rb_DoOnSub");
            this.rb_DoOnSub.Name = "rb_DoOnSub";
            this.rb_DoOnSub.TabStop = true;
            this.rb_DoOnSub.UseVisualStyleBackColor = true;
            // 
            // rb_DoOvSub
            // 
            resources.ApplyResources(this.rb_DoOvSub, "rb_DoOvSub");
            this.rb_DoOvSub.Name = "rb_DoOvSub";
            this.rb_DoOvSub.TabStop = true;
            this.rb_DoOvSub.UseVisualStyleBackColor = true;
            // 
            // rb_DoOffSub
            // 
            resources.ApplyResources(this.rb_DoOffSub, "rb_DoOffSub");
            this.rb_DoOffSub.Name = "rb_DoOffSub";
            this.rb_DoOffSub.TabStop = true;
            this.rb_DoOffSub.UseVisualStyleBackColor = true;
            // 
            // radButton_RunModeFan
            // 
            resources.ApplyResources(this.radButton_RunModeFan, "radButton_RunModeFan");
            this.radButton_RunModeFan.Name = "radButton_RunModeFan";
            this.radButton_RunModeFan.TabStop = true;
            this.radButton_RunModeFan.UseVisualStyleBackColor = true;
            // 
            // radButton_RunModeAuto20
            // 
            resources.ApplyResources(this.radButton_RunModeAuto20, "radButton_RunModeAuto20");
            this.radButton_RunModeAuto20.Name = "radButton_RunModeAuto20";
            this.radButton_RunModeAuto20.TabStop = true;
            this.radButton_RunModeAuto20.UseVisualStyleBackColor = true;
            // 
            // radButton_RunModeAuto
            // 
            resources.ApplyResources(this.radButton_RunModeAuto, "radButton_RunModeAuto");
            this.radButton_RunModeAuto.Name = "radButton_RunModeAuto";
            this.radButton_RunModeAuto.TabStop = true;
            this.radButton_RunModeAuto.UseVisualStyleBackColor = true;
            // 
            // radButton_RunModeHeat
            // 
            resources.ApplyResources(this.radButton_RunModeHeat, "radButton_RunModeHeat");
            this.radButton_RunModeHeat.Name = "radButton_RunModeHeat";
            this.radButton_RunModeHeat.TabStop = true;
            this.radButton_RunModeHeat.UseVisualStyleBackColor = true;
            // 
            // radButton_RunModeCool
            // 
            resources.ApplyResources(this.radButton_RunModeCool, "radButton_RunModeCool");
            this.radButton_RunModeCool.Name = "radButton_RunModeCool";
            this.radButton_RunModeCool.TabStop = true;
            this.radButton_RunModeCool.UseVisualStyleBackColor = true;
            // 
            // radButton_RunModeDry
            // 
            resources.ApplyResources(this.radButton_RunModeDry, "radButton_RunModeDry");
            this.radButton_RunModeDry.Name = "radButton_RunModeDry";
            this.radButton_RunModeDry.TabStop = true;
            this.radButton_RunModeDry.UseVisualStyleBackColor = true;
            // 
            // txb_SetTemp
            // 
            resources.ApplyResources(this.txb_SetTemp, "txb_SetTemp");
            this.txb_SetTemp.DataType = typeof(double);
            this.txb_SetTemp.DisplayFormat.CustomFormat = resources.GetString("txb_SetTemp.DisplayFormat.CustomFormat");
            this.txb_SetTemp.DisplayFormat.FormatType = (FormatTypeEnum)resources.GetObject("txb_SetTemp.DisplayFormat.FormatType");
            this.txb_SetTemp.DisplayFormat.Inherit = (FormatInfoInheritFlags)resources.GetObject("txb_SetTemp.DisplayFormat.Inherit");
            this.txb_SetTemp.EditFormat.CustomFormat = resources.GetString("txb_SetTemp.EditFormat.CustomFormat");
            this.txb_SetTemp.EditFormat.FormatType = (FormatTypeEnum)resources.GetObject("txb_SetTemp.EditFormat.FormatType");
            this.txb_SetTemp.EditFormat.Inherit = (FormatInfoInheritFlags)resources.GetObject("txb_SetTemp.EditFormat.Inherit");
            this.txb_SetTemp.ErrorInfo.ErrorAction = ErrorActionEnum.ResetValue;
            this.txb_SetTemp.ErrorInfo.ShowErrorMessage = (bool)resources.GetObject("txb_SetTemp.ErrorInfo.ShowErrorMessage");
            this.txb_SetTemp.Name = "txb_SetTemp";
            this.txb_SetTemp.PostValidation.Intervals.AddRange(new ValueInterval[] {
                (ValueInterval)resources.GetObject("txb_SetTemp.PostValidation.Intervals")});
            // 
            // lb_SetTempUnit
            // 
            resources.ApplyResources(this.lb_SetTempUnit, "lb_SetTempUnit");
            this.lb_SetTempUnit.Name = "lb_SetTempUnit";
            // 
            // txb_CapasityOfSave
            // 
            resources.ApplyResources(this.txb_CapasityOfSave, "txb_CapasityOfSave");
            this.txb_CapasityOfSave.DataType = typeof(int);
            this.txb_CapasityOfSave.DisplayFormat.CustomFormat = resources.GetString("txb_CapasityOfSave.DisplayFormat.CustomFormat");
            this.txb_CapasityOfSave.DisplayFormat.FormatType = (FormatTypeEnum)resources.GetObject("txb_CapasityOfSave.DisplayFormat.FormatType");
            this.txb_CapasityOfSave.DisplayFormat.Inherit = (FormatInfoInheritFlags)resources.GetObject("txb_CapasityOfSave.DisplayFormat.Inherit");
            this.txb_CapasityOfSave.EditFormat.CustomFormat = resources.GetString("txb_CapasityOfSave.EditFormat.CustomFormat");
            this.txb_CapasityOfSave.EditFormat.FormatType = (FormatTypeEnum)resources.GetObject("txb_CapasityOfSave.EditFormat.FormatType");
            this.txb_CapasityOfSave.EditFormat.Inherit = (FormatInfoInheritFlags)resources.GetObject("txb_CapasityOfSave.EditFormat.Inherit");
            this.txb_CapasityOfSave.ErrorInfo.ErrorAction = ErrorActionEnum.ResetValue;
            this.txb_CapasityOfSave.ErrorInfo.ShowErrorMessage = (bool)resources.GetObject("txb_CapasityOfSave.ErrorInfo.ShowErrorMessage");
            this.txb_CapasityOfSave.Name = "txb_CapasityOfSave";
            this.txb_CapasityOfSave.PostValidation.Intervals.AddRange(new ValueInterval[] {
                (ValueInterval)resources.GetObject("txb_CapasityOfSave.PostValidation.Intervals")});
            // 
            // lb_CapacitySaveUnit
            // 
            resources.ApplyResources(this.lb_CapacitySaveUnit, "lb_CapacitySaveUnit");
            this.lb_CapacitySaveUnit.Name = "lb_CapacitySaveUnit";
            // 
            // rb_1_1Low
            // 
            resources.ApplyResources(this.rb_1_1Low, "rb_1_1Low");
            this.rb_1_1Low.Name = "rb_1_1Low";
            this.rb_1_1Low.TabStop = true;
            this.rb_1_1Low.UseVisualStyleBackColor = true;
            // 
            // rb_1_2Low
            // 
            resources.ApplyResources(this.rb_1_2Low, "rb_1_2Low");
            this.rb_1_2Low.Name = "rb_1_2Low";
            this.rb_1_2Low.TabStop = true;
            this.rb_1_2Low.UseVisualStyleBackColor = true;
            // 
            // rb_1_3Low
            // 
            resources.ApplyResources(this.rb_1_3Low, "rb_1_3Low");
            this.rb_1_3Low.Name = "rb_1_3Low";
            this.rb_1_3Low.TabStop = true;
            this.rb_1_3Low.UseVisualStyleBackColor = true;
            // 
            // rb_1_4Low
            // 
            resources.ApplyResources(this.rb_1_4Low, "rb_1_4Low");
            this.rb_1_4Low.Name = "rb_1_4Low";
            this.rb_1_4Low.TabStop = true;
            this.rb_1_4Low.UseVisualStyleBackColor = true;
            // 
            // gb_Command
            // 
            resources.ApplyResources(this.gb_Command, "gb_Command");
            this.gb_Command.Controls.Add(this.panel_Ovf);
            this.gb_Command.Controls.Add(this.lb_Dido);
            this.gb_Command.Controls.Add(this.panel_DidoMain);
            this.gb_Command.Controls.Add(this.panel_DidoSub);
            this.gb_Command.Controls.Add(this.rb_FanSpeed);
            this.gb_Command.Controls.Add(this.rb_McSave);
            this.gb_Command.Controls.Add(this.panel_RunMode);
            this.gb_Command.Controls.Add(this.panel_McSave);
            this.gb_Command.Controls.Add(this.panel_McFanSpeed);
            this.gb_Command.Controls.Add(this.lb_FanSpeed);
            this.gb_Command.Controls.Add(this.autoRepeatButton_DownSetTemp);
            this.gb_Command.Controls.Add(this.lb_SetTempUnit);
            this.gb_Command.Controls.Add(this.autoRepeatButton_UpSetTemp);
            this.gb_Command.Controls.Add(this.txb_SetTemp);
            this.gb_Command.Controls.Add(this.autoRepeatButton_AddressDown);
            this.gb_Command.Controls.Add(this.autoRepeatButton_AddressUp);
            this.gb_Command.Controls.Add(this.txb_Address);
            this.gb_Command.Controls.Add(this.radButtonCmdTemp);
            this.gb_Command.Controls.Add(this.radButtonCmdMode);
            this.gb_Command.Controls.Add(this.radButtonCmdDiDo);
            this.gb_Command.Controls.Add(this.radButtonCmdPower);
            this.gb_Command.Controls.Add(this.lb_Address);
            this.gb_Command.Name = "gb_Command";
            this.gb_Command.TabStop = false;
            // 
            // panel_Ovf
            // 
            this.panel_Ovf.Controls.Add(this.radButton_OvfOn);
            this.panel_Ovf.Controls.Add(this.radButton_OvfOff);
            this.panel_Ovf.Controls.Add(this.cb_ovfOnMode);
            resources.ApplyResources(this.panel_Ovf, "panel_Ovf");
            this.panel_Ovf.Name = "panel_Ovf";
            // 
            // panel_DidoMain
            // 
            this.panel_DidoMain.Controls.Add(this.rb_DoOnMain);
            this.panel_DidoMain.Controls.Add(this.rb_DoOffMain);
            this.panel_DidoMain.Controls.Add(this.rb_DoOvMain);
            resources.ApplyResources(this.panel_DidoMain, "panel_DidoMain");
            this.panel_DidoMain.Name = "panel_DidoMain";
            // 
            // panel_DidoSub
            // 
            this.panel_DidoSub.Controls.Add(this.rb_DoOffSub);
            this.panel_DidoSub.Controls.Add(this.rb_DoOvSub);
            this.panel_DidoSub.Controls.Add(this.rb_DoOnSub);
            resources.ApplyResources(this.panel_DidoSub, "panel_DidoSub");
            this.panel_DidoSub.Name = "panel_DidoSub";
            // 
            // panel_RunMode
            // 
            this.panel_RunMode.Controls.Add(this.radButton_RunModeDry);
            this.panel_RunMode.Controls.Add(this.radButton_RunModeCool);
            this.panel_RunMode.Controls.Add(this.radButton_RunModeHeat);
            this.panel_RunMode.Controls.Add(this.radButton_RunModeFan);
            this.panel_RunMode.Controls.Add(this.radButton_RunModeAuto);
            this.panel_RunMode.Controls.Add(this.radButton_RunModeAuto20);
            resources.ApplyResources(this.panel_RunMode, "panel_RunMode");
            this.panel_RunMode.Name = "panel_RunMode";
            // 
            // panel_McSave
            // 
            this.panel_McSave.Controls.Add(this.lb_CapacitySaveUnit);
            this.panel_McSave.Controls.Add(this.autoRepeatButton_SaveValueUp);
            this.panel_McSave.Controls.Add(this.autoRepeatButton_SaveValueDown);
            this.panel_McSave.Controls.Add(this.txb_CapasityOfSave);
            resources.ApplyResources(this.panel_McSave, "panel_McSave");
            this.panel_McSave.Name = "panel_McSave";
            // 
            // autoRepeatButton_SaveValueUp
            // 
            resources.ApplyResources(this.autoRepeatButton_SaveValueUp, "autoRepeatButton_SaveValueUp");
            this.autoRepeatButton_SaveValueUp.Delay = 200;
            this.autoRepeatButton_SaveValueUp.Interval = 100;
            this.autoRepeatButton_SaveValueUp.Name = "autoRepeatButton_SaveValueUp";
            this.autoRepeatButton_SaveValueUp.TabStop = false;
            this.autoRepeatButton_SaveValueUp.UseVisualStyleBackColor = true;
            this.autoRepeatButton_SaveValueUp.Click += new EventHandler(this.autoRepeatButton_SaveValue_Click);
            // 
            // autoRepeatButton_SaveValueDown
            // 
            resources.ApplyResources(this.autoRepeatButton_SaveValueDown, "autoRepeatButton_SaveValueDown");
            this.autoRepeatButton_SaveValueDown.Delay = 200;
            this.autoRepeatButton_SaveValueDown.Interval = 100;
            this.autoRepeatButton_SaveValueDown.Name = "autoRepeatButton_SaveValueDown";
            this.autoRepeatButton_SaveValueDown.TabStop = false;
            this.autoRepeatButton_SaveValueDown.UseVisualStyleBackColor = true;
            this.autoRepeatButton_SaveValueDown.Click += new EventHandler(this.autoRepeatButton_SaveValue_Click);
            // 
            // panel_McFanSpeed
            // 
            this.panel_McFanSpeed.Controls.Add(this.rb_1_4Low);
            this.panel_McFanSpeed.Controls.Add(this.rb_1_3Low);
            this.panel_McFanSpeed.Controls.Add(this.rb_1_2Low);
            this.panel_McFanSpeed.Controls.Add(this.rb_1_1Low);
            resources.ApplyResources(this.panel_McFanSpeed, "panel_McFanSpeed");
            this.panel_McFanSpeed.Name = "panel_McFanSpeed";
            // 
            // lb_FanSpeed
            // 
            resources.ApplyResources(this.lb_FanSpeed, "lb_FanSpeed");
            this.lb_FanSpeed.Name = "lb_FanSpeed";
            // 
            // autoRepeatButton_DownSetTemp
            // 
            resources.ApplyResources(this.autoRepeatButton_DownSetTemp, "autoRepeatButton_DownSetTemp");
            this.autoRepeatButton_DownSetTemp.Delay = 200;
            this.autoRepeatButton_DownSetTemp.Interval = 100;
            this.autoRepeatButton_DownSetTemp.Name = "autoRepeatButton_DownSetTemp";
            this.autoRepeatButton_DownSetTemp.TabStop = false;
            this.autoRepeatButton_DownSetTemp.UseVisualStyleBackColor = true;
            this.autoRepeatButton_DownSetTemp.Click += new EventHandler(this.autoRepeatButton_SetTemp_Click);
            // 
            // autoRepeatButton_UpSetTemp
            // 
            resources.ApplyResources(this.autoRepeatButton_UpSetTemp, "autoRepeatButton_UpSetTemp");
            this.autoRepeatButton_UpSetTemp.Delay = 200;
            this.autoRepeatButton_UpSetTemp.Interval = 100;
            this.autoRepeatButton_UpSetTemp.Name = "autoRepeatButton_UpSetTemp";
            this.autoRepeatButton_UpSetTemp.TabStop = false;
            this.autoRepeatButton_UpSetTemp.UseVisualStyleBackColor = true;
            this.autoRepeatButton_UpSetTemp.Click += new EventHandler(this.autoRepeatButton_SetTemp_Click);
            // 
            // autoRepeatButton_AddressDown
            // 
            resources.ApplyResources(this.autoRepeatButton_AddressDown, "autoRepeatButton_AddressDown");
            this.autoRepeatButton_AddressDown.Delay = 200;
            this.autoRepeatButton_AddressDown.Interval = 100;
            this.autoRepeatButton_AddressDown.Name = "autoRepeatButton_AddressDown";
            this.autoRepeatButton_AddressDown.TabStop = false;
            this.autoRepeatButton_AddressDown.UseVisualStyleBackColor = true;
            this.autoRepeatButton_AddressDown.Click += new EventHandler(this.autoRepeatButton_Address_Click);
            // 
            // autoRepeatButton_AddressUp
            // 
            resources.ApplyResources(this.autoRepeatButton_AddressUp, "autoRepeatButton_AddressUp");
            this.autoRepeatButton_AddressUp.Delay = 200;
            this.autoRepeatButton_AddressUp.Interval = 100;
            this.autoRepeatButton_AddressUp.Name = "autoRepeatButton_AddressUp";
            this.autoRepeatButton_AddressUp.TabStop = false;
            this.autoRepeatButton_AddressUp.UseVisualStyleBackColor = true;
            this.autoRepeatButton_AddressUp.Click += new EventHandler(this.autoRepeatButton_Address_Click);
            // 
            // txb_InterlockNo
            // 
            this.txb_InterlockNo.BackColor = SystemColors.Window;
            this.txb_InterlockNo.BackColor2 = SystemColors.Window;
            this.txb_InterlockNo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.txb_InterlockNo, "txb_InterlockNo");
            this.txb_InterlockNo.Name = "txb_InterlockNo";
            // 
            // gradientLabel_Header
            // 
            this.gradientLabel_Header.BackColor = SystemColors.Window;
            this.gradientLabel_Header.BackColor2 = SystemColors.ControlDark;
            resources.ApplyResources(this.gradientLabel_Header, "gradientLabel_Header");
            this.gradientLabel_Header.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gradientLabel_Header.Name = "gradientLabel_Header";
            // 
            // EnvMcInterlockOperationSettingForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.button_Check);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.lb_Contents);
            this.Controls.Add(this.gb_Command);
            this.Controls.Add(this.gb_Detection);
            this.Controls.Add(this.lb_DetectionCH);
            this.Controls.Add(this.cb_DetectionCH);
            this.Controls.Add(this.gradientLabel_Header);
            this.Controls.Add(this.txb_InterlockNo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnvMcInterlockOperationSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Load += new EventHandler(this.EnvMcInterlockOperationSettingForm_Load);
            this.Shown += new EventHandler(this.EnvMcInterlockOperationSettingForm_Shown);
            this.gb_Detection.ResumeLayout(false);
            this.gb_Detection.PerformLayout();
            this.panel_Differential.ResumeLayout(false);
            this.panel_Differential.PerformLayout();
            ((ISupportInitialize)this.txb_Differential).EndInit();
            this.panel_SendInterval.ResumeLayout(false);
            this.panel_SendInterval.PerformLayout();
            ((ISupportInitialize)this.txb_SendInterval).EndInit();
            ((ISupportInitialize)this.txb_LowerThresholdValue).EndInit();
            ((ISupportInitialize)this.txb_UpperThresholdValue).EndInit();
            ((ISupportInitialize)this.txb_Address).EndInit();
            ((ISupportInitialize)this.txb_SetTemp).EndInit();
            ((ISupportInitialize)this.txb_CapasityOfSave).EndInit();
            this.gb_Command.ResumeLayout(false);
            this.gb_Command.PerformLayout();
            this.panel_Ovf.ResumeLayout(false);
            this.panel_DidoMain.ResumeLayout(false);
            this.panel_DidoSub.ResumeLayout(false);
            this.panel_RunMode.ResumeLayout(false);
            this.panel_McSave.ResumeLayout(false);
            this.panel_McSave.PerformLayout();
            this.panel_McFanSpeed.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
