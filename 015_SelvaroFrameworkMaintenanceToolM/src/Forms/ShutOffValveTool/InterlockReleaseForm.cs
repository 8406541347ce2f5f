/*
 * Shows shut-off valve interlock data in a grid and lets the user send a per-unit approval,
 * initialization or re-read request. On first display and on the check-all button, a
 * BackgroundWorker calls GetAllInterlockInfo on the shared ShutOffValveData. The UI-thread
 * completion handler then rebuilds one row per InterlockInfo entry, sorts by SV address and
 * reports errors. A click on an enabled button cell stores the unit, row and column in fields,
 * runs the matching ShutOffValveData call on a worker, then redraws that unit's rows from the
 * updated InterlockInfoList. The form is disabled while each worker runs, so no second request can
 * overwrite those fields or isComError meanwhile.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC;
using Resources = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources;
using ShutOffValveData = Selvaro.Framework.MaintenanceTool.MtNetLibrary.ShutOffValveTool.ShutOffValveData;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.ShutOffValveTool
{
    public class InterlockReleaseForm : AbstractForm
	{
        /// <summary>
        /// Enum values double as grid column indexes. FreonGasAlarm is 9 and Approval jumps to 17,
        /// so indexes 10 to 16 are unnamed extra freon-gas alarm columns, and MaxCol (20) is the
        /// total column count.
        /// </summary>
        public enum eInterlockCol
        {
		    IcAddress,
		    SerialNo,
		    InterlockStatus,
            OutdoorSv,
            BcSv,
            SvKit,
            SvAddress,
		    RefSensor,
            RcAlarm,
            FreonGasAlarm,
            /// <summary>
            /// Must stay equal to ButtonColStart, because GridInit builds every column from this
            /// index onward as a button column.
            /// </summary>
            Approval = 17,
            Initial,
            Update,
            MaxCol
        }

        /// <summary>
        /// Assigned by each background operation from the result of its ShutOffValveData call, and
        /// set by ApprovalCompleted when a button worker threw, so it reflects the latest
        /// operation.
        /// </summary>
        public bool IsComError { get { return isComError; } }
	

		private ShutOffValveData svData;
		private bool isComError;

		/// <summary>
		/// Written on the UI thread in GridCellClickHandler just before the worker starts, then
		/// read by ApprovalInterlockToUnit and ApprovalCompleted.
		/// </summary>
		private int approvalUnitNo;
		private int approvalRow;
		private int approvalCol;

		/// <summary>
		/// Current sort column and direction; the sort label handlers use them to decide between
		/// flipping the direction and switching the column.
		/// </summary>
		private eInterlockCol sortingCol;
		
		private SortOrder sortingOrder;

		private IContainer components;
		private Button closeButton;
		private Timer updateTimer;
		private Button checkAllButton;
		private DataGridView interlockInfoGrid;
		/// <summary>
		/// The grid's own header row is hidden, so these labels form the header. sortByUnitNoLabel
		/// and sortBySvLabel are wired to the two sort handlers.
		/// </summary>
		private Label headerLabel1;
		private Label headerLabel2;
		private Label headerLabel3;
		private Label headerLabel4;
		private Label headerLabel5;
		private Label headerLabel6;
		private Label headerLabel7;
		private Label sortByUnitNoLabel;
		private Label headerLabel8;
		private Label headerLabel9;
		private Label sortBySvLabel;
		private Label headerLabel10;
		private Label headerLabel11;
		private Label headerLabel12;
		private Label headerLabel13;
		private Label headerLabel14;
		private Label headerLabel15;
		private Label headerLabel16;
		private Label headerLabel17;
		private Label headerLabel18;
		private Label headerLabel19;
		private Label headerLabel20;
		private Label headerLabel21;
		
		/// <summary>
		/// Orders grid rows by the text of one column and breaks ties with a second column. Sorting
		/// by SV address breaks ties by column 0 (IC address); any other column breaks ties by
		/// column 6 (SV address).
		/// </summary>
		public class GridComparer : IComparer
		{ 
            private int gridOrder;
            private int gridCol;
            private int gridSubCol;

            // Constructor
            public GridComparer(eInterlockCol col, SortOrder order)
			{
				// -1 flips the sign of the primary comparison for descending order.
				gridOrder = (order == SortOrder.Descending) ? -1 : 1;
				gridCol = (int)col;
				gridSubCol = (col == eInterlockCol.SvAddress) ? 0 : 6;
			}
			
			// IComparer member function
			public int Compare(Object x, Object y)
			{
				// Comparing is done in string.
				DataGridViewRow rowX = (DataGridViewRow)x;
				DataGridViewRow rowY = (DataGridViewRow)y;
				int order = gridOrder;
				// This is a text comparison, not a numeric one: "10" sorts before "9", so
				// addresses order by their displayed strings.
				int result = string.Compare(rowX.Cells[gridCol].Value.ToString(), rowY.Cells[gridCol].Value.ToString());
				if (result == 0)
				{
					result = string.Compare(rowX.Cells[gridSubCol].Value.ToString(), rowY.Cells[gridSubCol].Value.ToString());
					// The tie-break ignores the requested direction. Example: sorted descending by
					// IC address, two rows with IC "5" and SV "2" and "1" still come out with SV
					// "1" first.
					order = 1;
				}
				return result * order;
			}
		}

		/// <summary>
		/// First button column. Columns 0 to 16 are text, and 17 to 19 (Approval, Initial, Update)
		/// are buttons.
		/// </summary>
		private const int ButtonColStart = 17;
		
		/// <summary>
		/// svData is kept and shared with the worker threads. No data is read here; loading starts
		/// from the Shown event.
		/// </summary>
		public InterlockReleaseForm(ShutOffValveData svData)
		{ 
			InitializeComponent();
			
			this.svData = svData;
			
			isComError = false;
			approvalUnitNo = 0;
			approvalRow = 0;
			approvalCol = 0;

			GridInit();
		}
		
		private void InterlockReleaseFormShown(object sender, System.EventArgs e)
		{
			UpdateDisplay();
		}
		
		/// <summary>
		/// Rebuilds all MaxCol columns from scratch, with widths that depend on the column and on
		/// IsEnglish. Example: in English mode RcAlarm gets 100 instead of 90, and OutdoorSv gets
		/// 75 instead of 70.
		/// </summary>
		private void GridInit()
		{
			// column
            // ヘッダを作成する
			interlockInfoGrid.Columns.Clear();

            interlockInfoGrid.BorderStyle = BorderStyle.FixedSingle;

            for (int i = 0; i < (int)eInterlockCol.MaxCol; i++)
            {
                if (i < ButtonColStart)
                {
                    DataGridViewTextBoxColumn styledColumn = new DataGridViewTextBoxColumn();
                    if ((i == (int)eInterlockCol.IcAddress) ||
                        (i == (int)eInterlockCol.OutdoorSv) ||
                        (i == (int)eInterlockCol.BcSv) ||
                        (i == (int)eInterlockCol.SvKit))
                    {
                        styledColumn.Width = 70;
                        if ((MainProcess.FunctionBehavior.IsEnglish) &&
                            (i != (int)eInterlockCol.IcAddress))
                        {
                            styledColumn.Width = 75;
                        }
                    }
                    else if ((i == (int)eInterlockCol.InterlockStatus) ||
                             (i == (int)eInterlockCol.SvAddress) ||
                             (i == (int)eInterlockCol.RcAlarm))
                    {
                        styledColumn.Width = 90;
                        if ((MainProcess.FunctionBehavior.IsEnglish) && (i == (int)eInterlockCol.RcAlarm))
                        {
                            styledColumn.Width = 100;
                        }

                        if (i == (int)eInterlockCol.InterlockStatus)
                        {
                            styledColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        }
                    }
                    else if (i == (int)eInterlockCol.RefSensor)
                    {
                        styledColumn.Width = 120;
                    }
                    else if (i == (int)eInterlockCol.SerialNo)
                    {
                        styledColumn.Width = 150;
                    }
                    else
                    {
                        // The columns left here are FreonGasAlarm and the unnamed indexes 10 to
                        // 16, all narrow single-value cells.
                        styledColumn.Width = 24;
                        if (MainProcess.FunctionBehavior.IsEnglish)
                        {
                            styledColumn.Width = 27;
                        }
                    }

                    if ((i == (int)eInterlockCol.IcAddress) ||
                        (i == (int)eInterlockCol.SvAddress))
                    {
                        styledColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    else if (i == (int)eInterlockCol.SerialNo)
                    {
                        styledColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    else
                    {
                        styledColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }

                    // Built-in header sorting is off. Row order changes only through GridComparer,
                    // from the header-label handlers and after each full load.
                    styledColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    // In English mode the interlock status column and all three button columns are
                    // hidden, so no approval, initial or update button is shown.
                    if ((MainProcess.FunctionBehavior.IsEnglish) &&
                        (i == (int)eInterlockCol.InterlockStatus))
                    {
                        styledColumn.Visible = false;
                    }

                    interlockInfoGrid.Columns.Add(styledColumn);
                }
                else
                {
                    EnabledButtonColumn enabledButtonColumn = new EnabledButtonColumn();
                    enabledButtonColumn.Width = 80;
                    enabledButtonColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    enabledButtonColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (MainProcess.FunctionBehavior.IsEnglish)
                    {
                        enabledButtonColumn.Visible = false;
                    }

                    interlockInfoGrid.Columns.Add(enabledButtonColumn);
                }
			}
		}	

		/// <summary>
		/// Clearing the rows and disabling the form before starting the worker keeps the old rows
		/// from being clicked while InterlockInfoList reloads. WorksCompleted re-enables the form.
		/// </summary>
		private void UpdateDisplay()
		{
			interlockInfoGrid.Rows.Clear();
			SetEnability(false);

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += BackGroundGetInterlockInfo;
            worker.RunWorkerCompleted += WorksCompleted;
            worker.RunWorkerAsync();
		}

        /// <summary>
        /// Awaitable variant for callers on the UI thread. The ManualResetEvent is set after
        /// WorksCompleted finishes, and the wait runs on a thread-pool thread, which leaves the UI
        /// thread free to run that completion handler.
        /// </summary>
        public async Task UpdateDisplayAsync()
        {
            interlockInfoGrid.Rows.Clear();
            this.Enabled = false;

            System.Threading.ManualResetEvent evt = new System.Threading.ManualResetEvent(false);

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += BackGroundGetInterlockInfo;
            worker.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs b) =>
            {
                WorksCompleted(s, b);
                evt.Set(); // WaitOneに脱出してもらう
            };
            worker.RunWorkerAsync();

            await Task.Run(() => evt.WaitOne());
        }

        /// <summary>
        /// Runs on the worker thread. The main thread's culture is copied first, so
        /// culture-dependent text or formatting produced during the call matches the UI thread.
        /// </summary>
        private void BackGroundGetInterlockInfo(Object sender, DoWorkEventArgs e)
		{
            System.Threading.Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

			// A false return from GetAllInterlockInfo counts as a communication error. The
			// refreshed list is read later, in WorksCompleted.
			isComError = !svData.GetAllInterlockInfo();
		}

		/// <summary>
		/// Runs on the UI thread after the load. It adds one 30-pixel row per InterlockInfo, resets
		/// the sort to SV address ascending and selects the first cell when any row exists. Because
		/// isNormal is passed as false, a load never shows the completion message, only error
		/// messages.
		/// </summary>
		private void WorksCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			bool isErrorRes = false;
			foreach (ShutOffValveData.InterlockInfo info in svData.InterlockInfoList)
			{
				int rowNo = interlockInfoGrid.Rows.Add();
				interlockInfoGrid.Rows[rowNo].Height = 30;

				SetData(rowNo, info);

                if (info.IsErrorRes)
                {
                    isErrorRes = true;
                }
			}
			sortingCol = eInterlockCol.SvAddress;
			sortingOrder = SortOrder.Ascending;
			interlockInfoGrid.Sort(new GridComparer(sortingCol, sortingOrder));

			if (interlockInfoGrid.Rows.Count > 0) interlockInfoGrid.Rows[0].Cells[0].Selected = true;

			Judge(false, isErrorRes, isComError);
			SetEnability(true);
		}

		/// <summary>
		/// Reacts only to clicks on the three button columns. Clicks with a negative row index and
		/// clicks on text columns are ignored, and a disabled EnabledButtonCell sends nothing.
		/// </summary>
		private void GridCellClickHandler(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
                if ((e.ColumnIndex == (int)eInterlockCol.Approval) ||
                    (e.ColumnIndex == (int)eInterlockCol.Initial) ||
                    (e.ColumnIndex == (int)eInterlockCol.Update))
                {
                    EnabledButtonCell clickCell = (interlockInfoGrid[e.ColumnIndex, e.RowIndex] as EnabledButtonCell);
                    if ((clickCell != null) && (clickCell.Enabled))
                    {
                        // Column 0 holds the displayed IC address, which is converted back to the
                        // unit number passed to ShutOffValveData.
                        approvalUnitNo = Convert.ToInt32(interlockInfoGrid.Rows[e.RowIndex].Cells[0].Value);

                        approvalRow = e.RowIndex;
                        approvalCol = e.ColumnIndex;

                        // Must come before RunWorkerAsync, so the user cannot start a second
                        // request that would overwrite approvalUnitNo, approvalRow and approvalCol
                        // while the worker reads them.
                        SetEnability(false);

                        BackgroundWorker worker = new BackgroundWorker();
                        worker.DoWork += ApprovalInterlockToUnit;
                        worker.RunWorkerCompleted += ApprovalCompleted;
                        worker.RunWorkerAsync();
                    }
                }
			}
		}

		/// <summary>
		/// Runs on the worker thread with the UI culture copied in. It picks the ShutOffValveData
		/// call from the clicked column, and any false return marks a communication error.
		/// </summary>
		private void ApprovalInterlockToUnit(Object sender, DoWorkEventArgs e)
		{
            System.Threading.Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

			switch (approvalCol)
			{
                case ((int)eInterlockCol.Approval):
                    isComError = !svData.ApprovalInterlock(approvalUnitNo);
                    break;
                case ((int)eInterlockCol.Initial):
                    isComError = !svData.InitialInterlock(approvalUnitNo);
                    break;
                // Update only re-reads this unit's interlock info; it sends no change.
                case ((int)eInterlockCol.Update):
                    isComError = !svData.GetInterlockInfo(approvalUnitNo);
                    break;
                default:
                    break;
			}
		}

		/// <summary>
		/// Runs on the UI thread, and a worker exception counts as a communication error. Starting
		/// at the clicked row, it walks down while column 0 still holds the same IC address, finds
		/// each row's InterlockInfo by IC and SV address, and redraws it.
		/// </summary>
		private void ApprovalCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null) isComError = true;
			int beginRowNo = approvalRow;
			int icAdr = Convert.ToInt32(interlockInfoGrid.Rows[approvalRow].Cells[0].Value);
			bool isErrorRes = false;
			bool isBadAnsReleaseOF = false;
			// Only the consecutive rows from the clicked row onward are visited. Rows of the same
			// unit above it, or separated from it by another unit, are not redrawn.
			for (int rowNo = beginRowNo; rowNo < interlockInfoGrid.Rows.Count; rowNo++)
			{
				if (icAdr != Convert.ToInt32(interlockInfoGrid.Rows[rowNo].Cells[0].Value))
				{
					break;
				}

                int svAdr;
                try
                {
                    svAdr = Convert.ToInt32(interlockInfoGrid.Rows[rowNo].Cells[6].Value);
                }
                catch
                {
                    // A displayed SV address that does not parse as an integer is looked up as -1.
                    svAdr = -1;
                }

                // First throws InvalidOperationException if no entry matches both addresses.
                ShutOffValveData.InterlockInfo info = svData.InterlockInfoList.First(x => (x.IcAddress == icAdr) && (x.SvAddress == svAdr));

				if (info.IsBadAns || info.IsErrorRes)
				{
					isErrorRes = true;
				}

                // isBadAnsReleaseOF stays true once set, so during an Approval request every row
                // from the first IsBadAns80 entry onward keeps its old display. Example: with rows
                // A, B and C where B is flagged, A is redrawn and B and C are not.
                if (info.IsBadAns80)
				{
					isBadAnsReleaseOF = true;
				}

                if (!((approvalCol == (int)eInterlockCol.Approval) && (isBadAnsReleaseOF)))
                {
				    SetData(rowNo, info);
                }
			}

			// The success message appears only for Approval or Initial with no communication error
			// and no bad or error response. Update never shows it.
			bool isNormal = ((approvalCol != (int)eInterlockCol.Update) && (!isComError) && (!isErrorRes)) ? true : false;
			Judge(isNormal, isErrorRes, isComError);

			SetEnability(true);
		}

		/// <summary>
		/// Column 0 is IcAddress. Clicking the label again flips the direction, while switching
		/// from another column starts ascending.
		/// </summary>
		private void SortByUnitNoButton_Click(object sender, System.EventArgs e)
		{ 
			if (sortingCol == 0)
			{
				sortingOrder = (sortingOrder == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
			}
			else
			{
				sortingCol = 0;
				sortingOrder = SortOrder.Ascending;
			}
			interlockInfoGrid.Sort(new GridComparer(sortingCol, sortingOrder));
		}

		private void SortBySvButton_Click(object sender, System.EventArgs e)
		{ 
			if (sortingCol == eInterlockCol.SvAddress)
			{
                sortingOrder = (sortingOrder == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
			}
			else
			{
				sortingCol = eInterlockCol.SvAddress;
				sortingOrder = SortOrder.Ascending;
			}
			interlockInfoGrid.Sort(new GridComparer(sortingCol, sortingOrder));
		}

		private void CheckAllButton_Click(object sender, System.EventArgs e)
		{
			UpdateDisplay();
		}
		
		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Writes one InterlockInfo into a row at the fixed eInterlockCol indexes. Freon gas alarms
		/// fill consecutive columns from 9; for example, eight entries occupy columns 9 to 16.
		/// </summary>
		private void SetData(int rowNo, ShutOffValveData.InterlockInfo info)
		{
			interlockInfoGrid.Rows[rowNo].Cells[0].Value = info.DispIcAddress;
			interlockInfoGrid.Rows[rowNo].Cells[1].Value = info.SerialNo;
			interlockInfoGrid.Rows[rowNo].Cells[2].Value = info.InterlockStatus;
			interlockInfoGrid.Rows[rowNo].Cells[3].Value = info.OutdoorSv;
			interlockInfoGrid.Rows[rowNo].Cells[4].Value = info.BcSv;
			interlockInfoGrid.Rows[rowNo].Cells[5].Value = info.SvKit;
			interlockInfoGrid.Rows[rowNo].Cells[6].Value = info.DispSvAddress;
			interlockInfoGrid.Rows[rowNo].Cells[7].Value = info.RefSensor;
			interlockInfoGrid.Rows[rowNo].Cells[8].Value = info.RcAlarm;
			int freonGasIndex = 9;
			foreach (string freonGas in info.FreonGasAlarm)
			{
				interlockInfoGrid.Rows[rowNo].Cells[freonGasIndex].Value = freonGas;
				freonGasIndex++;
			}
            // Button captions are rewritten on every call. Approval and Initial are enabled from
            // CanApproval and CanInitial, but the Update button's enabled state is not set here.
            interlockInfoGrid.Rows[rowNo].Cells[(int)eInterlockCol.Approval].Value = Resources.ShutOffValveTool_Approval;
			interlockInfoGrid.Rows[rowNo].Cells[(int)eInterlockCol.Initial].Value = Resources.ShutOffValveTool_Initial;
			interlockInfoGrid.Rows[rowNo].Cells[(int)eInterlockCol.Update].Value = Resources.ShutOffValveTool_Update;
            ((interlockInfoGrid.Rows[rowNo].Cells[(int)eInterlockCol.Approval]) as EnabledButtonCell).Enabled = info.CanApproval;
            ((interlockInfoGrid.Rows[rowNo].Cells[(int)eInterlockCol.Initial]) as EnabledButtonCell).Enabled = info.CanInitial;
		}

		/// <summary>
		/// Builds the text for one message box. It holds the completion message when isNormal is
		/// true; otherwise it holds the error-response and communication messages, separated by a
		/// blank line when both apply. Nothing is shown when isNormal is false and neither error
		/// flag is set.
		/// </summary>
		private void Judge(bool isNormal, bool isErrorRes, bool isComError)
		{
			StringBuilder buf = new StringBuilder();
			if (isNormal)
			{
				buf.AppendLine(Resources.ShutOffValveTool_Message_SetComplete);
			}
			else
			{
				if (isErrorRes)
				{
					buf.AppendLine(Resources.ShutOffValveTool_Message_ErrorResponse);
				}

				if (isComError)
				{
					if (buf.Length > 0) buf.AppendLine("");
					buf.AppendLine(Resources.ShutOffValveTool_Message_ComError);
				}
			}

			if (buf.Length > 0)
			{
				MessageBox.Show(buf.ToString());
			}
		}

		/// <summary>
		/// Disabling the whole form blocks all input while a worker runs, including the sort labels
		/// and the close button.
		/// </summary>
		private void SetEnability(bool isEnabled)
		{
			this.Enabled = isEnabled;
		}

		/// <summary>
		/// Disposes the designer container, which owns updateTimer, before the base form is
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterlockReleaseForm));
			this.checkAllButton = new Button();
			this.closeButton = new Button();
			this.updateTimer = new Timer(this.components);
			this.interlockInfoGrid = new DataGridView();
			this.headerLabel1 = new Label();
			this.headerLabel2 = new Label();
			this.headerLabel3 = new Label();
			this.headerLabel4 = new Label();
			this.headerLabel5 = new Label();
			this.headerLabel6 = new Label();
			this.headerLabel7 = new Label();
			this.sortByUnitNoLabel = new Label();
			this.headerLabel8 = new Label();
			this.headerLabel9 = new Label();
			this.sortBySvLabel = new Label();
			this.headerLabel10 = new Label();
			this.headerLabel11 = new Label();
			this.headerLabel12 = new Label();
			this.headerLabel13 = new Label();
			this.headerLabel14 = new Label();
			this.headerLabel15 = new Label();
			this.headerLabel16 = new Label();
			this.headerLabel17 = new Label();
			this.headerLabel18 = new Label();
			this.headerLabel19 = new Label();
			this.headerLabel20 = new Label();
			this.headerLabel21 = new Label();
			((System.ComponentModel.ISupportInitialize)(this.interlockInfoGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// checkAllButton
			// 
			resources.ApplyResources(this.checkAllButton, "checkAllButton");
			this.checkAllButton.Name = "checkAllButton";
			this.checkAllButton.UseVisualStyleBackColor = true;
			this.checkAllButton.Click += new System.EventHandler(this.CheckAllButton_Click);
			// 
			// closeButton
			// 
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.Name = "closeButton";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// updateTimer
			// 
			this.updateTimer.Interval = 300000;
			// 
			// interlockInfoGrid
			// 
			resources.ApplyResources(this.interlockInfoGrid, "interlockInfoGrid");
			this.interlockInfoGrid.AllowUserToAddRows = false;
			this.interlockInfoGrid.AllowUserToDeleteRows = false;
			this.interlockInfoGrid.AllowUserToResizeColumns = false;
			this.interlockInfoGrid.AllowUserToResizeRows = false;
			this.interlockInfoGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.interlockInfoGrid.ColumnHeadersVisible = false;
			this.interlockInfoGrid.MultiSelect = false;
			this.interlockInfoGrid.Name = "interlockInfoGrid";
			this.interlockInfoGrid.ReadOnly = true;
			this.interlockInfoGrid.RowHeadersVisible = false;
			this.interlockInfoGrid.RowTemplate.Height = 32;
			this.interlockInfoGrid.CellContentClick += new DataGridViewCellEventHandler(this.GridCellClickHandler);
			// 
			// headerLabel1
			// 
			resources.ApplyResources(this.headerLabel1, "headerLabel1");
			this.headerLabel1.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel1.Name = "headerLabel1";
			// 
			// headerLabel2
			// 
			resources.ApplyResources(this.headerLabel2, "headerLabel2");
			this.headerLabel2.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel2.Name = "headerLabel2";
			// 
			// headerLabel3
			// 
			resources.ApplyResources(this.headerLabel3, "headerLabel3");
			this.headerLabel3.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel3.Name = "headerLabel3";
			// 
			// headerLabel4
			// 
			resources.ApplyResources(this.headerLabel4, "headerLabel4");
			this.headerLabel4.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel4.Name = "headerLabel4";
			// 
			// headerLabel5
			// 
			resources.ApplyResources(this.headerLabel5, "headerLabel5");
			this.headerLabel5.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel5.Name = "headerLabel5";
			// 
			// headerLabel6
			// 
			resources.ApplyResources(this.headerLabel6, "headerLabel6");
			this.headerLabel6.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel6.Name = "headerLabel6";
			// 
			// headerLabel7
			// 
			resources.ApplyResources(this.headerLabel7, "headerLabel7");
			this.headerLabel7.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel7.Name = "headerLabel7";
			// 
			// sortByUnitNoLabel
			// 
			resources.ApplyResources(this.sortByUnitNoLabel, "sortByUnitNoLabel");
			this.sortByUnitNoLabel.BorderStyle = BorderStyle.FixedSingle;
			this.sortByUnitNoLabel.Name = "sortByUnitNoLabel";
			this.sortByUnitNoLabel.Click += new System.EventHandler(this.SortByUnitNoButton_Click);
			// 
			// headerLabel8
			// 
			resources.ApplyResources(this.headerLabel8, "headerLabel8");
			this.headerLabel8.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel8.Name = "headerLabel8";
			// 
			// headerLabel9
			// 
			resources.ApplyResources(this.headerLabel9, "headerLabel9");
			this.headerLabel9.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel9.Name = "headerLabel9";
			// 
			// sortBySvLabel
			// 
			resources.ApplyResources(this.sortBySvLabel, "sortBySvLabel");
			this.sortBySvLabel.BorderStyle = BorderStyle.FixedSingle;
			this.sortBySvLabel.Name = "sortBySvLabel";
			this.sortBySvLabel.Click += new System.EventHandler(this.SortBySvButton_Click);
			// 
			// headerLabel10
			// 
			resources.ApplyResources(this.headerLabel10, "headerLabel10");
			this.headerLabel10.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel10.Name = "headerLabel10";
			// 
			// headerLabel11
			// 
			resources.ApplyResources(this.headerLabel11, "headerLabel11");
			this.headerLabel11.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel11.Name = "headerLabel11";
			// 
			// headerLabel12
			// 
			resources.ApplyResources(this.headerLabel12, "headerLabel12");
			this.headerLabel12.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel12.Name = "headerLabel12";
			// 
			// headerLabel13
			// 
			resources.ApplyResources(this.headerLabel13, "headerLabel13");
			this.headerLabel13.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel13.Name = "headerLabel13";
			// 
			// headerLabel14
			// 
			resources.ApplyResources(this.headerLabel14, "headerLabel14");
			this.headerLabel14.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel14.Name = "headerLabel14";
			// 
			// headerLabel15
			// 
			resources.ApplyResources(this.headerLabel15, "headerLabel15");
			this.headerLabel15.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel15.Name = "headerLabel15";
			// 
			// headerLabel16
			// 
			resources.ApplyResources(this.headerLabel16, "headerLabel16");
			this.headerLabel16.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel16.Name = "headerLabel16";
			// 
			// headerLabel17
			// 
			resources.ApplyResources(this.headerLabel17, "headerLabel17");
			this.headerLabel17.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel17.Name = "headerLabel17";
			// 
			// headerLabel18
			// 
			resources.ApplyResources(this.headerLabel18, "headerLabel18");
			this.headerLabel18.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel18.Name = "headerLabel18";
			// 
			// headerLabel19
			// 
			resources.ApplyResources(this.headerLabel19, "headerLabel19");
			this.headerLabel19.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel19.Name = "headerLabel19";
			// 
			// headerLabel20
			// 
			resources.ApplyResources(this.headerLabel20, "headerLabel20");
			this.headerLabel20.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel20.Name = "headerLabel20";
			// 
			// headerLabel21
			// 
			resources.ApplyResources(this.headerLabel21, "headerLabel21");
			this.headerLabel21.BorderStyle = BorderStyle.FixedSingle;
			this.headerLabel21.Name = "headerLabel21";
			// 
			// InterlockReleaseForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.headerLabel21);
			this.Controls.Add(this.headerLabel20);
			this.Controls.Add(this.headerLabel19);
			this.Controls.Add(this.headerLabel18);
			this.Controls.Add(this.headerLabel17);
			this.Controls.Add(this.headerLabel14);
			this.Controls.Add(this.headerLabel15);
			this.Controls.Add(this.headerLabel16);
			this.Controls.Add(this.headerLabel13);
			this.Controls.Add(this.headerLabel12);
			this.Controls.Add(this.headerLabel11);
			this.Controls.Add(this.headerLabel10);
			this.Controls.Add(this.sortBySvLabel);
			this.Controls.Add(this.headerLabel9);
			this.Controls.Add(this.headerLabel8);
			this.Controls.Add(this.headerLabel1);
			this.Controls.Add(this.headerLabel2);
			this.Controls.Add(this.headerLabel3);
			this.Controls.Add(this.headerLabel4);
			this.Controls.Add(this.headerLabel5);
			this.Controls.Add(this.headerLabel6);
			this.Controls.Add(this.headerLabel7);
			this.Controls.Add(this.sortByUnitNoLabel);
			this.Controls.Add(this.interlockInfoGrid);
			this.Controls.Add(this.checkAllButton);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "InterlockReleaseForm";
			this.Shown += new System.EventHandler(this.InterlockReleaseFormShown);
			((System.ComponentModel.ISupportInitialize)(this.interlockInfoGrid)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
