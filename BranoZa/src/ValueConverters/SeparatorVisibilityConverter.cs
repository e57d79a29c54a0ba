/*
 * Returns true for every bound item except the last display item of the SfListView passed as the
 * converter parameter, and false when the parameter or value is null.
 */
using Syncfusion.ListView.XForms;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BranoZa.ValueConverters
{
    public class SeparatorVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var listView = parameter as SfListView;
            if (listView == null)
                return false;

            if (value == null)
                return false;

            var displayItems = listView.DataSource.DisplayItems;
            // The comparison is by reference on object, so with three display items only the third
            // returns false.
            return displayItems[displayItems.Count - 1] != value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the view-bound direction is supported here.
            return null;
        }
    }
}
