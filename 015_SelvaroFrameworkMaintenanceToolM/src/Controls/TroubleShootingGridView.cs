/*
 * Makes DataGridView cells act as help links for maintenance units. The Update...Cell methods
 * attach a TroubleShootingTag to a cell when a help file can be found, and SetLink styles the
 * cell. IsLinkedCellEvent is the one test used by the cursor handlers and the click handler. It
 * rejects every cell while _isDisabled is set, rejects header indices, and rejects cells whose tag
 * is missing or not linked. A content click opens help at the tag's path and page. For a
 * type-name-less PUMY unit without an override, it first asks for a model name in a modal dialog,
 * calls the virtual UpdateCellLayout and rechecks the cell.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.UnitInformationManagement;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
    public class TroubleShootingGridView : DataGridView
    {
        /// <summary>
        /// トラブルシューティングのリンク情報
        /// </summary>
        public class TroubleShootingTag
        {
            private int _address;
            private string _helpPath;
            private int _pageNo;

            /// <summary>
            /// リンクが設定しているかどうか
            /// </summary>
            public virtual bool IsLinked
            {
                // A tag counts as a link exactly when it has a non-empty help path; subclasses may
                // override this.
                get { return !string.IsNullOrEmpty(HelpPath); }
            }

            /// <summary>
            /// アドレス
            /// </summary>
            public int Address
            {
                get { return _address; }
                set { _address = value; }
            }

            /// <summary>
            /// ヘルプファイルのパス
            /// </summary>
            public string HelpPath
            {
                get { return _helpPath; }
                set { _helpPath = value; }
            }

            /// <summary>
            /// ページ番号
            /// </summary>
            public int PageNo
            {
                get { return _pageNo; }
                set { _pageNo = value; }
            }
        }

        /// <summary>
        /// トラブルシューティング処理
        /// </summary>
        private readonly TroubleShootingUtil troubleShootingUtil;

        /// <summary>
        /// 表示が非活性状態かどうか
        /// </summary>
        protected bool _isDisabled;

        public TroubleShootingGridView()
        {
            troubleShootingUtil = new TroubleShootingUtil();
        }

        /// <summary>
        /// トラブルシューティング用のモデル名を選択する
        /// </summary>
        /// <param name="unitAtr">ユニット情報</param>
        /// <param name="owner">ダイアログのオーナー</param>
        private string readTroubleShooting(UnitAttribute unitAtr, IWin32Window owner)
        {
            // Fills the dialog with the models identified for this unit, each shown under its
            // converted display name. The preselection is the override type name if one is set,
            // else empty. OnCellContentClick only calls this when no override is set, so an empty
            // return there means nothing was chosen.
            var modelSelectionModel = new ModelSelectionForm.ModelSelectionModel(ModelSelectionForm.eSrcFunc.Troubleshooting);
            troubleShootingUtil.GetIdentificationModelList(unitAtr, out var modelList);
            modelList.ForEach(a => modelSelectionModel.ModelList.Add(
                new ModelSelectionForm.ModelSelectionModel.ModelInfo()
                {
                    ModelName = a,
                    DispModelName = unitAtr.MainteToolNetLibrary.ProductBrandModels.ConvertUnitTypeName(a)
                }
                ));
            modelSelectionModel.Address = unitAtr.Address;
            modelSelectionModel.SelectedModelName =  unitAtr.IsOverrideTypeName ? unitAtr.UnitTypeName : "";
            var form = new ModelSelectionForm(ref modelSelectionModel);
            form.ShowDialog(owner);
            // The dialog writes the choice back into the model passed by ref, so the name is read
            // from that variable after ShowDialog returns.
            return modelSelectionModel.SelectedModelName;
        }

        /// <summary>
        /// 指定のGridViewのCellEventの情報から自分が所有しているものか判断します
        /// </summary>
        /// <param name="gridView">GridView</param>
        /// <param name="args">トリガーとなるイベント情報</param>
        /// <returns></returns>
        protected bool IsLinkedCellEvent(DataGridView gridView, DataGridViewCellEventArgs args, out TroubleShootingTag tagInfo)
        {
            // tagInfo is always assigned: on the early false returns it is an empty tag, and it is
            // null when the cell has no tag.
            tagInfo = new TroubleShootingTag();

            // 表示が非活性状態ならば色つけする必要はない
            if (_isDisabled)
            {
                return false;
            }

            // GridViewの空チェック
            if (gridView == null || args == null)
            {
                return false;
            }

            // 引数の確認
            if (args.RowIndex < 0 || args.ColumnIndex < 0)
            {
                return false;
            }

            // タグのキャスト
            tagInfo = (TroubleShootingTag)gridView[args.ColumnIndex, args.RowIndex].Tag;

            // タグの空チェック、プロパティの空チェック
            if (tagInfo == null || !tagInfo.IsLinked)
            {
                // The cast above requires every cell tag in the grid to be null or a
                // TroubleShootingTag, such as a LinkTag; any other Tag type throws.
                return false;
            }
            return true;
        }

        public void UpdateErrorCodeCell(UnitAttribute unitAtr, DataGridViewCell errorCodeCell)
        {
            // 非活性の場合は更新しない
            if (_isDisabled)
            {
                // A disabled grid leaves the existing tag and style untouched.
                return;
            }

            if (errorCodeCell == null)
            {
                return;
            }

            // Tagの設定 リンク状態に応じたカーソル制御、色変更
            errorCodeCell.Tag = null;
            // 型名を持たないPUMYユニットはモデル名が決まらないとヘルプが表示できない。
            // モデル名の選択が可能かどうかをここで判定する。

            bool isDisplayHelp = !unitAtr.IsPumyUnit() || 
                                 !unitAtr.IsTypeNameLessPumyUnit() || 
                                 MainProcess.FunctionBehavior.IFunctionOnlineMain.CanModelSelect();

            // Help is offered unless the unit is a PUMY unit without a type name and model
            // selection is unavailable. Because the tag was cleared above, a cell whose help file
            // is no longer found loses its old link.
            string helpPath = "";
            int pageNo = 0;
            // The cell value must be a string or null for this cast. HelpFileExists fills helpPath
            // and pageNo through out.
            if (isDisplayHelp && 
                    troubleShootingUtil.HelpFileExists(unitAtr, (string)errorCodeCell.Value, 
                        out helpPath, out pageNo))
            {
                errorCodeCell.Tag = new TroubleShootingTag
                {
                    Address = unitAtr.Address,
                    HelpPath = helpPath,
                    PageNo = pageNo
                };
            }
            // The cell is styled as a link exactly when a tag was set above.
            SetLink(errorCodeCell.Tag != null, errorCodeCell);
        }
        public void UpdateUnitTypeNameCell(UnitAttribute unitAtr, DataGridViewCell unitTypeNameCell)
        {
            // The type name cell links to the instruction manual unless its write status is No.
            updateUnitIdInfoCell(unitTypeNameCell, unitAtr.WriteSts_TypeName != UnitIdFunc_WriteSts.No);
        }

        public void UpdateSerialNumberCell(UnitAttribute unitAtr, DataGridViewCell serialNumberCell)
        {
            updateUnitIdInfoCell(serialNumberCell, unitAtr.WriteSts_SerialNumber != UnitIdFunc_WriteSts.No);
        }

        protected void updateUnitIdInfoCell(DataGridViewCell cell, bool enableLink)
        {
            if (cell == null)
            {
                return;
            }

            // Tagの設定
            cell.Tag = null;

            // 表示が非活性状態ならば色はつけない
            if (!_isDisabled)
            {
                // 取扱説明書ファイルが使用できてリンク設定ならば
                if (enableLink && MainProcess.FunctionBehavior.IFunctionHelp.CanInstructionManualFile())
                {
                    // ヘルプファイルを取得する
                    string helpPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), MainProcess.FunctionBehavior.IFunctionHelp.GetInstructionManualFilePath());

                    // ファイルが存在する場合のみリンクをつける
                    if (File.Exists(helpPath))
                    {
                        // The manual path is resolved against the executable's directory, and no
                        // link is made if the file is missing. Address stays at its default 0, and
                        // OnCellContentClick uses that value for its unit lookup.
                        cell.Tag = new TroubleShootingTag
                        {
                            // アドレスは必要がないのでセットしていない
                            HelpPath = helpPath
                        };
                    }
                }
            }

            // Tagの設定 リンク状態に応じたカーソル制御、色変更
            SetLink(cell.Tag != null, cell);
        }

        /// <summary>
        /// 指定のDataGridViewCellをリンク状態に応じて更新する
        /// </summary>
        /// <param name="isLink"></param>
        /// <param name="cell"></param>
        protected void SetLink(bool isLink, DataGridViewCell cell)
        {
            // The link style is added to the default cell font's own style, so a bold default
            // stays bold when unlinked. SelectionForeColor is set equal to ForeColor so a selected
            // link cell keeps its blue or black text.
            Color foreColor = Color.Black;
            FontStyle style = FontStyle.Regular;
            if (isLink)
            {
                style = FontStyle.Bold | FontStyle.Underline;
                foreColor = Color.Blue;
            }
            // フォント切替
            cell.Style.Font = new Font(DefaultCellStyle.Font, DefaultCellStyle.Font.Style | style);
            cell.Style.ForeColor = foreColor;
            cell.Style.SelectionForeColor = cell.Style.ForeColor;
        }

        public virtual void UpdateCellLayout(UnitAttribute unitAtr)
        {

        }

        public virtual void DisableCellLayout()
        {
            // While _isDisabled is set, IsLinkedCellEvent rejects every cell, so clicks and the
            // hand cursor stop. Tags are kept, so EnabledCellLayout can restore the styling.
            _isDisabled = true;

            var cells = from DataGridViewRow row in Rows
                        from DataGridViewCell cell in row.Cells
                        select cell;
            foreach (DataGridViewCell cell in cells)
            {
                SetLink(false, cell);
            }
        }
        public virtual void EnabledCellLayout()
        {
            _isDisabled = false;
            var cells = from DataGridViewRow row in Rows
                        from DataGridViewCell cell in row.Cells
                        select cell;
            foreach (DataGridViewCell cell in cells)
            {
                // Here a cell counts as a link just by holding a tag; IsLinked is not consulted.
                if (cell.Tag != null)
                {
                    SetLink(true, cell);
                }
            }
        }

        /// <summary>
        /// マウスが乗った時に発生するイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DataGridViewCursorsChange(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is taken from sender, but the disabled check inside IsLinkedCellEvent uses
            // this grid's _isDisabled.
            var dg = (DataGridView)sender;

            dg.Cursor = IsLinkedCellEvent(dg, e, out _) ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseEnter(e);

            DataGridViewCursorsChange(this, e);
        }

        protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseLeave(e);

            DataGridViewCursorsChange(this, e);
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            // The base handler runs first, so CellContentClick subscribers see every click, linked
            // or not.
            base.OnCellContentClick(e);

            if (!IsLinkedCellEvent(this, e, out TroubleShootingTag tagInfo))
            {
                // リンクが期待されているものか判断
                return;
            }

            // ヘルプ表示
            var unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[tagInfo.Address];
            //　本来,型名だけでは不足しモデル名が必要だが届歴情報は送れない。仕方ないので強制にモデル名選択ダイアログを起動する。
            if (unitAttribute.IsTypeNameLessPumyUnit() && !unitAttribute.IsOverrideTypeName) 
            {
                // A type-name-less PUMY unit without an override needs a model name before its
                // help can be chosen. An empty result, as when no model is picked, ends the click.
                var unitTypeName = readTroubleShooting(unitAttribute, Parent);
                if (string.IsNullOrEmpty(unitTypeName))
                {
                    return;
                }
                // After the override is set, UpdateCellLayout is expected to rebuild the cell
                // tags. The base version is empty, so here the recheck sees the tag the click
                // started with.
                unitAttribute.SetOverrideUnitTypeName(unitTypeName);
                // 選択したモデル名でセル表示を更新
                UpdateCellLayout(unitAttribute);

                if (!IsLinkedCellEvent(this, e, out tagInfo))  //モデル名を選択してもリンクが設定されなければヘルプをあきらめる
                {
                    MessageBox.Show(Parent, Resources.TroubleshootingFileNotFound_Message,  //ヘルプファイルがありません。
                    Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.None);
                    return;
                }
            }
            // Opens help at the tag's path and page; after a model selection, tagInfo is the tag
            // read by the recheck.
            troubleShootingUtil.ShowHelp(tagInfo.HelpPath, tagInfo.PageNo);
        }

        /// <summary>
        /// Baseクラスのイベントコールを行う
        /// </summary>
        /// <param name="e"></param>
        protected void BaseCellContentClick(DataGridViewCellEventArgs e)
        {
            // Lets LinkedGridView reach DataGridView's own handler without running the help
            // handling in this class's override.
            base.OnCellContentClick(e);
        }
    }
}
