// Stand-in for Syncfusion's SfPicker (Syncfusion.SfPicker.XForms): a Picker over ItemsSource that
// shows each item's DisplayMemberPath and keeps the chosen SelectedItem.
using Xamarin.Forms;

namespace Syncfusion.SfPicker.XForms
{
    public class SfPicker : Picker
    {
        string _displayMemberPath;

        public string DisplayMemberPath
        {
            get => _displayMemberPath;
            set { _displayMemberPath = value; ItemDisplayBinding = new Binding(value); }
        }

        /// <summary>
        /// These appearance settings are only stored; this stub is a plain Xamarin Picker and
        /// nothing reads them.
        /// </summary>
        public Color BorderColor { get; set; }
        public bool EnableLooping { get; set; }
        public bool ShowColumnHeader { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public string HeaderFontFamily { get; set; }
        public string ColumnHeaderFontFamily { get; set; }
        public FontAttributes SelectedItemFontAttribute { get; set; }
        public string SelectedItemFontFamily { get; set; }
        public Color SelectedItemTextColor { get; set; }
        public FontAttributes UnSelectedItemFontAttribute { get; set; }
        public string UnSelectedItemFontFamily { get; set; }
    }
}
