/*
 * Lets the user define numbered extraction conditions against a drive recorder file, combine them
 * in a text expression, and pick the matching cycles to import. On load the analyzer reads the
 * file, and its unit attributes are passed to every condition row. Rows are numbered 1..n and the
 * expression refers to them by number. MakeCondition turns the expression into a tree of AND/OR
 * nodes whose leaves are built from those rows, and it is rerun on every edit to decide whether
 * extraction is enabled. Extraction fills the grid with cycle/date pairs, and ticking at least one
 * row enables OK, after which the caller reads SelectedCycles and Range. Conditions and expression
 * can be exported to, or imported from, an XML file.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import.DriveRecorderFileAnalysis;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.Import
{
    /// <summary>
    /// 取り込み対象抽出フォームクラス
    /// </summary>
    public class ImportTargetExtractionForm : AbstractForm
    {
        /// <summary>
        /// Handed to each condition row in AddCondition, together with the analyzer and file path.
        /// </summary>
        ImportLibrary m_ImportLibrary;
        /// <summary>
        /// Taken from the import library; it loads the file on form load and later answers
        /// GetTargetCycles.
        /// </summary>
        DriveRecorderFileAnalysis m_Analyzer;
        string m_filePath;
        /// <summary>
        /// Unit attributes read from the loaded file; they stay null until the Load event, so
        /// condition rows must not be created before then.
        /// </summary>
        IEnumerable<UnitAttribute> m_attributes;

        private IContainer components = null;
        private Button m_analismButton;
        private Button m_okButton;
        private DataGridView m_cycleView;
        private Label m_rangeLabel;
        private Label m_rangeUnitLabel;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private NumericUpDown m_RangeUD;
        private Button m_cancelButton;
        private TextBox m_exp;
        private Label m_expLabel;
        private Label m_expNoteLabel;
        private GroupBox m_conditionGroup;
        private GroupBox m_rangeGroup;
        private DataGridViewCheckBoxColumn m_select;
        private DataGridViewTextBoxColumn m_extractionDate;
        private DataGridViewTextBoxColumn m_extractionCycle;
        private Label m_conditionLabel;
        private FlowLayoutPanel m_conditionList;
        private Button m_alartPlusBtn;
        /// <summary>
        /// Placed in the list by the designer with CondNo 0, but the constructor clears the list,
        /// so it is never one of the numbered runtime rows.
        /// </summary>
        private ImportTargetExtractionCondition m_firstCondition;
        private Button m_clearBtn;
        private Button m_exportBtn;
        private Button m_importBtn;

        /// <summary>抽出サイクル</summary>
        public IEnumerable<int> SelectedCycles =>
            m_cycleView.Rows.OfType<DataGridViewRow>().Where(e => IsSelected(e)).Select(a => this.GetCycle(a)).ToArray();

        /// <summary>集計範囲</summary>
        public int Range => (int)m_RangeUD.Value;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImportTargetExtractionForm(ImportLibrary importLib, string filePath)
        {
            InitializeComponent();
            m_ImportLibrary = importLib;
            m_Analyzer = importLib.DriveRecorderAnalyzer;
            m_filePath = filePath;
            // Drops the designer row so that the list holds only rows created by AddCondition,
            // whose numbers start at 1.
            m_conditionList.Controls.Clear();
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        private void ImportTargetExtractionForm_Load(object sender, EventArgs e)
        {
            ImportLibrary.ImportErrorInfo error = default;
            // The analyzer must load the file before GetUnitAttributeInfo, because the first
            // condition row is initialized with those attributes.
            m_Analyzer.Load(m_filePath, ref error);
            m_attributes = m_Analyzer.GetUnitAttributeInfo();
            AddCondition();
            SetAnalysisButtonState();
            InputValidator.RegisterNoMsg(m_exp, (s) => { return !Regex.IsMatch(s, "[ 抽出 抽出cond]"); });
        }

        #region 表示条件列追加
        /// <summary>
        /// 条件追加ボタンイベント
        /// </summary>
        private void m_alartPlusBtn_Click(object sender, EventArgs e)
        {
            // Caps the list at 30 condition rows; further clicks are ignored.
            if (m_conditionList.Controls.Count >= 30)
            {
                return;
            }

            AddCondition();
        }

        /// <summary>
        /// サイクル条件追加
        /// </summary>
        private ImportTargetExtractionCondition AddCondition()
        {
            ImportTargetExtractionCondition cond = new ImportTargetExtractionCondition();
            // Moves focus to the surrounding panel whenever a row itself gets focus.
            cond.GotFocus += (s, e) => { this.m_conditionList.Focus(); };
            cond.OnChanged += CondChanged;
            cond.OnDelete += CondDeleted;

            // The new row's number is the current count plus one, so rows added in order are
            // numbered 1, 2, 3 and so on, matching the numbers used in the expression.
            cond.Initialize(m_ImportLibrary, m_Analyzer, m_filePath, m_attributes, m_conditionList.Controls.Count + 1);
            m_conditionList.Controls.Add(cond);
            DpiSetting.ResetFontSize(this, cond);
            return cond;
        }

        /// <summary>
        /// 条件変更
        /// </summary>
        void CondChanged(object sender, EventArgs e)
        {
            SetAnalysisButtonState();
        }

        /// <summary>
        /// 条件削除
        /// </summary>
        void CondDeleted(object sender, EventArgs e)
        {
            // Removing a row leaves a gap, so the remaining rows are renumbered.
            m_conditionList.Controls.Remove(sender as Control);
            ResetCondNo();
            SetAnalysisButtonState();
        }

        /// <summary>
        /// No再振
        /// </summary>
        void ResetCondNo()
        {
            // Renumbers in control order so numbers stay contiguous from 1. The expression text is
            // not rewritten: after row 2 is deleted, the old row 3 becomes 2 and "2" in the
            // expression now refers to it.
            int no = 1;
            foreach (ImportTargetExtractionCondition cond in m_conditionList.Controls.OfType<ImportTargetExtractionCondition>())
            {
                cond.CondNo = no++;
            }
        }
        #endregion

        #region クリアボタン
        /// <summary>
        /// クリアボタンイベント
        /// </summary>
        private void m_clearBtn_Click(object sender, EventArgs e)
        {
            ClearConditions();
            SetAnalysisButtonState();
        }
        #endregion

        #region インポート・エクスポートボタンイベント
        /// <summary>
        /// インポートボタンイベント
        /// </summary>
        private void m_importBtn_Click(object sender, EventArgs e)
        {
            SettingManager prop = new SettingManager();
            string initialDir = prop.GetImportPath();
            if (!Directory.Exists(initialDir))
            {
                // Falls back to the executable's folder when the remembered import folder no
                // longer exists.
                initialDir = Path.GetDirectoryName(Application.ExecutablePath);
            }

            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.InitialDirectory = initialDir;
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            prop.SetImportPath(Path.GetDirectoryName(fileDialog.FileName));
            try
            {
                ExtractionCondition cond;
                XmlSerializer serializer = new XmlSerializer(typeof(ExtractionCondition));
                using (FileStream fs = File.Open(fileDialog.FileName, FileMode.Open))
                {
                    // The cast gives null for any other object type; LoadCond then throws, which
                    // the catch below handles.
                    cond = serializer.Deserialize(fs) as ExtractionCondition;
                }

                LoadCond(cond);
            }
            catch
            {
                // After any failure (unreadable file, bad XML, missing condition array), the form
                // is reset to one empty row and an empty expression rather than left half-loaded.
                ClearConditions();
                MessageBox.Show(Resources.ImportTargetExtractionForm_ImportNG);
            }
            SetAnalysisButtonState();
        }

        /// <summary>
        /// 各条件設定
        /// </summary>
        void LoadCond(ExtractionCondition setting)
        {
            // Layout is suspended while rows are removed and re-added, so the panel lays out once
            // at the end.
            SuspendLayout();
            try
            {
                m_conditionList.Controls.Clear();
                foreach (Condition cond in setting.Conditions)
                {
                    // Rows are added in file order, so each saved condition gets back the number
                    // it had when exported, and the saved expression still matches.
                    AddCondition().Load(cond);
                }

                m_exp.Text = setting.Expression;
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// エクスポートボタンイベント
        /// </summary>
        private void m_exportBtn_Click(object sender, EventArgs e)
        {
            SettingManager prop = new SettingManager();
            string initialDir = prop.GetExportPath();
            if (!Directory.Exists(initialDir))
            {
                initialDir = Path.GetDirectoryName(Application.ExecutablePath);
            }

            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.InitialDirectory = initialDir;
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            prop.SetExportPath(Path.GetDirectoryName(fileDialog.FileName));
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ExtractionCondition));
                // OpenOrCreate keeps an existing file's bytes, so the length is set to zero first;
                // otherwise a shorter document would leave old trailing content.
                using (FileStream fs = File.Open(fileDialog.FileName, FileMode.OpenOrCreate))
                {
                    fs.SetLength(0);
                    serializer.Serialize(fs, GetExtractionCondition());
                }
                MessageBox.Show(Resources.ImportTargetExtractionForm_ExportOK);
            }
            catch
            {
                MessageBox.Show(Resources.FailFileOperate);
            }
        }

        /// <summary>
        /// 各条件取得
        /// </summary>
        ExtractionCondition GetExtractionCondition()
        {
            return new ExtractionCondition()
            {
                Expression = m_exp.Text,
                Conditions = m_conditionList.Controls.OfType<ImportTargetExtractionCondition>().Select(a => a.MakeCondition()).ToArray(),
            };
        }

        /// <summary>
        /// クリア
        /// </summary>
        void ClearConditions()
        {
            // Leaves exactly one fresh row, numbered 1, and an empty expression.
            m_exp.Text = "";
            m_conditionList.Controls.Clear();
            AddCondition();
        }
        #endregion

        #region サイクル抽出ボタンイベント
        /// <summary>
        /// サイクル抽出ボタンイベント
        /// </summary>
        private void m_extractionBtn_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Dictionary<int, DateTime> dic;
            ImportLibrary.ImportErrorInfo error = default;
            try
            {
                ConditionBase cond;
                try
                {
                    // A parse failure shows the no-match message and returns; the finally block
                    // restores the cursor, and the grid keeps its previous rows.
                    cond = MakeCondition(m_exp.Text);
                }
                catch
                {
                    MessageBox.Show(Resources.ImportTargetExtractionForm_NoMatchCycle);
                    return;
                }
                dic = m_Analyzer.GetTargetCycles(cond, ref error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // The grid is cleared before the error check, so a failed query leaves it empty.
            m_cycleView.Rows.Clear();
            if (error != ImportLibrary.ImportErrorInfo.OK)
            {
                MessageBox.Show(Resources.ImportTargetExtractionForm_NoMatchCycle);
                return;
            }
            foreach (KeyValuePair<int, DateTime> pair in dic)
            {
                AddCycle(pair.Key, pair.Value);
            }

            // Every new row starts unticked, so OK is disabled here until the user ticks one.
            SetOKButtonState();
            if (!dic.Any())
            {
                MessageBox.Show(Resources.ImportTargetExtractionForm_NoMatchCycle);
            }
        }

        /// <summary>
        /// サイクル表示に行追加
        /// </summary>
        void AddCycle(int cycle, DateTime date)
        {
            int idx = m_cycleView.Rows.Add();
            DataGridViewRow row = m_cycleView.Rows[idx];
            row.Cells[m_select.Index].Value = false;
            row.Cells[m_extractionDate.Index].Value = MainteAppliCommon.ToDateTimeString(date);
            row.Cells[m_extractionCycle.Index].Value = cycle.ToString();
        }

        /// <summary>
        /// サイクル表示クリック時
        /// </summary>
        private void m_cycleView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells give negative indexes and are ignored.
            if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
            {
                return;
            }

            if (e.ColumnIndex == m_select.Index)
            {
                DataGridViewCell cell = this.m_cycleView[e.ColumnIndex, e.RowIndex];
                // The checkbox value is toggled by hand; AddCycle always sets it to false, so the
                // cast to bool always has a value. The designer also wires this handler to the
                // double-click event, which toggles the box as well.
                cell.Value = !(bool)cell.Value;
                SetOKButtonState();
            }
        }
        #endregion

        #region OKボタンイベント
        /// <summary>
        /// エクスプレッション入力変更時
        /// </summary>
        private void m_exp_TextChanged(object sender, EventArgs e)
        {
            SetAnalysisButtonState();
        }

        /// <summary>
        /// 抽出ボタン状態設定
        /// </summary>
        void SetAnalysisButtonState()
        {
            bool expState = false;
            // The extraction button is enabled only when the trimmed expression is non-empty,
            // parses, and every number in it resolves to a row with a parameter value.
            if (!string.IsNullOrEmpty(m_exp.Text.Trim()))
            {
                try
                {
                    MakeCondition(m_exp.Text.Trim());
                    expState = true;
                }
                catch
                {
                    expState = false;
                }
            }
            m_analismButton.Enabled = expState;
        }

        /// <summary>
        /// OKボタン状態設定
        /// </summary>
        void SetOKButtonState()
        {
            m_okButton.Enabled = m_cycleView.Rows.OfType<DataGridViewRow>().Any(e => IsSelected(e));
        }

        /// <summary>
        /// OKボタンイベント
        /// </summary>
        private void m_okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            // Clears the static field shared by all condition rows whenever the dialog is closed
            // with OK or Cancel.
            ImportTargetExtractionCondition.m_opeDataDict = null;
        }

        /// <summary>
        /// Cancelボタンイベント
        /// </summary>
        private void m_cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            ImportTargetExtractionCondition.m_opeDataDict = null;
        }
        #endregion

        /// <summary>
        /// エクスプレッションから条件生成
        /// </summary>
        ConditionBase MakeCondition(string exp)
        {
            // Lowercases the expression, then replaces the localized AND/OR words with & and |, so
            // the later steps see single-character operators.
            string str = (exp ?? "").ToLower();
            str = str.Replace(Resources.ImportTargetExtractionForm_AndOpe, "&");
            str = str.Replace(Resources.ImportTargetExtractionForm_OrOpe, "|");
            // The string is reversed before conversion. The three replacements then swap the
            // brackets, because reversing turns every "(" into a closing position. A full-width
            // bracket used as the temporary marker also becomes ")".
            str = new string(str.Reverse().ToArray());
            str = str.Replace("(", "（");
            str = str.Replace(")", "(");
            str = str.Replace("（", ")");
            string reverse = "";
            try
            {
                reverse = PostfixNotationConverter.Convert(str).Trim();
            }
            catch
            {
                throw new Exception(Resources.FailGetConditionByShape);
            }
            // Each character of the converted text is pushed on its own, so a multi-digit row
            // number lies on the stack as separate digits. Because the text was reversed, "12"
            // appears as "21": "2" is pushed, then "1", and PopOperand pops "1" then "2", giving
            // "12" again.
            Stack<object> stack = new Stack<object>();
            foreach (string chara in reverse.Select(a => a.ToString()))
            {
                if ((chara == "&") || (chara == "|"))
                {
                    object first, second;
                    ComplexConditionBase opeCond;
                    try
                    {
                        first = PopOperand(stack);
                        second = PopOperand(stack);
                        if (chara == "&")
                        {
                            // When the operand on top is already a node of the same operator, it
                            // is reused and the other operand is appended. This flattens chains
                            // such as 1&2&3 into one AND with three children instead of nested
                            // pairs.
                            opeCond = (first is AND) ? (AND)first : new AND();
                        }
                        else
                        {
                            opeCond = (first is OR) ? (OR)first : new OR();
                        }
                    }
                    catch
                    {
                        throw new Exception(Resources.FailGetConditionByShape);
                    }
                    // A reused node is not added to itself.
                    if (opeCond != first)
                    {
                        opeCond.Conditions.Add(ToCondition(first));
                    }
                    opeCond.Conditions.Add(ToCondition(second));
                    stack.Push(opeCond);
                }
                else
                {
                    stack.Push(chara);
                }
            }
            try
            {
                return ToCondition(PopOperand(stack));
            }
            finally
            {
                // Tokens left on the stack mean the expression was malformed; throwing here
                // replaces the value being returned.
                if (stack.Any())
                {
                    throw new Exception(Resources.FailGetConditionByShape);
                }
            }
        }

        /// <summary>
        /// インデックスか判定
        /// </summary>
        bool IsIndex(object obj)
        {
            int val;
            // Any text that int.TryParse accepts counts as a digit token, which lets PopOperand
            // gather a row number one character at a time.
            return int.TryParse(obj.ToString(), out val);
        }

        /// <summary>
        /// 選択判定
        /// </summary>
        bool IsSelected(DataGridViewRow row)
        {
            return (bool)row.Cells[m_select.Index].Value;
        }

        /// <summary>
        /// サイクル取得
        /// </summary>
        int GetCycle(DataGridViewRow row)
        {
            // The cycle column holds the number as text (see AddCycle), so it is parsed back to an
            // int here.
            return int.Parse((string)row.Cells[m_extractionCycle.Index].Value);
        }

        /// <summary>
        /// 条件取得
        /// </summary>
        object PopOperand(Stack<object> stack)
        {
            // Skips leftover "(" tokens. If the stack is empty, Peek throws, and MakeCondition
            // reports that as a malformed expression.
            while (stack.Any() && (stack.Peek().ToString() == "("))
            {
                stack.Pop();
            }
            if (stack.Peek() is ConditionBase)
            {
                return stack.Pop();
            }
            string idx = "";
            while (stack.Any() && IsIndex(stack.Peek()))
            {
                // Collects consecutive digit tokens into one number. If the top is neither a
                // condition nor a digit, the empty string is returned, and int.Parse in
                // ToCondition then fails.
                idx += stack.Pop()?.ToString();
            }
            return idx;
        }

        /// <summary>
        /// 条件に変換
        /// </summary>
        ConditionBase ToCondition(object obj)
        {
            if (obj is ConditionBase)
            {
                return (ConditionBase)obj;
            }
            if (obj is string)
            {
                // A row number with no matching row makes GetCondition return null, which is
                // turned into the malformed-expression exception.
                int idx = int.Parse((string)obj);
                ConditionBase cond = GetCondition(idx);
                if (cond == null)
                {
                    throw new Exception(Resources.FailGetConditionByShape);
                }
                return cond;
            }
            throw new Exception();
        }

        /// <summary>
        /// 条件取得
        /// </summary>
        ConditionBase GetCondition(int condNo)
        {
            ImportTargetExtractionCondition cond = m_conditionList.Controls.OfType<ImportTargetExtractionCondition>().FirstOrDefault(a => a.CondNo == condNo);
            if (cond != null)
            {
                // A row with no parameter value is treated as incomplete, and the whole expression
                // fails.
                if (string.IsNullOrEmpty(cond.SelectedParameterValue))
                {
                    throw new Exception();
                }
                MonitorDispTbl item = cond.SelectedOpeData;
                // Builds the leaf condition from the row's selected table attribute, the file and
                // item numbers of its selected data item, the operator, the parameter value and
                // the target.
                return new DriveRecorderFileAnalysis.Condition(cond.SelectedTableAttrName, item.ConvTableFileNo, item.ItemNo, cond.SelectedOperator.Value, cond.SelectedParameterValue, cond.SelectedTarget.Value);
            }
            return null;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// Designer layout. The range spinner allows 1 to 120 and defaults to 60. The extraction
        /// button is wired to m_extractionBtn_Click, and the grid's click and double-click both go
        /// to the same toggle handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportTargetExtractionForm));
            this.m_rangeGroup = new GroupBox();
            this.m_rangeUnitLabel = new Label();
            this.m_RangeUD = new NumericUpDown();
            this.m_rangeLabel = new Label();
            this.m_conditionGroup = new GroupBox();
            this.m_clearBtn = new Button();
            this.m_exportBtn = new Button();
            this.m_importBtn = new Button();
            this.m_conditionList = new FlowLayoutPanel();
            this.m_firstCondition = new ImportTargetExtractionCondition();
            this.m_alartPlusBtn = new Button();
            this.m_conditionLabel = new Label();
            this.m_expLabel = new Label();
            this.m_expNoteLabel = new Label();
            this.m_analismButton = new Button();
            this.m_exp = new TextBox();
            this.m_cycleView = new DataGridView();
            this.m_select = new DataGridViewCheckBoxColumn();
            this.m_extractionDate = new DataGridViewTextBoxColumn();
            this.m_extractionCycle = new DataGridViewTextBoxColumn();
            this.m_cancelButton = new Button();
            this.m_okButton = new Button();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.m_rangeGroup.SuspendLayout();
            ((ISupportInitialize)(this.m_RangeUD)).BeginInit();
            this.m_conditionGroup.SuspendLayout();
            this.m_conditionList.SuspendLayout();
            ((ISupportInitialize)(this.m_cycleView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_rangeGroup
            // 
            resources.ApplyResources(this.m_rangeGroup, "m_rangeGroup");
            this.m_rangeGroup.Controls.Add(this.m_rangeUnitLabel);
            this.m_rangeGroup.Controls.Add(this.m_RangeUD);
            this.m_rangeGroup.Controls.Add(this.m_rangeLabel);
            this.m_rangeGroup.Name = "m_rangeGroup";
            this.m_rangeGroup.TabStop = false;
            // 
            // m_rangeUnitLabel
            // 
            resources.ApplyResources(this.m_rangeUnitLabel, "m_rangeUnitLabel");
            this.m_rangeUnitLabel.Name = "m_rangeUnitLabel";
            // 
            // m_RangeUD
            // 
            resources.ApplyResources(this.m_RangeUD, "m_RangeUD");
            this.m_RangeUD.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.m_RangeUD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.m_RangeUD.Name = "m_RangeUD";
            this.m_RangeUD.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // m_rangeLabel
            // 
            resources.ApplyResources(this.m_rangeLabel, "m_rangeLabel");
            this.m_rangeLabel.Name = "m_rangeLabel";
            // 
            // m_conditionGroup
            // 
            resources.ApplyResources(this.m_conditionGroup, "m_conditionGroup");
            this.m_conditionGroup.Controls.Add(this.m_clearBtn);
            this.m_conditionGroup.Controls.Add(this.m_exportBtn);
            this.m_conditionGroup.Controls.Add(this.m_importBtn);
            this.m_conditionGroup.Controls.Add(this.m_conditionList);
            this.m_conditionGroup.Controls.Add(this.m_alartPlusBtn);
            this.m_conditionGroup.Controls.Add(this.m_conditionLabel);
            this.m_conditionGroup.Controls.Add(this.m_expLabel);
            this.m_conditionGroup.Controls.Add(this.m_expNoteLabel);
            this.m_conditionGroup.Controls.Add(this.m_analismButton);
            this.m_conditionGroup.Controls.Add(this.m_exp);
            this.m_conditionGroup.Name = "m_conditionGroup";
            this.m_conditionGroup.TabStop = false;
            // 
            // m_clearBtn
            // 
            resources.ApplyResources(this.m_clearBtn, "m_clearBtn");
            this.m_clearBtn.Name = "m_clearBtn";
            this.m_clearBtn.UseVisualStyleBackColor = true;
            this.m_clearBtn.Click += new EventHandler(this.m_clearBtn_Click);
            // 
            // m_exportBtn
            // 
            resources.ApplyResources(this.m_exportBtn, "m_exportBtn");
            this.m_exportBtn.Name = "m_exportBtn";
            this.m_exportBtn.UseVisualStyleBackColor = true;
            this.m_exportBtn.Click += new EventHandler(this.m_exportBtn_Click);
            // 
            // m_importBtn
            // 
            resources.ApplyResources(this.m_importBtn, "m_importBtn");
            this.m_importBtn.Name = "m_importBtn";
            this.m_importBtn.UseVisualStyleBackColor = true;
            this.m_importBtn.Click += new EventHandler(this.m_importBtn_Click);
            // 
            // m_conditionList
            // 
            resources.ApplyResources(this.m_conditionList, "m_conditionList");
            this.m_conditionList.Controls.Add(this.m_firstCondition);
            this.m_conditionList.Name = "m_conditionList";
            // 
            // m_firstCondition
            // 
            resources.ApplyResources(this.m_firstCondition, "m_firstCondition");
            this.m_firstCondition.CondNo = 0;
            this.m_firstCondition.Name = "m_firstCondition";
            // 
            // m_alartPlusBtn
            // 
            resources.ApplyResources(this.m_alartPlusBtn, "m_alartPlusBtn");
            this.m_alartPlusBtn.Name = "m_alartPlusBtn";
            this.m_alartPlusBtn.UseVisualStyleBackColor = true;
            this.m_alartPlusBtn.Click += new EventHandler(this.m_alartPlusBtn_Click);
            // 
            // m_conditionLabel
            // 
            resources.ApplyResources(this.m_conditionLabel, "m_conditionLabel");
            this.m_conditionLabel.Name = "m_conditionLabel";
            // 
            // m_expLabel
            // 
            resources.ApplyResources(this.m_expLabel, "m_expLabel");
            this.m_expLabel.Name = "m_expLabel";
            // 
            // m_expNoteLabel
            // 
            resources.ApplyResources(this.m_expNoteLabel, "m_expNoteLabel");
            this.m_expNoteLabel.Name = "m_expNoteLabel";
            // 
            // m_analismButton
            // 
            resources.ApplyResources(this.m_analismButton, "m_analismButton");
            this.m_analismButton.Name = "m_analismButton";
            this.m_analismButton.UseVisualStyleBackColor = true;
            this.m_analismButton.Click += new EventHandler(this.m_extractionBtn_Click);
            // 
            // m_exp
            // 
            resources.ApplyResources(this.m_exp, "m_exp");
            this.m_exp.Name = "m_exp";
            this.m_exp.TextChanged += new EventHandler(this.m_exp_TextChanged);
            // 
            // m_cycleView
            // 
            this.m_cycleView.AllowUserToAddRows = false;
            this.m_cycleView.AllowUserToDeleteRows = false;
            this.m_cycleView.AllowUserToResizeColumns = false;
            this.m_cycleView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.m_cycleView, "m_cycleView");
            this.m_cycleView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.m_cycleView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.m_cycleView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_cycleView.Columns.AddRange(new DataGridViewColumn[] {
            this.m_select,
            this.m_extractionDate,
            this.m_extractionCycle});
            this.m_cycleView.Name = "m_cycleView";
            this.m_cycleView.RowHeadersVisible = false;
            this.m_cycleView.RowTemplate.Height = 21;
            this.m_cycleView.CellContentClick += new DataGridViewCellEventHandler(this.m_cycleView_CellContentClick);
            this.m_cycleView.CellContentDoubleClick += new DataGridViewCellEventHandler(this.m_cycleView_CellContentClick);
            // 
            // m_select
            // 
            resources.ApplyResources(this.m_select, "m_select");
            this.m_select.Name = "m_select";
            this.m_select.Resizable = DataGridViewTriState.False;
            // 
            // m_extractionDate
            // 
            this.m_extractionDate.FillWeight = 200F;
            resources.ApplyResources(this.m_extractionDate, "m_extractionDate");
            this.m_extractionDate.Name = "m_extractionDate";
            this.m_extractionDate.ReadOnly = true;
            this.m_extractionDate.Resizable = DataGridViewTriState.False;
            // 
            // m_extractionCycle
            // 
            this.m_extractionCycle.FillWeight = 200F;
            resources.ApplyResources(this.m_extractionCycle, "m_extractionCycle");
            this.m_extractionCycle.Name = "m_extractionCycle";
            this.m_extractionCycle.ReadOnly = true;
            this.m_extractionCycle.Resizable = DataGridViewTriState.False;
            // 
            // m_cancelButton
            // 
            resources.ApplyResources(this.m_cancelButton, "m_cancelButton");
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new EventHandler(this.m_cancelButton_Click);
            // 
            // m_okButton
            // 
            resources.ApplyResources(this.m_okButton, "m_okButton");
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new EventHandler(this.m_okButton_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 200F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 200F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // ImportTargetExtractionForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_rangeGroup);
            this.Controls.Add(this.m_conditionGroup);
            this.Controls.Add(this.m_cycleView);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Name = "ImportTargetExtractionForm";
            this.Load += new EventHandler(this.ImportTargetExtractionForm_Load);
            this.m_rangeGroup.ResumeLayout(false);
            this.m_rangeGroup.PerformLayout();
            ((ISupportInitialize)(this.m_RangeUD)).EndInit();
            this.m_conditionGroup.ResumeLayout(false);
            this.m_conditionGroup.PerformLayout();
            this.m_conditionList.ResumeLayout(false);
            this.m_conditionList.PerformLayout();
            ((ISupportInitialize)(this.m_cycleView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// 抽出条件管理クラス
    /// </summary>
    public class ExtractionCondition
    {
        /// <summary>エクスプレッション</summary>
        [XmlElement]
        public string Expression { get; set; }
        /// <summary>条件リスト</summary>
        [XmlElement]
        public Condition[] Conditions { get; set; }
    }
}
