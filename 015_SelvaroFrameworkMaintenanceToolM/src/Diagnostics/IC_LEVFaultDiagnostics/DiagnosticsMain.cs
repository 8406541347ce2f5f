/*
 * Runs one LEV fault diagnosis session from the main form. It narrows addresses 51 to 100 to
 * diagnosable outdoor units, then repeats a settings dialog, a progress-bar monitoring pass and a
 * confirmation dialog until the user confirms. It then starts the modal operation monitor, whose
 * MonitorFormShown event launches the diagnosis. The diagnosis runs on a background worker behind
 * a progress form while the UI thread pumps messages until that form closes. The worker saves
 * indoor drive state, runs mode, grouping, averaging and LEV judgement on one shared
 * diagnosticsData, and restores the saved state in a finally block. CSV and MTLZ output go into a
 * folder named after the start time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.IC_LEVFaultDiagnostics;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics
{
	/// <summary>
	/// MainteToolNetのLEV診断でMainと見做す機能を持つクラス
	/// </summary>
	public class DiagnosticsMain
	{
		/// <summary> このクラスのログだよ！ </summary>
		private ILogOutput m_log;

		//--- フィールド（プロパティでもない） ---
		private MtNetLibrary.MainteToolNetLibrary MtNetLib;
		/// <summary> MainteToolNet動作処理管理 </summary>
		private OperationMonitorManager m_operationMonitorManager;

		/// <summary>ドライブデータ保存と復元機能を提供するクラスのインスタンス</summary>
		public DriveDataRestorer m_driveDataRestorer;

		/// <summary> 配管温度監視の進捗表示用プログレスバーのフォーム </summary>
		private DiagProgressbar m_DiagProgressbar;
		/// <summary>診断進捗表示用プログレスバーのフォーム</summary>
		private diagProcessingForm m_diagProgressForm;
		/// <summary> ロック機構に使用するオブジェクト。 </summary>
		private readonly object m_locker = new object();



		//--- メソッド ---
		/// <summary>
		/// DiagnosticsMainクラスのコンストラクタ
		/// </summary>
		/// <param name="mtNetLibrary">MainteToolNetとのインターフェースになるDLLだよ</param>
		public DiagnosticsMain(MainteToolNetLibrary mtNetLibrary)
		{
			// The restorer gets the same library instance, so every save and restore in this class
			// goes through its single DriveDataSaveArea.
			MtNetLib = mtNetLibrary;
			m_log = LogManager.GetLogOutputInstance(LogType.Logger1);
			m_driveDataRestorer = new DriveDataRestorer(MtNetLib);
		}

		///<summary>
		///LEV故障診断管理、診断設定、診断実行、診断結果表示の各処理を実行する。
		///</summary>
		///<param name="parentForm">Main画面</param>
		internal void BeginProcess(MainForm parentForm)
		{
			// A new monitor manager is built on each call, so the MonitorFormShown handler added
			// below is attached to a fresh instance and does not pile up across sessions.
			this.m_operationMonitorManager = new OperationMonitorManager(parentForm);
			var proc = new diagnosticsProcess(this.MtNetLib, this.m_operationMonitorManager);

			// This first pass applies only IsTargetOc; the indoor-unit and BC checks come after
			// the monitoring pass. The result is a deferred LINQ query, so each enumeration,
			// including Count() and the use inside SettingForm, calls proc again.
			var targetUnits = GetDiagnosticsTargetUnits(proc, GetConnectedUnits(), false, false);
			if (targetUnits.Count() == 0)
			{
				MessageForm.Show(MessageForm.MessageCode.W03401);
				return;
			}

			// diagSettings lives outside the loop, so when the user returns from the confirmation
			// dialog, the settings dialog reopens with the previous choices.
			var diagSettings = new DiagSettings();
			// The loop ends only through the break on a confirmed OK or through a return on cancel
			// or an empty target list.
			while (true)
			{
				using (var settingForm = new SettingForm(targetUnits))
				{
					//　設定フォーム表示
					settingForm.SetSettings(diagSettings);
					// Any result other than OK, including closing the dialog, ends the whole
					// session without diagnosing.
					if (settingForm.ShowDialog() != DialogResult.OK)
						return;
					diagSettings = settingForm.GetSettings();
				}
				//　接続ユニット情報更新
				ProgressMonitorRun(proc, parentForm, diagSettings.SelectedAddresses);

				//　診断対象返却空なら処理終了
				if (GetDiagnosticsTargetUnits(proc, diagSettings.SelectedAddresses, true, true).Count() == 0)
				{
					// Reached when none of the selected addresses passes the stricter filter after
					// the monitoring pass. The filter requires a target outdoor unit, at least one
					// diagnosable indoor unit, and no excluded BC controller.
					MessageForm.Show(MessageForm.MessageCode.W03401);
					return;
				}

				using (var confirmationForm = new diagConfirmationForm())
				{
					//　確認フォーム表示
					if (confirmationForm.ShowDialog() == DialogResult.OK)
					{
						// Any other result goes back to the settings dialog and repeats the
						// monitoring pass with the chosen settings.
						break;
					}
				}
			}
			// The data is built from all selected addresses, not from the filtered list checked
			// above.
			var diagData = proc.CreateDiagnosticsData(diagSettings.SelectedAddresses);

			this.m_operationMonitorManager.SuppressMessages = false;
			this.m_operationMonitorManager.ShowMonFormManually = false; // monitorFormをShoewDialog()で呼び出しているため自動で表示させない

			// The handler is subscribed before the monitor starts, so it is in place when the form
			// opens. StartDiagnostic then runs on the UI thread while the modal monitor form is
			// displayed.
			this.m_operationMonitorManager.MonitorFormShown += (s, e) =>		// MonitorFormがオープンされた際のイベント
			{
				hide(false);                        // MainTool画面のコントロール表示制御メソッド
				StartDiagnostic(diagSettings, proc, diagData);
			};


			// Returns only when the modal monitor form closes; that happens after the diagnosis
			// started by the handler above.
			ProgressMonitorRun(diagData);
		}

		/// <summary>
		/// 指定されたユニットの配管温度監視をプログレスバー表示付きで実行する
		/// </summary>
		/// <param name="proc">診断処理クラスのインスタンス</param>
		/// <param name="parentForm">親Window</param>
		/// <param name="targetAddresses">対象ユニットのアドレス</param>
		private void ProgressMonitorRun(diagnosticsProcess proc, MainForm parentForm, IEnumerable<int> targetAddresses)
		{
			// The worker overload is registered before RunAsync. Its three arguments travel as an
			// object array whose order must match the casts in ProgressMonitorRun(AsyncManager).
			// The using block disposes the form once ShowDialog returns.
			using (var form = this.m_DiagProgressbar = new DiagProgressbar())
			{
				// 処理実行前に実処理を登録
				this.m_DiagProgressbar.Proc.Function += ProgressMonitorRun;

				// 処理実行
				this.m_DiagProgressbar.Proc.RunAsync(new object[] { proc, parentForm, targetAddresses });
				// プログレスバーフォームを表示
				this.m_DiagProgressbar.ShowDialog();
			}
		}

		/// <summary>
		/// プログレスバー実処理
		/// </summary>
		/// <param name="asyncObject">非同期処理オブジェクト</param>
		private void ProgressMonitorRun(AsyncManager asyncObject)
		{
			// 非同期処理オブジェクトから対象情報を取得
			var proc = (diagnosticsProcess)asyncObject.Data[0];
			// The casts depend on the array order built by the caller: proc, then parentForm, then
			// the addresses.
			var parentForm = (MainForm)asyncObject.Data[1];
			var targetAddresses = (IEnumerable<int>)asyncObject.Data[2];

			// Each progress event carries a UnitAttribute in e.Data, and its address is forwarded
			// to the main form. The handler is removed in finally because the same proc is used
			// again later for the diagnosis.
			ProgressEventHandler onProgress = (s, e) => UpdateProgressForMonitorTarget(parentForm, ((UnitAttribute)e.Data).Address);
			proc.OnProgress += onProgress;

			try
			{
				// 対象のユニットに対して処理実行
				foreach (var addr in targetAddresses)
				{
					// The unit attributes are looked up by address in the library's
					// UnitAttributeInfo.
					var target = MtNetLib.UnitAttributeInfo[addr];
					// 個別に配管温度監視処理が必要なユニットがいた場合に実行
					proc.doIndividualMonitorIfNeeded(target);

					//  監視対象OCを接続するSCを監視
					if (proc.IsTargetOc(addr))
					{
						proc.MonitorConnectedUnits(addr);
					}
				}
			}
			finally
			{
				proc.OnProgress -= onProgress;
			}
		}

		/// <summary>
		/// 監視が完了したユニットを親Windowに通知する
		/// </summary>
		/// <param name="mainForm">親Window</param>
		/// <param name="addr">対象ユニットのアドレス</param>
		private void UpdateProgressForMonitorTarget(MainForm mainForm, int addr)
		{
			// This runs on the worker thread, so Invoke marshals Completed onto the UI thread and
			// blocks until it returns. A null form skips the notification.
			if (mainForm != null)
				mainForm.Invoke(new Action<int>(mainForm.Completed), addr);
		}

		/// <summary>
		/// 診断の対象となるユニットの一覧を取得する
		/// </summary>
		/// <param name="proc">診断処理クラスのインスタンス</param>
		/// <param name="units">対象ユニットのアドレス一覧</param>
		/// <param name="isTarget">指定ユニットアドレスの絞込みを行うか</param>
		/// <param name="isType">診断対象外BCコントローラを持つユニットを除外するか</param>
		/// <returns>診断対象ユニットのアドレス一覧</returns>
		private IEnumerable<int> GetDiagnosticsTargetUnits(diagnosticsProcess proc, IEnumerable<int> units, bool isTarget, bool isType)
		{
			// Filters stack in order and are evaluated lazily. With both flags false, as in the
			// first call of BeginProcess, only IsTargetOc applies; with both true, all three
			// checks must pass.
			var target = units.Where(n => proc.IsTargetOc(n));

			if (isTarget)
			{
				target = target.Where(n => proc.HasDiagnosticsTargetIndoor(n));
			}
			if (isType)
			{
				target = target.Where(n => !proc.HasDiagnosticsNoTargetBC(n));
			}

			return target;
		}

		/// <summary>
		/// シークエンスを返す
		/// </summary>
		/// <returns>51-100の数値</returns>
		private IEnumerable<int> GetConnectedUnits()
		{
			// Yields the 50 values 51 through 100 inclusive, one at a time.
			for (int num = 51; num <= 100; num++)
				yield return num;
		}

		/// <summary>
		/// 診断対象の室外機に接続された全ユニットの運転状態監視をモーダルで開始する
		/// </summary>
		/// <param name="data">LEV故障診断のデータ保持クラスのインスタンス</param>
		/// <returns>運転状態監視の開始結果</returns>
		private bool ProgressMonitorRun(diagnosticsData data)
		{
			// Collects the attributes of the units connected to each outdoor unit in data.OcInfos
			// and passes them to the modal monitor start.
			var targetOcInfos = OperationMonitorManager.GetAllConnectedUnitAttributes(this.MtNetLib, data.OcInfos.Select(b => b.Me));
			return this.m_operationMonitorManager.StartOperationMonitor_Modal(targetOcInfos);
		}

		/// <summary>
		/// 診断実施
		/// </summary>
		/// <param name="settings">漏洩診断機能の診断設定を保持するクラスのインスタンス</param>
		/// <param name="proc">診断処理クラスのインスタンス</param>
		/// <param name="data">LEV故障診断のデータ保持クラスのインスタンス</param>
		private void StartDiagnostic(DiagSettings settings, diagnosticsProcess proc, diagnosticsData data)
		{
			try
			{
				// The start time is recorded before the run because OutputToCSV uses it to name
				// the output folder and files.
				settings.StartDateTime = DateTime.Now;
				//　診断監視実施
				DoDiagnosticsProcess(proc, data, settings);
				//　結果出力
				OutputToCSV(settings);

			}
			finally
			{
				//　MainTool画面のコントロール表示制御(全て処理完了後)
				hide(true);
			}
		}

		/// <summary>
		/// MainTool画面のコントロール表示制御を行う
		/// </summary>
		/// <param name="b">表示可否</param>
		private void hide(bool b)
		{
			// MainTool 画面のコントロール表示を設定
			var Form = m_operationMonitorManager.MonitorForm;
			// When called with false at the start, this hides the menu and the minimize box and
			// shows the cycle controls. When called with true at the end, it brings the menu and
			// the minimize box back.
			Form.ResetControlVisible();
			Form.SetMenuVisibility(b, true);
			Form.MinimizeBox = (b);
			Form.UpdateMonitorStatus(true, false);
			if (!b)
			{
				m_operationMonitorManager.ShowToolStripCycleControls();
			}
		}

		/// <summary>
		/// LEV診断を実行する
		/// </summary>
		/// <param name="proc">診断処理クラスのインスタンス</param>
		/// <param name="data">LEV故障診断のデータ保持クラスのインスタンス</param>
		/// <param name="settings">漏洩診断機能の診断設定を保持するクラスのインスタンス</param>
		/// <returns>診断処理が終了した時True</returns>
		private bool DoDiagnosticsProcess(diagnosticsProcess proc, diagnosticsData data, DiagSettings settings)
		{
			// The field is assigned so that the worker overload and the error handlers can reach
			// the form. The using block disposes it after the wait loop ends.
			using (var diaryProcForm = this.m_diagProgressForm = new diagProcessingForm(data, MtNetLib))
			{
				bool end = false;

				// プログレスバーが使う実処理を登録
				this.m_diagProgressForm.Proc.Function += DoDiagnosticsProcess;
				// The cancel handler can veto a user cancel by setting e.Cancel.
				this.m_diagProgressForm.Proc.OnCancelRequested += DiagnosticProcess_CanceledByUser;

				//　診断処理実行(別スレッド)
				this.m_diagProgressForm.Proc.RunAsync(new object[] { proc, data });

				end = false;
				// Closing the progress form is the only thing that sets end and releases the wait
				// loop. A capture failure is logged and swallowed, so end is set in both cases.
				diaryProcForm.FormClosing += (s, e) =>
				{
					try
					{
						// 診断結果画面キャプチャ
						diaryProcForm.SaveResultCaptureImage(data, settings);
						m_log.OutputLog("診断結果出力完了");
					}
					catch (Exception)
					{
						m_log.OutputLog("診断結果出力失敗");
					}
					end = true;
				};


				//　log書き込み
				m_log.OutputLog(@"
***************************************************************
*　【診断パラメータ】
");
				// The parameters are written in pairs of _C and _F entries before the form is
				// shown, so the log records the thresholds in force for this run.
				m_log.OutputLog(string.Format(@"*　稼働時の垂下開度段数判定閾値_冷房/停止：{0}度℃", Parameter.ICLEVDiagnostics_JudgeDiagMode_Threshold1_C));
				m_log.OutputLog(string.Format(@"*　稼働時の垂下開度段数判定閾値_冷房/停止：{0}度。", Parameter.ICLEVDiagnostics_JudgeDiagMode_Threshold1_F));
				m_log.OutputLog(string.Format(@"*　稼働時の垂下開度段数判定閾値_暖房：{0}度℃", Parameter.ICLEVDiagnostics_JudgeDiagMode_Threshold2_C));
				m_log.OutputLog(string.Format(@"*　稼働時の垂下開度段数判定閾値_暖房：{0}度。", Parameter.ICLEVDiagnostics_JudgeDiagMode_Threshold2_F));
				m_log.OutputLog(string.Format(@"*　LEV閉時の判定待機時間：{0}秒", Parameter.ICLEVDiagnostics_WaitSecondBeforeMAJudgement));
				m_log.OutputLog(string.Format(@"*　自動診断モード判定待機時間：{0}分", Parameter.ICLEVDiagnostics_CtrlModeJdg1_WaitSecond));
				m_log.OutputLog(string.Format(@"*　　診断モード中(負荷制御引込み)待機時間：{0}秒", Parameter.ICLEVDiagnostics_WaitSecond));
				m_log.OutputLog(string.Format(@"*　診断モード_冷房_LEV閉時の垂下開度段数閾値(冷房・停止)：{0}度。", Parameter.ICLEVDiagnostics_DiagCool_Close_Threshold_C));
				m_log.OutputLog(string.Format(@"*　診断モード_冷房_LEV閉時の垂下開度段数閾値(冷房・停止)：{0}度。", Parameter.ICLEVDiagnostics_DiagCool_Close_Threshold_F));
				m_log.OutputLog(string.Format(@"*　診断モード_冷房_故障（全閉）時の垂下開度段数閾値(冷房・停止)：{0}度℃", Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold_Y_C));
				m_log.OutputLog(string.Format(@"*　診断モード_冷房_故障（全閉）時の垂下開度段数閾値(冷房・停止)：{0}度。", Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold_Y_F));
				m_log.OutputLog(string.Format(@"*　診断モード_冷房_設計温度自動設定ONでの垂下開度段数判定閾値(冷房・停止)：{0}度℃", Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold1_R2_C));
				m_log.OutputLog(string.Format(@"*　診断モード_冷房_設計温度自動設定ONでの垂下開度段数判定閾値(冷房・停止)：{0}度。", Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold1_R2_F));
				m_log.OutputLog(string.Format(@"*　診断モード_冷房_吐出過熱度(SH)での垂下開度段数判定閾値(冷房・停止)：{0}度℃", Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold2_R2_C));
				m_log.OutputLog(string.Format(@"*　診断モード_冷房_吐出過熱度(SH)での垂下開度段数判定閾値(冷房・停止)：{0}度。", Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold2_R2_F));
				m_log.OutputLog(string.Format(@"*　診断モード_冷房_吸入温度での垂下開度段数判定閾値(冷房・停止)：{0}度℃", Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold3_R2_C));
				m_log.OutputLog(string.Format(@"*　診断モード_冷房_吸入温度での垂下開度段数判定閾値(冷房・停止)：{0}度。", Parameter.ICLEVDiagnostics_DiagCool_Open_Threshold3_R2_F));
				m_log.OutputLog(string.Format(@"*　診断モード_暖房_LEV閉時の垂下開度段数閾値(暖房)：{0}度℃", Parameter.ICLEVDiagnostics_DiagHeat_Close_Threshold_Y_C));
				m_log.OutputLog(string.Format(@"*　診断モード_暖房_LEV閉時の垂下開度段数閾値(暖房)：{0}度。", Parameter.ICLEVDiagnostics_DiagHeat_Close_Threshold_Y_F));
				m_log.OutputLog(string.Format(@"*　診断モード_暖房_LEV閉時の高圧飽和温度と吸入推定飽和温度の差(暖房)閾値：{0}度℃", Parameter.ICLEVDiagnostics_DiagHeat_Close_Threshold_R2_C));
				m_log.OutputLog(string.Format(@"*　診断モード_暖房_LEV閉時の高圧飽和温度と吸入推定飽和温度の差(暖房)閾値：{0}度。", Parameter.ICLEVDiagnostics_DiagHeat_Close_Threshold_R2_F));
				m_log.OutputLog(string.Format(@"***************************************************************"));

				// プログレスバーフォームを最前面にする
				m_diagProgressForm.TopMost = true;
				// プログレスバーフォームを表示
				m_diagProgressForm.Show();
				// 診断待機
				while (end == false)
				{
					//コントロールのイベントを通知
					Application.DoEvents();
					//処理に間が空いてしまうため、止める
					Thread.Sleep(100);
				}
			}
			return true;
		}

		/// <summary>
		/// LEV故障診断を実行する
		/// </summary>
		/// <param name="asyncObject">非同期処理オブジェクト</param>
		private void DoDiagnosticsProcess(AsyncManager asyncObject)
		{
			var proc = (diagnosticsProcess)asyncObject.Data[0];
			var data = (diagnosticsData)asyncObject.Data[1];
			// The worker can run before Show() has created the window handle. It waits here
			// because the later Invoke calls on this form need that handle.
			while (m_diagProgressForm.IsHandleCreated == false)
			{
				System.Threading.Thread.Sleep(100);
			}
			// The first progress update is sent once the form can receive it.
			asyncObject.UpdateProgress(null);

			ProgressEventHandler onProgress = (s, e) => asyncObject.UpdateProgress(null);
			proc.OnProgress += onProgress;

			// A cancel on the async object calls proc.Abort.
			asyncObject.OnCanceled += proc.Abort;

			//　監視対象の表示データを取得する
			var dataDispModels = m_operationMonitorManager.PrepareMonitorPass1();

			//　監視を開始できなかった機器を対象から除外
			foreach (var oc in data.OcInfos)
			{
				// An outdoor unit missing from the monitor's display models is marked
				// CantStartOperationMonitor. Its indoor units are checked separately and marked
				// NotOperationMonitor.
				if (!dataDispModels.Any(n => n.Address == oc.Me.Address))
				{
					oc.Status.State = eState.CantStartOperationMonitor;
				}
				foreach (var indoor in oc.AllIndoors)
				{
					if (!dataDispModels.Any(n => n.Address == indoor.Me.Address))
					{
						indoor.ErrorStatus = eDiagErrorStatusIndoor.NotOperationMonitor;
					}
				}
			}

			m_log.OutputLog(@"
***************************************************************
*　【診断対象解析完了】");
			m_log.OutputLog(@"*　【診断対象】");

			// Only outdoor units still in state None are listed as diagnosis targets.
			foreach (var target in data.OcInfos.Where(a => a.Status.State == eState.None))
			{
				m_log.OutputLog(string.Format(@"*　室外機　アドレス：{0}　機種情報：{1}", target.Me.Address.ToString(), target.Me.UnitTypeName));
				m_log.OutputLog(string.Format(@"室内機：{0}", string.Join(@"、", target.TargetIndoors.Select(a => a.Me.Address.ToString()).ToArray())));
			}


			try
			{
				//　状態変数退避(ドライブ状態含む)
				SaveDriveData(data);
				// An empty DiagTargetOcInfos after saving is treated as a save failure and leads
				// to the W03404 message below.
				if (!data.DiagTargetOcInfos.Any())
				{
					throw new DriveDataSaveFailureException();
				}
				m_log.OutputLog(@"*　診断対象解析完了");

				//　診断モード判定
				proc.JudgeMode(data);
				m_log.OutputLog(@"*　診断モード判定完了");

				//　5.5.2.2 グループ判定
				proc.JudgeGroup(data);
				m_log.OutputLog(@"*　グループ判定完了");

				// If grouping leaves no diagnosable outdoor unit, the run stops with the W03403
				// message.
				if (!data.DiagTargetOcInfos.Any())
				{
					throw new MultiSystemGroupingAllUnitException();
				}
				//　グループ内室内機平均推定
				proc.GroupingIndoor(data);
				m_log.OutputLog(@"*　グループ内室内機平均推定完了");

				//　LEV故障診断
				proc.DiagnoseLEV(data);
				m_log.OutputLog(@"*　LEV故障診断完了");
			}
			catch (UserCancelException)
			{
				m_log.OutputLog(@"ユーザー中断が行われました");
			}
			catch (DriveDataSaveFailureException)
			{
				m_log.OutputLog(@"詳細は上記エラーを参照ください");
				// The message is shown on the progress form's thread with that form as owner. It
				// is shown while holding m_locker, which the cancel handler also takes.
				lock (m_locker)
				{
					m_diagProgressForm.Invoke(new Action(() =>
						MessageForm.Show(m_diagProgressForm, MessageForm.MessageCode.W03404)));
				}
			}
			catch (MultiSystemGroupingAllUnitException)
			{
				lock (m_locker)
				{
					m_diagProgressForm.Invoke(new Action(() =>
						MessageForm.Show(m_diagProgressForm, MessageForm.MessageCode.W03403)));
				}
				m_log.OutputLog(@"詳細は上記エラーを参照ください");
			}
			catch (Exception ex)
			{
				// Any other exception is only logged. The finally block and the completion marking
				// below still run.
				m_log.OutputLog(@"診断処理でエラーが発生しました:" + ex.ToString());
			}
			finally
			{
				//　状態変数リストア(ドライブ状態含む)
				RestoreDriveData(data);

				//　モニタ終了処理
				m_operationMonitorManager.ReplaceMoniorCycleCallback(null);

				proc.OnProgress -= onProgress;
			}

			// Every exception in the try is caught, so this marking runs after success, cancel or
			// error alike. The final progress update reports the completed data.
			foreach (diagOcInfo target in data.DiagTargetOcInfos)
			{
				target.Status.State = eState.Completed;
			}

			data.CompleteFlg = true;
			asyncObject.UpdateProgress(null);
		}

		/// <summary>
		/// ユーザーからのキャンセルリクエストが決定した時に呼ばれるメソッド
		/// </summary>
		/// <param name="e"></param>
		private void DiagnosticProcess_CanceledByUser(System.ComponentModel.CancelEventArgs e)
		{
			// The question is asked while holding the lock shared with the worker's error
			// messages. Answering No sets e.Cancel, and the diagnosis keeps running.
			lock (m_locker)
			{
				//　ユーザー中断を実施すると完全に中断できるまで監視結果が更新されない。
				//　よって実行後も診断継続中に表示とし、ユーザーが検知しやすいようにしている
				if (MessageForm.Show(MessageForm.MessageCode.Q03401) == DialogResult.No)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// 対象状態を保存する。
		/// </summary>
		/// <param name="data"></param>
		private void SaveDriveData(diagnosticsData data)
		{
			// Monitoring is paused with this instance as owner while the states are saved, and
			// resumed in finally even if a save throws.
			m_operationMonitorManager.PauseOperationMonitor(this);
			try
			{
				foreach (var target in data.DiagTargetOcInfos)
				{
					foreach (var indoor in target.AllIndoors)
					{
						// The && chain stops at the first failed save. The snapshot is copied only
						// when all four succeed. On a failure, the outdoor unit is marked
						// DriveStateSaveFailure and break leaves only its indoor loop. For
						// example, if indoor 2 of 3 fails, indoor 1 keeps its snapshot, indoor 3
						// is never tried, and the next outdoor unit is still processed.
						if (m_driveDataRestorer.Save_DriveOnOff(indoor.Me.Address) &&
							m_driveDataRestorer.Save_DriveOperationMode(indoor.Me.Address) &&
							m_driveDataRestorer.Save_Temp(indoor.Me.Address) &&
							m_driveDataRestorer.Save_Fan(indoor.Me.Address))
						{
							indoor.SavedDriveData = m_driveDataRestorer.DriveDataSaveArea[indoor.Me.Address];
						}
						else
						{
							target.Status.State = eState.DriveStateSaveFailure;
							break;
						}
					}
				}
			}
			finally
			{
				m_operationMonitorManager.ResumeOperationMonitor(this);
			}
		}

		/// <summary>
		/// 対象状態を復元する。
		/// </summary>
		/// <param name="data">診断データ</param>
		private void RestoreDriveData(diagnosticsData data)
		{
			m_operationMonitorManager.PauseOperationMonitor(this);
			try
			{
				// The restore goes over all OcInfos except those marked DriveStateSaveFailure. An
				// outdoor unit with one failed indoor save therefore has none of its indoor units
				// restored, including those saved before the failure. Each indoor unit keeps its
				// own restore result.
				foreach (var target in data.OcInfos.Where(b => b.Status.State != eState.DriveStateSaveFailure))
				foreach (var indoor in target.AllIndoors)
					indoor.RestoreResult = m_driveDataRestorer.RestoreAll(indoor.Me.Address);
			}
			finally
			{
				m_operationMonitorManager.ResumeOperationMonitor(this);
			}
		}

		/// <summary>
		/// CSVファイルに出力する
		/// </summary>
		/// <param name="settings">漏洩診断機能の診断設定を保持するクラスのインスタンス</param>
		private void OutputToCSV(DiagSettings settings)
		{
			// The yyyyMMdd_HHmmss stamp of the start time serves both as the subfolder name under
			// OutputFolderPath and as the file name prefix.
			var dir = settings.StartDateTime.ToString(@"yyyyMMdd_HHmmss");

			//　運転状態出力
			try
			{
				// Each output has its own try with an empty catch, so a failure here is discarded
				// and does not stop the MTLZ save below.
				m_operationMonitorManager.OutputOperationMonitorCurrentData(
					MtNetLib,
					System.IO.Path.Combine(settings.OutputFolderPath, dir),
					dir + @"_LEV診断履歴",
					OperationMonitorManager.eOutFileFlags.All);
			}
			catch
			{
			}

			//　attファイル保存
			try
			{
				MonitorFinishDialog.SaveMTLZFile(System.IO.Path.Combine(settings.OutputFolderPath, dir), dir);
			}
			catch
			{
			}
		}
	}
}
