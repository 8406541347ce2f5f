/*
 * Provides a Windows Forms grid for viewing and editing remote I/O settings, one row per I/O
 * number, backed by a list of RemoteIOTableModel objects. Initialize builds eight columns and then
 * the rows. In flexible mode these are 100 rows numbered 1 to 100, each with a combo of the
 * setting names usable at that number. In fixed mode there is one row for each I/O number from 1
 * to 100 that RemoteIOTable has an entry for. SetGrid then loads a caller's list into those rows,
 * and cell events route edits back into the model that GetRemoteIOInfo finds through the row's
 * IONo cell, setting IsChanged from the IsSetting flag. Address edits pass through parsing and
 * availability and count checks in SetAddressInfo, and after each edit ColorationAll repaints the
 * rows, marking duplicate I/O numbers and duplicate addresses in light pink.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCRemoteIOSettingTable;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using APPFORM = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    /// <summary> AHC機能のデータグリッドビュークラス</summary>
    public class AHCDataGrid : DataGridView
    {
        /// <summary> 列名</summary>
        public enum ColumName
        {
            /// <summary> IONo</summary>
            IONo = 0,

            /// <summary> 設定名</summary>
            SettingName = 1,

            /// <summary> IO</summary>
            IO = 2,

            /// <summary> AND/OR</summary>
            ANDOR = 3,

            /// <summary> 対象機能/設定値</summary>
            Contents = 4,

            /// <summary> アドレス</summary>
            Address = 5,

            /// <summary> アドレス編集ボタン</summary>
            AddressButton,

            /// <summary> Portno.</summary>
            PortNo
        }

        /// <summary> コンボボックス項目数</summary>
        public const int IODATA_MAXCOUNT = 100;

        /// <summary> コンボボックスエディティングコントロール <see cref="DataGridViewComboBoxEditingControl"/> </summary>
        private DataGridViewComboBoxEditingControl editingControl = null;

        /// <summary> 設定中かどうか</summary>
        private bool m_isSetting = false;

        /// <summary> 設定中かどうか</summary>
        private bool IsSetting
        {
            // IsSetting starts false, is set to the negation of isMonitor while SetGrid loads, and
            // is set to true when SetGrid finishes; the IsChanged assignments that copy this flag
            // therefore record false for values written during a monitor-mode load.
            get { return m_isSetting; }
            set { m_isSetting = value; }
        }

        /// <summary> 可変リモートIO設定かどうか</summary>
        private bool m_isFlexible = false;

        /// <summary> <inheritdoc cref="m_isFlexible"/> </summary>
        private bool IsFlexible
        {
            // Chosen in Initialize and consulted almost everywhere: flexible mode shows 100
            // numbered rows with a selectable setting name per row, fixed mode shows only table
            // entries with a read-only name and a hidden IONo column.
            get { return m_isFlexible; }
            set { m_isFlexible = value; }
        }

        /// <summary> IO設定情報リスト</summary>
        private List<RemoteIOTableModel> m_ioDataSettingList = null;

        /// <summary> IO設定情報リスト</summary>
        public List<RemoteIOTableModel> IODataSettingList
        {
            // Holds the models the rows are bound to by IONo. Initialize replaces it with an empty
            // list and SetGrid with the caller's list object itself, so the Add and Remove calls
            // made on setting-name edits also change the caller's list.
            get { return m_ioDataSettingList; }
            private set { m_ioDataSettingList = value; }
        }

        /// <summary>
        /// <see cref="AHCDataGrid"/> クラスのインスタンスを初期化します。
        /// </summary>
        public AHCDataGrid()
        {
            // Every cell interaction is routed through these handlers; the editing-control handler
            // also attaches a SelectedIndexChanged handler that ends the edit as soon as a combo
            // selection changes.
            this.CellBeginEdit += new DataGridViewCellCancelEventHandler(DataGridView_CellBeginEdit);
            this.CellEndEdit += new DataGridViewCellEventHandler(DataGridView_CellEndEdit);
            this.CellClick += new DataGridViewCellEventHandler(DataGridView_CellClick);
            this.CellEnter += new DataGridViewCellEventHandler(DataGridView_CellEnter);
            this.CellValueChanged += new DataGridViewCellEventHandler(DataGridViewCellValueChange);
            this.DataError += new DataGridViewDataErrorEventHandler(DataGridView_DataError);
            this.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DataGridView_EditingControlShowing);

            // Rows are created only by CreateRows, so the user can neither append nor delete them,
            // and only one cell is selected at a time.
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.MultiSelect = false;
        }

        /// <summary>
        /// <para>概　　要：データグリッド初期化処理</para>
        /// </summary>
        /// <param name="isFlexible">
        ///   <para>可変リモートIO設定かどうか</para>
        ///   <para>true：可変、false：固定</para>
        /// </param>
        public void Initialize(bool isFlexible)
        {
            // IsFlexible must be set before CreateColumns and CreateRows, which both choose column
            // types and row contents from it. The list is replaced before rows are created because
            // writing cell values in CreateRows raises CellValueChanged, whose handler searches
            // this list.
            this.IsFlexible = isFlexible;
            this.IODataSettingList = new List<RemoteIOTableModel>();

            // Columns must exist before CreateRows, which writes cells by column index.
            this.Columns.Clear();
            this.CreateColumns();

            this.Rows.Clear();
            this.CreateRows();

            // 水平方向中央
            this.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Alignment is applied by index after the columns are recreated, since the new column
            // objects carry none of the earlier style settings.
            this.Columns[(int)ColumName.IONo].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Columns[(int)ColumName.IO].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// <para>概　　要：グリッド設定</para>
        /// </summary>
        /// <param name="ioDataSettingList">
        ///   <para>IO設定情報</para>
        /// </param>
        /// <param name="isFlexible">
        ///   <para>可変リモートIO設定かどうか</para>
        ///   <para>true：可変、false：固定</para>
        /// </param>
        public void SetGrid(List<RemoteIOTableModel> ioDataSettingList, bool isFlexible, bool isMonitor)
        {
            // 更新し中にスクロールバーが動いてしまうため非表示
            var hideScrollbar = this.ScrollBars;
            // The current scroll bar setting is kept in a local and restored after all rows are
            // filled.
            this.ScrollBars = ScrollBars.None;

            // In monitor mode IsSetting is false during the load, so models whose IsChanged is set
            // from it (through CellValueChanged on address cells and SetAddressInfo inside
            // ColorationAll) get false; otherwise they are marked changed.
            this.IsSetting = !isMonitor;

            // Initialize rebuilds every row and assigns an empty list; the caller's list replaces
            // it on the next line.
            this.Initialize(isFlexible);

            this.IODataSettingList = ioDataSettingList;

            // Each row is matched by its IONo cell to the first model with the same IONo; rows
            // without a match keep the disabled state from CreateRows. Example: in flexible mode
            // row i holds IONo i + 1, so a model with IONo 5 fills row 4.
            for (int i = 0; i < this.RowCount; i++)
            {
                foreach (var remoteIOTableModel in ioDataSettingList)
                {
                    // In fixed mode a model with SettingCount 0 is skipped, even when its IONo has
                    // a row.
                    if (!this.IsFlexible && remoteIOTableModel.SettingCount == 0)
                    {
                        continue;
                    }

                    // IONo cells hold boxed int values written by CreateRows, so the unboxing cast
                    // succeeds; the null check guards the cast for cells without a value.
                    if (this[(int)ColumName.IONo, i].Value != null && remoteIOTableModel.IONo == (int)this[(int)ColumName.IONo, i].Value)
                    {
                        this.SetSelectContentsControl(i, remoteIOTableModel);

                        break;
                    }
                }
            }

            this.ScrollBars = hideScrollbar;

            // 重複IONoチェック
            this.ColorationAll();
            this.Refresh();
            // From here on, the IsChanged assignments that copy IsSetting record true.
            this.IsSetting = true;
        }

        /// <summary>
        /// <para>概　　要：列作成</para>
        /// </summary>
        private void CreateColumns()
        {
            // Flexible mode shows the IONo column and offers setting names in a combo; fixed mode
            // hides IONo and shows the name as read-only text. The name column is widened from 345
            // to 395 in fixed mode, which keeps the visible width the same as 50 + 345.
            if (this.IsFlexible)
            {
                this.Columns.Add(new EnabledTextColumn
                {
                    HeaderText = ColumName.IONo.ToString(),
                    Name = ColumName.IONo.ToString(),
                    Resizable = DataGridViewTriState.False,
                    Width = 50,
                    ReadOnly = true,
                    MinimumWidth = 50,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                });
                this.Columns.Add(new EnabledComboBoxColumn
                {
                    HeaderText = ColumName.SettingName.ToString(),
                    Name = ColumName.SettingName.ToString(),
                    Resizable = DataGridViewTriState.False,
                    Width = 345,
                    MinimumWidth = 345,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                });
            }
            else
            {
                this.Columns.Add(new EnabledTextColumn
                {
                    HeaderText = ColumName.IONo.ToString(),
                    Name = ColumName.IONo.ToString(),
                    Resizable = DataGridViewTriState.False,
                    Width = 50,
                    ReadOnly = true,
                    Visible = false,
                    MinimumWidth = 50,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                });
                this.Columns.Add(new EnabledTextColumn
                {
                    HeaderText = ColumName.SettingName.ToString(),
                    Name = ColumName.SettingName.ToString(),
                    Resizable = DataGridViewTriState.False,
                    Width = 395,
                    MinimumWidth = 395,
                    ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                });
            }
            // The remaining six columns are the same in both modes. Cells are always looked up by
            // position (the ColumName value), so these Add calls must keep the order IO, ANDOR,
            // Contents, Address, AddressButton, PortNo to match the enum values 2 to 7.
            this.Columns.Add(new EnabledTextColumn
            {
                HeaderText = ColumName.IO.ToString(),
                Name = ColumName.PortNo.ToString(),
                Resizable = DataGridViewTriState.False,
                Width = 50,
                MinimumWidth = 50,
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            this.Columns.Add(new EnabledComboBoxColumn
            {
                HeaderText = ColumName.ANDOR.ToString(),
                Name = ColumName.Contents.ToString(),
                Resizable = DataGridViewTriState.False,
                Width = 100,
                MinimumWidth = 100,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            this.Columns.Add(new EnabledComboBoxColumn
            {
                HeaderText = ColumName.Contents.ToString(),
                Name = ColumName.ANDOR.ToString(),
                Resizable = DataGridViewTriState.False,
                Width = 120,
                MinimumWidth = 120,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            // Address is the only editable text column and the only resizable one;
            // DataGridView_CellBeginEdit decides per row whether editing is allowed.
            this.Columns.Add(new EnabledTextColumn
            {
                HeaderText = ColumName.Address.ToString(),
                Name = ColumName.Address.ToString(),
                Resizable = DataGridViewTriState.True,
                Width = 181,
                MinimumWidth = 181,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            // The button column is read-only; clicks on it are handled in DataGridView_CellClick,
            // which checks the cell's Enabled state.
            this.Columns.Add(new EnabledButtonColumn
            {
                HeaderText = ColumName.AddressButton.ToString(),
                Name = ColumName.Address.ToString(),
                Resizable = DataGridViewTriState.False,
                Width = 30,
                MinimumWidth = 30,
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            this.Columns.Add(new EnabledComboBoxColumn
            {
                HeaderText = ColumName.PortNo.ToString(),
                Name = ColumName.ANDOR.ToString(),
                Resizable = DataGridViewTriState.False,
                Width = 100,
                MinimumWidth = 100,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
        }

        /// <summary>
        /// <para>概　　要：行作成</para>
        /// </summary>
        private void CreateRows()
        {
            // Flexible mode keeps all 100 rows. In fixed mode this first pass only walks I/O
            // numbers 1 to 100 to collect table entries, and RowCount is reduced afterwards.
            this.RowCount = IODATA_MAXCOUNT;
            var remoteIOSettingInfoAll = new List<RemoteIOTableModel>();

            for (int i = 0; i < this.RowCount; i++)
            {
                // 設定するもとの情報
                var settingRemoteInfo = new
                {
                    ioNo = i + 1,
                };

                // 可変リモートIO設定時
                if (this.IsFlexible)
                {
                    // Flexible IONo cells hold i + 1 as an int, so row 0 is I/O number 1 and row
                    // 99 is I/O number 100.
                    this[(int)ColumName.IONo, i].Value = settingRemoteInfo.ioNo;

                    remoteIOSettingInfoAll = new List<RemoteIOTableModel>();
                    // Only table entries whose IsUseAvailableIONo accepts this I/O number are
                    // offered, ordered with RemoteIOTableModel.SortDispNo.
                    remoteIOSettingInfoAll = FlexibleRemoteIOTable.FindAll(x => x.IsUseAvailableIONo(settingRemoteInfo.ioNo));
                    remoteIOSettingInfoAll.Sort(RemoteIOTableModel.SortDispNo);

                    ((EnabledComboBoxCell)this[(int)ColumName.SettingName, i]).Items.Clear();

                    // When at least one setting fits, an empty first item lets the user choose no
                    // setting; selecting it reaches UpdateSettingName with an empty name and
                    // resets the row.
                    if (0 < remoteIOSettingInfoAll.Count)
                    {
                        this[(int)ColumName.SettingName, i].Value = string.Empty;
                        this.SetEnableColumn((int)ColumName.SettingName, i, true);

                        ((EnabledComboBoxCell)this[(int)ColumName.SettingName, i]).Items.Add(string.Empty);
                        foreach (var remoteIOSettingInfo in remoteIOSettingInfoAll)
                        {
                            ((EnabledComboBoxCell)this[(int)ColumName.SettingName, i]).Items.Add(remoteIOSettingInfo.Name);
                        }
                    }
                    else
                    {
                        // With no setting available, the resource text is both the only item and
                        // the value, and the IONo and name cells are disabled so the row cannot be
                        // edited.
                        var disable = Resources.DisableVariableIOComboName;
                        ((EnabledComboBoxCell)this[(int)ColumName.SettingName, i]).Items.Add(disable);
                        this[(int)ColumName.SettingName, i].Value = disable;

                        this.SetEnableColumn((int)ColumName.IONo, i, false);
                        this.SetEnableColumn((int)ColumName.SettingName, i, false);
                    }

                    // Every new row starts with its address, button, IO, AND/OR, contents and port
                    // cells empty and disabled until a setting is assigned.
                    this.SetControlsDisable(i);
                }
                else
                {
                    // Find returns the first entry with this IONo, so at most one row per I/O
                    // number is collected.
                    var remoteIOSettingInfo = RemoteIOTable.Find(x => x.IONo == settingRemoteInfo.ioNo);
                    if (remoteIOSettingInfo != null)
                    {
                        remoteIOSettingInfoAll.Add(remoteIOSettingInfo);
                    }
                }
            }

            // Flexible rows are complete at this point; the rest rebuilds the rows for fixed mode.
            if (this.IsFlexible)
            {
                return;
            }

            // 固定リモートIO設定時 DispNo順に並び変える
            remoteIOSettingInfoAll.Sort(RemoteIOTableModel.SortDispNo);

            // Example: if RemoteIOTable has entries for IONo 3, 7 and 12 and SortDispNo places
            // them as 12, 3, 7, the grid ends with three rows whose IONo cells hold 12, 3 and 7.
            this.RowCount = remoteIOSettingInfoAll.Count;
            for (int i = 0; i < this.RowCount; i++)
            {
                this[(int)ColumName.IONo, i].Value = remoteIOSettingInfoAll[i].IONo;
                // The name cell is enabled only around the write of the name and then disabled
                // again, so the fixed-mode name stays a disabled display until
                // SetSelectContentsControl enables it for rows that receive a model.
                this[(int)ColumName.SettingName, i].Value = string.Empty;
                this.SetEnableColumn((int)ColumName.SettingName, i, true);
                this[(int)ColumName.SettingName, i].Value = remoteIOSettingInfoAll[i].Name;
                this.SetEnableColumn((int)ColumName.SettingName, i, false);
                this.SetControlsDisable(i);
            }
        }

        /// <summary>
        /// <para>概　　要：選択された設定のコントロール無効に設定</para>
        /// </summary>
        /// <param name="row">
        ///   <para>行番号</para>
        /// </param>
        private void SetControlsDisable(int row)
        {
            // Blanks and disables every cell after the name. It is used both for fresh rows and
            // when the user chooses the empty setting name; the row's model, if any, is not
            // touched here.
            this[(int)ColumName.Address, row].Value = string.Empty;
            this.SetEnableColumn((int)ColumName.Address, row, false);

            this.SetEnableColumn((int)ColumName.AddressButton, row, false);  // アドレス編集ボタン

            this[(int)ColumName.IO, row].Value = string.Empty;
            this.SetEnableColumn((int)ColumName.IO, row, false);

            this[(int)ColumName.ANDOR, row].Value = string.Empty;
            this.SetEnableColumn((int)ColumName.ANDOR, row, false);

            this[(int)ColumName.Contents, row].Value = string.Empty;
            this.SetEnableColumn((int)ColumName.Contents, row, false);

            this[(int)ColumName.PortNo, row].Value = string.Empty;
            this.SetEnableColumn((int)ColumName.PortNo, row, false);
        }

        /// <summary>
        /// <para>概　　要：列プロパティ(読み取り専用、Enabled)を設定する</para>
        /// <para>戻り値：なし</para>
        /// </summary>
        /// <param name="columnIndex"> 対象となるセルの位置</param>
        /// <param name="rowIndex"> 対象となるセルの位置</param>
        /// <param name="value"> 設定値</param>
        private void SetEnableColumn(int columnIndex, int rowIndex, bool value)
        {
            // Cells of the Enabled column types expose an Enabled property, which is set through
            // reflection so one method serves text, combo and button cells; a cell without such a
            // property is left unchanged.
            var col = this[columnIndex, rowIndex];
            var info = col.GetType().GetProperty("Enabled");
            if (info != null)
            {
                info.SetValue(col, value, null);
            }
        }

        /// <summary> 
        /// <para>概　　要：セルの値を取得する</para>
        /// <para>戻り値：T？</para>
        /// </summary>
        /// <param name="columnIndex"> 列位置</param>
        /// <param name="rowIndex"> 行位置</param>
        /// <param name="returnValue"> 値がない場合の戻り値</param>
        private T GetValue<T>(int columnIndex, int rowIndex, T returnValue)
        {
            // A negative row index, as delivered for header cells in click and enter events,
            // yields the fallback value instead of indexing the grid.
            if (rowIndex < 0)
            {
                return returnValue;
            }

            var value = this[columnIndex, rowIndex].Value;
            if (value != null)
            {
                // The cast is a direct unboxing or reference conversion, so the stored value must
                // already be of type T: an int IONo cell read as int works, but reading it as
                // string would throw InvalidCastException.
                return (T)value;
            }
            else
            {
                return returnValue;
            }
        }

        /// <summary>
        /// <para>概　　要：アドレス設定要情報を取得する</para>
        /// </summary>
        /// <param name="rowIndex"> 行位置</param>
        /// <returns>
        ///   <para>RemoteIOTableModelクラス</para>
        /// </returns>
        private RemoteIOTableModel GetRemoteIOInfo(int rowIndex)
        {
            // 設定するもとの情報
            var settingRemoteInfo = new
            {
                ioNo = this.GetValue<int>((int)ColumName.IONo, rowIndex, 0),
            };

            // The row's IONo (0 when the cell is empty or the row index is negative) is matched
            // against the list. The first model with that IONo is returned, or null when none
            // exists, and callers treat null as a row with no setting.
            var remoteIOSettingInfo = this.IODataSettingList.Find(x => x.IONo == settingRemoteInfo.ioNo);

            return remoteIOSettingInfo;
        }

        /// <summary>
        /// <para>概　　要：アドレス編集ボタン</para>
        /// <para>戻り値：</para>
        /// </summary>
        /// <param name="rowIndex">
        ///   <para>行位置</para>
        /// </param>
        /// <param name="value">
        ///   <para>リモコンボタン設定の確認を行うかどうか</para>
        /// </param>
        private bool UpdateAddressRemoteControllerButton(int rowIndex, bool value)
        {
            // value comes from IsAddressSettingSwitch, so only settings that allow the
            // remote-controller choice ask question Q00205; the address cell is reset to white
            // whichever answer is given.
            if (value)
            {
                // 確認メッセージ
                var dialogResult = APPFORM.MessageForm.Show(APPFORM.MessageForm.MessageCode.Q00205);

                // 編集不可
                this[(int)ColumName.Address, rowIndex].Style.BackColor = Color.White;

                // はい
                if (dialogResult == DialogResult.Yes)
                {
                    // On Yes the address cell shows the RemoteControllerButton text, and true
                    // tells the caller to switch the model to remote-controller mode.
                    this[(int)ColumName.Address, rowIndex].Value = AttributeCodes.RemoteControllerButton.ToString(); ;
                    return true;
                }
            }

            // 編集可能
            if (this.GetValue<string>((int)ColumName.Address, rowIndex, string.Empty) == AttributeCodes.RemoteControllerButton.ToString())
            {
                // Reached on No or when no question is asked. A cell still showing the
                // RemoteControllerButton text from an earlier choice is blanked, so the caller's
                // address handling starts from an empty value.
                this[(int)ColumName.Address, rowIndex].Value = string.Empty;
            }

            return false;
        }

        /// <summary>
        /// <para>概　　要：アドレス情報保持</para>
        /// </summary>
        /// <param name="rowIndex">
        ///   <para>行位置</para>
        /// </param>
        /// <param name="remoteIOSettingInfo">
        ///   <para>アドレス設定要情報クラス</para>
        /// </param>
        private void SetAddressInfo(int rowIndex, RemoteIOTableModel remoteIOSettingInfo)
        {
            // 設定アドレス取得
            var settingAddressRange = this.GetValue<string>((int)ColumName.Address, rowIndex, string.Empty);
            // The cell text is parsed into address numbers and stored on the model before
            // validation, because IsAvailableAddress and GetAddressSettingFromList both work on
            // AddressList.
            var addressList = remoteIOSettingInfo.GetAddressListFromString(settingAddressRange);

            remoteIOSettingInfo.AddressList = addressList;

            // 利用可能アドレスかどうかチェック
            if (!remoteIOSettingInfo.IsAvailableAddress(this.IsFlexible))
            {
                // Error E00123 is shown only when the parsed list produces non-empty text, so an
                // empty cell is treated as unavailable without a message. Its arguments are the
                // setting name and SettingAddressRange with ADDRESS_SPACE removed and commas
                // replaced by ADDRESS_ADD.
                if (!string.IsNullOrEmpty(remoteIOSettingInfo.GetAddressSettingFromList()))
                {
                    APPFORM.MessageForm.Show(APPFORM.MessageForm.MessageCode.E00123, new string[] { remoteIOSettingInfo.Name, remoteIOSettingInfo.SettingAddressRange.Replace(RemoteIOTableModel.ADDRESS_SPACE, TextCodes.NULL).Replace(TextCodes.COMMA, RemoteIOTableModel.ADDRESS_ADD) });
                }

                // 不可の場合、空白にして設定値を保持
                this[(int)ColumName.Address, rowIndex].Value = string.Empty;
                // The rejected value leaves the cell empty, the model with an empty AddressList,
                // and the cell light pink. AND/OR and contents are still refreshed so the row
                // matches the model.
                remoteIOSettingInfo.AddressList = new List<int>();
                this[(int)ColumName.Address, rowIndex].Style.BackColor = Color.LightPink;
                this.SetAndOrInfo(rowIndex, remoteIOSettingInfo.AndOr, remoteIOSettingInfo.IsAndOrDisp);
                this.SetContentsInfo(rowIndex, remoteIOSettingInfo);

                return;
            }

            // The cell is rewritten from the parsed list, so it shows the normalized text from
            // GetAddressSettingFromList rather than what the user typed.
            this[(int)ColumName.Address, rowIndex].Value = remoteIOSettingInfo.GetAddressSettingFromList();

            // アドレス数分チェック
            if (remoteIOSettingInfo.SettingAddressCount < addressList.Count)
            {
                // Example: with SettingAddressCount 2, entering three addresses gives
                // addressList.Count 3, so E00127 reports the allowed count 2 and the entry is
                // cleared the same way as an unavailable address.
                APPFORM.MessageForm.Show(APPFORM.MessageForm.MessageCode.E00127, new string[] { remoteIOSettingInfo.SettingAddressCount.ToString() });
                this[(int)ColumName.Address, rowIndex].Value = string.Empty;
                remoteIOSettingInfo.AddressList = new List<int>();
                this[(int)ColumName.Address, rowIndex].Style.BackColor = Color.LightPink;
                this.SetAndOrInfo(rowIndex, remoteIOSettingInfo.AndOr, remoteIOSettingInfo.IsAndOrDisp);
                this.SetContentsInfo(rowIndex, remoteIOSettingInfo);

                return;
            }

            // Only an accepted address clears the pink marking.
            this[(int)ColumName.Address, rowIndex].Style.BackColor = Color.White;

            // IsChanged copies IsSetting here, so a re-check during a monitor-mode load does not
            // flag the model.
            remoteIOSettingInfo.IsChanged = this.IsSetting;

            this.SetAndOrInfo(rowIndex, remoteIOSettingInfo.AndOr, remoteIOSettingInfo.IsAndOrDisp);
            this.SetContentsInfo(rowIndex, remoteIOSettingInfo);
        }

        /// <summary>
        /// <para>概　　要：アドレス設定フォーム表示</para>
        /// </summary>
        /// <param name="rowIndex">
        ///   <para>行位置</para>
        /// </param>
        /// <param name="remoteIOSettingInfo">
        ///   <para>アドレス設定要情報クラス</para>
        /// </param>
        private void OpenSetAddressSettingForm(int rowIndex, RemoteIOTableModel remoteIOSettingInfo)
        {
            // 設定名
            var settingName = this.GetValue<string>((int)ColumName.SettingName, rowIndex, string.Empty);

            // 設定アドレス取得
            var settingAddressRange = this.GetValue<string>((int)ColumName.Address, rowIndex, string.Empty);
            // The current cell text is parsed and handed to the dialog by reference as its
            // starting selection.
            var addressList = remoteIOSettingInfo.GetAddressListFromString(settingAddressRange);

            // フォーム表示
            var setAddressForm = new AHCSelectAddressForm();
            // The result is read from setAddressForm.AddressList, not from the ref argument. On OK
            // with an empty list, or on any other dialog result, model and cell are left as they
            // were; DataGridView_CellClick runs SetAddressInfo afterwards in every case.
            if (setAddressForm.ShowSetAddressForm(
                this,
                settingName,
                this.IsFlexible,
                ref addressList) == DialogResult.OK)
            {
                /// 設定値保持 ///
                if (setAddressForm.AddressList.Count > 0)
                {
                    // The model takes the dialog's list and the cell shows its text form; the
                    // range and count checks are left to the following SetAddressInfo call.
                    remoteIOSettingInfo.AddressList = setAddressForm.AddressList;
                    this[(int)ColumName.Address, rowIndex].Value = remoteIOSettingInfo.GetAddressSettingFromList();

                    this.SetAndOrInfo(rowIndex, remoteIOSettingInfo.AndOr, remoteIOSettingInfo.IsAndOrDisp);
                    this[(int)ColumName.Address, rowIndex].Style.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// <para>概　　要：設定名更新</para>
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="newValue">新しい設定名</param>
        private void UpdateSettingName(int rowIndex, string newValue)
        {
            /// 初期化 ///
            var settingName = newValue;
            // An empty name comes from the blank first combo item. The row's cells are reset but
            // no model is added, and DataGridView_CellEndEdit has already removed any previous
            // one.
            if (string.IsNullOrEmpty(settingName))
            {
                // 不使用設定初期化
                this.SetControlsDisable(rowIndex);
                this.Refresh();

                return;
            }

            // The row's I/O number is assigned to the chosen table entry before MntCommon.DeepCopy
            // of it is added to IODataSettingList. The list entry therefore carries this row's
            // IONo, and GetRemoteIOInfo finds it on later edits of the row.
            var ioNo = this.GetValue<int>((int)ColumName.IONo, rowIndex, 0);

            if (this.IsFlexible)
            {
                // The entry is the first table entry whose Name equals the selected text. IONo and
                // IsChanged are set on that table entry, the list receives the object
                // MntCommon.DeepCopy returns, and the row's controls are filled from the table
                // entry.
                var settingInfo = FlexibleRemoteIOTable.Find(x => x.Name == settingName);
                settingInfo.IONo = ioNo;
                settingInfo.IsChanged = this.IsSetting;
                this.IODataSettingList.Add(MntCommon.DeepCopy(settingInfo));

                // 設定情報反映
                this.SetSelectContentsControl(rowIndex, settingInfo);
            }
            else
            {
                // Fixed mode takes the same steps with RemoteIOTable as the source table.
                var settingInfo = RemoteIOTable.Find(x => x.Name == settingName);
                settingInfo.IONo = ioNo;
                settingInfo.IsChanged = this.IsSetting;
                this.IODataSettingList.Add(MntCommon.DeepCopy(settingInfo));

                // 設定情報反映
                this.SetSelectContentsControl(rowIndex, settingInfo);
            }

            this.Refresh();
        }

        /// <summary>
        /// <para>概　　要：選択された設定の情報をコントロールに反映</para>
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="remoteIOSettingInfo">設定情報</param>
        private void SetSelectContentsControl(int rowIndex, RemoteIOTableModel remoteIOSettingInfo)
        {
            // A null model leaves the row as it is.
            if (remoteIOSettingInfo == null)
            {
                return;
            }

            /// IONoは変わらないので 省略 ///

            // 設定名
            this[(int)ColumName.SettingName, rowIndex].Value = remoteIOSettingInfo.Name;
            // Fixed-mode name cells are created disabled by CreateRows and are enabled here only
            // for rows that receive a model; flexible name combos keep their own enabled state.
            if (!this.IsFlexible)
            {
                this.SetEnableColumn((int)ColumName.SettingName, rowIndex, true);
            }

            // IO
            this[(int)ColumName.IO, rowIndex].Value = remoteIOSettingInfo.IODisp;

            // アドレス
            this.UpdateAddressInfo(rowIndex, remoteIOSettingInfo);

            // アドレス入力設定に対する AND/OR
            this.SetAndOrInfo(rowIndex, remoteIOSettingInfo.AndOr, remoteIOSettingInfo.IsAndOrDisp);

            // 動作設定
            ((EnabledComboBoxCell)this[(int)ColumName.Contents, rowIndex]).Items.Clear();
            // Contents and PortNo are emptied and disabled before SetContentsInfo, which refills
            // at most one of them according to the contents kind. Kinds without a case leave both
            // empty and disabled.
            this.SetEnableColumn((int)ColumName.Contents, rowIndex, false);

            // Port番号
            ((EnabledComboBoxCell)this[(int)ColumName.PortNo, rowIndex]).Items.Clear();
            this.SetEnableColumn((int)ColumName.PortNo, rowIndex, false);

            // 対象機能/設定値を変更
            this.SetContentsInfo(rowIndex, remoteIOSettingInfo);
        }

        /// <summary>
        /// <para>概　　要：アドレスコントロール情報更新</para>
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="remoteIOSettingInfo">設定情報</param>
        private void UpdateAddressInfo(int rowIndex, RemoteIOTableModel remoteIOSettingInfo)
        {
            // 設定可能アドレスがあればアドレス情報保持
            this[(int)ColumName.Address, rowIndex].Style.BackColor = Color.LightPink;
            // Address entry is possible only when the setting takes at least one address, and both
            // the text cell and its edit button follow that. The cell starts light pink and turns
            // white only for an accepted address or the remote-controller state.
            var settingAddress = 0 < remoteIOSettingInfo.SettingAddressCount;
            this.SetEnableColumn((int)ColumName.Address, rowIndex, settingAddress);          // アドレス
            this.SetEnableColumn((int)ColumName.AddressButton, rowIndex, settingAddress);    // アドレス編集ボタン

            var address = remoteIOSettingInfo.GetAddressSettingFromList();
            if (settingAddress)
            {
                // 「リモコンボタン」時の設定
                if (string.IsNullOrEmpty(address))
                {
                    // An empty address with IsRC set shows the RemoteControllerButton text in
                    // white; an empty address otherwise stays pink as not yet set.
                    if (remoteIOSettingInfo.IsRC)
                    {
                        this[(int)ColumName.Address, rowIndex].Value = AttributeCodes.RemoteControllerButton.ToString();
                        this[(int)ColumName.Address, rowIndex].Style.BackColor = Color.White;
                        return;
                    }
                }
                else
                {
                    // A non-empty address is shown whether or not it is available, but the pink
                    // marking is removed only when IsAvailableAddress accepts it for the current
                    // mode.
                    if (remoteIOSettingInfo.IsAvailableAddress(this.IsFlexible))
                    {
                        this[(int)ColumName.Address, rowIndex].Style.BackColor = Color.White;
                    }

                    this[(int)ColumName.Address, rowIndex].Value = remoteIOSettingInfo.GetAddressSettingFromList();
                }
            }
        }

        /// <summary>
        /// <para>概　　要：AND/OR情報を変更</para>
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="setValue">設定値</param>
        /// <param name="isAndOrswitch">AND/ORを表示するかどうか</param>
        private void SetAndOrInfo(int rowIndex, AndOr setValue, bool isAndOrswitch)
        {
            // The item list is rebuilt on each call. When AND/OR is shown, the items are the names
            // of all AndOr values and the cell shows setValue; otherwise the cell is only disabled
            // and keeps its previous value.
            var cell = ((EnabledComboBoxCell)this[(int)ColumName.ANDOR, rowIndex]);
            cell.Items.Clear();

            // AND/OR
            if (isAndOrswitch)
            {
                var andOrList = Enum.GetValues(typeof(AndOr));
                foreach (var andOr in andOrList)
                {
                    cell.Items.AddRange(new object[] { andOr.ToString() });
                }

                cell.Value = setValue.ToString();
                cell.Enabled = true;
            }
            else
            {
                cell.Enabled = false;
            }
        }

        /// <summary>
        /// <para>概　　要：対象機能/設定値を変更</para>
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="remoteIOSettingInfo">設定情報</param>
        private void SetContentsInfo(int rowIndex, RemoteIOTableModel remoteIOSettingInfo)
        {
            // The contents kind selects the column and item list. ON/OFF and cooling/heating mode
            // go to the Contents column, and the four port-related kinds fill the PortNo column
            // with a connector list; any other kind leaves both columns untouched.
            switch (remoteIOSettingInfo.Contents.ContentsKind)
            {
                case PropertyKind.ControlOperation:
                    // ON/OFF control shows its contents only when AND/OR is shown for the setting;
                    // otherwise the items are cleared and the cell's enabled state is left as it
                    // is.
                    if (remoteIOSettingInfo.IsAndOrDisp)
                    {
                        // 対象機能/設定値
                        this.SetOnOffComboBox(rowIndex, remoteIOSettingInfo.Contents);
                    }
                    else
                    {
                        ((EnabledComboBoxCell)this[(int)ColumName.Contents, rowIndex]).Items.Clear(); ;
                    }
                    break;
                case PropertyKind.CoolingHeatingSwitching:
                    // Cooling/heating switching is selectable only when AND/OR is shown; otherwise
                    // the Contents cell is cleared and disabled.
                    if (remoteIOSettingInfo.IsAndOrDisp)
                    {
                        // 対象機能/設定値
                        this.SetOperationModeComboBox(rowIndex, remoteIOSettingInfo.Contents);
                    }
                    else
                    {
                        ((EnabledComboBoxCell)this[(int)ColumName.Contents, rowIndex]).Items.Clear();
                        ((EnabledComboBoxCell)this[(int)ColumName.Contents, rowIndex]).Enabled = false;
                    }
                    break;
                case PropertyKind.ExternalInput:
                    // The port kinds map to lists as follows: ExternalInput to INConnectorList,
                    // ExternalOutput to OUTConnectorAOList, AnalogOutDegreeOfOpening to
                    // OUTConnectorList, and ControlConnector to PortList. Each cell shows the
                    // current ContentsNameDisp.
                    this.SetINPortComboBox(rowIndex, remoteIOSettingInfo.Contents.ContentsNameDisp);
                    break;
                case PropertyKind.ExternalOutput:
                    this.SetOUTPortAOComboBox(rowIndex, remoteIOSettingInfo.Contents.ContentsNameDisp);
                    break;
                case PropertyKind.AnalogOutDegreeOfOpening:
                    this.SetOUTPortComboBox(rowIndex, remoteIOSettingInfo.Contents.ContentsNameDisp);
                    break;
                case PropertyKind.ControlConnector:
                    this.SetPortComboBox(rowIndex, remoteIOSettingInfo.Contents.ContentsNameDisp);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// <para>概　　要：制御カンジショーンコントロール情報コンボボックス更新</para>
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="content">設定内容</param>
        private void SetOnOffComboBox(int rowIndex, ContentsModel content)
        {
            // ON/OFF制御
            var settingContentCell = ((EnabledComboBoxCell)this[(int)ColumName.Contents, rowIndex]);
            // ON/OFF contents are display only: the cell shows the model's display name and is
            // left disabled, so no other value can be picked.
            settingContentCell.Items.Clear();
            foreach (var item in AHCRemoteIOSettingTable.ONOFFList)
            {
                settingContentCell.Items.AddRange(new object[] { content.ContentsNameDisp });
            }
            settingContentCell.Value = content.ContentsNameDisp;
            settingContentCell.Enabled = false;

        }

        /// <summary>
        /// <para>概　　要：モードコンボボックス更新</para>
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="content">設定内容</param>
        private void SetOperationModeComboBox(int rowIndex, ContentsModel content)
        {
            // 冷暖房切替
            var settingContentCell = ((EnabledComboBoxCell)this[(int)ColumName.Contents, rowIndex]);
            settingContentCell.Items.Clear();
            // The mode items are the display names of ModeList, and the cell is enabled so one can
            // be chosen; DataGridView_CellEndEdit maps the chosen text back through ContentsList.
            foreach (var item in AHCRemoteIOSettingTable.ModeList)
            {
                settingContentCell.Items.AddRange(new object[] { item.ContentsNameDisp });
            }
            settingContentCell.Value = content.ContentsNameDisp;
            settingContentCell.Enabled = true;

        }

        /// <summary>
        /// <para>概　　要：OUTポートコンボボックス更新</para>
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="content">設定内容</param>
        private void SetOUTPortComboBox(int rowIndex, string content)
        {
            // OUTポート
            var settingPortNoCell = ((EnabledComboBoxCell)this[(int)ColumName.PortNo, rowIndex]);
            // The four port methods differ only in the list they copy. Each fills the PortNo
            // column with the list's display names, selects the given name and enables the cell.
            settingPortNoCell.Items.Clear();
            foreach (var item in AHCRemoteIOSettingTable.OUTConnectorList)
            {
                settingPortNoCell.Items.AddRange(new object[] { item.ContentsNameDisp });
            }
            // The value is set after the items are filled; a value that is not among the items can
            // raise the grid's DataError event, which DataGridView_DataError handles.
            settingPortNoCell.Value = content;
            settingPortNoCell.Enabled = true;

        }

        /// <summary>
        /// <para>概　　要：外部出力ポートコンボボックス更新</para>
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="content">設定内容</param>
        private void SetOUTPortAOComboBox(int rowIndex, string content)
        {
            // 外部出力ポート
            var settingPortNoCell = ((EnabledComboBoxCell)this[(int)ColumName.PortNo, rowIndex]);
            settingPortNoCell.Items.Clear();
            foreach (var item in AHCRemoteIOSettingTable.OUTConnectorAOList)
            {
                settingPortNoCell.Items.AddRange(new object[] { item.ContentsNameDisp });
            }
            settingPortNoCell.Value = content;
            settingPortNoCell.Enabled = true;
        }

        /// <summary>
        /// <para>概　　要：INポートコンボボックス更新</para>
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="content">設定内容</param>
        private void SetINPortComboBox(int rowIndex, string content)
        {
            // INポート
            var settingPortNoCell = ((EnabledComboBoxCell)this[(int)ColumName.PortNo, rowIndex]);
            settingPortNoCell.Items.Clear();
            foreach (var item in AHCRemoteIOSettingTable.INConnectorList)
            {
                settingPortNoCell.Items.AddRange(new object[] { item.ContentsNameDisp });
            }
            settingPortNoCell.Value = content;
            settingPortNoCell.Enabled = true;
        }

        /// <summary>
        /// <para>概　　要：ポートコンボボックス更新</para>
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="content">設定内容</param>
        private void SetPortComboBox(int rowIndex, string content)
        {
            // ポート
            var settingPortNoCell = ((EnabledComboBoxCell)this[(int)ColumName.PortNo, rowIndex]);
            settingPortNoCell.Items.Clear();
            foreach (var item in AHCRemoteIOSettingTable.PortList)
            {
                settingPortNoCell.Items.AddRange(new object[] { item.ContentsNameDisp });
            }
            settingPortNoCell.Value = content;
            settingPortNoCell.Enabled = true;
        }


        /// <summary>
        /// <para>概　　要：有効な設定情報を取得する</para>
        /// </summary>
        /// <param name="columnIndex">列位置</param>
        /// <param name="rowIndex">行位置</param>
        /// <param name="remoteIOSettingInfo">設定情報</param>
        private bool GetValidInfo(int columnIndex, int rowIndex, out RemoteIOTableModel remoteIOSettingInfo)
        {
            // 設定テーブル情報取得
            remoteIOSettingInfo = this.GetRemoteIOInfo(rowIndex);

            // ボタン無効
            if (!((EnabledTextCell)this[columnIndex, rowIndex]).Enabled)
            {
                // The out value is filled before any check, so callers still receive the looked-up
                // model when false is returned. The cell is cast to EnabledTextCell, so this suits
                // text columns such as Address.
                return false;
            }

            // 設定情報(リスト)がない場合
            if (remoteIOSettingInfo == null)
            {
                return false;
            }

            // 設定値が「リモコンボタン」場合
            if (AttributeCodes.RemoteControllerButton.ToString() == this.GetValue<string>((int)ColumName.Address, rowIndex, string.Empty))
            {
                // A cell showing the RemoteControllerButton text counts as not editable, so
                // DataGridView_CellEnter neither asks the question again nor begins editing.
                return false;
            }

            return true;
        }

        /// <summary>
        /// <para>概　　要：カラーリング</para>
        /// </summary>
        private void ColorationAll()
        {
            /// 初期化 ///
            this.ReLoadColor();

            /// 色付け ///
            this.ColorationUnUsed();
        }

        /// <summary>
        /// <para>概　　要：リロード色付け</para>
        /// </summary>
        private void ReLoadColor()
        {
            // ReLoadColor runs before ColorationUnUsed because it resets cells to white; the
            // reverse order would erase the duplicate-address marking. In fixed mode no reset
            // happens, so colors set by earlier checks stay until changed.
            if (!this.IsFlexible)
            {
                // 初期状態で表示
                return;
            }

            // 一旦クリア
            this.RowCount = IODATA_MAXCOUNT;

            // Each flexible row is reset to white. Rows whose model needs an address and is not in
            // remote-controller mode are then re-validated through SetAddressInfo, which
            // re-applies pink to rejected addresses and may show its error messages.
            for (int i = 0; i < this.RowCount; i++)
            {
                this[(int)ColumName.IONo, i].Style.BackColor = Color.White;
                this[(int)ColumName.SettingName, i].Style.BackColor = Color.White;
                this[(int)ColumName.IO, i].Style.BackColor = Color.White;
                this[(int)ColumName.ANDOR, i].Style.BackColor = Color.White;
                this[(int)ColumName.Contents, i].Style.BackColor = Color.White;
                this[(int)ColumName.Address, i].Style.BackColor = Color.White;
                this[(int)ColumName.AddressButton, i].Style.BackColor = Color.White;
                this[(int)ColumName.PortNo, i].Style.BackColor = Color.White;

                // 設定テーブル情報取得
                // 設定情報がリスト内に無い場合
                var remote = this.GetRemoteIOInfo(i);
                // Rows without a model, settings that need no address, and remote-controller rows
                // keep the white reset.
                if ((remote == null) || remote.IsAddressSettingNotRequired || remote.IsRC)
                {
                    continue;
                }

                this.SetAddressInfo(i, remote);
            }

            List<List<int>> duplicateIONumbers;
            // IsRedundantSettings returns groups of conflicting I/O numbers, and each number n
            // paints row n - 1, matching flexible rows where row i holds IONo i + 1. Example: the
            // group [4, 9] paints rows 3 and 8 across all eight columns.
            if (!AHCRemoteIOSettingTable.IsRedundantSettings(this.IODataSettingList, out duplicateIONumbers))
            {
                return;
            }

            foreach (var ioNoList in duplicateIONumbers)
            {
                foreach (var ioNo in ioNoList)
                {
                    this[(int)ColumName.IONo, ioNo - 1].Style.BackColor = Color.LightPink;
                    this[(int)ColumName.SettingName, ioNo - 1].Style.BackColor = Color.LightPink;
                    this[(int)ColumName.IO, ioNo - 1].Style.BackColor = Color.LightPink;
                    this[(int)ColumName.ANDOR, ioNo - 1].Style.BackColor = Color.LightPink;
                    this[(int)ColumName.Contents, ioNo - 1].Style.BackColor = Color.LightPink;
                    this[(int)ColumName.Address, ioNo - 1].Style.BackColor = Color.LightPink;
                    this[(int)ColumName.AddressButton, ioNo - 1].Style.BackColor = Color.LightPink;
                    this[(int)ColumName.PortNo, ioNo - 1].Style.BackColor = Color.LightPink;
                }
            }
        }

        /// <summary>
        /// <para>概　　要：重複アドレス色付け</para>
        /// </summary>
        private void ColorationUnUsed()
        {
            List<DuplicateAddressIONoInfoModel> duplicateIONoAddressList;

            // アドレスのチェック
            if (!AHCRemoteIOSettingTable.HasDuplicateAddressSettings(this.IODataSettingList, out duplicateIONoAddressList))
            {
                return;
            }

            // Each reported duplicate is passed to DuplicateIONumber, which paints its own I/O
            // number and every I/O number it shares an address with.
            duplicateIONoAddressList.ForEach(this.DuplicateIONumber);
        }

        /// <summary>
        /// <para>重複アドレス設定色</para>
        /// </summary>
        /// <param name="duplicateIONoAddress"></param>
        private void DuplicateIONumber(DuplicateAddressIONoInfoModel duplicateIONoAddress)
        {
            // The model's own row and every row in DuplicateAddressIONoList get the same light
            // pink marking.
            this.ColorationIONumber(duplicateIONoAddress.IONo);

            // 重複アドレス部の着色
            duplicateIONoAddress.DuplicateAddressIONoList.ForEach(this.ColorationIONumber);
        }

        /// <summary>
        /// Paints all eight cells of the row for one I/O number light pink.
        /// </summary>
        private void ColorationIONumber(int ioNo)
        {
            // 可変リモコンは「行見出し」に合わせて-1で色付け
            var rowNumber = ioNo - 1;
            // In fixed mode rows are ordered by display number, so the row is DispNo - 1 of the
            // model with this IONo. Example: IONo 12 with DispNo 1 paints row 0, whereas in
            // flexible mode IONo n is row n - 1.
            if (!this.IsFlexible)
            {
                rowNumber = this.IODataSettingList.Find(x => x.IONo == ioNo).DispNo - 1;
            }

            this[(int)ColumName.IONo, rowNumber].Style.BackColor = Color.LightPink;
            this[(int)ColumName.SettingName, rowNumber].Style.BackColor = Color.LightPink;
            this[(int)ColumName.IO, rowNumber].Style.BackColor = Color.LightPink;
            this[(int)ColumName.ANDOR, rowNumber].Style.BackColor = Color.LightPink;
            this[(int)ColumName.Contents, rowNumber].Style.BackColor = Color.LightPink;
            this[(int)ColumName.Address, rowNumber].Style.BackColor = Color.LightPink;
            this[(int)ColumName.AddressButton, rowNumber].Style.BackColor = Color.LightPink;
            this[(int)ColumName.PortNo, rowNumber].Style.BackColor = Color.LightPink;
        }

        /// <summary>
        /// <para>概　　要：データグリッドのセルのクリックされたとき発生します</para>
        /// </summary>
        /// <param name="sender">
        ///   <para>イベントの送信者</para>
        /// </param>
        /// <param name="e">
        ///   <para>データグリッドのセルをクリックしたときに使用</para>
        /// </param>
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // セットすべきアドレス
            var remoteIOSettingInfo = this.GetRemoteIOInfo(e.RowIndex);
            // Clicks on rows without a matching model do nothing; a header click (row -1) is
            // looked up as IONo 0.
            if (remoteIOSettingInfo == null)
            {
                return;
            }

            // アドレス編集ボタン入力値を取得
            if (e.ColumnIndex == (int)ColumName.AddressButton)
            {
                // ボタン無効
                if (!((EnabledButtonCell)this[e.ColumnIndex, e.RowIndex]).Enabled)
                {
                    // Only the address button column reacts to clicks; a disabled button, as
                    // UpdateAddressInfo sets for settings without addresses, ignores the click.
                    return;
                }

                // 編集画面で「リモコンボタン」
                if (this.UpdateAddressRemoteControllerButton(e.RowIndex, remoteIOSettingInfo.IsAddressSettingSwitch))
                {
                    // Choosing the remote controller replaces any addresses with an empty list and
                    // sets IsRC, then refreshes AND/OR and contents and recolors the grid.
                    this[(int)ColumName.Address, e.RowIndex].Value = AttributeCodes.RemoteControllerButton.ToString();
                    remoteIOSettingInfo.IsRC = true;
                    remoteIOSettingInfo.AddressList = new List<int>();
                    this.SetAndOrInfo(e.RowIndex, remoteIOSettingInfo.AndOr, remoteIOSettingInfo.IsAndOrDisp);

                    this.SetContentsInfo(e.RowIndex, remoteIOSettingInfo);
                    this.ColorationAll();
                }
                else
                {
                    // Otherwise remote-controller mode is dropped, the address dialog opens, and
                    // SetAddressInfo validates whatever the cell holds afterwards, whether or not
                    // the dialog changed it.
                    remoteIOSettingInfo.IsRC = false;
                    this.OpenSetAddressSettingForm(e.RowIndex, remoteIOSettingInfo);
                    this.SetAddressInfo(e.RowIndex, remoteIOSettingInfo);
                    this.ColorationAll();
                }
            }
        }

        /// <summary>
        /// <para>概　　要：データグリッドのセルの編集が開始されたとき発生します</para>
        /// </summary>
        /// <param name="sender">
        ///   <para>イベントの送信者</para>
        /// </param>
        /// <param name="e">
        ///   <para>編集が始まったセルの位置やキャンセル設定で使用</para>
        /// </param>
        private void DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // 設定テーブル情報取得
            // 各設定情報がリスト内に無い場合
            var remote = this.GetRemoteIOInfo(e.RowIndex);

            // Editing of AND/OR, contents, port and address cells is cancelled for rows without a
            // model. Address editing is also cancelled when the setting takes no addresses
            // (SettingAddressCount 0 or less) or is in remote-controller mode; other columns are
            // not restricted here.
            switch (e.ColumnIndex)
            {
                case (int)ColumName.ANDOR:          // AND / OR
                case (int)ColumName.Contents:       // 対象機能/設定値
                case (int)ColumName.PortNo:         // Port番号
                    if (remote == null)
                    {
                        e.Cancel = true;
                        return;
                    }
                    break;
                case (int)ColumName.Address:         // アドレス
                    if (remote == null)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // アドレス設定数がない場合は編集不可能
                    if (remote.SettingAddressCount <= 0)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // リモコンボタンの場合編集不可能
                    if (remote.IsRC)
                    {
                        e.Cancel = true;
                        return;
                    }
                    break;
            }
        }

        /// <summary>
        /// <para>概　　要：データグリッドのセルの編集が完了した時に発生します</para>
        /// </summary>
        /// <param name="sender">
        ///   <para>イベントの送信者</para>
        /// </param>
        /// <param name="e">
        ///   <para>編集が終了したセルの位置で使用する</para>
        /// </param>
        private void DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            /// 初期化 ///
            var remoteIOSettingInfo = this.GetRemoteIOInfo(e.RowIndex);
            // SettingName edits are processed even without a model, because choosing a name is how
            // a model is created for the row.
            if ((remoteIOSettingInfo == null) && (e.ColumnIndex != (int)ColumName.SettingName))
            {
                // 設定情報なしの場合は処理なし
                return;
            }

            switch (e.ColumnIndex)
            {
                case (int)ColumName.SettingName: // セットすべき設定名が入力されたとき
                    // The row's old model is removed and its address cleared before
                    // UpdateSettingName adds the new one, so the previous model is replaced rather
                    // than kept alongside it.
                    if (remoteIOSettingInfo != null)
                    {
                        // 前入力情報をリスト削除
                        IODataSettingList.Remove(remoteIOSettingInfo);

                        // アドレスはクリア
                        this[(int)ColumName.Address, e.RowIndex].Value = string.Empty;
                    }
                    // The new name is read from the cell, and a null cell counts as an empty name.
                    this.UpdateSettingName(e.RowIndex, this.GetValue<string>(e.ColumnIndex, e.RowIndex, string.Empty));
                    break;
                case (int)ColumName.Address: // アドレスが入力されたとき

                    // A typed address goes through the same parsing and checks as one set through
                    // the dialog.
                    this.SetAddressInfo(e.RowIndex, remoteIOSettingInfo);
                    break;
                case (int)ColumName.ANDOR: // AND/ORが入力されたとき
                    // A null cell is read as AND. Enum.Parse throws ArgumentException for text
                    // that is not an AndOr name, and the combo is filled only with those names by
                    // SetAndOrInfo.
                    var andOrValue = this.GetValue<string>(e.ColumnIndex, e.RowIndex, AndOr.AND.ToString());
                    remoteIOSettingInfo.AndOr = (AndOr)Enum.Parse(typeof(AndOr), andOrValue);
                    remoteIOSettingInfo.IsChanged = true;
                    break;
                case (int)ColumName.Contents: // 対象機能/設定値が入力されたとき
                case (int)ColumName.PortNo: // Port番号が入力されたとき
                    // Contents and PortNo share one lookup: the selected display text is searched
                    // in ContentsList and the first match becomes the model's contents, while text
                    // with no match leaves the model unchanged.
                    var contentsModel = ContentsList.Find(x => x.ContentsNameDisp == this.GetValue<string>(e.ColumnIndex, e.RowIndex, string.Empty));
                    if (contentsModel != null)
                    {
                        remoteIOSettingInfo.Contents = contentsModel;
                        remoteIOSettingInfo.IsChanged = true;
                    }
                    break;
            }

            // Every completed edit re-runs the full coloring, so the pink markings follow the
            // current list.
            this.ColorationAll();
        }

        /// <summary>
        /// <para>概　　要：データグリッドのセルのエンター時に(ColumName.Contents)発生します</para>
        /// </summary>
        /// <param name="sender">
        ///   <para>イベントの送信者</para>
        /// </param>
        /// <param name="e">
        ///   <para>編集が始まったセルの位置やキャンセル設定で使用</para>
        /// </param>
        private void DataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case (int)ColumName.SettingName:
                case (int)ColumName.ANDOR:
                case (int)ColumName.Contents:
                case (int)ColumName.PortNo:
                    // Only enabled combo cells are affected. The action is queued with BeginInvoke
                    // so that it runs after CellEnter has returned and the grid's current-cell
                    // change is complete.
                    if (this[e.ColumnIndex, e.RowIndex] is EnabledComboBoxCell)
                    {
                        // コンボボックスが無効の場合テンキーオープン処理を行わない
                        if (!((EnabledComboBoxCell)this[e.ColumnIndex, e.RowIndex]).Enabled)
                        {
                            return;
                        }

                        this.BeginInvoke(new Action(() =>
                        {
                            var agrid = this;
                            var getRow = agrid.Rows[e.RowIndex];
                            var getCell = getRow.Cells[e.ColumnIndex];

                            // The queued action first checks the cell is still selected, since the
                            // selection may have moved before it runs, then makes it current and
                            // sends TextCodes.TENKEY_F4 through SendKeys.SendWait to the focused
                            // control.
                            if (getCell.Selected)
                            {
                                agrid.CurrentCell = getCell;

                                // 編集モードで、キーを送る
                                SendKeys.SendWait(TextCodes.TENKEY_F4);
                            }
                        }));
                    }
                    break;
                case (int)ColumName.Address:
                    RemoteIOTableModel remoteIOSettingInfo;
                    // GetValidInfo stops here for a disabled address cell, a row without a model,
                    // or a cell already showing the remote-controller text.
                    if (!this.GetValidInfo(e.ColumnIndex, e.RowIndex, out remoteIOSettingInfo))
                    {
                        return;
                    }

                    // Entering an empty address cell of a setting that allows the
                    // remote-controller choice asks Q00205 first. On Yes the row switches to
                    // remote-controller mode, IsChanged copies IsSetting, coloring is redone, and
                    // no editing starts.
                    if (string.IsNullOrEmpty(this.GetValue<string>((int)ColumName.Address, e.RowIndex, string.Empty)))
                    {
                        if (this.UpdateAddressRemoteControllerButton(e.RowIndex, remoteIOSettingInfo.IsAddressSettingSwitch))
                        {
                            this[(int)ColumName.Address, e.RowIndex].Value = AttributeCodes.RemoteControllerButton.ToString();
                            remoteIOSettingInfo.IsRC = true;
                            remoteIOSettingInfo.AddressList = new List<int>();
                            this.SetAndOrInfo(e.RowIndex, remoteIOSettingInfo.AndOr, remoteIOSettingInfo.IsAndOrDisp);

                            this.SetContentsInfo(e.RowIndex, remoteIOSettingInfo);

                            remoteIOSettingInfo.IsChanged = this.IsSetting;
                            this.ColorationAll();
                            break;
                        }
                    }

                    // Otherwise, including after a No answer, remote-controller mode is cleared
                    // and editing starts with the cell text selected, so an address can be typed
                    // at once.
                    remoteIOSettingInfo.IsRC = false;
                    this.BeginEdit(true);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// <para>概　　要：セルの値が変更された時</para>
        /// </summary>
        /// <param name="sender">
        ///   <para>イベントの送信者</para>
        /// </param>
        /// <param name="e">
        ///   <para>編集が始まったセルの位置やキャンセル設定で使用</para>
        /// </param>
        private void DataGridViewCellValueChange(object sender, DataGridViewCellEventArgs e)
        {
            // Every value change outside the IONo column resizes that column to fit all its cells.
            // This also runs for values written by code, such as during CreateRows and SetGrid.
            if (e.ColumnIndex != (int)ColumName.IONo)
            {
                this.AutoResizeColumn(e.ColumnIndex, DataGridViewAutoSizeColumnMode.AllCells);
            }

            var remoteIOSettingInfo = this.GetRemoteIOInfo(e.RowIndex);
            if ((remoteIOSettingInfo == null) && (e.ColumnIndex != (int)ColumName.SettingName))
            {
                // 設定情報なしの場合は処理なし
                return;
            }

            // 可変リモコン IO設定情報保持
            if (e.ColumnIndex == (int)ColumName.Address && this.IsFlexible)
            {
                // Only in flexible mode does an address change mark the model; IsChanged copies
                // IsSetting, so values written while SetGrid loads a monitor view stay unmarked.
                remoteIOSettingInfo.IsChanged = this.IsSetting;
            }
        }

        /// <summary>
        /// <para>概　　要：エディットコントロールが表示されたときに発生します</para>
        /// </summary>
        /// <param name="sender">
        ///   <para>コントロールを表示したオブジェクト</para>
        /// </param>
        /// <param name="e">
        ///   <para>グリッドのセルの値の取得</para>
        /// </param>
        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // 編集対象がコンボボックスの場合
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                // The control is kept in editingControl and cleared after a selection is
                // committed.
                this.editingControl = (DataGridViewComboBoxEditingControl)e.Control;

                // SelectedIndexChangedイベントハンドラを追加
                this.editingControl.SelectedIndexChanged += new EventHandler((sender2, e2) =>
                {
                    // The handler acts only while the editing control is visible.
                    if (e.Control.Visible)
                    {
                        var dgCombo = (DataGridViewComboBoxEditingControl)sender2;

                        // モデル参照するだけなので、EndEdit必須
                        this[this.CurrentCell.ColumnIndex, this.CurrentCell.RowIndex].Value = dgCombo.Text;
                        // Writing the combo text into the current cell and calling EndEdit commits
                        // the choice on selection, which raises DataGridView_CellEndEdit at once
                        // instead of waiting for the user to leave the cell.
                        this.EndEdit();

                        if (this.editingControl != null)
                        {
                            this.editingControl = null;
                        }
                    }
                });
            }
        }


        /// <summary>
        /// Attaching this handler keeps DataGridView from showing its default error dialog when a
        /// cell value cannot be formatted or parsed, for instance a combo cell whose value is not
        /// among its items.
        /// </summary>
        private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // エラー表示を抑止する
            e.Cancel = false;
        }
    }
}
