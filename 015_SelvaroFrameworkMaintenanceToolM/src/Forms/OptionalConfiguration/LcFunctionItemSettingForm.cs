/*
 * Reads and writes one numbered function value (number clamped to 1–255, value to 0–15) on
 * connected units, either at the current address or across several addresses picked in a 50-button
 * grid. ShowDialog and the address button first probe the unit by reading function 1, then
 * PrepareAddressStatus builds the per-address statuses that UpdateMultiAddress hands to the
 * multi-select control. Reads run on Monitor_BackgroundWorker and writes on
 * Setting_BackgroundWorker, with the form disabled until the matching completed handler re-enables
 * it. Writes pass through a confirmation, a modal progress dialog whose cancel sets a shared flag
 * polled by the worker, and a summary grouped by result code. The two text boxes are the only
 * store of the selected number and value, parsed again on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using static Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.MultiSelectAddressControl;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration.ICFunctionItemSetting;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OptionalConfiguration
{
    /// <summary>
    /// The form's state is the current Address, the multi-target AddressList, the status per
    /// address and the setting mode. Event handlers change these on the UI thread, and the two
    /// BackgroundWorkers read them.
    /// </summary>
    public class LcFunctionItemSettingForm : AbstractForm
    {
        #region 定数

        /// <summary>
        /// 機能NOの最小値
        /// </summary>
        private const int MIN_FUNCTION_NO = 1;

        /// <summary>
        /// 機能NOの最大値
        /// </summary>
        private const int MAX_FUNCTION_NO = 255;

        /// <summary>
        /// 機能値の最小値
        /// </summary>
        private const int MIN_FUNCTION_VALUE = 0;

        /// <summary>
        /// 機能値の最大値
        /// </summary>
        private const int MAX_FUNCTION_VALUE = 15;

        #endregion

        #region プライベートフィールド

        /// <summary>
        /// Set on the UI thread by UserCanceled and read on the worker thread inside
        /// SetIcFunctionItemMulti, so it is volatile to make the write visible across threads. It
        /// is cleared again only in Setting_RunWorkerCompleted when the work ended without an
        /// exception.
        /// </summary>
        private volatile bool _abortFlag = false;

        /// <summary>
        /// 機能NOの直前の入力値
        /// </summary>
        private string _oldFunctionNo;

        /// <summary>
        /// 機能値の直前の入力値
        /// </summary>
        private string _oldFunctionValue;

        /// <summary>
        /// アドレス
        /// </summary>
        private int Address { get; set; }

        /// <summary>
        /// アドレスリスト
        /// </summary>
        private List<int> AddressList { get; set; }

        /// <summary>
        /// アドレスステータス辞書
        /// </summary>
        private Dictionary<int, EAddressStatus> AddressStatusDictionary { get; set; }

        /// <summary>
        /// 個別機能設定機能個別型式設定ライブラリ
        /// </summary>
        private LCFunctionItemSetting IcFunctionItemSettingLib { get; set; }

        /// <summary>
        /// 保守ツールモード
        /// </summary>
        private EICFunctionItemSettingState SettingState { get; set; }

        /// <summary>
        /// 進捗ダイアログ
        /// </summary>
        private WaitMonitorForm WaitMonitorForm { get; set; }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LcFunctionItemSettingForm()
        {
            // Must run first, because every later step and handler touches designer-created
            // controls such as FunctionNo, ReadButton and MultiSelectAddressControl.
            this.InitializeComponent();

            //ライブラリの用意
            IcFunctionItemSettingLib = new LCFunctionItemSetting(MainProcess.mtNetLibrary);

            //初期化
            SettingState = EICFunctionItemSettingState.Individual;
            // The list starts empty. ShowDialog adds the starting address, and
            // AddressLabel_CheckedChanged later replaces it with the control's own list.
            AddressList = new List<int>();
            // Filled by PrepareAddressStatus once Address is known; it is empty until then.
            AddressStatusDictionary = new Dictionary<int, EAddressStatus>();

            //進捗ダイアログ
            this.WaitMonitorForm = null;

            // Starts false so a write does not stop before its first address.
            _abortFlag = false;
        }

        /// <summary>
        /// 表示
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        public DialogResult ShowDialog(IWin32Window owner, int address)
        {
            // 対象外エラー
            if (!this.IsTargetUnit(address))
            {
                // The warning is shown and the dialog is never displayed when the unit cannot be
                // probed or is of an unsupported type.
                _ = MessageBox.Show(global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                // Cancel is returned only on this path; once the dialog has been shown, the method
                // returns OK no matter how it was closed.
                return DialogResult.Cancel;
            }

            //初期化
            this.Address = address;
            // The address is added without clearing the list, so the list holds just this address
            // only on the form's first show.
            this.AddressList.Add(address);
            // Must follow the Address assignment, because PrepareAddressStatus compares every unit
            // against the unit at this.Address.
            this.PrepareAddressStatus();
            this.UpdateAddressLabel();
            // Clearing the boxes through the setters raises TextChanged, which also re-runs
            // UpdateButtonEnable; the explicit call below covers the case where the text was
            // already empty.
            this.SelectedFunctionNo = null;
            this.SelectedFunctionValue = null;
            // Empty "previous" values mean an unparsable first entry is replaced by an empty box.
            _oldFunctionNo = "";
            _oldFunctionValue = "";
            // With both boxes empty, Read and Setting start disabled.
            this.UpdateButtonEnable();

            //表示
            _ = base.ShowDialog(owner);

            //ダイアログ結果
            return DialogResult.OK;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// アドレスステータスの準備
        /// </summary>
        private void PrepareAddressStatus()
        {
            // アドレスステータス辞書を初期化
            this.AddressStatusDictionary.Clear();

            // 自機器属性取得
            var mainAttr = MainProcess.mtNetLibrary.UnitAttributeInfo[this.Address];

            // アドレス一覧に結果を追加
            for (var address = 1; address <= 50; address++)
            {
                // 機器属性を取得
                var oUnitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[address];

                // アドレス探索未実施の場合
                if (!MainProcess.mtNetLibrary.UnitAttributeInfo[address].IsSearchCompeleted)
                {
                    // A unit whose address search has not been completed is shown as Unknown,
                    // whatever its attributes are.
                    this.AddressStatusDictionary.Add(address, EAddressStatus.Unknown);
                    continue;
                }

                // 更新された機器属性から，対象機器かを判定
                if (LCFunctionItemSetting.IsTargetUnit(oUnitAttribute) && IsSpecialRelationships(mainAttr, oUnitAttribute))
                {
                    // Both checks must pass. For example, if the library accepts unit 7 but
                    // IsSpecialRelationships(main, unit 7) is false, unit 7 falls through to
                    // Invalid.
                    this.AddressStatusDictionary.Add(address, EAddressStatus.Target);
                }
                else
                {
                    // The loop covers addresses 1 to 50, which matches the control's ButtonStart
                    // of 1 and ButtonCount of 50. Clear at the top keeps these Add calls from
                    // failing on a repeat run.
                    this.AddressStatusDictionary.Add(address, EAddressStatus.Invalid);
                }
            }
        }

        /// <summary>
        /// 指定アドレスの機器が機能設定の対象かを判定
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        private bool IsTargetUnit(int address)
        {
            // The attribute is fetched before the communication probe, but it is only used if the
            // probe succeeds.
            var unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[address];

            // 機能NO 1 を読み込めない場合は対象外
            if (!IcFunctionItemSettingLib.LcFunctionItemMonitor(address, 1, out int _, out int _))
            {
                // The read of function 1 is a live exchange with the device. A unit that does not
                // answer is rejected before its type is even looked at.
                return false;
            }

            // The type check happens after the probe, so a unit must both answer and be a
            // supported type.
            return LCFunctionItemSetting.IsTargetUnit(unitAttribute);
        }

        #region イベント登録

        /// <summary>
        /// 表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LcFunctionItemSettingForm_Shown(object sender, EventArgs e)
        {
            // Setting Checked here raises CheckedChanged, which sets Individual mode and hides the
            // address panel through UpdateSettingState.
            this.IndividualSettingRadioButton.Checked = true;
            // The label is refreshed again after the form appears, using the Address that
            // ShowDialog set.
            this.UpdateAddressLabel();
        }

        /// <summary>
        /// 設定形態ラジオボタンのチェック切り替わり
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingStateRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is shared by both radio buttons. Switching modes raises it once for the
            // button losing its check and once for the one gaining it.
            var radioButton = sender as RadioButton;

            // Index 0 is the "Unchecked" image and index 1 is "Checked", matching the keys set in
            // InitializeComponent.
            radioButton.ImageIndex = 0;
            if (!radioButton.Checked)
            {
                // The button that just lost its check only swaps its image. The mode update runs
                // once, from the button that gained the check.
                return;
            }
            radioButton.ImageIndex = 1;

            if (IndividualSettingRadioButton.Checked)
            {
                this.SettingState = EICFunctionItemSettingState.Individual;
            }
            else if (this.MultiSettingRadioButton.Checked)
            {
                this.SettingState = EICFunctionItemSettingState.Multi;
            }

            // Resizes the form and shows or hides the address panel to suit the new mode.
            this.UpdateSettingState();
        }

        /// <summary>
        /// 設定形態ラジオボタンのクリック
        /// 選択状態で再度クリックされた場合，本関数にのみ入る．CheckedChangedは完了状態が変わらないので．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingStateRadioButton_Click(object sender, EventArgs e) => this.UpdateMultiAddress();

        /// <summary>
        /// 機能NO入力変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FunctionNo_TextChanged(object sender, EventArgs e) => this.UpdateButtonEnable();

        /// <summary>
        /// 機能値入力変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FunctionValue_TextChanged(object sender, EventArgs e) => this.UpdateButtonEnable();

        /// <summary>
        /// 機能NO入力終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FunctionNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This cast assumes the handler is attached only to TextBox controls, as the designer
            // does.
            var textBox = (TextBox)sender;

            // 入力値がない場合，何もしない．
            if (string.IsNullOrEmpty(textBox.Text))
            {
                // An empty box is allowed. It leaves _oldFunctionNo unchanged, and
                // UpdateButtonEnable keeps Read and Setting disabled.
                return;
            }

            // 入力値を数値に変換できるかを判定
            if (!int.TryParse(textBox.Text, out var num))
            {
                // エラーメッセージ
                _ = MessageForm.Show(MessageForm.MessageCode.W02201);

                // Reverts to the last value that passed validation. For example, typing "1x" after
                // "12" had been accepted brings "12" back.
                textBox.Text = _oldFunctionNo;
                return;
            }

            // 値の範囲制限
            num = Math.Max(num, MIN_FUNCTION_NO);
            // Clamps rather than rejects. For example, "300" becomes 255 and "-4" becomes 1.
            num = Math.Min(num, MAX_FUNCTION_NO);

            // 書式補正
            textBox.Text = num.ToString();
            // Only the normalized text is remembered, so later reverts always land on a number
            // within the range.
            _oldFunctionNo = textBox.Text;
        }

        /// <summary>
        /// 機能値入力終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FunctionValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same flow as FunctionNo_Validating, but with the 0–15 range and its own stored
            // previous value.
            var textBox = (TextBox)sender;

            // 入力値がない場合，何もしない．
            if (string.IsNullOrEmpty(textBox.Text))
            {
                return;
            }

            // 入力値を数値に変換できるかを判定
            if (!int.TryParse(textBox.Text, out var num))
            {
                // エラーメッセージ
                _ = MessageForm.Show(MessageForm.MessageCode.W02201);

                // Reverts to the last accepted value. When nothing has been accepted yet, the box
                // becomes empty.
                textBox.Text = _oldFunctionValue;
                return;
            }

            // 値の範囲制限
            num = Math.Max(num, MIN_FUNCTION_VALUE);
            // For example, "20" becomes 15 and "-1" becomes 0.
            num = Math.Min(num, MAX_FUNCTION_VALUE);

            // 書式補正
            textBox.Text = num.ToString();
            // The clamped text becomes the fallback for the next unparsable entry.
            _oldFunctionValue = textBox.Text;
        }

        /// <summary>
        /// アドレスボタン[▼]押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddressButton_Click(object sender, EventArgs e)
        {
            // アドレス切替のダイアログを表示する．
            var address = MainteAppliCommon.CallChangeAdrForm(this.Address);

            // 同じアドレスが選択された場合，変更なしとして何もしない．
            if (this.Address == address)
            {
                // Choosing the current address again keeps the typed number and value and the
                // multi-selection.
                return;
            }

            //  入力されたアドレスの接続機器が機能設定に対応していない場合，画面は切り替わらない．
            if (!this.IsTargetUnit(address))
            {
                // エラーメッセージ
                _ = MessageBox.Show(global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.BatchAcquisition_UnsupportedMsgForMonitor_UnitFunctionSetting, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // On rejection, Address, the boxes and the address list all keep their previous
                // state.
                return;
            }

            //状態初期化
            this.Address = address;
            // Address must already be updated here, because UpdateAddressLabel and
            // PrepareAddressStatus both read it.
            this.UpdateAddressLabel();
            // The number and value are cleared because they belonged to the previous unit.
            this.SelectedFunctionNo = null;
            this.SelectedFunctionValue = null;
            _oldFunctionNo = "";
            _oldFunctionValue = "";
            this.UpdateButtonEnable();
            // The multi-selection is reset to just the new address before the statuses are
            // rebuilt.
            this.AddressList.Clear();
            this.AddressList.Add(address);
            this.PrepareAddressStatus();
            // Pushes the new list and statuses into the grid so it reflects the new unit.
            this.UpdateMultiAddress();
        }

        /// <summary>
        /// アドレス一覧チェックの切り替わり
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddressLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Takes the control's list object as the form's list, so later writes in Multi mode
            // use exactly what is ticked in the grid.
            this.AddressList = this.MultiSelectAddressControl.AddressList;
            // In Multi mode, Setting is enabled only while at least one address is ticked.
            this.UpdateButtonEnable();
        }

        /// <summary>
        /// 個別設定モード.読込押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadButton_Click(object sender, EventArgs e)
        {
            // 画面を無効
            this.Enabled = false;

            // Read is enabled only when FunctionNo parses as an integer (see UpdateButtonEnable),
            // which is what makes .Value usable here.
            var funcNo = this.SelectedFunctionNo.Value;
            // Only the Address and FunctionNo captured at click time reach the worker, so later
            // edits do not affect this read.
            var argument = new ICFunctionItemMonitorArgs() { Address = this.Address, FunctionNo = funcNo };

            // 読込処理
            this.Monitor_BackgroundWorker.RunWorkerAsync(argument);
        }

        /// <summary>
        /// 設定押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingButton_Click(object sender, EventArgs e)
        {
            // Both values are parsed from the text boxes at click time. If either does not parse,
            // nothing happens.
            var funcNo = this.SelectedFunctionNo;
            var funcVal = this.SelectedFunctionValue;
            if (!(funcNo.HasValue && funcVal.HasValue))
            {
                return;
            }

            // The constructor creates an empty Address list, which the switch below fills
            // according to the mode.
            var arg = new ICFunctionItemSettingArgs
            {
                FunctionNo = funcNo.Value,
                FunctionValue = funcVal.Value
            };

            //引数追加
            switch (this.SettingState)
            {
                // Individual mode always sends exactly one address, which
                // SetIcFunctionItemIndividual reads as Address[0].
                case EICFunctionItemSettingState.Individual:
                    // 単体状態のアドレスを追加
                    arg.Address.Add(this.Address);
                    break;
                // Multi mode sends the ticked addresses in the grid's list order. That order
                // drives both the progress percentages and the sequence of writes.
                case EICFunctionItemSettingState.Multi:
                    // 複数状態のアドレスリストを追加
                    arg.Address.AddRange(this.AddressList);
                    break;
            }

            // The form is disabled before the question so the inputs cannot change while the user
            // is being asked.
            this.Enabled = false;

            // 確認メッセージ
            var dr = MessageForm.Show(MessageForm.MessageCode.Q02201, new object[] { MainteAppliCommon.GetAddressGroupString(arg.Address) });

            //確認メッセージでNoが返ってきた場合[設定]押下はキャンセルされる
            if (dr != DialogResult.Yes)
            {
                // Any answer other than Yes restores the form and starts no work.
                this.Enabled = true;
                return;
            }

            // 進捗ダイアログを表示
            this.WaitMonitorForm = new WaitMonitorForm(this.SettingState == EICFunctionItemSettingState.Multi);
            // Lets the dialog's cancel set _abortFlag. Only the Multi loop checks the flag,
            // between addresses.
            this.WaitMonitorForm.OnNotifyUserCanceled += new WaitMonitorForm.NotifyUserCancelEventHandler(this.UserCanceled);

            // 以下，メッセージ設定
            string message;
            // The message text and title are loaded from the message table before the dialog is
            // shown.
            message = MessageManager.GetMessage(MessageManager.MessageCode.M00802, new object[0]);
            this.WaitMonitorForm.SetMessage(message);

            // 進捗バースタイル設定
            this.WaitMonitorForm.SetProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Continuous);

            // 提示メッセージ設定(備考欄)
            message = MessageManager.GetMessage(MessageManager.MessageCode.M00101, new object[0]);
            // Sets the dialog's remark text.
            this.WaitMonitorForm.SetTitle(message);

            // BackgroundWorkerを起動
            this.Setting_BackgroundWorker.RunWorkerAsync(arg);

            // The worker is started before this modal call, which blocks until
            // Setting_RunWorkerCompleted hides and closes the dialog.
            this.WaitMonitorForm.ShowDialog(this);
        }

        /// <summary>
        /// 閉じる押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closes the dialog, which ends the ShowDialog call in the public overload.
            this.Close();
        }

        /// <summary>
        /// ユーザーキャンセルイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserCanceled(object sender, EventArgs e)
        {
            // Only requests a stop. The write in progress finishes, and any addresses not yet
            // reached keep their CommunicationError entry.
            this._abortFlag = true;
        }
        #endregion

        #region バックグランド処理

        #region モニタ

        /// <summary>
        /// 開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Monitor_DoWork(object sender, DoWorkEventArgs e)
        {
            // モニタ条件
            var arg = e.Argument as ICFunctionItemMonitorArgs;

            // モニタ
            var res = IcFunctionItemSettingLib.LcFunctionItemMonitor(arg.Address, arg.FunctionNo, out var resFuncNo, out var funcVal);
            // The device reports back which function number it answered. If that differs from the
            // request, the number counts as unassigned.
            var isEqFuncNoRes = arg.FunctionNo == resFuncNo;

            // モニタ結果
            var result = new ICFunctionItemMonitorResult(res, funcVal, isEqFuncNoRes);

            // The function value travels through the result's constructor argument named funcNo
            // and is stored in FunctionValue.
            e.Result = result;
        }

        /// <summary>
        /// 完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Monitor_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 中止ならば画面を有効に戻して終了．
            if (e.Error != null)
            {
                // An exception thrown in Monitor_DoWork shows up here as e.Error. The form is
                // re-enabled without a message.
                this.Enabled = true;
                return;
            }

            // モニタ結果
            var result = e.Result as ICFunctionItemMonitorResult;

            // 以下結果画面(モニタ結果が失敗)
            if (!result.Result)
            {
                // The library call reported failure, so the value box is left unchanged.
                MessageBox.Show(@Resources.BatchAcquisition_Monitor_Error, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // 以下結果画面(機能番号が取得した機能に割り当てられいない場合)
            else if (!result.IsFunctionAvailable)
            {
                // The message includes the current FunctionNo text, which is the number that was
                // requested.
                MessageBox.Show(string.Format(Resources.LcFunctionItemSettingForm_Monitor_FuncNo_NG, this.FunctionNo.Text));
            }
            else
            {
                // 結果画面
                this.SelectedFunctionValue = result.FunctionValue;
            }

            // 画面を有効
            this.Enabled = true;
        }

        #endregion

        #region 設定

        /// <summary>
        /// 開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Setting_DoWork(object sender, DoWorkEventArgs e)
        {
            // Every target begins as CommunicationError. Any address not processed, such as one
            // skipped after cancel, is reported that way.
            var result = new ICFunctionItemSettingResult();

            //対象アドレス選択の場合に，BackgroundWorker.ReportProgressが利用可能
            var backgroundWorker = sender as BackgroundWorker;

            // 引数から結果の格納先を取得
            var arg = e.Argument as ICFunctionItemSettingArgs;

            // 対象アドレスの結果を初期値(通信エラー)で追加
            arg.Address.ForEach(address => result.SettingResultList.Add(new ICFunctionItemSettingResult.SettingResult() { Address = address, Result = EICFunctionItemSettingResult.CommunicationError }));

            //結果に設定
            switch (this.SettingState)
            {
                case EICFunctionItemSettingState.Individual:
                    this.SetIcFunctionItemIndividual(backgroundWorker, arg, ref result);
                    break;
                case EICFunctionItemSettingState.Multi:
                    this.SetIcFunctionItemMulti(backgroundWorker, arg, ref result);
                    break;
            }

            // The arguments are kept with the result so the summary can show the function number
            // and value that were sent.
            result.SettingArgs = arg;
            e.Result = result;
        }

        /// <summary>
        /// 進捗報告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Setting_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // 進歩状況
            this.WaitMonitorForm.SetProgress(e.ProgressPercentage);

            //ReportProgressによって渡されたデータを取得
            if (e.UserState == null)
            {
                // Multi runs send null at the start and end, which moves only the bar and leaves
                // the address line unchanged.
                return;
            }

            // 機器情報タイトルメッセージ
            this.WaitMonitorForm.SetSubMessage(MessageManager.GetMessage(MessageManager.MessageCode.M00906, new object[]
            {
                string.Format(Resources.Common_AddressFormat, (int)e.UserState)
            }));
        }

        /// <summary>
        /// 終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Setting_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 進捗ダイアログを閉じる
            this.WaitMonitorForm.Hide();
            // The dialog is closed before the error check so that its ShowDialog in
            // SettingButton_Click always returns, even if the worker threw.
            this.WaitMonitorForm.Close();
            this.Enabled = true;

            // 中止ならば何もしない．
            if (e.Error != null)
            {
                // After an exception there is no summary, and _abortFlag is left as it was.
                return;
            }

            //Resultプロパティに設定した値を取得
            var result = e.Result as ICFunctionItemSettingResult;

            // 設定結果の表示
            this.DisplaySettingResult(result);

            // 中止フラグを初期化する
            this._abortFlag = false;
        }

        #endregion

        #endregion

        #region 個別・複数設定形態表示変更処理

        /// <summary>
        /// 設定形態（個別・複数）に応じたUI表示更新
        /// </summary>
        private void UpdateSettingState()
        {
            // The form's width is changed together with the panel's visibility so the address grid
            // takes up extra space instead of squeezing the settings.
            switch (this.SettingState)
            {
                case EICFunctionItemSettingState.Individual:
                    // The visibility check keeps the width from shrinking twice. For example, a
                    // 700-wide form with a 300-wide panel becomes 400 once, no matter how often
                    // Individual is applied.
                    if (this.AddrPanel.Visible)
                    {
                        this.Width = this.Width - this.AddrPanel.Width;
                        this.AddrPanel.Visible = false;
                    }
                    this.MultiSelectAddressControl.Enabled = false;
                    this.MultiSelectAddressControl.Visible = false;
                    break;
                case EICFunctionItemSettingState.Multi:
                    if (!this.AddrPanel.Visible)
                    {
                        // This branch mirrors the one above: the width grows by the panel width
                        // only when the panel was hidden.
                        this.Width = this.Width + this.AddrPanel.Width;
                        this.AddrPanel.Visible = true;
                    }
                    this.MultiSelectAddressControl.Enabled = true;
                    this.MultiSelectAddressControl.Visible = true;
                    break;
            }
            // Button rules depend on the mode, so they are re-checked after every switch.
            this.UpdateButtonEnable();
        }

        #endregion

        /// <summary>
        /// 単体動作 機能設定
        /// </summary>
        /// <param name="backgroundWorker"></param>
        /// <param name="arg"></param>
        /// <param name="result"></param>
        private void SetIcFunctionItemIndividual(BackgroundWorker backgroundWorker, ICFunctionItemSettingArgs arg, ref ICFunctionItemSettingResult result)
        {
            // Individual runs always carry exactly one address; see SettingButton_Click.
            var address = arg.Address[0];

            // アドレスをセット
            backgroundWorker.ReportProgress(0, address);

            //単体動作 機能設定
            var settingRes = IcFunctionItemSettingLib.SetFunctionItemSetting(address, MainProcess.mtNetLibrary.UnitAttributeInfo[address].AttributeCode, arg.FunctionNo, arg.FunctionValue);

            // 結果格納
            result.SettingResultList.Find(s => s.Address == address).Result = settingRes;
            // The library's result code replaces the CommunicationError placeholder set up in
            // Setting_DoWork.
            backgroundWorker.ReportProgress(100, address);
        }

        /// <summary>
        /// 一括動作 機能設定
        /// </summary>
        /// <param name="backgroundWorker"></param>
        /// <param name="arg"></param>
        /// <param name="result"></param>
        private void SetIcFunctionItemMulti(BackgroundWorker backgroundWorker, ICFunctionItemSettingArgs arg, ref ICFunctionItemSettingResult result)
        {
            // 設定対象の機器属性を宣言
            UnitAttribute oSettingTargetAttribute = default;

            // 進捗管理の設定
            var CurrentAdress = 0;

            // 機器属性読み込み対象アドレスをセット
            backgroundWorker.ReportProgress(0, null);

            // 自機器の機器属性取得
            var mainAttr = MainProcess.mtNetLibrary.UnitAttributeInfo[this.Address];

            // 選択された設定対象のアドレスを走査
            foreach (var settingTargetAddress in arg.Address)
            {
                // 画面で [キャンセル] ボタン押下を確認し，中断
                if (this._abortFlag)
                {
                    break;
                }

                // 設定対象のアドレスをセット
                backgroundWorker.ReportProgress((int)((CurrentAdress / (double)(arg.Address.Count)) * 100), settingTargetAddress);

                // 一括動作 機器属性読込 
                var monitorRes = IcFunctionItemSettingLib.MonitorAndCheckUnitAttribute(settingTargetAddress, out oSettingTargetAttribute, LCFunctionItemSetting.IsTargetUnit);
                if (monitorRes == EICFunctionItemSettingResult.Success)
                {
                    // 判定
                    if (IsSpecialRelationships(mainAttr, oSettingTargetAttribute!))
                    {
                        // 単体動作 機能設定
                        monitorRes = IcFunctionItemSettingLib.SetFunctionItemSetting(settingTargetAddress, oSettingTargetAttribute.AttributeCode, arg.FunctionNo, arg.FunctionValue);
                    }
                    else
                    {
                        monitorRes = EICFunctionItemSettingResult.FunctionValueError;
                    }
                }

                // 結果格納
                result.SettingResultList.Find(s => s.Address == settingTargetAddress).Result = monitorRes;
                // The counter moves after each processed address, so the percentage after the last
                // address is exactly 100.
                CurrentAdress++;
                backgroundWorker.ReportProgress((int)((CurrentAdress / (double)(arg.Address.Count)) * 100), settingTargetAddress);
            }

            // 機器属性読込完了
            backgroundWorker.ReportProgress(100, null);
        }

        #region 結果メッセージ表示処理

        /// <summary>
        /// 設定結果の表示
        /// </summary>
        /// <param name="result"></param>
        private void DisplaySettingResult(ICFunctionItemSettingResult result)
        {
            // 以下結果画面
            var sb = new StringBuilder();
            // Groups are appended in a fixed order: Success, CommunicationError,
            // AccessDeniedError, UnSupportError, FunctionValueError, then Critical. A result code
            // outside these six never appears in the summary.
            sb.Append(this.AppendMultiSettingResult(result, EICFunctionItemSettingResult.Success, MessageManager.MessageCode.M00901));
            sb.Append(this.AppendMultiSettingResult(result, EICFunctionItemSettingResult.CommunicationError, MessageManager.MessageCode.M00902));
            sb.Append(this.AppendMultiSettingResult(result, EICFunctionItemSettingResult.AccessDeniedError, MessageManager.MessageCode.M00905));
            sb.Append(this.AppendMultiSettingResult(result, EICFunctionItemSettingResult.UnSupportError, MessageManager.MessageCode.M02301));
            sb.Append(this.AppendMultiSettingResult(result, EICFunctionItemSettingResult.FunctionValueError, MessageManager.MessageCode.M02302));
            sb.Append(this.AppendMultiSettingResult(result, EICFunctionItemSettingResult.Critical, MessageManager.MessageCode.M00904));
            // Trim removes the blank lines left after the last group.
            var msg = sb.ToString().Trim();
            if (string.IsNullOrEmpty(msg))
            {
                // When nothing was collected, for example because the target list was empty, no
                // dialog is shown.
                return;
            }

            // メッセージレベル判定
            if (this.GetMessageBoxIcon(result) == MessageBoxIcon.Error)
            {
                _ = MessageForm.Show(this, MessageForm.MessageCode.E02202, new object[] { msg });
            }
            else
            {
                // All other outcomes, communication errors included, use the informational
                // message.
                _ = MessageForm.Show(this, MessageForm.MessageCode.I02201, new object[] { msg });
            }
        }

        /// <summary>
        /// 設定結果の追加
        /// </summary>
        /// <param name="result"></param>
        /// <param name="settingResultCode"></param>
        /// <param name="messageCode"></param>
        /// <returns></returns>
        private string AppendMultiSettingResult(ICFunctionItemSettingResult result, EICFunctionItemSettingResult settingResultCode, MessageManager.MessageCode messageCode)
        {
            // Returns an empty string when no address has this code, so that group adds nothing to
            // the summary.
            var msgRes = "";
            var addresses = new List<int>();

            // リストから取得
            result.SettingResultList.FindAll(s => s.Result == settingResultCode).ForEach(s => addresses.Add(s.Address));
            if (addresses.Count != 0)
            {
                // Fills in three values: the joined addresses, then the function number and value
                // taken from the stored arguments.
                msgRes = MessageManager.GetMessage(messageCode, new object[] { this.AddressListToString(addresses), result.SettingArgs.FunctionNo, result.SettingArgs.FunctionValue });
                // Two line breaks leave a blank line between groups.
                msgRes += System.Environment.NewLine + System.Environment.NewLine;
            }
            return msgRes;
        }

        /// <summary>
        /// アドレスから文字列を取得
        /// リストからアドレス取得
        /// </summary>
        /// <param name="addressList"></param>
        /// <returns></returns>
        private string AddressListToString(List<int> addressList)
        {
            // アドレスリストがない場合
            if (addressList.Count == 0)
            {
                // Callers here pass only non-empty lists, but an empty list still gives an empty
                // string.
                return "";
            }

            // For example, [3, 5, 7] becomes the first address in Common_AddressFormat, followed
            // by 5 and then 7, each in the POWER_COMMA format.
            var sb = new StringBuilder();

            // 最初のアドレス
            sb.Append(string.Format(Resources.Common_AddressFormat, addressList[0]));

            // 繋げて取得する場合
            for (var i = 1; i < addressList.Count; i++)
            {
                sb.Append(string.Format(Resources.POWER_COMMA, addressList[i]));
            }
            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// 処理結果に応じたメッセージボックスアイコンの取得
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private MessageBoxIcon GetMessageBoxIcon(ICFunctionItemSettingResult result)
        {
            // None is the default. Only AccessDeniedError changes it.
            var icon = MessageBoxIcon.None;

            if (result.SettingResultList.Find(s => s.Result == EICFunctionItemSettingResult.AccessDeniedError) != null)
            {
                // Only the presence of an AccessDeniedError matters, not how many addresses
                // returned it.
                icon = MessageBoxIcon.Hand;
            }
            return icon;
        }

        #endregion

        #region 使用方法

        /// <summary>
        /// 選択中の機能NO
        /// </summary>
        private int? SelectedFunctionNo
        {
            // Returns null for empty or non-numeric text. Range limits are applied only by the
            // Validating handlers.
            get => this.ToNullableInt(this.FunctionNo.Text);
            // Setting null clears the box. Either assignment raises TextChanged and so refreshes
            // which buttons are enabled.
            set => this.FunctionNo.Text = value.HasValue ? value.ToString() : "";
        }

        /// <summary>
        /// 選択中の機能値
        /// </summary>
        private int? SelectedFunctionValue
        {
            get => this.ToNullableInt(this.FunctionValue.Text);
            // Same behaviour as SelectedFunctionNo, but for the value box.
            set => this.FunctionValue.Text = value.HasValue ? value.Value.ToString() : "";
        }

        /// <summary>
        /// 文字列から整数型に変換
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private int? ToNullableInt(string text)
        {
            // Uses int.TryParse's default rules, so text such as " 12 " also parses.
            if (!int.TryParse(text, out var ret))
            {
                return null;
            }
            return ret;
        }

        /// <summary>
        /// 読込・設定ボタンの活性状態を更新
        /// </summary>
        private void UpdateButtonEnable()
        {
            // Validity here means only that the text parses. Out-of-range text such as "999" still
            // enables the buttons until validation clamps it.
            var isFunctionNoValid = this.ToNullableInt(this.FunctionNo.Text).HasValue;
            var isFunctionValueValid = this.ToNullableInt(this.FunctionValue.Text).HasValue;
            if (this.SettingState == EICFunctionItemSettingState.Individual)
            {
                // A read needs only a function number.
                this.ReadButton.Enabled = isFunctionNoValid;
                this.SettingButton.Enabled = (isFunctionNoValid && isFunctionValueValid);
            }
            else
            {
                //複数アドレス選択の場合は[読込]ボタン押下不可
                this.ReadButton.Enabled = false;
                // Multi writes also need at least one address ticked in the grid.
                this.SettingButton.Enabled = (isFunctionNoValid && isFunctionValueValid && this.MultiSelectAddressControl.AddressList.Any());
            }
        }

        /// <summary>
        /// アドレス選択コントロールの更新
        /// </summary>
        private void UpdateMultiAddress()
        {
            // Multi mode writes whatever list the control holds, so after an address change the
            // grid is pointed back at the form's one-address list.
            this.MultiSelectAddressControl.AddressList = this.AddressList;
            // Gives the grid the statuses that PrepareAddressStatus built.
            this.MultiSelectAddressControl.AddressStatusDictionary = this.AddressStatusDictionary;
        }

        /// <summary>
        /// アドレス単位で対象となる関係性か判定する．
        /// 自機器の属性コードが129の場合，判定対象も属性コード129のみ対象．
        /// それ以外の場合，判定対象が属性コード137，または属性コード128かつ型式コード127なら対象．
        /// </summary>
        /// <param name="oMainAttribute">機器属性 自アドレス</param>
        /// <param name="oUnitAttribute">機器属性 判定対象アドレス</param>
        /// <returns></returns>
        private bool IsSpecialRelationships(UnitAttribute oMainAttribute, UnitAttribute oUnitAttribute)
        {
            // 自機器の属性コードが129の場合
            if (oMainAttribute.AttributeCode == 129)
            {
                // 判定対象も属性コード129の場合
                return (oUnitAttribute.AttributeCode == 129);
            }

            // 判定対象の属性コードが137
            if (oUnitAttribute.AttributeCode == 137)
            {
                // When the main unit is not 129, any 137 target is accepted, whatever its type
                // code.
                return true;
            }

            // 判定対象の属性コードが128かつ型式コードが127の場合
            return (oUnitAttribute.AttributeCode == 128 && oUnitAttribute.TypeCode == 127);
        }

        #endregion

        #region ウインドウ処理

        /// <summary>
        /// アドレスラベルの更新
        /// </summary>
        private void UpdateAddressLabel()
        {
            // The name comes from the stored unit attributes for the current Address. Nothing is
            // read from the device here.
            this.AddressName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[Address].AttributeName;
            // The number is formatted with the shared Common_NumberFormat resource.
            this.AddressNo.Text = Address.ToString(Resources.Common_NumberFormat);
        }

        #endregion

        #region 内部クラス

        /// <summary>
        /// 読込引数
        /// </summary>
        private class ICFunctionItemMonitorArgs
        {
            /// <summary>
            /// アドレス
            /// </summary>
            public int Address { get; set; }

            /// <summary>
            /// 機能NO
            /// </summary>
            public int FunctionNo { get; set; }
        }

        /// <summary>
        /// 読込結果
        /// </summary>
        private class ICFunctionItemMonitorResult
        {
            /// <summary>
            /// 読込結果
            /// </summary>
            public bool Result { get; set; }

            /// <summary>
            /// 機能値
            /// </summary>
            public int FunctionValue { get; set; }

            /// <summary>
            /// 機能NOが割り当てられているか
            /// </summary>
            public bool IsFunctionAvailable { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="result"></param>
            /// <param name="funcNo"></param>
            /// <param name="isFuncAvail"></param>
            public ICFunctionItemMonitorResult(bool result, int funcNo, bool isFuncAvail)
            {
                // The constructor argument stores into Result as given.
                Result = result;
                // The second argument is stored as the function value. Monitor_DoWork passes the
                // value it read here.
                FunctionValue = funcNo;
                // Set from the comparison between the requested and returned function numbers.
                IsFunctionAvailable = isFuncAvail;
            }
        }

        /// <summary>
        /// 設定引数
        /// </summary>
        private class ICFunctionItemSettingArgs
        {
            /// <summary>
            /// 対象アドレス
            /// </summary>
            public List<int> Address { get; set; }

            /// <summary>
            /// 機能NO
            /// </summary>
            public int FunctionNo { get; set; }

            /// <summary>
            /// 機能値
            /// </summary>
            public int FunctionValue { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ICFunctionItemSettingArgs()
            {
                // Created here so the mode switch in SettingButton_Click can add to the list right
                // away.
                Address = new List<int>();
            }
        }

        /// <summary>
        /// 設定結果
        /// </summary>
        private class ICFunctionItemSettingResult
        {
            /// <summary>
            /// 設定引数
            /// </summary>
            public ICFunctionItemSettingArgs SettingArgs { get; set; }

            /// <summary>
            /// アドレスごとの設定結果
            /// </summary>
            public List<SettingResult> SettingResultList { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ICFunctionItemSettingResult()
            {
                // Filled by Setting_DoWork with one placeholder per target address.
                SettingResultList = new List<SettingResult>();
            }

            /// <summary>
            /// アドレス単位の設定結果
            /// </summary>
            public class SettingResult
            {
                /// <summary>
                /// アドレス
                /// </summary>
                public int Address { get; set; }

                /// <summary>
                /// 結果
                /// </summary>
                public EICFunctionItemSettingResult Result { get; set; }

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public SettingResult()
                {
                    // Every field is assigned right away by the object initializer in
                    // Setting_DoWork.
                    Address = 0;
                    // Defaults to CommunicationError, so an address that is never processed
                    // reports as a communication failure.
                    Result = EICFunctionItemSettingResult.CommunicationError;
                }
            }
        }

        /// <summary>
        /// 設定形態
        /// </summary>
        private enum EICFunctionItemSettingState : int
        {
            /// <summary>
            /// Individual mode writes only to the form's current Address and allows reading.
            /// </summary>
            Individual = 0,
            /// <summary>
            /// Multi mode writes to the ticked addresses and disables reading.
            /// </summary>
            Multi = 1,
        }

        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// The ImageList is created with this container, so the components.Dispose call in Dispose
        /// frees it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox AddressGroupBox;
        private GradientLabel AddressNoLabel;
        private GradientLabel AddressNo;
        private System.Windows.Forms.Button AddressButton;
        private GradientLabel AddressName;
        private GradientLabel AddressNameLabel;
        private System.Windows.Forms.Button ReadButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button SettingButton;
        private System.Windows.Forms.TextBox FunctionValue;
        private System.Windows.Forms.GroupBox FunctionGroupBox;
        private System.Windows.Forms.Label FunctionNoLabel;
        private System.Windows.Forms.Label FunctionValueLabel;
        private System.Windows.Forms.TextBox FunctionNo;
        /// <summary>
        /// Its DoWork and RunWorkerCompleted handlers are connected in InitializeComponent. This
        /// worker does not report progress.
        /// </summary>
        private System.ComponentModel.BackgroundWorker Monitor_BackgroundWorker;
        /// <summary>
        /// This worker reports progress, which drives Setting_ProgressChanged and the progress
        /// dialog.
        /// </summary>
        private System.ComponentModel.BackgroundWorker Setting_BackgroundWorker;
        private System.Windows.Forms.Panel ButtonPanel;
        private System.Windows.Forms.ImageList RadioButtonImageList;
        private System.Windows.Forms.GroupBox SettingStateGroupBox;
        private System.Windows.Forms.RadioButton IndividualSettingRadioButton;
        private System.Windows.Forms.RadioButton MultiSettingRadioButton;
        private MultiSelectAddressControl MultiSelectAddressControl;
        private System.Windows.Forms.Panel SettingPanel;
        private System.Windows.Forms.Panel AddrPanel;
        private System.Windows.Forms.GroupBox AddressSelectGroupBox;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container's components are released here. Child controls are released by
            // the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call must always run so the form's own handle and controls are released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LcFunctionItemSettingForm));
            this.Monitor_BackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.Setting_BackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.RadioButtonImageList = new System.Windows.Forms.ImageList(this.components);
            this.SettingPanel = new System.Windows.Forms.Panel();
            this.AddressGroupBox = new System.Windows.Forms.GroupBox();
            this.AddressNoLabel = new GradientLabel();
            this.AddressNo = new GradientLabel();
            this.AddressButton = new System.Windows.Forms.Button();
            this.AddressName = new GradientLabel();
            this.AddressNameLabel = new GradientLabel();
            this.FunctionGroupBox = new System.Windows.Forms.GroupBox();
            this.FunctionValue = new System.Windows.Forms.TextBox();
            this.FunctionNo = new System.Windows.Forms.TextBox();
            this.FunctionValueLabel = new System.Windows.Forms.Label();
            this.FunctionNoLabel = new System.Windows.Forms.Label();
            this.SettingStateGroupBox = new System.Windows.Forms.GroupBox();
            this.MultiSettingRadioButton = new System.Windows.Forms.RadioButton();
            this.IndividualSettingRadioButton = new System.Windows.Forms.RadioButton();
            this.AddrPanel = new System.Windows.Forms.Panel();
            this.AddressSelectGroupBox = new System.Windows.Forms.GroupBox();
            this.MultiSelectAddressControl = new MultiSelectAddressControl();
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.ReadButton = new System.Windows.Forms.Button();
            this.SettingButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SettingPanel.SuspendLayout();
            this.AddressGroupBox.SuspendLayout();
            this.FunctionGroupBox.SuspendLayout();
            this.SettingStateGroupBox.SuspendLayout();
            this.AddrPanel.SuspendLayout();
            this.AddressSelectGroupBox.SuspendLayout();
            this.ButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Monitor_BackgroundWorker
            // 
            this.Monitor_BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Monitor_DoWork);
            this.Monitor_BackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Monitor_RunWorkerCompleted);
            // 
            // Setting_BackgroundWorker
            // 
            this.Setting_BackgroundWorker.WorkerReportsProgress = true;
            this.Setting_BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Setting_DoWork);
            this.Setting_BackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Setting_ProgressChanged);
            this.Setting_BackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Setting_RunWorkerCompleted);
            // 
            // RadioButtonImageList
            // 
            this.RadioButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("RadioButtonImageList.ImageStream")));
            this.RadioButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.RadioButtonImageList.Images.SetKeyName(0, "Unchecked");
            this.RadioButtonImageList.Images.SetKeyName(1, "Checked");
            // 
            // SettingPanel
            // 
            this.SettingPanel.Controls.Add(this.AddressGroupBox);
            this.SettingPanel.Controls.Add(this.FunctionGroupBox);
            this.SettingPanel.Controls.Add(this.SettingStateGroupBox);
            resources.ApplyResources(this.SettingPanel, "SettingPanel");
            this.SettingPanel.Name = "SettingPanel";
            // 
            // AddressGroupBox
            // 
            this.AddressGroupBox.Controls.Add(this.AddressNoLabel);
            this.AddressGroupBox.Controls.Add(this.AddressNo);
            this.AddressGroupBox.Controls.Add(this.AddressButton);
            this.AddressGroupBox.Controls.Add(this.AddressName);
            this.AddressGroupBox.Controls.Add(this.AddressNameLabel);
            resources.ApplyResources(this.AddressGroupBox, "AddressGroupBox");
            this.AddressGroupBox.Name = "AddressGroupBox";
            this.AddressGroupBox.TabStop = false;
            // 
            // AddressNoLabel
            // 
            this.AddressNoLabel.BackColor = System.Drawing.SystemColors.Window;
            this.AddressNoLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.AddressNoLabel, "AddressNoLabel");
            this.AddressNoLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.AddressNoLabel.Name = "AddressNoLabel";
            // 
            // AddressNo
            // 
            this.AddressNo.BackColor = System.Drawing.SystemColors.Window;
            this.AddressNo.BackColor2 = System.Drawing.SystemColors.Window;
            this.AddressNo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.AddressNo, "AddressNo");
            this.AddressNo.Name = "AddressNo";
            // 
            // AddressButton
            // 
            resources.ApplyResources(this.AddressButton, "AddressButton");
            this.AddressButton.Name = "AddressButton";
            this.AddressButton.UseVisualStyleBackColor = true;
            this.AddressButton.Click += new System.EventHandler(this.AddressButton_Click);
            // 
            // AddressName
            // 
            this.AddressName.BackColor = System.Drawing.SystemColors.Window;
            this.AddressName.BackColor2 = System.Drawing.SystemColors.Window;
            this.AddressName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.AddressName, "AddressName");
            this.AddressName.Name = "AddressName";
            // 
            // AddressNameLabel
            // 
            this.AddressNameLabel.BackColor = System.Drawing.SystemColors.Window;
            this.AddressNameLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.AddressNameLabel, "AddressNameLabel");
            this.AddressNameLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.AddressNameLabel.Name = "AddressNameLabel";
            // 
            // FunctionGroupBox
            // 
            this.FunctionGroupBox.Controls.Add(this.FunctionValue);
            this.FunctionGroupBox.Controls.Add(this.FunctionNo);
            this.FunctionGroupBox.Controls.Add(this.FunctionValueLabel);
            this.FunctionGroupBox.Controls.Add(this.FunctionNoLabel);
            resources.ApplyResources(this.FunctionGroupBox, "FunctionGroupBox");
            this.FunctionGroupBox.Name = "FunctionGroupBox";
            this.FunctionGroupBox.TabStop = false;
            // 
            // FunctionValue
            // 
            resources.ApplyResources(this.FunctionValue, "FunctionValue");
            this.FunctionValue.Name = "FunctionValue";
            this.FunctionValue.TextChanged += new System.EventHandler(this.FunctionValue_TextChanged);
            this.FunctionValue.Validating += new System.ComponentModel.CancelEventHandler(this.FunctionValue_Validating);
            // 
            // FunctionNo
            // 
            resources.ApplyResources(this.FunctionNo, "FunctionNo");
            this.FunctionNo.Name = "FunctionNo";
            this.FunctionNo.TextChanged += new System.EventHandler(this.FunctionNo_TextChanged);
            this.FunctionNo.Validating += new System.ComponentModel.CancelEventHandler(this.FunctionNo_Validating);
            // 
            // FunctionValueLabel
            // 
            resources.ApplyResources(this.FunctionValueLabel, "FunctionValueLabel");
            this.FunctionValueLabel.Name = "FunctionValueLabel";
            // 
            // FunctionNoLabel
            // 
            resources.ApplyResources(this.FunctionNoLabel, "FunctionNoLabel");
            this.FunctionNoLabel.Name = "FunctionNoLabel";
            // 
            // SettingStateGroupBox
            // 
            this.SettingStateGroupBox.Controls.Add(this.MultiSettingRadioButton);
            this.SettingStateGroupBox.Controls.Add(this.IndividualSettingRadioButton);
            resources.ApplyResources(this.SettingStateGroupBox, "SettingStateGroupBox");
            this.SettingStateGroupBox.Name = "SettingStateGroupBox";
            this.SettingStateGroupBox.TabStop = false;
            // 
            // MultiSettingRadioButton
            // 
            resources.ApplyResources(this.MultiSettingRadioButton, "MultiSettingRadioButton");
            this.MultiSettingRadioButton.ImageList = this.RadioButtonImageList;
            this.MultiSettingRadioButton.Name = "MultiSettingRadioButton";
            this.MultiSettingRadioButton.UseVisualStyleBackColor = true;
            this.MultiSettingRadioButton.CheckedChanged += new System.EventHandler(this.SettingStateRadioButton_CheckedChanged);
            this.MultiSettingRadioButton.Click += new System.EventHandler(this.SettingStateRadioButton_Click);
            // 
            // IndividualSettingRadioButton
            // 
            resources.ApplyResources(this.IndividualSettingRadioButton, "IndividualSettingRadioButton");
            this.IndividualSettingRadioButton.ImageList = this.RadioButtonImageList;
            this.IndividualSettingRadioButton.Name = "IndividualSettingRadioButton";
            this.IndividualSettingRadioButton.UseVisualStyleBackColor = true;
            this.IndividualSettingRadioButton.CheckedChanged += new System.EventHandler(this.SettingStateRadioButton_CheckedChanged);
            // 
            // AddrPanel
            // 
            this.AddrPanel.Controls.Add(this.AddressSelectGroupBox);
            resources.ApplyResources(this.AddrPanel, "AddrPanel");
            this.AddrPanel.Name = "AddrPanel";
            // 
            // AddressSelectGroupBox
            // 
            this.AddressSelectGroupBox.Controls.Add(this.MultiSelectAddressControl);
            resources.ApplyResources(this.AddressSelectGroupBox, "AddressSelectGroupBox");
            this.AddressSelectGroupBox.Name = "AddressSelectGroupBox";
            this.AddressSelectGroupBox.TabStop = false;
            // 
            // MultiSelectAddressControl
            // 
            this.MultiSelectAddressControl.ButtonColumn = 10;
            this.MultiSelectAddressControl.ButtonCount = 50;
            this.MultiSelectAddressControl.ButtonMargin = new System.Drawing.Size(3, 3);
            this.MultiSelectAddressControl.ButtonSize = new System.Drawing.Size(45, 30);
            this.MultiSelectAddressControl.ButtonStart = 1;
            resources.ApplyResources(this.MultiSelectAddressControl, "MultiSelectAddressControl");
            this.MultiSelectAddressControl.Name = "MultiSelectAddressControl";
            this.MultiSelectAddressControl.CheckedChanged += new System.EventHandler(this.AddressLabel_CheckedChanged);
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Controls.Add(this.ReadButton);
            this.ButtonPanel.Controls.Add(this.SettingButton);
            this.ButtonPanel.Controls.Add(this.CloseButton);
            this.ButtonPanel.Name = "ButtonPanel";
            // 
            // ReadButton
            // 
            resources.ApplyResources(this.ReadButton, "ReadButton");
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.UseVisualStyleBackColor = true;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SettingButton
            // 
            resources.ApplyResources(this.SettingButton, "SettingButton");
            this.SettingButton.Name = "SettingButton";
            this.SettingButton.UseVisualStyleBackColor = true;
            this.SettingButton.Click += new System.EventHandler(this.SettingButton_Click);
            // 
            // CloseButton
            // 
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // LcFunctionItemSettingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ButtonPanel);
            this.Controls.Add(this.SettingPanel);
            this.Controls.Add(this.AddrPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LcFunctionItemSettingForm";
            this.Shown += new System.EventHandler(this.LcFunctionItemSettingForm_Shown);
            this.SettingPanel.ResumeLayout(false);
            this.AddressGroupBox.ResumeLayout(false);
            this.FunctionGroupBox.ResumeLayout(false);
            this.FunctionGroupBox.PerformLayout();
            this.SettingStateGroupBox.ResumeLayout(false);
            this.AddrPanel.ResumeLayout(false);
            this.AddressSelectGroupBox.ResumeLayout(false);
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
