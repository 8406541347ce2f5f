/*
 * Displays and refreshes the input/output contact states of one virtual address on a unit at a
 * given CD address, in a six-row grid with one read button per row. On load, the slot/contact
 * assignment is fetched on a background worker while a modal wait form blocks. On success the
 * entries for the virtual address are filtered, sorted and written into the grid; on failure a
 * message is shown and the form closes. Each read button maps by its array position to a grid row
 * and an entry in vdIOModelList, sends the monitor request that matches that entry's function
 * category, and writes the returned state back into the row. DisplayGrid has to run before any
 * button is clicked, because it sets vdIOModelList and enables the buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mlt = Selvaro.Framework.MaintenanceTool;
using MltNet = Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Properties = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public class OldVdInputOutputMonitorForm : Form
    {
        /// <summary>
        /// Number of data rows the form can show. It sizes both the row-label array and the button
        /// array, and slot i of each pairs with grid row Fixed + i.
        /// </summary>
        private const int FUNCTION_COUNT = 6;
        /// <summary>
        /// All device requests in this form go through this monitor, which is built on the shared
        /// MainProcess.mtNetLibrary.
        /// </summary>
        private MltNet.OldVdInputOutputMonitor monitor;
        /// <summary>
        /// Selects this form's entries from the slot list, is shown in hex in the header, indexes
        /// UnitAttributeInfo and is sent with cdAdr on every read request.
        /// </summary>
        private int virtualAddr;
        private int cdAdr;
        /// <summary>
        /// Assigned only when the assignment fetch succeeds; after a failed fetch the form closes
        /// without calling DisplayGrid.
        /// </summary>
        private MltNet.OldCdSlotList monitorSlots;
        /// <summary>
        /// Filtered and sorted entries from the last DisplayGrid call. Button slot i reads and
        /// updates entry i, and the list may hold more entries than the six displayed rows.
        /// </summary>
        private List<MltNet.OldVdInputOutputModel> vdIOModelList;
        private System.ComponentModel.IContainer components;
        private MenuStrip _menutop;
        private ToolStripMenuItem _menuAdjustFont;
        private GradientLabel _l_TopRed;
        private GradientLabel _l_TopBlue;
        private GradientLabel _l_Equipment;
        private GradientLabel _l_VdNo;
        private Button btn_Close;
        private C1.Win.C1FlexGrid.C1FlexGrid _gridvdIOModel;
        private Button _btnRfsmOpRead;
        private Button _btnAbnormalCodeRead;
        private Button _btnTrcRead;
        private Button _btnCdVdRead;
        private Button _btnGeneralInputRead;
        private Label _LrowIndex;
        private Label _LContactName;
        private Label _LUnitFunction;
        private Label _LInputOutputCategory;
        private Label _LState;
        private Label _LFunctionNo;
        private Button _btnOsfMonitorRead;
        private GradientLabel _lblFunctionNo;
        private GradientLabel _lblUnitFunctionNo;
        private GradientLabel _lblUnitNo;
        private GradientLabel _l_AbnormalCode;
        private Label[] LFunctionNo = new Label[FUNCTION_COUNT];
        private Button[] _btnFunctionBtn = new Button[FUNCTION_COUNT];

        public OldVdInputOutputMonitorForm(int virtualAddress, int cdAddress)
        {
            InitializeComponent();

            this.monitor = new MltNet.OldVdInputOutputMonitor(MainProcess.mtNetLibrary);
            this.virtualAddr = virtualAddress;
            this.cdAdr = cdAddress;
            
            // The slot order here fixes which row each label and button serves, with slot 0 being
            // the first data row.
            this.LFunctionNo[0] = this._LrowIndex;
            this.LFunctionNo[1] = this._LContactName;
            this.LFunctionNo[2] = this._LUnitFunction;
            this.LFunctionNo[3] = this._LInputOutputCategory;
            this.LFunctionNo[4] = this._LState;
            this.LFunctionNo[5] = this._LFunctionNo;

            // The click handler finds its index by position in this array, so reordering these
            // lines changes which entry a button reads.
            this._btnFunctionBtn[0] = this._btnRfsmOpRead;
            this._btnFunctionBtn[1] = this._btnTrcRead;
            this._btnFunctionBtn[2] = this._btnCdVdRead;
            this._btnFunctionBtn[3] = this._btnAbnormalCodeRead;
            this._btnFunctionBtn[4] = this._btnGeneralInputRead;
            this._btnFunctionBtn[5] = this._btnOsfMonitorRead;
        }

        /// <summary>
        /// Fetches the slot/contact assignment for cdAdr and returns whether it succeeded, blocking
        /// the UI behind a modal marquee wait form until the request ends.
        /// </summary>
        private bool GetMonitorSlotContactAssignment()
        {
            bool result = false;
            MltNet.OldCdSlotList monitorSlotsBuffer = new MltNet.OldCdSlotList();
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
                
            // The request runs off the UI thread while ShowDialog blocks this method. Invoke
            // marshals the close back to the UI thread, which ends ShowDialog and lets the code
            // below read result.
            BackgroundWorker thread = new BackgroundWorker();
            thread.DoWork += (obj, ev) =>
            {
                result = monitor.SendSlotContactAssignmentMonitor(this.cdAdr, out monitorSlotsBuffer);
                Invoke((MethodInvoker)(() =>
                {
                    waitForm.Close();
                    waitForm.Dispose();
                }));
            };
            thread.RunWorkerAsync();

            waitForm.ShowDialog(this);

            // On failure the previous monitorSlots value is kept and the buffer is discarded.
            if (result)
            {
                this.monitorSlots = monitorSlotsBuffer;
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the grid from monitorSlots, keeping only valid entries for virtualAddr in
        /// function-number order, and enables one button per filled row.
        /// </summary>
        private void DisplayGrid()
        {
            List<MltNet.OldVdInputOutputModel> temp = monitorSlots.SelectVd(virtualAddr);
            temp.RemoveAll(MltNet.OldVdInputOutputModel.IsNotValidForDisplay);
            temp.Sort(MltNet.OldVdInputOutputModel.CompareByFunctionNumber);
            // Every data row is cleared first so that rows beyond the new entry count show no
            // stale values. Its label is set to the window color, all five cells are emptied and
            // its button is disabled. The mapping rowIdx - 1 gives array slots 0 to 5 with one
            // fixed row and Rows.Count 7.
            for (int rowIdx = _gridvdIOModel.Rows.Fixed; rowIdx < _gridvdIOModel.Rows.Count; rowIdx++)
            {
                int functionIndex = rowIdx - 1;
                this.LFunctionNo[functionIndex].ForeColor = SystemColors.Window;
                this._gridvdIOModel[rowIdx, 0] = null;
                this._gridvdIOModel[rowIdx, 1] = null;
                this._gridvdIOModel[rowIdx, 2] = null;
                this._gridvdIOModel[rowIdx, 3] = null;
                this._gridvdIOModel[rowIdx, 4] = null;
                this._btnFunctionBtn[functionIndex].Enabled = false;
            }

            int maxIdx;
            // Caps filling at the grid size. With one fixed row and 7 rows, 3 entries give maxIdx
            // 4, so rows 1 to 3 are filled and rows 4 to 6 stay cleared; 9 entries give maxIdx 7
            // and only the first six are shown.
            if (_gridvdIOModel.Rows.Fixed + temp.Count < _gridvdIOModel.Rows.Count)
            {
                maxIdx = _gridvdIOModel.Rows.Fixed + temp.Count;
            }
            else
            {
                maxIdx = _gridvdIOModel.Rows.Count;
            }
            for (int cnt = _gridvdIOModel.Rows.Fixed; cnt < maxIdx; cnt++)
            {
                int functionIndex = cnt - 1;
                this.LFunctionNo[functionIndex].ForeColor = SystemColors.ControlText;
                // Slot and contact numbers appear as two-digit uppercase hex, so 10 becomes "0A",
                // followed by the IO category, function and state text.
                _gridvdIOModel[cnt, 0] = temp[functionIndex].SlotNumber.ToString("X2");
                _gridvdIOModel[cnt, 1] = temp[functionIndex].ContactNumber.ToString("X2");
                _gridvdIOModel[cnt, 2] = temp[functionIndex].Contact.FunctionIOCategoryToString();
                _gridvdIOModel[cnt, 3] = temp[functionIndex].Contact.FunctionToString();
                _gridvdIOModel[cnt, 4] = temp[functionIndex].StateToString();
                this._btnFunctionBtn[functionIndex].Enabled = true;
            }
            
            // Stored in the same order as the displayed rows, so that button slot i addresses the
            // entry shown in row Fixed + i.
            vdIOModelList = temp;
        }

        /// <summary>
        /// Sends the monitor request chosen by the function category of entry index, then refreshes
        /// column 4 of that row and returns whether the request succeeded. index must be a valid
        /// position in vdIOModelList.
        /// </summary>
        private bool MessageExecAndStateRefresh(int index)
        {
            Cursor.Current = Cursors.WaitCursor;

            bool result;
            MltNet.OldVdInputOutputModel.ContactState convertedState;
            int abnormalNumber = 0;
            int trcNumber = 0;
            switch (vdIOModelList[index].Contact.FunctionNumberToFuncCategory())
            {
                case MltNet.OldCdContact.FunctionCategory.OperationStatus:
                    result = monitor.SendVdOperationStatusMonitor(this.cdAdr, this.virtualAddr, out convertedState);
                    break;
                case MltNet.OldCdContact.FunctionCategory.AbnormalCode:
                    // Abnormal code and Trc use the same request and are told apart by the
                    // category argument. Both write to _l_AbnormalCode, either as two-digit
                    // decimal (7 becomes "07") or as the unknown-status text when the state is
                    // Unmount.
                    result = monitor.SendVdAbnormalCodeMonitor(this.cdAdr, this.virtualAddr, MltNet.OldCdContact.FunctionCategory.AbnormalCode, out convertedState, out abnormalNumber);
                    if (result)
                    {
                        if (convertedState == MltNet.OldVdInputOutputModel.ContactState.Unmount)
                        {
                            _l_AbnormalCode.Text = Mlt.Utility.PerfectWord.UnknownStatusString;
                        }
                        else
                        {
                            _l_AbnormalCode.Text = abnormalNumber.ToString("D2");
                        }
                    }
                    break;
                case MltNet.OldCdContact.FunctionCategory.Trc:
                    result = monitor.SendVdAbnormalCodeMonitor(this.cdAdr, this.virtualAddr, MltNet.OldCdContact.FunctionCategory.Trc, out convertedState, out trcNumber);
                    if (result)
                    {
                        if (convertedState == MltNet.OldVdInputOutputModel.ContactState.Unmount)
                        {
                            this._l_AbnormalCode.Text = Mlt.Utility.PerfectWord.UnknownStatusString;
                        }
                        else
                        {
                            this._l_AbnormalCode.Text = trcNumber.ToString("D2");
                        }
                    }
                    break;
                case MltNet.OldCdContact.FunctionCategory.GeneralInput:
                    result = this.monitor.SendVdGeneralInputMonitor(this.cdAdr, this.virtualAddr, out convertedState);
                    break;
                case MltNet.OldCdContact.FunctionCategory.OsfMonitor:
                    // OsfMonitor, FanMonitor and Op share one request, again selected by the
                    // category argument.
                    result = this.monitor.SendVdOperationMonitor(this.cdAdr, this.virtualAddr, MltNet.OldCdContact.FunctionCategory.OsfMonitor, out convertedState);
                    break;
                case MltNet.OldCdContact.FunctionCategory.FanMonitor:
                    result = this.monitor.SendVdOperationMonitor(this.cdAdr, this.virtualAddr, MltNet.OldCdContact.FunctionCategory.FanMonitor, out convertedState);
                    break;
                case MltNet.OldCdContact.FunctionCategory.Op:
                    result = this.monitor.SendVdOperationMonitor(this.cdAdr, this.virtualAddr, MltNet.OldCdContact.FunctionCategory.Op, out convertedState);
                    break;
                // Unhandled categories count as failure. Disable is assigned only to satisfy
                // definite assignment, since convertedState is not read when result is false.
                default:
                    result = false;
                    convertedState = MltNet.OldVdInputOutputModel.ContactState.Disable;
                    break;
            }

            if (result)
            {
                vdIOModelList[index].State = convertedState;
                _gridvdIOModel[_gridvdIOModel.Rows.Fixed + index, 4] = vdIOModelList[index].StateToString();
            }
            else
            {
                // On failure the state cell is emptied rather than left showing the previous
                // reading.
                _gridvdIOModel[_gridvdIOModel.Rows.Fixed + index, 4] = null;
            }

            Cursor.Current = Cursors.Default;

            return result;
        }

        /// <summary>
        /// Scales fonts and loads the assignment. On success it fills the header labels with the
        /// hex CD address, the unit attribute name and the hex virtual address, then draws the
        /// grid; on failure it shows a message and closes.
        /// </summary>
        private void OldVdInputOutputMonitorForm_Load(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);

            if (GetMonitorSlotContactAssignment())
            {
                this._lblUnitFunctionNo.Text = this.cdAdr.ToString("X2");
                this._l_TopRed.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.virtualAddr].AttributeName;
                this._l_VdNo.Text = this.virtualAddr.ToString("X2");

                DisplayGrid();
            }
            else
            {
                MessageBox.Show(this,
                    Properties.Resources.OldVdForm_Message_MonitorSlotContactAssignmentFailed11,
                    Properties.Resources.MainProcess_Dialog_Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                this.Close();
            }
        }

        /// <summary>
        /// Disables the clicked button while its request runs, then re-enables it whether or not
        /// the read succeeded.
        /// </summary>
        private void _btnReadFunctionBtn_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }
            button.Enabled = false;
            // The resulting index addresses vdIOModelList and must lie within that list. It is
            // the button's slot, which matches grid row Fixed + index.
            int index = Array.IndexOf(this._btnFunctionBtn, button);
            if (!MessageExecAndStateRefresh(index))
            {
                // The dialog result is not checked, so OK and Cancel both just dismiss it.
                MessageBox.Show(this,
                    Properties.Resources.Message_ResponseNothing,
                    Properties.Resources.Message_Title,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Exclamation);
            }
            button.Enabled = true;
        }

        private void _btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OldVdInputOutputMonitorForm_Menu_Click(object sender, EventArgs e)
        {
            MainProcess.SetMenuToolStripFont(this);
        }

        /// <summary>
        /// Disposes the designer container along with the form when disposing is true.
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
        /// Builds the fixed layout: a 7-row read-only grid with no sorting, resizing or dragging,
        /// six row labels on the left and six read buttons on the right. The labels and buttons
        /// line up with the grid rows at 28-pixel steps. It also wires Load, close, the menu and
        /// all six read buttons to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OldVdInputOutputMonitorForm));
            this._menutop = new System.Windows.Forms.MenuStrip();
            this._menuAdjustFont = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Close = new System.Windows.Forms.Button();
            this._gridvdIOModel = new C1.Win.C1FlexGrid.C1FlexGrid();
            this._btnRfsmOpRead = new System.Windows.Forms.Button();
            this._btnTrcRead = new System.Windows.Forms.Button();
            this._btnCdVdRead = new System.Windows.Forms.Button();
            this._btnAbnormalCodeRead = new System.Windows.Forms.Button();
            this._btnGeneralInputRead = new System.Windows.Forms.Button();
            this._LrowIndex = new System.Windows.Forms.Label();
            this._LContactName = new System.Windows.Forms.Label();
            this._LUnitFunction = new System.Windows.Forms.Label();
            this._LInputOutputCategory = new System.Windows.Forms.Label();
            this._LState = new System.Windows.Forms.Label();
            this._LFunctionNo = new System.Windows.Forms.Label();
            this._btnOsfMonitorRead = new System.Windows.Forms.Button();
            this._lblFunctionNo = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this._l_AbnormalCode = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this._lblUnitFunctionNo = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this._lblUnitNo = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this._l_TopRed = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this._l_TopBlue = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this._l_Equipment = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this._l_VdNo = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.GradientLabel();
            this._menutop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridvdIOModel)).BeginInit();
            this.SuspendLayout();
            // 
            // menutop
            // 
            this._menutop.Font = new System.Drawing.Font("MS Gothic", 9F);
            this._menutop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuAdjustFont});
            this._menutop.Location = new System.Drawing.Point(0, 0);
            this._menutop.Name = "_menutop";
            this._menutop.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this._menutop.Size = new System.Drawing.Size(743, 24);
            this._menutop.TabIndex = 156;
            this._menutop.Text = "menuStrip1";
            // 
            // menuAdjustFont
            // 
            this._menuAdjustFont.Name = "_menuAdjustFont";
            this._menuAdjustFont.Size = new System.Drawing.Size(42, 18);
            this._menuAdjustFont.Text = "ÉÅÉjÉÖÅ[";
            this._menuAdjustFont.Click += OldVdInputOutputMonitorForm_Menu_Click;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(557, 334);
            this.btn_Close.Name = "_btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(152, 38);
            this.btn_Close.TabIndex = 0;
            this.btn_Close.Text = "ï¬è¡";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // gridvdIOModel
            // 
            this._gridvdIOModel.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this._gridvdIOModel.AllowEditing = false;
            this._gridvdIOModel.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this._gridvdIOModel.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this._gridvdIOModel.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            this._gridvdIOModel.ColumnInfo = resources.GetString("_gridvdIOModel.ColumnInfo");
            this._gridvdIOModel.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(112));
            this._gridvdIOModel.Font = new System.Drawing.Font("MS Gothic", 16F);
            this._gridvdIOModel.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this._gridvdIOModel.Location = new System.Drawing.Point(104, 105);
            this._gridvdIOModel.Name = "_gridvdIOModel";
            this._gridvdIOModel.Rows.Count = 7;
            this._gridvdIOModel.Rows.DefaultSize = 28;
            this._gridvdIOModel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this._gridvdIOModel.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this._gridvdIOModel.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this._gridvdIOModel.Size = new System.Drawing.Size(555, 201);
            this._gridvdIOModel.StyleInfo = resources.GetString("_gridvdIOModel.StyleInfo");
            this._gridvdIOModel.TabIndex = 196;
            this._gridvdIOModel.TabStop = false;
            this._gridvdIOModel.UseCompatibleTextRendering = true;
            // 
            // btnRfsmOpRead
            // 
            this._btnRfsmOpRead.Location = new System.Drawing.Point(663, 135);
            this._btnRfsmOpRead.Name = "_btnRfsmOpRead";
            this._btnRfsmOpRead.Size = new System.Drawing.Size(66, 28);
            this._btnRfsmOpRead.TabIndex = 1;
            this._btnRfsmOpRead.Tag = "5";
            this._btnRfsmOpRead.Text = "ì«çû";
            this._btnRfsmOpRead.UseVisualStyleBackColor = true;
            this._btnRfsmOpRead.Click += _btnReadFunctionBtn_Click;
            // 
            // btnTrcRead
            // 
            this._btnTrcRead.Location = new System.Drawing.Point(663, 163);
            this._btnTrcRead.Name = "_btnTrcRead";
            this._btnTrcRead.Size = new System.Drawing.Size(66, 28);
            this._btnTrcRead.TabIndex = 2;
            this._btnTrcRead.Tag = "24";
            this._btnTrcRead.Text = "ì«çû";
            this._btnTrcRead.UseVisualStyleBackColor = true;
            this._btnTrcRead.Click += _btnReadFunctionBtn_Click;
            // 
            // btnCdVdRead
            // 
            this._btnCdVdRead.Location = new System.Drawing.Point(663, 191);
            this._btnCdVdRead.Name = "_btnCdVdRead";
            this._btnCdVdRead.Size = new System.Drawing.Size(66, 28);
            this._btnCdVdRead.TabIndex = 3;
            this._btnCdVdRead.Tag = "25";
            this._btnCdVdRead.Text = "ì«çû";
            this._btnCdVdRead.UseVisualStyleBackColor = true;
            this._btnCdVdRead.Click += _btnReadFunctionBtn_Click;
            // 
            // btnAbnormalCodeRead
            // 
            this._btnAbnormalCodeRead.Location = new System.Drawing.Point(663, 219);
            this._btnAbnormalCodeRead.Name = "_btnAbnormalCodeRead";
            this._btnAbnormalCodeRead.Size = new System.Drawing.Size(66, 28);
            this._btnAbnormalCodeRead.TabIndex = 4;
            this._btnAbnormalCodeRead.Tag = "23";
            this._btnAbnormalCodeRead.Text = "ì«çû";
            this._btnAbnormalCodeRead.UseVisualStyleBackColor = true;
            this._btnAbnormalCodeRead.Click += _btnReadFunctionBtn_Click;
            // 
            // btnGeneralInputRead
            // 
            this._btnGeneralInputRead.Location = new System.Drawing.Point(663, 247);
            this._btnGeneralInputRead.Name = "_btnGeneralInputRead";
            this._btnGeneralInputRead.Size = new System.Drawing.Size(66, 28);
            this._btnGeneralInputRead.TabIndex = 5;
            this._btnGeneralInputRead.Tag = "30";
            this._btnGeneralInputRead.Text = "ì«çû";
            this._btnGeneralInputRead.UseVisualStyleBackColor = true;
            this._btnGeneralInputRead.Click += _btnReadFunctionBtn_Click;
            // 
            // LrowIndex
            // 
            this._LrowIndex.Location = new System.Drawing.Point(37, 135);
            this._LrowIndex.Name = "_LrowIndex";
            this._LrowIndex.Size = new System.Drawing.Size(59, 28);
            this._LrowIndex.TabIndex = 202;
            this._LrowIndex.Text = "ÇP";
            this._LrowIndex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LContactName
            // 
            this._LContactName.Location = new System.Drawing.Point(37, 163);
            this._LContactName.Name = "_LContactName";
            this._LContactName.Size = new System.Drawing.Size(59, 28);
            this._LContactName.TabIndex = 203;
            this._LContactName.Text = "ÇQ";
            this._LContactName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LUnitFunction
            // 
            this._LUnitFunction.Location = new System.Drawing.Point(37, 191);
            this._LUnitFunction.Name = "_LUnitFunction";
            this._LUnitFunction.Size = new System.Drawing.Size(59, 28);
            this._LUnitFunction.TabIndex = 204;
            this._LUnitFunction.Text = "ÇR";
            this._LUnitFunction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LInputOutputCategory
            // 
            this._LInputOutputCategory.Location = new System.Drawing.Point(37, 219);
            this._LInputOutputCategory.Name = "_LInputOutputCategory";
            this._LInputOutputCategory.Size = new System.Drawing.Size(59, 28);
            this._LInputOutputCategory.TabIndex = 205;
            this._LInputOutputCategory.Text = "ÇS";
            this._LInputOutputCategory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LState
            // 
            this._LState.Location = new System.Drawing.Point(37, 247);
            this._LState.Name = "_LState";
            this._LState.Size = new System.Drawing.Size(59, 28);
            this._LState.TabIndex = 206;
            this._LState.Text = "ÇT";
            this._LState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LFunctionNo
            // 
            this._LFunctionNo.Location = new System.Drawing.Point(37, 275);
            this._LFunctionNo.Name = "_LFunctionNo";
            this._LFunctionNo.Size = new System.Drawing.Size(59, 28);
            this._LFunctionNo.TabIndex = 207;
            this._LFunctionNo.Text = "ÇU";
            this._LFunctionNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOsfMonitorRead
            // 
            this._btnOsfMonitorRead.Location = new System.Drawing.Point(663, 275);
            this._btnOsfMonitorRead.Name = "_btnOsfMonitorRead";
            this._btnOsfMonitorRead.Size = new System.Drawing.Size(66, 28);
            this._btnOsfMonitorRead.TabIndex = 6;
            this._btnOsfMonitorRead.Tag = "27";
            this._btnOsfMonitorRead.Text = "ì«çû";
            this._btnOsfMonitorRead.UseVisualStyleBackColor = true;
            this._btnOsfMonitorRead.Click += _btnReadFunctionBtn_Click;
            // 
            // lblFunctionNo
            // 
            this._lblFunctionNo.BackColor = System.Drawing.SystemColors.Window;
            this._lblFunctionNo.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this._lblFunctionNo.Font = new System.Drawing.Font("MS Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this._lblFunctionNo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._lblFunctionNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lblFunctionNo.Location = new System.Drawing.Point(505, 46);
            this._lblFunctionNo.Name = "_lblFunctionNo";
            this._lblFunctionNo.Size = new System.Drawing.Size(101, 30);
            this._lblFunctionNo.TabIndex = 212;
            this._lblFunctionNo.Text = "çsèàóùî‘çÜ";
            this._lblFunctionNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AbnormalCode
            // 
            this._l_AbnormalCode.BackColor = System.Drawing.SystemColors.Window;
            this._l_AbnormalCode.BackColor2 = System.Drawing.SystemColors.Window;
            this._l_AbnormalCode.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._l_AbnormalCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._l_AbnormalCode.Location = new System.Drawing.Point(606, 46);
            this._l_AbnormalCode.Name = "_l_AbnormalCode";
            this._l_AbnormalCode.Size = new System.Drawing.Size(70, 30);
            this._l_AbnormalCode.TabIndex = 211;
            this._l_AbnormalCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnitFunctionNo
            // 
            this._lblUnitFunctionNo.BackColor = System.Drawing.SystemColors.Window;
            this._lblUnitFunctionNo.BackColor2 = System.Drawing.SystemColors.Window;
            this._lblUnitFunctionNo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._lblUnitFunctionNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lblUnitFunctionNo.Location = new System.Drawing.Point(96, 46);
            this._lblUnitFunctionNo.Name = "_lblUnitFunctionNo";
            this._lblUnitFunctionNo.Size = new System.Drawing.Size(70, 30);
            this._lblUnitFunctionNo.TabIndex = 209;
            this._lblUnitFunctionNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnitNo
            // 
            this._lblUnitNo.BackColor = System.Drawing.SystemColors.Window;
            this._lblUnitNo.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this._lblUnitNo.Font = new System.Drawing.Font("MS Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this._lblUnitNo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._lblUnitNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lblUnitNo.Location = new System.Drawing.Point(16, 46);
            this._lblUnitNo.Name = "_lblUnitNo";
            this._lblUnitNo.Size = new System.Drawing.Size(80, 30);
            this._lblUnitNo.TabIndex = 210;
            this._lblUnitNo.Text = "ÉÜÉjÉbÉgî‘çÜ";
            this._lblUnitNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_TopRed
            // 
            this._l_TopRed.BackColor = System.Drawing.SystemColors.Window;
            this._l_TopRed.BackColor2 = System.Drawing.SystemColors.Window;
            this._l_TopRed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._l_TopRed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._l_TopRed.Location = new System.Drawing.Point(252, 46);
            this._l_TopRed.Name = "_l_TopRed";
            this._l_TopRed.Size = new System.Drawing.Size(70, 30);
            this._l_TopRed.TabIndex = 162;
            this._l_TopRed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_TopBlue
            // 
            this._l_TopBlue.BackColor = System.Drawing.SystemColors.Window;
            this._l_TopBlue.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this._l_TopBlue.Font = new System.Drawing.Font("MS Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this._l_TopBlue.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._l_TopBlue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._l_TopBlue.Location = new System.Drawing.Point(172, 46);
            this._l_TopBlue.Name = "_l_TopBlue";
            this._l_TopBlue.Size = new System.Drawing.Size(80, 30);
            this._l_TopBlue.TabIndex = 163;
            this._l_TopBlue.Text = "èÛë‘ä°éq";
            this._l_TopBlue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_Equipment
            // 
            this._l_Equipment.BackColor = System.Drawing.SystemColors.Window;
            this._l_Equipment.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this._l_Equipment.Font = new System.Drawing.Font("MS Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this._l_Equipment.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._l_Equipment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._l_Equipment.Location = new System.Drawing.Point(328, 46);
            this._l_Equipment.Name = "_l_Equipment";
            this._l_Equipment.Size = new System.Drawing.Size(101, 30);
            this._l_Equipment.TabIndex = 161;
            this._l_Equipment.Text = "ëŒè€ã@ä÷î‘çÜ";
            this._l_Equipment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // l_VdNo
            // 
            this._l_VdNo.BackColor = System.Drawing.SystemColors.Window;
            this._l_VdNo.BackColor2 = System.Drawing.SystemColors.Window;
            this._l_VdNo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this._l_VdNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._l_VdNo.Location = new System.Drawing.Point(429, 46);
            this._l_VdNo.Name = "_l_VdNo";
            this._l_VdNo.Size = new System.Drawing.Size(70, 30);
            this._l_VdNo.TabIndex = 160;
            this._l_VdNo.Text = "ì‡âJ";
            this._l_VdNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OldVdInputOutputMonitorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(743, 378);
            this.ControlBox = false;
            this.Controls.Add(this._lblFunctionNo);
            this.Controls.Add(this._l_AbnormalCode);
            this.Controls.Add(this._lblUnitFunctionNo);
            this.Controls.Add(this._lblUnitNo);
            this.Controls.Add(this._btnOsfMonitorRead);
            this.Controls.Add(this._LFunctionNo);
            this.Controls.Add(this._LState);
            this.Controls.Add(this._LInputOutputCategory);
            this.Controls.Add(this._LUnitFunction);
            this.Controls.Add(this._LContactName);
            this.Controls.Add(this._LrowIndex);
            this.Controls.Add(this._btnGeneralInputRead);
            this.Controls.Add(this._btnAbnormalCodeRead);
            this.Controls.Add(this._btnCdVdRead);
            this.Controls.Add(this._btnTrcRead);
            this.Controls.Add(this._btnRfsmOpRead);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this._l_TopRed);
            this.Controls.Add(this._l_TopBlue);
            this.Controls.Add(this._l_Equipment);
            this.Controls.Add(this._l_VdNo);
            this.Controls.Add(this._menutop);
            this.Controls.Add(this._gridvdIOModel);
            this.Font = new System.Drawing.Font("MS Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OldVdInputOutputMonitorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "É‚ÉjÉ^Å[ÅóVDì¸èoóÕ";
            this.Load += new System.EventHandler(this.OldVdInputOutputMonitorForm_Load);
            this._menutop.ResumeLayout(false);
            this._menutop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridvdIOModel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
