/*
 * Formats values that parse as a long with group separators and no decimals before
 * ToPersianString, and passes any other value's text through unchanged apart from that call.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using BranoZa.Library;

namespace BranoZa.ValueConverters
{
    public class ToPersianMoneyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // "N0" uses the current culture, so in an English culture 1234567 becomes "1,234,567".
            if (long.TryParse(value.ToString(), out long doubleValue))
                return doubleValue.ToString("N0").ToPersianString();

            return value.ToString().ToPersianString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString().ToEnglishString();
        }
    }
}
