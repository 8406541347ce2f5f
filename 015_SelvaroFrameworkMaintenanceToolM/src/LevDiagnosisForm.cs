/*
 * Runs a level judgment through LevDiagnosis for the address given to the constructor, shows its
 * progress in two tables and a message line, and lets the user end it early or confirm the
 * results. The constructor reads the conditions and has LevDiagnosis build the first view, and the
 * Shown handler runs ProcFirstCycle. After that, a caller takes LevDiagnosisFunction and invokes
 * it each monitor cycle; each call feeds monitor data to LevDiagProc, keeps and shows the returned
 * model, and drives a one-second countdown timer. The isLevDiagProc flag, shared with the
 * forced-end button, stops the form from closing mid-cycle, and closing raises LevDiagCompleted
 * with whether the run was forced to end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Data;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System.Diagnostics;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// 冷媒封入制御終了画面のコードビハインドクラスです。
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class LevDiagnosisForm : Form
	{
		#region ------------------------ public delegates

		/// <summary>
		/// 冷媒封入制御の終了イベントのデリゲートです。
		/// </summary>
		/// <param name="sender">イベント送信元。</param>
		/// <param name="e">イベント引数。</param>
		public delegate void LevDiagCompletedHandler(object sender, LevDiagCompletedArgs e);

		#endregion ------------------------ public delegates

		#region ------------------------ public delegates

		/// <summary>
		/// 冷媒封入制御の実行メソッドのデリゲートです。
		/// </summary>
		/// <param name="monCycle">取得したモニタデータの周期(月)</param>
		/// <param name="addrList">室内機アドレスのリスト。指定あり、指定なしを意味するnullも含みます。</param>
		/// <param name="monData">取得したモニタデータのリスト。</param>
		/// <returns>一連の判定が完了した場合にtrue、中断の場合にfalseを返します。</returns>
		public delegate bool LevDiagFunc(
			          int monCycle,
			          int[] addrList,
			          MonitorDispTbl[][] monData);

		#endregion ------------------------ public delegates

		#region ------------------------ events

		/// <summary>
		/// 画面を閉じた時に発生するイベントです。
		/// </summary>
		public event LevDiagCompletedHandler LevDiagCompleted;

		#endregion ------------------------ events

		#region ------------------------ constructors
		
		/// <summary>コンストラクタ</summary>
		public LevDiagnosisForm(int initMonCycle, int oneCycleTime, int ocAddr)
		{
			InitializeComponent();

			//設定値の読み込み
			var confManager = new LevDiagCondSettingManager();
			// The same condition object is passed to LevDiagInit and kept for the save dialog that
			// ValOkClick opens.
			var cond = confManager.GetLevDiagCondSetr2();
			this.levelDiagnosisConditionModel = cond;

			// The timer is only created here; it is first started in LevDiagFunction, after a
			// cycle that continues.
			updTimer = new Timer();
			updTimer.Interval = 1000;
			updTimer.Tick += updTimer_Tick;
			
			//第1周期数
			this.initMonCycle = initMonCycle;
			//室内機アドレス
			this.ocAddr = ocAddr;
			//強制終了したかどうか
			this.isForceCompleted = false;

			//メインプロセスからレベル判定を使用する
			levDiagnosis = new LevDiagnosis(MainProcess.mtNetLibrary);
			
			//レベル判定（外部判定）初期化処理
			LevDiagDispModel viewModel;
			// LevDiagInit returns the initial view model, so the tables and message are filled
			// before the form is shown.
			this.levDiagnosis.LevDiagInit(
				initMonCycle,
				oneCycleTime,
				ocAddr,
				cond,			
				out viewModel);
			//画面を更新する
			Display(viewModel);

		}

		/// <summary>フォームの読み込みイベントハンドラ</summary>
		private void LevDiagCompletedForm_Load(object sender, EventArgs e)
		{
			// 表示倍率に合わせてフォントサイズを設定
			DpiSetting.ResetFontSize(this);
		}

		/// <summary>画面を表示した後のイベントハンドラ</summary>
		private void LevDiagCompletedForm_Shown(object sender, EventArgs e)
		{
			//開始時間を表示する
			DispMessage(Strings.LevDiagDispSendTimeMessage);
			//確認ボタンを押下不可にする
			buttonCancel.Enabled = false;
			//強制終了確定ボタンを押下可能にする
			buttonCancelConfirm.Enabled = true;
			//送信処理を行う

			levDiagnosis.ProcFirstCycle();
			//送信完了の次に第xx周まで待っています、を表示する
			DispMessage(levDiagnosis.GetLeftTimeMessage(initMonCycle));
		}

		/// <summary>画面のクローズのイベントハンドラ</summary>
		private void LevDiagForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// イベントハンドラ
			if (LevDiagCompleted != null)
			{
				// The sender is passed as null; IsCancel is true only when the form was closed
				// through the forced-end confirmation.
				LevDiagCompleted(null, new LevDiagCompletedArgs(isForceCompleted));
			}
		}

		/// <summary>定周期用タイマーのイベントハンドラ</summary>
		private void updTimer_Tick(object sender, EventArgs e)
		{
			// Integer division truncates, e.g. 2500 ms elapsed gives 2 seconds, counted from the
			// last LevDiagFunction call that reset the stopwatch.
			int sec = (int)(stopwatch.ElapsedMilliseconds / 1000);
			DispMessage(levDiagnosis.GetLeftTimeMessage(this.initMonCycle, sec));
		}
		
		#endregion ------------------------ constructors

		#region ------------------------ properties

		/// <summary>
		/// 冷媒封入制御の実行メソッドを取得します。
		/// </summary>
		public LevDiagFunc LevDiagnosisFunction
		{
			// The method group converts to a LevDiagFunc delegate bound to this form instance, so
			// invoking it runs LevDiagFunction on this form.
			get { return this.LevDiagFunction; }
		}

		#endregion ------------------------ properties

		#region ------------------------ public Methods

		/// <summary>
		/// 判定処理。
		/// 定周期で呼び出されることを期待する。
		/// </summary>
		/// <param name="monCycle">取得したモニタデータの周期(月)</param>
		/// <param name="addrList">室内機アドレスのリスト。
		/// 指定あり、指定なし(先頭がnull)を含みます。</param>
		/// <param name="monData">取得したモニタデータのリスト。</param>
		/// <returns>一連の処理が完了した場合にtrue、中断の場合にfalse。</returns>
		public bool LevDiagFunction(int monCycle,
		                            int[] addrList,
		                            MonitorDispTbl[][] monData)
		{

			bool isContinue = true;//レベル判定を継続する場合はtrue
			LevDiagDispModel model;

			// Set before the try and cleared in finally, so the wait loop in
			// buttonCancelConfirm_Click ends even if LevDiagProc or an Invoke throws.
			this.isLevDiagProc = true;
		
			try
			{
				// The field is overwritten with the current cycle, so later timer ticks build
				// their countdown message from this cycle.
				this.initMonCycle = monCycle;//現在監視周期をセットする
				stopwatch.Reset();
				stopwatch.Start();//他の処理の動きと並行して動かす処理。レベル判定処理までの時間を計算する


				if(levDiagnosis.IsSendingCycle(monCycle))//初回-送信する周期
				{
					// Invoke runs the lambda on the form's UI thread and blocks until it finishes;
					// the same holds for the other Invoke calls in this method.
					Invoke((MethodInvoker)(() =>
					{
						updTimer.Stop();//送信周期に入った際に一旦ストップする
						DispMessage(Strings.LevDiagDispSendTimeMessage);
					}));
				}
				

				// Pairs addresses with monitor data by index, e.g. addrList {1,2,3} with two
				// monData rows yields keys 1 and 2, and address 3 is skipped. If an address
				// repeats, the later row overwrites the earlier one.
				Dictionary<int, MonitorDispTbl[]> monDatalist = new Dictionary<int, MonitorDispTbl[]>();
				//Key=室内機アドレス,Value＝モニタデータ
				for (int addrCount = 0; addrCount < addrList.Length; addrCount++)//全アドレス
				{
					//アドレスのモニタデータがある場合のみ設定する
					if (addrCount < monData.GetLength(0))
					{
						monDatalist[addrList[addrCount]] = monData[addrCount];
					}

				}
	
				
				//内部判定実行
				//プロセス振り
				isContinue = levDiagnosis.LevDiagProc(monCycle, monDatalist, out model);
				// Every cycle's model is kept in order, and the whole list is handed to the save
				// dialog in ValOkClick.
				levDiagDispCollection.Add(model);
				//画面更新
				Invoke((MethodInvoker)(() => Display(model)));


				//処理を継続する場合
				if (isContinue)
				{
					// The countdown restarts only while the judgment goes on.
					Invoke((MethodInvoker)(() => updTimer.Start()));
				}
			}
			finally
			{
				this.isLevDiagProc = false;
				
			}
			
			//continueがfalseの場合、判定が終了していた場合です。
			if (!isContinue)
			{
				// The confirm button is enabled just below and is disabled from Shown until then,
				// so ValOkClick reads an endTime set here.
				endTime = DateTime.Now;//処理時間を終了する

				Invoke((MethodInvoker)(() =>
				{
					this.buttonCancelConfirm.Enabled = false;//強制終了ボタンを使えなくする
					this.buttonCancel.Enabled = true;//確認ボタンを使えるようにする
				}));
			}

			return isContinue;

		}

		#endregion ------------------------ public methods

		#region ------------------------ private methods

		// 駆動中にフォームを閉じてはいけないので、確認を入れて閉じるようにする
		private void buttonCancelConfirm_Click(object sender, EventArgs e)
		{
			// Button2 makes No the default, so pressing Enter does not end the run.
			if (MessageBox.Show(
					this,
					Strings.LevDiagCancelConfirmMessage,
					this.Text,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				//強制終了ボタンを押下したフラグを有効にする
				isForceCompleted = true;

				

				// Application.DoEvents pumps the message queue, which lets the Invoke calls
				// pending in LevDiagFunction run on this UI thread so the cycle can finish and
				// clear the flag.
				while (this.isLevDiagProc == true)//レベル判定の処理中
				{
					//判定が終了するまで待ち合わせ
					Application.DoEvents();
					System.Threading.Thread.Sleep(50);//CPU使用率を落とすためウェイトを入れている
				}
		
				// Closing raises FormClosed, which reports isForceCompleted (true here) through
				// LevDiagCompleted.
				Close();
			}
		}

		// 「確認」押下
		private void ValOkClick(object sender, EventArgs e)
		{
			// Opens the save dialog with the end time, address, conditions and all collected
			// per-cycle models, then closes this form after the dialog is dismissed.
			LevDiagnosisConfirmSaveDataForm dlg = new LevDiagnosisConfirmSaveDataForm(
			                                                                     endTime,
			                                                                     ocAddr,
			                                                                     levelDiagnosisConditionModel,
			                                                                     levDiagDispCollection);
			dlg.TopMost = true;
			dlg.ShowDialog();
			dlg.Dispose();
			// Cleared before Close so LevDiagCompleted reports a normal completion.
			isForceCompleted = false;
			Close();
		}

		private void buttonCondition_Click(object sender, EventArgs e)
		{
			// Shows the judgment conditions read-only and modal to this form.
			var dlg = new LevDiagnosisConditionForm(LevDiagnosisConditionForm.eDisplayType.ReadOnly);
			dlg.ShowDialog(this);
			dlg.Dispose();
		}

		/// <summary>画面表示を更新する。</summary>
		private void Display(LevDiagDispModel model)
		{
			// Any exception from a missing model part or a table update is swallowed, so a failed
			// refresh does not stop the cycle that called it.
			try
			{
				//システム １
				this.labelTbl1Caption.Text = model.GrpAHead.Caption;
				this.labelTbl1TeOc.Text = model.GrpAHead.TeOc;
				this.labelTbl1Th2Limit.Text = model.GrpAHead.Th2Min;
				// The row data values are copied into a list so the table method can address rows
				// by index.
				Display(this.tableGroup1, new List<LevDiagDispModel.TblRowDataModel>(model.GrpATblRowData.Values));

				//システム ２
				this.labelTbl2Caption.Text = model.GrpBHead.Caption;
				this.labelTbl2TeOc.Text = model.GrpBHead.TeOc;
				this.labelTbl2Th2Limit.Text = model.GrpBHead.Th2Min;
				Display(this.tableGroup2, new List<LevDiagDispModel.TblRowDataModel>(model.GrpBTblRowData.Values));

				DispMessage(
					model.Message,
					model.IsErrorMsg);
				Refresh();
			}
			catch
			{
				// 正常終了を考慮して例外は無視して続行
			}
		}

		/// <summary>1つのテーブルの表示を更新する</summary>
		private void Display(C1.Win.C1List.C1List targetTable, List<LevDiagDispModel.TblRowDataModel> data)
		{
			// Layout is suspended while the table is cleared and refilled and resumed at the end,
			// so it is not laid out again for each added row.
			targetTable.SuspendLayout(); // 一時休止

			// データ削除
			targetTable.ClearItems();

			// 表示幅
			List<int> targetColumnWidths = new List<int>();
			// Column widths are read before refilling and written back afterwards, so each column
			// has the same width after the refresh as before it.
			for (int columnCounter = 0; columnCounter < targetTable.Splits[0].DisplayColumns.Count; columnCounter++)
			{
				var column = targetTable.Splits[0].DisplayColumns[columnCounter];
				targetColumnWidths.Add(column.Width);
			}


			// データ設定追加
			for (int rowCounter = 0; rowCounter < data.Count; rowCounter++)
			{
				var item = data[rowCounter];

				// Since the table was just cleared, the new row's index equals rowCounter, which
				// the SetAddItemData calls below rely on.
				targetTable.AddItem("");
		
				targetTable.SetAddItemData(rowCounter, 0, item.IcAddr);
				targetTable.SetAddItemData(rowCounter, 1, item.Th2);
				targetTable.SetAddItemData(rowCounter, 2, item.Sh);
				targetTable.SetAddItemData(rowCounter, 3, item.Mode);
				targetTable.SetAddItemData(rowCounter, 4, item.OnOff);
				targetTable.SetAddItemData(rowCounter, 5, item.LevDiagResult);
				// Columns 6 to 11 read the first three entries of CondClose and CondOpen, so both
				// arrays need at least three elements.
				targetTable.SetAddItemData(rowCounter, 6, item.CondClose[0]);
				targetTable.SetAddItemData(rowCounter, 7, item.CondClose[1]);
				targetTable.SetAddItemData(rowCounter, 8, item.CondClose[2]);
				targetTable.SetAddItemData(rowCounter, 9, item.CondOpen[0]);
				targetTable.SetAddItemData(rowCounter, 10, item.CondOpen[1]);
				targetTable.SetAddItemData(rowCounter, 11, item.CondOpen[2]);

			}

			// 表示幅
			for (int columnCounter = 0; columnCounter < targetTable.Splits[0].DisplayColumns.Count; columnCounter++)
			{
				// Restores the saved width and centres both the heading and the cells of every
				// display column.
				var column = targetTable.Splits[0].DisplayColumns[columnCounter];
				column.Width = targetColumnWidths[columnCounter];
				column.HeadingStyle.HorizontalAlignment = C1.Win.C1List.AlignHorzEnum.Center;
				column.Style.HorizontalAlignment = C1.Win.C1List.AlignHorzEnum.Center;
			}

			targetTable.ResumeLayout(); // 再開
		}

		/// <summary>表示処理メソッド</summary>
		private void DispMessage(string msg)
		{
			// Non-error messages use the default text colour.
			DispMessage(msg, false);
		}

		/// <summary>メッセージを表示するメソッド</summary>
		private void DispMessage(string msg, bool isError)
		{
			this.labelProcessMessage.Text = msg;
			// Errors are shown in red, and anything else resets to ControlText, so a red error
			// does not carry over to the next message.
			if (isError)
			{
				this.labelProcessMessage.ForeColor = System.Drawing.Color.Red;
			}
			else
			{
				this.labelProcessMessage.ForeColor = System.Drawing.SystemColors.ControlText;
			}
			// Refresh repaints the label at once, so the message appears before the UI thread
			// moves on, e.g. into ProcFirstCycle in the Shown handler.
			this.labelProcessMessage.Refresh();
		}
		
		/// <summary>強制終了時にtrue。それ以外はfalse。</summary>
		private bool isForceCompleted = false;

		/// <summary> レベル判定の扱いいメソッドです。</summary>
		private LevDiagnosis levDiagnosis;

		/// <summary> 定周期実行するタイマです。</summary>
		private Timer updTimer;

		/// <summary> 第1周期までの周期数です。</summary>
		private int initMonCycle;
	
		/// <summary> 室内機アドレスです。</summary>
		private int ocAddr;

		/// <summary> レベル判定を中断できないように使われるフラグです。</summary>
		private bool isLevDiagProc;

		/// <summary> レベル判定の条件です。</summary>
		private LevDiagnosisConditionModel levelDiagnosisConditionModel;

		/// <summary> 判定周期の経過時間を計るストップウォッチです。 </summary>
		private Stopwatch stopwatch = new Stopwatch();

		/// <summary> 計算を終了して画面表示したときの現在時刻です。 </summary>
		private DateTime endTime;

		/// <summary> レベル判定の表示データのリストです。 </summary>
		private List<LevDiagDispModel> levDiagDispCollection = new List<LevDiagDispModel>();
		
		#endregion ------------------------ private methods

		#region ------------------------ designer

		/// <summary>必要なデザイナ変数です。</summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label labelTbl2Caption;
		private System.Windows.Forms.GroupBox groupBoxMessage;
		private System.Windows.Forms.Label labelProcessMessage;
		private C1.Win.C1List.C1List tableGroup1;
		private System.Windows.Forms.Label labelTbl1Caption;
		private System.Windows.Forms.Label labelTbl1TeOcTitle;
		private System.Windows.Forms.Label labelTbl1Th2LimitTitle;
		private System.Windows.Forms.Label labelTbl2TeOcTitle;
		private C1.Win.C1List.C1List tableGroup2;
		private System.Windows.Forms.Label labelTbl2Th2LimitTitle;
		private System.Windows.Forms.Button buttonCancelConfirm;
		private System.Windows.Forms.Button buttonCondition;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelTbl1TeOc;
		private System.Windows.Forms.Label labelTbl1Th2Limit;
		private System.Windows.Forms.Label labelTbl2Th2Limit;
		private System.Windows.Forms.Label labelTbl2TeOc;

		/// <summary>使用中のリソースをすべてクリーンアップします。</summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true。</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the other controls are released
			// through the base Form disposal.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>デザイナ サポートに必要なメソッドです。</summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevDiagnosisForm));
			this.labelTbl2Caption = new System.Windows.Forms.Label();
			this.groupBoxMessage = new System.Windows.Forms.GroupBox();
			this.labelProcessMessage = new System.Windows.Forms.Label();
			this.tableGroup1 = new C1.Win.C1List.C1List();
			this.labelTbl1Caption = new System.Windows.Forms.Label();
			this.labelTbl1TeOcTitle = new System.Windows.Forms.Label();
			this.labelTbl1Th2LimitTitle = new System.Windows.Forms.Label();
			this.labelTbl2TeOcTitle = new System.Windows.Forms.Label();
			this.tableGroup2 = new C1.Win.C1List.C1List();
			this.labelTbl2Th2LimitTitle = new System.Windows.Forms.Label();
			this.buttonCancelConfirm = new System.Windows.Forms.Button();
			this.buttonCondition = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelTbl1TeOc = new System.Windows.Forms.Label();
			this.labelTbl1Th2Limit = new System.Windows.Forms.Label();
			this.labelTbl2Th2Limit = new System.Windows.Forms.Label();
			this.labelTbl2TeOc = new System.Windows.Forms.Label();
			this.groupBoxMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tableGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableGroup2)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTbl2Caption
			// 
			this.labelTbl2Caption.AutoSize = true;
			this.labelTbl2Caption.Location = new System.Drawing.Point(12, 207);
			this.labelTbl2Caption.Name = "labelTbl2Caption";
			this.labelTbl2Caption.Size = new System.Drawing.Size(35, 12);
			this.labelTbl2Caption.TabIndex = 5;
			this.labelTbl2Caption.Text = "";
			// 
			// groupBoxMessage
			// 
			this.groupBoxMessage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.groupBoxMessage.Controls.Add(this.labelProcessMessage);
			this.groupBoxMessage.Location = new System.Drawing.Point(11, 387);
			this.groupBoxMessage.Name = "groupBoxMessage";
			this.groupBoxMessage.Size = new System.Drawing.Size(387, 78);
			this.groupBoxMessage.TabIndex = 8;
			this.groupBoxMessage.TabStop = false;
			this.groupBoxMessage.Text = "";
			// 
			// labelProcessMessage
			// 
			this.labelProcessMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelProcessMessage.Location = new System.Drawing.Point(6, 21);
			this.labelProcessMessage.Name = "labelProcessMessage";
			this.labelProcessMessage.Size = new System.Drawing.Size(375, 46);
			this.labelProcessMessage.TabIndex = 0;
			this.labelProcessMessage.Text = "";
			// 
			// tableGroup1
			// 
			this.tableGroup1.AddItemSeparator = ';';
			this.tableGroup1.AllowColMove = false;
			this.tableGroup1.AllowColSelect = false;
			this.tableGroup1.AllowSort = false;
			this.tableGroup1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tableGroup1.CaptionHeight = 16;
			this.tableGroup1.ColumnCaptionHeight = 16;
			this.tableGroup1.ColumnFooterHeight = 16;
			this.tableGroup1.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
			this.tableGroup1.DeadAreaBackColor = System.Drawing.SystemColors.ControlDark;
			this.tableGroup1.EmptyRows = true;
			this.tableGroup1.Images.Add((System.Drawing.Image)resources.GetObject("tableGroup1.Images"));
			this.tableGroup1.ItemHeight = 14;
			this.tableGroup1.Location = new System.Drawing.Point(11, 33);
			this.tableGroup1.MatchEntryTimeout = 2000;
			this.tableGroup1.Name = "tableGroup1";
			this.tableGroup1.RowDivider.Style = C1.Win.C1List.LineStyleEnum.Single;
			this.tableGroup1.RowSubDividerColor = System.Drawing.Color.DarkGray;
			this.tableGroup1.SelectionMode = C1.Win.C1List.SelectionModeEnum.MultiExtended;
			this.tableGroup1.Size = new System.Drawing.Size(652, 155);
			this.tableGroup1.TabIndex = 13;
			this.tableGroup1.PropBag = resources.GetString("tableGroup1.PropBag");
			// 
			// labelTbl1Caption
			// 
			this.labelTbl1Caption.AutoSize = true;
			this.labelTbl1Caption.Location = new System.Drawing.Point(12, 14);
			this.labelTbl1Caption.Name = "labelTbl1Caption";
			this.labelTbl1Caption.Size = new System.Drawing.Size(35, 12);
			this.labelTbl1Caption.TabIndex = 14;
			this.labelTbl1Caption.Text = "";
			// 
			// labelTbl1TeOcTitle
			// 
			this.labelTbl1TeOcTitle.AutoSize = true;
			this.labelTbl1TeOcTitle.Location = new System.Drawing.Point(250, 14);
			this.labelTbl1TeOcTitle.Name = "labelTbl1TeOcTitle";
			this.labelTbl1TeOcTitle.Size = new System.Drawing.Size(42, 12);
			this.labelTbl1TeOcTitle.TabIndex = 17;
			this.labelTbl1TeOcTitle.Text = "";
			// 
			// labelTbl1Th2LimitTitle
			// 
			this.labelTbl1Th2LimitTitle.AutoSize = true;
			this.labelTbl1Th2LimitTitle.Location = new System.Drawing.Point(378, 14);
			this.labelTbl1Th2LimitTitle.Name = "labelTbl1Th2LimitTitle";
			this.labelTbl1Th2LimitTitle.Size = new System.Drawing.Size(100, 12);
			this.labelTbl1Th2LimitTitle.TabIndex = 18;
			this.labelTbl1Th2LimitTitle.Text = "";
			// 
			// labelTbl2TeOcTitle
			// 
			this.labelTbl2TeOcTitle.AutoSize = true;
			this.labelTbl2TeOcTitle.Location = new System.Drawing.Point(250, 207);
			this.labelTbl2TeOcTitle.Name = "labelTbl2TeOcTitle";
			this.labelTbl2TeOcTitle.Size = new System.Drawing.Size(42, 12);
			this.labelTbl2TeOcTitle.TabIndex = 19;
			this.labelTbl2TeOcTitle.Text = "";
			// 
			// tableGroup2
			// 
			this.tableGroup2.AddItemSeparator = ';';
			this.tableGroup2.AllowColMove = false;
			this.tableGroup2.AllowColSelect = false;
			this.tableGroup2.AllowSort = false;
			this.tableGroup2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tableGroup2.CaptionHeight = 16;
			this.tableGroup2.ColumnCaptionHeight = 16;
			this.tableGroup2.ColumnFooterHeight = 16;
			this.tableGroup2.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
			this.tableGroup2.DeadAreaBackColor = System.Drawing.SystemColors.ControlDark;
			this.tableGroup2.EmptyRows = true;
			this.tableGroup2.Images.Add((System.Drawing.Image)resources.GetObject("tableGroup2.Images"));
			this.tableGroup2.ItemHeight = 14;
			this.tableGroup2.Location = new System.Drawing.Point(11, 226);
			this.tableGroup2.MatchEntryTimeout = 2000;
			this.tableGroup2.Name = "tableGroup2";
			this.tableGroup2.RowDivider.Style = C1.Win.C1List.LineStyleEnum.Single;
			this.tableGroup2.RowSubDividerColor = System.Drawing.Color.DarkGray;
			this.tableGroup2.SelectionMode = C1.Win.C1List.SelectionModeEnum.MultiExtended;
			this.tableGroup2.Size = new System.Drawing.Size(652, 155);
			this.tableGroup2.TabIndex = 20;
			this.tableGroup2.PropBag = resources.GetString("tableGroup2.PropBag");
			// 
			// labelTbl2Th2LimitTitle
			// 
			this.labelTbl2Th2LimitTitle.AutoSize = true;
			this.labelTbl2Th2LimitTitle.Location = new System.Drawing.Point(378, 207);
			this.labelTbl2Th2LimitTitle.Name = "labelTbl2Th2LimitTitle";
			this.labelTbl2Th2LimitTitle.Size = new System.Drawing.Size(100, 12);
			this.labelTbl2Th2LimitTitle.TabIndex = 21;
			this.labelTbl2Th2LimitTitle.Text = "";
			// 
			// buttonCancelConfirm
			// 
			this.buttonCancelConfirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancelConfirm.Location = new System.Drawing.Point(578, 408);
			this.buttonCancelConfirm.Name = "buttonCancelConfirm";
			this.buttonCancelConfirm.Size = new System.Drawing.Size(85, 25);
			this.buttonCancelConfirm.TabIndex = 22;
			this.buttonCancelConfirm.Text = "";
			this.buttonCancelConfirm.UseVisualStyleBackColor = true;
			this.buttonCancelConfirm.Click += new System.EventHandler(this.buttonCancelConfirm_Click);
			// 
			// buttonCondition
			// 
			this.buttonCondition.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonCondition.Location = new System.Drawing.Point(487, 440);
			this.buttonCondition.Name = "buttonCondition";
			this.buttonCondition.Size = new System.Drawing.Size(85, 25);
			this.buttonCondition.TabIndex = 23;
			this.buttonCondition.Text = "";
			this.buttonCondition.UseVisualStyleBackColor = true;
			this.buttonCondition.Click += new System.EventHandler(this.buttonCondition_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.Location = new System.Drawing.Point(578, 440);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(85, 25);
			this.buttonCancel.TabIndex = 24;
			this.buttonCancel.Text = "";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.ValOkClick);
			// 
			// labelTbl1TeOc
			// 
			this.labelTbl1TeOc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTbl1TeOc.Location = new System.Drawing.Point(298, 11);
			this.labelTbl1TeOc.Name = "labelTbl1TeOc";
			this.labelTbl1TeOc.Size = new System.Drawing.Size(51, 19);
			this.labelTbl1TeOc.TabIndex = 25;
			this.labelTbl1TeOc.Text = "";
			this.labelTbl1TeOc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTbl1Th2Limit
			// 
			this.labelTbl1Th2Limit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTbl1Th2Limit.Location = new System.Drawing.Point(484, 11);
			this.labelTbl1Th2Limit.Name = "labelTbl1Th2Limit";
			this.labelTbl1Th2Limit.Size = new System.Drawing.Size(51, 19);
			this.labelTbl1Th2Limit.TabIndex = 26;
			this.labelTbl1Th2Limit.Text = "";
			this.labelTbl1Th2Limit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTbl2Th2Limit
			// 
			this.labelTbl2Th2Limit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTbl2Th2Limit.Location = new System.Drawing.Point(484, 204);
			this.labelTbl2Th2Limit.Name = "labelTbl2Th2Limit";
			this.labelTbl2Th2Limit.Size = new System.Drawing.Size(51, 19);
			this.labelTbl2Th2Limit.TabIndex = 28;
			this.labelTbl2Th2Limit.Text = "";
			this.labelTbl2Th2Limit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTbl2TeOc
			// 
			this.labelTbl2TeOc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTbl2TeOc.Location = new System.Drawing.Point(298, 204);
			this.labelTbl2TeOc.Name = "labelTbl2TeOc";
			this.labelTbl2TeOc.Size = new System.Drawing.Size(51, 19);
			this.labelTbl2TeOc.TabIndex = 27;
			this.labelTbl2TeOc.Text = "";
			this.labelTbl2TeOc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LevDiagnosisForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(677, 476);
			this.ControlBox = false;
			this.Controls.Add(this.labelTbl2Th2Limit);
			this.Controls.Add(this.labelTbl2TeOc);
			this.Controls.Add(this.labelTbl1Th2Limit);
			this.Controls.Add(this.labelTbl1TeOc);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonCondition);
			this.Controls.Add(this.buttonCancelConfirm);
			this.Controls.Add(this.labelTbl2Th2LimitTitle);
			this.Controls.Add(this.tableGroup2);
			this.Controls.Add(this.labelTbl2TeOcTitle);
			this.Controls.Add(this.labelTbl1Th2LimitTitle);
			this.Controls.Add(this.labelTbl1TeOcTitle);
			this.Controls.Add(this.labelTbl1Caption);
			this.Controls.Add(this.tableGroup1);
			this.Controls.Add(this.groupBoxMessage);
			this.Controls.Add(this.labelTbl2Caption);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LevDiagnosisForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LevDiagForm_FormClosed);
			this.Load += new System.EventHandler(this.LevDiagCompletedForm_Load);
			this.Shown += new System.EventHandler(this.LevDiagCompletedForm_Shown);
			this.groupBoxMessage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tableGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableGroup2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion ------------------------ designer

	}

	#region ------------------------ LevDiagCompletedArgs

	/// <summary>
	/// 冷媒封入制御（MtNetLibraryの内容）の終了イベントのイベント引数です。
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class LevDiagCompletedArgs : EventArgs
	{
		/// <summary>
		/// 中断(完了)させたかどうか
		/// </summary>
		public bool IsCancel;

		/// <summary>コンストラクタ</summary>
		public LevDiagCompletedArgs(bool isCancel)
		{
			// Stores the flag that LevDiagForm_FormClosed takes from isForceCompleted.
			this.IsCancel = isCancel;
		}

	}

	#endregion ------------------------ LevDiagCompletedArgs

}
