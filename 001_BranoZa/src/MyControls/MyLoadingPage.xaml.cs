using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyLoadingPage : PopupPage
    {
        /// <summary>
        /// Background taps never close it, so the caller must remove it.
        /// </summary>
        public MyLoadingPage()
        {
            InitializeComponent();
        }
    }
}
