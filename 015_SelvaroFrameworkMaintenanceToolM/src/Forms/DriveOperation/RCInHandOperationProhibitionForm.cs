/*
 * Lets the user pick a unit range (all units, series addresses or individual addresses), choose
 * which operations to prohibit and for how long, and then check, set or monitor that prohibition
 * on the units. Each button starts one background run: a new RCInHandOperationProhibition object
 * is stored in _Library, _WorkerStatus records the kind of run, the worker is started, and a modal
 * wait form stays up until the run completes. _WorkerStatus and _Library are read by DoWork, by
 * the completion handler and by OutputMessage, so both must be set before RunWorkerAsync is
 * called. A check that passes and is confirmed by the user chains straight into a setting run over
 * the addresses that passed.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using MessageManager = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common.MessageManager;
using OperationProhibitionStatusModel = Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationProhibitionStatusModel;
using RCInHandOperationProhibition = Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation.RCInHandOperationProhibition;
using RCInHandOperationProhibitionResultModel = Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation.RCInHandOperationProhibitionResultModel;

#endregion

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    /// <summary>
    /// RC-InHand運転禁止フォーム
    /// <para>作成日：2020.01 新規作成</para>
    /// </summary>
    public class RCInHandOperationProhibitionForm : AbstractForm
    {

        #region Interface

        #endregion

        #region Serializable Class / Structure
        /// <summary>
        /// BackGroundWorker処理(チェック)用の引数クラス
        /// </summary>
        private class BackgroundWorkerCheckParameter
        {
            /// <summary>
            /// 処理対象アドレスラスト
            /// </summary>
            public List<int> TargetUnitList { get; set; }
            /// <summary>
            /// 連動ではない場合false
            /// </summary>
            public bool IsSeries { get; set; }
        }

        /// <summary>
        /// BackGroundWorker処理(設定)用の引数クラス
        /// </summary>
        private class BackgroundWorkerSettingParameter
        {
            /// <summary>
            /// 処理対象アドレスラスト
            /// </summary>
            public List<int> TargetUnitList { get; set; }
            /// <summary>
            /// RC-InHand運転禁止データ
            /// </summary>
            public OperationProhibitionStatusModel Status { get; set; }
            /// <summary>
            /// タイム
            /// </summary>
            public int Time { get; set; }
        }
        #endregion

        #region Enum

        /// <summary>
        /// 処理状態
        /// </summary>
        private enum WorkerStateEnum
        {
            /// <summary>
            /// チェック開始
            /// </summary>
            Check,
            /// <summary>
            /// 設定開始
            /// </summary>
            Setting,
            /// <summary>
            /// 監視開始
            /// </summary>
            Monitor
        }
        #endregion

        #region Constant

        #endregion

        #region Private Field
        /// <summary>
        /// ウインドウの背景
        /// </summary>
        private WaitMonitorForm _WaitForm;
        /// <summary>
        /// 共通クラス
        /// </summary>
        private RCInHandOperationProhibition _Library;
        /// <summary>
        /// 最後に選択した系統アドレス
        /// </summary>
        private List<int> _LastSelectSeriesAddressList;
        /// <summary>
        /// 最後に選択した個別アドレス
        /// </summary>
        private List<int> _LastSelectIndivisualAddressList;
        /// <summary>
        /// 処理状態
        /// </summary>
        private WorkerStateEnum _WorkerStatus;
        #endregion

        #region Constructor

        /// <summary>
        /// Creates the controls, then starts both remembered selections and the address control
        /// with empty lists, so the first range switch never stores or restores a null list.
        /// </summary>
        public RCInHandOperationProhibitionForm()
        {
            InitializeComponent();

            _LastSelectSeriesAddressList = new List<int>();
            _LastSelectIndivisualAddressList = new List<int>();
            // The address control starts with no addresses selected, which matches the designer's
            // default range until the range control raises its first change.
            _multiSelectAddressControl.AddressList = new List<int>();
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// 設定範囲チックが入ったときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _operationProhibitionSetRangeSettingControl_CheckedChanged(Object sender, OperationProhibitionSetRangeSettingControl.SetRangeSettingCheckedChangedEventArgs e)
        {
            //選択されていた設定範囲を判定
            ReservationAddressList(e.LastSetRange);
            //設定範囲によってスイッチの表示を切り替え
            SwichAddress(_operationProhibitionSetRangeSettingControl.SetRange);
        }

        /// <summary>
        /// チェックボックスにチェックが入った際のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _multiSelectAddressControl_CheckedChanged(object sender, EventArgs e)
        {
            // In the All range this handler leaves the setting button alone, because SwichAddress
            // has already enabled it and no addresses are picked in that mode.
            switch (_operationProhibitionSetRangeSettingControl.SetRange)
            {
                case OperationProhibitionSetRangeSettingControl.SetRangeEnum.Series:
                case OperationProhibitionSetRangeSettingControl.SetRangeEnum.Indivisual:
                    {
                        //アドレスが選択されていないときはボタンを無効に
                        if (_multiSelectAddressControl.AddressList.Count > 0)
                        {
                            // Series and individual ranges need at least one selected address. For
                            // example, unticking the last of two picked units drops the count to 0
                            // and disables the button.
                            _settingButton.Enabled = true;
                        } else
                        {
                            _settingButton.Enabled = false;
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// 数値UpDown1にフォーカスが来た際のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _time_NumericUpDown1_Enter(object sender, EventArgs e)
        {
            //全選択後の値を書く
            NumericUpDownSelect(sender);
        }

        /// <summary>
        /// 数値UpDown1にマウスが来た際のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _time_NumericUpDown1_Click(object sender, EventArgs e)
        {
            //全選択後の値を書く
            NumericUpDownSelect(sender);
        }

        /// <summary>
        /// 運転禁止チェックボックスにチェックが入れられたときの時間入力可否判定イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void operationProhibitionSettingControl_CheckedChanged(object sender, EventArgs e)
        {
            //いずれかの運転禁止にチェックがあれば数値DownUpを有効に
            var isProhibition = false;
            // Walks every child of the target group box. The labels in that box fail the cast and
            // are skipped, so only the six prohibition setting controls count.
            foreach (Control control in _operationProhibitionTargetGroupBox.Controls)
            {
                var settingControl = control as OperationProhibitionSettingControl;
                if (settingControl != null)
                {
                    // The OR makes the result true as soon as any one control is prohibited. One
                    // ticked item out of six is enough to enable the time field.
                    isProhibition |= settingControl.IsProhibition;
                }
            }
            // When the field is disabled it keeps its last value, and BackgroundWorkerSetting
            // still reads that value.
            _time_NumericUpDown1.Enabled = isProhibition;
        }

        /// <summary>
        /// 設定ボタンを押したときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _settingButton_Click(object sender, EventArgs e)
        {
            //チェック処理
            BackgroundWorkerCheck();
        }

        /// <summary>
        /// 監視ボタンを押したときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _monitorButton_Click(object sender, EventArgs e)
        {
            //監視処理
            BackgroundWorkerMonitor();
        }

        /// <summary>
        /// 終了ボタンを押したときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _close_Button_Click(object sender, EventArgs e)
        {
            // Closes only this form. A run that is in progress keeps the wait form modal on top,
            // so this button cannot be clicked until that run ends.
            Close();
        }
        #endregion

        #region BackgroundWorker

        /// <summary>
        /// BackgroundWorker Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _waitForm_OnNotifyUserCanceled(Object sender, EventArgs e)
        {
            // Cancelling the wait form only asks the library to stop. The run still finishes
            // through DoWork and RunWorkerCompleted, which then see IsCancel on the result.
            if (_Library != null)
            {
                _Library.Cancel();
            }
        }

        /// <summary>
        /// BackgroundWorker ProgressChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _Library_OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Re-raises the library's progress through the worker. ReportProgress posts to the
            // thread that started the worker, so _backgroundWorker_ProgressChanged can touch the
            // wait form on the UI thread.
            _backgroundWorker.ReportProgress(e.ProgressPercentage, e.UserState);
        }

        /// <summary>
        /// BackgroundWorker DoWork
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The run kind was set by the caller just before RunWorkerAsync. Check and Setting
            // read their parameter object from e.Argument, while Monitor takes no argument.
            switch (_WorkerStatus)
            {
                case WorkerStateEnum.Check:
                    {
                        var param = e.Argument as BackgroundWorkerCheckParameter;
                        // IsSeries tells the library whether the target list holds series
                        // addresses rather than individual unit addresses.
                        _Library.StartCheck(param.TargetUnitList, param.IsSeries);
                        break;
                    }
                case WorkerStateEnum.Setting:
                    {
                        var param = e.Argument as BackgroundWorkerSettingParameter;
                        _Library.StartSetting(param.TargetUnitList, param.Status, param.Time);
                        break;
                    }
                case WorkerStateEnum.Monitor:
                    {
                        _Library.StartMonitor();
                        break;
                    }
                // With no matching kind the handler returns without running the main loop, which
                // leaves e.Result null and Cancel false.
                default:
                    return;
            }

            // The Start call only prepares the run. This call does the work on the worker thread
            // and returns the result model that the completion handler inspects.
            var result = _Library.RCInHandOperationProhibitionMain();
            // Setting e.Cancel makes the worker report Cancelled, and reading e.Result in the
            // completion handler would then throw. That is why RunWorkerCompleted tests Cancelled
            // before it touches Result.
            e.Cancel = result.IsCancel;
            e.Result = result;
        }

        /// <summary>
        /// BackgroundWorker ProgressChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A negative percentage means the progress is unknown, so the bar switches to marquee.
            // Any value of 0 or above switches it back to a continuous bar at that value.
            if (e.ProgressPercentage >= 0)
            {
                _WaitForm.SetProgressBarStyle(ProgressBarStyle.Continuous);
                _WaitForm.SetProgress(e.ProgressPercentage);
            }
            else
            {
                _WaitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            }
        }

        /// <summary>
        /// BackgroundWorker RunWorkerCompleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // The finally block closes and disposes the wait form on every path, early returns
            // included. Closing it ends the ShowDialog call in the Background* method that started
            // this run.
            try
            {
                // The order of these checks matters: RunWorkerCompletedEventArgs.Result throws
                // when Error is set or Cancelled is true, so Result is read only in the last
                // branch.
                if (e.Error != null)
                {
                    return;
                }
                else if (e.Cancelled == true)
                {
                    // A cancelled check or monitor run ends silently. A cancelled setting run
                    // falls through so that the user still sees which addresses were set,
                    // cancelled or failed.
                    if (_WorkerStatus != WorkerStateEnum.Setting)
                    {
                        return;
                    }
                }
                else
                {
                    // Reached only when the run neither failed nor was cancelled.
                    var result = e.Result as RCInHandOperationProhibitionResultModel;
                    if (_WorkerStatus != WorkerStateEnum.Setting)
                    {
                        // Check and monitor runs go on to the message step only when the result
                        // kind is InterlockCheckOk. Any other kind ends without a message.
                        if (result.Result != Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation.RCInHandOperationProhibitionResultModel.ResultKind.InterlockCheckOk)
                        {
                            return;
                        }  
                    }
                    else
                    {
                        // A setting run is silent only when the result kind is SettingNg. Every
                        // other kind goes on to show the setting result message.
                        if(result.Result == Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation.RCInHandOperationProhibitionResultModel.ResultKind.SettingNg)
                        {
                            return;
                        }
                    }

                }
            }
            finally
            {
                // Hide is called before Close and Dispose, so the dialog is already off screen
                // when its ShowDialog returns.
                _WaitForm.Hide();
                _WaitForm.Close();
                _WaitForm.Dispose();
            }
            // Runs only when no early return above was taken. The wait form is already disposed by
            // then on every path, and a failed, cancelled or NG run shows no message. It runs once the
            // wait form's ShowDialog has returned: under Mono a dialog opened while the closed wait
            // form's loop still runs returns at once and leaves that loop waiting.
            BeginInvoke(new Action(() =>
            {
                // The dialog result matters only for a check run, where it carries the user's
                // answer to the confirmation message.
                var resultDialog = OutputMessage();
                if(_WorkerStatus == WorkerStateEnum.Check && resultDialog == DialogResult.OK)
                {
                    // Chains the setting run over the addresses that passed the check. The
                    // original selection is not used here, so units that failed the check or had a
                    // communication error are left out.
                    BackgroundWorkerSetting(_Library.CheckOKAddressList);
                }
            }));
        }
        #endregion

        #region View Logic

        /// <summary>
        /// 数値Up/Downが選択された際の値を書く図の処理
        /// </summary>
        /// <param name="sender"></param>
        private void NumericUpDownSelect(object sender)
        {
            // Runs on both Enter and Click so that typing replaces the whole value. For example,
            // with Value 60 the text "60" is selected from 0 for 2 characters.
            var numericUpDown = sender as NumericUpDown;
            numericUpDown.Select(0, numericUpDown.Value.ToString().Length);
        }

        /// <summary>
        /// アドレス選択内容の予約処理
        /// </summary>
        /// <param name="lastSetRange">最後に選択していたラジオボタン</param>
        private void ReservationAddressList(OperationProhibitionSetRangeSettingControl.SetRangeEnum lastSetRange)
        {
            // Saves a copy of the address list for the range that is being left. A copy is used
            // because the control's list is replaced or changed while the user works in the next
            // range.
            switch (lastSetRange)
            {
                // Example: the user picks 51 and 53 under Series, then switches to Individual.
                // This branch stores [51, 53], and switching back to Series restores them through
                // SwichAddress.
                case OperationProhibitionSetRangeSettingControl.SetRangeEnum.Series:
                    {
                        _LastSelectSeriesAddressList = new List<int>(_multiSelectAddressControl.AddressList);
                        break;
                    }
                case OperationProhibitionSetRangeSettingControl.SetRangeEnum.Indivisual:
                    {
                        _LastSelectIndivisualAddressList = new List<int>(_multiSelectAddressControl.AddressList);
                        break;
                    }
                // Leaving the All range saves nothing, because that range never holds a selection.
                default:
                    break;
            }
        }
        
        /// <summary>
        /// アドレス選択内容の変更処理
        /// </summary>
        /// <param name="setRange"></param>
        private void SwichAddress(OperationProhibitionSetRangeSettingControl.SetRangeEnum setRange)
        {
            // Configures the address control for the range that was just chosen. Callers run
            // ReservationAddressList first, so the previous range's picks are stored before this
            // method replaces AddressList.
            switch (setRange)
            {
                // In the All range the check later targets addresses 1 to 50 without reading the
                // address control, so the control's list is cleared and the setting button needs
                // no selection to be enabled.
                case OperationProhibitionSetRangeSettingControl.SetRangeEnum.All:
                    {
                        //ユニット選択ボタンを無効に
                        _multiSelectAddressControl.Enabled = false;
                        //予約していたアドレスを空に
                        _multiSelectAddressControl.AddressList = new List<int>();
                        //設定ボタンを有効に
                        _settingButton.Enabled = true;
                        break;
                    }
                case OperationProhibitionSetRangeSettingControl.SetRangeEnum.Series:
                    {
                        //ユニット選択ボタンを有効に
                        _multiSelectAddressControl.Enabled = true;
                        //ユニット選択のスタートアドレスを51に
                        _multiSelectAddressControl.ButtonStart = 51;
                        //連前回選択していた系統アドレスを装備
                        _multiSelectAddressControl.AddressList = _LastSelectSeriesAddressList;
                        break;
                    }
                case OperationProhibitionSetRangeSettingControl.SetRangeEnum.Indivisual:
                    {
                        //ユニット選択ボタンを有効に
                        _multiSelectAddressControl.Enabled = true;
                        //ユニット選択のスタートアドレス1に
                        _multiSelectAddressControl.ButtonStart = 1;
                        //前回選択していた個別アドレスを装備
                        _multiSelectAddressControl.AddressList = _LastSelectIndivisualAddressList;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// メッセージ出力に関する処理
        /// </summary>
        private DialogResult OutputMessage()
        {
            // Shows the message for the run kind stored in _WorkerStatus. The value returned here
            // is read by the completion handler only for a check run.
            switch (_WorkerStatus)
            {
                case WorkerStateEnum.Check:
                    {
                        //リンクなしの場合
                        if (_Library.CheckOKAddressList.Count <= 0)
                        {
                            MessageForm.Show(this, MessageForm.MessageCode.E03001);
                            return DialogResult.Abort;
                        }
                        //確認メッセージ
                        return MessageForm.Show(this, MessageForm.MessageCode.I03001,
                            OutputResultMessage(_Library.CheckOKAddressList, _Library.CheckNGAddressList, _Library.CheckCommErrorAddressList));
                    }

                // This message lists the set, cancelled, communication-error and NG addresses. Its
                // return value is ignored, so no further run is chained.
                case WorkerStateEnum.Setting:
                    {
                        //設定結果メッセージ
                        return MessageForm.Show(this, MessageForm.MessageCode.I03002,
                            OutputResultMessage(_Library.SetOKAddressList, _Library.SetNGAddressList, _Library.SetCommErrorAddressList, _Library.SetCancelAddressList));
                    }
                case WorkerStateEnum.Monitor:
                    {
                        // Shows the collected statuses in a modal form. OK is returned after that
                        // form closes, and the caller ignores it for monitor runs.
                        var form = new RCInHandProhibitionStatusForm();
                        form.OperationProhibitionStatusList = _Library.MonitorOperationProhibitionStatusList;
                        form.ShowDialog(this);
                        return DialogResult.OK;
                    }
                default:
                    break;
            }
            return DialogResult.OK;
        }

        /// <summary>
        /// 設定結果/確認結果に用いる文字列を作成
        /// </summary>
        /// <param name="addressOkList">正常のアドレスリスト</param>
        /// <param name="addressNgList">アドレスNGリスト</param>
        /// <param name="addressCommErrorList">通信エラーアドレスリスト</param>
        /// <returns></returns>
        private string OutputResultMessage(List<int> addressOkList, List<int> addressNgList, List<int> addressCommErrorList)
        {
            // Builds the check summary in the order OK, NG, communication error. Each category
            // with no addresses is left out, so three empty lists give an empty string.
            var messageText = new StringBuilder();

            // 正常に完了したアドレス
            if (addressOkList.Count > 0)
            {
                // Each category gets one line: the list is formatted by GetAddressGroupString and
                // inserted into that category's message text.
                messageText.AppendLine(MessageManager.GetMessage(MessageManager.MessageCode.M01606,
                    MainteAppliCommon.GetAddressGroupString(addressOkList)));
            }

            // NGとなったアドレス
            if (addressNgList.Count > 0)
            {
                messageText.AppendLine(MessageManager.GetMessage(MessageManager.MessageCode.M01607,
                    MainteAppliCommon.GetAddressGroupString(addressNgList)));
            }

            // 通信エラーとなったアドレス
            if (addressCommErrorList.Count > 0)
            {
                messageText.AppendLine(MessageManager.GetMessage(MessageManager.MessageCode.M01608,
                    MainteAppliCommon.GetAddressGroupString(addressCommErrorList)));
            }

            return messageText.ToString();
        }

        /// <summary>
        /// 設定結果/確認結果に用いる文字列を作成
        /// </summary>
        /// <param name="addressOkList">正常のアドレスリスト</param>
        /// <param name="addressNgList">アドレスNGリスト</param>
        /// <param name="addressCommErrorList">通信エラーアドレスリスト</param>
        /// <param name="addressCancelList">キャンセルアドレスリスト</param>
        /// <returns></returns>
        private string OutputResultMessage(List<int> addressOkList, List<int> addressNgList, List<int> addressCommErrorList, List<int> addressCancelList)
        {
            // The setting summary uses its own message codes and a different order: OK, cancelled,
            // communication error, NG. Empty categories are omitted here as well.
            var messageText = new StringBuilder();
            // 正常に完了したアドレス
            if (addressOkList.Count > 0)
            {
                messageText.AppendLine(MessageManager.GetMessage(MessageManager.MessageCode.M01609,
                    MainteAppliCommon.GetAddressGroupString(addressOkList)));
            }

           // キャンセルとなったアドレス
            if (addressCancelList.Count > 0)
            {
                messageText.AppendLine(MessageManager.GetMessage(MessageManager.MessageCode.M01610,
                    MainteAppliCommon.GetAddressGroupString(addressCancelList)));
            }

            // 通信エラーとなったアドレス
            if (addressCommErrorList.Count > 0)
            {
                messageText.AppendLine(MessageManager.GetMessage(MessageManager.MessageCode.M01611,
                    MainteAppliCommon.GetAddressGroupString(addressCommErrorList)));
            }
            
            // NGとなったアドレス
            if (addressNgList.Count > 0)
            {
                messageText.AppendLine(MessageManager.GetMessage(MessageManager.MessageCode.M01612,
                    MainteAppliCommon.GetAddressGroupString(addressNgList)));
            }

            return messageText.ToString();
        }

        /// <summary>
        /// チェックバックグラウンド処理
        /// </summary>
        private void BackgroundWorkerCheck()
        {
            // The default target list is every unit address from 1 to 50. It is used only when the
            // range is All.
            var parameter = new BackgroundWorkerCheckParameter();
            //全ユニット指定の場合
            parameter.TargetUnitList = new List<int>(Enumerable.Range(1, 50));

            if(_operationProhibitionSetRangeSettingControl.SetRange != OperationProhibitionSetRangeSettingControl.SetRangeEnum.All)
            {
                // For the series and individual ranges, the addresses currently selected in the
                // control are sent as the target list.
                parameter.TargetUnitList = _multiSelectAddressControl.AddressList;
            }
            //連動ではいない場合falseを入れる
            parameter.IsSeries = (_operationProhibitionSetRangeSettingControl.SetRange == OperationProhibitionSetRangeSettingControl.SetRangeEnum.Series);

            // A new library object is made for every run and the progress handler is attached to
            // that object. The cancel handler and the follow-up setting run act on whichever
            // object _Library holds at the time.
            _Library = new RCInHandOperationProhibition(MainProcess.mtNetLibrary);
            _Library.OnProgressChanged += _Library_OnProgressChanged;
            _WorkerStatus = WorkerStateEnum.Check;
            // The worker starts before the wait form exists. This is fine because ProgressChanged
            // and RunWorkerCompleted are posted to this UI thread and cannot run until ShowDialog
            // starts pumping messages, and by then _WaitForm is assigned.
            _backgroundWorker.RunWorkerAsync(parameter);

            // 背景表示
            _WaitForm = new WaitMonitorForm(true);
            _WaitForm.OnNotifyUserCanceled += _waitForm_OnNotifyUserCanceled;
            _WaitForm.SetTitle(MessageManager.FormNameConstants.RCInHandOperationProhibitionForm);
            _WaitForm.SetMessage(MessageManager.GetMessage(MessageManager.MessageCode.M01603));
            _WaitForm.SetSubMessage("");
            _WaitForm.SetSubMessage(MessageManager.GetMessage(MessageManager.MessageCode.M01613));
            _WaitForm.SetProgressBarStyle(ProgressBarStyle.Continuous);
            // Blocks here until the completion handler closes the wait form. Its deferred message
            // step runs after this call returns.
            _WaitForm.ShowDialog(this);
        }

        /// <summary>
        /// 設定バックグラウンド処理
        /// </summary>
        /// <param name="addressOkList">所定アドレスの一覧</param>
        private void BackgroundWorkerSetting(List<int> addressOkList)
        {
            var parameter = new BackgroundWorkerSettingParameter();
            // Receives the check's OK list, so the setting run covers only the units that passed
            // the check.
            parameter.TargetUnitList = addressOkList;
            // The numeric field limits the value to 10 through 120 with a default of 60, and it
            // has no decimal places, so the cast loses nothing.
            parameter.Time = (int)_time_NumericUpDown1.Value;

            // Each flag is taken from the matching prohibition control at the moment the setting
            // run starts, after the user has confirmed the check message.
            var status = new OperationProhibitionStatusModel()
            {
                //ONOFF値を入力
                OnOffOperationProhibitionStatus = _operationProhibitionOnOffControl.IsProhibition,
                //設定温度
                SetTempOperationProhibitionStatus = _operationProhibitionSetTempControl.IsProhibition,
                //運転モード
                ModeOperationProhibitionStatus = _operationProhibitionSetModeControl.IsProhibition,
                //風向値を入力
                WindDirectionOperationProhibitionStatus = _operationProhibitionWindDirectionControl.IsProhibition,
                //風速値を入力
                WindVelocityOperationProhibitionStatus = _operationProhibitionWindVelocityControl.IsProhibition,
                //タイマー
                TimerOperationProhibitionStatus = _operationProhibitionTimerControl.IsProhibition
            };
            parameter.Status = status;

            // The check run's library object is replaced here. The OK list has already been passed
            // as a parameter, so later reads of _Library see only this setting run.
            _Library = new RCInHandOperationProhibition(MainProcess.mtNetLibrary);
            _Library.OnProgressChanged += _Library_OnProgressChanged;
            _WorkerStatus = WorkerStateEnum.Setting;
            _backgroundWorker.RunWorkerAsync(parameter);

            // 背景表示
            _WaitForm = new WaitMonitorForm(true);
            _WaitForm.OnNotifyUserCanceled += _waitForm_OnNotifyUserCanceled;
            _WaitForm.SetTitle(MessageManager.FormNameConstants.RCInHandOperationProhibitionForm);
            _WaitForm.SetMessage(MessageManager.GetMessage(MessageManager.MessageCode.M01604));
            _WaitForm.SetSubMessage("");
            _WaitForm.SetSubMessage(MessageManager.GetMessage(MessageManager.MessageCode.M01613));
            _WaitForm.SetProgressBarStyle(ProgressBarStyle.Continuous);
            _WaitForm.ShowDialog(this);
        }

        /// <summary>
        /// 状態監視開始
        /// </summary>
        private void BackgroundWorkerMonitor()
        {
            // Monitoring needs no target list or settings. The library collects the statuses
            // itself, and OutputMessage later reads them from
            // MonitorOperationProhibitionStatusList.
            _Library = new RCInHandOperationProhibition(MainProcess.mtNetLibrary);

            _Library.OnProgressChanged += _Library_OnProgressChanged;
            _WorkerStatus = WorkerStateEnum.Monitor;
            // Started without an argument, because DoWork does not read e.Argument for Monitor.
            _backgroundWorker.RunWorkerAsync();

            // 背景表示
            _WaitForm = new WaitMonitorForm(true);
            _WaitForm.OnNotifyUserCanceled += _waitForm_OnNotifyUserCanceled;
            _WaitForm.SetTitle(MessageManager.FormNameConstants.RCInHandOperationProhibitionForm);
            _WaitForm.SetMessage(MessageManager.GetMessage(MessageManager.MessageCode.M01605));
            _WaitForm.SetSubMessage("");
            _WaitForm.SetSubMessage(MessageManager.GetMessage(MessageManager.MessageCode.M01613));
            _WaitForm.SetProgressBarStyle(ProgressBarStyle.Continuous);
            _WaitForm.ShowDialog(this);
        }
        #endregion

        #region Private Method

        #endregion

        #region Overridden Methods

        /// <summary>
        /// <see cref="System.ComponentModel.Component"/> によって使用されているリソースを解放します
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is released here. The wait forms are
            // disposed by the completion handler at the end of each run.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RCInHandOperationProhibitionForm));
            this._unitSettingRangeGroupBox = new System.Windows.Forms.GroupBox();
            this._operationProhibitionSetRangeSettingControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation.OperationProhibitionSetRangeSettingControl();
            this._label2 = new System.Windows.Forms.Label();
            this._label3 = new System.Windows.Forms.Label();
            this._label1 = new System.Windows.Forms.Label();
            this._multiSelectAddressControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.MultiSelectAddressControl();
            this._operationGroupBox = new System.Windows.Forms.GroupBox();
            this._label6 = new System.Windows.Forms.Label();
            this._time_NumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this._label7 = new System.Windows.Forms.Label();
            this._label4 = new System.Windows.Forms.Label();
            this._label5 = new System.Windows.Forms.Label();
            this._operationProhibitionTargetGroupBox = new System.Windows.Forms.GroupBox();
            this._operationProhibitionOnOffControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation.OperationProhibitionSettingControl();
            this._operationProhibitionTimerControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation.OperationProhibitionSettingControl();
            this._operationProhibitionSetModeControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation.OperationProhibitionSettingControl();
            this._operationProhibitionWindVelocityControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation.OperationProhibitionSettingControl();
            this._operationProhibitionSetTempControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation.OperationProhibitionSettingControl();
            this._operationProhibitionWindDirectionControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation.OperationProhibitionSettingControl();
            this._label17 = new System.Windows.Forms.Label();
            this._label18 = new System.Windows.Forms.Label();
            this._monitorButton = new System.Windows.Forms.Button();
            this._close_Button = new System.Windows.Forms.Button();
            this._settingButton = new System.Windows.Forms.Button();
            this._backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this._unitSettingRangeGroupBox.SuspendLayout();
            this._operationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._time_NumericUpDown1)).BeginInit();
            this._operationProhibitionTargetGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _unitSettingRangeGroupBox
            // 
            resources.ApplyResources(this._unitSettingRangeGroupBox, "_unitSettingRangeGroupBox");
            this._unitSettingRangeGroupBox.Controls.Add(this._operationProhibitionSetRangeSettingControl);
            this._unitSettingRangeGroupBox.Controls.Add(this._label2);
            this._unitSettingRangeGroupBox.Controls.Add(this._label3);
            this._unitSettingRangeGroupBox.Controls.Add(this._label1);
            this._unitSettingRangeGroupBox.Controls.Add(this._multiSelectAddressControl);
            this._unitSettingRangeGroupBox.Name = "_unitSettingRangeGroupBox";
            this._unitSettingRangeGroupBox.TabStop = false;
            // 
            // _operationProhibitionSetRangeSettingControl
            // 
            resources.ApplyResources(this._operationProhibitionSetRangeSettingControl, "_operationProhibitionSetRangeSettingControl");
            this._operationProhibitionSetRangeSettingControl.Name = "_operationProhibitionSetRangeSettingControl";
            this._operationProhibitionSetRangeSettingControl.CheckedChanged += new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation.OperationProhibitionSetRangeSettingControl.SetRangeSettingCheckedChangedEventHandler(this._operationProhibitionSetRangeSettingControl_CheckedChanged);
            // 
            // _label2
            // 
            resources.ApplyResources(this._label2, "_label2");
            this._label2.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this._label2.Name = "_label2";
            // 
            // _label3
            // 
            resources.ApplyResources(this._label3, "_label3");
            this._label3.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this._label3.Name = "_label3";
            // 
            // _label1
            // 
            resources.ApplyResources(this._label1, "_label1");
            this._label1.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this._label1.Name = "_label1";
            // 
            // _multiSelectAddressControl
            // 
            resources.ApplyResources(this._multiSelectAddressControl, "_multiSelectAddressControl");
            this._multiSelectAddressControl.ButtonColumn = 10;
            this._multiSelectAddressControl.ButtonCount = 50;
            this._multiSelectAddressControl.ButtonMargin = new System.Drawing.Size(4, 4);
            this._multiSelectAddressControl.ButtonSize = new System.Drawing.Size(50, 30);
            this._multiSelectAddressControl.ButtonStart = 1;
            this._multiSelectAddressControl.Name = "_multiSelectAddressControl";
            this._multiSelectAddressControl.CheckedChanged += new System.EventHandler(this._multiSelectAddressControl_CheckedChanged);
            // 
            // _operationGroupBox
            // 
            resources.ApplyResources(this._operationGroupBox, "_operationGroupBox");
            this._operationGroupBox.Controls.Add(this._label6);
            this._operationGroupBox.Controls.Add(this._time_NumericUpDown1);
            this._operationGroupBox.Controls.Add(this._label7);
            this._operationGroupBox.Controls.Add(this._label4);
            this._operationGroupBox.Controls.Add(this._label5);
            this._operationGroupBox.Name = "_operationGroupBox";
            this._operationGroupBox.TabStop = false;
            // 
            // _label6
            // 
            resources.ApplyResources(this._label6, "_label6");
            this._label6.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this._label6.Name = "_label6";
            // 
            // _time_NumericUpDown1
            // 
            resources.ApplyResources(this._time_NumericUpDown1, "_time_NumericUpDown1");
            this._time_NumericUpDown1.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this._time_NumericUpDown1.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._time_NumericUpDown1.Name = "_time_NumericUpDown1";
            this._time_NumericUpDown1.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this._time_NumericUpDown1.Click += new System.EventHandler(this._time_NumericUpDown1_Click);
            this._time_NumericUpDown1.Enter += new System.EventHandler(this._time_NumericUpDown1_Enter);
            // 
            // _label7
            // 
            resources.ApplyResources(this._label7, "_label7");
            this._label7.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this._label7.Name = "_label7";
            // 
            // _label4
            // 
            resources.ApplyResources(this._label4, "_label4");
            this._label4.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this._label4.Name = "_label4";
            // 
            // _label5
            // 
            resources.ApplyResources(this._label5, "_label5");
            this._label5.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this._label5.Name = "_label5";
            // 
            // _operationProhibitionTargetGroupBox
            // 
            resources.ApplyResources(this._operationProhibitionTargetGroupBox, "_operationProhibitionTargetGroupBox");
            this._operationProhibitionTargetGroupBox.Controls.Add(this._operationProhibitionOnOffControl);
            this._operationProhibitionTargetGroupBox.Controls.Add(this._operationProhibitionTimerControl);
            this._operationProhibitionTargetGroupBox.Controls.Add(this._operationProhibitionSetModeControl);
            this._operationProhibitionTargetGroupBox.Controls.Add(this._operationProhibitionWindVelocityControl);
            this._operationProhibitionTargetGroupBox.Controls.Add(this._operationProhibitionSetTempControl);
            this._operationProhibitionTargetGroupBox.Controls.Add(this._operationProhibitionWindDirectionControl);
            this._operationProhibitionTargetGroupBox.Controls.Add(this._label17);
            this._operationProhibitionTargetGroupBox.Controls.Add(this._label18);
            this._operationProhibitionTargetGroupBox.Name = "_operationProhibitionTargetGroupBox";
            this._operationProhibitionTargetGroupBox.TabStop = false;
            // 
            // _operationProhibitionOnOffControl
            // 
            resources.ApplyResources(this._operationProhibitionOnOffControl, "_operationProhibitionOnOffControl");
            this._operationProhibitionOnOffControl.Name = "_operationProhibitionOnOffControl";
            this._operationProhibitionOnOffControl.CheckedChanged += new System.EventHandler(this.operationProhibitionSettingControl_CheckedChanged);
            // 
            // _operationProhibitionTimerControl
            // 
            resources.ApplyResources(this._operationProhibitionTimerControl, "_operationProhibitionTimerControl");
            this._operationProhibitionTimerControl.Name = "_operationProhibitionTimerControl";
            this._operationProhibitionTimerControl.CheckedChanged += new System.EventHandler(this.operationProhibitionSettingControl_CheckedChanged);
            // 
            // _operationProhibitionSetModeControl
            // 
            resources.ApplyResources(this._operationProhibitionSetModeControl, "_operationProhibitionSetModeControl");
            this._operationProhibitionSetModeControl.Name = "_operationProhibitionSetModeControl";
            this._operationProhibitionSetModeControl.CheckedChanged += new System.EventHandler(this.operationProhibitionSettingControl_CheckedChanged);
            // 
            // _operationProhibitionWindVelocityControl
            // 
            resources.ApplyResources(this._operationProhibitionWindVelocityControl, "_operationProhibitionWindVelocityControl");
            this._operationProhibitionWindVelocityControl.Name = "_operationProhibitionWindVelocityControl";
            this._operationProhibitionWindVelocityControl.CheckedChanged += new System.EventHandler(this.operationProhibitionSettingControl_CheckedChanged);
            // 
            // _operationProhibitionSetTempControl
            // 
            resources.ApplyResources(this._operationProhibitionSetTempControl, "_operationProhibitionSetTempControl");
            this._operationProhibitionSetTempControl.Name = "_operationProhibitionSetTempControl";
            this._operationProhibitionSetTempControl.CheckedChanged += new System.EventHandler(this.operationProhibitionSettingControl_CheckedChanged);
            // 
            // _operationProhibitionWindDirectionControl
            // 
            resources.ApplyResources(this._operationProhibitionWindDirectionControl, "_operationProhibitionWindDirectionControl");
            this._operationProhibitionWindDirectionControl.Name = "_operationProhibitionWindDirectionControl";
            this._operationProhibitionWindDirectionControl.CheckedChanged += new System.EventHandler(this.operationProhibitionSettingControl_CheckedChanged);
            // 
            // _label17
            // 
            resources.ApplyResources(this._label17, "_label17");
            this._label17.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this._label17.Name = "_label17";
            // 
            // _label18
            // 
            resources.ApplyResources(this._label18, "_label18");
            this._label18.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this._label18.Name = "_label18";
            // 
            // _monitorButton
            // 
            resources.ApplyResources(this._monitorButton, "_monitorButton");
            this._monitorButton.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this._monitorButton.Name = "_monitorButton";
            this._monitorButton.UseVisualStyleBackColor = true;
            this._monitorButton.Click += new System.EventHandler(this._monitorButton_Click);
            // 
            // _close_Button
            // 
            resources.ApplyResources(this._close_Button, "_close_Button");
            this._close_Button.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this._close_Button.Name = "_close_Button";
            this._close_Button.UseVisualStyleBackColor = true;
            this._close_Button.Click += new System.EventHandler(this._close_Button_Click);
            // 
            // _settingButton
            // 
            resources.ApplyResources(this._settingButton, "_settingButton");
            this._settingButton.ImageKey = global::Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.ErrorReportOptionSettingForm_TransmissionCompleted;
            this._settingButton.Name = "_settingButton";
            this._settingButton.UseVisualStyleBackColor = true;
            this._settingButton.Click += new System.EventHandler(this._settingButton_Click);
            // 
            // _backgroundWorker
            // 
            this._backgroundWorker.WorkerReportsProgress = true;
            this._backgroundWorker.WorkerSupportsCancellation = true;
            this._backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._backgroundWorker_DoWork);
            this._backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._backgroundWorker_ProgressChanged);
            this._backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._backgroundWorker_RunWorkerCompleted);
            // 
            // RCInHandOperationProhibitionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._settingButton);
            this.Controls.Add(this._close_Button);
            this.Controls.Add(this._monitorButton);
            this.Controls.Add(this._operationProhibitionTargetGroupBox);
            this.Controls.Add(this._operationGroupBox);
            this.Controls.Add(this._unitSettingRangeGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "RCInHandOperationProhibitionForm";
            this._unitSettingRangeGroupBox.ResumeLayout(false);
            this._unitSettingRangeGroupBox.PerformLayout();
            this._operationGroupBox.ResumeLayout(false);
            this._operationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._time_NumericUpDown1)).EndInit();
            this._operationProhibitionTargetGroupBox.ResumeLayout(false);
            this._operationProhibitionTargetGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Protected Field

        #endregion

        #region Private Field

        //背景処理
        private BackgroundWorker _backgroundWorker;

        /// <summary>
        /// Dispose checks this container for null before releasing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox _unitSettingRangeGroupBox;
        /// <summary>
        /// Holds the selected addresses for the series and individual ranges. Its first button
        /// number is changed by SwichAddress.
        /// </summary>
        private Controls.MultiSelectAddressControl _multiSelectAddressControl;
        private System.Windows.Forms.Label _label2;
        private System.Windows.Forms.Label _label1;
        private System.Windows.Forms.Label _label3;
        /// <summary>
        /// Raises CheckedChanged with the range that was selected before, which lets the form store
        /// that range's selection before switching.
        /// </summary>
        private OperationProhibitionSetRangeSettingControl _operationProhibitionSetRangeSettingControl;
        private System.Windows.Forms.GroupBox _operationGroupBox;
        private System.Windows.Forms.Label _label4;
        private System.Windows.Forms.Label _label5;
        private System.Windows.Forms.Label _label6;
        /// <summary>
        /// Designer range is 10 to 120 with a default of 60. It is enabled only while at least one
        /// prohibition is ticked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown _time_NumericUpDown1;
        private System.Windows.Forms.Label _label7;
        /// <summary>
        /// The prohibition setting controls inside this box are scanned by
        /// operationProhibitionSettingControl_CheckedChanged, so any new setting control added here
        /// also affects whether the time field is enabled.
        /// </summary>
        private System.Windows.Forms.GroupBox _operationProhibitionTargetGroupBox;
        private OperationProhibitionSettingControl _operationProhibitionTimerControl;
        private OperationProhibitionSettingControl _operationProhibitionSetModeControl;
        private OperationProhibitionSettingControl _operationProhibitionWindVelocityControl;
        private OperationProhibitionSettingControl _operationProhibitionSetTempControl;
        private OperationProhibitionSettingControl _operationProhibitionWindDirectionControl;
        /// <summary>
        /// The six setting controls feed the six flags of OperationProhibitionStatusModel in
        /// BackgroundWorkerSetting, and all of them share one CheckedChanged handler.
        /// </summary>
        private OperationProhibitionSettingControl _operationProhibitionOnOffControl;
        private System.Windows.Forms.Label _label17;
        private System.Windows.Forms.Label _label18;
        private System.Windows.Forms.Button _monitorButton;
        private System.Windows.Forms.Button _close_Button;
        /// <summary>
        /// Starts a check run, which may lead to a setting run. Its Enabled state follows the range
        /// and the address selection.
        /// </summary>
        private System.Windows.Forms.Button _settingButton;


        #endregion
    }
}
