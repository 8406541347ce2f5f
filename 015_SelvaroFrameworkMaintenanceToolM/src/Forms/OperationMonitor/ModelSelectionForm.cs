/*
 * Shows the models held in a caller-supplied ModelSelectionModel as rows of a grid and writes the
 * user's choice back into that same object. The constructor fills the address and source labels
 * from the model and loads one row per ModelInfo, remembering which row matches SelectedModelName.
 * When the form is shown, the last column is widened and that row is selected. OK copies the
 * selected row's ModelName into SelectedModelName, raises ModelSettingChangedEvent with that name,
 * and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    public partial class ModelSelectionForm : AbstractForm
    {
        public enum eSrcFunc
        {
            Troubleshooting,
            OperationMonitor,
        }

        public class ModelSelectionModel
        {
            public eSrcFunc Src { get; set; }
            public string SelectedModelName { get; set; }
            public int Address { get; set; }
            public List<ModelInfo> ModelList { get; set; }

            public ModelSelectionModel(eSrcFunc src)
            {
                Src = src;
                SelectedModelName = "";
                Address = 0;
                ModelList = new List<ModelInfo>();
            }

            public class ModelInfo
            {
                public string ModelName { get; set; }
                public string DispModelName { get; set; }

                public ModelInfo()
                {
                    ModelName = "";
                    DispModelName = "";
                }

                public override string ToString()
                {
                    return DispModelName;
                }
            }
        }

        /// <summary>
        /// The caller's instance, not a copy, so OK's update to SelectedModelName is visible to
        /// whoever passed it in.
        /// </summary>
        private readonly ModelSelectionModel _model;
        private readonly string _origAddressInfoText;
        /// <summary>
        /// Row index to select in OnShown; -1 means no row matched.
        /// </summary>
        private int _selectedInitialPosition = -1;

        public delegate void OnModelSettingChangedEventHandler(object sender, ModelSettingChangedEventArgs e);
        public event OnModelSettingChangedEventHandler ModelSettingChangedEvent;

        public class ModelSettingChangedEventArgs
        {
            public string ModelName { get; set; }
        }

        public ModelSelectionForm(ref ModelSelectionModel model)
        {
            InitializeComponent();

            _model = model;

            // The label's resource text is a format template; it is formatted with Address as its
            // first argument.
            _origAddressInfoText = lblNoteAddressInfo.Text;
            lblNoteAddressInfo.Text = string.Format(_origAddressInfoText, _model.Address);

            lblNoteSrcKind.Text = SrcKindText(_model.Src);

            InitializeModelGrid();
        }

        private string SrcKindText(eSrcFunc e)
        {
            // The indexer throws KeyNotFoundException for any eSrcFunc value other than these two.
            return new Dictionary<eSrcFunc, string>()
            {
                { eSrcFunc.Troubleshooting, Resources.ModelSelectionForm_Note_Troubleshooting },
                { eSrcFunc.OperationMonitor, Resources.ModelSelectionForm_Note_OperationMonitor },
            }[e];
        }

        private void InitializeModelGrid()
        {
            dgModel.Rows.Clear();
            foreach (var model in _model.ModelList)
            {
                // Each row stores a new ModelInfo as its cell value, which the grid displays
                // through ToString, so the display name is shown while OnClick_OK can cast the
                // value back to read ModelName.
                var info = new ModelSelectionModel.ModelInfo
                {
                    ModelName = model.ModelName,
                    DispModelName = model.DispModelName
                };
                var row = new DataGridViewRow();
                row.CreateCells(dgModel, info);
                dgModel.Rows.Add(row);

                // If several entries share the selected name, the last matching row wins because
                // the index is overwritten.
                if (!string.IsNullOrEmpty(_model.SelectedModelName) && _model.SelectedModelName == info.ModelName)
                {
                    _selectedInitialPosition = dgModel.Rows.Count - 1;
                }
            }
        }

        /// <summary>
        /// 機種選択リストの最終列の列サイズを調整する
        /// </summary>
        private void ResizeLastColumnCollectly()
        {
            dgModel.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            var widthOfColumns = dgModel.Columns.GetColumnsWidth(DataGridViewElementStates.Visible);
            var col = dgModel.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
            if (col == null) return;

            // Example: grid width 400, scroll bar 17, columns 300 wide with the last at 100; 300
            // <= 383, so the last column becomes 400 - (300 - 100) = 200. Wider content leaves
            // widths as autosized.
            if (widthOfColumns <= dgModel.Width - SystemInformation.VerticalScrollBarWidth)
            {
                col.Width = dgModel.Width - (widthOfColumns - col.Width);
            }
        }

        private void OnClick_OK(object sender, EventArgs e)
        {
            // 確定ボタンをクリック時処理。

            // 選択行の機種情報を取り出し、その機種名とともに、ModelSettingChangedイベントを発生させる。
            var model = new ModelSelectionModel.ModelInfo();
            // With no selected row the empty ModelInfo is kept, so SelectedModelName becomes ""
            // and the event carries "".
            if (dgModel.SelectedRows.Count > 0)
            {
                model = (ModelSelectionModel.ModelInfo)dgModel.SelectedRows[0].Cells[0].Value;
            }

            _model.SelectedModelName = model.ModelName;
            OnModelSettingChanged(new ModelSettingChangedEventArgs() { ModelName = model.ModelName });
            Close();
        }

        private void OnClick_Cancel(object sender, EventArgs e)
        {
            // キャンセルボタンをクリック時処理。
            Close();
        }

        private void OnResizeEnd(object sender, EventArgs e)
        {
            ResizeLastColumnCollectly();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // 可変ダイアログボックスを親ウィンドウ中央を原点として現れるようにする。
            // スクリーンセーバなど、親ウィンドウにReferences（参照）を持つ場合、親ウィンドウが生成されていない状態となるため、OnLoad(Shown)時に行う処理。
            if ((Owner != null))
            {
                // Example: owner at (100, 50) sized 800x600 and form 400x300 gives (100 + 200, 50
                // + 150) = (300, 200).
                this.Location = new Point(Owner.Location.X + (((Owner.Width - Width)) / 2), Owner.Location.Y + (((Owner.Height - Height) / 2)));
            }
        }

        private void OnShown(object sender, EventArgs e)
        {
            // 列の幅を調整しておく。
            ResizeLastColumnCollectly();

            if (_selectedInitialPosition >= 0)
            {
                // 対象フォームが表示された時点で、現在選択している機種名を探して、該当行のアイテムの選択状態をする。
                dgModel.Rows[_selectedInitialPosition].Selected = true;
            }
            else
            {
                // 初期位置がなければ、選択状態を解除する。
                dgModel.CurrentCell = null;
            }
        }

        protected void OnModelSettingChanged(ModelSettingChangedEventArgs e)
        {
            // The null-conditional call means raising with no subscribers does nothing.
            ModelSettingChangedEvent?.Invoke(this, e);
        }
    }
}
