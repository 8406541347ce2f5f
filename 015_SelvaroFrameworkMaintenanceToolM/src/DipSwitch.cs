/*
 * Owner-drawn control that paints a DIP switch as a caption and up to ten numbered knob slots, and
 * toggles a knob when its slot is clicked. Knob states live in a fixed ten-entry array.
 * SwitchNumber only limits how many knobs are drawn and clickable. Each property setter and each
 * toggle calls Invalidate, so OnPaint redraws from the current state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Picture of one DIP switch: the caption on top, then one knob per row, numbered from 1,
    /// with the knob drawn on the right when ON and on the left when OFF.
    /// </summary>
    public class DipSwitch : Control, ISupportInitialize
    {
        private const int MaxKnobs = 10;

        /// <summary>
        /// Always ten entries, whatever SwitchNumber is. Entries at or beyond SwitchNumber keep
        /// their state but are neither drawn nor clickable.
        /// </summary>
        private readonly bool[] knobs = new bool[MaxKnobs];

        private int switchNumber = MaxKnobs;

        private string switchCaption = string.Empty;

        private float fontRatio = 1F;

        public DipSwitch(IContainer container)
        {
            // A null container is allowed; the control is then simply not added to one.
            container?.Add(this);
            // User paint with double buffering draws without flicker. ResizeRedraw repaints the
            // whole control on resize, which is needed because the layout scales with Width and
            // Height.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// 表示するつまみの数
        /// </summary>
        public int SwitchNumber
        {
            get { return switchNumber; }
            // Clamped to 0..10: 12 becomes 10 and -3 becomes 0.
            set { switchNumber = Math.Max(0, Math.Min(MaxKnobs, value)); Invalidate(); }
        }

        /// <summary>
        /// スイッチ名
        /// </summary>
        public string SwitchCaption
        {
            get { return switchCaption; }
            // null is stored as an empty string, so OnPaint never draws a null caption.
            set { switchCaption = value ?? string.Empty; Invalidate(); }
        }

        /// <summary>
        /// クリックでつまみを切り替えられるか
        /// </summary>
        public bool CanChange { get; set; } = true;

        /// <summary>
        /// 文字の大きさの倍率
        /// </summary>
        public float FontRatio
        {
            get { return fontRatio; }
            // Not checked. A ratio that makes the font size zero or less makes new Font in OnPaint
            // throw ArgumentException.
            set { fontRatio = value; Invalidate(); }
        }

        /// <summary>
        /// つまみの状態（true:ON）
        /// </summary>
        public bool this[int index]
        {
            // The index is not checked against SwitchNumber. Outside 0..9 the array throws
            // IndexOutOfRangeException.
            get { return knobs[index]; }
            set { knobs[index] = value; Invalidate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            // BeginInit does nothing; EndInit repaints once the designer has set all properties.
            Invalidate();
        }

        private Rectangle GetKnobSlot(int index)
        {
            // Rows are laid out for all ten knobs even when fewer are shown. Example with Height
            // 120 and Width 90: captionHeight is 120/12 = 10 and rowHeight is (120-10)/10 = 11.
            // Knob 0 then sits at x 30, y 12, with width 45 and height 7.
            int captionHeight = Height / (MaxKnobs + 2);
            int rowHeight = (Height - captionHeight) / MaxKnobs;
            return new Rectangle(Width / 3, captionHeight + index * rowHeight + 2, Width / 2, rowHeight - 4);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font font = new Font(Font.FontFamily, Font.Size * fontRatio))
            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(switchCaption, font, textBrush, 2, 2);
                for (int i = 0; i < switchNumber; i++)
                {
                    Rectangle slot = GetKnobSlot(i);
                    e.Graphics.DrawString((i + 1).ToString(), font, textBrush, 2, slot.Top);
                    e.Graphics.FillRectangle(Brushes.White, slot);
                    e.Graphics.DrawRectangle(Pens.Black, slot);
                    // ON draws the gray half on the right of the slot, OFF on the left.
                    Rectangle knob = new Rectangle(knobs[i] ? slot.Left + slot.Width / 2 : slot.Left, slot.Top, slot.Width / 2, slot.Height);
                    e.Graphics.FillRectangle(Brushes.DimGray, knob);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // With CanChange false the base call still raises MouseClick, but no knob changes.
            if (!CanChange)
            {
                return;
            }
            for (int i = 0; i < switchNumber; i++)
            {
                if (GetKnobSlot(i).Contains(e.Location))
                {
                    // The toggle goes through the indexer so the change repaints. Slots never
                    // overlap, so one click toggles at most one knob.
                    this[i] = !knobs[i];
                }
            }
        }
    }
}
