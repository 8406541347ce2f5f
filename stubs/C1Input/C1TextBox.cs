// Stand-in for the ComponentOne C1TextBox control (C1.Win.C1Input.C1TextBox), written from what the
// screens call: a TextBox holding a typed Value (DataType). Value is shown with the display format,
// and text typed by the user is parsed back when the box is left, checked against the
// PostValidation intervals, and either taken (ValueChanged, PostValidated) or rejected
// (ValidationError, then the ErrorInfo action).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    /// <summary>
    /// Every path into the stored value goes through the Value setter, which converts with Convert
    /// and rewrites Text with Format, so entering, leaving, validating and error handling all reuse
    /// those two helpers.
    /// </summary>
    public enum FormatTypeEnum { DefaultFormat, CustomFormat, Integer, NumericCustom, CompatibleWithControl }
    public enum ErrorActionEnum { ResetValue, KeepValue, SetValueOnError }
    public enum ErrorReasonEnum { ParsingError, PostValidationError }
    public enum InitialSelectionEnum { SelectAll, CaretAtStart }
    public enum VerticalAlignEnum { Middle }

    [Flags]
    public enum FormatInfoInheritFlags { None = 0, EmptyAsNull = 1, NullText = 2, TrimEnd = 4, TrimStart = 8 }

    [Flags]
    public enum ParseInfoInheritFlags
    {
        None = 0, CaseSensitive = 1, CustomFormat = 2, DateTimeStyle = 4, EmptyAsNull = 8, ErrorMessage = 16, NullText = 32,
        TrimEnd = 64, TrimStart = 128
    }

    /// <summary>Same bits as System.Globalization.NumberStyles.</summary>
    [Flags]
    public enum NumberStyleFlags { None = 0, AllowLeadingWhite = 1, AllowTrailingWhite = 2, AllowLeadingSign = 4, Integer = 7 }

    public delegate void PostValidationEventHandler(object sender, PostValidationEventArgs e);
    public delegate void ValidationErrorEventHandler(object sender, ValidationErrorEventArgs e);

    public class PostValidationEventArgs : EventArgs
    {
        public PostValidationEventArgs(object value) { Value = value; }
        public object Value { get; }
    }

    public class ValidationErrorEventArgs : EventArgs
    {
        public ValidationErrorEventArgs(ErrorInfo errorInfo, ErrorReasonEnum reason, object value) { ErrorInfo = errorInfo; Reason = reason; Value = value; }
        public ErrorInfo ErrorInfo { get; }
        public ErrorReasonEnum Reason { get; }
        public object Value { get; }
    }

    /// <summary>How a value is shown (DisplayFormat, EditFormat).</summary>
    public class FormatInfo
    {
        private FormatTypeEnum? _formatType;
        public string CustomFormat { get; set; }
        public FormatTypeEnum FormatType { get => _formatType ?? FormatTypeEnum.DefaultFormat; set => _formatType = value; }
        internal bool FormatTypeSet => _formatType.HasValue;
        /// <summary>
        /// Inherit and EmptyAsNull are stored but never read in this stub, while in the library
        /// they decide which settings come from the control and whether empty text counts as null.
        /// </summary>
        public FormatInfoInheritFlags Inherit { get; set; }
        public bool EmptyAsNull { get; set; }
    }

    /// <summary>How typed text is read back.</summary>
    public class ParseInfo
    {
        private NumberStyleFlags? _numberStyle;
        public string CustomFormat { get; set; }
        public FormatTypeEnum FormatType { get; set; }
        public ParseInfoInheritFlags Inherit { get; set; }
        public NumberStyleFlags NumberStyle { get => _numberStyle ?? NumberStyleFlags.None; set => _numberStyle = value; }
        internal NumberStyles Styles(Type type)
            => _numberStyle.HasValue ? (NumberStyles)_numberStyle.Value : type == typeof(double) || type == typeof(float) || type == typeof(decimal) ? NumberStyles.Float : NumberStyles.Integer;
    }

    /// <summary>What happens to text that cannot be taken.</summary>
    public class ErrorInfo
    {
        public ErrorActionEnum ErrorAction { get; set; }
        /// <summary>
        /// Nothing here reads ShowErrorMessage, so no message is ever shown; the library shows an
        /// error message when it is true.
        /// </summary>
        public bool ShowErrorMessage { get; set; }
        public object ValueOnError { get; set; }
    }

    /// <summary>A range a value must lie in.</summary>
    public class ValueInterval
    {
        public ValueInterval(object minValue, object maxValue, bool includeMin, bool includeMax)
        {
            MinValue = minValue; MaxValue = maxValue; IncludeMin = includeMin; IncludeMax = includeMax;
        }

        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public bool IncludeMin { get; }
        public bool IncludeMax { get; }

        internal bool Contains(double value)
        {
            double min = Convert.ToDouble(MinValue), max = Convert.ToDouble(MaxValue);
            return (IncludeMin ? value >= min : value > min) && (IncludeMax ? value <= max : value < max);
        }
    }

    public class ValueIntervalCollection : List<ValueInterval>
    {
        public new void AddRange(IEnumerable<ValueInterval> intervals)
        {
            foreach (ValueInterval interval in intervals) if (interval != null) Add(interval);
        }
    }

    public class PostValidation
    {
        public bool AllowDbNull { get; set; } = true;
        public ValueIntervalCollection Intervals { get; } = new ValueIntervalCollection();
    }

    public class C1TextBox : TextBox, ISupportInitialize
    {
        private object _value = DBNull.Value;
        private Type _dataType = typeof(string);
        private bool _showContextMenu = true;

        public C1TextBox() { }

        public event EventHandler ValueChanged;
        public event PostValidationEventHandler PostValidated;
        public event ValidationErrorEventHandler ValidationError;

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public ParseInfo ParseInfo { get; } = new ParseInfo();
        public ErrorInfo ErrorInfo { get; } = new ErrorInfo();
        public PostValidation PostValidation { get; } = new PostValidation();
        public string CustomFormat { get; set; }
        public InitialSelectionEnum InitialSelection { get; set; }
        /// <summary>
        /// VerticalAlign is only stored and the text is never repositioned, unlike the library,
        /// which aligns the text vertically.
        /// </summary>
        public VerticalAlignEnum VerticalAlign { get; set; }
        public bool TrimStart { get; set; }

        public bool ShowContextMenu
        {
            get => _showContextMenu;
            set { _showContextMenu = value; ContextMenu = value ? null : new ContextMenu(); }
        }

        public Type DataType { get => _dataType; set { _dataType = value ?? typeof(string); Value = _value; } }

        /// <summary>The typed value (DBNull.Value when empty), converted to DataType when set.</summary>
        public object Value
        {
            get => _value;
            set
            {
                object converted = Convert(value);
                bool changed = !Equals(converted, _value);
                _value = converted;
                Text = Format(converted, Focused ? EditFormat : DisplayFormat);
                if (changed) OnValueChanged(EventArgs.Empty);
            }
        }

        public bool ValueIsDbNull { get => _value == null || _value is DBNull; set { if (value) Value = DBNull.Value; } }

        public void BeginInit() { }
        public void EndInit() { }

        protected virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);
        protected virtual void OnPostValidated(PostValidationEventArgs e) => PostValidated?.Invoke(this, e);
        protected virtual void OnValidationError(ValidationErrorEventArgs e) => ValidationError?.Invoke(this, e);

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Text = Format(_value, EditFormat);
            if (InitialSelection == InitialSelectionEnum.CaretAtStart) Select(0, 0); else SelectAll();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!e.Cancel) TakeText();
        }

        protected override void OnLeave(EventArgs e)
        {
            Text = Format(_value, DisplayFormat);
            base.OnLeave(e);
        }

        /// <summary>Parses the text into Value, or handles it as an error.</summary>
        private void TakeText()
        {
            // Trim removes spaces at both ends when TrimStart is set, where the library's
            // TrimStart removes only leading spaces.
            string text = TrimStart ? Text.Trim() : Text;
            object parsed = null;
            ErrorReasonEnum? error = null;
            // Empty text always becomes DBNull here, whatever EmptyAsNull says.
            if (text.Length == 0)
            {
                parsed = DBNull.Value;
                if (!PostValidation.AllowDbNull) error = ErrorReasonEnum.PostValidationError;
            }
            else if (!TryParse(text, out parsed)) error = ErrorReasonEnum.ParsingError;
            else if (PostValidation.Intervals.Count > 0 && !(parsed is string) && !PostValidation.Intervals.Exists(i => i.Contains(System.Convert.ToDouble(parsed))))
                error = ErrorReasonEnum.PostValidationError;

            if (error == null)
            {
                Value = parsed;
                OnPostValidated(new PostValidationEventArgs(_value));
                return;
            }
            OnValidationError(new ValidationErrorEventArgs(ErrorInfo, error.Value, parsed ?? text));
            switch (ErrorInfo.ErrorAction)
            {
                case ErrorActionEnum.SetValueOnError: Value = ErrorInfo.ValueOnError ?? DBNull.Value; break;
                case ErrorActionEnum.ResetValue: Text = Format(_value, EditFormat); break;
            }
        }

        private bool TryParse(string text, out object value)
        {
            value = null;
            Type type = _dataType;
            if (type == typeof(string)) { value = text; return true; }
            NumberStyles styles = ParseInfo.Styles(type);
            if (type == typeof(int)) { bool ok = int.TryParse(text, styles, CultureInfo.CurrentCulture, out int i); value = i; return ok; }
            if (type == typeof(long)) { bool ok = long.TryParse(text, styles, CultureInfo.CurrentCulture, out long l); value = l; return ok; }
            if (type == typeof(double)) { bool ok = double.TryParse(text, styles | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out double d); value = d; return ok; }
            if (type == typeof(decimal)) { bool ok = decimal.TryParse(text, styles | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out decimal m); value = m; return ok; }
            value = Convert(text);
            return !(value is string) || type == typeof(object);
        }

        /// <summary>The value as DataType; DBNull for null; the value unchanged if it cannot be converted.</summary>
        private object Convert(object value)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            if (_dataType == typeof(object) || _dataType.IsInstanceOfType(value)) return value;
            try { return System.Convert.ChangeType(value, _dataType, CultureInfo.CurrentCulture); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { return value; }
        }

        private string Format(object value, FormatInfo format)
        {
            if (value == null || value is DBNull) return "";
            FormatTypeEnum type = format.FormatTypeSet ? format.FormatType : FormatTypeEnum.CustomFormat;
            string custom = format.FormatTypeSet ? format.CustomFormat : CustomFormat;
            if (type == FormatTypeEnum.Integer && value is IConvertible) return System.Convert.ToInt64(value).ToString(CultureInfo.CurrentCulture);
            if ((type == FormatTypeEnum.CustomFormat || type == FormatTypeEnum.NumericCustom) && !string.IsNullOrEmpty(custom) && value is IFormattable f)
                return f.ToString(custom, CultureInfo.CurrentCulture);
            return value.ToString();
        }
    }
}
