/*
 * Drives a grid editor for IO data records with one header row and 150 data rows. Row n always
 * shows IO number n + 100, and that row's record, if it has one, lives in SettingList under the
 * same IO number. The combo handlers, address validation and paste share one order of steps. They
 * remove the row's record, rebuild it from the row's cells with SaveRecordDifference, and repaint
 * every row with SetColor. Then CheckAvailability marks faulty cells pink and raises
 * SettingChanged. Gray cells are locked by the edit and button handlers. Initialize must run
 * first, since it creates the lists, the monitor/operation text map and the named styles the other
 * members use.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SettingMode = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHCFX.FXSelectAddressForm.SettingMode;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using static Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common.MessageManager;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHCFX
{
    /// <summary>
    /// IOデータ設定・IOモニタの共通FlexGrid内部IOデータリストを制御するクラスを定義します。
    /// </summary>
    public class FXIODataGrid : AbstractFlexGrid
    {
        /// <summary>
        /// FlexGridColumnIndex
        /// </summary>
        public enum ColumnIndex
        {
            /// <summary>
            /// IONo列
            /// </summary>
            IONo,
            /// <summary>
            /// 監視操作列
            /// </summary>
            MonitorOperation,
            /// <summary>
            /// 内容列
            /// </summary>
            SettingName,
            /// <summary>
            /// レジスタNo列
            /// </summary>
            RegisterNo,
            /// <summary>
            /// MNetアドレス列
            /// </summary>
            MNet,
            /// <summary>
            /// 子局アドレス列
            /// </summary>
            Modbus
        }
        /// <summary>
        /// FlexGridSettingChangedデリゲート
        /// </summary>
        /// <returns>なし</returns>
        public delegate void OnSettingChanged();
        /// <summary>
        /// FlexGridSelectionChangedデリゲート
        /// </summary>
        /// <returns>なし</returns>
        public delegate void OnSelectionChanged();

        /// <summary>
        /// SettingChangedデリゲート
        /// </summary>
        [Browsable(true), Category("Property Changed")]
        public event OnSettingChanged SettingChanged
        {
            add => _settingChanged += value;
            remove => _settingChanged -= value;
        }
        /// <summary>
        /// SelectionChangedデリゲート
        /// </summary>
        [Browsable(true), Category("Property Changed")]
        public event OnSelectionChanged SelectionChanged
        {
            add => _selectionChanged += value;
            remove => _selectionChanged -= value;
        }

        #region 定数
        /// <summary>
        /// Number of data rows below the header; with the +100 offset in SetRows these rows carry
        /// IO numbers 101 to 250.
        /// </summary>
        private const int DefaultRowCount = 150;
        /// <summary>
        /// Character limit that OnSetupEditor applies to the editors of the RegisterNo, MNet and
        /// Modbus columns.
        /// </summary>
        private const int MaxStringLength = 10;
        #endregion

        #region 変数
        /// <summary>
        /// Device address given to Initialize. It is passed to the address selection dialog and to
        /// IsAvailableMNet, and shown in the E02811 message.
        /// </summary>
        private int _address;
        /// <summary>
        /// Backing delegate for SettingChanged; it is raised at the end of every CheckAvailability,
        /// after IsAvailable has been updated.
        /// </summary>
        private OnSettingChanged _settingChanged;
        /// <summary>
        /// Backing delegate for SelectionChanged; it is raised where the selection mode may have
        /// switched, and from Copy, Cut and SetSettingData.
        /// </summary>
        private OnSelectionChanged _selectionChanged;
        /// <summary>
        /// Records keyed by IO number; rows whose monitor/operation cell is empty have no entry.
        /// The edit paths remove an IO number's entry before SaveRecordDifference adds it back, so
        /// those paths leave at most one entry per IO number.
        /// </summary>
        private List<FXIODataTable.Model> _settingList;
        /// <summary>
        /// Buffer filled by Copy or Cut and replayed by Paste, reset by SetSettingData. It holds
        /// deep copies, so later edits to SettingList do not change it.
        /// </summary>
        private List<FXIODataTable.Model> _copiedRecordList;
        /// <summary>
        /// Maps each monitor/operation value to its display text; cells store the text, not the
        /// enum. None maps to an empty string, so a blank cell reads back as None in
        /// GetMonitorOperation.
        /// </summary>
        private Dictionary<FXIODataTable.Model.MoniOpeEnum, string> _monitorOperationItems;
        /// <summary>
        /// Result of the last CheckAvailability: true only when no record failed a format check and
        /// no redundant settings were reported.
        /// </summary>
        private bool _availability;
        #endregion

        #region プロパティ
        /// <summary>
        /// HNo.プロパティ
        /// </summary>
        private int Address { get => _address; set => _address = value; }
        /// <summary>
        /// 設定リストプロパティ
        /// </summary>
        public List<FXIODataTable.Model> SettingList { get => _settingList; set => _settingList = value; }
        /// <summary>
        /// 複写リストプロパティ
        /// </summary>
        public List<FXIODataTable.Model> CopiedRecordList { get => _copiedRecordList; private set => _copiedRecordList = value; }
        /// <summary>
        /// 監視操作プロパティ
        /// </summary>
        public Dictionary<FXIODataTable.Model.MoniOpeEnum, string> MonitorOperationItems
        {
            get => _monitorOperationItems;
            private set => _monitorOperationItems = value;
        }
        /// <summary>
        /// 有効性チェック結果プロパティ
        /// </summary>
        public bool IsAvailable { get => _availability; private set => _availability = value; }
        #endregion

        #region イベント
        /// <summary>
        /// マウスダウンイベントです。
        /// </summary>
        protected override void OnBeforeMouseDown(BeforeMouseDownEventArgs e)
        {
            base.OnBeforeMouseDown(e);

            // Only left clicks change the selection mode; other buttons keep the grid's own
            // handling.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // A click in any other column, or on the header row, returns to cell selection; row
            // selection is offered only through the IO number column.
            if (HitTest(e.X, e.Y).Column != (int)ColumnIndex.IONo || HitTest(e.X, e.Y).Row == 0)
            {
                SelectionMode = SelectionModeEnum.Default;
                _selectionChanged();
                return;
            }

            // If the cursor is in another column, it is moved to the IO number column on the
            // clicked row. TopRow is saved before setting Col and restored afterwards, so the
            // visible top row stays where it was.
            if (Col != (int)ColumnIndex.IONo)
            {
                int rowindex = HitTest(e.X, e.Y).Row;
                int currentRow = TopRow;
                Col = (int)ColumnIndex.IONo;
                TopRow = currentRow;
                Row = rowindex;
            }
            // ListBox mode selects whole rows, and that row selection is what Copy, Cut, Paste and
            // Delete read from Rows.Selected.
            SelectionMode = SelectionModeEnum.ListBox;
            _selectionChanged();
        }

        /// <summary>
        /// セルボタンクリックイベントです。
        /// アドレス選択画面から値を設定します。
        /// </summary>
        protected override void OnCellButtonClick(RowColEventArgs e)
        {
            base.OnCellButtonClick(e);
            // Gray cells are locked, so their buttons do nothing.
            if (GetCellStyle(e.Row, e.Col) != null && GetCellStyle(e.Row, e.Col).BackColor == Color.Gray)
            {
                return;
            }
            // 選択行が信号設定内にある場合のみ値設定
            var targetSetting = GetSetting(e.Row);
            // Rows without a record in SettingList are ignored, because the dialog works on a copy
            // of the record.
            if (targetSetting == null)
            {
                return;
            }

            // The dialog gets a deep copy of the record, so choices made in it reach the record
            // only through the assignments after OK. For any other column no dialog is shown,
            // result stays Cancel and the method returns below.
            var form = new Forms.AHCFX.FXSelectAddressForm();
            var result = DialogResult.Cancel;
            switch ((ColumnIndex)e.Col)
            {
                case ColumnIndex.RegisterNo:
                    form = new Forms.AHCFX.FXSelectAddressForm(Address, SettingMode.RegisterNo, MntCommon.DeepCopy<FXIODataTable.Model>(targetSetting));
                    result = form.ShowDialog();
                    break;
                case ColumnIndex.MNet:
                    form = new Forms.AHCFX.FXSelectAddressForm(Address, SettingMode.MNet, MntCommon.DeepCopy<FXIODataTable.Model>(targetSetting));
                    result = form.ShowDialog();
                    break;
                case ColumnIndex.Modbus:
                    form = new Forms.AHCFX.FXSelectAddressForm(Address, SettingMode.Modbus, MntCommon.DeepCopy<FXIODataTable.Model>(targetSetting));
                    result = form.ShowDialog();
                    break;
                default:
                    break;
            }
            if (result != DialogResult.OK)
            {
                return;
            }
            // The cell shows the chosen list formatted by GetAddressFromList. The same list is
            // then stored on the record under the column that was clicked.
            SetData(Row, Col, FXCommon.GetAddressFromList(form.AddressList));
            switch ((ColumnIndex)e.Col)
            {
                case ColumnIndex.Modbus:
                    targetSetting.ModbusAddressList = form.AddressList;
                    break;
                case ColumnIndex.MNet:
                    targetSetting.MNetAddressList = form.AddressList;
                    break;
                case ColumnIndex.RegisterNo:
                    targetSetting.RegisterNoList = form.AddressList;
                    break;
                default:
                    break;
            }
            // Marks the record as edited by the user.
            targetSetting.IsChanged = true;
        }

        /// <summary>
        /// セルエンターイベントです。
        /// </summary>
        protected override void OnEnterCell(EventArgs e)
        {
            base.OnEnterCell(e);
            // Moving into any column other than IO number drops back to cell selection.
            if (Col != (int)ColumnIndex.IONo)
            {
                SelectionMode = SelectionModeEnum.Default;
                _selectionChanged();
            }

            // The setting name editor is rebuilt on each entry, so its list holds only the table
            // entries whose monitor/operation value matches the row's, plus an empty choice. Row 0
            // is the header and is skipped.
            if (Col == (int)ColumnIndex.SettingName && 1 <= Row)
            {
                SetVariableComboBox(GetMonitorOperation(Row));
            }
        }
        /// <summary>
        /// 編集開始イベントです。
        /// </summary>
        protected override void OnStartEdit(RowColEventArgs e)
        {
            base.OnStartEdit(e);
            // Cancels in-place editing of gray cells, the same lock that OnCellButtonClick applies
            // to cell buttons.
            if (GetCellStyle(e.Row, e.Col) != null && GetCellStyle(e.Row, e.Col).BackColor == Color.Gray)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// セル編集有効性チェックイベントです。
        /// </summary>
        protected override void OnValidateEdit(ValidateEditEventArgs e)
        {
            base.OnValidateEdit(e);
            // Only the three address columns are validated here; the two combo columns are handled
            // by MonitorOperationChanged and VariableChanged.
            if (e.Col != (int)ColumnIndex.Modbus && e.Col != (int)ColumnIndex.MNet && e.Col != (int)ColumnIndex.RegisterNo)
            {
                return;
            }

            // IO number of the edited row, used to replace that row's record once the cell holds
            // its final value.
            int ioNo = int.Parse(GetData<string>(e.Row, (int)ColumnIndex.IONo));

            // Text equal to the cell skips the validators, but the row's record is still rebuilt
            // from its cells and the whole list is rechecked.
            if (Editor.Text == GetData<string>(e.Row, e.Col))
            {
                SettingList.RemoveAll(_ => _.IONo == ioNo);
                SaveRecordDifference(e.Row);
                SetColor();
                CheckAvailability();
                return;
            }

            // Each validator writes either the normalised text or an empty string into the cell,
            // so the record rebuilt below reflects only an accepted value.
            switch ((ColumnIndex)e.Col)
            {
                case ColumnIndex.Modbus:
                    ModbusAddressValidating();
                    break;
                case ColumnIndex.MNet:
                    MNetAddressValidating();
                    break;
                case ColumnIndex.RegisterNo:
                    RegisterNoValidating();
                    break;
                default:
                    break;
            }
            // RemoveAll must come before SaveRecordDifference, which only adds; otherwise the IO
            // number would have two entries.
            SettingList.RemoveAll(_ => _.IONo == ioNo);
            SaveRecordDifference(e.Row);
            SetColor();
            CheckAvailability();
        }

        /// <summary>
        /// 入力形式の設定をします
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSetupEditor(RowColEventArgs e)
        {
            base.OnSetupEditor(e);
            // Typed addresses are capped at MaxStringLength characters, whether the column's
            // editor is a text box or a combo box.
            if (e.Col == (int)ColumnIndex.Modbus || e.Col == (int)ColumnIndex.MNet || e.Col == (int)ColumnIndex.RegisterNo)
            {
                if (Editor is TextBox textBox)
                {
                    textBox.MaxLength = MaxStringLength;
                }
                else if (Editor is ComboBox comboBox)
                {
                    comboBox.MaxLength = MaxStringLength;
                }
            }
        }
        #endregion

        #region メインメソッド
        /// <summary>
        /// 初期化処理です。
        /// </summary>
        public void Initialize(int address = 0)
        {
            // New lists discard any previous records and any copy buffer.
            SettingList = new List<FXIODataTable.Model>();
            CopiedRecordList = new List<FXIODataTable.Model>();
            Address = address;
            IsAvailable = true;
            MonitorOperationItems = new Dictionary<FXIODataTable.Model.MoniOpeEnum, string>();
            // None gets empty text, so a blank monitor/operation cell means the row has no
            // setting; the other two texts come from the message resources.
            MonitorOperationItems.Add(FXIODataTable.Model.MoniOpeEnum.None, "");
            MonitorOperationItems.Add(FXIODataTable.Model.MoniOpeEnum.Monitor, GetMessage(MessageCode.M01504));     // 監視
            MonitorOperationItems.Add(FXIODataTable.Model.MoniOpeEnum.Operation, GetMessage(MessageCode.M01503));   // 操作

            // Styles are named after their colour, so SetRowColor and the two checks apply them by
            // Color.Name.
            Styles.Add(Color.White.Name).BackColor = Color.White;
            Styles.Add(Color.Gray.Name).BackColor = Color.Gray;
            Styles.Add(Color.LightPink.Name).BackColor = Color.LightPink;
            // Rows and columns must exist before the monitor/operation editor is attached and
            // before SetColor grays the empty rows.
            SetHeader();
            SetRows();
            SetComboBoxInfo();
            SetColor();
            // Starts in cell selection with the cursor on the IO number of the first data row.
            SelectionMode = SelectionModeEnum.Default;
            Select(1, (int)ColumnIndex.IONo);
        }

        /// <summary>
        /// 内部IOデータリストへの値設定を行います。
        /// </summary>
        public void SetSettingData(bool isMonitor)
        {
            // Draws whatever SettingList holds when this is called, and discards the copy buffer
            // first.
            CopiedRecordList = new List<FXIODataTable.Model>();
            // SetRows empties every data row before the records are drawn into it.
            SetRows();
            foreach (var setting in SettingList)
            {
                // A record's row is its IO number minus 100; for example IO number 105 is drawn on
                // row 5.
                GetSetting(setting.IONo - 100, setting);
                // 監視値設定
                setting.IsChanged = !isMonitor;
            }
            // SetColor grays and clears the rows without a record before CheckAvailability adds
            // its pink marks.
            SetColor();
            CheckAvailability();
            SelectionMode = SelectionModeEnum.Default;
            _selectionChanged();
            Select(1, (int)ColumnIndex.IONo);
        }
        #region 編集機能

        /// <summary>
        /// 複写モード設定
        /// </summary>
        public void Copy()
        {
            // Nothing is buffered unless at least one row is selected.
            if (Rows.Selected.Count == 0)
            {
                return;
            }

            // Each selected row adds one entry. An empty row adds a blank model, so Paste
            // reproduces the gaps between rows. Records are deep-copied, so later edits do not
            // reach the buffer.
            CopiedRecordList = new List<FXIODataTable.Model>();
            foreach (Row row in Rows.Selected)
            {
                var setting = GetSetting(row.Index);
                if (setting == null)
                {
                    CopiedRecordList.Add(new FXIODataTable.Model());
                }
                else
                {
                    CopiedRecordList.Add(MntCommon.DeepCopy<FXIODataTable.Model>(setting));
                }
                _selectionChanged();
            }
        }

        /// <summary>
        /// 切り取りモード設定
        /// </summary>
        public void Cut()
        {
            if (Rows.Selected.Count == 0)
            {
                return;
            }

            // Buffers the rows exactly like Copy, then clears each selected row.
            CopiedRecordList = new List<FXIODataTable.Model>();
            foreach (Row row in Rows.Selected)
            {
                // 切り取り
                var setting = GetSetting(row.Index);
                if (setting == null)
                {
                    CopiedRecordList.Add(new FXIODataTable.Model());
                }
                else
                {
                    CopiedRecordList.Add(MntCommon.DeepCopy<FXIODataTable.Model>(setting));
                }
                // 削除
                var ioNo = int.Parse(GetData<string>(row.Index, (int)ColumnIndex.IONo));
                // Drops the row's record and redraws the row from a blank model, which leaves its
                // cells empty.
                SettingList.RemoveAll(_ => _.IONo == ioNo);
                GetSetting(row.Index, new FXIODataTable.Model());
            }
            // SetColor then grays the cleared rows, and CheckAvailability recomputes the result
            // without their records.
            _selectionChanged();
            SetColor();
            CheckAvailability();
        }

        /// <summary>
        /// 貼り付けモード設定
        /// </summary>
        public void Paste()
        {
            // A row selection is required, yet the entries are written downward from the cursor
            // row, not into the selected rows.
            if (Rows.Selected.Count == 0)
            {
                return;
            }

            // Entries go to consecutive rows starting at the cursor row and stop after the last
            // data row. With 151 rows and the cursor on row 149, three entries fill rows 149 and
            // 150 and the third is dropped.
            int startIndex = Row;
            foreach (var copied in CopiedRecordList)
            {
                // Each entry is drawn into the row and then read back by SaveRecordDifference, so
                // the new record takes this row's IO number, not the copied one.
                GetSetting(startIndex, copied);
                // 既存のデータがあるかチェックし、あったら削除
                var ioNo = int.Parse(GetData<string>(startIndex, (int)ColumnIndex.IONo));
                SettingList.RemoveAll(_ => _.IONo == ioNo);

                SaveRecordDifference(startIndex);
                if (Rows.Count - 1 <= startIndex)
                {
                    break;
                }
                else
                {
                    startIndex++;
                }
            }
            SetColor();
            CheckAvailability();
        }

        /// <summary>
        /// 削除モード設定
        /// </summary>
        public void Delete()
        {
            // Clears each selected row the way Cut does, but leaves the copy buffer as it is.
            if (Rows.Selected.Count == 0)
            {
                return;
            }
            foreach (Row row in Rows.Selected)
            {
                // 既存のデータがあるかチェックし、あったら削除
                var ioNo = int.Parse(GetData<string>(row.Index, (int)ColumnIndex.IONo));
                SettingList.RemoveAll(_ => _.IONo == ioNo);
                GetSetting(row.Index, new FXIODataTable.Model());
            }
            SetColor();
            CheckAvailability();
        }
        #endregion
        #endregion

        /// <summary>
        /// リストの列設定をします。
        /// </summary>
        private void SetHeader()
        {
            // One column per ColumnIndex member, so the enum order is the column order.
            Cols.Count = Enum.GetValues(typeof(ColumnIndex)).Length;
            Cols[(int)ColumnIndex.IONo].Width = 90;
            Cols[(int)ColumnIndex.MonitorOperation].Width = 67;
            Cols[(int)ColumnIndex.SettingName].Width = 356;
            Cols[(int)ColumnIndex.RegisterNo].Width = 171;
            Cols[(int)ColumnIndex.MNet].Width = 171;
            Cols[(int)ColumnIndex.Modbus].Width = 130;
            // The RegisterNo, MNet and Modbus columns share the StaticComboBox style and its fixed
            // item list.
            Styles.Add("StaticComboBox");
            Styles["StaticComboBox"].DataType = typeof(string);
            Styles["StaticComboBox"].ComboList = "|0|1|2";
            Cols[(int)ColumnIndex.RegisterNo].Style = Styles["StaticComboBox"];
            Cols[(int)ColumnIndex.MNet].Style = Styles["StaticComboBox"];
            Cols[(int)ColumnIndex.Modbus].Style = Styles["StaticComboBox"];
            Cols[(int)ColumnIndex.Modbus].Style.TextAlign = TextAlignEnum.RightCenter;
        }

        /// <summary>
        /// リストの行設定をします。
        /// 信号設定番号を初期表示します。
        /// </summary>
        private void SetRows()
        {
            // Setting the count to the header row alone discards the old data rows, then 150 fresh
            // rows are added.
            Rows.Count = 1;
            Rows.Count += DefaultRowCount;
            Rows.DefaultSize = 21;
            for (int i = 1; i < Rows.Count; i++)
            {
                // Row i shows IO number i + 100, so row 1 is 101 and row 150 is 250. Every method
                // that turns an IO number back into a row subtracts 100.
                SetData(i, (int)ColumnIndex.IONo, (i + 100).ToString());
            }
        }

        /// <summary>
        /// 監視操作コンボボックスを設定します。
        /// </summary>
        private void SetComboBoxInfo()
        {
            // DropDownList limits the choice to the listed texts. Items follow the dictionary's
            // insertion order: empty, the monitor text, then the operation text.
            var comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            comboBox.SelectedIndexChanged += MonitorOperationChanged;
            foreach (var items in MonitorOperationItems.Values)
            {
                comboBox.Items.Add(items);
            }
            // One editor serves every row of the column, so MonitorOperationChanged uses the
            // current Row to find which row changed.
            Cols[(int)ColumnIndex.MonitorOperation].Editor = comboBox;
        }

        /// <summary>
        /// 監視操作データによって、セルのコンボボックスを作成・設定します。
        /// </summary>
        /// <param name="monitorOperation">監視操作コンボボックスセルに選択された値</param>
        private void SetVariableComboBox(FXIODataTable.Model.MoniOpeEnum monitorOperation)
        {
            // A new editor is built on each call. Its first item is empty so the setting name can
            // be cleared.
            var comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            comboBox.SelectedIndexChanged += VariableChanged;
            comboBox.Items.Add("");
            // Only table entries with the given monitor/operation value are listed, by name.
            FXIODataTable.TableData.ForEach(_ =>
            {
                if (_.MonitorOperation == monitorOperation)
                {
                    comboBox.Items.Add(_.Name);
                }
            });
            Cols[(int)ColumnIndex.SettingName].Editor = comboBox;
        }

        /// <summary>
        /// 各行の入力状態によって、セルの色を設定します。
        /// </summary>
        private void SetColor()
        {
            // Every cell of every data row gets a style here, which also wipes pink marks from an
            // earlier check; CheckAvailability must run afterwards to restore them.
            for (int row = 1; row < Rows.Count; row++)
            {
                // Cases in priority order. A blank monitor/operation clears and grays everything
                // after it. A blank setting name clears and grays the address columns. Otherwise
                // the record's flags decide which address columns stay open.
                if (string.IsNullOrEmpty(GetData<string>(row, (int)ColumnIndex.MonitorOperation)))
                {
                    SetRowColor(row, ColumnIndex.MonitorOperation);
                }
                else if (string.IsNullOrEmpty(GetData<string>(row, (int)ColumnIndex.SettingName)))
                {
                    SetRowColor(row, ColumnIndex.SettingName);
                }
                else
                {
                    // With both flags set, all three address columns are open. With only the MNet
                    // flag, MNet and Modbus are open. Any other combination, including RegisterNo
                    // without MNet, leaves only Modbus open.
                    var settingSelected = GetSetting(row);
                    if (settingSelected.IsRequiredRegisterNo && settingSelected.IsRequiredMNet)
                    {
                        SetRowColor(row, ColumnIndex.RegisterNo);
                    }
                    else if (!settingSelected.IsRequiredRegisterNo && settingSelected.IsRequiredMNet)
                    {
                        SetRowColor(row, ColumnIndex.MNet);
                    }
                    else
                    {
                        SetRowColor(row, ColumnIndex.Modbus);
                    }
                }
            }
        }

        /// <summary>
        /// 信号設定リストから行の選択した信号設定を取り出します。
        /// </summary>
        /// <param name="row">選択行番号</param>
        /// <returns>指定信号設定情報</returns>
        private FXIODataTable.Model GetSetting(int row)
        {
            // Looks up the record by the row's IO number and returns null when the row has no
            // entry in SettingList.
            int ioNo = int.Parse(GetData<string>(row, (int)ColumnIndex.IONo));
            return SettingList.Find(_ => _.IONo == ioNo);
        }

        /// <summary>
        /// 行の監視操作によって、監視・操作値を返します。
        /// </summary>
        /// <param name="row">選択行番号</param>
        /// <returns>監視操作</returns>
        private FXIODataTable.Model.MoniOpeEnum GetMonitorOperation(int row)
        {
            string monitorOperation = GetData<string>(row, (int)ColumnIndex.MonitorOperation);
            // Reverses the text map; the cell text must be one of MonitorOperationItems' values,
            // otherwise First throws InvalidOperationException.
            return MonitorOperationItems.First(_ => _.Value == monitorOperation).Key;
        }

        /// <summary>
        /// 信号設定情報から行のデータを表示
        /// </summary>
        /// <param name="row">選択行番号</param>
        /// <param name="setting">指定信号設定情報</param>
        private void GetSetting(int row, FXIODataTable.Model setting)
        {
            // Works the other way from the one-argument overload: it writes a record's values into
            // the row's cells, formatting the address lists with GetAddressFromList.
            SetData(row, (int)ColumnIndex.MonitorOperation, MonitorOperationItems[setting.MonitorOperation]);
            SetData(row, (int)ColumnIndex.SettingName, setting.Name);
            SetData(row, (int)ColumnIndex.RegisterNo, FXCommon.GetAddressFromList(setting.RegisterNoList));
            SetData(row, (int)ColumnIndex.MNet, FXCommon.GetAddressFromList(setting.MNetAddressList));
            SetData(row, (int)ColumnIndex.Modbus, FXCommon.GetAddressFromList(setting.ModbusAddressList));
        }

        /// <summary>
        /// 行のデータによって、変更の有無を確認・変更した行を信号設定リストに追加
        /// </summary>
        /// <param name="selectedRow">選択行番号</param>
        private void SaveRecordDifference(int selectedRow)
        {
            // A row with no monitor/operation value gets no record. The caller must already have
            // removed the IO number's old entry, since this method only adds.
            if (GetMonitorOperation(selectedRow) == FXIODataTable.Model.MoniOpeEnum.None)
            {
                return;
            }
            int ioNo = int.Parse(GetData<string>(selectedRow, (int)ColumnIndex.IONo));
            string settingName = GetData<string>(selectedRow, (int)ColumnIndex.SettingName);
            // A chosen monitor/operation without a name still adds a record carrying only that
            // value and the IO number.
            if (string.IsNullOrEmpty(settingName))
            {
                SettingList.Add(new FXIODataTable.Model() { MonitorOperation = GetMonitorOperation(selectedRow), IONo = ioNo });
                return;
            }
            // The name is matched against the table; a name that is not found adds no record.
            FXIODataTable.Model model = FXIODataTable.TableData.Find(_ => _.Name == settingName);
            if (model == null)
            {
                return;
            }
            // Starts from a deep copy so the shared table entry is not changed. The IO number and
            // the three address lists parsed from the cells are then overwritten.
            FXIODataTable.Model recordSelected = MntCommon.DeepCopy<FXIODataTable.Model>(model);
            recordSelected.IONo = ioNo;
            string modbusAddress = GetData<string>(selectedRow, (int)ColumnIndex.Modbus);
            recordSelected.ModbusAddressList = FXCommon.GetAddressListFromString(modbusAddress);
            string mNetAddress = GetData<string>(selectedRow, (int)ColumnIndex.MNet);
            recordSelected.MNetAddressList = FXCommon.GetAddressListFromString(mNetAddress);
            string registerNo = GetData<string>(selectedRow, (int)ColumnIndex.RegisterNo);
            recordSelected.RegisterNoList = FXCommon.GetAddressListFromString(registerNo);
            recordSelected.IsChanged = true;
            SettingList.Add(recordSelected);
        }

        /// <summary>
        /// 信号設定リストから列変更時に、行の対応箇所をクリアします。
        /// </summary>
        /// <param name="selectedRow">選択行番号</param>
        /// <param name="columnName">変更される箇所の列名</param>
        private void SetRowColor(int selectedRow, ColumnIndex columnName)
        {
            // IO number and monitor/operation cells are white in every case. Besides styling, the
            // MonitorOperation and SettingName cases empty the cells to the right of the missing
            // value.
            SetCellStyle(selectedRow, (int)ColumnIndex.IONo, Color.White.Name);
            SetCellStyle(selectedRow, (int)ColumnIndex.MonitorOperation, Color.White.Name);
            switch (columnName)
            {
                case ColumnIndex.MonitorOperation:
                    SetData(selectedRow, (int)ColumnIndex.SettingName, "");
                    SetData(selectedRow, (int)ColumnIndex.RegisterNo, "");
                    SetData(selectedRow, (int)ColumnIndex.MNet, "");
                    SetData(selectedRow, (int)ColumnIndex.Modbus, "");
                    SetCellStyle(selectedRow, (int)ColumnIndex.SettingName, Color.Gray.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.RegisterNo, Color.Gray.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.MNet, Color.Gray.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.Modbus, Color.Gray.Name);
                    break;
                case ColumnIndex.SettingName:
                    SetData(selectedRow, (int)ColumnIndex.RegisterNo, "");
                    SetData(selectedRow, (int)ColumnIndex.MNet, "");
                    SetData(selectedRow, (int)ColumnIndex.Modbus, "");
                    SetCellStyle(selectedRow, (int)ColumnIndex.SettingName, Color.White.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.RegisterNo, Color.Gray.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.MNet, Color.Gray.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.Modbus, Color.Gray.Name);
                    break;
                case ColumnIndex.RegisterNo:
                    SetCellStyle(selectedRow, (int)ColumnIndex.SettingName, Color.White.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.RegisterNo, Color.White.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.MNet, Color.White.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.Modbus, Color.White.Name);
                    break;
                case ColumnIndex.MNet:
                    SetCellStyle(selectedRow, (int)ColumnIndex.SettingName, Color.White.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.RegisterNo, Color.Gray.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.MNet, Color.White.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.Modbus, Color.White.Name);
                    break;
                case ColumnIndex.Modbus:
                    SetCellStyle(selectedRow, (int)ColumnIndex.SettingName, Color.White.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.RegisterNo, Color.Gray.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.MNet, Color.Gray.Name);
                    SetCellStyle(selectedRow, (int)ColumnIndex.Modbus, Color.White.Name);
                    break;
            }
        }

        /// <summary>
        /// 有効性チェック
        /// </summary>
        private void CheckAvailability()
        {
            // Both checks always run, because &= does not short-circuit, so each one paints its
            // own pink marks; IsAvailable is true only if both pass.
            IsAvailable = CheckSetOtherRecords();
            IsAvailable &= CheckAddressAvailability();
            // Listeners are notified after every check, whether or not the result changed.
            _settingChanged?.Invoke();
        }

        /// <summary>
        /// [レジスタNo]列の入力形式を判定します。
        /// </summary>
        private void RegisterNoValidating()
        {
            // An empty entry is accepted and clears the cell.
            if (string.IsNullOrEmpty(Editor.Text))
            {
                SetData(Row, Col, "");
                return;
            }

            // The parsed list is stored on the row's record before the check, because
            // IsAvailableRegisterNo reads it from there. On failure the editor and cell are
            // emptied, and E02810 is shown with the column name.
            var setting = GetSetting(Row);
            var registerNoList = FXCommon.GetAddressListFromString(Editor.Text);
            setting.RegisterNoList = registerNoList;
            if (!setting.IsAvailableRegisterNo)
            {
                Editor.Text = "";
                SetData(Row, Col, "");
                MessageForm.Show(MessageForm.MessageCode.E02810, ColumnIndex.RegisterNo.ToString());
                return;
            }
            // On success the text is rewritten from the parsed list, so the cell holds the
            // normalised form of what was typed.
            Editor.Text = FXCommon.GetAddressFromList(registerNoList);
            SetData(Row, Col, Editor.Text);
        }

        /// <summary>
        /// [MNetアドレス]列の入力形式を判定します。
        /// </summary>
        private void MNetAddressValidating()
        {
            if (string.IsNullOrEmpty(Editor.Text))
            {
                SetData(Row, Col, "");
                return;
            }

            var setting = GetSetting(Row);
            var mNetAddress = FXCommon.GetAddressListFromString(Editor.Text);
            setting.MNetAddressList = mNetAddress;
            // IsAvailableMNet also reports through unique which message applies. When unique is
            // true, E02809 shows the record's MNet range; otherwise E02811 shows the device
            // address.
            if (setting.IsAvailableMNet(Address, out bool unique))
            {
                Editor.Text = FXCommon.GetAddressFromList(mNetAddress);
                SetData(Row, Col, Editor.Text);
                return;
            }
            Editor.Text = "";
            SetData(Row, Col, "");
            if (unique)
            {
                MessageForm.Show(MessageForm.MessageCode.E02809, setting.MNetRange);
            }
            else
            {
                MessageForm.Show(MessageForm.MessageCode.E02811, Address);
            }
        }

        /// <summary>
        /// [子局アドレス]列の入力形式を判定します。
        /// </summary>
        private void ModbusAddressValidating()
        {
            if (string.IsNullOrEmpty(Editor.Text))
            {
                SetData(Row, Col, "");
                return;
            }

            var setting = GetSetting(Row);
            List<int> modbusAddress = FXCommon.GetAddressListFromString(Editor.Text);
            setting.ModbusAddressList = modbusAddress;
            // Same pattern as the RegisterNo check: the list goes onto the record, then a valid
            // entry is normalised and an invalid one is cleared.
            if (setting.IsAvailableModbus)
            {
                Editor.Text = FXCommon.GetAddressFromList(modbusAddress);
                SetData(Row, Col, Editor.Text);
            }
            else
            {
                Editor.Text = "";
                SetData(Row, Col, "");
                // A record whose SettingModbusCount is 3 gets E02808, which carries no range.
                if (setting.SettingModbusCount == 3)
                {
                    MessageForm.Show(MessageForm.MessageCode.E02808);
                    return;
                }
                // ModbusRange holds two hexadecimal bounds joined by '-', and both are shown in
                // decimal; for example "0A-1F" becomes "10-31".
                string[] hex = setting.ModbusRange.Split('-');

                string range = string.Format("{0}-{1}", Convert.ToInt32(hex[0], 16), Convert.ToInt32(hex[1], 16));
                MessageForm.Show(MessageForm.MessageCode.E02809, range);
            }
        }

        /// <summary>
        /// 信号設定リストに重複設定がないか確認します。
        /// </summary>
        /// <returns>結果</returns>
        private bool CheckAddressAvailability()
        {
            // IsRedundantSettings returns groups of IO numbers that conflict; when it reports
            // none, the list is valid and nothing is marked.
            if (!FXIODataTable.IsRedundantSettings(SettingList, out List<List<int>> invalidRows))
            {
                return true;
            }

            foreach (var rowIndex in invalidRows)
            {
                foreach (var iONo in rowIndex)
                {
                    // Each IO number maps back to its row by subtracting 100; for example 130 is
                    // row 30. RegisterNo and MNet cells are marked only when the record requires
                    // them.
                    int rindex = iONo - 100;
                    SetCellStyle(rindex, (int)ColumnIndex.IONo, Color.LightPink.Name);
                    SetCellStyle(rindex, (int)ColumnIndex.MonitorOperation, Color.LightPink.Name);
                    SetCellStyle(rindex, (int)ColumnIndex.SettingName, Color.LightPink.Name);
                    SetCellStyle(rindex, (int)ColumnIndex.Modbus, Color.LightPink.Name);
                    var setting = GetSetting(rindex);
                    if (setting.IsRequiredRegisterNo)
                    {
                        SetCellStyle(rindex, (int)ColumnIndex.RegisterNo, Color.LightPink.Name);
                    }
                    if (setting.IsRequiredMNet)
                    {
                        SetCellStyle(rindex, (int)ColumnIndex.MNet, Color.LightPink.Name);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 信号設定リストに入力形式の誤りがないか確認します。
        /// </summary>
        /// <returns>結果</returns>
        private bool CheckSetOtherRecords()
        {
            // A list that was never created counts as valid.
            if (SettingList == null)
            {
                return true;
            }
            bool result = true;
            SettingList.ForEach(_ =>
            {
                int rindex = _.IONo - 100;
                // A record with CommandNo 0 only gets its name cell marked; returning from the
                // lambda skips the address checks for that record and moves on to the next one.
                if (_.CommandNo == 0)
                {
                    SetCellStyle(rindex, (int)ColumnIndex.SettingName, Color.LightPink.Name);
                    result = false;
                    return;
                }
                // The three address checks are independent, so one record can have several cells
                // marked.
                if (!_.IsAvailableRegisterNo)
                {
                    SetCellStyle(rindex, (int)ColumnIndex.RegisterNo, Color.LightPink.Name);
                    result = false;
                }
                if (!_.IsAvailableMNet(Address, out bool check))
                {
                    SetCellStyle(rindex, (int)ColumnIndex.MNet, Color.LightPink.Name);
                    result = false;
                }
                if (!_.IsAvailableModbus)
                {
                    SetCellStyle(rindex, (int)ColumnIndex.Modbus, Color.LightPink.Name);
                    result = false;
                }
            });
            return result;
        }

        /// <summary>
        /// 監視操作コンボボックスのValueChangedイベント内のイベント
        /// </summary>
        private void MonitorOperationChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            // Text equal to the cell means the value did not change, so nothing is cleared or
            // rebuilt.
            if (comboBox.Text == GetData<string>(Row, Col))
            {
                return;
            }
            // A new monitor/operation value invalidates the name and the addresses, so they are
            // cleared before the new text is written and the record is rebuilt.
            SetData(Row, (int)ColumnIndex.SettingName, "");
            SetData(Row, (int)ColumnIndex.RegisterNo, "");
            SetData(Row, (int)ColumnIndex.MNet, "");
            SetData(Row, (int)ColumnIndex.Modbus, "");
            SetData(Row, (int)ColumnIndex.MonitorOperation, comboBox.Text);
            int ioNo = int.Parse(GetData<string>(Row, (int)ColumnIndex.IONo));
            SettingList.RemoveAll(_ => _.IONo == ioNo);
            SaveRecordDifference(Row);
            SetColor();
            CheckAvailability();
        }

        /// <summary>
        /// コンテンツ名コンボボックスのValueChangedイベント内のイベント
        /// </summary>
        private void VariableChanged(object sender, EventArgs e)
        {
            ComboBox variable = (ComboBox)sender;
            // Text equal to the cell means the name did not change, so nothing is rebuilt.
            if (variable.Text == GetData<string>(Row, Col))
            {
                return;
            }
            // A new name clears the addresses, since the open address columns and their rules
            // depend on the chosen table entry.
            SetData(Row, (int)ColumnIndex.SettingName, variable.Text);
            SetData(Row, (int)ColumnIndex.RegisterNo, "");
            SetData(Row, (int)ColumnIndex.MNet, "");
            SetData(Row, (int)ColumnIndex.Modbus, "");
            int ioNo = int.Parse(GetData<string>(Row, (int)ColumnIndex.IONo));
            SettingList.RemoveAll(_ => _.IONo == ioNo);
            SaveRecordDifference(Row);
            SetColor();
            CheckAvailability();
        }
    }
}
