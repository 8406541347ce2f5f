/*
 * Shows the error history read for one unit address in a grid, filters it by error type, clears it
 * on the unit and exports it as a CSV file. When the form is shown or the unit is changed,
 * SetIndicationRecord resets the shared _dispModel and the grid, starts backgroundWorker1 and then
 * blocks in a modal wait dialog. The worker asks ErrorReportHistoryLibrary to fill _dispModel for
 * _addr, and the library's progress callback is relayed through ReportProgress to the UI thread.
 * The first progress report, or completion if none came, sets up the columns from the model's
 * EnableInfo flags. Completion then fills the grid and closes the wait dialog. The radio buttons
 * set _errorType and refill the grid from the same model, without reading the unit again.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;
using System.Globalization;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ErrorReportHistory;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	/// <summary>
	/// エラー履歴画面クラス。
	/// </summary>
	internal class ErrorReportHistoryForm : Form
	{
		//========
		// 内部変数
		//========
		#region 内部変数。

		/// <summary>
		/// 一画面の行数
		/// </summary>
		private readonly int _rowMax = 23;

		/// <summary>
		/// 選択中のユニットアドレス
		/// </summary>
		private int _addr;

		/// <summary>
		/// エラー履歴取得用クラス変数
		/// </summary>
		private ErrorReportHistoryLibrary _errorReportHistory;

		/// <summary>
		/// エラー履歴情報モデルクラス
		/// </summary>
		private ErrorReportHistoryModel _dispModel;

		/// <summary>
		/// 待ち状態表示用フォーム
		/// </summary>
		private WaitMonitorForm _waitMonitorForm;

		/// <summary>
		/// エラー区分
		/// </summary>
		ErrorReportHistoryLibrary.ErrorType _errorType;

		/// <summary>
		/// フォーム読み込みフラグ
		/// </summary>
		bool _formLoad;

		/// <summary>
		/// 内部コンポーネント
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// メニューストリップ
		/// </summary>
		private System.Windows.Forms.MenuStrip MenuStrip1;

		/// <summary>
		/// ファイルメニュー
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;

		/// <summary>
		/// ヘルプメニュー
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;

		/// <summary>
		/// エラー履歴内容グループボックス
		/// </summary>
		private System.Windows.Forms.GroupBox ErrorReportHistoryGroupBox;

		/// <summary>
		/// 機器選択変更ボタン
		/// </summary>
		private System.Windows.Forms.Button UnitChangeButton;

		/// <summary>
		/// データ履歴消去ボタン
		/// </summary>
		private System.Windows.Forms.Button ClearLogButton;

		/// <summary>
		/// 閉じるボタン
		/// </summary>
		private System.Windows.Forms.Button CloseButton;

		/// <summary>
		/// ファイル保存メニュー
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem SaveToolStripMenuItem;

		/// <summary>
		/// ファイルメニュー_終了
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem_Exit;

		/// <summary>
		/// エラー記録内容データグリッドビュー
		/// </summary>
		private System.Windows.Forms.DataGridView ErrorReportDataGridView;

		/// <summary>
		/// ユニット日時の見出しラベル
		/// </summary>
		private GradientLabel ErrorReportDateGradientLabel;

		/// <summary>
		/// ユニット日時の表示ラベル
		/// </summary>
		private GradientLabel ErrorReportDateLabel;

		/// <summary>
		/// 更新日時の表示ラベル
		/// </summary>
		private GradientLabel UpdateTimeLabel;

		/// <summary>
		/// 更新日時の見出しラベル
		/// </summary>
		private GradientLabel UpdateTimeGradientLabel;

		/// <summary>
		/// エラー履歴情報取得スレッド（バックグラウンドプロセス）
		/// </summary>
		private System.ComponentModel.BackgroundWorker backgroundWorker1;

		/// <summary>
		/// ユニットアドレスの見出しラベル
		/// </summary>
		private GradientLabel DependencyDestinationGradientLabel;

		/// <summary>
		/// ユニットアドレスの表示ラベル
		/// </summary>
		private GradientLabel DependencyDestinationLabel;

		/// <summary>
		/// 軸
		/// </summary>
		private GradientLabel ShaftGradientLabel;

		/// <summary>
		/// 軸の表示ラベル
		/// </summary>
		private GradientLabel ShaftLabel;

		/// <summary>
		/// Alarm, fault and information selectors, mapped to ErrorType AL500, FT500 and IN500 in
		/// RadioButtonItems_CheckedChanged; they are visible only when EnableInfo.ChangeErrorType
		/// is true.
		/// </summary>
		private System.Windows.Forms.RadioButton AlarmRadioButton;

		private System.Windows.Forms.RadioButton FaultRadioButton;

		private System.Windows.Forms.RadioButton InformationRatioButton;

		/// <summary>
		/// Each grid column's Name is set to a MaintenanceToolDefaultValues constant, and every
		/// method here indexes Columns and Cells by that name.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn No;

		private System.Windows.Forms.DataGridViewTextBoxColumn Address;

		private System.Windows.Forms.DataGridViewTextBoxColumn Attribute;

		private System.Windows.Forms.DataGridViewTextBoxColumn SystemClm;

		private System.Windows.Forms.DataGridViewTextBoxColumn Code;

		private System.Windows.Forms.DataGridViewTextBoxColumn Detail;

		private System.Windows.Forms.DataGridViewTextBoxColumn Description;

		private System.Windows.Forms.DataGridViewTextBoxColumn DateTimeClm;

		private System.Windows.Forms.DataGridViewTextBoxColumn Flag;

		private System.Windows.Forms.DataGridViewTextBoxColumn Status;

		private System.Windows.Forms.DataGridViewTextBoxColumn Line;

		private System.Windows.Forms.DataGridViewTextBoxColumn Outbreak;

		private System.Windows.Forms.DataGridViewTextBoxColumn Restoration;

		#endregion 内部変数。

		//=================
		// 初期化＆終了処理
		//=================
		#region 初期化＆終了処理。

		#region コンストラクタ。

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public ErrorReportHistoryForm( int adr )
		{
			// Must run first, because every control used below and in the event handlers is
			// created here.
			this.InitializeComponent();

			// 選択中のユニットアドレスを設定
			this._addr = adr;

			// ErrorReportHistoryクラスオブジェクト生成
			this._errorReportHistory = new ErrorReportHistoryLibrary( MainProcess.mtNetLibrary );
			// The library raises this from the worker thread; SetProgress forwards it to
			// ReportProgress so the handling happens on the UI thread.
			this._errorReportHistory.ProgressChanged += new ErrorReportHistoryLibrary.Progress( this.SetProgress );

			// Hooked after InitializeComponent, so designer settings raise no event; each switch
			// fires this handler twice, once for the button losing the check and once for the one
			// gaining it.
			this.AlarmRadioButton.CheckedChanged += new EventHandler(RadioButtonItems_CheckedChanged);
			this.FaultRadioButton.CheckedChanged += new EventHandler(RadioButtonItems_CheckedChanged);
			this.InformationRatioButton.CheckedChanged += new EventHandler(RadioButtonItems_CheckedChanged);
		}

		#endregion // コンストラクタ。

		#region 各データ表示制御。

		/// <summary>
		/// エラー情報を取得し各エラー情報画面の表示を設定する。
		/// </summary>
		private void SetIndicationRecord()
		{

			// エラー情報取得モデルクラスのインスタンスを作成する。
			_dispModel = new ErrorReportHistoryModel();

			// Reset so that the first progress report for this load lays out the columns again for
			// the new model.
			this._formLoad = false;

			// Four-digit uppercase hex, e.g. address 10 is shown as "000A".
			this.DependencyDestinationLabel.Text = this._addr.ToString( "X4" );				// 選択中のユニットアドレスの表示
			this.ShaftLabel.Text = this._errorReportHistory.GetUnitAttributeName( this._addr );  // 選択中のユニットの軸情報の表示

			// Blanked until the worker completes and SetDisplayInformation writes the new values.
			this.ErrorReportDateLabel.Text = "";
			this.UpdateTimeLabel.Text = "";

			// Hidden until SetDataRecord knows from the model whether error-type switching
			// applies.
			this.AlarmRadioButton.Visible = false;
			this.FaultRadioButton.Visible = false;
			this.InformationRatioButton.Visible = false;

			// 各エラー情報画面のDataGridViewをクリアし、カラム表示をクリアする
			this.ErrorReportDataGridView.Rows.Clear();
			// Every column stays hidden until SetDataRecord turns on the ones the model enables.
			foreach ( DataGridViewColumn dgvColumn in this.ErrorReportDataGridView.Columns )
			{
				dgvColumn.Visible = false;
			}

			// エラー情報を取得し、各エラー情報画面の表示を設定する。
			this.backgroundWorker1.RunWorkerAsync();

			// 待ち状態フォームを作成し表示する。
			this._waitMonitorForm = new WaitMonitorForm();
			// Marquee style until the first progress report switches it to a percentage bar.
			this._waitMonitorForm.SetProgressBarStyle( ProgressBarStyle.Marquee );
			// The wait form is assigned before this modal call, and the worker's progress and
			// completion events are delivered through the UI message loop that this dialog runs,
			// so those handlers find _waitMonitorForm set. The call returns when
			// RunWorkerCompleted closes the dialog.
			this._waitMonitorForm.ShowDialog();
		}

		/// <summary>
		/// エラー情報の表示画面の設定を行う
		/// </summary>
		private void SetDataRecord()
		{
			// 各エラー情報画面のDataGridViewカラム表示を設定する。
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_NUMBER ].Visible = true;										// 通し番号
			// The serial-number column is always shown; each of the others follows its flag in the
			// model's EnableInfo.
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_ADDRESS ].Visible = _dispModel.EnableInfo.Address;					// アドレス
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_ATTRIBUTE ].Visible = _dispModel.EnableInfo.Attribute;				// 属性
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_SYSTEM ].Visible = _dispModel.EnableInfo.System;						// 分類
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_CODE ].Visible = _dispModel.EnableInfo.Code;							// データコード
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DETAIL ].Visible = _dispModel.EnableInfo.Detail;						// 詳細
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DESCRIPTION ].Visible = _dispModel.EnableInfo.Description;				// 内容
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DATETIME ].Visible = _dispModel.EnableInfo.Datatime;					// 記録日
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_FLAG ].Visible = _dispModel.EnableInfo.Flag;						// フラグ
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_STATUS ].Visible = _dispModel.EnableInfo.Status;						// 状態
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_LINE ].Visible = _dispModel.EnableInfo.Line;							// 行番
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_OUTBREAK ].Visible = _dispModel.EnableInfo.Outbreak;					// 発生
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_RESTORATION ].Visible = _dispModel.EnableInfo.Restoration;		    // 復旧

			// 画面の各列の大きさを調整する。
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_NUMBER ].Width = 40;        // 通し番号
			// Fixed pixel widths; Description starts at 335 and is narrowed below.
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_ADDRESS ].Width = 80;       // アドレス
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_ATTRIBUTE ].Width = 80;    // 属性
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_SYSTEM ].Width = 80;       // 分類
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_CODE ].Width = 80;         // データコード
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DETAIL ].Width = 80;       // 詳細
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DESCRIPTION ].Width = 335; // 内容
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DATETIME ].Width = 200;   // 記録日
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_FLAG ].Width = 80;        // フラグ
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_STATUS ].Width = 80;      // 状態
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_LINE ].Width = 100;        // 行番
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_OUTBREAK ].Width = 120;    // 発生
			this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_RESTORATION ].Width = 120; // 復旧

			// Description gives up the width of each optional column that is shown. With both
			// System and Status shown it ends at 335 - 80 - 80 = 175; with only System shown, at
			// 255.
			if ( _dispModel.EnableInfo.System )
			{
				this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DESCRIPTION ].Width = this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DESCRIPTION ].Width - this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_SYSTEM ].Width;
			}

			if ( _dispModel.EnableInfo.Status )
			{
				this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DESCRIPTION ].Width = this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DESCRIPTION ].Width - this.ErrorReportDataGridView.Columns[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_STATUS ].Width;
			}

			// Checking Alarm raises CheckedChanged, which sets _errorType to AL500 and fills the
			// grid even before completion. If Alarm is already checked, no event fires and
			// _errorType keeps its value.
			if ( _dispModel.EnableInfo.ChangeErrorType == true )
			{
				this.AlarmRadioButton.Checked = true;
			}

			// 表示設定
			this.AlarmRadioButton.Visible = _dispModel.EnableInfo.ChangeErrorType;
			// All three selectors share the same flag, so they are shown or hidden together.
			this.FaultRadioButton.Visible = _dispModel.EnableInfo.ChangeErrorType;
			this.InformationRatioButton.Visible = _dispModel.EnableInfo.ChangeErrorType;

			// 足らないぶん行を追加描画
			for ( int i = this.ErrorReportDataGridView.Rows.Count; i <= _rowMax; i++ )
			{
				// Pads the grid with blank rows up to index _rowMax: from 0 rows it adds 24, and
				// from 5 rows it adds 19, so the grid always ends with at least 24 rows.
				this.ErrorReportDataGridView.Rows.Add();
			}
		}

		/// <summary>表示情報を設定します。</summary>
		private void SetDisplayInformation()
		{
			// 更新日時と保存命令日時を表示する。
			this.ErrorReportDateLabel.Text = _dispModel.UnitDatetime;
			// Local time of this refresh in the current culture; GetErrorReportFile copies this
			// label into the file's footer.
			this.UpdateTimeLabel.Text = DateTime.Now.ToString();

			// 表示するエラー記録を取得する。
			ErrorReportHistoryDispInfo[] errorReportHistoryDispInfo;

			// エラー種別を変更しない場合
			if( _dispModel.EnableInfo.ChangeErrorType == false )
			{
				// Without error-type switching, the whole record set is shown.
				errorReportHistoryDispInfo = _dispModel.GetDispRecords();
			}
			// 現状ままAL500のみ
			else
			{
				// With switching enabled, only the records of the type chosen by the radio buttons
				// are shown.
				errorReportHistoryDispInfo = _dispModel.GetDispRecordsInErrorType( _errorType );
			}

			// エラー履歴画面の現在値をクリア
			this.ErrorReportDataGridView.Rows.Clear();

			int i;
			int j;

			// DataGridViewに取得したエラー記録を表示する。
			if( errorReportHistoryDispInfo != null )
			{
				// Row i is added just before it is filled, so after Add the row count is i + 1,
				// which becomes the 1-based serial number.
				for( i = 0; i < errorReportHistoryDispInfo.Length; i++ )
				{
					this.ErrorReportDataGridView.Rows.Add();

					// 通し番号
					this.ErrorReportDataGridView.Rows[ i ].Cells[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_NUMBER ].Value = this.ErrorReportDataGridView.Rows.Count;
					// アドレス
					this.ErrorReportDataGridView.Rows[ i ].Cells[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_ADDRESS ].Value = errorReportHistoryDispInfo[ i ].Address;
					// 属性
					this.ErrorReportDataGridView.Rows[ i ].Cells[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_ATTRIBUTE ].Value = errorReportHistoryDispInfo[ i ].Attribute;
					// 分類
					this.ErrorReportDataGridView.Rows[ i ].Cells[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_SYSTEM ].Value = errorReportHistoryDispInfo[ i ].System;
					// データコード
					this.ErrorReportDataGridView.Rows[ i ].Cells[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_CODE ].Value = errorReportHistoryDispInfo[ i ].Code;
					// 詳細
					this.ErrorReportDataGridView.Rows[ i ].Cells[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DETAIL ].Value = errorReportHistoryDispInfo[ i ].Detail;
					// 内容
					this.ErrorReportDataGridView.Rows[ i ].Cells[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DESCRIPTION ].Value = errorReportHistoryDispInfo[ i ].Description;
					// 記録日
					this.ErrorReportDataGridView.Rows[ i ].Cells[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DATETIME ].Value = errorReportHistoryDispInfo[ i ].Datatime;
					// フラグ
					this.ErrorReportDataGridView.Rows[ i ].Cells[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_FLAG ].Value = errorReportHistoryDispInfo[ i ].Flag;
					// 状態
					this.ErrorReportDataGridView.Rows[ i ].Cells[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_STATUS ].Value = errorReportHistoryDispInfo[ i ].Status;
					// 行番
					this.ErrorReportDataGridView.Rows[ i ].Cells[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_LINE ].Value = errorReportHistoryDispInfo[ i ].Line;
					// 発生
					this.ErrorReportDataGridView.Rows[ i ].Cells[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_OUTBREAK ].Value = errorReportHistoryDispInfo[ i ].Outbreak;
					// 復旧
					this.ErrorReportDataGridView.Rows[ i ].Cells[ MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_RESTORATION ].Value = errorReportHistoryDispInfo[ i ].Restoration;
				}
			}

			// 足らないぶん行を追加描画
			for ( j = this.ErrorReportDataGridView.Rows.Count; j <= _rowMax; j++ )
			{
				// Same padding as in SetDataRecord; a null record array leaves only the 24 blank
				// rows.
				this.ErrorReportDataGridView.Rows.Add();
			}
		}
		
		/// <summary>エラー履歴ファイルの内容を作成します。</summary>
		/// <returns>エラー履歴ファイルの内容。</returns>
		private string GetErrorReportFile()
		{
			// The CSV is built as two timestamp lines, a header of the exported columns, one line
			// per data row, and then the update-time and unit-time label pairs.
			StringBuilder builder = new StringBuilder();

			// データの保存日時を書く
			builder.Append( Properties.Resources.ErrorReportHistory_007 ).Append( Utility.COMMA ).AppendLine( System.DateTime.Now.ToString( CultureInfo.InvariantCulture.DateTimeFormat ) );

			// 更新日時を書く
			builder.Append( Properties.Resources.ErrorReportHistory_008 ).Append( Utility.COMMA ).AppendLine( System.DateTime.Now.ToString( Utility.YYYY_MM_DD_hh_mm_ss ) );

			// ヘッダ行を作成
			for( int clmCounter = 0; clmCounter < this.ErrorReportDataGridView.Columns.Count; clmCounter++ )
			{
				// 表示されているグリッドビューの列をCSVファイルに書き込む
				if( this.ErrorReportDataGridView.Columns[ clmCounter ].Visible == true && this.ErrorReportDataGridView.Columns[ clmCounter ].Width > this.ErrorReportDataGridView.Columns[ clmCounter ].MinimumWidth )
				{
					// A column is exported only when it is visible and wider than its
					// MinimumWidth; the row loop below uses the same test, so the header and data
					// fields line up.
					builder.Append( this.ErrorReportDataGridView.Columns[ clmCounter ].HeaderText ).Append( Utility.COMMA );
				}
			}

			// 最後の","を取り除く
			builder.Remove( ( builder.Length - 1 ), 1 ).AppendLine();

			// データを取り出して行を作成
			for( int rowCounter = 0; rowCounter < this.ErrorReportDataGridView.Rows.Count; rowCounter++ )
			{
				// 表示されるセルが無ければ終了
				if ( ErrorReportDataGridView.Rows[ rowCounter ].Cells[ 0 ].Value == null )
				{
					// Padding rows have no serial number in column 0, so the first such row marks
					// the end of the data.
					break;
				}

				// Null cell values are written as empty fields, so every exported column still
				// gets a field.
				for ( int clmCounter = 0; clmCounter < this.ErrorReportDataGridView.Columns.Count; clmCounter++ )
				{
					// 表示されているグリッドビューの列をCSVファイルに書き込む
					if( this.ErrorReportDataGridView.Columns[ clmCounter ].Visible == true && this.ErrorReportDataGridView.Columns[ clmCounter ].Width > this.ErrorReportDataGridView.Columns[ clmCounter ].MinimumWidth )
					{
						string value = "";

						if( this.ErrorReportDataGridView.Rows[ rowCounter ].Cells[ clmCounter ].Value != null )
						{
							value = this.ErrorReportDataGridView.Rows[ rowCounter ].Cells[ clmCounter ].Value.ToString();
						}

						// 内容（改行文字列を含む）はかんごう記号で囲む
						if( this.ErrorReportDataGridView.Columns[ clmCounter ].Name == MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DESCRIPTION )
						{
							// Only the Description field is wrapped in double quotes, so line
							// breaks and commas inside it stay within one CSV field.
							builder.Append( "\"" ).Append( value ).Append( "\"" );
							builder.Append( Utility.COMMA );
						}
						else
						{
							builder.Append( value );
							builder.Append( Utility.COMMA );
						}
					}
				}

				// Drops the comma after the last field before ending the line.
				builder.Remove( ( builder.Length - 1 ), 1 ).AppendLine();
			}

			// データ更新日時を出力。
			builder.Append( this.UpdateTimeGradientLabel.Text ).Append( Utility.COMMA ).AppendLine( this.UpdateTimeLabel.Text );

			// ユニット日時を出力
			builder.Append( this.ErrorReportDateGradientLabel.Text ).Append( Utility.COMMA ).AppendLine( this.ErrorReportDateLabel.Text );

			// The footer repeats the on-screen labels, so the update time here is the time of the
			// last grid refresh, not the time of saving.
			return builder.ToString();
		}
		

		#endregion // 各データ表示制御。

		#region 初期化処理。

		/// <summary>
		/// 画面コントロールの初期化処理。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ErrorReportHistoryForm ) );
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileToolStripMenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UnitChangeButton = new System.Windows.Forms.Button();
			this.ErrorReportHistoryGroupBox = new System.Windows.Forms.GroupBox();
			this.ErrorReportDataGridView = new System.Windows.Forms.DataGridView();
			this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Attribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SystemClm = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Detail = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DateTimeClm = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Flag = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Line = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Outbreak = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Restoration = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CloseButton = new System.Windows.Forms.Button();
			this.ClearLogButton = new System.Windows.Forms.Button();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.AlarmRadioButton = new System.Windows.Forms.RadioButton();
			this.FaultRadioButton = new System.Windows.Forms.RadioButton();
			this.InformationRatioButton = new System.Windows.Forms.RadioButton();
			this.ErrorReportDateLabel = new GradientLabel();
			this.ErrorReportDateGradientLabel = new GradientLabel();
			this.UpdateTimeLabel = new GradientLabel();
			this.UpdateTimeGradientLabel = new GradientLabel();
			this.ShaftLabel = new GradientLabel();
			this.ShaftGradientLabel = new GradientLabel();
			this.DependencyDestinationGradientLabel = new GradientLabel();
			this.DependencyDestinationLabel = new GradientLabel();
			this.MenuStrip1.SuspendLayout();
			this.ErrorReportHistoryGroupBox.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.ErrorReportDataGridView ) ).BeginInit();
			this.SuspendLayout();
			//
			// MenuStrip1
			//
			resources.ApplyResources( this.MenuStrip1, "MenuStrip1" );
			this.MenuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.FileToolStripMenuItem,
			this.HelpToolStripMenuItem} );
			this.MenuStrip1.Name = "MenuStrip1";
			this.MenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			//
			// FileToolStripMenuItem
			//
			resources.ApplyResources( this.FileToolStripMenuItem, "FileToolStripMenuItem" );
			this.FileToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.SaveToolStripMenuItem,
			this.FileToolStripMenuItem_Exit} );
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			//
			// SaveToolStripMenuItem
			//
			resources.ApplyResources( this.SaveToolStripMenuItem, "SaveToolStripMenuItem" );
			this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
			this.SaveToolStripMenuItem.Click += new System.EventHandler( this.FileSelectToolStripMenuItem_Click );
			//
			// FileToolStripMenuItem_Exit
			//
			resources.ApplyResources( this.FileToolStripMenuItem_Exit, "FileToolStripMenuItem_Exit" );
			this.FileToolStripMenuItem_Exit.Name = "FileToolStripMenuItem_Exit";
			this.FileToolStripMenuItem_Exit.Click += new System.EventHandler( this.FileToolStripMenuItem_Exit_Click );
			//
			// HelpToolStripMenuItem
			//
			resources.ApplyResources( this.HelpToolStripMenuItem, "HelpToolStripMenuItem" );
			this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
			this.HelpToolStripMenuItem.Click += new System.EventHandler( this.HelpToolStripMenuItem_Click );
			//
			// UnitChangeButton
			//
			resources.ApplyResources( this.UnitChangeButton, "UnitChangeButton" );
			this.UnitChangeButton.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.UnitChangeButton.Name = "UnitChangeButton";
			this.UnitChangeButton.UseVisualStyleBackColor = true;
			this.UnitChangeButton.Click += new System.EventHandler( this.UnitChange_Clicked );
			//
			// ErrorReportHistoryGroupBox
			//
			resources.ApplyResources( this.ErrorReportHistoryGroupBox, "ErrorReportHistoryGroupBox" );
			this.ErrorReportHistoryGroupBox.Controls.Add( this.ErrorReportDataGridView );
			this.ErrorReportHistoryGroupBox.Name = "ErrorReportHistoryGroupBox";
			this.ErrorReportHistoryGroupBox.TabStop = false;
			//
			// ErrorReportDataGridView
			//
			resources.ApplyResources( this.ErrorReportDataGridView, "ErrorReportDataGridView" );
			this.ErrorReportDataGridView.AllowUserToAddRows = false;
			this.ErrorReportDataGridView.AllowUserToDeleteRows = false;
			this.ErrorReportDataGridView.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font( System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F );
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ErrorReportDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.ErrorReportDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.ErrorReportDataGridView.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
			this.No,
			this.Address,
			this.Attribute,
			this.SystemClm,
			this.Code,
			this.Detail,
			this.Description,
			this.DateTimeClm,
			this.Flag,
			this.Status,
			this.Line,
			this.Outbreak,
			this.Restoration} );
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font( System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F );
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.ErrorReportDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
			this.ErrorReportDataGridView.Name = "ErrorReportDataGridView";
			this.ErrorReportDataGridView.ReadOnly = true;
			this.ErrorReportDataGridView.RowHeadersVisible = false;
			this.ErrorReportDataGridView.RowTemplate.Height = 21;
			this.ErrorReportDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			//
			// No
			//
			resources.ApplyResources( this.No, MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_NUMBER );
			this.No.Name = MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_NUMBER;
			this.No.ReadOnly = true;
			this.No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.No.ToolTipText = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			//
			// Address
			//
			resources.ApplyResources( this.Address, MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_ADDRESS );
			this.Address.Name = MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_ADDRESS;
			this.Address.ReadOnly = true;
			this.Address.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Address.ToolTipText = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			//
			// Attribute
			//
			resources.ApplyResources( this.Attribute, MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_ATTRIBUTE );
			this.Attribute.Name = MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_ATTRIBUTE;
			this.Attribute.ReadOnly = true;
			this.Attribute.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Attribute.ToolTipText = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			//
			// SystemClm
			//
			resources.ApplyResources( this.SystemClm, MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_SYSTEM );
			this.SystemClm.Name = MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_SYSTEM;
			this.SystemClm.ReadOnly = true;
			this.SystemClm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.SystemClm.ToolTipText = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			//
			// Code
			//
			resources.ApplyResources( this.Code, MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_CODE );
			this.Code.Name = MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_CODE;
			this.Code.ReadOnly = true;
			this.Code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Code.ToolTipText = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			//
			// Detail
			//
			resources.ApplyResources( this.Detail, MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DETAIL );
			this.Detail.Name = MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DETAIL;
			this.Detail.ReadOnly = true;
			this.Detail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Detail.ToolTipText = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			//
			// Description
			//
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Description.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources( this.Description, MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DESCRIPTION );
			this.Description.Name = MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DESCRIPTION;
			this.Description.ReadOnly = true;
			this.Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Description.ToolTipText = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			//
			// DateTimeClm
			//
			resources.ApplyResources( this.DateTimeClm, MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DATETIME );
			this.DateTimeClm.Name = MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_DATETIME;
			this.DateTimeClm.ReadOnly = true;
			this.DateTimeClm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DateTimeClm.ToolTipText = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			//
			// Flag
			//
			resources.ApplyResources( this.Flag, MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_FLAG );
			this.Flag.Name = MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_FLAG;
			this.Flag.ReadOnly = true;
			this.Flag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Flag.ToolTipText = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			//
			// Status
			//
			resources.ApplyResources( this.Status, MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_STATUS );
			this.Status.Name = MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_STATUS;
			this.Status.ReadOnly = true;
			this.Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Status.ToolTipText = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			//
			// Line
			//
			resources.ApplyResources( this.Line, MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_LINE );
			this.Line.Name = MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_LINE;
			this.Line.ReadOnly = true;
			this.Line.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Line.ToolTipText = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			//
			// Outbreak
			//
			resources.ApplyResources( this.Outbreak, MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_OUTBREAK );
			this.Outbreak.Name = MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_OUTBREAK;
			this.Outbreak.ReadOnly = true;
			this.Outbreak.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Outbreak.ToolTipText = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			//
			// Restoration
			//
			resources.ApplyResources( this.Restoration, MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_RESTORATION );
			this.Restoration.Name = MaintenanceToolDefaultValues.ERROR_REPORT_HISTORY_RESTORATION;
			this.Restoration.ReadOnly = true;
			this.Restoration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Restoration.ToolTipText = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			//
			// CloseButton
			//
			resources.ApplyResources( this.CloseButton, "CloseButton" );
			this.CloseButton.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click += new System.EventHandler( this.FileToolStripMenuItem_Exit_Click );
			//
			// ClearLogButton
			//
			resources.ApplyResources( this.ClearLogButton, "ClearLogButton" );
			this.ClearLogButton.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.ClearLogButton.Name = "ClearLogButton";
			this.ClearLogButton.UseVisualStyleBackColor = true;
			this.ClearLogButton.Click += new System.EventHandler( this.ClearLog_Clicked );
			//
			// backgroundWorker1
			//
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler( this.backgroundWorker1_DoWork );
			this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this.backgroundWorker1_ProgressChanged );
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.backgroundWorker1_RunWorkerCompleted );
			//
			// AlarmRadioButton
			//
			resources.ApplyResources( this.AlarmRadioButton, "AlarmRadioButton" );
			this.AlarmRadioButton.Image = Properties.Resources.LED_ON_Red;
			this.AlarmRadioButton.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.AlarmRadioButton.Name = "AlarmRadioButton";
			this.AlarmRadioButton.TabStop = true;
			this.AlarmRadioButton.UseVisualStyleBackColor = true;
			//
			// FaultRadioButton
			//
			resources.ApplyResources( this.FaultRadioButton, "FaultRadioButton" );
			this.FaultRadioButton.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.FaultRadioButton.Image = Properties.Resources.LED_OFF;
			this.FaultRadioButton.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.FaultRadioButton.Name = "FaultRadioButton";
			this.FaultRadioButton.TabStop = true;
			this.FaultRadioButton.UseVisualStyleBackColor = true;
			//
			// InformationRatioButton
			//
			resources.ApplyResources( this.InformationRatioButton, "InformationRatioButton" );
			this.InformationRatioButton.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.InformationRatioButton.Image = Properties.Resources.LED_OFF;
			this.InformationRatioButton.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.InformationRatioButton.Name = "InformationRatioButton";
			this.InformationRatioButton.TabStop = true;
			this.InformationRatioButton.UseVisualStyleBackColor = true;
			//
			// ErrorReportDateLabel
			//
			resources.ApplyResources( this.ErrorReportDateLabel, "ErrorReportDateLabel" );
			this.ErrorReportDateLabel.BackColor = System.Drawing.SystemColors.Window;
			this.ErrorReportDateLabel.BackColor2 = System.Drawing.SystemColors.Window;
			this.ErrorReportDateLabel.ForeColor = System.Drawing.Color.Black;
			this.ErrorReportDateLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.ErrorReportDateLabel.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.ErrorReportDateLabel.Name = "ErrorReportDateLabel";
			//
			// ErrorReportDateGradientLabel
			//
			resources.ApplyResources( this.ErrorReportDateGradientLabel, "ErrorReportDateGradientLabel" );
			this.ErrorReportDateGradientLabel.BackColor = System.Drawing.SystemColors.Window;
			this.ErrorReportDateGradientLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.ErrorReportDateGradientLabel.ForeColor = System.Drawing.Color.Black;
			this.ErrorReportDateGradientLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.ErrorReportDateGradientLabel.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.ErrorReportDateGradientLabel.Name = "ErrorReportDateGradientLabel";
			//
			// UpdateTimeLabel
			//
			resources.ApplyResources( this.UpdateTimeLabel, "UpdateTimeLabel" );
			this.UpdateTimeLabel.BackColor = System.Drawing.SystemColors.Window;
			this.UpdateTimeLabel.BackColor2 = System.Drawing.SystemColors.Window;
			this.UpdateTimeLabel.ForeColor = System.Drawing.Color.Black;
			this.UpdateTimeLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.UpdateTimeLabel.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.UpdateTimeLabel.Name = "UpdateTimeLabel";
			//
			// UpdateTimeGradientLabel
			//
			resources.ApplyResources( this.UpdateTimeGradientLabel, "UpdateTimeGradientLabel" );
			this.UpdateTimeGradientLabel.BackColor = System.Drawing.SystemColors.Window;
			this.UpdateTimeGradientLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.UpdateTimeGradientLabel.ForeColor = System.Drawing.Color.Black;
			this.UpdateTimeGradientLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.UpdateTimeGradientLabel.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.UpdateTimeGradientLabel.Name = "UpdateTimeGradientLabel";
			//
			// ShaftLabel
			//
			resources.ApplyResources( this.ShaftLabel, "ShaftLabel" );
			this.ShaftLabel.BackColor = System.Drawing.SystemColors.Window;
			this.ShaftLabel.BackColor2 = System.Drawing.SystemColors.Window;
			this.ShaftLabel.ForeColor = System.Drawing.Color.Black;
			this.ShaftLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.ShaftLabel.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.ShaftLabel.Name = "ShaftLabel";
			//
			// ShaftGradientLabel
			//
			resources.ApplyResources( this.ShaftGradientLabel, "ShaftGradientLabel" );
			this.ShaftGradientLabel.BackColor = System.Drawing.SystemColors.Window;
			this.ShaftGradientLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.ShaftGradientLabel.ForeColor = System.Drawing.Color.Black;
			this.ShaftGradientLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.ShaftGradientLabel.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.ShaftGradientLabel.Name = "ShaftGradientLabel";
			//
			// DependencyDestinationGradientLabel
			//
			resources.ApplyResources( this.DependencyDestinationGradientLabel, "DependencyDestinationGradientLabel" );
			this.DependencyDestinationGradientLabel.BackColor = System.Drawing.SystemColors.Window;
			this.DependencyDestinationGradientLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			this.DependencyDestinationGradientLabel.ForeColor = System.Drawing.Color.Black;
			this.DependencyDestinationGradientLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.DependencyDestinationGradientLabel.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.DependencyDestinationGradientLabel.Name = "DependencyDestinationGradientLabel";
			//
			// DependencyDestinationLabel
			//
			resources.ApplyResources( this.DependencyDestinationLabel, "DependencyDestinationLabel" );
			this.DependencyDestinationLabel.BackColor = System.Drawing.SystemColors.Window;
			this.DependencyDestinationLabel.BackColor2 = System.Drawing.SystemColors.Window;
			this.DependencyDestinationLabel.ForeColor = System.Drawing.Color.Black;
			this.DependencyDestinationLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.DependencyDestinationLabel.ImageKey = Properties.Resources.ErrorReportModeSettingForm_WaitTextSendSetting3;
			this.DependencyDestinationLabel.Name = "DependencyDestinationLabel";
			//
			// ErrorReportHistoryForm
			//
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ControlBox = false;
			this.Controls.Add( this.InformationRatioButton );
			this.Controls.Add( this.FaultRadioButton );
			this.Controls.Add( this.AlarmRadioButton );
			this.Controls.Add( this.ErrorReportDateLabel );
			this.Controls.Add( this.ClearLogButton );
			this.Controls.Add( this.ErrorReportDateGradientLabel );
			this.Controls.Add( this.UpdateTimeLabel );
			this.Controls.Add( this.UpdateTimeGradientLabel );
			this.Controls.Add( this.CloseButton );
			this.Controls.Add( this.ErrorReportHistoryGroupBox );
			this.Controls.Add( this.ShaftLabel );
			this.Controls.Add( this.MenuStrip1 );
			this.Controls.Add( this.ShaftGradientLabel );
			this.Controls.Add( this.DependencyDestinationGradientLabel );
			this.Controls.Add( this.DependencyDestinationLabel );
			this.Controls.Add( this.UnitChangeButton );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.MenuStrip1;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ErrorReportHistoryForm";
			this.Load += new System.EventHandler( this.ErrorReportHistoryForm_Load );
			this.Shown += new System.EventHandler( this.ErrorReportHistoryForm_Shown );
			this.MenuStrip1.ResumeLayout( false );
			this.MenuStrip1.PerformLayout();
			this.ErrorReportHistoryGroupBox.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize )( this.ErrorReportDataGridView ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion // 初期化処理。

		#region 終了時の処理。

		/// <summary>使用中のリソースをすべてクリーンアップします。</summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false 。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			// Form's base Dispose also disposes the child controls added in InitializeComponent.
			base.Dispose( disposing );
		}

		#endregion // 終了時の処理。

		#endregion // 初期化＆終了処理。

		//=================
		// イベント
		//=================
		#region イベント。

		#region フォームコントロール以外のイベント。

		#region 機器選択変更ボタンをクリックした際のイベント。

		/// <summary>
		/// 機器選択変更ボタンをクリックした際のイベント。
		/// </summary>
		/// <param name="sender">送信元。</param>
		/// <param name="e">たぶんイベントパラメータ。</param>
		private void UnitChange_Clicked(object sender, System.EventArgs e)
		{
			// 選択中のユニットアドレスを設定する
			int changeAdr = MainteAppliCommon.CallChangeAdrForm( this._addr );

			// 機器変更していたら
			if( changeAdr != this._addr)
			{
				// Only a different address triggers a reload; choosing the same unit leaves the
				// current grid untouched.
				this._addr = changeAdr;

				// 選択中のユニットアドレスに対するエラー情報画面へ遷移する。
				this.SetIndicationRecord();
			}
		}

		#endregion 機器選択変更ボタンをクリックした際のイベント。

		#region クリア実行ボタンをクリックした際のイベント。

		/// <summary>
		/// クリア実行ボタンをクリックした際のイベント。
		/// </summary>
		/// <param name="sender">送信元。</param>
		/// <param name="e">たぶんイベントパラメータ。</param>
		private void ClearLog_Clicked(object sender, System.EventArgs e)
		{
			// Nothing is cleared unless the user confirms with Yes.
			if( MessageBox.Show( this, Properties.Resources.ErrorReportHistory_003, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.Yes )
			{
				bool successFlag = false;

				// エラー種別を変更しない場合
				if ( this._dispModel.EnableInfo.ChangeErrorType == false )
				{
					// Without error-type switching, the history is cleared by unit address.
					successFlag = this._errorReportHistory.ClearErrorHistory( this._addr );
				}
				// 現状ままAL500のみ
				else
				{
					// With switching, only the selected error type is cleared on the unit, and its
					// records are also dropped from the local model so that switching back does
					// not show them again.
					successFlag = this._errorReportHistory.ClearErrorHistory( this._errorType );

					this._dispModel.ClearDispRecords( this._errorType );
				}

				// Whatever the result, no reload from the unit follows; on failure the grid keeps
				// showing the old rows.
				if( successFlag == true )
				{
					// On success the grid is emptied completely, without the blank padding rows
					// that the refresh methods add.
					MessageBox.Show( this, Properties.Resources.ErrorReportHistory_004, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );

					// 各エラー情報画面のDataGridViewをクリアする
					this.ErrorReportDataGridView.Rows.Clear();
				}
				else
				{
					MessageBox.Show( this, Properties.Resources.ErrorReportHistory_005, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand );
				}
			}
		}

		#endregion // クリア実行ボタンをクリックした際のイベント。

		#region RadioButtonClickの処理

		/// <summary>
		/// RadioButtonクリックの処理。
		/// </summary>
		/// <param name="sender">送信元。</param>
		/// <param name="e">たぶんイベントパラメータ。</param>
		private void RadioButtonItems_CheckedChanged( object sender, EventArgs e )
		{
			// Safe to cast because this handler is attached only to the three radio buttons.
			RadioButton selectMenu = ( RadioButton )sender;

			// チェックのついているボタンを赤ランプ
			if( selectMenu.Checked == true )
			{
				// The checked button gets the red lamp and normal text; the unchecked branch below
				// dims the other one.
				selectMenu.Image = Properties.Resources.LED_ON_Red;
				selectMenu.ForeColor = SystemColors.ControlText;
				
				// The record type changes and the grid refills only for the checking event and
				// only when the model enables switching; unchecking just restyles the button.
				if ( this._dispModel.EnableInfo != null )
				{
					if( this._dispModel.EnableInfo.ChangeErrorType == true )
					{
						// Matched by reference to the field, so the sender decides which of the
						// three error types is used.
						if( object.ReferenceEquals(selectMenu, this.AlarmRadioButton) )
						{
							this._errorType = ErrorReportHistoryLibrary.ErrorType.AL500;
						}
						else if ( object.ReferenceEquals(selectMenu, this.FaultRadioButton) )
						{
							this._errorType = ErrorReportHistoryLibrary.ErrorType.FT500;
						}
						else if ( object.ReferenceEquals(selectMenu, this.InformationRatioButton) )
						{
							this._errorType = ErrorReportHistoryLibrary.ErrorType.IN500;
						}

						// Refills the grid from the records already in _dispModel, without asking
						// the unit again.
						this.SetDisplayInformation();
					}
				}

			}
			// チェックのついていないボタンを薄いランプ
			else
			{
				// Greyed lamp and dim text mark a button that is not selected.
				selectMenu.Image = Properties.Resources.LED_OFF;
				selectMenu.ForeColor = SystemColors.ControlDarkDark;
			}
		}

		#endregion

		#region フォーム終了メニューをクリックした際のイベント。

		/// <summary>フォーム終了メニューをクリックした際のイベント。</summary>
		/// <param name="sender">送信元。</param>
		/// <param name="e">たぶんイベントパラメータ。</param>
		private void FileToolStripMenuItem_Exit_Click( object sender, System.EventArgs e )
		{
			// The Close button is wired to this handler as well, so both ask for confirmation
			// first.
			if( MessageBox.Show( this, Properties.Resources.ErrorReportHistory_001, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.Yes )
			{
				Close();
			}
		}

		#endregion // フォーム終了メニューをクリックした際のイベント。

		#region ファイル保存メニューをクリックした際のイベント。

		/// <summary>
		/// ファイル保存メニューをクリックした際のイベント。
		/// </summary>
		/// <param name="sender">送信元。</param>
		/// <param name="e">たぶんイベントパラメータ。</param>
		private void FileSelectToolStripMenuItem_Click( object sender, System.EventArgs e )
		{
			string outputFile;

			// ファイル出力先をファイルダイアログで決定
			using ( SaveFileDialog saveDialog = new SaveFileDialog() )
			{
				// The dialog opens in a folder under the application path and suggests a file name
				// made of a base name, the current timestamp and the extension.
				saveDialog.InitialDirectory = this._errorReportHistory.GetAppPath() + MaintenanceToolDefaultValues.ERROR_RECORD_HISTORY_FOLDER;
				saveDialog.FileName = MaintenanceToolDefaultValues.ERROR_RECORD_HISTORY_FILE_NAME +
					System.DateTime.Now.ToString( Utility.YYYYMMDD_hhmmss ) +
					MaintenanceToolDefaultValues.ERROR_RECORD_HISTORY_FILE_EXTENSION;
				// The filter string comes from resources, and FilterIndex 1 selects its first
				// entry.
				saveDialog.Filter = Properties.Resources.ErrorReportHistory_010;
				saveDialog.FilterIndex = 1;

				if( saveDialog.ShowDialog() == DialogResult.OK )
				{
					outputFile = saveDialog.FileName;
				}
				else
				{
					// Cancelling the dialog writes nothing.
					return;
				}
			}

			// The file is built from the grid as it is shown now, not from the model.
			string csvString = GetErrorReportFile();

			// FileMode.Create overwrites an existing file; text is encoded as Windows code page
			// 1252, so characters outside that code page are replaced when written.
			using( StreamWriter writer = new StreamWriter( File.Open( outputFile, FileMode.Create ), Encoding.GetEncoding( 1252 ) ) )
			{
				writer.Write( csvString.ToString() );
			}

			// Passing a folder path to Process.Start opens that folder in the shell so that the
			// user sees the saved file.
			Process.Start( Path.GetDirectoryName( outputFile ) );
		}

		#endregion // ファイル保存メニューをクリックした際のイベント。

		#region エラー履歴情報取得を行うスレッドの起動と終了時の処理。

		/// <summary>
		/// エラー履歴情報取得を行うスレッドの起動と終了時の処理
		/// </summary>
		/// <param name="sender">送信元。</param>
		/// <param name="e">イベントパラメータ。</param>
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// Thread-pool threads do not take the UI thread's culture, so it is copied here for
			// anything culture-dependent that the library does on this thread.
			Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
			Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

			// エラー情報取得機能を起動する
			this._errorReportHistory.SetErrorHistryStatus( this._addr, this._dispModel );

			// エラー情報取得
			this._errorReportHistory.MonitorErrorHistory( this._addr, this._dispModel );
		}

		/// <summary>
		/// エラー履歴情報取得を行うスレッドの起動と終了時の処理
		/// </summary>
		/// <param name="sender">送信元。</param>
		/// <param name="e">イベントパラメータ。</param>
		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The first report switches the wait bar from marquee to a percentage bar.
			this._waitMonitorForm.SetProgressBarStyle( ProgressBarStyle.Continuous );
			this._waitMonitorForm.SetProgress(e.ProgressPercentage);

			// 1回だけ実行（データ読み込み中画面中は
			if( this._formLoad == false )
			{
				// The _formLoad guard limits column setup to the first report of each load; the
				// model's EnableInfo is read from here on.
				this.SetDataRecord();
				this._formLoad = true;
			}
		}

		/// <summary>
		/// エラー履歴情報取得を行うスレッドの起動と終了時の処理。
		/// </summary>
		/// <param name="sender">送信元。</param>
		/// <param name="e">イベントパラメータ。</param>
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// 1%も取得できていない場合の対処
			if( this._formLoad == false )
			{
				// Covers a load in which the library reported no progress, so the columns are
				// still set up before the grid is filled.
				this.SetDataRecord();
				this._formLoad = true;
			}

			// Forces the bar to full before the dialog closes.
			this._waitMonitorForm.SetProgress( 100 );

			// Fills the grid here on the UI thread, after the worker has finished with _dispModel.
			this.SetDisplayInformation();

			// Closing the modal dialog lets ShowDialog in SetIndicationRecord return; it is
			// disposed here because a dialog shown with ShowDialog is not disposed when it is
			// closed.
			this._waitMonitorForm.Close();
			this._waitMonitorForm.Dispose();
		}

		/// <summary>
		/// 取得処理の進捗を通知する。
		/// </summary>
		/// <param name="progress">進捗率。</param>
		private void SetProgress(int progress)
		{
			// ReportProgress delivers the value to backgroundWorker1_ProgressChanged on the UI
			// thread; this needs WorkerReportsProgress, which InitializeComponent sets to true.
			this.backgroundWorker1.ReportProgress(progress);
		}

		#endregion // エラー履歴情報取得を行うスレッドの起動と終了時の処理。

		#region フォーム読み込み時のイベント。

		/// <summary>フォーム表示前の初期化処理。</summary>
		/// <param name="sender">送信元。</param>
		/// <param name="e">たぶんイベントパラメータ。</param>
		private void ErrorReportHistoryForm_Load( object sender, System.EventArgs e )
		{
			// 取扱説明書起動の使用、不使用を判断する
			this.HelpToolStripMenuItem.Visible = MainProcess.FunctionBehavior.IFunctionHelp.CanOpenHelpFile();
		}

		#endregion // フォーム読み込み時のイベント。

		#region フォームが表示された時のイベント。

		/// <summary>フォームが表示された時のイベント。</summary>
		/// <param name="sender">送信元。</param>
		/// <param name="e">たぶんイベントパラメータ。</param>
		private void ErrorReportHistoryForm_Shown( object sender, System.EventArgs e )
		{
			// 画面表示中に処理を実行する
			this.SetIndicationRecord();
		}
		
		#endregion // フォームが表示された時のイベント。

		#region 取扱説明書をクリックした時のイベント。

		/// <summary>取扱説明書をクリックした時のイベント。</summary>
		/// <param name="sender">送信元。</param>
		/// <param name="e">たぶんイベントパラメータ。</param>
		private void HelpToolStripMenuItem_Click( object sender, System.EventArgs e )
		{
			// Opening the manual is left to MainProcess; the menu item is shown only when
			// CanOpenHelpFile returned true at load.
			MainProcess.ShowHelp( this );
		}

		#endregion

		#endregion // フォームコントロール以外のイベント。

		#endregion // イベント。
	}
}
