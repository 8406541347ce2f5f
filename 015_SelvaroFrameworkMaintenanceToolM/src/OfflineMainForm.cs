using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// オフライン画面。保存済みの監視データを一覧し、選択したデータをグラフで開く。
    /// </summary>
    internal class OfflineMainForm : Forms.AbstractForm
    {
        private readonly OfflineMain offlineMain = new OfflineMain(MainProcess.mtNetLibrary);
        private readonly bool isCustomerManageMode;
        private MainProcess.ExitSelection exitSelection = MainProcess.ExitSelection.SelectMode;

        /// <summary>
        /// 監視データ一覧(1行 = 1監視、Tag = OfflineMainModel)
        /// </summary>
        internal DataGridView Grid { get; } = new DataGridView();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a">顧客管理モード(顧客名順に並べる)</param>
        internal OfflineMainForm(bool a)
        {
            this.isCustomerManageMode = a;
            this.Text = MainProcess.GetDispVersion();
            this.Size = new System.Drawing.Size(1000, 600);

            this.Grid.Dock = DockStyle.Fill;
            this.Grid.ReadOnly = true;
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.RowHeadersVisible = false;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            foreach (string header in new[] { Resources.OfflineMainForm_001, Resources.OfflineMainForm_002, Resources.OfflineMainForm_003,
                Resources.OfflineMainForm_004, Resources.OfflineMainForm_005, Resources.OfflineMainForm_006, Resources.OfflineMainForm_007 })
            {
                this.Grid.Columns.Add(header, header);
            }
            this.Grid.CellDoubleClick += (sender, e) => this.OpenSelectedData();

            var graphOnlyButton = new Button { Text = Resources.OfflineMainForm_Button_GraphOnly, Dock = DockStyle.Bottom, Height = 32 };
            graphOnlyButton.Click += (sender, e) => this.OpenSelectedData();
            this.Controls.Add(this.Grid);
            this.Controls.Add(graphOnlyButton);
            this.Load += (sender, e) => this.LoadList();
            this.FormClosing += this.OfflineMainForm_FormClosing;
        }

        /// <summary>
        /// 画面を表示せずに一覧だけを作る(一覧を他の画面に載せるため)
        /// </summary>
        internal void ShowHidden()
        {
            this.CreateControl();
            this.LoadList();
        }

        /// <summary>
        /// 選択行のリクエストIDを取得する
        /// </summary>
        internal string[] GetSelectedRequestID()
        {
            return this.Grid.SelectedRows.Cast<DataGridViewRow>().Select(row => ((OfflineMainModel)row.Tag).MonitorID).ToArray();
        }

        /// <summary>
        /// 終了区分を取得する
        /// </summary>
        internal MainProcess.ExitSelection udb()
        {
            return this.exitSelection;
        }

        private void LoadList()
        {
            OfflineMain.ViewColumns sortColumn = this.isCustomerManageMode ? OfflineMain.ViewColumns.customerName : OfflineMain.ViewColumns.updateTime;
            IEnumerable<OfflineMainModel> list = Enum.GetValues(typeof(OfflineMain.MonitorType)).Cast<OfflineMain.MonitorType>()
                .SelectMany(type => this.offlineMain.GetMonitorInfoList(type, sortColumn, OfflineMain.SortKind.Desc));
            this.Grid.Rows.Clear();
            foreach (OfflineMainModel data in list)
            {
                int index = this.Grid.Rows.Add(data.MonitorName, data.MoniType, data.MonitorTime, data.UpdateTime, data.RecordNo, data.SystemName, data.Comment);
                this.Grid.Rows[index].Tag = data;
            }
        }

        private void OfflineMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            using (ExitDialogForm exitDialogForm = new ExitDialogForm())
            {
                exitDialogForm.ShowDialog(this);
                if (exitDialogForm.Selection == MainProcess.ExitSelection.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                this.exitSelection = exitDialogForm.Selection;
            }
        }

        private void OpenSelectedData()
        {
            foreach (string requestID in this.GetSelectedRequestID().Take(1))
            {
                Forms.OperationMonitor.MonitorMain.CreateResume(requestID, this).ResumeMonitor();
            }
        }
    }
}
