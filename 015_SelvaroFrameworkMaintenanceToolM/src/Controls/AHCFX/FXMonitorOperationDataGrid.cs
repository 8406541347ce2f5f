/*
 * Edits a fixed table of 100 I/O rows, where each row pairs an IONo with a monitor/operation
 * choice, an analog/digital type, a display format from FXDisplayFormatTable, optional lower and
 * upper limits and a Modbus address string. Row index equals IONo, because InitRows writes i into
 * the IONo cell of row i, and the validation code uses IONo as a row index when painting cells.
 * The grid cells are the working copy. After an edit, paste or combo change, the row's SettingList
 * entry is removed and rebuilt from the cells by UpdateMonitorOperation. UpdateItemColumns then
 * greys out the columns that cannot be filled yet, and UpdateGridStatus paints invalid or
 * duplicate settings pink, sets IsAvailable and raises SettingChanged. Initialize must run before
 * any other member, because it creates the lists, dictionaries, styles, rows and combo editors
 * that the rest relies on.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHCFX;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHCFX
{
    public partial class FXMonitorOperationDataGrid : AbstractFlexGrid
    {
        /// <summary>
        /// Number of data rows InitRows adds below the header row, so IONo values run from 1 to
        /// 100.
        /// </summary>
        private const int MinRowCount = 100;
        /// <summary>
        /// MaxLength given to the Modbus cell editor in OnSetupEditor.
        /// </summary>
        private const int MaxMaxLength = 10;

        /// <summary>
        /// Column order of the grid. Each value is cast straight to a column index, and InitCols
        /// sets the column count to the number of members, which is 7.
        /// </summary>
        public enum ColumnIndex
        {
            IONo,
            MonitorOperation,
            AnalogDigital,
            DisplayFormat,
            Lower,
            Upper,
            Modbus
        }

        public delegate void OnSettingChanged();

        public delegate void OnSelectionChanged();

        /// <summary>
        /// Raised at the end of UpdateGridStatus, after IsAvailable has been recomputed. The call
        /// checks for a null handler.
        /// </summary>
        public event OnSettingChanged SettingChanged;

        /// <summary>
        /// Raised when the selection mode or the copied records may have changed. The calls in this
        /// class invoke it without a null check, so a handler has to be attached before the grid is
        /// clicked, entered or used for Copy and Cut.
        /// </summary>
        public event OnSelectionChanged SelectionChanged;

        /// <summary>
        /// Settings for rows that have a monitor/operation choice; a row left at None has no entry.
        /// The edit paths remove an IONo's entries before adding a new one, and SetSettingData
        /// reads this list to fill the grid.
        /// </summary>
        public List<FXDisplayFormatTable.Model> SettingList { get; set; }

        /// <summary>
        /// Records taken by Copy or Cut, in the order of Rows.Selected. A row without a setting is
        /// kept as an empty model, so pasting it also clears the target row.
        /// </summary>
        public List<FXDisplayFormatTable.Model> CopiedRecordList { get; private set; }

        /// <summary>
        /// Maps each monitor/operation value to the text shown in its combo and cell. None maps to
        /// an empty string, so an empty cell reads back as None.
        /// </summary>
        public Dictionary<FXDisplayFormatTable.Model.MoniOpeEnum, string> MonitorOperationItems { get; private set; }

        /// <summary>
        /// Same mapping for analog/digital. GetCurrentAnalogDigital turns the cell text back into
        /// the enum value.
        /// </summary>
        public Dictionary<FXDisplayFormatTable.Model.AnaDigiEnum, string> AnalogDigitalItems { get; private set; }

        /// <summary>
        /// False when IsAvailableSetting or IsAvailableRedundantSetting found a problem in the last
        /// UpdateGridStatus run.
        /// </summary>
        public bool IsAvailable { get; private set; }

        /// <summary>
        /// A left click on a data row's IONo cell switches to ListBox mode, so whole rows can be
        /// selected for Copy, Cut, Paste and Delete. A click in another column or on the header
        /// returns to Default mode, and other mouse buttons leave the mode unchanged.
        /// </summary>
        protected override void OnBeforeMouseDown(C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
        {
            base.OnBeforeMouseDown(e);

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (HitTest(e.X, e.Y).Column != (int)ColumnIndex.IONo || HitTest(e.X, e.Y).Row == 0)
            {
                SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Default;

                SelectionChanged();

                return;
            }

            // Moving the cursor into the IONo column can scroll the grid. TopRow is saved and
            // restored around that change, and only then does the clicked row become current.
            if (Col != (int)ColumnIndex.IONo)
            {
                var row = HitTest(e.X, e.Y).Row;

                var topRow = TopRow;

                Col = (int)ColumnIndex.IONo;

                TopRow = topRow;

                Row = row;
            }

            SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;

            SelectionChanged();
        }

        /// <summary>
        /// The cell button opens FXSelectAddressForm on MntCommon.DeepCopy of the row's setting, so
        /// cancelling leaves the setting as it was. On OK the chosen list goes both into the cell,
        /// as text from FXCommon.GetAddressFromList, and into the model. Grey cells and rows
        /// without a setting do nothing.
        /// </summary>
        protected override void OnCellButtonClick(C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            base.OnCellButtonClick(e);

            if (GetCellStyle(e.Row, e.Col) != null && GetCellStyle(e.Row, e.Col).BackColor == Color.Gray)
            {
                return;
            }

            var formatModel = GetPositionData(e.Row);

            if (formatModel == null)
            {
                return;
            }

            var selectAddressForm = new FXSelectAddressForm(MntCommon.DeepCopy(formatModel));

            if (selectAddressForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            SetData(Row, Col, FXCommon.GetAddressFromList(selectAddressForm.AddressList));

            formatModel.ModbusAddressList = selectAddressForm.AddressList;

            // Cell and model were both updated above, so the entry is not rebuilt here before the
            // row is restyled and validated.
            UpdateItemColumns();

            UpdateGridStatus();
        }

        /// <summary>
        /// Leaving the IONo column drops back to Default selection mode. Entering a DisplayFormat
        /// cell rebuilds its combo so that it offers only formats matching the row's current
        /// monitor/operation and analog/digital values.
        /// </summary>
        protected override void OnEnterCell(EventArgs e)
        {
            base.OnEnterCell(e);

            if (Col != (int)ColumnIndex.IONo)
            {
                SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Default;

                SelectionChanged();
            }

            if (Col == (int)ColumnIndex.DisplayFormat && Row >= 1)
            {
                InitDisplayFormatCombo(GetCurrentMonitorOperation(Row), GetCurrentAnalogDigital(Row));
            }
        }

        /// <summary>
        /// Grey cells are the ones UpdateItemColumn has locked; cancelling the edit keeps them
        /// read-only.
        /// </summary>
        protected override void OnStartEdit(C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            base.OnStartEdit(e);

            if (GetCellStyle(e.Row, e.Col) != null && GetCellStyle(e.Row, e.Col).BackColor == Color.Gray)
            {
                e.Cancel = true;

                return;
            }
        }

        /// <summary>
        /// Only the Lower, Upper and Modbus columns are handled here. The combo columns commit
        /// through their SelectedIndexChanged handlers instead.
        /// </summary>
        protected override void OnValidateEdit(C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            base.OnValidateEdit(e);

            var data = string.Empty;

            switch ((ColumnIndex)e.Col)
            {
                case ColumnIndex.Lower:
                case ColumnIndex.Upper:
                    // The cell value is turned into text the way the editor shows it, so an
                    // unchanged entry can be detected. NaN means the cell is empty and compares as
                    // an empty string.
                    data = double.IsNaN(GetData(e.Row, e.Col, double.NaN)) ? string.Empty : GetData(e.Row, e.Col, double.NaN).ToString();
                    break;
                case ColumnIndex.Modbus:
                    data = GetData(e.Row, e.Col, string.Empty);
                    break;
                default:
                    return;
            }

            // Every data row has an IONo from InitRows, so the parse succeeds for rows 1 to 100.
            var ioNo = int.Parse(GetData(e.Row, (int)ColumnIndex.IONo, string.Empty));

            // Even when the text is unchanged, the row's entry is rebuilt and the grid is
            // revalidated.
            if (Editor.Text == data)
            {
                SettingList.RemoveAll(x => x.IONo == ioNo);

                UpdateMonitorOperation(e.Row);

                UpdateItemColumns();

                UpdateGridStatus();

                return;
            }

            // An emptied editor clears the cell. Otherwise EditInit or EditModbus checks the text;
            // on failure they clear the cell and show a message, so afterwards the cell holds the
            // value to keep.
            if (string.IsNullOrEmpty(Editor.Text))
            {
                SetData(e.Row, e.Col, null);
            }
            else
            {
                switch ((ColumnIndex)e.Col)
                {
                    case ColumnIndex.Lower:
                    case ColumnIndex.Upper:
                        {
                            EditInit();
                            break;
                        }
                    case ColumnIndex.Modbus:
                        {
                            EditModbus();
                            break;
                        }
                }
            }

            // EditInit and EditModbus change the existing model only to run its checks. That entry
            // is removed here and rebuilt from the cells, so the cell value is what the setting
            // ends up with.
            SettingList.RemoveAll(x => x.IONo == ioNo);

            UpdateMonitorOperation(e.Row);

            UpdateItemColumns();

            UpdateGridStatus();
        }

        /// <summary>
        /// Sets the editor's length limit before editing starts. Rows without a setting keep
        /// whatever limit the editor already had.
        /// </summary>
        protected override void OnSetupEditor(C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            base.OnSetupEditor(e);

            switch ((ColumnIndex)e.Col)
            {
                case ColumnIndex.Lower:
                case ColumnIndex.Upper:
                    {
                        var formatModel = GetPositionData(e.Row);

                        if (formatModel == null)
                        {
                            return;
                        }

                        var textBox = (TextBox)Editor;

                        // One extra character is allowed for a minus sign when RangeLower is
                        // negative. For example, RangeUpper 1000 and RangeLower -1000 give 4 + 1 =
                        // 5 characters.
                        var count = Math.Sign(formatModel.RangeLower) == -1 ? 1 : 0;

                        textBox.MaxLength = formatModel.RangeUpper.ToString().Length + count;

                        break;
                    }
                case ColumnIndex.Modbus:
                    {
                        if (GetPositionData(e.Row) == null)
                        {
                            return;
                        }

                        var textBox = (TextBox)Editor;

                        textBox.MaxLength = MaxMaxLength;

                        break;
                    }
            }
        }

        /// <summary>
        /// Must be called once before the grid is used. Order matters: the dictionaries fill the
        /// combo editors, and the named styles must exist before UpdateItemColumns applies them.
        /// </summary>
        public void Initialize()
        {
            SettingList = new List<FXDisplayFormatTable.Model>();

            CopiedRecordList = new List<FXDisplayFormatTable.Model>();

            IsAvailable = true;

            MonitorOperationItems = new Dictionary<FXDisplayFormatTable.Model.MoniOpeEnum, string>();

            MonitorOperationItems.Add(FXDisplayFormatTable.Model.MoniOpeEnum.None, string.Empty);

            MonitorOperationItems.Add(FXDisplayFormatTable.Model.MoniOpeEnum.Monitor, MessageManager.GetMessage(MessageManager.MessageCode.M01502));

            MonitorOperationItems.Add(FXDisplayFormatTable.Model.MoniOpeEnum.Operation, MessageManager.GetMessage(MessageManager.MessageCode.M01503));

            AnalogDigitalItems = new Dictionary<FXDisplayFormatTable.Model.AnaDigiEnum, string>();

            AnalogDigitalItems.Add(FXDisplayFormatTable.Model.AnaDigiEnum.None, string.Empty);

            AnalogDigitalItems.Add(FXDisplayFormatTable.Model.AnaDigiEnum.Analog, MessageManager.GetMessage(MessageManager.MessageCode.M01505));

            AnalogDigitalItems.Add(FXDisplayFormatTable.Model.AnaDigiEnum.Digital, MessageManager.GetMessage(MessageManager.MessageCode.M01506));

            // Styles are named after their colour so SetCellStyle can refer to them by
            // Color.X.Name. Grey marks cells that OnStartEdit and OnCellButtonClick refuse, and
            // light pink marks cells the checks reject.
            Styles.Add(Color.White.Name).BackColor = Color.White;
            Styles.Add(Color.Gray.Name).BackColor = Color.Gray;
            Styles.Add(Color.LightPink.Name).BackColor = Color.LightPink;
            
            InitCols();

            InitRows();

            InitMonitorOperationCombo();

            InitAnalogDigitalCombo();

            UpdateItemColumns();

            SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Default;

            // Starts on the first data row, in the IONo column.
            Select(1, 0);
        }

        /// <summary>
        /// Redraws the grid from the current SettingList. Row contents and the copied records are
        /// reset first, and every record's IsChanged is set to the opposite of isMonitor.
        /// </summary>
        public void SetSettingData(bool isMonitor)
        {
            CopiedRecordList = new List<FXDisplayFormatTable.Model>();

            InitRows();

            // Each record is written to the row whose index equals its IONo, which relies on row i
            // holding IONo i.
            foreach (var record in SettingList)
            {
                UpdateRecordData(record.IONo, record);

                record.IsChanged = !isMonitor;
            }

            UpdateItemColumns();

            UpdateGridStatus();

            SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Default;

            SelectionChanged();

            Select(1, 0);
        }

        /// <summary>
        /// Deep copies are stored, so later edits to the rows do not change what will be pasted.
        /// Selected rows without a setting are kept as empty models.
        /// </summary>
        public void Copy()
        {
            if (Rows.Selected.Count == 0)
            {
                return;
            }

            CopiedRecordList = new List<FXDisplayFormatTable.Model>();

            foreach (C1.Win.C1FlexGrid.Row row in Rows.Selected)
            {
                var formatModel = GetPositionData(row.Index);

                if (formatModel == null)
                {
                    CopiedRecordList.Add(new FXDisplayFormatTable.Model());
                }
                else
                {
                    CopiedRecordList.Add(MntCommon.DeepCopy(formatModel));
                }
            }

            SelectionChanged();
        }

        /// <summary>
        /// Works like Copy, but each selected row is also cleared and its SettingList entry
        /// removed.
        /// </summary>
        public void Cut()
        {
            if (Rows.Selected.Count == 0)
            {
                return;
            }

            CopiedRecordList = new List<FXDisplayFormatTable.Model>();

            foreach (C1.Win.C1FlexGrid.Row row in Rows.Selected)
            {
                var formatModel = GetPositionData(row.Index);

                if (formatModel == null)
                {
                    CopiedRecordList.Add(new FXDisplayFormatTable.Model());
                }
                else
                {
                    CopiedRecordList.Add(MntCommon.DeepCopy(formatModel));
                }

                var ioNo = int.Parse(GetData(row.Index, (int)ColumnIndex.IONo, string.Empty));

                SettingList.RemoveAll(x => x.IONo == ioNo);

                UpdateRecordData(row.Index, new FXDisplayFormatTable.Model());
            }

            SelectionChanged();

            UpdateItemColumns();

            UpdateGridStatus();
        }

        /// <summary>
        /// Writes the copied records into consecutive rows starting at the current row, whatever
        /// rows are selected. The copied IONo is not used, because each row's entry is rebuilt from
        /// its cells with the target row's IONo. Pasting stops at the last row: with 100 data rows,
        /// three records pasted at row 99 fill rows 99 and 100, and the third is dropped.
        /// </summary>
        public void Paste()
        {
            if (Rows.Selected.Count == 0)
            {
                return;
            }

            int row = Row;

            foreach (var formatModel in CopiedRecordList)
            {
                UpdateRecordData(row, formatModel);

                var ioNo = int.Parse(GetData(row, (int)ColumnIndex.IONo, string.Empty));

                SettingList.RemoveAll(x => x.IONo == ioNo);

                // A pasted record whose monitor/operation reads back as None gets no entry, so the
                // target row ends up without a setting.
                UpdateMonitorOperation(row);

                if (Rows.Count - 1 <= row)
                {
                    break;
                }

                row++;
            }

            UpdateItemColumns();

            UpdateGridStatus();
        }

        /// <summary>
        /// Clears every selected row and removes its SettingList entry. The copied records are left
        /// as they are.
        /// </summary>
        public void Delete()
        {
            if (Rows.Selected.Count == 0)
            {
                return;
            }

            foreach (C1.Win.C1FlexGrid.Row row in Rows.Selected)
            {
                var ioNo = int.Parse(GetData(row.Index, (int)ColumnIndex.IONo, string.Empty));

                SettingList.RemoveAll(x => x.IONo == ioNo);

                UpdateRecordData(row.Index, new FXDisplayFormatTable.Model());
            }

            UpdateItemColumns();

            UpdateGridStatus();
        }

        /// <summary>
        /// The Modbus column gets its own string style, keyed by ModbusStyle.ToString(), which
        /// carries that style's combo list and right alignment.
        /// </summary>
        private void InitCols()
        {
            Cols.Count = Enum.GetValues(typeof(ColumnIndex)).Length;

            Cols[(int)ColumnIndex.IONo].Width = 90;

            Cols[(int)ColumnIndex.MonitorOperation].Width = 67;

            Cols[(int)ColumnIndex.AnalogDigital].Width = 110;

            Cols[(int)ColumnIndex.DisplayFormat].Width = 308;

            Cols[(int)ColumnIndex.Lower].Width = 140;

            Cols[(int)ColumnIndex.Upper].Width = 140;

            Cols[(int)ColumnIndex.Modbus].Width = 130;

            Styles.Add(ModbusStyle.ToString());

            Styles[ModbusStyle.ToString()].DataType = typeof(string);

            Styles[ModbusStyle.ToString()].ComboList = ModbusStyle.ComboList;

            Cols[(int)ColumnIndex.Modbus].Style = Styles[ModbusStyle.ToString()];

            Cols[(int)ColumnIndex.Modbus].Style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
        }

        /// <summary>
        /// Setting Rows.Count to 1 drops every data row and keeps the header, so calling this again
        /// blanks the whole table before 100 rows are added again with IONo 1 to 100.
        /// </summary>
        private void InitRows()
        {
            Rows.Count = 1;

            Rows.Count += MinRowCount;

            Rows.DefaultSize = 21;

            for (int i = 1; i < Rows.Count; i++)
            {
                SetData(i, (int)ColumnIndex.IONo, i.ToString());
            }
        }

        /// <summary>
        /// The combo lists the dictionary texts. Its SelectedIndexChanged handler, not
        /// OnValidateEdit, commits the choice.
        /// </summary>
        private void InitMonitorOperationCombo()
        {
            var combo = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };

            combo.SelectedIndexChanged += MonitorOperationCbo_SelectedIndexChanged;

            foreach (var item in MonitorOperationItems.Values)
            {
                combo.Items.Add(item);
            }

            Cols[(int)ColumnIndex.MonitorOperation].Editor = combo;
        }

        private void InitAnalogDigitalCombo()
        {
            var combo = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };

            combo.SelectedIndexChanged += DataTypeCbo_SelectedIndexChanged;

            foreach (var item in AnalogDigitalItems.Values)
            {
                combo.Items.Add(item);
            }

            Cols[(int)ColumnIndex.AnalogDigital].Editor = combo;
        }

        /// <summary>
        /// Lists an empty first item, then the name of every FXDisplayFormatTable entry whose
        /// monitor/operation and analog/digital both match the given values.
        /// </summary>
        private void InitDisplayFormatCombo(FXDisplayFormatTable.Model.MoniOpeEnum monitorOperation, FXDisplayFormatTable.Model.AnaDigiEnum analogDigital)
        {
            var combo = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };

            combo.SelectedIndexChanged += DisplayFormatCbo_SelectedIndexChanged;

            combo.Items.Add(string.Empty);

            FXDisplayFormatTable.TableData.ForEach(x =>
            {
                if (x.MonitorOperation == monitorOperation && x.AnalogDigital == analogDigital)
                {
                    combo.Items.Add(x.Name);
                }
            });

            Cols[(int)ColumnIndex.DisplayFormat].Editor = combo;
        }

        /// <summary>
        /// For each data row, finds the first step the user still has to fill. No monitor/operation
        /// locks everything after it, no analog/digital locks the format and values, and no format
        /// locks the values. A complete Operation + Analog row unlocks the limits and Modbus; any
        /// other complete row unlocks Modbus only.
        /// </summary>
        private void UpdateItemColumns()
        {
            for (int i = 1; i < Rows.Count; i++)
            {
                if (string.IsNullOrEmpty(GetData(i, (int)ColumnIndex.MonitorOperation, string.Empty)))
                {
                    UpdateItemColumn(i, ColumnIndex.MonitorOperation);

                    continue;
                }

                if (string.IsNullOrEmpty(GetData(i, (int)ColumnIndex.AnalogDigital, string.Empty)))
                {
                    UpdateItemColumn(i, ColumnIndex.AnalogDigital);

                    continue;
                }

                if (string.IsNullOrEmpty(GetData(i, (int)ColumnIndex.DisplayFormat, string.Empty)))
                {
                    UpdateItemColumn(i, ColumnIndex.DisplayFormat);

                    continue;
                }

                if (GetCurrentMonitorOperation(i) == FXDisplayFormatTable.Model.MoniOpeEnum.Operation && GetCurrentAnalogDigital(i) == FXDisplayFormatTable.Model.AnaDigiEnum.Analog)
                {
                    UpdateItemColumn(i, ColumnIndex.Upper);

                    continue;
                }

                UpdateItemColumn(i, ColumnIndex.Modbus);
            }
        }

        /// <summary>
        /// Returns the SettingList entry for the row's IONo, or null when the row has no setting.
        /// If several entries share the IONo, Find returns the first one.
        /// </summary>
        private FXDisplayFormatTable.Model GetPositionData(int row)
        {
            var ioNo = int.Parse(GetData(row, (int)ColumnIndex.IONo, string.Empty));

            return SettingList.Find(x => x.IONo == ioNo);
        }

        /// <summary>
        /// The cell text must be one of the dictionary values, or First throws; an empty cell gives
        /// None.
        /// </summary>
        private FXDisplayFormatTable.Model.MoniOpeEnum GetCurrentMonitorOperation(int row)
        {
            var monitorOperation = GetData(row, (int)ColumnIndex.MonitorOperation, string.Empty);

            return MonitorOperationItems.First(x => x.Value == monitorOperation).Key;
        }

        private FXDisplayFormatTable.Model.AnaDigiEnum GetCurrentAnalogDigital(int row)
        {
            var analogDigital = GetData(row, (int)ColumnIndex.AnalogDigital, string.Empty);

            return AnalogDigitalItems.First(x => x.Value == analogDigital).Key;
        }

        /// <summary>
        /// Writes a record into a row's cells without touching SettingList. Non-empty Lower and
        /// Upper strings must parse as double because they are stored as numbers; empty strings
        /// leave the cells empty.
        /// </summary>
        private void UpdateRecordData(int row, FXDisplayFormatTable.Model record)
        {
            SetData(row, (int)ColumnIndex.MonitorOperation, MonitorOperationItems[record.MonitorOperation]);

            SetData(row, (int)ColumnIndex.AnalogDigital, AnalogDigitalItems[record.AnalogDigital]);

            SetData(row, (int)ColumnIndex.DisplayFormat, record.Name);

            if (string.IsNullOrEmpty(record.Lower))
            {
                SetData(row, (int)ColumnIndex.Lower, null);
            }
            else
            {
                SetData(row, (int)ColumnIndex.Lower, double.Parse(record.Lower));
            }

            if (string.IsNullOrEmpty(record.Upper))
            {
                SetData(row, (int)ColumnIndex.Upper, null);
            }
            else
            {
                SetData(row, (int)ColumnIndex.Upper, double.Parse(record.Upper));
            }

            SetData(row, (int)ColumnIndex.Modbus, FXCommon.GetAddressFromList(record.ModbusAddressList));
        }

        /// <summary>
        /// Builds a new SettingList entry from the row's cells; callers remove the old entry first.
        /// A row with no monitor/operation gets no entry. Rows missing analog/digital or a display
        /// format still get a partial entry, so IsAvailableSetting can mark the missing cell pink.
        /// </summary>
        private void UpdateMonitorOperation(int row)
        {
            if (GetCurrentMonitorOperation(row) == FXDisplayFormatTable.Model.MoniOpeEnum.None)
            {
                return;
            }

            var formatModel = new FXDisplayFormatTable.Model();

            var ioNo = int.Parse(GetData(row, (int)ColumnIndex.IONo, string.Empty));

            formatModel.IONo = ioNo;

            formatModel.MonitorOperation = GetCurrentMonitorOperation(row);

            formatModel.IsChanged = true;

            if (GetCurrentAnalogDigital(row) == FXDisplayFormatTable.Model.AnaDigiEnum.None)
            {
                SettingList.Add(formatModel);

                return;
            }

            formatModel.AnalogDigital = GetCurrentAnalogDigital(row);

            var formatName = GetData(row, (int)ColumnIndex.DisplayFormat, string.Empty);

            if (string.IsNullOrEmpty(formatName))
            {
                SettingList.Add(formatModel);

                return;
            }

            // The format is matched on MonitorOperation and Name only. If no entry matches, the
            // row is added as a partial row without a display format, like the ones above.
            var tableModel = FXDisplayFormatTable.TableData.Find(x => x.MonitorOperation == formatModel.MonitorOperation && x.Name == formatName);

            if (tableModel == null)
            {
                SettingList.Add(formatModel);

                return;
            }

            // The row's values are set on the result of MntCommon.DeepCopy, not on the table entry
            // itself.
            formatModel = tableModel;

            var copiedModel = MntCommon.DeepCopy(formatModel);

            copiedModel.IONo = ioNo;

            copiedModel.MonitorOperation = GetCurrentMonitorOperation(row);

            copiedModel.AnalogDigital = GetCurrentAnalogDigital(row);

            copiedModel.IsChanged = true;

            // Empty limit cells read as NaN and leave the table entry's Lower and Upper in place.
            var lower = GetData(row, (int)ColumnIndex.Lower, double.NaN);

            if (!double.IsNaN(lower))
            {
                copiedModel.Lower = lower.ToString();
            }

            var upper = GetData(row, (int)ColumnIndex.Upper, double.NaN);

            if (!double.IsNaN(upper))
            {
                copiedModel.Upper = upper.ToString();
            }

            var modbus = GetData(row, (int)ColumnIndex.Modbus, string.Empty);

            // The Modbus cell text is parsed back into an address list even when it is empty.
            copiedModel.ModbusAddressList = FXCommon.GetAddressListFromString(modbus);

            SettingList.Add(copiedModel);
        }

        /// <summary>
        /// Colours one row for the step chosen by UpdateItemColumns and clears the values of the
        /// columns that step locks. IONo and MonitorOperation are reset to white first, which also
        /// removes pink marks left by an earlier check; UpdateGridStatus repaints any that still
        /// apply.
        /// </summary>
        private void UpdateItemColumn(int row, ColumnIndex columnIndex)
        {
            SetCellStyle(row, (int)ColumnIndex.IONo, Color.White.Name);

            SetCellStyle(row, (int)ColumnIndex.MonitorOperation, Color.White.Name);

            switch (columnIndex)
            {
                case ColumnIndex.MonitorOperation:
                    {
                        SetData(row, (int)ColumnIndex.AnalogDigital, string.Empty);

                        SetData(row, (int)ColumnIndex.DisplayFormat, string.Empty);

                        SetData(row, (int)ColumnIndex.Lower, null);

                        SetData(row, (int)ColumnIndex.Upper, null);

                        SetData(row, (int)ColumnIndex.Modbus, string.Empty);

                        SetCellStyle(row, (int)ColumnIndex.AnalogDigital, Color.Gray.Name);

                        SetCellStyle(row, (int)ColumnIndex.DisplayFormat, Color.Gray.Name);

                        SetCellStyle(row, (int)ColumnIndex.Lower, Color.Gray.Name);

                        SetCellStyle(row, (int)ColumnIndex.Upper, Color.Gray.Name);

                        SetCellStyle(row, (int)ColumnIndex.Modbus, Color.Gray.Name);

                        break;
                    }
                case ColumnIndex.AnalogDigital:
                    {
                        SetData(row, (int)ColumnIndex.DisplayFormat, string.Empty);

                        SetData(row, (int)ColumnIndex.Lower, null);

                        SetData(row, (int)ColumnIndex.Upper, null);

                        SetData(row, (int)ColumnIndex.Modbus, string.Empty);

                        SetCellStyle(row, (int)ColumnIndex.AnalogDigital, Color.White.Name);

                        SetCellStyle(row, (int)ColumnIndex.DisplayFormat, Color.Gray.Name);

                        SetCellStyle(row, (int)ColumnIndex.Lower, Color.Gray.Name);

                        SetCellStyle(row, (int)ColumnIndex.Upper, Color.Gray.Name);

                        SetCellStyle(row, (int)ColumnIndex.Modbus, Color.Gray.Name);

                        break;
                    }
                case ColumnIndex.DisplayFormat:
                    {
                        SetData(row, (int)ColumnIndex.Lower, null);

                        SetData(row, (int)ColumnIndex.Upper, null);

                        SetData(row, (int)ColumnIndex.Modbus, string.Empty);

                        SetCellStyle(row, (int)ColumnIndex.AnalogDigital, Color.White.Name);

                        SetCellStyle(row, (int)ColumnIndex.DisplayFormat, Color.White.Name);

                        SetCellStyle(row, (int)ColumnIndex.Lower, Color.Gray.Name);

                        SetCellStyle(row, (int)ColumnIndex.Upper, Color.Gray.Name);

                        SetCellStyle(row, (int)ColumnIndex.Modbus, Color.Gray.Name);

                        break;
                    }
                // The limit step keeps every value and unlocks every column.
                case ColumnIndex.Lower:
                case ColumnIndex.Upper:
                    {
                        SetCellStyle(row, (int)ColumnIndex.AnalogDigital, Color.White.Name);

                        SetCellStyle(row, (int)ColumnIndex.DisplayFormat, Color.White.Name);

                        SetCellStyle(row, (int)ColumnIndex.Lower, Color.White.Name);

                        SetCellStyle(row, (int)ColumnIndex.Upper, Color.White.Name);

                        SetCellStyle(row, (int)ColumnIndex.Modbus, Color.White.Name);

                        break;
                    }
                // The limit cells are greyed here, but their values are not cleared.
                case ColumnIndex.Modbus:
                    {
                        SetCellStyle(row, (int)ColumnIndex.AnalogDigital, Color.White.Name);

                        SetCellStyle(row, (int)ColumnIndex.DisplayFormat, Color.White.Name);

                        SetCellStyle(row, (int)ColumnIndex.Lower, Color.Gray.Name);

                        SetCellStyle(row, (int)ColumnIndex.Upper, Color.Gray.Name);

                        SetCellStyle(row, (int)ColumnIndex.Modbus, Color.White.Name);

                        break;
                    }
            }
        }

        /// <summary>
        /// Because &amp;= on bool does not short-circuit, the duplicate check always runs and
        /// paints its cells even when the first check has already failed.
        /// </summary>
        private void UpdateGridStatus()
        {
            IsAvailable = IsAvailableSetting();

            IsAvailable &= IsAvailableRedundantSetting();

            SettingChanged?.Invoke();
        }

        /// <summary>
        /// Validates a limit typed into the current row. Text that is not a number is rejected with
        /// E02832 for Lower or E02834 for Upper, and the message shows the allowed range as
        /// RangeLower～RangeUpper. A number is stored on the model and checked. If it is accepted,
        /// it goes through MntCommon.FloorDouble with UpperPoint and is written back to both the
        /// editor and the cell.
        /// </summary>
        private void EditInit()
        {
            var formatModel = GetPositionData(Row);

            if (!double.TryParse(Editor.Text, out var number))
            {
                Editor.Text = string.Empty;

                SetData(Row, Col, null);

                MessageForm.Show(Col == (int)ColumnIndex.Lower ? MessageForm.MessageCode.E02832 : MessageForm.MessageCode.E02834, $"{formatModel.RangeLower}～{formatModel.RangeUpper}");

                return;
            }

            switch ((ColumnIndex)Col)
            {
                case ColumnIndex.Lower:
                    {
                        formatModel.Lower = number.ToString();

                        if (formatModel.IsAvailableLower(out var isInconsistency))
                        {
                            Editor.Text = MntCommon.FloorDouble(number, formatModel.UpperPoint).ToString();

                            SetData(Row, Col, double.Parse(Editor.Text));
                        }
                        else
                        {
                            Editor.Text = string.Empty;

                            SetData(Row, Col, null);

                            // isInconsistency chooses between the message that shows the allowed
                            // range and the one without it.
                            if (isInconsistency)
                            {
                                MessageForm.Show(MessageForm.MessageCode.E02804, $"{formatModel.RangeLower}～{formatModel.RangeUpper}");
                            }
                            else
                            {
                                MessageForm.Show(MessageForm.MessageCode.E02805);
                            }
                        }

                        break;
                    }
                case ColumnIndex.Upper:
                    {
                        formatModel.Upper = number.ToString();

                        if (formatModel.IsAvailableUpper(out var isInconsistency))
                        {
                            Editor.Text = MntCommon.FloorDouble(number, formatModel.UpperPoint).ToString();

                            SetData(Row, Col, double.Parse(Editor.Text));
                        }
                        else
                        {
                            Editor.Text = string.Empty;

                            SetData(Row, Col, null);

                            if (isInconsistency)
                            {
                                MessageForm.Show(MessageForm.MessageCode.E02806, $"{formatModel.RangeLower}～{formatModel.RangeUpper}");
                            }
                            else
                            {
                                MessageForm.Show(MessageForm.MessageCode.E02807);
                            }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Parses the text into an address list, checks it on the row's model and, if it is
        /// accepted, rewrites the text in the form FXCommon.GetAddressFromList produces.
        /// </summary>
        private void EditModbus()
        {
            if (string.IsNullOrEmpty(Editor.Text))
            {
                SetData(Row, Col, null);
            }
            else
            {
                var formatModel = GetPositionData(Row);

                var tempAddressList = FXCommon.GetAddressListFromString(Editor.Text);

                formatModel.ModbusAddressList = tempAddressList;

                if (formatModel.IsAvailableModbus)
                {
                    Editor.Text = FXCommon.GetAddressFromList(tempAddressList);

                    SetData(Row, Col, Editor.Text);
                }
                else
                {
                    Editor.Text = string.Empty;

                    SetData(Row, Col, null);

                    // A SettingModbusCount of 3 gets its own message. Otherwise the message shows
                    // ModbusRange split at '-', with each half read as hexadecimal; for example
                    // "0010-00FF" is shown as "16 ～ 255".
                    if (formatModel.SettingModbusCount == 3)
                    {
                        MessageForm.Show(MessageForm.MessageCode.E02808);
                    }
                    else
                    {
                        var splitStrArray = formatModel.ModbusRange.Split('-');

                        var message = string.Format("{0} ～ {1}", Convert.ToInt32(splitStrArray[0], 16), Convert.ToInt32(splitStrArray[1], 16));

                        MessageForm.Show(MessageForm.MessageCode.E02809, $"{message}");
                    }
                }
            }
        }

        /// <summary>
        /// Checks each entry in turn and paints the failing cell pink, using IONo as the row index.
        /// A missing analog/digital value or display format ends the checks for that entry, but a
        /// Modbus failure does not. Only Operation + Analog entries have their limits checked.
        /// Returns true when SettingList is null or every entry passes.
        /// </summary>
        private bool IsAvailableSetting()
        {
            if (SettingList == null)
            {
                return true;
            }

            var result = true;

            SettingList.ForEach(x =>
            {
                var ioNo = x.IONo;

                if (x.AnalogDigital == FXDisplayFormatTable.Model.AnaDigiEnum.None)
                {
                    SetCellStyle(ioNo, (int)ColumnIndex.AnalogDigital, Color.LightPink.Name);

                    result = false;

                    return;
                }

                if (string.IsNullOrEmpty(x.Name))
                {
                    SetCellStyle(ioNo, (int)ColumnIndex.DisplayFormat, Color.LightPink.Name);

                    result = false;

                    return;
                }

                if (!x.IsAvailableModbus)
                {
                    SetCellStyle(ioNo, (int)ColumnIndex.Modbus, Color.LightPink.Name);

                    result = false;
                }

                if (x.MonitorOperation != FXDisplayFormatTable.Model.MoniOpeEnum.Operation || x.AnalogDigital != FXDisplayFormatTable.Model.AnaDigiEnum.Analog)
                {
                    return;
                }

                if (!x.IsAvailableLower(out var isInconsistency))
                {
                    result = false;

                    SetCellStyle(ioNo, (int)ColumnIndex.Lower, Color.LightPink.Name);
                }

                // The out variable isInconsistency is reused here, and its value is not read.
                if (x.IsAvailableUpper(out isInconsistency))
                {
                    return;
                }

                result = false;

                SetCellStyle(ioNo, (int)ColumnIndex.Upper, Color.LightPink.Name);
            });

            return result;
        }

        /// <summary>
        /// FXDisplayFormatTable.IsRedundantSettings reports groups of IONo values. Every row in a
        /// group is painted pink across its columns, and the limit cells too for Operation + Analog
        /// rows. Returns false whenever any group is reported.
        /// </summary>
        private bool IsAvailableRedundantSetting()
        {
            if (!FXDisplayFormatTable.IsRedundantSettings(SettingList, out var redundantIONoList))
            {
                return true;
            }

            redundantIONoList.ForEach(x =>
            {
                x.ForEach(y =>
                {
                    var row = y;

                    SetCellStyle(row, (int)ColumnIndex.IONo, Color.LightPink.Name);

                    SetCellStyle(row, (int)ColumnIndex.MonitorOperation, Color.LightPink.Name);

                    SetCellStyle(row, (int)ColumnIndex.AnalogDigital, Color.LightPink.Name);

                    SetCellStyle(row, (int)ColumnIndex.DisplayFormat, Color.LightPink.Name);

                    SetCellStyle(row, (int)ColumnIndex.Modbus, Color.LightPink.Name);

                    // Each reported IONo needs an entry in SettingList here, because the result is
                    // used without a null check.
                    var formatModel = GetPositionData(row);

                    if (formatModel.MonitorOperation != FXDisplayFormatTable.Model.MoniOpeEnum.Operation || formatModel.AnalogDigital != FXDisplayFormatTable.Model.AnaDigiEnum.Analog)
                    {
                        return;
                    }

                    SetCellStyle(row, (int)ColumnIndex.Lower, Color.LightPink.Name);

                    SetCellStyle(row, (int)ColumnIndex.Upper, Color.LightPink.Name);
                });
            });

            return false;
        }

        /// <summary>
        /// Commits a monitor/operation choice. The handler fires on every selection change, so it
        /// returns when the text already matches the cell.
        /// </summary>
        private void MonitorOperationCbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).Text == GetData(Row, Col, string.Empty))
            {
                return;
            }

            // Choosing the empty item also clears the analog/digital and format cells. Choosing
            // another operation keeps them, so UpdateMonitorOperation may find a format with the
            // same name for the new operation.
            if (string.IsNullOrEmpty(((ComboBox)sender).Text))
            {
                SetData(Row, (int)ColumnIndex.AnalogDigital, string.Empty);

                SetData(Row, (int)ColumnIndex.DisplayFormat, string.Empty);
            }

            SetData(Row, (int)ColumnIndex.MonitorOperation, ((ComboBox)sender).Text);

            SetData(Row, (int)ColumnIndex.Lower, null);

            SetData(Row, (int)ColumnIndex.Upper, null);

            SetData(Row, (int)ColumnIndex.Modbus, string.Empty);

            var ioNo = int.Parse(GetData(Row, (int)ColumnIndex.IONo, string.Empty));

            SettingList.RemoveAll(x => x.IONo == ioNo);

            UpdateMonitorOperation(Row);

            var formatModel = GetPositionData(Row);

            // On an Operation + Analog row, a format with a non-zero CommandNo starts with its
            // InitialLower and InitialUpper, written to both the cell and the model.
            if (formatModel != null && formatModel.MonitorOperation == FXDisplayFormatTable.Model.MoniOpeEnum.Operation && formatModel.AnalogDigital == FXDisplayFormatTable.Model.AnaDigiEnum.Analog && formatModel.CommandNo != 0)
            {
                SetData(Row, (int)ColumnIndex.Lower, formatModel.InitialLower);

                SetData(Row, (int)ColumnIndex.Upper, formatModel.InitialUpper);

                formatModel.Lower = formatModel.InitialLower.ToString();

                formatModel.Upper = formatModel.InitialUpper.ToString();
            }

            UpdateItemColumns();

            UpdateGridStatus();
        }

        /// <summary>
        /// Commits an analog/digital choice. The format, limit and Modbus cells are cleared because
        /// the format list depends on this value, and the entry is then rebuilt without a format.
        /// </summary>
        private void DataTypeCbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).Text == GetData(Row, Col, string.Empty))
            {
                return;
            }

            SetData(Row, (int)ColumnIndex.AnalogDigital, ((ComboBox)sender).Text);

            SetData(Row, (int)ColumnIndex.DisplayFormat, string.Empty);

            SetData(Row, (int)ColumnIndex.Lower, null);

            SetData(Row, (int)ColumnIndex.Upper, null);

            SetData(Row, (int)ColumnIndex.Modbus, string.Empty);

            var ioNo = int.Parse(GetData(Row, (int)ColumnIndex.IONo, string.Empty));

            SettingList.RemoveAll(x => x.IONo == ioNo);

            UpdateMonitorOperation(Row);

            UpdateItemColumns();

            UpdateGridStatus();
        }

        /// <summary>
        /// Commits a display format. The limit cells are not cleared before the rebuild, so earlier
        /// limits carry into the new entry unless they are replaced below.
        /// </summary>
        private void DisplayFormatCbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).Text == GetData(Row, Col, string.Empty))
            {
                return;
            }

            SetData(Row, (int)ColumnIndex.DisplayFormat, ((ComboBox)sender).Text);

            SetData(Row, (int)ColumnIndex.Modbus, string.Empty);

            var ioNo = int.Parse(GetData(Row, (int)ColumnIndex.IONo, string.Empty));

            SettingList.RemoveAll(x => x.IONo == ioNo);

            UpdateMonitorOperation(Row);

            // Not null here, because this column is only editable once the row has a
            // monitor/operation value, and UpdateMonitorOperation then always adds an entry.
            var formatModel = GetPositionData(Row);

            // A CommandNo of 0 leaves the limit cells as they were.
            if (formatModel.CommandNo == 0)
            {
                UpdateItemColumns();

                UpdateGridStatus();

                return;
            }

            // Any other combination clears the limits, since only Operation + Analog rows use
            // them.
            if (formatModel.MonitorOperation == FXDisplayFormatTable.Model.MoniOpeEnum.Operation && formatModel.AnalogDigital == FXDisplayFormatTable.Model.AnaDigiEnum.Analog)
            {
                SetData(Row, (int)ColumnIndex.Lower, formatModel.InitialLower);

                SetData(Row, (int)ColumnIndex.Upper, formatModel.InitialUpper);

                formatModel.Lower = formatModel.InitialLower.ToString();

                formatModel.Upper = formatModel.InitialUpper.ToString();
            }
            else
            {
                SetData(Row, (int)ColumnIndex.Lower, null);

                SetData(Row, (int)ColumnIndex.Upper, null);
            }

            UpdateItemColumns();

            UpdateGridStatus();
        }
    }
}
