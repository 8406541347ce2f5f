// Stand-in for the ComponentOne chart control (C1.Win.C1Chart.C1Chart), written from what the
// screens call: a line chart of the series in ChartGroups.Group0.ChartData, plotted against their X
// values (or their position when X is not numeric) on axes that scale automatically or to the set
// Min/Max, with rectangular alarm zones shaded behind; points equal to the hole value are skipped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// These enums hold only the members the screens use; the ComponentOne versions offer more
    /// symbol shapes, fit types, line patterns and alarm zone shapes.
    /// </summary>
    public enum SymbolShapeEnum { None }
    public enum FitTypeEnum { Line }
    public enum LinePatternEnum { Solid, Dot }
    public enum AlarmZoneShapeEnum { Rectangle }

    public class Axis
    {
        public double Min { get; set; }
        public double Max { get; set; }
        public bool AutoMin { get; set; } = true;
        public bool AutoMax { get; set; } = true;
        public bool AutoMajor { get; set; } = true;
        public double UnitMajor { get; set; }
    }

    public class AlarmZone
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public double NearExtent { get; set; }
        public double FarExtent { get; set; }
        public double LowerExtent { get; set; }
        public double UpperExtent { get; set; }
        public AlarmZoneShapeEnum Shape { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public int GroupIndex { get; set; }
    }

    public class PlotArea
    {
        public List<AlarmZone> AlarmZones { get; } = new List<AlarmZone>();
    }

    public class ChartArea
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public PlotArea PlotArea { get; } = new PlotArea();
    }

    public class ChartDataArray
    {
        internal double[] Values = new double[0];

        /// <summary>Takes the values of an array or sequence; an entry that is not a number becomes its position.</summary>
        public void CopyDataIn(object data)
        {
            var values = new List<double>();
            foreach (object item in (IEnumerable)data)
                values.Add(item is IConvertible c && !(item is string) ? c.ToDouble(null) : double.TryParse(item?.ToString(), out double d) ? d : values.Count);
            Values = values.ToArray();
        }
    }

    public class LineStyle
    {
        public Color Color { get; set; } = Color.Black;
        public LinePatternEnum Pattern { get; set; }
        public int Thickness { get; set; } = 1;
    }

    public class SymbolStyle
    {
        public SymbolShapeEnum Shape { get; set; }
    }

    public class ChartDataSeries
    {
        public ChartDataArray X { get; } = new ChartDataArray();
        public ChartDataArray Y { get; } = new ChartDataArray();
        public LineStyle LineStyle { get; } = new LineStyle();
        public SymbolStyle SymbolStyle { get; } = new SymbolStyle();
        public FitTypeEnum FitType { get; set; }
    }

    public class ChartDataSeriesCollection : List<ChartDataSeries>
    {
        public ChartDataSeries AddNewSeries()
        {
            var series = new ChartDataSeries();
            Add(series);
            return series;
        }
    }

    public class ChartData
    {
        internal double Hole = double.MaxValue;
        public ChartDataSeriesCollection SeriesList { get; } = new ChartDataSeriesCollection();
        public void SetHole(double hole) { Hole = hole; }
    }

    public class ChartGroup
    {
        public ChartData ChartData { get; } = new ChartData();
    }

    public class ChartGroups
    {
        public ChartGroup Group0 { get; } = new ChartGroup();
    }

    public class C1Chart : Control, ISupportInitialize
    {
        public C1Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public ChartArea ChartArea { get; } = new ChartArea();
        public ChartGroups ChartGroups { get; } = new ChartGroups();
        public bool UseDoubleBuffer { get => DoubleBuffered; set => DoubleBuffered = value; }

        /// <summary>Layout string of the vendor's designer; kept as given, not read.</summary>
        public string PropBag { get; set; }

        /// <summary>
        /// BeginInit does nothing here, and EndInit only repaints. Nothing is deferred between the
        /// two calls.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() => Invalidate();

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            // The plot keeps fixed margins of 30 and 10 pixels; no axis titles or legend are
            // drawn. Only the minimum and maximum Y values are written as labels.
            var plot = Rectangle.Inflate(ClientRectangle, -30, -10);
            if (plot.Width <= 0 || plot.Height <= 0) return;
            ChartData data = ChartGroups.Group0.ChartData;
            var points = data.SeriesList.SelectMany(s => Points(s, data.Hole)).ToList();
            Range(ChartArea.AxisX, points.Select(p => p.X), out double xMin, out double xMax);
            Range(ChartArea.AxisY, points.Select(p => p.Y), out double yMin, out double yMax);
            PointF ToScreen(double x, double y) => new PointF(
                plot.Left + (float)((x - xMin) / (xMax - xMin) * plot.Width),
                plot.Bottom - (float)((Math.Max(yMin, Math.Min(yMax, y)) - yMin) / (yMax - yMin) * plot.Height));

            g.SetClip(plot);
            foreach (AlarmZone zone in ChartArea.PlotArea.AlarmZones.Where(z => z.Visible))
            {
                PointF a = ToScreen(zone.NearExtent, zone.UpperExtent), b = ToScreen(zone.FarExtent, zone.LowerExtent);
                using (var brush = new SolidBrush(zone.BackColor)) g.FillRectangle(brush, Math.Min(a.X, b.X), a.Y, Math.Abs(b.X - a.X), b.Y - a.Y);
            }
            foreach (ChartDataSeries series in data.SeriesList)
            {
                using (var pen = new Pen(series.LineStyle.Color, series.LineStyle.Thickness))
                {
                    if (series.LineStyle.Pattern == LinePatternEnum.Dot) pen.DashStyle = DashStyle.Dot;
                    PointF? last = null;
                    foreach (PointD p in Points(series, data.Hole, keepHoles: true))
                    {
                        PointF? current = p.IsHole ? (PointF?)null : ToScreen(p.X, p.Y);
                        if (last.HasValue && current.HasValue) g.DrawLine(pen, last.Value, current.Value);
                        last = current;
                    }
                }
            }
            g.ResetClip();
            g.DrawRectangle(SystemPens.ControlDark, plot);
            TextRenderer.DrawText(g, yMax.ToString("G4"), Font, new Point(0, plot.Top), ForeColor);
            TextRenderer.DrawText(g, yMin.ToString("G4"), Font, new Point(0, plot.Bottom - Font.Height), ForeColor);
            base.OnPaint(e);
        }

        private struct PointD { public double X, Y; public bool IsHole; }

        private static IEnumerable<PointD> Points(ChartDataSeries series, double hole, bool keepHoles = false)
        {
            for (int i = 0; i < series.Y.Values.Length; i++)
            {
                double y = series.Y.Values[i];
                bool isHole = y.Equals(hole) || double.IsNaN(y) || double.IsInfinity(y);
                if (isHole && !keepHoles) continue;
                yield return new PointD { X = i < series.X.Values.Length ? series.X.Values[i] : i, Y = y, IsHole = isHole };
            }
        }

        private static void Range(Axis axis, IEnumerable<double> values, out double min, out double max)
        {
            var list = values.ToList();
            min = axis.AutoMin ? (list.Count > 0 ? list.Min() : 0) : axis.Min;
            max = axis.AutoMax ? (list.Count > 0 ? list.Max() : 1) : axis.Max;
            if (max <= min) max = min + 1;
        }
    }
}
