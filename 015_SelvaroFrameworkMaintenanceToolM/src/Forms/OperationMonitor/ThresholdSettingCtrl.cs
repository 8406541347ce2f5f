using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 閾値設定の1行：有効、属性、項目、判定方法、演算子、比較値（数値比較は式、項目比較は表示名称）、ハイライト色
    /// </summary>
    public class ThresholdSettingCtrl : UserControl
    {
        /// <summary>属性・判定方法の変更通知</summary>
        /// <param name="attr">選択属性</param>
        /// <param name="isNumberItem">数値比較か</param>
        public delegate void UpdateAttributeEventHandler(string attr, bool isNumberItem);

        /// <summary>属性・判定方法の変更イベント</summary>
        public event UpdateAttributeEventHandler UpdateAttributeEvent;

        private readonly DispPatternInfo compensation;
        private readonly MonConvTable table;
        private readonly IEnumerable<MonitorCalcItem> calcItems;

        /// <summary>式の記号 → 項目</summary>
        private Dictionary<string, CompItemData> itemDataDic = new Dictionary<string, CompItemData>();

        private readonly Label lblNo = new Label { Width = 24, TextAlign = ContentAlignment.MiddleCenter };
        private readonly CheckBox chkEnable = new CheckBox { Width = 20, Checked = true };
        private readonly ComboBox cmbAttr = new ComboBox { Width = 110, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbItem = new ComboBox { Width = 180, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbKind = new ComboBox { Width = 90, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbOperator = new ComboBox { Width = 50, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbValue = new ComboBox { Width = 180, DropDownStyle = ComboBoxStyle.DropDown };
        private readonly ComboBox cmbColor = new ComboBox { Width = 60, DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed };
        private readonly Button btnClear = new Button { Width = 24, Text = "C" };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="no">行番号</param>
        /// <param name="items">属性と項目の一覧</param>
        /// <param name="compensation">表示パターン</param>
        /// <param name="table">表示パターンの値と表示名称</param>
        /// <param name="calcItems">計算項目</param>
        public ThresholdSettingCtrl(int no, IEnumerable<MonitorItemInfo> items, DispPatternInfo compensation, MonConvTable table, IEnumerable<MonitorCalcItem> calcItems)
        {
            this.compensation = compensation;
            this.table = table;
            this.calcItems = calcItems;
            lblNo.Text = no.ToString();
            foreach (var attrData in NodeData.NodeParentData.m_dispNameList)
            {
                if (items.Any(a => a.ConvTableAttribute.Equals(attrData.Key)))
                {
                    cmbAttr.Items.Add(new KeyValuePair<string, string>(attrData.Key, attrData.Value));
                }
            }
            cmbAttr.DisplayMember = "Value";
            cmbKind.Items.AddRange(MonitorThresholdItem.KindNameList.ToArray());
            cmbKind.SelectedIndex = 0;
            cmbColor.Items.AddRange(GridStyleSetting.HighlightColors.Cast<object>().ToArray());
            cmbColor.SelectedIndex = 0;
            cmbColor.DrawItem += cmbColor_DrawItem;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            panel.Controls.AddRange(new Control[] { lblNo, chkEnable, cmbAttr, cmbItem, cmbKind, cmbOperator, cmbValue, cmbColor, btnClear });
            Controls.Add(panel);
            Size = new Size(900, 30);
            cmbAttr.SelectedIndexChanged += (sender, e) => RaiseUpdateAttribute();
            cmbKind.SelectedIndexChanged += (sender, e) =>
            {
                SetOperators();
                RaiseUpdateAttribute();
            };
            cmbItem.SelectedIndexChanged += (sender, e) => SetValueList();
            btnClear.Click += (sender, e) => ClearData();
            SetOperators();
        }

        /// <summary>選択属性（未選択は空文字）</summary>
        public string SelectAttr
        {
            get { return cmbAttr.SelectedItem is KeyValuePair<string, string> attr ? attr.Key : ""; }
        }

        /// <summary>数値比較か</summary>
        public bool IsNumberCompare
        {
            get { return MonitorThresholdItem.IsNumberCompare(cmbKind.Text); }
        }

        /// <summary>
        /// 選択中の行の表示
        /// </summary>
        public void SetActive()
        {
            BackColor = Color.Blue;
        }

        /// <summary>
        /// 非選択の行の表示
        /// </summary>
        public void SetInactive()
        {
            BackColor = SystemColors.Control;
        }

        /// <summary>
        /// 比較値に語を足す（項目は区切り記号で括る）。項目比較では何もしない
        /// </summary>
        public void AddExpression(string addStr, bool isItem)
        {
            if (!IsNumberCompare)
            {
                return;
            }
            if (isItem)
            {
                addStr = CalcSettingCtrl.Settings.DelimiterStart + addStr + CalcSettingCtrl.Settings.DelimiterEnd;
            }
            cmbValue.SelectedText = addStr;
        }

        /// <summary>
        /// 選択属性の項目一覧を設定する
        /// </summary>
        public void SetItemData(IEnumerable<CompItemData> itemDataList)
        {
            object selected = cmbItem.SelectedItem;
            cmbItem.Items.Clear();
            cmbItem.DisplayMember = "ItemName";
            cmbItem.Items.AddRange(itemDataList.Cast<object>().ToArray());
            if (selected != null && cmbItem.Items.Contains(selected))
            {
                cmbItem.SelectedItem = selected;
            }
            itemDataDic = CalcSettingCtrl.GetCondItemList(itemDataList);
        }

        /// <summary>
        /// 既存の設定を表示する
        /// </summary>
        /// <param name="data">設定</param>
        /// <param name="itemDataList">設定の属性の項目一覧</param>
        public void UpdateData(MonitorThresholdItem data, IEnumerable<CompItemData> itemDataList)
        {
            chkEnable.Checked = data.Enable;
            cmbAttr.SelectedItem = cmbAttr.Items.Cast<KeyValuePair<string, string>>().FirstOrDefault(a => a.Key == data.TableAttr);
            cmbKind.SelectedItem = MonitorThresholdItem.KindNameList.ElementAt((int)data.Kind);
            SetItemData(itemDataList);
            cmbItem.SelectedItem = itemDataList.FirstOrDefault(i => i.TableNo == data.TableNo && i.ItemNo == data.ItemNo);
            cmbOperator.SelectedItem = data.OperatorString;
            cmbValue.Text = data.IsNumberComp ? data.DispValue : data.DispPatternName;
            cmbColor.SelectedIndex = Math.Max(0, data.HighlightColorNo);
        }

        /// <summary>
        /// 行を空にする
        /// </summary>
        public void ClearData()
        {
            chkEnable.Checked = true;
            cmbAttr.SelectedIndex = -1;
            cmbItem.Items.Clear();
            cmbKind.SelectedIndex = 0;
            cmbValue.Items.Clear();
            cmbValue.Text = "";
            cmbColor.SelectedIndex = 0;
        }

        /// <summary>
        /// 行の設定を取得する
        /// </summary>
        /// <returns>設定（属性・項目・比較値のどれかが空の行はnull）</returns>
        /// <exception cref="Exception">比較値が式として読めない</exception>
        public MonitorThresholdItem GetSettingData()
        {
            CompItemData item = cmbItem.SelectedItem as CompItemData;
            if (SelectAttr.Length == 0 || item == null || cmbValue.Text.Trim().Length == 0)
            {
                return null;
            }
            CalcValueBase calcValue = null;
            string dispPatternName = null;
            if (IsNumberCompare)
            {
                string expression = CalcSettingCtrl.GetConvExpression(cmbValue.Text.Trim(), itemDataDic);
                calcValue = ExpressionParser<CalcValueBase, plus, minus, multiply, divide>.Parse(ConvValue, expression);
            }
            else
            {
                dispPatternName = cmbValue.Text.Trim();
            }
            return new MonitorThresholdItem(chkEnable.Checked, IsNumberCompare ? (int)MonitorThresholdItem.ThreshholdKindList.NumberCompare : (int)MonitorThresholdItem.ThreshholdKindList.ItemCompare,
                SelectAttr, item.TableNo, item.ItemNo, item.ItemName, cmbOperator.Text, calcValue, cmbValue.Text.Trim(), dispPatternName,
                GridStyleSetting.HighlightColors[cmbColor.SelectedIndex], calcItems);
        }

        private Value ConvValue(string name)
        {
            CompItemData item;
            if (itemDataDic.TryGetValue(name, out item))
            {
                return new Value(SelectAttr, item.TableNo, item.ItemNo, 0);
            }
            return new Value("", 0, 0, decimal.Parse(name));
        }

        private void RaiseUpdateAttribute()
        {
            UpdateAttributeEvent?.Invoke(SelectAttr, IsNumberCompare);
        }

        private void SetOperators()
        {
            cmbOperator.Items.Clear();
            cmbOperator.Items.AddRange(MonitorThresholdItem.GetTargetOperatorList(cmbKind.Text).ToArray());
            cmbOperator.SelectedIndex = 0;
            SetValueList();
        }

        /// <summary>
        /// 項目比較では、選択項目の表示パターンの表示名称を比較値の候補にする
        /// </summary>
        private void SetValueList()
        {
            cmbValue.Items.Clear();
            CompItemData item = cmbItem.SelectedItem as CompItemData;
            int pattern;
            if (IsNumberCompare || item == null || table == null || !compensation.TryGetPattern(SelectAttr, item.TableNo, item.ItemNo, out pattern))
            {
                return;
            }
            cmbValue.Items.AddRange(table.GetDispNames(pattern).ToArray());
        }

        private void cmbColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            using (SolidBrush brush = new SolidBrush((Color)cmbColor.Items[e.Index]))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
        }
    }
}
