/*
 * Popup page for the Rg.Plugins.Popup library, whose content comes entirely from its compiled XAML
 * markup.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Enums;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyLoadingWithLogoPage : PopupPage
    {
        public MyLoadingWithLogoPage()
        {
            // Builds the controls declared in the XAML, so they exist before anything uses them.
            InitializeComponent();
        }
    }
}
