/*
 * Shows a diagnosis run while it progresses and then its results, with one tab per OC, and can
 * save each tab as an image. The constructor builds the tabs. Progress reports from
 * ProcessingFormCore are sent to the UI thread, where UpdateProgressView refreshes the
 * remaining-time label and fills each tab through SetOcResult and SetIndoorResult. It also enables
 * the End button once diagData reports completion. A one-minute timer, started during the waiting
 * phase, counts down remainingMinutes using the OC states held in the shared diagData. Closing the
 * form is cancelled unless the core's force-close flag is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IC_LEVFaultDiagnostics;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics.Forms
{
    /// <summary> IC単体不具合診断で使用する処理中フォームのFace部品のソース </summary>
    public class diagProcessingForm : AbstractForm
    {
        #region 定義
        /// <summary> [ProcessingFormCore.cs]処理中フォーム共通要素 </summary>
        ProcessingFormCore processingCore = null;

        /// <summary> 診断統括データ </summary>
        diagnosticsData diagData;

        /// <summary> '1分おきに診断実行中であることを表示するためのタイマー </summary>
        System.Windows.Forms.Timer remainingTimer;

        /// <summary> '診断所要時間（残り時間）を格納する変数 </summary>
        int remainingMinutes = Parameter.ICLEVDiagnostics_WaitSecond * 3 / 60;

        /// <summary> 'メインツールライブラリ（プロパティなど格納） </summary>
        MainteToolNetLibrary mtNetLibrary;

        /// <summary> '診断エラー中のインドア表示文字を格納するDictionary </summary>
        Dictionary<eDiagErrorStatusIndoor, string> indoorErrorTexts = new Dictionary<eDiagErrorStatusIndoor, string>()
        {
            { eDiagErrorStatusIndoor.CommError, MessageManager.GetMessage(MessageManager.MessageCode.M02212) },
            { eDiagErrorStatusIndoor.NotTargetKisyu, MessageManager.GetMessage(MessageManager.MessageCode.M02213) }
        };

        /// <summary> '診断不具合結果を格納するDictionary </summary>
        Dictionary<eDiaglock, string> lockResultTexts = new Dictionary<eDiaglock, string>()
        {
            { eDiaglock.Unknown, MessageManager.GetMessage(MessageManager.MessageCode.M02206) }, //調査不可,
            { eDiaglock.OK, MessageManager.GetMessage(MessageManager.MessageCode.M02207) }, // OK,
            { eDiaglock.Failed, MessageManager.GetMessage(MessageManager.MessageCode.M02208) } // NG
        };

        /// <summary> 'ステータス情報を格納するDictionary </summary>
        Dictionary<eState, string> stateTexts = new Dictionary<eState, string>()
        {
            { eState.None, "" },
            { eState.Grouping, MessageManager.GetMessage(MessageManager.MessageCode.M02214) },
            { eState.AbortedAbnomalStopMode, MessageManager.GetMessage(MessageManager.MessageCode.M02215) },
            { eState.AbortedCleaningMode, MessageManager.GetMessage(MessageManager.MessageCode.M02216) },
            { eState.AbortedDefrostMode, MessageManager.GetMessage(MessageManager.MessageCode.M02217) },
            { eState.AbortedInitialMode, MessageManager.GetMessage(MessageManager.MessageCode.M02218) },
            { eState.AbortedLeakDetectionMode, MessageManager.GetMessage(MessageManager.MessageCode.M02219) },
            { eState.MultiSystemGrouping, MessageManager.GetMessage(MessageManager.MessageCode.M02220) },
            { eState.AbortedStopMode, MessageManager.GetMessage(MessageManager.MessageCode.M02221) },
            { eState.AbortedThermoOffMode, MessageManager.GetMessage(MessageManager.MessageCode.M02222) },
            { eState.Completed, MessageManager.GetMessage(MessageManager.MessageCode.M02223) },
            { eState.CtrlModeStablizedWaiting_1, MessageManager.GetMessage(MessageManager.MessageCode.M02224) },
            { eState.CtrlModeStablizedWaiting_2, MessageManager.GetMessage(MessageManager.MessageCode.M02225) },
            { eState.CtrlModeStablizedWaiting_Only, MessageManager.GetMessage(MessageManager.MessageCode.M02226) },
            { eState.StablizedWaiting_1, MessageManager.GetMessage(MessageManager.MessageCode.M02224) },
            { eState.StablizedWaiting_2, MessageManager.GetMessage(MessageManager.MessageCode.M02225) },
            { eState.StablizedWaiting_Only, MessageManager.GetMessage(MessageManager.MessageCode.M02226) },
            { eState.AbortedComErr, MessageManager.GetMessage(MessageManager.MessageCode.M02227) },
            { eState.CantStartOperationMonitor, MessageManager.GetMessage(MessageManager.MessageCode.M02228) },
            { eState.AbortedUndefined, MessageManager.GetMessage(MessageManager.MessageCode.M02229) },
            { eState.BcIsNotTarget, MessageManager.GetMessage(MessageManager.MessageCode.M02230) },
            { eState.DriveStateSaveFailure, MessageManager.GetMessage(MessageManager.MessageCode.M02232) },
        };

        /// <summary>
        /// Maps a saved on/off state to display text; GetText returns empty text for a state that
        /// has no entry here.
        /// </summary>
        Dictionary<DriveOperationDisplayModel.OnOff, string> onOffTexts = new Dictionary<DriveOperationDisplayModel.OnOff, string>()
        {
            { DriveOperationDisplayModel.OnOff.On, MessageManager.GetMessage(MessageManager.MessageCode.M02233) },
            // OnOff.Off is the same state as OnOff.Stop in this version (a second key would throw).
            { DriveOperationDisplayModel.OnOff.Stop, MessageManager.GetMessage(MessageManager.MessageCode.M02235) }
        };

        /// <summary>
        /// Maps a saved operation mode to text; modes that are not listed, such as MILDWH_____'s
        /// neighbours outside this table, give empty text through GetText.
        /// </summary>
        Dictionary<DriveOperationDisplayModel.Mode, string> modeTexts = new Dictionary<DriveOperationDisplayModel.Mode, string>
        {
            { DriveOperationDisplayModel.Mode.HIGH_COOL___,MessageManager.GetMessage(MessageManager.MessageCode.M02236)},
            { DriveOperationDisplayModel.Mode.LOW_COOL___,MessageManager.GetMessage(MessageManager.MessageCode.M02237)},
            { DriveOperationDisplayModel.Mode.SUPER_DRY__,MessageManager.GetMessage(MessageManager.MessageCode.M02238)},
            { DriveOperationDisplayModel.Mode.DRY________,MessageManager.GetMessage(MessageManager.MessageCode.M02239)},
            { DriveOperationDisplayModel.Mode.FAN________,MessageManager.GetMessage(MessageManager.MessageCode.M02240)},
            { DriveOperationDisplayModel.Mode.BU_WH______,MessageManager.GetMessage(MessageManager.MessageCode.M02241)},
            { DriveOperationDisplayModel.Mode.HEAT_______,MessageManager.GetMessage(MessageManager.MessageCode.M02242)},
            { DriveOperationDisplayModel.Mode.MILDWH_____,MessageManager.GetMessage(MessageManager.MessageCode.M02243)},
        };

        /// <summary>
        /// Its text is appended directly after the mode text in GetSavedDriveText, with no
        /// separator between the two.
        /// </summary>
        Dictionary<DriveOperationDisplayModel.ModeBuWh, string> modeBuWhTexts = new Dictionary<DriveOperationDisplayModel.ModeBuWh, string>()
        {
            { DriveOperationDisplayModel.ModeBuWh.Auto, MessageManager.GetMessage(MessageManager.MessageCode.M02244) },
            { DriveOperationDisplayModel.ModeBuWh.High, MessageManager.GetMessage(MessageManager.MessageCode.M02245)},
            { DriveOperationDisplayModel.ModeBuWh.Low, MessageManager.GetMessage(MessageManager.MessageCode.M02246) },
            { DriveOperationDisplayModel.ModeBuWh.Mid, MessageManager.GetMessage(MessageManager.MessageCode.M02247) },
            { DriveOperationDisplayModel.ModeBuWh.SuperHigh, MessageManager.GetMessage(MessageManager.MessageCode.M02248) }
        };

        /// <summary>
        /// Fan values 0 to 11 have texts; any other value, such as 12, gives empty text through
        /// GetText.
        /// </summary>
        Dictionary<int, string> fanTexts = new Dictionary<int, string>()
        {
           {0 ,MessageManager.GetMessage(MessageManager.MessageCode.M02249)},
           {1 ,MessageManager.GetMessage(MessageManager.MessageCode.M02250) },
           {2 ,MessageManager.GetMessage(MessageManager.MessageCode.M02251)},
           {3 ,MessageManager.GetMessage(MessageManager.MessageCode.M02252)},
           {4 ,MessageManager.GetMessage(MessageManager.MessageCode.M02253)},
           {5 ,MessageManager.GetMessage(MessageManager.MessageCode.M02254)},
           {6 ,MessageManager.GetMessage(MessageManager.MessageCode.M02255)},
           {7 ,MessageManager.GetMessage(MessageManager.MessageCode.M02256)},
           {8 ,MessageManager.GetMessage(MessageManager.MessageCode.M02257)},
           {9 ,MessageManager.GetMessage(MessageManager.MessageCode.M02258)},
           {10 ,MessageManager.GetMessage(MessageManager.MessageCode.M02259)},
           {11 ,MessageManager.GetMessage(MessageManager.MessageCode.M02260)}
        };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// The designer tab page and resultView1 built in InitializeComponent are removed when the
        /// constructor clears tabControl1, so only the per-OC pages remain.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage1;
        private resultView resultView1;

        /// <summary>
        /// Exposes the shared processing core, which btnEnd_Click uses to call ForceClose.
        /// </summary>
        public ProcessingFormCore Proc
        {
            get { return this.processingCore; }
        }

        #endregion 定義
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public diagProcessingForm(diagnosticsData data, MainteToolNetLibrary mtNetPack)
        {
            // Must run first, because the lines below use btnEnd and tabControl1, which are
            // created here.
            this.InitializeComponent();

            // diagData is read by both the timer tick and UpdateProgressView for OC states and the
            // completion flag.
            this.diagData = data;
            this.processingCore = new ProcessingFormCore(this, false);
            this.mtNetLibrary = mtNetPack;

            //進捗通知時に画面を更新
            this.processingCore.OnProgress += this.OnProgressReceived;

            //フォームクローズのキャンセルイベント登録
            this.FormClosing += this.diagProcessingForm_FormClosing;

            //診断完了前は完了ボタンを無効化
            this.btnEnd.Enabled = false;

            // '残り時間用のタイマーの設定
            this.remainingTimer = new System.Windows.Forms.Timer();
            // The timer is only configured here; UpdateProgressView starts it when a target OC
            // first reports waiting, and stops it on completion.
            remainingTimer.Tick += RemainingTimer_Tick;
            remainingTimer.Interval = 60 * 1000; // 1分

            //すべてのタブページを削除しリセット
            this.tabControl1.Controls.Clear();

            //診断結果テーブルをOCごとに切り出す。
            foreach (var ocInfo in this.diagData.OcInfos.OrderBy(e => e.Me.Address))
            {
                // The OC address becomes the tab's Name, and UpdateProgressView passes that name
                // to Controls.Find to locate the tab for each OC.
                int ocId = ocInfo.Me.Address;

                System.Windows.Forms.TabPage newPage = new System.Windows.Forms.TabPage();
                // タブページのテキストを設定
                newPage.Text = ocInfo.Me.AttributeName + "(" + ocId + ")";
                // タブページの名前を設定
                newPage.Name = ocId.ToString();// タブページをresultViewに合わせて作成
                // Each page holds only this resultView, so Controls[0] on the page returns it in
                // UpdateProgressView and SaveResultCaptureImage.
                var resultView = new resultView();
                resultView.Dock = System.Windows.Forms.DockStyle.Fill;
                newPage.Controls.Add(resultView);

                // 新しいタブページをタブコントローラに追加
                this.tabControl1.Controls.Add(newPage);
            }
        }

        #region タイマー
        /// <summary>
        /// '1分おきに呼び出すシーケンス
        /// </summary>
        private void RemainingTimer_Tick(object sender, EventArgs e)
        {
            // '完了はしていない
            if (!this.diagData.CompleteFlg)
            {
                // Wait time in whole minutes, truncated by integer division; for example, a wait
                // of 600 seconds gives 10, and remainingMinutes then starts at 600*3/60 = 30.
                int intValue = Parameter.ICLEVDiagnostics_WaitSecond / 60;

                // '残り時間を更新
                // '全OCが完了待ちの場合
                bool isAllOcCompletedWaiting = this.diagData.DiagTargetOcInfos.All(e => e.Status.State == eState.StablizedWaiting_Only);

                // '少なくとも1箇所が完了待ち中の場合
                bool isAtLeastOneOcCompletedWaiting = this.diagData.DiagTargetOcInfos.Any(e => (e.Status.State == eState.StablizedWaiting_1 || e.Status.State == eState.CtrlModeStablizedWaiting_2));
                // '少なくとも1箇所が診断実施中の場合
                bool isAtLeastOneWaitingThis = this.diagData.DiagTargetOcInfos.Any(e => (e.Status.State == eState.StablizedWaiting_2));

                // Each branch clamps to a cap and then subtracts one. With intValue 10, all OCs in
                // StablizedWaiting_Only give a cap of 20, so the value goes 20 → 19 → … → 0.
                if (isAllOcCompletedWaiting)
                {
                    // '残り時間を60秒減らせる条件を満たせていない場合は残り時間は減らない
                    this.remainingMinutes = this.DecreaseRemainingMinutes(this.remainingMinutes, intValue * 2, 0);
                }
                else
                {
                    // A StablizedWaiting_1 or CtrlModeStablizedWaiting_2 OC uses a cap of 30 and a
                    // floor of 11. For example, 30 becomes 29 and the value stops at 11. The floor
                    // keeps time in reserve for the later stage.
                    if (isAtLeastOneOcCompletedWaiting)
                    {
                        // '診断実施中と完了待ちの両方があるので残り時間を減らす
                        this.remainingMinutes = this.DecreaseRemainingMinutes(this.remainingMinutes, intValue * 3, intValue + 1);
                    }
                    else
                    {
                        // Only StablizedWaiting_2 uses a cap of 11 and a floor of 0, so 29 drops
                        // straight to min(29,11)-1 = 10. If no branch matches, the minutes stay
                        // unchanged but the label is still rewritten.
                        if (isAtLeastOneWaitingThis)
                        {
                            // '診断実施中だけなので残り時間を減らす
                            this.remainingMinutes = this.DecreaseRemainingMinutes(this.remainingMinutes, intValue + 1, 0);
                        }
                    }
                }

                // '残り時間に応じて処理中メッセージを書き換える
                this.lblRemainingTime.Text = MessageManager.GetMessage(MessageManager.MessageCode.M02201) + this.remainingMinutes.ToString() + MessageManager.GetMessage(MessageManager.MessageCode.M02202);
            }
        }

        /// <summary>
        /// 残り時間減算用処理
        /// </summary>
        /// <param name="current"></param>
        /// <param name="upper"></param>
        /// <param name="lower"></param>
        /// <returns></returns>
        private int DecreaseRemainingMinutes(int current, int upper, int lower)
        {
            // Clamps current to upper, subtracts one, and never goes below lower. For example,
            // (30, 20, 0) gives 19 and (0, 20, 0) gives 0. When current is already below lower, as
            // in (3, 33, 11), the result is 11.
            return Math.Max(Math.Min(current, upper) - 1, lower);
        }
        #endregion タイマー
        #region OnProgressイベント時処理(診断結果画面表示部分)
        /// <summary> 進捗通知時にUIスレッドで画面を更新する </summary>
        private void OnProgressReceived(object state)
        {
            // Invoke runs UpdateProgressView on the UI thread and blocks the reporting thread
            // until it returns. The state argument is not used.
            this.Invoke(new MethodInvoker(this.UpdateProgressView));
        }

        /// <summary>
        /// 診断結果テーブルをグループ毎に切り出す。
        /// </summary>
        private void SetOcResult(resultView view, diagOcInfo ocInfo)
        {
            // Both grids are cleared because this runs on every progress report; without clearing,
            // the rows would pile up on each update.
            view.resultView_Datagrid1.resultDataGrid.Rows.Clear();
            view.resultView_Datagrid2.resultDataGrid.Rows.Clear();

            // Groups with no target indoors are skipped, which also lets First() below find an
            // element. Groups are ordered by GroupNo, then by the address of their first target
            // indoor.
            foreach (indoorGroupInfo groupInfo in ocInfo.indoorGroupInfos.Where(e => e.TargetIndoors.Any()).OrderBy(e => e.GroupNo).ThenBy(e => e.TargetIndoors.First().Me.Address))
            {
                // Indoors whose ErrorStatus is NotOperationMonitor get no row at all.
                var IdrList = groupInfo.TargetIndoors.Where(e => e.ErrorStatus != eDiagErrorStatusIndoor.NotOperationMonitor).OrderBy(d => d.Me.Address);

                var idrchList = IdrList.Select(e => e.Me.Address);
                // The rows for these addresses are registered first, because SetIndoorResult then
                // writes texts by group and address.
                view.Add(groupInfo.DiagGroup, groupInfo.GroupNo, idrchList);
                foreach (var idr in IdrList)
                {
                    this.SetIndoorResult(view, groupInfo.DiagGroup, idr);
                }
            }
            {
                // Ungrouped indoors are listed under group A with group number 0. view.Add is
                // called even when this list is empty.
                var IdrList = ocInfo.UngroupedIndoors.Where(d => d.ErrorStatus != eDiagErrorStatusIndoor.NotOperationMonitor).OrderBy(e => e.Me.Address);
                var idrchList = IdrList.Select(e => e.Me.Address);
                view.Add(eDiagGroup.A, 0, idrchList);
                foreach (var idr in IdrList)
                {
                    this.SetIndoorResult(view, eDiagGroup.A, idr);
                }
            }
        }


        /// <summary>
        /// 室内機ごとの診断結果を表示する
        /// </summary>
        private void SetIndoorResult(resultView view, eDiagGroup group, indoorInfo indoor)
        {
            // Collects the message lines for the indoor, which are later joined with newlines into
            // one cell text.
            List<String> rcvData = new List<string>();
            if (indoor.ErrorStatus == eDiagErrorStatusIndoor.Success)
            {
                // The indexer throws KeyNotFoundException for any diagnosis value other than
                // Unknown, OK or Failed.
                view.SetCloseLockText(group, indoor.Me.Address, lockResultTexts[indoor.Diagnosis.HasCloseLockMalfunction]);
                view.SetOpenLockText(group, indoor.Me.Address, lockResultTexts[indoor.Diagnosis.HasOpenLockMalfunction]);
                // Stays empty when neither side is Failed; the RemoveAll below then drops it.
                String ctrllockMsg = "";
                if (indoor.Diagnosis.HasCloseLockMalfunction == eDiaglock.Failed && indoor.Diagnosis.HasOpenLockMalfunction == eDiaglock.Failed)
                {
                    // ' 閉・開ともに、不具合と判定
                    ctrllockMsg = MessageManager.GetMessage(MessageManager.MessageCode.M02209);
                }
                else if (indoor.Diagnosis.HasCloseLockMalfunction == eDiaglock.Failed)
                {
                    // ' 閉側にのみ不具合と判定
                    ctrllockMsg = MessageManager.GetMessage(MessageManager.MessageCode.M02210);
                }
                else if (indoor.Diagnosis.HasOpenLockMalfunction == eDiaglock.Failed)
                {
                    // ' 開側にのみ不具合と判定
                    ctrllockMsg = MessageManager.GetMessage(MessageManager.MessageCode.M02211);
                }
                rcvData.Add(ctrllockMsg);
            }
            else
            {
                // Default failure text for both lock columns; CommError replaces it with M02206,
                // the same text used for eDiaglock.Unknown.
                String msgFail = MessageManager.GetMessage(MessageManager.MessageCode.M02205);

                if (indoor.ErrorStatus == eDiagErrorStatusIndoor.CommError)
                {
                    msgFail = MessageManager.GetMessage(MessageManager.MessageCode.M02206);
                }

                view.SetCloseLockText(group, indoor.Me.Address, msgFail);
                view.SetOpenLockText(group, indoor.Me.Address, msgFail);
                // Any non-Success status that reaches here must be CommError or NotTargetKisyu,
                // the only keys in indoorErrorTexts; any other status makes the indexer throw.
                rcvData.Add(this.indoorErrorTexts[indoor.ErrorStatus]);
            }

            // Adds the saved drive settings, which are empty unless restoring them failed.
            rcvData.Add(this.GetSavedDriveText(indoor));
            // Drops empty entries so that the joined text has no blank lines.
            rcvData.RemoveAll(e => string.IsNullOrEmpty(e));
            view.SetIcMessage(group, indoor.Me.Address, string.Join(Environment.NewLine, rcvData.ToArray<String>()));
        }

        /// <summary>
        /// 保存したドライブデータを画面に表示する為の文字列取得処理
        /// </summary>
        /// <param name="indoor"></param>
        /// <returns></returns>
        private string GetSavedDriveText(indoorInfo indoor)
        {
            // Only a RestoreResult equal to false continues; any other value returns empty text,
            // so the saved settings are shown only when restoring them failed.
            if (indoor.RestoreResult != false)
            {
                return "";
            }

            List<string> rcvData
                = new List<string>();

            // Builds four format arguments in a fixed order: on/off, mode combined with the
            // ModeBuWh text, temperature, and fan. M02231 places them, and each one can be empty.
            rcvData.Add(GetText<DriveOperationDisplayModel.OnOff>(onOffTexts, indoor.SavedDriveData.OnOff)); //ONOFF表示
            rcvData.Add(GetText<DriveOperationDisplayModel.Mode>(modeTexts, indoor.SavedDriveData.Mode) + GetText<DriveOperationDisplayModel.ModeBuWh>(modeBuWhTexts, indoor.SavedDriveData.ModeBuWh)); //運転モード表示
            rcvData.Add(GetSavedTempText(indoor)); //温度表示
            rcvData.Add(GetText<int>(fanTexts, indoor.SavedDriveData.Fan));//風量表示

            return MessageManager.GetMessage(MessageManager.MessageCode.M02231, rcvData.ToArray());
        }

        /// <summary>
        /// 運転モードに応じた温度の文字列を取得する
        /// </summary>
        private string GetSavedTempText(indoorInfo indoor)
        {
            // With per-pattern temperatures, the mode chooses which pattern numbers to show. Modes
            // without a case, such as DRY________ and MILDWH_____, give "-" without a unit.
            if (indoor.SavedDriveData.TempEachPtn != null)
            {
                switch (indoor.SavedDriveData.Mode)
                {
                    case DriveOperationDisplayModel.Mode.HEAT_______: return FormatTemps(indoor.SavedDriveData.GetTempByPtnNo(4), indoor.SavedDriveData.GetTempByPtnNo(5));//パターン4とパターン5を取得して表示
                    case DriveOperationDisplayModel.Mode.SUPER_DRY__: return FormatTemps(indoor.SavedDriveData.GetTempByPtnNo(2));//パターン2を取得して表示
                    case DriveOperationDisplayModel.Mode.LOW_COOL___://パターン1を取得して表示
                    case DriveOperationDisplayModel.Mode.HIGH_COOL___: return FormatTemps(indoor.SavedDriveData.GetTempByPtnNo(1));
                    case DriveOperationDisplayModel.Mode.FAN________: return FormatTemps(indoor.SavedDriveData.GetTempByPtnNo(3));//パターン3を取得して表示
                    case DriveOperationDisplayModel.Mode.BU_WH______: return FormatTemps(indoor.SavedDriveData.GetTempByPtnNo(1), indoor.SavedDriveData.GetTempByPtnNo(2));//パターン1とパターン2を取得して表示
                    default: return "-";
                }
            }
            else
            {
                // Without pattern temperatures, the single Temp is shown; a null Temp gives empty
                // text with no unit.
                return FormatTemp(indoor.SavedDriveData.Temp);
            }
        }

        /// <summary>
        /// モードの文字列を作成する関数
        /// </summary>
        private string GetText<T>(Dictionary<T, String> texts, T? key) where T : struct
        {
            // Returns empty text for a null key or a key missing from the table, so an unexpected
            // enum value never throws here.
            if (!key.HasValue)
            {
                return string.Empty;
            }

            if (!texts.ContainsKey(key.Value))
            {
                return string.Empty;
            }
            return texts[key.Value];
        }

        /// <summary>
        /// 温度の文字列を作成する関数
        /// </summary>
        private string FormatTemp(double? temp)
        {
            if (!temp.HasValue)
            {
                return string.Empty;
            }

            return FormatTemps(temp.Value);
        }

        /// <summary>
        /// 温度の文字列を作成する関数
        /// </summary>
        private string FormatTemps(params double[] temps)
        {
            // Converts each value and joins them with commas, then appends the unit once. For
            // example, HEAT patterns 20 and 22 in Celsius give "20,22" followed by the Celsius
            // unit text.
            return string.Join(",", temps.Select(e => { return ToTempText(e); }).ToArray()) + this.GetTempUnitText();
        }


        /// <summary>
        /// 表示形態毎の摂氏温度から華氏温度への変換
        /// </summary>
        private string ConvertTemp(double temp)
        {
            // Celsius values are rounded to whole degrees by the "0" format, so 21.6 gives "22".
            // Other display types go through SearchFTempMethod.SearchFTemp.
            if (this.mtNetLibrary.ValueDispType.TempDispType == ValueDisplayTypeModel.TempDisplayType.Centigrade)
            {
                return temp.ToString("0");
            }
            return SearchFTempMethod.SearchFTemp(temp, 1).ToString();
        }


        /// <summary>
        /// '表示形態毎の温度単位の文字列を取得する
        /// </summary>
        private string GetTempUnitText()
        {
            // Reads the same display setting as ConvertTemp, so the unit always matches how the
            // numbers were converted.
            if (this.mtNetLibrary.ValueDispType.TempDispType == ValueDisplayTypeModel.TempDisplayType.Centigrade)
            {
                return MessageManager.GetMessage(MessageManager.MessageCode.M02270);// 摂氏
            }
            else
            {
                return MessageManager.GetMessage(MessageManager.MessageCode.M02271);// 華氏
            }
        }

        #endregion OnProgress時処理

        #region フォームのクローズイベント
        //フォームクローズキャンセル用
        /// <summary>
        /// '通常は閉じさせない
        /// </summary>
        private void diagProcessingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //強制クローズ用のフラグを見て処理を振り分ける
            if (!this.processingCore.IsForceClose)
            {
                //フォームのcloseをキャンセル
                e.Cancel = true;
            }

        }

        /// <summary>
        /// '中断ボタンをクリックした場合は診断を中断する
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // CancelDiagnosis asks for confirmation through the core and disables this button only
            // after the user confirms, so a second cancel cannot be issued.
            this.CancelDiagnosis();
        }

        /// <summary>
        /// '中断確認後に診断を中断する
        /// </summary>
        private void CancelDiagnosis()
        {
            //中断確認メッセージ表示
            if (processingCore.ConfirmCancel())
            {

                //キャンセルボタンを無効化
                this.btnCancel.Enabled = false;

                //処理中フォーム共通要素から
                //中断を呼び出す
                this.processingCore.Cancel();
            }
        }
        #endregion フォームのクローズイベント

        /// <summary>
        /// '診断完了ボタンをクリックした場合はフォームを閉じる
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // btnEnd is disabled in the constructor and enabled only in UpdateProgressView after
            // CompleteFlg is set.
            this.Proc.ForceClose();
        }

        /// <summary>
        /// 診断結果を画像として保存
        /// </summary>
        /// <param name="data">診断・OP監視共通データ部品</param>
        /// <param name="settings">診断　設定画面のソース部品</param>
        public void SaveResultCaptureImage(diagnosticsData data, DiagSettings settings)
        {
            // The whole capture runs on the UI thread because it changes the selected tab and
            // label properties; the caller waits until every image is written.
            this.Invoke(new MethodInvoker(() =>
            {
                // タイムスタンプ用文字列
                string timeStamp = settings.StartDateTime.ToString("yyyy-MM-dd_HH-mm-ss");
                // The folder is named after the start time in yyyy-MM-dd_HH-mm-ss form, under
                // OutputFolderPath. CreateDirectory does not fail when the folder already exists.
                string folderPath = Path.Combine(settings.OutputFolderPath, timeStamp);

                //画像を保存
                //フォルダ作成
                Directory.CreateDirectory(folderPath);

                // Pairs each tab page with its index so that the page can be selected before
                // capture, which brings it to the front.
                foreach (var idx in this.tabControl1.Controls.OfType<System.Windows.Forms.TabPage>().Select((page, idx) => new { Val = page, Idx = idx }))
                {
                    //スクリーンプリント
                    ScreenPrinter printer = new ScreenPrinter();

                    //対象のタブページだけを表示するためにリセット
                    this.tabControl1.SelectedIndex = idx.Idx;
                    // Depends on the resultView being the page's first control, as the constructor
                    // arranges.
                    resultView v = idx.Val.Controls[0] as resultView;

                    // Shows the OC name and address taken from the tab text, so that each saved
                    // image identifies its OC.
                    v.labelOcName.Visible = true;
                    v.labelOcName.Text = string.Format(idx.Val.Text);

                    //画像を取得してからファイルに保存
                    using (var image = printer.GetCaptureImage(v.GetSaveControls().ToArray(), true))
                    {

                        //タブページ数が2つ以上ある場合はファイル名の接尾辞を付与
                        string fileName;
                        // With two or more tabs, the OC address from the page Name is added as a
                        // suffix. For example, address 51 gives the timestamp plus "_51.jpg",
                        // while a single tab gives the timestamp plus ".jpg".
                        if (this.tabControl1.Controls.OfType<System.Windows.Forms.TabPage>().Count() >= 2)
                        {
                            fileName = string.Format("{0}_{1}{2}", timeStamp, idx.Val.Name, ".jpg");
                        }
                        else
                        {
                            fileName = string.Format("{0}{1}", timeStamp, ".jpg");
                        }

                        // The image is saved as JPEG inside the using block, which then disposes
                        // it.
                        image.Save(Path.Combine(folderPath, fileName), System.Drawing.Imaging.ImageFormat.Jpeg);

                    }
                }

            }));
        }


        /// <summary>
        /// Releases the designer components when called from Dispose(), then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(diagProcessingForm));
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.resultView1 = new resultView();
            this.btnEnd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.lblRemainingTime, "lblRemainingTime");
            this.lblRemainingTime.Name = "lblRemainingTime";
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabStop = false;
            this.tabPage1.Controls.Add(this.resultView1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.resultView1, "resultView1");
            this.resultView1.Name = "resultView1";
            this.resultView1.OcMessage = "";
            this.resultView1.TabStop = false;
            resources.ApplyResources(this.btnEnd, "btnEnd");
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblRemainingTime);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "diagProcessingForm";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        #region OnProgress時処理

        /// <summary>
        /// '診断状況を画面に反映し、完了時に診断終了ボタンを有効化
        /// </summary>
        private void UpdateProgressView()
        {
            // Runs only while the timer is stopped, so this initial adjustment happens once per
            // waiting phase. With a wait of 600 seconds, the all-StablizedWaiting_Only case turns
            // 30 into 20, matching the tick's cap of 2×10.
            if (this.diagData.DiagTargetOcInfos.Any(e => e.Status.IsWaiting) && !this.remainingTimer.Enabled)
            {
                // '完了待ちの間の場合

                if (this.diagData.DiagTargetOcInfos.All(e => e.Status.State == eState.StablizedWaiting_Only))
                {
                    // 'ALL完了待ちの場合
                    this.remainingMinutes -= Parameter.ICLEVDiagnostics_WaitSecond / 60;

                    // '残り時間に応じて処理中メッセージを書き換える
                    lblRemainingTime.Text = MessageManager.GetMessage(MessageManager.MessageCode.M02201) + this.remainingMinutes.ToString() + MessageManager.GetMessage(MessageManager.MessageCode.M02202);
                }
                else
                {
                    // ' 残り時間に応じて処理中メッセージを書き換える
                    this.lblRemainingTime.Text = MessageManager.GetMessage(MessageManager.MessageCode.M02201) + this.remainingMinutes.ToString() + MessageManager.GetMessage(MessageManager.MessageCode.M02202);
                }

                // '残り時間用のタイマー開始 (1分)
                this.remainingTimer.Start();
            }


            // Loops over every OC, not only the target ones. Controls.Find locates the tab by the
            // address name that the constructor set, and First() throws if no tab matches.
            foreach (diagOcInfo diagOc in this.diagData.OcInfos)
            {
                resultView targetWorkTab = (resultView)this.tabControl1.Controls.Find(diagOc.Me.Address.ToString(), true).First().Controls[0];

                //コントロール表示切替
                switch (diagOc.Status.State)
                {
                    // In these states no grid is rebuilt, and the tab keeps whatever it showed
                    // before.
                    case eState.None:
                    case eState.Grouping:
                    case eState.BcIsNotTarget:
                        break;

                    default:
                        this.SetOcResult(targetWorkTab, diagOc);

                        // Grids are made visible only once they have rows; nothing here hides them
                        // again.
                        if (targetWorkTab.resultView_Datagrid1.resultDataGrid.Rows.Count > 0)
                        {
                            targetWorkTab.resultView_Datagrid1.Visible = true;
                        }

                        // When the second grid has rows, the group A and B title labels are shown
                        // along with it.
                        if (targetWorkTab.resultView_Datagrid2.resultDataGrid.Rows.Count > 0)
                        {
                            targetWorkTab.labelAgroupTitle.Visible = true;
                            targetWorkTab.labelBgroupTitle.Visible = true;
                            targetWorkTab.resultView_Datagrid2.Visible = true;
                        }
                            break;
                }

                // An OC with no target indoors shows the Completed text unless its state is
                // BcIsNotTarget. A state missing from stateTexts makes the indexer throw.
                if (diagOc.TargetIndoors.Any() || diagOc.Status.State == eState.BcIsNotTarget)
                {
                    targetWorkTab.labelOCmessage.Text = this.stateTexts[diagOc.Status.State];
                }
                else
                {
                    targetWorkTab.labelOCmessage.Text = this.stateTexts[eState.Completed];
                }
            }


            // On completion, cancelling is disabled, ending is enabled, and the countdown timer is
            // stopped.
            if (this.diagData.CompleteFlg)
            {
                //診断が完了した場合

                //「診断終了」ボタンを有効化
                this.btnCancel.Enabled = false;
                this.btnEnd.Enabled = true;

                // '残り時間表示タイマーを終了させる
                this.remainingTimer.Stop();

                // The final message tells apart the case where every OC reached Completed from any
                // other way the run ended.
                if (this.diagData.OcInfos.All(e => e.Status.State == eState.Completed))
                {
                    this.lblRemainingTime.Text = MessageManager.GetMessage(MessageManager.MessageCode.M02203);
                }
                else
                {
                    this.lblRemainingTime.Text = MessageManager.GetMessage(MessageManager.MessageCode.M02204);
                }
            }
        }
        #endregion OnProgress時処理

        #region ラムダ式
        /// <summary>
        /// Used in the FormatTemps lambda; it passes each value to ConvertTemp.
        /// </summary>
        private string ToTempText(double e)
        {
            return ConvertTemp(e);
        }
        #endregion ラムダ式
    }
}
