/*
 * Provides one row of a calculation-item editor: an enable check box, a name, a source-attribute
 * combo and a formula text box, together with the CompItemData items whose names may appear inside
 * the formula. The host builds the row from its number and the attribute list, loads a saved
 * MonitorCalcItem through UpdateData, adds formula text through AddExpression, and reads the row
 * back with GetSettingData. Formulas refer to items by name between the start and end delimiters.
 * GetCondItemList gives every item a letter mark, GetConvExpression rewrites the text into those
 * marks, and the parser turns the marks back into Values through ConvValue. A row whose attribute
 * or formula cannot be mapped is loaded read-only and saved as text, without parsed data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;

// 項目演算設定、演算式設定ユーザーコントロール
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 項目演算設定操作ユーザーコントロール
    /// 演算式設定コントロール(OpeMonCalcHalfCtrl)の下部に配置して1セットの表示を行う
    /// </summary>
    public partial class CalcSettingCtrl : UserControl
    {
        #region デリゲート、イベント

        /// <summary>項目演算コンボ種別変更イベントデリゲート</summary>
        /// <param name="attr">コンボ変更時の選択属性</param>
        public delegate void UpdateAttributeEventHandler(string attr);

        /// <summary>項目演算コンボ種別変更イベント</summary>
        public event UpdateAttributeEventHandler UpdateAttributeEvent;

        #endregion

        #region プロパティ

        /// <summary>
        /// Set only in the numbered constructor, which also shows it in lblNo.
        /// </summary>
        int mNo;
        /// <summary>ユーザーコントロール番号</summary>
        public int No
        {
            get { return mNo; }
            private set { mNo = value; }
        }

        /// <summary>項目コンボで選択した属性</summary>
        public string SelectAttr
        {
            get
            {
                // With no selection an empty string is returned instead of attempting the cast
                // below; SelectedIndexChanged passes this empty string to listeners after
                // ClearData.
                if (cmbItems.SelectedIndex < 0)
                    return "";
                // Every combo entry is a cmbItemData, so the stored TableAttr is returned rather
                // than the displayed name.
                return ((cmbItemData)(cmbItems.SelectedItem)).TableAttr;
            }
        }

        /// <summary>
        /// Set only by ShowAsPresetItem and never reset in this class, not even by ClearData.
        /// </summary>
        bool m_edit;        //プリセット項目フラグ
        /// <summary>プリセットの場合、編集不可フラグ</summary>
        public bool IsPresetItem
        {
            get { return m_edit; }
        }

        #endregion

        #region 内部クラス

        /// <summary>項目コンボ表示データ情報クラス</summary>
        class cmbItemData
        {
            string mTableAttr;
            string mDispAttr;

            /// <summary>元属性</summary>
            public string TableAttr
            {
                get { return mTableAttr; }
                private set { mTableAttr = value; }
            }
            /// <summary>変換属性</summary>
            public string DispAttr
            {
                get { return mDispAttr; }
                private set { mDispAttr = value; }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="tableAttr">元属性</param>
            /// <param name="dispAttr">変換属性</param>
            public cmbItemData(string tableAttr, string dispAttr)
            {
                TableAttr = tableAttr;
                DispAttr = dispAttr;
            }

            /// <summary>
            /// 文字列変換用メソッド
            /// (被演算項目コンボの表示に使用)
            /// </summary>
            /// <returns>変換属性</returns>
            public override string ToString()
            {
                // The combo displays entries through ToString, so users see the display name while
                // TableAttr stays available to SelectAttr.
                return DispAttr;
            }
        }

        #endregion

        #region 変数

        /// <summary>アクティブ状態フラグ</summary>
        bool m_active = true;
        /// <summary>被演算項目コンボのベース項目数</summary>
        int m_itemBaseCount;

        /// <summary>演算項目データディクショナリ</summary>
        /// <remarks>演算式記号とコンポ情報のディクショナリ</remarks>
        Dictionary<string, CompItemData> mItemDataDic;

        /// <summary>更新時の入力データ</summary>
        MonitorCalcItem mCalcData;

        #endregion

        #region コンストラクタ

        /// <summary>コンストラクタ</summary>
        public CalcSettingCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// 機器情報の設定が可能なアイテムを項目コンボに表示する
        /// </summary>
        /// <param name="no">コントロール番号</param>
        /// <param name="items">機器生成可能な変換項目リスト</param>
        public CalcSettingCtrl(int no, IEnumerable<MonitorItemInfo> items) : this()
        {
            No = no;    //コントロール番号
            lblNo.Text = no.ToString();

            //コンボボックスに項目表示
            foreach (var attrData in NodeData.NodeParentData.m_dispNameList)
            {
                // Entries keep the order of the display-name list, and only attributes that some
                // given item converts to are added; an empty items sequence leaves the combo
                // empty.
                if (items.Any(a => a.ConvTableAttribute.Equals(attrData.Key)))
                {
                    cmbItems.Items.Add(new cmbItemData(attrData.Key, attrData.Value));
                }
            }
            // Starts empty and is refilled by UpdateData or SetItemData; ConvValue and
            // GetSettingData read it.
            mItemDataDic = new Dictionary<string, CompItemData>();  //演算項目ディクショナリ初期化

            // Entries at or beyond this index were appended later by UpdateData for attributes not
            // offered here; ClearData removes them and keeps the constructor's entries.
            m_itemBaseCount = cmbItems.Items.Count;
            m_edit = false;

            //マウスホイール抑止
            cmbItems.MouseWheel += new MouseEventHandler(cmbItems_MouseWheel);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>項目コンボ入替イベント</summary>
        /// <param name="sender">object型</param>
        /// <param name="e">EventArgs型</param>
        void cmbItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every index change, including those UpdateData and ClearData make in code,
            // so the formula is wiped whenever the attribute changes and listeners get the new
            // attribute, or an empty string when nothing is selected.
            tbxCalcStr.Text = "";   //演算式初期化
            // イベント呼出し元に項目コンボ変更を通知
            UpdateAttributeEvent?.Invoke(SelectAttr);
        }

        /// <summary>マウスホイール回避イベント</summary>
        /// <param name="sender">スクロールされたコントロールを示すObject</param>
        /// <param name="e">マウスボタンの状態に関する各データ HandledイベントプロパティをTrueに設定</param>
        void cmbItems_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>入力クリアボタンクリックイベント</summary>
        /// <param name="sender">object型</param>
        /// <param name="e">EventArgs型</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearData();
        }

        #endregion

        #region 内部メソッド

        /// <summary>
        /// 入力データ更新
        /// </summary>
        /// <param name="data">入力データ</param>
        /// <param name="itemDataList">コントロールに配置されている変換項目リスト</param>
        public void UpdateData(MonitorCalcItem data, IEnumerable<CompItemData> itemDataList)
        {
            mCalcData = data;
            // Each load starts active; the steps below turn it off when the attribute or the
            // formula cannot be represented.
            m_active = true;
            //各コンポに反映
            chkEnable.Checked = data.Enable;                // チェックボックス
            tbxName.Text = data.Name;                       // 項目名
            // i ends at the matching entry's index, or at Items.Count when none matches; e.g. with
            // three entries and no match, i is 3 and the new entry is appended at index 3.
            int i = 0;
            // プリセット項目にない属性の場合は新規追加する
            foreach (var item in cmbItems.Items.OfType<cmbItemData>())
            {
                if (item.TableAttr.Equals(data.TableAttr))
                    break;
                i++;
            }
            if (cmbItems.Items.Count <= i)
                cmbItems.Items.Add(new cmbItemData(data.TableAttr, (NodeData.NodeParentData.GetDispTableAttr(data.TableAttr))));  // 項目
            // Any attribute at or past the base count makes the row read-only, whether it was just
            // appended or left over from an earlier load; with base count 3 and i = 3, m_active
            // turns false.
            if (m_itemBaseCount <= i)
                m_active = false;
            // Selecting raises SelectedIndexChanged, which empties tbxCalcStr, so the formula must
            // be written after this line or it would be lost.
            cmbItems.SelectedIndex = i;                     // 項目
            tbxCalcStr.Text = data.DispValue;               // 演算式
            //演算式データ生成
            mItemDataDic.Clear();   // ディクショナリクリア
            // The marks are built before the stored formula is converted so every item name can be
            // looked up; an empty result means an unknown name or text that breaks the formula
            // rules.
            mItemDataDic = GetCondItemList(itemDataList);
            if (GetConvExpression(tbxCalcStr.Text.Trim(), mItemDataDic).Equals(""))
            {
                m_active = false;
            }

            // Only the editing fields are locked; the enable check box and the clear button stay
            // usable on a read-only row.
            tbxName.Enabled = m_active;
            cmbItems.Enabled = m_active;
            tbxCalcStr.Enabled = m_active;
        }

        /// <summary>
        /// プリセット項目として表示
        /// </summary>
        public void ShowAsPresetItem()
        {
            // Unlike the lock in UpdateData, this also hides the clear button, and the preset flag
            // it sets stays for the life of the control.
            tbxName.Enabled = false;
            cmbItems.Enabled = false;
            tbxCalcStr.Enabled = false;
            btnClear.Visible = false;
            m_edit = true;
        }

        /// <summary>
        /// 表示初期化
        /// </summary>
        public void ClearData()
        {
            // Returns the row to a fresh editable state; the preset flag is left as it is.
            chkEnable.Checked = true;
            tbxName.Text = "";
            // Clearing the selection raises SelectedIndexChanged when one existed, which sends an
            // empty attribute to listeners.
            cmbItems.SelectedIndex = -1;
            tbxCalcStr.Text = "";

            tbxName.Enabled = true;
            cmbItems.Enabled = true;
            tbxCalcStr.Enabled = true;
            m_active = true;
            // 項目コンボのベース項目数以降に一度でも追加されたデータは最大値まで削除。
            for (int i = cmbItems.Items.Count - 1; i >= m_itemBaseCount; i--)
            {
                // Removing from the end down to the base count keeps the remaining indexes stable
                // during the loop.
                cmbItems.Items.RemoveAt(i);
            }
        }

        /// <summary>
        /// コントロールに表示されているデータを取得
        /// </summary>
        /// <param name="kind">統計結果種別</param>
        /// <param name="no">選択タブに配置されている何番目のデータなのか</param>
        /// <returns>表示されているデータ</returns>
        public MonitorCalcItem GetSettingData(MonitorCalcItem.eKind kind, int no)
        {
            // Null marks an incomplete row: blank name, no selected attribute or blank formula.
            if (tbxName.Text.Trim().Equals("") || cmbItems.Text.Equals("") || tbxCalcStr.Text.Trim().Equals(""))
                return null;

            // A read-only row returns null calculation data but keeps its formula text, so text
            // that could not be mapped is saved unchanged.
            if (m_active)
            {
                // Item names become their marks, e.g. a reference to the item named Temp with mark
                // a, followed by *2, becomes a*2.
                string expression = GetConvExpression(tbxCalcStr.Text.Trim(), mItemDataDic);        //演算式表示データ作成
                CalcValueBase calcValue = ExpressionParser<CalcValueBase, plus, minus, multiply, divide>.
                    Parse(ConvValue, expression);                                                     // 演算式データ生成
                // ConvValue is passed to the parser as the operand converter, which ties each mark
                // to the selected attribute.
                return new MonitorCalcItem(kind, no, chkEnable.Checked, SelectAttr,
                tbxName.Text, calcValue, tbxCalcStr.Text, null);
            }
            return new MonitorCalcItem(kind, no, chkEnable.Checked, SelectAttr,
                tbxName.Text, null, tbxCalcStr.Text, null);
        }

        /// <summary>
        /// 数値以外を記号に変換した演算式を作成する
        /// （演算式設定画面の演算式⇒演算式データ生成処理に使用）
        /// </summary>
        /// <param name="strTaget">演算式</param>
        /// <param name="condMark">演算式で使用出来る演算記号リスト</param>
        /// <returns>演算式</returns>
        public static string GetConvExpression(string strTaget, Dictionary<string, CompItemData> condMark)
        {
            // brac is true while inside a delimited item name, strSearch collects that name, and
            // anyProg counts the references already converted.
            string strOrg = strTaget;
            string strConv = "";
            string strSearch = "";
            bool brac = false;
            int anyProg = 0;

            for (int i = 0; i < strOrg.Length; i++)
            {
                string c = strOrg.Substring(i, 1);

                // 演算式含む
                if (c.Equals(Settings.DelimiterStart))
                {
                    // 旧仕様違反とみなし演算式は空で返す
                    const int MarkMax = 10;
                    // A start delimiter fails when one is already open, when no plain character
                    // followed the previous reference (strSearch is emptied only there, so two
                    // references written back to back fail), or when ten references were already
                    // converted, which limits a formula to ten items.
                    if (brac || !strSearch.Equals("") || anyProg >= MarkMax)
                        return "";

                    brac = true;
                }
                // 演算式内最後尾
                else if (c.Equals(Settings.DelimiterEnd) && brac)
                {
                    brac = false;
                    // 指定テーブル名があるか
                    if (!condMark.Any(a => a.Value.ItemName.Equals(strSearch)))
                    {
                        // The collected name must equal the ItemName of some entry in condMark;
                        // otherwise the whole formula is rejected.
                        return "";
                    }
                    // 記号取得
                    string mark = condMark.First(a => a.Value.ItemName.Equals(strSearch)).Key;
                    strConv += mark;

                    anyProg++;
                }
                else
                {
                    // 演算式内の場合
                    if (brac)
                    {
                        // Inside a reference every character, spaces included, becomes part of the
                        // name.
                        strSearch = strSearch + c;
                    }
                    else
                    {
                        // 使えない文字を含む場合は空で返す
                        if (Regex.IsMatch(c, @"[^0-9^+^\-^*^/^.]"))
                        {
                            // Outside references each character is checked on its own, so letters
                            // or spaces anywhere make the whole formula invalid.
                            return "";
                        }
                        strConv += c;
                        // A plain character ends the previous reference, which allows the next
                        // start delimiter.
                        strSearch = "";
                    }
                }
            }
            // 演算式項目が閉じられていない場合は空で返す
            if (brac)
                return "";
            // An empty input also returns an empty string, which UpdateData treats as an
            // unmappable formula.
            return strConv;
        }
        #endregion

        #region 演算器入力

        /// <summary>
        /// 指定した演算式コンポ情報又は数値を名称に変換した演算式を作成する
        /// </summary>
        /// <param name="addStr">演算式コンポ情報又は数値</param>
        /// <param name="isItem">変換が必要                           （例：TblAttr→変換名称）</param>
        public void AddExpression(string addStr, bool isItem)
        {
            if (tbxCalcStr.Enabled == false)
            {
                // Input is ignored while the formula box is disabled, so read-only and preset rows
                // cannot be changed this way.
                return;
            }
            // 変換対象なら所定書式で括る（campItemDataの場合）
            // →数値ならそのまま
            if (isItem)
            {
                // Wrapping an item name in the delimiters produces the form that GetConvExpression
                // resolves by ItemName.
                addStr = Settings.DelimiterStart + addStr + Settings.DelimiterEnd;
            }
            // Assigning SelectedText replaces the selection, or inserts at the caret when nothing
            // is selected, so repeated calls build the formula in place.
            tbxCalcStr.SelectedText = addStr;
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 指定した被演算項目コンボとコントロール配置対象タブを対象にする
        /// カーソル移動とコントロールの色指定
        /// </summary>
        public void SetActive()
        {
            // Putting the caret at the end makes the following AddExpression calls append instead
            // of inserting mid-text.
            tbxCalcStr.SelectionStart = tbxCalcStr.Text.Length; //最終カーソル移動
            BackColor = Color.Blue;                       // カーソル含んだコントロールの色指定
        }

        /// <summary>
        /// 非選択時の被演算項目コンボコントロールのデフォルトの色に指定
        /// </summary>
        public void SetInactive()
        {
            // Undoes the highlight that SetActive applies.
            BackColor = SystemColors.Control;
        }

        /// <summary>
        /// 演算項目データディクショナリ設定
        /// </summary>
        /// <param name="itemDataList">演算項目リスト</param>
        public void SetItemData(IEnumerable<CompItemData> itemDataList)
        {
            // Marks are reassigned from a in list order, so a formula converted with the old list
            // may resolve to different items.
            mItemDataDic.Clear();   // ディクショナリクリア
            mItemDataDic = GetCondItemList(itemDataList);
        }

        #endregion

        #region 静的メソッド

        /// <summary>
        /// 指定した演算項目リスト分演算式に使える変換項目リスト（名称と記号のディクショナリ）を作成する
        /// </summary>
        /// <param name="itemDataList">演算項目リスト</param>
        /// <returns>演算式変換項目リスト（名称と記号のディクショナリ）</returns>
        public static Dictionary<string, CompItemData> GetCondItemList(IEnumerable<CompItemData> itemDataList)
        {
            // Marks follow list order: the first 26 items get a to z, then two letters are used,
            // aa to az, ba to bz and so on to zz.
            Dictionary<string, CompItemData> itemDic = new Dictionary<string, CompItemData>();   // ディクショナリ初期化
            int indexend = 1;   // 終端文字は１から（a～）
            int indextop = 0;   // 先頭文字は０（なし）から
            foreach (CompItemData itemDate in itemDataList)
            {
                // indextop 0 means no leading letter; e.g. the 27th item has indextop 1 and
                // indexend 1, giving aa.
                string index = indextop > 0 ? CompItemData.MarkList[indextop] : "";
                index += CompItemData.MarkList[indexend];

                itemDic.Add(index, itemDate);
                indexend++;
                if (indexend <= CompItemData.MarkList.Keys.Max())
                    continue;

                indexend = 1;
                indextop++;
                // After zz, indextop becomes 27, past the largest key, and the loop stops, so at
                // most 26 + 26 × 26 = 702 items get marks and any further items are left out.
                if (CompItemData.MarkList.Keys.Max() < indextop)
                    break;
            }
            // An empty list gives an empty dictionary, and then any formula with an item reference
            // fails conversion.
            return itemDic;
        }

        #endregion

        #region テーブル内部処理

        /// <summary>
        /// 演算式項目情報をデータ化
        /// </summary>
        /// <param name="name">演算式項目情報</param>
        /// <returns>演算式項目データ</returns>
        Value ConvValue(string name)
        {
            CompItemData item;
            // A known mark becomes a Value that carries the selected attribute and the item's
            // table and item numbers, with zero as its constant.
            if (mItemDataDic.ContainsKey(name))
            {
                item = mItemDataDic[name];
                return new Value(SelectAttr, item.TableNo, item.ItemNo, 0);
            }

            // Any other operand is read as a numeric constant; decimal.Parse uses the current
            // culture and throws FormatException when the text is not a number.
            decimal val = decimal.Parse(name);
            return new Value("", 0, 0, val);
        }

        #endregion

        /// <summary>
        /// 編集するリソースがある場合、使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only on an explicit dispose, never from the
            // finalizer path.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CalcSettingCtrl));
            this.btnClear = new System.Windows.Forms.Button();
            this.lblNo = new System.Windows.Forms.Label();
            this.tbxName = new System.Windows.Forms.TextBox();
            this.cmbItems = new System.Windows.Forms.ComboBox();
            this.tbxCalcStr = new System.Windows.Forms.TextBox();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblNo
            // 
            this.lblNo.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblNo, "lblNo");
            this.lblNo.Name = "lblNo";
            // 
            // tbxName
            // 
            resources.ApplyResources(this.tbxName, "tbxName");
            this.tbxName.Name = "tbxName";
            // 
            // cmbItems
            // 
            this.cmbItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItems.FormattingEnabled = true;
            resources.ApplyResources(this.cmbItems, "cmbItems");
            this.cmbItems.Name = "cmbItems";
            this.cmbItems.SelectedIndexChanged += new System.EventHandler(this.cmbItems_SelectedIndexChanged);
            // 
            // tbxCalcStr
            // 
            resources.ApplyResources(this.tbxCalcStr, "tbxCalcStr");
            this.tbxCalcStr.Name = "tbxCalcStr";
            // 
            // chkEnable
            // 
            resources.ApplyResources(this.chkEnable, "chkEnable");
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.UseVisualStyleBackColor = true;
            // 
            // CalcSettingCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.tbxCalcStr);
            this.Controls.Add(this.cmbItems);
            this.Controls.Add(this.tbxName);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblNo);
            resources.ApplyResources(this, "$this");
            this.Name = "CalcSettingCtrl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer container that Dispose releases when it is not null.
        /// </summary>
        private IContainer components = null;
        private Button btnClear;
        private Label lblNo;
        private TextBox tbxName;
        private ComboBox cmbItems;
        private TextBox tbxCalcStr;
        private CheckBox chkEnable;
    }

    /// <summary>
    /// 変換項目データクラス（クラス名は暫定）
    /// 演算式設定コントロールマウスダウン時、変換項目の色取りに使用する
    /// </summary>
    public class CompItemData : IComparable<CompItemData>
    {
        #region プロパティ

        /// <summary>
        /// TableNo and ItemNo are copied into the Value that ConvValue builds for this item's mark.
        /// </summary>
        int mTableNo;
        /// <summary>テーブルアドレス</summary>
        public int TableNo
        {
            get { return mTableNo; }
            private set { mTableNo = value; }
        }

        int mItemNo;
        /// <summary>項目番号</summary>
        public int ItemNo
        {
            get { return mItemNo; }
            private set { mItemNo = value; }
        }

        /// <summary>
        /// The exact text that must appear between the delimiters for GetConvExpression to find
        /// this item.
        /// </summary>
        string mItemName;
        /// <summary>項目名称</summary>
        public string ItemName
        {
            get { return mItemName; }
            private set { mItemName = value; }
        }

        /// <summary>
        /// The positions are used only for ordering in CompareTo and both default to zero.
        /// </summary>
        int mPosY;
        /// <summary>項目Ｙ軸</summary>
        public int PosY
        {
            get { return mPosY; }
            private set { mPosY = value; }
        }

        int mPosX;
        /// <summary>項目X軸</summary>
        public int PosX
        {
            get { return mPosX; }
            private set { mPosX = value; }
        }

        #endregion

        #region 静的メンバ

        /// <summary>変換項目記号ディクショナリ</summary>
        public static Dictionary<int, string> MarkList;

        #endregion
        /// <summary>コンストラクタ</summary>
        /// <param name="tableNo">テーブルアドレス</param>
        /// <param name="itemNo">項目番号</param>
        /// <param name="name">項目名称</param>
        /// <param name="posY">Y軸位置</param>
        /// <param name="posX">X軸位置</param>
        public CompItemData(int tableNo, int itemNo, string name, int posY = 0, int posX = 0)
        {
            TableNo = tableNo;
            ItemNo = itemNo;
            ItemName = name;
            PosY = posY;
            PosX = posX;
        }

        #region IComparable<CompItemData> メンバ

        /// <summary>
        /// CompItemData型のインスタンスの相対値を比較し、このインスタンスが他のオブジェクトより小さいか、等しいか、または大きいかを示す整数を返す。
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(CompItemData other)
        {
            // Items sort top to bottom by PosY, then left to right by PosX within a row; e.g. Y
            // 10, X 50 comes before Y 20, X 0.
            int result = this.PosY.CompareTo(other.PosY);
            if (0 != result)
                return result;

            return this.PosX.CompareTo(other.PosX);
        }

        #endregion

        /// <summary>
        /// 静的コンストラクタ
        /// やりたくはないが配置したコントロールの加工情報から
        /// 番号列通知する関係で２６個固定にならざるを得ない
        /// </summary>
        static CompItemData()
        {
            // Keys run from 1 to 26 without gaps; GetCondItemList uses key 1 as the first letter
            // and the largest key as the wrap point, so editing this table changes every mark and
            // the item limit.
            MarkList = new Dictionary<int, string>
            {
                { 1, "a" },{ 2, "b" },{ 3, "c" },{ 4, "d" },{ 5, "e" },
                { 6, "f" },{ 7, "g" },{ 8, "h" },{ 9, "i" },{ 10, "j" },
                { 11, "k" },{ 12, "l" },{ 13, "m" },{ 14, "n" },{ 15, "o" },
                { 16, "p" },{ 17, "q" },{ 18, "r" },{ 19, "s" },{ 20, "t" },
                { 21, "u" },{ 22, "v" },{ 23, "w" },{ 24, "x" },{ 25, "y" },{ 26, "z" }
            };
        }
    }
}
