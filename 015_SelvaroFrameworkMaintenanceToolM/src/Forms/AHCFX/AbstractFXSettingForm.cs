/*
 * Base form for editing two register-setting grids on a tab control: display-format rows on the
 * first tab and I/O data rows on the second. The TabPages values 0 and 1 follow the order the
 * designer adds the tab pages, so the code casts them to int to pick a tab or compare with
 * SelectedIndex. Copy, cut, paste and delete from buttons or keys go to whichever grid's tab is
 * selected, and SetEditButtonEnabled recomputes the edit buttons after every selection or tab
 * change. Save, load and print all read or replace each grid's SettingList, sorting it by I/O
 * number first. The Address property supplies the M-net address that printing checks and loading
 * clears from I/O rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHCFX;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHCFX
{
    /// <summary>
    /// NetConvertFX設定の抽象フォームクラスです。
    /// </summary>
    public partial class AbstractFXSettingForm : AbstractForm
    {
        #region 列挙体

        /// <summary>
        /// 表示タブページ のスキーマを提供します。
        /// </summary>
        [EnumKeyValueCrossRefer(typeof(TabPages))]
        public enum TabPages
        {
            /// <summary>
            /// 集中コントローラ用レジスタ設定 を示します。
            /// </summary>
            [EnumString("集中コントローラ用レジスタ設定")]
            MonitorOperation,

            /// <summary>
            /// ユニット操作/モニタ用レジスタ設定 を示します。
            /// </summary>
            [EnumString("ユニット操作/モニタ用レジスタ設定")]
            RemoteIO
        }

        #endregion

        #region 定数

        /// <summary>
        /// システムプロファイルを初期化するファイル名 を提供します。
        /// </summary>
        private const string SystemProfileInitializeFileName = @"hcInit_{0}.set";

        #endregion

        #region フィールド

        /// <summary>
        /// Mネットアドレス を保持します。
        /// </summary>
        private int address;

        /// <summary>
        /// 表示用フォーマット設定値 を保持します。
        /// </summary>
        private FXDisplayFormatTable displayFormat;

        /// <summary>
        /// 入出力データ設定値 を保持します。
        /// </summary>
        private FXIODataTable ioData;

        /// <summary>
        /// システムチェックフォーム を保持します。
        /// </summary>
        private FXSystemCheckForm systemCheckForm;

        #endregion

        #region プロパティ

        /// <summary>
        /// サポートしている spec.ver を取得します。
        /// </summary>
        public static int SupportedSpecVer
        {
            // Fixed value 3; it is static, so it can be read without an instance of the form.
            get { return 3; }
        }

        /// <summary>
        /// Mネットアドレス を取得および設定します。
        /// </summary>
        protected int Address
        {
            // Plain backing-field access. SetIODataTable and LoadFile read it, and nothing in this
            // class assigns it, so it stays 0 unless a derived form sets it.
            get { return this.address; }
            set { this.address = value; }
        }

        /// <summary>
        /// 表示用フォーマットライブラリ を取得および設定します。
        /// </summary>
        private FXDisplayFormatTable DisplayFormatLibrary
        {
            // Holds the table instance created by InitializeFXSetting.
            get { return this.displayFormat; }
            set { this.displayFormat = value; }
        }

        /// <summary>
        /// 入出力データライブラリ を取得および設定します。
        /// </summary>
        private FXIODataTable IODataLibrary
        {
            // Holds the table that UpdateFXTable forwards to; it is replaced whenever
            // InitializeFXSetting runs.
            get { return this.ioData; }
            set { this.ioData = value; }
        }

        /// <summary>
        /// 表示用フォーマットデータグリッド を取得します。
        /// </summary>
        protected FXMonitorOperationDataGrid MonitorOperationDataGrid
        {
            // Returns the designer-created grid that sits on the first tab page,
            // TabPages.MonitorOperation.
            get { return this.FXMonitorOperationDataGrid; }
        }

        /// <summary>
        /// 入出力データグリッド を取得します。
        /// </summary>
        protected FXIODataGrid IODataGrid
        {
            // Returns the designer-created grid that sits on the second tab page,
            // TabPages.RemoteIO.
            get { return this.FXIODataGrid; }
        }

        /// <summary>
        /// システムチェックフォーム を取得および設定します。
        /// </summary>
        protected FXSystemCheckForm SystemCheckForm
        {
            // This class only reads the value, in the FormClosing handler, and tolerates null
            // there.
            get { return this.systemCheckForm; }
            set { this.systemCheckForm = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="AbstractFXSettingForm" />のクラスの新しいインスタンスを初期化します。
        /// </summary>
        public AbstractFXSettingForm()
        {
            // Must run first, because the calls and event subscriptions below use the grids that
            // the designer code creates.
            this.InitializeComponent();

            // Creates the table objects before anything can call UpdateFXTable.
            this.InitializeFXSetting();

            // Both grids feed the same handler. SetEditButtonEnabled looks only at the grid on the
            // selected tab, so an event raised by the hidden grid still re-evaluates the visible
            // one.
            this.MonitorOperationDataGrid.SelectionChanged += new FXMonitorOperationDataGrid.OnSelectionChanged(SetEditButtonEnabled);
            this.IODataGrid.SelectionChanged += new FXIODataGrid.OnSelectionChanged(SetEditButtonEnabled);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// NetConvertFX設定画面を初期化します。
        /// </summary>
        protected void InitializeFXSetting()
        {
            // Creates new instances each time; calling it again drops the previous table objects
            // along with any data they held.
            this.DisplayFormatLibrary = new FXDisplayFormatTable();
            this.IODataLibrary = new FXIODataTable();
        }

        /// <summary>
        /// ファイルボタンの使用可能状態 を設定します。
        /// </summary>
        /// <param name="isEnabled">使用可能な場合は true、使用可能でない場合は false。</param>
        protected void SetFileButtonEnabled(bool isEnabled)
        {
            // Load and Save are always switched together, so one can't be enabled while the other
            // is disabled.
            this.buttonLoad.Enabled = isEnabled;
            this.buttonSave.Enabled = isEnabled;
        }

        /// <summary>
        /// 編集ボタンの使用可能状態 を設定します。
        /// </summary>
        protected void SetEditButtonEnabled()
        {
            // Both flags start false, so any SelectedIndex other than 0 or 1 (such as -1) disables
            // all four edit buttons.
            bool isRowSelected = false;
            bool containsCopyData = false;
            switch (this.tabControlSettings.SelectedIndex)
            {
                case (int)TabPages.MonitorOperation:
                    // A grid counts as having rows selected only while its SelectionMode is
                    // ListBox.
                    isRowSelected = this.MonitorOperationDataGrid.SelectionMode == SelectionModeEnum.ListBox;
                    containsCopyData = 0 < this.MonitorOperationDataGrid.CopiedRecordList.Count;
                    break;
                case (int)TabPages.RemoteIO:
                    isRowSelected = this.IODataGrid.SelectionMode == SelectionModeEnum.ListBox;
                    containsCopyData = 0 < this.IODataGrid.CopiedRecordList.Count;
                    break;
            }
            this.buttonCopy.Enabled = isRowSelected;
            this.buttonCut.Enabled = isRowSelected;
            // Paste needs both a selection and at least one copied record. For example, with rows
            // selected but an empty CopiedRecordList, Copy, Cut and Update are enabled and Paste
            // is not.
            this.buttonPaste.Enabled = isRowSelected & containsCopyData;
            // The Update button follows the selection state; its click handler runs DeleteData.
            this.buttonUpdate.Enabled = isRowSelected;
        }

        /// <summary>
        /// FXテーブルを更新 します。
        /// </summary>
        /// <param name="targetSpecVer">対象のspec.ver を表す値。</param>
        protected void UpdateFXTable(int targetSpecVer)
        {
            // Only the I/O data table is updated for the given spec version; the display-format
            // table is left as it is.
            this.IODataLibrary.UpdateTableData(targetSpecVer);
        }

        /// <summary>
        /// 印刷モデルのリストを取得 します。
        /// </summary>
        /// <returns>印刷モデルのリストを提供する <see cref="List{PrintGridForm.PrintModel}"/> パラメータ。</returns>
        private List<PrintGridForm.PrintModel> GetPrintModelList()
        {
            // Builds the print layout in a fixed order. For each tab it adds a section row with
            // the tab caption, a title row of column captions, then one row per setting; a blank
            // row separates the two tabs.
            List<PrintGridForm.PrintModel> gridItemList = new List<PrintGridForm.PrintModel>();
            List<PrintGridForm.PrintModel.ItemModel> items;

            // タブページ
            items = new List<PrintGridForm.PrintModel.ItemModel>();
            // The section heading is taken from the tab page's own Text, so renaming the tab
            // changes the printout as well.
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.tabControlSettings.TabPages[(int)TabPages.MonitorOperation].Text, true));
            gridItemList.Add(new PrintGridForm.PrintModel() { Color = PrintGridForm.PrintModel.ColorSetting.Section, ItemList = items });

            // カラム名
            items = new List<PrintGridForm.PrintModel.ItemModel>();
            // The captions are listed in the order SetMonitorOperationTable adds its cells: I/O
            // number, operation, analog/digital, name, lower, upper. The seventh caption comes
            // from the RegisterNo column and heads the MODBUS address cell, which is added last.
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.MonitorOperationDataGrid.Cols[(int)FXDisplayFormatTable.ModelIndex.IoNo].Caption, true));
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.MonitorOperationDataGrid.Cols[(int)FXDisplayFormatTable.ModelIndex.MonitorOperation].Caption, true));
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.MonitorOperationDataGrid.Cols[(int)FXDisplayFormatTable.ModelIndex.AnalogDigital].Caption, true));
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.MonitorOperationDataGrid.Cols[(int)FXDisplayFormatTable.ModelIndex.Name].Caption, true));
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.MonitorOperationDataGrid.Cols[(int)FXDisplayFormatTable.ModelIndex.Lower].Caption, true));
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.MonitorOperationDataGrid.Cols[(int)FXDisplayFormatTable.ModelIndex.Upper].Caption, true));
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.MonitorOperationDataGrid.Cols[(int)FXDisplayFormatTable.ModelIndex.RegisterNo].Caption, true));
            gridItemList.Add(new PrintGridForm.PrintModel() { Color = PrintGridForm.PrintModel.ColorSetting.Title, ItemList = items });

            // Appends one data row per display-format setting after the title row.
            this.SetMonitorOperationTable(ref gridItemList);

            // A row with an empty item list prints as a blank line between the two sections.
            gridItemList.Add(new PrintGridForm.PrintModel() { Color = PrintGridForm.PrintModel.ColorSetting.Default, ItemList = new List<PrintGridForm.PrintModel.ItemModel>() });  // 空白行

            // タブページ
            items = new List<PrintGridForm.PrintModel.ItemModel>();
            // Second section heading, taken from the second tab page's Text.
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.tabControlSettings.TabPages[(int)TabPages.RemoteIO].Text, true));
            gridItemList.Add(new PrintGridForm.PrintModel() { Color = PrintGridForm.PrintModel.ColorSetting.Section, ItemList = items });

            // カラム名
            items = new List<PrintGridForm.PrintModel.ItemModel>();
            items = new List<PrintGridForm.PrintModel.ItemModel>();
            // The six captions match the six cells SetIODataTable adds, in the same order: I/O
            // number, operation, name, register number, M-net address, MODBUS address.
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.IODataGrid.Cols[(int)FXIODataTable.ModelIndex.IoNo].Caption, true));
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.IODataGrid.Cols[(int)FXIODataTable.ModelIndex.MonitorOperation].Caption, true));
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.IODataGrid.Cols[(int)FXIODataTable.ModelIndex.Name].Caption, true));
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.IODataGrid.Cols[(int)FXIODataTable.ModelIndex.RegisterNo].Caption, true));
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.IODataGrid.Cols[(int)FXIODataTable.ModelIndex.MNet].Caption, true));
            items.Add(new PrintGridForm.PrintModel.ItemModel(this.IODataGrid.Cols[(int)FXIODataTable.ModelIndex.Modbus].Caption, true));
            gridItemList.Add(new PrintGridForm.PrintModel() { Color = PrintGridForm.PrintModel.ColorSetting.Title, ItemList = items });

            // Appends one data row per I/O setting.
            this.SetIODataTable(ref gridItemList);

            return gridItemList;
        }

        /// <summary>
        /// 集中コントローラ用レジスタ設定の印刷モデルのリストを取得します。
        /// </summary>
        /// <param name="gridItemList">印刷モデルのリスト。</param>
        private void SetMonitorOperationTable(ref List<PrintGridForm.PrintModel> gridItemList)
        {
            // Sorts the grid's own list in place, so printing also reorders the grid's underlying
            // data. SettingList must already be assigned, because the designer leaves it null.
            this.MonitorOperationDataGrid.SettingList.Sort(FXDisplayFormatTable.Model.SortIoNo);

            List<List<int>> redundantList;
            // redundantList receives groups of I/O numbers that IsRedundantSettings reports as
            // belonging together.
            bool isChecked = FXDisplayFormatTable.IsRedundantSettings(this.MonitorOperationDataGrid.SettingList, out redundantList);

            foreach (FXDisplayFormatTable.Model displayFormat in this.MonitorOperationDataGrid.SettingList)
            {
                // A row is redundant when its I/O number appears in any group. For example, with
                // groups [[3,5]], rows 3 and 5 pass false as the flag for every cell.
                bool isRedundant = redundantList.Find(item => item.Contains(displayFormat.IONo)) != null;

                List<PrintGridForm.PrintModel.ItemModel> items = new List<PrintGridForm.PrintModel.ItemModel>();

                // I/O番号
                items.Add(new PrintGridForm.PrintModel.ItemModel(displayFormat.IONo.ToString(), !isRedundant));

                // 監視操作
                bool isChk = displayFormat.MonitorOperation != FXDisplayFormatTable.Model.MoniOpeEnum.None;
                // MonitorOperationItems supplies the display text for the enum value. The flag is
                // true only for a non-redundant row whose operation is not None.
                items.Add(new PrintGridForm.PrintModel.ItemModel(this.MonitorOperationDataGrid.MonitorOperationItems[displayFormat.MonitorOperation], (!isRedundant & isChk)));  // 選択不可の場合は印刷しない。


                // アナログ/デジタル
                isChk = displayFormat.AnalogDigital != FXDisplayFormatTable.Model.AnaDigiEnum.None;
                // Same rule as the operation cell: the flag is false for None or for a redundant
                // row.
                items.Add(new PrintGridForm.PrintModel.ItemModel(this.MonitorOperationDataGrid.AnalogDigitalItems[displayFormat.AnalogDigital], (!isRedundant & isChk)));  // 選択不可の場合は印刷しない。


                // 通称名
                isChk = !string.IsNullOrEmpty(displayFormat.Name);
                // An empty or null name gives a false flag even on a non-redundant row.
                items.Add(new PrintGridForm.PrintModel.ItemModel(displayFormat.Name, (!isRedundant & isChk)));    // 選択不可の場合（通称名のみ）は印刷しない。


                // 下限値/上限値
                bool isAvailable;
                // Lower and upper limits apply only to an Operation row that is Analog (as on the
                // grid). Any other pairing prints two empty cells whose flag depends only on redundancy.
                if ((displayFormat.MonitorOperation == FXDisplayFormatTable.Model.MoniOpeEnum.Operation) &&
                    (displayFormat.AnalogDigital == FXDisplayFormatTable.Model.AnaDigiEnum.Analog))
                {
                    // The && short-circuits, so IsAvailableLower and IsAvailableUpper are called
                    // only for non-redundant rows. Their out value is discarded; only the return
                    // value sets the flag.
                    items.Add(new PrintGridForm.PrintModel.ItemModel(displayFormat.Lower, (!isRedundant) && displayFormat.IsAvailableLower(out isAvailable)));  // 選択不可の場合は印刷しない。
                    items.Add(new PrintGridForm.PrintModel.ItemModel(displayFormat.Upper, (!isRedundant) && displayFormat.IsAvailableUpper(out isAvailable)));  // 選択不可の場合は印刷しない。
                }
                else
                {
                    // Placeholders keep the row at seven cells, so later cells stay under the
                    // right captions.
                    items.Add(new PrintGridForm.PrintModel.ItemModel("", (!isRedundant)));
                    items.Add(new PrintGridForm.PrintModel.ItemModel("", (!isRedundant)));
                }

                // MODBUSレジスタアドレス
                items.Add(new PrintGridForm.PrintModel.ItemModel(FXCommon.GetAddressFromList(displayFormat.ModbusAddressList), (!isRedundant) && displayFormat.IsAvailableModbus));  // 選択不可の場合は印刷しない。

                // Each data row uses the default colour; redundancy and availability show only
                // through the per-cell flags.
                gridItemList.Add(new PrintGridForm.PrintModel() { Color = PrintGridForm.PrintModel.ColorSetting.Default, ItemList = items });
            }
        }

        /// <summary>
        /// ユニット操作/モニタ用レジスタ設定の印刷モデルのリストを取得します。
        /// </summary>
        /// <param name="gridItemList">印刷モデルのリスト。</param>
        private void SetIODataTable(ref List<PrintGridForm.PrintModel> gridItemList)
        {
            // Same in-place sort by I/O number as for the display-format list, and the same
            // requirement that SettingList is assigned.
            this.IODataGrid.SettingList.Sort(FXIODataTable.Model.SortIoNo);

            List<List<int>> redundantList;
            // Groups of I/O numbers are collected the same way as for the display-format rows.
            bool isChecked = FXIODataTable.IsRedundantSettings(this.IODataGrid.SettingList, out redundantList);

            foreach (FXIODataTable.Model ioData in this.IODataGrid.SettingList)
            {
                // Uses the same membership test as the display-format rows: any group containing
                // this I/O number marks the whole row as redundant.
                bool isRedundant = redundantList.Find(item => item.Contains(ioData.IONo)) != null;

                List<PrintGridForm.PrintModel.ItemModel> items = new List<PrintGridForm.PrintModel.ItemModel>();

                // I/O番号
                items.Add(new PrintGridForm.PrintModel.ItemModel(ioData.IONo.ToString(), (!isRedundant)));

                // 監視操作
                items.Add(new PrintGridForm.PrintModel.ItemModel(this.IODataGrid.MonitorOperationItems[ioData.MonitorOperation], (!isRedundant)));

                // 通称名
                bool isChk = !string.IsNullOrEmpty(ioData.Name);
                // An empty or null name prints with a false flag.
                items.Add(new PrintGridForm.PrintModel.ItemModel(ioData.Name, (!isRedundant & isChk)));    // 選択不可の場合は印刷しない。

                // RegisterNo
                items.Add(new PrintGridForm.PrintModel.ItemModel(FXCommon.GetAddressFromList(ioData.RegisterNoList), (!isRedundant) && ioData.IsAvailableRegisterNo));

                // Mネットアドレス
                bool isAvailable;
                // The availability check gets this form's Address; its out value is discarded.
                // Because of the short-circuit, redundant rows never call it.
                items.Add(new PrintGridForm.PrintModel.ItemModel(FXCommon.GetAddressFromList(ioData.MNetAddressList), (!isRedundant) && ioData.IsAvailableMNet(this.Address, out isAvailable)));

                // MODBUSレジスタアドレス
                items.Add(new PrintGridForm.PrintModel.ItemModel(FXCommon.GetAddressFromList(ioData.ModbusAddressList), (!isRedundant) && ioData.IsAvailableModbus));

                // Each row has six cells, matching the six captions in the title row.
                gridItemList.Add(new PrintGridForm.PrintModel() { Color = PrintGridForm.PrintModel.ColorSetting.Default, ItemList = items });
            }
        }

        /// <summary>
        /// ファイルを保存 します。
        /// </summary>
        /// <param name="settingFilePath">設定ファイルパス。</param>
        private void SaveFile(string settingFilePath)
        {
            // Both lists are sorted by I/O number before writing, so the file is in I/O-number
            // order and the grids' lists are reordered too.
            FXFileManager fxFileManager = new FXFileManager();

            this.MonitorOperationDataGrid.SettingList.Sort(FXDisplayFormatTable.Model.SortIoNo);
            this.IODataGrid.SettingList.Sort(FXIODataTable.Model.SortIoNo);
            // SaveSettingFile's boolean result picks between the success message and the error
            // message; no other outcome is reported.
            if (fxFileManager.SaveSettingFile(settingFilePath, this.MonitorOperationDataGrid.SettingList, this.IODataGrid.SettingList))
            {
                MessageForm.Show(MessageForm.MessageCode.I02802);
            }
            else
            {
                MessageForm.Show(MessageForm.MessageCode.E02814);
            }
        }

        /// <summary>
        /// ファイルを読み込みます。
        /// </summary>
        /// <param name="settingFilePath">設定ファイルパス。</param>
        private void LoadFile(string settingFilePath)
        {
            // Steps run in this order: confirm, check the extension, read the file, clear this
            // form's own M-net address from I/O rows, replace both grids' lists, refresh the
            // grids, then report.
            FXFileManager fxFileManager = new FXFileManager();

            // The prompt shows the file name without its extension. Any answer other than Yes
            // returns before anything changes.
            if (MessageForm.Show(MessageForm.MessageCode.Q02804, Path.GetFileNameWithoutExtension(settingFilePath)) != DialogResult.Yes) { return; }

            // The extension is lower-cased before it is compared with FXFileManager.Extension. A
            // mismatch stops here, before the file is read.
            if (Path.GetExtension(settingFilePath).ToLower() != FXFileManager.Extension)
            {
                MessageForm.Show(MessageForm.MessageCode.E02812);
                return;
            }

            List<FXDisplayFormatTable.Model> displayFormatList = null;
            List<FXIODataTable.Model> ioDataList = null;

            FXFileManager.ReadDisplayFormatErrorResult formatResult = default(FXFileManager.ReadDisplayFormatErrorResult);
            FXFileManager.ReadIODataFileErrorResult ioResult = default(FXFileManager.ReadIODataFileErrorResult);

            // On failure the grids keep their current data. A spec-version error in the I/O part
            // picks E02821; any other failure uses E02813.
            if (!fxFileManager.LoadSettingFile(settingFilePath, out displayFormatList, out formatResult, out ioDataList, out ioResult))
            {
                MessageForm.MessageCode messageCode = MessageForm.MessageCode.E02813;
                if (FXFileManager.ReadIODataFileErrorResult.SpecVerError == ioResult)
                {
                    messageCode = MessageForm.MessageCode.E02821;
                }
                MessageForm.Show(messageCode);
                return;
            }

            // Finds the rows whose M-net list contains this form's Address. For example, with
            // Address 5, a row with I/O number 12 and M-net list [5,7] is selected.
            List<FXIODataTable.Model> convertedList = ioDataList.FindAll(ioData => ioData.MNetAddressList.Contains(this.Address));
            if (0 < convertedList.Count)
            {
                // The whole list is replaced by an empty one, so in the example above 7 is dropped
                // as well as 5.
                convertedList.ForEach(item => item.MNetAddressList = new List<int>());
            }

            // The lists must be assigned before SetSettingData, which refreshes each grid from its
            // SettingList.
            this.MonitorOperationDataGrid.SettingList = displayFormatList;
            this.IODataGrid.SettingList = ioDataList;
            this.MonitorOperationDataGrid.SetSettingData(false);
            this.IODataGrid.SetSettingData(false);

            // Exactly one message is shown. If rows were cleared, E02817 lists their I/O numbers,
            // formatted by GetAddressFromList; otherwise the success message is shown.
            if (0 < convertedList.Count)
            {
                MessageForm.Show(MessageForm.MessageCode.E02817, FXCommon.GetAddressFromList(convertedList.Select(item => item.IONo).ToList()));
            }
            else
            {
                MessageForm.Show(MessageForm.MessageCode.I02801);
            }
        }

        /// <summary>
        /// 現在選択されているタブページにコピーを行います。
        /// </summary>
        private void CopyData()
        {
            // Copies on the grid of the selected tab; any other index does nothing. CutData,
            // PasteData and DeleteData dispatch in the same way.
            switch (this.tabControlSettings.SelectedIndex)
            {
                case (int)TabPages.MonitorOperation:
                    this.MonitorOperationDataGrid.Copy();
                    break;

                case (int)TabPages.RemoteIO:
                    this.IODataGrid.Copy();
                    break;
            }
        }

        /// <summary>
        /// 現在選択されているタブページにカットを行います。
        /// </summary>
        private void CutData()
        {
            // Cuts on the grid of the selected tab only.
            switch (this.tabControlSettings.SelectedIndex)
            {
                case (int)TabPages.MonitorOperation:
                    this.MonitorOperationDataGrid.Cut();
                    break;

                case (int)TabPages.RemoteIO:
                    this.IODataGrid.Cut();
                    break;
            }
        }

        /// <summary>
        /// 現在選択されているタブページにペーストを行います。
        /// </summary>
        private void PasteData()
        {
            // Pastes into the grid of the selected tab only.
            switch (this.tabControlSettings.SelectedIndex)
            {
                case (int)TabPages.MonitorOperation:
                    this.MonitorOperationDataGrid.Paste();
                    break;

                case (int)TabPages.RemoteIO:
                    this.IODataGrid.Paste();
                    break;
            }
        }

        /// <summary>
        /// 現在選択されているタブページにデリートを行います。
        /// </summary>
        private void DeleteData()
        {
            // Deletes from the grid of the selected tab only. Both the Delete key and the Update
            // button end up here.
            switch (this.tabControlSettings.SelectedIndex)
            {
                case (int)TabPages.MonitorOperation:
                    this.MonitorOperationDataGrid.Delete();
                    break;

                case (int)TabPages.RemoteIO:
                    this.IODataGrid.Delete();
                    break;
            }
        }

        #endregion

        #region イベント ハンドラ

        /// <summary>
        /// 集中コントローラ用レジスタ/ユニット操作/モニタ用レジスタ設定画面を表示します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        protected virtual void AbstractAHCFXInitializeSettingForm_Shown(object sender, EventArgs e)
        {
            // The grids are initialized once the form is first shown, and then the edit buttons
            // are evaluated. The I/O grid is passed 0. A derived override that skips the base call
            // also skips this setup.
            this.MonitorOperationDataGrid.Initialize();
            this.IODataGrid.Initialize(0);
            this.SetEditButtonEnabled();
        }

        /// <summary>
        /// プレスされたキーのコードが返されます。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void AbstractAHCFXInitializeSettingForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must match exactly, so Ctrl+Shift+C, for example, doesn't trigger a copy.
            // Delete acts only with no modifier key.
            if (e.KeyData == (Keys.C | Keys.Control))
            {
                this.CopyData();
            }
            else if (e.KeyData == (Keys.X | Keys.Control))
            {
                this.CutData();
            }
            else if (e.KeyData == (Keys.V | Keys.Control))
            {
                this.PasteData();
            }
            else if (e.KeyData == Keys.Delete)
            {
                this.DeleteData();
            }
        }

        /// <summary>
        /// フォームが閉じられているときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void AbstractFXInitializeSettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the system check form only when one has been assigned and is visible, so a
            // null reference or a hidden form is left alone.
            if ((null != this.SystemCheckForm) && this.SystemCheckForm.Visible)
            {
                this.SystemCheckForm.Close();
            }
        }

        /// <summary>
        /// ヘルプボタンクリックイベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void HelpButton_Click(object sender, EventArgs e)
        {
            // The help form is shown modally with this form as owner, and the using block disposes
            // it once it closes.
            using (FXHelpForm helpForm = new FXHelpForm())
            {
                helpForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 集中コントローラ機能拡張機能システムチェックボタンクリックイベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        protected virtual void buttonSystemCheck_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 集中コントローラ用レジスタ/ユニット操作/モニタ用レジスタ設定のコピークリックイベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            this.CopyData();
        }

        /// <summary>
        /// 集中コントローラ用レジスタ/ユニット操作/モニタ用レジスタ設定の切り取りクリックイベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void buttonCut_Click(object sender, EventArgs e)
        {
            this.CutData();
        }

        /// <summary>
        /// 集中コントローラ用レジスタ/ユニット操作/モニタ用レジスタ設定の貼り付けクリックイベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void buttonPaste_Click(object sender, EventArgs e)
        {
            this.PasteData();
        }

        /// <summary>
        /// 集中コントローラ用レジスタ/ユニット操作/モニタ用レジスタ設定の印刷クリックイベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // The print model is rebuilt on each click from the grids' current lists, which also
            // re-sorts them. The button's own caption is passed as the second argument.
            PrintGridForm.ShowPrintGrid(this.GetPrintModelList(), this.buttonPrint.Text);
        }

        /// <summary>
        /// 閉じるボタンクリックイベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // The form closes only on Yes; closing then runs the FormClosing handler, which closes
            // a visible system check form.
            if (MessageForm.Show(MessageForm.MessageCode.Q02803) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 保存ボタンクリックイベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void FileSaveButton_Click(object sender, EventArgs e)
        {
            // The dialog is disposed in the finally block even if SaveFile throws.
            SaveFileDialog saveSheetFileDialog = new SaveFileDialog();
            try
            {
                SettingManager settingManager = new SettingManager();
                saveSheetFileDialog.InitialDirectory = settingManager.GetSettingData(SettingManager.SettingItemEnum.Filepath);
                // The default file name fills SystemProfileInitializeFileName with the current
                // date, formatted as yyyyMMdd.
                saveSheetFileDialog.FileName = string.Format(SystemProfileInitializeFileName,
                    DateTime.Now.ToString("yyyyMMdd"));
                saveSheetFileDialog.Filter = MessageManager.GetMessage(MessageManager.MessageCode.M01507);

                if (saveSheetFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen folder is stored before the save is attempted, so it is
                    // remembered even if writing fails.
                    settingManager.Save(SettingManager.SettingItemEnum.Filepath, Path.GetDirectoryName(saveSheetFileDialog.FileName));

                    this.SaveFile(saveSheetFileDialog.FileName);
                }
            }
            finally
            {
                saveSheetFileDialog.Dispose();
            }
        }

        /// <summary>
        /// 読込ボタンクリックイベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void FileLoadButton_Click(object sender, EventArgs e)
        {
            // Mirrors the save handler: it starts in the stored folder, uses the same filter, and
            // stores the chosen folder before loading.
            using (OpenFileDialog openSheetFileDialog = new OpenFileDialog())
            {
                SettingManager settingManager = new SettingManager();
                openSheetFileDialog.InitialDirectory = settingManager.GetSettingData(SettingManager.SettingItemEnum.Filepath);
                openSheetFileDialog.Filter = MessageManager.GetMessage(MessageManager.MessageCode.M01507);

                if (openSheetFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    settingManager.Save(SettingManager.SettingItemEnum.Filepath, Path.GetDirectoryName(openSheetFileDialog.FileName));

                    this.LoadFile(openSheetFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// 選択タブの変更 イベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void tabControlSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The two tabs have separate selections and copy buffers, so the buttons are
            // re-evaluated for the newly visible grid.
            this.SetEditButtonEnabled();
        }

        /// <summary>
        /// 集中コントローラ用レジスタ設定タブページ のセル選択 前に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void FXMonitorOperationDataGrid_BeforeScroll(object sender, RangeEventArgs e)
        {
            // Moves focus from the grid to the tab control only when the active editor is exactly
            // a ComboBox. A subclass of ComboBox doesn't match the Equals type test.
            if ((null != this.MonitorOperationDataGrid.Editor) &&
                 this.MonitorOperationDataGrid.Editor.GetType().Equals(typeof(ComboBox)))
            {
                this.tabControlSettings.Focus();
            }
        }

        /// <summary>
        /// ユニット操作/モニタ用レジスタ設定タブページ のセル選択 前に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void FXIODataGrid_BeforeScroll(object sender, RangeEventArgs e)
        {
            // Same rule for the I/O grid: an exact-type ComboBox editor makes focus move to the
            // tab control before the scroll.
            if ((null != this.IODataGrid.Editor) &&
                 this.IODataGrid.Editor.GetType().Equals(typeof(ComboBox)))
            {
                this.tabControlSettings.Focus();
            }
        }

        /// <summary>
        /// 集中コントローラ用レジスタ/ユニット操作/モニタ用レジスタ設定の削除クリックイベントを処理します。
        /// </summary>
        /// <param name="sender">オブジェクト参照。</param>
        /// <param name="e">イベント引数。</param>
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // Runs DeleteData, the same path the Delete key takes, on the selected tab's grid.
            this.DeleteData();
        }

        #endregion
    }
}
