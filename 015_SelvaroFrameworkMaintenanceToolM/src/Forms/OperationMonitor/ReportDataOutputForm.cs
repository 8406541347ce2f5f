/*
 * Saves report data files for monitored units at the reference time taken from the trend form,
 * under an output folder, account number and system name that the user picks. The constructor
 * keeps the unit addresses that IsTargetUnit accepts and builds one ReportDataOutputControl per
 * address; each control's save event and the save-all button both lead to SaveReportData, which
 * confirms and deletes older files and then calls IMonMain.OutputReportDataFile for each target.
 * Files are placed under base\account\{ECOV|QAHV|OC}\system, and ReportDataOCInfo both builds and
 * parses their names. Scanning those folders refills the combo boxes and each control's series
 * info and save time. The execute button passes files saved since ScreenDisplayTime to an
 * additional TSV output step and then hides the form.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    public partial class ReportDataOutputForm : AbstractForm
    {
        #region    inner class
        /// <summary>
        /// Names one report data file. GetFileName and LoadFromFile use the same layout, so a saved
        /// name parses back into the same fields. For example, account "1ABC234", system "SYS",
        /// series "A1" and address 51 give "DI_1ABC234_SYS_A1_51.TSV".
        /// </summary>
        internal class ReportDataOCInfo
        {
            public const string OUTDIR_OC = "OC";
            public const string OUTDIR_ECOV = "ECOV";
            public const string OUTDIR_QAHV = "QAHV";

            /// <summary>
            /// アカウント番号
            /// </summary>
            public string AccessNo { get; set; }

            /// <summary>
            /// システム名
            /// </summary>
            public string SystemName { get; set; }

            /// <summary>
            /// 系統情報文字列
            /// </summary>
            public string SeriesInfoString { get; set; }

            /// <summary>
            /// アドレス
            /// </summary>
            public int Address { get; set; }

            /// <summary>
            /// 最終保存日時
            /// </summary>
            public string LastModified { get; set; }

            public static string GetDirectoryPath(string basePath, string accessNo, string systemName, string dirName)
            {
                // The type folder goes between the account and system folders only when dirName is
                // non-empty. For example, base "C:\Out", account "1ABC234", system "SYS" and
                // dirName "OC" give "C:\Out\1ABC234\OC\SYS". With an empty dirName the result is
                // "C:\Out\1ABC234\SYS".
                string systemNameDir = !string.IsNullOrEmpty(dirName) ? Path.Combine(dirName, systemName) : systemName;
                // TrimEnd removes any trailing backslashes, so the returned path never ends with a
                // separator.
                return Path.Combine(basePath, Path.Combine(accessNo ,systemNameDir)).TrimEnd('\\');
            }

            /// <summary>
            /// The type folder is chosen from the unit's attribute, so a unit's files go to the
            /// ECOV, QAHV or OC folder.
            /// </summary>
            public string GetDirectoryPath(string basePath, UnitAttribute unitAttr)
            {
                return GetDirectoryPath(basePath, AccessNo, SystemName, GetOutputDirName(unitAttr));
            }

            public string GetDirectoryPath(string basePath, string dirName)
            {
                return GetDirectoryPath(basePath, AccessNo, SystemName, dirName);
            }

            /// <summary>
            /// ECOV outdoor is tested before QAHV, so a unit that passes both tests is filed under
            /// ECOV. Any other unit falls back to OC.
            /// </summary>
            public static string GetOutputDirName(UnitAttribute unitAttr)
            {
                if (unitAttr.IsEcovOutdoor())
                {
                    return OUTDIR_ECOV;
                }

                if (unitAttr.IsQAHV())
                {
                    return OUTDIR_QAHV;
                }

                return OUTDIR_OC;
            }

            /// <summary>
            /// GetSavedReportOCInfo, setSystemNameComboBox and GetReportDataFiles scan the type
            /// folders in this order: ECOV, QAHV, then OC.
            /// </summary>
            public static IEnumerable<string> GetOutputDirNameList()
            {
                return new string[] { OUTDIR_ECOV, OUTDIR_QAHV, OUTDIR_OC };
            }

            /// <summary>
            /// When SeriesInfoString is empty its part and its separator are both left out. For
            /// example, "DI_1ABC234_SYS_51.TSV" has no series part.
            /// </summary>
            public string GetFileName()
            {
                // 系統情報の前は _ で区切る
                return string.Format("DI_{0}_{1}{2}_{3}.TSV",
                    AccessNo,
                    SystemName,
                    string.IsNullOrEmpty(SeriesInfoString) ? "" : string.Format("_{0}", SeriesInfoString),
                    Address);
            }

            /// <summary>
            /// Returns null for any file whose name does not fit the pattern. LastModified is the
            /// file's last write time, formatted with the same resource format used for the
            /// reference date label; IsProcessedOutputFile later parses this string back.
            /// </summary>
            public static ReportDataOCInfo LoadFromFile(string filePath)
            {
                // The match ignores case, so ".tsv" also matches. Fields are split on "_", which
                // is why the system name and series info may not contain an underscore.
                Match match = Regex.Match(Path.GetFileName(filePath), @"DI_([^_]+)_([^_]+)(?:_(?<seriesInfo>[^_]+))?_(\d+).TSV$", RegexOptions.IgnoreCase);
                if (!match.Success)
                {
                    return null;
                }

                // .NET numbers unnamed groups before named ones, so Groups[3] is the address
                // digits even though the optional named series group appears earlier in the
                // pattern.
                return new ReportDataOCInfo()
                {
                    AccessNo = match.Groups[1].Value,
                    SystemName = match.Groups[2].Value,
                    Address = int.Parse(match.Groups[3].Value),
                    SeriesInfoString = match.Groups["seriesInfo"].Success ? match.Groups["seriesInfo"].Value : "",
                    LastModified = File.GetLastWriteTime(filePath).ToString(Resources.MonitorTrendForm_001)
                };
            }
        }
        #endregion inner class

        #region    private field
        /// <summary>
        /// メンテツールライブラリ
        /// </summary>
        private MainteToolNetLibrary _mtLib;

        /// <summary>
        /// トレンド画面
        /// </summary>
        private MonitorTrendForm TrendForm { get; set; }

        /// <summary>
        /// 監視主処理Interface
        /// </summary>
        private IMonitorMain IMonMain { get; set; }

        /// <summary>
        /// 帳票データコントロール
        /// </summary>
        private List<ReportDataOutputControl> ReportDataOutputControlList { get; set; }

        /// <summary>
        /// CSアドレス一覧
        /// </summary>
        private List<int> OCAddressList { get; set; }

        /// <summary>
        /// 画面表示した時間
        /// </summary>
        private DateTime ScreenDisplayTime { get; set; }

        /// <summary>
        /// 参照日時
        /// </summary>
        private DateTime ReferDateTime { get; set; }

        /// <summary>
        /// 進捗表示の書式
        /// </summary>
        private string _statusFormat;

        /// <summary>
        /// 入力値チェッカー
        /// </summary>
        InputValidator _inptVldrAccessNo;

        /// <summary>
        /// 入力値チェッカー
        /// </summary>
        InputValidator _inptVldrSystemName;

        /// <summary>
        /// The query is evaluated again on each access. It takes only controls whose save button is
        /// enabled and reads the combo box texts at that moment.
        /// </summary>
        private IEnumerable<ReportDataOCInfo> AllReportOCInfo
        {
            get
            {
                return ReportDataOutputControlList
                    .Where(x => x.SaveButtonEnabled)
                    .Select(x => CreateReportDataOCInfo(x));
            }
        }

        /// <summary>
        /// Keeps only entries whose save time parses to a moment after ScreenDisplayTime, meaning
        /// files written since this display.
        /// </summary>
        private IEnumerable<ReportDataOCInfo> SavedReportOCInfo
        {
            get
            {
                return AllReportOCInfo.Where(IsProcessedOutputFile);
            }
        }
        private IContainer components;    // 必要なデザイナ変数です。
        #endregion private field

        #region    constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ReportDataOutputForm(MonitorTrendForm monTrendForm, IMonitorMain monitorMain)
        {
            // InitializeComponent must run first, because the validators and _statusFormat below
            // read controls it creates.
            InitializeComponent();

            // ScreenDisplayTime is also reset in Show. It is the cutoff that IsProcessedOutputFile
            // compares against.
            this.ScreenDisplayTime = DateTime.Now;

            // Each checker returns null for valid text and a message for invalid text.
            _inptVldrAccessNo = new InputValidator(this.cmbAccessNoBox, InputChecker_AccessNo);
            _inptVldrSystemName = new InputValidator(this.cmbSystemName, InputChecker_SystemName);

            // The status label's designer text is kept as the format string for PrintProgress. It
            // must be read here, before ClearProgressState blanks the label in the Shown handler.
            this._statusFormat = toolStripStatusLabel1.Text;

            this.TrendForm = monTrendForm;
            this.IMonMain = monitorMain;
            this._mtLib = MainProcess.mtNetLibrary;

            // 設定ファイル取得
            SettingManager setting = new SettingManager();
            // If the last used folder no longer exists, the default folder next to the executable
            // is used instead and saved as the new setting.
            string saveFolderPath = setting.GetLastSelectedFolderPath();
            if (!Directory.Exists(saveFolderPath))
            {
                saveFolderPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Resources.MtNetDirectoryDefault);
                setting.SaveFolderPath(saveFolderPath);
            }
            txtOutputDirectory.Text = saveFolderPath;
            setting = null;

            // 該当監視選択系統アドレスリスト作成
            this.OCAddressList = new List<int>();
            // Keeps only the addresses whose unit attribute passes IsTargetUnit.
            foreach (int iAddr in this.IMonMain.UnitAddress)
            {
                if (IsTargetUnit(_mtLib.UnitAttributeInfo[iAddr]))
                {
                    this.OCAddressList.Add(iAddr);
                }
            }
            // Sorting makes the controls appear in ascending address order.
            this.OCAddressList.Sort();
            // CreateReportControl needs OCAddressList to be filled and sorted first.
            this.CreateReportControl();

            // イベントハンドラを追加
            monTrendForm.Deactivate += new EventHandler(monNagaTrenForm_Deactivate);
            // This form's own Deactivate goes to the same handler as the trend form's Deactivate.
            // It is also wired in the designer to ReportDataOutputForm_Deactivate.
            this.Deactivate += new EventHandler(monNagaTrenForm_Deactivate);
            // 参照日時標準変更発生
            monTrendForm.OnCurrentDataTimeChanged += new EventHandler(monTrendForm_OnCurrentDataTimeChanged);
        }

        /// <summary>
        /// Accepts exactly seven characters: a digit followed by six digits or uppercase letters.
        /// For example, "1ABC234" passes but "a123456" and "1abc234" fail. IsAccessNoInput uses the
        /// same pattern.
        /// </summary>
        private string InputChecker_AccessNo(string strAcc)
        {
            if (Regex.IsMatch(strAcc, @"^\d[0-9A-Z]{6}$"))
            {
                return null;
            }
            return Resources.Invalid_Account;
        }

        /// <summary>
        /// Underscore and space are rejected along with Windows file name characters, because "_"
        /// separates the fields in report file names. An empty string passes this check;
        /// IsSystemNameInput rejects empty text on its own.
        /// </summary>
        private string InputChecker_SystemName(string strName)
        {
            // ファイル名に使用できない記号、区切り文字をチェックする
            if (strName.Any(c => MainteAppliCommon.CheckWindowsNGCharacter(c)
                                    || '_'.Equals(c)
                                    || ' '.Equals(c)))
            {
                return Resources.FileName_NG_Message + Environment.NewLine + Resources.FileName_NG_Charactor;
            }
            return null;
        }


        /// <summary>
        /// Keeps the reference date label and ReferDateTime in step with the trend form's current
        /// data time.
        /// </summary>
        void monTrendForm_OnCurrentDataTimeChanged(object sender, EventArgs e)
        {
            this.CreateReferDateTime();
        }

        /// <summary>
        /// Hides this form whenever a different visible form owned by the trend form exists. The
        /// check runs when either this form or the trend form deactivates.
        /// </summary>
        void monNagaTrenForm_Deactivate(object sender, EventArgs e)
        {
            // トレンド画面の他の子フォームが表示されている場合は非表示にする
            if (Application.OpenForms
                .OfType<Form>()
                .Where(this.IsMyChildForm)
                .Where(f => f.Visible)
                .Where(this.IsMyChildForm_NotMe)
                .Any())
            {
                this.Hide();
            }
        }
        #endregion constructor

        #region    表示
        /// <summary>
        /// 画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportDataOutputForm_Shown(object sender, EventArgs e)
        {
            // Order matters here. The system name list depends on the account text, and
            // InitializeReportItems reads both combo boxes.
            ClearProgressState();
            this.CreateReferDateTime();
            this.setAccessNoComboBox();
            this.setSystemNameComboBox();
            this.InitializeReportItems();
        }

        /// <summary>
        /// 表示
        /// </summary>
        /// <param name="owner"></param>
        public new void Show(IWin32Window owner)
        {
            // Because the method is declared with new, it runs only when called through a
            // ReportDataOutputForm reference. After the first show, the form is hidden rather than
            // closed, so only Visible is set again.
            this.ScreenDisplayTime = DateTime.Now;
            if (!this.IsHandleCreated)
            {
                base.Show(owner);
                return;
            }
            else
            {
                this.Visible = true;
            }
        }
        #endregion 

        /// <summary>
        /// 出力先選択ボタン押下操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnFolderSelect_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // 説明部分
                dlg.Description = Resources.ReportDataOutputForm_005;

                // 新規作成ボタンを設定する
                dlg.ShowNewFolderButton = true;

                // 出力先パスが存在する場合は選択状態とする
                if (CheckDirectoryExists(txtOutputDirectory.Text))
                {
                    // An existing output path is preselected in the dialog.
                    dlg.SelectedPath = txtOutputDirectory.Text;
                }

                // ダイアログを表示する
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // 選択したフォルダパスをテキストボックスに設定する
                    txtOutputDirectory.Text = dlg.SelectedPath;
                }

                // 設定ファイル保存
                SettingManager setting = new SettingManager();
                setting.SaveFolderPath(dlg.SelectedPath);
            }

            // A changed folder can change which accounts and system names exist, so both lists are
            // rebuilt before the report items are reloaded.
            this.setAccessNoComboBox();
            this.setSystemNameComboBox();
            this.InitializeReportItems();   // パスが変更されたので、すべて対象フォルダに保存されていない、にする
        }

        #region    ﾄﾚﾝﾄﾞ画面表示ボタン処理
        /// <summary>
        /// The four date buttons only forward to the trend form. The reference label is updated
        /// when the trend form raises OnCurrentDataTimeChanged.
        /// </summary>
        void btnFirstDate_Click(object sender, EventArgs e)
        {
            this.TrendForm.FirstButtonClick();
        }

        void btnPrevDate_Click(object sender, EventArgs e)
        {
            this.TrendForm.PreviousButtonClick();
        }

        void btnNextDate_Click(object sender, EventArgs e)
        {
            this.TrendForm.NextButtonClick();
        }

        void btnLastDate_Click(object sender, EventArgs e)
        {
            this.TrendForm.LastButtonClick();
        }
        #endregion ﾄﾚﾝﾄﾞ画面表示ボタン処理

        #region イベント処理
        #region btnSave_Click
        /// <summary>
        /// 保存ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnSave_Click(object sender, EventArgs e)
        {
            // The sender is the ReportDataOutputControl that raised SaveClick, so only that unit
            // is saved.
            this.SaveReportData(new ReportDataOutputControl[] { sender as ReportDataOutputControl });
        }

        /// <summary>
        /// 一括保存ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnSaveAll_Click(object sender, EventArgs e)
        {
            // Saves every control whose save button is enabled. RefreshSaveButtons enables all of
            // them or none of them together.
            this.SaveReportData(this.ReportDataOutputControlList.Where(c => c.SaveButtonEnabled));
        }

        /// <summary>
        /// 運転記録表データファイル保存
        /// </summary>
        /// <param name="rdos"></param>
        private void SaveReportData(IEnumerable<ReportDataOutputControl> rdos)
        {
            // The trend form is disabled while files are written. The finally block re-enables it
            // and clears the progress text even when the user declines or an exception is thrown.
            try
            {
                this.TrendForm.Enabled = false;

                // targets is lazy, so the confirmation check and the loop each rebuild the info
                // from the current combo box text.
                IEnumerable<ReportDataOCInfo> targets = rdos.Select(this.ToReportDataOCInfo);

                // If the user answers No, the method returns here. The finally block still runs,
                // but the combo box refresh below is skipped.
                if (!PreConfirm_SaveReportData(targets))
                {
                    // 運転記録データ保存前チェック
                    return;
                }

                // 保存中の台数
                int targetCount = 1;

                // Progress shows the position and the total. For example, three controls show 1/3,
                // 2/3 and 3/3 before each save.
                foreach (var ocInfo in targets)
                {

                    // 監視対象位置の保存対象台数
                    this.PrintProgress(targetCount, rdos.Count());

                    // データ保存
                    this.SaveReportData(ocInfo);
                    targetCount++;
                }
            }
            finally
            {
                this.TrendForm.Enabled = true;
                this.ClearProgressState();
            }

            // After saving, the lists are refilled and only the saved addresses are reloaded, so
            // their new save times appear.
            this.setAccessNoComboBox();
            this.setSystemNameComboBox();
            this.ChangeTargetControlByAddress(rdos.Select(r => r.Address));
        }
        #endregion btnSave_Click

        #region btnExec_Click
        /// <summary>
        /// 実行ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnExec_Click(object sender, EventArgs e)
        {
            // The form is hidden on every path. TSV export runs only with a valid account number,
            // offline mode, and files saved since this display.
            if (!IsAccessNoInput(cmbAccessNoBox.Text))
            {
                this.Hide();
                return;
            }

            // ON/OFFモードの判定
            if (_mtLib.OpeMode.OnOffModeInfo != OperateMode.OnOffModeInfomation.OfflineMode)
            {
                this.Hide();
                return;
            }

            // The save times come from the controls, which ChangeInformation fills from each
            // file's last write time.
            if (!this.SavedReportOCInfo.Any())
            {
                this.Hide();
                return;
            }

            // 画面表示後に保存したファイルの情報を抜く
            var savedInfo = this.SavedReportOCInfo
                                .Where(this.IsModelTarget)
                                .Where(o => this.IsNotEcovOutdoor(o)).ToArray();
            // The files are further limited to units that IsModelTarget accepts, excluding ECOV
            // outdoor units.
            if (!savedInfo.Any())
            {
                this.Hide();
                return;
            }

            // The filtered entries and the output folder are passed on for TSV output.
            AdditionalReportDataOutputProcedure proc = new AdditionalReportDataOutputProcedure(IMonMain);
            proc.OutputTsv(savedInfo, this.txtOutputDirectory.Text);
            this.Hide();
        }
        #endregion btnExec_Click

        #region イベント
        /// <summary>
        /// アカウント番号を変更した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbAccessNoBox_TextChanged(object sender, EventArgs e)
        {
            // The system name list is refilled first, because InitializeReportItems reads the
            // system name that this may select.
            this.setSystemNameComboBox();
            this.InitializeReportItems();
        }

        /// <summary>
        /// システム名を変更した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbSystemName_TextChanged(object sender, EventArgs e)
        {
            this.InitializeReportItems();
        }
        
        /// <summary>
        /// Deactivate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReportDataOutputForm_Deactivate(object sender, EventArgs e)
        {
            // 最前面に表示する
            this.BringToFront();
        }
        #endregion イベント
        #endregion イベント処理

        /// <summary>
        /// A unit is a target if it is an OC unit, an AIC unit whose DB kisyu code counts as slim,
        /// or a QAHV unit. Any other unit is excluded from the control list.
        /// </summary>
        public static bool IsTargetUnit(UnitAttribute unit)
        {
            if (unit is UnitAttributeOC)
            {
                return true;
            }

            if (unit is UnitAttributeAIC
                    && UnitAttribute.IsSlim_ByDBKisyuCode(unit.KisyuCode))
            {
                return true;
            }

            // QAHVの場合
            if (unit.IsQAHV())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reloads the information for every control.
        /// </summary>
        private void InitializeReportItems()
        {
            this.ChangeTargetControlByAddress(this.ReportDataOutputControlList.Select(r => r.Address));
        }

        #region    private method
        /// <summary>
        /// 対象系統のみ表記・帳票データ設定(置換え)
        /// </summary>
        private void ChangeTargetControlByAddress(IEnumerable<int> address)
        {
            // The information is updated first, then the save buttons are enabled or disabled from
            // the same validity check.
            this.ChangeInformation(address);
            this.RefreshSaveButtons();
        }

        /// <summary>
        /// 系統情報と保存日時を更新する
        /// </summary>
        /// <param name="address"></param>
        private void ChangeInformation(IEnumerable<int> address)
        {
            // 対象のコントロールを出し、保存日時をクリアする
            var targetControls = ReportDataOutputControlList
                                 .FindAll(x => address.Contains(x.Address));
            // The controls are cleared first, so they stay blank when the inputs are invalid or no
            // matching file exists.
            foreach (var ctrl in targetControls)
            {
                ctrl.SystemInformation = "";
                ctrl.SaveDatetime = "";
            }

            // 入力が不正の場合は何もしない
            if (!IsReportDataFilePathValid()) { return; }

            // 保存済みのファイル情報リスト
            var ocInfo = this.GetSavedReportOCInfo();

            // Files are matched by address. When several files share an address, for example with
            // different series info or in different type folders, the first one found in ECOV,
            // QAHV, OC order wins.
            foreach (var ctrl in targetControls)
            {
                var saved = ocInfo.FirstOrDefault(o => o.Address == ctrl.Address);
                if (saved != null)
                {
                    // 系統情報入力可能な値なら設定する
                    if (InputChecker_SystemName(saved.SeriesInfoString) == null)
                    {
                        ctrl.SystemInformation = saved.SeriesInfoString;
                    }
                    ctrl.SaveDatetime = saved.LastModified;
                }
            }
        }

        /// <summary>
        /// 保存済みのファイル情報を取得する
        /// </summary>
        /// <returns></returns>
        private IEnumerable<ReportDataOCInfo> GetSavedReportOCInfo()
        {
            // Scans base\account\{type}\system for parseable report files. A file is kept only if
            // its parsed account and system match the current text exactly. Any exception during
            // the scan ends it, and the files collected so far are returned.
            string accessNo = cmbAccessNoBox.Text;
            string systemName = cmbSystemName.Text;

            string[] dirs = ReportDataOCInfo.GetOutputDirNameList()
                                .Select(d => ReportDataOCInfo.GetDirectoryPath(this.txtOutputDirectory.Text, accessNo, systemName, d))
                                .Where(d => Directory.Exists(d)).ToArray();

            List<ReportDataOCInfo> ret = new List<ReportDataOCInfo>();
            try
            {
                foreach (string file in dirs.SelectMany(d => Directory.GetFiles(d)))
                {
                    ReportDataOCInfo info = ReportDataOCInfo.LoadFromFile(file);
                    if (info != null && info.AccessNo == accessNo && info.SystemName == systemName)
                    {
                        ret.Add(info);
                    }
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// 保存ボタンの状態を更新する
        /// </summary>
        private void RefreshSaveButtons()
        {
            // All save buttons and the save-all button share one state. They are enabled only when
            // the account, system name and output folder are all valid.
            var buttonState = this.IsReportDataFilePathValid();
            this.ReportDataOutputControlList.ForEach(c => c.SaveButtonEnabled = buttonState);
            btnSaveAll.Enabled = buttonState;
        }


        /// <summary>
        /// Lists subfolders of the output folder whose names fit the account pattern. The list is
        /// left empty when the folder is missing.
        /// </summary>
        public void setAccessNoComboBox()
        {
            string strBasePath = this.txtOutputDirectory.Text;
            this.cmbAccessNoBox.Items.Clear();
            if (!CheckDirectoryExists(strBasePath)) return;
            var accessNoList = Directory.GetDirectories(strBasePath)
                                .Select(d => GetLastDirName(d)).Where(IsAccessNoInput);
            this.cmbAccessNoBox.Items.AddRange(accessNoList.ToArray());
        }

        /// <summary>
        /// The current system name is kept before Clear so it can be reselected if it still exists.
        /// Otherwise the first name is selected. With an invalid account or no folders, the list
        /// stays empty.
        /// </summary>
        public void setSystemNameComboBox()
        {
            string accessNo = cmbAccessNoBox.Text;
            string selectedValue = cmbSystemName.Text;
            this.cmbSystemName.Items.Clear();

            if (!IsAccessNoInput(accessNo))
            {
                return;
            }

            // 出力先フォルダのパス＋アカウント番号＋出力先種別のディレクトリ名を取得
            string[] target = ReportDataOCInfo.GetOutputDirNameList()
                                .Select(d => Path.Combine(this.txtOutputDirectory.Text, Path.Combine(accessNo, d)))
                                .Where(CheckDirectoryExists).ToArray();

            if (!target.Any()) return;

            // 対象フォルダに存在するサブディレクトリを、システム名として取得
            var sysNames = target.SelectMany(Directory.GetDirectories).Select(d => GetLastDirName(d)).
                                Where(IsSystemNameInput).Distinct().OrderBy(s => s);

            this.cmbSystemName.Items.AddRange(sysNames.ToArray());

            if (cmbSystemName.Items.Count > 0)
            {
                if (cmbSystemName.Items.Contains(selectedValue))
                {
                    this.cmbSystemName.SelectedItem = selectedValue;
                    return;
                }

                cmbSystemName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 対象監視対象位置帳票データコントロールを作成
        /// </summary>
        private void CreateReportControl()
        {
            // Controls are stacked at Height times their index. For example, with a height of 29
            // the control at index 3 sits at y=87.
            this.ReportDataOutputControlList = new List<ReportDataOutputControl>();
            this.panelReportItems.Controls.Clear();

            // OC出力ファイル対象監視位置リスト作成
            var height = 0;
            for (int i = 0; i < this.OCAddressList.Count; i++)
            {
                var ctrl = new ReportDataOutputControl(this.OCAddressList[i]);
                ctrl.SetSystemInfoChecker(InputChecker_SystemName);
                ctrl.Location = new Point(0, ctrl.Height * i);
                ctrl.Name = "rdCtrl" + i.ToString("d");
                ctrl.TabIndex = i;
                ctrl.SaveClick += new EventHandler(btnSave_Click);
                ctrl.Parent = this.panelReportItems;
                ctrl.Parent.Controls.Add(ctrl);
                ctrl.BringToFront();
                this.ReportDataOutputControlList.Add(ctrl);
                // Only the first eight rows add to the form height, and the panel scrolls beyond
                // that. For example, three rows of height 29 against a panel of 29 grow the form
                // by 58.
                if (i < 8)
                {
                    height += ctrl.Height;
                }
            }
            // The panel is anchored on all sides, so growing the form grows the panel by the same
            // amount.
            this.Height += (height - panelReportItems.Height);
        }

        /// <summary>
        /// 保存対象台数表示処理
        /// </summary>
        private void PrintProgress(int current, int total)
        {
            try
            {
                // _statusFormat takes the current position as {0} and the total as {1}.
                this.toolStripStatusLabel1.Text = string.Format(this._statusFormat, current, total);
                // The save loop runs on the UI thread, so Update forces the label to repaint
                // between saves.
                this.Update();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 運転記録出力進捗表示をもとに戻す
        /// </summary>
        private void ClearProgressState()
        {
            this.toolStripStatusLabel1.Text = "";
            this.Update();
        }

        private ReportDataOCInfo CreateReportDataOCInfo(ReportDataOutputControl rdoCtrl)
        {
            // Builds the same values as ToReportDataOCInfo, taking the account and system from the
            // combo boxes and the rest from the control.
            return new ReportDataOCInfo()
            {
                Address = rdoCtrl.Address,
                AccessNo = this.cmbAccessNoBox.Text,
                SystemName = this.cmbSystemName.Text,
                SeriesInfoString = rdoCtrl.SystemInformation,
                LastModified = rdoCtrl.SaveDatetime
            };
        }

        /// <summary>
        /// 運転記録データを今回の画面表示以降に保存したかを判別する
        /// </summary>
        /// <returns></returns>
        private bool IsProcessedOutputFile(ReportDataOCInfo info)
        {
            DateTime dt;
            // An empty or unparseable save time counts as not saved since this display.
            if (!DateTime.TryParse(info.LastModified, out dt))
            {
                return false;
            }
            return dt > this.ScreenDisplayTime;
        }

        /// <summary>
        /// 子フォームか
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        private bool IsMyChildForm(Form f)
        {
            // A child form here means any form whose Owner is this trend form instance.
            return ReferenceEquals(f.Owner, TrendForm);
        }

        /// <summary>
        /// 自分自身以外か
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        private bool IsMyChildForm_NotMe(Form f)
        {
            return !ReferenceEquals(f, this);
        }

        /// <summary>
        /// コントロールから帳票データ情報へ
        /// </summary>
        /// <param name="u"></param>
        /// <returns></returns>
        private ReportDataOCInfo ToReportDataOCInfo(ReportDataOutputControl u)
        {
            return new ReportDataOCInfo()
            {
                Address = u.Address,
                AccessNo = this.cmbAccessNoBox.Text,
                SystemName = this.cmbSystemName.Text,
                SeriesInfoString = u.SystemInformation,
                LastModified = u.SaveDatetime
            };
        }
        #region    Input Check
        /// <summary>
        /// カレント参照日時を作成
        /// </summary>
        private void CreateReferDateTime()
        {
            // This time is later passed as the only entry in the time list to
            // OutputReportDataFile.
            ReferDateTime = TrendForm.CurrentDataTime;
            this.labelShowSearchDateBox.Text = ReferDateTime.ToString(Resources.MonitorTrendForm_001);
        }

        private bool IsModelTarget(ReportDataOCInfo ocInfo)
        {
            // Looks up the unit by the entry's address and compares its AttributeCode with a fixed
            // value. btnExec_Click uses this to choose entries for TSV output.
            return _mtLib.UnitAttributeInfo[ocInfo.Address].AttributeCode == 131;
        }

        /// <summary>
        /// ECOV室外機以外かを判定
        /// </summary>
        /// <param name="ocInfo"></param>
        /// <returns></returns>
        private bool IsNotEcovOutdoor(ReportDataOCInfo ocInfo)
        {
            return !_mtLib.UnitAttributeInfo[ocInfo.Address].IsEcovOutdoor();
        }

        /// <summary>
        /// 運転記録データファイルの読込先パスの存在＋アカウント番号の妥当性を判定
        /// </summary>
        /// <returns></returns>
        private bool IsReportDataFilePathValid()
        {
            // Failing any one of the three checks disables saving and leaves the control
            // information blank.
            if(!IsAccessNoInput(cmbAccessNoBox.Text))
            {
                return false;
            }
            if (!IsSystemNameInput(cmbSystemName.Text))
            {
                return false;
            }

            if (!CheckDirectoryExists(txtOutputDirectory.Text))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ディレクトリの存在チェック
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool CheckDirectoryExists(string path)
        {
            // nullや空文字の場合、強制的に戻る
            if (string.IsNullOrEmpty(path))
            {
                // Null or empty paths are rejected before Directory.Exists is called.
                return false;
            }
            if (!Directory.Exists(path))
            {
                return false;
            }
            return true;
        }

        private bool IsAccessNoInput(string accessNo)
        {
            return Regex.IsMatch(accessNo, @"^\d[0-9A-Z]{6}$");
        }

        /// <summary>
        /// システム名入力判定
        /// </summary>
        /// <param name="sysName"></param>
        /// <returns></returns>
        private bool IsSystemNameInput(string sysName)
        {
            // Whitespace-only text is rejected here. Anything else must pass
            // InputChecker_SystemName.
            if (string.IsNullOrEmpty(sysName.Trim()))
            {
                return false;
            }
            return InputChecker_SystemName(sysName) == null;
        }

        private string GetLastDirName(string path)
        {
            // Takes the part after the last backslash. For example, "C:\Out\1ABC234" gives
            // "1ABC234".
            return path.Split('\\').Last();
        }
        #endregion    Input Check

        /// <summary>
        /// 保存済みファイルがある場合は確認のうえ削除する
        /// </summary>
        /// <param name="targets"></param>
        private bool PreConfirm_SaveReportData(IEnumerable<ReportDataOCInfo> targets)
        {
            // Collects every existing file for each target's address and asks once, listing all
            // the file names. Deleting them first means a save with new series info does not leave
            // the old file behind. A failed delete is ignored and the save goes on.
            var saved = targets.SelectMany(this.GetReportDataFiles).ToList();
            if (saved.Any())
            {
                // 保存済みファイル削除前確認
                StringBuilder sb = new StringBuilder();
                saved.ForEach(s => sb.AppendLine(Path.GetFileName(s)));
                // Any answer other than No goes on to delete the files.
                if (MessageForm.Show(this, MessageForm.MessageCode.Q03101, sb.ToString()) == DialogResult.No)
                {
                    return false;
                }

                foreach (var file in saved)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch { }
                }
            }

            return true;
        }

        /// <summary>
        /// 運転記録データ保存
        /// </summary>
        /// <param name="ocInfo"></param>
        private void SaveReportData(ReportDataOCInfo ocInfo)
        {
            // The address list is the unit first, then its connected units, then its connected CS
            // units, with duplicates removed. For example, unit 51 with units 51 and 52 and CS 60
            // gives 51, 52, 60.
            UnitAttribute unitAttr = MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[ocInfo.Address];

            IEnumerable<int> addresses = new List<int>() { ocInfo.Address }.Concat(unitAttr.ConnectInfo.UnitList.Select(u => u.Address)).Distinct();
            this.SetConnectedCsAddress(ref addresses, unitAttr);

            try
            {
                // The target folder depends on the unit attribute. An error shows a message, and
                // the caller's loop continues with the next target.
                this.IMonMain.OutputReportDataFile(MainProcess.mtNetLibrary, IMonMain.MonitorLib.RequestID,
                    addresses, new List<DateTime>() { ReferDateTime }, ocInfo.GetDirectoryPath(txtOutputDirectory.Text, unitAttr), ocInfo.GetFileName());
            }
            catch (Exception ex)
            {
                MessageForm.Show(this, MessageForm.MessageCode.E02202, ex.Message);
            }
        }

        /// <summary>
        /// ユニットに接続しているCSのアドレスを帳票データ出力対象へ追加する。
        /// </summary>
        /// <param name="addresses"></param>
        /// <param name="unitAttr"></param>
        private void SetConnectedCsAddress(ref IEnumerable<int> addresses, UnitAttribute unitAttr)
        {
            var csAddress = unitAttr.GetConnectedCs().Select(u => u.Address);
            // The passed sequence is replaced with a deduplicated array that includes the CS
            // addresses.
            addresses = addresses.Concat(csAddress).Distinct().ToArray();
        }

        /// <summary>
        /// 既に保存済みの運転データファイルのパスのリストを取得する
        /// [基準フォルダ]\[アカウント番号]\[OC/ECOV/QAHV]\[システム名]\DI_*_[アドレス].TSV
        /// </summary>
        /// <param name="ocInfo"></param>
        /// <returns></returns>
        private IEnumerable<string> GetReportDataFiles(ReportDataOCInfo ocInfo)
        {
            // アカウント番号、出力先種別、システム名のフォルダから
            // 出力先フォルダを取得する
            string[] dirs = ReportDataOCInfo.GetOutputDirNameList().Select(d => ocInfo.GetDirectoryPath(txtOutputDirectory.Text, d)).Where(s => this.CheckDirectoryExists(s)).ToArray();

            // Starts empty, so a failed file listing returns no files.
            string[] ret = {};

            // 出力ファイルを全て取得する
            try
            {
                // The pattern matches a file with or without series info for this exact address.
                // For example, address 51 matches "DI_1ABC234_SYS_51.TSV" and
                // "DI_1ABC234_SYS_A1_51.TSV" but not "DI_1ABC234_SYS_151.TSV".
                ret = dirs.SelectMany(s => Directory.GetFiles(s, string.Format("DI_*_*_{0}.TSV", ocInfo.Address))).ToArray();
            }
            catch
            {
            }

            return ret;
        }
        #endregion private method
    }
}
