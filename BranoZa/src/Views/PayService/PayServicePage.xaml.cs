/*
 * Code-behind for a payment services page. The constructor loads the XAML, then fills two image
 * sliders: one through a view model bound to LvSlide, and one loaded directly into MyRotator2. The
 * button handlers open URLs from AppSetting in the browser, dial the support number, show a toast
 * or pop the page, and they return without action when the setting is blank. When a slider image
 * loads, its pixel height sets the height of LvSlide.
 */
using System;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.NumericUpDown;
using Xamarin.Essentials;
using BranoZa.Interface;
using BranoZa.Library;
using static BranoZa.Library.AppUtility;
using BranoZa.MyControls.SliderAndImage;
using BranoZa.ViewModels;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.PayService
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayServicePage : ContentPage
    {
        public PayServicePage()
        {
            // InitializeComponent must run first, because InitSlider and InitSlider2 use LvSlide
            // and MyRotator2, which exist only after the XAML is loaded.
            InitializeComponent();
            InitSlider();
            InitSlider2();
        }
        private void InitSlider2()
        {
            MyRotator2.LoadImage(46);
        }

        private void InitSlider()
        {
            var vm = new SliderImageViewModel(45);
            LvSlide.BindingContext = vm;
        }

        private void BtnPayBillByBarcode_OnClicked(object sender, EventArgs e)
        {
            DependencyService.Get<IToast>().Show("به زودی", ToastLen.Short);
        }

        private async void BtnBuyInternet_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // The blank check stops new Uri from getting an empty string. A malformed value
                // still throws inside new Uri, and the catch ignores it, so the tap has no effect.
                if (string.IsNullOrWhiteSpace(AppSetting.ChargeUrl)) return;
                await Tools.OpenBrowser(new Uri(AppSetting.ChargeUrl));
            }
            catch
            {
            }
        }

        private async void BtnPayBillByCode_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // This opens the same ChargeUrl as the internet and charge buttons.
                if (string.IsNullOrWhiteSpace(AppSetting.ChargeUrl)) return;
                await Tools.OpenBrowser(new Uri(AppSetting.ChargeUrl));
            }
            catch
            {
            }
        }

        private async void BtnBuyCharge_OnClicked(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(AppSetting.ChargeUrl)) return;
                await Tools.OpenBrowser(new Uri(AppSetting.ChargeUrl));
            }
            catch
            {
            }
        }

        private void BtnCallSupport_OnClick(object sender, EventArgs e)
        {
            try
            {
                // A blank number skips dialing, and any exception from PlacePhoneCall is caught
                // and ignored.
                if (string.IsNullOrWhiteSpace(AppSetting.SupportTelNumber)) return;
                Tools.PlacePhoneCall(AppSetting.SupportTelNumber);
            }
            catch
            {
            }
        }

        private void CachedImage_OnSuccess(object sender, CachedImageEvents.SuccessEventArgs e)
        {
            try
            {
                double originalHeight = Convert.ToDouble(e.ImageInformation.OriginalHeight);

                // Dividing by screen density turns pixels into device-independent units: a
                // 900-pixel-high image on a density 3 display gives a HeightRequest of 300.
                LvSlide.HeightRequest = originalHeight / DeviceDisplay.MainDisplayInfo.Density;
            }
            catch (Exception)
            {
            }
        }

        private async void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(AppSetting.ChatUrl))
                await Tools.OpenBrowser(new Uri(AppSetting.ChatUrl));
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
