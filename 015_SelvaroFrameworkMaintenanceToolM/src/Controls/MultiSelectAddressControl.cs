/*
 * Shows a grid of toggle-style check boxes, one per consecutive address number, and keeps a list
 * of the checked addresses in step with them. Layout properties (column count, button count, start
 * address, size, margin) each rebuild every button through CreateButterList, which also resizes
 * the control to fit the grid. A status dictionary sets each button's enabled state and font
 * weight, and addresses missing from it count as Unknown. Clicks rebuild the selected list from
 * the checked buttons and raise CheckedChanged, while the _isCannelUserClicked flag blocks that
 * path whenever the code sets Checked itself or undoes a click that CanUserChenged forbids.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
    /// <summary>
    ///  アドレス番号を複数選択できるコントロールです。
    /// </summary>
    public class MultiSelectAddressControl : UserControl
    {
        #region 定数一覧

        /// <summary>
        /// 許可ボタン大きさ幅最小値
        /// </summary>
        private const int MINIMUM_BUTTON_WIDTH = 9;

        /// <summary>
        /// ボタン個数既定値
        /// </summary>
        private const int DEFAULT_BUTTON_COUNT = 50;

        /// <summary>
        /// 列数既定値
        /// </summary>
        private const int DEFAULT_BUTTON_COLUMN = 10;

        /// <summary>
        /// ボタン大きさ既定値幅
        /// </summary>
        private const int DEFAULT_BUTTON_WIDTH = 50;

        /// <summary>
        /// ボタン大きさ既定値高さ
        /// </summary>
        private const int DEFAULT_BUTTON_HEIGHT = 30;

        /// <summary>
        /// ボタンマージン既定値横
        /// </summary>
        private const int DEFAULT_BUTTON_MARGIN_WIDTH = 4;

        /// <summary>
        /// ボタンマージン既定値縦
        /// </summary>
        private const int DEFAULT_BUTTON_MARGIN_HEIGHT = 4;

        /// <summary>
        /// ボタン開始時アドレス既定値
        /// </summary>
        private const int DEFAULT_BUTTON_START = 1;

        #endregion

        #region 列挙型

        /// <summary>
        /// アドレス状態
        /// </summary>
        public enum EAddressStatus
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
            /// 対象外
            /// </summary>
            Invalid,
        }

        #endregion

        #region プロパティ一覧

        /// <summary>
        /// 選択したアドレス番号のリストを取得、設定を行います。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<int> AddressList
        {
            // Returns the list instance this control holds, which Button_CheckedChanged clears and
            // refills on each user click.
            get
            {
                return _addressList;
            }
            set
            {
                // The caller's list is kept by reference, not copied, so later clicks change the
                // caller's list in place.
                _addressList = value;

                // Before the first CreateButterList (normally in Load) there are no buttons yet,
                // and the stored list is used later as each new button's starting Checked state.
                if (AddressButtonList == null) return;

                // 一瞬チェックされるのを回避する
                _isCannelUserClicked = true;

                // 全てのチェック外します
                AddressButtonList.ForEach(a =>
                {
                    // The flag is already set, so these changes return early in
                    // Button_CheckedChanged; without it, that handler would clear _addressList
                    // while the next ForEach is walking it.
                    a.Checked = false;
                });

                //チェックをつける
                _addressList.ForEach(a =>
                {
                    // Addresses with no matching button are ignored by CheckAddress.
                    CheckAddress(a);
                });

                // イベント通知
                if (_evHandler != null)
                {
                    // Raised once for the whole assignment with this control as sender, not once
                    // for each button.
                    _evHandler(this, new EventArgs());
                }

                // キャンセル解除
                _isCannelUserClicked = false;
            }
        }

        /// <summary>
        /// ボタンのアドレスステータスを変更を行います。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<int, EAddressStatus> AddressStatusDictionary
        {
            get
            {
                return _addressStatusDictionary;
            }
            set
            {
                // Stored by reference, and read again on every later rebuild.
                _addressStatusDictionary = value;

                // Before the buttons exist, the statuses are applied when CreateButterList runs.
                if (AddressButtonList == null) return;

                // アドレスステータス状態反映
                UpdateButtonsStatus();
            }
        }

        /// <summary>
        /// ボタンの列数を取得、設定を行います。
        /// </summary>
        [Category("表示")]
        [Description("ボタンの列数を設定します。")]
        public int ButtonColumn
        {
            get
            {
                return _buttonColmun;
            }
            set
            {
                // Zero or negative values are ignored, which also keeps the divisions by the
                // column count in CreateButterList from dividing by zero.
                if (0 >= value) { return; }

                // Each accepted value rebuilds all buttons at once, even while the designer is
                // loading the properties.
                _buttonColmun = value;

                // ボタンリストを生成
                CreateButterList();
            }
        }

        /// <summary>
        /// ボタンの数を取得、設定を行います。
        /// </summary>
        [Category("表示")]
        [Description("ボタンの数を設定します。")]
        public int ButtonCount
        {
            get
            {
                return _buttonCount;
            }
            set
            {
                // Zero or negative counts are ignored, so at least one button is always created.
                if (0 >= value) { return; }

                _buttonCount = value;

                // ボタンリストを生成
                CreateButterList();
            }
        }

        /// <summary>
        /// 開始アドレスを取得、設定を行います。
        /// </summary>
        [Category("表示")]
        [Description("開始アドレスを設定します。")]
        public int ButtonStart
        {
            get
            {
                return _buttonStart;
            }
            set
            {
                // Unlike the count and column setters, zero is accepted here, so numbering may
                // start at 0.
                if (0 > value) { return; }

                _buttonStart = value;

                // ボタンリストを生成
                CreateButterList();
            }
        }

        /// <summary>
        /// ボタンのサイズを取得、設定を行います。
        /// </summary>
        [Category("表示")]
        [Description("ボタンのサイズを設定します。")]
        public Size ButtonSize
        {
            get
            {
                return _buttonSize;
            }
            set
            {
                // A zero width or height passes this check; only negative sizes are rejected.
                if ((0 > value.Width) || (0 > value.Height)) { return; }

                _buttonSize = value;

                // ボタンリストを生成
                CreateButterList();
            }
        }

        /// <summary>
        /// ボタンのマージンを取得、設定を行います。
        /// </summary>
        [Category("表示")]
        [Description("ボタン間のマージンを設定します。")]
        public Size ButtonMargin
        {
            get
            {
                return _buttonMargin;
            }
            set
            {
                // Zero margins are allowed and place the buttons edge to edge.
                if ((0 > value.Width) || (0 > value.Height)) { return; }

                _buttonMargin = value;

                // ボタンリストを生成
                CreateButterList();
            }
        }

        /// <summary>
        /// アドレス操作の有効／無効を取得、設定します。
        /// true:アドレスの操作を受け付ける
        /// false:アドレスの操作を受け付けない
        /// </summary>
        [Category("動作")]
        [Description("ユーザー操作受付有無を設定します。")]
        [DefaultValue(true)]
        public bool CanUserChenged
        {
            get
            {
                return _canUserChenged;
            }
            set
            {
                // Read only when a click arrives, so changing it leaves the current checks as they
                // are.
                _canUserChenged = value;
            }
        }

        /// <summary>
        /// 表示されるボタンのリストを取得、設定します。
        /// </summary>
        private List<CheckBox> AddressButtonList
        {
            get
            {
                return _addressButtonList;
            }
            set
            {
                _addressButtonList = value;
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// アドレス選択が変更されたことを通知します。
        /// </summary>
        [Category("プロパティ変更")]
        [Description("アドレス選択が変更されたときに発生します。")]
        public event EventHandler CheckedChanged
        {
            // Adds the handler with a compare-and-swap loop: it builds the combined delegate from
            // the value it read, and if another thread changed _evHandler in the meantime, it
            // retries with the new value.
            add
            {
                EventHandler current = _evHandler;
                EventHandler eventHandler;
                do
                {
                    eventHandler = current;
                    EventHandler newValue = (EventHandler)Delegate.Combine(eventHandler, value);
                    // CompareExchange writes newValue only if _evHandler still equals
                    // eventHandler, and always returns the value it found there.
                    current = System.Threading.Interlocked.CompareExchange(ref _evHandler, newValue, eventHandler);
                }
                while (current != eventHandler);
            }
            // Same retry loop as add, using Delegate.Remove; removing a handler that was never
            // added leaves the delegate as it is.
            remove
            {
                EventHandler current = _evHandler;
                EventHandler eventHandler;
                do
                {
                    eventHandler = current;
                    EventHandler newValue = (EventHandler)Delegate.Remove(eventHandler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _evHandler, newValue, eventHandler);
                }
                while (current != eventHandler);
            }
        }

        #endregion

        #region プライベートフィールド

        /// <summary>
        /// 選択アドレス番号リスト
        /// </summary>
        private List<int> _addressList;

        /// <summary>
        /// アドレスステータスリスト
        /// </summary>
        private Dictionary<int, EAddressStatus> _addressStatusDictionary;

        /// <summary>
        /// キャンセル済みユーザークリックか
        /// </summary>
        private volatile bool _isCannelUserClicked;

        /// <summary>
        /// ボタンの列数
        /// </summary>
        private int _buttonColmun;

        /// <summary>
        /// ボタンの数
        /// </summary>
        private int _buttonCount;

        /// <summary>
        /// アドレス開始ボタン
        /// </summary>
        private int _buttonStart;

        /// <summary>
        /// ボタンのサイズ
        /// </summary>
        private Size _buttonSize;

        /// <summary>
        /// ボタンのマージン
        /// </summary>
        private Size _buttonMargin;

        /// <summary>
        /// ボタンの操作を受付のフラグ
        /// </summary>
        private bool _canUserChenged;

        /// <summary>
        /// ボタンリスト
        /// </summary>
        private List<CheckBox> _addressButtonList;

        /// <summary>
        /// 通知するイベント
        /// </summary>
        private EventHandler _evHandler;

        #endregion

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        public MultiSelectAddressControl()
        {
            // Creates the panel and hooks Load; no buttons exist until Load or a layout property
            // setter calls CreateButterList.
            InitializeComponent();

            // ボタンの操作を受付化
            CanUserChenged = true;

            _isCannelUserClicked = false;
            _evHandler = null;

            // Default layout is 50 buttons in 10 columns, numbered from 1, each 50x30 with a
            // 4-pixel gap.
            _buttonColmun = DEFAULT_BUTTON_COLUMN;
            _buttonCount = DEFAULT_BUTTON_COUNT;
            _buttonStart = DEFAULT_BUTTON_START;
            _buttonMargin = new Size(DEFAULT_BUTTON_MARGIN_WIDTH, DEFAULT_BUTTON_MARGIN_HEIGHT);
            _buttonSize = new Size(DEFAULT_BUTTON_WIDTH, DEFAULT_BUTTON_HEIGHT);

            // Empty collections keep the ForEach and ContainsKey calls from failing before a
            // caller assigns values.
            _addressList = new List<int>();
            _addressStatusDictionary = new Dictionary<int, EAddressStatus>();
        }

        /// <summary>
        /// ページロードイベント処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void MaintenanceBreastFeedAddressButton_Load(object sender, EventArgs e)
        {
            // ボタンリストを生成
            CreateButterList();
        }

        /// <summary>
        /// ボタンをチェックしたときのイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            // 一瞬チェックされるのを回避する
            if (_isCannelUserClicked) { return; }

            // ユーザー操作を受け付けない場合は元に戻す
            if (!CanUserChenged)
            {
                // 一瞬チェックされるのを回避する
                _isCannelUserClicked = true;
                (sender as CheckBox).Checked = !(sender as CheckBox).Checked;
                // Cleared right after the undo so that later real clicks are handled again.
                _isCannelUserClicked = false;
                // A forbidden click changes neither the list nor listeners.
                return;
            }

            // 選択アドレスをクリア
            _addressList.Clear();
            // Rebuilt from every checked button in creation order, so the list comes out in
            // ascending address order; the text parses because it was set from address.ToString().
            AddressButtonList.FindAll(a => a.Checked).ForEach(a =>
            {
                // 現時点で選択しているアドレスリストを更新
                _addressList.Add(int.Parse(a.Text));
            });

            // イベント通知
            if (_evHandler != null)
            {
                // Forwards the clicked check box as sender, unlike the AddressList setter, which
                // passes this control.
                _evHandler(sender, e);
            }
        }

        /// <summary>
        /// 全てのアドレスを選択状態にします。
        /// </summary>
        public void SelectAll()
        {
            // Only addresses that are in the status dictionary with status Target get checked;
            // buttons whose address has no entry stay as they are.
            foreach (var addressStatus in _addressStatusDictionary)
            {
                // Buttons are matched by the int stored in Tag, which equals the address shown in
                // the text.
                CheckBox button = AddressButtonList.Find(a => (int)a.Tag == addressStatus.Key);
                // Each change here goes through Button_CheckedChanged, so the list is rebuilt and
                // the event is raised once for each newly checked button.
                if ((button != null) && (EAddressStatus.Target == addressStatus.Value)) { button.Checked = true; }
            }
        }

        /// <summary>
        /// ボタンリストの生成を行います。
        /// </summary>
        private void CreateButterList()
        {
            // 描画処理を停止
            WndMsg.BeginUpdate(this);

            // 既存のボタンがDesigner上で配置されているかもしれないので、消しておく
            if (AddressButtonList != null)
            {
                // Old buttons are hidden; the new list replaces them below.
                AddressButtonList.ForEach(a =>
                {
                    a.Visible = false;
                });
            }

            // ボタンリストを生成
            AddressButtonList = new List<CheckBox>();

            // 生成
            float buttonFontSize = MINIMUM_BUTTON_WIDTH;
            // Example with 10 columns, start 1 and 50x30 buttons with 4-pixel margins: i = 13
            // gives x = 3 and y = 1, so the address is 14 and the location is (162, 34).
            for (int i = 0; i < _buttonCount; i++)
            {
                // 列数を求める
                int x = (i == 0) ? 0 : i % _buttonColmun;
                // Integer division gives the row; the column comes from i modulo the column count,
                // where i = 0 also gives 0.
                int y = i / _buttonColmun;
                // Works out to i + _buttonStart, so the addresses run consecutively from the start
                // value.
                int address = (y * _buttonColmun) + x + _buttonStart;

                // ボタン生成
                CheckBox button = new CheckBox();

                // ボタンの位置
                button.Location = new Point(x * (_buttonSize.Width + _buttonMargin.Width), y * (_buttonSize.Height + _buttonMargin.Height));

                // ボタンの大きさ
                button.Size = _buttonSize;

                // ボタンのフォント
                button.Font = new Font("", buttonFontSize);

                // ボタンの表示テキスト
                button.Text = address.ToString();

                // ボタンのテキストの位置
                button.TextAlign = ContentAlignment.MiddleCenter;

                // ボタンの形
                button.Appearance = Appearance.Button;

                // ボタンのチェック状態
                button.Checked = _addressList.Contains(address);

                // ボタンのアドレス
                button.Tag = address;

                // チェック状態が変更されてイベント
                button.CheckedChanged += Button_CheckedChanged;

                // ペインの設定

                button.Parent = panel;
                button.Parent.Controls.Add(button);
                // Puts the new button at the top of the panel's z-order.
                button.BringToFront();

                // ボタンリストに追加
                AddressButtonList.Add(button);
            }

            // アドレスステータス状態反映
            UpdateButtonsStatus();

            // コントロールのサイズ変更
            this.Size = new Size(
                (_buttonColmun * (_buttonSize.Width + _buttonMargin.Width)) - _buttonMargin.Width,
                ((_buttonCount + (_buttonColmun - 1)) / _buttonColmun) * (_buttonSize.Height + _buttonMargin.Height) - _buttonMargin.Height);

            // 描画処理を再開
            WndMsg.EndUpdate(this);

            // メインにも通知
            this.Invalidate();
            // Forces an immediate repaint once the matching WndMsg.EndUpdate call has run.
            this.Refresh();
        }

        /// <summary>
        /// ボタンのステータス更新を行います。
        /// </summary>
        private void UpdateButtonsStatus()
        {
            // Applies statuses to the current buttons, and runs both after a rebuild and whenever
            // the dictionary is replaced.
            AddressButtonList.ForEach(b =>
            {
                int address = int.Parse(b.Text);
                // Addresses missing from the dictionary come back as Unknown, so such buttons stay
                // enabled and regular.
                switch (GetAddressStatus(address))
                {
                    case EAddressStatus.Target:
                        b.Enabled = true;
                        // A new font is built from the button's current font, keeping its size and
                        // changing only the style.
                        b.Font = new Font(b.Font, FontStyle.Bold);
                        break;
                    case EAddressStatus.Unknown:
                        b.Enabled = true;
                        b.Font = new Font(b.Font, FontStyle.Regular);
                        break;
                    case EAddressStatus.Invalid:
                        // Disabled buttons can't be clicked, but AddressList can still check them.
                        b.Enabled = false;
                        b.Font = new Font(b.Font, FontStyle.Regular);
                        break;
                    // Reached only by values outside the three named members, for example an int
                    // cast to the enum; such buttons are disabled.
                    default:
                        b.Enabled = false;
                        b.Font = new Font(b.Font, FontStyle.Regular);
                        break;
                }
            });
        }

        /// <summary>
        /// アドレスにチェックをつけます。
        /// </summary>
        /// <param name="address">アドレス</param>
        private void CheckAddress(int address)
        {
            // Finds the first button whose text parses to the address; with consecutive numbering
            // there is at most one match.
            CheckBox button = AddressButtonList.Find(a => (int.Parse(a.Text) == address));
            // Setting Checked here raises Button_CheckedChanged, which the AddressList setter
            // silences with its flag.
            if (button != null) { button.Checked = true; }
        }

        /// <summary>
        /// アドレスの状態を取得します。
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <returns>アドレスの状態</returns>
        private EAddressStatus GetAddressStatus(int address)
        {
            // ContainsKey guards the indexer, which would throw for a missing key.
            if (_addressStatusDictionary.ContainsKey(address)) {
                return _addressStatusDictionary[address];
            }

            return EAddressStatus.Unknown;
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ボタンを配置するパネル
        /// </summary>
        private System.Windows.Forms.Panel panel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose(), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(583, 217);
            this.panel.TabIndex = 0;
            // 
            // MultiSelectAddressControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Name = "MultiSelectAddressControl";
            this.Size = new System.Drawing.Size(583, 217);
            this.Load += new System.EventHandler(this.MaintenanceBreastFeedAddressButton_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
