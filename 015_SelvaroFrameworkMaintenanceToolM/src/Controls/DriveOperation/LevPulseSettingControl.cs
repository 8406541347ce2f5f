/*
 * Lets the user read and write the level and fixed flag of three LEV valves on one unit through
 * three LevPulseControl children. The constructor gathers the children into an array and binds
 * each one to valve number index + 1 with no setting. Monitor asks DriveOperationHVRFLib for one
 * reading per child and reloads each child, while the setting button copies each child's values
 * into new models and sends them. Both transfers run through
 * ValveSettingControlCommon.SendInServer, using the library and TargetAddress supplied from
 * outside through their setters.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    /// ＬＥＶパルス設定コントロール
    /// </summary>
    public partial class LevPulseSettingControl : UserControl
    {
        #region メンバ変数

        /// <summary>
        /// ＨＶＲＦドライブオペレーションクラス
        /// </summary>
        private DriveOperationHVRF driveOperationHVRFLib;

        /// <summary>
        /// 通信アドレス情報
        /// </summary>
        private int targetAddress;

        /// <summary>
        /// コントロール配列
        /// </summary>
        private LevPulseControl[] levPulseSettingControlArray;

        #endregion

        #region プロパティ
        /// <summary>
        /// ＨＶＲＦドライブオペレーションクラスのプロパティ
        /// </summary>
        public DriveOperationHVRF DriveOperationHVRFLib
        {
            // The getter is private, so outside code can hand the library in but cannot read it
            // back.
            private get
            {
                return this.driveOperationHVRFLib;
            }
            set
            {
                this.driveOperationHVRFLib = value;
            }
        }

        /// <summary>
        /// 通信アドレスのプロパティ
        /// </summary>
        public int TargetAddress
        {
            get
            {
                return this.targetAddress;
            }
            set
            {
                this.targetAddress = value;
            }
        }

        /// <summary>
        /// コントロール配列のプロパティ
        /// </summary>
        private LevPulseControl[] LevPulseSettingControlArray
        {
            get
            {
                return this.levPulseSettingControlArray;
            }
            set
            {
                this.levPulseSettingControlArray = value;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LevPulseSettingControl()
        {
            InitializeComponent();

            // Array order fixes the valve number, from levPulseControl1 as valve 1 to
            // levPulseControl3 as valve 3, and every loop below relies on this index mapping.
            LevPulseSettingControlArray = new LevPulseControl[] { levPulseControl1, levPulseControl2, levPulseControl3 };
            for (int i = 0; i < LevPulseSettingControlArray.Length; i++)
            {
                // Passing null shows each valve without a setting until Monitor loads readings
                // into it.
                LevPulseSettingControlArray[i].Initialize(null, (eValveNo)(i + 1), false);
            }
        }

        #endregion

        #region メソッド

        #region イベントハンドラ

        /// <summary>
        /// 監視ボタン押下時
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">引数情報</param>
        private void MonitorButton_Click(object sender, EventArgs e)
        {
            this.Monitor();
        }

        /// <summary>
        /// 設定ボタン押下時
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">引数情報</param>
        private void SettingButton_Click(object sender, EventArgs e)
        {
            string errMsg = "";
            // On failure, the message filled in by the library is shown with code E01302; on
            // success nothing is shown.
            bool result = SetData(out errMsg);
            if (result == false)
            {
                MessageForm.Show(MessageForm.MessageCode.E01302, errMsg);
            }
        }

        /// <summary>
        /// クリアボタン押下時
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">引数情報</param>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < LevPulseSettingControlArray.Length; i++)
            {
                // 固定フラグを解除する
                DriveOperationHVRF.LEVSettingModel setting = LevPulseSettingControlArray[i].LevSetting;
                // Only the fixed flag is cleared. The changed setting is passed back into
                // Initialize, so the child shows the cleared flag with its level unchanged.
                setting.IsFixed = false;

                LevPulseSettingControlArray[i].Initialize(
                    setting, (eValveNo)(i + 1), false);
            }
        }

        /// <summary>
        /// モニタ処理
        /// </summary>
        public void Monitor()
        {
            DriveOperationHVRF.LEVSettingModel[] monLEVData;
            bool result = MonitorData(out monLEVData);

            if (result)
            {
                // monLEVData is indexed once per child, so this assumes the library returned at
                // least as many entries as were requested.
                for (int i = 0; i < LevPulseSettingControlArray.Length; i++)
                {
                    LevPulseSettingControlArray[i].Initialize(
                        monLEVData[i], (eValveNo)(i + 1), false);
                }
            }
            else
            {
                // The error shown for a failed monitor carries no message text from the library.
                MessageForm.Show(MessageForm.MessageCode.E01301);
            }
        }

        /// <summary>
        /// 更新（モニタ）
        /// </summary>
        /// <param name="levData">モニタしたＬＥＶ設定</param>
        /// <returns>処理結果</returns>
        private bool MonitorData(out DriveOperationHVRF.LEVSettingModel[] levData)
        {
            bool result = false;
            DriveOperationHVRF.LEVSettingModel[] monLEVData = null;

            // ＬＥＶモニタ送信
            ValveSettingControlCommon.SendInServer(this, false, obj =>
            {
                // The callback writes result and monLEVData, which are read straight after
                // SendInServer returns; if the callback never runs, the result stays false and
                // levData stays null.
                result = this.DriveOperationHVRFLib.SendMonitorLEV(
                    this.TargetAddress, LevPulseSettingControlArray.Length, ref monLEVData);
            });

            levData = monLEVData;
            return result;
        }

        /// <summary>
        /// 更新（設定）
        /// </summary>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        private bool SetData(out string errMsg)
        {
            int i;
            bool result = false;
            string mErrMsg = "";
            DriveOperationHVRF.LEVSettingModel[] setData
                = new DriveOperationHVRF.LEVSettingModel[LevPulseSettingControlArray.Length];
            for (i = 0; i < LevPulseSettingControlArray.Length; i++)
            {
                // New models are built and only Level and IsFixed are copied, so no other field of
                // a child's setting is sent.
                setData[i] = new DriveOperationHVRF.LEVSettingModel();
                // 入力した値をセットする
                setData[i].Level = LevPulseSettingControlArray[i].LevSetting.Level;
                setData[i].IsFixed = LevPulseSettingControlArray[i].LevSetting.IsFixed;
            }

            // ＬＥＶ設定送信
            ValveSettingControlCommon.SendInServer(this, true, obj =>
            {
                result = this.DriveOperationHVRFLib.SendSettingLev(
                    this.TargetAddress, setData, ref mErrMsg);
            });

            // mErrMsg is filled by reference inside the callback and copied out afterwards,
            // because a lambda cannot capture an out parameter.
            errMsg = mErrMsg;
            return result;
        }

        #endregion
        #endregion
    }
}
