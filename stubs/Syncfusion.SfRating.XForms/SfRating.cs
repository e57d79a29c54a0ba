// Stand-in for Syncfusion's SfRating (Syncfusion.SfRating.XForms): keeps Value within 0..ItemCount,
// rounded to whole items unless Precision is Exact.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfRating.XForms
{
    public enum Precision { Standard, Exact }

    public class SfRatingSettings : BindableObject
    {
        public Color RatedFill { get; set; }
        public Color RatedStroke { get; set; }
    }

    public class SfRating : View
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(SfRating), 0d, BindingMode.TwoWay,
            coerceValue: (b, v) => ((SfRating)b).Coerce((double)v));

        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public int ItemCount { get; set; } = 5;
        /// <summary>
        /// Nothing is drawn and no touch is taken here, so ItemSize, ItemSpacing, ReadOnly and
        /// RatingSettings have no effect; Value changes only when it is set in code or through a
        /// binding.
        /// </summary>
        public double ItemSize { get; set; }
        public double ItemSpacing { get; set; }
        public bool ReadOnly { get; set; }
        public Precision Precision { get; set; }
        public SfRatingSettings RatingSettings { get; set; }

        double Coerce(double value)
        {
            value = Math.Max(0, Math.Min(ItemCount, value));
            return Precision == Precision.Exact ? value : Math.Round(value);
        }
    }
}
