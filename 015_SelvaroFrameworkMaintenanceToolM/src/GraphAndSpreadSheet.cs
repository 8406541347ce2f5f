/*
 * Drives the operation-monitor graph and spreadsheet windows. Show creates the setting form on
 * first use. Its Run event goes to SettingForm_Run, which rebuilds MonitorItems from the chosen
 * setting, recreates the spreadsheet, builds the three-graph window once and, when offline, loads
 * every recorded cycle. Each later UpdateData call takes one cycle from monitorMain, appends it
 * through AddCycle and redraws the latest GraphRange cycles. DataCounter and each Group's
 * DataLabel grow by one per cycle. ChildFormClosed fires only when the setting and graph windows
 * are both hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Graph;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 運転モニタのグラフ・表計算：設定画面で選んだ項目の値を周期ごとに溜め、グラフ画面（3枚）と表計算画面に出す
    /// </summary>
    internal class GraphAndSpreadSheet : IDisposable
    {
        internal delegate void GraphAndSpreadSheetClosedEventHandler();

        /// <summary>グラフ画面と設定画面がどちらも閉じられた</summary>
        internal event GraphAndSpreadSheetClosedEventHandler ChildFormClosed;

        /// <summary>グラフ1枚に表示する周期数</summary>
        private const int GraphRange = 60;

        /// <summary>グラフ1枚分：入手時刻とグラフ</summary>
        internal class Group
        {
            /// <summary>
            /// Holds one time stamp per stored cycle, used as the x-axis labels. AddCycle adds the
            /// same time to every group.
            /// </summary>
            internal List<DateTime> DataLabel = new List<DateTime>();
            internal GraphControl Graph = new GraphControl { Dock = DockStyle.Fill };
        }

        private readonly Forms.OperationMonitor.MonitorMain monitorMain;
        private readonly Form owner;
        private readonly bool mediumFlg;
        private GraphAndSpreadSheetSettingForm settingForm;
        private MonitorSetting setting;
        private Form graphForm;
        private SpreadSheetForm spreadSheetForm;
        private int graphStartPosition;

        /// <summary>監視項目（表計算の列順）</summary>
        internal List<MonitorItem> MonitorItems = new List<MonitorItem>();
        /// <summary>
        /// Group index g is matched to the GraphNo flag 1 &lt;&lt; g, so these three groups are
        /// graphs 1, 2 and 4.
        /// </summary>
        internal Group[] group = { new Group(), new Group(), new Group() };
        /// <summary>溜めた周期数</summary>
        internal int DataCounter;

        internal GraphAndSpreadSheet(Forms.OperationMonitor.IMonitorMain ims, Form owner, bool mediumFlg)
        {
            // The cast requires a MonitorMain instance; any other IMonitorMain implementation
            // throws InvalidCastException.
            this.monitorMain = (Forms.OperationMonitor.MonitorMain)ims;
            this.owner = owner;
            this.mediumFlg = mediumFlg;
        }

        /// <summary>
        /// These checks include null because every form is created lazily and may not exist yet.
        /// </summary>
        internal bool SettingVisible => settingForm != null && settingForm.Visible;
        internal bool GraphVisible => graphForm != null && graphForm.Visible;
        internal bool SpreadSheetVisible => spreadSheetForm != null && spreadSheetForm.Visible;

        internal void ShowSettingForm() => settingForm?.Show();
        internal void HideSettingForm() => settingForm?.Hide();
        internal void ShowGraphForm() => graphForm?.Show();
        internal void HideGraphForm() => graphForm?.Hide();
        internal void ShowSpreadSheetForm() => spreadSheetForm?.Show();
        internal void HideSpreadSheetForm() => spreadSheetForm?.Hide();

        internal void ipj() => Show();

        /// <summary>
        /// 設定画面を開く
        /// </summary>
        internal void Show()
        {
            if (settingForm == null)
            {
                // The setting form is created once and reused. Cancel only hides it, so its state
                // survives between openings.
                settingForm = new GraphAndSpreadSheetSettingForm(this, monitorMain.GetGraphAndSpreadItemModel(), mediumFlg) { Owner = owner };
                settingForm.Run += SettingForm_Run;
                settingForm.Cancel += (sender, e) =>
                {
                    settingForm.Hide();
                    // The closed event is raised only when the graph window is hidden too, so it
                    // means both windows are gone.
                    if (!GraphVisible)
                    {
                        ChildFormClosed?.Invoke();
                    }
                };
            }
            settingForm.SetFormEnable();
            settingForm.Show();
        }

        /// <summary>
        /// 設定の実行：設定済みの項目は溜めた値を残し、新しい項目は今の周期から溜める。オフラインでは全周期を読み直す
        /// </summary>
        private void SettingForm_Run(object sender, EventArgs e)
        {
            setting = settingForm.GetSetting();
            // Offline, every stored cycle and time stamp is discarded because all recorded cycles
            // are reread further below.
            bool offline = MainProcess.mtNetLibrary.OpeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OfflineMode;
            if (offline)
            {
                MonitorItems.Clear();
                DataCounter = 0;
                foreach (Group g in group)
                {
                    g.DataLabel.Clear();
                }
            }
            List<MonitorItem> items = new List<MonitorItem>();
            for (int i = 0; i < setting.ItemNum; i++)
            {
                // An item is reused when both unit name and item name match, so its stored values
                // survive. A new item records the current DataCounter as its start. Items missing
                // from the new setting are dropped.
                MonitorItem item = MonitorItems.Find(m => m.GetUnitName() == setting.UnitNames[i] && m.GetItemName() == setting.ItemNames[i])
                    ?? new MonitorItem(setting.UnitNames[i], setting.ItemNames[i], setting.ItemMax[i], setting.ItemMin[i], setting.Group[i], setting.UnitAddress[i], setting.DispTblPos[i], DataCounter);
                item.SetGraphNp(setting.Group[i]);
                items.Add(item);
            }
            MonitorItems = items;

            // The spreadsheet is rebuilt because its columns follow the new MonitorItems.
            spreadSheetForm?.Dispose();
            spreadSheetForm = new SpreadSheetForm(this) { Owner = owner };
            // 溜めた周期分の行を作り直す（AddRow は DataCounter 番目の周期を足す）
            int counter = DataCounter;
            // AddRow reads DataCounter as the cycle to add, so it is stepped through 1..counter
            // and then restored. For example, with 3 cycles stored, rows 1, 2 and 3 are rebuilt
            // and DataCounter ends at 3 again.
            for (DataCounter = 1; DataCounter <= counter; DataCounter++)
            {
                spreadSheetForm.AddRow();
            }
            DataCounter = counter;

            if (graphForm == null)
            {
                graphForm = new Form { Text = "Graph", Owner = owner, Width = 800, Height = 900 };
                TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = group.Length };
                foreach (Group g in group)
                {
                    // Each graph gets an equal percentage row of 100/3 per cent.
                    panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / group.Length));
                    panel.Controls.Add(g.Graph);
                }
                graphForm.Controls.Add(panel);
                graphForm.FormClosing += GraphForm_FormClosing;
            }

            if (offline)
            {
                DateTime[] times;
                double[][] values;
                // The offline read yields a times array and values[cycle][item] in MonitorItems
                // order, with progress reports ignored. Each cycle is then replayed exactly like a
                // live cycle.
                monitorMain.GetItemsOfflineData(MonitorItems.Select(m => m.UnitAddress).ToArray(), MonitorItems.Select(m => m.DispTblPos).ToArray(), out times, out values, progress => { });
                for (int cycle = 0; cycle < times.Length; cycle++)
                {
                    for (int i = 0; i < MonitorItems.Count; i++)
                    {
                        MonitorItems[i].SetRecentData(values[cycle][i]);
                    }
                    AddCycle(times[cycle]);
                }
            }
            else if (DataCounter == 0)
            {
                UpdateData();
            }
            // The window start is DataCounter − 60, but never below 0. For example, 75 cycles
            // start at 15 and show cycles 15–74, while 40 cycles start at 0.
            MoveGraphStartPosition(Math.Max(0, DataCounter - GraphRange));
            graphForm.Show();
            spreadSheetForm.Show();
        }

        /// <summary>
        /// ×ボタンでは閉じずに隠す（次の実行で同じ画面を出す）
        /// </summary>
        private void GraphForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is cancelled; closes from the owner or application shutdown go
            // ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                graphForm.Hide();
                if (!SettingVisible)
                {
                    ChildFormClosed?.Invoke();
                }
            }
        }

        /// <summary>
        /// 最新周期の値を各項目に溜め、表計算に1行足してグラフを最新の範囲に進める
        /// </summary>
        internal void UpdateData()
        {
            if (setting == null)
            {
                return;
            }
            // Each GetItemsRecentData call overwrites time, so with items present the recorded
            // time is the one returned with the last item. With no items it stays the monitor
            // time.
            DateTime time = monitorMain.GetMonitorTime(true);
            foreach (MonitorItem item in MonitorItems)
            {
                double value;
                monitorMain.GetItemsRecentData(item.UnitAddress, item.DispTblPos, out time, out value);
                item.SetRecentData(value);
            }
            AddCycle(time);
            MoveGraphStartPosition(Math.Max(0, DataCounter - GraphRange));
        }

        private void AddCycle(DateTime time)
        {
            // DataCounter must be raised before AddRow, because AddRow adds the DataCounter-th
            // cycle.
            DataCounter++;
            foreach (Group g in group)
            {
                g.DataLabel.Add(time);
            }
            spreadSheetForm.AddRow();
        }

        /// <summary>
        /// グラフの表示開始位置（周期の番号）を変えて描き直す
        /// </summary>
        internal void MoveGraphStartPosition(int position)
        {
            graphStartPosition = position;
            for (int g = 0; g < group.Length; g++)
            {
                // For example, g = 1 gives flag 2. An item whose flags cover several graphs
                // appears in each of them.
                MonitorSetting.GraphNo graphNo = (MonitorSetting.GraphNo)(1 << g);
                // With Auto set, the axis minimum, maximum, scale and both thresholds are passed
                // as null.
                bool auto = setting.Auto[g];
                List<Series> series = new List<Series>();
                foreach (MonitorItem item in MonitorItems.Where(m => (m.GetGraphNo() & graphNo) != 0))
                {
                    Series s = new Series(item.UnitAddress, item.GetUnitName(), item.GetItemName(), null);
                    // The series has one value per stored cycle, 0 to DataCounter − 1, and
                    // NO_RANGE_DATA becomes NaN.
                    s.DataAsNumber.AddRange(Enumerable.Range(0, DataCounter).Select(i => item.Get(i)).Select(v => v == item.NO_RANGE_DATA ? double.NaN : v));
                    series.Add(s);
                }
                MtNetLibrary.Graph.GraphSetting graphSetting = new MtNetLibrary.Graph.GraphSetting(auto ? null : setting.GraphMin[g], auto ? null : setting.GraphMax[g], auto ? null : setting.Scale[g],
                    series, auto ? null : Threshold(setting.ThresholdLower[g]), auto ? null : Threshold(setting.ThresholdUpper[g]));
                graphSetting.XLabel.AddRange(group[g].DataLabel.Select(t => t.ToString("HH:mm:ss")));
                group[g].Graph.Initialize(graphSetting);
                // Shows GraphRange cycles starting at graphStartPosition.
                group[g].Graph.UpdateGraphRange(graphStartPosition, GraphRange);
                group[g].Graph.UpdateGraph();
            }
        }

        /// <summary>
        /// Builds a constant series of DataCounter points at level, which plots as a horizontal
        /// threshold line.
        /// </summary>
        private Series Threshold(double level)
        {
            Series s = new Series(null);
            s.DataAsNumber.AddRange(Enumerable.Repeat(level, DataCounter));
            return s;
        }

        public void Dispose()
        {
            // The null-conditional calls skip any form that was never created.
            settingForm?.Dispose();
            graphForm?.Dispose();
            spreadSheetForm?.Dispose();
        }
    }
}
