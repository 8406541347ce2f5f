// Stands in for the BitStatePanel control library (Selvaro.BitStatePanel), which is not in the tree:
// a row of bit cells showing a binary string, built from how the old-DDC adjustment screen uses it.
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.BitStatePanel
{
    /// <summary>
    /// 8ビットを1ビット1枠で表示します。左端が最上位ビット、右端が最下位ビットで、1の枠を色付けします。
    /// </summary>
    public class BitStatePanel : Panel
    {
        private const int BitCount = 8;
        private readonly Label[] _cells = new Label[BitCount];

        public BitStatePanel()
        {
            for (int i = 0; i < BitCount; i++)
            {
                _cells[i] = new Label { BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, Size = new Size(30, 30), Location = new Point(i * 33, 0) };
                Controls.Add(_cells[i]);
            }
            Init();
        }

        /// <summary>枠の文字の大きさ(ポイント)</summary>
        public float LabelFontSize
        {
            get { return _cells[0].Font.Size; }
            set
            {
                foreach (Label cell in _cells)
                {
                    cell.Font = new Font(cell.Font.FontFamily, value);
                }
            }
        }

        /// <summary>全ての枠を空にします。</summary>
        public void Init()
        {
            foreach (Label cell in _cells)
            {
                cell.Text = "";
                cell.BackColor = SystemColors.Window;
            }
        }

        /// <summary>2進の文字列(例 "101")を右詰めで表示します。足りない上位ビットは0です。</summary>
        public void SetValue(string binary)
        {
            string bits = binary.PadLeft(BitCount, '0');
            for (int i = 0; i < BitCount; i++)
            {
                char bit = bits[bits.Length - BitCount + i];
                _cells[i].Text = bit.ToString();
                _cells[i].BackColor = bit == '1' ? Color.Orange : SystemColors.Window;
            }
        }
    }
}
