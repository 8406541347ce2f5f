/*
 * Runs an address search in a dialog. StartSearch reads the chosen range on the UI thread and
 * hands it to a BackgroundWorker. Its DoWork walks the addresses in order, asks UnitInfoManager to
 * build each unit's entry, and runs an individual monitor on every unit that exists. After each
 * address the worker reports that address back to the UI thread, where MainForm.Completed
 * refreshes it and the progress bar advances. In Select mode the user picks the range and may
 * search again; in VDStart mode the range is fixed at 0 to 253, the search starts as soon as the
 * form is shown, and it runs once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// アドレスサーチ画面。アドレスを順に検索して機器情報を読み直し、1アドレスごとにメイン画面へ反映する。
    /// </summary>
    internal class AddressSearchForm : Form
    {
        /// <summary>メイン画面のアドレス盤に並ぶアドレスの上限</summary>
        private const int LastAddress = 253;

        private readonly MainForm mainForm;
        private readonly AddressSearchMode mode;
        /// <summary>
        /// Both bounds accept 0 to 253 and default to the full range, which is the range a VDStart
        /// search always uses because its range controls are disabled.
        /// </summary>
        private readonly NumericUpDown startUpDown = new NumericUpDown { Minimum = 0, Maximum = LastAddress, Value = 0 };
        private readonly NumericUpDown endUpDown = new NumericUpDown { Minimum = 0, Maximum = LastAddress, Value = LastAddress };
        private readonly ProgressBar progressBar = new ProgressBar { Width = 300 };
        private readonly Button searchButton = new Button { Text = "Search", AutoSize = true };
        private readonly Button closeButton = new Button { Text = "Close", AutoSize = true };
        private readonly BackgroundWorker searchWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">検索結果を反映するメイン画面</param>
        /// <param name="mode">動作</param>
        internal AddressSearchForm(MainForm mainForm, AddressSearchMode mode)
        {
            this.mainForm = mainForm;
            this.mode = mode;
            this.Text = "Address search";
            var range = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Enabled = mode == AddressSearchMode.Select };
            range.Controls.AddRange(new Control[] {
                new Label { Text = "Address", AutoSize = true, Anchor = AnchorStyles.Left }, this.startUpDown,
                new Label { Text = "-", AutoSize = true, Anchor = AnchorStyles.Left }, this.endUpDown });
            var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            buttons.Controls.AddRange(new Control[] { this.searchButton, this.closeButton });
            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[] { range, this.progressBar, buttons });
            this.Controls.Add(panel);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            this.searchButton.Click += (sender, e) => this.StartSearch();
            // While searching, Close stops the search after the address in progress.
            this.closeButton.Click += (sender, e) =>
            {
                if (this.searchWorker.IsBusy)
                {
                    this.searchWorker.CancelAsync();
                }
                else
                {
                    this.Close();
                }
            };
            // Closing is refused while the worker runs, so the title-bar close does nothing
            // mid-search; the user cancels with Close, then closes once RunWorkerCompleted has
            // fired.
            this.FormClosing += (sender, e) => e.Cancel = this.searchWorker.IsBusy;
            this.searchWorker.DoWork += this.SearchWorker_DoWork;
            this.searchWorker.ProgressChanged += this.SearchWorker_ProgressChanged;
            this.searchWorker.RunWorkerCompleted += this.SearchWorker_RunWorkerCompleted;
            if (mode == AddressSearchMode.VDStart)
            {
                this.Shown += (sender, e) => this.StartSearch();
            }
        }

        private void StartSearch()
        {
            // Taking the smaller and larger bound lets the range be entered either way round:
            // start 10 and end 5 searches 5 to 10.
            int first = (int)Math.Min(this.startUpDown.Value, this.endUpDown.Value);
            int last = (int)Math.Max(this.startUpDown.Value, this.endUpDown.Value);
            this.progressBar.Minimum = first;
            // Maximum is one past the last address because ProgressChanged sets Value to adr + 1;
            // for 5 to 10 the bar runs from 5 to 11 and is full once address 10 reports.
            this.progressBar.Maximum = last + 1;
            this.progressBar.Value = first;
            this.searchButton.Enabled = false;
            // The bounds are read here on the UI thread and passed as an array, so DoWork never
            // touches the NumericUpDown controls.
            this.searchWorker.RunWorkerAsync(new[] { first, last });
        }

        private void SearchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int[] range = (int[])e.Argument;
            bool isVirtual = this.mode == AddressSearchMode.VDStart;
            UnitInfoManager unitInfoManager = MainProcess.mtNetLibrary.UnitInfoManager;
            // Cancellation is only checked between addresses, so the address in progress always
            // finishes before the loop stops.
            for (int adr = range[0]; adr <= range[1] && !this.searchWorker.CancellationPending; adr++)
            {
                // A full search resets the entry first, so an address that no longer answers shows
                // as empty. A VD search keeps the entries of addresses no VD answers for.
                if (!isVirtual)
                {
                    unitInfoManager.InitializeUnit(adr);
                }
                unitInfoManager.CreateUnit(adr, isVirtual);
                UnitAttribute unitAttribute = unitInfoManager.UnitAttributeInfo[adr];
                if (unitAttribute.ExistsUnit)
                {
                    unitAttribute.IndividualMonitor();
                }
                // The percent argument is not used; the address travels in UserState, which
                // ProgressChanged unboxes on the UI thread.
                this.searchWorker.ReportProgress(0, adr);
            }
        }

        private void SearchWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int adr = (int)e.UserState;
            this.mainForm.Completed(adr);
            this.progressBar.Value = adr + 1;
        }

        private void SearchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // In VDStart mode the button stays disabled, so that search cannot be repeated from
            // this form.
            this.searchButton.Enabled = this.mode == AddressSearchMode.Select;
            if (e.Error != null)
            {
                // The worker's exception is rethrown on the UI thread with its message, and the
                // original is kept as the inner exception; a cancelled search leaves Error null
                // and ends without one.
                throw new InvalidOperationException(e.Error.Message, e.Error);
            }
        }
    }
}
