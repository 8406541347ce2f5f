/*
 * Provides a dialog for choosing which unit items a monitor collects and how they are graphed. A
 * four-column table grid holds unit/item rows 1 to 29, each with a maximum and a minimum. Three
 * one-column graph grids each list table items, as "unit<TAB>item" strings, to draw on that graph,
 * next to its warning levels, display range and Y-axis line interval. Edits to the table rebuild
 * graphNameList and noGraphCount, which feed the graph grids' pick lists and, through
 * InitGraphGrid, how many table rows may be edited. Execute checks the inputs with CheckDataTable,
 * builds a MonitorSetting, writes the layout to Config\Graph\default.gws beside the executable and
 * raises Run; the same layout can also be loaded from or saved to a chosen file through
 * SettingManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 表計算とグラフの設定フォームクラス.
    /// </summary>
    public class GraphAndSpreadSheetSettingForm : Form
    {
        /// <summary> グラフの個数. </summary>
        private const int GRAPH_COUNT = 3;

        /// <summary> 最大表示アイテム数. </summary>
        private const int MAX_DISPITEM = GRAPH_COUNT * 10;

        /// <summary> 機種依存最大表示アイテム数. </summary>
        private const int MAX_MODEL_DISPITEM = 8;

        /// <summary> 表計算アイテム選択可能行. </summary>
        private const int MAX_DISPITEM_SELECTEDROW = 15;

        /// <summary> グラフアイテム選択可能行. </summary>
        private const int MAX_GRAPHITEM_SELECTEDROW = 10;

        /// <summary> データ収集編集グラフ設定ファイル名. </summary>
        private const string defaultGraphSetting = "/Graph/default.gds";
        
        /// <summary>
        /// Column indexes of the table grid c1FlexGridMonitorGraphDef. The graph grids also use
        /// COL_UNITNAME (0) for their one column, which holds the combined "unit&lt;TAB&gt;item"
        /// string.
        /// </summary>
        private const int COL_UNITNAME   = 0;
        private const int COL_ITEMNAME   = 1;
        private const int COL_ITEMNAME_MAX = 2;
        private const int COL_ITEMNAME_MIN = 3;

        // コントロールアレイ
        /// <summary> アイテム一覧 </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid[] c1FlexGridMonitorGraph;
            
        /// <summary> 警告上限値 </summary>
        private TextBox[] textBoxMonitorLowerLimitThreshold;
            
        /// <summary> 警告下限値 </summary>
        private TextBox[] textBoxMonitorHighLimitThreshold;
            
        /// <summary> 表示目盛上限値 </summary>
        private TextBox[] textBoxMonitorHighLimitSetDispTarget;
            
        /// <summary> 表示目盛下限値 </summary>
        private TextBox[] textBoxMonitorLowerLimitSetDispTarget;
            
        /// <summary> Y軸補助線 </summary>
        private NumericUpDown[] numericUpDownMonitorYAssistLine;
            
        /// <summary> 自動スケール </summary>
        private CheckBox[] checkBoxMonitorActivAutoScale;

        /// <summary>
        /// Holds "unit&lt;TAB&gt;item" for each table row whose item is graph-enabled, in table
        /// order. It is rebuilt from rows 1 to 29 after item edits and loads, and it is the source
        /// of the graph grids' pick list.
        /// </summary>
        private List<string> graphNameList = new List<string>();
        /// <summary>
        /// Raised by Execute after the settings are checked, built and saved. Cancel is raised by
        /// the cancel button. Each needs a subscriber, because both are called with Invoke and a
        /// null event throws NullReferenceException.
        /// </summary>
        public event RunEventHandler Run;
        public event CancelEventHandler Cancel;
        public delegate void RunEventHandler(object sender, EventArgs e);
        public delegate void CancelEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Result of the last successful Execute. It starts as an empty MonitorSetting, and
        /// GetSetting returns it.
        /// </summary>
        private MonitorSetting monitorSetting;
        /// <summary>
        /// Last layout read by LoadSetting. Its GraphSetting entries supply the per-graph boxes and
        /// graph grid rows.
        /// </summary>
        private SpreadSheetAndGraphSettingFormModel graphSetting;
        /// <summary>
        /// One array per unit, with the item definitions of that unit. Element [0] of each array
        /// supplies the unit's display name and address.
        /// </summary>
        private Forms.OperationMonitor.GraphAndSpreadSheetItemModel[][] uiCollection;
        /// <summary>
        /// Display names of the units, in the same order as uiCollection. FindItem maps a table
        /// cell's unit text back to a uiCollection index by exact match on these strings.
        /// </summary>
        private string[]   unitCollection;
        /// <summary>
        /// For each unit, the names of its items that have spreadEnabled set. These are the choices
        /// of the table's item column.
        /// </summary>
        private string[][] itemCollection;
        private GraphAndSpreadSheet GraphAndSheet;
        /// <summary>
        /// Count of filled table rows whose item is not graph-enabled or not found.
        /// graphNameList.Count plus this value is taken as the number of filled table rows,
        /// starting at row 1.
        /// </summary>
        private int noGraphCount;
        /// <summary>
        /// When true, Execute locks the filled table rows and hides the form. When false, Execute
        /// only disables the form.
        /// </summary>
        private bool mediumFlg;
        /// <summary>
        /// Table rows that InitGraphGrid must keep read-only. This list is filled only by Execute
        /// when mediumFlg is set.
        /// </summary>
        private List<int> nouseRow;
        /// <summary>
        /// File name, without its folder, last loaded or saved. It pre-fills both file dialogs.
        /// </summary>
        private string settingFileName;

        /// <summary>
        /// 表計算とグラフの設定フォームクラスのコンストラクタ.
        /// </summary>
        /// <param name="GraphAndSheet"> 表示対象ユニットのデータ. </param>
        /// <param name="uiCollecion"> 表示対象ユニットの表示定義情報. </param>
        internal GraphAndSpreadSheetSettingForm(GraphAndSpreadSheet GraphAndSheet,Forms.OperationMonitor.GraphAndSpreadSheetItemModel[][] uiCollecion, bool mediumFlg)
        {
            // グラフ管理用・テキストボックス設定
            c1FlexGridMonitorGraph = new C1.Win.C1FlexGrid.C1FlexGrid[GRAPH_COUNT];
            // The index arrays must exist before InitializeComponent so the loops below can fill
            // them. Elements 0 to 2 stand for graphs 1 to 3.
            textBoxMonitorLowerLimitThreshold = new TextBox[GRAPH_COUNT];
            textBoxMonitorHighLimitThreshold = new TextBox[GRAPH_COUNT];
            textBoxMonitorHighLimitSetDispTarget = new TextBox[GRAPH_COUNT];
            textBoxMonitorLowerLimitSetDispTarget = new TextBox[GRAPH_COUNT];
            numericUpDownMonitorYAssistLine  = new NumericUpDown[GRAPH_COUNT];
            checkBoxMonitorActivAutoScale = new CheckBox[GRAPH_COUNT];

            //デザイナ
            InitializeComponent();

            //　表示オブジェクト取得
            uiCollection = uiCollecion;

            // グラフのみ処理用のフラグ取得
            this.mediumFlg = mediumFlg;

            // データ取得
            this.GraphAndSheet = GraphAndSheet;

            // グラフ管理オブジェクト設定
            noGraphCount = 0;

            // シーケンプ用管理変数
            nouseRow = new List<int>();

            // 読み込んだファイル名取得
            settingFileName = "";

            //グラフ管理用・テキストボックス設定
            c1FlexGridMonitorGraph[0] = this.c1FlexGridMonitorGraph1;
            // The arrays must be filled before any handler that indexes them runs. The Validated
            // handler, for example, reads a box's Tag ("0" to "2") to pick its slot.
            c1FlexGridMonitorGraph[1] = this.c1FlexGridMonitorGraph2;
            c1FlexGridMonitorGraph[2] = this.c1FlexGridMonitorGraph3;

            // Elements of textBoxMonitorLowerLimitThreshold are read as the upper warning level
            // everywhere in this form (ThresholdUpper, MaxValue1, the larger side of every
            // check). Elements of textBoxMonitorHighLimitThreshold are read as the lower level.
            // Keep that pairing when changing any one of those places.
            textBoxMonitorLowerLimitThreshold[0] = this.textBoxMonitorLowerLimitThreshold1;
            textBoxMonitorLowerLimitThreshold[1] = this.textBoxMonitorLowerLimitThreshold2;
            textBoxMonitorLowerLimitThreshold[2] = this.textBoxMonitorLowerLimitThreshold3;

            textBoxMonitorHighLimitThreshold[0] = this.textBoxMonitorHighLimitThreshold1;
            textBoxMonitorHighLimitThreshold[1] = this.textBoxMonitorHighLimitThreshold2;
            textBoxMonitorHighLimitThreshold[2] = this.textBoxMonitorHighLimitThreshold3;

            textBoxMonitorHighLimitSetDispTarget[0] = this.textBoxMonitorHighLimitSetDispTarget1;
            textBoxMonitorHighLimitSetDispTarget[1] = this.textBoxMonitorHighLimitSetDispTarget2;
            textBoxMonitorHighLimitSetDispTarget[2] = this.textBoxMonitorHighLimitSetDispTarget3;

            textBoxMonitorLowerLimitSetDispTarget[0] = this.textBoxMonitorLowerLimitSetDispTarget1;
            textBoxMonitorLowerLimitSetDispTarget[1] = this.textBoxMonitorLowerLimitSetDispTarget2;
            textBoxMonitorLowerLimitSetDispTarget[2] = this.textBoxMonitorLowerLimitSetDispTarget3;

            numericUpDownMonitorYAssistLine[0] = this.numericUpDownMonitorYAssistLine1;
            numericUpDownMonitorYAssistLine[1] = this.numericUpDownMonitorYAssistLine2;
            numericUpDownMonitorYAssistLine[2] = this.numericUpDownMonitorYAssistLine3;

            checkBoxMonitorActivAutoScale[0] = this.checkBoxMonitorActivAutoScale1;
            checkBoxMonitorActivAutoScale[1] = this.checkBoxMonitorActivAutoScale2;
            checkBoxMonitorActivAutoScale[2] = this.checkBoxMonitorActivAutoScale3;

            // 項目名コンボボックス作成
            this.c1FlexGridMonitorGraph1.Cols[0].ComboList =
            this.c1FlexGridMonitorGraph2.Cols[0].ComboList =
            this.c1FlexGridMonitorGraph3.Cols[0].ComboList = "";

            // 選択できない行（表計算）範囲を設定
            for (int row = 2; row < MAX_DISPITEM; row++)
            {
                // Of the table, only row 1 starts editable. InitGraphGrid then opens one more row
                // for each filled row.
                this.c1FlexGridMonitorGraphDef.Rows[row].AllowEditing = false;
            }

            // 選択できない行（グラフ）範囲を設定
            for (int row = 2; row < MAX_GRAPHITEM_SELECTEDROW; row++)
            {
                // Each graph grid also starts with only row 1 editable. Further rows open as items
                // are added, in LoadSetting and in c1FlexGridMonitorGraph_AfterEdit.
                this.c1FlexGridMonitorGraph1.Rows[row].AllowEditing = false;
                this.c1FlexGridMonitorGraph2.Rows[row].AllowEditing = false;
                this.c1FlexGridMonitorGraph3.Rows[row].AllowEditing = false;
            }

            // モニタ設定値エリア
            monitorSetting = new MonitorSetting();
            // Empty until LoadSetting runs.
            graphSetting = new SpreadSheetAndGraphSettingFormModel();

            // スプレッドシート用設定のコンボボックス
            unitCollection = new string[uiCollecion.GetLength(0)];
            // GetLength(0) on this jagged array is simply the unit count.
            itemCollection = new string[uiCollecion.GetLength(0)][];
            for (int unitIndex = 0; unitIndex < uiCollecion.GetLength(0); unitIndex++)
            {
                // Builds the unit's display name from its first item, e.g. AtrName "Pump" with Adr
                // 26 gives "Pump(001A)". Every unit array therefore needs at least one element.
                unitCollection[unitIndex] = string.Format("{0}({1:X4})", uiCollecion[unitIndex][0].AtrName, uiCollecion[unitIndex][0].Adr);
                List<string> itemNameList = new List<string>();
                for (int itemIndex = 0; itemIndex < uiCollecion[unitIndex].Length; itemIndex++)
                {
                    // Only spread-enabled items are offered in the table. FindItem, however,
                    // searches every item of a unit.
                    if (uiCollecion[unitIndex][itemIndex].spreadEnabled)
                    {
                        itemNameList.Add(uiCollecion[unitIndex][itemIndex].ItemName);
                    }
                }

                itemCollection[unitIndex] = itemNameList.ToArray();
            }

            // Joins the unit names with tabs and appends one more tab.
            this.c1FlexGridMonitorGraphDef.Cols[0].ComboList = "" + String.Join("\t", unitCollection) + Constants.vbTab;
            // The item column starts with the first unit's items, so at least one unit is
            // required. StartEdit and AfterEdit replace this list with the items of the unit in
            // the row being edited.
            this.c1FlexGridMonitorGraphDef.Cols[1].ComboList = "" + String.Join("\t", itemCollection[0]) + Constants.vbTab;

            //すべてのアイテム表示＆行設定
            InitGraphGrid();
        }

        /// <summary>
        /// フォーム表示制御.
        /// </summary>
        public void SetFormEnable()
        {
            this.Enabled = true;
        }

        /// <summary>
        /// フォーム表示制御.
        /// </summary>
        public void SetFormDisable()
        {
            this.Enabled = false;
        }

        /// <summary>
        /// 対象アイテム情報検索
        /// </summary>
        /// <param name="UnitName"> 設定対象のユニット名. </param>
        /// <param name="ItemName"> 設定対象のアイテム名. </param>
        private Forms.OperationMonitor.GraphAndSpreadSheetItemModel FindItem(string UnitName, string ItemName)
        {
            // Returns the first item of the matching unit whose ItemName equals ItemName. It
            // returns null when the unit text is not one of unitCollection (including "" or a
            // stale name) or when no item has that name.
            int index = Array.IndexOf(this.unitCollection, UnitName);
            if (index > -1)
            {
                foreach ( Forms.OperationMonitor.GraphAndSpreadSheetItemModel item in uiCollection[index])
                {
                    if (item.ItemName == ItemName)
                    {
                        return item;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 許可文字チェック
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="KeyChar">入力文字</param>
        private bool InputKeyCheck2(object sender, char KeyChar)
        {
            bool dret;

            // 復帰値初期化
            dret = true;

            // Decides one key press for a numeric text box, based only on the text already there
            // and not on the caret position or any selection. For example, "-" is accepted only
            // when the box is empty.
            TextBox tb = (TextBox)sender;

            // A minus sign is allowed only as the first character, so "-5" can be typed but "5-"
            // cannot.
            if (KeyChar.Equals('-'))
            { // マイナスの入力チェック

                if (!(tb.Text.Length.Equals(0)))
                { // 先頭以外は入力不可
                    dret = false;
                }

            }
            else if (KeyChar.Equals('.'))
            { // 小数点の入力チェック

                // A '.' is refused when the box is empty or already holds the current culture's
                // decimal separator, so ".5" cannot be typed but "0.5" can.
                if (tb.Text.IndexOf(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) >= 0
                    || (tb.Text.Length == 0))
                { // 小数点は１つだけ、先頭の小数点は禁止
                    dret = false;
                }

            }else if ((KeyChar < '0') || (KeyChar > '9'))
            { // 数字チェック

                // Backspace is let through so the user can still delete characters. Every other
                // non-digit key is refused.
                if (KeyChar != (char)Keys.Back)
                { // BackSpace以外は不可
                    dret = false;
                }
            }

            return dret;
        }

        /// <summary>
        /// 監視用設定情報取得.
        /// </summary>
        private MonitorSetting GetMonitorSetting()
        {
            // Builds a fresh MonitorSetting from the controls, one entry per table row. Rows 1 to
            // graphNameList.Count + noGraphCount are read, which relies on the filled rows being
            // contiguous from row 1; InitGraphGrid supports this by opening only the row after the
            // last filled one.
            MonitorSetting workeditMonitorSetting = new MonitorSetting();

            //　グラフ数
            for(int itemindex = 0; itemindex < (graphNameList.Count + noGraphCount); itemindex++)
            {
                //　表示順にUI を取得
                int index = itemindex + 1;

                //　ユニット名
                string unitName =  (this.c1FlexGridMonitorGraphDef[index, COL_UNITNAME]).ToString();

                //　アイテム名 
                string itemName = (this.c1FlexGridMonitorGraphDef[index, COL_ITEMNAME]).ToString();

                //　グラフ区分初期化
                MonitorSetting.GraphNo graphNo = MonitorSetting.GraphNo.graphNone;

                //　モニタ設定構造体
                workeditMonitorSetting.UnitNames.Add(unitName);
                workeditMonitorSetting.ItemNames.Add(itemName);
                // Conversion.Val reads the leading number of the text, so "100" gives 100 and ""
                // or non-numeric text gives 0.
                workeditMonitorSetting.ItemMax.Add(Conversion.Val(this.c1FlexGridMonitorGraphDef[index, COL_ITEMNAME_MAX].ToString()));
                workeditMonitorSetting.ItemMin.Add(Conversion.Val(this.c1FlexGridMonitorGraphDef[index, COL_ITEMNAME_MIN].ToString()));

                // Address and display table position are added only when the item is found.
                // UnitAddress and DispTblPos can therefore hold fewer entries than UnitNames.
                Forms.OperationMonitor.GraphAndSpreadSheetItemModel info = FindItem(unitName, itemName);

                if (info != null)
                {
                    workeditMonitorSetting.UnitAddress.Add(info.Adr);
                    workeditMonitorSetting.DispTblPos.Add(info.DispTblPos);
                }

                // ユニット名とアイテム名を組み合わせて文字列化.
                string strComb = unitName + "\t" + itemName;

                // 選択アイテムのグラフ表示先の確認.
                for (int rowindex = 1; rowindex < MAX_GRAPHITEM_SELECTEDROW; rowindex++)
                {
                    // グラフ１
                    if ((this.c1FlexGridMonitorGraph1[rowindex, COL_UNITNAME]) != null)
                    {
                        // A graph grid cell holds exactly the "unit<TAB>item" string built above.
                        // If the pair is found in several graph grids, the matching graph flags
                        // are OR-ed together, e.g. graph1 | graph3.
                        if (strComb.Equals(this.c1FlexGridMonitorGraph1[rowindex, COL_UNITNAME].ToString()))
                        {
                            graphNo |= MonitorSetting.GraphNo.graph1;
                        }
                    }

                    // グラフ２
                    if ((this.c1FlexGridMonitorGraph2[rowindex, COL_UNITNAME]) != null)
                    {
                        if (strComb.Equals(this.c1FlexGridMonitorGraph2[rowindex, COL_UNITNAME].ToString()))
                        {
                            graphNo |= MonitorSetting.GraphNo.graph2;
                        }
                    }

                    // グラフ３
                    if ((this.c1FlexGridMonitorGraph3[rowindex, COL_UNITNAME]) != null)
                    {
                        if (strComb.Equals(this.c1FlexGridMonitorGraph3[rowindex, COL_UNITNAME].ToString()))
                        {
                            graphNo |= MonitorSetting.GraphNo.graph3;
                        }
                    }
                }

                //　表示先グラフセット
                workeditMonitorSetting.Group.Add(graphNo);
                // When the loop ends, this holds the row count read.
                workeditMonitorSetting.ItemNum = itemindex + 1;
            }

            //　スケール設定
            for (int index = 0; index < GRAPH_COUNT; index++)
            {
                // One entry is added per graph, in graph order 0 to 2, to each per-graph list.
                workeditMonitorSetting.Auto.Add(checkBoxMonitorActivAutoScale[index].Checked);

                // With auto scale checked, warning levels and line interval are stored as 0 and
                // the boxes are ignored.
                if (checkBoxMonitorActivAutoScale[index].Checked.Equals(true))
                {
                    workeditMonitorSetting.ThresholdUpper.Add(0);
                    workeditMonitorSetting.ThresholdLower.Add(0);
                    workeditMonitorSetting.Scale.Add(0);
                }else {
                    // The upper warning level comes from the LowerLimitThreshold box and the lower
                    // level from the HighLimitThreshold box.
                    workeditMonitorSetting.ThresholdUpper.Add(Conversion.Val(textBoxMonitorLowerLimitThreshold[index].Text));
                    workeditMonitorSetting.ThresholdLower.Add(Conversion.Val(textBoxMonitorHighLimitThreshold[index].Text));
                    workeditMonitorSetting.Scale.Add(Conversion.Val(numericUpDownMonitorYAssistLine[index].Value.ToString()));
                }

                // The display range is stored whether or not auto scale is on. CheckDataTable also
                // requires it for every graph in use.
                workeditMonitorSetting.GraphMax.Add(Conversion.Val(textBoxMonitorHighLimitSetDispTarget[index].Text));
                workeditMonitorSetting.GraphMin.Add(Conversion.Val(textBoxMonitorLowerLimitSetDispTarget[index].Text));
            }

            // モニタ設定値を取得.
            return workeditMonitorSetting;
        }

        /// <summary>
        /// 監視設定の取得.
        /// </summary>
        /// <returns>監視設定.</returns>
        public MonitorSetting GetSetting()
        {
            // Returns the setting built by the last successful Execute. Before that, it is the
            // empty instance made in the constructor.
            return monitorSetting;
        }

        /// <summary>
        /// キー入力チェック.
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント データ</param>
        private void InputKeyCheck(object sender, KeyPressEventArgs e)
        {
            //　許可文字チェック
            if (this.InputKeyCheck2(sender, e.KeyChar) == false)
            {
                //　入力不可
                e.Handled = true;
            }
        }

        /// <summary>
        /// スケール⾃動設定(警告上限下限チェック).
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント データ</param>
        private void checkBoxMonitorActivAutoScale_Validated(object sender, EventArgs e)
        {
            // Runs when a warning-level box of any graph loses focus. The box's Tag holds "0", "1"
            // or "2", which selects the graph; a box without a numeric Tag would make int.Parse
            // throw.
            int index = int.Parse(((TextBox)sender).Tag.ToString());

            //　入力値をチェック
            double highLimitVal;
            // Sets a suggested Y-axis line interval from the two warning levels, splitting the
            // range into eight steps. For example, upper 100 and lower 20 give (100 - 20) / 8 =
            // 10, and upper 100 and lower 25 give 9.375, which the int cast truncates to 9.
            bool isHighLimitVal =  double.TryParse(textBoxMonitorLowerLimitThreshold[index].Text, out highLimitVal);
            double lowerLimitVal;
            bool isLowerLimitVal = double.TryParse(textBoxMonitorHighLimitThreshold[index].Text, out lowerLimitVal);

            //　数値でなければ計算は行われないため、終了する
            if (isHighLimitVal == false || isLowerLimitVal == false)
            {
                // If either box is empty or not a number, the interval is left as it was.
                return;
            }

            //　差分が0 かマイナスならば初期値を0
            if (highLimitVal <= lowerLimitVal)
            {
                // An upper level at or below the lower one, e.g. 20 and 20, resets the interval to
                // 0 instead of giving a zero or negative step.
                numericUpDownMonitorYAssistLine[index].Value = 0;

            }else{
                // 9 段に分割(0 から8 で9 分割)するので. 8 で割る
                numericUpDownMonitorYAssistLine[index].Value = (int)((highLimitVal - lowerLimitVal) / 8);
            }
        }

        /// <summary>
        /// 表データチェック.
        /// </summary>
        private bool CheckDataTable()
        {
            // 表の行数がないかチェック
            if (graphNameList.Count + noGraphCount == 0)
            {
                // An empty table is rejected first, which makes the graph checks unnecessary. It
                // then returns false, and the caller does not build, save or run anything.
                MessageBox.Show(
                    this,
                    Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSetting_015,
                    "",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                // Each check below shows at most one message and returns false at the first
                // problem found, scanning table rows 1 to 29 and then graphs 1 to 3.
                return false;
            }

            //データチェック
            for(int i = 0; i < MAX_DISPITEM - 1;i++)
            {
                // 行番号
                int row = i + 1;

                // チェック用初期化
                int chk = 0;

                // Sets one bit for each blank cell: 1 for unit, 2 for item, 4 for maximum and 8
                // for minimum. 0xF means the whole row is blank and the row is skipped; 0 means
                // the row is complete.
                if (!isInputMonitor(row, COL_UNITNAME))
                {
                    chk |= 1;
                }

                if (!isInputMonitor(row, COL_ITEMNAME))
                {
                    chk |= 2;
                }

                // 上限値
                if (!isInputMonitor(row, COL_ITEMNAME_MAX))
                {
                    chk |= 4;
                }

                // 下限値
                if (!isInputMonitor(row, COL_ITEMNAME_MIN))
                {
                    chk |= 8;
                }

                //　すべて未入力以外
                if ((chk & 0xF) != 0xF)
                {
                    //　すべて入力済み
                    if ((chk & 0xF) == 0)
                    {
                        //　上下限値チェック
                        double itemMax = Conversion.Val(this.c1FlexGridMonitorGraphDef[row, COL_ITEMNAME_MAX].ToString());
                        // For a complete row the maximum must be strictly greater than the
                        // minimum, so Max 50 with Min 50 fails. Text that is not a number counts
                        // as 0.
                        double itemMin = Conversion.Val(this.c1FlexGridMonitorGraphDef[row, COL_ITEMNAME_MIN].ToString());
                        if (itemMax <= itemMin)
                        {
                            // The message is formatted with the row number, 1 to 29.
                            MessageBox.Show(
                            this,
                            string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSetting_005,row),
                            "",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }

                    }else{

                        //　ユニット名
                        if ((chk & 1) != 0)
                        {
                            // For a partly filled row, only the first missing field is reported,
                            // in the order unit, item, maximum, minimum. For example, chk = 12
                            // (both limits blank) reports the maximum.
                            MessageBox.Show(
                                    this,
                                    string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSetting_001, row),
                                    "",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);

                        //　アイテム名
                        }else if ((chk & 2) != 0) {
                            MessageBox.Show(
                                this,
                                string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSetting_002, row),
                                "",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Hand);

                        // 上限値
                        }
                        else if ((chk & 4) != 0) {
                            MessageBox.Show(this,
                                string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSetting_003, row),
                                "",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Hand);

                        // 下限値
                        }
                        else if ((chk & 8) != 0) {
                            MessageBox.Show(this,
                                string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSetting_004,row),
                                "",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                        // Every partly filled row ends the check here, whatever message was shown.
                        return false;
                    }
                }
            }
            // グラフ設定表
            // 入力チェック
            bool[] dGraphExistFlg = new bool[GRAPH_COUNT];

            //　グラフ数チェック
            for (int i = 1; i < MAX_GRAPHITEM_SELECTEDROW;i++)
            {
                //　グラフ１
                if (this.c1FlexGridMonitorGraph1[i, COL_UNITNAME] != null)
                {
                    // A graph counts as used when any of its rows 1 to 9 has a non-null cell.
                    // Graphs that are not used are not checked at all.
                    dGraphExistFlg[0] = true;
                }
                //　グラフ２
                if (this.c1FlexGridMonitorGraph2[i, COL_UNITNAME] != null)
                {
                    dGraphExistFlg[1] = true;
                }
                //　グラフ３
                if (this.c1FlexGridMonitorGraph3[i, COL_UNITNAME] != null)
                {
                    dGraphExistFlg[2] = true;
                }
            }
            // Messages number the graphs from 1, as index + 1.
            for (int index = 0; index < GRAPH_COUNT; index++)
            {
                // Warning levels are required and checked only when auto scale is off, which
                // matches GetMonitorSetting storing zeros when auto scale is on.
                if (dGraphExistFlg[index])
                {
                    //　スケール＿自動表示でない場合
                    if (checkBoxMonitorActivAutoScale[index].Checked.Equals(false))
                    {
                        //　警告上限
                        if (textBoxMonitorLowerLimitThreshold[index].Text.Trim() == "")
                        {
                            // A box holding only spaces is treated as empty.
                            MessageBox.Show(
                                this,
                                string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSetting_006,index + 1),
                                "",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Hand);
                            return false;

                        }
                        //　警告下限
                        if (textBoxMonitorHighLimitThreshold[index].Text.Trim() == "")
                        {
                            MessageBox.Show(
                                this,
                                string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSetting_007, index + 1),
                                "",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Hand);
                            return false;
                        }

                        //　上下限値チェック
                         double highLimitVal = Conversion.Val(textBoxMonitorLowerLimitThreshold[index].Text);
                        double lowerLimitVal = Conversion.Val(textBoxMonitorHighLimitThreshold[index].Text);
                        // The upper warning level must be strictly greater than the lower one, so
                        // 10 and 10 fails.
                        if (highLimitVal <= lowerLimitVal)
                        {
                            MessageBox.Show(
                            this,
                            string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSetting_008,index + 1),
                            "",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    //　表示上限値
                    if (textBoxMonitorHighLimitSetDispTarget[index].Text.Trim() == "")
                    {
                        // Display limits are required for every used graph, whether auto scale is
                        // on or off.
                        MessageBox.Show(
                            this,
                            string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSetting_009,index + 1),
                            "",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }

                    //　表示下限値
                    if (textBoxMonitorLowerLimitSetDispTarget[index].Text.Trim() == "")
                    {
                        MessageBox.Show(
                            this,
                            string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSetting_010, index + 1),
                            "",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }
                    double highLimitVal2 = Conversion.Val(textBoxMonitorHighLimitSetDispTarget[index].Text);
                    double lowerLimitVal2 = Conversion.Val(textBoxMonitorLowerLimitSetDispTarget[index].Text);

                    // The display maximum must be strictly greater than the display minimum, e.g.
                    // 100 and 0 passes, 0 and 0 fails.
                    if (highLimitVal2 <= lowerLimitVal2)
                    {
                        MessageBox.Show(
                            this,
                            string.Format(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSetting_013, index + 1),
                            "",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }
            // Reaching here means every filled table row is complete and ordered, and every used
            // graph has valid limits.
            return true;
        }

        /// <summary>
        /// 入力チェック.
        /// </summary>
        /// <param name="iRow">行位置.</param>
        /// <param name="iCol">列位置.</param>
        private bool isInputMonitor(int iRow, int iCol)
        {
            // A cell counts as filled only when it is non-null and holds more than whitespace.
            bool bret = false;

            //　文字が存在
            if (this.c1FlexGridMonitorGraphDef[iRow, iCol] != null)
            {
                if (this.c1FlexGridMonitorGraphDef[iRow, iCol].ToString().Trim() != "")
                {
                    bret = true;
                }
            }
            return bret;
        }

        /// <summary>
        /// 設定ファイル読み込み.
        /// </summary>
        /// <param name="sFileName">ファイル名.</param>
        private void LoadSetting(string sFileName)
        {
            // 行数を初期化.
            int row = 0;

            // 表の初期化
            this.c1FlexGridMonitorGraphDef.Rows[1][0] = null;
            // Resets the table to one editable blank row, so that only rows read from the file are
            // filled.
            this.c1FlexGridMonitorGraphDef.Rows[1][1] = null;
            this.c1FlexGridMonitorGraphDef.Rows[1][2] = null;
            this.c1FlexGridMonitorGraphDef.Rows[1][3] = null;
            this.c1FlexGridMonitorGraphDef.Rows[1].AllowEditing = true;//1行目は固定で入力可;

            // Clears rows 2 up to the grid's full row count and locks them. InitGraphGrid opens
            // them again as rows fill.
            for (int rowdex = 2; rowdex < this.c1FlexGridMonitorGraphDef.Rows.Count; rowdex++)
            {
                this.c1FlexGridMonitorGraphDef.Rows[rowdex][0] = null;
                this.c1FlexGridMonitorGraphDef.Rows[rowdex][1] = null;
                this.c1FlexGridMonitorGraphDef.Rows[rowdex][2] = null;
                this.c1FlexGridMonitorGraphDef.Rows[rowdex][3] = null;
                this.c1FlexGridMonitorGraphDef.Rows[rowdex].AllowEditing = false;
            }

            // XML読込.
            SettingManager xmlManager = new SettingManager();
            // Replaces graphSetting with what was read from the file. The graph section below
            // reads from it.
            graphSetting = xmlManager.LoadSpreadSheetAndGraphSetting(sFileName);

            for (int t = 0; t < graphSetting.SpreadSheetSettingList.Count; t++)
            {
                // Entries with an empty unit are skipped entirely.
                if (graphSetting.SpreadSheetSettingList[t].ItemUnit != "")
                {
                    // Entries whose unit or item no longer exists are dropped, and later rows move
                    // up. For example, known A, unknown B and known C are placed in rows 1 and 2
                    // as A and C.
                    if (FindItem(graphSetting.SpreadSheetSettingList[t].ItemUnit, graphSetting.SpreadSheetSettingList[t].ItemName) != null)
                    {
                        // 表計算設定.
                        this.c1FlexGridMonitorGraphDef.Rows[row + 1][0] = graphSetting.SpreadSheetSettingList[t].ItemUnit;
                        this.c1FlexGridMonitorGraphDef.Rows[row + 1][1] = graphSetting.SpreadSheetSettingList[t].ItemName;
                        this.c1FlexGridMonitorGraphDef.Rows[row + 1][2] = graphSetting.SpreadSheetSettingList[t].MaxValue;
                        this.c1FlexGridMonitorGraphDef.Rows[row + 1][3] = graphSetting.SpreadSheetSettingList[t].MinValue;
                        // row counts placed entries, so the next one goes directly below the last.
                        row++;
                    }

                    // graphNameList and noGraphCount are rebuilt from table rows 1 to 29 after
                    // each entry with a unit. After the last such entry, they match every row
                    // placed.
                    graphNameList.Clear();
                    noGraphCount = 0;

                    //　ユニット名とアイテム名を組み合わせて,
                    //　配列を設定.

                    for (int index = 1; index < MAX_DISPITEM; index++)
                    {
                        //　読み込んだユニット名とアイテム名を組み合わせ
                        if (this.c1FlexGridMonitorGraphDef[index, COL_UNITNAME] != null && this.c1FlexGridMonitorGraphDef[index, COL_ITEMNAME] != null)
                        {
                            //　ユニット名
                            string strUnitName = this.c1FlexGridMonitorGraphDef[index, COL_UNITNAME].ToString();

                            //　ユニットアイテム
                            string strUnitItem = this.c1FlexGridMonitorGraphDef[index, COL_ITEMNAME].ToString();
                            // A row whose item is not graph-enabled, or is not found, counts in
                            // noGraphCount instead of the pick list.
                            Forms.OperationMonitor.GraphAndSpreadSheetItemModel info = FindItem(strUnitName, strUnitItem);
                            if (info != null && info.graphEnabled)
                            {
                                //List追加
                                graphNameList.Add(strUnitName + "\t" + strUnitItem);

                                //　style設定
                                string cumboList = "";
                                for (int i = 0; i < graphNameList.Count; i++)
                                {
                                    // For example, two entries give "U1<TAB>I1|U2<TAB>I2|", with a
                                    // trailing separator.
                                    cumboList = cumboList + graphNameList[i] + "|"; // the list is pipe-delimited (ComboList): each entry holds a tab
                                }

                                // All three graph grids share the same pick list.
                                this.c1FlexGridMonitorGraph1.Cols[0].ComboList =
                                this.c1FlexGridMonitorGraph2.Cols[0].ComboList =
                                this.c1FlexGridMonitorGraph3.Cols[0].ComboList = cumboList;
                            }
                            else
                            {
                                // This keeps graphNameList.Count + noGraphCount equal to the
                                // number of filled rows.
                                noGraphCount++;
                            }
                        }
                    }

                    //　グラフ表示設定
                    this.InitGraphGrid();
                }
            }
            // A file with no table entries leaves the graph grids with no choices.
            if (graphSetting.SpreadSheetSettingList.Count <= 0)
            {
                this.c1FlexGridMonitorGraph1.Cols[0].ComboList =
                this.c1FlexGridMonitorGraph2.Cols[0].ComboList =
                this.c1FlexGridMonitorGraph3.Cols[0].ComboList = "";
            }

            //　行設定
            for (int graph = 0 ; graph < GRAPH_COUNT; graph++)
            {
                // row is reused here as the next graph grid row to fill, starting at row 1.
                row = 1;
                // Each graph grid is reset to one editable blank row before the file's items are
                // placed.
                this.c1FlexGridMonitorGraph[graph].Rows[1][0] = null; //1行目は固定で入力可
                this.c1FlexGridMonitorGraph[graph].Rows[1].AllowEditing = true;
                for (int rowdex = 2; rowdex < this.c1FlexGridMonitorGraph[graph].Rows.Count; rowdex++)
                {
                    this.c1FlexGridMonitorGraph[graph].Rows[rowdex][0] = null;
                    this.c1FlexGridMonitorGraph[graph].Rows[rowdex].AllowEditing = false;
                }

                // All of a graph's boxes are blanked, so a graph that has no entry in the file
                // ends up empty.
                textBoxMonitorLowerLimitThreshold[graph].Text =
                textBoxMonitorHighLimitThreshold[graph].Text =
                textBoxMonitorHighLimitSetDispTarget[graph].Text =
                textBoxMonitorLowerLimitSetDispTarget[graph].Text =
                numericUpDownMonitorYAssistLine[graph].Text = "";

                //　入力可能行設定
                if (graphSetting.GraphSetting[graph] != null && graphSetting.GraphSetting[graph].ItemNames.Length > 0)
                {
                    // MaxValue1 goes back into the LowerLimitThreshold box, mirroring
                    // SaveSetting.
                    textBoxMonitorLowerLimitThreshold[graph].Text =     graphSetting.GraphSetting[graph].MaxValue1.ToString();
                    // Each value is written back into the box that SaveSetting read it from.
                    textBoxMonitorHighLimitThreshold[graph].Text =      graphSetting.GraphSetting[graph].MinValue1.ToString();
                    textBoxMonitorHighLimitSetDispTarget[graph].Text = graphSetting.GraphSetting[graph].MaxValue2.ToString();
                    textBoxMonitorLowerLimitSetDispTarget[graph].Text =  graphSetting.GraphSetting[graph].MinValue2.ToString();
                    // Sets the interval through Text, in the same way SaveSetting reads it back.
                    numericUpDownMonitorYAssistLine[graph].Text = graphSetting.GraphSetting[graph].Interval.ToString();
                    // 前回の設定をロード
                    for (int index = 1; index <= graphSetting.GraphSetting[graph].ItemNames.Length; index++)
                    {
                        // Stops once the item index goes past the grid's row count.
                        if (index > this.c1FlexGridMonitorGraph[graph].Rows.Count)
                        {
                            break;
                        }
                        // Blank slots, which SaveSetting writes for empty rows, are skipped. So
                        // are names missing from graphNameList, meaning table rows that were
                        // dropped or are not graph-enabled. The remaining names are packed upward.
                        if (graphSetting.GraphSetting[graph].ItemNames[index - 1] != "" && graphNameList.Contains(graphSetting.GraphSetting[graph].ItemNames[index - 1]))
                        {
                            this.c1FlexGridMonitorGraph[graph].Rows[row][0] = graphSetting.GraphSetting[graph].ItemNames[index - 1];
                            row++;
                        }
                    }
                }

                // 使える行の確認.
                int maxrow = 0;

                // Scans rows 1 to 9 for the last filled row and opens the rows up to one blank row
                // after it. For example, if rows 1 and 2 are filled, maxrow is 4 and rows 2 and 3
                // become editable.
                for (int rowindex = 1; rowindex < MAX_MODEL_DISPITEM + 2; rowindex++)
                {
                    if ((this.c1FlexGridMonitorGraph[graph][rowindex, 0] != null) && (this.c1FlexGridMonitorGraph[graph][rowindex, 0].ToString() != ""))
                    {
                        maxrow = rowindex + 2;
                    }
                }

                // All rows from 2 are locked first, so a previous load's open rows do not stay
                // open.
                for (int lineindex = 2; lineindex < MAX_GRAPHITEM_SELECTEDROW; lineindex++)
                {
                    this.c1FlexGridMonitorGraph[graph].Rows[lineindex].AllowEditing = false;
                }

                // Row 1 is always editable. Rows at or beyond MAX_GRAPHITEM_SELECTEDROW (10) are
                // never opened.
                for (int lineindex = 2; lineindex < maxrow; lineindex++)
                {
                    if (lineindex < MAX_GRAPHITEM_SELECTEDROW)
                    {
                        this.c1FlexGridMonitorGraph[graph].Rows[lineindex].AllowEditing = true;
                    }
                }
            }
        }

        /// <summary>
        /// XML書込.
        /// </summary>
        /// <param name="FileName">保存用XMLファイル名</param>
        private void SaveSetting(string FileName)
        {
            // Builds the file from the grids as they are now, not from graphSetting or
            // monitorSetting. It runs whether or not the table passed validation when called from
            // Execute or Save As after CheckDataTable.
            SpreadSheetAndGraphSettingFormModel saveGraphSetting = new SpreadSheetAndGraphSettingFormModel();

            for (int row = 1; row < this.c1FlexGridMonitorGraphDef.Rows.Count; row++)
            {
                // Only rows with both a unit and an item are written. Blank rows in between are
                // not kept.
                if (this.c1FlexGridMonitorGraphDef.Rows[row][0] != null && this.c1FlexGridMonitorGraphDef.Rows[row][1] != null)
                {
                    SpreadSheetSetting newSpreadSheet = new SpreadSheetSetting();
                    newSpreadSheet.ItemUnit= this.c1FlexGridMonitorGraphDef.Rows[row][0].ToString();
                    newSpreadSheet.ItemName = this.c1FlexGridMonitorGraphDef.Rows[row][1].ToString();
                    // Maximum and minimum are stored as numbers through Conversion.Val, so an
                    // entry like "12abc" is saved as 12.
                    newSpreadSheet.MaxValue = Conversion.Val(this.c1FlexGridMonitorGraphDef.Rows[row][2].ToString());
                    newSpreadSheet.MinValue = Conversion.Val(this.c1FlexGridMonitorGraphDef.Rows[row][3].ToString());
                    saveGraphSetting.SpreadSheetSettingList.Add(newSpreadSheet);
                }
            }

            List<string> warekojitensArray;
            for (int index = 0; index < GRAPH_COUNT; index++)
            {
                C1.Win.C1FlexGrid.C1FlexGrid workflexgrid;
                // Picks the graph grid by index, in the same order as the c1FlexGridMonitorGraph
                // array, so that index n here matches GraphSetting[n] in LoadSetting.
                if (index == 0)
                {
                    workflexgrid = c1FlexGridMonitorGraph1;
                } else if(index == 1) {
                    workflexgrid = c1FlexGridMonitorGraph2;
                } else {
                    workflexgrid = c1FlexGridMonitorGraph3;
                }
                GraphSetting graphsetting = new GraphSetting();
                // The upper warning level is taken from the LowerLimitThreshold box, matching
                // GetMonitorSetting.
                graphsetting.MaxValue1 = Conversion.Val(textBoxMonitorLowerLimitThreshold[index].Text);
                graphsetting.MinValue1 = Conversion.Val(textBoxMonitorHighLimitThreshold[index].Text);
                graphsetting.MaxValue2 = Conversion.Val(textBoxMonitorHighLimitSetDispTarget[index].Text);
                graphsetting.MinValue2 = Conversion.Val(textBoxMonitorLowerLimitSetDispTarget[index].Text);
                // Val on the up-down control's text, truncated to int, e.g. "10" gives 10 and ""
                // gives 0.
                graphsetting.Interval = (int)Conversion.Val(numericUpDownMonitorYAssistLine[index].Text);

                // One slot per graph grid row from row 1, 9 slots for a 10-row grid.
                warekojitensArray = new List<string>();
                for (int row = 1; row < workflexgrid.Rows.Count; row++)
                {
                    // Empty rows are written as "" so the slots keep their row positions.
                    // LoadSetting skips them.
                    if (workflexgrid.Rows[row][0] == null)
                    {
                        warekojitensArray.Add("");
                    }
                    else
                    {
                        warekojitensArray.Add(workflexgrid.Rows[row][0].ToString());
                    }
                }
                // The names stay in "unit<TAB>item" form, which LoadSetting matches against
                // graphNameList.
                graphsetting.ItemNames = warekojitensArray.ToArray();
                saveGraphSetting.GraphSetting[index] = graphsetting;
            }
            //XML書込
            SettingManager xmlManager = new SettingManager();
            // Writes the file through SettingManager.
            xmlManager.SaveSpreadSheetAndGraphSetting(saveGraphSetting,FileName);
        }

        /// <summary>
        /// 実行ボタンクリック.
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント データ</param>
        private void ButtonMonitorExecute_Click(object sender, EventArgs e)
        {
            // The order matters: validate, build monitorSetting, save the default file, change the
            // form state, then raise Run. As a result, a Run handler that calls GetSetting sees
            // the new settings. Nothing is saved or raised when validation fails.
            if (!CheckDataTable())
            {
                return;
            }
            // Replaces the setting that GetSetting returns.
            monitorSetting = GetMonitorSetting();

            // XML用設定保存場所
            String currentReadPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // CreateDirectory does nothing if the folder already exists, so the save below has a
            // folder to write into.
            System.IO.Directory.CreateDirectory(currentReadPath + @"\Config\Graph");
            // Every successful Execute overwrites this default file with the current layout.
            SaveSetting(currentReadPath + @"\Config\Graph\default.gws");

            if (mediumFlg)
            {
                // nouseRow is rebuilt each time, so rows from an earlier Execute are not kept.
                nouseRow.Clear();
                for (int rowindex = 1; rowindex < MAX_DISPITEM; rowindex++)
                {
                    // A row is locked when its unit cell holds more than whitespace, even if its
                    // item is blank.
                    if ((this.c1FlexGridMonitorGraphDef[rowindex, COL_UNITNAME] != null) && (this.c1FlexGridMonitorGraphDef[rowindex, COL_UNITNAME].ToString().Trim() != ""))
                    {
                        nouseRow.Add(rowindex);
                    }

                    // Each InitGraphGrid call applies nouseRow as it stands at that point. After
                    // the last pass, every listed row is read-only.
                    InitGraphGrid();
                }
                // The form is hidden rather than closed, so its controls and state remain.
                this.Visible = false;
            }
            else
            {
                // The form stays disabled until SetFormEnable is called.
                SetFormDisable();
            }
            
            //　実行イベント
            Run.Invoke(sender, e);
        }

        /// <summary>
        /// フォームキャンセルイベント.
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント データ</param>
        private void ButtonCancelClick(object sender, EventArgs e)
        {
            // No settings are read or saved. The subscriber decides what happens next.
            Cancel.Invoke(sender, e);
        }

        /// <summary>
        /// 表計算項目名の設定を行います.
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント データ</param>
        private void c1FlexGridMonitorGraphDef_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // The item column has one pick list shared by every row, so it is reset to the items
            // of this row's unit before the edit begins. Otherwise the list would still show
            // another row's unit.
            if (e.Col == COL_UNITNAME || e.Col == COL_ITEMNAME)
            {
                int nIndex;
                string[] items = unitCollection;
                // A row whose unit cell is empty or unknown gives -1, and the column's list stays
                // as it was.
                nIndex = System.Array.IndexOf(items, this.c1FlexGridMonitorGraphDef.Cols[COL_UNITNAME][e.Row]);
                if(nIndex > -1)
                {
                    // Builds the list with tabs, in the same format as the constructor.
                    this.c1FlexGridMonitorGraphDef.Cols[COL_ITEMNAME].ComboList = "" + string.Join("\t", itemCollection[nIndex]) + Constants.vbTab;
                    items = itemCollection[nIndex];
                    // An item that does not belong to this row's unit is blanked to "", not null.
                    if (System.Array.IndexOf(items, this.c1FlexGridMonitorGraphDef.Cols[COL_ITEMNAME][e.Row]) == -1)
                    {
                        this.c1FlexGridMonitorGraphDef.Cols[COL_ITEMNAME][e.Row] = "";
                    }
                }
            }
        }

        /// <summary>
        /// アイテムＤＢの設定変更時処理実行イベント.
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベントデータ</param>
        private void c1FlexGridMonitorGraphDef_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Any exception thrown while handling the edit is caught and discarded, so a failed
            // edit leaves the form open with whatever state was reached.
            try
            {
                // Choosing a unit switches the item list to that unit and blanks an item that does
                // not belong to it, as StartEdit does.
                if (e.Col == COL_UNITNAME)
                {
                    int nIndex;
                    string[] items = unitCollection;
                    nIndex = System.Array.IndexOf(items, this.c1FlexGridMonitorGraphDef.Cols[COL_UNITNAME][e.Row]);
                    if (nIndex > -1)
                    {
                        // Uses the same tab-separated format as the constructor.
                        this.c1FlexGridMonitorGraphDef.Cols[COL_ITEMNAME].ComboList = "" + string.Join("\t", itemCollection[nIndex]) + Constants.vbTab;
                        items = itemCollection[nIndex];
                        if (System.Array.IndexOf(items, this.c1FlexGridMonitorGraphDef.Cols[COL_ITEMNAME][e.Row]) == -1)
                        {
                            this.c1FlexGridMonitorGraphDef.Cols[COL_ITEMNAME][e.Row] = "";
                        }
                    }
                }
                else if (e.Col == COL_ITEMNAME)
                {
                    //　グラフ名を追加
                    graphNameList.Clear();
                    // Recounts from scratch after every item edit, so the counts always describe
                    // rows 1 to 29 as they are now.
                    noGraphCount = 0;

                    for (int row = 1; row < MAX_DISPITEM; row++)
                    {
                        // A row whose item was blanked to "" is non-null, so it is counted too.
                        // FindItem returns null for it, and it adds to noGraphCount.
                        if ((this.c1FlexGridMonitorGraphDef[row, COL_UNITNAME] != null) && (this.c1FlexGridMonitorGraphDef[row, COL_ITEMNAME] != null)) {

                            string strUnitName = this.c1FlexGridMonitorGraphDef[row, COL_UNITNAME].ToString();
                            string strItemName = this.c1FlexGridMonitorGraphDef[row, COL_ITEMNAME].ToString();

                            //　情報取得
                            Forms.OperationMonitor.GraphAndSpreadSheetItemModel info = FindItem(strUnitName, strItemName);

                            // Only graph-enabled items become choices for the graph grids.
                            if (info != null && info.graphEnabled)
                            {
                                graphNameList.Add(strUnitName + "\t" + strItemName) ;

                                string items = "";
                                for (int i = 0; i < graphNameList.Count; i++)
                                {
                                    items = items + this.graphNameList[i] + "|"; // the list is pipe-delimited (ComboList): each entry holds a tab
                                }

                                // The shared pick list is rewritten each time an entry is added,
                                // so after the loop it holds every graph-enabled row.
                                this.c1FlexGridMonitorGraph1.Cols[0].ComboList =
                                this.c1FlexGridMonitorGraph2.Cols[0].ComboList =
                                this.c1FlexGridMonitorGraph3.Cols[0].ComboList = items;

                            }else{
                                // This keeps graphNameList.Count + noGraphCount equal to the
                                // number of filled rows.
                                noGraphCount++;
                            }
                        }
                    }

                    //　アイテム上下限設定時
                    if ((this.c1FlexGridMonitorGraphDef[e.Row, COL_ITEMNAME_MAX] == null) || (this.c1FlexGridMonitorGraphDef[e.Row, COL_ITEMNAME_MAX].ToString().Trim() == ""))
                    {
                        // A newly chosen item gets defaults of maximum 100 and minimum 0, but only
                        // where the cell is empty. Values already typed are kept.
                        this.c1FlexGridMonitorGraphDef[e.Row, COL_ITEMNAME_MAX] = 100;
                    }

                    if ((this.c1FlexGridMonitorGraphDef[e.Row, COL_ITEMNAME_MIN] == null) || (this.c1FlexGridMonitorGraphDef[e.Row, COL_ITEMNAME_MIN].ToString().Trim()== ""))
                    {
                        this.c1FlexGridMonitorGraphDef[e.Row, COL_ITEMNAME_MIN] = 0;
                    }
                }

                //　入力可能行を再設定
                this.InitGraphGrid();
            }
            catch (Exception Ex) { Ex.ToString(); }
        }

        /// <summary>
        /// すべてのアイテム設定を行います.
        /// </summary>
        private void InitGraphGrid()
        {
            // Locks every table row, then unlocks rows 1 to graphNameList.Count + noGraphCount +
            // 1: the filled rows plus the next blank one. For example, 3 filled rows open rows 1
            // to 4.
            int row;

            //　行設定
            for (row = 1; row < this.c1FlexGridMonitorGraphDef.Rows.Count; row++)
            {
                // Locking first ensures that a row freed by a smaller count becomes read-only
                // again.
                this.c1FlexGridMonitorGraphDef.Rows[row].AllowEditing = false;
            }

            //　有効な行を設定
            for (row = 1; row < (this.graphNameList.Count + this.noGraphCount + 2); row++)
            {
                //　行表示アイテム数を超えない
                if (row < MAX_DISPITEM && nouseRow.IndexOf(row) == -1)
                {
                    // Rows at 30 or above do not exist in the table. Rows listed in nouseRow stay
                    // locked even when they fall within the range.
                    this.c1FlexGridMonitorGraphDef.Rows[row].AllowEditing = true;
                }
            }
        }

        /// <summary>
        /// ３段設定 変更時処理実行イベント.
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント データ</param>
        private void c1FlexGridMonitorGraph_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Handles edits in any of the three graph grids; sender is the grid that was edited.
            // nincrow stays 1 when no row is filled, and then only row 1 remains editable.
            int nincrow = 1;

            // FlexGridを取得
            C1.Win.C1FlexGrid.C1FlexGrid wktable = (C1.Win.C1FlexGrid.C1FlexGrid)sender;

            // 空白の行を削除
            if (wktable[e.Row, COL_UNITNAME] == null)
            {
                // A cleared cell removes its row and appends a blank one at the end. This keeps
                // the grid's row count, and the entries below move up, so no gap is left.
                wktable.Rows.Remove(e.Row);
                wktable.Rows.Add();
            }

            // 行の制御
            for (int rowindex = 1; rowindex < MAX_GRAPHITEM_SELECTEDROW; rowindex++)
            {
                // Finds the last filled row among rows 1 to 9.
                if ((wktable[rowindex, 0] != null) && (wktable[rowindex, 0].ToString() != ""))
                {
                    // Opens the rows up to one blank row after the last filled one. For example,
                    // if row 3 is the last filled, nincrow is 5 and rows 2 to 4 become editable.
                    nincrow = rowindex + 2;
                }
            }

            // Relocks rows 2 to 9 so that rows freed by a removal become read-only again.
            for (int lineindex = 2; lineindex < MAX_GRAPHITEM_SELECTEDROW; lineindex++)
            {
                wktable.Rows[lineindex].AllowEditing = false;
            }

            for (int lineindex = 2; lineindex < nincrow; lineindex++)
            {
                if (lineindex < MAX_GRAPHITEM_SELECTEDROW)
                {
                    wktable.Rows[lineindex].AllowEditing = true;
                }
            }

            // Y軸上下限
            if ((wktable[e.Row, COL_UNITNAME] != null) && (wktable[e.Row, COL_UNITNAME].ToString() != ""))
            {
                for (int index = 0; index < GRAPH_COUNT; index++)
                {
                    // Finds which graph this grid belongs to, so the defaults go into that graph's
                    // boxes.
                    if (wktable == c1FlexGridMonitorGraph[index])
                    {
                        if (textBoxMonitorHighLimitSetDispTarget[index].Text.Trim() == "")
                        {
                            // Placing an item fills in a display range of 100 and 0 where the
                            // boxes are empty. Values already typed are kept.
                            textBoxMonitorHighLimitSetDispTarget[index].Text = "100";
                        }

                        if (textBoxMonitorLowerLimitSetDispTarget[index].Text.Trim() == "")
                        {
                            textBoxMonitorLowerLimitSetDispTarget[index].Text = "0";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ⾃動スケールの表示⾮表⽰制御を⾏います.
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント データ</param>
        private void checkBoxMonitorActivAutoScale_CheckedChanged(object sender, EventArgs e)
        {
            // Auto scale disables graph 1's warning-level boxes and its line interval, because
            // GetMonitorSetting stores zeros for them and CheckDataTable skips them while the box
            // is checked. The display range boxes stay enabled because they are always used.
            if (((CheckBox)sender).Checked.Equals(true))
            {
                this.textBoxMonitorLowerLimitThreshold1.Enabled = false;
                this.textBoxMonitorHighLimitThreshold1.Enabled = false;
                this.numericUpDownMonitorYAssistLine1.Enabled = false;
            }
            else
            {
                this.textBoxMonitorLowerLimitThreshold1.Enabled = true;
                this.textBoxMonitorHighLimitThreshold1.Enabled = true;
                this.numericUpDownMonitorYAssistLine1.Enabled = true;
            }
        }

        /// <summary>
        /// ⾃動スケールの表示⾮表⽰制御を⾏います.
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント データ</param>
        private void checkBoxMonitorActivAutoScale2_CheckedChanged(object sender, EventArgs e)
        {
            // Same as for graph 1, applied to graph 2's controls.
            if (((CheckBox)sender).Checked.Equals(true))
            {
                this.textBoxMonitorLowerLimitThreshold2.Enabled = false;
                this.textBoxMonitorHighLimitThreshold2.Enabled = false;
                this.numericUpDownMonitorYAssistLine2.Enabled = false;
            }
            else
            {
                this.textBoxMonitorLowerLimitThreshold2.Enabled = true;
                this.textBoxMonitorHighLimitThreshold2.Enabled = true;
                this.numericUpDownMonitorYAssistLine2.Enabled = true;
            }
        }

        /// <summary>
        /// ⾃動スケールの表示⾮表⽰制御を⾏います.
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント データ</param>
        private void checkBoxMonitorActivAutoScale3_CheckedChanged(object sender, EventArgs e)
        {
            // Same as for graph 1, applied to graph 3's controls.
            if (((CheckBox)sender).Checked.Equals(true))
            {
                this.textBoxMonitorLowerLimitThreshold3.Enabled = false;
                this.textBoxMonitorHighLimitThreshold3.Enabled = false;
                this.numericUpDownMonitorYAssistLine3.Enabled = false;
            }
            else
            {
                this.textBoxMonitorLowerLimitThreshold3.Enabled = true;
                this.textBoxMonitorHighLimitThreshold3.Enabled = true;
                this.numericUpDownMonitorYAssistLine3.Enabled = true;
            }
        }

        /// <summary>
        /// フォームロード時.
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント データ</param>
        private void GraphAndSpreadSheetSettingForm_Load(object sender, EventArgs e)
        {
            // Passes the whole form to DpiSetting.ResetFontSize when it loads.
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>
        /// アイテム履歴ボタンクリック
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベントデータ</param>
        private void ButtonItemHistory_Click(object sender, EventArgs e)
        {
            // The dialog opens in the Config\Graph folder next to the executable, the same folder
            // Execute writes its default file to.
            String currentReadPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            this.openFileDialog1.InitialDirectory = currentReadPath + @"\Config\Graph";
            // Pre-fills the dialog with the last file name loaded or saved.
            this.openFileDialog1.FileName = settingFileName;
            this.openFileDialog1.Filter = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSettingForm_GraphSettingFileFilter;

            // Nothing changes if the user cancels the dialog.
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                //　ＤＢ初期化
                GraphAndSheet.MonitorItems.Clear();
                // MonitorItems of the shared GraphAndSpreadSheet is cleared before the file
                // replaces the grids and boxes.
                LoadSetting(openFileDialog1.FileName);
                // Only the file name is kept. The next dialog opens in the Config\Graph folder
                // again.
                settingFileName = Path.GetFileName(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// 名前を付けて保存ボタンクリック.
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント データ</param>
        private void ButtonSaveAs_Click(object sender, EventArgs e)
        {
            // Only a layout that passes CheckDataTable can be saved this way. Unlike Execute, it
            // does not change monitorSetting or raise Run.
            if (!CheckDataTable())
            {
                return;
            }
            String currentReadPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            this.saveFileDialog1.InitialDirectory = currentReadPath + @"\Config\Graph";
            // Starts from the last loaded or saved name, so the file can be overwritten in one
            // step.
            this.saveFileDialog1.FileName = settingFileName;
            this.saveFileDialog1.Filter = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.GraphAndSpreadSheetSettingForm_GraphSettingFileFilter;

            if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen file gets the same content that Execute writes to default.gws.
                SaveSetting(saveFileDialog1.FileName);
                settingFileName = Path.GetFileName(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// フォーム破棄.
        /// </summary>
        /// <param name="disposing">イベント ソース</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the components container if the designer created one, then disposes the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and connects their events. The table grid has 30 rows;
        /// each graph grid has 10 rows and one column. The Tag strings "0" to "2" on each graph's
        /// boxes give that graph's index to the Validated handler. Every numeric box uses
        /// InputKeyCheck, and only the warning-level boxes also update the line interval on
        /// Validated. Each graph's auto-scale box starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphAndSpreadSheetSettingForm));
            this.groupBoxMonitorSpreadDef = new System.Windows.Forms.GroupBox();
            this.c1FlexGridMonitorGraphDef = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBoxMonitorGraph = new System.Windows.Forms.GroupBox();
            this.groupBoxMonitorGraphWhiteLine3 = new System.Windows.Forms.GroupBox();
            this.textBoxMonitorLowerLimitSetDispTarget3 = new System.Windows.Forms.TextBox();
            this.c1FlexGridMonitorGraph3 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.textBoxMonitorHighLimitThreshold3 = new System.Windows.Forms.TextBox();
            this.textBoxMonitorLowerLimitThreshold3 = new System.Windows.Forms.TextBox();
            this.textBoxMonitorHighLimitSetDispTarget3 = new System.Windows.Forms.TextBox();
            this.labelMonitorHighLimitThreshold3 = new System.Windows.Forms.Label();
            this.labelMonitorLowerLimitThreshold3 = new System.Windows.Forms.Label();
            this.checkBoxMonitorActivAutoScale3 = new System.Windows.Forms.CheckBox();
            this.numericUpDownMonitorYAssistLine3 = new System.Windows.Forms.NumericUpDown();
            this.labelMonitorYAssistLine3 = new System.Windows.Forms.Label();
            this.labelMonitorLowerLimitSetDispTarget3 = new System.Windows.Forms.Label();
            this.labelMonitorHighLimitSetDispTarget3 = new System.Windows.Forms.Label();
            this.groupBoxMonitorGraphWhiteLine2 = new System.Windows.Forms.GroupBox();
            this.textBoxMonitorLowerLimitSetDispTarget2 = new System.Windows.Forms.TextBox();
            this.checkBoxMonitorActivAutoScale2 = new System.Windows.Forms.CheckBox();
            this.textBoxMonitorHighLimitSetDispTarget2 = new System.Windows.Forms.TextBox();
            this.c1FlexGridMonitorGraph2 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.textBoxMonitorHighLimitThreshold2 = new System.Windows.Forms.TextBox();
            this.numericUpDownMonitorYAssistLine2 = new System.Windows.Forms.NumericUpDown();
            this.textBoxMonitorLowerLimitThreshold2 = new System.Windows.Forms.TextBox();
            this.labelMonitorYAssistLine2 = new System.Windows.Forms.Label();
            this.labelMonitorLowerLimitSetDispTarget2 = new System.Windows.Forms.Label();
            this.labelMonitorHighLimitSetDispTarget2 = new System.Windows.Forms.Label();
            this.labelMonitorLowerLimitThreshold2 = new System.Windows.Forms.Label();
            this.labelMonitorHighLimitThreshold2 = new System.Windows.Forms.Label();
            this.groupBoxMonitorGraphWhiteLine1 = new System.Windows.Forms.GroupBox();
            this.textBoxMonitorLowerLimitSetDispTarget1 = new System.Windows.Forms.TextBox();
            this.numericUpDownMonitorYAssistLine1 = new System.Windows.Forms.NumericUpDown();
            this.textBoxMonitorHighLimitSetDispTarget1 = new System.Windows.Forms.TextBox();
            this.textBoxMonitorHighLimitThreshold1 = new System.Windows.Forms.TextBox();
            this.checkBoxMonitorActivAutoScale1 = new System.Windows.Forms.CheckBox();
            this.textBoxMonitorLowerLimitThreshold1 = new System.Windows.Forms.TextBox();
            this.c1FlexGridMonitorGraph1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.labelMonitorYAssistLine1 = new System.Windows.Forms.Label();
            this.labelMonitorLowerLimitSetDispTarget1 = new System.Windows.Forms.Label();
            this.labelMonitorHighLimitSetDispTarget1 = new System.Windows.Forms.Label();
            this.labelMonitorLowerLimitThreshold1 = new System.Windows.Forms.Label();
            this.labelMonitorHighLimitThreshold1 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.buttonMonitorExecute = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.buttonItemHistory = new System.Windows.Forms.Button();
            this.groupBoxMonitorSpreadDef.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridMonitorGraphDef)).BeginInit();
            this.groupBoxMonitorGraph.SuspendLayout();
            this.groupBoxMonitorGraphWhiteLine3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridMonitorGraph3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonitorYAssistLine3)).BeginInit();
            this.groupBoxMonitorGraphWhiteLine2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridMonitorGraph2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonitorYAssistLine2)).BeginInit();
            this.groupBoxMonitorGraphWhiteLine1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonitorYAssistLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridMonitorGraph1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxMonitorSpreadDef
            // 
            this.groupBoxMonitorSpreadDef.Controls.Add(this.c1FlexGridMonitorGraphDef);
            resources.ApplyResources(this.groupBoxMonitorSpreadDef, "groupBoxMonitorSpreadDef");
            this.groupBoxMonitorSpreadDef.Name = "groupBoxMonitorSpreadDef";
            this.groupBoxMonitorSpreadDef.TabStop = false;
            // 
            // c1FlexGridMonitorGraphDef
            // 
            this.c1FlexGridMonitorGraphDef.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes;
            resources.ApplyResources(this.c1FlexGridMonitorGraphDef, "c1FlexGridMonitorGraphDef");
            // The column layout (the grid's ColumnInfo) is not in the tree: unit, item, max and min (COL_UNITNAME to COL_ITEMNAME_MIN), none fixed
            this.c1FlexGridMonitorGraphDef.Cols.Count = 4;
            this.c1FlexGridMonitorGraphDef.Cols.Fixed = 0;
            this.c1FlexGridMonitorGraphDef.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.c1FlexGridMonitorGraphDef.Name = "c1FlexGridMonitorGraphDef";
            this.c1FlexGridMonitorGraphDef.Rows.Count = 30;
            this.c1FlexGridMonitorGraphDef.Rows.DefaultSize = 22;
            this.c1FlexGridMonitorGraphDef.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.c1FlexGridMonitorGraphDef.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.c1FlexGridMonitorGraphDef.StyleInfo = resources.GetString("c1FlexGridMonitorGraphDef.StyleInfo");
            this.c1FlexGridMonitorGraphDef.UseCompatibleTextRendering = true;
            this.c1FlexGridMonitorGraphDef.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGridMonitorGraphDef_StartEdit);
            this.c1FlexGridMonitorGraphDef.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGridMonitorGraphDef_AfterEdit);
            // 
            // groupBoxMonitorGraph
            // 
            this.groupBoxMonitorGraph.Controls.Add(this.groupBoxMonitorGraphWhiteLine3);
            this.groupBoxMonitorGraph.Controls.Add(this.groupBoxMonitorGraphWhiteLine2);
            this.groupBoxMonitorGraph.Controls.Add(this.groupBoxMonitorGraphWhiteLine1);
            resources.ApplyResources(this.groupBoxMonitorGraph, "groupBoxMonitorGraph");
            this.groupBoxMonitorGraph.Name = "groupBoxMonitorGraph";
            this.groupBoxMonitorGraph.TabStop = false;
            // 
            // groupBoxMonitorGraphWhiteLine3
            // 
            this.groupBoxMonitorGraphWhiteLine3.Controls.Add(this.textBoxMonitorLowerLimitSetDispTarget3);
            this.groupBoxMonitorGraphWhiteLine3.Controls.Add(this.c1FlexGridMonitorGraph3);
            this.groupBoxMonitorGraphWhiteLine3.Controls.Add(this.textBoxMonitorHighLimitThreshold3);
            this.groupBoxMonitorGraphWhiteLine3.Controls.Add(this.textBoxMonitorLowerLimitThreshold3);
            this.groupBoxMonitorGraphWhiteLine3.Controls.Add(this.textBoxMonitorHighLimitSetDispTarget3);
            this.groupBoxMonitorGraphWhiteLine3.Controls.Add(this.labelMonitorHighLimitThreshold3);
            this.groupBoxMonitorGraphWhiteLine3.Controls.Add(this.labelMonitorLowerLimitThreshold3);
            this.groupBoxMonitorGraphWhiteLine3.Controls.Add(this.checkBoxMonitorActivAutoScale3);
            this.groupBoxMonitorGraphWhiteLine3.Controls.Add(this.numericUpDownMonitorYAssistLine3);
            this.groupBoxMonitorGraphWhiteLine3.Controls.Add(this.labelMonitorYAssistLine3);
            this.groupBoxMonitorGraphWhiteLine3.Controls.Add(this.labelMonitorLowerLimitSetDispTarget3);
            this.groupBoxMonitorGraphWhiteLine3.Controls.Add(this.labelMonitorHighLimitSetDispTarget3);
            resources.ApplyResources(this.groupBoxMonitorGraphWhiteLine3, "groupBoxMonitorGraphWhiteLine3");
            this.groupBoxMonitorGraphWhiteLine3.Name = "groupBoxMonitorGraphWhiteLine3";
            this.groupBoxMonitorGraphWhiteLine3.TabStop = false;
            // 
            // textBoxMonitorLowerLimitSetDispTarget3
            // 
            resources.ApplyResources(this.textBoxMonitorLowerLimitSetDispTarget3, "textBoxMonitorLowerLimitSetDispTarget3");
            this.textBoxMonitorLowerLimitSetDispTarget3.Name = "textBoxMonitorLowerLimitSetDispTarget3";
            this.textBoxMonitorLowerLimitSetDispTarget3.Tag = "2";
            this.textBoxMonitorLowerLimitSetDispTarget3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputKeyCheck);
            // 
            // c1FlexGridMonitorGraph3
            // 
            this.c1FlexGridMonitorGraph3.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.c1FlexGridMonitorGraph3.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes;
            resources.ApplyResources(this.c1FlexGridMonitorGraph3, "c1FlexGridMonitorGraph3");
            // Nor is the graph grids' (3, 2 and 1): one column, a table row's "unit<TAB>item" (COL_UNITNAME), none fixed
            this.c1FlexGridMonitorGraph3.Cols.Count = 1;
            this.c1FlexGridMonitorGraph3.Cols.Fixed = 0;
            this.c1FlexGridMonitorGraph3.ExtendLastCol = true;
            this.c1FlexGridMonitorGraph3.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.c1FlexGridMonitorGraph3.Name = "c1FlexGridMonitorGraph3";
            this.c1FlexGridMonitorGraph3.Rows.Count = 10;
            this.c1FlexGridMonitorGraph3.Rows.DefaultSize = 22;
            this.c1FlexGridMonitorGraph3.Rows.MaxSize = 22;
            this.c1FlexGridMonitorGraph3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.c1FlexGridMonitorGraph3.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.c1FlexGridMonitorGraph3.StyleInfo = resources.GetString("c1FlexGridMonitorGraph3.StyleInfo");
            this.c1FlexGridMonitorGraph3.UseCompatibleTextRendering = true;
            this.c1FlexGridMonitorGraph3.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGridMonitorGraph_AfterEdit);
            // 
            // textBoxMonitorHighLimitThreshold3
            // 
            resources.ApplyResources(this.textBoxMonitorHighLimitThreshold3, "textBoxMonitorHighLimitThreshold3");
            this.textBoxMonitorHighLimitThreshold3.Name = "textBoxMonitorHighLimitThreshold3";
            this.textBoxMonitorHighLimitThreshold3.Tag = "2";
            this.textBoxMonitorHighLimitThreshold3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputKeyCheck);
            this.textBoxMonitorHighLimitThreshold3.Validated += new System.EventHandler(this.checkBoxMonitorActivAutoScale_Validated);
            // 
            // textBoxMonitorLowerLimitThreshold3
            // 
            resources.ApplyResources(this.textBoxMonitorLowerLimitThreshold3, "textBoxMonitorLowerLimitThreshold3");
            this.textBoxMonitorLowerLimitThreshold3.Name = "textBoxMonitorLowerLimitThreshold3";
            this.textBoxMonitorLowerLimitThreshold3.Tag = "2";
            this.textBoxMonitorLowerLimitThreshold3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputKeyCheck);
            this.textBoxMonitorLowerLimitThreshold3.Validated += new System.EventHandler(this.checkBoxMonitorActivAutoScale_Validated);
            // 
            // textBoxMonitorHighLimitSetDispTarget3
            // 
            resources.ApplyResources(this.textBoxMonitorHighLimitSetDispTarget3, "textBoxMonitorHighLimitSetDispTarget3");
            this.textBoxMonitorHighLimitSetDispTarget3.Name = "textBoxMonitorHighLimitSetDispTarget3";
            this.textBoxMonitorHighLimitSetDispTarget3.Tag = "2";
            this.textBoxMonitorHighLimitSetDispTarget3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputKeyCheck);
            // 
            // labelMonitorHighLimitThreshold3
            // 
            resources.ApplyResources(this.labelMonitorHighLimitThreshold3, "labelMonitorHighLimitThreshold3");
            this.labelMonitorHighLimitThreshold3.Name = "labelMonitorHighLimitThreshold3";
            // 
            // labelMonitorLowerLimitThreshold3
            // 
            resources.ApplyResources(this.labelMonitorLowerLimitThreshold3, "labelMonitorLowerLimitThreshold3");
            this.labelMonitorLowerLimitThreshold3.Name = "labelMonitorLowerLimitThreshold3";
            // 
            // checkBoxMonitorActivAutoScale3
            // 
            resources.ApplyResources(this.checkBoxMonitorActivAutoScale3, "checkBoxMonitorActivAutoScale3");
            this.checkBoxMonitorActivAutoScale3.Checked = true;
            this.checkBoxMonitorActivAutoScale3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMonitorActivAutoScale3.Name = "checkBoxMonitorActivAutoScale3";
            this.checkBoxMonitorActivAutoScale3.UseVisualStyleBackColor = true;
            this.checkBoxMonitorActivAutoScale3.CheckedChanged += new System.EventHandler(this.checkBoxMonitorActivAutoScale3_CheckedChanged);
            // 
            // numericUpDownMonitorYAssistLine3
            // 
            resources.ApplyResources(this.numericUpDownMonitorYAssistLine3, "numericUpDownMonitorYAssistLine3");
            this.numericUpDownMonitorYAssistLine3.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownMonitorYAssistLine3.Name = "numericUpDownMonitorYAssistLine3";
            this.numericUpDownMonitorYAssistLine3.Tag = "2";
            // 
            // labelMonitorYAssistLine3
            // 
            resources.ApplyResources(this.labelMonitorYAssistLine3, "labelMonitorYAssistLine3");
            this.labelMonitorYAssistLine3.Name = "labelMonitorYAssistLine3";
            // 
            // labelMonitorLowerLimitSetDispTarget3
            // 
            resources.ApplyResources(this.labelMonitorLowerLimitSetDispTarget3, "labelMonitorLowerLimitSetDispTarget3");
            this.labelMonitorLowerLimitSetDispTarget3.Name = "labelMonitorLowerLimitSetDispTarget3";
            // 
            // labelMonitorHighLimitSetDispTarget3
            // 
            resources.ApplyResources(this.labelMonitorHighLimitSetDispTarget3, "labelMonitorHighLimitSetDispTarget3");
            this.labelMonitorHighLimitSetDispTarget3.Name = "labelMonitorHighLimitSetDispTarget3";
            // 
            // groupBoxMonitorGraphWhiteLine2
            // 
            this.groupBoxMonitorGraphWhiteLine2.Controls.Add(this.textBoxMonitorLowerLimitSetDispTarget2);
            this.groupBoxMonitorGraphWhiteLine2.Controls.Add(this.checkBoxMonitorActivAutoScale2);
            this.groupBoxMonitorGraphWhiteLine2.Controls.Add(this.textBoxMonitorHighLimitSetDispTarget2);
            this.groupBoxMonitorGraphWhiteLine2.Controls.Add(this.c1FlexGridMonitorGraph2);
            this.groupBoxMonitorGraphWhiteLine2.Controls.Add(this.textBoxMonitorHighLimitThreshold2);
            this.groupBoxMonitorGraphWhiteLine2.Controls.Add(this.numericUpDownMonitorYAssistLine2);
            this.groupBoxMonitorGraphWhiteLine2.Controls.Add(this.textBoxMonitorLowerLimitThreshold2);
            this.groupBoxMonitorGraphWhiteLine2.Controls.Add(this.labelMonitorYAssistLine2);
            this.groupBoxMonitorGraphWhiteLine2.Controls.Add(this.labelMonitorLowerLimitSetDispTarget2);
            this.groupBoxMonitorGraphWhiteLine2.Controls.Add(this.labelMonitorHighLimitSetDispTarget2);
            this.groupBoxMonitorGraphWhiteLine2.Controls.Add(this.labelMonitorLowerLimitThreshold2);
            this.groupBoxMonitorGraphWhiteLine2.Controls.Add(this.labelMonitorHighLimitThreshold2);
            resources.ApplyResources(this.groupBoxMonitorGraphWhiteLine2, "groupBoxMonitorGraphWhiteLine2");
            this.groupBoxMonitorGraphWhiteLine2.Name = "groupBoxMonitorGraphWhiteLine2";
            this.groupBoxMonitorGraphWhiteLine2.TabStop = false;
            // 
            // textBoxMonitorLowerLimitSetDispTarget2
            // 
            resources.ApplyResources(this.textBoxMonitorLowerLimitSetDispTarget2, "textBoxMonitorLowerLimitSetDispTarget2");
            this.textBoxMonitorLowerLimitSetDispTarget2.Name = "textBoxMonitorLowerLimitSetDispTarget2";
            this.textBoxMonitorLowerLimitSetDispTarget2.Tag = "1";
            this.textBoxMonitorLowerLimitSetDispTarget2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputKeyCheck);
            // 
            // checkBoxMonitorActivAutoScale2
            // 
            resources.ApplyResources(this.checkBoxMonitorActivAutoScale2, "checkBoxMonitorActivAutoScale2");
            this.checkBoxMonitorActivAutoScale2.Checked = true;
            this.checkBoxMonitorActivAutoScale2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMonitorActivAutoScale2.Name = "checkBoxMonitorActivAutoScale2";
            this.checkBoxMonitorActivAutoScale2.UseVisualStyleBackColor = true;
            this.checkBoxMonitorActivAutoScale2.CheckedChanged += new System.EventHandler(this.checkBoxMonitorActivAutoScale2_CheckedChanged);
            // 
            // textBoxMonitorHighLimitSetDispTarget2
            // 
            resources.ApplyResources(this.textBoxMonitorHighLimitSetDispTarget2, "textBoxMonitorHighLimitSetDispTarget2");
            this.textBoxMonitorHighLimitSetDispTarget2.Name = "textBoxMonitorHighLimitSetDispTarget2";
            this.textBoxMonitorHighLimitSetDispTarget2.Tag = "1";
            this.textBoxMonitorHighLimitSetDispTarget2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputKeyCheck);
            // 
            // c1FlexGridMonitorGraph2
            // 
            this.c1FlexGridMonitorGraph2.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.c1FlexGridMonitorGraph2.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes;
            resources.ApplyResources(this.c1FlexGridMonitorGraph2, "c1FlexGridMonitorGraph2");
            this.c1FlexGridMonitorGraph2.Cols.Count = 1;
            this.c1FlexGridMonitorGraph2.Cols.Fixed = 0;
            this.c1FlexGridMonitorGraph2.ExtendLastCol = true;
            this.c1FlexGridMonitorGraph2.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.c1FlexGridMonitorGraph2.Name = "c1FlexGridMonitorGraph2";
            this.c1FlexGridMonitorGraph2.Rows.Count = 10;
            this.c1FlexGridMonitorGraph2.Rows.DefaultSize = 22;
            this.c1FlexGridMonitorGraph2.Rows.MaxSize = 22;
            this.c1FlexGridMonitorGraph2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.c1FlexGridMonitorGraph2.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.c1FlexGridMonitorGraph2.StyleInfo = resources.GetString("c1FlexGridMonitorGraph2.StyleInfo");
            this.c1FlexGridMonitorGraph2.UseCompatibleTextRendering = true;
            this.c1FlexGridMonitorGraph2.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGridMonitorGraph_AfterEdit);
            // 
            // textBoxMonitorHighLimitThreshold2
            // 
            resources.ApplyResources(this.textBoxMonitorHighLimitThreshold2, "textBoxMonitorHighLimitThreshold2");
            this.textBoxMonitorHighLimitThreshold2.Name = "textBoxMonitorHighLimitThreshold2";
            this.textBoxMonitorHighLimitThreshold2.Tag = "1";
            this.textBoxMonitorHighLimitThreshold2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputKeyCheck);
            this.textBoxMonitorHighLimitThreshold2.Validated += new System.EventHandler(this.checkBoxMonitorActivAutoScale_Validated);
            // 
            // numericUpDownMonitorYAssistLine2
            // 
            resources.ApplyResources(this.numericUpDownMonitorYAssistLine2, "numericUpDownMonitorYAssistLine2");
            this.numericUpDownMonitorYAssistLine2.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownMonitorYAssistLine2.Name = "numericUpDownMonitorYAssistLine2";
            this.numericUpDownMonitorYAssistLine2.Tag = "1";
            // 
            // textBoxMonitorLowerLimitThreshold2
            // 
            resources.ApplyResources(this.textBoxMonitorLowerLimitThreshold2, "textBoxMonitorLowerLimitThreshold2");
            this.textBoxMonitorLowerLimitThreshold2.Name = "textBoxMonitorLowerLimitThreshold2";
            this.textBoxMonitorLowerLimitThreshold2.Tag = "1";
            this.textBoxMonitorLowerLimitThreshold2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputKeyCheck);
            this.textBoxMonitorLowerLimitThreshold2.Validated += new System.EventHandler(this.checkBoxMonitorActivAutoScale_Validated);
            // 
            // labelMonitorYAssistLine2
            // 
            resources.ApplyResources(this.labelMonitorYAssistLine2, "labelMonitorYAssistLine2");
            this.labelMonitorYAssistLine2.Name = "labelMonitorYAssistLine2";
            // 
            // labelMonitorLowerLimitSetDispTarget2
            // 
            resources.ApplyResources(this.labelMonitorLowerLimitSetDispTarget2, "labelMonitorLowerLimitSetDispTarget2");
            this.labelMonitorLowerLimitSetDispTarget2.Name = "labelMonitorLowerLimitSetDispTarget2";
            // 
            // labelMonitorHighLimitSetDispTarget2
            // 
            resources.ApplyResources(this.labelMonitorHighLimitSetDispTarget2, "labelMonitorHighLimitSetDispTarget2");
            this.labelMonitorHighLimitSetDispTarget2.Name = "labelMonitorHighLimitSetDispTarget2";
            // 
            // labelMonitorLowerLimitThreshold2
            // 
            resources.ApplyResources(this.labelMonitorLowerLimitThreshold2, "labelMonitorLowerLimitThreshold2");
            this.labelMonitorLowerLimitThreshold2.Name = "labelMonitorLowerLimitThreshold2";
            // 
            // labelMonitorHighLimitThreshold2
            // 
            resources.ApplyResources(this.labelMonitorHighLimitThreshold2, "labelMonitorHighLimitThreshold2");
            this.labelMonitorHighLimitThreshold2.Name = "labelMonitorHighLimitThreshold2";
            // 
            // groupBoxMonitorGraphWhiteLine1
            // 
            this.groupBoxMonitorGraphWhiteLine1.Controls.Add(this.textBoxMonitorLowerLimitSetDispTarget1);
            this.groupBoxMonitorGraphWhiteLine1.Controls.Add(this.numericUpDownMonitorYAssistLine1);
            this.groupBoxMonitorGraphWhiteLine1.Controls.Add(this.textBoxMonitorHighLimitSetDispTarget1);
            this.groupBoxMonitorGraphWhiteLine1.Controls.Add(this.textBoxMonitorHighLimitThreshold1);
            this.groupBoxMonitorGraphWhiteLine1.Controls.Add(this.checkBoxMonitorActivAutoScale1);
            this.groupBoxMonitorGraphWhiteLine1.Controls.Add(this.textBoxMonitorLowerLimitThreshold1);
            this.groupBoxMonitorGraphWhiteLine1.Controls.Add(this.c1FlexGridMonitorGraph1);
            this.groupBoxMonitorGraphWhiteLine1.Controls.Add(this.labelMonitorYAssistLine1);
            this.groupBoxMonitorGraphWhiteLine1.Controls.Add(this.labelMonitorLowerLimitSetDispTarget1);
            this.groupBoxMonitorGraphWhiteLine1.Controls.Add(this.labelMonitorHighLimitSetDispTarget1);
            this.groupBoxMonitorGraphWhiteLine1.Controls.Add(this.labelMonitorLowerLimitThreshold1);
            this.groupBoxMonitorGraphWhiteLine1.Controls.Add(this.labelMonitorHighLimitThreshold1);
            resources.ApplyResources(this.groupBoxMonitorGraphWhiteLine1, "groupBoxMonitorGraphWhiteLine1");
            this.groupBoxMonitorGraphWhiteLine1.Name = "groupBoxMonitorGraphWhiteLine1";
            this.groupBoxMonitorGraphWhiteLine1.TabStop = false;
            // 
            // textBoxMonitorLowerLimitSetDispTarget1
            // 
            resources.ApplyResources(this.textBoxMonitorLowerLimitSetDispTarget1, "textBoxMonitorLowerLimitSetDispTarget1");
            this.textBoxMonitorLowerLimitSetDispTarget1.Name = "textBoxMonitorLowerLimitSetDispTarget1";
            this.textBoxMonitorLowerLimitSetDispTarget1.Tag = "0";
            this.textBoxMonitorLowerLimitSetDispTarget1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputKeyCheck);
            // 
            // numericUpDownMonitorYAssistLine1
            // 
            resources.ApplyResources(this.numericUpDownMonitorYAssistLine1, "numericUpDownMonitorYAssistLine1");
            this.numericUpDownMonitorYAssistLine1.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownMonitorYAssistLine1.Name = "numericUpDownMonitorYAssistLine1";
            this.numericUpDownMonitorYAssistLine1.Tag = "0";
            // 
            // textBoxMonitorHighLimitSetDispTarget1
            // 
            resources.ApplyResources(this.textBoxMonitorHighLimitSetDispTarget1, "textBoxMonitorHighLimitSetDispTarget1");
            this.textBoxMonitorHighLimitSetDispTarget1.Name = "textBoxMonitorHighLimitSetDispTarget1";
            this.textBoxMonitorHighLimitSetDispTarget1.Tag = "0";
            this.textBoxMonitorHighLimitSetDispTarget1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputKeyCheck);
            // 
            // textBoxMonitorHighLimitThreshold1
            // 
            resources.ApplyResources(this.textBoxMonitorHighLimitThreshold1, "textBoxMonitorHighLimitThreshold1");
            this.textBoxMonitorHighLimitThreshold1.Name = "textBoxMonitorHighLimitThreshold1";
            this.textBoxMonitorHighLimitThreshold1.Tag = "0";
            this.textBoxMonitorHighLimitThreshold1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputKeyCheck);
            this.textBoxMonitorHighLimitThreshold1.Validated += new System.EventHandler(this.checkBoxMonitorActivAutoScale_Validated);
            // 
            // checkBoxMonitorActivAutoScale1
            // 
            resources.ApplyResources(this.checkBoxMonitorActivAutoScale1, "checkBoxMonitorActivAutoScale1");
            this.checkBoxMonitorActivAutoScale1.Checked = true;
            this.checkBoxMonitorActivAutoScale1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMonitorActivAutoScale1.Name = "checkBoxMonitorActivAutoScale1";
            this.checkBoxMonitorActivAutoScale1.UseVisualStyleBackColor = true;
            this.checkBoxMonitorActivAutoScale1.CheckedChanged += new System.EventHandler(this.checkBoxMonitorActivAutoScale_CheckedChanged);
            // 
            // textBoxMonitorLowerLimitThreshold1
            // 
            resources.ApplyResources(this.textBoxMonitorLowerLimitThreshold1, "textBoxMonitorLowerLimitThreshold1");
            this.textBoxMonitorLowerLimitThreshold1.Name = "textBoxMonitorLowerLimitThreshold1";
            this.textBoxMonitorLowerLimitThreshold1.Tag = "0";
            this.textBoxMonitorLowerLimitThreshold1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputKeyCheck);
            this.textBoxMonitorLowerLimitThreshold1.Validated += new System.EventHandler(this.checkBoxMonitorActivAutoScale_Validated);
            // 
            // c1FlexGridMonitorGraph1
            // 
            this.c1FlexGridMonitorGraph1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.c1FlexGridMonitorGraph1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes;
            resources.ApplyResources(this.c1FlexGridMonitorGraph1, "c1FlexGridMonitorGraph1");
            this.c1FlexGridMonitorGraph1.Cols.Count = 1;
            this.c1FlexGridMonitorGraph1.Cols.Fixed = 0;
            this.c1FlexGridMonitorGraph1.Cursor = System.Windows.Forms.Cursors.Default;
            this.c1FlexGridMonitorGraph1.ExtendLastCol = true;
            this.c1FlexGridMonitorGraph1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.c1FlexGridMonitorGraph1.Name = "c1FlexGridMonitorGraph1";
            this.c1FlexGridMonitorGraph1.Rows.Count = 10;
            this.c1FlexGridMonitorGraph1.Rows.DefaultSize = 22;
            this.c1FlexGridMonitorGraph1.Rows.MaxSize = 22;
            this.c1FlexGridMonitorGraph1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.c1FlexGridMonitorGraph1.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.c1FlexGridMonitorGraph1.StyleInfo = resources.GetString("c1FlexGridMonitorGraph1.StyleInfo");
            this.c1FlexGridMonitorGraph1.UseCompatibleTextRendering = true;
            this.c1FlexGridMonitorGraph1.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGridMonitorGraph_AfterEdit);
            // 
            // labelMonitorYAssistLine1
            // 
            resources.ApplyResources(this.labelMonitorYAssistLine1, "labelMonitorYAssistLine1");
            this.labelMonitorYAssistLine1.Name = "labelMonitorYAssistLine1";
            // 
            // labelMonitorLowerLimitSetDispTarget1
            // 
            resources.ApplyResources(this.labelMonitorLowerLimitSetDispTarget1, "labelMonitorLowerLimitSetDispTarget1");
            this.labelMonitorLowerLimitSetDispTarget1.Name = "labelMonitorLowerLimitSetDispTarget1";
            // 
            // labelMonitorHighLimitSetDispTarget1
            // 
            resources.ApplyResources(this.labelMonitorHighLimitSetDispTarget1, "labelMonitorHighLimitSetDispTarget1");
            this.labelMonitorHighLimitSetDispTarget1.Name = "labelMonitorHighLimitSetDispTarget1";
            // 
            // labelMonitorLowerLimitThreshold1
            // 
            resources.ApplyResources(this.labelMonitorLowerLimitThreshold1, "labelMonitorLowerLimitThreshold1");
            this.labelMonitorLowerLimitThreshold1.Name = "labelMonitorLowerLimitThreshold1";
            // 
            // labelMonitorHighLimitThreshold1
            // 
            resources.ApplyResources(this.labelMonitorHighLimitThreshold1, "labelMonitorHighLimitThreshold1");
            this.labelMonitorHighLimitThreshold1.Name = "labelMonitorHighLimitThreshold1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.CheckPathExists = false;
            this.saveFileDialog1.FileName = "saveFileDialog1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // buttonMonitorExecute
            // 
            resources.ApplyResources(this.buttonMonitorExecute, "buttonMonitorExecute");
            this.buttonMonitorExecute.Name = "buttonMonitorExecute";
            this.buttonMonitorExecute.UseVisualStyleBackColor = true;
            this.buttonMonitorExecute.Click += new System.EventHandler(this.ButtonMonitorExecute_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // buttonSaveAs
            // 
            resources.ApplyResources(this.buttonSaveAs, "buttonSaveAs");
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            this.buttonSaveAs.Click += new System.EventHandler(this.ButtonSaveAs_Click);
            // 
            // buttonItemHistory
            // 
            resources.ApplyResources(this.buttonItemHistory, "buttonItemHistory");
            this.buttonItemHistory.Name = "buttonItemHistory";
            this.buttonItemHistory.UseVisualStyleBackColor = true;
            this.buttonItemHistory.Click += new System.EventHandler(this.ButtonItemHistory_Click);
            // 
            // GraphAndSpreadSheetSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxMonitorSpreadDef);
            this.Controls.Add(this.buttonItemHistory);
            this.Controls.Add(this.groupBoxMonitorGraph);
            this.Controls.Add(this.buttonSaveAs);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonMonitorExecute);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GraphAndSpreadSheetSettingForm";
            this.Load += new System.EventHandler(this.GraphAndSpreadSheetSettingForm_Load);
            this.groupBoxMonitorSpreadDef.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridMonitorGraphDef)).EndInit();
            this.groupBoxMonitorGraph.ResumeLayout(false);
            this.groupBoxMonitorGraphWhiteLine3.ResumeLayout(false);
            this.groupBoxMonitorGraphWhiteLine3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridMonitorGraph3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonitorYAssistLine3)).EndInit();
            this.groupBoxMonitorGraphWhiteLine2.ResumeLayout(false);
            this.groupBoxMonitorGraphWhiteLine2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridMonitorGraph2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonitorYAssistLine2)).EndInit();
            this.groupBoxMonitorGraphWhiteLine1.ResumeLayout(false);
            this.groupBoxMonitorGraphWhiteLine1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonitorYAssistLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridMonitorGraph1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls created by InitializeComponent. The numbered graph controls are also reached by
        /// index through the arrays filled in the constructor, where index 0 is control 1.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxMonitorSpreadDef;
        private System.Windows.Forms.GroupBox groupBoxMonitorGraph;
        private System.Windows.Forms.GroupBox groupBoxMonitorGraphWhiteLine3;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridMonitorGraph3;
        private System.Windows.Forms.GroupBox groupBoxMonitorGraphWhiteLine2;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridMonitorGraph2;
        private System.Windows.Forms.GroupBox groupBoxMonitorGraphWhiteLine1;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridMonitorGraph1;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridMonitorGraphDef;
        private System.Windows.Forms.NumericUpDown numericUpDownMonitorYAssistLine3;
        private System.Windows.Forms.TextBox textBoxMonitorLowerLimitSetDispTarget3;
        private System.Windows.Forms.TextBox textBoxMonitorHighLimitSetDispTarget3;
        private System.Windows.Forms.Label labelMonitorYAssistLine3;
        private System.Windows.Forms.Label labelMonitorLowerLimitSetDispTarget3;
        private System.Windows.Forms.Label labelMonitorHighLimitSetDispTarget3;
        private System.Windows.Forms.TextBox textBoxMonitorHighLimitThreshold3;
        private System.Windows.Forms.TextBox textBoxMonitorLowerLimitThreshold3;
        private System.Windows.Forms.Label labelMonitorHighLimitThreshold3;
        private System.Windows.Forms.Label labelMonitorLowerLimitThreshold3;
        private System.Windows.Forms.CheckBox checkBoxMonitorActivAutoScale3;
        private System.Windows.Forms.NumericUpDown numericUpDownMonitorYAssistLine2;
        private System.Windows.Forms.TextBox textBoxMonitorLowerLimitSetDispTarget2;
        private System.Windows.Forms.TextBox textBoxMonitorHighLimitSetDispTarget2;
        private System.Windows.Forms.Label labelMonitorYAssistLine2;
        private System.Windows.Forms.Label labelMonitorLowerLimitSetDispTarget2;
        private System.Windows.Forms.Label labelMonitorHighLimitSetDispTarget2;
        private System.Windows.Forms.TextBox textBoxMonitorHighLimitThreshold2;
        private System.Windows.Forms.TextBox textBoxMonitorLowerLimitThreshold2;
        private System.Windows.Forms.Label labelMonitorHighLimitThreshold2;
        private System.Windows.Forms.Label labelMonitorLowerLimitThreshold2;
        private System.Windows.Forms.CheckBox checkBoxMonitorActivAutoScale2;
        private System.Windows.Forms.NumericUpDown numericUpDownMonitorYAssistLine1;
        private System.Windows.Forms.TextBox textBoxMonitorLowerLimitSetDispTarget1;
        private System.Windows.Forms.TextBox textBoxMonitorHighLimitSetDispTarget1;
        private System.Windows.Forms.Label labelMonitorYAssistLine1;
        private System.Windows.Forms.Label labelMonitorLowerLimitSetDispTarget1;
        private System.Windows.Forms.Label labelMonitorHighLimitSetDispTarget1;
        private System.Windows.Forms.TextBox textBoxMonitorHighLimitThreshold1;
        private System.Windows.Forms.TextBox textBoxMonitorLowerLimitThreshold1;
        private System.Windows.Forms.Label labelMonitorHighLimitThreshold1;
        private System.Windows.Forms.Label labelMonitorLowerLimitThreshold1;
        private System.Windows.Forms.CheckBox checkBoxMonitorActivAutoScale1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button buttonMonitorExecute;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSaveAs;
        private System.Windows.Forms.Button buttonItemHistory;
        /// <summary> 必要なデザイナ変数です。 </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
