/*
 * Runs a dialog for editing up to fifteen threshold settings, one ThresholdSettingCtrl row each,
 * held in a flow panel. Initialize must be called after construction: it builds the rows, wires
 * their events and stores the item list and compensation data that later lookups read. One row at
 * a time is active; entering a row or changing its attribute rebuilds the calculation-item buttons
 * from the items that ValidComb lets through, and those buttons append words to the active row.
 * UpdateData loads existing settings into the rows, and the OK button reads them back into
 * ThresholdItems or reports which rows failed.
 */
using RefrigerantCircuitDiagramLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 閾値設定フォーム
    /// </summary>
    public class ThresholdSettingForm : Form
    {
        #region 定数
        public const int TABLE_NO_COMPITEM = 254;
        /// <summary>要素数</summary>
        public const int THRESHOLD_ITEM_NUM = 15;
        #endregion

        #region メンバ定義
        /// <summary>管理値リスト</summary>
        private IEnumerable<MonitorItemInfo> m_itemInfoList;

        /// <summary>表示データの補正値</summary>

        private DispPatternInfo m_compensation;

        /// <summary>
        /// 閾値設定リスト
        /// </summary>
        public List<MonitorThresholdItem> ThresholdItems
        {
            // Returns the live list, not a copy. It is rebuilt by btnOk_Click and by UpdateData,
            // so read it after the dialog closes with OK.
            get { return this.m_thresholdItems; }
        }

        /// <summary>
        /// 閾値設定リスト
        /// </summary>
        private List<MonitorThresholdItem> m_thresholdItems = new List<MonitorThresholdItem>();

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ThresholdSettingForm()
        {
            // Creates only the designer controls; the threshold rows do not exist until Initialize
            // runs.
            this.InitializeComponent();
        }

        /// <summary>
        ///  初期化処理
        /// </summary>
        /// <param name="itemList">管理値リスト</param>
        /// <param name="compensation">表示データの補正値</param>
        /// <param name="table">変換テーブル</param>
        internal void Initialize(IEnumerable<MonitorItemInfo> itemList, 
            DispPatternInfo compensation,
            MonConvTable table, 
            IEnumerable<MonitorCalcItem> calcItems)
        {
            // Rows are numbered from 1, so row i matches the 1-based numbers that btnOk_Click
            // reports in its error message.
            for (int i = 1; i <= THRESHOLD_ITEM_NUM; i++)
            {
                ThresholdSettingCtrl c = new ThresholdSettingCtrl(i, itemList, compensation, table, calcItems);
                // Enter switches the active row; see Control_Enter.
                c.Enter += this.Control_Enter;
                // Lets a row rebuild the calculation buttons and its own item data when its
                // attribute changes.
                c.UpdateAttributeEvent += this.UpdateAttributeEventHandler;
                m_flowLayoutPanel1.Controls.Add(c);
            }

            //計算管理値挿入ボタン
            m_calcControl.ItemClickEvent += this.CalcClick;

            m_calcControl.Initialize(this);

            // Stored for GetComBoboxItemString and ValidComb, which dereference both fields, so no
            // attribute lookup may run before this point.
            m_itemInfoList = itemList;
            m_compensation = compensation;

            // Gives focus to the first row; this needs the loop above to have added at least one
            // row.
            this.ActiveControl = m_flowLayoutPanel1.Controls[0];
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>
        /// フォームロード時に入力欄をセットアップする
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            bool is_first = false;
            // The first row becomes active and the rest are shown inactive. Only the calculation
            // buttons are built for it here (setItemCtrl false), and m_activeCtrl is set so that
            // later Enter events can deactivate it.
            foreach (ThresholdSettingCtrl c in this.m_flowLayoutPanel1.Controls.OfType<ThresholdSettingCtrl>())
            {
                if (!is_first)
                {
                    c.SetActive();
                    this.UpdateSelectItem(c.SelectAttr, c.IsNumberCompare, false);
                    is_first = true;
                    m_activeCtrl = c;
                }
                else
                {
                    c.SetInactive();
                }
            }
        }

        /// <summary>
        /// コントロール獲得時
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            // Null only when Enter fires before OnLoad has chosen a first row.
            if (this.m_activeCtrl != null)
            {
                this.m_activeCtrl.SetInactive();
            }

            this.m_activeCtrl = sender as ThresholdSettingCtrl;
            this.m_activeCtrl.SetActive();
            // Calls the Core method directly, so the buttons are rebuilt even while m_isUpdating
            // is set. The row's own item data is left alone.
            this.UpdateSelectItemCore(this.m_activeCtrl.SelectAttr, this.m_activeCtrl.IsNumberCompare, false);
        }

        /// <summary>
        /// 式エリアに単語を追加する
        /// </summary>
        private void AddWord(string word, bool isNumberItem)
        {
            if (this.m_activeCtrl == null)
            {
                return;
            }

            // The second argument is the inverse of the button's number flag.
            this.m_activeCtrl.AddExpression(word, !isNumberItem);
        }

        /// <summary>
        /// 「決定」ボタンクリック
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.m_thresholdItems.Clear();

            // Holds the 1-based numbers of rows whose GetSettingData threw. A null result means
            // the row is skipped, not that it failed.
            List<int> error_list = new List<int>();
            int num = 1;
            foreach (ThresholdSettingCtrl c in this.m_flowLayoutPanel1.Controls.OfType<ThresholdSettingCtrl>())
            {
                try
                {
                    MonitorThresholdItem thres = c.GetSettingData();
                    if (thres != null)
                    {
                        this.m_thresholdItems.Add(thres);
                    }
                }
                catch
                {
                    error_list.Add(num);
                }
                num++;
            }

            // When any row fails, the dialog stays open and the list holds only the rows that read
            // cleanly. The plural or singular message is chosen by count, e.g. rows 2 and 5 give
            // "2 , 5" in the plural text.
            if (error_list.Count > 0)
            {
                MessageBox.Show(string.Format(error_list.Count > 1 ? Properties.Resources.ThresholdSettingForm_HighlightError_Message_Are : Properties.Resources.ThresholdSettingForm_HighlightError_Message_Is, string.Join(" , ", error_list)));
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 「キャンセル」ボタンクリック
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 既存設定の反映
        /// </summary>
        /// <param name="settings">閾値設定</param>
        public void UpdateData(IEnumerable<MonitorThresholdItem> settings)
        {
            int num = 0;
            // While this flag is set, UpdateSelectItem returns at once, so attribute events raised
            // while rows are filled do not rebuild the buttons or item data.
            m_isUpdating = true;

            this.m_thresholdItems.Clear();

            foreach (ThresholdSettingCtrl c in this.m_flowLayoutPanel1.Controls.OfType<ThresholdSettingCtrl>())
            {
                // Settings fill rows in order. Rows past the end of settings are cleared, and
                // settings past the row count are dropped: with 3 settings, rows 1–3 are filled
                // and rows 4–15 cleared.
                if (num < settings.Count())
                {
                    MonitorThresholdItem attr = settings.Skip(num).Take(1).First();
                    c.UpdateData(attr, GetComBoboxItemString(attr.TableAttr, attr.IsNumberComp));
                    this.m_thresholdItems.Add(attr);
                }
                else
                {
                    c.ClearData();
                }
                num++;
            }
            m_isUpdating = false;
        }
        /// <summary>
        /// 一覧の連携作成
        /// </summary>
        /// <param name="attr">テーブル属性名</param>
        /// <param name="isNumberItem">数値項目か</param>
        /// <param name="setItemCtrl">連携直すもの</param>
        private void UpdateSelectItem(string attr, bool isNumberItem, bool setItemCtrl = true)
        {
            // Skipped while UpdateData is filling rows; Control_Enter calls the Core method
            // instead to bypass this check.
            if (m_isUpdating)
            {
                return;
            }

            this.UpdateSelectItemCore(attr, isNumberItem, setItemCtrl);
        }

        /// <summary>
        /// 一覧の連携作成
        /// </summary>
        /// <param name="attr">テーブル属性名</param>
        /// <param name="isNumberItem">数値項目か</param>
        /// <param name="setItemCtrl">連携直すもの</param>
        private void UpdateSelectItemCore(string attr, bool isNumberItem, bool setItemCtrl)
        {
            IEnumerable<CompItemData> itemList = new List<CompItemData>();
            // A blank attribute yields an empty list, so the buttons and item data are cleared
            // rather than looked up.
            if (!attr.Trim().Equals(""))
            {
                itemList = this.GetComBoboxItemString(attr, isNumberItem);
            }

            List<string> list = null;
            // For non-number items, list stays null and is passed that way to MakeItemButtons.
            if (isNumberItem)
            {
                var l = itemList.ToList();
                // Only for the COMPITEM attribute, names containing the given text are dropped
                // from the buttons. The full itemList, those names included, still goes to the
                // active row below.
                if (attr.Equals("COMPITEM"))
                {
                    l = l.Where(p => !p.ItemName.Contains("システム")).ToList();
                }
                list = l.Select(p => p.ItemName).ToList();
            }

            //後で作成でも処理可能
            this.m_calcControl.MakeItemButtons(list);

            if (setItemCtrl)
            {
                // Requires m_activeCtrl to be set. With setItemCtrl true it is called only from
                // row attribute events, after OnLoad has set it.
                this.m_activeCtrl.SetItemData(itemList);
            }
        }

        /// <summary>
        /// 指定した属性から単語リスト（すべてのテーブル）を返す
        /// </summary>
        private List<CompItemData> GetComBoboxItemString(string attr, bool isNumberItem)
        {
            List<CompItemData> itemList = new List<CompItemData>();

            // Merges items from every table whose attribute equals attr, skipping tables numbered
            // 255. Each item is kept only if ValidComb accepts it.
            foreach (var c in this.m_itemInfoList.Where(x => x.ConvTableAttribute == attr))
            {
                if (c.ConvTableNo != 255)
                {
                    foreach (var item in c.Items)
                    {
                        if (ValidComb(c.ConvTableAttribute, c.ConvTableNo, item.Value.ItemNo, item.Value.ItemName, isNumberItem))
                        {
                            itemList.Add(new CompItemData(c.ConvTableNo, item.Value.ItemNo, item.Value.ItemName, item.Value.PosY, item.Value.PosX));
                        }
                    }
                }
            }
            // Orders by CompItemData's own comparison, so the result does not depend on the order
            // tables appear in the item list.
            itemList.Sort();

            return itemList;
        }

        /// <summary>
        /// 指定した属性の単語が使えるかチェック
        /// </summary>
        /// <param name="attr">属性</param>
        /// <param name="tbl">テーブル番号</param>
        /// <param name="item">項目番号</param>
        /// <param name="name">項目名称</param>
        /// <param name="isNumberItem"> true:数値項目のみ  false:数値以外の項目のみ</param>
        /// <returns>true:使用可</returns>
        private bool ValidComb(string attr, int tbl, int item, string name, bool isNumberItem)
        {
            // 補正テーブルにテーブルがない
            if (!m_compensation.Dict.ContainsKey(attr))
            {
                // Any lookup level missing (attribute, table number, then item number) rejects the
                // item before the name is checked.
                return false;
            }

            // 補正テーブルに補正テーブル属性がない
            if (!m_compensation.Dict[attr].ContainsKey(tbl))
            {
                return false;
            }
            if (!m_compensation.Dict[attr][tbl].ContainsKey(item))
            {
                return false;
            }

            // Items with a null or blank name are rejected.
            if (name == null || name.Trim().Equals(""))
            {
                return false;
            }

            // 数値項目
            int value = m_compensation.Dict[attr][tbl][item];
            // Each known item goes to exactly one group: a compensation value of 0 counts as a
            // number item, and any other value counts as a non-number item. For example, value 0
            // passes when isNumberItem is true and fails when it is false.
            if (isNumberItem)
            {
                return value == 0;
            }
            else
            {
                return value != 0;
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThresholdSettingForm));
            this.button1 = new System.Windows.Forms.Button();
            this.ModuleBoard = new System.Windows.Forms.Label();
            this.Item = new System.Windows.Forms.Label();
            this.Condition = new System.Windows.Forms.Label();
            this.m_flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.No = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_calcControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor.SelectCalcItemCtrl();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ModuleBoard
            // 
            resources.ApplyResources(this.ModuleBoard, "ModuleBoard");
            this.ModuleBoard.Name = "ModuleBoard";
            // 
            // Item
            // 
            resources.ApplyResources(this.Item, "Item");
            this.Item.Name = "Item";
            // 
            // Condition
            // 
            resources.ApplyResources(this.Condition, "Condition");
            this.Condition.Name = "Condition";
            // 
            // m_flowLayoutPanel1
            // 
            resources.ApplyResources(this.m_flowLayoutPanel1, "m_flowLayoutPanel1");
            this.m_flowLayoutPanel1.Name = "m_flowLayoutPanel1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // No
            // 
            resources.ApplyResources(this.No, "No");
            this.No.Name = "No";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.No);
            this.panel2.Controls.Add(this.ModuleBoard);
            this.panel2.Controls.Add(this.Item);
            this.panel2.Controls.Add(this.m_flowLayoutPanel1);
            this.panel2.Controls.Add(this.Condition);
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnOk);
            this.panel3.Controls.Add(this.button1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // m_calcControl
            // 
            resources.ApplyResources(this.m_calcControl, "m_calcControl");
            this.m_calcControl.Name = "m_calcControl";
            // 
            // ThresholdSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.m_calcControl);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThresholdSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OnLoad);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void UpdateAttributeEventHandler(string attr, bool isNumberItem)
        {
            // Called when a row's attribute changes; rebuilds the buttons and the active row's
            // item list, unless UpdateData is running.
            this.UpdateSelectItem(attr, isNumberItem, true);
        }

        private void CalcClick(string word, bool isNumberItem)
        {
            // Forwards a calculation-button click to the active row's expression.
            this.AddWord(word, isNumberItem);
        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label ModuleBoard;
        private System.Windows.Forms.Label Item;
        private System.Windows.Forms.Label Condition;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label No;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private FlowLayoutPanel m_flowLayoutPanel1;
        #endregion

        /// <summary>
        /// コントロール
        /// </summary>
        private ThresholdSettingCtrl m_activeCtrl;
        /// <summary>
        /// Set only for the duration of UpdateData's loop.
        /// </summary>
        private bool m_isUpdating;
        /// <summary>
        /// Built by the designer, then wired and initialized in Initialize; its buttons are rebuilt
        /// by UpdateSelectItemCore.
        /// </summary>
        private SelectCalcItemCtrl m_calcControl;
        private Label label1;
    }
}
