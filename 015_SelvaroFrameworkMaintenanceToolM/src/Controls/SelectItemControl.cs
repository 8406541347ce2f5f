/*
 * Shows a grid of toggle-style check boxes, one per display string, and tracks which strings are
 * selected and what status each has. reDrawButton creates or reuses the boxes and lays them out
 * from the column count, button size and margin. setButtonStatus then enables or disables each box
 * and sets it bold or regular from the status dictionary. Clicks go through chekedChanged, which
 * updates the selected list and statuses in single- or multi-select mode before raising
 * CheckedChanged. The _lock flag is set around programmatic changes to Checked so those changes
 * neither rerun the selection logic nor raise the event, except where a method invokes it itself.
 * No buttons exist until reDrawButton first runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
    /// <summary>
    /// 項目選択コントロール
    /// </summary>
    public class SelectItemControl : UserControl
    {
        /// <summary>
        /// コンポーネント類が格納されているインスタンス
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// ボタンを配置するパネル
        /// </summary>
        private Panel panelBase;

        /// <summary>
        /// アイテムの表示状態
        /// </summary>
        public enum EItemStatus
        {
            /// <summary>
            /// 対象
            /// </summary>
            Target,

            /// <summary>
            /// 不明
            /// </summary>
            Unknown,

            /// <summary>
            /// 無効
            /// </summary>
            Invalid,

            /// <summary>
            /// 存在する
            /// </summary>
            Exist,

            /// <summary>
            /// 存在しない
            /// </summary>
            NotExist
        }

        #region フィールド

        /// <summary>
        /// ボタンのフォントサイズ
        /// </summary>
        const int DEF_FONT_SIZE = 9;

        /// <summary>
        /// デフォルトのボタン列数
        /// </summary>
        const int DEF_COLUMN = 10;

        /// <summary>
        /// ボタン数
        /// </summary>
        const int DEF_COUNT = 50;

        /// <summary>
        /// デフォルトのボタンの幅
        /// </summary>
        const int DEF_BUTTON_WIDTH = 50;

        /// <summary>
        /// デフォルトのボタンの高さ
        /// </summary>
        const int DEF_BUTTON_HEIGHT = 30;

        /// <summary>
        /// ボタンの横マージン
        /// </summary>
        const int DEF_BUTTON_MARGIN_WIDTH = 4;

        /// <summary>
        /// ボタンの縦マージン
        /// </summary>
        const int DEF_BUTTON_MARGIN_HEIGHT = 4;

        /// <summary>
        /// 選択済みの項目を格納したリスト
        /// </summary>
        List<string> _selectItemList = new List<string>();

        /// <summary>
        /// ボタンに表示する文字列、ステータスを格納した辞書
        /// </summary>
        Dictionary<string, EItemStatus> _statusDict = new Dictionary<string, EItemStatus>();

        /// <summary>
        /// ボタンに表示する文字列のリスト
        /// </summary>
        List<string> _itemList = new List<string>();

        /// <summary>
        /// 複数選択可否
        /// </summary>
        bool _multiSelect = false;

        /// <summary>
        /// ボタンの列数
        /// </summary>
        int _column = DEF_COLUMN;

        /// <summary>
        /// ボタンの数
        /// </summary>
        int _count = DEF_COUNT;

        /// <summary>
        /// ボタンのマージン
        /// </summary>
        Size _margin = new Size(DEF_BUTTON_MARGIN_WIDTH, DEF_BUTTON_MARGIN_HEIGHT);

        /// <summary>
        /// ボタンのサイズ
        /// </summary>
        Size _buttonSize = new Size(DEF_BUTTON_WIDTH, DEF_BUTTON_HEIGHT);

        /// <summary>
        /// 表示ロック
        /// </summary>
        private volatile bool _lock = false;

        /// <summary>
        /// ボタンのリスト
        /// </summary>
        private List<CheckBox> _buttonList;

        /// <summary>
        /// チェック状態変更イベント
        /// </summary>
        private EventHandler _checkedChangedEvent = null;
        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// 選択済みの項目リスト
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> SelectItemList
        {
            // Copies the values, so later changes to the caller's list do not affect the
            // selection, then rechecks the buttons to match. Every value must be the text of an
            // existing button, because the Find in setSelectItemListToButton returns null
            // otherwise.
            set
            {
                _selectItemList.Clear();
                _selectItemList.AddRange(value);
                setSelectItemListToButton();
                return;
            }
            get
            {
                return _selectItemList;
            }
        }

        /// <summary>
        /// 選択済みの項目
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectItem
        {
            set
            {
                _selectItemList.Clear();
                _selectItemList.Add(value);
                setSelectItemListToButton();
                return;
            }
            get
            {
                // An empty selection reads as the empty string; with several selected, the first
                // one added is returned.
                if (_selectItemList.Count <= 0)
                {
                    return "";
                }
                return _selectItemList.First();
            }
        }

        /// <summary>
        /// ステータス辞書
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<string, EItemStatus> StatusDictionary
        {
            set
            {
                // Replacing with a different dictionary first empties the old one, which also
                // empties it for any other code holding that reference. Assigning the same
                // instance keeps its contents, and the new dictionary is kept by reference, not
                // copied.
                if (!ReferenceEquals(_statusDict, value))
                {
                    _statusDict.Clear();
                }
                _statusDict = value;

                // Before the first reDrawButton there are no buttons to restyle; the statuses are
                // only stored and take effect on the next setButtonStatus call.
                if (ButtonList == null)
                {
                    return;
                }

                setButtonStatus();
                return;
            }
        }

        /// <summary>
        /// ボタンに表示するテキストリスト
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> DisplayItemList
        {
            set
            {
                _itemList.Clear();
                _itemList.AddRange(value);

                if (ButtonList == null)
                {
                    return;
                }

                // Buttons beyond the list get empty text; strings beyond the existing buttons are
                // ignored until reDrawButton creates more boxes.
                for (int i = 0; i < ButtonList.Count; i++)
                {
                    string text = (i < _itemList.Count)? _itemList[i]:"";
                    ButtonList[i].Text = text;
                }
                return;
            }
        }

        /// <summary>
        /// 複数要選択
        /// </summary>
        [Category("表示"),
        Description("複数選択の有無を設定します。")]
        public bool MultiSelect
        {
            set
            { 
                _multiSelect = value;
                return; 
            }
            get
            {
                return _multiSelect;
            }
        }

        /// <summary>
        /// ボタンの列数
        /// </summary>
        [Category("表示"),
        Description("ボタンの列数を設定します。")]
        public int ButtonColumn
        {
            set
            {
                // Zero or negative values are ignored, which also keeps the divisions by _column
                // in reDrawButton away from zero.
                if(value <= 0)
                {
                    return;
                }

                _column = value;
                reDrawButton();
                return;
            }
            get
            {
                return _column;
            }
        }

        /// <summary>
        /// ボタンの数
        /// </summary>
        [Category("表示"),
        Description("ボタンの数を設定します。")]
        public int ButtonCount
        {
            set
            {
                if (value <= 0)
                {
                    return;
                }

                _count = value;
                reDrawButton();
                return;
            }
            get
            {
                return _count;
            }
        }

        /// <summary>
        /// ボタンのサイズ
        /// </summary>
        [Category("表示"),
        Description("ボタンのサイズを設定します。")]
        public Size ButtonSize
        {
            set
            {
                // Zero width or height is accepted; only negative values are rejected.
                if (value.Width < 0 || value.Height < 0)
                {
                    return;
                }

                _buttonSize = value;
                reDrawButton();
                return;
            }
            get
            {
                return _buttonSize;
            }
        }

        /// <summary>
        /// ボタンのマージン
        /// </summary>
        [Category("表示"),
        Description("ボタン間のマージンを設定します。")]
        public Size ButtonMargin
        {
            set
            {
                if (value.Width < 0 || value.Height < 0)
                {
                    return;
                }

                _margin = value;
                reDrawButton();
                return;
            }
            get
            {
                return _margin;
            }
        }

        /// <summary>
        /// チェックボックスリスト
        /// </summary>
        List<CheckBox> ButtonList { get => _buttonList; set => _buttonList = value; }

        /// <summary>
        /// チェック状態変更時に発生するイベント
        /// </summary>
        [Category("プロパティ変更"),
        Description("アドレス選択が変更されたときに発生します。")]
        public event EventHandler CheckedChanged
        {
            // Handlers are kept in a private delegate so the control can raise them itself from
            // chekedChanged and setSelectItemListToButton.
            add { _checkedChangedEvent += value; }
            remove { _checkedChangedEvent -= value; }
        }
        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectItemControl()
        {
            //コンポーネント類の初期化
            InitializeComponent();

            //各情報の初期化
            _lock = false;
            _checkedChangedEvent = null;
            _selectItemList = new List<string>();
            _statusDict = new Dictionary<string, EItemStatus>();
            _itemList = new List<string>();
            _multiSelect = false;
            _column = DEF_COLUMN;
            _count = DEF_COUNT;
            _margin = new Size(DEF_BUTTON_MARGIN_WIDTH, DEF_BUTTON_MARGIN_HEIGHT);
            _buttonSize = new Size(DEF_BUTTON_WIDTH, DEF_BUTTON_HEIGHT);
        }
        #endregion コンストラクタ

        #region イベントハンドラ

        /// <summary>
        /// チェックボックスチェック状態変更時の処理
        /// </summary>
        /// <param name="sender">イベント元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        void chekedChanged(object sender, EventArgs e)
        {
            // Checked changes made by this control's own methods arrive while _lock is set and are
            // ignored here.
            if (_lock)
            {
                return;
            }

            CheckBox box = sender as CheckBox;
            // Items are identified by button text, so buttons with the same text share one status
            // and selection entry.
            string itemStr = box.Text;

            if (_multiSelect)
            {
                //選択状態更新
                if (box.Checked)
                {
                    // Multi-select example: checking "B" while "A" is selected gives the list [A,
                    // B] with both Target; unchecking "A" then leaves [B] and sets "A" to Unknown.
                    _selectItemList.Add(itemStr);
                    _statusDict[itemStr] = EItemStatus.Target;
                }
                else
                {
                    _selectItemList.Remove(itemStr);
                    _statusDict[itemStr] = EItemStatus.Unknown;
                }
                //状態変更
                setButtonStatus();
            }
            else
            {
                //ロック
                _lock = true;

                //新規選択だったら
                if (!_selectItemList.Contains(itemStr))
                {
                    //前回選択時のボタンのチェック解除
                    string preSelItem = _statusDict.ContainsValue(EItemStatus.Target) ? _statusDict.First(a => a.Value == EItemStatus.Target).Key : "";
                    // Single-select example: with "A" as Target, clicking "B" finds "A" as the
                    // previous item, sets it to Unknown and unchecks its button, a change this
                    // handler ignores because of the lock. It then makes [B] the selection with
                    // "B" as Target.
                    CheckBox preSelBtn = ButtonList.FirstOrDefault(a => a.Text.Equals(preSelItem));

                    //選択状態更新
                    if (_statusDict.ContainsKey(preSelItem))
                    {
                        _statusDict[preSelItem] = EItemStatus.Unknown;
                    }

                    if (preSelBtn != null)
                    {
                        preSelBtn.Checked = false;
                    }

                    _selectItemList.Clear();
                    _selectItemList.Add(itemStr);

                    //状態変更
                    _statusDict[itemStr] = EItemStatus.Target;
                    setButtonStatus();
                }
                else
                {
                    // Clicking the already selected button unchecks it, and re-checking it keeps
                    // it selected, so in single-select mode a click cannot clear the selection.
                    box.Checked = true;
                }
                //ロック解除
                _lock = false;
            }

            // Raised after both branches, including the re-check in single-select mode, with the
            // clicked box as sender.
            _checkedChangedEvent?.Invoke(sender, e);
            return;
        }
        #endregion イベントハンドラ

        #region メソッド

        /// <summary>
        /// 表示項目を更新かつロックしてイベントを発生させない
        /// </summary>
        public void UpdateDisplay(Dictionary<string, EItemStatus> statusDict, List<string> dispItemList)
        {
            // The lock covers the whole rebuild, so the Checked changes made below raise no
            // CheckedChanged. Both arguments are kept by reference, so later clicks write statuses
            // into the caller's dictionary.
            _lock = true;
            // The button count follows the item count directly, bypassing the positive-value check
            // in ButtonCount.
            _count = dispItemList.Count();
            _statusDict = statusDict;
            _itemList = dispItemList;


            reDrawButton();
            setButtonStatus();
            _selectItemList.Clear();
            foreach (var status in statusDict.Where(a => a.Value == EItemStatus.Target))
            {
                _selectItemList.Add(status.Key);
                // Every Target key must match a button text, since First throws when none does.
                ButtonList.First(a => a.Text.Equals(status.Key)).Checked = true;
            }
            _lock = false;
        }

        /// <summary>
        /// 選択状態を全て解除する
        /// </summary>
        public void ReleaseAllCheck()
        {
            // There is nothing to clear before the buttons exist.
            if (ButtonList == null)
            {
                return;
            }

            _lock = true;
            ButtonList.ForEach(a => a.Checked = false);

            // Only the statuses of selected items are reset to Unknown; other statuses, such as
            // Invalid, are left as they are.
            foreach (var item in _selectItemList)
            {
                _statusDict[item] = EItemStatus.Unknown;
            }
            setButtonStatus();

            _selectItemList.Clear();
            _lock = false;
        }

        /// <summary>
        /// ボタンに選択状態を設定
        /// </summary>
        void setSelectItemListToButton()
        {
            if (ButtonList == null)
            {
                return;
            }

            _lock = true;

            //全てのチェックを解除してから選択済みの項目をチェック
            ButtonList.ForEach(a => a.Checked = false);
            _selectItemList.ForEach(v => { ButtonList.Find(a => a.Text.Equals(v)).Checked = true; });

            // CheckedChanged is raised once for the whole update, with this control as sender,
            // even though the lock suppressed the per-button events.
            _checkedChangedEvent?.Invoke(this, new EventArgs());
            _lock = false;
        }

        /// <summary>
        /// チェックボックス作成、再配置処理
        /// </summary>
        void reDrawButton()
        {
            // Existing boxes are hidden first so that boxes beyond the new count stay hidden. They
            // remain in ButtonList and are reused if the count grows again.
            WndMsg.BeginUpdate(this);
            if (ButtonList != null)
            {
                ButtonList.ForEach(a => a.Visible = false);
            }
            else
            {
                ButtonList = new List<CheckBox>();
            }

            //フォント情報
            float fontSize = DEF_FONT_SIZE;

            for (int i = 0; i < _count; i++)
            {
                //行列算出
                int column = (i == 0) ? 0 : i % _column;
                int rowsize = i / _column;

                //設定用のボタンを取ってくる、無い場合は新規作成してフォント等の情報を入れる
                CheckBox cb = (ButtonList.Count > i) ? ButtonList[i] : new CheckBox();
                cb.Location = new Point(column * (_buttonSize.Width + _margin.Width), rowsize * (_buttonSize.Height + _margin.Height));
                cb.Size = _buttonSize;
                if (ButtonList.Count <= i)
                {
                    // Only new boxes get this font, so a reused box keeps whatever font
                    // setButtonStatus last gave it.
                    cb.Font = new Font(F_MAINTENANCETOOLFONT.LB_FNT.Name, fontSize);
                }
                cb.Text = (i < _itemList.Count) ? _itemList[i] : "";
                cb.TextAlign = ContentAlignment.MiddleCenter;
                cb.Appearance = Appearance.Button;
                // Every box is unchecked here; UpdateDisplay re-checks the Target items
                // afterwards.
                cb.Checked = false;
                cb.Visible = true;
                // Removing before adding keeps exactly one subscription on a reused box, so a
                // click runs chekedChanged once.
                cb.CheckedChanged -= chekedChanged;
                cb.CheckedChanged += chekedChanged;
                cb.Parent = panelBase;
                cb.Parent.Controls.Add(cb);
                cb.BringToFront();

                if (ButtonList.Count <= i)
                {
                    ButtonList.Add(cb);
                }
            }

            //コントロールのサイズ設定
            Size = new Size(_column * (_buttonSize.Width + _margin.Width) - _margin.Width,
                            ((_count + (_column - 1)) / _column) * (_buttonSize.Height + _margin.Height) - _margin.Height);

            // The control size set just above uses a rounded-up row count and drops the trailing
            // margin on each axis. With the defaults, 50 buttons give 10*54-4 = 536 wide and
            // ((50+9)/10)*34-4 = 166 high.
            WndMsg.EndUpdate(this);
            Invalidate();
            Refresh();
        }

        /// <summary>
        /// 各ボタンにステータスの情報をセットする
        /// </summary>
        void setButtonStatus()
        {
            // Hidden boxes beyond the current count are restyled too, and a new Font object is
            // built for each box on every call.
            ButtonList.ForEach(a =>
            {
                //対象のボタンの状態
                string itemStr = a.Text;
                // Statuses are looked up by button text, so a box whose text has no entry counts
                // as Unknown and stays enabled.
                switch (toStatus(itemStr))
                {
                    case EItemStatus.Target: //対象
                        a.Enabled = true;
                        a.Font = new Font(a.Font, FontStyle.Bold);
                        break;
                    case EItemStatus.Unknown: //不明
                    case EItemStatus.Exist: //存在する
                        a.Enabled = true;
                        a.Font = new Font(a.Font, FontStyle.Regular);
                        break;
                    // Invalid and NotExist disable the button, so it cannot be clicked.
                    default: //無効
                        a.Enabled = false;
                        a.Font = new Font(a.Font, FontStyle.Regular);
                        break;
                }
            });
            return;
        }

        /// <summary>
        /// 文字列をステータスに変換
        /// </summary>
        /// <param name="key">ステータス取得対象文字列</param>
        /// <returns>ステータス情報</returns>
        EItemStatus toStatus(string key)
        {
            // Missing keys, including the text of spare buttons, map to Unknown.
            if (!_statusDict.ContainsKey(key))
            {
                return EItemStatus.Unknown;
            }
            return _statusDict[key];
        }
        #endregion メソッド

        #region コンポーネント

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBase = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelBase
            // 
            this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBase.Location = new System.Drawing.Point(0, 0);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new System.Drawing.Size(583, 217);
            this.panelBase.TabIndex = 0;
            // 
            // SelectItemControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelBase);
            this.Font = new System.Drawing.Font(F_MAINTENANCETOOLFONT.LB_FNT.Name, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Name = "SelectItemControl";
            this.Size = new System.Drawing.Size(583, 217);
            this.ResumeLayout(false);
        }
        #endregion コンポーネント
    }
}
