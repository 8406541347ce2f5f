/*
 * Lets an operator read, adjust and send five per-row level values for the unit at one address,
 * together with a Fix or UpFix flag for each row. The rows are read through OcLevOperation into
 * currentLevValue and shown on load, when the monitor button is pressed and after the address
 * changes. The step buttons then move a row's value by 100, 10 or 1 within 0 to 3000 and tick that
 * row's confirm box. Sending writes only the confirmed rows, records each row that succeeds in the
 * per-address dictionary shared with the caller, and then updates the stored list of addresses
 * that have at least one fixed row. Every per-row control is reached through arrays indexed 0 to
 * 4, and each designer control's Tag holds that same index as a string.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 光免疫POCT免疫反応操作画面
    /// </summary>
    public class OcLevOperationForm : Form
    {
        #region field

        /// <summary>
        /// 行数
        /// </summary>
        private const int ADJ_ROW = 5;
        /// <summary>
		/// 免疫反応OC操作
		/// </summary>
        private OcLevOperation levOperation = null;
        /// <summary>
        /// 送受信機器番号
        /// </summary>
        private int address = 0;
        /// <summary>
        /// 各行のADJ値
        /// </summary>
        private int[] currentLevValue = new int[ADJ_ROW];
        /// <summary>
        /// LEV操作回目
        /// </summary>
        private Dictionary<int, LevStatusModel[]> sendedLevStatus = new Dictionary<int, LevStatusModel[]>();
        /// <summary>
        /// Per-row control arrays, filled in the constructor in the same row order as the designer
        /// Tags "0" to "4". The handlers parse a Tag and use it to index all of these arrays, so
        /// the array order and the Tag values must stay in step.
        /// </summary>
        private CheckBox[] confirmCheckBoxArray = null;
        private Label[] rowNameLabelArray = null;
        private Label[] currentLevLabelArray = null;
        private AutoRepeatButton[] upBtnArray = null;
        private AutoRepeatButton[] downBtnArray = null;
        private AutoRepeatButton[] tenUpBtnArray = null;
        private AutoRepeatButton[] tenDownBtnArray = null;
        private AutoRepeatButton[] quUpBtnArray = null;
        private AutoRepeatButton[] quDownBtnArray = null;
        /// <summary>
        /// Fix and UpFix toggles for each row. Their AutoCheck is off, so only the handlers in this
        /// form change them. Those handlers keep the two toggles of a row exclusive, except after a
        /// failed read, when both are left off.
        /// </summary>
        private CheckBox[] fixedCheckArray = null;
        private CheckBox[] unFixedCheckArray = null;

        #endregion

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="levStatus">LEV操作済データ</param>
        public OcLevOperationForm(int address, Dictionary<int, LevStatusModel[]> levStatus)
        {
            // InitializeComponent must run first because it creates the controls the arrays below
            // point to. Filling the arrays before it would store only nulls.
            InitializeComponent();

            // All reads and sends go through this one OcLevOperation, built on the MainProcess.ief
            // object that the address lookups also use.
            this.levOperation = new OcLevOperation(MainProcess.ief);
            this.address = address;
            // Keeps the caller's dictionary itself rather than a copy, replacing the empty one
            // made by the field initializer. Anything recorded by a send is therefore visible to
            // the caller through its own reference.
            this.sendedLevStatus = levStatus;

            //確認CheckBox
            this.confirmCheckBoxArray = new CheckBox[ADJ_ROW];
            // Row order used by every array: 0 is the 10～300 row, 1 the 100ug/L row, 2 the 1～300
            // row, 3 the 10～10 row and 4 the 1～1 row, matching each control's Tag.
            this.confirmCheckBoxArray[0] = this.tenUgL300UgLRowConfirmCheckBox;
            this.confirmCheckBoxArray[1] = this.hundredUgL300UgLRowConfirmCheckBox;
            this.confirmCheckBoxArray[2] = this.oneUgL300UgLRowConfirmCheckBox;
            this.confirmCheckBoxArray[3] = this.tenUgL10UgLRowConfirmCheckBox;
            this.confirmCheckBoxArray[4] = this.oneUgL1UgLRowConfirmCheckBox;

            //行名称Label
            this.rowNameLabelArray = new Label[ADJ_ROW];
            this.rowNameLabelArray[0] = this.tenUgL300UgLRowNameLabel;
            this.rowNameLabelArray[1] = this.hundredUgL300UgLRowNameLabel;
            this.rowNameLabelArray[2] = this.oneUgL300UgLRowNameLabel;
            this.rowNameLabelArray[3] = this.tenUgL10UgLRowNameLabel;
            this.rowNameLabelArray[4] = this.oneUgL1UgLRowNameLabel;

            //現Label
            this.currentLevLabelArray = new Label[ADJ_ROW];
            this.currentLevLabelArray[0] = this.tenUgL300UgLRowCurrentLabel;
            this.currentLevLabelArray[1] = this.hundredUgL300UgLRowCurrentLabel;
            this.currentLevLabelArray[2] = this.oneUgL300UgLRowCurrentLabel;
            this.currentLevLabelArray[3] = this.tenUgL10UgLRowCurrentLabel;
            this.currentLevLabelArray[4] = this.oneUgL1UgLRowCurrentLabel;

            //100UPButton
            this.upBtnArray = new AutoRepeatButton[ADJ_ROW];
            this.upBtnArray[0] = this.tenUgL300UgLUpBtn;
            this.upBtnArray[1] = this.hundredUgL300UgLUpBtn;
            this.upBtnArray[2] = this.oneUgL300UgLUpBtn;
            this.upBtnArray[3] = this.tenUgL10UgLUpBtn;
            this.upBtnArray[4] = this.oneUgL1UgLUpBtn;

            //100DOWNButton
            this.downBtnArray = new AutoRepeatButton[ADJ_ROW];
            this.downBtnArray[0] = this.tenUgL300UgLDownBtn;
            this.downBtnArray[1] = this.hundredUgL300UgLDownBtn;
            this.downBtnArray[2] = this.oneUgL300UgLDownBtn;
            this.downBtnArray[3] = this.tenUgL10UgLDownBtn;
            this.downBtnArray[4] = this.oneUgL1UgLDownBtn;

            //10UPButton
            this.tenUpBtnArray = new AutoRepeatButton[ADJ_ROW];
            this.tenUpBtnArray[0] = this.tenUgL300UgLTenUpBtn;
            this.tenUpBtnArray[1] = this.hundredUgL300UgLTenUpBtn;
            this.tenUpBtnArray[2] = this.oneUgL300UgLTenUpBtn;
            this.tenUpBtnArray[3] = this.tenUgL10UgLTenUpBtn;
            this.tenUpBtnArray[4] = this.oneUgL1UgLTenUpBtn;

            //10DOWNButton
            this.tenDownBtnArray = new AutoRepeatButton[ADJ_ROW];
            this.tenDownBtnArray[0] = this.tenUgL300UgLTenDownBtn;
            this.tenDownBtnArray[1] = this.hundredUgL300UgLTenDownBtn;
            this.tenDownBtnArray[2] = this.oneUgL300UgLTenDownBtn;
            this.tenDownBtnArray[3] = this.tenUgL10UgLTenDownBtn;
            this.tenDownBtnArray[4] = this.oneUgL1UgLTenDownBtn;

            //1UPButton
            this.quUpBtnArray = new AutoRepeatButton[ADJ_ROW];
            this.quUpBtnArray[0] = this.tenUgL300UgLQuUpBtn;
            this.quUpBtnArray[1] = this.hundredUgL300UgLQuUpBtn;
            this.quUpBtnArray[2] = this.oneUgL300UgLQuUpBtn;
            this.quUpBtnArray[3] = this.tenUgL10UgLQuUpBtn;
            this.quUpBtnArray[4] = this.oneUgL1UgLQuUpBtn;

            //1DOWNButton
            this.quDownBtnArray = new AutoRepeatButton[ADJ_ROW];
            this.quDownBtnArray[0] = this.tenUgL300UgLQuDownBtn;
            this.quDownBtnArray[1] = this.hundredUgL300UgLQuDownBtn;
            this.quDownBtnArray[2] = this.oneUgL300UgLQuDownBtn;
            this.quDownBtnArray[3] = this.tenUgL10UgLQuDownBtn;
            this.quDownBtnArray[4] = this.oneUgL1UgLQuDownBtn;

            this.fixedCheckArray = new CheckBox[ADJ_ROW];
            this.fixedCheckArray[0] = this.tenUgL300UgLFixCheckBox;
            this.fixedCheckArray[1] = this.hundredUgL300UgLFixCheckBox;
            this.fixedCheckArray[2] = this.oneUgL300UgLFixCheckBox;
            this.fixedCheckArray[3] = this.tenUgL10UgLFixCheckBox;
            this.fixedCheckArray[4] = this.oneUgL1UgLFixCheckBox;

            this.unFixedCheckArray = new CheckBox[ADJ_ROW];
            this.unFixedCheckArray[0] = this.tenUgL300UgLUnFixCheckBox;
            this.unFixedCheckArray[1] = this.hundredUgL300UgLUnFixCheckBox;
            this.unFixedCheckArray[2] = this.oneUgL300UgLUnFixCheckBox;
            this.unFixedCheckArray[3] = this.tenUgL10UgLUnFixCheckBox;
            this.unFixedCheckArray[4] = this.oneUgL1UgLUnFixCheckBox;
        }
        #endregion

        #region eventHandler

        #region LoadEventHandler

        /// <summary>
        /// 画面ロードEvent
        /// </summary>
        /// <param name="sender">Event発生元</param>
        /// <param name="e">EventArgs</param>
        private void levOperationForm_Load(object sender, EventArgs e)
        {
            // Shows the address formatted with ADDRESS_NUM_FORMAT and the unit attribute name for
            // that address.
            this.addrTextBox.Text = this.address.ToString(MainProcess.ADDRESS_NUM_FORMAT);
            this.unitAttributeTextBox.Text = MainProcess.ief.UnitAttributeInfo[this.address].AttributeName;
            // Calls the monitor handler directly, so every row is read from the unit before the
            // form is first shown.
            this.monitorBtn_Click(this.monitorBtn, EventArgs.Empty);
        }
        #endregion

        #region UPButtonEventHandler(共通)
        /// <summary>
        /// UPButtonEvent
        /// </summary>
        /// <param name="sender">Event発生元</param>
        /// <param name="e">EventArgs</param>
        private void upBtn_Click(object sender, EventArgs e)
        {
            // Every AutoRepeatButton of the 100 step lands here; a sender that is not a Button is
            // ignored.
            Button targetBtn = sender as Button;
            if (targetBtn == null)
            {
                return;
            }
            // The Tag holds the row index as text, from "0" to "4". int.Parse throws on a missing
            // or non-numeric Tag, so any new step button needs one.
            int type = int.Parse(targetBtn.Tag.ToString());
            // The six step handlers differ only in this amount: +100 here, then -100, +10, -10, +1
            // and -1.
            ChangeCurrentLevValue(type, 100);
        }

        #endregion

        #region DOWNButtonEventHandler(共通)

        /// <summary>
        /// DOWNButtonEvent
        /// </summary>
        /// <param name="sender">Event発生元</param>
        /// <param name="e">EventArgs</param>
        private void downBtn_Click(object sender, EventArgs e)
        {
            Button targetBtn = sender as Button;
            if (targetBtn == null)
            {
                return;
            }
            int type = int.Parse(targetBtn.Tag.ToString());
            ChangeCurrentLevValue(type, -100);
        }
        #endregion

        #region リアルUPButtonEventHandler(共通)

        /// <summary>
        /// リアルUPButtonEvent
        /// </summary>
        /// <param name="sender">Event発生元</param>
        /// <param name="e">EventArgs</param>
        private void tenUp_Click(object sender, EventArgs e)
        {
            Button targetBtn = sender as Button;
            if (targetBtn == null)
            {
                return;
            }
            int type = int.Parse(targetBtn.Tag.ToString());
            ChangeCurrentLevValue(type, 10);
        }

        #endregion

        #region リアルDOWNButtonEventHandler(共通)

        /// <summary>
        /// リアルDOWNButtonEvent
        /// </summary>
        /// <param name="sender">Event発生元</param>
        /// <param name="e">EventArgs</param>
        private void tenDown_Click(object sender, EventArgs e)
        {
            Button targetBtn = sender as Button;
            if (targetBtn == null)
            {
                return;
            }
            int type = int.Parse(targetBtn.Tag.ToString());
            ChangeCurrentLevValue(type, -10);
        }
        #endregion

        #region リアルUPButtonEventHandler(共通)
        /// <summary>
        /// リアルUPButtonEvent
        /// </summary>
        /// <param name="sender">Event発生元</param>
        /// <param name="e">EventArgs</param>
        private void quUp_Click(object sender, EventArgs e)
        {
            Button targetBtn = sender as Button;
            if (targetBtn == null)
            {
                return;
            }
            int type = int.Parse(targetBtn.Tag.ToString());
            ChangeCurrentLevValue(type, 1);
        }

        #endregion

        #region リアルDOWNButtonEventHandler(共通)

        /// <summary>
        /// リアルDOWNButtonEvent
        /// </summary>
        /// <param name="sender">Event発生元</param>
        /// <param name="e">EventArgs</param>
        private void quDown_Click(object sender, EventArgs e)
        {
            Button targetBtn = sender as Button;
            if (targetBtn == null)
            {
                return;
            }
            int type = int.Parse(targetBtn.Tag.ToString());
            ChangeCurrentLevValue(type, -1);
        }
        #endregion

        #region Fix_CheckBoxEventHandler(共通)
        /// <summary>
        /// Fix_CheckBoxEvent
        /// </summary>
        /// <param name="sender">Event発生元</param>
        /// <param name="e">EventArgs</param>
        private void fixChk_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to Click, not to CheckedChanged. Because AutoCheck is off the click does not
            // toggle the box, so Checked here still shows the state before the click.
            CheckBox fixChk = sender as CheckBox;

            if (fixChk == null)
            {
                return;
            }
            // そもそも変更なしの場合は、何もしない
            if (fixChk.Checked == true)
            {
                // Fix is already on, so nothing changes and the confirm box is left as it is.
                return;
            }

            int type = int.Parse(fixChk.Tag.ToString());
            // Turns Fix on in bold and the row's UpFix off in regular style, then ticks the
            // confirm box so the new flag goes out on the next send.
            ChangeCheckboxAppearance(fixChk, true);
            ChangeCheckboxAppearance(this.unFixedCheckArray[type], false);
            this.confirmCheckBoxArray[type].Checked = true;
        }

        #endregion

        #region UpFix_CheckBoxEventHandler(共通)
        /// <summary>
        /// UpFix_CheckBoxEvent
        /// </summary>
        /// <param name="sender">Event発生元</param>
        /// <param name="e">EventArgs</param>
        private void unFixChk_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox unFixChk = sender as CheckBox;

            if (unFixChk == null)
            {
                return;
            }
            // そもそも変更なしの場合は、何もしない
            if (unFixChk.Checked == true)
            {
                return;
            }

            int type = int.Parse(unFixChk.Tag.ToString());
            // Mirror of the Fix handler: UpFix on in bold, the row's Fix off, and the confirm box
            // ticked.
            ChangeCheckboxAppearance(unFixChk, true);
            ChangeCheckboxAppearance(this.fixedCheckArray[type], false);
            this.confirmCheckBoxArray[type].Checked = true;
        }
        #endregion

        #region アドレス変更EventHandler
        /// <summary>
        /// アドレス変更EventHandler
        /// </summary>
        /// <param name="sender">Event発生元</param>
        /// <param name="e">EventArgs</param>
        private void MonitorChangeBtn_Click(object sender, EventArgs e)
        {
            // CallChangeAdrForm returns the chosen address; choosing the current one leaves the
            // form untouched.
            int sendAddress = MainteAppliCommon.CallChangeAdrForm(this.address);

            if (this.address == sendAddress)
            {//同じであれば終了
                return;
            }


            UnitAttribute unitAttribute = MainProcess.ief.UnitAttributeInfo[sendAddress];
            // Only attribute codes 131 and 155 are accepted. For any other code the warning is
            // shown and the form keeps its previous address and row values.
            if ((unitAttribute.AttributeCode != 131) && (unitAttribute.AttributeCode != 155))
            {
                //POCTでない場合
                MessageBox.Show(MainteAppliCommon.m_sMSG_INVALID_SELECT_2, MainteAppliCommon.m_sMSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The address changes only after the check passes. The monitor click that follows
            // re-reads every row for the new address, which also drops any unsent edits.
            this.address = sendAddress;
            this.addrTextBox.Text = this.address.ToString(MainProcess.ADDRESS_NUM_FORMAT);
            this.unitAttributeTextBox.Text = unitAttribute.AttributeName;

            //モニタ
            this.monitorBtn.PerformClick();
        }

        #endregion

        #region MonitorEventHander
        /// <summary>
        /// MonitorEventHander
        /// </summary>
        /// <param name="sender">Event発生元</param>
        /// <param name="e">EventArgs</param>
        private void monitorBtn_Click(object sender, EventArgs e)
        {
            // Wait cursor for the whole read loop, since each row is a separate device read.
            Cursor.Current = Cursors.WaitCursor;
            //Fix・UnFixを一旦クリアしておく
            for (int ii = 0; ii < ADJ_ROW; ii++)
            {
                // Clears Fix and UpFix on every row before any read, so a row whose read fails
                // shows neither state.
                ChangeCheckboxAppearance(fixedCheckArray[ii], false);
                fixedCheckArray[ii].Refresh();

                ChangeCheckboxAppearance(unFixedCheckArray[ii], false);
                unFixedCheckArray[ii].Refresh();
            }
            //単位じたいが異常な場合もあるので、一応表示
            for (int ii = 0; ii < ADJ_ROW; ii++)
            {
                // A fresh model for each row, so a failed read cannot leave values from the
                // previous row behind.
                LevStatusModel tmpLevOperation = new LevStatusModel();
                //LEVAdjモニタ
                if (levOperation.MonitorOcLevData(this.address, ii, ref tmpLevOperation) == true)
                {
                    // On a successful read the row is enabled, and the unit's value becomes the
                    // base for later step changes.
                    SetControlEnableForUnit(ii, true);
                    this.currentLevValue[ii] = tmpLevOperation.LevLevel;
                    // Shows only the last four characters of the formatted value.
                    // ChangeCurrentLevValue shows the same format without this trimming.
                    this.currentLevLabelArray[ii].Text = Microsoft.VisualBasic.Strings.Right(tmpLevOperation.LevLevel.ToString(MainProcess.ADJ_NUM_FORMAT), 4);

                    // Fix and UpFix are set through Checked, which does not raise their Click
                    // handlers. The read therefore does not tick the confirm box, and the loop
                    // clears every confirm box afterwards, so a monitor discards pending edits.
                    if (tmpLevOperation.IsFixed == true)
                    {
                        //FixChk
                        ChangeCheckboxAppearance(fixedCheckArray[ii], true);
                    }
                    else
                    {
                        //UnFixChk
                        ChangeCheckboxAppearance(unFixedCheckArray[ii], true);
                    }
                }
                else
                {
                    //エラー表示をして、確認チェックは入れない
                    SetControlEnableForUnit(ii, false);
                    // On a failed read the row's controls are disabled, its value is reset to 0
                    // and the error text is shown. With its confirm box disabled, the row cannot
                    // be ticked for sending until a later read succeeds.
                    this.currentLevValue[ii] = 0;
                    this.currentLevLabelArray[ii].Text = MainProcess.ADJ_ERROR_VALUE;

                    ChangeCheckboxAppearance(fixedCheckArray[ii], false);
                    ChangeCheckboxAppearance(unFixedCheckArray[ii], false);
                }
                //モニタはチェック状態は戻す
                this.confirmCheckBoxArray[ii].Checked = false;
            }

            // Restores the normal cursor once all five rows have been read.
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region 送信EventHandler
        /// <summary>
        /// 送信EventHandler
        /// </summary>
        /// <param name="sender">Event発生元</param>
        /// <param name="e">EventArgs</param>
        private void sendBtn_Click(object sender, EventArgs e)
        {
            //送信チェックボックスチェック
            bool checkFlg = false;

            // At least one confirm box must be ticked; otherwise a warning is shown and nothing is
            // sent or recorded.
            for (int ii = 0; ii < ADJ_ROW; ii++)
            {
                if (this.confirmCheckBoxArray[ii].Checked == true)
                {
                    checkFlg = true;
                    break;
                }
            }

            if (checkFlg == false)
            {
                MessageBox.Show(MainteAppliCommon.m_sMSG_DATANO_SENDDATA_1, MainteAppliCommon.m_sMSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //送信確認
            DialogResult result = MessageBox.Show(MainteAppliCommon.m_sMSG_DWListAlarm3, MainteAppliCommon.m_sMSG_TITLE_ERROR, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Answering No aborts before any send, before the record is created and before the
            // stored address list is touched.
            if (result == DialogResult.No)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // The first send for an address creates a five-entry record filled with new models, so
            // rows can be updated one at a time. A row never sent successfully keeps whatever a
            // new LevStatusModel holds.
            if (this.sendedLevStatus.ContainsKey(this.address) == false)
            {
                //新規
                this.sendedLevStatus.Add(this.address, new LevStatusModel[ADJ_ROW]);

                for (int ii = 0; ii < ADJ_ROW; ii++)
                {
                    this.sendedLevStatus[this.address][ii] = new LevStatusModel();
                }
            }

            List<int> errors = new List<int>();

            for (int jj = 0; jj < ADJ_ROW; jj++)
            {
                if (this.confirmCheckBoxArray[jj].Checked == true)
                {
                    // Sends the row's current value and whether Fix is on. UpFix is not passed
                    // separately; it is implied by Fix being off.
                    bool ret = levOperation.SendOcLevData(this.address, jj, this.currentLevValue[jj], fixedCheckArray[jj].Checked);

                    if (true == ret)
                    {
                        //送信済み状態を記録
                        this.sendedLevStatus[this.address][jj].LevLevel = this.currentLevValue[jj];
                        // The record changes only on success, so it reflects what the unit
                        // accepted, not what was edited on screen.
                        this.sendedLevStatus[this.address][jj].IsFixed = fixedCheckArray[jj].Checked;
                    }
                    else
                    {
                        // Failed row indexes are collected in row order so their names can be
                        // listed afterwards.
                        errors.Add(jj);
                    }
                }
            }
            //LEV操作済み記録
            SaveLevStatus(this.address, sendedLevStatus[this.address]);

            // SaveLevStatus above has already run, even after a partial failure, using the record
            // as it stands. When some rows fail, the message lists their names; for example,
            // failures on rows 1 and 4 give "100ug/L" and "1～1" joined by SEPARATOR_STRING.
            if (0 == errors.Count)
            {
                MessageBox.Show(MainteAppliCommon.m_sMSG_SEND_COMPLETE, MainteAppliCommon.m_sMSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(MainteAppliCommon.m_sMSG_SENDRESULT_3 + GenerateErrorRowStr(errors), MainteAppliCommon.m_sMSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The cursor is restored only after the result message has been closed.
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region 終了EventHandler
        /// <summary>
        /// 終了EventHandler
        /// </summary>
        /// <param name="sender">Event発生元</param>
        /// <param name="e">EventArgs</param>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            // Only closes the form. The shared dictionary stays with the caller, who can read it
            // through GetSendedFixedStatus.
            this.Close();
        }
        #endregion

        #endregion

        #region publicMethod
        /// <summary>
        /// Returns the same dictionary passed to the constructor, now holding every row recorded by
        /// sends made in this form.
        /// </summary>
        public Dictionary<int, LevStatusModel[]> GetSendedFixedStatus()
        {
            return this.sendedLevStatus;
        }

        #endregion


        #region privateMethod
        
        /// <summary>
        /// 単位の項目の有効を設定する
        /// </summary>
        /// <param name="unitType">行番号0始まり</param>
        /// <param name="enable">true or false</param>
        private void SetControlEnableForUnit(int unitType, bool enable)
        {
            // Enables or disables all controls of one row together. unitType must be 0 to 4, or
            // the array access throws.
            this.confirmCheckBoxArray[unitType].Enabled = enable;

            //名称
            this.rowNameLabelArray[unitType].Enabled = enable;
            //現ADJ値
            this.currentLevLabelArray[unitType].Enabled = enable;

            //100UPButton
            this.upBtnArray[unitType].Enabled = enable;
            //100DOWNButton
            this.downBtnArray[unitType].Enabled = enable;

            //10UPButton
            this.tenUpBtnArray[unitType].Enabled = enable;
            //10DOWNButton
            this.tenDownBtnArray[unitType].Enabled = enable;

            //1UPButton
            this.quUpBtnArray[unitType].Enabled = enable;
            //1DOWNButton
            this.quDownBtnArray[unitType].Enabled = enable;

            this.fixedCheckArray[unitType].Enabled = enable;
            this.unFixedCheckArray[unitType].Enabled = enable;
        }

        /// <summary>
        /// 新たに算出された現LEV値をシミュレートする
        /// </summary>
        /// <param name="type">行番号 0始まり</param>
        /// <param name="changeValue">変化値</param>
        private void ChangeCurrentLevValue(int type, int changeValue)
        {
            // Adds the step and clamps the result to 0 to 3000. For example, 2950 + 100 gives
            // 3050, which is stored as 3000, and 5 - 10 gives -5, which is stored as 0.
            this.currentLevValue[type] += changeValue;
            if (this.currentLevValue[type] > 3000)
            {
                this.currentLevValue[type] = 3000;
            }
            else if (this.currentLevValue[type] < 0)
            {
                this.currentLevValue[type] = 0;
            }

            // Displays the clamped value rather than the raw sum, so the label always matches what
            // would be sent.
            this.currentLevLabelArray[type].Text = this.currentLevValue[type].ToString(MainProcess.ADJ_NUM_FORMAT);
            // Ticks the row's confirm box, so any edited row is included in the next send.
            this.confirmCheckBoxArray[type].Checked = true;
        }

        /// <summary>
        /// 送信失敗した行名称を集約
        /// </summary>
        /// <param name="errors">送信失敗した行番号</param>
        /// <returns>送信失敗した行名称</returns>
        private string GenerateErrorRowStr(List<int> errors)
        {
            // Builds the message text from the row-name labels of the failed rows, in the order
            // the rows are listed.
            StringBuilder enableString = new StringBuilder();

            foreach (int ii in errors)
            {
                // Uses the label's visible text as the row name, so renaming a label in the
                // designer changes this message too.
                enableString.Append(this.rowNameLabelArray[ii].Text);
                enableString.Append(MainProcess.SEPARATOR_STRING);
            }

            if (enableString.Length > 0)
            {
                // Drops one final character, the separator appended after the last name. This
                // relies on SEPARATOR_STRING being a single character; an empty list returns an
                // empty string.
                enableString.Remove(enableString.Length - 1, 1);
            }
            return enableString.ToString();
        }

        /// <summary>
        /// LEVFIX状態の記録
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="sendedLevStatus"></param>
        public static void SaveLevStatus(int address, LevStatusModel[] sendedLevStatus)
        {
            //⑲fix状態でなければ、リストから削除
            bool isFixed = false;
            // Expects an array of at least ADJ_ROW non-null entries, as sendBtn_Click guarantees.
            // A single fixed row is enough to count the whole address as fixed.
            for (int ii = 0; ii < ADJ_ROW; ii++)
            {
                if (sendedLevStatus[ii].IsFixed == true)
                {
                    isFixed = true;
                    break;
                }
            }

            //設定を保持
            SettingManager settingManager = new SettingManager();

            //LEV操作済みアドレス
            List<int> reLevAddresses = settingManager.GetFinishedLevAddresses();

            // The list is written back only when its membership changes. For example, an address
            // already listed that still has a fixed row causes no store call.
            if (isFixed == true)
            {
                //リストを参照して、なければ追加
                if (reLevAddresses.Contains(address) == false)
                {
                    reLevAddresses.Add(address);

                    settingManager.StoreLevAddresses(reLevAddresses);
                }
            }
            else
            {
                //リストを参照して、あれば削除
                if (reLevAddresses.Contains(address) == true)
                {
                    reLevAddresses.Remove(address);

                    settingManager.StoreLevAddresses(reLevAddresses);
                }
            }
        }

        /// <summary>
        /// CHKボックス Appearance変更
        /// </summary>
        /// <param name="chk">対象chk</param>
        /// <param name="isHeavyStyle">ボールド表示かどうか</param>
        private void ChangeCheckboxAppearance(CheckBox chk, bool isHeavyStyle)
        {
            // The checked state and the bold font always change together, so bold on screen means
            // on. Each call builds a new Font from the control's current one.
            if (isHeavyStyle == true)
            {
                //Fixed
                chk.Checked = true;
                chk.Font = new Font(chk.Font, FontStyle.Bold);
            }
            else
            {
                //Not Fixed
                chk.Checked = false;
                chk.Font = new Font(chk.Font, FontStyle.Regular);
            }
            // Forces an immediate repaint, so the change is visible even while the monitor loop
            // keeps the UI thread busy with device reads.
            chk.Refresh();
        }
        #endregion

        #region WindowsフォームデザイナーＰで生成されたコード
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not on the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.changeAdrBtn = new System.Windows.Forms.Button();
            this.layOutPanel = new System.Windows.Forms.Panel();
            this.oneUgL1UgLPanel = new System.Windows.Forms.Panel();
            this.oneUgL1UgLUnFixCheckBox = new System.Windows.Forms.CheckBox();
            this.oneUgL1UgLFixCheckBox = new System.Windows.Forms.CheckBox();
            this.oneUgL1UgLRowConfirmCheckBox = new System.Windows.Forms.CheckBox();
            this.oneUgL1UgLAdjPanel = new System.Windows.Forms.Panel();
            this.oneUgL1UgLRowCurrentLabel = new GradientLabel();
            this.oneUgL1UgLUpBtn = new AutoRepeatButton();
            this.oneUgL1UgLRowNameLabel = new GradientLabel();
            this.oneUgL1UgLDownBtn = new AutoRepeatButton();
            this.oneUgL1UgLTenUpBtn = new AutoRepeatButton();
            this.oneUgL1UgLTenDownBtn = new AutoRepeatButton();
            this.oneUgL1UgLQuUpBtn = new AutoRepeatButton();
            this.oneUgL1UgLQuDownBtn = new AutoRepeatButton();
            this.tenUgL10UgLPanel = new System.Windows.Forms.Panel();
            this.tenUgL10UgLUnFixCheckBox = new System.Windows.Forms.CheckBox();
            this.tenUgL10UgLFixCheckBox = new System.Windows.Forms.CheckBox();
            this.tenUgL10UgLRowConfirmCheckBox = new System.Windows.Forms.CheckBox();
            this.tenUgL10UgLAdjPanel = new System.Windows.Forms.Panel();
            this.tenUgL10UgLRowCurrentLabel = new GradientLabel();
            this.tenUgL10UgLUpBtn = new AutoRepeatButton();
            this.tenUgL10UgLRowNameLabel = new GradientLabel();
            this.tenUgL10UgLDownBtn = new AutoRepeatButton();
            this.tenUgL10UgLTenUpBtn = new AutoRepeatButton();
            this.tenUgL10UgLTenDownBtn = new AutoRepeatButton();
            this.tenUgL10UgLQuUpBtn = new AutoRepeatButton();
            this.tenUgL10UgLQuDownBtn = new AutoRepeatButton();
            this.oneUgL300UgLPanel = new System.Windows.Forms.Panel();
            this.oneUgL300UgLUnFixCheckBox = new System.Windows.Forms.CheckBox();
            this.oneUgL300UgLFixCheckBox = new System.Windows.Forms.CheckBox();
            this.oneUgL300UgLRowConfirmCheckBox = new System.Windows.Forms.CheckBox();
            this.oneUgL300UgLAdjPanel = new System.Windows.Forms.Panel();
            this.oneUgL300UgLRowCurrentLabel = new GradientLabel();
            this.oneUgL300UgLUpBtn = new AutoRepeatButton();
            this.oneUgL300UgLRowNameLabel = new GradientLabel();
            this.oneUgL300UgLDownBtn = new AutoRepeatButton();
            this.oneUgL300UgLTenUpBtn = new AutoRepeatButton();
            this.oneUgL300UgLTenDownBtn = new AutoRepeatButton();
            this.oneUgL300UgLQuUpBtn = new AutoRepeatButton();
            this.oneUgL300UgLQuDownBtn = new AutoRepeatButton();
            this.hundredUgL300UgLPanel = new System.Windows.Forms.Panel();
            this.hundredUgL300UgLUnFixCheckBox = new System.Windows.Forms.CheckBox();
            this.hundredUgL300UgLFixCheckBox = new System.Windows.Forms.CheckBox();
            this.hundredUgL300UgLRowConfirmCheckBox = new System.Windows.Forms.CheckBox();
            this.hundredUgL300UgLAdjPanel = new System.Windows.Forms.Panel();
            this.hundredUgL300UgLRowCurrentLabel = new GradientLabel();
            this.hundredUgL300UgLUpBtn = new AutoRepeatButton();
            this.hundredUgL300UgLRowNameLabel = new GradientLabel();
            this.hundredUgL300UgLDownBtn = new AutoRepeatButton();
            this.hundredUgL300UgLTenUpBtn = new AutoRepeatButton();
            this.hundredUgL300UgLTenDownBtn = new AutoRepeatButton();
            this.hundredUgL300UgLQuUpBtn = new AutoRepeatButton();
            this.hundredUgL300UgLQuDownBtn = new AutoRepeatButton();
            this.tenUgL300UgLPanel = new System.Windows.Forms.Panel();
            this.tenUgL300UgLUnFixCheckBox = new System.Windows.Forms.CheckBox();
            this.tenUgL300UgLFixCheckBox = new System.Windows.Forms.CheckBox();
            this.tenUgL300UgLRowConfirmCheckBox = new System.Windows.Forms.CheckBox();
            this.tenUgL300UgLAdjPanel = new System.Windows.Forms.Panel();
            this.tenUgL300UgLRowCurrentLabel = new GradientLabel();
            this.tenUgL300UgLUpBtn = new AutoRepeatButton();
            this.tenUgL300UgLRowNameLabel = new GradientLabel();
            this.tenUgL300UgLDownBtn = new AutoRepeatButton();
            this.tenUgL300UgLTenUpBtn = new AutoRepeatButton();
            this.tenUgL300UgLTenDownBtn = new AutoRepeatButton();
            this.tenUgL300UgLQuUpBtn = new AutoRepeatButton();
            this.tenUgL300UgLQuDownBtn = new AutoRepeatButton();
            this.oneColumnLabel = new System.Windows.Forms.Label();
            this.tenColumnLabel = new System.Windows.Forms.Label();
            this.hundredColumnLabel = new System.Windows.Forms.Label();
            this.closeBtn = new System.Windows.Forms.Button();
            this.sendBtn = new System.Windows.Forms.Button();
            this.monitorBtn = new System.Windows.Forms.Button();
            this.unitAttributeTextBox = new GradientLabel();
            this.unitAttributeCaptionLabel = new GradientLabel();
            this.addrTextBox = new GradientLabel();
            this.addrCaptionLabel = new GradientLabel();
            this.layOutPanel.SuspendLayout();
            this.oneUgL1UgLPanel.SuspendLayout();
            this.oneUgL1UgLAdjPanel.SuspendLayout();
            this.tenUgL10UgLPanel.SuspendLayout();
            this.tenUgL10UgLAdjPanel.SuspendLayout();
            this.oneUgL300UgLPanel.SuspendLayout();
            this.oneUgL300UgLAdjPanel.SuspendLayout();
            this.hundredUgL300UgLPanel.SuspendLayout();
            this.hundredUgL300UgLAdjPanel.SuspendLayout();
            this.tenUgL300UgLPanel.SuspendLayout();
            this.tenUgL300UgLAdjPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // changeAdrBtn
            // 
            this.changeAdrBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.changeAdrBtn.Location = new System.Drawing.Point(169, 8);
            this.changeAdrBtn.Margin = new System.Windows.Forms.Padding(4);
            this.changeAdrBtn.Name = "changeAdrBtn";
            this.changeAdrBtn.Size = new System.Drawing.Size(105, 30);
            this.changeAdrBtn.TabIndex = 0;
            this.changeAdrBtn.Text = "アドレス変更";
            this.changeAdrBtn.UseVisualStyleBackColor = true;
            this.changeAdrBtn.Click += new System.EventHandler(this.MonitorChangeBtn_Click);
            // 
            // layOutPanel
            // 
            this.layOutPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.layOutPanel.Controls.Add(this.oneUgL1UgLPanel);
            this.layOutPanel.Controls.Add(this.tenUgL10UgLPanel);
            this.layOutPanel.Controls.Add(this.oneUgL300UgLPanel);
            this.layOutPanel.Controls.Add(this.hundredUgL300UgLPanel);
            this.layOutPanel.Controls.Add(this.tenUgL300UgLPanel);
            this.layOutPanel.Controls.Add(this.oneColumnLabel);
            this.layOutPanel.Controls.Add(this.tenColumnLabel);
            this.layOutPanel.Controls.Add(this.hundredColumnLabel);
            this.layOutPanel.Location = new System.Drawing.Point(12, 45);
            this.layOutPanel.Name = "layOutPanel";
            this.layOutPanel.Size = new System.Drawing.Size(519, 242);
            this.layOutPanel.TabIndex = 1;
            // 
            // oneUgL1UgLPanel
            // 
            this.oneUgL1UgLPanel.Controls.Add(this.oneUgL1UgLUnFixCheckBox);
            this.oneUgL1UgLPanel.Controls.Add(this.oneUgL1UgLFixCheckBox);
            this.oneUgL1UgLPanel.Controls.Add(this.oneUgL1UgLRowConfirmCheckBox);
            this.oneUgL1UgLPanel.Controls.Add(this.oneUgL1UgLAdjPanel);
            this.oneUgL1UgLPanel.Location = new System.Drawing.Point(5, 171);
            this.oneUgL1UgLPanel.Name = "oneUgL1UgLPanel";
            this.oneUgL1UgLPanel.Size = new System.Drawing.Size(507, 40);
            this.oneUgL1UgLPanel.TabIndex = 104;
            this.oneUgL1UgLPanel.Tag = "4";
            // 
            // oneUgL1UgLUnFixCheckBox
            // 
            this.oneUgL1UgLUnFixCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.oneUgL1UgLUnFixCheckBox.AutoCheck = false;
            this.oneUgL1UgLUnFixCheckBox.Location = new System.Drawing.Point(393, 0);
            this.oneUgL1UgLUnFixCheckBox.Name = "oneUgL1UgLUnFixCheckBox";
            this.oneUgL1UgLUnFixCheckBox.Size = new System.Drawing.Size(110, 40);
            this.oneUgL1UgLUnFixCheckBox.TabIndex = 11;
            this.oneUgL1UgLUnFixCheckBox.Tag = "4";
            this.oneUgL1UgLUnFixCheckBox.Text = "UpFix";
            this.oneUgL1UgLUnFixCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.oneUgL1UgLUnFixCheckBox.UseVisualStyleBackColor = true;
            this.oneUgL1UgLUnFixCheckBox.Click += new System.EventHandler(this.unFixChk_CheckedChanged);
            // 
            // oneUgL1UgLFixCheckBox
            // 
            this.oneUgL1UgLFixCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.oneUgL1UgLFixCheckBox.AutoCheck = false;
            this.oneUgL1UgLFixCheckBox.Location = new System.Drawing.Point(283, 0);
            this.oneUgL1UgLFixCheckBox.Name = "oneUgL1UgLFixCheckBox";
            this.oneUgL1UgLFixCheckBox.Size = new System.Drawing.Size(110, 40);
            this.oneUgL1UgLFixCheckBox.TabIndex = 6;
            this.oneUgL1UgLFixCheckBox.Tag = "4";
            this.oneUgL1UgLFixCheckBox.Text = "Fix";
            this.oneUgL1UgLFixCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.oneUgL1UgLFixCheckBox.UseVisualStyleBackColor = true;
            this.oneUgL1UgLFixCheckBox.Click += new System.EventHandler(this.fixChk_CheckedChanged);
            // 
            // oneUgL1UgLRowConfirmCheckBox
            // 
            this.oneUgL1UgLRowConfirmCheckBox.AutoSize = true;
            this.oneUgL1UgLRowConfirmCheckBox.Location = new System.Drawing.Point(10, 13);
            this.oneUgL1UgLRowConfirmCheckBox.Name = "oneUgL1UgLRowConfirmCheckBox";
            this.oneUgL1UgLRowConfirmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.oneUgL1UgLRowConfirmCheckBox.TabIndex = 100;
            this.oneUgL1UgLRowConfirmCheckBox.TabStop = false;
            this.oneUgL1UgLRowConfirmCheckBox.Tag = "4";
            this.oneUgL1UgLRowConfirmCheckBox.UseVisualStyleBackColor = true;
            // 
            // oneUgL1UgLAdjPanel
            // 
            this.oneUgL1UgLAdjPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oneUgL1UgLAdjPanel.Controls.Add(this.oneUgL1UgLRowCurrentLabel);
            this.oneUgL1UgLAdjPanel.Controls.Add(this.oneUgL1UgLUpBtn);
            this.oneUgL1UgLAdjPanel.Controls.Add(this.oneUgL1UgLRowNameLabel);
            this.oneUgL1UgLAdjPanel.Controls.Add(this.oneUgL1UgLDownBtn);
            this.oneUgL1UgLAdjPanel.Controls.Add(this.oneUgL1UgLTenUpBtn);
            this.oneUgL1UgLAdjPanel.Controls.Add(this.oneUgL1UgLTenDownBtn);
            this.oneUgL1UgLAdjPanel.Controls.Add(this.oneUgL1UgLQuUpBtn);
            this.oneUgL1UgLAdjPanel.Controls.Add(this.oneUgL1UgLQuDownBtn);
            this.oneUgL1UgLAdjPanel.Location = new System.Drawing.Point(34, 0);
            this.oneUgL1UgLAdjPanel.Name = "oneUgL1UgLAdjPanel";
            this.oneUgL1UgLAdjPanel.Size = new System.Drawing.Size(249, 40);
            this.oneUgL1UgLAdjPanel.TabIndex = 128;
            this.oneUgL1UgLAdjPanel.Tag = "4";
            // 
            // oneUgL1UgLRowCurrentLabel
            // 
            this.oneUgL1UgLRowCurrentLabel.BackColor = System.Drawing.SystemColors.Window;
            this.oneUgL1UgLRowCurrentLabel.BackColor2 = System.Drawing.SystemColors.Window;
            this.oneUgL1UgLRowCurrentLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.oneUgL1UgLRowCurrentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oneUgL1UgLRowCurrentLabel.Location = new System.Drawing.Point(79, 0);
            this.oneUgL1UgLRowCurrentLabel.Name = "oneUgL1UgLRowCurrentLabel";
            this.oneUgL1UgLRowCurrentLabel.Size = new System.Drawing.Size(65, 40);
            this.oneUgL1UgLRowCurrentLabel.TabIndex = 100;
            this.oneUgL1UgLRowCurrentLabel.Tag = "4";
            this.oneUgL1UgLRowCurrentLabel.Text = "-------";
            this.oneUgL1UgLRowCurrentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // oneUgL1UgLUpBtn
            // 
            this.oneUgL1UgLUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.oneUgL1UgLUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.oneUgL1UgLUpBtn.Delay = 400;
            this.oneUgL1UgLUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.oneUgL1UgLUpBtn.Interval = 200;
            this.oneUgL1UgLUpBtn.Location = new System.Drawing.Point(143, -1);
            this.oneUgL1UgLUpBtn.Name = "oneUgL1UgLUpBtn";
            this.oneUgL1UgLUpBtn.Size = new System.Drawing.Size(35, 20);
            this.oneUgL1UgLUpBtn.TabIndex = 100;
            this.oneUgL1UgLUpBtn.TabStop = false;
            this.oneUgL1UgLUpBtn.Tag = "4";
            this.oneUgL1UgLUpBtn.UseVisualStyleBackColor = true;
            this.oneUgL1UgLUpBtn.Click += new System.EventHandler(this.upBtn_Click);
            // 
            // oneUgL1UgLRowNameLabel
            // 
            this.oneUgL1UgLRowNameLabel.BackColor = System.Drawing.SystemColors.Window;
            this.oneUgL1UgLRowNameLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.oneUgL1UgLRowNameLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.oneUgL1UgLRowNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oneUgL1UgLRowNameLabel.Location = new System.Drawing.Point(0, 0);
            this.oneUgL1UgLRowNameLabel.Name = "oneUgL1UgLRowNameLabel";
            this.oneUgL1UgLRowNameLabel.Size = new System.Drawing.Size(79, 40);
            this.oneUgL1UgLRowNameLabel.TabIndex = 100;
            this.oneUgL1UgLRowNameLabel.Tag = "4";
            this.oneUgL1UgLRowNameLabel.Text = "1～1";
            this.oneUgL1UgLRowNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // oneUgL1UgLDownBtn
            // 
            this.oneUgL1UgLDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.oneUgL1UgLDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.oneUgL1UgLDownBtn.Delay = 400;
            this.oneUgL1UgLDownBtn.Interval = 200;
            this.oneUgL1UgLDownBtn.Location = new System.Drawing.Point(143, 19);
            this.oneUgL1UgLDownBtn.Name = "oneUgL1UgLDownBtn";
            this.oneUgL1UgLDownBtn.Size = new System.Drawing.Size(35, 20);
            this.oneUgL1UgLDownBtn.TabIndex = 100;
            this.oneUgL1UgLDownBtn.TabStop = false;
            this.oneUgL1UgLDownBtn.Tag = "4";
            this.oneUgL1UgLDownBtn.UseVisualStyleBackColor = true;
            this.oneUgL1UgLDownBtn.Click += new System.EventHandler(this.downBtn_Click);
            // 
            // oneUgL1UgLTenUpBtn
            // 
            this.oneUgL1UgLTenUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.oneUgL1UgLTenUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.oneUgL1UgLTenUpBtn.Delay = 400;
            this.oneUgL1UgLTenUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.oneUgL1UgLTenUpBtn.Interval = 200;
            this.oneUgL1UgLTenUpBtn.Location = new System.Drawing.Point(178, -1);
            this.oneUgL1UgLTenUpBtn.Name = "oneUgL1UgLTenUpBtn";
            this.oneUgL1UgLTenUpBtn.Size = new System.Drawing.Size(35, 20);
            this.oneUgL1UgLTenUpBtn.TabIndex = 100;
            this.oneUgL1UgLTenUpBtn.TabStop = false;
            this.oneUgL1UgLTenUpBtn.Tag = "4";
            this.oneUgL1UgLTenUpBtn.UseVisualStyleBackColor = true;
            this.oneUgL1UgLTenUpBtn.Click += new System.EventHandler(this.tenUp_Click);
            // 
            // oneUgL1UgLTenDownBtn
            // 
            this.oneUgL1UgLTenDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.oneUgL1UgLTenDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.oneUgL1UgLTenDownBtn.Delay = 400;
            this.oneUgL1UgLTenDownBtn.Interval = 200;
            this.oneUgL1UgLTenDownBtn.Location = new System.Drawing.Point(178, 19);
            this.oneUgL1UgLTenDownBtn.Name = "oneUgL1UgLTenDownBtn";
            this.oneUgL1UgLTenDownBtn.Size = new System.Drawing.Size(35, 20);
            this.oneUgL1UgLTenDownBtn.TabIndex = 100;
            this.oneUgL1UgLTenDownBtn.TabStop = false;
            this.oneUgL1UgLTenDownBtn.Tag = "4";
            this.oneUgL1UgLTenDownBtn.UseVisualStyleBackColor = true;
            this.oneUgL1UgLTenDownBtn.Click += new System.EventHandler(this.tenDown_Click);
            // 
            // oneUgL1UgLQuUpBtn
            // 
            this.oneUgL1UgLQuUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.oneUgL1UgLQuUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.oneUgL1UgLQuUpBtn.Delay = 400;
            this.oneUgL1UgLQuUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.oneUgL1UgLQuUpBtn.Interval = 200;
            this.oneUgL1UgLQuUpBtn.Location = new System.Drawing.Point(213, -1);
            this.oneUgL1UgLQuUpBtn.Name = "oneUgL1UgLQuUpBtn";
            this.oneUgL1UgLQuUpBtn.Size = new System.Drawing.Size(35, 20);
            this.oneUgL1UgLQuUpBtn.TabIndex = 100;
            this.oneUgL1UgLQuUpBtn.TabStop = false;
            this.oneUgL1UgLQuUpBtn.Tag = "4";
            this.oneUgL1UgLQuUpBtn.UseVisualStyleBackColor = true;
            this.oneUgL1UgLQuUpBtn.Click += new System.EventHandler(this.quUp_Click);
            // 
            // oneUgL1UgLQuDownBtn
            // 
            this.oneUgL1UgLQuDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.oneUgL1UgLQuDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.oneUgL1UgLQuDownBtn.Delay = 400;
            this.oneUgL1UgLQuDownBtn.Interval = 200;
            this.oneUgL1UgLQuDownBtn.Location = new System.Drawing.Point(213, 19);
            this.oneUgL1UgLQuDownBtn.Name = "oneUgL1UgLQuDownBtn";
            this.oneUgL1UgLQuDownBtn.Size = new System.Drawing.Size(35, 20);
            this.oneUgL1UgLQuDownBtn.TabIndex = 100;
            this.oneUgL1UgLQuDownBtn.TabStop = false;
            this.oneUgL1UgLQuDownBtn.Tag = "4";
            this.oneUgL1UgLQuDownBtn.UseVisualStyleBackColor = true;
            this.oneUgL1UgLQuDownBtn.Click += new System.EventHandler(this.quDown_Click);
            // 
            // tenUgL10UgLPanel
            // 
            this.tenUgL10UgLPanel.Controls.Add(this.tenUgL10UgLUnFixCheckBox);
            this.tenUgL10UgLPanel.Controls.Add(this.tenUgL10UgLFixCheckBox);
            this.tenUgL10UgLPanel.Controls.Add(this.tenUgL10UgLRowConfirmCheckBox);
            this.tenUgL10UgLPanel.Controls.Add(this.tenUgL10UgLAdjPanel);
            this.tenUgL10UgLPanel.Location = new System.Drawing.Point(5, 131);
            this.tenUgL10UgLPanel.Name = "tenUgL10UgLPanel";
            this.tenUgL10UgLPanel.Size = new System.Drawing.Size(507, 40);
            this.tenUgL10UgLPanel.TabIndex = 103;
            this.tenUgL10UgLPanel.Tag = "3";
            // 
            // tenUgL10UgLUnFixCheckBox
            // 
            this.tenUgL10UgLUnFixCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.tenUgL10UgLUnFixCheckBox.AutoCheck = false;
            this.tenUgL10UgLUnFixCheckBox.Location = new System.Drawing.Point(393, 0);
            this.tenUgL10UgLUnFixCheckBox.Name = "tenUgL10UgLUnFixCheckBox";
            this.tenUgL10UgLUnFixCheckBox.Size = new System.Drawing.Size(110, 40);
            this.tenUgL10UgLUnFixCheckBox.TabIndex = 10;
            this.tenUgL10UgLUnFixCheckBox.Tag = "3";
            this.tenUgL10UgLUnFixCheckBox.Text = "UpFix";
            this.tenUgL10UgLUnFixCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tenUgL10UgLUnFixCheckBox.UseVisualStyleBackColor = true;
            this.tenUgL10UgLUnFixCheckBox.Click += new System.EventHandler(this.unFixChk_CheckedChanged);
            // 
            // tenUgL10UgLFixCheckBox
            // 
            this.tenUgL10UgLFixCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.tenUgL10UgLFixCheckBox.AutoCheck = false;
            this.tenUgL10UgLFixCheckBox.Location = new System.Drawing.Point(283, 0);
            this.tenUgL10UgLFixCheckBox.Name = "tenUgL10UgLFixCheckBox";
            this.tenUgL10UgLFixCheckBox.Size = new System.Drawing.Size(110, 40);
            this.tenUgL10UgLFixCheckBox.TabIndex = 5;
            this.tenUgL10UgLFixCheckBox.Tag = "3";
            this.tenUgL10UgLFixCheckBox.Text = "Fix";
            this.tenUgL10UgLFixCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tenUgL10UgLFixCheckBox.UseVisualStyleBackColor = true;
            this.tenUgL10UgLFixCheckBox.Click += new System.EventHandler(this.fixChk_CheckedChanged);
            // 
            // tenUgL10UgLRowConfirmCheckBox
            // 
            this.tenUgL10UgLRowConfirmCheckBox.AutoSize = true;
            this.tenUgL10UgLRowConfirmCheckBox.Location = new System.Drawing.Point(10, 13);
            this.tenUgL10UgLRowConfirmCheckBox.Name = "tenUgL10UgLRowConfirmCheckBox";
            this.tenUgL10UgLRowConfirmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.tenUgL10UgLRowConfirmCheckBox.TabIndex = 100;
            this.tenUgL10UgLRowConfirmCheckBox.TabStop = false;
            this.tenUgL10UgLRowConfirmCheckBox.Tag = "3";
            this.tenUgL10UgLRowConfirmCheckBox.UseVisualStyleBackColor = true;
            // 
            // tenUgL10UgLAdjPanel
            // 
            this.tenUgL10UgLAdjPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tenUgL10UgLAdjPanel.Controls.Add(this.tenUgL10UgLRowCurrentLabel);
            this.tenUgL10UgLAdjPanel.Controls.Add(this.tenUgL10UgLUpBtn);
            this.tenUgL10UgLAdjPanel.Controls.Add(this.tenUgL10UgLRowNameLabel);
            this.tenUgL10UgLAdjPanel.Controls.Add(this.tenUgL10UgLDownBtn);
            this.tenUgL10UgLAdjPanel.Controls.Add(this.tenUgL10UgLTenUpBtn);
            this.tenUgL10UgLAdjPanel.Controls.Add(this.tenUgL10UgLTenDownBtn);
            this.tenUgL10UgLAdjPanel.Controls.Add(this.tenUgL10UgLQuUpBtn);
            this.tenUgL10UgLAdjPanel.Controls.Add(this.tenUgL10UgLQuDownBtn);
            this.tenUgL10UgLAdjPanel.Location = new System.Drawing.Point(34, 0);
            this.tenUgL10UgLAdjPanel.Name = "tenUgL10UgLAdjPanel";
            this.tenUgL10UgLAdjPanel.Size = new System.Drawing.Size(249, 40);
            this.tenUgL10UgLAdjPanel.TabIndex = 128;
            this.tenUgL10UgLAdjPanel.Tag = "3";
            // 
            // tenUgL10UgLRowCurrentLabel
            // 
            this.tenUgL10UgLRowCurrentLabel.BackColor = System.Drawing.SystemColors.Window;
            this.tenUgL10UgLRowCurrentLabel.BackColor2 = System.Drawing.SystemColors.Window;
            this.tenUgL10UgLRowCurrentLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tenUgL10UgLRowCurrentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tenUgL10UgLRowCurrentLabel.Location = new System.Drawing.Point(79, 0);
            this.tenUgL10UgLRowCurrentLabel.Name = "tenUgL10UgLRowCurrentLabel";
            this.tenUgL10UgLRowCurrentLabel.Size = new System.Drawing.Size(65, 40);
            this.tenUgL10UgLRowCurrentLabel.TabIndex = 100;
            this.tenUgL10UgLRowCurrentLabel.Tag = "3";
            this.tenUgL10UgLRowCurrentLabel.Text = "-------";
            this.tenUgL10UgLRowCurrentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tenUgL10UgLUpBtn
            // 
            this.tenUgL10UgLUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.tenUgL10UgLUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tenUgL10UgLUpBtn.Delay = 400;
            this.tenUgL10UgLUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tenUgL10UgLUpBtn.Interval = 200;
            this.tenUgL10UgLUpBtn.Location = new System.Drawing.Point(143, -1);
            this.tenUgL10UgLUpBtn.Name = "tenUgL10UgLUpBtn";
            this.tenUgL10UgLUpBtn.Size = new System.Drawing.Size(35, 20);
            this.tenUgL10UgLUpBtn.TabIndex = 100;
            this.tenUgL10UgLUpBtn.TabStop = false;
            this.tenUgL10UgLUpBtn.Tag = "3";
            this.tenUgL10UgLUpBtn.UseVisualStyleBackColor = true;
            this.tenUgL10UgLUpBtn.Click += new System.EventHandler(this.upBtn_Click);
            // 
            // tenUgL10UgLRowNameLabel
            // 
            this.tenUgL10UgLRowNameLabel.BackColor = System.Drawing.SystemColors.Window;
            this.tenUgL10UgLRowNameLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.tenUgL10UgLRowNameLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tenUgL10UgLRowNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tenUgL10UgLRowNameLabel.Location = new System.Drawing.Point(0, 0);
            this.tenUgL10UgLRowNameLabel.Name = "tenUgL10UgLRowNameLabel";
            this.tenUgL10UgLRowNameLabel.Size = new System.Drawing.Size(79, 40);
            this.tenUgL10UgLRowNameLabel.TabIndex = 100;
            this.tenUgL10UgLRowNameLabel.Tag = "3";
            this.tenUgL10UgLRowNameLabel.Text = "10～10";
            this.tenUgL10UgLRowNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tenUgL10UgLDownBtn
            // 
            this.tenUgL10UgLDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.tenUgL10UgLDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tenUgL10UgLDownBtn.Delay = 400;
            this.tenUgL10UgLDownBtn.Interval = 200;
            this.tenUgL10UgLDownBtn.Location = new System.Drawing.Point(143, 19);
            this.tenUgL10UgLDownBtn.Name = "tenUgL10UgLDownBtn";
            this.tenUgL10UgLDownBtn.Size = new System.Drawing.Size(35, 20);
            this.tenUgL10UgLDownBtn.TabIndex = 100;
            this.tenUgL10UgLDownBtn.TabStop = false;
            this.tenUgL10UgLDownBtn.Tag = "3";
            this.tenUgL10UgLDownBtn.UseVisualStyleBackColor = true;
            this.tenUgL10UgLDownBtn.Click += new System.EventHandler(this.downBtn_Click);
            // 
            // tenUgL10UgLTenUpBtn
            // 
            this.tenUgL10UgLTenUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.tenUgL10UgLTenUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tenUgL10UgLTenUpBtn.Delay = 400;
            this.tenUgL10UgLTenUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tenUgL10UgLTenUpBtn.Interval = 200;
            this.tenUgL10UgLTenUpBtn.Location = new System.Drawing.Point(178, -1);
            this.tenUgL10UgLTenUpBtn.Name = "tenUgL10UgLTenUpBtn";
            this.tenUgL10UgLTenUpBtn.Size = new System.Drawing.Size(35, 20);
            this.tenUgL10UgLTenUpBtn.TabIndex = 100;
            this.tenUgL10UgLTenUpBtn.TabStop = false;
            this.tenUgL10UgLTenUpBtn.Tag = "3";
            this.tenUgL10UgLTenUpBtn.UseVisualStyleBackColor = true;
            this.tenUgL10UgLTenUpBtn.Click += new System.EventHandler(this.tenUp_Click);
            // 
            // tenUgL10UgLTenDownBtn
            // 
            this.tenUgL10UgLTenDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.tenUgL10UgLTenDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tenUgL10UgLTenDownBtn.Delay = 400;
            this.tenUgL10UgLTenDownBtn.Interval = 200;
            this.tenUgL10UgLTenDownBtn.Location = new System.Drawing.Point(178, 19);
            this.tenUgL10UgLTenDownBtn.Name = "tenUgL10UgLTenDownBtn";
            this.tenUgL10UgLTenDownBtn.Size = new System.Drawing.Size(35, 20);
            this.tenUgL10UgLTenDownBtn.TabIndex = 100;
            this.tenUgL10UgLTenDownBtn.TabStop = false;
            this.tenUgL10UgLTenDownBtn.Tag = "3";
            this.tenUgL10UgLTenDownBtn.UseVisualStyleBackColor = true;
            this.tenUgL10UgLTenDownBtn.Click += new System.EventHandler(this.tenDown_Click);
            // 
            // tenUgL10UgLQuUpBtn
            // 
            this.tenUgL10UgLQuUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.tenUgL10UgLQuUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tenUgL10UgLQuUpBtn.Delay = 400;
            this.tenUgL10UgLQuUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tenUgL10UgLQuUpBtn.Interval = 200;
            this.tenUgL10UgLQuUpBtn.Location = new System.Drawing.Point(213, -1);
            this.tenUgL10UgLQuUpBtn.Name = "tenUgL10UgLQuUpBtn";
            this.tenUgL10UgLQuUpBtn.Size = new System.Drawing.Size(35, 20);
            this.tenUgL10UgLQuUpBtn.TabIndex = 100;
            this.tenUgL10UgLQuUpBtn.TabStop = false;
            this.tenUgL10UgLQuUpBtn.Tag = "3";
            this.tenUgL10UgLQuUpBtn.UseVisualStyleBackColor = true;
            this.tenUgL10UgLQuUpBtn.Click += new System.EventHandler(this.quUp_Click);
            // 
            // tenUgL10UgLQuDownBtn
            // 
            this.tenUgL10UgLQuDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.tenUgL10UgLQuDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tenUgL10UgLQuDownBtn.Delay = 400;
            this.tenUgL10UgLQuDownBtn.Interval = 200;
            this.tenUgL10UgLQuDownBtn.Location = new System.Drawing.Point(213, 19);
            this.tenUgL10UgLQuDownBtn.Name = "tenUgL10UgLQuDownBtn";
            this.tenUgL10UgLQuDownBtn.Size = new System.Drawing.Size(35, 20);
            this.tenUgL10UgLQuDownBtn.TabIndex = 100;
            this.tenUgL10UgLQuDownBtn.TabStop = false;
            this.tenUgL10UgLQuDownBtn.Tag = "3";
            this.tenUgL10UgLQuDownBtn.UseVisualStyleBackColor = true;
            this.tenUgL10UgLQuDownBtn.Click += new System.EventHandler(this.quDown_Click);
            // 
            // oneUgL300UgLPanel
            // 
            this.oneUgL300UgLPanel.Controls.Add(this.oneUgL300UgLUnFixCheckBox);
            this.oneUgL300UgLPanel.Controls.Add(this.oneUgL300UgLFixCheckBox);
            this.oneUgL300UgLPanel.Controls.Add(this.oneUgL300UgLRowConfirmCheckBox);
            this.oneUgL300UgLPanel.Controls.Add(this.oneUgL300UgLAdjPanel);
            this.oneUgL300UgLPanel.Location = new System.Drawing.Point(5, 91);
            this.oneUgL300UgLPanel.Name = "oneUgL300UgLPanel";
            this.oneUgL300UgLPanel.Size = new System.Drawing.Size(507, 40);
            this.oneUgL300UgLPanel.TabIndex = 102;
            this.oneUgL300UgLPanel.Tag = "2";
            // 
            // oneUgL300UgLUnFixCheckBox
            // 
            this.oneUgL300UgLUnFixCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.oneUgL300UgLUnFixCheckBox.AutoCheck = false;
            this.oneUgL300UgLUnFixCheckBox.Location = new System.Drawing.Point(393, 0);
            this.oneUgL300UgLUnFixCheckBox.Name = "oneUgL300UgLUnFixCheckBox";
            this.oneUgL300UgLUnFixCheckBox.Size = new System.Drawing.Size(110, 40);
            this.oneUgL300UgLUnFixCheckBox.TabIndex = 9;
            this.oneUgL300UgLUnFixCheckBox.Tag = "2";
            this.oneUgL300UgLUnFixCheckBox.Text = "UpFix";
            this.oneUgL300UgLUnFixCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.oneUgL300UgLUnFixCheckBox.UseVisualStyleBackColor = true;
            this.oneUgL300UgLUnFixCheckBox.Click += new System.EventHandler(this.unFixChk_CheckedChanged);
            // 
            // oneUgL300UgLFixCheckBox
            // 
            this.oneUgL300UgLFixCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.oneUgL300UgLFixCheckBox.AutoCheck = false;
            this.oneUgL300UgLFixCheckBox.Location = new System.Drawing.Point(283, 0);
            this.oneUgL300UgLFixCheckBox.Name = "oneUgL300UgLFixCheckBox";
            this.oneUgL300UgLFixCheckBox.Size = new System.Drawing.Size(110, 40);
            this.oneUgL300UgLFixCheckBox.TabIndex = 4;
            this.oneUgL300UgLFixCheckBox.Tag = "2";
            this.oneUgL300UgLFixCheckBox.Text = "Fix";
            this.oneUgL300UgLFixCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.oneUgL300UgLFixCheckBox.UseVisualStyleBackColor = true;
            this.oneUgL300UgLFixCheckBox.Click += new System.EventHandler(this.fixChk_CheckedChanged);
            // 
            // oneUgL300UgLRowConfirmCheckBox
            // 
            this.oneUgL300UgLRowConfirmCheckBox.AutoSize = true;
            this.oneUgL300UgLRowConfirmCheckBox.Location = new System.Drawing.Point(10, 13);
            this.oneUgL300UgLRowConfirmCheckBox.Name = "oneUgL300UgLRowConfirmCheckBox";
            this.oneUgL300UgLRowConfirmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.oneUgL300UgLRowConfirmCheckBox.TabIndex = 100;
            this.oneUgL300UgLRowConfirmCheckBox.TabStop = false;
            this.oneUgL300UgLRowConfirmCheckBox.Tag = "2";
            this.oneUgL300UgLRowConfirmCheckBox.UseVisualStyleBackColor = true;
            // 
            // oneUgL300UgLAdjPanel
            // 
            this.oneUgL300UgLAdjPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oneUgL300UgLAdjPanel.Controls.Add(this.oneUgL300UgLRowCurrentLabel);
            this.oneUgL300UgLAdjPanel.Controls.Add(this.oneUgL300UgLUpBtn);
            this.oneUgL300UgLAdjPanel.Controls.Add(this.oneUgL300UgLRowNameLabel);
            this.oneUgL300UgLAdjPanel.Controls.Add(this.oneUgL300UgLDownBtn);
            this.oneUgL300UgLAdjPanel.Controls.Add(this.oneUgL300UgLTenUpBtn);
            this.oneUgL300UgLAdjPanel.Controls.Add(this.oneUgL300UgLTenDownBtn);
            this.oneUgL300UgLAdjPanel.Controls.Add(this.oneUgL300UgLQuUpBtn);
            this.oneUgL300UgLAdjPanel.Controls.Add(this.oneUgL300UgLQuDownBtn);
            this.oneUgL300UgLAdjPanel.Location = new System.Drawing.Point(34, 0);
            this.oneUgL300UgLAdjPanel.Name = "oneUgL300UgLAdjPanel";
            this.oneUgL300UgLAdjPanel.Size = new System.Drawing.Size(249, 40);
            this.oneUgL300UgLAdjPanel.TabIndex = 128;
            this.oneUgL300UgLAdjPanel.Tag = "2";
            // 
            // oneUgL300UgLRowCurrentLabel
            // 
            this.oneUgL300UgLRowCurrentLabel.BackColor = System.Drawing.SystemColors.Window;
            this.oneUgL300UgLRowCurrentLabel.BackColor2 = System.Drawing.SystemColors.Window;
            this.oneUgL300UgLRowCurrentLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.oneUgL300UgLRowCurrentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oneUgL300UgLRowCurrentLabel.Location = new System.Drawing.Point(79, 0);
            this.oneUgL300UgLRowCurrentLabel.Name = "oneUgL300UgLRowCurrentLabel";
            this.oneUgL300UgLRowCurrentLabel.Size = new System.Drawing.Size(65, 40);
            this.oneUgL300UgLRowCurrentLabel.TabIndex = 100;
            this.oneUgL300UgLRowCurrentLabel.Tag = "2";
            this.oneUgL300UgLRowCurrentLabel.Text = "-------";
            this.oneUgL300UgLRowCurrentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // oneUgL300UgLUpBtn
            // 
            this.oneUgL300UgLUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.oneUgL300UgLUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.oneUgL300UgLUpBtn.Delay = 400;
            this.oneUgL300UgLUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.oneUgL300UgLUpBtn.Interval = 200;
            this.oneUgL300UgLUpBtn.Location = new System.Drawing.Point(143, -1);
            this.oneUgL300UgLUpBtn.Name = "oneUgL300UgLUpBtn";
            this.oneUgL300UgLUpBtn.Size = new System.Drawing.Size(35, 20);
            this.oneUgL300UgLUpBtn.TabIndex = 100;
            this.oneUgL300UgLUpBtn.TabStop = false;
            this.oneUgL300UgLUpBtn.Tag = "2";
            this.oneUgL300UgLUpBtn.UseVisualStyleBackColor = true;
            this.oneUgL300UgLUpBtn.Click += new System.EventHandler(this.upBtn_Click);
            // 
            // oneUgL300UgLRowNameLabel
            // 
            this.oneUgL300UgLRowNameLabel.BackColor = System.Drawing.SystemColors.Window;
            this.oneUgL300UgLRowNameLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.oneUgL300UgLRowNameLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.oneUgL300UgLRowNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oneUgL300UgLRowNameLabel.Location = new System.Drawing.Point(0, 0);
            this.oneUgL300UgLRowNameLabel.Name = "oneUgL300UgLRowNameLabel";
            this.oneUgL300UgLRowNameLabel.Size = new System.Drawing.Size(79, 40);
            this.oneUgL300UgLRowNameLabel.TabIndex = 100;
            this.oneUgL300UgLRowNameLabel.Tag = "2";
            this.oneUgL300UgLRowNameLabel.Text = "1～300";
            this.oneUgL300UgLRowNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // oneUgL300UgLDownBtn
            // 
            this.oneUgL300UgLDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.oneUgL300UgLDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.oneUgL300UgLDownBtn.Delay = 400;
            this.oneUgL300UgLDownBtn.Interval = 200;
            this.oneUgL300UgLDownBtn.Location = new System.Drawing.Point(143, 19);
            this.oneUgL300UgLDownBtn.Name = "oneUgL300UgLDownBtn";
            this.oneUgL300UgLDownBtn.Size = new System.Drawing.Size(35, 20);
            this.oneUgL300UgLDownBtn.TabIndex = 100;
            this.oneUgL300UgLDownBtn.TabStop = false;
            this.oneUgL300UgLDownBtn.Tag = "2";
            this.oneUgL300UgLDownBtn.UseVisualStyleBackColor = true;
            this.oneUgL300UgLDownBtn.Click += new System.EventHandler(this.downBtn_Click);
            // 
            // oneUgL300UgLTenUpBtn
            // 
            this.oneUgL300UgLTenUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.oneUgL300UgLTenUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.oneUgL300UgLTenUpBtn.Delay = 400;
            this.oneUgL300UgLTenUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.oneUgL300UgLTenUpBtn.Interval = 200;
            this.oneUgL300UgLTenUpBtn.Location = new System.Drawing.Point(178, -1);
            this.oneUgL300UgLTenUpBtn.Name = "oneUgL300UgLTenUpBtn";
            this.oneUgL300UgLTenUpBtn.Size = new System.Drawing.Size(35, 20);
            this.oneUgL300UgLTenUpBtn.TabIndex = 100;
            this.oneUgL300UgLTenUpBtn.TabStop = false;
            this.oneUgL300UgLTenUpBtn.Tag = "2";
            this.oneUgL300UgLTenUpBtn.UseVisualStyleBackColor = true;
            this.oneUgL300UgLTenUpBtn.Click += new System.EventHandler(this.tenUp_Click);
            // 
            // oneUgL300UgLTenDownBtn
            // 
            this.oneUgL300UgLTenDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.oneUgL300UgLTenDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.oneUgL300UgLTenDownBtn.Delay = 400;
            this.oneUgL300UgLTenDownBtn.Interval = 200;
            this.oneUgL300UgLTenDownBtn.Location = new System.Drawing.Point(178, 19);
            this.oneUgL300UgLTenDownBtn.Name = "oneUgL300UgLTenDownBtn";
            this.oneUgL300UgLTenDownBtn.Size = new System.Drawing.Size(35, 20);
            this.oneUgL300UgLTenDownBtn.TabIndex = 100;
            this.oneUgL300UgLTenDownBtn.TabStop = false;
            this.oneUgL300UgLTenDownBtn.Tag = "2";
            this.oneUgL300UgLTenDownBtn.UseVisualStyleBackColor = true;
            this.oneUgL300UgLTenDownBtn.Click += new System.EventHandler(this.tenDown_Click);
            // 
            // oneUgL300UgLQuUpBtn
            // 
            this.oneUgL300UgLQuUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.oneUgL300UgLQuUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.oneUgL300UgLQuUpBtn.Delay = 400;
            this.oneUgL300UgLQuUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.oneUgL300UgLQuUpBtn.Interval = 200;
            this.oneUgL300UgLQuUpBtn.Location = new System.Drawing.Point(213, -1);
            this.oneUgL300UgLQuUpBtn.Name = "oneUgL300UgLQuUpBtn";
            this.oneUgL300UgLQuUpBtn.Size = new System.Drawing.Size(35, 20);
            this.oneUgL300UgLQuUpBtn.TabIndex = 100;
            this.oneUgL300UgLQuUpBtn.TabStop = false;
            this.oneUgL300UgLQuUpBtn.Tag = "2";
            this.oneUgL300UgLQuUpBtn.UseVisualStyleBackColor = true;
            this.oneUgL300UgLQuUpBtn.Click += new System.EventHandler(this.quUp_Click);
            // 
            // oneUgL300UgLQuDownBtn
            // 
            this.oneUgL300UgLQuDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.oneUgL300UgLQuDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.oneUgL300UgLQuDownBtn.Delay = 400;
            this.oneUgL300UgLQuDownBtn.Interval = 200;
            this.oneUgL300UgLQuDownBtn.Location = new System.Drawing.Point(213, 19);
            this.oneUgL300UgLQuDownBtn.Name = "oneUgL300UgLQuDownBtn";
            this.oneUgL300UgLQuDownBtn.Size = new System.Drawing.Size(35, 20);
            this.oneUgL300UgLQuDownBtn.TabIndex = 100;
            this.oneUgL300UgLQuDownBtn.TabStop = false;
            this.oneUgL300UgLQuDownBtn.Tag = "2";
            this.oneUgL300UgLQuDownBtn.UseVisualStyleBackColor = true;
            this.oneUgL300UgLQuDownBtn.Click += new System.EventHandler(this.quDown_Click);
            // 
            // hundredUgL300UgLPanel
            // 
            this.hundredUgL300UgLPanel.Controls.Add(this.hundredUgL300UgLUnFixCheckBox);
            this.hundredUgL300UgLPanel.Controls.Add(this.hundredUgL300UgLFixCheckBox);
            this.hundredUgL300UgLPanel.Controls.Add(this.hundredUgL300UgLRowConfirmCheckBox);
            this.hundredUgL300UgLPanel.Controls.Add(this.hundredUgL300UgLAdjPanel);
            this.hundredUgL300UgLPanel.Location = new System.Drawing.Point(5, 51);
            this.hundredUgL300UgLPanel.Name = "hundredUgL300UgLPanel";
            this.hundredUgL300UgLPanel.Size = new System.Drawing.Size(507, 40);
            this.hundredUgL300UgLPanel.TabIndex = 101;
            this.hundredUgL300UgLPanel.Tag = "1";
            // 
            // hundredUgL300UgLUnFixCheckBox
            // 
            this.hundredUgL300UgLUnFixCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.hundredUgL300UgLUnFixCheckBox.AutoCheck = false;
            this.hundredUgL300UgLUnFixCheckBox.Location = new System.Drawing.Point(393, 0);
            this.hundredUgL300UgLUnFixCheckBox.Name = "hundredUgL300UgLUnFixCheckBox";
            this.hundredUgL300UgLUnFixCheckBox.Size = new System.Drawing.Size(110, 40);
            this.hundredUgL300UgLUnFixCheckBox.TabIndex = 8;
            this.hundredUgL300UgLUnFixCheckBox.Tag = "1";
            this.hundredUgL300UgLUnFixCheckBox.Text = "UpFix";
            this.hundredUgL300UgLUnFixCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.hundredUgL300UgLUnFixCheckBox.UseVisualStyleBackColor = true;
            this.hundredUgL300UgLUnFixCheckBox.Click += new System.EventHandler(this.unFixChk_CheckedChanged);
            // 
            // hundredUgL300UgLFixCheckBox
            // 
            this.hundredUgL300UgLFixCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.hundredUgL300UgLFixCheckBox.AutoCheck = false;
            this.hundredUgL300UgLFixCheckBox.Location = new System.Drawing.Point(283, 0);
            this.hundredUgL300UgLFixCheckBox.Name = "hundredUgL300UgLFixCheckBox";
            this.hundredUgL300UgLFixCheckBox.Size = new System.Drawing.Size(110, 40);
            this.hundredUgL300UgLFixCheckBox.TabIndex = 3;
            this.hundredUgL300UgLFixCheckBox.Tag = "1";
            this.hundredUgL300UgLFixCheckBox.Text = "Fix";
            this.hundredUgL300UgLFixCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.hundredUgL300UgLFixCheckBox.UseVisualStyleBackColor = true;
            this.hundredUgL300UgLFixCheckBox.Click += new System.EventHandler(this.fixChk_CheckedChanged);
            // 
            // hundredUgL300UgLRowConfirmCheckBox
            // 
            this.hundredUgL300UgLRowConfirmCheckBox.AutoSize = true;
            this.hundredUgL300UgLRowConfirmCheckBox.Location = new System.Drawing.Point(10, 13);
            this.hundredUgL300UgLRowConfirmCheckBox.Name = "hundredUgL300UgLRowConfirmCheckBox";
            this.hundredUgL300UgLRowConfirmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.hundredUgL300UgLRowConfirmCheckBox.TabIndex = 100;
            this.hundredUgL300UgLRowConfirmCheckBox.TabStop = false;
            this.hundredUgL300UgLRowConfirmCheckBox.Tag = "1";
            this.hundredUgL300UgLRowConfirmCheckBox.UseVisualStyleBackColor = true;
            // 
            // hundredUgL300UgLAdjPanel
            // 
            this.hundredUgL300UgLAdjPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hundredUgL300UgLAdjPanel.Controls.Add(this.hundredUgL300UgLRowCurrentLabel);
            this.hundredUgL300UgLAdjPanel.Controls.Add(this.hundredUgL300UgLUpBtn);
            this.hundredUgL300UgLAdjPanel.Controls.Add(this.hundredUgL300UgLRowNameLabel);
            this.hundredUgL300UgLAdjPanel.Controls.Add(this.hundredUgL300UgLDownBtn);
            this.hundredUgL300UgLAdjPanel.Controls.Add(this.hundredUgL300UgLTenUpBtn);
            this.hundredUgL300UgLAdjPanel.Controls.Add(this.hundredUgL300UgLTenDownBtn);
            this.hundredUgL300UgLAdjPanel.Controls.Add(this.hundredUgL300UgLQuUpBtn);
            this.hundredUgL300UgLAdjPanel.Controls.Add(this.hundredUgL300UgLQuDownBtn);
            this.hundredUgL300UgLAdjPanel.Location = new System.Drawing.Point(34, 0);
            this.hundredUgL300UgLAdjPanel.Name = "hundredUgL300UgLAdjPanel";
            this.hundredUgL300UgLAdjPanel.Size = new System.Drawing.Size(249, 40);
            this.hundredUgL300UgLAdjPanel.TabIndex = 128;
            this.hundredUgL300UgLAdjPanel.Tag = "1";
            // 
            // hundredUgL300UgLRowCurrentLabel
            // 
            this.hundredUgL300UgLRowCurrentLabel.BackColor = System.Drawing.SystemColors.Window;
            this.hundredUgL300UgLRowCurrentLabel.BackColor2 = System.Drawing.SystemColors.Window;
            this.hundredUgL300UgLRowCurrentLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.hundredUgL300UgLRowCurrentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hundredUgL300UgLRowCurrentLabel.Location = new System.Drawing.Point(79, 0);
            this.hundredUgL300UgLRowCurrentLabel.Name = "hundredUgL300UgLRowCurrentLabel";
            this.hundredUgL300UgLRowCurrentLabel.Size = new System.Drawing.Size(65, 40);
            this.hundredUgL300UgLRowCurrentLabel.TabIndex = 100;
            this.hundredUgL300UgLRowCurrentLabel.Tag = "1";
            this.hundredUgL300UgLRowCurrentLabel.Text = "-------";
            this.hundredUgL300UgLRowCurrentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hundredUgL300UgLUpBtn
            // 
            this.hundredUgL300UgLUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.hundredUgL300UgLUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hundredUgL300UgLUpBtn.Delay = 400;
            this.hundredUgL300UgLUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hundredUgL300UgLUpBtn.Interval = 200;
            this.hundredUgL300UgLUpBtn.Location = new System.Drawing.Point(143, -1);
            this.hundredUgL300UgLUpBtn.Name = "hundredUgL300UgLUpBtn";
            this.hundredUgL300UgLUpBtn.Size = new System.Drawing.Size(35, 20);
            this.hundredUgL300UgLUpBtn.TabIndex = 100;
            this.hundredUgL300UgLUpBtn.TabStop = false;
            this.hundredUgL300UgLUpBtn.Tag = "1";
            this.hundredUgL300UgLUpBtn.UseVisualStyleBackColor = true;
            this.hundredUgL300UgLUpBtn.Click += new System.EventHandler(this.upBtn_Click);
            // 
            // hundredUgL300UgLRowNameLabel
            // 
            this.hundredUgL300UgLRowNameLabel.BackColor = System.Drawing.SystemColors.Window;
            this.hundredUgL300UgLRowNameLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.hundredUgL300UgLRowNameLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.hundredUgL300UgLRowNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hundredUgL300UgLRowNameLabel.Location = new System.Drawing.Point(0, 0);
            this.hundredUgL300UgLRowNameLabel.Name = "hundredUgL300UgLRowNameLabel";
            this.hundredUgL300UgLRowNameLabel.Size = new System.Drawing.Size(79, 40);
            this.hundredUgL300UgLRowNameLabel.TabIndex = 100;
            this.hundredUgL300UgLRowNameLabel.Tag = "1";
            this.hundredUgL300UgLRowNameLabel.Text = "100ug/L";
            this.hundredUgL300UgLRowNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hundredUgL300UgLDownBtn
            // 
            this.hundredUgL300UgLDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.hundredUgL300UgLDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hundredUgL300UgLDownBtn.Delay = 400;
            this.hundredUgL300UgLDownBtn.Interval = 200;
            this.hundredUgL300UgLDownBtn.Location = new System.Drawing.Point(143, 19);
            this.hundredUgL300UgLDownBtn.Name = "hundredUgL300UgLDownBtn";
            this.hundredUgL300UgLDownBtn.Size = new System.Drawing.Size(35, 20);
            this.hundredUgL300UgLDownBtn.TabIndex = 100;
            this.hundredUgL300UgLDownBtn.TabStop = false;
            this.hundredUgL300UgLDownBtn.Tag = "1";
            this.hundredUgL300UgLDownBtn.UseVisualStyleBackColor = true;
            this.hundredUgL300UgLDownBtn.Click += new System.EventHandler(this.downBtn_Click);
            // 
            // hundredUgL300UgLTenUpBtn
            // 
            this.hundredUgL300UgLTenUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.hundredUgL300UgLTenUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hundredUgL300UgLTenUpBtn.Delay = 400;
            this.hundredUgL300UgLTenUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hundredUgL300UgLTenUpBtn.Interval = 200;
            this.hundredUgL300UgLTenUpBtn.Location = new System.Drawing.Point(178, -1);
            this.hundredUgL300UgLTenUpBtn.Name = "hundredUgL300UgLTenUpBtn";
            this.hundredUgL300UgLTenUpBtn.Size = new System.Drawing.Size(35, 20);
            this.hundredUgL300UgLTenUpBtn.TabIndex = 100;
            this.hundredUgL300UgLTenUpBtn.TabStop = false;
            this.hundredUgL300UgLTenUpBtn.Tag = "1";
            this.hundredUgL300UgLTenUpBtn.UseVisualStyleBackColor = true;
            this.hundredUgL300UgLTenUpBtn.Click += new System.EventHandler(this.tenUp_Click);
            // 
            // hundredUgL300UgLTenDownBtn
            // 
            this.hundredUgL300UgLTenDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.hundredUgL300UgLTenDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hundredUgL300UgLTenDownBtn.Delay = 400;
            this.hundredUgL300UgLTenDownBtn.Interval = 200;
            this.hundredUgL300UgLTenDownBtn.Location = new System.Drawing.Point(178, 19);
            this.hundredUgL300UgLTenDownBtn.Name = "hundredUgL300UgLTenDownBtn";
            this.hundredUgL300UgLTenDownBtn.Size = new System.Drawing.Size(35, 20);
            this.hundredUgL300UgLTenDownBtn.TabIndex = 100;
            this.hundredUgL300UgLTenDownBtn.TabStop = false;
            this.hundredUgL300UgLTenDownBtn.Tag = "1";
            this.hundredUgL300UgLTenDownBtn.UseVisualStyleBackColor = true;
            this.hundredUgL300UgLTenDownBtn.Click += new System.EventHandler(this.tenDown_Click);
            // 
            // hundredUgL300UgLQuUpBtn
            // 
            this.hundredUgL300UgLQuUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.hundredUgL300UgLQuUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hundredUgL300UgLQuUpBtn.Delay = 400;
            this.hundredUgL300UgLQuUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hundredUgL300UgLQuUpBtn.Interval = 200;
            this.hundredUgL300UgLQuUpBtn.Location = new System.Drawing.Point(213, -1);
            this.hundredUgL300UgLQuUpBtn.Name = "hundredUgL300UgLQuUpBtn";
            this.hundredUgL300UgLQuUpBtn.Size = new System.Drawing.Size(35, 20);
            this.hundredUgL300UgLQuUpBtn.TabIndex = 100;
            this.hundredUgL300UgLQuUpBtn.TabStop = false;
            this.hundredUgL300UgLQuUpBtn.Tag = "1";
            this.hundredUgL300UgLQuUpBtn.UseVisualStyleBackColor = true;
            this.hundredUgL300UgLQuUpBtn.Click += new System.EventHandler(this.quUp_Click);
            // 
            // hundredUgL300UgLQuDownBtn
            // 
            this.hundredUgL300UgLQuDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.hundredUgL300UgLQuDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hundredUgL300UgLQuDownBtn.Delay = 400;
            this.hundredUgL300UgLQuDownBtn.Interval = 200;
            this.hundredUgL300UgLQuDownBtn.Location = new System.Drawing.Point(213, 19);
            this.hundredUgL300UgLQuDownBtn.Name = "hundredUgL300UgLQuDownBtn";
            this.hundredUgL300UgLQuDownBtn.Size = new System.Drawing.Size(35, 20);
            this.hundredUgL300UgLQuDownBtn.TabIndex = 100;
            this.hundredUgL300UgLQuDownBtn.TabStop = false;
            this.hundredUgL300UgLQuDownBtn.Tag = "1";
            this.hundredUgL300UgLQuDownBtn.UseVisualStyleBackColor = true;
            this.hundredUgL300UgLQuDownBtn.Click += new System.EventHandler(this.quDown_Click);
            // 
            // tenUgL300UgLPanel
            // 
            this.tenUgL300UgLPanel.Controls.Add(this.tenUgL300UgLUnFixCheckBox);
            this.tenUgL300UgLPanel.Controls.Add(this.tenUgL300UgLFixCheckBox);
            this.tenUgL300UgLPanel.Controls.Add(this.tenUgL300UgLRowConfirmCheckBox);
            this.tenUgL300UgLPanel.Controls.Add(this.tenUgL300UgLAdjPanel);
            this.tenUgL300UgLPanel.Location = new System.Drawing.Point(5, 11);
            this.tenUgL300UgLPanel.Name = "tenUgL300UgLPanel";
            this.tenUgL300UgLPanel.Size = new System.Drawing.Size(507, 40);
            this.tenUgL300UgLPanel.TabIndex = 100;
            this.tenUgL300UgLPanel.Tag = "0";
            // 
            // tenUgL300UgLUnFixCheckBox
            // 
            this.tenUgL300UgLUnFixCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.tenUgL300UgLUnFixCheckBox.AutoCheck = false;
            this.tenUgL300UgLUnFixCheckBox.Location = new System.Drawing.Point(393, 0);
            this.tenUgL300UgLUnFixCheckBox.Name = "tenUgL300UgLUnFixCheckBox";
            this.tenUgL300UgLUnFixCheckBox.Size = new System.Drawing.Size(110, 40);
            this.tenUgL300UgLUnFixCheckBox.TabIndex = 7;
            this.tenUgL300UgLUnFixCheckBox.Tag = "0";
            this.tenUgL300UgLUnFixCheckBox.Text = "UpFix";
            this.tenUgL300UgLUnFixCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tenUgL300UgLUnFixCheckBox.UseVisualStyleBackColor = true;
            this.tenUgL300UgLUnFixCheckBox.Click += new System.EventHandler(this.unFixChk_CheckedChanged);
            // 
            // tenUgL300UgLFixCheckBox
            // 
            this.tenUgL300UgLFixCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.tenUgL300UgLFixCheckBox.AutoCheck = false;
            this.tenUgL300UgLFixCheckBox.Location = new System.Drawing.Point(283, 0);
            this.tenUgL300UgLFixCheckBox.Name = "tenUgL300UgLFixCheckBox";
            this.tenUgL300UgLFixCheckBox.Size = new System.Drawing.Size(110, 40);
            this.tenUgL300UgLFixCheckBox.TabIndex = 2;
            this.tenUgL300UgLFixCheckBox.Tag = "0";
            this.tenUgL300UgLFixCheckBox.Text = "Fix";
            this.tenUgL300UgLFixCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tenUgL300UgLFixCheckBox.UseVisualStyleBackColor = true;
            this.tenUgL300UgLFixCheckBox.Click += new System.EventHandler(this.fixChk_CheckedChanged);
            // 
            // tenUgL300UgLRowConfirmCheckBox
            // 
            this.tenUgL300UgLRowConfirmCheckBox.AutoSize = true;
            this.tenUgL300UgLRowConfirmCheckBox.Location = new System.Drawing.Point(10, 13);
            this.tenUgL300UgLRowConfirmCheckBox.Name = "tenUgL300UgLRowConfirmCheckBox";
            this.tenUgL300UgLRowConfirmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.tenUgL300UgLRowConfirmCheckBox.TabIndex = 100;
            this.tenUgL300UgLRowConfirmCheckBox.TabStop = false;
            this.tenUgL300UgLRowConfirmCheckBox.Tag = "0";
            this.tenUgL300UgLRowConfirmCheckBox.UseVisualStyleBackColor = true;
            // 
            // tenUgL300UgLAdjPanel
            // 
            this.tenUgL300UgLAdjPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tenUgL300UgLAdjPanel.Controls.Add(this.tenUgL300UgLRowCurrentLabel);
            this.tenUgL300UgLAdjPanel.Controls.Add(this.tenUgL300UgLUpBtn);
            this.tenUgL300UgLAdjPanel.Controls.Add(this.tenUgL300UgLRowNameLabel);
            this.tenUgL300UgLAdjPanel.Controls.Add(this.tenUgL300UgLDownBtn);
            this.tenUgL300UgLAdjPanel.Controls.Add(this.tenUgL300UgLTenUpBtn);
            this.tenUgL300UgLAdjPanel.Controls.Add(this.tenUgL300UgLTenDownBtn);
            this.tenUgL300UgLAdjPanel.Controls.Add(this.tenUgL300UgLQuUpBtn);
            this.tenUgL300UgLAdjPanel.Controls.Add(this.tenUgL300UgLQuDownBtn);
            this.tenUgL300UgLAdjPanel.Location = new System.Drawing.Point(34, 0);
            this.tenUgL300UgLAdjPanel.Name = "tenUgL300UgLAdjPanel";
            this.tenUgL300UgLAdjPanel.Size = new System.Drawing.Size(249, 40);
            this.tenUgL300UgLAdjPanel.TabIndex = 128;
            this.tenUgL300UgLAdjPanel.Tag = "0";
            // 
            // tenUgL300UgLRowCurrentLabel
            // 
            this.tenUgL300UgLRowCurrentLabel.BackColor = System.Drawing.SystemColors.Window;
            this.tenUgL300UgLRowCurrentLabel.BackColor2 = System.Drawing.SystemColors.Window;
            this.tenUgL300UgLRowCurrentLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tenUgL300UgLRowCurrentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tenUgL300UgLRowCurrentLabel.Location = new System.Drawing.Point(79, 0);
            this.tenUgL300UgLRowCurrentLabel.Name = "tenUgL300UgLRowCurrentLabel";
            this.tenUgL300UgLRowCurrentLabel.Size = new System.Drawing.Size(65, 40);
            this.tenUgL300UgLRowCurrentLabel.TabIndex = 100;
            this.tenUgL300UgLRowCurrentLabel.Tag = "0";
            this.tenUgL300UgLRowCurrentLabel.Text = "-------";
            this.tenUgL300UgLRowCurrentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tenUgL300UgLUpBtn
            // 
            this.tenUgL300UgLUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.tenUgL300UgLUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tenUgL300UgLUpBtn.Delay = 400;
            this.tenUgL300UgLUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tenUgL300UgLUpBtn.Interval = 200;
            this.tenUgL300UgLUpBtn.Location = new System.Drawing.Point(143, -1);
            this.tenUgL300UgLUpBtn.Name = "tenUgL300UgLUpBtn";
            this.tenUgL300UgLUpBtn.Size = new System.Drawing.Size(35, 20);
            this.tenUgL300UgLUpBtn.TabIndex = 100;
            this.tenUgL300UgLUpBtn.TabStop = false;
            this.tenUgL300UgLUpBtn.Tag = "0";
            this.tenUgL300UgLUpBtn.UseVisualStyleBackColor = true;
            this.tenUgL300UgLUpBtn.Click += new System.EventHandler(this.upBtn_Click);
            // 
            // tenUgL300UgLRowNameLabel
            // 
            this.tenUgL300UgLRowNameLabel.BackColor = System.Drawing.SystemColors.Window;
            this.tenUgL300UgLRowNameLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.tenUgL300UgLRowNameLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tenUgL300UgLRowNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tenUgL300UgLRowNameLabel.Location = new System.Drawing.Point(0, 0);
            this.tenUgL300UgLRowNameLabel.Name = "tenUgL300UgLRowNameLabel";
            this.tenUgL300UgLRowNameLabel.Size = new System.Drawing.Size(79, 40);
            this.tenUgL300UgLRowNameLabel.TabIndex = 100;
            this.tenUgL300UgLRowNameLabel.Tag = "0";
            this.tenUgL300UgLRowNameLabel.Text = "10～300";
            this.tenUgL300UgLRowNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tenUgL300UgLDownBtn
            // 
            this.tenUgL300UgLDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.tenUgL300UgLDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tenUgL300UgLDownBtn.Delay = 400;
            this.tenUgL300UgLDownBtn.Interval = 200;
            this.tenUgL300UgLDownBtn.Location = new System.Drawing.Point(143, 19);
            this.tenUgL300UgLDownBtn.Name = "tenUgL300UgLDownBtn";
            this.tenUgL300UgLDownBtn.Size = new System.Drawing.Size(35, 20);
            this.tenUgL300UgLDownBtn.TabIndex = 100;
            this.tenUgL300UgLDownBtn.TabStop = false;
            this.tenUgL300UgLDownBtn.Tag = "0";
            this.tenUgL300UgLDownBtn.UseVisualStyleBackColor = true;
            this.tenUgL300UgLDownBtn.Click += new System.EventHandler(this.downBtn_Click);
            // 
            // tenUgL300UgLTenUpBtn
            // 
            this.tenUgL300UgLTenUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.tenUgL300UgLTenUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tenUgL300UgLTenUpBtn.Delay = 400;
            this.tenUgL300UgLTenUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tenUgL300UgLTenUpBtn.Interval = 200;
            this.tenUgL300UgLTenUpBtn.Location = new System.Drawing.Point(178, -1);
            this.tenUgL300UgLTenUpBtn.Name = "tenUgL300UgLTenUpBtn";
            this.tenUgL300UgLTenUpBtn.Size = new System.Drawing.Size(35, 20);
            this.tenUgL300UgLTenUpBtn.TabIndex = 100;
            this.tenUgL300UgLTenUpBtn.TabStop = false;
            this.tenUgL300UgLTenUpBtn.Tag = "0";
            this.tenUgL300UgLTenUpBtn.UseVisualStyleBackColor = true;
            this.tenUgL300UgLTenUpBtn.Click += new System.EventHandler(this.tenUp_Click);
            // 
            // tenUgL300UgLTenDownBtn
            // 
            this.tenUgL300UgLTenDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.tenUgL300UgLTenDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tenUgL300UgLTenDownBtn.Delay = 400;
            this.tenUgL300UgLTenDownBtn.Interval = 200;
            this.tenUgL300UgLTenDownBtn.Location = new System.Drawing.Point(178, 19);
            this.tenUgL300UgLTenDownBtn.Name = "tenUgL300UgLTenDownBtn";
            this.tenUgL300UgLTenDownBtn.Size = new System.Drawing.Size(35, 20);
            this.tenUgL300UgLTenDownBtn.TabIndex = 100;
            this.tenUgL300UgLTenDownBtn.TabStop = false;
            this.tenUgL300UgLTenDownBtn.Tag = "0";
            this.tenUgL300UgLTenDownBtn.UseVisualStyleBackColor = true;
            this.tenUgL300UgLTenDownBtn.Click += new System.EventHandler(this.tenDown_Click);
            // 
            // tenUgL300UgLQuUpBtn
            // 
            this.tenUgL300UgLQuUpBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_up;
            this.tenUgL300UgLQuUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tenUgL300UgLQuUpBtn.Delay = 400;
            this.tenUgL300UgLQuUpBtn.Font = new System.Drawing.Font("MS Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tenUgL300UgLQuUpBtn.Interval = 200;
            this.tenUgL300UgLQuUpBtn.Location = new System.Drawing.Point(213, -1);
            this.tenUgL300UgLQuUpBtn.Name = "tenUgL300UgLQuUpBtn";
            this.tenUgL300UgLQuUpBtn.Size = new System.Drawing.Size(35, 20);
            this.tenUgL300UgLQuUpBtn.TabIndex = 100;
            this.tenUgL300UgLQuUpBtn.TabStop = false;
            this.tenUgL300UgLQuUpBtn.Tag = "0";
            this.tenUgL300UgLQuUpBtn.UseVisualStyleBackColor = true;
            this.tenUgL300UgLQuUpBtn.Click += new System.EventHandler(this.quUp_Click);
            // 
            // tenUgL300UgLQuDownBtn
            // 
            this.tenUgL300UgLQuDownBtn.BackgroundImage = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.arrow_down;
            this.tenUgL300UgLQuDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tenUgL300UgLQuDownBtn.Delay = 400;
            this.tenUgL300UgLQuDownBtn.Interval = 200;
            this.tenUgL300UgLQuDownBtn.Location = new System.Drawing.Point(213, 19);
            this.tenUgL300UgLQuDownBtn.Name = "tenUgL300UgLQuDownBtn";
            this.tenUgL300UgLQuDownBtn.Size = new System.Drawing.Size(35, 20);
            this.tenUgL300UgLQuDownBtn.TabIndex = 100;
            this.tenUgL300UgLQuDownBtn.TabStop = false;
            this.tenUgL300UgLQuDownBtn.Tag = "0";
            this.tenUgL300UgLQuDownBtn.UseVisualStyleBackColor = true;
            this.tenUgL300UgLQuDownBtn.Click += new System.EventHandler(this.quDown_Click);
            // 
            // oneColumnLabel
            // 
            this.oneColumnLabel.AutoSize = true;
            this.oneColumnLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oneColumnLabel.Location = new System.Drawing.Point(265, 214);
            this.oneColumnLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.oneColumnLabel.Name = "oneColumnLabel";
            this.oneColumnLabel.Size = new System.Drawing.Size(16, 16);
            this.oneColumnLabel.TabIndex = 101;
            this.oneColumnLabel.Text = "1";
            this.oneColumnLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tenColumnLabel
            // 
            this.tenColumnLabel.AutoSize = true;
            this.tenColumnLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tenColumnLabel.Location = new System.Drawing.Point(225, 214);
            this.tenColumnLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tenColumnLabel.Name = "tenColumnLabel";
            this.tenColumnLabel.Size = new System.Drawing.Size(24, 16);
            this.tenColumnLabel.TabIndex = 100;
            this.tenColumnLabel.Text = "Us/Eu";
            this.tenColumnLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // hundredColumnLabel
            // 
            this.hundredColumnLabel.AutoSize = true;
            this.hundredColumnLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hundredColumnLabel.Location = new System.Drawing.Point(185, 214);
            this.hundredColumnLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.hundredColumnLabel.Name = "hundredColumnLabel";
            this.hundredColumnLabel.Size = new System.Drawing.Size(32, 16);
            this.hundredColumnLabel.TabIndex = 100;
            this.hundredColumnLabel.Text = "DICE";
            this.hundredColumnLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // closeBtn
            // 
            this.closeBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.closeBtn.Location = new System.Drawing.Point(431, 294);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(4);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(95, 30);
            this.closeBtn.TabIndex = 14;
            this.closeBtn.Text = "終了";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // sendBtn
            // 
            this.sendBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sendBtn.Location = new System.Drawing.Point(333, 294);
            this.sendBtn.Margin = new System.Windows.Forms.Padding(4);
            this.sendBtn.Name = "sendBtn";
            this.sendBtn.Size = new System.Drawing.Size(95, 30);
            this.sendBtn.TabIndex = 13;
            this.sendBtn.Text = "送信";
            this.sendBtn.UseVisualStyleBackColor = true;
            this.sendBtn.Click += new System.EventHandler(this.sendBtn_Click);
            // 
            // monitorBtn
            // 
            this.monitorBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.monitorBtn.Location = new System.Drawing.Point(15, 294);
            this.monitorBtn.Margin = new System.Windows.Forms.Padding(4);
            this.monitorBtn.Name = "monitorBtn";
            this.monitorBtn.Size = new System.Drawing.Size(95, 30);
            this.monitorBtn.TabIndex = 12;
            this.monitorBtn.Text = "修正値クリア";
            this.monitorBtn.UseVisualStyleBackColor = true;
            this.monitorBtn.Click += new System.EventHandler(this.monitorBtn_Click);
            // 
            // unitAttributeTextBox
            // 
            this.unitAttributeTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.unitAttributeTextBox.BackColor2 = System.Drawing.SystemColors.Window;
            this.unitAttributeTextBox.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.unitAttributeTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.unitAttributeTextBox.Location = new System.Drawing.Point(359, 8);
            this.unitAttributeTextBox.Name = "unitAttributeTextBox";
            this.unitAttributeTextBox.Size = new System.Drawing.Size(70, 30);
            this.unitAttributeTextBox.TabIndex = 100;
            this.unitAttributeTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // unitAttributeCaptionLabel
            // 
            this.unitAttributeCaptionLabel.BackColor = System.Drawing.SystemColors.Window;
            this.unitAttributeCaptionLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.unitAttributeCaptionLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.unitAttributeCaptionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.unitAttributeCaptionLabel.Location = new System.Drawing.Point(279, 8);
            this.unitAttributeCaptionLabel.Name = "unitAttributeCaptionLabel";
            this.unitAttributeCaptionLabel.Size = new System.Drawing.Size(80, 30);
            this.unitAttributeCaptionLabel.TabIndex = 100;
            this.unitAttributeCaptionLabel.Text = "エラー値";
            this.unitAttributeCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // addrTextBox
            // 
            this.addrTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.addrTextBox.BackColor2 = System.Drawing.SystemColors.Window;
            this.addrTextBox.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.addrTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.addrTextBox.Location = new System.Drawing.Point(92, 8);
            this.addrTextBox.Name = "addrTextBox";
            this.addrTextBox.Size = new System.Drawing.Size(70, 30);
            this.addrTextBox.TabIndex = 100;
            this.addrTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // addrCaptionLabel
            // 
            this.addrCaptionLabel.BackColor = System.Drawing.SystemColors.Window;
            this.addrCaptionLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.addrCaptionLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.addrCaptionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.addrCaptionLabel.Location = new System.Drawing.Point(12, 8);
            this.addrCaptionLabel.Name = "addrCaptionLabel";
            this.addrCaptionLabel.Size = new System.Drawing.Size(80, 30);
            this.addrCaptionLabel.TabIndex = 100;
            this.addrCaptionLabel.Text = "アドレス";
            this.addrCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OcLevOperationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 328);
            this.ControlBox = false;
            this.Controls.Add(this.monitorBtn);
            this.Controls.Add(this.changeAdrBtn);
            this.Controls.Add(this.layOutPanel);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.sendBtn);
            this.Controls.Add(this.unitAttributeTextBox);
            this.Controls.Add(this.unitAttributeCaptionLabel);
            this.Controls.Add(this.addrTextBox);
            this.Controls.Add(this.addrCaptionLabel);
            this.Font = new System.Drawing.Font("MS Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OcLevOperationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "OC免疫反応操作";
            this.Load += new System.EventHandler(this.levOperationForm_Load);
            this.layOutPanel.ResumeLayout(false);
            this.layOutPanel.PerformLayout();
            this.oneUgL1UgLPanel.ResumeLayout(false);
            this.oneUgL1UgLPanel.PerformLayout();
            this.oneUgL1UgLAdjPanel.ResumeLayout(false);
            this.tenUgL10UgLPanel.ResumeLayout(false);
            this.tenUgL10UgLPanel.PerformLayout();
            this.tenUgL10UgLAdjPanel.ResumeLayout(false);
            this.oneUgL300UgLPanel.ResumeLayout(false);
            this.oneUgL300UgLPanel.PerformLayout();
            this.oneUgL300UgLAdjPanel.ResumeLayout(false);
            this.hundredUgL300UgLPanel.ResumeLayout(false);
            this.hundredUgL300UgLPanel.PerformLayout();
            this.hundredUgL300UgLAdjPanel.ResumeLayout(false);
            this.tenUgL300UgLPanel.ResumeLayout(false);
            this.tenUgL300UgLPanel.PerformLayout();
            this.tenUgL300UgLAdjPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Controls created by the designer. The per-row ones are also reached through the arrays
        /// filled in the constructor, so replacing or renaming one here needs the matching array
        /// slot and Tag changed as well.
        /// </summary>
        private System.Windows.Forms.Button changeAdrBtn;
        private System.Windows.Forms.Panel layOutPanel;
        private AutoRepeatButton tenUgL300UgLTenDownBtn;
        private AutoRepeatButton tenUgL300UgLTenUpBtn;
        private System.Windows.Forms.Label tenColumnLabel;
        private AutoRepeatButton tenUgL300UgLDownBtn;
        private AutoRepeatButton tenUgL300UgLUpBtn;
        private System.Windows.Forms.Label hundredColumnLabel;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Button sendBtn;
        private GradientLabel unitAttributeTextBox;
        private GradientLabel unitAttributeCaptionLabel;
        private GradientLabel addrTextBox;
        private GradientLabel addrCaptionLabel;
        private System.Windows.Forms.Button monitorBtn;
        private AutoRepeatButton tenUgL300UgLQuDownBtn;
        private AutoRepeatButton tenUgL300UgLQuUpBtn;
        private System.Windows.Forms.Label oneColumnLabel;
        private System.Windows.Forms.Panel tenUgL300UgLAdjPanel;
        private GradientLabel tenUgL300UgLRowCurrentLabel;
        private GradientLabel tenUgL300UgLRowNameLabel;
        private System.Windows.Forms.Panel tenUgL300UgLPanel;
        private System.Windows.Forms.CheckBox tenUgL300UgLRowConfirmCheckBox;
        private System.Windows.Forms.CheckBox tenUgL300UgLFixCheckBox;
        private System.Windows.Forms.CheckBox tenUgL300UgLUnFixCheckBox;
        private System.Windows.Forms.Panel oneUgL1UgLPanel;
        private System.Windows.Forms.CheckBox oneUgL1UgLUnFixCheckBox;
        private System.Windows.Forms.CheckBox oneUgL1UgLFixCheckBox;
        private System.Windows.Forms.CheckBox oneUgL1UgLRowConfirmCheckBox;
        private System.Windows.Forms.Panel oneUgL1UgLAdjPanel;
        private GradientLabel oneUgL1UgLRowCurrentLabel;
        private AutoRepeatButton oneUgL1UgLUpBtn;
        private GradientLabel oneUgL1UgLRowNameLabel;
        private AutoRepeatButton oneUgL1UgLDownBtn;
        private AutoRepeatButton oneUgL1UgLTenUpBtn;
        private AutoRepeatButton oneUgL1UgLTenDownBtn;
        private AutoRepeatButton oneUgL1UgLQuUpBtn;
        private AutoRepeatButton oneUgL1UgLQuDownBtn;
        private System.Windows.Forms.Panel tenUgL10UgLPanel;
        private System.Windows.Forms.CheckBox tenUgL10UgLUnFixCheckBox;
        private System.Windows.Forms.CheckBox tenUgL10UgLFixCheckBox;
        private System.Windows.Forms.CheckBox tenUgL10UgLRowConfirmCheckBox;
        private System.Windows.Forms.Panel tenUgL10UgLAdjPanel;
        private GradientLabel tenUgL10UgLRowCurrentLabel;
        private AutoRepeatButton tenUgL10UgLUpBtn;
        private GradientLabel tenUgL10UgLRowNameLabel;
        private AutoRepeatButton tenUgL10UgLDownBtn;
        private AutoRepeatButton tenUgL10UgLTenUpBtn;
        private AutoRepeatButton tenUgL10UgLTenDownBtn;
        private AutoRepeatButton tenUgL10UgLQuUpBtn;
        private AutoRepeatButton tenUgL10UgLQuDownBtn;
        private System.Windows.Forms.Panel oneUgL300UgLPanel;
        private System.Windows.Forms.CheckBox oneUgL300UgLUnFixCheckBox;
        private System.Windows.Forms.CheckBox oneUgL300UgLFixCheckBox;
        private System.Windows.Forms.CheckBox oneUgL300UgLRowConfirmCheckBox;
        private System.Windows.Forms.Panel oneUgL300UgLAdjPanel;
        private GradientLabel oneUgL300UgLRowCurrentLabel;
        private AutoRepeatButton oneUgL300UgLUpBtn;
        private GradientLabel oneUgL300UgLRowNameLabel;
        private AutoRepeatButton oneUgL300UgLDownBtn;
        private AutoRepeatButton oneUgL300UgLTenUpBtn;
        private AutoRepeatButton oneUgL300UgLTenDownBtn;
        private AutoRepeatButton oneUgL300UgLQuUpBtn;
        private AutoRepeatButton oneUgL300UgLQuDownBtn;
        private System.Windows.Forms.Panel hundredUgL300UgLPanel;
        private System.Windows.Forms.CheckBox hundredUgL300UgLUnFixCheckBox;
        private System.Windows.Forms.CheckBox hundredUgL300UgLFixCheckBox;
        private System.Windows.Forms.CheckBox hundredUgL300UgLRowConfirmCheckBox;
        private System.Windows.Forms.Panel hundredUgL300UgLAdjPanel;
        private GradientLabel hundredUgL300UgLRowCurrentLabel;
        private AutoRepeatButton hundredUgL300UgLUpBtn;
        private GradientLabel hundredUgL300UgLRowNameLabel;
        private AutoRepeatButton hundredUgL300UgLDownBtn;
        private AutoRepeatButton hundredUgL300UgLTenUpBtn;
        private AutoRepeatButton hundredUgL300UgLTenDownBtn;
        private AutoRepeatButton hundredUgL300UgLQuUpBtn;
        private AutoRepeatButton hundredUgL300UgLQuDownBtn;
		#endregion	
	}
}
