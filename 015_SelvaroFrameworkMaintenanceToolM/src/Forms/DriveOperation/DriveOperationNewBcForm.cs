/*
 * Shows and adjusts, for one new-type branch-controller unit picked by address, three groups of
 * settings: sixteen rows of A/B/L control-load values with fixed flags, up to three
 * switching-valve systems, and up to four other control loads. The constructor binds the designer
 * controls into the lev, svm and lev2 wrapper collections. Load fills those wrappers from the unit
 * info, then runs the three monitor reads on a worker thread behind a modal wait form, and results
 * come back to the controls through Invoke. Send buttons build models from the visible controls
 * and pass them to DriveOperationNewBc. Changing unit or pressing the final send button first
 * releases fix flags (unless divide is set) and then records the unit's current settings in list,
 * which GetRestoreUnit hands out; any failed monitor read shows a warning and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    /// <summary>
    /// BC調整（新BC）
    /// </summary>
    internal class DriveOperationNewBcForm : AbstractForm
    {
        /// <summary>制御負荷（ABL）の上限の許容値</summary>
        private const int LEVABL_TOLERANCE_MAX = 6000;

        /// <summary>制御負荷（ABL）の下限の許容値</summary>
        private const int LEVABL_TOLERANCE_MIN = 20;
        
        /// <summary>制御負荷（AB以外・室外）の上限の許容値</summary>
        private const int LEV_TOLERANCE_MAX = 3000;

        /// <summary>制御負荷（AB以外・室外）の下限の許容値</summary>
        private const int LEV_TOLERANCE_MIN = 41;

        /// <summary>制御負荷（AB以外・ユニット割）の上限の許容値</summary>
        private const int LEV_UNIT_TOLERANCE_MAX = 2000;

        /// <summary>制御負荷（AB以外・ユニット割）の下限の許容値</summary>
        private const int LEV_UNIT_TOLERANCE_MIN = 60;

        /// <summary>制御負荷の増分値</summary>
        private const int LEV_DEFAULT = 1;

        /// <summary>このフォームの動作対象の室外ユニット属性の判定メソッド</summary>
        public static bool IsTargetUnit(UnitAttribute unit)
        {
            // The as-cast yields null for units that do not implement IBranchController, so ?.
            // gives null and ?? turns that into false; only units reporting IsNewBC true qualify.
            // btnChangeSoto_Click uses this to reject a newly chosen address.
            return (unit as IBranchController)?.IsNewBC ?? false;
        }

        // 選択室外の属性
        private UnitAttribute unit;
        /// <summary>
        /// Communication object created in the constructor from MainProcess.mtNetLibrary; every
        /// monitor and send call goes through it, always with this.unit.Address, so it follows the
        /// unit when btnChangeSoto_Click replaces unit.
        /// </summary>
        private DriveOperationNewBc ope;

        /// <summary>　運転モニタから起動されたか否か</summary>
        private bool divide = false;
        /// <summary>　親フォームのオーナー</summary>
        private IWin32Window owner;
        /// <summary>復旧情報を保存するリスト</summary>
        private List<DriveOperationNewBcRestoreUnit> list = new List<DriveOperationNewBcRestoreUnit>();

        /// <summary>切換弁（系統3）パネルの初期位置</summary>
        private Point pntABL_0;
        /// <summary>制御負荷（3）パネルの初期位置</summary>
        private Point pntLev_0;

        /// <summary>   制御負荷ABLの各接点数に対するコントロール等をまとめたリスト </summary>
        private List<LevABL_Ctrls> lev = new List<LevABL_Ctrls>();
        /// <summary>   制御負荷ABL以外の各接点数に対するコントロール等をまとめたリスト </summary>
        private Dictionary<DriveOperationNewBc.Lev2Kind, LevCtrls> lev2 = new Dictionary<DriveOperationNewBc.Lev2Kind, LevCtrls>();
        /// <summary>   切換弁（系統）の各系統数に対するコントロール等をまとめたディクショナリ </summary>
        private Dictionary<DriveOperationNewBc.SvmKind, SvmCtrls> svm = new Dictionary<DriveOperationNewBc.SvmKind, SvmCtrls>();

        /**************************************************************************//**
         *  コンストラクタ
         *  
         *  アプリケーションの起動元により処理が異なるので「MainProcess.mtNetLibrary」から直接
         *  内部クラスで設定しておく
         *  
         ******************************************************************************/
        public DriveOperationNewBcForm(int adr, bool isOpendFromDriveMonitor, IWin32Window owner)
        {
            // Must run before CreateControlList, because the wrapper objects built there copy
            // references from the designer fields and would hold nulls otherwise.
            InitializeComponent();

            // CreateControlList メソッドを呼び出すメソッド内では Controls の要素が入ってないので、
            // ここで実施する
            this.CreateControlList();

            // KV9申請 - ダイアログOwner修正
            this.owner = owner;
            // When true, btnChangeSoto_Click and btnSendCheck_Click skip clearing fix flags and
            // sending the release; they only record the restore entry.
            this.divide = isOpendFromDriveMonitor;

            // フォームのサイズ変更ができなくする
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            // 初期値をキープしておく
            this.pntABL_0 = this.pnlNum3.Location;
            // Captured before SetInitialValue can move these two panels, so a unit with attribute
            // code 132 can put them back at their designer positions even after an earlier unit
            // with code 166 moved them.
            this.pntLev_0 = this.pnlLevABL_3.Location;

            // インスタンス Get
            this.ope = new DriveOperationNewBc(MainProcess.mtNetLibrary);

            // 室外情報
            this.unit = MainProcess.mtNetLibrary.UnitAttributeInfo[adr];
        }

        #region Controlリスト生成

        /// <summary>   コントロールリスト生成</summary>
        private void CreateControlList()
        {
            // 制御負荷ABLの各接点数に対するコントロール等変数バインド
            this.lev.AddRange(new LevABL_Ctrls[]
            {
                new LevABL_Ctrls(this.lbl01No,    this.spnLev01_A,   this.btnLev01_A,  this.spnLev01_B,   this.btnLev01_B,  this.spnLev01_L,    this.btnLev01_L  ),
                new LevABL_Ctrls(this.lbl02No,    this.spnLev02_A,   this.btnLev02_A,  this.spnLev02_B,   this.btnLev02_B,  this.spnLev02_L,    this.btnLev02_L  ),
                new LevABL_Ctrls(this.lbl03No,    this.spnLev03_A,   this.btnLev03_A,  this.spnLev03_B,   this.btnLev03_B,  this.spnLev03_L,    this.btnLev03_L  ),
                new LevABL_Ctrls(this.lbl04No,    this.spnLev04_A,   this.btnLev04_A,  this.spnLev04_B,   this.btnLev04_B,  this.spnLev04_L,    this.btnLev04_L  ),
                new LevABL_Ctrls(this.lbl05No,    this.spnLev05_A,   this.btnLev05_A,  this.spnLev05_B,   this.btnLev05_B,  this.spnLev05_L,    this.btnLev05_L  ),
                new LevABL_Ctrls(this.lbl06No,    this.spnLev06_A,   this.btnLev06_A,  this.spnLev06_B,   this.btnLev06_B,  this.spnLev06_L,    this.btnLev06_L  ),
                new LevABL_Ctrls(this.lbl07No,    this.spnLev07_A,   this.btnLev07_A,  this.spnLev07_B,   this.btnLev07_B,  this.spnLev07_L,    this.btnLev07_L  ),
                new LevABL_Ctrls(this.lbl08No,    this.spnLev08_A,   this.btnLev08_A,  this.spnLev08_B,   this.btnLev08_B,  this.spnLev08_L,    this.btnLev08_L  ),
                new LevABL_Ctrls(this.lbl09No,    this.spnLev09_A,   this.btnLev09_A,  this.spnLev09_B,   this.btnLev09_B,  this.spnLev09_L,    this.btnLev09_L  ),
                new LevABL_Ctrls(this.lbl10No,    this.spnLev10_A,   this.btnLev10_A,  this.spnLev10_B,   this.btnLev10_B,  this.spnLev10_L,    this.btnLev10_L  ),
                new LevABL_Ctrls(this.lbl11No,    this.spnLev11_A,   this.btnLev11_A,  this.spnLev11_B,   this.btnLev11_B,  this.spnLev11_L,    this.btnLev11_L  ),
                new LevABL_Ctrls(this.lbl12No,    this.spnLev12_A,   this.btnLev12_A,  this.spnLev12_B,   this.btnLev12_B,  this.spnLev12_L,    this.btnLev12_L  ),
                new LevABL_Ctrls(this.lbl13No,    this.spnLev13_A,   this.btnLev13_A,  this.spnLev13_B,   this.btnLev13_B,  this.spnLev13_L,    this.btnLev13_L  ),
                new LevABL_Ctrls(this.lbl14No,    this.spnLev14_A,   this.btnLev14_A,  this.spnLev14_B,   this.btnLev14_B,  this.spnLev14_L,    this.btnLev14_L  ),
                new LevABL_Ctrls(this.lbl15No,    this.spnLev15_A,   this.btnLev15_A,  this.spnLev15_B,   this.btnLev15_B,  this.spnLev15_L,    this.btnLev15_L  ),
                new LevABL_Ctrls(this.lbl16No,    this.spnLev16_A,   this.btnLev16_A,  this.spnLev16_B,   this.btnLev16_B,  this.spnLev16_L,    this.btnLev16_L  ),
            });

            // Gives each of the sixteen rows' three fixed buttons the shared fixed on/off texts
            // and the off state.
            foreach (var data in lev)
            {
                this.InitToggleButton(data.FixedBtn_A, data.FixedBtn_B, data.FixedBtn_L);
            }

            // 切換弁コントロールリスト
            this.svm.Add(DriveOperationNewBc.SvmKind.Svm1, new SvmCtrls(this.pnlNum1, this.tbnLeak2, this.tbnSVM1));
            // The value buttons are crossed against the panel numbering: Svm1 uses tbnLeak2, Svm2
            // uses tbnLeak1, and Svm3 uses tbnRcv. updateControlSvm and GetSvmModel reach these
            // only through the keys, so a key missing here makes this.svm[key] throw
            // KeyNotFoundException on receive.
            this.svm.Add(DriveOperationNewBc.SvmKind.Svm3, new SvmCtrls(this.pnlNum3, this.tbnRcv,   this.tbnSVM3));
            this.svm.Add(DriveOperationNewBc.SvmKind.Svm2, new SvmCtrls(this.pnlNum2, this.tbnLeak1, this.tbnSVM2));

            // コントロール初期化                        
            foreach (var obj in this.svm.Values)
            {
                // Value buttons get the S_ON/S_OFF texts, not the fixed texts; their State maps to
                // Valve_1 when on and Valve_0 when off in GetSvmModel and updateControlSvm.
                obj.ValBtn.TextOn  = Resources.DriveOperationNewBcForm_S_ON;
                obj.ValBtn.TextOff = Resources.DriveOperationNewBcForm_S_OFF;
                // Starts every system at off, which GetSvmModel would send as Valve_0 if nothing
                // is received first.
                obj.ValBtn.State = false;

                // Each system has one fixed button; btnAllFixOff_Click clears these together with
                // the lev2 fixed buttons.
                this.InitToggleButton( obj.FixedBtn);
            }

            // 制御負荷ABL以外の各接点数に対するコントロール等変数バインド
            this.lev2.Add( DriveOperationNewBc.Lev2Kind.Lev1,  new LevCtrls(this.pnlLevABL_1, this.spnLev1, this.tbnAblLev1 ));
            // With the Lev1 entry above, each Lev2Kind is keyed to its panel, spin box and fixed
            // button; updateControlLev(LevModel) indexes this.lev2 by received key, so a kind not
            // registered here would throw KeyNotFoundException.
            this.lev2.Add( DriveOperationNewBc.Lev2Kind.Lev2,  new LevCtrls(this.pnlLevABL_2, this.spnLev2, this.tbnAblLev2 ));
            this.lev2.Add( DriveOperationNewBc.Lev2Kind.Lev3,  new LevCtrls(this.pnlLevABL_3, this.spnLev3, this.tbnAblLev3 ));
            this.lev2.Add( DriveOperationNewBc.Lev2Kind.Lev4,  new LevCtrls(this.pnlLevABL_4, this.spnLev4, this.tbnAblLev4 ));

            foreach(var obj in this.lev2.Values)
            {
                // Same fixed-button texts and off state as the ABL rows.
                this.InitToggleButton( obj.FixedBtn);
            }
        }

        #endregion
        
        #region FixedSetting

        /// <summary>   固定コントロールの初期設定 </summary>
        private void InitToggleButton( params ToggleButton[] fixButtons)
        {
            // params lets callers pass one button or a row's three; every button passed is reset
            // to off and relabelled with the fixed texts.
            foreach (var t in fixButtons)
            {
                t.TextOn  = Resources.DriveOperationNewBcForm_Fixed_On;
                t.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
                t.State = false;
            }
        }

        /// <summary>   制御コントロールの設定初期化 </summary>
        private void InitNumericUpDown( params NumericUpDownEx[] spnLevs)
        {
            foreach(var num in spnLevs)
            {
                // Resets each passed spin box to zero; SetInitialValue calls this after the limits
                // have been set for the row.
                num.Value = 0;
            }
        }

        #endregion

        #region 初期ロード

        /// <summary>   起動初期設定呼出し</summary>
        private void SetupControls()
        {
            // ユニット名称
            this.lblNo.Text   = this.unit.Address.ToString("D3");
            // Address is shown zero-padded to three digits, for example address 5 as "005".
            this.lblName.Text = this.unit.AttributeName;

            // 初期値設定呼出し
            this.SetInitialValue();
        }

        /// <summary>   起動初期値設定</summary>
        private void SetInitialValue()
        {
            // Layout is suspended while visibility, limits and panel positions change in bulk, and
            // resumed at the end of the method.
            this.SuspendLayout();

            // 単位情報
            var info = new DriveOperationNewBc.UnitInfo(unit);
            
            // 制御負荷 -----------
            int i = 0;
            foreach (var data in this.lev)
            {
                // i is the 1-based row number matching the rows' order in lev.
                i++;

                // コントロール初期化
                data.Visible = true;
                // Rows up to the unit's branch count are enabled; for example BranchNum 4 leaves
                // rows 1 to 4 enabled and rows 5 to 16 shown but disabled. A later receive can
                // override this through LevGroup.IsValid.
                data.Enable = ( i <= info.BranchNum);

                // Must follow the Enable line, since SetLevAblMIN_MAX chooses limits from each
                // spin box's Enabled state that was just set.
                this.SetLevAblMIN_MAX( data.SpinBox_A, data.SpinBox_B, data.SpinBox_L);
                this.InitNumericUpDown( data.SpinBox_A, data.SpinBox_B, data.SpinBox_L);
                this.InitToggleButton( data.FixedBtn_A, data.FixedBtn_B, data.FixedBtn_L);
            }

            // 切換弁系統 -----------
            foreach (var kvp in this.svm)
            {
                var key = kvp.Key;
                var val = kvp.Value;

                // A system is shown only if the unit info lists its key; hidden systems are also
                // left out of GetSvmModel and so never sent.
                val.Visible = info.SvmList.Contains( key);
                this.InitToggleButton( val.FixedBtn);
            }

            // 制御負荷ABL以外 -----------
            foreach (var kvp in this.lev2)
            {
                var key = kvp.Key;
                var val = kvp.Value;

                // Same rule for the other control loads: only kinds in Lev2List are shown and
                // later sent by GetLevModel.
                val.Visible = info.Lev2List.Contains( key);

                // Limits depend on the spin box's Enabled state, which follows its panel;
                // updateControlLev(LevModel) sets that panel state and recomputes these limits
                // after a receive.
                this.SetLevMIN_MAX( val.SpinBox);
                this.InitNumericUpDown( val.SpinBox);
                this.InitToggleButton( val.FixedBtn);
            }

            #region 室外復旧時にAB以外をのばしておく
            // 室外復旧
            if (this.unit.AttributeCode == 132)
            {
                // 室外復旧
                this.pnlNum3.Location = pntABL_0;
                // For code 132 both panels return to the positions captured in the constructor,
                // undoing a move made for an earlier unit.
                this.pnlLevABL_3.Location = pntLev_0;
            }
            else if(this.unit.AttributeCode == 166)
            {
                // ユニット割（切換弁（系統）・制御負荷ABL以外）
                this.pnlNum3.Location = this.pnlNum1.Location;
                // For code 166 the system 3 panel takes the system 1 panel's place and the third
                // load panel takes the first one's place; any other code leaves positions as they
                // are.
                this.pnlLevABL_3.Location = this.pnlLevABL_1.Location;
            }
            #endregion

            // Matches the SuspendLayout at the start, applying the pending layout once.
            this.ResumeLayout();
        }

        /// <summary>   ABLコントロールのMAXとMINをセット</summary>
        private void SetLevAblMIN_MAX( params NumericUpDownEx[] objs)
        {
            foreach (var obj in objs)
            {
                // An enabled box gets the 20 to 6000 range; a disabled box only has its minimum
                // dropped to 0 and keeps its current maximum, which the designer sets to 6000.
                if (obj.Enabled)
                {
                    obj.Maximum = LEVABL_TOLERANCE_MAX;
                    obj.Minimum = LEVABL_TOLERANCE_MIN;
                }
                else
                {
                    obj.Minimum = 0;
                }

                // Step is 1 in both cases, so the arrows change the value by one unit.
                obj.Increment = LEV_DEFAULT;
            }
        }

        /// <summary>   ABL以外コントロールのMAXとMINをセット</summary>
        private void SetLevMIN_MAX( NumericUpDownEx obj)
        {
            // A disabled box only gets minimum 0 and keeps its current maximum.
            if( obj.Enabled)
            {
                // Code 132 gives 41 to 3000; any other code gives 60 to 2000, so a value of 50
                // fits neither range's minimum for the second case.
                if (this.unit.AttributeCode == 132)
                {
                    // 室外
                    obj.Maximum = LEV_TOLERANCE_MAX;
                    obj.Minimum = LEV_TOLERANCE_MIN;
                }
                else
                {
                    // ユニット割
                    obj.Maximum = LEV_UNIT_TOLERANCE_MAX;
                    obj.Minimum = LEV_UNIT_TOLERANCE_MIN;
                }
            }
            else
            {
                obj.Minimum = 0;
            }

            // The step of 1 applies whether the box is enabled or not.
            obj.Increment = LEV_DEFAULT;
        }

        #endregion
        
        #region 通信-制御負荷ABL監視

        /// <summary>   制御負荷ABLを監視する</summary>
        /// <returns>送信が正しく実行できたか否か</returns>
        private bool LevLevelMonitoring()
        {
            // 受信したLEVのリスト
            DriveOperationNewBc.LevAblModel rcvModel = null;

            // 制御負荷ABL監視通信
            bool isRet = this.ope.MonitorBcLev(this.unit.Address, out rcvModel);

            // 制御負荷値ABL値表示更新（UIスレッドからの呼び出し）
            if (isRet)
            {
                // Runs on the AsyncWait worker thread, so the control update is marshalled to the
                // UI thread with Invoke, which waits until the update has finished before
                // returning.
                this.Invoke(new Action(() => updateControlLev(rcvModel)));
            }

            // On a failed read the controls keep their previous values and only the false result
            // reaches the caller.
            return isRet;
        }

        /// <summary>   受信した制御負荷ABLの情報からコントロールの値を更新する</summary>
        private void updateControlLev( DriveOperationNewBc.LevAblModel rcvModel)
        {
            // 各系統分の制御値をUIを更新
            foreach (var data in rcvModel.LevGroups)
            {
                // LevNo is 1-based: LevNo 3 gives index 2, the third row (lbl03No). A LevNo of 0
                // or above 16 makes ElementAt throw ArgumentOutOfRangeException.
                int i              = data.LevNo - 1;
                LevABL_Ctrls ctrls = this.lev.ElementAt( i);                // 追加時の順序からインデックスで呼出し
                DriveOperationNewBc.LevAblModel.LevGroup sys = data;

                // The received validity overrides the branch-count enabling set in
                // SetInitialValue.
                ctrls.Enable = sys.IsValid;

                // Limits are recomputed here because they depend on the Enabled state just changed
                // by the line above.
                this.SetLevAblMIN_MAX( ctrls.SpinBox_A, ctrls.SpinBox_B, ctrls.SpinBox_L);

                // Each of A, B and L copies the received value into its spin box and turns the
                // fixed button on only for FixState.
                UpdateValueLev(sys.Levs[DriveOperationNewBc.LevKind.A], ctrls.SpinBox_A, ctrls.FixedBtn_A);
                UpdateValueLev(sys.Levs[DriveOperationNewBc.LevKind.B], ctrls.SpinBox_B, ctrls.FixedBtn_B);
                UpdateValueLev(sys.Levs[DriveOperationNewBc.LevKind.L], ctrls.SpinBox_L, ctrls.FixedBtn_L);
            }
        }

        #endregion

        #region 通信-制御負荷ABL制御設定

        /// <summary>   制御負荷ABL制御設定を送信する</summary>
        /// <returns>送信が正しく実行できたか否か</returns>
        private bool SendLevLevel()
        {
            // 制御負荷ABLのコントロール取得
            var ctrl = this.GetLevAblModel();
            
            // 制御負荷ABLを送信
            return this.ope.SendBcLev( ctrl);
        }

        /// <summary>   制御負荷ABL制御コントロールからデータ生成</summary>
        /// <returns>生成した制御負荷ABLのデータ</returns>
        private DriveOperationNewBc.LevAblModel GetLevAblModel()
        {
            // The model is sized from the unit's branch count, the same count that enabled rows in
            // SetInitialValue.
            var info     = new DriveOperationNewBc.UnitInfo( this.unit);
            var ctrlModel = new DriveOperationNewBc.LevAblModel( this.unit.Address, info.BranchNum);

            int i = 0;
            foreach(var data in this.lev)
            {
                // i stays 1-based because GetLevGroup is called with the row number, not a list
                // index.
                i++;

                // 表示対象
                if (data.Visible && data.Enable)
                {
                    // Only rows both visible and enabled are written; other groups keep whatever
                    // the model's constructor gave them.
                    DriveOperationNewBc.LevAblModel.LevGroup snd = ctrlModel.GetLevGroup(i);

                    UpdateDataLev( snd.Levs[DriveOperationNewBc.LevKind.A], data.SpinBox_A, data.FixedBtn_A);
                    UpdateDataLev( snd.Levs[DriveOperationNewBc.LevKind.B], data.SpinBox_B, data.FixedBtn_B);
                    UpdateDataLev( snd.Levs[DriveOperationNewBc.LevKind.L], data.SpinBox_L, data.FixedBtn_L);
                }
            }

            return ctrlModel;
        }

        /// <summary>   コントロールの値からデータを生成する </summary>
        static private void UpdateDataLev( DriveOperationNewBc.LevAblModel.Lev lev, NumericUpDownEx spnLev, ToggleButton fixedButton)
        {
            // The spin box value is copied as is; an enabled ABL row holds 20 to 6000 under the
            // limits from SetLevAblMIN_MAX.
            lev.LevValue = spnLev.Value;
            // Fixed button on becomes FixState, off becomes ReleaseState.
            lev.FixState = fixedButton.State ? eFixRelease.FixState
                                             : eFixRelease.ReleaseState;
        }

        /// <summary>   データからコントロールを更新する</summary>
        static private void UpdateValueLev( DriveOperationNewBc.LevAblModel.Lev lev, NumericUpDownEx spnLev, ToggleButton fixedButton)
        {
            // Reverse of UpdateDataLev: value into the spin box, and the button is on only when
            // the data holds FixState.
            spnLev.Value = lev.LevValue;
            fixedButton.State = lev.FixState == eFixRelease.FixState;
        }

        #endregion

        #region 通信-弁切換えSVM制御値制御設定

        /// <summary>   弁切換えSVM制御値制御設定を送信する</summary>
        /// <returns>送信が正しく実行できたか否か</returns>
        private bool SendSvmLevel()
        {
            // 切換弁のコントロール取得
            var ctrlModel = this.GetSvmModel();
            // Starts true, so when the model holds neither fixed nor released entries nothing is
            // sent and the result is success.
            bool isRet = true;

            // 固定指定があれば送信
            if( ctrlModel.HasFixRelease( eFixRelease.FixState))
            {
                // The same model is sent up to twice, first with Operation set to FixState and
                // then to ReleaseState; &= does not short-circuit, so the release is still sent
                // after a failed fix send and the earlier failure is kept.
                ctrlModel.Operation = eFixRelease.FixState;
                isRet &= this.ope.SendSvm( ctrlModel);
            }

            // 解除指定があれば送信
            if( ctrlModel.HasFixRelease( eFixRelease.ReleaseState))
            {
                ctrlModel.Operation = eFixRelease.ReleaseState;
                isRet &= this.ope.SendSvm( ctrlModel);
            }

            return isRet;
        }

        /// <summary>   切換弁（系統）の各系統数に対するコントロール等変数（左端： "系統1" ～ 右端： "系統N"）</summary>
        private DriveOperationNewBc.SvmModel GetSvmModel()
        {
            // Only visible systems are added, so hidden systems never appear in a send or in a
            // saved restore entry.
            var ctrlModel = new DriveOperationNewBc.SvmModel(this.unit.Address);

            // 各系統分のコントロールからデータを生成
            foreach( var kvp in this.svm)
            {
                var key = kvp.Key;
                var val = kvp.Value;

                // 表示対象
                if (val.Visible)
                {
                    var sys = ctrlModel.Add( key);

                    // Value button on gives Valve_1, off gives Valve_0.
                    sys.SvmValue = val.ValBtn.State ? eSvmValue.Valve_1
                                                    : eSvmValue.Valve_0;

                    // Every visible system carries either FixState or ReleaseState, which is what
                    // SendSvmLevel checks with HasFixRelease.
                    sys.FixState = val.FixedBtn.State ? eFixRelease.FixState
                                                      : eFixRelease.ReleaseState;
                }
            }

            return ctrlModel;
        }

        #endregion

        #region 通信-弁切換えLEV制御値設定

        /// <summary>   弁切換えLEV制御値設定を監視する</summary>
        /// <returns>送信が正しく実行できたか否か</returns>
        private bool SvmMonitoring()
        {
            // 受信したLEVのリスト
            DriveOperationNewBc.SvmModel rcvModel = null;

            // 切換弁（系統）の監視通信
            bool isRet = this.ope.MonitorSvm( this.unit.Address, out rcvModel);

            // 切換弁（系統）の値表示更新（UIスレッドからの呼び出し）
            if (isRet)
            {
                // Same pattern as the ABL monitor: update through Invoke, and only when the read
                // succeeded.
                this.Invoke(new Action(() => this.updateControlSvm(rcvModel)));
            }

            return isRet;
        }        
        
        /// <summary>   監視通信で受信したSVMの値でコントロールを更新する </summary>
        private void updateControlSvm( DriveOperationNewBc.SvmModel rcvModel)
        {
            // 各系統分の制御値をUIを更新
            foreach (var kvp in rcvModel.Items)
            {
                var key = kvp.Key;
                var val = kvp.Value;

                // Received keys must exist in this.svm; an unregistered key throws
                // KeyNotFoundException.
                var ctrl = this.svm[key];
                // Valve_1 turns the value button on and any other value turns it off; the fixed
                // button follows FixState the same way.
                ctrl.ValBtn.State   = val.SvmValue == eSvmValue.Valve_1;
                ctrl.FixedBtn.State = val.FixState == eFixRelease.FixState;
            }
        }

        #endregion

        #region 通信-制御負荷制御値設定

        /// <summary>   制御負荷ABL以外（ A 以外）制御値設定を監視する</summary>
        /// <returns>送信が正しく実行できたか否か</returns>
        private bool LevMonitoring()
        {
            // 受信したLEVのリスト
            DriveOperationNewBc.LevModel rcvModel = null;
            
            // 制御負荷ABL以外の監視通信
            bool isRet = this.ope.MonitorLev( this.unit.Address, out rcvModel);

            // 制御負荷ABL以外の値表示更新（UIスレッドからの呼び出し）
            if ( isRet)
            {
                // The LevModel argument selects the updateControlLev overload for the other
                // control loads, not the ABL one.
                this.Invoke(new Action(() => this.updateControlLev(rcvModel)));
            }

            return isRet;
        }

        /// <summary>   受信した制御負荷ABL以外の情報からコントロールの値を更新する</summary>
        private void updateControlLev( DriveOperationNewBc.LevModel rcvModel)
        {
            // 各系統分の制御値をUIを更新
            foreach( var kvp in rcvModel.Items)
            {
                var key = kvp.Key;
                var val = kvp.Value;

                // 表示対象
                LevCtrls ctrl = this.lev2[key];
                // LevCtrls.Enable toggles the whole panel, which also disables its spin box and
                // fixed button.
                ctrl.Enable = val.IsValid;

                // Limits are reapplied after the enable change, giving 41 to 3000 or 60 to 2000
                // for enabled panels by attribute code.
                this.SetLevMIN_MAX( ctrl.SpinBox);

                // The received value is written after the limits so it is checked against the
                // range just applied.
                ctrl.SpinBox.Value = val.LevValue;
                ctrl.FixedBtn.State = val.FixState == eFixRelease.FixState;
            }
        }

        #endregion

        #region 通信-制御負荷制御値設定

        /// <summary>   制御負荷ABL以外（ A 以外）制御値設定を送信する</summary>
        /// <returns>送信が正しく実行できたか否か</returns>
        private bool SendLevLev2()
        {
            // 制御負荷ABL以外のコントロール取得
            var ctrlModel = this.GetLevModel();

            // 制御負荷ABL以外を送信
            return this.ope.SendLev(ctrlModel);
        }

        /// <summary>   制御負荷ABL以外制御コントロールからデータ生成 </summary>
        /// <returns>生成した制御負荷ABL以外のデータ</returns>
        private DriveOperationNewBc.LevModel GetLevModel()
        {
            // Unlike the ABL model, this one is not sized by branch count; one entry is added per
            // visible kind.
            var ctrlModel = new DriveOperationNewBc.LevModel(this.unit.Address);

            // 各系統分のコントロールからデータを生成
            foreach( var kvp in lev2)
            {
                var key = kvp.Key;
                var val = kvp.Value;

                // 表示対象
                if (val.Visible)
                {
                    // Only visible kinds are added, matching the visibility set from Lev2List in
                    // SetInitialValue.
                    DriveOperationNewBc.LevModel.Lev lev = ctrlModel.Add(key);

                    lev.LevValue = val.SpinBox.Value;
                    // Fixed button on gives FixState, off gives ReleaseState.
                    lev.FixState = val.FixedBtn.State ? eFixRelease.FixState
                                                      : eFixRelease.ReleaseState;
                }
            }

            return ctrlModel;
        }

        #endregion

        #region 通信-一覧更新
        /// <summary>
        /// ※本メソッド内でのみ使用するメソッド
        /// 通信ウェイト中の画面作製。
        /// </summary>
        /// <param name="message">通信ウェイトメッセージ</param>
        /// <param name="task">実行したい処理</param>
        private void AsyncWait(string message, System.Action task)
        {
            // Shows a modal wait form and runs the task while it is open; ShowDialog returns only
            // when the task ends and the form closes, so callers can read variables the task set
            // right after this call.
            using (WaitMonitorForm waitForm = new WaitMonitorForm(false))// スピナーは未使用
            {
                // The work starts only once the form has been shown, so Close cannot run before
                // the dialog is open.
                waitForm.Shown += async (s, e) =>
                {
                    try
                    {
                        // Task.Run moves the work to the thread pool so the dialog stays
                        // responsive; a null task runs nothing and the form closes at once.
                        await Task.Run(() => task?.Invoke());
                    }
                    finally
                    {
                        // Closing in finally ends ShowDialog even when the task throws.
                        waitForm.Close();
                    }
                };

                // Message and marquee style are set before ShowDialog, which does not return until
                // the task finishes.
                waitForm.SetMessage(message);
                waitForm.SetProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Marquee);

                // KV9申請 - ダイアログOwner修正
                waitForm.ShowDialog(this.owner);
            }
        }

        /// <summary>
        /// 入力された値が不整合情報ののメッセージボックスを表示する
        /// </summary>
        /// <param name="text">メッセージボックスに表示するメッセージ</param>
        private void showMessage(string text)
        {
            // The warning box is owned by this form and uses the shared message title.
            MessageBox.Show(
                this,
                text,
                Resources.Message_Title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning
            );
        }

        #region public

        /**************************************************************************//**
         * <summary>外部に保存している復旧室外情報を渡す</summary>
         * <returns>制御室外保持リスト（割りユニットのみ）</returns>
         ******************************************************************************/
        internal DriveOperationNewBcRestoreUnit[] GetRestoreUnit()
        {
            // Returns a new array of the entries so far, in the order units were left or the form
            // was finished.
            return list.ToArray();
        }

        #endregion

        #region ボタンイベント

        /// <summary>   初期起動と同時に情報を取得する</summary>
        private void DriveOperationNewBcForm_Load(object sender, EventArgs e)
        {
            // コントロール初期値設定
            this.SetupControls();

            // Set inside the worker task and read after AsyncWait returns, when the task has
            // finished.
            bool isError = false;
            this.AsyncWait(Resources.WaitMonitorForm_Message_Monitoring, () => {

                // || stops at the first failure: if the ABL read fails, the valve and other-load
                // reads are not attempted.
                isError =  !this.LevLevelMonitoring()
                        || !this.SvmMonitoring()
                        || !this.LevMonitoring();

            } );

            // エラーチェック
            if (isError)
            {
                // A failed initial read closes the form right after the warning.
                this.showMessage(Resources.DriveOperationNewBcForm_Message_004);

                // フォームを閉じる
                this.Close();
            }
        }

        /// <summary>   全部OFFクリックイベント </summary>
        private void btnAllOff_Click(object sender, EventArgs e)
        {
            // Collects only the ABL fixed buttons, three for each of the sixteen rows, 48 in all;
            // nothing is sent until a send button is pressed.
            var objs = new List<ToggleButton>();
            objs.AddRange(this.lev.Select(x => x.FixedBtn_A));
            objs.AddRange(this.lev.Select(x => x.FixedBtn_B));
            objs.AddRange(this.lev.Select(x => x.FixedBtn_L));

            // 初期値化
            foreach (var t in objs)
            {
                // Values in the spin boxes are left untouched; only the fixed flags go off.
                t.State = false;
            }
        }

        /// <summary>   全固定OFFクリックイベント </summary>
        private void btnAllFixOff_Click(object sender, EventArgs e)
        {
            // Collects the fixed buttons of the valve systems and the other control loads; valve
            // value buttons and spin box values stay as they are.
            var objs = new List<ToggleButton>();
            objs.AddRange(this.svm.Values.Select(x => x.FixedBtn));
            objs.AddRange(this.lev2.Values.Select(x => x.FixedBtn));

            // 初期値化
            foreach (var t in objs)
            {
                // Clears the flag on hidden entries too, though GetSvmModel and GetLevModel skip
                // hidden entries.
                t.State = false;
            }
        }

        /// <summary>   室外チェンジクリックイベント </summary>
        private void btnChangeSoto_Click(object sender, EventArgs e)
        {
            // Loops until the user cancels, by getting the current address back, or picks an
            // address that passes all checks.
            int id;
            while(true)
            {
                // アドレス変更画面を呼ぶ （キャンセルボタン押下で元のアドレスが返る）
                id = MainteAppliCommon.CallChangeAdrForm(unit.Address);

                // Returning the same address means cancel: the method leaves with no save, send or
                // reload.
                if( id == unit.Address )
                {
                    return; //--------------------------------------------
                }
                else if( id >= 0 && id < MainProcess.mtNetLibrary.UnitAttributeInfo.Length )
                {
                    // Reached only for ids inside the attribute table; out-of-range ids go round
                    // the loop again with no message.
                    UnitAttribute ua = MainProcess.mtNetLibrary.UnitAttributeInfo[ id ];
                    if (!IsTargetUnit( ua))
                    {
                        MessageBox.Show(
                                    this,
                                    Resources.DriveOperationNewBcForm_Message_002,
                                    Resources.Message_Title,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning );
                        // A unit that is not a new-type branch controller shows message 002 and
                        // asks again.
                        continue;
                    }
                    else if (!ua.IUnitEnables.CanOperate())
                    {
                        MessageBox.Show(
                                    this,
                                    Resources.DriveOperationNewBcForm_Message_001,
                                    Resources.Message_Title,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning );
                        // A unit whose IUnitEnables reports it cannot operate shows message 001
                        // and asks again.
                        continue;
                    }
                    else
                    {
                        // Leaves the loop with id holding a valid target address; this.unit still
                        // points at the old unit for the steps below.
                        break;
                    }
                }
            }


            // ★★★復旧データの保存★★★　※※先にUnitの復旧情報を保存する※※

            // 復旧情報の格納（ 室外情報は divideによって取得データが異なる）
            if( !this.divide)
            {
                // 初期値化
                // 制御負荷ABLの固定ボタン設定解除
                this.btnAllOff_Click( null, null);
    
                // 切換弁・制御負荷ABL以外の固定ボタン設定解除
                this.btnAllFixOff_Click( null, null);
    
                // Fix flags were cleared on screen just before, so these three sends carry release
                // states for the old unit; their results are not checked.
                this.AsyncWait(Resources.DriveOperationNewBcForm_Message_Fixed_Release, () => {
                    this.SendLevLevel();
                    this.SendSvmLevel();
                    this.SendLevLev2();
                });
            }
            

            // 室外情報格納
            this.list.Add( this.SaveUnit());

            // アドレスチェンジされた情報を格納
            this.unit = MainProcess.mtNetLibrary.UnitAttributeInfo[ id];

            // コントロールを初期化
            this.SetupControls();

            // Same three monitor reads as on Load, now for the newly selected unit after its
            // controls were reset.
            bool isError = false;
            this.AsyncWait( Resources.WaitMonitorForm_Message_Monitoring, () => {
                isError =  !this.LevLevelMonitoring()
                        || !this.SvmMonitoring()
                        || !this.LevMonitoring();
            } );

            // エラーチェック
            if ( isError)
            {
                // A failed read for the new unit closes the form; the old unit's restore entry is
                // already in list.
                this.showMessage( Resources.DriveOperationNewBcForm_Message_004);

                // フォームを閉じる
                this.Close();
            }
        }

        /// <summary>   制御負荷ABL送信クリックイベント </summary>
        private void btnGetCheck_Click(object sender, EventArgs e)
        {
            // Sends only the ABL group, behind the wait form; isError is read after AsyncWait
            // returns.
            bool isError = false;
            this.AsyncWait(Resources.WaitMonitorForm_Message_Writing, () => {
                isError = !this.SendLevLevel();
            } );

            // エラーチェック
            if( isError)
            {
                // A failed send shows the error message but keeps the form open.
                this.showMessage(Resources.DriveOperationNewBcForm_Message_Error);
            }
        }


        /// <summary>   切換弁・制御負荷ABL以外送信クリックイベント</summary>
        private void btnMoni_Click(object sender, EventArgs e)
        {
            // エラーチェック
            if ( !this.SendSvmLevel() || !this.SendLevLev2())
            {
                // Runs on the UI thread without the wait form; || skips SendLevLev2 when
                // SendSvmLevel fails.
                this.showMessage(Resources.DriveOperationNewBcForm_Message_Error);
            }
        }


        /// <summary>   制御負荷ABL監視クリックイベント </summary>
        private void btnMonitor_Click(object sender, EventArgs e)
        {
            // Only the ABL group is read again; the valve and other-load controls stay as they
            // were.
            bool isError = false;
            this.AsyncWait(Resources.WaitMonitorForm_Message_Monitoring, () => {
                isError =  !this.LevLevelMonitoring();
            } );

            // エラーチェック
            if( isError)
            {
                // As on Load, a failed read closes the form.
                this.showMessage(Resources.DriveOperationNewBcForm_Message_004);

                // フォームを閉じる
                this.Close();
            }
        }


        /// <summary>   切換弁・制御負荷ABL以外監視クリックイベント </summary>
        private void btnMonitorSvmLev_Click(object sender, EventArgs e)
        {
            // エラーチェック
            if( !this.SvmMonitoring() || !this.LevMonitoring())
            {
                // Runs on the UI thread; the Invoke calls inside the monitors then run their
                // updates directly on this same thread. SvmMonitoring failing skips LevMonitoring.
                this.showMessage(Resources.DriveOperationNewBcForm_Message_004);

                // フォームを閉じる
                this.Close();
            }
        }


        /// <summary>送信完了と同時にフォームを閉じる</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendCheck_Click( object sender, EventArgs e)
        {
            // 最後に復旧情報を格納する
            if( !this.divide)
            {
                // Same clear-then-release sequence as when changing unit, so the release is sent
                // before the form closes; results are ignored.
                this.btnAllOff_Click( null, null);
                this.btnAllFixOff_Click( null, null);
                this.AsyncWait(Resources.DriveOperationNewBcForm_Message_Fixed_Release, () => {
                    this.SendLevLevel();
                    this.SendSvmLevel();
                    this.SendLevLev2();
                });
            }

            // 室外情報格納
            this.list.Add( this.SaveUnit());

            // フォームを閉じる
            this.Close();
        }

        #endregion

        #region 各エリアのコントロールとModel連結構造体

        /// <summary>
        /// 制御負荷ABL（「"ABL-A", ABL-B", ABL-L" 」各エリアと本メソッド変数の紐づく機能）
        /// </summary>
        private class LevABL_Ctrls
        {
            /// <summary>
            /// Cached flags: the getters return the last value set, not the controls' current
            /// Visible or Enabled.
            /// </summary>
            private bool visible;
            private bool enable;

            /// <summary>
            /// Label showing the row number; it is shown, hidden, enabled and disabled together
            /// with the row's six controls.
            /// </summary>
            public Label NoLabel;
            public NumericUpDownEx SpinBox_A;
            public ToggleButton FixedBtn_A;

            public NumericUpDownEx SpinBox_B;
            public ToggleButton FixedBtn_B;

            public NumericUpDownEx SpinBox_L;
            public ToggleButton FixedBtn_L;


            /// <summary>
            /// Setting Visible applies the same value to the label and all three spin box and
            /// button pairs; GetLevAblModel reads the cached flag.
            /// </summary>
            public bool Visible
            {
                get { return visible; }
                set
                {
                    visible = value;

                    NoLabel.Visible   = value;

                    SpinBox_A.Visible = value;
                    FixedBtn_A.Visible = value;

                    SpinBox_B.Visible = value;
                    FixedBtn_B.Visible = value;

                    SpinBox_L.Visible = value;
                    FixedBtn_L.Visible = value;
                }
            }

            /// <summary>
            /// Setting Enable applies the same value to all seven controls, which in turn decides
            /// the limits chosen in SetLevAblMIN_MAX.
            /// </summary>
            public bool Enable
            {
                get { return enable; }
                set
                {
                    enable = value;

                    NoLabel.Enabled = value;

                    SpinBox_A.Enabled = value;
                    FixedBtn_A.Enabled = value;

                    SpinBox_B.Enabled = value;
                    FixedBtn_B.Enabled = value;

                    SpinBox_L.Enabled = value;
                    FixedBtn_L.Enabled = value;
                }
            }

            /// <summary>
            /// The controls are stored by reference, so changes made through this object act on the
            /// form's own designer controls.
            /// </summary>
            public LevABL_Ctrls(
                Label noLbl,
                NumericUpDownEx spnA, ToggleButton fixA,
                NumericUpDownEx spnB, ToggleButton fixB,
                NumericUpDownEx spnL, ToggleButton fixL 
                
            )
            {
                this.NoLabel = noLbl;

                this.SpinBox_A = spnA;
                this.FixedBtn_A = fixA;

                this.SpinBox_B = spnB;
                this.FixedBtn_B = fixB;

                this.SpinBox_L = spnL;
                this.FixedBtn_L = fixL;
            }
        }

        /// <summary>
        /// 切換弁（系統）（「系統1」「系統2」「系統3」）
        ///  ( インダックストリックののコントロールと本画面変数$紐づく機能）
        /// </summary>
        private class SvmCtrls
        {
            /// <summary>
            /// Cached visibility read by GetSvmModel to decide which systems are sent.
            /// </summary>
            private bool visible;

            /// <summary>
            /// Panel holding the system's label, value button and fixed button; hiding it hides all
            /// three.
            /// </summary>
            public Panel Panel;
            public ToggleButton ValBtn;
            public ToggleButton FixedBtn;

            /// <summary>表示状態</summary> 
            public bool Visible
            {
                // Returns the cached flag, not the panel's current Visible.
                get { return visible; }
                set
                {
                    visible = value;
                    // Only the panel's visibility is changed; the buttons inside follow it as
                    // child controls.
                    this.Panel.Visible = visible;
                }
            }

            /// <summary>【コンストラクタ】</summary> 
            /// <remarks>※注意 数値系（SpinBox）にはアクセスすることはない</remarks> 
            public SvmCtrls( Panel pnl, ToggleButton valBtn, ToggleButton fixBtn)
            {
                // References to existing designer controls, stored without copying.
                this.Panel = pnl;
                this.ValBtn = valBtn;
                this.FixedBtn = fixBtn;
            }
        }

        /// <summary>
        /// 制御負荷ABL以外（「弁A以外」）
        /// ( インダックストリックののコントロールと本画面変数$紐づく機能）
        /// </summary>
        private class LevCtrls
        {
            /// <summary>
            /// Cached flags returned by the getters below.
            /// </summary>
            private bool visible;
            private bool enable;

            /// <summary>
            /// Panel containing the spin box, label and fixed button for one load kind.
            /// </summary>
            public Panel Panel;
            public NumericUpDownEx SpinBox;
            public ToggleButton FixedBtn;

            /// <summary>表示状態</summary>
            public bool Visible
            {
                get { return visible; }
                set
                {
                    visible = value;
                    // Hiding the panel hides all of its child controls, which is also what
                    // GetLevModel reads back through the cached flag.
                    this.Panel.Visible = visible;
                }
            }

            /// <summary>有効状態</summary>
            public bool Enable
            {
                get { return enable; }
                set
                {
                    enable = value;
                    // Disabling the panel disables its spin box, so SetLevMIN_MAX then sees it as
                    // disabled and lowers its minimum to 0.
                    this.Panel.Enabled = value;
                }
            }

            /// <summary>
            /// コンストラクタ.
            /// </summary>
            public LevCtrls(Panel pnl, NumericUpDownEx spnBox, ToggleButton fixBtn)
            {
                // Stores references to existing designer controls.
                this.Panel = pnl;
                this.SpinBox = spnBox;
                this.FixedBtn = fixBtn;
            }
        }
        #endregion
        #region 室外復旧情報の保存
        /// <summary>
        /// 復旧室外情報をインスタンス変数に格納
        /// </summary>
        /// <returns>復旧室外情報のインスタンス</returns>
        private DriveOperationNewBcRestoreUnit SaveUnit()
        {
            // The entry is built with the same builders used for sending, so it reflects what is
            // on screen (after any fix-flag clearing), not a fresh read from the unit.
            var info = new DriveOperationNewBcRestoreUnit();

            // Uses this.unit at call time, which is why callers save before switching unit.
            info.Address = this.unit.Address;
            info.Lev_ABL = this.GetLevAblModel();
            info.Svm     = this.GetSvmModel();
            info.Lev     = this.GetLevModel();

            return info;
        }
        #endregion


        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal; the base class then disposes
            // the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called so the base Form cleanup runs on both the disposing and the finalizer
            // path.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: builds every control, applies layout and text from the form's resources,
        /// starts ABL spin boxes at a 6000 maximum and the other-load boxes at 3000, and wires the
        /// Click and Load handlers; the runtime limit methods later replace these limits.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveOperationNewBcForm));
            this.grpLevAbl = new System.Windows.Forms.GroupBox();
            this.spnLev16_L = new NumericUpDownEx();
            this.spnLev15_L = new NumericUpDownEx();
            this.spnLev14_L = new NumericUpDownEx();
            this.spnLev13_L = new NumericUpDownEx();
            this.spnLev12_L = new NumericUpDownEx();
            this.spnLev11_L = new NumericUpDownEx();
            this.spnLev10_L = new NumericUpDownEx();
            this.btnAllOff = new System.Windows.Forms.Button();
            this.spnLev09_L = new NumericUpDownEx();
            this.btnGetCheck = new System.Windows.Forms.Button();
            this.btnMonitor = new System.Windows.Forms.Button();
            this.spnLev08_L = new NumericUpDownEx();
            this.spnLev07_L = new NumericUpDownEx();
            this.spnLev06_L = new NumericUpDownEx();
            this.spnLev05_L = new NumericUpDownEx();
            this.spnLev04_L = new NumericUpDownEx();
            this.spnLev03_L = new NumericUpDownEx();
            this.spnLev02_L = new NumericUpDownEx();
            this.spnLev01_L = new NumericUpDownEx();
            this.btnLev12_L = new ToggleButton();
            this.btnLev11_L = new ToggleButton();
            this.btnLev10_L = new ToggleButton();
            this.btnLev09_L = new ToggleButton();
            this.btnLev08_L = new ToggleButton();
            this.btnLev07_L = new ToggleButton();
            this.btnLev06_L = new ToggleButton();
            this.btnLev05_L = new ToggleButton();
            this.btnLev16_L = new ToggleButton();
            this.btnLev15_L = new ToggleButton();
            this.btnLev14_L = new ToggleButton();
            this.btnLev13_L = new ToggleButton();
            this.btnLev04_L = new ToggleButton();
            this.btnLev03_L = new ToggleButton();
            this.btnLev02_L = new ToggleButton();
            this.btnLev01_L = new ToggleButton();
            this.spnLev16_B = new NumericUpDownEx();
            this.spnLev15_B = new NumericUpDownEx();
            this.spnLev14_B = new NumericUpDownEx();
            this.spnLev13_B = new NumericUpDownEx();
            this.spnLev12_B = new NumericUpDownEx();
            this.spnLev11_B = new NumericUpDownEx();
            this.spnLev10_B = new NumericUpDownEx();
            this.spnLev09_B = new NumericUpDownEx();
            this.spnLev08_B = new NumericUpDownEx();
            this.spnLev07_B = new NumericUpDownEx();
            this.spnLev06_B = new NumericUpDownEx();
            this.spnLev05_B = new NumericUpDownEx();
            this.spnLev04_B = new NumericUpDownEx();
            this.spnLev03_B = new NumericUpDownEx();
            this.spnLev02_B = new NumericUpDownEx();
            this.spnLev01_B = new NumericUpDownEx();
            this.btnLev12_B = new ToggleButton();
            this.btnLev11_B = new ToggleButton();
            this.btnLev10_B = new ToggleButton();
            this.btnLev09_B = new ToggleButton();
            this.btnLev08_B = new ToggleButton();
            this.btnLev07_B = new ToggleButton();
            this.btnLev06_B = new ToggleButton();
            this.btnLev05_B = new ToggleButton();
            this.btnLev16_B = new ToggleButton();
            this.btnLev15_B = new ToggleButton();
            this.btnLev14_B = new ToggleButton();
            this.btnLev13_B = new ToggleButton();
            this.btnLev04_B = new ToggleButton();
            this.btnLev03_B = new ToggleButton();
            this.btnLev02_B = new ToggleButton();
            this.btnLev01_B = new ToggleButton();
            this.spnLev16_A = new NumericUpDownEx();
            this.spnLev15_A = new NumericUpDownEx();
            this.spnLev14_A = new NumericUpDownEx();
            this.spnLev13_A = new NumericUpDownEx();
            this.spnLev12_A = new NumericUpDownEx();
            this.spnLev11_A = new NumericUpDownEx();
            this.spnLev10_A = new NumericUpDownEx();
            this.spnLev09_A = new NumericUpDownEx();
            this.spnLev08_A = new NumericUpDownEx();
            this.spnLev07_A = new NumericUpDownEx();
            this.spnLev06_A = new NumericUpDownEx();
            this.spnLev05_A = new NumericUpDownEx();
            this.spnLev04_A = new NumericUpDownEx();
            this.spnLev03_A = new NumericUpDownEx();
            this.spnLev02_A = new NumericUpDownEx();
            this.spnLev01_A = new NumericUpDownEx();
            this.btnLev12_A = new ToggleButton();
            this.btnLev11_A = new ToggleButton();
            this.btnLev10_A = new ToggleButton();
            this.btnLev09_A = new ToggleButton();
            this.btnLev08_A = new ToggleButton();
            this.btnLev07_A = new ToggleButton();
            this.btnLev06_A = new ToggleButton();
            this.btnLev05_A = new ToggleButton();
            this.btnLev16_A = new ToggleButton();
            this.btnLev15_A = new ToggleButton();
            this.btnLev14_A = new ToggleButton();
            this.btnLev13_A = new ToggleButton();
            this.btnLev04_A = new ToggleButton();
            this.btnLev03_A = new ToggleButton();
            this.btnLev02_A = new ToggleButton();
            this.btnLev01_A = new ToggleButton();
            this.lbl16No = new System.Windows.Forms.Label();
            this.lblAblTitle1 = new System.Windows.Forms.Label();
            this.lbl15No = new System.Windows.Forms.Label();
            this.lblAblTitle2 = new System.Windows.Forms.Label();
            this.lbl14No = new System.Windows.Forms.Label();
            this.lblAblTitle3 = new System.Windows.Forms.Label();
            this.lbl13No = new System.Windows.Forms.Label();
            this.lbl12No = new System.Windows.Forms.Label();
            this.lbl01No = new System.Windows.Forms.Label();
            this.lbl11No = new System.Windows.Forms.Label();
            this.lbl02No = new System.Windows.Forms.Label();
            this.lbl10No = new System.Windows.Forms.Label();
            this.lbl03No = new System.Windows.Forms.Label();
            this.lbl09No = new System.Windows.Forms.Label();
            this.lbl04No = new System.Windows.Forms.Label();
            this.lbl08No = new System.Windows.Forms.Label();
            this.lbl07No = new System.Windows.Forms.Label();
            this.lbl06No = new System.Windows.Forms.Label();
            this.lbl05No = new System.Windows.Forms.Label();
            this.spnLev1 = new NumericUpDownEx();
            this.pnlSvm = new System.Windows.Forms.Panel();
            this.pnlNum3 = new System.Windows.Forms.Panel();
            this.tbnRcv = new ToggleButton();
            this.tbnSVM3 = new ToggleButton();
            this.lblNum3 = new System.Windows.Forms.Label();
            this.pnlNum2 = new System.Windows.Forms.Panel();
            this.tbnLeak1 = new ToggleButton();
            this.tbnSVM2 = new ToggleButton();
            this.lblNum2 = new System.Windows.Forms.Label();
            this.lblSvmTitle = new System.Windows.Forms.Label();
            this.pnlNum1 = new System.Windows.Forms.Panel();
            this.tbnLeak2 = new ToggleButton();
            this.tbnSVM1 = new ToggleButton();
            this.lblNum1 = new System.Windows.Forms.Label();
            this.grpSvmLev = new System.Windows.Forms.GroupBox();
            this.btnAllFixOff = new System.Windows.Forms.Button();
            this.pnlLev = new System.Windows.Forms.Panel();
            this.pnlLevABL_4 = new System.Windows.Forms.Panel();
            this.spnLev4 = new NumericUpDownEx();
            this.lblLev4 = new System.Windows.Forms.Label();
            this.tbnAblLev4 = new ToggleButton();
            this.pnlLevABL_3 = new System.Windows.Forms.Panel();
            this.spnLev3 = new NumericUpDownEx();
            this.lblLev3 = new System.Windows.Forms.Label();
            this.tbnAblLev3 = new ToggleButton();
            this.pnlLevABL_2 = new System.Windows.Forms.Panel();
            this.spnLev2 = new NumericUpDownEx();
            this.lblLev2 = new System.Windows.Forms.Label();
            this.tbnAblLev2 = new ToggleButton();
            this.lblLevTitle = new System.Windows.Forms.Label();
            this.pnlLevABL_1 = new System.Windows.Forms.Panel();
            this.lblLev1 = new System.Windows.Forms.Label();
            this.tbnAblLev1 = new ToggleButton();
            this.btnMoni = new System.Windows.Forms.Button();
            this.btnMonitorSvmLev = new System.Windows.Forms.Button();
            this.btnChangeSoto = new System.Windows.Forms.Button();
            this.btnSendCheck = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblName = new GradientLabel();
            this.lblNameHeader = new GradientLabel();
            this.lblNo = new GradientLabel();
            this.lblNoHeader = new GradientLabel();
            this.grpLevAbl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev16_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev15_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev14_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev13_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev12_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev11_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev10_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev09_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev08_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev07_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev06_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev05_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev04_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev03_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev02_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev01_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev16_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev15_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev14_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev13_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev12_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev11_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev10_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev09_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev08_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev07_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev06_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev05_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev04_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev03_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev02_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev01_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev16_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev15_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev14_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev13_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev12_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev11_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev10_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev09_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev08_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev07_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev06_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev05_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev04_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev03_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev02_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev01_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev1)).BeginInit();
            this.pnlSvm.SuspendLayout();
            this.pnlNum3.SuspendLayout();
            this.pnlNum2.SuspendLayout();
            this.pnlNum1.SuspendLayout();
            this.grpSvmLev.SuspendLayout();
            this.pnlLev.SuspendLayout();
            this.pnlLevABL_4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev4)).BeginInit();
            this.pnlLevABL_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev3)).BeginInit();
            this.pnlLevABL_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev2)).BeginInit();
            this.pnlLevABL_1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLevAbl
            // 
            this.grpLevAbl.Controls.Add(this.spnLev16_L);
            this.grpLevAbl.Controls.Add(this.spnLev15_L);
            this.grpLevAbl.Controls.Add(this.spnLev14_L);
            this.grpLevAbl.Controls.Add(this.spnLev13_L);
            this.grpLevAbl.Controls.Add(this.spnLev12_L);
            this.grpLevAbl.Controls.Add(this.spnLev11_L);
            this.grpLevAbl.Controls.Add(this.spnLev10_L);
            this.grpLevAbl.Controls.Add(this.btnAllOff);
            this.grpLevAbl.Controls.Add(this.spnLev09_L);
            this.grpLevAbl.Controls.Add(this.btnGetCheck);
            this.grpLevAbl.Controls.Add(this.btnMonitor);
            this.grpLevAbl.Controls.Add(this.spnLev08_L);
            this.grpLevAbl.Controls.Add(this.spnLev07_L);
            this.grpLevAbl.Controls.Add(this.spnLev06_L);
            this.grpLevAbl.Controls.Add(this.spnLev05_L);
            this.grpLevAbl.Controls.Add(this.spnLev04_L);
            this.grpLevAbl.Controls.Add(this.spnLev03_L);
            this.grpLevAbl.Controls.Add(this.spnLev02_L);
            this.grpLevAbl.Controls.Add(this.spnLev01_L);
            this.grpLevAbl.Controls.Add(this.btnLev12_L);
            this.grpLevAbl.Controls.Add(this.btnLev11_L);
            this.grpLevAbl.Controls.Add(this.btnLev10_L);
            this.grpLevAbl.Controls.Add(this.btnLev09_L);
            this.grpLevAbl.Controls.Add(this.btnLev08_L);
            this.grpLevAbl.Controls.Add(this.btnLev07_L);
            this.grpLevAbl.Controls.Add(this.btnLev06_L);
            this.grpLevAbl.Controls.Add(this.btnLev05_L);
            this.grpLevAbl.Controls.Add(this.btnLev16_L);
            this.grpLevAbl.Controls.Add(this.btnLev15_L);
            this.grpLevAbl.Controls.Add(this.btnLev14_L);
            this.grpLevAbl.Controls.Add(this.btnLev13_L);
            this.grpLevAbl.Controls.Add(this.btnLev04_L);
            this.grpLevAbl.Controls.Add(this.btnLev03_L);
            this.grpLevAbl.Controls.Add(this.btnLev02_L);
            this.grpLevAbl.Controls.Add(this.btnLev01_L);
            this.grpLevAbl.Controls.Add(this.spnLev16_B);
            this.grpLevAbl.Controls.Add(this.spnLev15_B);
            this.grpLevAbl.Controls.Add(this.spnLev14_B);
            this.grpLevAbl.Controls.Add(this.spnLev13_B);
            this.grpLevAbl.Controls.Add(this.spnLev12_B);
            this.grpLevAbl.Controls.Add(this.spnLev11_B);
            this.grpLevAbl.Controls.Add(this.spnLev10_B);
            this.grpLevAbl.Controls.Add(this.spnLev09_B);
            this.grpLevAbl.Controls.Add(this.spnLev08_B);
            this.grpLevAbl.Controls.Add(this.spnLev07_B);
            this.grpLevAbl.Controls.Add(this.spnLev06_B);
            this.grpLevAbl.Controls.Add(this.spnLev05_B);
            this.grpLevAbl.Controls.Add(this.spnLev04_B);
            this.grpLevAbl.Controls.Add(this.spnLev03_B);
            this.grpLevAbl.Controls.Add(this.spnLev02_B);
            this.grpLevAbl.Controls.Add(this.spnLev01_B);
            this.grpLevAbl.Controls.Add(this.btnLev12_B);
            this.grpLevAbl.Controls.Add(this.btnLev11_B);
            this.grpLevAbl.Controls.Add(this.btnLev10_B);
            this.grpLevAbl.Controls.Add(this.btnLev09_B);
            this.grpLevAbl.Controls.Add(this.btnLev08_B);
            this.grpLevAbl.Controls.Add(this.btnLev07_B);
            this.grpLevAbl.Controls.Add(this.btnLev06_B);
            this.grpLevAbl.Controls.Add(this.btnLev05_B);
            this.grpLevAbl.Controls.Add(this.btnLev16_B);
            this.grpLevAbl.Controls.Add(this.btnLev15_B);
            this.grpLevAbl.Controls.Add(this.btnLev14_B);
            this.grpLevAbl.Controls.Add(this.btnLev13_B);
            this.grpLevAbl.Controls.Add(this.btnLev04_B);
            this.grpLevAbl.Controls.Add(this.btnLev03_B);
            this.grpLevAbl.Controls.Add(this.btnLev02_B);
            this.grpLevAbl.Controls.Add(this.btnLev01_B);
            this.grpLevAbl.Controls.Add(this.spnLev16_A);
            this.grpLevAbl.Controls.Add(this.spnLev15_A);
            this.grpLevAbl.Controls.Add(this.spnLev14_A);
            this.grpLevAbl.Controls.Add(this.spnLev13_A);
            this.grpLevAbl.Controls.Add(this.spnLev12_A);
            this.grpLevAbl.Controls.Add(this.spnLev11_A);
            this.grpLevAbl.Controls.Add(this.spnLev10_A);
            this.grpLevAbl.Controls.Add(this.spnLev09_A);
            this.grpLevAbl.Controls.Add(this.spnLev08_A);
            this.grpLevAbl.Controls.Add(this.spnLev07_A);
            this.grpLevAbl.Controls.Add(this.spnLev06_A);
            this.grpLevAbl.Controls.Add(this.spnLev05_A);
            this.grpLevAbl.Controls.Add(this.spnLev04_A);
            this.grpLevAbl.Controls.Add(this.spnLev03_A);
            this.grpLevAbl.Controls.Add(this.spnLev02_A);
            this.grpLevAbl.Controls.Add(this.spnLev01_A);
            this.grpLevAbl.Controls.Add(this.btnLev12_A);
            this.grpLevAbl.Controls.Add(this.btnLev11_A);
            this.grpLevAbl.Controls.Add(this.btnLev10_A);
            this.grpLevAbl.Controls.Add(this.btnLev09_A);
            this.grpLevAbl.Controls.Add(this.btnLev08_A);
            this.grpLevAbl.Controls.Add(this.btnLev07_A);
            this.grpLevAbl.Controls.Add(this.btnLev06_A);
            this.grpLevAbl.Controls.Add(this.btnLev05_A);
            this.grpLevAbl.Controls.Add(this.btnLev16_A);
            this.grpLevAbl.Controls.Add(this.btnLev15_A);
            this.grpLevAbl.Controls.Add(this.btnLev14_A);
            this.grpLevAbl.Controls.Add(this.btnLev13_A);
            this.grpLevAbl.Controls.Add(this.btnLev04_A);
            this.grpLevAbl.Controls.Add(this.btnLev03_A);
            this.grpLevAbl.Controls.Add(this.btnLev02_A);
            this.grpLevAbl.Controls.Add(this.btnLev01_A);
            this.grpLevAbl.Controls.Add(this.lbl16No);
            this.grpLevAbl.Controls.Add(this.lblAblTitle1);
            this.grpLevAbl.Controls.Add(this.lbl15No);
            this.grpLevAbl.Controls.Add(this.lblAblTitle2);
            this.grpLevAbl.Controls.Add(this.lbl14No);
            this.grpLevAbl.Controls.Add(this.lblAblTitle3);
            this.grpLevAbl.Controls.Add(this.lbl13No);
            this.grpLevAbl.Controls.Add(this.lbl12No);
            this.grpLevAbl.Controls.Add(this.lbl01No);
            this.grpLevAbl.Controls.Add(this.lbl11No);
            this.grpLevAbl.Controls.Add(this.lbl02No);
            this.grpLevAbl.Controls.Add(this.lbl10No);
            this.grpLevAbl.Controls.Add(this.lbl03No);
            this.grpLevAbl.Controls.Add(this.lbl09No);
            this.grpLevAbl.Controls.Add(this.lbl04No);
            this.grpLevAbl.Controls.Add(this.lbl08No);
            this.grpLevAbl.Controls.Add(this.lbl07No);
            this.grpLevAbl.Controls.Add(this.lbl06No);
            this.grpLevAbl.Controls.Add(this.lbl05No);
            resources.ApplyResources(this.grpLevAbl, "grpLevAbl");
            this.grpLevAbl.Name = "grpLevAbl";
            this.grpLevAbl.TabStop = false;
            // 
            // spnLev16_L
            // 
            resources.ApplyResources(this.spnLev16_L, "spnLev16_L");
            this.spnLev16_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev16_L.Name = "spnLev16_L";
            this.spnLev16_L.Value = 0;
            // 
            // spnLev15_L
            // 
            resources.ApplyResources(this.spnLev15_L, "spnLev15_L");
            this.spnLev15_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev15_L.Name = "spnLev15_L";
            this.spnLev15_L.Value = 0;
            // 
            // spnLev14_L
            // 
            resources.ApplyResources(this.spnLev14_L, "spnLev14_L");
            this.spnLev14_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev14_L.Name = "spnLev14_L";
            this.spnLev14_L.Value = 0;
            // 
            // spnLev13_L
            // 
            resources.ApplyResources(this.spnLev13_L, "spnLev13_L");
            this.spnLev13_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev13_L.Name = "spnLev13_L";
            this.spnLev13_L.Value = 0;
            // 
            // spnLev12_L
            // 
            resources.ApplyResources(this.spnLev12_L, "spnLev12_L");
            this.spnLev12_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev12_L.Name = "spnLev12_L";
            this.spnLev12_L.Value = 0;
            // 
            // spnLev11_L
            // 
            resources.ApplyResources(this.spnLev11_L, "spnLev11_L");
            this.spnLev11_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev11_L.Name = "spnLev11_L";
            this.spnLev11_L.Value = 0;
            // 
            // spnLev10_L
            // 
            resources.ApplyResources(this.spnLev10_L, "spnLev10_L");
            this.spnLev10_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev10_L.Name = "spnLev10_L";
            this.spnLev10_L.Value = 0;
            // 
            // btnAllOff
            // 
            this.btnAllOff.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnAllOff, "btnAllOff");
            this.btnAllOff.Name = "btnAllOff";
            this.btnAllOff.UseVisualStyleBackColor = true;
            this.btnAllOff.Click += new System.EventHandler(this.btnAllOff_Click);
            // 
            // spnLev09_L
            // 
            resources.ApplyResources(this.spnLev09_L, "spnLev09_L");
            this.spnLev09_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev09_L.Name = "spnLev09_L";
            this.spnLev09_L.Value = 0;
            // 
            // btnGetCheck
            // 
            this.btnGetCheck.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnGetCheck, "btnGetCheck");
            this.btnGetCheck.Name = "btnGetCheck";
            this.btnGetCheck.UseVisualStyleBackColor = true;
            this.btnGetCheck.Click += new System.EventHandler(this.btnGetCheck_Click);
            // 
            // btnMonitor
            // 
            this.btnMonitor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnMonitor, "btnMonitor");
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.UseVisualStyleBackColor = true;
            this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
            // 
            // spnLev08_L
            // 
            resources.ApplyResources(this.spnLev08_L, "spnLev08_L");
            this.spnLev08_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev08_L.Name = "spnLev08_L";
            this.spnLev08_L.Value = 0;
            // 
            // spnLev07_L
            // 
            resources.ApplyResources(this.spnLev07_L, "spnLev07_L");
            this.spnLev07_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev07_L.Name = "spnLev07_L";
            this.spnLev07_L.Value = 0;
            // 
            // spnLev06_L
            // 
            resources.ApplyResources(this.spnLev06_L, "spnLev06_L");
            this.spnLev06_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev06_L.Name = "spnLev06_L";
            this.spnLev06_L.Value = 0;
            // 
            // spnLev05_L
            // 
            resources.ApplyResources(this.spnLev05_L, "spnLev05_L");
            this.spnLev05_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev05_L.Name = "spnLev05_L";
            this.spnLev05_L.Value = 0;
            // 
            // spnLev04_L
            // 
            resources.ApplyResources(this.spnLev04_L, "spnLev04_L");
            this.spnLev04_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev04_L.Name = "spnLev04_L";
            this.spnLev04_L.Value = 0;
            // 
            // spnLev03_L
            // 
            resources.ApplyResources(this.spnLev03_L, "spnLev03_L");
            this.spnLev03_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev03_L.Name = "spnLev03_L";
            this.spnLev03_L.Value = 0;
            // 
            // spnLev02_L
            // 
            resources.ApplyResources(this.spnLev02_L, "spnLev02_L");
            this.spnLev02_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev02_L.Name = "spnLev02_L";
            this.spnLev02_L.Value = 0;
            // 
            // spnLev01_L
            // 
            resources.ApplyResources(this.spnLev01_L, "spnLev01_L");
            this.spnLev01_L.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev01_L.Name = "spnLev01_L";
            this.spnLev01_L.Value = 0;
            // 
            // btnLev12_L
            // 
            this.btnLev12_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev12_L, "btnLev12_L");
            this.btnLev12_L.Name = "btnLev12_L";
            this.btnLev12_L.State = false;
            this.btnLev12_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev12_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev12_L.UseVisualStyleBackColor = true;
            // 
            // btnLev11_L
            // 
            this.btnLev11_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev11_L, "btnLev11_L");
            this.btnLev11_L.Name = "btnLev11_L";
            this.btnLev11_L.State = false;
            this.btnLev11_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev11_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev11_L.UseVisualStyleBackColor = true;
            // 
            // btnLev10_L
            // 
            this.btnLev10_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev10_L, "btnLev10_L");
            this.btnLev10_L.Name = "btnLev10_L";
            this.btnLev10_L.State = false;
            this.btnLev10_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev10_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev10_L.UseVisualStyleBackColor = true;
            // 
            // btnLev09_L
            // 
            this.btnLev09_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev09_L, "btnLev09_L");
            this.btnLev09_L.Name = "btnLev09_L";
            this.btnLev09_L.State = false;
            this.btnLev09_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev09_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev09_L.UseVisualStyleBackColor = true;
            // 
            // btnLev08_L
            // 
            this.btnLev08_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev08_L, "btnLev08_L");
            this.btnLev08_L.Name = "btnLev08_L";
            this.btnLev08_L.State = false;
            this.btnLev08_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev08_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev08_L.UseVisualStyleBackColor = true;
            // 
            // btnLev07_L
            // 
            this.btnLev07_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev07_L, "btnLev07_L");
            this.btnLev07_L.Name = "btnLev07_L";
            this.btnLev07_L.State = false;
            this.btnLev07_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev07_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev07_L.UseVisualStyleBackColor = true;
            // 
            // btnLev06_L
            // 
            this.btnLev06_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev06_L, "btnLev06_L");
            this.btnLev06_L.Name = "btnLev06_L";
            this.btnLev06_L.State = false;
            this.btnLev06_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev06_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev06_L.UseVisualStyleBackColor = true;
            // 
            // btnLev05_L
            // 
            this.btnLev05_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev05_L, "btnLev05_L");
            this.btnLev05_L.Name = "btnLev05_L";
            this.btnLev05_L.State = false;
            this.btnLev05_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev05_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev05_L.UseVisualStyleBackColor = true;
            // 
            // btnLev16_L
            // 
            this.btnLev16_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev16_L, "btnLev16_L");
            this.btnLev16_L.Name = "btnLev16_L";
            this.btnLev16_L.State = false;
            this.btnLev16_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev16_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev16_L.UseVisualStyleBackColor = true;
            // 
            // btnLev15_L
            // 
            this.btnLev15_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev15_L, "btnLev15_L");
            this.btnLev15_L.Name = "btnLev15_L";
            this.btnLev15_L.State = false;
            this.btnLev15_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev15_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev15_L.UseVisualStyleBackColor = true;
            // 
            // btnLev14_L
            // 
            this.btnLev14_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev14_L, "btnLev14_L");
            this.btnLev14_L.Name = "btnLev14_L";
            this.btnLev14_L.State = false;
            this.btnLev14_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev14_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev14_L.UseVisualStyleBackColor = true;
            // 
            // btnLev13_L
            // 
            this.btnLev13_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev13_L, "btnLev13_L");
            this.btnLev13_L.Name = "btnLev13_L";
            this.btnLev13_L.State = false;
            this.btnLev13_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev13_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev13_L.UseVisualStyleBackColor = true;
            // 
            // btnLev04_L
            // 
            this.btnLev04_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev04_L, "btnLev04_L");
            this.btnLev04_L.Name = "btnLev04_L";
            this.btnLev04_L.State = false;
            this.btnLev04_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev04_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev04_L.UseVisualStyleBackColor = true;
            // 
            // btnLev03_L
            // 
            this.btnLev03_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev03_L, "btnLev03_L");
            this.btnLev03_L.Name = "btnLev03_L";
            this.btnLev03_L.State = false;
            this.btnLev03_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev03_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev03_L.UseVisualStyleBackColor = true;
            // 
            // btnLev02_L
            // 
            this.btnLev02_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev02_L, "btnLev02_L");
            this.btnLev02_L.Name = "btnLev02_L";
            this.btnLev02_L.State = false;
            this.btnLev02_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev02_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev02_L.UseVisualStyleBackColor = true;
            // 
            // btnLev01_L
            // 
            this.btnLev01_L.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev01_L, "btnLev01_L");
            this.btnLev01_L.Name = "btnLev01_L";
            this.btnLev01_L.State = false;
            this.btnLev01_L.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev01_L.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev01_L.UseVisualStyleBackColor = true;
            // 
            // spnLev16_B
            // 
            resources.ApplyResources(this.spnLev16_B, "spnLev16_B");
            this.spnLev16_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev16_B.Name = "spnLev16_B";
            this.spnLev16_B.Value = 0;
            // 
            // spnLev15_B
            // 
            resources.ApplyResources(this.spnLev15_B, "spnLev15_B");
            this.spnLev15_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev15_B.Name = "spnLev15_B";
            this.spnLev15_B.Value = 0;
            // 
            // spnLev14_B
            // 
            resources.ApplyResources(this.spnLev14_B, "spnLev14_B");
            this.spnLev14_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev14_B.Name = "spnLev14_B";
            this.spnLev14_B.Value = 0;
            // 
            // spnLev13_B
            // 
            resources.ApplyResources(this.spnLev13_B, "spnLev13_B");
            this.spnLev13_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev13_B.Name = "spnLev13_B";
            this.spnLev13_B.Value = 0;
            // 
            // spnLev12_B
            // 
            resources.ApplyResources(this.spnLev12_B, "spnLev12_B");
            this.spnLev12_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev12_B.Name = "spnLev12_B";
            this.spnLev12_B.Value = 0;
            // 
            // spnLev11_B
            // 
            resources.ApplyResources(this.spnLev11_B, "spnLev11_B");
            this.spnLev11_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev11_B.Name = "spnLev11_B";
            this.spnLev11_B.Value = 0;
            // 
            // spnLev10_B
            // 
            resources.ApplyResources(this.spnLev10_B, "spnLev10_B");
            this.spnLev10_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev10_B.Name = "spnLev10_B";
            this.spnLev10_B.Value = 0;
            // 
            // spnLev09_B
            // 
            resources.ApplyResources(this.spnLev09_B, "spnLev09_B");
            this.spnLev09_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev09_B.Name = "spnLev09_B";
            this.spnLev09_B.Value = 0;
            // 
            // spnLev08_B
            // 
            resources.ApplyResources(this.spnLev08_B, "spnLev08_B");
            this.spnLev08_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev08_B.Name = "spnLev08_B";
            this.spnLev08_B.Value = 0;
            // 
            // spnLev07_B
            // 
            resources.ApplyResources(this.spnLev07_B, "spnLev07_B");
            this.spnLev07_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev07_B.Name = "spnLev07_B";
            this.spnLev07_B.Value = 0;
            // 
            // spnLev06_B
            // 
            resources.ApplyResources(this.spnLev06_B, "spnLev06_B");
            this.spnLev06_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev06_B.Name = "spnLev06_B";
            this.spnLev06_B.Value = 0;
            // 
            // spnLev05_B
            // 
            resources.ApplyResources(this.spnLev05_B, "spnLev05_B");
            this.spnLev05_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev05_B.Name = "spnLev05_B";
            this.spnLev05_B.Value = 0;
            // 
            // spnLev04_B
            // 
            resources.ApplyResources(this.spnLev04_B, "spnLev04_B");
            this.spnLev04_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev04_B.Name = "spnLev04_B";
            this.spnLev04_B.Value = 0;
            // 
            // spnLev03_B
            // 
            resources.ApplyResources(this.spnLev03_B, "spnLev03_B");
            this.spnLev03_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev03_B.Name = "spnLev03_B";
            this.spnLev03_B.Value = 0;
            // 
            // spnLev02_B
            // 
            resources.ApplyResources(this.spnLev02_B, "spnLev02_B");
            this.spnLev02_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev02_B.Name = "spnLev02_B";
            this.spnLev02_B.Value = 0;
            // 
            // spnLev01_B
            // 
            resources.ApplyResources(this.spnLev01_B, "spnLev01_B");
            this.spnLev01_B.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev01_B.Name = "spnLev01_B";
            this.spnLev01_B.Value = 0;
            // 
            // btnLev12_B
            // 
            this.btnLev12_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev12_B, "btnLev12_B");
            this.btnLev12_B.Name = "btnLev12_B";
            this.btnLev12_B.State = false;
            this.btnLev12_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev12_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev12_B.UseVisualStyleBackColor = true;
            // 
            // btnLev11_B
            // 
            this.btnLev11_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev11_B, "btnLev11_B");
            this.btnLev11_B.Name = "btnLev11_B";
            this.btnLev11_B.State = false;
            this.btnLev11_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev11_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev11_B.UseVisualStyleBackColor = true;
            // 
            // btnLev10_B
            // 
            this.btnLev10_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev10_B, "btnLev10_B");
            this.btnLev10_B.Name = "btnLev10_B";
            this.btnLev10_B.State = false;
            this.btnLev10_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev10_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev10_B.UseVisualStyleBackColor = true;
            // 
            // btnLev09_B
            // 
            this.btnLev09_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev09_B, "btnLev09_B");
            this.btnLev09_B.Name = "btnLev09_B";
            this.btnLev09_B.State = false;
            this.btnLev09_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev09_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev09_B.UseVisualStyleBackColor = true;
            // 
            // btnLev08_B
            // 
            this.btnLev08_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev08_B, "btnLev08_B");
            this.btnLev08_B.Name = "btnLev08_B";
            this.btnLev08_B.State = false;
            this.btnLev08_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev08_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev08_B.UseVisualStyleBackColor = true;
            // 
            // btnLev07_B
            // 
            this.btnLev07_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev07_B, "btnLev07_B");
            this.btnLev07_B.Name = "btnLev07_B";
            this.btnLev07_B.State = false;
            this.btnLev07_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev07_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev07_B.UseVisualStyleBackColor = true;
            // 
            // btnLev06_B
            // 
            this.btnLev06_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev06_B, "btnLev06_B");
            this.btnLev06_B.Name = "btnLev06_B";
            this.btnLev06_B.State = false;
            this.btnLev06_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev06_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev06_B.UseVisualStyleBackColor = true;
            // 
            // btnLev05_B
            // 
            this.btnLev05_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev05_B, "btnLev05_B");
            this.btnLev05_B.Name = "btnLev05_B";
            this.btnLev05_B.State = false;
            this.btnLev05_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev05_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev05_B.UseVisualStyleBackColor = true;
            // 
            // btnLev16_B
            // 
            this.btnLev16_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev16_B, "btnLev16_B");
            this.btnLev16_B.Name = "btnLev16_B";
            this.btnLev16_B.State = false;
            this.btnLev16_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev16_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev16_B.UseVisualStyleBackColor = true;
            // 
            // btnLev15_B
            // 
            this.btnLev15_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev15_B, "btnLev15_B");
            this.btnLev15_B.Name = "btnLev15_B";
            this.btnLev15_B.State = false;
            this.btnLev15_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev15_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev15_B.UseVisualStyleBackColor = true;
            // 
            // btnLev14_B
            // 
            this.btnLev14_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev14_B, "btnLev14_B");
            this.btnLev14_B.Name = "btnLev14_B";
            this.btnLev14_B.State = false;
            this.btnLev14_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev14_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev14_B.UseVisualStyleBackColor = true;
            // 
            // btnLev13_B
            // 
            this.btnLev13_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev13_B, "btnLev13_B");
            this.btnLev13_B.Name = "btnLev13_B";
            this.btnLev13_B.State = false;
            this.btnLev13_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev13_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev13_B.UseVisualStyleBackColor = true;
            // 
            // btnLev04_B
            // 
            this.btnLev04_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev04_B, "btnLev04_B");
            this.btnLev04_B.Name = "btnLev04_B";
            this.btnLev04_B.State = false;
            this.btnLev04_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev04_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev04_B.UseVisualStyleBackColor = true;
            // 
            // btnLev03_B
            // 
            this.btnLev03_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev03_B, "btnLev03_B");
            this.btnLev03_B.Name = "btnLev03_B";
            this.btnLev03_B.State = false;
            this.btnLev03_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev03_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev03_B.UseVisualStyleBackColor = true;
            // 
            // btnLev02_B
            // 
            this.btnLev02_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev02_B, "btnLev02_B");
            this.btnLev02_B.Name = "btnLev02_B";
            this.btnLev02_B.State = false;
            this.btnLev02_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev02_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev02_B.UseVisualStyleBackColor = true;
            // 
            // btnLev01_B
            // 
            this.btnLev01_B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev01_B, "btnLev01_B");
            this.btnLev01_B.Name = "btnLev01_B";
            this.btnLev01_B.State = false;
            this.btnLev01_B.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev01_B.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev01_B.UseVisualStyleBackColor = true;
            // 
            // spnLev16_A
            // 
            resources.ApplyResources(this.spnLev16_A, "spnLev16_A");
            this.spnLev16_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev16_A.Name = "spnLev16_A";
            this.spnLev16_A.Value = 0;
            // 
            // spnLev15_A
            // 
            resources.ApplyResources(this.spnLev15_A, "spnLev15_A");
            this.spnLev15_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev15_A.Name = "spnLev15_A";
            this.spnLev15_A.Value = 0;
            // 
            // spnLev14_A
            // 
            resources.ApplyResources(this.spnLev14_A, "spnLev14_A");
            this.spnLev14_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev14_A.Name = "spnLev14_A";
            this.spnLev14_A.Value = 0;
            // 
            // spnLev13_A
            // 
            resources.ApplyResources(this.spnLev13_A, "spnLev13_A");
            this.spnLev13_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev13_A.Name = "spnLev13_A";
            this.spnLev13_A.Value = 0;
            // 
            // spnLev12_A
            // 
            resources.ApplyResources(this.spnLev12_A, "spnLev12_A");
            this.spnLev12_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev12_A.Name = "spnLev12_A";
            this.spnLev12_A.Value = 0;
            // 
            // spnLev11_A
            // 
            resources.ApplyResources(this.spnLev11_A, "spnLev11_A");
            this.spnLev11_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev11_A.Name = "spnLev11_A";
            this.spnLev11_A.Value = 0;
            // 
            // spnLev10_A
            // 
            resources.ApplyResources(this.spnLev10_A, "spnLev10_A");
            this.spnLev10_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev10_A.Name = "spnLev10_A";
            this.spnLev10_A.Value = 0;
            // 
            // spnLev09_A
            // 
            resources.ApplyResources(this.spnLev09_A, "spnLev09_A");
            this.spnLev09_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev09_A.Name = "spnLev09_A";
            this.spnLev09_A.Value = 0;
            // 
            // spnLev08_A
            // 
            resources.ApplyResources(this.spnLev08_A, "spnLev08_A");
            this.spnLev08_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev08_A.Name = "spnLev08_A";
            this.spnLev08_A.Value = 0;
            // 
            // spnLev07_A
            // 
            resources.ApplyResources(this.spnLev07_A, "spnLev07_A");
            this.spnLev07_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev07_A.Name = "spnLev07_A";
            this.spnLev07_A.Value = 0;
            // 
            // spnLev06_A
            // 
            resources.ApplyResources(this.spnLev06_A, "spnLev06_A");
            this.spnLev06_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev06_A.Name = "spnLev06_A";
            this.spnLev06_A.Value = 0;
            // 
            // spnLev05_A
            // 
            resources.ApplyResources(this.spnLev05_A, "spnLev05_A");
            this.spnLev05_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev05_A.Name = "spnLev05_A";
            this.spnLev05_A.Value = 0;
            // 
            // spnLev04_A
            // 
            resources.ApplyResources(this.spnLev04_A, "spnLev04_A");
            this.spnLev04_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev04_A.Name = "spnLev04_A";
            this.spnLev04_A.Value = 0;
            // 
            // spnLev03_A
            // 
            resources.ApplyResources(this.spnLev03_A, "spnLev03_A");
            this.spnLev03_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev03_A.Name = "spnLev03_A";
            this.spnLev03_A.Value = 0;
            // 
            // spnLev02_A
            // 
            resources.ApplyResources(this.spnLev02_A, "spnLev02_A");
            this.spnLev02_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev02_A.Name = "spnLev02_A";
            this.spnLev02_A.Value = 0;
            // 
            // spnLev01_A
            // 
            resources.ApplyResources(this.spnLev01_A, "spnLev01_A");
            this.spnLev01_A.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.spnLev01_A.Name = "spnLev01_A";
            this.spnLev01_A.Value = 0;
            // 
            // btnLev12_A
            // 
            this.btnLev12_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev12_A, "btnLev12_A");
            this.btnLev12_A.Name = "btnLev12_A";
            this.btnLev12_A.State = false;
            this.btnLev12_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev12_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev12_A.UseVisualStyleBackColor = true;
            // 
            // btnLev11_A
            // 
            this.btnLev11_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev11_A, "btnLev11_A");
            this.btnLev11_A.Name = "btnLev11_A";
            this.btnLev11_A.State = false;
            this.btnLev11_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev11_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev11_A.UseVisualStyleBackColor = true;
            // 
            // btnLev10_A
            // 
            this.btnLev10_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev10_A, "btnLev10_A");
            this.btnLev10_A.Name = "btnLev10_A";
            this.btnLev10_A.State = false;
            this.btnLev10_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev10_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev10_A.UseVisualStyleBackColor = true;
            // 
            // btnLev09_A
            // 
            this.btnLev09_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev09_A, "btnLev09_A");
            this.btnLev09_A.Name = "btnLev09_A";
            this.btnLev09_A.State = false;
            this.btnLev09_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev09_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev09_A.UseVisualStyleBackColor = true;
            // 
            // btnLev08_A
            // 
            this.btnLev08_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev08_A, "btnLev08_A");
            this.btnLev08_A.Name = "btnLev08_A";
            this.btnLev08_A.State = false;
            this.btnLev08_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev08_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev08_A.UseVisualStyleBackColor = true;
            // 
            // btnLev07_A
            // 
            this.btnLev07_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev07_A, "btnLev07_A");
            this.btnLev07_A.Name = "btnLev07_A";
            this.btnLev07_A.State = false;
            this.btnLev07_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev07_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev07_A.UseVisualStyleBackColor = true;
            // 
            // btnLev06_A
            // 
            this.btnLev06_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev06_A, "btnLev06_A");
            this.btnLev06_A.Name = "btnLev06_A";
            this.btnLev06_A.State = false;
            this.btnLev06_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev06_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev06_A.UseVisualStyleBackColor = true;
            // 
            // btnLev05_A
            // 
            this.btnLev05_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev05_A, "btnLev05_A");
            this.btnLev05_A.Name = "btnLev05_A";
            this.btnLev05_A.State = false;
            this.btnLev05_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev05_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev05_A.UseVisualStyleBackColor = true;
            // 
            // btnLev16_A
            // 
            this.btnLev16_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev16_A, "btnLev16_A");
            this.btnLev16_A.Name = "btnLev16_A";
            this.btnLev16_A.State = false;
            this.btnLev16_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev16_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev16_A.UseVisualStyleBackColor = true;
            // 
            // btnLev15_A
            // 
            this.btnLev15_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev15_A, "btnLev15_A");
            this.btnLev15_A.Name = "btnLev15_A";
            this.btnLev15_A.State = false;
            this.btnLev15_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev15_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev15_A.UseVisualStyleBackColor = true;
            // 
            // btnLev14_A
            // 
            this.btnLev14_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev14_A, "btnLev14_A");
            this.btnLev14_A.Name = "btnLev14_A";
            this.btnLev14_A.State = false;
            this.btnLev14_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev14_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev14_A.UseVisualStyleBackColor = true;
            // 
            // btnLev13_A
            // 
            this.btnLev13_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev13_A, "btnLev13_A");
            this.btnLev13_A.Name = "btnLev13_A";
            this.btnLev13_A.State = false;
            this.btnLev13_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev13_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev13_A.UseVisualStyleBackColor = true;
            // 
            // btnLev04_A
            // 
            this.btnLev04_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev04_A, "btnLev04_A");
            this.btnLev04_A.Name = "btnLev04_A";
            this.btnLev04_A.State = false;
            this.btnLev04_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev04_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev04_A.UseVisualStyleBackColor = true;
            // 
            // btnLev03_A
            // 
            this.btnLev03_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev03_A, "btnLev03_A");
            this.btnLev03_A.Name = "btnLev03_A";
            this.btnLev03_A.State = false;
            this.btnLev03_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev03_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev03_A.UseVisualStyleBackColor = true;
            // 
            // btnLev02_A
            // 
            this.btnLev02_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev02_A, "btnLev02_A");
            this.btnLev02_A.Name = "btnLev02_A";
            this.btnLev02_A.State = false;
            this.btnLev02_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev02_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev02_A.UseVisualStyleBackColor = true;
            // 
            // btnLev01_A
            // 
            this.btnLev01_A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLev01_A, "btnLev01_A");
            this.btnLev01_A.Name = "btnLev01_A";
            this.btnLev01_A.State = false;
            this.btnLev01_A.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.btnLev01_A.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.btnLev01_A.UseVisualStyleBackColor = true;
            // 
            // lbl16No
            // 
            resources.ApplyResources(this.lbl16No, "lbl16No");
            this.lbl16No.Name = "lbl16No";
            // 
            // lblAblTitle1
            // 
            resources.ApplyResources(this.lblAblTitle1, "lblAblTitle1");
            this.lblAblTitle1.Name = "lblAblTitle1";
            // 
            // lbl15No
            // 
            resources.ApplyResources(this.lbl15No, "lbl15No");
            this.lbl15No.Name = "lbl15No";
            // 
            // lblAblTitle2
            // 
            resources.ApplyResources(this.lblAblTitle2, "lblAblTitle2");
            this.lblAblTitle2.Name = "lblAblTitle2";
            // 
            // lbl14No
            // 
            resources.ApplyResources(this.lbl14No, "lbl14No");
            this.lbl14No.Name = "lbl14No";
            // 
            // lblAblTitle3
            // 
            resources.ApplyResources(this.lblAblTitle3, "lblAblTitle3");
            this.lblAblTitle3.Name = "lblAblTitle3";
            // 
            // lbl13No
            // 
            resources.ApplyResources(this.lbl13No, "lbl13No");
            this.lbl13No.Name = "lbl13No";
            // 
            // lbl12No
            // 
            resources.ApplyResources(this.lbl12No, "lbl12No");
            this.lbl12No.Name = "lbl12No";
            // 
            // lbl01No
            // 
            resources.ApplyResources(this.lbl01No, "lbl01No");
            this.lbl01No.Name = "lbl01No";
            // 
            // lbl11No
            // 
            resources.ApplyResources(this.lbl11No, "lbl11No");
            this.lbl11No.Name = "lbl11No";
            // 
            // lbl02No
            // 
            resources.ApplyResources(this.lbl02No, "lbl02No");
            this.lbl02No.Name = "lbl02No";
            // 
            // lbl10No
            // 
            resources.ApplyResources(this.lbl10No, "lbl10No");
            this.lbl10No.Name = "lbl10No";
            // 
            // lbl03No
            // 
            resources.ApplyResources(this.lbl03No, "lbl03No");
            this.lbl03No.Name = "lbl03No";
            // 
            // lbl09No
            // 
            resources.ApplyResources(this.lbl09No, "lbl09No");
            this.lbl09No.Name = "lbl09No";
            // 
            // lbl04No
            // 
            resources.ApplyResources(this.lbl04No, "lbl04No");
            this.lbl04No.Name = "lbl04No";
            // 
            // lbl08No
            // 
            resources.ApplyResources(this.lbl08No, "lbl08No");
            this.lbl08No.Name = "lbl08No";
            // 
            // lbl07No
            // 
            resources.ApplyResources(this.lbl07No, "lbl07No");
            this.lbl07No.Name = "lbl07No";
            // 
            // lbl06No
            // 
            resources.ApplyResources(this.lbl06No, "lbl06No");
            this.lbl06No.Name = "lbl06No";
            // 
            // lbl05No
            // 
            resources.ApplyResources(this.lbl05No, "lbl05No");
            this.lbl05No.Name = "lbl05No";
            // 
            // spnLev1
            // 
            resources.ApplyResources(this.spnLev1, "spnLev1");
            this.spnLev1.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.spnLev1.Name = "spnLev1";
            this.spnLev1.Value = 0;
            // 
            // pnlSvm
            // 
            this.pnlSvm.Controls.Add(this.pnlNum3);
            this.pnlSvm.Controls.Add(this.pnlNum2);
            this.pnlSvm.Controls.Add(this.lblSvmTitle);
            this.pnlSvm.Controls.Add(this.pnlNum1);
            resources.ApplyResources(this.pnlSvm, "pnlSvm");
            this.pnlSvm.Name = "pnlSvm";
            // 
            // pnlNum3
            // 
            this.pnlNum3.Controls.Add(this.tbnRcv);
            this.pnlNum3.Controls.Add(this.tbnSVM3);
            this.pnlNum3.Controls.Add(this.lblNum3);
            resources.ApplyResources(this.pnlNum3, "pnlNum3");
            this.pnlNum3.Name = "pnlNum3";
            // 
            // tbnRcv
            // 
            resources.ApplyResources(this.tbnRcv, "tbnRcv");
            this.tbnRcv.BackColor = System.Drawing.SystemColors.Control;
            this.tbnRcv.Name = "tbnRcv";
            this.tbnRcv.State = false;
            this.tbnRcv.TextOff = Resources.DriveOperationNewBcForm_S_OFF;
            this.tbnRcv.TextOn = Resources.DriveOperationNewBcForm_S_ON;
            this.tbnRcv.UseVisualStyleBackColor = true;
            // 
            // tbnSVM3
            // 
            resources.ApplyResources(this.tbnSVM3, "tbnSVM3");
            this.tbnSVM3.BackColor = System.Drawing.SystemColors.Control;
            this.tbnSVM3.Name = "tbnSVM3";
            this.tbnSVM3.State = false;
            this.tbnSVM3.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.tbnSVM3.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.tbnSVM3.UseVisualStyleBackColor = true;
            // 
            // lblNum3
            // 
            resources.ApplyResources(this.lblNum3, "lblNum3");
            this.lblNum3.Name = "lblNum3";
            // 
            // pnlNum2
            // 
            this.pnlNum2.Controls.Add(this.tbnLeak1);
            this.pnlNum2.Controls.Add(this.tbnSVM2);
            this.pnlNum2.Controls.Add(this.lblNum2);
            resources.ApplyResources(this.pnlNum2, "pnlNum2");
            this.pnlNum2.Name = "pnlNum2";
            // 
            // tbnLeak1
            // 
            resources.ApplyResources(this.tbnLeak1, "tbnLeak1");
            this.tbnLeak1.BackColor = System.Drawing.SystemColors.Control;
            this.tbnLeak1.Name = "tbnLeak1";
            this.tbnLeak1.State = false;
            this.tbnLeak1.TextOff = Resources.DriveOperationNewBcForm_S_OFF;
            this.tbnLeak1.TextOn = Resources.DriveOperationNewBcForm_S_ON;
            this.tbnLeak1.UseVisualStyleBackColor = true;
            // 
            // tbnSVM2
            // 
            resources.ApplyResources(this.tbnSVM2, "tbnSVM2");
            this.tbnSVM2.BackColor = System.Drawing.SystemColors.Control;
            this.tbnSVM2.Name = "tbnSVM2";
            this.tbnSVM2.State = false;
            this.tbnSVM2.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.tbnSVM2.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.tbnSVM2.UseVisualStyleBackColor = true;
            // 
            // lblNum2
            // 
            resources.ApplyResources(this.lblNum2, "lblNum2");
            this.lblNum2.Name = "lblNum2";
            // 
            // lblSvmTitle
            // 
            resources.ApplyResources(this.lblSvmTitle, "lblSvmTitle");
            this.lblSvmTitle.Name = "lblSvmTitle";
            // 
            // pnlNum1
            // 
            this.pnlNum1.Controls.Add(this.tbnLeak2);
            this.pnlNum1.Controls.Add(this.tbnSVM1);
            this.pnlNum1.Controls.Add(this.lblNum1);
            resources.ApplyResources(this.pnlNum1, "pnlNum1");
            this.pnlNum1.Name = "pnlNum1";
            // 
            // tbnLeak2
            // 
            resources.ApplyResources(this.tbnLeak2, "tbnLeak2");
            this.tbnLeak2.BackColor = System.Drawing.SystemColors.Control;
            this.tbnLeak2.Name = "tbnLeak2";
            this.tbnLeak2.State = false;
            this.tbnLeak2.TextOff = Resources.DriveOperationNewBcForm_S_OFF;
            this.tbnLeak2.TextOn = Resources.DriveOperationNewBcForm_S_ON;
            this.tbnLeak2.UseVisualStyleBackColor = true;
            // 
            // tbnSVM1
            // 
            resources.ApplyResources(this.tbnSVM1, "tbnSVM1");
            this.tbnSVM1.BackColor = System.Drawing.SystemColors.Control;
            this.tbnSVM1.Name = "tbnSVM1";
            this.tbnSVM1.State = false;
            this.tbnSVM1.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.tbnSVM1.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.tbnSVM1.UseVisualStyleBackColor = true;
            // 
            // lblNum1
            // 
            resources.ApplyResources(this.lblNum1, "lblNum1");
            this.lblNum1.Name = "lblNum1";
            // 
            // grpSvmLev
            // 
            this.grpSvmLev.Controls.Add(this.btnAllFixOff);
            this.grpSvmLev.Controls.Add(this.pnlLev);
            this.grpSvmLev.Controls.Add(this.btnMoni);
            this.grpSvmLev.Controls.Add(this.btnMonitorSvmLev);
            this.grpSvmLev.Controls.Add(this.pnlSvm);
            resources.ApplyResources(this.grpSvmLev, "grpSvmLev");
            this.grpSvmLev.Name = "grpSvmLev";
            this.grpSvmLev.TabStop = false;
            // 
            // btnAllFixOff
            // 
            this.btnAllFixOff.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnAllFixOff, "btnAllFixOff");
            this.btnAllFixOff.Name = "btnAllFixOff";
            this.btnAllFixOff.UseVisualStyleBackColor = true;
            this.btnAllFixOff.Click += new System.EventHandler(this.btnAllFixOff_Click);
            // 
            // pnlLev
            // 
            this.pnlLev.Controls.Add(this.pnlLevABL_4);
            this.pnlLev.Controls.Add(this.pnlLevABL_3);
            this.pnlLev.Controls.Add(this.pnlLevABL_2);
            this.pnlLev.Controls.Add(this.lblLevTitle);
            this.pnlLev.Controls.Add(this.pnlLevABL_1);
            resources.ApplyResources(this.pnlLev, "pnlLev");
            this.pnlLev.Name = "pnlLev";
            // 
            // pnlLevABL_4
            // 
            this.pnlLevABL_4.Controls.Add(this.spnLev4);
            this.pnlLevABL_4.Controls.Add(this.lblLev4);
            this.pnlLevABL_4.Controls.Add(this.tbnAblLev4);
            resources.ApplyResources(this.pnlLevABL_4, "pnlLevABL_4");
            this.pnlLevABL_4.Name = "pnlLevABL_4";
            // 
            // spnLev4
            // 
            resources.ApplyResources(this.spnLev4, "spnLev4");
            this.spnLev4.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.spnLev4.Name = "spnLev4";
            this.spnLev4.Value = 0;
            // 
            // lblLev4
            // 
            resources.ApplyResources(this.lblLev4, "lblLev4");
            this.lblLev4.Name = "lblLev4";
            // 
            // tbnAblLev4
            // 
            this.tbnAblLev4.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tbnAblLev4, "tbnAblLev4");
            this.tbnAblLev4.Name = "tbnAblLev4";
            this.tbnAblLev4.State = false;
            this.tbnAblLev4.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.tbnAblLev4.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.tbnAblLev4.UseVisualStyleBackColor = true;
            // 
            // pnlLevABL_3
            // 
            this.pnlLevABL_3.Controls.Add(this.spnLev3);
            this.pnlLevABL_3.Controls.Add(this.lblLev3);
            this.pnlLevABL_3.Controls.Add(this.tbnAblLev3);
            resources.ApplyResources(this.pnlLevABL_3, "pnlLevABL_3");
            this.pnlLevABL_3.Name = "pnlLevABL_3";
            // 
            // spnLev3
            // 
            resources.ApplyResources(this.spnLev3, "spnLev3");
            this.spnLev3.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.spnLev3.Name = "spnLev3";
            this.spnLev3.Value = 0;
            // 
            // lblLev3
            // 
            resources.ApplyResources(this.lblLev3, "lblLev3");
            this.lblLev3.Name = "lblLev3";
            // 
            // tbnAblLev3
            // 
            this.tbnAblLev3.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tbnAblLev3, "tbnAblLev3");
            this.tbnAblLev3.Name = "tbnAblLev3";
            this.tbnAblLev3.State = false;
            this.tbnAblLev3.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.tbnAblLev3.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.tbnAblLev3.UseVisualStyleBackColor = true;
            // 
            // pnlLevABL_2
            // 
            this.pnlLevABL_2.Controls.Add(this.spnLev2);
            this.pnlLevABL_2.Controls.Add(this.lblLev2);
            this.pnlLevABL_2.Controls.Add(this.tbnAblLev2);
            resources.ApplyResources(this.pnlLevABL_2, "pnlLevABL_2");
            this.pnlLevABL_2.Name = "pnlLevABL_2";
            // 
            // spnLev2
            // 
            resources.ApplyResources(this.spnLev2, "spnLev2");
            this.spnLev2.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.spnLev2.Name = "spnLev2";
            this.spnLev2.Value = 0;
            // 
            // lblLev2
            // 
            resources.ApplyResources(this.lblLev2, "lblLev2");
            this.lblLev2.Name = "lblLev2";
            // 
            // tbnAblLev2
            // 
            this.tbnAblLev2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tbnAblLev2, "tbnAblLev2");
            this.tbnAblLev2.Name = "tbnAblLev2";
            this.tbnAblLev2.State = false;
            this.tbnAblLev2.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.tbnAblLev2.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.tbnAblLev2.UseVisualStyleBackColor = true;
            // 
            // lblLevTitle
            // 
            resources.ApplyResources(this.lblLevTitle, "lblLevTitle");
            this.lblLevTitle.Name = "lblLevTitle";
            // 
            // pnlLevABL_1
            // 
            this.pnlLevABL_1.Controls.Add(this.spnLev1);
            this.pnlLevABL_1.Controls.Add(this.lblLev1);
            this.pnlLevABL_1.Controls.Add(this.tbnAblLev1);
            resources.ApplyResources(this.pnlLevABL_1, "pnlLevABL_1");
            this.pnlLevABL_1.Name = "pnlLevABL_1";
            // 
            // lblLev1
            // 
            resources.ApplyResources(this.lblLev1, "lblLev1");
            this.lblLev1.Name = "lblLev1";
            // 
            // tbnAblLev1
            // 
            this.tbnAblLev1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tbnAblLev1, "tbnAblLev1");
            this.tbnAblLev1.Name = "tbnAblLev1";
            this.tbnAblLev1.State = false;
            this.tbnAblLev1.TextOff = Resources.DriveOperationNewBcForm_Fixed_Off;
            this.tbnAblLev1.TextOn = Resources.DriveOperationNewBcForm_Fixed_On;
            this.tbnAblLev1.UseVisualStyleBackColor = true;
            // 
            // btnMoni
            // 
            this.btnMoni.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnMoni, "btnMoni");
            this.btnMoni.Name = "btnMoni";
            this.btnMoni.UseVisualStyleBackColor = true;
            this.btnMoni.Click += new System.EventHandler(this.btnMoni_Click);
            // 
            // btnMonitorSvmLev
            // 
            this.btnMonitorSvmLev.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnMonitorSvmLev, "btnMonitorSvmLev");
            this.btnMonitorSvmLev.Name = "btnMonitorSvmLev";
            this.btnMonitorSvmLev.UseVisualStyleBackColor = true;
            this.btnMonitorSvmLev.Click += new System.EventHandler(this.btnMonitorSvmLev_Click);
            // 
            // btnChangeSoto
            // 
            resources.ApplyResources(this.btnChangeSoto, "btnChangeSoto");
            this.btnChangeSoto.Name = "btnChangeSoto";
            this.btnChangeSoto.UseVisualStyleBackColor = true;
            this.btnChangeSoto.Click += new System.EventHandler(this.btnChangeSoto_Click);
            // 
            // btnSendCheck
            // 
            this.btnSendCheck.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSendCheck, "btnSendCheck");
            this.btnSendCheck.Name = "btnSendCheck";
            this.btnSendCheck.UseVisualStyleBackColor = true;
            this.btnSendCheck.Click += new System.EventHandler(this.btnSendCheck_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.SystemColors.Window;
            this.lblName.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblNameHeader
            // 
            this.lblNameHeader.BackColor = System.Drawing.SystemColors.Window;
            this.lblNameHeader.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblNameHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblNameHeader, "lblNameHeader");
            this.lblNameHeader.Name = "lblNameHeader";
            // 
            // lblNo
            // 
            this.lblNo.BackColor = System.Drawing.SystemColors.Window;
            this.lblNo.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblNo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblNo, "lblNo");
            this.lblNo.Name = "lblNo";
            // 
            // lblNoHeader
            // 
            this.lblNoHeader.BackColor = System.Drawing.SystemColors.Window;
            this.lblNoHeader.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblNoHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.lblNoHeader, "lblNoHeader");
            this.lblNoHeader.Name = "lblNoHeader";
            // 
            // DriveOperationNewBcForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnSendCheck);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblNameHeader);
            this.Controls.Add(this.btnChangeSoto);
            this.Controls.Add(this.lblNo);
            this.Controls.Add(this.lblNoHeader);
            this.Controls.Add(this.grpSvmLev);
            this.Controls.Add(this.grpLevAbl);
            this.Name = "DriveOperationNewBcForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.DriveOperationNewBcForm_Load);
            this.grpLevAbl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spnLev16_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev15_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev14_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev13_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev12_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev11_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev10_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev09_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev08_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev07_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev06_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev05_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev04_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev03_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev02_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev01_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev16_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev15_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev14_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev13_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev12_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev11_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev10_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev09_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev08_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev07_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev06_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev05_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev04_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev03_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev02_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev01_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev16_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev15_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev14_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev13_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev12_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev11_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev10_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev09_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev08_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev07_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev06_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev05_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev04_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev03_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev02_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev01_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLev1)).EndInit();
            this.pnlSvm.ResumeLayout(false);
            this.pnlNum3.ResumeLayout(false);
            this.pnlNum2.ResumeLayout(false);
            this.pnlNum1.ResumeLayout(false);
            this.grpSvmLev.ResumeLayout(false);
            this.pnlLev.ResumeLayout(false);
            this.pnlLevABL_4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spnLev4)).EndInit();
            this.pnlLevABL_3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spnLev3)).EndInit();
            this.pnlLevABL_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spnLev2)).EndInit();
            this.pnlLevABL_1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Header and value labels for the unit number and name; lblNo and lblName are filled in
        /// SetupControls.
        /// </summary>
        private GradientLabel lblNoHeader;
        private GradientLabel lblNameHeader;
        private GradientLabel lblNo;
        private GradientLabel lblName;
        /// <summary>
        /// Opens the address picker through btnChangeSoto_Click.
        /// </summary>
        private System.Windows.Forms.Button btnChangeSoto;
        /// <summary>
        /// Finishes the form through btnSendCheck_Click after the release send and save.
        /// </summary>
        private System.Windows.Forms.Button btnSendCheck;
        private System.Windows.Forms.Button btnMonitorSvmLev;
        private System.Windows.Forms.Button btnMonitor;
        private System.Windows.Forms.Button btnAllOff;
        private System.Windows.Forms.Button btnMoni;
        private System.Windows.Forms.Button btnGetCheck;
        /// <summary>
        /// Fixed buttons of the ABL A column; each is reached through its row in lev as FixedBtn_A.
        /// </summary>
        private ToggleButton btnLev16_A;
        private ToggleButton btnLev01_A;
        private ToggleButton btnLev02_A;
        private ToggleButton btnLev03_A;
        private ToggleButton btnLev04_A;
        private ToggleButton btnLev05_A;
        private ToggleButton btnLev06_A;
        private ToggleButton btnLev07_A;
        private ToggleButton btnLev08_A;
        private ToggleButton btnLev09_A;
        private ToggleButton btnLev10_A;
        private ToggleButton btnLev11_A;
        private ToggleButton btnLev12_A;
        private ToggleButton btnLev13_A;
        private ToggleButton btnLev14_A;
        private ToggleButton btnLev15_A;
        private System.Windows.Forms.GroupBox grpSvmLev;
        private System.Windows.Forms.GroupBox grpLevAbl;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblAblTitle1;
        private System.Windows.Forms.Label lbl07No;
        private System.Windows.Forms.Label lbl06No;
        private System.Windows.Forms.Label lbl05No;
        private System.Windows.Forms.Label lbl16No;
        private System.Windows.Forms.Label lbl15No;
        private System.Windows.Forms.Label lbl14No;
        private System.Windows.Forms.Label lbl13No;
        private System.Windows.Forms.Label lbl12No;
        private System.Windows.Forms.Label lbl11No;
        private System.Windows.Forms.Label lbl10No;
        private System.Windows.Forms.Label lblAblTitle2;
        private System.Windows.Forms.Label lbl09No;
        private System.Windows.Forms.Label lblSvmTitle;
        private System.Windows.Forms.Label lblAblTitle3;
        private System.Windows.Forms.Label lbl01No;
        private System.Windows.Forms.Label lbl02No;
        private System.Windows.Forms.Label lbl04No;
        private System.Windows.Forms.Label lbl03No;
        private System.Windows.Forms.Label lbl08No;
        private System.Windows.Forms.Panel pnlSvm;
        private System.Windows.Forms.Panel pnlNum2;
        /// <summary>
        /// Fixed button of system 2, paired with tbnLeak1 as its value button in the svm entry for
        /// Svm2.
        /// </summary>
        private ToggleButton tbnSVM2;
        private System.Windows.Forms.Label lblNum2;
        private System.Windows.Forms.Panel pnlNum1;
        /// <summary>
        /// Fixed button of system 1, paired with tbnLeak2 as the value button for Svm1.
        /// </summary>
        private ToggleButton tbnSVM1;
        private System.Windows.Forms.Label lblNum1;
        private System.Windows.Forms.Button btnAllFixOff;
        /// <summary>
        /// Spin box for the first other control load, registered in lev2 under Lev1 and placed in
        /// pnlLevABL_1.
        /// </summary>
        private NumericUpDownEx spnLev1;
        private System.Windows.Forms.Label lblLevTitle;
        private ToggleButton tbnAblLev1;
        private System.Windows.Forms.Panel pnlLev;
        private System.Windows.Forms.Label lblLev1;
        private System.Windows.Forms.Panel pnlLevABL_1;
        private System.Windows.Forms.Panel pnlLevABL_4;
        private NumericUpDownEx spnLev4;
        private System.Windows.Forms.Label lblLev4;
        private ToggleButton tbnAblLev4;
        /// <summary>
        /// Panel moved by SetInitialValue: back to its captured position for code 132, onto
        /// pnlLevABL_1's position for code 166.
        /// </summary>
        private System.Windows.Forms.Panel pnlLevABL_3;
        private NumericUpDownEx spnLev3;
        private System.Windows.Forms.Label lblLev3;
        private ToggleButton tbnAblLev3;
        private System.Windows.Forms.Panel pnlLevABL_2;
        private NumericUpDownEx spnLev2;
        private System.Windows.Forms.Label lblLev2;
        private ToggleButton tbnAblLev2;
        private NumericUpDownEx spnLev01_A;
        private NumericUpDownEx spnLev10_A;
        private NumericUpDownEx spnLev09_A;
        private NumericUpDownEx spnLev08_A;
        private NumericUpDownEx spnLev07_A;
        private NumericUpDownEx spnLev06_A;
        private NumericUpDownEx spnLev05_A;
        private NumericUpDownEx spnLev04_A;
        private NumericUpDownEx spnLev03_A;
        private NumericUpDownEx spnLev02_A;
        private NumericUpDownEx spnLev16_A;
        private NumericUpDownEx spnLev14_A;
        private NumericUpDownEx spnLev13_A;
        private NumericUpDownEx spnLev12_A;
        private NumericUpDownEx spnLev11_A;
        private NumericUpDownEx spnLev16_L;
        private NumericUpDownEx spnLev15_L;
        private NumericUpDownEx spnLev14_L;
        private NumericUpDownEx spnLev13_L;
        private NumericUpDownEx spnLev12_L;
        private NumericUpDownEx spnLev11_L;
        private NumericUpDownEx spnLev10_L;
        private NumericUpDownEx spnLev09_L;
        private NumericUpDownEx spnLev08_L;
        private NumericUpDownEx spnLev07_L;
        private NumericUpDownEx spnLev06_L;
        private NumericUpDownEx spnLev05_L;
        private NumericUpDownEx spnLev04_L;
        private NumericUpDownEx spnLev03_L;
        private NumericUpDownEx spnLev02_L;
        private NumericUpDownEx spnLev01_L;
        private ToggleButton btnLev12_L;
        private ToggleButton btnLev11_L;
        private ToggleButton btnLev10_L;
        private ToggleButton btnLev09_L;
        private ToggleButton btnLev08_L;
        private ToggleButton btnLev07_L;
        private ToggleButton btnLev06_L;
        private ToggleButton btnLev05_L;
        private ToggleButton btnLev16_L;
        private ToggleButton btnLev15_L;
        private ToggleButton btnLev14_L;
        private ToggleButton btnLev13_L;
        private ToggleButton btnLev04_L;
        private ToggleButton btnLev03_L;
        private ToggleButton btnLev02_L;
        private ToggleButton btnLev01_L;
        private NumericUpDownEx spnLev16_B;
        private NumericUpDownEx spnLev15_B;
        private NumericUpDownEx spnLev14_B;
        private NumericUpDownEx spnLev13_B;
        private NumericUpDownEx spnLev12_B;
        private NumericUpDownEx spnLev11_B;
        private NumericUpDownEx spnLev10_B;
        private NumericUpDownEx spnLev09_B;
        private NumericUpDownEx spnLev08_B;
        private NumericUpDownEx spnLev07_B;
        private NumericUpDownEx spnLev06_B;
        private NumericUpDownEx spnLev05_B;
        private NumericUpDownEx spnLev04_B;
        private NumericUpDownEx spnLev03_B;
        private NumericUpDownEx spnLev02_B;
        private NumericUpDownEx spnLev01_B;
        private ToggleButton btnLev12_B;
        private ToggleButton btnLev11_B;
        private ToggleButton btnLev10_B;
        private ToggleButton btnLev09_B;
        private ToggleButton btnLev08_B;
        private ToggleButton btnLev07_B;
        private ToggleButton btnLev06_B;
        private ToggleButton btnLev05_B;
        private ToggleButton btnLev16_B;
        private ToggleButton btnLev15_B;
        private ToggleButton btnLev14_B;
        private ToggleButton btnLev04_B;
        private ToggleButton btnLev03_B;
        private ToggleButton btnLev02_B;
        private ToggleButton btnLev01_B;
        /// <summary>
        /// Value button of system 2 in the svm dictionary; its State maps to Valve_1 or Valve_0.
        /// </summary>
        private ToggleButton tbnLeak1;
        /// <summary>
        /// Value button of system 1 in the svm dictionary.
        /// </summary>
        private ToggleButton tbnLeak2;
        private ToggleButton btnLev13_B;
        private NumericUpDownEx spnLev15_A;
        /// <summary>
        /// Panel for system 3, moved by SetInitialValue the same way as pnlLevABL_3.
        /// </summary>
        private System.Windows.Forms.Panel pnlNum3;
        /// <summary>
        /// Value button of system 3, read and written through the svm entry for Svm3.
        /// </summary>
        private ToggleButton tbnRcv;
        /// <summary>
        /// Fixed button of system 3, cleared by btnAllFixOff_Click with the other fixed buttons in
        /// its group.
        /// </summary>
        private ToggleButton tbnSVM3;
        private System.Windows.Forms.Label lblNum3;

        #endregion

    }
}
