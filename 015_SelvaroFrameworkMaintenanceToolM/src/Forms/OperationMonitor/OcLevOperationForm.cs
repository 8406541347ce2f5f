using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// OC・LEV動作確認の操作画面です。
    /// </summary>
    public partial class OcLevOperationForm : AbstractForm
    {
        #region [プロパティ] OcLevOperation=OcLev動作確認処理
        /// <summary>OcLev動作確認処理</summary>
        private OcLevOperation ocLevOperation;
        #endregion

        #region [プロパティ] 対象アドレス=対象アドレス
        /// <summary>対象アドレス</summary>
        private int address;
        #endregion

        #region [プロパティ] OcLevPulseControlList=OcLev状態表示コントロールリスト
        /// <summary>OcLev状態表示コントロールリスト</summary>
        private List<OcLevPulseControl> _OcLevPulseControlList;
        private List<OcLevPulseControl> OcLevPulseControlList
        {
            get { return _OcLevPulseControlList; }
            set { _OcLevPulseControlList = value; }
        }
        #endregion

        #region [プロパティ] Lev送信状態情報
        /// <summary>現在のLev送信状態</summary>
        private int[] currentLevLevel = new int[12];
        #endregion

        #region [プロパティ] 送信済みのLev状態
        /// <summary>送信済みのLev状態</summary>
        /// <remarks>
        /// KeyにあるアドレスのAC状態を確認する場合、<br/>
        /// dictionary[アドレス][負荷番号] でアクセスします。
        /// </remarks>
        private Dictionary<int, LevStatusModel[]> sendedLevStatus = new Dictionary<int, LevStatusModel[]>();
        #endregion

        #region [プロパティ] 圧縮機周波数状態
        /// <summary>
        /// 圧縮機周波数上限状態情報
        /// </summary>
        private Dictionary<int, CompFrequencyOperationModel> compFrequencyStatus = new Dictionary<int, CompFrequencyOperationModel>();
        #endregion

        #region [クラス] OC-Lev監視の結果用クラス
        /// <summary>
        /// OC-Lev監視の結果用クラス
        /// </summary>
        protected class OcLevMonitorResult : LevStatusModel
        {
            /// <summary>LEV自動更新結果</summary>
            /// <remarks>
            /// false＝処理が不完全だったアドレス<br/>
            /// true＝正常に処理された負荷
            /// </remarks>
            public bool _monResult;

            /// <summary>LEV自動更新エラーメッセージ表示の有無</summary>
            public bool _monResultErrMsg;
        }
        #endregion

        #region [メソッド] OcLevOperationForm
        /// <summary>
        /// OC・LEV動作確認画面を表示します。
        /// </summary>
        /// <param name="address">対象アドレス</param>
        /// <param name="levStatus">Lev状態情報</param>
        /// <param name="compFrequencyStatus">圧縮機周波数状態</param>
        public OcLevOperationForm(int address, Dictionary<int, LevStatusModel[]> levStatus, Dictionary<int, CompFrequencyOperationModel> compFrequencyStatus)
        {
            InitializeComponent();
            this.ocLevOperation = new OcLevOperation(MainProcess.mtNetLibrary);
            this.address = address;
            this.sendedLevStatus = levStatus;
            this.compFrequencyStatus = compFrequencyStatus;

            this.OcLevPulseControlList = this.panel4.Controls.OfType<OcLevPulseControl>().ToList();
        }
        #endregion

        #region [メソッド] OcLevOperationForm_Load
        /// <summary>
        /// OC・LEV動作確認画面のロード時の処理です。
        /// </summary>
        /// <remarks>
        /// 処理の概要：<br/>
        /// (1).ロード時に、室内機情報を表示し、監視開始ボタンをクリックします。
        /// </remarks>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">EventArgs</param>
        private void OcLevOperationForm_Load(object sender, EventArgs e)
        {
            this.lb5CommonName.Text = this.address.ToString(Constants.NumericFormat1);
            this.lb5CommonNameText.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.address].AttributeName;

            // OcLevの状態を取得します。
            this.btGet_Click(this.btGet, EventArgs.Empty);
        }
        #endregion

        #region [メソッド] btSearch_Click=室内機選択ボタン (Click)
        /// <summary>
        /// 室内機選択ボタンクリック時の処理です。
        /// </summary>
        /// <remarks>
        /// 処理の概要：<br/>
        /// (1).室内機選択画面を起動して室内機を検索します。<br/>
        /// 　①.処理対象の室内機が、LOSS NAもしくは CARD TYPEかチェックします。<br/>
        /// (2).チェック結果、問題無ければ室内機の情報をプロパティ、ラベルにセットします。<br/>
        /// (3).取得ボタン(btGet)をクリックします。
        /// </remarks>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">EventArgs</param>
        private void btSearch_Click(object sender, EventArgs e)
        {
            int newAddress = MainteAppliCommon.CallChangeAdrForm(this.address);

            // 室内機選択画面で選択された場合
            if (this.address != newAddress)
            {
                // 選択した室内機情報がCARD TYPE・LOSS NAかどうか
                var info = MainProcess.mtNetLibrary.UnitAttributeInfo[newAddress];
                if (info.AttributeCode != 131
                 && info.AttributeCode != 155)
                {
                    MessageBox.Show(
                        Constants.UnitAttributeMsg.UnitNaCardMsg,
                        Constants.CommonMsg.CommonCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning
                    );
                    return;
                }

                // 室内機の圧縮機周波数情報を確認
                if (this.CheckCompFrequencyMonitor(newAddress))
                {
                    // OC-Levの監視を再取得します
                    this.address = newAddress;
                    this.lb5CommonName.Text = this.address.ToString(Constants.NumericFormat1);
                    this.lb5CommonNameText.Text = info.AttributeName;
                    this.btGet.PerformClick();
                }
            }
        }
        #endregion

        #region [メソッド] btGet_Click = Get情報取得ボタン (Click)
        /// <summary>
        /// Get情報取得ボタン クリック時の処理です。
        /// </summary>
        /// <remarks>
        /// 処理の概要：<br/>
        /// (1).WaitMonitorFormをモーダルで表示し、OC状態を取得する処理を実行します。<br/>
        /// (2).処理終了後、WaitMonitorFormを閉じます。<br/>
        /// (3).状態表示コントロールへ設定を行ないます。
        /// </remarks>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">EventArgs</param>
        private void btGet_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // 値の取得（WaitMonitorForm表示）
            BackgroundWorker AsyncProcess = new BackgroundWorker();
            AsyncProcess.DoWork += new DoWorkEventHandler(AsyncProcess_GetMonitorInfo);
            var waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            object[] param = new object[3] { waitForm, new Dictionary<int, LevStatusModel>(), new Dictionary<int, OcLevMonitorResult>() };
            AsyncProcess.RunWorkerAsync(param);
            waitForm.ShowDialog(this);

            // 状態情報を各コントロールに値を取得
            var dictionary = param[1] as Dictionary<int, LevStatusModel>;
            var oclLevMonResultDictionary = param[2] as Dictionary<int, OcLevMonitorResult>;

            // ChkBoxに監視状態を設定
            var strLevName = string.Empty;
            this.OcLevPulseControlList.ForEach(c => c.Initialize());
            this.OcLevPulseControlList.ForEach(c =>
            {
                // 監視結果の判定
                if (oclLevMonResultDictionary[c.No]._monResult)
                {
                    c.Enabled = true;
                    c.Level = dictionary[c.No].LevLevel;
                    c.IsFixed = dictionary[c.No].IsFixed;
                }
                else
                {
                    c.Enabled = false;
                    c.Level = 0;
                    c.IsFixed = false;
                    // Lev情報取得処理不完全
                    if (oclLevMonResultDictionary[c.No]._monResultErrMsg)
                    {
                        StringBuilder SB = new StringBuilder();
                        SB.Append(strLevName);
                        SB.Append(c.LevName);
                        SB.Append(Constants.UnitAttributeMsg.AutoUpdateLevErrMsg);
                        strLevName = SB.ToString();
                    }
                }
                c.IsChange = false;
            });

            // Lev情報取得処理が不完全だった場合の表示
            if (string.IsNullOrEmpty(strLevName) == false)
            {
                strLevName = strLevName.Substring(0, strLevName.Length - 1);
                StringBuilder SB = new StringBuilder();
                SB.AppendLine(Constants.UnitAttributeMsg.AutoUpdateLevUPdErrMsg);
                SB.AppendLine(strLevName);
                MessageBox.Show(
                    SB.ToString(),
                    Constants.CommonMsg.CommonCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information
                );
            }

            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region [メソッド] btSet_Click=設定ボタン (Click)
        /// <summary>
        /// 設定ボタン クリック時の処理です。
        /// </summary>
        /// <remarks>
        /// 処理の概要：<br/>
        /// (1).WaitMonitorFormをモーダルで表示し、OC指定を行なう処理を実行します。<br/>
        /// (2).処理終了後、WaitMonitorFormを閉じます。
        /// </remarks>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">EventArgs</param>
        private void btSet_Click(object sender, EventArgs e)
        {
            // チェックされていないか
            if (this.OcLevPulseControlList.FindAll(c => c.IsChange == true).Count <= 0)
            {
                MessageBox.Show(
                    Constants.UnitAttributeMsg.NotCheckedChkOCLev2,
                    Constants.CommonMsg.CommonCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning
                );
                return;
            }

            if (MessageBox.Show(
                    Constants.UnitAttributeMsg.WriteOcLevChk,
                    Constants.CommonMsg.CommonCaption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;

            if(this.sendedLevStatus.ContainsKey(this.address) == false)
            {
                // 送信済みのLev状態情報にアドレスが存在しない
                this.sendedLevStatus.Add(this.address, new LevStatusModel[12]);
                for (int oclevNo = 0; oclevNo < 11; oclevNo++)
                {
                    this.sendedLevStatus[this.address][oclevNo] = new LevStatusModel();
                }
            }

            // 値の設定（WaitMonitorForm表示）
            BackgroundWorker AsyncProcess = new BackgroundWorker();
            AsyncProcess.DoWork += new DoWorkEventHandler(AsyncProcess_SetMonitorInfo);
            var waitForm = new WaitMonitorForm(false);
            waitForm.SetMessage(Constants.UnitAttributeMsg.WriteStatusMes);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            object[] param = new object[2] { waitForm, new List<int>() };
            AsyncProcess.RunWorkerAsync(param);
            waitForm.ShowDialog(this);

            // 送信済みのLev状態情報
            SaveLevStatus(this.address, this.sendedLevStatus[this.address]);

            // 値設定結果を表示します。
            var t = param[1] as List<int>;
            if (t.Count == 0)
            {
                MessageBox.Show(
                    Constants.UnitAttributeMsg.WriteSuccess,
                    Constants.CommonMsg.CommonCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information
                );
            }
            else
            {
                MessageBox.Show(
                    Constants.UnitAttributeMsg.WriteFail + this.GetStatusLevName(t),
                    Constants.CommonMsg.CommonCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information
                );
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region [メソッド] btCancel_Click=閉じるボタン (Click)
        /// <summary>
        /// 閉じるボタン クリック時の処理です。
        /// </summary>
        /// <remarks>
        /// 処理の概要：<br/>
        /// (1).画面を閉じます。
        /// </remarks>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">EventArgs</param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region [メソッド] GetSendedFixedStatus=送信済みLev状態情報を取得
        /// <summary>
        /// 送信済みLev状態情報を取得します。
        /// </summary>
        /// <returns>送信済みLev状態情報</returns>
        public Dictionary<int, LevStatusModel[]> GetSendedFixedStatus()
        {
            return this.sendedLevStatus;
        }
        #endregion

        #region [メソッド] GetStatusLevName=リストから名前を取得
        private string GetStatusLevName(List<int> resultList)
        {
            var sb = new StringBuilder();
            resultList.ForEach(c =>
            {
                var level = this.OcLevPulseControlList.Find(t => t.No == c);
                if (level != null)
                {
                    sb.Append(level.LevName);
                    sb.Append(Constants.UnitAttributeMsg.AutoUpdateLevErrMsg);
                }
            });
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }
            return sb.ToString();
        }
        #endregion

        #region [メソッド(static)] SaveLevStatus=送信済みLev状態を保存
        /// <summary>
        /// 送信済みのLev状態情報を保存します。
        /// </summary>
        /// <param name="address">対象アドレス</param>
        /// <param name="sendedLevStatus">AC状態情報</param>
        /// <remarks>
        /// 固定設定のあるアドレスを設定に保存します。<br/>
        /// 他の機能から送信済みのLev状態情報を確認する可能性があるので、staticメソッドにしました
        /// </remarks>
        public static void SaveLevStatus(int address, LevStatusModel[] sendedLevStatus)
        {
            // 固定設定があるか確認
            bool isFixedLev = false;
            for (int n = 0; n < 11; n++)
            {
                if (sendedLevStatus[n].IsFixed == true)
                {
                    isFixedLev = true;
                    break;
                }
            }

            // 設定から固定設定を獲得
            SettingManager sm = new SettingManager();
            var fixedList = sm.GetFixedLEVList();

            // アドレスを更新
            if (isFixedLev == true)
            {
                if (fixedList.Contains(address) == false)
                {
                    fixedList.Add(address);
                    sm.SetFixedLEVList(fixedList);
                }
            }
            else
            {
                if (fixedList.Contains(address) == true)
                {
                    fixedList.Remove(address);
                    sm.SetFixedLEVList(fixedList);
                }
            }
        }
        #endregion

        #region [メソッド] 送信済み圧縮機周波数を取得するメソッド
        /// <summary>
        /// 送信済み圧縮機周波数を取得
        /// </summary>
        /// <returns>送信済み圧縮機周波数</returns>
        public Dictionary<int, CompFrequencyOperationModel> GetCompFrequencyStatus()
        {
            return this.compFrequencyStatus;
        }
        #endregion

        #region [メソッド] 旧OC・LEVメインプログラムを踏襲したメソッド

        #region [メソッド]CheckCompFrequencyMonitor=圧縮機周波数情報を確認する
        /// <summary>
        /// 圧縮機周波数情報を確認する。
        /// </summary>
        /// <param name="ocAddress">室内機アドレス</param>
        /// <returns>正常時はTrueを返却し、不正時はFalseを返却</returns>
        public bool CheckCompFrequencyMonitor(int ocAddress)
        {
            CompFrequencyOperationModel operationModel;
            var isOk = this.ocLevOperation.CompFrequencyMonitor(ocAddress, out operationModel);
            if (isOk)
            {
                if (operationModel.IsFixed)
                {
                    //圧縮機周波数上限が設定されているので、解除確認メッセージを表示する。
                    if (MessageForm.Show(MessageForm.MessageCode.Q00801) == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (this.ocLevOperation.CompFrequencyFixReleased(ocAddress, operationModel) == MnetCommandAnalyzerResult.OK)
                        {
                            operationModel.IsFixed = false;
                            isOk = true;
                        }
                        else
                        {
                            isOk = false;
                        }
                    }
                    else
                    {
                        isOk = false;
                    }
                }
                else
                {
                    isOk = true;
                }
            }

            return isOk;
        }
        #endregion

        #region [メソッド] AsyncProcess_GetMonitorInfo=バックグラウンドで状態の取得処理を実行（デリゲート用）
        /// <summary>
        /// バックグラウンドで状態の取得処理を実行します。（デリゲート用）
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">DoWorkEventArgs</param>
        private void AsyncProcess_GetMonitorInfo(object sender, DoWorkEventArgs e)
        {
            LevStatusModel operationModel = new LevStatusModel();

            var param = e.Argument as object[];
            var waitForm = (WaitMonitorForm)param[0];
            var dictionary = param[1] as Dictionary<int, LevStatusModel>;
            var dictionary2 = param[2] as Dictionary<int, OcLevMonitorResult>;

            //Lev表示コントロールの種類が増えた時に対応するために、Lev状態取得処理をループ内で行います
            foreach (var levCtrl in this.OcLevPulseControlList)
            {
                var result = this.ocLevOperation.MonitorOcLevData(this.address, levCtrl.No, out operationModel) ? MnetCommandAnalyzerResult.OK : MnetCommandAnalyzerResult.NG_BadAnswer;

                dictionary.Add(levCtrl.No, operationModel);

                OcLevMonitorResult sbRes = new OcLevMonitorResult();
                if (result == MnetCommandAnalyzerResult.OK)
                {
                    // Lev監視正常
                    sbRes._monResult = true;
                    sbRes._monResultErrMsg = false;
                }
                else if (result == MnetCommandAnalyzerResult.NG_NoAnswer)
                {
                    // Lev監視不正常
                    sbRes._monResult = false;
                    sbRes._monResultErrMsg = false;
                }
                else if (result == MnetCommandAnalyzerResult.NG_BadAnswer)
                {
                    // Lev監視不正常
                    sbRes._monResult = false;
                    sbRes._monResultErrMsg = true;
                }
                dictionary2.Add(levCtrl.No, sbRes);
            }
            this.Invoke(new MethodInvoker(delegate()
            {
                waitForm.Close();
                waitForm.Dispose();
            }));
        }
        #endregion

        #region [メソッド] バックグラウンドで指定処理を実行（デリゲート用：Lev個識別で送信）
        /// <summary>
        /// バックグラウンドで指定処理を実行します。（デリゲート用）
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">DoWorkEventArgs</param>
        private void AsyncProcess_SetMonitorInfo(object sender, DoWorkEventArgs e)
        {
            //Lev表示コントロールの種類が増えた時に対応するために、Lev状態送信処理をループ内で行います

            var param = e.Argument as object[];
            var waitForm = (WaitMonitorForm)param[0];

            var t2 = param[1] as List<int>;

            foreach (var levCtrl in this.OcLevPulseControlList)
            {
                if (levCtrl.IsChange)
                {
                    if (this.ocLevOperation.SendOcLevData(this.address, levCtrl.No, levCtrl.Level, levCtrl.IsFixed) == true)
                    {
                        this.sendedLevStatus[this.address][levCtrl.No].LevLevel = levCtrl.Level;
                        this.sendedLevStatus[this.address][levCtrl.No].IsFixed = levCtrl.IsFixed;
                    }
                    else
                    {
                        t2.Add(levCtrl.No);

#if DEBUG
                        string str = string.Format("送信不完全Level番号：Key = {0}", levCtrl.No);
                        System.Diagnostics.Debug.WriteLine(str);
#endif
                    }
                }
            }

            this.Invoke(new MethodInvoker(delegate()
            {
                waitForm.Close();
                waitForm.Dispose();
            }));
        }
        #endregion

        #endregion
    }
}
