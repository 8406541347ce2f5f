/*
 * Shows a list of rows in a grid and prints it. Rows are shaded by their ColorSetting, and cells
 * marked not to be printed are drawn empty. ShowPrintGrid opens the form modally. Print resets
 * nextPrintRow and starts a print job. PrintPage then draws as many whole rows as fit on each
 * page, moving nextPrintRow forward, and asks for another page while rows remain. Grid and paper
 * use the same colors, and both use as many columns as the widest row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Shows rows of texts as a grid and prints them, one row per line, each row shaded by its kind.
/// Items marked not to be printed are shown but left blank on paper.
/// </summary>
public class PrintGridForm : Form
{
    /// <summary>
    /// One row of the grid.
    /// </summary>
    public class PrintModel
    {
        public enum ColorSetting
        {
            Default,
            Title,
            Section
        }

        /// <summary>
        /// One cell of a row.
        /// </summary>
        public class ItemModel
        {
            public ItemModel(string text, bool isPrint)
            {
                Text = text;
                IsPrint = isPrint;
            }

            public string Text { get; private set; }

            public bool IsPrint { get; private set; }
        }

        public ColorSetting Color { get; set; }

        public List<ItemModel> ItemList { get; set; }
    }

    /// <summary>
    /// Keeps the caller's list object, so changes the caller makes to it while the form is open are
    /// printed.
    /// </summary>
    private readonly List<PrintModel> rows;

    private readonly int columnCount;

    /// <summary>
    /// Index of the next row to print. It is reset to 0 by Print and moves forward across PrintPage
    /// calls within one job.
    /// </summary>
    private int nextPrintRow;

    /// <summary>
    /// Shows the rows under the title until the user closes the window.
    /// </summary>
    public static void ShowPrintGrid(List<PrintModel> rows, string title)
    {
        using (var form = new PrintGridForm(rows, title))
        {
            form.ShowDialog();
        }
    }

    private PrintGridForm(List<PrintModel> rows, string title)
    {
        this.rows = rows;
        // This is the widest row's item count, at least 1, which keeps the page width division
        // nonzero. An empty row list makes Max throw InvalidOperationException.
        columnCount = Math.Max(1, rows.Max(row => row.ItemList.Count));
        var grid = new DataGridView
        {
            ReadOnly = true,
            AllowUserToAddRows = false,
            ColumnHeadersVisible = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
            Bounds = new Rectangle(12, 12, 676, 400),
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
        };
        // Set before adding rows, so every row fits and shorter rows leave their last cells empty.
        grid.ColumnCount = columnCount;
        foreach (var row in rows)
        {
            // Add returns the new row's index, which is used to shade that row.
            int index = grid.Rows.Add(row.ItemList.Select(item => (object)item.Text).ToArray());
            grid.Rows[index].DefaultCellStyle.BackColor = GetBackColor(row.Color);
        }
        var printButton = new Button
        {
            Text = "Print",
            Bounds = new Rectangle(613, 420, 75, 24),
            Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
        };
        printButton.Click += (sender, e) => Print();
        Controls.AddRange(new Control[] { grid, printButton });
        ClientSize = new Size(700, 456);
        Text = title;
        StartPosition = FormStartPosition.CenterParent;
    }

    /// <summary>
    /// Default, and any value not listed, gives white.
    /// </summary>
    private static Color GetBackColor(PrintModel.ColorSetting color)
    {
        switch (color)
        {
            case PrintModel.ColorSetting.Title:
                return Color.LightGray;
            case PrintModel.ColorSetting.Section:
                return Color.LightSteelBlue;
            default:
                return Color.White;
        }
    }

    private void Print()
    {
        using (var document = new PrintDocument { DocumentName = Text })
        using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
        {
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // Resetting here makes each print job start from the first row.
            nextPrintRow = 0;
            // A new document is made for each job, so the handler is attached only once per
            // document.
            document.PrintPage += PrintPage;
            document.Print();
        }
    }

    /// <summary>
    /// Prints rows from nextPrintRow down the page; the rest go on the next page.
    /// </summary>
    private void PrintPage(object sender, PrintPageEventArgs e)
    {
        Rectangle bounds = e.MarginBounds;
        // All columns share the printable width equally. For example, a margin width of 650 with 4
        // columns gives 162.5 each.
        float cellWidth = (float)bounds.Width / columnCount;
        // Adds 6 units of padding to the font height for each row.
        float rowHeight = Font.GetHeight(e.Graphics) + 6;
        float y = bounds.Top;
        using (var format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
        {
            // Draws only rows that fit completely. With a margin height of 1000 and a row height
            // of 20, 50 rows go on each page.
            while (nextPrintRow < rows.Count && y + rowHeight <= bounds.Bottom)
            {
                PrintModel row = rows[nextPrintRow++];
                for (int column = 0; column < row.ItemList.Count; column++)
                {
                    var cell = new RectangleF(bounds.Left + column * cellWidth, y, cellWidth, rowHeight);
                    // A new brush is made for each cell and disposed right after the fill.
                    using (var brush = new SolidBrush(GetBackColor(row.Color)))
                    {
                        e.Graphics.FillRectangle(brush, cell);
                    }
                    e.Graphics.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                    // Cells that are not printed still get their background and border, so the
                    // table keeps its shape.
                    if (row.ItemList[column].IsPrint)
                    {
                        e.Graphics.DrawString(row.ItemList[column].Text, Font, Brushes.Black, cell, format);
                    }
                }
                y += rowHeight;
            }
        }
        // Setting true makes the print job call PrintPage again, continuing from nextPrintRow.
        e.HasMorePages = nextPrintRow < rows.Count;
    }
}
