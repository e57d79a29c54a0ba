/*
 * Passes the value's text through ToPersianString toward the view and through ToEnglishString
 * back, with no numeric formatting either way.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using BranoZa.Library;

namespace BranoZa.ValueConverters
{
    public class ToPersianNumberConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString().ToPersianString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A string is returned whatever targetType asks for.
            return value.ToString().ToEnglishString();
        }
    }
}
