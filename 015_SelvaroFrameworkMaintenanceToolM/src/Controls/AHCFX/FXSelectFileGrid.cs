/*
 * Shows a grid of rows, each pairing a storage address with a file path. Cell buttons open an
 * address-picker dialog or a file dialog. A typed address stays in its cell only if it is a whole
 * number from 201 to 250. SettingList reads the data rows back as Setting objects, skips any row
 * with an empty cell and sorts the result by address. Initialize must be called before use,
 * because it sets the column count, the cell buttons and the combo lists.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHCFX
{
    public class FXSelectFileGrid : AbstractFlexGrid
    {
        #region グリッド関連の定数

        //格納先アドレス
        private const int COL_ADR_MAXLENGTH = 3;

        //ファイルパス
        private const int COL_FILEPATH_MAXLENGTH = 258;

        #endregion


        // 内部でDictionaryを持てないため難しい処理になっていますが
        // 返された値に対する変更がグリッドビューに影響しないように実装するために
        // クローンしたオブジェクトを返すことによって実現してます。
        /// <summary>
        /// 全ての設定を取得します
        /// </summary>
        public List<Setting> SettingList
        {
            get
            {
                // Each call builds new Setting objects from the cell text, so a caller can change
                // the returned list without changing the grid.
                var newSettingList = new List<Setting>();

                // Fixed header rows are skipped. Math.Max keeps the count at zero when there are
                // no data rows, because Enumerable.Range throws on a negative count. For example,
                // with Fixed 1 and Count 4 the loop reads rows 1, 2 and 3.
                foreach (int row in Enumerable.Range(Rows.Fixed, Math.Max(0, Rows.Count - Rows.Fixed)))
                {
                    // 空行なら何もしない
                    if (IsConfigured(row))
                    {
                        newSettingList.Add(new Setting(GetAddress(row), GetPath(row)));
                    }
                }
                // Sorting uses CompareByAddress, so the list comes back in ascending address order
                // whatever the row order in the grid.
                newSettingList.Sort(Setting.CompareByAddress);
                return newSettingList;
            }
        }

        #region Event

        protected override void OnCellButtonClick(RowColEventArgs e)
        {
            base.OnCellButtonClick(e);

            // Only the two ColumnIndex columns are handled here; a button click in any other
            // column does nothing more than the base handler.
            switch (e.Col)
            {
                case (int)ColumnIndex.Address:
                    SelectAddress();
                    break;

                case (int)ColumnIndex.FilePath:
                    SelectFilePath();
                    break;
            }
        }

        protected override void OnValidateEdit(ValidateEditEventArgs e)
        {
            base.OnValidateEdit(e);
            // Only the address column is checked. File paths are accepted as typed, within the
            // editor length set in OnSetupEditor.
            if (e.Col == (int)ColumnIndex.Address)
            {
                ValidateAddress();
            }
        }

        protected override void OnSetupEditor(RowColEventArgs e)
        {
            base.OnSetupEditor(e);

            ((TextBox)Editor).MaxLength = e.Col == 0 ? COL_ADR_MAXLENGTH : COL_FILEPATH_MAXLENGTH;
        }

        protected override void OnResize(EventArgs e)
        {
            // The file path column takes the grid width minus a fixed 114 pixels, so it grows and
            // shrinks with the control.
            base.OnResize(e);

            // パス
            Cols[(int)ColumnIndex.FilePath].Width = Width - 114;
        }

        #endregion

        #region Public

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        public void Initialize()
        {
            this.InitializeGrid();
        }

        /// <summary>
        /// 指定した行が空かどうかを確認します。
        /// </summary>
        /// <param name="row">行番号。</param>
        /// <returns></returns>
        public bool IsEmpty(int row)
        {
            // A row is empty only when both cells are null or empty. A row with one cell filled is
            // neither empty nor configured.
            return string.IsNullOrEmpty(GetData<string>(row, (int)ColumnIndex.Address)) && string.IsNullOrEmpty(GetData<string>(row, (int)ColumnIndex.FilePath));
        }

        /// <summary>
        /// 指定した行に情報が入力されているか確認します。
        /// </summary>
        /// <param name="row">行番号</param>
        /// <returns></returns>
        public bool IsConfigured(int row)
        {
            // Both cells must hold text for the row to appear in SettingList.
            return !string.IsNullOrEmpty(GetData<string>(row, (int)ColumnIndex.Address)) && !string.IsNullOrEmpty(GetData<string>(row, (int)ColumnIndex.FilePath));
        }

        /// <summary>
        /// 指定した行の格納元アドレスを取得します。
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public int GetAddress(int row)
        {
            var str = GetData<string>(row, (int)ColumnIndex.Address);
            int address = 0;
            // Text that is null or does not parse as an int gives 0 instead of an exception.
            if (int.TryParse(str, out address))
            {
                return address;
            }
            return 0;
        }

        /// <summary>
        /// 指定した行の格納元パスを取得します。
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public string GetPath(int row)
        {
            return GetData<string>(row, (int)ColumnIndex.FilePath);
        }


        #endregion


        #region Private

        #region グリッド初期化

        /// <summary>
        /// グリッドの初期化処理を行います。
        /// </summary>
        private void InitializeGrid()
        {
            // グリッドのカラム数を定義
            Cols.Count = Enum.GetValues(typeof(ColumnIndex)).Length;

            // 列幅
            // フォーム生成時に別クラスでColWidthをフォームに合わせて設定していますが
            // Col(ビュー)に対してするとサイズ変更時に列が消えることがあるのでここでサイズを設定することはやめておきます。

            // 列の表示設定
            this.ShowButtons = ShowButtonsEnum.Always;

            // ComboList
            Cols[(int)ColumnIndex.Address].ComboList = Resources.StringId.S01625;
            Cols[(int)ColumnIndex.FilePath].ComboList = Resources.StringId.S01625;
            Cols[(int)ColumnIndex.FilePath].Style.TextAlign = TextAlignEnum.LeftCenter;

        }
        #endregion

        private void SelectAddress()
        {
            // Row and Col are the current cell, the one whose button was clicked.
            var text = GetData<string>(Row, Col);

            var address = 0;
            if (!string.IsNullOrEmpty(text))
            {
                // The current cell value, if any, becomes the address preselected in the dialog;
                // an empty cell starts it at 0.
                address = int.Parse(text);
            }

            // アドレスの設定
            var addrForm = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHCFX.FXSelectAddressForm(address, Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX.FXCommon.GetAddressListFromString(Resources.StringId.S01625));
            // Cancelling the dialog leaves the cell unchanged.
            if (addrForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The dialog returns a list. An empty list clears the cell; otherwise only the first
            // address is stored.
            if (addrForm.AddressList.Count == 0)
            {
                SetData(Row, Col, null);
            }
            else
            {
                SetData(Row, Col, addrForm.AddressList[0]);
            }
        }

        private void SelectFilePath()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The setting manager supplies the folder used last time, so the file dialog opens
                // there.
                var settingManager = new SettingManager();

                dialog.InitialDirectory = settingManager.GetFxLogFilePuthPath();
                dialog.Filter = Common.MessageManager.GetMessage(Common.MessageManager.MessageCode.M01507);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // フォルダからDLしやすいようにファイルパスの更新
                    settingManager.SetFxLogFilePuthPath(System.IO.Path.GetDirectoryName(dialog.FileName));

                    // The folder is saved first for the next dialog, then the full path of the
                    // chosen file goes into the clicked cell.
                    SetData(Row, Col, dialog.FileName);
                }
            }
        }

        private void ValidateAddress()
        {
            // An empty editor clears the cell without a message, so an address can be removed.
            if (string.IsNullOrEmpty(Editor.Text))
            {
                SetData(Row, Col, "");
                return;
            }

            int address;
            if (int.TryParse(Editor.Text, out address))
            {
                // 201～250入力可能
                if (201 <= address && address <= 250)
                {
                    // Writing the parsed number back stores it in plain numeric form.
                    Editor.Text = address.ToString();
                    SetData(Row, Col, Editor.Text);
                    return;
                }
            }

            // Anything that is not an integer from 201 to 250, such as "200" or "abc", clears both
            // the editor and the cell and shows an error message.
            Editor.Text = "";
            SetData(Row, Col, "");
            Forms.MessageForm.Show(Forms.MessageForm.MessageCode.E02809, Resources.StringId.S01625);
        }

        /// <summary>
        /// カラムのインデックス
        /// </summary>
        public enum ColumnIndex
        {
            /// <summary>
            /// アドレス
            /// </summary>
            Address = 0,

            /// <summary>
            /// パス
            /// </summary>
            FilePath = 1
        }

        //格納元アドレス
        public class Setting : IEquatable<Setting>
        {
            public int Address { get; set; }
            public string FilePath { get; set; }

            public Setting(int address, string filePath)
            {
                this.Address = address;
                this.FilePath = filePath;
            }

            /// <summary>
            /// アドレスで比較を行います
            /// </summary>
            public static int CompareByAddress(Setting setting1, Setting setting2)
            {
                // Returns a negative value when setting1 has the lower address. For example, 201
                // against 205 gives -4, so List.Sort puts 201 first.
                return setting1.Address - setting2.Address;
            }

            public override int GetHashCode()
            {
                // The hash uses only Address, which matches Equals below.
                return this.Address.GetHashCode();
            }

            bool IEquatable<Setting>.Equals(Setting other)
            {
                if (null == other)
                {
                    return false;
                }

                // Two settings with the same address count as equal even if their file paths
                // differ.
                return this.Address == other.Address;
            }
        }


        #endregion
    }
}
