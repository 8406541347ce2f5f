/*
 * Checks external connections: it pairs monitor and operation I/O records that point at each other
 * by address and register number, grades each pair or lone record with a StatusEnum, and totals
 * RS485 and koa usage against fixed limits. The Load handler runs the steps in a required order.
 * CreateItemList builds the reference map ItemList and the grid headers. CreateCheckingResultList
 * then reads ItemList through IsSameItem to fill the result grid. CreateUseVolumeList appends a
 * sum row, which UseVolumeUseCheck reads to pick its messages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHCFX
{
	/// <summary>
	/// Modeless result window; the owner form is kept only so the "always in front" checkbox can
	/// attach to it or detach from it.
	/// </summary>
	public class FXSystemCheckForm : AbstractForm
	{
		/// <summary>
		/// チェック結果種別
		/// </summary>
		public enum StatusEnum
		{
			/// <summary>
			/// Both records point at each other, sit on opposite sides and match the reference
			/// pairing in ItemList.
			/// </summary>
			Normal,
			/// <summary>
			/// Set for an operation record whose referenced partner is absent from the I/O list.
			/// </summary>
			NonMonitor,
			/// <summary>
			/// Set for a monitor record whose referenced partner is absent from the I/O list.
			/// </summary>
			NonOperation,
			/// <summary>
			/// Set when the partner does not require a register number, both records are on the
			/// same side, or the pair differs from the reference map.
			/// </summary>
			ItemDifference,
			/// <summary>
			/// Set when the partner exists but its own reference does not point back at this
			/// record.
			/// </summary>
			Unmatch,
		}

		/// <summary>
		/// 表示格納用クラス
		/// </summary>
		public class DispLayItem
		{

			/// <summary>
			/// モニタアドレス
			/// </summary>
			public int AddressMon { get; set; }

			/// <summary>
			/// 操作アドレス
			/// </summary>
			public int AddressOpe { get; set; }

			/// <summary>
			/// モニタIO番号
			/// </summary>
			public int IONoMon { get; set; }

			/// <summary>
			/// 操作IO番号
			/// </summary>
			public int IONoOpe { get; set; }

			/// <summary>
			/// モニタ名称
			/// </summary>
			public string NameMon { get; set; }

			/// <summary>
			/// 操作名称
			/// </summary>
			public string NameOpe { get; set; }

			/// <summary>
			/// チェック結果
			/// </summary>
			public StatusEnum Status { get; set; }

			/// <summary>
			/// ソート用関数
			/// </summary>
			/// <param name="dispLayItem1"></param>
			/// <param name="dispLayItem2"></param>
			/// <returns></returns>
			public static int Sort(DispLayItem dispLayItem1 , DispLayItem dispLayItem2 )
			{
				// Ascending order by operation register, operation address, monitor register, then
				// monitor address. Example: IONoOpe 3 against 5 gives -2, so the first item sorts
				// earlier; only full ties on all four return 0.
				if (dispLayItem1.IONoOpe != dispLayItem2.IONoOpe)
				{
					return dispLayItem1.IONoOpe - dispLayItem2.IONoOpe;
				}
				else if (dispLayItem1.AddressOpe != dispLayItem2.AddressOpe)
				{
					return dispLayItem1.AddressOpe - dispLayItem2.AddressOpe;
				}
				else if (dispLayItem1.IONoMon != dispLayItem2.IONoMon)
				{
					return dispLayItem1.IONoMon - dispLayItem2.IONoMon;
				}
				else if (dispLayItem1.AddressMon != dispLayItem2.AddressMon)
				{
					return dispLayItem1.AddressMon - dispLayItem2.AddressMon;
				}
				return 0;
			}
		}
		/// <summary>RS485下限容量</summary>
		private const int C485LOWERLIMIT = 100;
		/// <summary>koa下限容量</summary>
		private const int KOALOWERLIMIT = 150;
		/// <summary>
		/// Usage per key: Value[0] is shown in the column checked against the RS485 limit and
		/// Value[1] in the koa column, so every array needs at least two elements. The keys are
		/// also handed to the file output dialog.
		/// </summary>
		private Dictionary<int , int[]> ioNoTable;
		/// <summary>
		/// Records to check; the same list is searched for each record's partner.
		/// </summary>
		private List<FXIODataTable.Model> ioDataList;
		/// <summary>
		/// Reference pairing keyed by "ModbusRange-UnitCode", with the unit code as four digits
		/// (unit 7 gives "...-0007"), mapping to the opposite-side record with that unit code.
		/// </summary>
		private Dictionary<string , FXIODataTable.Model> itemList;
		private Form ownerForm;
		private bool isOnline = default;

		private System.ComponentModel.IContainer components;
		private Label labelTitle;
		private GroupBox groupBoxCheckResult;
		private AbstractFlexGrid gridCheckResult;
		private GroupBox groupBoxUseVolume;
		private AbstractFlexGrid gridUseVolume;
		private Label labelRs485Message;
		private Button buttonClose;
		private CheckBox checkBoxFront;
		private Label labelKoaMessage;
		private Button buttonOutputFile;
		private Label labelOutputFile;

		/// <summary>
		/// Plain wrappers over the fields above, with no checks or copying.
		/// </summary>
		private Dictionary<int , int[]> IONoTable
		{
			get => ioNoTable;
			set => ioNoTable = value;
		}

		private List<FXIODataTable.Model> IODataList
		{
			get => ioDataList;
			set => ioDataList = value;
		}

		private Dictionary<string , FXIODataTable.Model> ItemList
		{
			get => itemList;
			set => itemList = value;
		}

		private Form OwnerForm
		{
			get => ownerForm;
			set => ownerForm = value;
		}

		private bool IsOnline
		{
			get => isOnline;
			set => isOnline = value;
		}

		public FXSystemCheckForm(Dictionary<int , int[]> ioNoTable , List<FXIODataTable.Model> ioDataList , Form form , bool isOnline = false)
		{
			InitializeComponent();
			this.IONoTable = ioNoTable;
			this.IODataList = ioDataList;
			this.OwnerForm = form;
			this.IsOnline = isOnline;

			// Starts empty; CreateItemList fills it on Load, before any IsSameItem call reads it.
			this.ItemList = new Dictionary<string , FXIODataTable.Model>();

			// 使用するスタイルを作成する
			this.gridCheckResult.Styles.Add(System.Drawing.Color.LightPink.Name).BackColor = System.Drawing.Color.LightPink;
		}

		/// <summary>
		/// 差分を含む対応表を作成する
		/// </summary>
		private void CreateItemList()
		{
			// Works on a deep copy, so removing rows here leaves the shared
			// FXIODataTable.TableData untouched.
			List<FXIODataTable.Model> list = MntCommon.DeepCopy(FXIODataTable.TableData);
			// Keeps only rows whose MNetRange equals UNREQUIREMENT; every other row is dropped.
			list.RemoveAll(a => a.MNetRange != Constants.UNREQUIREMENT);

			list.ForEach(data =>
			{
				// The partner is the first kept row with the same unit code on the other
				// monitor/operation side; a row without one gets no map entry, and IsSameItem then
				// reports false for it.
				var record = list.Find(a => a.MonitorOperation != data.MonitorOperation && a.UnitCode == data.UnitCode);
				if (record == null)
				{
					return;
				}
				// Dictionary.Add throws on a repeated key, so each ModbusRange and unit code pair
				// must occur only once among the kept rows that have a partner.
				this.ItemList.Add($"{data.ModbusRange}-{data.UnitCode.ToString("0000")}", record);
			});

			// Header setup runs here, so the grids get their captions as part of building the map
			// on Load.
			GridInitialize();
		}

		/// <summary>
		/// 外部接続一覧を初期化する
		/// </summary>
		private void GridInitialize()
		{
			// 結合を追加
			CellRange range = this.gridCheckResult.GetCellRange(0, 0, 0, 2);
			// The result grid has two fixed header rows. Row 0 groups columns 0–2 (operation side)
			// and columns 3–5 (monitor side), matching the order in which CreateCheckingResultList
			// writes the data.
			range.Data = MessageManager.GetMessage(MessageManager.MessageCode.M01511);
			this.gridCheckResult.MergedRanges.Add(range);

			range = this.gridCheckResult.GetCellRange(0, 3, 0, 5);
			range.Data = MessageManager.GetMessage(MessageManager.MessageCode.M01512);
			this.gridCheckResult.MergedRanges.Add(range);

			range = this.gridCheckResult.GetCellRange(1, 0, 1, 0);
			range.Data = MessageManager.GetMessage(MessageManager.MessageCode.M01513);
			range.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
			this.gridCheckResult.MergedRanges.Add(range);
			range = this.gridCheckResult.GetCellRange(1, 1, 1, 1);
			range.Data = MessageManager.GetMessage(MessageManager.MessageCode.M01514);
			range.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
			this.gridCheckResult.MergedRanges.Add(range);
			range = this.gridCheckResult.GetCellRange(1, 2, 1, 2);
			range.Data = MessageManager.GetMessage(MessageManager.MessageCode.M01515);
			range.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
			this.gridCheckResult.MergedRanges.Add(range);

			range = this.gridCheckResult.GetCellRange(1, 3, 1, 3);
			range.Data = MessageManager.GetMessage(MessageManager.MessageCode.M01513);
			range.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
			this.gridCheckResult.MergedRanges.Add(range);
			range = this.gridCheckResult.GetCellRange(1, 4, 1, 4);
			range.Data = MessageManager.GetMessage(MessageManager.MessageCode.M01514);
			range.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
			this.gridCheckResult.MergedRanges.Add(range);
			range = this.gridCheckResult.GetCellRange(1, 5, 1, 5);
			range.Data = MessageManager.GetMessage(MessageManager.MessageCode.M01515);
			range.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
			this.gridCheckResult.MergedRanges.Add(range);

			// The status column spans both header rows.
			range = this.gridCheckResult.GetCellRange(0, 6, 1, 6);
			range.Data = MessageManager.GetMessage(MessageManager.MessageCode.M01516);
			range.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
			this.gridCheckResult.MergedRanges.Add(range);

			// In the usage grid, column 0 spans both header rows, and columns 1 and 2 share a
			// row-0 caption above their own row-1 captions.
			range = this.gridUseVolume.GetCellRange(0, 0, 1, 0);
			range.Data = MessageManager.GetMessage(MessageManager.MessageCode.M01514);
			range.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
			this.gridUseVolume.MergedRanges.Add(range);
			range = this.gridUseVolume.GetCellRange(0, 1, 0, 2);
			range.Data = MessageManager.GetMessage(MessageManager.MessageCode.M01517);
			range.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
			this.gridUseVolume.MergedRanges.Add(range);
			this.gridUseVolume.SetData(1, 1, MessageManager.GetMessage(MessageManager.MessageCode.M01518));
			this.gridUseVolume.SetData(1, 2, MessageManager.GetMessage(MessageManager.MessageCode.M01519));
			this.gridUseVolume.GetCellRange(1, 1).StyleNew.TextAlign = TextAlignEnum.CenterCenter;
			this.gridUseVolume.GetCellRange(1, 2).StyleNew.TextAlign = TextAlignEnum.CenterCenter;

		}

		/// <summary>
		/// 表示用リストを作成する
		/// </summary>
		/// <param name="data"></param>
		/// <param name="status"></param>
		/// <returns></returns>
		private DispLayItem CreateDispLayItemList(FXIODataTable.Model data, StatusEnum status)
		{
			// 接続もしくは取得が1件の場合
			DispLayItem dispItem = new DispLayItem();
			// A lone record goes on its own side. The other side shows only the address and
			// register the record points at (0 when its list is empty), with the name NIL.
			if (data.MonitorOperation == FXIODataTable.Model.MoniOpeEnum.Monitor)
			{
				dispItem.AddressMon = data.Address;
				dispItem.IONoMon = data.IONo;
				dispItem.NameMon = data.Name;
				// This NIL name is what ExistsDispLayItem uses to tell lone rows from paired rows.
				dispItem.AddressOpe = data.MNetAddressList.Count == 0 ? 0 : data.MNetAddressList[0];
				dispItem.IONoOpe = data.RegisterNoList.Count == 0 ? 0 : data.RegisterNoList[0];
				dispItem.NameOpe = Constants.NIL;
			}
			else
			{
				dispItem.AddressMon = data.MNetAddressList.Count == 0 ? 0 : data.MNetAddressList[0];
				dispItem.IONoMon = data.RegisterNoList.Count == 0 ? 0 : data.RegisterNoList[0];
				dispItem.NameMon = Constants.NIL;
				dispItem.AddressOpe = data.Address;
				dispItem.IONoOpe = data.IONo;
				dispItem.NameOpe = data.Name;
			}
			dispItem.Status = status;
			return dispItem;
		}

		/// <summary>
		/// 表示用リストを作成する
		/// </summary>
		/// <param name="dataA"></param>
		/// <param name="dataB"></param>
		/// <param name="status">結果区分</param>
		/// <returns></returns>
		private DispLayItem CreateDispLayItemList(FXIODataTable.Model dataA, FXIODataTable.Model dataB, StatusEnum status)
		{
			// 接続と取得両方が1件印以等の場合
			DispLayItem dispItem = new DispLayItem();
			// The record that is a monitor fills the monitor columns. Callers pass records from
			// opposite sides, since same-side pairs are caught earlier.
			if (dataA.MonitorOperation == FXIODataTable.Model.MoniOpeEnum.Monitor)
			{
				dispItem.AddressMon = dataA.Address;
				dispItem.IONoMon = dataA.IONo;
				dispItem.NameMon = dataA.Name;
				dispItem.AddressOpe = dataB.Address;
				dispItem.IONoOpe = dataB.IONo;
				dispItem.NameOpe = dataB.Name;
			}
			else
			{
				dispItem.AddressMon = dataB.Address;
				dispItem.IONoMon = dataB.IONo;
				dispItem.NameMon = dataB.Name;
				dispItem.AddressOpe = dataA.Address;
				dispItem.IONoOpe = dataA.IONo;
				dispItem.NameOpe = dataA.Name;
			}
			dispItem.Status = status;
			return dispItem;
		}

		/// <summary>
		/// チェックステータスから文言を取得する
		/// </summary>
		/// <param name="status"></param>
		/// <returns></returns>
		private string SetMessageByCheckingResult(StatusEnum status)
		{
			// An unknown status yields an empty caption.
			switch (status)
			{
			case StatusEnum.Normal:
				return MessageManager.GetMessage(MessageManager.MessageCode.M01521);
			case StatusEnum.NonMonitor:
				return MessageManager.GetMessage(MessageManager.MessageCode.M01522);
			case StatusEnum.NonOperation:
				return MessageManager.GetMessage(MessageManager.MessageCode.M01523);
			case StatusEnum.ItemDifference:
				return MessageManager.GetMessage(MessageManager.MessageCode.M01524);
			case StatusEnum.Unmatch:
				return MessageManager.GetMessage(MessageManager.MessageCode.M01525);
			default:
				return "";
			}
		}

		/// <summary>
		/// チェック結果の一覧を作成する
		/// </summary>
		private void CreateCheckingResultList()
		{
			List<DispLayItem> dispItemList = new List<DispLayItem>();

			IODataList.ForEach(data =>
			{
				// Only records that require a register number are graded, and only those have
				// their first MNetAddressList and RegisterNoList entries read below, so those
				// lists must be non-empty.
				if (!data.IsRequiredRegisterNo)			// 「レジスタNoを指定」に該当していないデータはスルーする
				{ 
					return;
				}

				// リストから接続・取得データにカーソルの取得IDがある行を取得する
				FXIODataTable.Model tableData = this.IODataList.Find(a => a.Address == data.MNetAddressList[0] && a.IONo == data.RegisterNoList[0]);
				if (tableData == null)
				{
					// The status names the side that is missing: a monitor record without a
					// partner reports a missing operation, and the reverse.
					dispItemList.Add(CreateDispLayItemList(data , (data.MonitorOperation == FXIODataTable.Model.MoniOpeEnum.Monitor) ? StatusEnum.NonOperation : StatusEnum.NonMonitor));
					return;
				}
				if (!tableData.IsRequiredRegisterNo)		// 相手側が「レジスタNoを指定」に該当していない場合は項目差分
				{
					dispItemList.Add(CreateDispLayItemList(data , StatusEnum.ItemDifference));
					return;
				}
				// A pair is valid only if the partner's first reference points back at this
				// record's own address and register.
				if (data.Address != tableData.MNetAddressList[0] || data.IONo != tableData.RegisterNoList[0])
				{
					dispItemList.Add(CreateDispLayItemList(data , StatusEnum.Unmatch));
					return;
				}
				// Both ends of a valid pair pass the checks above. Skipping a record that is
				// already in a paired row keeps one row per pair: if monitor A (address 3,
				// register 10) pairs with B, the row A produces lists 3/10, so B is skipped when
				// its turn comes.
				if (ExistsDispLayItem(dispItemList , data))
				{
					return;
				}
				// 読取ポイント、書込ポイントがかぶっている場合
				if (data.MonitorOperation == tableData.MonitorOperation)
				{
					// These rows are lone rows with a NIL name, so they never trigger the skip
					// above, and each end of a same-side pair gets its own row.
					dispItemList.Add(CreateDispLayItemList(data , StatusEnum.ItemDifference));
					return;
				}
				// 項目差分の場合
				if (IsSameItem(data , tableData))
				{
					dispItemList.Add(CreateDispLayItemList(data , tableData , StatusEnum.Normal));
				}
				else
				{
					dispItemList.Add(CreateDispLayItemList(data , tableData , StatusEnum.ItemDifference));
				}
			});

			// 行数を再度指定
			this.gridCheckResult.Rows.Count = 2;
			// Dropping to the two fixed header rows first removes any old data rows, so the
			// resized grid starts with empty rows.
			this.gridCheckResult.Rows.Count = dispItemList.Count + 2;

			// 表示用リストの並び替え
			dispItemList.Sort(DispLayItem.Sort);

			// チェック結果表示用リストに格納されたデータから、グリッドへ内容をセット
			int row = 2;
			// Data starts at row 2, below the two header rows; every column is tinted pink for any
			// status other than Normal.
			dispItemList.ForEach(a =>
			{
				gridCheckResult.SetData(row , 0 , a.IONoOpe);
				gridCheckResult.SetData(row , 1 , a.AddressOpe);
				gridCheckResult.SetData(row , 2 , a.NameOpe);
				gridCheckResult.SetData(row , 3 , a.IONoMon);
				gridCheckResult.SetData(row , 4 , a.AddressMon);
				gridCheckResult.SetData(row , 5 , a.NameMon);
				gridCheckResult.SetData(row , 6 , SetMessageByCheckingResult(a.Status));

				//正常以外の場合は赤く表示する
				if (a.Status != StatusEnum.Normal)
				{
					gridCheckResult.SetCellStyle(row , 0 , System.Drawing.Color.LightPink.Name);
					gridCheckResult.SetCellStyle(row , 1 , System.Drawing.Color.LightPink.Name);
					gridCheckResult.SetCellStyle(row , 2 , System.Drawing.Color.LightPink.Name);
					gridCheckResult.SetCellStyle(row , 3 , System.Drawing.Color.LightPink.Name);
					gridCheckResult.SetCellStyle(row , 4 , System.Drawing.Color.LightPink.Name);
					gridCheckResult.SetCellStyle(row , 5 , System.Drawing.Color.LightPink.Name);
					gridCheckResult.SetCellStyle(row , 6 , System.Drawing.Color.LightPink.Name);
				}
				row++;
			});
		}

		/// <summary>
		/// RS485、koa使用量一覧を作成する
		/// </summary>
		private void CreateUseVolumeList()
		{
			// Leaves room for at least three data rows below the two headers. For example, one
			// entry gives 5 rows (two of them blank), and four entries give 6 rows.
			this.gridUseVolume.Rows.Count = this.IONoTable.Count < 3 ? 5 : this.IONoTable.Count + 2;
			int cnt = 2;
			foreach (KeyValuePair<int , int[]> keyValue in this.IONoTable)
			{
				this.gridUseVolume.SetData(cnt , 0 , keyValue.Key);
				this.gridUseVolume.SetData(cnt , 1 , keyValue.Value[0]);
				this.gridUseVolume.SetData(cnt , 2 , keyValue.Value[1]);
				cnt++;
			}
			// A group-less Subtotal adds one grand-total row; SubtotalPosition is set to
			// BelowData, so the total is the last row, which all following reads use.
			this.gridUseVolume.Subtotal(AggregateEnum.Sum , -1 , -1 , 1);
			this.gridUseVolume.Subtotal(AggregateEnum.Sum , -1 , -1 , 2);
			this.gridUseVolume.SetData(this.gridUseVolume.Rows.Count - 1 , 0 , MessageManager.GetMessage(MessageManager.MessageCode.M01520));
			this.gridUseVolume.GetCellRange(this.gridUseVolume.Rows.Count - 1 , 0).StyleNew.TextAlign = TextAlignEnum.CenterCenter;
			// 合計行が白くならないように修正
			this.gridUseVolume.Styles[Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX.View.ViewData.GridStyleName.AVERAGE_TOTAL_STYLE].BackColor = System.Drawing.Color.White;
			this.gridUseVolume.Styles[Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX.View.ViewData.GridStyleName.AVERAGE_TOTAL_STYLE].ForeColor = System.Drawing.Color.Black;

			// The whole column turns pink when its total exceeds the limit; a total of exactly 100
			// (RS485) or 150 (koa) stays white.
			this.gridUseVolume.Cols[1].StyleNew.BackColor = int.Parse(this.gridUseVolume.GetData(this.gridUseVolume.Rows.Count - 1 , 1).ToString()) > FXSystemCheckForm.C485LOWERLIMIT
				? System.Drawing.Color.LightPink : System.Drawing.Color.White;
			this.gridUseVolume.Cols[2].StyleNew.BackColor = int.Parse(this.gridUseVolume.GetData(this.gridUseVolume.Rows.Count - 1 , 2).ToString()) > FXSystemCheckForm.KOALOWERLIMIT
				? System.Drawing.Color.LightPink : System.Drawing.Color.White;
		}

		/// <summary>
		/// RS485、koa使用量チェック
		/// </summary>
		private void UseVolumeUseCheck()
		{
			this.labelRs485Message.Text = "";
			this.labelKoaMessage.Text = "";

			// If either total is not an integer, both labels stay empty.
			if (!int.TryParse(this.gridUseVolume.GetData(this.gridUseVolume.Rows.Count - 1 , 1).ToString() , out int rsCnt)
					|| !int.TryParse(this.gridUseVolume.GetData(this.gridUseVolume.Rows.Count - 1 , 2).ToString() , out int koaCnt))
			{
				return;
			}

			// Four outcomes: RS485 80 and koa 120 give M01526; RS485 120 and koa 120 give M01527
			// only; RS485 120 and koa 200 give M01527 plus M01528 on the koa label; RS485 80 and
			// koa 200 give M01528 on the RS485 label.
			if (rsCnt <= C485LOWERLIMIT && koaCnt <= KOALOWERLIMIT)
			{
				this.labelRs485Message.Text = MessageManager.GetMessage(MessageManager.MessageCode.M01526);
				return;
			}
			// RS485ラベル文言を切り替え
			if (C485LOWERLIMIT < rsCnt)
			{
				this.labelRs485Message.Text = MessageManager.GetMessage(MessageManager.MessageCode.M01527);
			}
			else { this.labelRs485Message.Text = MessageManager.GetMessage(MessageManager.MessageCode.M01528); return; }
			// koaラベル文言を切り替え
			if (koaCnt > FXSystemCheckForm.KOALOWERLIMIT)
			{ this.labelKoaMessage.Text = MessageManager.GetMessage(MessageManager.MessageCode.M01528); }
		}

		/// <summary>
		/// 差分を含む対応表と項目が一致するか判定する
		/// </summary>
		/// <param name="data"></param>
		/// <param name="tableData"></param>
		/// <returns></returns>
		private bool IsSameItem(FXIODataTable.Model data , FXIODataTable.Model tableData)
		{
			// Builds the same key format as CreateItemList. The pair matches only if the partner
			// has the range and unit code of the reference counterpart.
			string key = $"{data.ModbusRange}-{data.UnitCode.ToString("0000")}";
			if (!this.ItemList.ContainsKey(key))
			{
				return false;
			}
			if (this.ItemList[key].ModbusRange == tableData.ModbusRange && this.ItemList[key].UnitCode == tableData.UnitCode)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 表示用リストに登録済みか判定する
		/// </summary>
		/// <param name="dispItemList"></param>
		/// <param name="record"></param>
		/// <returns></returns>
		private bool ExistsDispLayItem(List<DispLayItem> dispItemList , FXIODataTable.Model record)
		{
			// Matches rows that list the record on either side. Only a paired row (both names
			// other than NIL) counts as registered, so a lone row listing the same address does
			// not block a record.
			List<DispLayItem> foundList = dispItemList.FindAll(a => (a.AddressMon == record.Address && a.IONoMon == record.IONo) || (a.AddressOpe == record.Address && a.IONoOpe == record.IONo));
			if (foundList.Count == 0)
			{
				return false;
			}
			if (foundList.Find(a => a.NameMon != Constants.NIL && a.NameOpe != Constants.NIL) != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 内部処理
		/// </summary>
		private void FXSystemCheckForm_Load(object sender , EventArgs e)
		{
			// チェック前に差分を含む対応表を作成
			this.CreateItemList();

			// チェック結果一覧を作成
			this.CreateCheckingResultList();

			// RS485、koa使用量一覧を作成
			this.CreateUseVolumeList();

			// RS485、koa使用量チェック
			this.UseVolumeUseCheck();

			// Freeze処理
			new MaintenanceToolNet.Controls.FlexFreezeBottom(this.gridUseVolume , 1);
		}

		/// <summary>
		/// 内部処理
		/// </summary>
		private void FXSystemCheckForm_Shown(object sender , EventArgs e)
		{
			// オフラインの場合「外部接続情報ファイル出力」を非表示
			this.buttonOutputFile.Visible = IsOnline;
			// The output controls are shown only when online. Offline, the close button is moved
			// relative to the form's outer size to fill the freed space.
			this.labelOutputFile.Visible = IsOnline;
			if (!IsOnline)
			{
				this.buttonClose.Location = new System.Drawing.Point(this.Width - 138 , this.Height - 71);
			}
			this.gridCheckResult.Focus();
		}

		/// <summary>
		/// 内部処理
		/// </summary>
		private void buttonOutputFile_Click(object sender , EventArgs e)
		{
			// The dialog receives a copy of the usage keys and is disposed when it closes.
			using (FXSaveFileForm frm = new FXSaveFileForm(new List<int>(IONoTable.Keys)))
			{
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// 内部処理
		/// </summary>
		private void buttonClose_Click(object sender , EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// 内部処理
		/// </summary>
		private void checkBoxFront_CheckedChanged(object sender , EventArgs e)
		{
			// Setting Owner keeps this form in front of the owner form; clearing it lets the form
			// fall behind again.
			if (((CheckBox)sender).Checked)
			{
				Owner = this.OwnerForm;
			}
			else
			{
				Owner = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The container is disposed only when one exists and the call comes from Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. Both grids get two fixed rows and column definitions from resources,
		/// and the Load and Shown handlers that drive the check are attached here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FXSystemCheckForm));
			this.buttonOutputFile = new Button();
			this.labelOutputFile = new Label();
			this.checkBoxFront = new CheckBox();
			this.buttonClose = new Button();
			this.groupBoxUseVolume = new GroupBox();
			this.gridUseVolume = new AbstractFlexGrid();
			this.labelKoaMessage = new Label();
			this.labelRs485Message = new Label();
			this.groupBoxCheckResult = new GroupBox();
			this.gridCheckResult = new AbstractFlexGrid();
			this.labelTitle = new Label();
			this.groupBoxUseVolume.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridUseVolume)).BeginInit();
			this.groupBoxCheckResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCheckResult)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOutputFile
			// 
			this.buttonOutputFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOutputFile.Location = new System.Drawing.Point(484, 304);
			this.buttonOutputFile.Name = "buttonOutputFile";
			this.buttonOutputFile.Size = new System.Drawing.Size(145, 31);
			this.buttonOutputFile.TabIndex = 11;
			this.buttonOutputFile.Text = "外部接続情報ファイル出力";
			this.buttonOutputFile.UseVisualStyleBackColor = true;
			this.buttonOutputFile.Click += new EventHandler(this.buttonOutputFile_Click);
			// 
			// labelOutputFile
			// 
			this.labelOutputFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.labelOutputFile.AutoSize = true;
			this.labelOutputFile.Location = new System.Drawing.Point(482, 338);
			this.labelOutputFile.Name = "labelOutputFile";
			this.labelOutputFile.Size = new System.Drawing.Size(304, 12);
			this.labelOutputFile.TabIndex = 7;
			this.labelOutputFile.Text = "外部接続情報をファイルに出力します。";
			// 
			// checkBoxFront
			// 
			this.checkBoxFront.AutoSize = true;
			this.checkBoxFront.Location = new System.Drawing.Point(827, 9);
			this.checkBoxFront.Name = "checkBoxFront";
			this.checkBoxFront.Size = new System.Drawing.Size(102, 16);
			this.checkBoxFront.TabIndex = 4;
			this.checkBoxFront.Text = "常に手前に表示";
			this.checkBoxFront.UseVisualStyleBackColor = true;
			this.checkBoxFront.CheckedChanged += new EventHandler(this.checkBoxFront_CheckedChanged);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonClose.Location = new System.Drawing.Point(812, 304);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(120, 31);
			this.buttonClose.TabIndex = 12;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			// 
			// groupBoxUseVolume
			// 
			this.groupBoxUseVolume.Controls.Add(this.gridUseVolume);
			this.groupBoxUseVolume.Controls.Add(this.labelKoaMessage);
			this.groupBoxUseVolume.Controls.Add(this.labelRs485Message);
			this.groupBoxUseVolume.Location = new System.Drawing.Point(12, 181);
			this.groupBoxUseVolume.Name = "groupBoxUseVolume";
			this.groupBoxUseVolume.Size = new System.Drawing.Size(447, 169);
			this.groupBoxUseVolume.TabIndex = 1;
			this.groupBoxUseVolume.TabStop = false;
			this.groupBoxUseVolume.Text = "RS485、koa使用量";
			// 
			// gridUseVolume
			// 
			this.gridUseVolume.AllowDragging = AllowDraggingEnum.None;
			this.gridUseVolume.AllowEditing = false;
			this.gridUseVolume.AllowMerging = AllowMergingEnum.Custom;
			this.gridUseVolume.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.gridUseVolume.ColumnInfo = resources.GetString("gridUseVolume.ColumnInfo");
			this.gridUseVolume.HighLight = HighLightEnum.Never;
			this.gridUseVolume.Location = new System.Drawing.Point(3, 52);
			this.gridUseVolume.Name = "gridUseVolume";
			this.gridUseVolume.Rows.Count = 12;
			this.gridUseVolume.Rows.DefaultSize = 18;
			this.gridUseVolume.Rows.Fixed = 2;
			this.gridUseVolume.ScrollBars = ScrollBars.Vertical;
			this.gridUseVolume.ScrollOptions = ScrollFlags.DelayedScroll;
			this.gridUseVolume.Size = new System.Drawing.Size(441, 112);
			this.gridUseVolume.SubtotalPosition = SubtotalPositionEnum.BelowData;
			this.gridUseVolume.TabIndex = 1;
			this.gridUseVolume.UseCompatibleTextRendering = true;
			// 
			// labelKoaMessage
			// 
			this.labelKoaMessage.AutoSize = true;
			this.labelKoaMessage.Location = new System.Drawing.Point(6, 35);
			this.labelKoaMessage.Name = "labelKoaMessage";
			this.labelKoaMessage.Size = new System.Drawing.Size(293, 12);
			this.labelKoaMessage.TabIndex = 0;
			this.labelKoaMessage.Text = "";
			// 
			// labelRs485Message
			// 
			this.labelRs485Message.AutoSize = true;
			this.labelRs485Message.Location = new System.Drawing.Point(6, 19);
			this.labelRs485Message.Name = "labelRs485Message";
			this.labelRs485Message.Size = new System.Drawing.Size(163, 12);
			this.labelRs485Message.TabIndex = 0;
			this.labelRs485Message.Text = "";
			// 
			// groupBoxCheckResult
			// 
			this.groupBoxCheckResult.Controls.Add(this.gridCheckResult);
			this.groupBoxCheckResult.Location = new System.Drawing.Point(12, 27);
			this.groupBoxCheckResult.Name = "groupBoxCheckResult";
			this.groupBoxCheckResult.Size = new System.Drawing.Size(920, 148);
			this.groupBoxCheckResult.TabIndex = 0;
			this.groupBoxCheckResult.TabStop = false;
			this.groupBoxCheckResult.Text = "チェック結果";
			// 
			// gridCheckResult
			// 
			this.gridCheckResult.AllowDragging = AllowDraggingEnum.None;
			this.gridCheckResult.AllowEditing = false;
			this.gridCheckResult.AllowMerging = AllowMergingEnum.Custom;
			this.gridCheckResult.ColumnInfo = resources.GetString("gridCheckResult.ColumnInfo");
			this.gridCheckResult.Dock = DockStyle.Fill;
			this.gridCheckResult.HighLight = HighLightEnum.Never;
			this.gridCheckResult.Location = new System.Drawing.Point(3, 15);
			this.gridCheckResult.Name = "gridCheckResult";
			this.gridCheckResult.Rows.DefaultSize = 18;
			this.gridCheckResult.Rows.Fixed = 2;
			this.gridCheckResult.ScrollBars = ScrollBars.Vertical;
			this.gridCheckResult.ScrollOptions = ScrollFlags.DelayedScroll;
			this.gridCheckResult.Size = new System.Drawing.Size(914, 130);
			this.gridCheckResult.TabIndex = 0;
			this.gridCheckResult.UseCompatibleTextRendering = true;
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Location = new System.Drawing.Point(13, 8);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(145, 12);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "外部接続のチェック結果";
			// 
			// FXSystemCheckForm
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(944, 359);
			this.Controls.Add(this.buttonOutputFile);
			this.Controls.Add(this.labelOutputFile);
			this.Controls.Add(this.checkBoxFront);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.groupBoxUseVolume);
			this.Controls.Add(this.groupBoxCheckResult);
			this.Controls.Add(this.labelTitle);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "FXSystemCheckForm";
			this.ShowInTaskbar = true;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "システムチェック";
			this.Load += new EventHandler(this.FXSystemCheckForm_Load);
			this.Shown += new EventHandler(this.FXSystemCheckForm_Shown);
			this.groupBoxUseVolume.ResumeLayout(false);
			this.groupBoxUseVolume.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridUseVolume)).EndInit();
			this.groupBoxCheckResult.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridCheckResult)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
