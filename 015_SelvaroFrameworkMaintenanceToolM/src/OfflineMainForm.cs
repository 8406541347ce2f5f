/*
 * Lists saved monitoring data in a read-only grid and runs commands on the selected rows: open,
 * edit summary, delete, convert to CSV, check mail, and the offline setting screens. The
 * constructor builds each toolbar button and its matching context menu item as a pair through
 * AddCommand, skipping commands that the edition's IFunctionOfflineMain disallows. LoadList fills
 * the grid, and each row's Tag holds its OfflineMainModel, which every command reads back. Closing
 * goes through the exit dialog, and the chosen exit selection is kept for udb.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// オフライン画面。保存済みの監視データを一覧し、選択したデータを開く・削除する・概要を編集する・テキスト変換する。
    /// メール受信もここから行う。各機能はエディションの答え(IFunctionOfflineMain)で表示を決める。
    /// </summary>
    internal class OfflineMainForm : Forms.AbstractForm
    {
        /// <summary>
        /// Data access for the saved monitor list, built on the shared library in MainProcess; it
        /// is used for listing, deleting and checking mail.
        /// </summary>
        private readonly OfflineMain offlineMain = new OfflineMain(MainProcess.mtNetLibrary);
        private readonly bool isCustomerManageMode;
        /// <summary>
        /// Stays SelectMode until the exit dialog in FormClosing returns another choice; read back
        /// through udb.
        /// </summary>
        private MainProcess.ExitSelection exitSelection = MainProcess.ExitSelection.SelectMode;

        /// <summary>
        /// 監視データ一覧(1行 = 1監視、Tag = OfflineMainModel)
        /// </summary>
        internal DataGridView Grid { get; } = new DataGridView();

        private readonly ToolStrip toolStrip = new ToolStrip { Dock = DockStyle.Top, ImageScalingSize = new System.Drawing.Size(32, 32) };
        private readonly StatusStrip statusStrip = new StatusStrip();
        private readonly ToolStripStatusLabel statusLabel = new ToolStripStatusLabel();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a">顧客管理モード(顧客名順に並べる)</param>
        internal OfflineMainForm(bool a)
        {
            // Fixed for the form's life: it picks the sort column in LoadList and is passed on to
            // the edit dialog.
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
            // Seven headers, in the same order as the values that LoadList and EditSelectedData
            // pass to Rows.Add and SetValues; adding or moving a column means changing all three
            // places.
            foreach (string header in new[] { Resources.OfflineMainForm_001, Resources.OfflineMainForm_002, Resources.OfflineMainForm_003,
                Resources.OfflineMainForm_004, Resources.OfflineMainForm_005, Resources.OfflineMainForm_006, Resources.OfflineMainForm_007 })
            {
                this.Grid.Columns.Add(header, header);
            }
            // Double-click goes through the same path as the Monitor command and acts on the
            // selected rows.
            this.Grid.CellDoubleClick += (sender, e) => this.OpenSelectedData();

            // ツールバーと一覧の右クリックメニューは同じ項目を持つ(エディションが使わせない機能は出さない)
            IFunctionOfflineMain function = MainProcess.FunctionBehavior.IFunctionOfflineMain;
            // The context menu must exist before the first AddCommand call, because each call adds
            // an item to it.
            this.Grid.ContextMenuStrip = new ContextMenuStrip();
            // 文言のない項目は画像の名前の言葉を表示する
            this.AddCommand("Monitor", Resources.OfflineMain_Monitor, "Monitor", true, this.OpenSelectedData);
            // Graph shares OpenSelectedData with Monitor; only its label, image and edition check
            // differ.
            this.AddCommand("Graph", Resources.OfflineMain_Graph, Resources.OfflineMainForm_Button_GraphOnly, function.CanGraph(), this.OpenSelectedData);
            this.AddCommand("Edit", Resources.OfflineMain_Edit, "Edit", true, this.EditSelectedData);
            this.AddCommand("Delete", Resources.OfflineMain_Delete, "Delete", true, this.DeleteSelectedData);
            this.AddCommand("TextConvert", Resources.OfflineMain_TextConvert, "Text Convert", function.CanTextConvert(), this.TextConvertSelectedData);
            this.AddCommand("Mail", Resources.OfflineMain_Mail, "Mail", function.CanCheckMail(), this.CheckMail);
            this.AddCommand("ChillerCompMonitor", null, "Chiller Comp Operation Status Monitor", function.CanChillerCompOperationStatusMonitor(), this.ShowChillerCompMonitorList);
            // AHC初期値設定、FX初期値設定のオフライン画面(ユニットとは送受信せず、設定ファイルを編集する)
            this.AddCommand("AHCInitializeSetting", null, Resources.AHCInitializeSettingForm_Title, function.CanAHCInitializeSetting(), () => this.ShowSetting(new Forms.AHC.AHCInitializeSettingOfflineForm()));
            this.AddCommand("FXInitializeSetting", null, Common.MessageManager.GetMessage(Common.MessageManager.MessageCode.M01535), function.CanFXInitializeSetting(), () => this.ShowSetting(new Forms.AHCFX.FXSettingOfflineForm()));
            // Exit calls Close, so it also passes through the exit dialog in FormClosing.
            this.AddCommand("Exit", Resources.OfflineMain_Exit, "Exit", true, this.Close);
            this.statusStrip.Items.Add(this.statusLabel);

            this.Controls.Add(this.Grid);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            // The list is filled on Load, so it stays empty until the form is first shown;
            // ShowHidden covers the case where the form is never shown.
            this.Load += (sender, e) => this.LoadList();
            this.FormClosing += this.OfflineMainForm_FormClosing;
        }

        /// <summary>
        /// 画面を表示せずに一覧だけを作る(一覧を他の画面に載せるため)
        /// </summary>
        internal void ShowHidden()
        {
            // CreateControl makes the handle and child controls exist, so the grid can take rows
            // without Show.
            this.CreateControl();
            this.LoadList();
        }

        /// <summary>
        /// 選択行のリクエストIDを取得する
        /// </summary>
        internal string[] GetSelectedRequestID()
        {
            // Gives an empty array when no row is selected.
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
            // Customer management mode sorts by customer name, otherwise by update time,
            // descending in both cases.
            OfflineMain.ViewColumns sortColumn = this.isCustomerManageMode ? OfflineMain.ViewColumns.customerName : OfflineMain.ViewColumns.updateTime;
            // Each MonitorType value is queried in enum order and the lists are joined, so rows
            // group by type first and the sort applies only within each type's list.
            IEnumerable<OfflineMainModel> list = Enum.GetValues(typeof(OfflineMain.MonitorType)).Cast<OfflineMain.MonitorType>()
                .SelectMany(type => this.offlineMain.GetMonitorInfoList(type, sortColumn, OfflineMain.SortKind.Desc));
            // Clearing first means a second call does not duplicate rows.
            this.Grid.Rows.Clear();
            foreach (OfflineMainModel data in list)
            {
                int index = this.Grid.Rows.Add(data.MonitorName, data.MoniType, data.MonitorTime, data.UpdateTime, data.RecordNo, data.SystemName, data.Comment);
                // Tag keeps the whole model, so commands can reach fields that have no column,
                // such as MonitorID.
                this.Grid.Rows[index].Tag = data;
            }
        }

        private void OfflineMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any choice except Cancel lets the close proceed; Cancel sets e.Cancel and leaves
            // exitSelection unchanged.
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

        /// <summary>
        /// ツールバーのボタンと右クリックメニューの項目を1組作る
        /// </summary>
        private void AddCommand(string name, System.Drawing.Image image, string text, bool canUse, Action action)
        {
            // A disallowed command gets neither a button nor a menu item, so it cannot be reached
            // from this form.
            if (!canUse)
            {
                return;
            }
            // The button and the menu item share the same action; their names are the prefix plus
            // name, for example toolStripButtonDelete and menuItemDelete.
            this.toolStrip.Items.Add(new ToolStripButton(text, image, (sender, e) => action(), "toolStripButton" + name) { TextImageRelation = TextImageRelation.ImageAboveText });
            this.Grid.ContextMenuStrip.Items.Add(new ToolStripMenuItem(text, image, (sender, e) => action(), "menuItem" + name));
        }

        /// <summary>
        /// 冷凍機の圧縮機状態監視で格納した結果を一覧する(非通信モード)
        /// </summary>
        private void ShowChillerCompMonitorList()
        {
            using (CompMonitorListForm listForm = new CompMonitorListForm(new ChillerCompMonitor(MainProcess.mtNetLibrary), true))
            {
                listForm.ShowDialog();
            }
        }

        /// <summary>
        /// 選択行の監視データをオフラインの監視画面で開く(監視ライブラリのオフライン入口)
        /// </summary>
        private void OpenSelectedData()
        {
            // Take(1) opens only the first selected row when several are selected, and does
            // nothing when none is selected.
            foreach (string requestID in this.GetSelectedRequestID().Take(1))
            {
                new Forms.OperationMonitor.MonitorMain(requestID, this).OpenOfflineForm();
            }
        }

        /// <summary>
        /// 初期値設定画面を開く
        /// </summary>
        private void ShowSetting(Form form)
        {
            // The using block disposes the dialog it is given, so each call needs a new form
            // instance, which is why the constructor's lambdas create one per click.
            using (form)
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 選択行の監視データを削除する
        /// </summary>
        private void DeleteSelectedData()
        {
            // ToArray takes a snapshot of the selection first, because removing rows changes
            // SelectedRows during the loop.
            foreach (DataGridViewRow row in this.Grid.SelectedRows.Cast<DataGridViewRow>().ToArray())
            {
                // Storage is deleted before the row is removed; if Delete throws, that row and the
                // rows after it stay in the grid.
                this.offlineMain.Delete(((OfflineMainModel)row.Tag).MonitorID);
                this.Grid.Rows.Remove(row);
            }
        }

        /// <summary>
        /// 選択行の監視データの概要(名称、地区名、客先名、システム名、コメント)を編集する
        /// </summary>
        private void EditSelectedData()
        {
            // Only the first selected row is edited, and nothing happens when no row is selected.
            DataGridViewRow row = this.Grid.SelectedRows.Cast<DataGridViewRow>().FirstOrDefault();
            if (row == null)
            {
                return;
            }
            OfflineMainModel data = (OfflineMainModel)row.Tag;
            // The dialog receives the whole list table, whose COMBO columns supply the existing
            // names it can offer.
            using (EditMonitorDataInformationForm form = new EditMonitorDataInformationForm(data.MonitorID, this.GetListTable(), this.isCustomerManageMode))
            {
                // Cancel leaves the row and its model untouched.
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // After OK, the summary is read back from storage rather than from the dialog, and the
            // model is updated in place so later commands and GetListTable see the new values.
            EditMonitorDataInformation information = new EditMonitorDataInformation(data.MonitorID, MainProcess.FolderManager);
            data.MonitorName = information.GetMonitorName();
            data.Comment = information.GetComment();
            data.AreaName = information.GetAreaName();
            data.CustomerName = information.GetCustomerName();
            data.SystemName = information.GetSystemName();
            // Same value order as the grid columns filled in LoadList.
            row.SetValues(data.MonitorName, data.MoniType, data.MonitorTime, data.UpdateTime, data.RecordNo, data.SystemName, data.Comment);
        }

        /// <summary>
        /// 一覧の表(列名と列番号は OfflineMain.ViewColumns、編集コンボボックスの候補は COMBO_* 列)
        /// </summary>
        private DataTable GetListTable()
        {
            DataTable table = new DataTable();
            // One column per ViewColumns value, named after it. The row values below are
            // positional, so their order must match the enum's order.
            foreach (OfflineMain.ViewColumns column in Enum.GetValues(typeof(OfflineMain.ViewColumns)))
            {
                table.Columns.Add(column.ToString());
            }
            foreach (OfflineMainModel data in this.Grid.Rows.Cast<DataGridViewRow>().Select(row => (OfflineMainModel)row.Tag))
            {
                table.Rows.Add(data.MonitorID, data.MonitorName, data.MonitorTime, data.UpdateTime, data.RecordNo, data.Comment, data.LoginPassword,
                    data.AreaName, data.CustomerName, data.MonitorMode, data.AccessNo, data.SeriesNo, data.SeriesName, data.SystemName, data.MoniType,
                    NullIfEmpty(data.AreaName), NullIfEmpty(data.CustomerName), NullIfEmpty(data.SystemName));
            }
            return table;
        }

        private static string NullIfEmpty(string text)
        {
            return string.IsNullOrEmpty(text) ? null : text;
        }

        /// <summary>
        /// 選択行の監視データをテキスト(CSV)に変換して、選んだフォルダに「監視名.csv」で出力する
        /// </summary>
        private void TextConvertSelectedData()
        {
            // The selected models are copied out before any dialog opens, so the conversion covers
            // the rows chosen at this moment.
            OfflineMainModel[] targets = this.Grid.SelectedRows.Cast<DataGridViewRow>().Select(row => (OfflineMainModel)row.Tag).ToArray();
            if (targets.Length == 0)
            {
                return;
            }
            // When the edition allows iMDS, cancelling this dialog ends the conversion before a
            // folder is chosen.
            if (MainProcess.FunctionBehavior.IFunctionOfflineMain.CanIMDS())
            {
                // iMDS値を含めるかの確認(この一覧の変換はCSVだけを出力する)
                using (IMDSDialogForm imdsDialog = new IMDSDialogForm())
                {
                    if (imdsDialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            SettingManager settingManager = new SettingManager();
            string outputDirectory;
            // Starts at the last export folder and, on OK, stores the new choice even if the
            // conversion is later cancelled.
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog { SelectedPath = settingManager.GetExportPath(), ShowNewFolderButton = true })
            {
                if (folderDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                outputDirectory = folderDialog.SelectedPath;
                settingManager.SetExportPath(outputDirectory);
            }

            // The progress form's cancel event sets canceled, which the loop and each conversion's
            // CancelCheckCallback both read; a failed file sets succeeded to false, but the loop
            // carries on.
            bool canceled = false;
            bool succeeded = true;
            using (TextConvertBatchProgressForm progressForm = new TextConvertBatchProgressForm())
            {
                progressForm.OnCancelRequest += (sender, e) => canceled = true;
                progressForm.Initialize(targets.Length);
                progressForm.Show(this);
                // Files are converted one at a time on the UI thread, and a cancel stops the loop
                // before the next file.
                for (int i = 0; i < targets.Length && !canceled; i++)
                {
                    OfflineMainModel data = targets[i];
                    // Falls back to MonitorID as the file name when no monitor name is set, giving
                    // a path such as the chosen folder plus the ID plus .csv.
                    string name = string.IsNullOrEmpty(data.MonitorName) ? data.MonitorID : data.MonitorName;
                    try
                    {
                        // Each file gets its own offline library opened for its MonitorID.
                        MainteToolNetLibrary library = Forms.OperationMonitor.MonitorMain.CreateMtNetLibraryOffline(MainProcess.mtNetLibrary, data.MonitorID);
                        TextConvert textConvert = new TextConvert(library, MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(), data.MonitorID,
                            MainProcess.FunctionBehavior.IFunctionDriveMonitor.CanEstimateSpurtTemperature());
                        TextConvert.TextConvertParam param = new TextConvert.TextConvertParam
                        {
                            TxtConvMode = (TextConvert.ConvertMode)MainProcess.FunctionBehavior.IFunctionOfflineMain.GetTextConvertMode(),
                            StabilizationWaitTime = settingManager.GetDewTempCheckWaitTime(),
                            // 変換はこのスレッドで進むので、進捗ごとに画面(中止ボタン)を処理する
                            ProgressCallback = progress => { progressForm.UpdateOneFileProgress(name, progress); Application.DoEvents(); },
                            CancelCheckCallback = () => canceled,
                        };
                        textConvert.Run(Path.Combine(outputDirectory, name + ".csv"), param, out int dataCount);
                    }
                    catch (Exception ex)
                    {
                        // The failure is logged, and the loop moves on to the next file.
                        MainProcess.logOutput.OutputLog(string.Format("テキスト変換 例外発生 EXCEPTION：{0} (日時={1})", ex.Message, DateTime.Now));
                        succeeded = false;
                    }
                    // Overall progress counts every processed file, failed ones included; for
                    // example, it reads 2 of 5 after the second file. DoEvents lets the cancel
                    // button respond between files.
                    progressForm.UpdateAllFileProgress(i + 1);
                    Application.DoEvents();
                }
                progressForm.Close();
            }
            // No message is shown after a cancel. Otherwise one message covers all files and
            // reports failure if any single file failed.
            if (!canceled)
            {
                MessageBox.Show(this, succeeded ? Resources.OfflineMainForm_Message_Output_Complete : Resources.OfflineMainForm_Message_Output_Failed, "",
                    MessageBoxButtons.OK, succeeded ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// POPサーバーからメールを受信する(サーバー、アカウント、ダイアルアップはG-50の接続設定のもの)
        /// </summary>
        private void CheckMail()
        {
            // Dial-up and POP settings both come from the G-50 information in the shared operation
            // mode.
            G50Infomation info = MainProcess.mtNetLibrary.OpeMode.G50Info;
            this.statusLabel.Text = Resources.OfflineMainForm_Message_ReceivingMail;
            // Update repaints the status strip now, because the work below blocks the UI thread.
            this.statusStrip.Update();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The DialupNetwork setting selects Dialup, and any other G50Connect value selects
                // LAN.
                int networkMode = (int)(info.G50Connect == G50ConnectMode.DialupNetwork ? OfflineMain.ConnectionMode.Dialup : OfflineMain.ConnectionMode.LAN);
                ConnectionStatusModel dialup = this.offlineMain.CheckMailDialupConnection(networkMode, info.DialupEntryName, info.DialupUserName, info.DialupPassword);
                // A failed dial-up stops here, before the POP server is contacted.
                if (dialup.ConnectionStatus == OfflineMain.ConnectionStatus.Failed)
                {
                    MessageBox.Show(this, Resources.OfflineMainForm_Message_DialupError, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                CheckMailStatusModel result = this.offlineMain.CheckMail(info.PopServer, info.PopUser, info.PopPassword);
                if (result.ConnectionStatus == OfflineMain.ConnectionStatus.Failed)
                {
                    // The library's error text is added on a new line below the fixed message.
                    MessageBox.Show(this, Resources.OfflineMainForm_Message_RecvMailError + Environment.NewLine + result.CheckMailErrorMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(this, Resources.OfflineMainForm_Message_RecvMailComplete, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // The finally block restores the cursor and the status text on every exit,
                // including the early returns and exceptions.
                this.Cursor = Cursors.Default;
                this.statusLabel.Text = string.Empty;
            }
        }
    }
}
