/*
 * Dialog for inspecting circuit systems: the user picks one circuit address or "all", then one
 * freon gas alarm or IC target, and runs the inspection through a modal status dialog. Circuit
 * choice rebuilds the target panels from the ShutOffValveData kit information, and a target choice
 * enables the start button. Pressing start on the status dialog chains background workers: the
 * init step runs, then the start step if init returned OK. The status dialog's process button
 * later runs the end step. Each worker stores its outcome in the shared _inspectResult field, and
 * the matching completion handler reads that field to move the status dialog to its next state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ShutOffValveTool;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.ShutOffValveTool.ShutOffValveData;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.ShutOffValveTool
{
    // 循環系統点検Form
    public class CircuitInspectForm : AbstractForm
    {
        // 全ての循環系統
        private const int AllCircuit = -1;

        // 循環系統未選択
        private const int NoCircuit = 0;

        // 循環系統接続ボックスの先頭アドレス
        private const int BcAddressStart = 51;

        // 循環系統BSの先頭アドレス
        private const int BsAddressStart = 151;

        // 循環系統の個数
        private const int CircuitCount = 50;

        // フロンガス警報の個数
        private const int FreonGasAlarmCount = 8;

        // IC の個数
        private const int IcCount = 50;

        // SV管理データ
        private ShutOffValveData _svData;

        // 選択したCircuit
        private int _selectedCircuit = NoCircuit;

        // 冷媒ガス漏れ警報の点検が必要か
        private bool _isFreonGasAlarmTarget;


        // センサー警報の点検が必要か
        private bool _isRefSensorTarget;

        // 点検状況表示Form
        private InspectSatusForm _inspectStatusForm;

        // 循環系統点検の実施結果
        private InspectResultList _inspectResult = InspectResultList.None;

        /// <summary>
        /// Designer-created controls; InitializeComponent builds them and wires their events.
        /// </summary>
        private IContainer components;
        private GroupBox circuitGroupBox;
        private GroupBox freonGasAlarmGroupBox;
        private Button inspectStartButton;
        private Button closeButton;
        private Label descriptionLabel;
        private Label noteLabel;
        private SelectItemControl freonGasAlarmSelectItem;
        private CheckBox inspectOptionCheckBox;
        private SelectItemControl circuitSelectItem;
        private CheckBox allCircuitCheckBox;
        private GroupBox refSensorGroupBox;
        private SelectItemControl refSensorSelectItem;
        private FlowLayoutPanel targetFlowLayoutPanel;

        /// <summary>
        /// 選択項目
        /// </summary>
        public string SelectedItem
        {
            get
            {
                // A freon gas alarm choice takes priority; otherwise the IC choice is returned,
                // which may itself be empty.
                if (!string.IsNullOrEmpty(freonGasAlarmSelectItem.SelectItem))
                {
                    return freonGasAlarmSelectItem.SelectItem;
                }
                return refSensorSelectItem.SelectItem;
            }
        }

        /// <summary>
        /// フロンガス警報BC1Sの点検対象か
        /// </summary>
        public bool IsFreonGasAlarmOfCircuitInspect => _isFreonGasAlarmTarget && !string.IsNullOrEmpty(freonGasAlarmSelectItem.SelectItem);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CircuitInspectForm(ShutOffValveData svData)
        {
            InitializeComponent();                    // initialize.

            _svData = svData;
        }

        #region Controlのイベントハンドラ

        /// <summary>
        /// Loadされた時に実行されます
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void CircuitInspectForm_Load(object sender, EventArgs e)
        {
            // The circuit buttons are filled once at load; the target panels stay hidden and start
            // stays disabled until a circuit or "all" is chosen.
            UpdateCircuitDisplay();
            freonGasAlarmGroupBox.Visible     = false;
            refSensorGroupBox.Visible     = false;
            inspectStartButton.Enabled = false;
        }

        /// <summary>
        /// 循環系統のRadioButtonの値が変更された時に呼ばれます
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void circuitSelectItem_CheckedChanged(object sender, EventArgs e)
        {
            // Re-selecting the current circuit is ignored, so the target panels and any target
            // choice already made are kept.
            if (_selectedCircuit == int.Parse(circuitSelectItem.SelectItem))
            {
                return;
            }
            // _selectedCircuit must be set before unchecking "all": that raises
            // allCircuitCheckBox_CheckedChanged, which would otherwise still see AllCircuit and
            // force the box back on.
            _selectedCircuit = int.Parse(circuitSelectItem.SelectItem);
            // 循環系統の選択に伴って、「全て」のチェックを解除
            allCircuitCheckBox.Checked     = false;
            // Rebuilding the targets drops the old target choice, so start is disabled until a new
            // target is picked.
            UpdateTargetDisplay();
            inspectStartButton.Enabled = false;
        }

        /// <summary>
        /// 「全て」チェックボックスのCheckedChangedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">インベントデータ</param>
        private void allCircuitCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var cb = sender as CheckBox;
            // 選択した循環系統「全て」の場合
            if (_selectedCircuit == AllCircuit)
            {
                // 「全て」の選択を維持
                if (!cb.Checked)
                {
                    cb.Checked = true;
                }
                return;
            }
            // チェックBOXを解除する場合
            if (!cb.Checked)
            {
                return;
            }
            // 循環系統の選択を解除して「全て」を選択
            circuitSelectItem.ReleaseAllCheck();
            _selectedCircuit = AllCircuit;
            UpdateTargetDisplay();
            inspectStartButton.Enabled = false;
        }

        /// <summary>
        /// 点検対象選択の値が変更された時に呼ばれます
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void targetSelectItem_CheckedChanged(object sender, EventArgs e)
        {
            // Any target click enables start. Choices are exclusive across the two target panels,
            // so the other panel's choice is cleared.
            inspectStartButton.Enabled = true;
            if (sender is CheckBox cb)
            {
                ReleaseOtherSelection(cb);
            }
        }

        /// <summary>
        /// 点検開始ボタンが押された時に呼ばれます
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void inspectStartButton_Click(object sender, EventArgs e)
        {
            string                 targetItem = "";
            bool isBcBs = false;
            // 選択した循環系統「全て」でない場合
            if (_selectedCircuit != AllCircuit)
            {
                // For one circuit, the status dialog gets the circuit's tag. isBcBs stays false
                // when no kit entry has that address.
                targetItem = circuitSelectItem.SelectItem;
                // 選択した循環系統接続ボックスのKIT情報を取る
                ShutOffValveKitInfo kitInfo = _svData.ShutOffValveKitInfoList.FirstOrDefault(a => a.Address == _selectedCircuit);
                if (kitInfo != null)
                {
                    isBcBs = kitInfo.IsBcBs;
                }
            }
            else
            {
                targetItem = Resources.ShutOffValveTool_Message_ICTarget;
            }

            // 指定項目の点検状況を表示する
            _inspectStatusForm = new InspectSatusForm(targetItem, SelectedItem, IsFreonGasAlarmOfCircuitInspect, isBcBs);
            _inspectStatusForm.OKButtonClick += InspectStatusForm_OKButtonClick;
            _inspectStatusForm.ProcButtonClick += InspectStatusForm_ProcButtonClick;
            _inspectStatusForm.ShowDialog();
            _inspectStatusForm.Dispose();
        }

        /// <summary>
        /// 閉じるボタンが押された時に呼ばれます
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 点検状況表示Formの開始ボタンが押された時に呼ばれます
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void InspectStatusForm_OKButtonClick(object sender, EventArgs e)
        {
            // 換気システム停止処理
            _inspectStatusForm.SetInspectState(InspectSatusForm.InspectStateList.Preparation,
                                Resources.ShutOffValveTool_Message_VentilationSystem);
            var bgWorker = new BackgroundWorker();
            bgWorker.DoWork += InspectInitWorker_DoWork;
            bgWorker.RunWorkerCompleted += InspectInitWorker_RunWorkerCompleted;
            bgWorker.RunWorkerAsync();

        }

        /// <summary>
        /// 点検状況表示Formの開始／終了／キャンセルボタンが押された時に呼ばれます
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void InspectStatusForm_ProcButtonClick(object sender, EventArgs e)
        {
            // The dialog's current state decides what the process button means: close without
            // work, request a stop, or run the end step.
            switch (_inspectStatusForm.InspectState)
            {
                case InspectSatusForm.InspectStateList.Init:
                // Init means inspection never began and Cancel means a stop already finished, so
                // no end step is needed.
                case InspectSatusForm.InspectStateList.Cancel:
                    // 初期化実行直前、キャンセルボタンが押された時Close
                    _inspectStatusForm.Close();
                    _inspectStatusForm.Dispose();
                    break;
                case InspectSatusForm.InspectStateList.Preparation:
                case InspectSatusForm.InspectStateList.Start:
                case InspectSatusForm.InspectStateList.Complete:
                case InspectSatusForm.InspectStateList.Fail:
                case InspectSatusForm.InspectStateList.End:
                    // 「循環系統点検中」の場合、中止ボタンが押された時、中止
                    if (_inspectStatusForm.InspectState == InspectSatusForm.InspectStateList.Start)
                    {
                        _inspectStatusForm.SetInspectState(InspectSatusForm.InspectStateList.Stop,
                                            Resources.ShutOffValveTool_Message_VentilationSystem);
                    }
                    // 点検の終了処理を実行する
                    var bgWorker = new BackgroundWorker();
                    bgWorker.DoWork += InspectEndWorker_DoWork;
                    bgWorker.RunWorkerCompleted += InspectEndWorker_RunWorkerCompleted;
                    bgWorker.RunWorkerAsync();
                    break;
                // Presses while a stop is still running are ignored, so the end step cannot run
                // twice.
                case InspectSatusForm.InspectStateList.Stop:
                    break;
            }
        }

        #endregion

        #region view制御

        /// <summary>
        /// 循環系統を表示します
        /// </summary>
        private void UpdateCircuitDisplay()
        {
            var                                             itemStatus = new Dictionary<string, SelectItemControl.EItemStatus>();
            var                                       list   = new List<string>();
            // Copied once so the loop below can test membership for each BS address.
            var                                     vals   = _svData.SvAdrList.ToList();
            // Builds 50 connection box buttons, tags "51" to "100", each marked Exist when a kit
            // entry has that address.
            foreach (int bcAdr in Enumerable.Range(BcAddressStart, CircuitCount))
            {
                SelectItemControl.EItemStatus stat = _svData.ShutOffValveKitInfoList.Any(a => a.Address == bcAdr)
                                                  ? SelectItemControl.EItemStatus.Exist
                                                  : SelectItemControl.EItemStatus.NotExist;
                itemStatus.Add(bcAdr.ToString(), stat);
                list.Add(bcAdr.ToString());
            }

            // Appends 50 BS buttons, tags "151" to "200", marked Exist from SvAdrList. Together
            // they fill the control's 100 buttons, connection boxes first.
            foreach (int bsAdr in Enumerable.Range(BsAddressStart, CircuitCount))
            {
                var stat = vals.Contains(bsAdr) ? SelectItemControl.EItemStatus.Exist : SelectItemControl.EItemStatus.NotExist;
                itemStatus.Add(bsAdr.ToString(), stat);
                list.Add(bsAdr.ToString());
            }

            circuitSelectItem.UpdateDisplay(itemStatus,list);
        }

        /// <summary>
        /// 点検対象選択を表示します
        /// </summary>
        private void UpdateTargetDisplay()
        {
            var                                             itemStatus = new Dictionary<string, SelectItemControl.EItemStatus>();
            var                                       list   = new List<string>();
            ShutOffValveKitInfo kitInfo   = null;
            freonGasAlarmGroupBox.Visible     = false;
            refSensorGroupBox.Visible     = false;
            // For a single circuit the flags come from its kit entry. A connection box with the
            // BcBs flag is also treated as a freon gas alarm target, and a missing entry clears
            // both flags.
            if (_selectedCircuit != AllCircuit)
            {
                // 選択した循環系統の点検対象イウンタフェース情報を得ます
                kitInfo          = _svData.ShutOffValveKitInfoList.FirstOrDefault(a => a.Address == _selectedCircuit);
                _isFreonGasAlarmTarget = kitInfo != null && (kitInfo.IsFreonGasAlarm || kitInfo.IsBcBs);
                _isRefSensorTarget = kitInfo != null && kitInfo.IsRefSensor;
            }
            else
            {
                // With "all" selected, only the IC panel is offered and kitInfo stays null.
                _isFreonGasAlarmTarget = false;
                _isRefSensorTarget = true;
            }

            // This branch needs _isFreonGasAlarmTarget, which is true only when kitInfo is
            // non-null, so GetFreonGasAlarmItems never receives null.
            if (_isFreonGasAlarmTarget)
            {
                freonGasAlarmGroupBox.Text = Resources.ShutOffValveTool_FreonGasAlarmNo_Title;
                GetFreonGasAlarmItems(kitInfo, out itemStatus, out list);
                freonGasAlarmSelectItem.UpdateDisplay(itemStatus, list);
                freonGasAlarmGroupBox.Visible = true;
            }

            // The IC panel is shown unless the circuit is a freon gas alarm target only. For
            // example, a circuit with no kit entry clears both flags and still gets the IC panel
            // as a fallback.
            if (_isRefSensorTarget || !(_isFreonGasAlarmTarget | _isRefSensorTarget))
            {
                refSensorGroupBox.Text = Resources.ShutOffValveTool_RefSensor_Title;
                GetRefSensorItems(out itemStatus, out list);
                refSensorSelectItem.UpdateDisplay(itemStatus, list);
                refSensorGroupBox.Visible = true;
            }
        }

        /// <summary>
        /// フロンガス警報SelectItemControlの表示内容を得ます
        /// </summary>
        /// <param name="shutOffValveKitInfo">循環系統ボックスの情報</param>
        /// <param name="dict">センサー警報機器情報</param>
        /// <param name="list">ボタンのタグ</param>
        private void GetFreonGasAlarmItems(ShutOffValveKitInfo shutOffValveKitInfo, out Dictionary<string, SelectItemControl.EItemStatus> dict, out List<string> list)
        {
            // ボタン情報
            dict = new Dictionary<string, SelectItemControl.EItemStatus>();
            list = new List<string>();

            // 8個分の状態を得ます
            for (int i = 0; i < FreonGasAlarmCount; i++)
            {
                // Tags run 'A' to 'H' for i = 0 to 7.
                char index = (char)('A' + i);
                string tag = index.ToString();
                // Positions beyond the kit's sensor alarm list become Invalid rather than
                // NotExist. For example, with a list of 3 entries, A–C follow the list and D–H are
                // Invalid.
                if (i >= shutOffValveKitInfo.SensorAlarmExistList.Count)
                {
                    dict.Add(tag,SelectItemControl.EItemStatus.Invalid);
                }
                else
                {
                    var stat = shutOffValveKitInfo.SensorAlarmExistList[i]
                                   ? SelectItemControl.EItemStatus.Exist
                                   : SelectItemControl.EItemStatus.NotExist;
                    dict.Add(tag,stat);
                }
                list.Add(tag);
            }
        }

        /// <summary>
        /// ICコードSelectItemControlの表示内容を得ます
        /// </summary>
        /// <param name="dict">IC情報</param>
        /// <param name="list">ボタンのタグ</param>
        private void GetRefSensorItems(out Dictionary<string, SelectItemControl.EItemStatus> dict, out List<string> list)
        {
            // ボタン情報
            dict       = new Dictionary<string, SelectItemControl.EItemStatus>();
            list = new List<string>();
            // The IC addresses for the selected circuit are fetched once; with "all" selected, the
            // AllCircuit sentinel is passed.
            var icAdrList = _svData.GetTargetIcAdrs(_selectedCircuit);
            // IC 50個分の状態を得ます
            foreach (int icAdr in Enumerable.Range(1, IcCount))
            {
                var stat = icAdrList.Contains(icAdr) ? SelectItemControl.EItemStatus.Exist
                               : SelectItemControl.EItemStatus.NotExist;
                dict.Add(icAdr.ToString(), stat);
                list.Add(icAdr.ToString());
            }
        }

        /// <summary>
        /// SelectItemControlのCheckedChangedイベントハンドラ
        /// </summary>
        /// <param name="cb">イベント発生元</param>
        private void ReleaseOtherSelection(CheckBox cb)
        {
            // フロンガス警報が選択された場合
            if (freonGasAlarmSelectItem.Contains(cb))
            {
                // IC選択で選択項目を解除する
                refSensorSelectItem.ReleaseAllCheck();
            }
            // ICが選択された場合、フロンガス警報の選択を解除する
            else if (refSensorSelectItem.Contains(cb))
            {
                freonGasAlarmSelectItem.ReleaseAllCheck();
            }
        }

        #endregion view制御

        #region BackgroundWorker

        /// <summary>
        /// 循環系統点検の初期化を実行する
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void InspectInitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // このスレッドのカルチャを変更
            Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;
            // The result goes into the shared field rather than e.Result, and
            // InspectInitWorker_RunWorkerCompleted reads it back.
            _inspectResult = _svData.InspectInit(_selectedCircuit, SelectedItem, IsFreonGasAlarmOfCircuitInspect, inspectOptionCheckBox.Checked);
        }

        /// <summary>
        /// 初期化が成功した場合、点検を開始します
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void InspectInitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any init result other than OK ends the run in Fail with its message, and the start
            // step is never run.
            if (_inspectResult != InspectResultList.OK)
            {
                _inspectStatusForm.SetInspectState(InspectSatusForm.InspectStateList.Fail, GetResultMessage(_inspectResult));
                return;
            }
            // Switching to Start before the worker runs lets the process button act as a stop
            // request during the inspection.
            _inspectStatusForm.SetInspectState(InspectSatusForm.InspectStateList.Start,
                                Resources.ShutOffValveTool_Message_VentilationSystem);
            var bgWorker = new BackgroundWorker();
            bgWorker.DoWork += InspectStartWorker_DoWork;
            bgWorker.RunWorkerCompleted += InspectStartWorker_RunWorkerCompleted;
            bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 循環系統点検の点検を開始処理を実行する
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void InspectStartWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // このスレッドのカルチャを変更
            Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;
            // InspectStart uses the same circuit, target and freon flag as the init step,
            // recomputed from the still-unchanged controls.
            _inspectResult = _svData.InspectStart(_selectedCircuit, SelectedItem, IsFreonGasAlarmOfCircuitInspect);
        }

        /// <summary>
        /// 点検結果を表示する
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void InspectStartWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancel leaves the dialog in Start, so the process button can still stop the
            // inspection and run the end step.
            if (_inspectResult == InspectResultList.Cancel)
            {
                return;
            }

            // OK maps to Complete and InspectEnd maps to End. Every other result is shown as Fail
            // with its message. All three states leave the process button able to run the end
            // step.
            switch (_inspectResult)
            {
                case InspectResultList.OK:
                    _inspectStatusForm.SetInspectState(InspectSatusForm.InspectStateList.Complete, "");
                    break;
                case InspectResultList.InspectEnd:
                    _inspectStatusForm.SetInspectState(InspectSatusForm.InspectStateList.End, "");
                    break;
                default:
                    _inspectStatusForm.SetInspectState(InspectSatusForm.InspectStateList.Fail, GetResultMessage(_inspectResult));
                    break;
            }
        }

        /// <summary>
        /// 循環系統点検の点検終了処理を実行する
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void InspectEndWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // このスレッドのカルチャを変更
            Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;
            // Stop is set only when the user stopped a running inspection, and the end step is
            // told so.
            bool isStopInspect = _inspectStatusForm.InspectState == InspectSatusForm.InspectStateList.Stop;
            _inspectResult = _svData.InspectEnd(_selectedCircuit, SelectedItem, IsFreonGasAlarmOfCircuitInspect, isStopInspect);
        }

        /// <summary>
        /// 点検終了処理の結果を表示して閉じる
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void InspectEndWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After a stop, the dialog stays open in Cancel with the end result message, and its
            // next process press closes it.
            if (_inspectStatusForm.InspectState == InspectSatusForm.InspectStateList.Stop)
            {
                _inspectStatusForm.SetInspectState(InspectSatusForm.InspectStateList.Cancel, GetResultMessage(_inspectResult));
                return;
            }
            // On a normal finish, only a non-OK end result shows a message box; the status dialog
            // then closes either way.
            if (_inspectResult != InspectResultList.OK)
            {
                MessageBox.Show(GetResultMessage(_inspectResult));
            }
            _inspectStatusForm.Close();
            _inspectStatusForm.Dispose();
        }
        #endregion BackgroundWorker

        #region private関数
        /// <summary>
        /// 循環系統点検の実施結果メッセージを表示します
        /// </summary>
        /// <param name="res">点検結果</param>
        /// <returns>実施結果メッセージ</returns>
        private string GetResultMessage(InspectResultList res)
        {
            // Results without a case here, such as OK, InspectEnd, Cancel and None, give an empty
            // message.
            string returnMessage = "";
            switch (res)
            {
                // Init and end communication errors share one message; the start step has its own.
                case InspectResultList.ComError_Init:
                case InspectResultList.ComError_End:
                    returnMessage = Resources.ShutOffValveTool_Message_ComError;
                    break;
                case InspectResultList.ComError_Start:
                    returnMessage = Resources.ShutOffValveTool_Message_ComError_InspectStart;
                    break;
                case InspectResultList.InvalidResponse:
                    // The address that returned the invalid response is inserted into the message.
                    returnMessage = string.Format(Resources.ShutOffValveTool_Message_InvalidResponse,
                                                  _svData.InvalidResAdr);
                    break;
                case InspectResultList.NoInterlockTarget:
                    returnMessage = Resources.ShutOffValveTool_Message_NoInterlockTarget;
                    break;
                case InspectResultList.NoRefSensor:
                    returnMessage = Resources.ShutOffValveTool_Message_NoRefSensor;
                    break;
                case InspectResultList.ExistNotTarget:
                    returnMessage = Resources.ShutOffValveTool_Message_ExistNotTarget;
                    break;
                case InspectResultList.Unapproved:
                    // The unapproved list is joined by MntCommon.JoinOmitContinuous with the
                    // resource text, and the result fills the message placeholder.
                    var unappStr = MntCommon.JoinOmitContinuous(_svData.UnapprovedList, Resources.ErrorCodeAnalysis_Icz);
                    returnMessage = string.Format(Resources.ShutOffValveTool_Message_Unapproved, unappStr);
                    break;
                case InspectResultList.IcError:
                    // 各IC管理ユニットエラーの表示
                    var sb = new StringBuilder();
                    // One header line, then one formatted line per IcErrorDict entry, in
                    // dictionary enumeration order.
                    sb.AppendLine(Resources.ShutOffValveTool_Message_IcError);
                    foreach (var pair in _svData.IcErrorDict)
                    {
                        sb.AppendLine(string.Format(Resources.ShutOffValveTool_Message_IcErrorUnit,
                                                    pair.Key, pair.Value));
                    }
                    returnMessage = sb.ToString();
                    break;
                case InspectResultList.InspectNotComp:
                    returnMessage = Resources.ShutOffValveTool_Message_InspectNotComp;
                    break;
                case InspectResultList.InspectError:
                    returnMessage = Resources.ShutOffValveTool_Message_InspectError;
                    break;
                case InspectResultList.NoInspectTarget:
                    returnMessage = Resources.ShutOffValveTool_Message_NoInspectTarget;
                    break;
            }
            return returnMessage;
        }
        #endregion

        #region デザイナ

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose; base.Dispose runs either way.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールを初期化します
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(CircuitInspectForm));
            this.circuitGroupBox = new GroupBox();
            this.allCircuitCheckBox = new CheckBox();
            this.circuitSelectItem = new SelectItemControl();
            this.freonGasAlarmGroupBox = new GroupBox();
            this.freonGasAlarmSelectItem = new SelectItemControl();
            this.inspectStartButton = new Button();
            this.closeButton = new Button();
            this.descriptionLabel = new Label();
            this.noteLabel = new Label();
            this.inspectOptionCheckBox = new CheckBox();
            this.refSensorGroupBox = new GroupBox();
            this.refSensorSelectItem = new SelectItemControl();
            this.targetFlowLayoutPanel = new FlowLayoutPanel();
            this.circuitGroupBox.SuspendLayout();
            this.freonGasAlarmGroupBox.SuspendLayout();
            this.refSensorGroupBox.SuspendLayout();
            this.targetFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // circuitGroupBox
            //
            this.circuitGroupBox.Controls.Add(this.allCircuitCheckBox);
            this.circuitGroupBox.Controls.Add(this.circuitSelectItem);
            resources.ApplyResources(this.circuitGroupBox, "circuitGroupBox");
            this.circuitGroupBox.Name = "circuitGroupBox";
            this.circuitGroupBox.TabStop = false;
            //
            // allCircuitCheckBox
            //
            resources.ApplyResources(this.allCircuitCheckBox, "allCircuitCheckBox");
            this.allCircuitCheckBox.Name = "allCircuitCheckBox";
            this.allCircuitCheckBox.UseVisualStyleBackColor = true;
            this.allCircuitCheckBox.CheckedChanged += allCircuitCheckBox_CheckedChanged;
            //
            // circuitSelectItem
            //
            this.circuitSelectItem.ButtonColumn = 10;
            this.circuitSelectItem.ButtonCount = 100;
            this.circuitSelectItem.ButtonMargin = new System.Drawing.Size(2, 2);
            this.circuitSelectItem.ButtonSize = new System.Drawing.Size(40, 25);
            resources.ApplyResources(this.circuitSelectItem, "circuitSelectItem");
            this.circuitSelectItem.MultiSelect = false;
            this.circuitSelectItem.Name = "circuitSelectItem";
            this.circuitSelectItem.CheckedChanged += circuitSelectItem_CheckedChanged;
            //
            // freonGasAlarmGroupBox
            //
            this.freonGasAlarmGroupBox.Controls.Add(this.freonGasAlarmSelectItem);
            resources.ApplyResources(this.freonGasAlarmGroupBox, "freonGasAlarmGroupBox");
            this.freonGasAlarmGroupBox.Name = "freonGasAlarmGroupBox";
            this.freonGasAlarmGroupBox.TabStop = false;
            //
            // freonGasAlarmSelectItem
            //
            this.freonGasAlarmSelectItem.ButtonColumn = 10;
            this.freonGasAlarmSelectItem.ButtonCount = 20;
            this.freonGasAlarmSelectItem.ButtonMargin = new System.Drawing.Size(2, 2);
            this.freonGasAlarmSelectItem.ButtonSize = new System.Drawing.Size(40, 25);
            resources.ApplyResources(this.freonGasAlarmSelectItem, "freonGasAlarmSelectItem");
            this.freonGasAlarmSelectItem.MultiSelect = false;
            this.freonGasAlarmSelectItem.Name = "freonGasAlarmSelectItem";
            this.freonGasAlarmSelectItem.CheckedChanged += targetSelectItem_CheckedChanged;
            //
            // inspectStartButton
            //
            resources.ApplyResources(this.inspectStartButton, "inspectStartButton");
            this.inspectStartButton.Name = "inspectStartButton";
            this.inspectStartButton.UseVisualStyleBackColor = true;
            this.inspectStartButton.Click += inspectStartButton_Click;
            //
            // closeButton
            //
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += closeButton_Click;
            //
            // descriptionLabel
            //
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.Name = "descriptionLabel";
            //
            // noteLabel
            //
            resources.ApplyResources(this.noteLabel, "noteLabel");
            this.noteLabel.Name = "noteLabel";
            //
            // inspectOptionCheckBox
            //
            resources.ApplyResources(this.inspectOptionCheckBox, "inspectOptionCheckBox");
            this.inspectOptionCheckBox.Name = "inspectOptionCheckBox";
            this.inspectOptionCheckBox.UseVisualStyleBackColor = true;
            //
            // refSensorGroupBox
            //
            this.refSensorGroupBox.Controls.Add(this.refSensorSelectItem);
            resources.ApplyResources(this.refSensorGroupBox, "refSensorGroupBox");
            this.refSensorGroupBox.Name = "refSensorGroupBox";
            this.refSensorGroupBox.TabStop = false;
            //
            // refSensorSelectItem
            //
            this.refSensorSelectItem.ButtonColumn = 10;
            this.refSensorSelectItem.ButtonCount = 50;
            this.refSensorSelectItem.ButtonMargin = new System.Drawing.Size(2, 2);
            this.refSensorSelectItem.ButtonSize = new System.Drawing.Size(40, 25);
            resources.ApplyResources(this.refSensorSelectItem, "refSensorSelectItem");
            this.refSensorSelectItem.MultiSelect = false;
            this.refSensorSelectItem.Name = "refSensorSelectItem";
            this.refSensorSelectItem.CheckedChanged += targetSelectItem_CheckedChanged;
            //
            // targetFlowLayoutPanel
            //
            this.targetFlowLayoutPanel.Controls.Add(this.freonGasAlarmGroupBox);
            this.targetFlowLayoutPanel.Controls.Add(this.refSensorGroupBox);
            resources.ApplyResources(this.targetFlowLayoutPanel, "targetFlowLayoutPanel");
            this.targetFlowLayoutPanel.Name = "targetFlowLayoutPanel";
            //
            // CircuitInspectForm
            //
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.targetFlowLayoutPanel);
            this.Controls.Add(this.inspectOptionCheckBox);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.inspectStartButton);
            this.Controls.Add(this.circuitGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "CircuitInspectForm";
            this.Load += CircuitInspectForm_Load;
            this.circuitGroupBox.ResumeLayout(false);
            this.freonGasAlarmGroupBox.ResumeLayout(false);
            this.refSensorGroupBox.ResumeLayout(false);
            this.targetFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
