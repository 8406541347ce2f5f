using System.Collections.Generic;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// 式の入力パレット：数字・演算子のボタンと、選択中の属性の数値項目のボタンを並べ、押された語を通知する
    /// </summary>
    public class SelectCalcItemCtrl : UserControl
    {
        /// <summary>ボタン押下の通知</summary>
        /// <param name="word">語</param>
        /// <param name="isNumberItem">true:数字・演算子  false:項目</param>
        public delegate void ItemClickEventHandler(string word, bool isNumberItem);

        /// <summary>ボタン押下イベント</summary>
        public event ItemClickEventHandler ItemClickEvent;

        /// <summary>数字・演算子</summary>
        private static readonly string[] NumberKeys = { "7", "8", "9", "/", "4", "5", "6", "*", "1", "2", "3", "-", "0", ".", "(", ")", "+" };

        private readonly FlowLayoutPanel numberPanel = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 150 };
        private readonly FlowLayoutPanel itemPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        public SelectCalcItemCtrl()
        {
            Controls.Add(itemPanel);
            Controls.Add(numberPanel);
        }

        /// <summary>
        /// 数字・演算子のボタンを作る
        /// </summary>
        /// <param name="owner">パレットを置く画面</param>
        public void Initialize(Form owner)
        {
            numberPanel.Controls.Clear();
            foreach (string key in NumberKeys)
            {
                numberPanel.Controls.Add(MakeButton(key, true, 32));
            }
            Font = owner.Font;
        }

        /// <summary>
        /// 項目のボタンを作り直す
        /// </summary>
        /// <param name="items">項目名(nullなら項目のボタンなし)</param>
        public void MakeItemButtons(List<string> items)
        {
            itemPanel.Controls.Clear();
            if (items == null)
            {
                return;
            }
            foreach (string item in items)
            {
                itemPanel.Controls.Add(MakeButton(item, false, 160));
            }
        }

        private Button MakeButton(string word, bool isNumberItem, int width)
        {
            Button button = new Button { Text = word, Width = width, Height = 24 };
            button.Click += (sender, e) => ItemClickEvent?.Invoke(word, isNumberItem);
            return button;
        }
    }
}
