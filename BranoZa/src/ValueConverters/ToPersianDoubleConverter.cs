/*
 * Formats a bound value as a double with a fixed number of decimals, taken from the converter
 * parameter, then passes the text through ToPersianString; values that don't parse go through
 * unformatted.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using BranoZa.Library;

namespace BranoZa.ValueConverters
{
    public class ToPersianDoubleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // With parameter "2" the format is "F2", so 3.14159 becomes "3.14" before
            // ToPersianString.
            var decimalFormat = string.Format("F{0}", GetParameter(parameter));

            if (double.TryParse(value.ToString(), out double doubleValue))
                return doubleValue.ToString(decimalFormat).ToPersianString();

            return value.ToString().ToPersianString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString().ToEnglishString();
        }

        private int GetParameter(object parameter)
        {
            // A parameter that isn't an integer falls back to three decimals.
            if (!int.TryParse(parameter.ToString(), out int value))
                return 3;

            return value;
        }
    }
}
