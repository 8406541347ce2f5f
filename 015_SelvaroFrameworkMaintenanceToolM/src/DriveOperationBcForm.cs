/*
 * Shows one branch-controller unit at a time: it reads the unit's fixed SV flags and four level
 * values through DriveOperationBc, shows them on toggle buttons and labels, and writes edited
 * values back. The constructor and a unit change follow the same order. PanelControl first decides
 * which M panels and toggles apply to the unit's attribute, then fixedSvMon and levelMon fill the
 * screen from the unit. Form_Shown turns the visible M panels into permitFlag, which fixedSvSet
 * passes with every SV send. Each unit the user leaves, by Close or by a move, is added to
 * restoreUnitList with its displayed level values, and GetRestoreUnit hands those back to the
 * caller.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// ブランチ制御監視の処理クラス。
    /// </summary>
    internal partial class DriveOperationBcForm : Form
    {
        #region メンバーフィールド

        /// <summary> SV値位置のサイズ(固定)     </summary>
        private const int SV_POS_SIZE = 16;
        /// <summary> レベル位置のサイズ(固定)   </summary>
        private const int LEV_POS_SIZE = 5;

        /// <summary> ユニット属性情報   </summary>
        private UnitAttribute attrib;
        /// <summary> 駆動操作BCに対しての通信処理をまとめたクラス   </summary>
        DriveOperationBc driveOp;
        /// <summary> データテーブル(レベル値)復元用に保存する使用   </summary>
        private List<DriveOperationBcRestoreUnit> restoreUnitList = null;

        /// <summary> メインテナンス送信制御  </summary>
        private bool _IsEnabledMteSend;
        /// <summary> SV固定値送信用の位置データ    </summary>
        private int permitFlag;

	    /// <summary> SV固定値        </summary>
        private ToggleButton[] FixedSvA;
	    /// <summary> SV固定値        </summary>
        private ToggleButton[] FixedSvB;
	    /// <summary> SV固定値        </summary>
        private ToggleButton[] FixedSvC;
	    /// <summary> SV固定値        </summary>
        private ToggleButton[] FixedSvD;
        /// <summary> レベルパネル    </summary>
        private Panel[] FixedLevelPanel;
	    /// <summary> SV固定値 ABC    </summary>
        private ToggleButton[] FixedSVABC;
	    /// <summary> SV固定値 M      </summary>
        private ToggleButton[] FixedSVM;
	    /// <summary> レベル          </summary>
        private Label[] FixedLevel;
	    /// <summary> レベル          </summary>
        private ToggleButton[] FixedLevelEnable;
        #endregion 

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="adr">ユニットのアドレス</param>
        /// <param name="isOpendFromDriveOperation">駆動操作から開かれた場合 true</param>
	    public DriveOperationBcForm(int adr, bool isOpendFromDriveOperation)
        {
            // Must run first, because every array built below holds references to controls that
            // InitializeComponent creates.
            InitializeComponent();

            // True when the form is opened from drive operation; in that case Close and a unit
            // move skip the clearing sends they otherwise make to the unit.
            _IsEnabledMteSend = isOpendFromDriveOperation;

            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            // All SV and level reads and writes of this form go through this one DriveOperationBc
            // instance.
            driveOp = new DriveOperationBc(MainProcess.ief);

            // UnitAttributeInfo is indexed directly by the unit address; the same lookup is
            // repeated when the user moves to another address.
            attrib = MainProcess.ief.UnitAttributeInfo[adr];

            //ブランチの固定値
            FixedSvA = new ToggleButton[]{ToggleButton_Pos1_SV_A_00,ToggleButton_Pos1_SV_A_01,
                ToggleButton_Pos1_SV_A_02,ToggleButton_Pos1_SV_A_03,ToggleButton_Pos1_SV_A_04,
                ToggleButton_Pos1_SV_A_05,ToggleButton_Pos1_SV_A_06,ToggleButton_Pos1_SV_A_07,
                ToggleButton_Pos1_SV_A_08,ToggleButton_Pos1_SV_A_09,ToggleButton_Pos1_SV_A_10,
                ToggleButton_Pos1_SV_A_11,ToggleButton_Pos1_SV_A_12,ToggleButton_Pos1_SV_A_13,
                ToggleButton_Pos1_SV_A_14,ToggleButton_Pos1_SV_A_15};
            // The texts and state set in these loops replace whatever the designer assigned, so
            // these are the values the toggles keep.
            foreach (ToggleButton t in FixedSvA)
            {
                t.TextOn = (string)gt.jek();
                t.TextOff = (string)gt.jee();
                t.State = false;
            }

            FixedSvB = new ToggleButton[]{ToggleButton_Pos1_SV_B_00,ToggleButton_Pos1_SV_B_01,
                ToggleButton_Pos1_SV_B_02,ToggleButton_Pos1_SV_B_03,ToggleButton_Pos1_SV_B_04,
                ToggleButton_Pos1_SV_B_05,ToggleButton_Pos1_SV_B_06,ToggleButton_Pos1_SV_B_07,
                ToggleButton_Pos1_SV_B_08,ToggleButton_Pos1_SV_B_09,ToggleButton_Pos1_SV_B_10,
                ToggleButton_Pos1_SV_B_11,ToggleButton_Pos1_SV_B_12,ToggleButton_Pos1_SV_B_13,
                ToggleButton_Pos1_SV_B_14,ToggleButton_Pos1_SV_B_15};
            foreach (ToggleButton t in FixedSvB)
            {
                t.TextOn = (string)gt.jek();
                t.TextOff = (string)gt.jee();
                t.State = false;
            }

            FixedSvC = new ToggleButton[]{ToggleButton_Pos1_SV_C_00,ToggleButton_Pos1_SV_C_01,
                ToggleButton_Pos1_SV_C_02,ToggleButton_Pos1_SV_C_03,ToggleButton_Pos1_SV_C_04,
                ToggleButton_Pos1_SV_C_05,ToggleButton_Pos1_SV_C_06,ToggleButton_Pos1_SV_C_07,
                ToggleButton_Pos1_SV_C_08,ToggleButton_Pos1_SV_C_09,ToggleButton_Pos1_SV_C_10,
                ToggleButton_Pos1_SV_C_11,ToggleButton_Pos1_SV_C_12,ToggleButton_Pos1_SV_C_13,
                ToggleButton_Pos1_SV_C_14,ToggleButton_Pos1_SV_C_15};
            foreach (ToggleButton t in FixedSvC)
            {
                t.TextOn = (string)gt.jek();
                t.TextOff = (string)gt.jee();
                t.State = false;
            }

            //Mの固定値
            FixedSvD = new ToggleButton[]{ToggleButton_Pos1_SvM_Value_1,ToggleButton_Pos1_SvM_Value_2,
                ToggleButton_Pos1_SvM_Value_3,ToggleButton_Pos1_SvM_Value_4,ToggleButton_Pos1_SvM_Value_5};
            // FixedSvD holds the five M value toggles. Index n lines up with FixedSVM[n] and
            // FixedLevelPanel[n], and fixedSvSet and fixedSvMon rely on that order.
            foreach (ToggleButton t in FixedSvD)
            {
                t.TextOn = (string)gt.jek();
                t.TextOff = (string)gt.jee();
                t.State = false;
            }

            // The visibility of these panels, set by PanelControl, decides both permitFlag and
            // whether an M position can be sent as fixed.
            FixedLevelPanel = new Panel[] { Panel_Pos1_SvM_1, Panel_Pos1_SvM_2, Panel_Pos1_SvM_3, Panel_Pos1_SvM_4, Panel_Pos1_SvM_5 };

            //固定値ABC
            FixedSVABC = new ToggleButton[]{ToggleButton_Pos1_SV_ABC_00,ToggleButton_Pos1_SV_ABC_01,
                ToggleButton_Pos1_SV_ABC_02,ToggleButton_Pos1_SV_ABC_03,ToggleButton_Pos1_SV_ABC_04,
                ToggleButton_Pos1_SV_ABC_05,ToggleButton_Pos1_SV_ABC_06,ToggleButton_Pos1_SV_ABC_07,
                ToggleButton_Pos1_SV_ABC_08,ToggleButton_Pos1_SV_ABC_09,ToggleButton_Pos1_SV_ABC_10,
                ToggleButton_Pos1_SV_ABC_11,ToggleButton_Pos1_SV_ABC_12,ToggleButton_Pos1_SV_ABC_13,
                ToggleButton_Pos1_SV_ABC_14,ToggleButton_Pos1_SV_ABC_15};

            // Unlike in the designer, the ABC and M fixed toggles take their on and off texts from
            // the resource file.
            foreach (ToggleButton t in FixedSVABC)
            {
                t.TextOn = Properties.Resources.DriveOperationBcForm_SVFixed_On;
                t.TextOff = Properties.Resources.DriveOperationBcForm_SVFixed_Off;
                t.State = false;
            }

            //固定値M
            FixedSVM = new ToggleButton[] { ToggleButton_Pos1_SvM_Fixed_1, ToggleButton_Pos1_SvM_Fixed_2, ToggleButton_Pos1_SvM_Fixed_3, ToggleButton_Pos1_SvM_Fixed_4, ToggleButton_Pos1_SvM_Fixed_5 };

            foreach (ToggleButton t in FixedSVM)
            {
                t.TextOn = Properties.Resources.DriveOperationBcForm_SVFixed_On;
                t.TextOff = Properties.Resources.DriveOperationBcForm_SVFixed_Off;
                t.State = false;
            }

            //レベル値
            FixedLevel = new Label[] { Label_Pos2_Level_1, Label_Pos2_Level_2, Label_Pos2_Level_3, Label_Pos2_Level_4 };
            //レベル値押下制御
            FixedLevelEnable = new ToggleButton[] { ToggleButton_Pos2_Level_1, ToggleButton_Pos2_Level_2, ToggleButton_Pos2_Level_3, ToggleButton_Pos2_Level_4 };

            //固定値値の文言
            foreach (ToggleButton t in FixedLevelEnable)
            {
                // In FixedLevel and FixedLevelEnable, index i stands for level i+1. levelSet, both
                // levelMon overloads and the restore snapshot all use that mapping.
                t.TextOn = Properties.Resources.DriveOperationBcForm_LEVFixed_On;
                t.TextOff = Properties.Resources.DriveOperationBcForm_LEVFixed_Off;
                t.State = false;
            }

            //ユニットのアドレス
            Label_Pos1_Address.Text = attrib.Address.ToString((string)gt.kde());
            Label_Pos1_Title_Name.Text = attrib.AttributeName;
            //画面項目の表示制御
            PanelControl();

            // The result is ignored here. If the read fails, the SV toggles stay at the cleared
            // state set above and no message is shown.
            fixedSvMon();
            // This runs after PanelControl and sets each level toggle's Enabled from the read's
            // IsValid, so that result replaces the Enabled values PanelControl chose.
            levelMon();

            // The list starts empty. Entries are added only when the user closes the form or moves
            // to another unit.
            restoreUnitList = new List<DriveOperationBcRestoreUnit>();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// SV値の表示を制御する
        /// </summary>
        private void PanelControl()
        {
            // Layout is suspended so the many Visible changes below are applied in one pass at
            // ResumeLayout.
            this.SuspendLayout();
            //固定値から送信対象
            List<Button> buttons = new List<Button>();
            // Only the A, B, C and ABC rows are gathered. The M toggles are not touched by the
            // enable reset or by the disabling branch below.
            buttons.AddRange(FixedSvA);
            buttons.AddRange(FixedSvB);
            buttons.AddRange(FixedSvC);
            buttons.AddRange(FixedSVABC);
            foreach (Button b in buttons)
            {
                // Everything is first reset to enabled and visible, because a unit move calls this
                // again and must undo what the previous unit's branch hid or disabled.
                b.Enabled = true;
            }
            //表示設定

            Panel_Pos1_SvM.Visible = true;
            Panel_Pos1_SvM_1.Visible = true;
            Panel_Pos1_SvM_2.Visible = true;
            Panel_Pos1_SvM_3.Visible = true;
            Panel_Pos1_SvM_4.Visible = true;
            Panel_Pos1_SvM_5.Visible = true;

            //レベル押下制御
            ToggleButton_Pos2_Level_1.Enabled = true;
            ToggleButton_Pos2_Level_2.Enabled = true;
            ToggleButton_Pos2_Level_3.Enabled = true;
            ToggleButton_Pos2_Level_4.Enabled = true;

            // The branches are tested in order and only the first match applies. With attribute
            // code 132 and BcVersion 9, the second branch hides only M panel 5. With BcVersion 5,
            // the third branch hides panels 3 to 5. Code 132 with BcVersion below 3, KisyuCode 6
            // and TypeCode 0x31 reaches the fourth branch.
            if (attrib.AttributeCode == 166)
            {
                // Hiding the outer panel makes every M sub-panel read Visible false, so Form_Shown
                // builds permitFlag as 0 and fixedSvSet sends every M position as OFF.
                Panel_Pos1_SvM.Visible = false;
            }
            else if (attrib.AttributeCode == 132 && ((IBranchController)attrib).BcVersion >= 8 ||
                    attrib.AttributeCode == 167)
            {
                Panel_Pos1_SvM_5.Visible = false;
            }
            else if (attrib.AttributeCode == 132 && ((IBranchController)attrib).BcVersion >= 3 ||
                    attrib.AttributeCode == 167)
            {
                Panel_Pos1_SvM_3.Visible = false;
                Panel_Pos1_SvM_4.Visible = false;
                Panel_Pos1_SvM_5.Visible = false;
            }
            else if (attrib.AttributeCode == 132 && attrib.KisyuCode == 6
                && attrib.TypeCode == 0x31)
            {
                //送信制御
                foreach (Button b in buttons)
                {
                    // This disables only the A, B, C and ABC toggles; the SV send and clear
                    // buttons stay enabled.
                    b.Enabled = false;
                }

                Panel_Pos1_SvM_2.Visible = false;
                Panel_Pos1_SvM_3.Visible = false;
                Panel_Pos1_SvM_4.Visible = false;
                // These two level toggles are disabled here, but levelMon runs afterwards in both
                // the constructor and a unit move and sets Enabled again from each read's IsValid.
                ToggleButton_Pos2_Level_2.Enabled = false;
                ToggleButton_Pos2_Level_4.Enabled = false;
            }
            else
            {
                // Any attribute not matched above keeps only M panel 1.
                Panel_Pos1_SvM_2.Visible = false;
                Panel_Pos1_SvM_3.Visible = false;
                Panel_Pos1_SvM_4.Visible = false;
                Panel_Pos1_SvM_5.Visible = false;
            }

            this.ResumeLayout();
        }


        /// <summary>
        /// Label演算処理
        /// </summary>
        /// <param name="labelText">Label値</param>
        /// <param name="p">演算値</param>
        /// <returns>演算後の値</returns>
	    private string labelValueCalculation(string labelText, int p)
        {
            // int.Parse throws a FormatException if the label text is not an integer.
            int x = int.Parse(labelText);
            x += p;
            // For example, text 2990 plus a step of 50 gives 3040, which is clamped to 3000. Text
            // 10 plus a step of -50 gives -40, which becomes 0.
            x = labelValueMinMax(x);
            return x.ToString((string)gt.mts());
        }

        /// <summary>
        /// レベル値の範囲補正
        /// </summary>
        /// <param name="p">演算値</param>
        /// <returns>演算後の値</returns>
        private int labelValueMinMax(int p)
        {
            // Level values are kept within 0 to 3000 inclusive. Both the value read from the unit
            // and every button step pass through here.
            if (p > 3000)
            {
                p = 3000;
            }
            else if (p < 0)
            {
                p = 0;
            }

            return p;
        }


        /// <summary>
        /// レベル値を監視する
        /// </summary>
        /// <param name="row">LEV要求応答</param>
        /// <param name="num">レベル番号</param>
	    private void levelMon(DriveOperationBcLevModel row, int num)
        {
            // num is the level number 1 to 4. Any other value indexes outside the four-element
            // arrays and throws.
            int p = (num - 1);
            // The value read from the unit is clamped before display, so an out-of-range reading
            // appears as the nearest bound, 0 or 3000.
            FixedLevel[p].Text = labelValueMinMax(row.LevStep).ToString((string)gt.mtr());

            //送信フラグを反映する
            if (row.LevFlag == DriveOperationBcLevModel.Flag.ON)
            {
                // Only Flag.ON turns the toggle on; any other flag value shows it off.
                FixedLevelEnable[p].State = true;
            }
            else
            {
                FixedLevelEnable[p].State = false;
            }
        }


        /// <summary>
        /// 固定値を監視する
        /// </summary>
        /// <param name="row">SV要求応答</param>
	    private void fixedSvMon(DriveOperationBcSvModel row)
        {
            // Positions 0 to 15 map one to one onto the ABC, A, B and C toggle arrays, so the
            // row's arrays must have at least SV_POS_SIZE entries.
            for (int n = 0; n < SV_POS_SIZE; n++)
            {

                if (row.svABCFlag[n] == DriveOperationBcSvModel.Flag.ON)
                {
                    FixedSVABC[n].State = true;
                }
                else
                {
                    FixedSVABC[n].State = false;
                }

                //固定値送信フラグ[A]に応じて、呼ぶ
                if (row.svAValue[n] == DriveOperationBcSvModel.SvValue.Increase)
                {
                    // Any value other than Increase, Decrease included, shows the toggle off.
                    FixedSvA[n].State = true;
                }
                else
                {
                    FixedSvA[n].State = false;
                }

                //固定値送信フラグ[B]に応じて、呼ぶ
                if (row.svBValue[n] == DriveOperationBcSvModel.SvValue.Increase)
                {
                    FixedSvB[n].State = true;
                }
                else
                {
                    FixedSvB[n].State = false;
                }

                //固定値送信フラグ[C]に応じて、呼ぶ
                if (row.svCValue[n] == DriveOperationBcSvModel.SvValue.Increase)
                {
                    FixedSvC[n].State = true;
                }
                else
                {
                    FixedSvC[n].State = false;
                }

            }

            // The M positions use LEV_POS_SIZE, which equals the five-entry length of FixedSVM,
            // FixedSvD and FixedLevelPanel.
            for (int n = 0; n < LEV_POS_SIZE; n++)
            {
                //固定値送信フラグ[M]に応じて、呼ぶ
                if (row.svMFlag[n] == DriveOperationBcSvModel.Flag.ON)
                {
                    FixedSVM[n].State = true;
                }
                else
                {
                    FixedSVM[n].State = false;
                }

                //固定値[M]に応じて、呼ぶ
                if (row.svMValue[n] == DriveOperationBcSvModel.SvValue.Increase)
                {
                    FixedSvD[n].State = true;
                }
                else
                {
                    FixedSvD[n].State = false;
                }

            }
        }

        /// <summary>
        /// 固定値を設定する
        /// </summary>
        /// <returns>true：送信成功, false:送信失敗</returns>
        private bool fixedSvSet()
        {
            // Starts true and is only ever set false. One failed send makes the whole call report
            // failure, even when the other send succeeded.
            bool isSetSuccess = true;


            DriveOperationBcSvModel row = new DriveOperationBcSvModel();
            row.ToAddress = attrib.Address;

            //最初の16箇所
            for (int n = 0; n < SV_POS_SIZE; n++)
            {//送信フラグ

                //送信フラグ[ABC]へ


                if (FixedSVABC[n].State == false)
                {
                    // An off toggle maps to OFF and an on toggle to ON. A, B and C map off and on
                    // to Decrease and Increase the same way, so the row mirrors the screen for all
                    // 16 positions.
                    row.svABCFlag[n] = DriveOperationBcSvModel.Flag.OFF;
                }
                else
                {
                    row.svABCFlag[n] = DriveOperationBcSvModel.Flag.ON;
                }

                //値[A]へ

                if (FixedSvA[n].State == false)
                {
                    row.svAValue[n] = DriveOperationBcSvModel.SvValue.Decrease;
                }
                else
                {
                    row.svAValue[n] = DriveOperationBcSvModel.SvValue.Increase;
                }

                //値[B]へ

                if (FixedSvB[n].State == false)
                {
                    row.svBValue[n] = DriveOperationBcSvModel.SvValue.Decrease;
                }
                else
                {
                    row.svBValue[n] = DriveOperationBcSvModel.SvValue.Increase;
                }

                //値[C]へ

                if (FixedSvC[n].State == false)
                {
                    row.svCValue[n] = DriveOperationBcSvModel.SvValue.Decrease;
                }
                else
                {
                    row.svCValue[n] = DriveOperationBcSvModel.SvValue.Increase;
                }

            }

            for (int n = 0; n < LEV_POS_SIZE; n++)
            {
                //送信フラグ[固定値]へ
                if (FixedLevelPanel[n].Visible && FixedSVM[n].State)
                {
                    row.svMFlag[n] = DriveOperationBcSvModel.Flag.ON;
                }
                else
                {
                    row.svMFlag[n] = DriveOperationBcSvModel.Flag.OFF;
                }
                if (FixedLevelPanel[n].Visible && FixedSvD[n].State)
                {
                    row.svMValue[n] = DriveOperationBcSvModel.SvValue.Increase;
                }
                else
                {
                    row.svMValue[n] = DriveOperationBcSvModel.SvValue.Decrease;
                }

            }

            //固定するSV値がある場合、送信フラグONで送信する
            if (row.HasFixedSv())
            {
                // The same row object is sent up to twice. It goes first with the send flag ON
                // when HasFixedSv is true. Then svSendFlag is changed on that same object, and it
                // goes again with the flag OFF when HasUnfixSv is true.
                row.svSendFlag = DriveOperationBcSvModel.Flag.ON;
                // permitFlag comes from Form_Shown and carries one bit per visible M panel.
                if (!driveOp.SendSv(row, permitFlag))
                {
                    isSetSuccess = false;
                };
            }

            //解除するSV値がある場合、送信フラグOFFで送信する
            if (row.HasUnfixSv())
            {
                // If neither check is true, nothing is sent and the method returns true.
                row.svSendFlag = DriveOperationBcSvModel.Flag.OFF;
                if (!driveOp.SendSv(row, permitFlag))
                {
                    isSetSuccess = false;
                };
            }

            return isSetSuccess;
        }


        /// <summary>
        /// 固定値を表示する
        /// </summary>
        /// <returns>true：取得成功, false:取得失敗</returns>
        private bool fixedSvMon()
        {
            DriveOperationBcSvModel row = new DriveOperationBcSvModel();

            row.ToAddress = attrib.Address;

            // Only the address is filled in on the request. The screen update and the return value
            // both come from the reply's IsMonitorSuccsess.
            DriveOperationBcSvModel readRow = driveOp.MonitorSv(row);

            // On a failed read the toggles keep what they showed before.
            if (readRow.IsMonitorSuccsess)
            {//成功した場合、画面表示
                fixedSvMon(readRow);
            }

            return readRow.IsMonitorSuccsess;
        }

        /// <summary>
        /// レベル値を送信する
        /// </summary>
        /// <param name="num_px">送信失敗した画面列No</param>
        /// <returns>true：送信成功, false:送信失敗</returns>
        private bool levelSet(out string num_px)
        {
            bool isSetSuccess = true;
            // num_px collects the numbers of the levels whose send failed, in ascending order. It
            // stays empty when all sends succeed.
            num_px = "";
            for (int n = 1; n <= 4; n++)
            {
                // Levels whose toggle is disabled are skipped, not sent. Their Enabled state last
                // comes from levelMon's IsValid check.
                if (FixedLevelEnable[n - 1].Enabled)
                {
                    DriveOperationBcLevModel row = new DriveOperationBcLevModel();
                    row.ToAddress = attrib.Address;

                    // LevNo is 1-based: the loop index n is the level number, while the arrays use
                    // n - 1.
                    row.LevNo = n;
                    //入力値を取得する
                    row.LevStep = int.Parse(FixedLevel[n - 1].Text);

                    //送信フラグへ
                    if (FixedLevelEnable[n - 1].State == false)
                    {
                        row.LevFlag = DriveOperationBcLevModel.Flag.OFF;
                    }
                    else
                    {
                        row.LevFlag = DriveOperationBcLevModel.Flag.ON;
                    }

                    // A failure does not stop the loop, so the remaining levels are still sent.
                    if (!driveOp.SendLev(row))
                    {
                        // For example, if levels 2 and 4 fail, num_px becomes 2, and then 2
                        // followed by the separator from gt.mtq() and 4.
                        num_px += num_px == "" ? n.ToString() : (string)gt.mtq() + n;
                        isSetSuccess = false;
                    }
                }
            }

            return isSetSuccess;
        }

        /// <summary>
        /// レベル値を送信する
        /// </summary>
        /// <returns>true：送信成功, false:送信失敗</returns>
        private bool levelSetEx()
        {
            string notUse;
            // Used by Close and by a unit move, which ignore both the result and the list of
            // failed levels.
            return levelSet(out notUse);
        }

        /// <summary>
        /// レベル値を監視する
        /// </summary>
        /// <param name="num_px">取得失敗した画面列No</param>
        /// <returns>true：取得成功, false:取得失敗</returns>
        private bool levelMon(out string num_px)
        {
            bool isSetSuccess = true;
            num_px = "";
            // Each level is read with its own request, so one failed read does not stop the later
            // levels.
            for (int n = 1; n <= 4; n++)
            {
                DriveOperationBcLevModel row = new DriveOperationBcLevModel();

                row.ToAddress = attrib.Address;
                row.LevNo = n;

                DriveOperationBcLevModel readRow = driveOp.MonitorLev(row);

                // Unlike the overload without arguments, a failed read leaves that level's label
                // and toggle unchanged and adds its number to num_px.
                if (readRow.IsMonitorSuccess)
                {
                    //獲得した番号を渡して、Labelに表示する
                    levelMon(readRow, n);
                }
                else
                {
                    // Failed numbers are joined the same way as in levelSet.
                    num_px += num_px == "" ? n.ToString() : (string)gt.mtq() + n;
                    isSetSuccess = false;
                }
            }
            return isSetSuccess;
        }

        /// <summary>
        /// レベル値を状態表示する
        /// </summary>        
        private void levelMon()
        {
            // This overload checks no success flag. Every reply is shown, and each level toggle is
            // enabled only when its reply's IsValid is true.
            for (int n = 1; n <= 4; n++)
            {
                DriveOperationBcLevModel row = new DriveOperationBcLevModel();

                row.ToAddress = attrib.Address;
                row.LevNo = n;

                DriveOperationBcLevModel readRow = driveOp.MonitorLev(row);

                levelMon(readRow, n);

                // In both the constructor and a unit move this is the last place Enabled is set on
                // the level toggles, so it decides which levels levelSet sends.
                FixedLevelEnable[n - 1].Enabled = readRow.IsValid;
            }
        }

        /// <summary>
        /// 変更したデータテーブルを返却します。
        /// </summary>
        /// <returns>変更したデータテーブル</returns>
	    internal DriveOperationBcRestoreUnit[] GetRestoreUnit()
        {
            // Returns a new array built from the list, one entry per unit left by Close or by a
            // move, in that order. The same address can appear more than once if the user returns
            // to it.
            return restoreUnitList.ToArray();
        }

        #endregion

        #region イベント
        /// <summary>
        /// Formの描画完了時に発生するイベント
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Form_Shown(object sender, EventArgs e)
        {
            // permitFlag has one bit per visible M panel, bit i for panel i+1. For example, with
            // panels 1 to 4 visible it is 0b01111 = 0x0F. It is built when the form is first
            // shown and again after a move to another unit.
            permitFlag = 0x00;
            // Visible reads false for a control whose parent is hidden or not yet shown. That is
            // why this runs from Shown and, on a unit move, only after PanelControl has set the
            // panels.
            for (int i = 0; i < FixedLevelPanel.Length; i++)
            {
                if (FixedLevelPanel[i].Visible)
                {
                    permitFlag |= (1 << i);
                }
            }
        }

        /// <summary>
        /// SV値クリアボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
	    private void ToggleButton_Pos2_Fixed_SV_Clear_Click(object sender, EventArgs e)
        {
            // Only the ABC and M fixed toggles are cleared. The A, B, C and M value toggles keep
            // their state, so a later send carries those values with every fixed flag off.
            List<ToggleButton> btnLst = new List<ToggleButton>();

            btnLst.AddRange(FixedSVABC);
            btnLst.AddRange(FixedSVM);
            // Neither sender nor the event arguments are used, which is why Close and a unit move
            // can call this with null.
            foreach (ToggleButton t in btnLst)
            {
                t.State = false;
            }
        }

        /// <summary>
        /// レベル値1の増減ボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
	    private void Button_Pos2_LEV1_On_Click(object sender, EventArgs e)
        {
            // The step is parsed from the clicked button's Tag, which InitializeComponent sets
            // from gt, and int.Parse throws if the tag is not an integer. Only the label changes
            // here; nothing reaches the unit until the level set button is pressed.
            Label_Pos2_Level_1.Text = labelValueCalculation(Label_Pos2_Level_1.Text, int.Parse(((Button)sender).Tag.ToString()));
        }

        /// <summary>
        /// レベル値2の増減ボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
	    private void Button_Pos2_LEV2_On_Click(object sender, EventArgs e)
        {
            // Same as level 1, applied to label 2 with the step of the clicked button.
            Label_Pos2_Level_2.Text = labelValueCalculation(Label_Pos2_Level_2.Text, int.Parse(((Button)sender).Tag.ToString()));
        }

        /// <summary>
        /// レベル値3の増減ボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
	    private void Button_Pos2_LEV3_On_Click(object sender, EventArgs e)
        {
            // Same as level 1, applied to label 3.
            Label_Pos2_Level_3.Text = labelValueCalculation(Label_Pos2_Level_3.Text, int.Parse(((Button)sender).Tag.ToString()));
        }

        /// <summary>
        /// レベル値4の増減ボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
	    private void Button_Pos2_LEV4_On_Click(object sender, EventArgs e)
        {
            // Same as level 1, applied to label 4.
            Label_Pos2_Level_4.Text = labelValueCalculation(Label_Pos2_Level_4.Text, int.Parse(((Button)sender).Tag.ToString()));
        }

        /// <summary>
        /// 終了ボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Button_Pos3_Close_Click(object sender, EventArgs e)
        {
            //駆動操作から開かれた場合、クローズしてもSVLevel設定操作、取得を送信しない。
            if(!_IsEnabledMteSend){
                // Clears the fixed flags on screen, then sends the cleared state through
                // fixedSvSet. Its result is ignored, so a failed send still lets the form close.
                ToggleButton_Pos2_Fixed_SV_Clear_Click(null, null);
                fixedSvSet();
                // All four level flags are turned off first, so levelSetEx sends each enabled
                // level with its displayed step and Flag.OFF.
                ToggleButton_Pos2_Level_1.State = false;
                ToggleButton_Pos2_Level_2.State = false;
                ToggleButton_Pos2_Level_3.State = false;
                ToggleButton_Pos2_Level_4.State = false;
                levelSetEx();
            }

            //復元用の情報を保存する
            DriveOperationBcRestoreUnit aBc = new DriveOperationBcRestoreUnit();
            // The snapshot records the unit being left and the values shown on screen, not values
            // read back from the unit.
            aBc.Address = attrib.Address;
            aBc.LevValues = new int[FixedLevel.Length];
            for (int i = 0; i < FixedLevel.Length; i++)
            {
                // Conversion.Val reads the leading number of the text and gives 0 when there is
                // none, so unlike int.Parse it does not throw here.
                aBc.LevValues[i] = (int)Microsoft.VisualBasic.Conversion.Val(FixedLevel[i].Text);
            }
            restoreUnitList.Add(aBc);

            //画面を閉じる
            Close();
        }

        /// <summary>
        /// ユニット選択ボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Button_Pos2_MoveAddress_Click(object sender, EventArgs e)
        {
            //駆動操作から開かれた場合、ユニット移動前にSVLevel設定操作、取得を送信しない。
            if(!_IsEnabledMteSend){
                // Same clearing sequence as in Close. It runs before the address dialog, so it
                // happens even if the user then keeps the same address.
                ToggleButton_Pos2_Fixed_SV_Clear_Click(null, null);
                fixedSvSet();
                ToggleButton_Pos2_Level_1.State = false;
                ToggleButton_Pos2_Level_2.State = false;
                ToggleButton_Pos2_Level_3.State = false;
                ToggleButton_Pos2_Level_4.State = false;
                levelSetEx();
            }
            

            int newAdr;
            do
            {
                // The dialog repeats until it returns one of two things: the current address, or
                // an in-range address whose unit has attribute code 132 or 166 and can be
                // operated. An out-of-range result reopens the dialog without a message. A wrong
                // attribute or a unit that cannot be operated shows a warning first.
                newAdr = MainteAppliCommon.CallChangeAdrForm(attrib.Address);

                if (newAdr == attrib.Address) break;

                if (0 <= newAdr && newAdr < MainProcess.ief.UnitAttributeInfo.Length)
                {
                    UnitAttribute attribNew = MainProcess.ief.UnitAttributeInfo[newAdr];
                    //対象ユニットの属性の場合のみ
                    if (attribNew.AttributeCode == 132 || attribNew.AttributeCode == 166)
                    {
                        if (attribNew.IUnitEnables.CanOperate())
                        {
                            break;
                        }
                        else
                        {
                            MessageBox.Show(this, Properties.Resources.DriveOperationBcForm_Message_001, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); 
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, Properties.Resources.DriveOperationBcForm_Message_002, Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); 
                    }
                }
            }
            while (true);
            //指定したアドレスが処理対象アドレスの場合
            if (0 < newAdr)
            {
                // Choosing the current address returns without reloading. If the clearing sends
                // above ran, the screen keeps the cleared toggles.
                if (newAdr == attrib.Address)
                {//アドレスが同じときは、処理を行わない
                    return;
                }

                // The form is disabled so user input is blocked while the snapshot is taken and
                // the new unit is read.
                this.Enabled = false;

                //復元用の情報を保存する
                DriveOperationBcRestoreUnit aBc = new DriveOperationBcRestoreUnit();
                // The snapshot is taken before attrib is replaced, so it records the unit being
                // left.
                aBc.Address = attrib.Address;
                aBc.LevValues = new int[FixedLevel.Length];
                for (int i = 0; i < FixedLevel.Length; i++)
                {
                    aBc.LevValues[i] = (int)Microsoft.VisualBasic.Conversion.Val(FixedLevel[i].Text);
                }
                restoreUnitList.Add(aBc);

                //情報更新処理
                attrib = MainProcess.ief.UnitAttributeInfo[newAdr];

                Label_Pos1_Address.Text = attrib.Address.ToString((string)gt.kde());
                Label_Pos1_Title_Name.Text = attrib.AttributeName;

                // Same order as in the constructor, plus Form_Shown to rebuild permitFlag from the
                // new panel visibility. levelMon runs last, so its IsValid results set which level
                // toggles are enabled.
                PanelControl();
                Form_Shown(this, EventArgs.Empty);
                fixedSvMon();
                levelMon();

                this.Enabled = true;
            }
        }

        /// <summary>
        /// フォームが閉じる前に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DriveOperationBcForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// 「SV設定」ボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Button_Pos2_Fixed_SV_Send_Click(object sender, EventArgs e)
        {
            // A failure can come from either of the up to two sends in fixedSvSet; the message
            // does not say which one failed.
            if (!fixedSvSet())
            {
                System.Windows.Forms.MessageBox.Show(this, string.Format((string)gt.mtp(), Properties.Resources.DriveOperationBcForm_Message_SV, Properties.Resources.DriveOperationBcForm_Message_003), Properties.Resources.Message_Title,
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

        }

        /// <summary>
        /// 「SV表示」ボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Button_Pos2_MON_SV_Monitor_Click(object sender, EventArgs e)
        {
            if (!fixedSvMon())
            {
                System.Windows.Forms.MessageBox.Show(this, string.Format((string)gt.mtp(), Properties.Resources.DriveOperationBcForm_Message_SV, Properties.Resources.DriveOperationBcForm_Message_004), Properties.Resources.Message_Title,
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 「入力レベル設定」ボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Button_Pos2_LEVEL_SET_Click(object sender, EventArgs e)
        {
            string num_px;
            // num_px fills one slot of the message, so the user sees which level numbers failed to
            // send.
            if (!levelSet(out num_px))
            {
                System.Windows.Forms.MessageBox.Show(this, string.Format((string)gt.mto(), Properties.Resources.DriveOperationBcForm_Message_LEV, num_px, Properties.Resources.DriveOperationBcForm_Message_003), Properties.Resources.Message_Title,
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 「レベル表示」ボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Button_Pos2_LEVEL_Monitor_Click(object sender, EventArgs e)
        {
            string num_px;
            // Here num_px lists the levels whose read failed; the levels that were read
            // successfully have already been updated on screen.
            if (!levelMon(out num_px))
            {
                System.Windows.Forms.MessageBox.Show(this, string.Format((string)gt.mto(), Properties.Resources.DriveOperationBcForm_Message_LEV, num_px, Properties.Resources.DriveOperationBcForm_Message_004), Properties.Resources.Message_Title,
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                     System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// SV値Aボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ToggleButton_Pos1_AB_Click(object sender, EventArgs e)
        {
            // Wired in the designer to the 16 A toggles. The cast assumes the sender is a
            // ToggleButton.
            ToggleButton toggleButton = (ToggleButton)sender;
            //同じ位置のB・Cが両方ONの場合はAを解除する
            int ind = -1;
            // A reference search for the clicked button's position. ind stays -1 if the sender is
            // not in FixedSvA, and then nothing changes.
            for (int i = 0; i < FixedSvA.Length; i++)
            {
                if (FixedSvA[i] == toggleButton)
                {
                    ind = i;
                    break;
                }
            }
            if (ind != -1)
            {
                // When B and C at the same position are both on, A is set off. The B and C
                // handlers apply the same rule to their own row.
                if (FixedSvB[ind].State && FixedSvC[ind].State)
                {
                    FixedSvA[ind].State = false;
                }
            }
        }

        /// <summary>
        /// SV値Bボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ToggleButton_Pos1_C_Click(object sender, EventArgs e)
        {
            // Wired in the designer to the 16 B toggles, and it enforces the rule for the B row.
            ToggleButton toggleButton = (ToggleButton)sender;
            //同じ位置のA・Cが両方ONの場合はBを解除する
            int ind = -1;
            for (int i = 0; i < FixedSvB.Length; i++)
            {
                if (FixedSvB[i] == toggleButton)
                {
                    ind = i;
                    break;
                }
            }
            if (ind != -1)
            {
                // For example, at position 3 with A and C both on, this sets B at position 3 off.
                if (FixedSvA[ind].State && FixedSvC[ind].State)
                {
                    FixedSvB[ind].State = false;
                }
            }
        }

        /// <summary>
        /// SV値Cボタンが押下された時に発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ToggleButton_Pos1_D_Click(object sender, EventArgs e)
        {
            // Wired in the designer to the 16 C toggles, and it enforces the rule for the C row.
            ToggleButton toggleButton = (ToggleButton)sender;
            //同じ位置のA・Bが両方ONの場合はCを解除する
            int ind = -1;
            for (int i = 0; i < FixedSvC.Length; i++)
            {
                if (FixedSvC[i] == toggleButton)
                {
                    ind = i;
                    break;
                }
            }
            if (ind != -1)
            {
                // For example, at position 0 with A and B both on, this sets C at position 0 off.
                if (FixedSvA[ind].State && FixedSvB[ind].State)
                {
                    FixedSvC[ind].State = false;
                }
            }
        }

        #endregion

    }
}
