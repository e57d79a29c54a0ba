/*
 * Offers one way out of this page: the back button asks the whole application to quit, and the
 * button opens the configured Android app address in a browser when one is set.
 */
using static BranoZa.Library.AppUtility;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppExpiredPage : ContentPage
    {
        public AppExpiredPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            Xamarin.Forms.Application.Current.Quit();
            return false;
        }

        private async void Button_OnClicked(object sender, EventArgs e)
        {
            // A null or blank address skips the call, so new Uri never receives an empty string,
            // which it would reject with an exception.
            if (!string.IsNullOrWhiteSpace(AppSetting.AndroidAppUrl))
            {
                await Tools.OpenBrowser(new Uri(AppSetting.AndroidAppUrl));
            }
        }
    }
}
