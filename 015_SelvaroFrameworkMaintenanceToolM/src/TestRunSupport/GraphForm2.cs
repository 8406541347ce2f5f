/*
 * One chart per graph setting is built in Initialize, holding its item series followed by any
 * lower and upper threshold series. UpdateGraph copies each series' values into its chart, with
 * the sample index as X. The dictionary links each chart to its setting, and series are matched by
 * position, so both methods must walk the series in the same order. The Stop button raises
 * PreClose before closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Chart;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunSupport
{
    using GraphSetting = MtNetLibrary.Graph.GraphSetting;
    using Series = MtNetLibrary.Graph.Series;

    /// <summary>
    /// 試運転サポートのグラフ画面：グラフ設定ごとに1枚の折れ線グラフ（対象項目としきい値線）。
    /// 停止ボタンが停止要求（PreClose）を出して閉じる
    /// </summary>
    public class GraphForm2 : AbstractForm
    {
        private readonly Label messageLabel = new Label { Text = "Message", Dock = DockStyle.Top };
        private readonly FlowLayoutPanel graphPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        /// <summary>
        /// Maps each chart to the setting it was built from, so UpdateGraph can read that setting's
        /// current data.
        /// </summary>
        private readonly Dictionary<C1Chart, GraphSetting> charts = new Dictionary<C1Chart, GraphSetting>();

        /// <summary>停止要求で閉じる前</summary>
        public event EventHandler PreClose = delegate { };

        public bool IsMessageVisible { get { return messageLabel.Visible; } set { messageLabel.Visible = value; } }

        public GraphForm2()
        {
            Text = "Graph";
            ClientSize = new Size(640, 480);
            ControlBox = false;
            var stopButton = new Button { Text = "Stop", Dock = DockStyle.Bottom };
            // PreClose runs before Close, so handlers see the form still open; its empty default
            // delegate lets it be raised with no subscribers.
            stopButton.Click += (s, e) => { PreClose(this, EventArgs.Empty); Close(); };
            Controls.AddRange(new Control[] { graphPanel, messageLabel, stopButton });
        }

        public void Initialize(IEnumerable<GraphSetting> settings)
        {
            foreach (var setting in settings)
            {
                var chart = new C1Chart { Size = new Size(600, 200) };
                var axisY = chart.ChartArea.AxisY;
                // A bound with no value leaves that axis property on automatic; the same applies
                // to the major scale step below.
                if (setting.YMin.HasValue) { axisY.AutoMin = false; axisY.Min = setting.YMin.Value; }
                if (setting.YMax.HasValue) { axisY.AutoMax = false; axisY.Max = setting.YMax.Value; }
                if (setting.YScale.HasValue) { axisY.AutoMajor = false; axisY.UnitMajor = setting.YScale.Value; }
                foreach (var series in AllSeries(setting))
                {
                    // Only empty series are added here, one for each entry AllSeries yields, so
                    // the count is fixed by the setting as it stands at Initialize time.
                    chart.ChartGroups.Group0.ChartData.SeriesList.AddNewSeries();
                }
                charts[chart] = setting;
                graphPanel.Controls.Add(chart);
            }
        }

        /// <summary>各系列のデータ（周期順）をグラフに写す</summary>
        public void UpdateGraph()
        {
            foreach (var chart in charts)
            {
                var seriesList = AllSeries(chart.Value).ToList();
                // Position i in the setting's series matches chart series i, as added in
                // Initialize; this relies on AllSeries giving the same count and order.
                for (int i = 0; i < seriesList.Count; i++)
                {
                    var target = chart.Key.ChartGroups.Group0.ChartData.SeriesList[i];
                    // X holds sample indexes, so 3 values give X 0, 1, 2 against their Y values.
                    target.X.CopyDataIn(Enumerable.Range(0, seriesList[i].DataAsNumber.Count).Select(x => (double)x).ToArray());
                    target.Y.CopyDataIn(seriesList[i].DataAsNumber.ToArray());
                }
                chart.Key.Invalidate();
            }
        }

        /// <summary>対象項目、下限、上限（しきい値のないグラフはその線なし）</summary>
        private static IEnumerable<Series> AllSeries(GraphSetting setting)
        {
            // The order is items, then lower, then upper threshold, with null thresholds dropped;
            // two items and only an upper threshold give 3 series.
            return setting.Items.Concat(new[] { setting.MinThreshord, setting.MaxThreshord }).Where(s => s != null);
        }
    }
}
