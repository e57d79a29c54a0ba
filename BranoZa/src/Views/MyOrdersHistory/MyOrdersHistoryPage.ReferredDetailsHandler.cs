/*
 * Builds the order-history page and handles a button that opens the details of a referred order.
 * The button's AutomationId carries comma-separated values: the first is logged to analytics, and
 * the first two open a details page shown modally. Errors are reported to crash tracking instead
 * of being thrown.
 */
using System;
using System.Collections.Generic;
using Microsoft.AppCenter.Analytics;
using BranoZa.Library.Models;
using Microsoft.AppCenter.Crashes;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Forms;
using BranoZa.Services;
using BranoZa.ViewModels;

namespace BranoZa.Views.MyOrdersHistory {
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class MyOrdersHistoryPage : ContentPage {

        public MyOrdersHistoryPage() {
            try {
                InitializeComponent();
            }
            catch (Exception exception) {
                Crashes.TrackError(exception);
                Crashes.TrackError(exception, new Dictionary<string, string> {
                    { "Page", "MyOrdersHistory" } });
            }
        }

        /// <summary>
        /// As an async void event handler, nothing awaits it, so errors are caught and reported
        /// here.
        /// </summary>
        private async void BtnReferredShowDetails_OnClicked(object sender, EventArgs e) {
            try {
                if (sender == null)
                    return;

                // For example, "123,456" yields factor[0] "123" and factor[1] "456". A non-Button
                // sender, or fewer than two parts, throws into the catch below.
                var factor = ((sender as Button)?.AutomationId).Split(',');
                Analytics.TrackEvent("FactorDetail مشاهد جزييات حواله در سفارشات", new Dictionary<string, string> { { "حواله", factor[0] } });

                await Navigation.PushModalAsync(new NavigationPage((new MyOrdersHistoryDetailsPage(factor[0], factor[1]))),
                    false).ConfigureAwait(false);
            }
            catch (Exception exception) {
                Crashes.TrackError(exception);
                Crashes.TrackError(exception, new Dictionary<string, string> {
                    { "Page", "MyOrdersHistory" },{ "Method", "BtnReferredShowDetails_OnClicked" } });
            }
        }
    }
}
