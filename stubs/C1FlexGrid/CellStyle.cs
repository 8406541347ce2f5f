// Stand-in for the ComponentOne C1FlexGrid styles (C1.Win.C1FlexGrid.CellStyle, CellStyleCollection,
// CellBorder): named sets of appearance settings. A style keeps only what was set on it and takes
// everything else from the grid's Normal style, which in turn takes its font from the grid.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Holds only the border color; the library's border also has a style, width and direction,
    /// which this stub neither keeps nor applies.
    /// </summary>
    public class CellBorder
    {
        private readonly CellStyle _style;
        internal CellBorder(CellStyle style) { _style = style; }
        public Color Color { get => _style.Get("Border.Color", SystemColors.ControlDark); set => _style.Set("Border.Color", value); }
    }

    /// <summary>
    /// Keeps only the settings listed here; other settings the library's styles carry, such as word
    /// wrap and margins, are absent.
    /// </summary>
    public class CellStyle
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        internal CellStyleCollection Owner;
        internal CellStyle Fallback;

        internal CellStyle(string name, CellStyleCollection owner, CellStyle fallback) { Name = name; Owner = owner; Fallback = fallback; }

        public string Name { get; }
        public Color BackColor { get => Get("BackColor", SystemColors.Window); set => Set("BackColor", value); }
        public Color ForeColor { get => Get("ForeColor", SystemColors.WindowText); set => Set("ForeColor", value); }
        public Font Font { get => Get<Font>("Font", Owner?.Grid?.Font ?? Control.DefaultFont); set => Set("Font", value); }
        public TextAlignEnum TextAlign { get => Get("TextAlign", TextAlignEnum.LeftCenter); set => Set("TextAlign", value); }
        public Type DataType { get => Get<Type>("DataType", null); set => Set("DataType", value); }
        public string ComboList { get => Get<string>("ComboList", null); set => Set("ComboList", value); }
        public string Format { get => Get<string>("Format", null); set => Set("Format", value); }
        public ImageAlignEnum ImageAlign { get => Get("ImageAlign", ImageAlignEnum.CenterCenter); set => Set("ImageAlign", value); }
        public Image BackgroundImage { get => Get<Image>("BackgroundImage", null); set => Set("BackgroundImage", value); }
        public ImageAlignEnum BackgroundImageLayout { get => Get("BackgroundImageLayout", ImageAlignEnum.CenterCenter); set => Set("BackgroundImageLayout", value); }
        public CellBorder Border => new CellBorder(this);

        internal bool Has(string key) => _values.ContainsKey(key) || (Fallback != null && Fallback.Has(key));

        internal T Get<T>(string key, T defaultValue)
        {
            if (_values.TryGetValue(key, out object value)) return (T)value;
            return Fallback != null ? Fallback.Get(key, defaultValue) : defaultValue;
        }

        internal void Set(string key, object value)
        {
            _values[key] = value;
            Owner?.Grid?.OnStyleChanged();
        }

        /// <summary>Copies the settings made on this style over those of target.</summary>
        internal void CopyTo(CellStyle target)
        {
            foreach (var pair in _values) target._values[pair.Key] = pair.Value;
        }
    }

    /// <summary>The grid's named styles. Normal, Fixed, Frozen and Highlight always exist.</summary>
    public class CellStyleCollection
    {
        private readonly Dictionary<string, CellStyle> _styles = new Dictionary<string, CellStyle>();
        internal readonly C1FlexGrid Grid;

        internal CellStyleCollection(C1FlexGrid grid)
        {
            Grid = grid;
            Normal = Add("Normal");
            Normal.Fallback = null;
            Fixed = Add("Fixed");
            Fixed.BackColor = SystemColors.Control;
            Fixed.ForeColor = SystemColors.ControlText;
            Frozen = Add("Frozen");
            Frozen.BackColor = Color.Beige;
            Highlight = Add("Highlight");
            Highlight.BackColor = SystemColors.Highlight;
            Highlight.ForeColor = SystemColors.HighlightText;
        }

        public CellStyle Normal { get; }
        public CellStyle Fixed { get; }
        public CellStyle Frozen { get; }
        public CellStyle Highlight { get; }

        /// <summary>The named style; a name not yet used gets a new style based on Normal.</summary>
        public CellStyle this[string name] => _styles.TryGetValue(name, out CellStyle style) ? style : Add(name);

        public CellStyle Add(string name)
        {
            var style = new CellStyle(name, this, Normal);
            _styles[name] = style;
            return style;
        }

        internal CellStyle NewUnnamed() => new CellStyle(null, this, Normal);
    }
}
