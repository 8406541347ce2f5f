/*
 * Builds a read-only monitor grid from a MonitorDispModel, with one fixed header row, one fixed
 * first column and as many data rows and columns as the largest Row and Col values in model.Info
 * require. The constructor first sets appearance and disables all user interaction, then fills the
 * grid. Data columns start hidden and become visible only when a model entry lands in them. The
 * header row holds either unit titles from the overridable GetUnitTitle or the entry names,
 * depending on showUnitTitle.
 */
using C1.Win.C1FlexGrid;
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor
{
    using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
    using System;
    using System.Windows.Forms;

    internal class AbstractMonitorGrid : C1FlexGrid
    {
        /// <summary>
        /// Leaves the grid unconfigured and empty, because neither InitializeGrid nor BuildGrid
        /// runs.
        /// </summary>
        public AbstractMonitorGrid()
        {
        }

        internal AbstractMonitorGrid(Control parent, MonitorDispModel model, bool showUnitTitle)
        {
            // The order matters, because BuildGrid sizes the grid from the Fixed counts of 1 that
            // InitializeGrid sets.
            this.InitializeGrid(parent);
            this.BuildGrid(parent, model, showUnitTitle);
        }

        private void InitializeGrid(Control parent)
        {
            base.Visible = true;
            base.Font = new System.Drawing.Font(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_003, int.Parse(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_004), System.Drawing.FontStyle.Regular);
            base.Cols.Count = 1;
            base.Cols.Fixed = 1;
            base.Rows.Count = 1;
            base.Rows.Fixed = 1;
            base.Parent = parent;
            base.AllowEditing = false;
            base.AllowResizing = AllowResizingEnum.None;
            base.AllowSorting = AllowSortingEnum.None;
            base.AllowDragging = AllowDraggingEnum.None;
            base.AllowAddNew = false;
            base.AllowDelete = false;
            base.AllowFiltering = false;
            base.AllowFreezing = AllowFreezingEnum.None;
            base.AllowMerging = AllowMergingEnum.None;
            base.AllowMergingFixed = AllowMergingEnum.None;
            base.HighLight = HighLightEnum.Never;
            base.ScrollBars = ScrollBars.Vertical;
            base.Rows[0].TextAlign = TextAlignEnum.CenterCenter;
            base.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
            base.AutoResize = true;
        }

        private void BuildGrid(Control parent, MonitorDispModel model, bool showUnitTitle)
        {
            // An empty model.Info leaves both maxima at 0, which still gives one data row and one
            // data column.
            int num = 0;
            int num2 = 0;
            foreach (GridDispInfo info in model.Info)
            {
                if (num < info.Row)
                {
                    num = info.Row;
                }
                if (num2 < info.Col)
                {
                    num2 = info.Col;
                }
            }
            // Entry column c maps to grid column c + 1, so a maximum Col of 2 gives 4 columns: the
            // fixed column 0 and data columns 1 to 3.
            base.Cols.Count = (num2 + base.Cols.Fixed) + 1;
            base.Rows.Count = (num + base.Rows.Fixed) + 1;
            foreach (Row row in base.Rows)
            {
                if (0 < row.Index)
                {
                    foreach (Column column in base.Cols)
                    {
                        // Data rows are prefilled with a resource placeholder, so cells with no
                        // entry show it.
                        base.Rows[row.Index][column.Index] = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_007;
                        column.TextAlign = TextAlignEnum.CenterCenter;
                        if (base.Cols.Fixed <= column.Index)
                        {
                            // This hides every data column; columns reappear only through the
                            // entries processed below.
                            column.Visible = false;
                        }
                    }
                    continue;
                }
                if (showUnitTitle)
                {
                    foreach (Column column2 in base.Cols)
                    {
                        // Converts a grid column index into a zero-based data column index, so the
                        // first data column asks GetUnitTitle for title 0.
                        int num3 = column2.Index - base.Cols.Fixed;
                        if (0 <= num3)
                        {
                            base.Rows[row.Index][column2.Index] = this.GetUnitTitle(parent, num3, model.UnitName);
                        }
                    }
                }
            }
            foreach (GridDispInfo info2 in model.Info)
            {
                // With unit titles shown, entries in model column 0 are skipped entirely, so their
                // address, value and visibility are not applied.
                if (!showUnitTitle || (0 != info2.Col))
                {
                    // The entry's address, formatted with a resource format string, labels its row
                    // in the fixed first column.
                    base.Rows[info2.Row + 1][0] = info2.Adr.ToString(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.MonitorClassicForm_008);
                    if (!showUnitTitle)
                    {
                        foreach (Row row2 in base.Rows)
                        {
                            if (0 == row2.Index)
                            {
                                // Without unit titles, the header cell of the entry's column takes
                                // the entry's name.
                                base.Rows[row2.Index][info2.Col + 1] = info2.Name;
                            }
                        }
                    }
                    base.Rows[info2.Row + 1][info2.Col + 1] = info2.Value;
                    base.Cols[info2.Col + 1].Visible = true;
                    // Resizes columns after each entry so widths fit the newly written text.
                    base.AutoSizeCols();
                }
            }
        }

        /// <summary>
        /// The base class returns an empty title, and subclasses supply real titles.
        /// </summary>
        public virtual string GetUnitTitle(Control parent, int col, string atrName)
        {
            return string.Empty;
        }
    }
}
