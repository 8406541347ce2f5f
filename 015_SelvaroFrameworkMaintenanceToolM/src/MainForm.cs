/*
 * Builds and drives the address board of the main window: 254 button-style check boxes, one per
 * unit address, laid out either as one ten-column table (catalog view) or as two tables split at
 * address 130 (classic view), plus a system-diagram view drawn into a picture box. Address-search
 * events arrive through handlers that marshal onto the UI thread with Invoke and call Completed,
 * which labels each address button, fills the individual-info grids and the connection grid, and
 * colours or blinks the button from its operation status. When every search has finished, the form
 * either releases its controls, starts operation monitoring through StartMonitor, or replays a
 * click on the address being searched. SetMSOK and SetMSRelease lock and unlock the board and flip
 * _isMtSettingDone, which decides whether Completed repaints a button's status colour.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using Command = Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    internal partial class MainForm : Form
    {
        #region メソッド

        /// <summary>
        /// Creates the address controls but does not position them; CatalogAddressArrangement or
        /// ClassicAddressArrangement must run afterwards, and both index lstControlAddress by
        /// address and lstListBoardAddress by address / 10, so this method must run first and run
        /// only once.
        /// </summary>
        private void CreateAddressControls()
        {
            Point a = new Point(38, 25);
            SuspendLayout();

            for (int i = 0; i < 254; i++)
            {
                // A row label is made for every tenth address (0, 10, ..., 250), which gives 26
                // labels, one per ten-address row.
                if (i % 10 == 0)
                {
                    System.Windows.Forms.Label lblUnit = new System.Windows.Forms.Label();

                    lblUnit.Parent = pnlMsg;

                    lblUnit.Font = new Font(Resources.MainForm_025, 12F);
                    lblUnit.TextAlign = ContentAlignment.MiddleRight;
                    lblUnit.Text = i.ToString();
                    // The name is the current method's name plus the index, so the row label, the
                    // check box and the column headers built for the same index all get the same
                    // name.
                    lblUnit.Name = MethodBase.GetCurrentMethod().Name + i.ToString();
                    lblUnit.Tag = i;

                    lblUnit.Parent.Controls.Add(lblUnit);
                    lblUnit.BringToFront();

                    // The label's index in lstListBoardAddress equals i / 10, e.g. the label for
                    // address 40 lands at index 4.
                    lstListBoardAddress.Add(lblUnit);
                }

                // One check box is created for every address 0..253; its Tag holds the address as
                // a boxed int, which ReSetMSRelease casts back and Completed parses from text.
                NotSelectableCheckBox chkUnit = new NotSelectableCheckBox();

                chkUnit.Appearance = Appearance.Button;

                chkUnit.Parent = pnlMsg;

                chkUnit.Name = MethodBase.GetCurrentMethod().Name + i.ToString();
                chkUnit.Font = new Font(Resources.MainForm_025, 10F);
                chkUnit.TextAlign = ContentAlignment.MiddleCenter;
                chkUnit.Tag = i;
                chkUnit.TabStop = false;

                chkUnit.Parent.Controls.Add(chkUnit);
                chkUnit.BringToFront();


                // Clicking a button runs the per-unit action, and hovering over it shows its
                // diagram.
                chkUnit.Click += UnitCheckBox_Click;
                chkUnit.MouseHover += UnitCheckBox_ShowDiagram;


                // The index in lstControlAddress equals the address, which DisplayCellLayout and
                // callOptionStart rely on when they index the list by address.
                lstControlAddress.Add(chkUnit);
            }

            // Ten column headers 0..9 are placed at x = 38 + 42 * i, the same 42-pixel pitch the
            // arrangement methods use for cells, so header 3 sits at x = 164 over every address
            // ending in 3.
            for (int i = 0; i < 10; i++)
            {
                System.Windows.Forms.Label lblTitle = new System.Windows.Forms.Label();
                lblTitle.AutoSize = false;

                lblTitle.Size = new Size(42, 21);
                lblTitle.Location = new Point(38 + (42 * i), 0);

                lblTitle.Font = new Font(Resources.MainForm_025, 12F);
                lblTitle.TextAlign = ContentAlignment.MiddleCenter;
                lblTitle.Text = i.ToString();
                lblTitle.Tag = i;
                lblTitle.Visible = true;

                lblTitle.Parent = pnlTitle;
                lblTitle.Name = MethodBase.GetCurrentMethod().Name + i.ToString();

                lblTitle.Parent.Controls.Add(lblTitle);
                lblTitle.BringToFront();
                lstTitleAddress.Add(lblTitle);

                System.Windows.Forms.Label lblTitleCatalog = new System.Windows.Forms.Label();
                lblTitleCatalog.AutoSize = false;

                lblTitleCatalog.Size = new Size(42, 21);
                lblTitleCatalog.Location = new Point(38 + (42 * i), 0);

                lblTitleCatalog.Font = new Font(Resources.MainForm_025, 12F);
                lblTitleCatalog.TextAlign = ContentAlignment.MiddleCenter;
                lblTitleCatalog.Text = i.ToString();
                lblTitleCatalog.Tag = i;
                lblTitleCatalog.Visible = true;

                lblTitleCatalog.Parent = pnlClassicCheckboard;
                lblTitleCatalog.Name = MethodBase.GetCurrentMethod().Name + i.ToString();

                lblTitleCatalog.Parent.Controls.Add(lblTitleCatalog);
                lblTitleCatalog.BringToFront();

                // The size and location are set a second time after the label joins its parent
                // panel, leaving a final height of 24.
                lblTitleCatalog.Size = new Size(42, 24);
                lblTitleCatalog.Location = new Point(38 + (42 * i), 0);
                lstTitleCatalog.Add(lblTitleCatalog);
            }
            ResumeLayout(true);

            // Integer cast truncates the result, e.g. with a zero scroll margin 1150 / 5.5 =
            // 209.09 gives 209.
            _itemMaxHight = (int)((1150 + pnlMsg.AutoScrollMargin.Height) / 5.5);
        }

        /// <summary>
        /// Applies the current displayMode. The board is hidden while it changes, and any diagram
        /// panel from an earlier switch is disposed first, so leaving the diagram view removes it.
        /// The search button is re-enabled up front and disabled again only for the diagram view.
        /// </summary>
        private void SwitchAddressControlVisibility()
        {
            SuspendLayout();
            pnlMsg.Visible = false;
            if (_systemDiagramPanel != null) { _systemDiagramPanel.Dispose(); }

            btnAddressSearch.Enabled = true;
            switch (displayMode)
            {
                case DisplayMode.CatalogView:
                    CatalogAddressArrangement();
                    pnlCatalogCheckboard.Visible = true;
                    pnlClassicCheckboard.Visible = false;
                    pnlTitle.Width = 458;

                    // Every column header is shown at y = 3 over its column, using its Tag as the
                    // column number.
                    foreach (Label Title in lstTitleAddress)
                    {
                        Title.Size = new Size(42, 24);
                        Title.Location = new Point(38 + (42 * (int)Title.Tag), 3);
                        Title.Visible = true;
                    }
                    pnlMsg.Visible = true;
                    rdoCatalogView.Checked = true;
                    rdoClassicView.Checked = false;
                    rdoSystemDiagramView.Checked = false;
                    break;

                case DisplayMode.ClassicView:
                    ClassicAddressArrangement();
                    pnlCatalogCheckboard.Visible = true;
                    pnlClassicCheckboard.Visible = true;
                    foreach (Label Title in lstTitleAddress)
                    {
                        Title.Size = new Size(42, 24);
                        Title.Location = new Point(38 + (42 * (int)Title.Tag), 3);
                    }
                    pnlMsg.Visible = true;
                    rdoCatalogView.Checked = false;
                    rdoClassicView.Checked = true;
                    rdoSystemDiagramView.Checked = false;
                    break;
                // The diagram view builds a new panel and picture box on each switch. The image is
                // drawn once here, so it shows the model as it stood at the moment of switching.
                case DisplayMode.SystemDiagramView:
                    btnAddressSearch.Enabled = false;
                    pnlCatalogCheckboard.Visible = false;

                    _systemDiagramPanel = new Panel();
                    {
                        _systemDiagramPanel.Visible = true;
                        _systemDiagramPanel.BorderStyle = BorderStyle.FixedSingle;
                        _systemDiagramPanel.Parent = pnlListBoard;
                        _systemDiagramPanel.Dock = DockStyle.Fill;
                        _systemDiagramPanel.AutoScroll = true;
                        _systemDiagramPanel.BackColor = Color.White;

                    }

                    _pictureBoxSystemDiagram = new PictureBox();
                    {
                        _pictureBoxSystemDiagram.Parent = _systemDiagramPanel;
                        _pictureBoxSystemDiagram.BackColor = Color.White;

                        // The DPI font ratio scales both the field size and the drawing, so the
                        // picture box and the bitmap drawn for it keep the same size.
                        var ratio = DpiSetting.GetFontRatio(this);
                        var dispModel = new SystemDiagram(MainProcess.mtNetLibrary).GetAllModel();
                        _pictureBoxSystemDiagram.Size = SystemDiagramDrawer.GetDrawFieldSize(dispModel, true, ratio);

                        var drawer = new SystemDiagramDrawer(_pictureBoxSystemDiagram.Size, ratio);
                        var diagram = drawer.Draw(dispModel);

                        _pictureBoxSystemDiagram.Image = diagram;
                        _pictureBoxSystemDiagram.Visible = true;
                    }

                    pnlMsg.TabStop = true;
                    _pictureBoxSystemDiagram.Focus();

                    rdoSystemDiagramView.Checked = true;
                    rdoCatalogView.Checked = false;
                    rdoClassicView.Checked = false;
                    break;
            }
            // Layout resumes without an immediate pass, and Refresh then repaints the whole form
            // once.
            ResumeLayout(false);
            this.Refresh();
        }

        /// <summary>
        /// Catalog layout puts address i in row i / 10 at y = 25 + 22 * row and x = 38 + 42 * (i %
        /// 10). For example, address 57 goes to row 5 at (332, 135), and the last row, 250..253,
        /// has only four cells at y = 575.
        /// </summary>
        private void CatalogAddressArrangement()
        {
            System.Drawing.Point _cellLocation = new System.Drawing.Point(38, 25);
            _cellLocation = new Point(38, 25);
            SuspendLayout();

            for (int i = 0; i < 254; i++)
            {
                if (i % 10 == 0)
                {
                    // The y step happens only at the first cell of a new row; row 0 keeps the
                    // starting y of 25.
                    if (i != 0)
                    {
                        _cellLocation = new Point(38, _cellLocation.Y + 22);
                    }
                    int units = i / 10;

                    lstListBoardAddress[units].Size = new Size(44, 22);
                    // Row labels are 44 wide at x = -6, so they end just short of the first cell
                    // at x = 38.
                    lstListBoardAddress[units].Location = new Point(-6, _cellLocation.Y);

                }
                else
                {
                    // Cells after the first in a row move right by 42 pixels per column, while the
                    // first cell keeps x = 38 from the row reset above.
                    _cellLocation = new Point(38 + 42 * (i % 10), _cellLocation.Y);
                }

                lstControlAddress[i].Location = _cellLocation;
                lstControlAddress[i].Size = new Size(42, 22);

            }
            pnlCatalogTitle.Visible = false;
            panCatalogListUnitTitle.Visible = true;

            ResumeLayout(true);
            // The diagram panel is moved only after layout resumes, to the position that matches
            // the view just applied.
            RelocateDiagramPanel();
        }

        /// <summary>
        /// Classic layout splits the board into two tables: addresses 0..129 (13 rows) start at x =
        /// 38, and addresses 130..253 start at x = 538, with y restarting at 25. For example, 129
        /// lands at (416, 289) and 135 at (748, 25).
        /// </summary>
        private void ClassicAddressArrangement()
        {
            int tableLayoutPointX = 38;
            int tableLayoutPointY = 25;

            System.Drawing.Point _cellLocation = new System.Drawing.Point(38, 25);
            SuspendLayout();

            for (int i = 0; i < 254; i++)
            {
                // At address 130 the origin jumps to the right-hand table and y resets to the top.
                if (i.Equals(130))
                {
                    tableLayoutPointX = 538;
                    tableLayoutPointY = 25;
                    _cellLocation = new Point(tableLayoutPointX, tableLayoutPointY);
                }

                if (i % 10 == 0)
                {
                    // Address 130 is skipped here because its row position was just reset; adding
                    // 22 again would push the right table down one row.
                    if (i != 0 && i != 130)
                    {
                        _cellLocation = new Point(tableLayoutPointX, _cellLocation.Y + 22);
                    }
                    int units = i / 10;
                    lstListBoardAddress[units].Size = new Size(44, 22);
                    // Each row label sits 44 pixels left of its table, which puts it at x = -6 for
                    // the left table and x = 494 for the right one.
                    lstListBoardAddress[units].Location = new Point(tableLayoutPointX - 44, _cellLocation.Y);
                }
                else
                {
                    _cellLocation = new Point(tableLayoutPointX + 42 * (i % 10), _cellLocation.Y);
                }

                lstControlAddress[i].Location = _cellLocation;
                lstControlAddress[i].Size = new Size(42, 22);
            }


            pnlCatalogTitle.Visible = true;
            panCatalogListUnitTitle.Visible = false;
            ResumeLayout(true);
            RelocateDiagramPanel();
        }

        /// <summary>
        /// Fills _gridIndividualInfo as a two-pair grid of 11 rows: the left pair holds attribute
        /// names and values 0..10, and the right pair holds names and values from index 11 onward
        /// on the same rows. Only 11 rows are added, so the right pair shows at most indexes
        /// 11..21.
        /// </summary>
        private void SetControlsIndividualInfo(int adr)
        {
            IFunctionOnlineMain func = MainProcess.FunctionBehavior.IFunctionOnlineMain;
            int leftRowCount = 11;
            int rightRowCount = TempIndividualInfoAttr.Length - leftRowCount;
            _gridIndividualInfo.Rows.Clear();

            string[] individualInfo = GetIndividualInfoAndAttribute(adr);
            int rightOffset = leftRowCount;

            // The label at index 6 of the shared TempIndividualInfoAttr array is overwritten to
            // match the capacity display unit, so anything that reads that array later sees the
            // updated label too.
            if (MainProcess.valueDisplayType.CapacityDispType == ValueDisplayTypeModel.CapacityDisplayType.Unit_kW)
            {
                TempIndividualInfoAttr[6] = Resources.MainForm_011_ULM;
            }
            else
            {
                TempIndividualInfoAttr[6] = Resources.MainForm_011;
            }

            string[,] cells = new string[leftRowCount, 4];
            for (int row = 0; row < rightOffset; row++)
            {
                cells[row, 0] = TempIndividualInfoAttr[row];
                cells[row, 1] = individualInfo[row];
            }

            // Right-hand row r shows attribute r + 11, e.g. row 6 shows attribute 17.
            for (int row = 0; row < rightRowCount; row++)
            {
                int infoNo = row + rightOffset;
                // Attributes 15..19 are shown only when the matching capability check passes. A
                // skipped attribute leaves its row's right pair empty rather than moving later
                // attributes up, e.g. a failed CanDispKisyuCode leaves row 5 blank on the right.
                switch (infoNo)
                {
                    case 15:
                        if (!func.CanDispAttricuteCode())
                        {
                            continue;
                        }
                        break;
                    case 16:
                        if (!func.CanDispKisyuCode())
                        {
                            continue;
                        }
                        break;
                    case 17:
                        if (!func.CanDispPlaceCode())
                        {
                            continue;
                        }
                        break;
                    case 18:
                        if (!func.CanDispMspec())
                        {
                            continue;
                        }
                        break;
                    case 19:
                        if (!func.CanDispTypeCode())
                        {
                            continue;
                        }
                        break;
                }

                // Only the place-code value (index 17) is compared with _specialPlaceName, and the
                // replacement is written into the local copy returned by
                // GetIndividualInfoAndAttribute.
                if (infoNo == 17 && individualInfo[infoNo] == _specialPlaceName)
                {
                    individualInfo[infoNo] = Resources.MainForm_Place_Name_DRALETEC;
                }
                cells[row, 2] = TempIndividualInfoAttr[infoNo];
                cells[row, 3] = individualInfo[infoNo];
            }

            // The grid gets exactly leftRowCount rows, each built from the four columns of cells;
            // null entries show as empty cells.
            for (int row = 0; row < rightOffset; row++)
            {
                string[] rowValues = new string[cells.GetLength(1)];
                for (int column = 0; column < cells.GetLength(1); column++)
                {
                    rowValues[column] = cells[row, column];
                }
                _gridIndividualInfo.Rows.Add(rowValues);
            }
        }

        /// <summary>
        /// Inserts the unit's values as a new top row and selects it, so each completed address
        /// adds one row, newest first. Column 6's header follows the same kW choice made in the
        /// address overload of SetControlsIndividualInfo.
        /// </summary>
        private void SetControlIndividualInfo(int adr)
        {
            string[] individualInfo = GetIndividualInfoAndAttribute(adr);
            _cellLayoutDataGridView.Rows.Insert(0, individualInfo);
            _cellLayoutDataGridView.Rows[0].Selected = true;

            if (MainProcess.valueDisplayType.CapacityDispType == ValueDisplayTypeModel.CapacityDisplayType.Unit_kW)
            {
                _cellLayoutDataGridView.Columns[6].HeaderText = Resources.MainForm_011_ULM;
                return;
            }
            _cellLayoutDataGridView.Columns[6].HeaderText = Resources.MainForm_011;
        }

        /// <summary>
        /// Always returns 22 entries. A shorter provider result leaves the tail null, e.g. 18
        /// values leave indexes 18..21 null, and any values past 22 are dropped.
        /// </summary>
        private string[] GetIndividualInfoAndAttribute(int adr)
        {
            int attributeNum = 22;
            string[] individualInfo = new string[attributeNum];

            var info = _individualInfoProvider.GetIndividualInfo(adr);

            for (int i = 0; i < (Math.Min(info.Length, attributeNum)); i++)
            {
                individualInfo[i] = info[i];
            }

            return individualInfo;
        }

        /// <summary>
        /// Resets the cell-layout grid to one empty row and shows columns 15..19 under the same
        /// capability checks the address overload uses for attributes 15..19. Column 14 is hidden
        /// when its header is blank. It then resizes the grid and resets the connection grid to its
        /// four label rows.
        /// </summary>
        private void SetControlsIndividualInfo()
        {
            //値の初期化
            _cellLayoutDataGridView.Rows.Clear();
            _cellLayoutDataGridView.Rows.Add();

            IFunctionOnlineMain func = MainProcess.FunctionBehavior.IFunctionOnlineMain;

            _cellLayoutDataGridView.Columns[15].Visible = func.CanDispAttricuteCode();
            _cellLayoutDataGridView.Columns[16].Visible = func.CanDispKisyuCode();
            _cellLayoutDataGridView.Columns[17].Visible = func.CanDispPlaceCode();
            _cellLayoutDataGridView.Columns[18].Visible = func.CanDispMspec();
            _cellLayoutDataGridView.Columns[19].Visible = func.CanDispTypeCode();

            if (String.IsNullOrWhiteSpace(_cellLayoutDataGridView.Columns[14].HeaderText) == true)
            {
                _cellLayoutDataGridView.Columns[14].Visible = false;
            }


            GridIndividualInfoColumnsWeightCalculator();

            _gridIndividualInfoAttDatas.Rows.Clear();

            _gridIndividualInfoAttDatas.Rows.Add(new String[] { Resources.MainForm_008 });
            _gridIndividualInfoAttDatas.Rows.Add(new String[] { Resources.MainForm_009 });
            _gridIndividualInfoAttDatas.Rows.Add(new String[] { Resources.MainForm_008 });
            _gridIndividualInfoAttDatas.Rows.Add(new String[] { Resources.MainForm_009 });
        }

        private void ClearIndivCellInfo()
        {
            for (int indvRows = 0; indvRows < _gridIndividualInfo.Rows.Count; indvRows++)
            {
                _gridIndividualInfo[1, indvRows].Value = "";
                _gridIndividualInfo[1, indvRows].Tag = null;

                _gridIndividualInfo[3, indvRows].Value = "";
                _gridIndividualInfo[3, indvRows].Tag = null;
            }
        }

        /// <summary>
        /// Sums the widths of the visible columns and makes the grid taller (68) when that sum
        /// exceeds the grid width, e.g. columns totalling 900 in an 800-wide grid, and shorter (50)
        /// otherwise.
        /// </summary>
        private void GridIndividualInfoColumnsWeightCalculator()
        {
            int temp = 0;
            foreach (var column in _cellLayoutDataGridView.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible))
            {
                temp += column.Width;
            }
            if (_cellLayoutDataGridView.Width < temp)
            {
                _cellLayoutDataGridView.Height = 68;
            }
            else
            {
                _cellLayoutDataGridView.Height = 50;
            }
        }

        /// <summary>
        /// Lists the unit's connected units in _gridIndividualInfoAttDatas: each unit takes one
        /// column, with its address in an even row and its attribute name in the row below. Column
        /// 0 keeps the row label, so with 6 columns, units 0..4 fill columns 1..5 of rows 0/1 and
        /// unit 5 starts rows 2/3.
        /// </summary>
        private void SetDiagram(int adr)
        {
            int columnCount = _gridIndividualInfoAttDatas.Columns.Count;
            int connectCount = MainProcess.mtNetLibrary.UnitAttributeInfo[adr].ConnectInfo.Count;
            int row = 0;
            int column = 0;

            // The grid always starts again from the same four label rows that the parameterless
            // SetControlsIndividualInfo sets up.
            _gridIndividualInfoAttDatas.Rows.Clear();
            _gridIndividualInfoAttDatas.Rows.Add(new String[] { Resources.MainForm_008 });
            _gridIndividualInfoAttDatas.Rows.Add(new String[] { Resources.MainForm_009 });
            _gridIndividualInfoAttDatas.Rows.Add(new String[] { Resources.MainForm_008 });
            _gridIndividualInfoAttDatas.Rows.Add(new String[] { Resources.MainForm_009 });

            for (int i = 0; i < connectCount; i++)
            {
                // Column 0 is the label column, so at the start of each row pair the column moves
                // to 1. Once the first four rows are used up, a new label pair is added, e.g. the
                // eleventh unit (index 10) with 6 columns adds rows 4 and 5.
                if (column <= 0)
                {
                    if (row >= 4)
                    {
                        _gridIndividualInfoAttDatas.Rows.Add(new String[] { Resources.MainForm_008 });
                        _gridIndividualInfoAttDatas.Rows.Add(new String[] { Resources.MainForm_009 });
                    }
                    column++;
                }

                Units connectUnit = MainProcess.mtNetLibrary.UnitAttributeInfo[adr].ConnectInfo.UnitList[i];
                _gridIndividualInfoAttDatas[column, row].Value = connectUnit.Address;

                string attributeName = MainProcess.mtNetLibrary.GetAttributeName(connectUnit.AttributeCode);
                _gridIndividualInfoAttDatas[column, row + 1].Value = attributeName;
                // Names of three or more characters get a 9-point font, and shorter ones 10
                // points, both scaled by the DPI font ratio; Completed uses the same rule for
                // button text.
                if (attributeName.Length >= 3)
                {
                    _gridIndividualInfoAttDatas[column, row + 1].Style.Font = new Font(Resources.MainForm_025, 9F * DpiSetting.GetFontRatio(this));
                }
                else
                {
                    _gridIndividualInfoAttDatas[column, row + 1].Style.Font = new Font(Resources.MainForm_025, 10F * DpiSetting.GetFontRatio(this));
                }

                column++;
                // When the row is full, the position moves two rows down (one address row plus one
                // name row) and back to column 0.
                if (column >= columnCount)
                {
                    row += 2;
                    column = 0;
                }
            }

            // The series diagram is redrawn only in catalog view, with its height capped at 280
            // and its width kept. In other views the picture box keeps its earlier image but is
            // still made visible below.
            if (displayMode == DisplayMode.CatalogView)
            {
                var ratio = DpiSetting.GetFontRatio(this);
                var systemDiagram = new SystemDiagram(MainProcess.mtNetLibrary);
                var targetUnit = new Units(adr, MainProcess.mtNetLibrary.UnitAttributeInfo[adr].AttributeCode);
                var dispModel = systemDiagram.GetSeriesModel(targetUnit);

                picSeriesDiagram.Size = SystemDiagramDrawer.GetDrawFieldSize(dispModel, false, ratio);
                if (picSeriesDiagram.Size.Height > 280)
                {
                    picSeriesDiagram.Size = new Size(picSeriesDiagram.Size.Width, 280);
                }

                var drawer = new SystemDiagramDrawer(picSeriesDiagram.Size, ratio);
                var diagram = drawer.Draw(dispModel, adr, false);

                picSeriesDiagram.Image = diagram;
                picSeriesDiagram.Focus();
            }
            picSeriesDiagram.Visible = true;
        }

        /// <summary>
        /// Unchecks every option check box, then runs the unchecked path of UpdateOptionCheckBoxes
        /// through the first one to restore enabled states and regular fonts. It needs at least one
        /// CheckBox in _optionCheckBoxes, because First throws on an empty sequence.
        /// </summary>
        private void ResetOptionCheckBoxes()
        {
            foreach (CheckBox chk in _optionCheckBoxes.OfType<CheckBox>())
            {
                chk.Checked = false;
            }
            UpdateOptionCheckBoxes(_optionCheckBoxes.OfType<CheckBox>().First());
        }

        /// <summary>
        /// Makes the option boxes act as a single choice. Checking one disables all the others and
        /// bolds it. Unchecking re-enables either every box or, when the device is a CSV file, only
        /// chkCsvOption, which leaves the others disabled.
        /// </summary>
        private void UpdateOptionCheckBoxes(CheckBox selected)
        {
            if (selected.Checked.Equals(true))
            {
                for (int i = 0; i < _optionCheckBoxes.Count; i++)
                {
                    if (_optionCheckBoxes[i] != selected)
                    {
                        _optionCheckBoxes[i].Enabled = false;
                    }
                }
                selected.Enabled = true;
                selected.Font = new Font(selected.Font, FontStyle.Bold);
                return;
            }

            if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.CsvFile)
            {
                chkCsvOption.Enabled = true;
                // In CSV mode the CSV box's regular font is built from the font of the box that
                // was unchecked.
                chkCsvOption.Font = new Font(selected.Font, FontStyle.Regular);
                return;
            }

            for (int i = 0; i < _optionCheckBoxes.Count; i++)
            {
                _optionCheckBoxes[i].Enabled = true;
                _optionCheckBoxes[i].Font = new Font(_optionCheckBoxes[i].Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Moves the diagram panel to match the current layout; in system-diagram view its location
        /// is left as it is.
        /// </summary>
        private void RelocateDiagramPanel()
        {
            DisplayMode mode = displayMode;
            if (mode == DisplayMode.CatalogView)
            {
                pnlDiagram.Location = new Point(355, 580);
            }
            else if (mode == DisplayMode.ClassicView)
            {
                pnlDiagram.Location = new Point(855, 290);
            }
        }

        /// <summary>
        /// Handles a finished search for one address by scanning all address buttons for the one
        /// whose Tag equals adr. For a unit whose attribute code is not 999, it sets the button
        /// text and fills both info grids and the connection grid. In every case it then resets the
        /// font style, updates the status colour once settings are done, and re-enables and
        /// unchecks the button.
        /// </summary>
        public void Completed(int adr)
        {
            foreach (var chk in lstControlAddress)
            {
                if (int.Parse(chk.Tag.ToString()) == adr)
                {
                    if (MainProcess.mtNetLibrary.UnitAttributeInfo[adr].AttributeCode != 999)
                    {
                        UnitAttribute thisUnitInfo = MainProcess.mtNetLibrary.UnitAttributeInfo[adr];
                        {
                            // An UnknownAttribute-type unit whose code is a defined AttributeCodes
                            // value shows the enum member's name; every other unit shows its
                            // AttributeName.
                            if (thisUnitInfo is UnitAttributeUNKNOWN && Enum.IsDefined(typeof(AttributeCodes), thisUnitInfo.AttributeCode))
                            {
                                chk.Text = Enum.GetName(typeof(AttributeCodes), thisUnitInfo.AttributeCode);
                            }
                            else
                            {               
                                    if (thisUnitInfo.AttributeName.Length >= 3)
                                    {
                                        chk.Font = new Font(Resources.MainForm_025, 9F * DpiSetting.GetFontRatio(this));
                                    }
                                    else
                                    {
                                        chk.Font = new Font(Resources.MainForm_025, 10F * DpiSetting.GetFontRatio(this));
                                    }
                                    chk.Text = thisUnitInfo.AttributeName;
                            }

                            SetControlIndividualInfo(adr);
                            SetControlsIndividualInfo(adr);
                            SetDiagram(adr);
                        }
                    }
                    // The font is rebuilt with Regular style, which keeps the size chosen above.
                    chk.Font = new Font(chk.Font, FontStyle.Regular);
                    if (_isMtSettingDone)
                    {
                        DisplayCellLayout(adr);
                    }


                    chk.Enabled = true;
                    chk.Checked = false;
                }
            }
        }

        /// <summary>
        /// Left empty, so the form paints no background of its own.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        /// <summary>
        /// Starts operation monitoring only in DriveMonitor mode and only when no
        /// individual-monitor tags are still queued. When sorting is requested and the extra
        /// addresses include tags found in TagTable, it queues those tags, shows a wait form and
        /// returns without starting; a later call continues only once the queue is empty again.
        /// </summary>
        public void StartMonitor()
        {
            if (manageMode != ManageMode.DriveMonitor)
            {
                return;
            }

            if (_monitorAddressQueue.Count() != 0)
            {
                return;
            }

            _waitMonitorForm?.Close();

            var monLibrary = new OperationMonitorLibrary(MainProcess.mtNetLibrary);

            if (_doSortAddressList)
            {
                var additionalList = monLibrary.GetAdditionalAddressListForMonitor(_addressListForMonitor);
                //すべてのリストへ追加する
                monLibrary.UpdateAddressListForMonitor(ref _addressListForMonitor, additionalList);

                //モニタが完了していないIndividual情報を取得できていない機種ならば、取得するモニタを追加しておく
                var commandTags = (
                    from list in additionalList
                    from tag in list
                    where MainProcess.mtNetLibrary.TagTable.IsContainsTag(tag) == true
                    select tag).ToArray();
                if (commandTags.Any())
                {
                    // Distinct keeps a tag that appears in several address lists from being queued
                    // twice.
                    foreach (var tag in commandTags.Distinct())
                    {
                        _monitorAddressQueue.Enqueue(tag, IndividualMonitorMode.Normal);
                    }

                    _waitMonitorForm = new WaitMonitorForm(false);
                    _waitMonitorForm.Show(this);
                    return;
                }
            }

            //ソート済みのリストを取得する
            _addressListForMonitor = monLibrary.GetSortedAddressListForMonitor(_addressListForMonitor);

            ReadOnlyCollection<int> monitorTags;
            {
                var tempList = new List<int>();
                // The nested address lists are flattened in order, e.g. [[1, 2], [5]] gives 1, 2,
                // 5.
                _addressListForMonitor.ForEach(tempList.AddRange);
                monitorTags = tempList.AsReadOnly();
            }

            Forms.OperationMonitor.MonitorMain moniMain;
            {
                // The monitor is created with the information form only when one is pending.
                if (_informationForm == null)
                {
                    moniMain = new Forms.OperationMonitor.MonitorMain(monitorTags.ToArray(), this);
                }
                else
                {
                    moniMain = new Forms.OperationMonitor.MonitorMain(monitorTags.ToArray(), _informationForm, this);
                }

                moniMain.SetMonitorInterval(hjo, hjp);

                moniMain.MonCycleCompleted += MonitorMain_MonCycleCompleted;
                moniMain.EndMoitor += MonitorMain_EndMonitor;

                // Real-time conversion is turned on only when a check-box tag was selected before
                // this start.
                if (!String.IsNullOrEmpty(_checkboxTagSelected))
                {
                    moniMain.EnableRealtimeConversion(_checkboxTagSelected);
                }

                moniMain.InitMonitorStart();

                // Both values apply to a single start and are cleared so the next start does not
                // reuse them.
                _informationForm = null;
                _checkboxTagSelected = null;
            }
            // Switching to AddressSearch makes any later call return at once until the mode is set
            // back to DriveMonitor.
            manageMode = ManageMode.AddressSearch;
        }

        /// <summary>
        /// Acts only on the first monitor cycle. An intact main database is backed up; a corrupted
        /// one triggers the error dialog with a restart message only when a restore is available,
        /// and otherwise nothing happens.
        /// </summary>
        private void MonitorMain_MonCycleCompleted(object sender, Forms.OperationMonitor.MonitorMain.MonCycleCompletedEventArgs e)
        {
            if (e.CycleNo == 1)
            {
                if (MainProcess.IsMainDbCorrupted() == false)
                {
                    MainProcess.mtNetLibrary.BackupMainDb();
                    return;
                }

                if (MainProcess.IsMainDbRestoreAvailable())
                {
                    MainProcess.ShowDBError(isRebootMsg: true);
                }
            }
        }

        /// <summary>
        /// Colours the address button from its operation status: green for success, red and
        /// blinking for abnormal, gray for unavailable, and the default text colour otherwise or
        /// when there is no status. DoBlink records whether the button's blink handler is attached
        /// to tmrBlink, so each button subscribes once and unsubscribes once.
        /// </summary>
        private void DisplayCellLayout(int adr)
        {
            var operationStatus = MainProcess.mtNetLibrary.UnitInfoManager.GetIOperationStatus(adr);

            //Blink情報をリセットする
            if (operationStatus != null)
            {
                switch (operationStatus.OperationStatus)
                {
                    case UpdateOperationStatus.OperationStatus.Success:
                        if (lstControlAddress[adr].DoBlink)
                        {
                            lstControlAddress[adr].DoBlink = false;
                            tmrBlink.Tick -= lstControlAddress[adr].blinkLabel;
                        }
                        lstControlAddress[adr].ForeColor = Color.Green;
                        break;

                    case UpdateOperationStatus.OperationStatus.Abnormal:
                        lstControlAddress[adr].ForeColor = Color.Red;
                        if (!lstControlAddress[adr].DoBlink)
                        {
                            lstControlAddress[adr].DoBlink = true;
                            tmrBlink.Tick += lstControlAddress[adr].blinkLabel;
                            // IsTurnOn starts from the current _flagBlink phase so a newly
                            // blinking button flashes in step with those already blinking.
                            lstControlAddress[adr].IsTurnOn = _flagBlink;
                        }
                        break;

                    case UpdateOperationStatus.OperationStatus.UnAvailable:
                        if (lstControlAddress[adr].DoBlink)
                        {
                            lstControlAddress[adr].DoBlink = false;
                            tmrBlink.Tick -= lstControlAddress[adr].blinkLabel;
                        }
                        lstControlAddress[adr].ForeColor = Color.Gray;
                        break;

                    default:
                        lstControlAddress[adr].ForeColor = SystemColors.ControlText;
                        if (lstControlAddress[adr].DoBlink)
                        {
                            lstControlAddress[adr].DoBlink = false;
                            tmrBlink.Tick -= lstControlAddress[adr].blinkLabel;
                        }
                        break;
                }

                // An abnormal status returns here, so the IDUMON check below cannot override the
                // red blink.
                if (operationStatus.OperationStatus == UpdateOperationStatus.OperationStatus.Abnormal)
                {
                    return;
                }
            }
            else
            {
                lstControlAddress[adr].ForeColor = SystemColors.ControlText;
                if (lstControlAddress[adr].DoBlink)
                {
                    lstControlAddress[adr].DoBlink = false;
                    tmrBlink.Tick -= lstControlAddress[adr].blinkLabel;
                }
            }

            //UpdateOperationStatusをもとに今度はidumonの状態で更新する
            if (MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[adr].UnitPowerStatus == Command.ePowerStatus.IDUMON)
            {
                lstControlAddress[adr].ForeColor = Color.Magenta;
                if (!lstControlAddress[adr].DoBlink)
                {
                    lstControlAddress[adr].DoBlink = true;
                    tmrBlink.Tick += lstControlAddress[adr].blinkLabel;
                    lstControlAddress[adr].IsTurnOn = _flagBlink;
                }
            }
        }

        /// <summary>
        /// Locks the board: the address panel, the stop and search buttons and both cell-layout
        /// grids are disabled. Clearing _isMtSettingDone makes Completed skip DisplayCellLayout
        /// until SetMSRelease runs.
        /// </summary>
        private void SetMSOK()
        {
            _panelAddress.Enabled = false;
            _btnStop.Enabled = false;
            btnAddressSearch.Enabled = false;
            _isMtSettingDone = false;
            DisableListViewDataGridView();
        }

        /// <summary>
        /// Unlocks everything SetMSOK disabled, sets _isMtSettingDone, and refreshes the cell
        /// layout for the address shown in the info grid.
        /// </summary>
        private void SetMSRelease()
        {
            _panelAddress.Enabled = true;
            _btnStop.Enabled = true;
            btnAddressSearch.Enabled = true;
            _isMtSettingDone = true;
            EnableListViewDataGridViev();
            CheckActiveUnitAttr();
        }
        /// <summary>
        /// Reruns Completed for each address flagged IsSearched, which rebuilds button text, grids
        /// and status colours. Each Completed call scans the whole button list again.
        /// </summary>
        private void ReSetMSRelease()
        {
            for (int i = 0; i < lstControlAddress.Count; i++)
            {
                int adr = (int)lstControlAddress[i].Tag;
                if (MainProcess.mtNetLibrary.UnitAttributeInfo[adr].IsSearched)
                {
                    Completed(adr);
                }
            }

            CheckActiveUnitAttr();
        }
        /// <summary>
        /// Flips the shared blink phase on every tick; DisplayCellLayout copies this phase into
        /// newly blinking buttons.
        /// </summary>
        private void tmrBlink_Tick(object sender, System.EventArgs e)
        {
            if (_flagBlink.Equals(true))
            {
                _flagBlink = false;
                return;
            }
            _flagBlink = true;
        }


        /// <summary>
        /// After each odd-numbered row is painted, draws a line along its bottom edge, so lines
        /// appear under rows 1, 3, 5 and mark off pairs of rows. The line runs from the row-header
        /// edge to the end of the visible columns, less the horizontal scroll offset, so it follows
        /// scrolling.
        /// </summary>
        private void ListView_DrawSubItem(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex % 2 != 0)
            {
                DataGridView dataGrid = (DataGridView)sender;
                Pen p = SystemPens.ControlText;
                int headerRowWidth = dataGrid.RowHeadersVisible ? dataGrid.RowHeadersWidth : 0;
                int lineYLocation = e.RowBounds.Top + e.RowBounds.Height - 1;
                // セルの全体化
                int columnTotalWidth = headerRowWidth + dataGrid.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - dataGrid.HorizontalScrollingOffset; ;

                // 真ん中の罫線
                e.Graphics.DrawLine(p, headerRowWidth, lineYLocation, columnTotalWidth, lineYLocation);
            }
        }


        /// <summary>
        /// Erases the specified cell borders and provides custom painting to replace them.(DataGridViewの罫線上書き)
        /// </summary>
        private void DataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //Header以外のセルが対象
            if (e.ColumnIndex >= 0 &&
                //ヘッダの行は除く
                e.RowIndex >= 0)
            {
                // Every part except the border is painted and the event is marked handled, so the
                // grid's own cell borders are not drawn; only the lines drawn in
                // ListView_DrawSubItem separate the rows.
                DataGridViewPaintParts paintParts = e.PaintParts & ~DataGridViewPaintParts.Border;
                e.Paint(e.ClipBounds, paintParts);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reads the address from the cell that GetDataCell returns for the MainForm_008 text and
        /// refreshes both cell layouts for that unit. It returns quietly when the cell is missing,
        /// empty or not an integer.
        /// </summary>
        private void CheckActiveUnitAttr()
        {
            DataGridViewCell dgc = _gridIndividualInfo.GetDataCell(Resources.MainForm_008);

            if (dgc == null || String.IsNullOrEmpty((string)dgc.Value))
            {
                return;
            }

            int adrBeingSearched;
            if (!int.TryParse((string)dgc.Value, out adrBeingSearched))
            {
                return;
            }

            var unit = MainProcess.mtNetLibrary.UnitAttributeInfo[adrBeingSearched];

            _gridIndividualInfo.UpdateCellLayout(unit);
            _cellLayoutDataGridView.UpdateCellLayout(unit);
        }

        private void EnableListViewDataGridViev()
        {
            _gridIndividualInfo.EnabledCellLayout();
            _cellLayoutDataGridView.EnabledCellLayout();
        }

        private void DisableListViewDataGridView()
        {
            _gridIndividualInfo.DisableCellLayout();
            _cellLayoutDataGridView.DisableCellLayout();
        }

        #endregion

        #region delegate

        /// <summary>
        /// Control.Invoke runs Completed on the UI thread and blocks the caller until it returns,
        /// so searches are reported one at a time.
        /// </summary>
        private void addressSearchHandler_UnitSearchCompleted(object sender, AddressSearchNotifyEventArgs e)
        {
            this.Invoke(new completedDelegate(Completed),
                e.Adr);
        }

        /// <summary>
        /// Chooses what follows the whole search: before initialisation ends it only releases the
        /// controls; in DriveMonitor mode it starts monitoring; otherwise it resumes the option
        /// run.
        /// </summary>
        private void addressSearchHandler_AllSearchCompleted(object sender, AddressSearchNotifyEventArgs e)
        {
            if (IsInitializeEnd == false)
            {
                this.Invoke(new allCompletedDelegate(SetMSRelease));
                return;
            }

            if (manageMode == ManageMode.DriveMonitor)
            {
                this.Invoke(new MonitorStartDelegate(StartMonitor));
                return;
            }

            this.Invoke(new OptionStartDelegate(callOptionStart));
        }

        /// <summary>
        /// Releases the controls, clears the initialisation flag and replays a click on the button
        /// at index _addressBeingSearched, which works because list index equals address.
        /// </summary>
        private void callOptionStart()
        {
            SetMSRelease();
            IsInitializeEnd = false;
            UnitCheckBox_Click(lstControlAddress[_addressBeingSearched], EventArgs.Empty);
        }

        /// <summary>
        /// The order matters here. SetMSRelease enables the grids first; in CSV mode they are
        /// disabled again after the message. ReSetMSRelease does not re-enable them, so in CSV mode
        /// the grids stay disabled while button states are rebuilt.
        /// </summary>
        private void MonitorMain_EndMonitor()
        {
            SetMSRelease();
            IsInitializeEnd = false;

            if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.CsvFile)
            {
                //MessageBoxでユーザーにメッセージを表示
                MessageBox.Show(this, Resources.Message_ConnectCsv, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                _isSearched = true;
                this.Invoke(new MethodInvoker(DisableListViewDataGridView));
            }

            ReSetMSRelease();
        }

        #endregion delegate

        #region EventHandle

        /// <summary>
        /// Runs the initial search and notifies MainProcess that the window has loaded. Once
        /// settings are done, it sets the mode radio buttons, may offer to start monitoring, and
        /// then either opens the address search dialog in select mode or sets the refresh controls.
        /// Otherwise it replays Completed for every unit whose attribute code is not 999.
        /// </summary>
        private void LoadMainWindow(object sender, EventArgs e)
        {
            AddressSearchStart_InitSearch();

            MainProcess.OnMainWindowLoaded();

            if (_isMtSettingDone)
            {
                var settingManager = new SettingManager();
                this.btnMonCooperationSet.Enabled = settingManager.IsMonitorCooperationAvailable();
                if (settingManager.IsMonitorStartAfterOption() == true)
                {
                    this.rdbMonitor.Checked = true;
                    // Answering Yes starts monitoring without a new address search; the monitor
                    // radio button stays selected either way.
                    if (MessageBox.Show(this,
                                                           Resources.MainForm_OptionCompTimeMonStarting_Message,
                                                           Resources.Message_Title,
                                                           MessageBoxButtons.YesNo,
                                                           MessageBoxIcon.Question,
                                                           MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        DoStartMonitor(isAddressSearched: false);
                    }
                }
                else
                {
                    rdbOperate.Checked = true;
                }


                // The dialog is modal, so the load handler waits here until the address search
                // form closes.
                if (IsMonitorPrepared == false)
                {
                    var form = new AddressSearchForm(this, AddressSearchMode.Select);
                    form.ShowDialog();
                }
                else
                {
                    AfterLoadSetRefregControl();
                }
            }
            else
            {
                for (int i = 0; i < MainProcess.mtNetLibrary.UnitAttributeInfo.Length; i++)
                {
                    if (MainProcess.mtNetLibrary.UnitAttributeInfo[i].AttributeCode != 999)
                    {
                        // Completed is passed the unit's Address field, not the loop index.
                        Completed(MainProcess.mtNetLibrary.UnitAttributeInfo[i].Address);
                    }
                }
            }
        }

        #endregion
    }
}
