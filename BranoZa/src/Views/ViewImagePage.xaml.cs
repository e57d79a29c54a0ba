/*
 * Page that takes a URL string, binds its XAML to it, and removes itself from navigation through
 * AppUtility when the click handler runs.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BranoZa.Library;

namespace BranoZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewImagePage : ContentPage
    {
        public ViewImagePage(string imageUrl)
        {
            InitializeComponent();
            // The plain string is the binding context, so XAML bindings must target the context
            // itself rather than a named property.
            this.BindingContext = imageUrl;
        }

        private void BtnPageBack_OnClicked(object sender, System.EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
