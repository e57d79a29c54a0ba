using System;
using Xamarin.Forms;

namespace BranoZa.ValueConverters
{
    //بدست آوردن مقدار عکس و برگشت دادن مقدار محتوای باینیدینگ استفاده شد
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Both directions negate, so TwoWay bindings round-trip; a null or non-bool value
            // throws on the cast.
            return !(bool) value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !(bool) value;
        }
    }
}
