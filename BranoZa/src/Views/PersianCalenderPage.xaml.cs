/*
 * A Xamarin.Forms page whose content is built from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PersianCalenderPage : ContentPage
    {
        public PersianCalenderPage()
        {
            // Named XAML elements exist only after this call returns.
            InitializeComponent();
        }
    }
}
