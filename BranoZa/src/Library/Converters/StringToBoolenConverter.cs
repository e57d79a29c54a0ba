/*
 * Turns a bound value into a flag: true only for a non-empty string, and false for null, an empty
 * string or any value that is not a string.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BranoZa.Library.Converters
{
    public class StringToBoolenConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string stringValue)
            {
                return !string.IsNullOrEmpty(stringValue);
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
