/*
 * Code-behind for a ticket-buying page: the constructor builds the XAML layout and loads four
 * image rotators. The airplane, train and bus taps all open the same ticket URL from the app
 * settings in a browser. The close button hands the page to AppUtility.PopPage, and the support
 * button opens a chat URL.
 */
using System;
using BranoZa.Library;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.AppService
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BuyTicketPage : ContentPage
    {
        public BuyTicketPage()
        {
            InitializeComponent();
            
            MyRotator1.LoadImage(47);
            MyRotator2.LoadImage(48);
            // The two lower rotators also get half of AppUtility.Width, rounded by Convert.ToInt32
            // to the nearest even integer on ties, so a width of 375 gives 187.5 and then 188.
            MyRotator3.LoadImage(49,Convert.ToInt32(AppUtility.Width / 2));
            MyRotator4.LoadImage(50,Convert.ToInt32(AppUtility.Width / 2));
        }

        private async void BtnBuyAirplane_OnTapped(object sender, EventArgs e)
        {
            // A null, empty or whitespace-only URL makes the tap do nothing, so new Uri is never
            // given a blank string, which would throw.
            if (string.IsNullOrWhiteSpace(AppUtility.AppSetting.TicketUrl))
            {
                return;
            }
            await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.TicketUrl));
        }

        private async void BtnBuyTrain_OnTapped(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(AppUtility.AppSetting.TicketUrl))
            {
                return;
            }

            await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.TicketUrl));
        }

        private async void BtnBuyBus_OnTapped(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(AppUtility.AppSetting.TicketUrl))
            {
                return;
            }

            await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.TicketUrl));
        }

        private void BtnMenuClose_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private async void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {
            // Uses the same blank check as the ticket handlers, written as a positive condition
            // instead of an early return.
            if (!string.IsNullOrWhiteSpace(AppUtility.AppSetting.ChatUrl))
            {
                await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.ChatUrl));
            }
        }
    }
}
