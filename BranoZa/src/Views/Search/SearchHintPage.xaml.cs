/*
 * Code-behind for a search hint page whose XAML is compiled at build time; it only builds the
 * markup-defined UI.
 */
using Syncfusion.SfNumericUpDown.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchHintPage : ContentPage
    {
        public SearchHintPage()
        {
            InitializeComponent();
        }
    }
}
