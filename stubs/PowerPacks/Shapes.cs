// Stand-in for the Visual Basic Power Packs line and shape controls (Microsoft.VisualBasic.PowerPacks
// ShapeContainer, Shape, LineShape, RectangleShape), written from what the screens call: a
// transparent control that draws the lines and rectangles put in its Shapes collection, each with
// its own geometry (set by ApplyResources) and Visible flag.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        private bool _visible = true;
        internal ShapeContainer Parent;

        public string Name { get; set; }
        public bool Visible { get => _visible; set { _visible = value; Parent?.Invalidate(); } }

        internal abstract void Draw(Graphics g, Pen pen);
    }

    public class LineShape : Shape
    {
        private Point _start, _end;

        public int X1 { get => _start.X; set { _start.X = value; Parent?.Invalidate(); } }
        public int Y1 { get => _start.Y; set { _start.Y = value; Parent?.Invalidate(); } }
        public int X2 { get => _end.X; set { _end.X = value; Parent?.Invalidate(); } }
        public int Y2 { get => _end.Y; set { _end.Y = value; Parent?.Invalidate(); } }

        internal override void Draw(Graphics g, Pen pen) => g.DrawLine(pen, _start, _end);
    }

    public class RectangleShape : Shape
    {
        private Rectangle _bounds = new Rectangle(0, 0, 75, 23);

        public Point Location { get => _bounds.Location; set { _bounds.Location = value; Parent?.Invalidate(); } }
        public Size Size { get => _bounds.Size; set { _bounds.Size = value; Parent?.Invalidate(); } }

        internal override void Draw(Graphics g, Pen pen) => g.DrawRectangle(pen, _bounds);
    }

    public class ShapeCollection : IEnumerable<Shape>
    {
        private readonly List<Shape> _shapes = new List<Shape>();
        private readonly ShapeContainer _owner;

        internal ShapeCollection(ShapeContainer owner) { _owner = owner; }

        internal void Add(Shape shape)
        {
            shape.Parent = _owner;
            _shapes.Add(shape);
            _owner.Invalidate();
        }

        public void AddRange(Shape[] shapes)
        {
            foreach (Shape shape in shapes) Add(shape);
        }

        public IEnumerator<Shape> GetEnumerator() => _shapes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _shapes.GetEnumerator();
    }

    public class ShapeContainer : Control
    {
        public ShapeContainer()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            Dock = DockStyle.Fill;
            Shapes = new ShapeCollection(this);
        }

        public ShapeCollection Shapes { get; }

        /// <summary>
        /// Every visible shape is drawn with the one-pixel window-text system pen, because these
        /// shapes have none of the border color and width that Power Packs shapes carry.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            foreach (Shape shape in Shapes)
                if (shape.Visible) shape.Draw(e.Graphics, SystemPens.WindowText);
            base.OnPaint(e);
        }
    }
}
