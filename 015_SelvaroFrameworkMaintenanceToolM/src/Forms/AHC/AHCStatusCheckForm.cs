/*
 * Checks which IO numbers are registered for data receipt on the Alpha2 side and on the AHC
 * adapter side of the unit at Address, and shows the result in a grid. On load, the form disables
 * itself and starts a BackgroundWorker, then shows a modal wait dialog. The worker calls
 * SettingIODataSettingMode with true, polls the Alpha2 registration status, then reads the
 * adapter's registered IO numbers, carrying results and errors in a MonitorArgment returned
 * through e.Result. The completion handler runs on the UI thread. It closes the wait dialog and
 * either shows an error and closes the form, or binds 100 rows comparing both lists, which
 * CellFormatting colours per row. Cancelling the wait dialog calls CancelAsync and sets ResetEvent
 * to cut the polling wait short.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System.Linq;
using C1.Win.C1List;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC
{
	/// <summary>
	/// 冷凍サイクル制御可変チェック(AHC-RemoteIOデータ届きチェック)画面
	/// </summary>
	public class AHCStatusCheckForm : AbstractForm
	{
		#region メンバ定数

		/// <summary>
		/// グループNoの最大値
		/// </summary>
		private const int MaxGroupNo = 12;

		/// <summary>
		/// 再送時間
		/// </summary>
		private const int RetransferTime = 10000;
		#endregion

		#region プロパティ

		/// <summary>
		/// 番地
		/// </summary>
		private int Address { get; set; }

		/// <summary>
		/// AHC監視用共通クラス(インターフェイス)
		/// </summary>
		private AHCMonitor AHCMonitorLibrary { get; set; }

		/// <summary>
		/// 処理中ダイアログ
		/// </summary>
		private WaitMonitorForm WaitMonitor { get; set; }

		/// <summary>
		/// 中断イベント
		/// </summary>
		private ManualResetEvent ResetEvent { get; set; }

		/// <summary>
		/// 柔軟性設計の計装MAPの場合はtrue
		/// </summary>
		private bool IsFlexible { get; set; }
		#endregion

		#region BaseClass(Generator)

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AHCStatusCheckForm(int address, bool isFlexible)
		{
			// InitializeComponent must run first, because the lines below index Columns 0 to 2,
			// which it adds in the order IONo, Alpha2, AHCAdapter.
			this.InitializeComponent();

			//番地の取得
			Address = address;
			IsFlexible = isFlexible;

			//列名の中央揃え
			dataGridView.ColumnHeadersDefaultCellStyle.Alignment =
				DataGridViewContentAlignment.MiddleCenter;
			// Index 0 is IONo, 1 is Alpha2 and 2 is AHCAdapter, following the AddRange order in
			// InitializeComponent.
			dataGridView.Columns[0].DefaultCellStyle.Alignment =
				DataGridViewContentAlignment.MiddleCenter;
			dataGridView.Columns[2].DefaultCellStyle.Alignment =
				DataGridViewContentAlignment.MiddleCenter;
			dataGridView.Columns[1].DefaultCellStyle.Alignment =
				DataGridViewContentAlignment.MiddleCenter;

			//AHCMonitor設定
			AHCMonitorLibrary = new AHCMonitor(MainProcess.mtNetLibrary);
		}

		#endregion

		#region GridViewイベント

		/// <summary>
		/// FormatCellイベント
		/// 列の値によってセルの色を変えます。ColumNameに表示する列名と値を紐付けてます
		/// </summary>
		private void dataGridView_CellFormatting(
			object sender,
			DataGridViewCellFormattingEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			// Only formatting of the AHCAdapter cell changes colours, but it paints all three
			// cells of the row, so that column alone decides the row colour.
			if (dgv.Columns[e.ColumnIndex].Name == ColumName.AHCAdapter.ToString())
			{
				// A value rendering as a single space greys the row; a value equal to the Alpha2
				// cell (column 1) gives white; anything else gives pink. For example, Alpha2 OK
				// with adapter ERR makes the row pink.
				if (e.Value.ToString() == " ")
				{
					dgv[0, e.RowIndex].Style.BackColor = System.Drawing.Color.Gray;
					dgv[2, e.RowIndex].Style.BackColor = System.Drawing.Color.Gray;
					dgv[1, e.RowIndex].Style.BackColor = System.Drawing.Color.Gray;
				}
				else if (e.Value.ToString() == dgv[1, e.RowIndex].Value.ToString())
				{
					dgv[0, e.RowIndex].Style.BackColor = System.Drawing.Color.White;
					dgv[2, e.RowIndex].Style.BackColor = System.Drawing.Color.White;
					dgv[1, e.RowIndex].Style.BackColor = System.Drawing.Color.White;
				}
				else
				{
					dgv[0, e.RowIndex].Style.BackColor = System.Drawing.Color.LightPink;
					dgv[2, e.RowIndex].Style.BackColor = System.Drawing.Color.LightPink;
					dgv[1, e.RowIndex].Style.BackColor = System.Drawing.Color.LightPink;
				}
			}
		}

		#endregion

		#region コントロールイベント

		/// <summary>
		/// フォームのロードイベント
		/// </summary>
		private void AHCStatusCheckForm_Load(object sender, EventArgs e)
		{
			// グルーピングを表示名でマッチングさせるため
			// Nameプロパティから値を入力する
			foreach (DataGridViewColumn column in dataGridView.Columns)
			{
				// Setting DataPropertyName to the column Name lets binding match the
				// CheckStatusModel properties IONo, Alpha2 and AHCAdapter by name.
				column.DataPropertyName = column.Name;
			}

			//Monitorスレッドの起動
			RunThread();
		}

		/// <summary>
		/// フォーム起動後イベント
		/// </summary>
		private void AHCStatusCheckForm_Shown(object sender, EventArgs e)
		{
			//セル選択を消去
			dataGridView.CurrentCell = null;
		}

		/// <summary>
		/// キャンセルボタンクリックイベント
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			//画面を閉じる
			Close();
		}

		#endregion

		#region Privateメソッド

		/// <summary>
		/// Monitorスレッドの起動
		/// </summary>
		private void RunThread()
		{
			//コントロール設定
			Enabled = false;
			Cursor.Current = Cursors.WaitCursor;

			//バックグラウンド処理開始
			monitoringWorker.RunWorkerAsync();

			//待機中の画面を表示する
			WaitMonitor = new WaitMonitorForm(true);
			WaitMonitor.SetMessage(Resources.WaitMonitorForm_Message_Monitoring);
			WaitMonitor.SetProgressBarStyle(ProgressBarStyle.Marquee);
			// ShowDialog blocks here until the dialog closes. RunWorkerCompleted is raised through
			// the UI message loop, and that loop only runs inside this modal dialog. So
			// WaitMonitor is always assigned before the completion handler uses it.
			var rtn = WaitMonitor.ShowDialog(this);

			//中断ボタン押下時
			if (rtn == DialogResult.Cancel)
			{
				//中断指示
				monitoringWorker.CancelAsync();

				//スレッド中断
				if (ResetEvent != null)
				{
					// ResetEvent exists only once CheckAlpha2Data has created it. Setting it ends
					// that method's 10-second WaitOne at once. CancelAsync is called first, so
					// CancellationPending is already true when DoWork next checks it.
					ResetEvent.Set();
				}
			}

			//コントロール設定
			Cursor.Current = Cursors.Default;
			// Reached once the wait dialog has closed, either by the completion handler or by the
			// user cancelling.
			Enabled = true;
		}

		/// <summary>
		/// 【一括設定】モード切替処理
		/// </summary>
		private void CheckIOData(ref MonitorArgment argment, bool isModeChange)
		{
			bool isMonitoring = false;//一括設定が動作しているかどうか

			//一括設定モードに変更
			if (
				AHCMonitorLibrary.SettingIODataSettingMode(Address, isModeChange, out isMonitoring))
			{
				// Success leaves ErrStatus unchanged. On failure, the isMonitoring out value
				// chooses UnitError when true and MonitorError when false.
				argment.IsCommProcResult = true;
				return;
			}

			//IsmonitoringがTrue→エラーを起こす＝エラー扱い
			if (isMonitoring)
			{
				argment.IsCommProcResult = false;
				argment.ErrStatus = ErrorStatus.UnitError;
			}
			//IsmonitoringがFalse→エラーを起こす＝通信異常扱い
			else
			{
				argment.IsCommProcResult = false;
				argment.ErrStatus = ErrorStatus.MonitorError;
			}
		}

		/// <summary>
		/// ステータス確認(Alpha2データ受信登録)
		/// </summary>
		/// <param name="argment"></param>
		private void CheckAlpha2Data(ref MonitorArgment argment)
		{
			List<int> ioNoList = new List<int>();
			bool isResult = false;//通信結果

			//リトライ処理
			bool isMonitoring = false;//一括設定が動作しているかどうか
			bool isErr = false;//エラーの有無
			argment.IsMonitoring = false;

			// At most MaxGroupNo + 1 = 13 queries with up to 12 waits of RetransferTime = 10000 ms
			// between them, about 120 s. A fresh event is created each round, and RunThread sets
			// it on cancel.
			for (int i = 0; i < MaxGroupNo + 1; i++)
			{
				//中断イベントの用意
				ResetEvent = new ManualResetEvent(false);

				//Alpha2情報取得
				isResult = AHCMonitorLibrary.MonitorAHCRemoteIOSettingStatus(Address, ref ioNoList, ref isMonitoring, ref isErr);

				//一括設定が動作していなければ終了
				if (!isMonitoring || i == MaxGroupNo)
				{
					// Leaves after the query as soon as isMonitoring is false, or on the 13th
					// query (i == 12) without waiting again.
					break;
				}
				//10秒待機 中止すれば終了
				if (ResetEvent.WaitOne(RetransferTime, false))
				{
					// A cancel returns with argment untouched, so IsCommProcResult keeps the true
					// set by CheckIOData. DoWork then acts on CancellationPending.
					return;
				}
			}

			// Checked in priority order: still monitoring, then success, then isErr giving
			// Alpha2Error, else MonitorError. If all 13 queries report monitoring, IsMonitoring
			// becomes true while IsCommProcResult stays true.
			if (isMonitoring)
			{
				argment.IsMonitoring = true;
			}
			else if (isResult)
			{
				argment.IsCommProcResult = true;
				argment.Alpha2IONoList = ioNoList;
			}
			else if (isErr)
			{
				argment.IsCommProcResult = false;
				argment.ErrStatus = ErrorStatus.Alpha2Error;
			}
			else
			{
				argment.IsCommProcResult = false;
				argment.ErrStatus = ErrorStatus.MonitorError;
			}
		}

		/// <summary>
		/// ステータス確認(分散ユニットデータ受信登録)
		/// </summary>
		/// <param name="argment">外部変数</param>
		/// <remarks>分散構成ではない場合の仕様も含んでいる。</remarks>
		private void CheckAHCAdapterData(ref MonitorArgment argment)
		{
			//分散ユニット データ受信登録情報ファイルからデータ取得
			List<int> ioNoList;

			//データ受信登録情報取得
			if (
				AHCMonitorLibrary.MonitorRemoteIOFunctionNoSetting(
					Address,
					out ioNoList))
			{
				argment.IsCommProcResult = true;
				argment.AHCIONoList = ioNoList;
				return;
			}

			// Any failure reading the adapter list is reported as a communication error.
			argment.IsCommProcResult = false;
			argment.ErrStatus = ErrorStatus.MonitorError;
		}

		/// <summary>
		/// データソースセット
		/// </summary>
		/// <param name="alpha2IONoList">Alpha2からの受信</param>
		/// <param name="ahcAdapterIONoList">分散ユニットからの受信</param>
		private List<AHCMonitor.CheckStatusModel> SetDataSource(
			List<int> alpha2IONoList,
			List<int> ahcAdapterIONoList)
		{
			//戻り値用
			List<AHCMonitor.CheckStatusModel> modelList =
				new List<AHCMonitor.CheckStatusModel>();

			//IO1～100までループ
			for (int ioNo = 1; ioNo <= 100; ioNo++)
			{
				// Exactly one row is built for each IO number from 1 to 100. Both lists must be
				// non-null, because Contains is called on them.
				bool isExistsAlpha2 = false;
				bool isExistsAHCAdapter = false;

				//指定されたIONoを使用するテーブルが存在するか確認
				List<AHCRemoteIOSettingTable.RemoteIOTableModel> tableModelList;

				// 柔軟性設計
				if (IsFlexible)
				{
					// Flexible maps match a table through IsUseAvailableIONo; conventional maps
					// need an exact IONo match.
					tableModelList =
						AHCRemoteIOSettingTable.FlexibleRemoteIOTable.FindAll(
							delegate (AHCRemoteIOSettingTable.RemoteIOTableModel a)
							{
								return a.IsUseAvailableIONo(ioNo);
							});
				}
				// 従来設計
				else
				{
					tableModelList =
						AHCRemoteIOSettingTable.RemoteIOTable.FindAll(
							delegate (AHCRemoteIOSettingTable.RemoteIOTableModel a)
							{
								return (a.IONo == ioNo);
							});
				}

				//テーブルが存在しない場合は結果を空欄に設定
				if (tableModelList.Count <= 0)
				{
					// No table uses this IO number, so both cells show BlankCot and the grid
					// colours the row grey.
					var dspModel = new AHCMonitor.CheckStatusModel();
					dspModel.IONo = ioNo;
					dspModel.Alpha2 = AHCMonitor.CheckStatus.BlankCot;
					dspModel.AHCAdapter = AHCMonitor.CheckStatus.BlankCot;
					modelList.Add(dspModel);
					continue;
				}

				//Alpha2データ検索
				if (alpha2IONoList.Contains(ioNo))
				{
					isExistsAlpha2 = true;
				}

				//分散ユニットデータ検索
				if (ahcAdapterIONoList.Contains(ioNo))
				{
					isExistsAHCAdapter = true;
				}

				//データ表示モデル設定
				var model = new AHCMonitor.CheckStatusModel();
				model.IONo = ioNo;
				// Example: ioNo 5 in the Alpha2 list but not in the adapter list gives Alpha2 OK
				// and AHCAdapter ERR, and the row turns pink.
				model.Alpha2 = isExistsAlpha2 ? AHCMonitor.CheckStatus.OK : AHCMonitor.CheckStatus.ERR;
				model.AHCAdapter = isExistsAHCAdapter ? AHCMonitor.CheckStatus.OK : AHCMonitor.CheckStatus.ERR;
				modelList.Add(model);
			}

			return modelList;
		}

		#endregion

		/// <summary>
		/// 列名定数
		/// </summary>
		public enum ColumName
		{
			/// <summary>
			/// These names must equal the grid column Name values, since CellFormatting compares
			/// against ColumName.AHCAdapter.ToString().
			/// </summary>
			IONo,
			Alpha2,
			AHCAdapter
		}

		/// <summary>
		/// エラーステータス
		/// </summary>
		private enum ErrorStatus
		{
			/// <summary>
			/// None is the starting value; the completion handler shows no message for it but still
			/// closes the form.
			/// </summary>
			None,
			MonitorError,
			Alpha2Error,
			UnitError
		}

		/// <summary>
		/// 監視結果用クラス
		/// </summary>
		private class MonitorArgment
		{
			//通信成功結果
			public bool IsCommProcResult { get; set; }

			//Alpha2のIONoリスト
			public List<int> Alpha2IONoList { get; set; }

			//AHCアダプタのIONoリスト
			public List<int> AHCIONoList { get; set; }

			//受信登録状態
			public bool IsMonitoring { get; set; }

			//エラーステータス
			public ErrorStatus ErrStatus { get; set; }

		}

		private void monitoringWorker_DoWork(
			object sender,
			System.ComponentModel.DoWorkEventArgs e)
		{
			// Runs on a worker thread and touches no controls. Each early exit stores ma in
			// e.Result for the completion handler.
			MonitorArgment ma = new MonitorArgment();
			ma.ErrStatus = ErrorStatus.None;

			//データモード変更
			CheckIOData(ref ma, true);

			//バックグランド終了チェック
			if (monitoringWorker.CancellationPending)
			{
				//データモード変更
				CheckIOData(ref ma, false);

				// Before returning, CheckIOData(ref ma, false) was called, which overwrites
				// IsCommProcResult and ErrStatus. Marking the worker cancelled makes
				// RunWorkerCompleted close the form without reading e.Result.
				e.Cancel = monitoringWorker.CancellationPending;
				//備考:中止
				e.Result = ma;
				return;
			}

			//内部処理で失敗した場合も終了
			if (!ma.IsCommProcResult)
			{
				//備考:内部処理失敗
				e.Result = ma;
				return;
			}

			//ステータス確認(Alpha2データ受信登録)
			CheckAlpha2Data(ref ma);

			//バックグランド終了チェック
			if (monitoringWorker.CancellationPending)
			{
				//データモード変更
				CheckIOData(ref ma, false);

				e.Cancel = monitoringWorker.CancellationPending;
				//備考:中止
				e.Result = ma;
				return;
			}

			//修正画面の別の手段によりアクセスされている場合は終了
			if (ma.IsMonitoring)
			{
				//データモード変更
				CheckIOData(ref ma, false);

				//備考:別の手段によりアクセス
				e.Result = ma;
				// CheckIOData(ref ma, false) has run, so if it succeeded the handler sees
				// IsCommProcResult true with IsMonitoring true and shows E01001. If it failed, its
				// ErrStatus picks the message instead.
				return;
			}

			//内部処理で失敗した場合も終了
			if (!ma.IsCommProcResult)
			{
				//備考:内部処理失敗
				e.Result = ma;
				return;
			}

			//ステータス確認(分散ユニットデータ受信登録)
			CheckAHCAdapterData(ref ma);

			//備考:正常
			e.Result = ma;
		}

		/// <summary>
		/// バックグラウンド処理完了イベント
		/// </summary>
		private void monitoringWorker_RunWorkerCompleted(
			object sender,
			System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			//中止時の処理
			if (e.Cancelled)
			{
				// On cancel the user has already closed the wait dialog, and e.Result is not read,
				// because reading it on a cancelled run throws.
				Close();
				return;
			}

			//以下戻り値が存在していた場合＝正常終了
			//戻り値用クラス
			MonitorArgment ma = (MonitorArgment)e.Result;

			//処理中ダイアログ閉じる
			WaitMonitor.DialogResult = DialogResult.OK;

			//通信結果で分岐
			if (ma.IsCommProcResult)
			{
				//修正画面の別の手段によりアクセスされている場合は終了
				if (ma.IsMonitoring)
				{
					//通信処理失敗
					MessageForm.Show(MessageForm.MessageCode.E01001);
					// Another route is using the setting mode, so the form closes without showing
					// the grid.
					this.Close();
				}
				else
				{
					//データソースセット
					dataGridView.DataSource = SetDataSource(ma.Alpha2IONoList, ma.AHCIONoList);
				}
			}
			//処理失敗＝通信失敗及び内部整合性不整合
			else
			{
				//エラーステータス
				switch (ma.ErrStatus)
				{
					// Each error status maps to one message code, and the form closes after the
					// message.
					case ErrorStatus.MonitorError:
						//通信処理失敗
						MessageForm.Show(MessageForm.MessageCode.E01001);
						break;
					case ErrorStatus.Alpha2Error:
						//ユニット異常
						MessageForm.Show(MessageForm.MessageCode.E01002);
						break;
					case ErrorStatus.UnitError:
						//他で異常発生
						MessageForm.Show(MessageForm.MessageCode.E01003);
						break;
				}

				Close();
			}

			// Setting DialogResult above ends ShowDialog in RunThread; the dialog is then closed
			// and disposed here.
			WaitMonitor.Close();
			WaitMonitor.Dispose();
		}

		#region デザイナ

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn ahcAdapterColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn alpha2Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn ioNoColumn;
		private System.Windows.Forms.DataGridView dataGridView;
		private System.ComponentModel.BackgroundWorker monitoringWorker;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.cancelButton = new System.Windows.Forms.Button();
			this.ahcAdapterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.alpha2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ioNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.monitoringWorker = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.SuspendLayout();
			//
			// cancelButton
			//
			this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cancelButton.Location = new System.Drawing.Point(248, 429);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(120, 31);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			//
			// ahcAdapterColumn
			//
			this.ahcAdapterColumn.HeaderText = "AHCアダプタ";
			this.ahcAdapterColumn.Name = "AHCAdapter";
			this.ahcAdapterColumn.ReadOnly = true;
			this.ahcAdapterColumn.Width = 150;
			//
			// alpha2Column
			//
			this.alpha2Column.HeaderText = "Alpha2";
			this.alpha2Column.Name = "Alpha2";
			this.alpha2Column.ReadOnly = true;
			this.alpha2Column.Width = 150;
			//
			// ioNoColumn
			//
			this.ioNoColumn.HeaderText = "IO No";
			this.ioNoColumn.Name = "IONo";
			this.ioNoColumn.ReadOnly = true;
			this.ioNoColumn.Width = 60;
			//
			// dataGridView
			//
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeColumns = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.ioNoColumn,
				this.alpha2Column,
				this.ahcAdapterColumn});
			this.dataGridView.Dock = System.Windows.Forms.DockStyle.Top;
			this.dataGridView.Location = new System.Drawing.Point(0, 0);
			this.dataGridView.MultiSelect = false;
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.ReadOnly = true;
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowTemplate.Height = 21;
			this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView.Size = new System.Drawing.Size(380, 423);
			this.dataGridView.TabIndex = 0;
			this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
			//
			// monitoringWorker
			//
			this.monitoringWorker.WorkerSupportsCancellation = true;
			this.monitoringWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.monitoringWorker_DoWork);
			this.monitoringWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.monitoringWorker_RunWorkerCompleted);
			//
			// AHCStatusCheckForm
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(380, 472);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.dataGridView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "AHCStatusCheckForm";
			this.Text = "冷凍サイクル制御可変チェック";
			this.Load += new System.EventHandler(this.AHCStatusCheckForm_Load);
			this.Shown += new System.EventHandler(this.AHCStatusCheckForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
