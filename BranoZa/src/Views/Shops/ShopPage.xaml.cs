/*
 * Shows one shop's details, loaded by id from App.ServiceManager when the page is built, and turns
 * the shop's fields into visible or enabled controls. The constructor starts LoadShopWithId, which
 * stores the result in _shop, binds it as the BindingContext and then calls LoadShopProp to enable
 * feature icons. If no shop comes back, it shows a toast and leaves the page. Every event handler
 * reads _shop, so the handlers rely on the load having finished with a non-null shop. The handlers
 * open links, place calls, share a text summary, show feature toasts, or move on to ordering,
 * online payment or the map.
 */
using System;
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Views.Order;
using BranoZa.Views.OnlinePayment;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Shops
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShopPage : ContentPage
    {
        /// <summary>
        /// Set once by LoadShopWithId. It is null until the service call returns and stays null if
        /// no shop matched the id.
        /// </summary>
        private Shop _shop;
     
        public ShopPage(int shopId)
        {
            InitializeComponent();
            // Not awaited, because the method is async void, so the constructor returns before the
            // shop arrives and the page first appears without data.
            LoadShopWithId(shopId);
        }

        private async void LoadShopWithId(int shopId)
        {
            var callModel = new ShopCall() {Id = shopId};

            // The loading indicator spans only the service call, so it is dismissed before the
            // visibility checks run.
            var loading = new MyLoading();
            loading.Show();
            _shop = await App.ServiceManager.GetShopWithIdAsync(callModel);
            loading.Dismiss();

            // A found shop becomes the binding source, and each optional contact row whose field
            // is null, empty or whitespace is hidden. The return below keeps the not-found toast
            // and page pop from running.
            if (_shop != null)
            {
                BindingContext = _shop;

                if (string.IsNullOrWhiteSpace(_shop.Tel))
                {
                    TxtProTel.IsVisible = false;
                }

                if (string.IsNullOrWhiteSpace(_shop.Fax))
                {
                    TxtProFax.IsVisible = false;
                }

                if (string.IsNullOrWhiteSpace(_shop.Mobile))
                {
                    TxtProMobile.IsVisible = false;
                }

                if (string.IsNullOrWhiteSpace(_shop.WorkTime))
                {
                    TxtProWorkTime.IsVisible = false;
                }

                if (string.IsNullOrWhiteSpace(_shop.Javaz))
                {
                    TxtProMojavez.IsVisible = false;
                }

                // LoadShopProp dereferences _shop, so it is called only here, after the null
                // check.
                LoadShopProp();
                return;
            }

            DependencyService.Get<IToast>().Show("شغل مورد نظر یافت نشد", ToastLen.Short);
            AppUtility.PopPage(this);
        }

        /// <summary>
        /// Enables each feature icon and sets its image only when the shop has that feature; icons
        /// left untouched keep the state the XAML gives them. Text fields count as present when not
        /// blank, while the numeric flags Pos, OnlineSell, Courier, WC and Parking count as present
        /// when they equal 0.
        /// </summary>
        private void LoadShopProp()
        {
            if (!string.IsNullOrWhiteSpace(_shop.WebSite))
            {
                BtnWebSite.IsEnabled = true;
                BtnWebSite.Source = "https://belnerix.com/Content/files/app2%2Fmashaghel%2Fvijegi%2FiCON-internet-RGB.png";
            }

            if (!string.IsNullOrWhiteSpace(_shop.Email))
            {
                BtnEmail.IsEnabled = true;
                BtnEmail.Source = "https://belnerix.com/Content/files/app2%2Fmashaghel%2Fvijegi%2FiCON-MAIL-RGB.png";
            }

            if (!string.IsNullOrWhiteSpace(_shop.Chanel))
            {
                BtnTelegram.IsEnabled = true;
                BtnTelegram.Source = "https://belnerix.com/Content/files/app2%2Fmashaghel%2Fvijegi%2FiCON-TELEGRAM-RGB.png";
            }

            if (!string.IsNullOrWhiteSpace(_shop.Insta))
            {
                BtnInsta.IsEnabled = true;
                BtnInsta.Source = "https://belnerix.com/Content/files/app2%2Fmashaghel%2Fvijegi%2FiCON-INSTAGRAM-RGB.png";
            }

            if (_shop.Pos == 0)
            {
                BtnPos.IsEnabled = true;
                BtnPos.Source = "https://belnerix.com/Content/files/app2%2Fmashaghel%2Fvijegi%2FiCON-kartkhan-RGB.png";
            }

            if (_shop.OnlineSell == 0)
            {
                BtnOnlineShop.IsEnabled = true;
                BtnOnlineShop.Source =
                    "https://belnerix.com/Content/files/app2%2Fmashaghel%2Fvijegi%2FiCON-sabade-kharid-RGB.png";
            }

            if (_shop.Courier == 0)
            {
                BtnDelivery.IsEnabled = true;
                BtnDelivery.Source = "https://belnerix.com/Content/files/app2%2Fmashaghel%2Fvijegi%2FiCON-DELIVERY-RGB.png";
            }

            if (_shop.WC == 0)
            {
                BtnWc.IsEnabled = true;
                BtnWc.Source = "https://belnerix.com/Content/files/app2%2Fmashaghel%2Fvijegi%2FiCON-wc-RGB.png";
            }

            if (_shop.Parking == 0)
            {
                BtnParking.IsEnabled = true;
                BtnParking.Source = "https://belnerix.com/Content/files/app2%2Fmashaghel%2Fvijegi%2FiCON-p-RGB.png";
            }


            // Unlike the icons, the online payment and order entries use boolean flags and are
            // shown rather than enabled.
            if (_shop.IsOnlinePay)
            {
                BtnOpenOnlinePay.IsVisible = true;
            }

            if (_shop.OrderPanel)
            {
                BtnOpenOrder.IsVisible = true;
            }
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        /// <summary>
        /// Any failure while building or sharing the text is swallowed, so on error the button
        /// simply does nothing.
        /// </summary>
        private async void ImageButton_OnClicked(object sender, EventArgs e)
        {
            try
            {
                string subject = "راهنمای شهر";
                var shareString = GetShareString();

                await AppUtility.Tools.ShareText(shareString, subject);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the shared text line by line with CRLF breaks. The name and admin lines are
        /// always written, and each optional contact line is skipped when its field is blank. The
        /// text ends with the shop's web link, built from its id, and the app download link from
        /// AppSetting.
        /// </summary>
        private string GetShareString()
        {
            var share = _shop.Name + "\r\n";
            share += "مدیریت : " + _shop.Admin + "\r\n\r\n";
            share += string.IsNullOrWhiteSpace(_shop.Tel) ? "" : "ثابت : " + _shop.Tel + "\r\n";
            share += string.IsNullOrWhiteSpace(_shop.Mobile) ? "" : "موبایل : " + _shop.Mobile + "\r\n";
            share += string.IsNullOrWhiteSpace(_shop.Address) ? "" : "آدرس : " + _shop.Address + "\r\n";
            share += string.IsNullOrWhiteSpace(_shop.WebSite) ? "" : "سایت : " + _shop.WebSite + "\r\n";
            share += string.IsNullOrWhiteSpace(_shop.Email) ? "" : "ایمیل : " + _shop.Email + "\r\n";
            share += string.IsNullOrWhiteSpace(_shop.Chanel) ? "" : "تلگرام : " + _shop.Chanel + "\r\n";
            share += string.IsNullOrWhiteSpace(_shop.Insta) ? "" : "اینستاگرام : " + _shop.Insta + "\r\n";
            share += "لینک فروشگاه : \r\n" + $"https://belnerix.com/Shops/Index?shop={_shop.id}" + "\r\n\r\n\r\n";
            share += "دانلود نرم افزار راهنمای شهر  در مارکتهای معتبر : \r\n" + AppUtility.AppSetting.AndroidAppUrl;

            return share;
        }

        private void BtnEmail_OnClicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The first message is picked when Courier is 0, the same value for which LoadShopProp
        /// enables this icon. The WC, Pos, Parking and OnlineSell handlers below follow the same
        /// rule.
        /// </summary>
        private void BtnDelivery_OnClicked(object sender, EventArgs e)
        {
            string text = _shop.Courier == 0 ? "پیک دارد" : "پیک ندارد";
            DependencyService.Get<IToast>().Show(text, ToastLen.Short);
        }

        private void BtnWc_OnClicked(object sender, EventArgs e)
        {
            string text = _shop.WC == 0 ? "سرویس بهداشتی دارد" : "سرویس بهداشتی ندارد";
            DependencyService.Get<IToast>().Show(text, ToastLen.Short);
        }

        private async void BtnTelegram_OnClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(_shop.Chanel))
            {
                return;
            }

            // The channel value is appended to the Telegram host as a path, so a bare channel name
            // is expected here.
            await AppUtility.Tools.OpenBrowser(new Uri("http://t.me/" + _shop.Chanel));
        }

        private void BtnPos_OnClicked(object sender, EventArgs e)
        {
            string text = _shop.Pos == 0 ? "کارت خوان دارد" : "کارت خوان ندارد";
            DependencyService.Get<IToast>().Show(text, ToastLen.Short);
        }

        private async void BtnWebSite_OnClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(_shop.WebSite))
            {
                return;
            }

            var site = _shop.WebSite;
            bool hasScheme = site.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
                             site.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
            await AppUtility.Tools.OpenBrowser(new Uri(hasScheme ? site : "http://" + site));
        }

        private async void BtnInsta_OnClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(_shop.Insta))
            {
                return;
            }

            // The Insta value is used as the Instagram path, so a handle is expected rather than a
            // full link.
            await AppUtility.Tools.OpenBrowser(new Uri("http://instagram.com/" + _shop.Insta));
        }

        private void BtnParking_OnClicked(object sender, EventArgs e)
        {
            string text = _shop.Parking == 0 ? "پارکینگ دارد" : "پارکینگ ندارد";
            DependencyService.Get<IToast>().Show(text, ToastLen.Short);
        }

        private void BtnOnlineShop_OnClicked(object sender, EventArgs e)
        {
            string text = _shop.OnlineSell == 0 ? "فروشگاه اینترنتی دارد" : "فروشگاه اینترنتی ندارد";
            DependencyService.Get<IToast>().Show(text, ToastLen.Short);
        }

        private void BtnOpenOrder_OnTapped(object sender, EventArgs e)
        {
            // This page is popped first, and the order list is then pushed through the
            // application's main page navigation with the shop id. The push is not awaited.
            AppUtility.PopPage(this);
            Application.Current.MainPage.Navigation.PushAsync(new OrderProductListPage(_shop.id));
        }

        private void BtnOpenOnlinePay_OnTapped(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
            // The payment page takes the shop id as a string, hence the ToString call.
            Application.Current.MainPage.Navigation.PushAsync(new OnlinePaymentPage(_shop.id.ToString()));
        }

        /// <summary>
        /// Receives the tapped number as the event argument. When it holds several numbers
        /// separated by commas, only the first is dialled, trimmed, so "111, 222" calls "111".
        /// </summary>
        private void TxtTel_OnTapped(object sender, string e)
        {
            if (string.IsNullOrWhiteSpace(e))
            {
                return;
            }

            AppUtility.Tools.PlacePhoneCall(e.Contains(",") ? e.Split(',')[0].Trim() : e.Trim());
        }

        private void BtnShowOnMap_OnClicked(object sender, EventArgs e)
        {
            // A missing latitude or longitude becomes 0, so a shop without coordinates is shown at
            // position 0, 0.
            var position = new Mapsui.UI.Forms.Position(_shop.Lat ?? default(double), _shop.Long ?? default(double));
            // Opened modally in view-only mode and titled with the shop name; the push is not
            // awaited.
            Navigation.PushModalAsync(new MapPage(MapViewMode.ViewOnly, position, _shop.Name));
        }
    }
}
