// Stand-in for Syncfusion's SfNumericUpDown (Syncfusion.SfNumericUpDown.XForms): "-" and "+" buttons
// around the formatted value; Value is kept within Minimum..Maximum, and a change made with the
// buttons raises ValueChanged with the old and new value.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfNumericUpDown.XForms
{
    public enum SpinButtonAlignment { Both }
    public enum ValueChangeMode { OnLostFocus }

    public class ValueEventArgs : EventArgs
    {
        public object Value { get; internal set; }
        public object OldValue { get; internal set; }
    }

    public class SfNumericUpDown : StackLayout
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(object), typeof(SfNumericUpDown), 0d, BindingMode.TwoWay,
            coerceValue: (b, v) => ((SfNumericUpDown)b).Clamp(Convert.ToDouble(v ?? 0d)), propertyChanged: (b, o, n) => ((SfNumericUpDown)b).ShowValue());
        public static readonly BindableProperty MaximumProperty = BindableProperty.Create(nameof(Maximum), typeof(double), typeof(SfNumericUpDown), double.MaxValue,
            propertyChanged: (b, o, n) => b.CoerceValue(ValueProperty));

        readonly Label _label = new Label { Text = "0" };

        public SfNumericUpDown()
        {
            Orientation = StackOrientation.Horizontal;
            Children.Add(new Button { Text = "-", Command = new Command(() => Step(-1)) });
            Children.Add(_label);
            Children.Add(new Button { Text = "+", Command = new Command(() => Step(1)) });
        }

        public object Value { get => GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public double Maximum { get => (double)GetValue(MaximumProperty); set => SetValue(MaximumProperty, value); }
        /// <summary>
        /// FormatString is applied to the label, but IsEditable, SpinButtonAlignment, TextAlignment
        /// and ValueChangeMode are only stored here; the stub shows a plain label with no text
        /// entry, so the value can never be typed, whatever IsEditable says.
        /// </summary>
        public double Minimum { get; set; }
        public string FormatString { get; set; }
        public bool IsEditable { get; set; }
        public SpinButtonAlignment SpinButtonAlignment { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public ValueChangeMode ValueChangeMode { get; set; }

        public event EventHandler<ValueEventArgs> ValueChanged;

        object Clamp(double value) => Math.Max(Minimum, Math.Min(Maximum, value));

        void ShowValue() => _label.Text = Convert.ToDouble(Value).ToString(FormatString);

        void Step(int by)
        {
            var old = Value;
            Value = Convert.ToDouble(old) + by;
            if (!Equals(old, Value)) ValueChanged?.Invoke(this, new ValueEventArgs { Value = Value, OldValue = old });
        }
    }
}

namespace Syncfusion.XForms.NumericUpDown
{
    // Namespace named by the app's using directives.
    internal static class Names { }
}
