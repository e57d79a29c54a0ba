/*
 * Sets up the app: the constructor shows MainPage inside a navigation stack and starts OneSignal
 * push with a permission prompt, OnStart begins version tracking and App Center analytics and
 * crash reporting, and deep links under the shop prefix are split into route and query so payment
 * callbacks open a BuyResultPage modally.
 */
using System;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;
using Xamarin.Forms;
using BranoZa.WebServices;
using BranoZa.Views;
using BranoZa.Library;
using OneSignalSDK.Xamarin;

namespace BranoZa
{
    public partial class App : Application
    {
        public static ServiceManager ServiceManager { get; set; }
        public App()
        {
            InitializeComponent();
            // The NavigationPage wrapper gives MainPage.Navigation the stack that the deep-link
            // handler pushes modal result pages onto.
            MainPage = new NavigationPage(new MainPage());
            OneSignal.Default.Initialize("YOUR_ONESIGNAL_APP_ID");
            OneSignal.Default.PromptForPushNotificationsWithUserResponse();
        }

        protected override void OnStart()
        {
            // Handle when your app starts
            VersionTracking.Track();
            
AppCenter.Start("android={Your Android App secret here};" +
                      "uwp={Your UWP App secret here};" +
                      "ios={Your iOS App secret here};" +
                      "macos={Your macOS App secret here};",
                      typeof(Analytics), typeof(Crashes));
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }

        protected override async void OnAppLinkRequestReceived(Uri uri)
        {
            if (uri.ToString().ToLowerInvariant().StartsWith("appshop://www.shop.example/", StringComparison.Ordinal))
            {
                var strRoute = uri.ToString().Replace("appshop://www.shop.example/", string.Empty).Trim();
                // For a link ending in "ProductBpCallBack?SaleRefId=123&msg=ok", this yields the
                // route "ProductBpCallBack" and the query "SaleRefId=123&msg=ok".
                var routeSplit = strRoute.Split('?');

                switch (routeSplit[0])
                {
                    case "ProductBpCallBack":
                        // Without a query part routeSplit has one element, so indexing
                        // routeSplit[1] would throw; such links are ignored.
                        if (routeSplit.Length < 2)
                            break;
                        var data = routeSplit[1].Split('&');
                        // The sale reference is read by position from the first query pair, so a
                        // link listing msg first would pass "msg=ok" here.
                        var strSaleRefId = data[0].Replace("SaleRefId=", string.Empty);
                        var strmsg = data.Length > 1 ? data[1].Replace("msg=", string.Empty) : string.Empty;

                        await MainPage.Navigation.PushModalAsync(new BuyResultPage(BuyResultType.Product,strSaleRefId));
                        break;
                    case "OrderBpCallBack":
                        if (routeSplit.Length < 2)
                            break;
                        var xdata = routeSplit[1].Split('&');
                        var xstrSaleRefId = xdata[0].Replace("SaleRefId=", string.Empty);
                        var xstrmsg = xdata.Length > 1 ? xdata[1].Replace("msg=", string.Empty) : string.Empty;

                        await MainPage.Navigation.PushModalAsync(new BuyResultPage(BuyResultType.Order, xstrSaleRefId));
                        break;
                }

                // The base handler runs only for links matching the shop prefix, after any modal
                // push has been awaited.
                base.OnAppLinkRequestReceived(uri);
            }

        }
    }
}
