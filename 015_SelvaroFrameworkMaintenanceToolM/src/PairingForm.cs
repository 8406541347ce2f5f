/*
 * Shows a C1FlexGrid with one row per entry of m_SvData.PairingInfoList, each row holding eight
 * hosted alarm checkboxes, and drives two ways of writing IC-to-SV pairings. In the PairingSetting
 * mode the user checks rows and alarms, and EnqPairing sends them per SV address in batches. In
 * the PairingFromDevice mode, StartDeviceSetting sends a start sequence to the checked ICs,
 * MonitoringPairingsStatus polls and redraws until the user ends it, and EndDeviceSetting sends
 * the end sequence. Slow device work runs on a Task behind a modal WaitMonitorForm; the form's
 * Load starts the task, its close is marshalled back with Invoke, and the caller resumes only
 * after the work finishes. UpdateDispGridData fetches the data, then UpdateDispGrid rebuilds rows
 * and hosted controls, reusing them where it can. m_DeviceSettingStatus, the check column and
 * btn_whileSetting.Tag tie these steps together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ShutOffValveTool;

using Lang = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	class PairingForm : AbstractForm
	{
		#region [グリッド関連]

		/// <summary>列数</summary>
		public enum ePairingCol
		{
			/// <summary>IC表示用チェックボックス</summary>
			CheckBox = 0,
			/// <summary>ICアドレス</summary>
			IcAddress,
			/// <summary>製造番号</summary>
			SerialNo,
			/// <summary>SVアドレス</summary>
			SvAddress,
			/// <summary>データ設定状態</summary>
			DataSettingStatus,
			/// <summary>フロンガス警報1</summary>
			FreonGasAlarm,
			/// <summary>最大列数</summary>
			MaxCol = FreonGasAlarm + AlarmCountMax
		}

		/// <summary>グリッドコンペアクラス</summary>
		public class GridComparer : IComparer
		{
			/// <summary>
			/// Sign applied to the primary comparison: -1 for descending, 1 otherwise.
			/// </summary>
			int m_Order;			// 並び順
			int m_ColIndex;			// 比較カラムインデックス
			int m_ColIndex2;        // 比較カラムインデックス2（比較対象が重複したときに使用）

			/// <summary>コンストラクタ</summary>
			/// <param name="col"></param>
			/// <param name="order"></param>
			public GridComparer(ePairingCol col, SortFlags order)
			{
				m_Order = (order == SortFlags.Descending) ? -1 : 1;
				m_ColIndex = (int)col;
				// Tie-break column: IcAddress when sorting by SvAddress, otherwise SvAddress. For
				// example, rows sorted by SvAddress descending that share SV "2" are then ordered
				// by IC address.
				m_ColIndex2 = (col == ePairingCol.SvAddress) ? (int)ePairingCol.IcAddress : (int)ePairingCol.SvAddress;
			}

			/// <summary>比較</summary>
			/// <param name="x"></param>
			/// <param name="y"></param>
			/// <returns></returns>
			public int Compare(object x, object y)
			{
				Row row1 = (Row)x;
				Row row2 = (Row)y;
				// Compares the cell contents as text with string.Compare, not as numbers.
				int result = string.Compare(row1[m_ColIndex].ToString(), row2[m_ColIndex].ToString());

				// 重複した場合
				if (result == 0)
				{
					// もう一個で比較する
					result = string.Compare(row1[m_ColIndex2].ToString(), row2[m_ColIndex2].ToString());
					// The tie-break result ignores m_Order, so equal primary keys stay ascending
					// on the second column even in a descending sort.
					return result * 1;	//昇順固定
				}

				// Descending sorts flip the sign. A result of -1 becomes 1 when m_Order is -1.
				return result * m_Order;
			}
		}

		/// <summary>動作モード</summary>
		public enum eOperationType
		{
			/// <summary>IC監視器で設定</summary>
			PairingSetting,
			/// <summary>ユニットで設定</summary>
			PairingFromDevice,
		}

		/// <summary>IC監視機からの設定状態</summary>
		public enum eDeviceSettingStatus
		{
			/// <summary>ボタン押されていない</summary>
			NotSetting,
			/// <summary>ボタン押されて、設定中</summary>
			Setting,
			/// <summary>設定状態がない</summary>
			None,
		}

		const Int32 width_ctrlcol = 40;                 // コントロール列幅
		const Int32 width_icaddress = 90;               // ICアドレス列幅
		const Int32 width_serialno = 320;               // 製造番号列幅
		const Int32 width_svaddress = 90;               // SVアドレス列幅
		const Int32 width_datastatus = 130;             // データ設定状態列幅
		const Int32 width_alarmcol = 46;                // 警報列幅
        /// <summary>
        /// Also sizes the grid. MaxCol = FreonGasAlarm(5) + 8 = 13 columns, with the alarm columns
        /// at indexes 5 to 12.
        /// </summary>
        const Int32 AlarmCountMax = 8;					// 警報数の最大数
		/// <summary>
		/// EnqPairing sends at most this many ICs per GasAlarmPairingSetting call. For example, 14
		/// ICs go out as 6, 6 and 2.
		/// </summary>
		const Int32 SettingIcCountMax = 6;				// 一度に設定するICの最大数
		/// <summary>
		/// Pause in milliseconds between polling passes of MonitoringPairingsStatus, both after a
		/// normal pass and after an exception.
		/// </summary>
		const Int32 MonitorInterval = 5000;				// 結び付け監視の間隔(ms)
		/// <summary>
		/// Pause in milliseconds between consecutive GasAlarmPairingFromDevice calls in
		/// DeviceSetting.
		/// </summary>
		const Int32 DeviceSettingInterval = 300;		// ユニット設定の送信間隔(ms)

		/// <summary>
		/// Shared with the background tasks, which read and write its PairingInfoList and
		/// ShutOffValveKitInfoList.
		/// </summary>
		ShutOffValveData m_SvData;                                                  // PCに接続されている遮断弁情報
		/// <summary>
		/// Maps each grid row to the pairing it shows. UpdateDispGrid compares its count with
		/// PairingInfoList to decide whether to reuse rows or add new ones.
		/// </summary>
		Dictionary<Row,ShutOffValveData.PairingInfo> m_Rows = new Dictionary<Row, ShutOffValveData.PairingInfo>(); //グリッドに&IC情報
		/// <summary>
		/// Holds HostedControl entries for every alarm checkbox currently in the grid. These
		/// entries are read for alarm selection, button state and repositioning on paint.
		/// </summary>
		ArrayList m_HostedControll = new ArrayList();                               // 結合されているコントロール
		/// <summary>
		/// Controls of rows that are not being re-queried, saved by AddHostCtrlsToRows and keyed by
		/// row index. AddCheckBoxToRow puts them back, and UpdateDispGridData clears the map
		/// afterwards.
		/// </summary>
		Dictionary<int,List<HostedControl>> m_HostCtrlsOfRows =													// グリッド行毎に表示用コントロールの管理クラスを保持
			new Dictionary<int, List<HostedControl>>();

		/// <summary>
		/// Scratch slots, one per alarm column. AddCheckBoxToRow overwrites them for each row, and
		/// the HostedControl keeps its own reference.
		/// </summary>
		CheckBox[] chk = new CheckBox[8];								// フロンガス警報表示用チェックボックス

		/// <summary>
		/// Set while code changes the check column, so that CellChecked ignores the CellChecked
		/// events it raises.
		/// </summary>
		private bool m_IsRowCheckedEvt = false;                         // 行選択チェックイベント発生中かどうか
		private eOperationType m_OperationType;                         // 動作モード
		/// <summary>
		/// None outside unit mode; NotSetting once unit mode is ready to start; Setting while the
		/// unit-mode sequence is active. The monitor loop stops when it reads NotSetting.
		/// </summary>
		private eDeviceSettingStatus m_DeviceSettingStatus;				// IC監視機からの設定状況
		private ePairingCol m_Col;										// 現状ソート対象列
		private SortFlags m_SortOrder;									// 並び順

		/// <summary>
		/// Pairings checked at each start of unit setting, de-duplicated by IC address.
		/// EndDeviceSetting uses them when called from btn_Search.
		/// </summary>
		private List<ShutOffValveData.PairingInfo> m_OldPairingInfos = new List<ShutOffValveData.PairingInfo>(); // ユニット設定開始時にチェックされていた結び付け情報
		/// <summary>
		/// A cell whose style is this instance counts as disabled. BeforeEdit, SetRowChecked and
		/// SetRowCheckeds all test for reference equality with it.
		/// </summary>
		private CellStyle m_GrayCellStyle;

		/// <summary>
		/// 非同期取得処理の排他用変数
		/// </summary>
		object m_lockObject = new object();

		#endregion

		#region [コンストラクタ・デストラクタ]

		/// <summary>コンストラクタ</summary>
		/// <param name="svData"></param>
		public PairingForm(ShutOffValveData svData)
		{
			// The designer builds the grid first so that GridInitialize can override its row,
			// fixed-row and merge settings.
			this.InitializeComponent();

			this.m_SvData = svData;

			// グリッド初期化
			this.GridInitialize();
		}

		/// <summary>リソースの解放</summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region [イベント]

		/// <summary>フォームLoadイベント</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BATCH015EditForm_Load(object sender, EventArgs e)
		{
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			// Checking rdb_SET raises RadioBtn_CheckedChanged, which sets the mode and loads the
			// grid data for the first time.
			rdb_SET.Checked = true;
			this.m_DeviceSettingStatus = PairingForm.eDeviceSettingStatus.None;                 // ユニット設定状態なし
		}

		/// <summary>セルエンタリング時</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void c1FlexGrid_BeforeEdit(object sender, RowColEventArgs e)
		{
			// Gray cells are the check cells of rows that had a communication error, so those rows
			// cannot be selected by editing.
			if (c1FlexGrid.GetCellRange(e.Row, e.Col).Style == this.m_GrayCellStyle)
			{
				e.Cancel = true;        // セルの編集不可
			}
		}

		/// <summary>ラジオボタン選択変更時のイベント</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RadioBtn_CheckedChanged(object sender, EventArgs e)
		{
			// Both radio buttons share this handler, and it fires for the button losing its check
			// as well as the one gaining it.
			if (sender.GetType() != typeof(RadioButton)) { return; }

			RadioButton _RadioBtn = (RadioButton)sender;

			// LEDの画像と文字色を設定する処理
			this.SetLedColor(ref _RadioBtn);

			// 動作モードに応じた画面編集処理を行う
			this.m_OperationType = this.GetOperationTypeFromRadioButton(_RadioBtn);
			// EditFormMode also resets m_DeviceSettingStatus to None or NotSetting, depending on
			// the mode just chosen.
			this.EditFormMode();

			//明示的にチェックボックス解除
			for (int cs = 0; cs < c1FlexGrid.Rows.Count; cs++)
			{
				// Starts at row 0, so the header's select-all checkbox is cleared too.
				c1FlexGrid[cs, (int)PairingForm.ePairingCol.CheckBox] = false;
			}

			// ボタンの表示・非表示を再設定する
			this.ButtonEnabledChanged();

			// 選択された場合
			if (_RadioBtn.Checked == true)
			{
				// 表示データ再取得
				this.UpdateDispGridData();
			}
		}

		/// <summary>セルのチェック変更</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CellChecked(object sender, RowColEventArgs e)
		{
			// グリッドの用チェック動作は監視しない
			if (this.m_IsRowCheckedEvt) { return; }

			// The flag is cleared in finally so that an exception cannot leave every later check
			// event ignored.
			this.m_IsRowCheckedEvt = true;
			try
			{
				// タイトル行のチェックボックス操作
				if (e.Row == 0 && e.Col == 0)
				{
					// 全行に反映する
					this.SetRowCheckeds(e);

					// ボタンの表示・非表示を再設定する
					this.ButtonEnabledChanged();
				}
				else
				{
					// 選択行に反映する
					this.SetRowChecked(e.Row, (Boolean)c1FlexGrid[e.Row, e.Col]);

					// ボタンの表示・非表示を再設定する
					this.ButtonEnabledChanged();
				}
			}
			finally
			{
				//フラグを下げておく
				this.m_IsRowCheckedEvt = false;
			}
		}

		/// <summary>警報チェックボックスクリック時</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CheckBoxClick(object sender, EventArgs e)
		{
			// ユニット設定モードでは操作させない
			if (this.m_OperationType == PairingForm.eOperationType.PairingFromDevice)
			{
				// Moving focus to a label keeps the clicked checkbox from holding focus; this
				// branch returns without touching pairing state.
				this.lbl_legend1.Focus();
				return;
			}

			// Uses the current mouse position, so the row and column are those under the pointer
			// when the hosted checkbox was clicked.
			HitTestInfo hitTestInfo = c1FlexGrid.HitTest();

			foreach (HostedControl hc in this.m_HostedControll)
			{
				// Only controls in the clicked row are considered. A click on a checkbox whose
				// AutoCheck is off leaves the row selection untouched.
				if (hitTestInfo.Row == hc.Row)
				{
					// 操作不可のチェックボックスの場合は何もしない
					if (hitTestInfo.Column == hc.Col && !((CheckBox)hc.GetControl).AutoCheck)
					{
						return;
					}
					// Each control in the row is given the clicked column; the HostedControl
					// decides what to do with it.
					hc.CancelPairing(hitTestInfo.Column);
				}
			}

			// 操作した行を選択状態にする
			this.SetRowChecked(hitTestInfo.Row, true);

			// ボタンの表示・非表示を再設定する
			this.ButtonEnabledChanged();
		}

		/// <summary>手動設定ボタン押されると</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_UpdatePairingInfos_Click(object sender, EventArgs e)
		{
			// 画面編集モードにより処理を退避する
			switch (m_OperationType)
			{
				// 監視器設定
				case PairingForm.eOperationType.PairingSetting:
					// In this mode btn_whileSetting acts as a refresh button. UpdateDispGridData
					// re-queries only the checked rows when its Tag is true.
					this.UpdateDispGridData();
					break;
				// ユニット設定
				case PairingForm.eOperationType.PairingFromDevice:
					// NotSetting is set by EditFormMode when unit mode is entered, so the start
					// branch runs only after that.
					if (this.m_DeviceSettingStatus == eDeviceSettingStatus.NotSetting)
					{
						DialogResult res = MessageBox.Show(this, Lang.ShutOffValveTool_PairingData_StartSettingMessageFromDevice, "", MessageBoxButtons.OKCancel);
						// On success, StartDeviceSetting also appends newly checked pairings to
						// m_OldPairingInfos and starts the background monitor. On total failure,
						// the button stays in its start state.
						if (res == DialogResult.OK)
						{
							// ユニット設定を開始する
							if (this.StartDeviceSetting())
							{
								// 設定状況を更新
								this.m_DeviceSettingStatus = PairingForm.eDeviceSettingStatus.Setting;

								// チェックされているもので、まだ記録していないものを記録しておく
								this.m_OldPairingInfos.AddRange(this.GetCheckedRows().Where(this.IsNewPairingInfo).Select(p => p.Value));

								// 監視器は開始・終了ボタン以外押せなくする
								btn_Search.Enabled = false;
								// Locks mode switching and the check column while the sequence
								// runs, so the set of ICs being monitored cannot change.
								rdb_SET.Enabled = false;

								this.c1FlexGrid.Cols[0].AllowEditing = false;                                   // チェックボックスを無効
								this.c1FlexGrid.Cols[0].Style.BackColor = this.m_GrayCellStyle.BackColor;		// 現時点では、チェックできないようにグレー
								this.c1FlexGrid.GetCellRange(0, 0).StyleNew.BackColor = this.m_GrayCellStyle.BackColor;

								lbl_setting_mode.Text = Lang.ShutOffValveTool_PairingData_TextLabelFromDevice_Setting;
								btn_whileSetting.Text = Lang.ShutOffValveTool_PairingData_MonitorButtonFromDevice_End;

								// 結び付け状態の監視開始
								this.MonitoringPairingsStatus();

							}
							else
							{
								// 設定状況を更新
								this.m_DeviceSettingStatus = PairingForm.eDeviceSettingStatus.NotSetting;

								// Reached when StartDeviceSetting reports that every checked IC
								// failed.
								lbl_setting_mode.Text = Lang.ShutOffValveTool_PairingData_TextLabelFromDevice;
								btn_whileSetting.Text = Lang.ShutOffValveTool_PairingData_MonitorButtonFromDevice_Start;
							}
						}
					}
					else if (this.m_DeviceSettingStatus == eDeviceSettingStatus.Setting)
					{
						DialogResult res = MessageBox.Show(this, Lang.ShutOffValveTool_PairingData_MessageForConfirmEndFromDevice, "", MessageBoxButtons.OKCancel);
						// The status must become NotSetting before EndDeviceSetting runs. The
						// monitor task holds m_lockObject for its whole loop and releases it only
						// after it reads NotSetting, and EndDeviceSetting's task waits for that
						// lock.
						if (res == DialogResult.OK)
						{
							// 設定状況を更新
							this.m_DeviceSettingStatus = PairingForm.eDeviceSettingStatus.NotSetting;

							// ユニット設定を終了する
							this.EndDeviceSetting((Button)sender);

							// 画面更新
							this.UpdateDispGridData();

							// 監視器編集可能にする
							btn_Search.Enabled = true;
							// Restores what the start branch disabled once the end sequence and
							// the refresh have finished.
							rdb_SET.Enabled = true;

							// ICアドレス列のチェックボックスを有効
							this.c1FlexGrid.Cols[0].AllowEditing = true;

							// グレー解除
							this.c1FlexGrid.Cols[0].Style.BackColor = Color.Empty;
							// Gives the header check cell back an opaque light-gray fill in place
							// of the gray style.
							this.c1FlexGrid.GetCellRange(0, 0).StyleNew.BackColor = Color.FromArgb(255,240,240,240);

							// ラベルをユニットよりの動作モードに戻す
							lbl_setting_mode.Text = Lang.ShutOffValveTool_PairingData_TextLabelFromDevice;
							btn_whileSetting.Text = Lang.ShutOffValveTool_PairingData_MonitorButtonFromDevice_Start;

							// Shown regardless of whether the end sequence reported failures,
							// because EndDeviceSetting collects them without displaying them.
							MessageBox.Show(this, Lang.ShutOffValveTool_PairingData_SettingCompleted, "", MessageBoxButtons.OK);
						}
					}
					break;
			}
		}

		/// <summary>設定ボタン押されると</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_enqPairing_Click(object sender, EventArgs e)
		{
			// Shares EnqPairings with the initialize button. EnqPairings tells the two apart by
			// button name.
			DialogResult res = MessageBox.Show(this, Lang.ShutOffValveTool_PairingData_MessageForConfirmSetting, "", MessageBoxButtons.OKCancel);
			if (res == DialogResult.OK)
			{
				// The cast assumes the sender is btn_enqPairing, whose name selects the Setting
				// type.
				this.EnqPairings((Button)sender);
			}
		}

		/// <summary>初期化ボタン押されると</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_initPairinng_Click(object sender, EventArgs e)
		{
			// Initialization is confirmed separately because it sends the same checked ICs with
			// the Initialize type.
			DialogResult res = MessageBox.Show(this, Lang.ShutOffValveTool_PairingData_MessageForConfirmInitialization, "", MessageBoxButtons.OKCancel);
			if (res == DialogResult.OK)
			{
				// Passing btn_initPairinng makes EnqPairings choose ePairingSettingType.Initialize
				// and the initialize messages.
				this.EnqPairings((Button)sender);
			}
		}

		/// <summary>閉じるボタン押されると</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_close_Click(object sender, EventArgs e)
		{
			// This handler is wired to btn_Search. EndDeviceSetting then targets m_OldPairingInfos
			// instead of the checked rows.
			this.EndDeviceSetting((Button)sender);
			this.Close();
		}

		/// <summary>グリッドクリック時</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void c1FlexGrid_Click(object sender, EventArgs e)
		{
			// Only header-row clicks on the two address columns lead to a sort; other clicks are
			// ignored here.
			HitTestInfo hitTestInfo = c1FlexGrid.HitTest();

			// ICアドレス
			if (hitTestInfo.Row == 0 && hitTestInfo.Column == (int)PairingForm.ePairingCol.IcAddress)
			{
				// Sorting reorders Row objects, and the m_Rows keys stay valid because they are
				// the same Row instances.
				this.ClickIcAdr();
			}

			// SVアドレス
			if (hitTestInfo.Row == 0 && hitTestInfo.Column == (int)PairingForm.ePairingCol.SvAddress)
			{
				this.ClickSvAdr();
			}
		}

		/// <summary>ペイントイベント</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BATCH015EditForm_Paint(object sender, PaintEventArgs e)
		{
			// Hosted checkboxes are ordinary child controls, so each paint of the grid realigns
			// them with their cells, for example after a scroll or sort.
			foreach (HostedControl hostedControl in this.m_HostedControll)
			{
				hostedControl.UpdatePosition();
			}
		}

		/// <summary>グリッドスクロール</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void c1FlexGrid_AfterScroll(object sender, RangeEventArgs e)
		{
			// グリッドを再描画
			c1FlexGrid.Refresh();
		}

		#endregion

		#region [メソッド]

		/// <summary>
		/// グリッドの初期化
		/// </summary>
		private void GridInitialize()
		{
			// Drops the designer's data row, leaving only the header.
			this.c1FlexGrid.Rows.Count = 1;
			this.c1FlexGrid.Cols.Count = (int)PairingForm.ePairingCol.MaxCol;

			// Replaces the designer's two fixed rows with one. ClearPairingInfos and the row loops
			// assume data starts at index 1.
			this.c1FlexGrid.Rows.Fixed = 1;         // ヘッダ行(タイトル含む) 固定
			// Without this, column 0 would be a fixed column.
			this.c1FlexGrid.Cols.Fixed = 0;         // グリッド枠左側の罫線（はじめから最強表示させているので消しておく）

			// Row height that the hosted alarm checkboxes fill.
			this.c1FlexGrid.Rows.MinSize = 40;

			// マージ設定
			this.c1FlexGrid.AllowMerging = AllowMergingEnum.Custom;
			this.c1FlexGrid.UseCompatibleTextRendering = true;

			// グリッド罫線の色
			this.c1FlexGrid.Styles.Normal.Border.Color = SystemColors.ControlDark;
			// チェックボックス用のスタイル
			this.c1FlexGrid.Styles.Add("Ctrl");
			// Makes column-0 cells in this style render and toggle as checkboxes. UpdateDispGrid
			// applies it again to every data row.
			this.c1FlexGrid.Styles["Ctrl"].DataType = typeof(Boolean);
			this.c1FlexGrid.Styles["Ctrl"].ImageAlign = ImageAlignEnum.CenterCenter;

			// タイトル行（行番号0）のフロンガス警報列を結合
			this.c1FlexGrid.MergedRanges.Add(0, (int)PairingForm.ePairingCol.FreonGasAlarm,
											 0, (int)PairingForm.ePairingCol.MaxCol - 1);
			// The header's column-0 checkbox drives select-all through CellChecked and
			// SetRowCheckeds.
			this.c1FlexGrid.SetCellStyle(0, 0, this.c1FlexGrid.Styles["Ctrl"]);

			this.c1FlexGrid[0, (int)PairingForm.ePairingCol.IcAddress] = Lang.ShutOffValveTool_PairingData_IcAdr;                                   // ICアドレス
			this.c1FlexGrid[0, (int)PairingForm.ePairingCol.SerialNo] = Lang.ShutOffValveTool_DeviceInfoGridTitle_SerialNo;                         // 製造番号
			this.c1FlexGrid[0, (int)PairingForm.ePairingCol.SvAddress] = Lang.ShutOffValveTool_PairingData_SvAdr;                                   // SVアドレス
			this.c1FlexGrid[0, (int)PairingForm.ePairingCol.DataSettingStatus] = Lang.ShutOffValveTool_PairingData_DataSettingStatus_Title;         // データ設定状態
			this.c1FlexGrid[0, (int)PairingForm.ePairingCol.FreonGasAlarm] = Lang.ShutOffValveTool_PairingData_FreonGasAlarmNo;                     // フロンガス警報〇〇

			// 列ごとに幅と配置を設定
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.CheckBox].Width = PairingForm.width_ctrlcol;
			// Alarm columns get their widths in the loop below.
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.IcAddress].Width = PairingForm.width_icaddress;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.SvAddress].Width = PairingForm.width_svaddress;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.DataSettingStatus].Width = PairingForm.width_datastatus;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.SerialNo].Width = PairingForm.width_serialno;

			// 編集およびソート設定
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.IcAddress].AllowEditing = false;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.SerialNo].AllowEditing = false;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.SvAddress].AllowEditing = false;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.DataSettingStatus].AllowEditing = false;

			// Only the two address columns are sortable. Their header clicks go through ClickIcAdr
			// and ClickSvAdr with GridComparer.
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.CheckBox].AllowSorting = false;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.IcAddress].AllowSorting = true;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.SerialNo].AllowSorting = false;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.SvAddress].AllowSorting = true;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.DataSettingStatus].AllowSorting = false;

            // サイズ変更不可
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.CheckBox].AllowResizing = false;

			// 配置
			this.c1FlexGrid.Rows[0].TextAlign = TextAlignEnum.CenterCenter;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.CheckBox].TextAlign = TextAlignEnum.CenterCenter;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.IcAddress].TextAlign = TextAlignEnum.RightCenter;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.SerialNo].TextAlign = TextAlignEnum.LeftCenter;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.SvAddress].TextAlign = TextAlignEnum.RightCenter;
			this.c1FlexGrid.Cols[(int)PairingForm.ePairingCol.DataSettingStatus].TextAlign = TextAlignEnum.LeftCenter;

			// Covers columns 5 to 12, which match the eight hosted checkboxes per row.
			for (int i = (int)PairingForm.ePairingCol.FreonGasAlarm; i < (int)PairingForm.ePairingCol.MaxCol; ++i)
			{
				this.c1FlexGrid.Cols[i].Width = PairingForm.width_alarmcol;
				this.c1FlexGrid.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
				this.c1FlexGrid.Cols[i].AllowSorting = false;
				this.c1FlexGrid.Cols[i].AllowResizing = false;
			}

			// グレーのセルスタイル
			this.m_GrayCellStyle = c1FlexGrid.Styles.Add("Ctrl2");
			// Registered under its own name so it is a distinct style object for the reference
			// checks.
			this.m_GrayCellStyle.BackColor = Color.LightGray;
		}

		/// <summary>
		/// 表示をクリアして全ての結び付け情報を取得する
		/// </summary>
		/// <param name="commErr"></param>
		private void GetPairingInfoAndCreateHostCtrl(ref Boolean commErr)
		{
			// Runs on the worker task, so grid changes are marshalled to the UI thread, while
			// m_Rows and m_HostedControll are cleared directly.
			this.Invoke(new Action(this.ClearPairingInfos));
			this.m_Rows.Clear();
			this.Invoke(new Action(this.ClearControls));
			this.m_HostedControll.Clear();

			// Reloads the full pairing list. UpdateDispGrid then sees a row count that no longer
			// matches and adds fresh rows.
			m_SvData.GetAllPairingInfo();

			// 警報監視結果を取得する
			foreach (ShutOffValveData.ShutOffValveKitInfo svInfo in m_SvData.ShutOffValveKitInfoList)
			{
				foreach (ShutOffValveData.PairingInfo pairingInfo in m_SvData.PairingInfoList)
				{
					// Only pairings whose SV address appears in the kit list are queried. Others
					// keep whatever PairedAlarms GetAllPairingInfo left them.
					if (svInfo.Address == pairingInfo.SvAddress)
					{
						//結び付け情報取得
						pairingInfo.PairedAlarms = m_SvData.MonitorPairingData(pairingInfo.SvAddress, pairingInfo.IcAddress, pairingInfo).ToArray();

						// An empty reply counts as a communication error. The row is later grayed
						// and unchecked, and the caller shows one error message.
						if (pairingInfo.PairedAlarms == null || pairingInfo.PairedAlarms.Any() == false)
						{
							pairingInfo.IsComError = true;
							commErr = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// 結び付け情報の取得
		/// </summary>
		private void GetPairingInfo(ref Boolean commErr)
		{
			// Splits rows into those to re-query (checked) and those whose controls are kept as
			// they are (unchecked).
			List<ShutOffValveData.PairingInfo> chkPairData = new List<ShutOffValveData.PairingInfo>();
			foreach (KeyValuePair<Row, ShutOffValveData.PairingInfo> r in m_Rows)
			{
				// Reads grid cells from the worker thread. IsRowChecked casts the check cell to
				// Boolean.
				if (!IsRowChecked(r.Key.Index))
				{
					this.AddHostCtrlsToRows(r.Key.Index);
				}
				else
				{
					chkPairData.Add(r.Value);
				}

			}

			// Re-queries only the checked pairings, grouped by SV address.
			this.GetPairingInfo(chkPairData, ref commErr);
		}

		/// <summary>
		/// 結び付け情報の取得
		/// </summary>
		/// <param name="icAdrs"></param>
		private void GetPairingInfo(IEnumerable<int> icAdrs,ref Boolean commErr)
		{
			// Deferred query over m_Rows. Contains and the later enumeration re-run it against the
			// current contents.
			IEnumerable<ShutOffValveData.PairingInfo> checkedSvInfo = m_Rows.Where(p => icAdrs.Contains(p.Value.IcAddress)).Select(p => p.Value);

			foreach (KeyValuePair<Row, ShutOffValveData.PairingInfo> r in m_Rows)
			{
				// Keeps controls for rows that are unchecked or not among the requested IC
				// addresses, so only requested, checked rows get fresh checkboxes.
				if (!IsRowChecked(r.Key.Index) || !checkedSvInfo.Contains(r.Value))
				{
					this.AddHostCtrlsToRows(r.Key.Index);
				}
			}

			// Queries every row whose IC address is in icAdrs, whether or not it is checked.
			this.GetPairingInfo(checkedSvInfo, ref commErr);
		}

		/// <summary>
		/// 結び付け情報の取得
		/// </summary>
		/// <param name="info"></param>
		private void GetPairingInfo(IEnumerable<ShutOffValveData.PairingInfo> info, ref Boolean commErr)
		{
			// Visits each SV address once, in ascending order. For example, pairings on SV 2, 1, 2
			// are handled as SV 1 and then SV 2.
			foreach (int svAdr in info.OrderBy(p => p.SvAddress).Select(p => p.SvAddress).Distinct())
			{
				foreach (ShutOffValveData.PairingInfo pairingInfo in m_SvData.PairingInfoList)
				{
					//結び付け情報取得
					if (svAdr == pairingInfo.SvAddress)
					{
						// Matches the requested pairings by IC address, not by object identity, so
						// updates reach the PairingInfoList entries.
						if (info.Select(p=>p.IcAddress).Contains(pairingInfo.IcAddress))
						{
							// Cleared before the query so that a row that recovers is no longer
							// treated as an error.
							pairingInfo.IsComError = false;
							pairingInfo.PairedAlarms = m_SvData.MonitorPairingData(pairingInfo.SvAddress, pairingInfo.IcAddress, pairingInfo).ToArray();

							if (pairingInfo.PairedAlarms == null || pairingInfo.PairedAlarms.Any() == false)
							{
								pairingInfo.IsComError = true;
								commErr = true;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 表示データの更新
		/// </summary>
		private void UpdateDispGrid()
		{
			// Suppresses CellChecked while the check column is rewritten. The flag is cleared at
			// the end.
			this.m_IsRowCheckedEvt = true;

			Dictionary<int, bool> icAdrAndChecked = new Dictionary<int, bool>();

			foreach (KeyValuePair<Row, ShutOffValveData.PairingInfo> r in m_Rows)
			{
				// Check state is remembered by IC address because rows may be recreated or
				// reordered before they are checked again.
				icAdrAndChecked[r.Value.IcAddress] = IsRowChecked(r.Key.Index);
			}

			// 再利用されなかった旧コントロールを後で破棄するために保持しておく
			List<Control> oldCtrls = this.m_HostedControll.Cast<HostedControl>().Select(p => p.GetControl).ToList();
			// Hosted checkboxes are removed from the grid first. Those not reused are disposed
			// after the loop.
			this.c1FlexGrid.Controls.Clear();
			this.m_HostedControll.Clear();

			// Rows keep ascending IC order on rebuild. If m_Rows and PairingInfoList have the same
			// count, the existing row with the same IC address is reused; otherwise a new row is
			// added, as after a full reload that cleared m_Rows.
			foreach (ShutOffValveData.PairingInfo info in m_SvData.PairingInfoList.OrderBy(p=>p.IcAddress))
			{
				// 行追加
				Row row = m_Rows.Count() == m_SvData.PairingInfoList.Count() ? this.m_Rows.Where(p => p.Value.IcAddress == info.IcAddress).Select(p => p.Key).FirstOrDefault() : this.c1FlexGrid.Rows.Add();

				// グリッドに登録しておく
				m_Rows[row] = info;

				// The Disp* fields supply the shown address text, which GridComparer later
				// compares.
				row[(int)PairingForm.ePairingCol.IcAddress] = info.DispIcAddress;   // ICアドレス
				row[(int)PairingForm.ePairingCol.SerialNo] = info.SerialNo;         // 製造番号
				row[(int)PairingForm.ePairingCol.SvAddress] = info.DispSvAddress;   // SVアドレス
				row[(int)PairingForm.ePairingCol.DataSettingStatus] = ConvertDataSettingStatus(info.DataSettingStatus);   // データ設定状態

				// Resets the check cell to the checkbox style, which undoes a gray style left from
				// an earlier communication error.
				c1FlexGrid.SetCellStyle(row.Index, (int)ePairingCol.CheckBox, c1FlexGrid.Styles["Ctrl"]);

				// チェックボックス
				this.AddCheckBoxToRow(info, row);

				// 行選択チェックボックス
				Boolean chk;
				// A row that is new since the snapshot starts unchecked.
				if (icAdrAndChecked.TryGetValue(info.IcAddress, out chk))
				{
					this.SetRowChecked(row.Index, chk);
				}
				else
				{
					this.SetRowChecked(row.Index, false);
				}

				// Error rows are unchecked before being grayed, because SetRowChecked returns
				// early on a gray cell.
				if (info.IsComError)
				{
					this.SetRowChecked(row.Index, false);

					this.c1FlexGrid.SetCellStyle(row.Index, (int)PairingForm.ePairingCol.CheckBox, this.m_GrayCellStyle);

				}

			}

			// 再配置されなかった旧コントロールを破棄する
			foreach (Control oldCtrl in oldCtrls.Where(c => c != null && !this.m_HostedControll.Cast<HostedControl>().Any(h => h.GetControl == c)))
			{
				// Disposes checkboxes that no row reused, such as those replaced after a re-query.
				oldCtrl.Dispose();
			}

			// Re-applies mode-dependent enabling to the new hosted controls, then recomputes
			// button state from the restored checks.
			this.EditFormMode();

			// ボタンの表示・非表示を再設定する
			this.ButtonEnabledChanged();

			// Not in a finally block, so an exception above would leave CellChecked suppressed.
			this.m_IsRowCheckedEvt = false;
		}

		/// <summary>
		/// 行数に応じてチェックボックスを作成しコントロールの配列へ格納
		/// </summary>
		/// <param name="row"></param>
		private void AddCheckBoxToRow(ShutOffValveData.PairingInfo info, Row row)
		{
			// 保持しているコントロールがある行は、そのコントロールを再配置する
			foreach (List<HostedControl> hostCtrls in this.m_HostCtrlsOfRows.Where(p => p.Key == row.Index).Select(p => p.Value))
			{
				// Rewraps the saved controls at the row's current index, with their stored columns
				// and release flags. They keep their existing check, color and enabled state.
				hostCtrls.ForEach(p => this.m_HostedControll.Add(new HostedControl(this.c1FlexGrid, p.GetControl, row.Index, p.Col, p.CanReleasePairing)));
				return;
			}

			// Builds one checkbox per alarm column. Column 5 maps to slot 0 and column 12 to slot
			// 7.
			for (int colIndex= (int)PairingForm.ePairingCol.FreonGasAlarm; colIndex<(int)PairingForm.ePairingCol.MaxCol; colIndex++)
			{
				// グリッドのチェックボックス追加処理
				this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm] = new CheckBox();
				// Button appearance lets the back color show which alarms are paired; the orange
				// legend label matches this color.
				this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].Appearance = Appearance.Button;
				this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].BackColor = System.Drawing.SystemColors.Control;   // コントロールの背景色
				// Labels come from the pairing's FreonGasAlarms, one entry per slot.
				this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].Text = info.FreonGasAlarms[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm];
				this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].TextAlign = ContentAlignment.MiddleCenter;
				this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].Checked = false;
				this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].UseVisualStyleBackColor = true;
				this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].Click += new EventHandler(this.CheckBoxClick);
				// Tag records whether the alarm exists for this SV. It starts false and is updated
				// below when kit data is available.
				this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].Tag = false;

				// 作成したコントロールの行位置を設定してコントロールの配列に格納する
				this.m_HostedControll.Add(new HostedControl(
					this.c1FlexGrid,
					this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm],
					row.Index,
					colIndex,
					info.DataSettingStatus == ShutOffValveData.eDataSettingStatus.DefaultData));

				// If no kit entry matches the SV address, the checkbox stays enabled, unchecked
				// and with Tag false.
				foreach (ShutOffValveData.ShutOffValveKitInfo svInfo in m_SvData.ShutOffValveKitInfoList)
				{
					if (info.SvAddress == svInfo.Address)
					{
						// With a communication error, or with no existing alarm on the SV, every
						// checkbox in the row is disabled.
						if (!info.IsComError && svInfo.AlarmExistList != null && svInfo.AlarmExistList.Any(p=>p))
						{
							// この行に存在する警報かどうかをタグに持たせておく
							this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].Enabled = svInfo.AlarmExistList[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm];
							// Enables only alarms that exist on this SV and records the same fact
							// in Tag.
							this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].Tag = svInfo.AlarmExistList[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm];

							// 監視状態がTRUEで、結び付け監視情報がTRUEの場合はオレンジにしておく
							if (info.PairedAlarms[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm] && (Boolean)this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].Tag)
							{
								// Orange and checked only when the alarm exists and PairedAlarms
								// marks it. For example, exist [T,F] with paired [T,T] marks slot
								// 0 and leaves slot 1 disabled and unchecked.
								this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].BackColor = Color.Orange;
								this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].Checked = true;
							}
						}
						else
						{
							// Disabled controls still take part in IsChecked reads, but stay
							// unchecked here.
							this.chk[colIndex - (int)PairingForm.ePairingCol.FreonGasAlarm].Enabled = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// ユニット設定開始
		/// </summary>
		/// <returns></returns>
		private Boolean StartDeviceSetting()
		{
			List<ShutOffValveData.PairingInfo> chkPairData = new List<ShutOffValveData.PairingInfo>();
			// Snapshotted on the UI thread before the task starts, so the task does not read the
			// grid.
			chkPairData = m_Rows.Where(p => (Boolean)c1FlexGrid[p.Key.Index, (int)PairingForm.ePairingCol.CheckBox]).Select(p => p.Value).ToList();

			// Collects the IC addresses that rejected the start sequence, kept sorted for the
			// message.
			SortedSet<int> ngAdrs = new SortedSet<int>();


			// ウェイトフォーム
			WaitMonitorForm form = new WaitMonitorForm(false);
			// ShowDialog blocks until the task closes the form, so ngAdrs is complete when the
			// code below runs.
			form.Load += delegate
			{
				Task.Run(() =>
				{
					try
					{
						this.DeviceSetting(chkPairData, ngAdrs, ShutOffValveData.eDevicePairingSequence.Start);
					}
					finally
					{
						// In finally so that the modal form closes even when DeviceSetting throws.
						this.Invoke(new Action(form.Close));
					}
				});
			};
			form.SetMessage(Lang.ShutOffValveTool_PairingData_StartSettingFromDevice);
			form.SetProgressBarStyle(ProgressBarStyle.Marquee);
			form.ShowDialog(this);

			// 失敗したアドレスがあれば警告
			if (ngAdrs.Any())
			{
				MessageBox.Show(Lang.ShutOffValveTool_PairingData_StartSettingFailedFromDevice + "\n" + Lang.ShutOffValveTool_PairingData_Message_Addresses + "\n" + MntCommon.JoinOmitContinuous(ngAdrs, " "));
			}

			// False only when every checked IC failed. For example, 3 checked with 1 failure
			// returns true and 3 of 3 returns false; with no rows checked, 0 equals 0 and the
			// result is false.
			if (ngAdrs.Count == chkPairData.Count())
			{
				// 全て失敗した場合はfalseを返す
				return false;
			}
			return true;
		}

		/// <summary>
		/// 結び付け情報監視
		/// </summary>
		private void MonitoringPairingsStatus()
		{
			// Deferred query, so each Any in the loop re-reads the current check state of m_Rows.
			IEnumerable<ShutOffValveData.PairingInfo> checkedInfos = this.GetCheckedRows().Select(p => p.Value);

			// Runs until m_DeviceSettingStatus becomes NotSetting, or until an exception occurs
			// after the status changed or the form's handle is gone.
			Task.Run(() =>
				{
					int max = 0;
					List<bool> pairedAlarms = null;
					SortedSet<int> pairedIcAdrs = null;

					// Held for the whole monitoring loop. EndDeviceSetting takes the same lock, so
					// its end sequence waits until this loop returns.
					lock (this.m_lockObject)
					{
						while (true)
						{
							try
							{
								foreach (ShutOffValveData.ShutOffValveKitInfo svInfo in this.m_SvData.ShutOffValveKitInfoList)
								{
									// 監視すべきICが一つもない場合はスキップ
									if (!checkedInfos.Any(p => p.SvAddress == svInfo.Address))
										continue;

									// Status pages start at 1. MonitorpairingStatus reports the
									// page count in max.
									int index = 1;

									// Walks pages until the call returns false or index reaches
									// max. For example, max 3 reads pages 1, 2 and 3.
									while (this.m_SvData.MonitorpairingStatus(svInfo.Address, index, out max, out pairedAlarms, out pairedIcAdrs))
									{
										foreach (ShutOffValveData.PairingInfo pairingInfo in this.m_SvData.PairingInfoList)
										{
											// Only checked ICs listed as paired on this page get
											// updated PairedAlarms; all such ICs receive the same
											// alarm array.
											if (checkedInfos.Any(p => p.IcAddress == pairingInfo.IcAddress) &&
												pairedIcAdrs.Contains(pairingInfo.IcAddress))
											{
												// UIの結び付け情報を更新する
												pairingInfo.PairedAlarms = pairedAlarms.ToArray();
											}
										}

										if (index >= max)
										{
											break;
										}

										index++;
									}
								}

								// Redraws on the UI thread. UpdateDispGrid keeps checks by IC
								// address and colors paired alarms orange.
								this.Invoke(new Action(() =>
								{
									// 画面更新
									this.UpdateDispGrid();
								}));

								// 設定終了なら監視をやめる
								if (this.m_DeviceSettingStatus == eDeviceSettingStatus.NotSetting)
								{
									return;
								}
								// The status is checked before sleeping, so ending the sequence
								// stops the loop after the current pass.
								Thread.Sleep(PairingForm.MonitorInterval);
							}
							catch (Exception)
							{
								// The loop also returns once the form's handle no longer exists,
								// since Invoke then cannot reach it.
								if (this.m_DeviceSettingStatus == eDeviceSettingStatus.NotSetting || !this.IsHandleCreated)
								{
									return;
								}
								Thread.Sleep(PairingForm.MonitorInterval);
							}
						}
					}

				});

		}

		/// <summary>
		/// IC監視機からの設定
		/// </summary>
		private void EnqPairings(Button btn)
		{
			// 結び付けParm
			ShutOffValveData.ePairingSettingType parmSet_enqPaiting = ShutOffValveData.ePairingSettingType.Setting;
			string message = Lang.Message_WaitForSetting;
			string message2 = Lang.ShutOffValveTool_PairingData_SettingCompleted;

			// The button name picks between Setting and Initialize and their messages; any other
			// button keeps Setting.
			if (btn.Name == this.btn_initPairinng.Name)
			{
				parmSet_enqPaiting = ShutOffValveData.ePairingSettingType.Initialize;
				message = Lang.Message_WaitForInitializing;
				message2 = Lang.ShutOffValveTool_PairingData_InitializeCompleted;
			}

			// Filled by EnqPairing on the worker task and read only after the modal form closes.
			List<int> completeAdrs = new List<int>();                   // 設定OKだったアドレス（設定後値再取得していない）
			SortedSet<int> ngInPairingAdrs = new SortedSet<int>(); 		// 結び付け監視中のため設定できなかったアドレス
			SortedSet<int> ngAdrs = new SortedSet<int>();				// 設定NGだったアドレス
			List<string> errMessageList = new List<string>();           // エラーメッセージ

			// ウェイトフォーム
			WaitMonitorForm form = new WaitMonitorForm(false);
			// Same modal pattern as StartDeviceSetting: the task starts on Load and closes the
			// form when done.
			form.Load += (_, __) =>
			{
				Task.Run(() =>
				{
					try
					{
						this.EnqPairing(parmSet_enqPaiting, completeAdrs, ngInPairingAdrs, ngAdrs, errMessageList);
					}
					finally
					{
						this.Invoke(new Action(form.Close));
					}
				});
			};
			form.SetMessage(message);
			form.SetProgressBarStyle(ProgressBarStyle.Marquee);
			// Blocks until EnqPairing finishes, so the lists below are complete.
			form.ShowDialog(this);

			// メッセージが出る場合には、メッセージ出力
			if (errMessageList.Count > 0)
			{
				// Failures are shown before the completion message, which always appears.
				MessageBox.Show(string.Join("\r\n", errMessageList));
			}

			// Shown after errors too, since some addresses may have succeeded.
			MessageBox.Show(message2);

			// 画面更新
			this.UpdateDispGridData(completeAdrs);
		}

		/// <summary>
		/// 遮断弁との警報設定
		/// </summary>
		/// <param name="pSettingType"></param>
		/// <param name="completeAdrs"></param>
		/// <param name="ngInPairingAdrs"></param>
		/// <param name="ngAdrs"></param>
		/// <param name="errMessageList"></param>
		private void EnqPairing(ShutOffValveData.ePairingSettingType pSettingType, List<int> completeAdrs, SortedSet<int> ngInPairingAdrs, SortedSet<int> ngAdrs, List<string> errMessageList)
		{
			// In Setting mode, ICs with no checked alarm are skipped; in Initialize mode, every
			// checked IC is sent.
			bool isSetting = pSettingType == ShutOffValveData.ePairingSettingType.Setting;			// 設定かどうかのフラグ
			// Filled by IsHasPairingMonitor and used only when that call returns false.
			bool inProgress = false;               // 帰り値を受けるだけ

			// Handles each SV separately; ICs are sent only to the SV recorded as their pairing
			// partner.
			foreach (ShutOffValveData.ShutOffValveKitInfo svInfo in m_SvData.ShutOffValveKitInfoList)
			{
				List<Boolean[]> alarmList = new List<Boolean[]>();

				//　SVアドレスごとにそのSVにつながっている結び付け候補のICのうち、チェックされているものをグリッド情報から取得する
				IEnumerable<ShutOffValveData.PairingInfo> checkedIc = this.GetCheckedRows().OrderBy(p => p.Value.IcAddress).Where(p => p.Value.SvAddress == svInfo.Address).Select(p => p.Value);

				// チェックされているICがあるとき
				if (checkedIc.Any())
				{
					// Mutable copy, reduced as batches are sent. alarmList is built in the same
					// order so the two stay aligned.
					List<int> chkedIcAdrList = checkedIc.Select(p => p.IcAddress).ToList();                                     // アドレスをリストに保持

					// A true result means pairing monitoring is running on this SV, so all its
					// checked ICs go to ngInPairingAdrs and nothing is sent.
					if (m_SvData.IsHasPairingMonitor(svInfo.Address, out inProgress))
					{
						foreach (ShutOffValveData.PairingInfo info in checkedIc)
						{
							ngInPairingAdrs.Add(info.IcAddress);
						}
					}
					else
					{
						// False from both the call and inProgress counts every checked IC on this
						// SV as failed.
						if (inProgress == false)
						{
							foreach (int ic in chkedIcAdrList)
							{
								ngAdrs.Add(ic);
							}
						}
						else
						{
							// 設定時に警報が一つも選択されていないIC
							var nothingCheckedAlarm = new List<int>();

							// ICごとの警報選択状態を取得
							foreach (var ic in chkedIcAdrList)
							{
								// Finds the grid row of this IC so its alarm checkboxes can be
								// read.
								var row = m_Rows.Where(p => p.Value.IcAddress == ic).Select(p => p.Key).FirstOrDefault();
								// One Boolean per hosted control in the row, in m_HostedControll
								// order, which is column order as rows are built.
								Boolean[] svAlarm = m_HostedControll.ToArray().Select(p => p as HostedControl).Where(p => p.Row == row.Index).Select(p => p.IsChecked).ToArray();
								// Skipped ICs get no alarmList entry, which keeps alarmList
								// aligned with chkedIcAdrList after they are removed.
								if (isSetting)
								{
									if (!svAlarm.Any((p) => { return p == true; }))
									{
										//　全部checkが入ってない場合には送信しない
										nothingCheckedAlarm.Add(ic);
										// Moves on without adding an alarm entry for this IC.
										continue;
									}
								}
								alarmList.Add(svAlarm);
							}

							// 警報が選択されていないICは送信せず完了扱いにする
							if (isSetting)
							{
								// Skipped ICs leave the send list and count as complete, so the
								// refresh re-reads them.
								chkedIcAdrList.RemoveAll(p => { return nothingCheckedAlarm.Contains(p); });
								// Listed as complete even though nothing was sent for them.
								completeAdrs.AddRange(nothingCheckedAlarm);
							}

							if (chkedIcAdrList.Any())
							{
								// Sends in slices of at most six ICs with matching alarm slices,
								// then drops the sent part. For example, 8 ICs go out as 6 and
								// then 2.
								do
								{
									// 一度に設定できるIC数ずつ送信する
									IEnumerable<int> settingClist = chkedIcAdrList.Count() <= PairingForm.SettingIcCountMax
										? chkedIcAdrList.ToList()
										: chkedIcAdrList.Take(PairingForm.SettingIcCountMax);

									if ((settingClist.Count() % 8) == 0)
									{
										break;
									}

									// A batch succeeds or fails as a whole; every IC in a failed
									// batch is added to ngAdrs.
									if (m_SvData.GasAlarmPairingSetting(svInfo.Address, pSettingType, settingClist, alarmList.Take(settingClist.Count())))
									{
										completeAdrs.AddRange(settingClist);
									}
									else
									{
										foreach (var st in settingClist)
										{
											ngAdrs.Add(st);
										}
									}
									// Both lists advance by the same count, so each IC stays
									// paired with its alarm row.
									chkedIcAdrList = chkedIcAdrList.Skip(settingClist.Count()).ToList();
									alarmList = alarmList.Skip(settingClist.Count()).ToList();

								} while (chkedIcAdrList.Any());
							}
						}
					}
				}
			}

			// 重複を削除する
			completeAdrs = completeAdrs.Distinct().ToList();

			// ngInPairingAdrsをつかって、エラーメッセージを作っておく
			if (ngInPairingAdrs.Any())
			{
				// Builds one message for ICs blocked by monitoring and another for ICs that
				// failed, each choosing Setting or Initialize wording.
				string str = (isSetting ? Lang.ShutOffValveTool_PairingData_SettingFailedBecausePairing : Lang.ShutOffValveTool_PairingData_InitializeFailedBecausePairing) + "\n";

				str += Lang.ShutOffValveTool_PairingData_Message_Addresses + "\n" + MntCommon.JoinOmitContinuous(ngInPairingAdrs, " ");

				errMessageList.Add(str);
			}

			// ngAdrs collects ICs rejected by IsHasPairingMonitor and ICs in failed batches.
			if (ngAdrs.Any())
			{
				string str = (isSetting ? Lang.ShutOffValveTool_PairingData_SettingFailed : Lang.ShutOffValveTool_PairingData_InitializeFailed) + "\n";

				str += Lang.ShutOffValveTool_PairingData_Message_Addresses + "\n" + MntCommon.JoinOmitContinuous(ngAdrs, " ");

				errMessageList.Add(str);
			}
		}

		/// <summary>
		/// 表示グリッド更新（結び付け情報取得）
		/// ※、IC監視器から更新されたときは更新されたICの結び付け情報を取得する
		/// </summary>
		private void UpdateDispGridData(IEnumerable<int> icAdrs = null)
		{
			// Written by the worker and read after ShowDialog returns.
			Boolean commErr = false;

			// ウェイトフォーム
			WaitMonitorForm form = new WaitMonitorForm(false);
			form.Load += delegate
			{
				Task.Run(() =>
				{
					try
					{
						// With no IC list, btn_whileSetting.Tag chooses the scope.
						// ButtonEnabledChanged sets it true when any row is checked.
						if (icAdrs == null)
						{
							// True: re-query only the checked rows and keep the others' controls.
							// False: clear and reload every pairing.
							if ((Boolean)this.btn_whileSetting.Tag)
							{
								// チェックされている行の結び付け情報取得
								this.GetPairingInfo(ref commErr);
							}
							else
							{
								// 全結び付け情報取得
								this.GetPairingInfoAndCreateHostCtrl(ref commErr);
							}
						}
						else
						{
							// After EnqPairings, only the addresses reported complete are
							// re-queried.
							this.GetPairingInfo(icAdrs, ref commErr);
						}
					}
					finally
					{
						// In finally, so an exception in the query still closes the wait form.
						this.Invoke(new Action(form.Close));
					}
				});
			};
			form.SetProgressBarStyle(ProgressBarStyle.Marquee);
			// Blocks until the query task closes the form.
			form.ShowDialog(this);

			// After any error message, UpdateDispGrid rebuilds on the UI thread and the saved
			// controls are cleared, because they are only valid for this one rebuild.
			if (commErr)
			{
				MessageBox.Show(Lang.ShutOffValveTool_Message_ComError);
			}

			// グリッド情報の更新
			this.UpdateDispGrid();
			// 保持していた行毎のコントロールの消去
			this.m_HostCtrlsOfRows.Clear();
		}

		/// <summary>
		/// ユニットとの設定
		/// </summary>
		/// <param name="info"></param>
		/// <param name="ngAdrs"></param>
		/// <param name="sequence"></param>
		private void DeviceSetting(IEnumerable<ShutOffValveData.PairingInfo> info, SortedSet<int> ngAdrs, ShutOffValveData.eDevicePairingSequence sequence)
		{
			// Position of the current SV address in the sorted distinct list, used to spot the
			// last send.
			int index = 0;
			// Deferred query; Count below re-evaluates it on each check.
			IEnumerable<int> svAdrs = info.OrderBy(p => p.SvAddress).Select(p => p.SvAddress).Distinct();		// ソートと、グルーピングしてから処理する

			foreach (int svAdr in svAdrs)
			{
				// 結び付け候補IC
				ShutOffValveData.PairingInfo[] pairingInfo = info.Where(p => p.SvAddress == svAdr).ToArray();

				for (int i = 0; i < pairingInfo.Length; i++)
				{
					// A false result records the IC as failed; the loop keeps going with the next
					// IC.
					if (!m_SvData.GasAlarmPairingFromDevice(svAdr, sequence, pairingInfo[i].IcAddress))
					{
						ngAdrs.Add(pairingInfo[i].IcAddress);
					}

					// Skips the pause after the final IC of the final SV. For example, SV 1 with
					// ICs a and b and SV 2 with c sends a, pause, b, pause, c.
					if (index >= svAdrs.Count() - 1 && i == pairingInfo.Length - 1)
					{
						break;
					}

					// Also pauses between SV addresses, not only between ICs of one SV.
					Thread.Sleep(PairingForm.DeviceSettingInterval);
				}

				// Counts SV addresses, not ICs.
				index++;
			}
		}

		/// <summary>
		/// ユニット設定終了
		/// </summary>
		/// <param name="btn"></param>
		private void EndDeviceSetting(Button btn)
		{
			// Collects failures, but this method never shows them to the user.
			SortedSet<int> ngAdrs = new SortedSet<int>();
			// Deferred query; it is only enumerated when DeviceSetting walks it.
			IEnumerable<ShutOffValveData.PairingInfo> checkedInfos = this.GetCheckedRows().Select(p => p.Value);

			// 閉じるボタンの場合は、ユニット設定開始時に記録した結び付け情報を対象にする
			if (btn.Name == this.btn_Search.Name)
			{
				// When called from btn_Search, the ICs recorded at each start are used,
				// de-duplicated, instead of the current checks.
				checkedInfos = new List<ShutOffValveData.PairingInfo>(this.m_OldPairingInfos.Distinct());
			}

			// ウェイトフォーム
			WaitMonitorForm form = new WaitMonitorForm(false);
			form.Load += delegate
			{
				Task.Run(() =>
				{
					try
					{
						// Waits for the monitor task to release m_lockObject, which it does only
						// after it sees NotSetting.
						lock(this.m_lockObject)
							this.DeviceSetting(checkedInfos, ngAdrs, ShutOffValveData.eDevicePairingSequence.End);
					}
					finally
					{
						this.Invoke(new Action(form.Close));
					}
				});
			};
			form.SetMessage(Lang.ShutOffValveTool_PairingData_EndSettingFromDevice);
			form.SetProgressBarStyle(ProgressBarStyle.Marquee);
			form.ShowDialog(this);
		}

		/// <summary>
		/// ラジオボタンの色を変える
		/// </summary>
		/// <param name="RadioBtn"></param>
		private void SetLedColor(ref RadioButton RadioBtn)
		{
			// Swaps the LED image and text color so the selected mode stands out.
			if (RadioBtn.Checked == false)
			{
				RadioBtn.Image = Lang.LED_OFF;
				RadioBtn.ForeColor = SystemColors.ControlDark;
			}
			else
			{
				RadioBtn.Image = Lang.LED_ON_Red;
				RadioBtn.ForeColor = SystemColors.ControlText;
			}
		}

		/// <summary>
		/// ラジオボタンから動作モードを取得する
		/// </summary>
		/// <param name="rb"></param>
		/// <returns></returns>
		private eOperationType GetOperationTypeFromRadioButton(RadioButton rb)
		{
			// Compared by reference with the designer's radio buttons.
			if (rb == this.rdb_SET) { return eOperationType.PairingSetting; }
			if (rb == this.rdb_UNIT) { return eOperationType.PairingFromDevice; }

			// Any other button falls back to PairingSetting.
			return eOperationType.PairingSetting;
		}

		/// <summary>
		/// 画面編集モードにより画面編集処理を行う
		/// </summary>
		private void EditFormMode()
		{
			// ユニット設定中の場合
			if (m_DeviceSettingStatus == eDeviceSettingStatus.Setting)
			{
				// 編集できないようにする
				foreach (HostedControl chk in this.m_HostedControll)
				{
					// While a unit-mode sequence runs, only the alarm checkboxes are disabled; the
					// buttons and labels keep their state.
					chk.SetControlEnabled(false);
				}
			}
			else
			{
				// 影響を受けるコントロールを先に全て非表示にしておく
				this.btn_Search.Enabled = true;
				// Hides all mode-specific buttons before the switch shows the ones the current
				// mode needs.
				lbl_setting_mode.Visible = false;
				btn_whileSetting.Visible = false;
				btn_enqPairing.Visible = false;
				btn_initPairinng.Visible = false;
				// Reset here and set to NotSetting again below when in unit mode.
				m_DeviceSettingStatus = PairingForm.eDeviceSettingStatus.None;  //クリア

				// チェックボックス再度編集できるようにする
				foreach (HostedControl chk in this.m_HostedControll)
				{
					// デフォルトを編集できるかどうか
					chk.SetControlEnabled(true);
					// すでに設定されているパターンで解除できないものは無効にする
					if (chk.IsPaired)
					{
						// Paired alarms whose pairing cannot be released stay disabled.
						// CanReleasePairing comes from a DefaultData status when the control is
						// built.
						if (chk.CanReleasePairing == false)
						{
							chk.SetControlEnabled(false);
						}
					}
				}

				// Picks the visible controls and labels for each mode.
				switch (this.m_OperationType)
				{
					// 監視器設定
					case PairingForm.eOperationType.PairingSetting:
						lbl_setting_mode.Visible = true;
						btn_whileSetting.Visible = true;
						btn_enqPairing.Visible = true;
						btn_initPairinng.Visible = true;

						lbl_setting_mode.Text = Lang.ShutOffValveTool_PairingData_TextLabel;
						btn_whileSetting.Text = Lang.ShutOffValveTool_PairingData_MonitorButtonText;
						btn_enqPairing.Text = Lang.ShutOffValveTool_PairingData_SettingButtonText;
						btn_initPairinng.Text = Lang.ShutOffValveTool_PairingData_InitializeButtonText;

						break;
					// ユニット設定
					case PairingForm.eOperationType.PairingFromDevice:
						lbl_setting_mode.Visible = true;
						btn_whileSetting.Visible = true;
						lbl_setting_mode.Text = Lang.ShutOffValveTool_PairingData_TextLabelFromDevice;
						btn_whileSetting.Text = Lang.ShutOffValveTool_PairingData_MonitorButtonFromDevice_Start;
						// Arms the start branch of btn_UpdatePairingInfos_Click.
						m_DeviceSettingStatus = eDeviceSettingStatus.NotSetting;        // 設定状態あり
						//影響を受けるコントロールを無効にする
						foreach (HostedControl chk in this.m_HostedControll)
						{
							// In unit mode alarms are not chosen on screen, so every hosted
							// checkbox is disabled.
							chk.SetControlEnabled(false);
						}

						break;
				}
			}
		}

		/// <summary>
		/// ICアドレスタイトルクリック時
		/// </summary>
		private void ClickIcAdr()
		{
			// A second click on the same header flips the order; a click on a new column starts
			// ascending.
			if (this.m_Col == ePairingCol.IcAddress)
			{
				this.m_SortOrder = (this.m_SortOrder == SortFlags.Ascending) ? SortFlags.Descending : SortFlags.Ascending;
			}
			else
			{
				this.m_Col = ePairingCol.IcAddress;
				this.m_SortOrder = SortFlags.Ascending;
			}
			// GridComparer sorts by the clicked column, with ties broken by the other address
			// column in ascending order.
			c1FlexGrid.Sort(new PairingForm.GridComparer(this.m_Col, this.m_SortOrder));
		}

		/// <summary>
		/// SVアドレスタイトルクリック時
		/// </summary>
		private void ClickSvAdr()
		{
			if (this.m_Col == ePairingCol.SvAddress)
			{
				this.m_SortOrder = (this.m_SortOrder == SortFlags.Ascending) ? SortFlags.Descending : SortFlags.Ascending;
			}
			else
			{
				this.m_Col = ePairingCol.SvAddress;
				this.m_SortOrder = SortFlags.Ascending;
			}
			c1FlexGrid.Sort(new PairingForm.GridComparer(this.m_Col, this.m_SortOrder));
		}

		/// <summary>
		/// 指定行の値に応じてチェックを表示する
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="value"></param>
		private void SetRowChecked(int rowIndex, bool value)
		{
			// Header and gray rows are left unchanged, which is why callers uncheck a row before
			// graying it.
			if (rowIndex < c1FlexGrid.Rows.Fixed) { return; }            // ヘッダ行は処理しない

			// 使用不可の場合
			if (c1FlexGrid.GetCellRange(rowIndex, (int)PairingForm.ePairingCol.CheckBox).Style == this.m_GrayCellStyle) { return; }

			if (value == true)
			{
				c1FlexGrid[rowIndex, (int)PairingForm.ePairingCol.CheckBox] = true;
			}
			else
			{
				c1FlexGrid[rowIndex, (int)PairingForm.ePairingCol.CheckBox] = false;
			}
		}

		/// <summary>
		/// 各行のチェック状態を判定し、ボタンの表示・非表示の編集を行う
		/// </summary>
		private void ButtonEnabledChanged()
		{
			// Rebuilt from scratch on every call by scanning all data rows.
			Boolean rowChk = false;     // 行が選択されているか
			Boolean alrmChk = false;    // 選択行でチェックされている警報が存在するか

			//ボタンの表示・非表示を編集する
			btn_whileSetting.Enabled = false;
			// Tag is read by UpdateDispGridData to choose a partial or a full reload, so it must
			// be reset along with Enabled.
			btn_whileSetting.Tag = false;
			btn_enqPairing.Enabled = false;
			btn_initPairinng.Enabled = false;

			// Rows whose check cell is null are skipped.
			for (int row = c1FlexGrid.Rows.Fixed; row <= c1FlexGrid.Rows.Count - 1; row++)
			{
				// A null check cell is skipped; a non-null value is cast to Boolean.
				if (c1FlexGrid[row, (int)PairingForm.ePairingCol.CheckBox] != null)
				{
					rowChk = rowChk | (Boolean)c1FlexGrid[row, (int)PairingForm.ePairingCol.CheckBox];

					foreach (HostedControl hc in this.m_HostedControll)
					{
						// 選択された行と対応するコントロールの配置行が同じであれば具体的な選択状態を確認する
						if (row == hc.Row)
						{
							// Counts an alarm only if its row is checked. A checked alarm in an
							// unchecked row does not enable the set button.
							alrmChk = alrmChk | ((Boolean)c1FlexGrid[row, (int)PairingForm.ePairingCol.CheckBox] && hc.IsChecked);
						}
					}
				}
			}

			// 行のチェックが1つでも有効な場合は
			if (rowChk)
			{
				// 確認・ユニット設定ボタンと初期化ボタンを有効にする
				btn_whileSetting.Enabled = true;
				// With no rows checked, Tag stays false and the next refresh reloads everything.
				btn_whileSetting.Tag = true;
				btn_initPairinng.Enabled = true;
			}

			// 警報のチェックが1つでも有効な場合は
			if (alrmChk)
			{
				// 設定ボタンを有効にする
				btn_enqPairing.Enabled = true;
			}
		}

		/// <summary>
		/// 全行にチェックボックスの動作を反映する
		/// </summary>
		private void SetRowCheckeds(RowColEventArgs args)
		{
			// Applies the header checkbox's new value to every data row that is not grayed.
			for (int row = c1FlexGrid.Rows.Fixed; row <= c1FlexGrid.Rows.Count - 1; row++)
			{
				// 使用不可のセルは除く
				if (c1FlexGrid.GetCellRange(row, (int)PairingForm.ePairingCol.CheckBox).Style != this.m_GrayCellStyle)
				{
					// Reads the header cell again for each row; the value does not change during
					// the loop.
					this.SetRowChecked(row, (Boolean)c1FlexGrid[args.Row, args.Col]);
				}
			}
		}

		/// <summary>
		/// 指定行にチェックが付いていることを判別する
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <returns></returns>
		private Boolean IsRowChecked(int rowIndex)
		{
			// チェックされていなければ
			if (!(Boolean)c1FlexGrid[rowIndex, (int)PairingForm.ePairingCol.CheckBox]) { return false; }

			return true;
		}

		/// <summary>
		/// チェックされている行の取得
		/// </summary>
		/// <returns></returns>
		private IEnumerable<KeyValuePair<Row, ShutOffValveData.PairingInfo>> GetCheckedRows()
		{
			// Deferred filter over m_Rows; each enumeration reflects the current check column.
			return this.m_Rows.Where(this.IsCheckedRow);
		}

		/// <summary>
		/// 行がチェックされているかどうか
		/// </summary>
		/// <param name="r"></param>
		/// <returns></returns>
		private Boolean IsCheckedRow(KeyValuePair<Row, ShutOffValveData.PairingInfo> r)
		{
			// Adapter that lets IsRowChecked be passed as a predicate to Where.
			return this.IsRowChecked(r.Key.Index);
		}

		/// <summary>
		/// ユニット設定開始時に記録した結び付け情報に含まれていないかどうか
		/// </summary>
		/// <param name="r"></param>
		/// <returns></returns>
		private Boolean IsNewPairingInfo(KeyValuePair<Row, ShutOffValveData.PairingInfo> r)
		{
			// True when this IC address is not yet in m_OldPairingInfos, so repeated starts add
			// each IC once.
			return !this.m_OldPairingInfos.Exists(p => p.IcAddress == r.Value.IcAddress) || !this.m_OldPairingInfos.Any();
		}

		/// <summary>
		/// データ設定状態と表示文字列の変換
		/// </summary>
		/// <param name="status"></param>
		/// <returns></returns>
		private String ConvertDataSettingStatus(ShutOffValveData.eDataSettingStatus status)
		{
			// Only DefaultData and WriteData have their own text.
			switch (status)
			{
				case ShutOffValveData.eDataSettingStatus.DefaultData:
					return Lang.ShutOffValveTool_PairingData_DataSettingStatus_DefaultData;
				case ShutOffValveData.eDataSettingStatus.WriteData:
					return Lang.ShutOffValveTool_PairingData_DataSettingStatus_WriteData;
			}

			// Every other status shows ERROR_DISP_STRING.
			return ShutOffValveData.ERROR_DISP_STRING;
		}

		/// <summary>
		/// 指定行のコントロール管理クラスをディクショナリに格納する
		/// </summary>
		/// <param name="row"></param>
		private void AddHostCtrlsToRows(int row)
		{
			// Appends the row's controls in column order. The list may already exist for this row
			// index.
			if (!this.m_HostCtrlsOfRows.ContainsKey(row))
			{
				this.m_HostCtrlsOfRows.Add(row, new List<HostedControl>());
			}

			// 該当行にあるコントロールをコピーする
			this.m_HostCtrlsOfRows[row].AddRange(this.m_HostedControll.ToArray().Select(p => p as HostedControl).Where(p => p.Row == row).OrderBy(p=>p.Col).ToArray());
		}

		#endregion

		/// <summary>グリッドの明細行のクリア</summary>
		private void ClearPairingInfos()
		{
			// Keeps row 0, the only fixed row after GridInitialize.
			this.c1FlexGrid.Rows.RemoveRange(1, this.c1FlexGrid.Rows.Count - 1);
		}

		/// <summary>表示コントロールのクリア</summary>
		private void ClearControls()
		{
			// Removes the hosted checkboxes from the grid without disposing them.
			this.c1FlexGrid.Controls.Clear();
		}

		#region [デザイナ]

		/// <summary>
		/// Disposed in Dispose when not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Its Click is wired to btn_close_Click, and EndDeviceSetting compares button names with
		/// it to pick the recorded pairings.
		/// </summary>
		private Button btn_Search;
		private Button btn_enqPairing;
		private Button btn_whileSetting;
		private Button btn_initPairinng;
		private Label lbl_mode;
		private Label lbl_setting_mode;
		private RadioButton rdb_SET;
		private RadioButton rdb_UNIT;
		private Label lbl_legend1;
		private Label lbl_legend2;
		private Label lbl_legendText2;
		private Label lbl_legendText1;
		/// <summary>
		/// Designer settings such as two fixed rows and Free merging are replaced in
		/// GridInitialize.
		/// </summary>
		private C1FlexGrid c1FlexGrid;
		private Panel pnl_legend;

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PairingForm));
			this.btn_Search = new Button();
			this.btn_enqPairing = new Button();
			this.btn_whileSetting = new Button();
			this.btn_initPairinng = new Button();
			this.lbl_mode = new Label();
			this.lbl_setting_mode = new Label();
			this.rdb_SET = new RadioButton();
			this.rdb_UNIT = new RadioButton();
			this.lbl_legend1 = new Label();
			this.lbl_legend2 = new Label();
			this.lbl_legendText2 = new Label();
			this.lbl_legendText1 = new Label();
			this.c1FlexGrid = new C1FlexGrid();
			this.pnl_legend = new Panel();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).BeginInit();
			this.pnl_legend.SuspendLayout();
			this.SuspendLayout();
			//
			// btn_Search
			//
			resources.ApplyResources(this.btn_Search, "btn_Search");
			this.btn_Search.Name = "btn_Search";
			this.btn_Search.UseVisualStyleBackColor = true;
			this.btn_Search.Click += new EventHandler(this.btn_close_Click);
			//
			// btn_enqPairing
			//
			resources.ApplyResources(this.btn_enqPairing, "btn_enqPairing");
			this.btn_enqPairing.Name = "btn_enqPairing";
			this.btn_enqPairing.UseVisualStyleBackColor = true;
			this.btn_enqPairing.Click += new EventHandler(this.btn_enqPairing_Click);
			//
			// btn_whileSetting
			//
			resources.ApplyResources(this.btn_whileSetting, "btn_whileSetting");
			this.btn_whileSetting.Name = "btn_whileSetting";
			this.btn_whileSetting.UseVisualStyleBackColor = true;
			this.btn_whileSetting.Click += new EventHandler(this.btn_UpdatePairingInfos_Click);
			//
			// btn_initPairinng
			//
			resources.ApplyResources(this.btn_initPairinng, "btn_initPairinng");
			this.btn_initPairinng.Name = "btn_initPairinng";
			this.btn_initPairinng.UseVisualStyleBackColor = true;
			this.btn_initPairinng.Click += new EventHandler(this.btn_initPairinng_Click);
			//
			// lbl_mode
			//
			resources.ApplyResources(this.lbl_mode, "lbl_mode");
			this.lbl_mode.Name = "lbl_mode";
			//
			// lbl_setting_mode
			//
			resources.ApplyResources(this.lbl_setting_mode, "lbl_setting_mode");
			this.lbl_setting_mode.Name = "lbl_setting_mode";
			//
			// rdb_SET
			//
			resources.ApplyResources(this.rdb_SET, "rdb_SET");
			this.rdb_SET.ForeColor = Color.Black;
			this.rdb_SET.Name = "rdb_SET";
			this.rdb_SET.UseVisualStyleBackColor = true;
			this.rdb_SET.CheckedChanged += new EventHandler(this.RadioBtn_CheckedChanged);
			//
			// rdb_UNIT
			//
			resources.ApplyResources(this.rdb_UNIT, "rdb_UNIT");
			this.rdb_UNIT.ForeColor = Color.Gray;
			this.rdb_UNIT.Name = "rdb_UNIT";
			this.rdb_UNIT.UseVisualStyleBackColor = true;
			this.rdb_UNIT.CheckedChanged += new EventHandler(this.RadioBtn_CheckedChanged);
			//
			// lbl_legend1
			//
			resources.ApplyResources(this.lbl_legend1, "lbl_legend1");
			this.lbl_legend1.BackColor = Color.Orange;
			this.lbl_legend1.BorderStyle = BorderStyle.FixedSingle;
			this.lbl_legend1.Name = "lbl_legend1";
			//
			// lbl_legend2
			//
			resources.ApplyResources(this.lbl_legend2, "lbl_legend2");
			this.lbl_legend2.BackColor = SystemColors.Control;
			this.lbl_legend2.BorderStyle = BorderStyle.FixedSingle;
			this.lbl_legend2.Name = "lbl_legend2";
			//
			// lbl_legendText2
			//
			resources.ApplyResources(this.lbl_legendText2, "lbl_legendText2");
			this.lbl_legendText2.Name = "lbl_legendText2";
			//
			// lbl_legendText1
			//
			resources.ApplyResources(this.lbl_legendText1, "lbl_legendText1");
			this.lbl_legendText1.Name = "lbl_legendText1";
			//
			// c1FlexGrid
			//
			this.c1FlexGrid.AllowDragging = AllowDraggingEnum.None;
			this.c1FlexGrid.AllowMerging = AllowMergingEnum.Free;
			this.c1FlexGrid.AllowSorting = AllowSortingEnum.SingleColumn;
			resources.ApplyResources(this.c1FlexGrid, "c1FlexGrid");
			this.c1FlexGrid.FocusRect = FocusRectEnum.None;
			this.c1FlexGrid.HighLight = HighLightEnum.Never;
			this.c1FlexGrid.Name = "c1FlexGrid";
			this.c1FlexGrid.Rows.Count = 2;
			this.c1FlexGrid.Rows.DefaultSize = 22;
			this.c1FlexGrid.Rows.Fixed = 2;
			this.c1FlexGrid.SelectionMode = SelectionModeEnum.Row;
			this.c1FlexGrid.ShowSortPosition = ShowSortPositionEnum.None;
			this.c1FlexGrid.StyleInfo = resources.GetString("c1FlexGrid.StyleInfo");
			this.c1FlexGrid.UseCompatibleTextRendering = true;
			this.c1FlexGrid.BeforeEdit += new RowColEventHandler(this.c1FlexGrid_BeforeEdit);
			this.c1FlexGrid.CellChecked += new RowColEventHandler(this.CellChecked);
			this.c1FlexGrid.Click += new EventHandler(this.c1FlexGrid_Click);
			this.c1FlexGrid.Paint += new PaintEventHandler(this.BATCH015EditForm_Paint);
			this.c1FlexGrid.AfterScroll += new RangeEventHandler(this.c1FlexGrid_AfterScroll);
			//
			// pnl_legend
			//
			resources.ApplyResources(this.pnl_legend, "pnl_legend");
			this.pnl_legend.Controls.Add(this.lbl_legend1);
			this.pnl_legend.Controls.Add(this.lbl_legend2);
			this.pnl_legend.Controls.Add(this.lbl_legendText1);
			this.pnl_legend.Controls.Add(this.lbl_legendText2);
			this.pnl_legend.Name = "pnl_legend";
			//
			// PairingForm
			//
			this.AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.pnl_legend);
			this.Controls.Add(this.c1FlexGrid);
			this.Controls.Add(this.rdb_SET);
			this.Controls.Add(this.rdb_UNIT);
			this.Controls.Add(this.lbl_setting_mode);
			this.Controls.Add(this.lbl_mode);
			this.Controls.Add(this.btn_initPairinng);
			this.Controls.Add(this.btn_Search);
			this.Controls.Add(this.btn_enqPairing);
			this.Controls.Add(this.btn_whileSetting);
			this.Name = "PairingForm";
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Load += new EventHandler(this.BATCH015EditForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).EndInit();
			this.pnl_legend.ResumeLayout(false);
			this.pnl_legend.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
