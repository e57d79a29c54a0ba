/*
 * Lets the user pick a shop and pay it online. The shop is found from a code passed to the
 * constructor, from a scanned barcode, or from a code typed into a search box. Each path sends an
 * Id lookup to GetShopForPayAsync, reads the shop list out of the response's ErrorList, keeps the
 * first entry in _selectedShop and shows it with LoadShopData. Saving needs that selection and the
 * filled fields. It sends a SavePayForShop through ShopPayAsync and on success opens the returned
 * address in the browser. Logged-in users get their name and phone prefilled and their
 * authorization attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.MyControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;

namespace BranoZa.Views.OnlinePayment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnlinePaymentPage : ContentPage
    {
        /// <summary>
        /// Written only by the scanner handler's TryParse, so it holds the last scanned shop id.
        /// </summary>
        private int _shopId;
        private const string ValidUrl = "https://belnerix.com/Shops/Index?shop=";
        private Shop _selectedShop;
        /// <summary>
        /// ev is a shop code as text. LoadShop is async void, so the constructor does not wait for
        /// the lookup and the user fields are filled while the request is still pending.
        /// </summary>
        public OnlinePaymentPage(string ev)
        {
            InitializeComponent();
            LoadShop(ev);
            LoadingUserInfo();
        }
        private void LoadingUserInfo()
        {
            // Guests keep empty name and phone fields and must type them in.
            if (!AppUtility.IsUserLogin())
            {
                return;
            }
            TxtFullName.Text = AppUtility.MyUser.FName + " " + AppUtility.MyUser.LName;
            TxtTel.Text = AppUtility.MyUser.Mobil;
        }
        /// <summary>
        /// A blank code does nothing here, whereas SearchCode itself would show an invalid-code
        /// toast.
        /// </summary>
        private async void LoadShop(string ev)
        {
            if (!string.IsNullOrWhiteSpace(ev)) await SearchCode(ev);
        }
        private async void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {
            // Does nothing when no chat address is configured.
            if (!string.IsNullOrWhiteSpace(AppUtility.AppSetting.ChatUrl)) await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.ChatUrl));
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
        private async void BtnScanBarcode_OnClicked(object sender, EventArgs e)
        {
            // The camera runs in a modal page, which every branch of the result handler pops
            // again.
            var scanPage = new ZXingScannerPage();
            scanPage.OnScanResult += (result) =>
            {
                // Scanning stops before the lookup so that later frames raise no further results
                // while this one is handled.
                scanPage.IsScanning = false;
                // The scan result may arrive off the UI thread; toasts, the loading view and
                // navigation are done on the main thread.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // Holds the full scanned text, not an index.
                    var lastIndex = result.Text;
                    // Example: the prefix followed by "42" becomes "42" after Replace, and _shopId
                    // is set to 42.
                    if (lastIndex.StartsWith(ValidUrl))
                    {
                        // The scanned text must be the prefix followed only by a number; anything
                        // else (e.g. a trailing query part) is reported as an invalid barcode.
                        if (!int.TryParse(lastIndex.Replace(ValidUrl, "").Trim(), out _shopId))
                        {
                            DependencyService.Get<IToast>().Show("بارکد نامعتر می باشد", ToastLen.Short);
                            await Navigation.PopModalAsync();
                            return;
                        }
                        // The same single-result Id query that SearchCode builds.
                        var searchPayableShop = new SearchPayableShop()
                        {
                            SearchOn = SearchOnForShop.ById,
                            Id = _shopId,
                            Count = 1,
                            Page = 1
                        };
                        MyLoading loading = new MyLoading();
                        loading.Show();
                        var shops = await App.ServiceManager.GetShopForPayAsync(searchPayableShop);
                        loading.Dismiss();
                        if (shops.Result)
                        {
                            // On success the shop list arrives as JSON in ErrorList; an empty list
                            // leaves _selectedShop null, and no shop data is shown.
                            _selectedShop = AppUtility.Deserialize<List<Shop>>(shops.ErrorList).FirstOrDefault();
                            if (_selectedShop != null) LoadShopData();
                            else DependencyService.Get<IToast>().Show("این فروشگاه فاقد درگاه پرداخت می باشد", ToastLen.Short);
                            await Navigation.PopModalAsync();

                        }
                        else
                        {
                            DependencyService.Get<IToast>().Show("این فروشگاه فاقد درگاه پرداخت می باشد", ToastLen.Short);
                            await Navigation.PopModalAsync();
                        }
                    }
                    else
                    {
                        DependencyService.Get<IToast>().Show("بارکد نامعتر می باشد", ToastLen.Short);
                        await Navigation.PopModalAsync();
                    }
                });
            };
            await Navigation.PushModalAsync(scanPage);
        }
        /// <summary>
        /// Click handler for the manual search. The search box passes the entered text to
        /// ButtonClicked as ev.
        /// </summary>
        private void BtnSearchCode(object sender, EventArgs e)
        {
            var searchBox = new MySearchBox("", "کد پذیرنده را وارد کنید.", "جستجو", "", "", Keyboard.Numeric, "انصراف", null);
            searchBox.ButtonClicked += (ss, ev) =>
            {

                // The box is dismissed right away and does not wait for the lookup queued here to
                // finish.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                {
                    await SearchCode(ev);
                });
                searchBox.Dismiss();
            };
            // The second button only cancels.
            searchBox.Button2Clicked += (a, b) => searchBox.Dismiss();
            searchBox.Show();
        }
        /// <summary>
        /// Looks up one shop by its numeric code and stores it in _selectedShop for saving.
        /// </summary>
        private async Task SearchCode(string shopIdText)
        {
            if (!string.IsNullOrWhiteSpace(shopIdText))
            {
                int shopId;
                try
                {
                    // Throws on text such as "12a" or a value beyond int range, and the catch
                    // turns that into an invalid-code toast.
                    shopId = Convert.ToInt32(shopIdText);
                }
                catch
                {
                    DependencyService.Get<IToast>().Show("کد نامعتر می باشد", ToastLen.Short);
                    return;
                }
                var searchPayableShop = new SearchPayableShop()
                {
                    SearchOn = SearchOnForShop.ById,
                    Id = shopId,
                    Count = 1,
                    Page = 1
                };
                MyLoading loading = new MyLoading();
                loading.Show();
                var shops = await App.ServiceManager.GetShopForPayAsync(searchPayableShop);
                loading.Dismiss();
                if (shops.Result)
                {
                    // Replaces any earlier selection. An empty result sets it to null, so BtnSave
                    // refuses until another shop is found.
                    _selectedShop = AppUtility.Deserialize<List<Shop>>(shops.ErrorList).FirstOrDefault();
                    if (_selectedShop != null) LoadShopData();
                    else DependencyService.Get<IToast>().Show("این فروشگاه فاقد درگاه پرداخت می باشد", ToastLen.Short);
                }
                else
                {
                    DependencyService.Get<IToast>().Show("این فروشگاه فاقد درگاه پرداخت می باشد", ToastLen.Short);
                }
            }
            else
            {
                DependencyService.Get<IToast>().Show("کد نامعتر می باشد", ToastLen.Short);
            }
        }
        /// <summary>
        /// Must only run after _selectedShop is set, because it dereferences it without a check.
        /// </summary>
        private void LoadShopData()
        {
            GrdShop.IsVisible = true;
            LblShopCode.Text = "کد پذیرنده : " + _selectedShop.id;
            LblShopName.Text = _selectedShop.Name;
            LblShopAdmin.Text = _selectedShop.Admin;
            LblShopTel.Text = _selectedShop.Tel;
            LblShopAddress.Text = _selectedShop.Address;

            if (!string.IsNullOrWhiteSpace(_selectedShop.Image))
            {
                // Asks for a cropped 100×100 image, e.g. "a.jpg" becomes
                // "a.jpg?w=100&h=100&mode=crop". Without an image the previous source stays.
                ImgShop.Source = _selectedShop.Image + "?w=100&h=100&mode=crop";
            }
        }
        private async void BtnSave_OnClicked(object sender, EventArgs e)
        {
            // A shop must be chosen first. Name, amount and phone are then required, and the
            // description is optional.
            if (_selectedShop == null)
            {
                DependencyService.Get<IToast>().Show("لطفا ابتدا پذیرنده مورد نظر خود را انتخاب کنید",ToastLen.Short);
                return;
            }

            if (string.IsNullOrEmpty(TxtFullName.Text) ||
                string.IsNullOrEmpty(TxtMab.Text) ||
                string.IsNullOrEmpty(TxtTel.Text))
            {
                DependencyService.Get<IToast>().Show("تکمیل موارد ستاره دار الزامی است",ToastLen.Short);
                return;
            }

            // Guests send an empty AuthorizeCall, while logged-in users send their stored one.
            AuthorizeCall authorizeCall = new AuthorizeCall();
            if (AppUtility.IsUserLogin())
            {
                authorizeCall = AppUtility.GetAuthorizeCall();
            }


            var savePayForShop = new SavePayForShop()
            {
                ShopId = _selectedShop.id,
                FullName = TxtFullName.Text,
                Tel = TxtTel.Text,
                Comment = TxtDesc.Text,
                Money = IntMoney(TxtMab)
            };
            try
            {
                MyLoading loading = new MyLoading();
                loading.Show();
                var result = await App.ServiceManager.ShopPayAsync(authorizeCall, savePayForShop);
                loading.Dismiss();
                // On success ErrorList carries the payment address; otherwise it carries the
                // message shown to the user. A malformed address makes new Uri throw, which lands
                // in the catch below.
                if (result.Result)
                {
                    await AppUtility.Tools.OpenBrowser(new Uri(result.ErrorList));
                }
                else
                {
                    DependencyService.Get<IToast>().Show(result.ErrorList, ToastLen.Short);
                }

            }
            catch
            {
                DependencyService.Get<IToast>().Show("خطا در ارتباط با سرور",ToastLen.Short);
                DependencyService.Get<IToast>().Show("دوباره تلاش کنید",ToastLen.Short);
            }
        }

        /// <summary>
        /// Strips thousands separators, e.g. "1,250,000" gives 1250000. Null text, non-numeric
        /// input or a value above int.MaxValue gives 0.
        /// </summary>
        private static int IntMoney(InputView onlinePayMab)
        {
            try
            {
                return Convert.ToInt32(onlinePayMab.Text.Replace(",", ""));
            }
            catch
            {
                return 0;
            }
        }

        private async void BtnWhyOnlinePay_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new WebBrowserPage("چرا پرداخت آنلاین", PageType.Pages, "WhyOnlinePayment"));
        }

        private void BtnOpenMyPaymentList_OnClicked(object sender, EventArgs e)
        {
            // Inserts the payment list beneath this page before popping, so going back from the
            // list skips this page.
            Navigation.InsertPageBefore(new MyOnlinePaymentPage(), this);
            AppUtility.PopPage(this);
        }
    }
}
