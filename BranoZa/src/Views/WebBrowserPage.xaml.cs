/*
 * Shows a titled page whose web view is filled either with supplied HTML or with a page fetched
 * through App.ServiceManager. For PageType.GetCard with a logged-in user, the request carries
 * serialized, encrypted authorization data instead of the page name, and a successful reply is
 * opened in the external browser before this page is popped. Other successful replies become the
 * web view source, and failures show a long toast with the returned text.
 */
using System;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebBrowserPage : ContentPage
    {
        public WebBrowserPage(string pageTitle, PageType pageType, string pageName)
        {
            InitializeComponent();
            Title = pageTitle;
            LblPageTitle.Text = pageTitle;
            // LoadPage is async void, so the constructor returns before loading finishes and its
            // exceptions never reach the caller.
            LoadPage(pageType, pageName);
        }
        
        public WebBrowserPage(string pageTitle, string pageHtmlContent)
        {
            InitializeComponent();
            Title = pageTitle;
            LblPageTitle.Text = pageTitle;
            LoadPageWithContent(pageHtmlContent);
        }

        /// <summary>
        /// صفحه ای را با محتوای فعلی لود میکند
        /// </summary>
        /// <param name="pageHtmlContent">کد های HTML</param>
        private void LoadPageWithContent(string pageHtmlContent)
        {
            var html = new HtmlWebViewSource {Html = pageHtmlContent};
            WbvWebBrowser.Source = html;
        }

        /// <summary>
        /// بستن صفحه
        /// </summary>
        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        /// <summary>
        /// بارگذاری صفحه با ارسال ایمیل و پسورد
        /// چکل میشود که اگر پراپرتی که ارسال کرده ایم
        /// کارت ملت است تغییر مسیر میدهیم
        /// </summary>
        private async void LoadPage(PageType pageType, string pageName)
        {
            var myLoading = new MyLoading();
            myLoading.Show();
            var getModel = pageName;
            // When no user is logged in, even a GetCard request sends pageName unchanged.
            if (pageType == PageType.GetCard && AppUtility.IsUserLogin())
            {
                getModel =
                    AppUtility.SerializeEncrypt(AppUtility.GetAuthorizeCall());
            }

            var pageModel = new PageModel
            {
                Type = pageType, Str = getModel
            };
            var result = await App.ServiceManager.GetPageAsync(pageModel);
            // The indicator is dismissed before branching so it disappears on both success and
            // failure.
            myLoading.Dismiss();
            if (result.Result)
            {
                if (pageType == PageType.GetCard)
                {
                    // The returned string must be an absolute URI here, or the Uri constructor
                    // throws.
                    await AppUtility.Tools.OpenBrowser(new Uri(result.ErrorList));
                    // The page leaves the stack, so returning from the browser lands on the
                    // previous page.
                    await Navigation.PopAsync();
                }
                else
                    WbvWebBrowser.Source = result.ErrorList;
            }
            else
            {
                DependencyService.Get<Interface.IToast>()
                    .Show(result.ErrorList, ToastLen.Long);
            }
        }
    }
}
