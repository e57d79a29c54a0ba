/*
 * Shows a count between a - and a + button. Each click works out the next value and passes it to
 * Change, which checks it against the range, stores it in Val and raises the matching event. Val
 * is the only state; its change handler redraws the label.
 */
using System;
using Xamarin.Forms;

namespace BranoZa.MyControls
{
    /// <summary>
    /// A count with + and - buttons, between MinValue and MaxValue. Below MinValue the count is 0,
    /// so + from 0 jumps to MinValue and - from MinValue drops to 0.
    /// </summary>
    public class MyStepper : ContentView
    {
        /// <summary>
        /// Two-way by default, so a bound source receives the counts that the clicks produce.
        /// Setting Val from code only redraws the label and raises neither click event.
        /// </summary>
        public static readonly BindableProperty ValProperty = BindableProperty.Create(nameof(Val), typeof(int), typeof(MyStepper), 0,
            BindingMode.TwoWay, propertyChanged: (bindable, _, newValue) => ((MyStepper)bindable)._lblVal.Text = newValue.ToString());

        public static readonly BindableProperty MinValueProperty = BindableProperty.Create(nameof(MinValue), typeof(int), typeof(MyStepper), 1);

        public static readonly BindableProperty MaxValueProperty = BindableProperty.Create(nameof(MaxValue), typeof(int), typeof(MyStepper), int.MaxValue);

        private readonly Button _btnIncrease = new Button { Text = "+" };
        private readonly Button _btnDecrease = new Button { Text = "-" };
        /// <summary>
        /// Starts at "0" because the default Val raises no change, so the label would otherwise
        /// stay empty.
        /// </summary>
        private readonly Label _lblVal = new Label { Text = "0", HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };

        public event EventHandler<StepperValue> IncreaseCountClicked;
        public event EventHandler<StepperValue> DecreaseCountClicked;

        public MyStepper()
        {
            // With MinValue 3, + from 0 gives 3, and from 3 it gives 4.
            _btnIncrease.Clicked += (s, e) => Change(Val < MinValue ? MinValue : Val + 1, IncreaseCountClicked);
            // With MinValue 3, - from 3 gives 2, which is below the minimum, so the count becomes
            // 0; from 5 it gives 4.
            _btnDecrease.Clicked += (s, e) => Change(Val - 1 < MinValue ? 0 : Val - 1, DecreaseCountClicked);
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { _btnDecrease, _lblVal, _btnIncrease } };
        }

        public int Val { get => (int)GetValue(ValProperty); set => SetValue(ValProperty, value); }
        public int MinValue { get => (int)GetValue(MinValueProperty); set => SetValue(MinValueProperty, value); }
        public int MaxValue { get => (int)GetValue(MaxValueProperty); set => SetValue(MaxValueProperty, value); }

        public double ButtonFontSize { set => _btnIncrease.FontSize = _btnDecrease.FontSize = value; }
        /// <summary>
        /// Each button is three times the given size wide, so 10 gives 30.
        /// </summary>
        public double IconSize { set => _btnIncrease.WidthRequest = _btnDecrease.WidthRequest = value * 3; }
        public double ValueFontSize { set => _lblVal.FontSize = value; }

        private void Change(int newVal, EventHandler<StepperValue> changed)
        {
            // A click that changes nothing, or that would go below 0 or above MaxValue, is dropped
            // without an event. With MaxValue 5, + from 5 is ignored.
            if (newVal == Val || newVal < 0 || newVal > MaxValue) return;
            var oldVal = Val;
            Val = newVal;
            // Old and new values are both sent, so a handler can undo or price the difference.
            changed?.Invoke(this, new StepperValue { OldVal = oldVal, NewVal = newVal });
        }
    }
}
