/*
 * Shows one LevPulseControl per valve number in LevNoArray inside flowLayoutPanel, and reads or
 * writes each valve's level through DriveOperationHVRFLib at Address. Constructing the control,
 * assigning LevNoArray or calling Initialize rebuilds the child controls. Monitor and Send loop
 * over the enabled children inside ValveSettingControlCommon.SendInServer, collect the failed
 * valve numbers, and pass that list to MonitorCallback or SendCallback. DriveOperationHVRFLib
 * starts null and must be set before Monitor or Send run. The static helpers turn a failure list
 * into an error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    /// コンテンジェンシー画面内に配置されるLEV設定コントロールです。
    /// </summary>
    public partial class LevPulseSettingControl_Flex : UserControl, ILevPulseSetting
    {
        //===========//
        // プロパティ //
        //===========//
        #region プロパティ

        /// <summary>
        /// 表示するLEV番号の配列
        /// </summary>
        [Category("表示"), Description("本コントロールに表示するLEV番号の配列")]
        public eValveNo[] LevNoArray
        {
            get { return LevNoArray_; }
            // Assigning the array rebuilds the panel at once, so any values held by the previous
            // child controls are discarded.
            set { LevNoArray_ = value;
                SetLevControl(LevNoArray_);
            }
        }
        /// <summary>
        /// Starts as an empty array rather than null, so calling Initialize before any assignment
        /// builds an empty panel instead of failing in the loop.
        /// </summary>
        private eValveNo[] LevNoArray_ = new eValveNo[0];

        /// <summary>
        /// Addressを取得設定します。
        /// </summary>
        public int Address { get; set; } = 0;

        /// <summary>
        /// TargetAddressを取得設定します。
        /// </summary>
        public int TargetAddress { get => Address; set => Address = value; }

        /// <summary>
        /// 駆動操作ライブラリ
        /// </summary>
        public DriveOperationHVRF DriveOperationHVRFLib { get; set; } = null;

        /// <summary>
        /// DisableInvalidLevを取得設定します。
        /// </summary>
        public bool DisableInvalidLev { get; set; } = false;
        #endregion

        //==========//
        // Action //
        //==========//
        #region Action

        /// <summary>
        /// 監視取得後に呼び出されるコールバック
        /// 引数には監視取得に失敗したLEV番号のリストが渡される。
        /// </summary>
        public Action<IEnumerable<eValveNo>> MonitorCallback;

        /// <summary>
        /// 設定送信後に呼び出されるコールバック
        /// 引数には設定送信に失敗したLEV番号のリストが渡される。
        /// </summary>
        public Action<IEnumerable<eValveNo>> SendCallback;
        #endregion

        //======//
        // 生成 //
        //======//
        #region 生成
        /// <summary>
        /// パルス値設定コントロールのインスタンスを生成します。
        /// </summary>
        public LevPulseSettingControl_Flex()
        {
            InitializeComponent();

            // The designer places levPulseControl1 in flowLayoutPanel; this call removes it, so
            // the panel stays empty until LevNoArray is assigned.
            SetLevControl(new eValveNo[0]);
        }
        #endregion

        //===========//
        // 設定コントロール配置 //
        //===========//
        #region 設定コントロール配置

        /// <summary>
        /// 設定コントロール配置
        /// </summary>
        private void SetLevControl(eValveNo[] levNoArray)
        {
            // Every previous child is removed, so the panel matches levNoArray exactly; a
            // duplicated valve number produces two controls.
            flowLayoutPanel.Controls.Clear();
            foreach (var levNo in levNoArray)
            {
                var levPulseControl = new LevPulseControl();
                // New controls start with no setting data, and pass false where Monitor later
                // passes DisableInvalidLev.
                levPulseControl.Initialize(null, levNo, false);

                flowLayoutPanel.Controls.Add(levPulseControl);

                //フォントサイズ調整
                if (ParentForm != null)
                    DpiSetting.ResetFontSize(ParentForm, levPulseControl);
            }

            //LEVが1つ以下だったら非表示
            buttonMonitorIndivisual.Visible = levNoArray.Count() > 1;
        }
        #endregion

        //===========//
        // 初期化処理 //
        //===========//
        #region ValveSettingControlサイズ初期化処理

        /// <summary>
        /// ValveSettingControlのサイズを初期化します。
        /// </summary>
        public void Initialize()
        {
            //ValveNoに基づきコントロールを再配置する
            SetLevControl(LevNoArray_);
        }
        #endregion

        //=========//
        // ボタン //
        //=========//
        #region 取得ボタン押下
        private void buttonMonitor_Click(object sender, EventArgs e)
        {
            Monitor();
        }
        #endregion

        #region 送信ボタン押下
        private void buttonSend_Click(object sender, EventArgs e)
        {
            Send();
        }
        #endregion

        //========//
        // メソッド //
        //========//
        #region 監視データ取得
        /// <summary>
        /// パルス値設定情報を取得します。
        /// </summary>
        public void Monitor()
        {
            // Both collections are captured by the lambda and are read only after SendInServer
            // returns.
            List<eValveNo> errorNoList = new List<eValveNo>();
            Dictionary<LevPulseControl, DriveOperationHVRF.LEVSettingModel> monDataDict = new Dictionary<LevPulseControl, DriveOperationHVRF.LEVSettingModel>();
            ValveSettingControlCommon.SendInServer(this, false, _ =>
            {
                foreach (var levControl in flowLayoutPanel.Controls.OfType<LevPulseControl>().
                        Where(c => c.Enabled))
                {
                    // A null result counts as a failure, and the return leaves the lambda at the
                    // first one, so later valves are not queried. Example: with valves A, B and C
                    // where B fails, errorNoList is [B] and C is never read.
                    var m = DriveOperationHVRFLib.MonitorLEV(Address, levControl.LevNo);
                    if (m != null)
                    {
                        monDataDict[levControl] = m;
                    }
                    else
                    {
                        errorNoList.Add(levControl.LevNo);
                        //1つでも失敗したら終了
                        return;
                    }
                }
            });

            //すべて成功した場合は表示値更新
            if (!errorNoList.Any())
            {
                // Displayed values change only when every queried valve succeeded; a single
                // failure leaves all controls unchanged, even those already read.
                foreach (var levControl in monDataDict.Keys)
                {
                    levControl.Initialize(monDataDict[levControl], levControl.LevNo, DisableInvalidLev);
                }
            }

            // An empty list means success; the callback is invoked in both cases.
            MonitorCallback?.Invoke(errorNoList);
        }
        #endregion

        #region 設定送信
        /// <summary>
        /// パルス値設定情報を送信します。
        /// </summary>
        public void Send()
        {
            List<eValveNo> errorNoList = new List<eValveNo>();
            ValveSettingControlCommon.SendInServer(this, true, _ =>
            {
                foreach (var levControl in flowLayoutPanel.Controls.OfType<LevPulseControl>().
                        Where(c => c.Enabled))
                {
                    try
                    {
                        // Only Level and IsFixed are copied from the control's current setting
                        // into a new model for sending.
                        var level = new DriveOperationHVRF.LEVSettingModel
                        {
                            Level = levControl.LevSetting.Level,
                            IsFixed = levControl.LevSetting.IsFixed
                        };
                        // A false return marks only this valve as failed and the loop goes on, so
                        // the list can hold several numbers.
                        if (!DriveOperationHVRFLib.SendSettingLev(Address, levControl.LevNo, level))
                        {
                            errorNoList.Add(levControl.LevNo);
                        }
                    }
                    catch
                    {
                        //例外発生時は全体を送信失敗とする
                        errorNoList.Clear();
                        // An exception replaces any partial results with the single NA entry and
                        // stops sending; MakeLevNoStr drops NA, so the message then names no
                        // valve.
                        errorNoList.Add(eValveNo.NA);
                        return;
                    }
                }
            });

            SendCallback?.Invoke(errorNoList);
        }
        #endregion

        #region 開度値個別OFF
        private void buttonOpenOff_Click(object sender, EventArgs e)
        {
            // Clears the fixed flag on each enabled child's setting and re-initializes the child
            // so it shows the change; this handler sends nothing. It belongs to
            // buttonMonitorIndivisual, which is visible only when more than one valve is shown.
            foreach (var port_setting in flowLayoutPanel.Controls.OfType<LevPulseControl>().
                        Where(c => c.Enabled))
            {
                port_setting.LevSetting.IsFixed = false;
                port_setting.Initialize(port_setting.LevSetting, port_setting.LevNo, false);
            }
        }
        #endregion

        #region 監視エラーメッセージ表示
        /// <summary>
        /// 監視エラーメッセージを表示する。
        /// </summary>
        /// <param name="errorNoList"></param>
        public static void ShowMonitorErrorMessage(IEnumerable<eValveNo> errorNoList)
        {
            // Monitor reports at most one failed number, so only emptiness is checked and no valve
            // names are shown.
            if (errorNoList.Any())
            {
                MessageForm.Show(MessageForm.MessageCode.E01301);
            }
        }
        #endregion

        #region 送信エラーメッセージ表示
        /// <summary>
        /// 送信エラーメッセージを表示する。
        /// </summary>
        /// <param name="errorNoList"></param>
        public static void ShowSendErrorMessage(IEnumerable<eValveNo> errorNoList)
        {
            if (errorNoList.Any())
            {
                // Unlike the monitor message, this one lists the failed valves by name.
                MessageForm.Show(MessageForm.MessageCode.E01302, MakeLevNoStr(errorNoList));
            }
        }
        #endregion

        #region LEV番号文字列生成
        public static string MakeLevNoStr(IEnumerable<eValveNo> levList)
        {
            // Produces one "LEV" plus name per line, joined by CRLF and skipping NA; a list
            // holding only NA gives an empty string.
            return string.Join("\r\n", 
                levList.Where(v => v != eValveNo.NA).
                Select(v => "LEV" + LevPulseControl.ToLevName(v)).ToArray());
        }
        #endregion
        #region Disposeリソース破棄

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch runs only if other code
            // sets the field.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
