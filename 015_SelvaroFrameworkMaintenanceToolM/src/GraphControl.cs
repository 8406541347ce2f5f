/*
 * Draws numeric data from a GraphSetting as a line chart in a WinForms user control, with a legend
 * of up to nine label pairs beside it. Initialize stores the setting and builds the series and
 * legend. UpdateGraphRange chooses a window (start index and length) and sets the X axis bounds.
 * UpdateGraph rebuilds series and legend from the current setting, then copies only the windowed
 * slice of each item, the X labels and any threshold lines into the chart. With alarm zones
 * enabled, points of the first item above the max threshold or below the min are shaded.
 * rangeRange starts at zero, so every slice is empty until UpdateGraphRange is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph;
using Action = System.Action;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public class GraphControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set once in the constructor; when true, UpdateGraph also shades alarm zones, which needs
        /// both thresholds and at least one item.
        /// </summary>
        private bool enableAlarmZone;
        /// <summary>
        /// One chart series per GraphSetting item, in the same order, so index i here matches
        /// Items[i] and legend slot i + 1.
        /// </summary>
        private System.Collections.Generic.List<C1.Win.C1Chart.ChartDataSeries> series;
        /// <summary>
        /// Dotted threshold series; null when the current setting has no such threshold, and
        /// UpdateGraph checks for that.
        /// </summary>
        private C1.Win.C1Chart.ChartDataSeries threshordMax;
        private C1.Win.C1Chart.ChartDataSeries threshordMin;
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph.GraphSetting _graphSetting;
        /// <summary>
        /// Window into the data: number of leading points skipped, and how many points are shown
        /// after them.
        /// </summary>
        private int rangeStartPos;
        private int rangeRange;
        /// <summary>
        /// Line colours handed out by item index modulo 9, so a tenth item (index 9) is red again;
        /// the legend labels take the same colour from the series.
        /// </summary>
        private System.Drawing.Color[] chartColor = new System.Drawing.Color[]
        {
            System.Drawing.Color.Red,
            System.Drawing.Color.Blue,
            System.Drawing.Color.Green,
            System.Drawing.Color.Brown,
            System.Drawing.Color.Orange,
            System.Drawing.Color.Magenta,
            System.Drawing.Color.Cyan,
            System.Drawing.Color.Violet,
            System.Drawing.Color.LimeGreen
        };
        private System.ComponentModel.IContainer components;
        private C1.Win.C1Chart.C1Chart chart;
        private System.Windows.Forms.Panel pnlRowSep;
        private System.Windows.Forms.GroupBox grpLegend;
        private System.Windows.Forms.Label lblTitle9;
        private System.Windows.Forms.Label lblTitle8;
        private System.Windows.Forms.Label lblTitle7;
        private System.Windows.Forms.Label lblTitle6;
        private System.Windows.Forms.Label lblTitle5;
        private System.Windows.Forms.Label lblTitle4;
        private System.Windows.Forms.Label lblTitle3;
        private System.Windows.Forms.Label lblTitle2;
        private System.Windows.Forms.Label lblTitle1;
        private System.Windows.Forms.Label lblChartName9;
        private System.Windows.Forms.Label lblChartName8;
        private System.Windows.Forms.Label lblChartName7;
        private System.Windows.Forms.Label lblChartName6;
        private System.Windows.Forms.Label lblChartName5;
        private System.Windows.Forms.Label lblChartName4;
        private System.Windows.Forms.Label lblChartName3;
        private System.Windows.Forms.Label lblChartName2;
        private System.Windows.Forms.Label lblChartName1;

        /// <summary>
        /// The alarm-zone choice is fixed here and cannot be changed later.
        /// </summary>
        public GraphControl(bool enableAlarmZone = false)
        {
            this.InitializeComponent();

            this.enableAlarmZone = enableAlarmZone;
        }

        public MtNetLibrary.Graph.GraphSetting GraphSetting
        {
            get => this._graphSetting;

            private set => this._graphSetting = value;
        }

        /// <summary>
        /// Must run before UpdateGraph or DispSetAlarmZone, which read GraphSetting without a null
        /// check.
        /// </summary>
        public void Initialize(Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph.GraphSetting graphSetting)
        {
            this.GraphSetting = graphSetting;

            this.InitSeries();
            this.UpdateLegend();
        }

        private void InitSeries()
        {
            // グラフにプロットする座標がユーザー定義値のときは無効値とする
            chart.ChartGroups.Group0.ChartData.SetHole(double.NaN);

            // Y軸のスケール設定
            var axis = chart.ChartArea.AxisY;
            // Each Y axis bound stays automatic unless the setting gives a value; the same holds
            // for the major tick unit.
            axis.AutoMin = !this.GraphSetting.YMin.HasValue;
            if (!axis.AutoMin)
            {
                axis.Min = this.GraphSetting.YMin.Value;
            }

            axis.AutoMax = !this.GraphSetting.YMax.HasValue;
            if (!axis.AutoMax)
            {
                axis.Max = this.GraphSetting.YMax.Value;
            }

            axis.AutoMajor = !this.GraphSetting.YScale.HasValue;
            if (!axis.AutoMajor)
            {
                axis.UnitMajor = this.GraphSetting.YScale.Value;
            }

            // データ系列の生成
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();

            // The series list is cleared and rebuilt on each call, so item series are added first
            // and any threshold series after them.
            this.series = new System.Collections.Generic.List<C1.Win.C1Chart.ChartDataSeries>();
            for (var index = 0; index < this.GraphSetting.Items.Count; index++)
            {
                var item = chart.ChartGroups.Group0.ChartData.SeriesList.AddNewSeries();
                item.LineStyle.Color = this.chartColor[index % this.chartColor.Length];
                item.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                item.FitType = C1.Win.C1Chart.FitTypeEnum.Line;
                this.series.Add(item);
            }

            // A threshold the new setting lacks is dropped, so UpdateGraph does not read a stale series.
            this.threshordMax = (this.GraphSetting.MaxThreshord != null) ? InitThreshordSeries() : null;

            this.threshordMin = (this.GraphSetting.MinThreshord != null) ? InitThreshordSeries() : null;
        }

        /// <summary>
        /// Adds a black, dotted, 2-pixel line to the same chart group, so thresholds share the
        /// items' axes.
        /// </summary>
        private C1.Win.C1Chart.ChartDataSeries InitThreshordSeries()
        {
            var item = chart.ChartGroups.Group0.ChartData.SeriesList.AddNewSeries();
            item.LineStyle.Color = System.Drawing.Color.Black;
            item.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
            item.LineStyle.Thickness = 2;
            item.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
            item.FitType = C1.Win.C1Chart.FitTypeEnum.Line;

            return item;
        }

        /// <summary>
        /// Hides every legend label first, so slots left over from a setting with more items don't
        /// stay visible.
        /// </summary>
        private void UpdateLegend()
        {
            foreach (var label in this.grpLegend.Controls.OfType<System.Windows.Forms.Label>())
            {
                label.Visible = false;
            }

            var index = 0;
            foreach (var s in this.GraphSetting.Items)
            {
                // Slots are numbered from 1; for example the third item fills lblTitle3 and
                // lblChartName3.
                index++;
                var lblAxis = this.grpLegend.Controls
                    .Find("lblTitle" + index.ToString(), false)
                    .FirstOrDefault();
                var lblName = this.grpLegend.Controls
                    .Find("lblChartName" + index.ToString(), false)
                    .FirstOrDefault();
                // Only nine label pairs exist, so from the tenth item on the loop stops; those
                // items still get a series but no legend entry.
                if (lblAxis == null)
                {
                    break;
                }
                else if (lblName == null)
                {
                    return;
                }

                lblAxis.Visible = lblName.Visible = true;
                lblAxis.Text = $"{s.Attribute} [{s.Address}]";
                lblName.Text = "：" + s.Name;
                // Replaces the colour set in the designer with the series colour, so legend and
                // line always match.
                lblAxis.ForeColor = lblName.ForeColor = this.series[index - 1].LineStyle.Color;
            }
        }

        public void UpdateGraph()
        {
            // Rebuilding here makes the series count match the current Items before data is copied
            // by index below.
            this.InitSeries();
            this.UpdateLegend();

            // Binding to a delegate typed over double picks the numeric GetRange overload, which
            // keeps every value.
            System.Func<System.Collections.Generic.IEnumerable<double>, System.Collections.Generic.IEnumerable<double>> getRange =
                this.GetRange;
            // Overload resolution on XLabel's type decides whether the labels are also thinned.
            var xLabelData = this.GetRange(this.GraphSetting.XLabel);

            for (var i = 0; i < this.GraphSetting.Items.Count; i++)
            {
                // Each series gets the windowed Y values and the shared X labels, so all lines
                // stay aligned point by point.
                this.series[i].Y.CopyDataIn(getRange(this.GraphSetting.Items[i].DataAsNumber));
                this.series[i].X.CopyDataIn(xLabelData);
            }

            if (this.threshordMax != null)
            {
                this.threshordMax.Y.CopyDataIn(getRange(this.GraphSetting.MaxThreshord.DataAsNumber));
                this.threshordMax.X.CopyDataIn(xLabelData);
            }

            if (this.threshordMin != null)
            {
                this.threshordMin.Y.CopyDataIn(getRange(this.GraphSetting.MinThreshord.DataAsNumber));
                this.threshordMin.X.CopyDataIn(xLabelData);
            }

            if (this.enableAlarmZone)
            {
                this.DispSetAlarmZone(getRange);
            }
        }

        /// <summary>
        /// Cuts the window out of the labels and keeps only every displaySep-th one, blanking the
        /// rest. For rangeRange 23, displaySep is 4 and indices 0, 4, 8, 12, 16 and 20 keep their
        /// text. Any range below 5 gives displaySep 1, so nothing is blanked.
        /// </summary>
        private System.Collections.Generic.IEnumerable<string> GetRange(System.Collections.Generic.IEnumerable<string> source)
        {
            var data = source.Skip(this.rangeStartPos)
                .Take(this.rangeRange)
                .ToArray();

            // データ系列数が多いときは表示単位を間引く為に，表示する数を減らして指定単位で空文字にする．
            var displaySep = Math.Max(1, this.rangeRange / 5);
            for (var i = 0; i < data.Count(); i++)
            {
                if (i % displaySep != 0)
                {
                    data[i] = "";
                }
            }

            return data;
        }

        /// <summary>
        /// Only stores the window and resets the X axis; the data is not re-read until UpdateGraph
        /// runs. For newRange 50 the axis spans 0 to 49.
        /// </summary>
        public void UpdateGraphRange(int startPos, int newRange)
        {
            this.rangeStartPos = startPos;
            this.rangeRange = newRange;
            this.chart.ChartArea.AxisX.Min = 0;
            this.chart.ChartArea.AxisX.Max = this.rangeRange - 1;
        }

        /// <summary>
        /// Compares the first item's windowed values with the windowed max and min thresholds at
        /// each index. Both threshold slices must be at least as long as the item's slice. An index
        /// that is out of range gets a rectangle from i - 1 to i + 1 on X with a very tall vertical
        /// extent. It is orange above the max and cornflower blue below the min.
        /// </summary>
        public void DispSetAlarmZone(System.Func<System.Collections.Generic.IEnumerable<double>, System.Collections.Generic.IEnumerable<double>> getRange)
        {
            // Old zones are removed first, so each redraw shows only the current window's alarms.
            this.chart.ChartArea.PlotArea.AlarmZones.Clear();

            System.Collections.Generic.IEnumerable<double> x = getRange(this.GraphSetting.Items[0].DataAsNumber);
            System.Collections.Generic.IEnumerable<double> yMax = getRange(this.GraphSetting.MaxThreshord.DataAsNumber);
            System.Collections.Generic.IEnumerable<double> yMin = getRange(this.GraphSetting.MinThreshord.DataAsNumber);
            System.Drawing.Color color;

            for (var i = 0; i < x.Count(); i++)
            {
                var xValue = x.Skip(i).First();
                var yMinValue = yMin.Skip(i).First();
                var yMaxValue = yMax.Skip(i).First();
                color = System.Drawing.Color.White;

                // A value equal to a threshold counts as inside the limit and gets no zone.
                if (xValue > yMaxValue || xValue < yMinValue)
                {
                    if (xValue > yMaxValue)
                    {
                        color = System.Drawing.Color.Orange;
                    }
                    else if (xValue < yMinValue)
                    {
                        color = System.Drawing.Color.CornflowerBlue;
                    }

                    var alarmZone = new C1.Win.C1Chart.AlarmZone();
                    alarmZone.FarExtent = i + 1;
                    alarmZone.NearExtent = i - 1;
                    alarmZone.UpperExtent = 10000;
                    alarmZone.LowerExtent = -10000;
                    alarmZone.Shape = C1.Win.C1Chart.AlarmZoneShapeEnum.Rectangle;
                    alarmZone.BackColor = color;
                    alarmZone.ForeColor = color;
                    alarmZone.GroupIndex = 0;
                    alarmZone.Name = "alarmZone" + this.chart?.ToString();
                    alarmZone.Visible = true;

                    this.chart.ChartArea.PlotArea.AlarmZones.Add(alarmZone);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing; the base class then disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed 455×222 chart, a hidden separator panel and the legend group at the
        /// right. The group holds nine title and name label pairs spaced 20 pixels apart. The
        /// placeholder texts and colours set here are overwritten by UpdateLegend.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphControl));
            this.chart = new C1.Win.C1Chart.C1Chart();
            this.pnlRowSep = new System.Windows.Forms.Panel();
            this.grpLegend = new System.Windows.Forms.GroupBox();
            this.lblChartName9 = new System.Windows.Forms.Label();
            this.lblChartName8 = new System.Windows.Forms.Label();
            this.lblChartName7 = new System.Windows.Forms.Label();
            this.lblChartName6 = new System.Windows.Forms.Label();
            this.lblChartName5 = new System.Windows.Forms.Label();
            this.lblChartName4 = new System.Windows.Forms.Label();
            this.lblChartName3 = new System.Windows.Forms.Label();
            this.lblChartName2 = new System.Windows.Forms.Label();
            this.lblChartName1 = new System.Windows.Forms.Label();
            this.lblTitle9 = new System.Windows.Forms.Label();
            this.lblTitle8 = new System.Windows.Forms.Label();
            this.lblTitle7 = new System.Windows.Forms.Label();
            this.lblTitle6 = new System.Windows.Forms.Label();
            this.lblTitle5 = new System.Windows.Forms.Label();
            this.lblTitle4 = new System.Windows.Forms.Label();
            this.lblTitle3 = new System.Windows.Forms.Label();
            this.lblTitle2 = new System.Windows.Forms.Label();
            this.lblTitle1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.grpLegend.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart
            // 
            this.chart.BackColor = System.Drawing.SystemColors.Window;
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Margin = new System.Windows.Forms.Padding(0);
            this.chart.MaximumSize = new System.Drawing.Size(455, 222);
            this.chart.MinimumSize = new System.Drawing.Size(455, 222);
            this.chart.Name = "chart";
            this.chart.PropBag = resources.GetString("chart.PropBag");
            this.chart.Size = new System.Drawing.Size(455, 222);
            this.chart.TabIndex = 1;
            this.chart.UseDoubleBuffer = true;
            // 
            // pnlRowSep
            // 
            this.pnlRowSep.BackColor = System.Drawing.SystemColors.ControlText;
            this.pnlRowSep.Location = new System.Drawing.Point(222, 41);
            this.pnlRowSep.Name = "pnlRowSep";
            this.pnlRowSep.Size = new System.Drawing.Size(2, 146);
            this.pnlRowSep.TabIndex = 2;
            this.pnlRowSep.Visible = false;
            // 
            // grpLegend
            // 
            this.grpLegend.Controls.Add(this.lblChartName9);
            this.grpLegend.Controls.Add(this.lblChartName8);
            this.grpLegend.Controls.Add(this.lblChartName7);
            this.grpLegend.Controls.Add(this.lblChartName6);
            this.grpLegend.Controls.Add(this.lblChartName5);
            this.grpLegend.Controls.Add(this.lblChartName4);
            this.grpLegend.Controls.Add(this.lblChartName3);
            this.grpLegend.Controls.Add(this.lblChartName2);
            this.grpLegend.Controls.Add(this.lblChartName1);
            this.grpLegend.Controls.Add(this.lblTitle9);
            this.grpLegend.Controls.Add(this.lblTitle8);
            this.grpLegend.Controls.Add(this.lblTitle7);
            this.grpLegend.Controls.Add(this.lblTitle6);
            this.grpLegend.Controls.Add(this.lblTitle5);
            this.grpLegend.Controls.Add(this.lblTitle4);
            this.grpLegend.Controls.Add(this.lblTitle3);
            this.grpLegend.Controls.Add(this.lblTitle2);
            this.grpLegend.Controls.Add(this.lblTitle1);
            this.grpLegend.Location = new System.Drawing.Point(456, 7);
            this.grpLegend.Margin = new System.Windows.Forms.Padding(0);
            this.grpLegend.Name = "grpLegend";
            this.grpLegend.Size = new System.Drawing.Size(142, 203);
            this.grpLegend.TabIndex = 7;
            this.grpLegend.TabStop = false;
            // 
            // lblChartName9
            // 
            this.lblChartName9.AutoSize = true;
            this.lblChartName9.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblChartName9.ForeColor = System.Drawing.Color.GreenYellow;
            this.lblChartName9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblChartName9.Location = new System.Drawing.Point(61, 175);
            this.lblChartName9.Name = "lblChartName9";
            this.lblChartName9.Size = new System.Drawing.Size(74, 13);
            this.lblChartName9.TabIndex = 35;
            this.lblChartName9.Text = "dddddddddd";
            // 
            // lblChartName8
            // 
            this.lblChartName8.AutoSize = true;
            this.lblChartName8.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblChartName8.ForeColor = System.Drawing.Color.Violet;
            this.lblChartName8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblChartName8.Location = new System.Drawing.Point(61, 155);
            this.lblChartName8.Name = "lblChartName8";
            this.lblChartName8.Size = new System.Drawing.Size(74, 13);
            this.lblChartName8.TabIndex = 34;
            this.lblChartName8.Text = "dddddddddd";
            // 
            // lblChartName7
            // 
            this.lblChartName7.AutoSize = true;
            this.lblChartName7.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblChartName7.ForeColor = System.Drawing.Color.Cyan;
            this.lblChartName7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblChartName7.Location = new System.Drawing.Point(61, 135);
            this.lblChartName7.Name = "lblChartName7";
            this.lblChartName7.Size = new System.Drawing.Size(74, 13);
            this.lblChartName7.TabIndex = 33;
            this.lblChartName7.Text = "dddddddddd";
            // 
            // lblChartName6
            // 
            this.lblChartName6.AutoSize = true;
            this.lblChartName6.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblChartName6.ForeColor = System.Drawing.Color.Magenta;
            this.lblChartName6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblChartName6.Location = new System.Drawing.Point(61, 115);
            this.lblChartName6.Name = "lblChartName6";
            this.lblChartName6.Size = new System.Drawing.Size(74, 13);
            this.lblChartName6.TabIndex = 32;
            this.lblChartName6.Text = "dddddddddd";
            // 
            // lblChartName5
            // 
            this.lblChartName5.AutoSize = true;
            this.lblChartName5.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblChartName5.ForeColor = System.Drawing.Color.Navy;
            this.lblChartName5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblChartName5.Location = new System.Drawing.Point(61, 95);
            this.lblChartName5.Name = "lblChartName5";
            this.lblChartName5.Size = new System.Drawing.Size(74, 13);
            this.lblChartName5.TabIndex = 31;
            this.lblChartName5.Text = "dddddddddd";
            // 
            // lblChartName4
            // 
            this.lblChartName4.AutoSize = true;
            this.lblChartName4.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblChartName4.ForeColor = System.Drawing.Color.Brown;
            this.lblChartName4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblChartName4.Location = new System.Drawing.Point(61, 75);
            this.lblChartName4.Name = "lblChartName4";
            this.lblChartName4.Size = new System.Drawing.Size(74, 13);
            this.lblChartName4.TabIndex = 30;
            this.lblChartName4.Text = "dddddddddd";
            // 
            // lblChartName3
            // 
            this.lblChartName3.AutoSize = true;
            this.lblChartName3.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblChartName3.ForeColor = System.Drawing.Color.Green;
            this.lblChartName3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblChartName3.Location = new System.Drawing.Point(61, 55);
            this.lblChartName3.Name = "lblChartName3";
            this.lblChartName3.Size = new System.Drawing.Size(74, 13);
            this.lblChartName3.TabIndex = 29;
            this.lblChartName3.Text = "dddddddddd";
            // 
            // lblChartName2
            // 
            this.lblChartName2.AutoSize = true;
            this.lblChartName2.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblChartName2.ForeColor = System.Drawing.Color.Blue;
            this.lblChartName2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblChartName2.Location = new System.Drawing.Point(61, 35);
            this.lblChartName2.Name = "lblChartName2";
            this.lblChartName2.Size = new System.Drawing.Size(74, 13);
            this.lblChartName2.TabIndex = 28;
            this.lblChartName2.Text = "dddddddddd";
            // 
            // lblChartName1
            // 
            this.lblChartName1.AutoSize = true;
            this.lblChartName1.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblChartName1.ForeColor = System.Drawing.Color.Red;
            this.lblChartName1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblChartName1.Location = new System.Drawing.Point(61, 15);
            this.lblChartName1.Name = "lblChartName1";
            this.lblChartName1.Size = new System.Drawing.Size(74, 13);
            this.lblChartName1.TabIndex = 27;
            this.lblChartName1.Text = "dddddddddd";
            // 
            // lblTitle9
            // 
            this.lblTitle9.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblTitle9.ForeColor = System.Drawing.Color.GreenYellow;
            this.lblTitle9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle9.Location = new System.Drawing.Point(4, 173);
            this.lblTitle9.Name = "lblTitle9";
            this.lblTitle9.Size = new System.Drawing.Size(65, 20);
            this.lblTitle9.TabIndex = 26;
            this.lblTitle9.Text = "dddddddddd：";
            // 
            // lblTitle8
            // 
            this.lblTitle8.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblTitle8.ForeColor = System.Drawing.Color.Violet;
            this.lblTitle8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle8.Location = new System.Drawing.Point(4, 153);
            this.lblTitle8.Name = "lblTitle8";
            this.lblTitle8.Size = new System.Drawing.Size(65, 20);
            this.lblTitle8.TabIndex = 25;
            this.lblTitle8.Text = "dddddddddd：";
            // 
            // lblTitle7
            // 
            this.lblTitle7.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblTitle7.ForeColor = System.Drawing.Color.Cyan;
            this.lblTitle7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle7.Location = new System.Drawing.Point(4, 133);
            this.lblTitle7.Name = "lblTitle7";
            this.lblTitle7.Size = new System.Drawing.Size(65, 20);
            this.lblTitle7.TabIndex = 24;
            this.lblTitle7.Text = "dddddddddd：";
            // 
            // lblTitle6
            // 
            this.lblTitle6.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblTitle6.ForeColor = System.Drawing.Color.Magenta;
            this.lblTitle6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle6.Location = new System.Drawing.Point(4, 113);
            this.lblTitle6.Name = "lblTitle6";
            this.lblTitle6.Size = new System.Drawing.Size(65, 20);
            this.lblTitle6.TabIndex = 23;
            this.lblTitle6.Text = "dddddddddd：";
            // 
            // lblTitle5
            // 
            this.lblTitle5.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblTitle5.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle5.Location = new System.Drawing.Point(4, 93);
            this.lblTitle5.Name = "lblTitle5";
            this.lblTitle5.Size = new System.Drawing.Size(65, 20);
            this.lblTitle5.TabIndex = 22;
            this.lblTitle5.Text = "dddddddddd：";
            // 
            // lblTitle4
            // 
            this.lblTitle4.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblTitle4.ForeColor = System.Drawing.Color.Brown;
            this.lblTitle4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle4.Location = new System.Drawing.Point(4, 73);
            this.lblTitle4.Name = "lblTitle4";
            this.lblTitle4.Size = new System.Drawing.Size(65, 20);
            this.lblTitle4.TabIndex = 21;
            this.lblTitle4.Text = "dddddddddd：";
            // 
            // lblTitle3
            // 
            this.lblTitle3.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblTitle3.ForeColor = System.Drawing.Color.Green;
            this.lblTitle3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle3.Location = new System.Drawing.Point(4, 53);
            this.lblTitle3.Name = "lblTitle3";
            this.lblTitle3.Size = new System.Drawing.Size(65, 20);
            this.lblTitle3.TabIndex = 20;
            this.lblTitle3.Text = "dddddddddd：";
            // 
            // lblTitle2
            // 
            this.lblTitle2.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblTitle2.ForeColor = System.Drawing.Color.Blue;
            this.lblTitle2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle2.Location = new System.Drawing.Point(4, 33);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Size = new System.Drawing.Size(65, 20);
            this.lblTitle2.TabIndex = 19;
            this.lblTitle2.Text = "dddddddddd：";
            // 
            // lblTitle1
            // 
            this.lblTitle1.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.lblTitle1.ForeColor = System.Drawing.Color.Red;
            this.lblTitle1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle1.Location = new System.Drawing.Point(4, 13);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(65, 20);
            this.lblTitle1.TabIndex = 18;
            this.lblTitle1.Text = "dddddddddd：";
            // 
            // GraphControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpLegend);
            this.Controls.Add(this.pnlRowSep);
            this.Controls.Add(this.chart);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GraphControl";
            this.Size = new System.Drawing.Size(606, 222);
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.grpLegend.ResumeLayout(false);
            this.grpLegend.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Cuts the window out of numeric data without thinning, so each value keeps its point
        /// index. A start past the end of the data gives an empty array.
        /// </summary>
        private System.Collections.Generic.IEnumerable<double> GetRange(System.Collections.Generic.IEnumerable<double> source)
        {
            // データ系列数を少なくする
            var data = source.Skip(this.rangeStartPos)
                .Take(this.rangeRange)
                .ToArray();

            return data;
        }
    }
}
