using BranoZa.Library;
using static BranoZa.Library.AppUtility;
using Mapsui.UI.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Shops
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgreementSrPage : ContentPage
    {
        public AgreementSrPage()
        {
            InitializeComponent();
            WbvAgreement.Source = new HtmlWebViewSource() { Html = AppSetting.RegisterShop };
        }
        private async void BtnOk_OnClicked(object sender, EventArgs e)
        {
            var page = new MapPage(MapViewMode.SelectionMode, null, "اینجا");
            page.LocationSelected += (_, position) =>
            {
                // Pushes onto the application's main page, not this page's navigation, because
                // this page has already been removed by then.
                Application.Current.MainPage.Navigation.PushAsync(new ShopRegisterPage(position));
            };
            
            // Closes this agreement page before the map opens, so the map is pushed from the
            // navigation that remains: the main page's, as this page's own has gone with it.
            this.PopPage();

            await Application.Current.MainPage.Navigation.PushModalAsync(page);
        }

        /// <summary>
        /// Cancelling only closes the agreement; no map or form is opened.
        /// </summary>
        private void BtnCancel_OnClicked(object sender, EventArgs e)
        {
            Navigation.PopModalAsync();
        }
    }
}
