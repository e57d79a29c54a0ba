/*
 * Main page of the app. It checks connectivity when constructed and, once appearing with loading
 * enabled, refreshes the basket badge, the signed-in user, message and point badges, and server
 * settings; the settings feed a version check that can block the app or offer an update. Tab
 * changes rebuild each tab's list view models on demand and adjust which toolbar buttons show. The
 * search button picks a search section from the selected tab. Account-related buttons share one
 * pattern: open the requested page when a user is logged in, otherwise open the sign-in page
 * modally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Amazing;
using BranoZa.ViewModels;
using BranoZa.ViewModels.NewsVm;
using BranoZa.ViewModels.ShopVm;
using BranoZa.Views;
using BranoZa.Views.Advice;
using BranoZa.Views.MyOrdersHistory;
using BranoZa.Views.OnlinePayment;
using BranoZa.Views.Points;
using BranoZa.Views.Product;
using BranoZa.Views.Profile;
using BranoZa.Views.Search;
using BranoZa.Views.Shops;
using BranoZa.Views.SingUpIn;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Services;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.TabView;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BranoZa
{
    [DesignTimeVisible(true)]
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Gates OnAppearing: while this is true, appearing skips the user-data and settings
        /// reload.
        /// </summary>
        private bool _isFirstLoad = true;
        private bool _maybeExit;
        /// <summary>
        /// Shared across the recursive CheckInternet calls so that each retry sees the attempts
        /// already made.
        /// </summary>
        private int _netRetryCount = 0;
        private Views.NoInternetPage _noInternet;

        /// <summary>
        /// CheckInternet is async void, so the constructor returns before the first network check
        /// completes.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            CheckInternet();
        }

        /// <summary>
        /// Tries the network three times, a second apart, and then shows the no-internet page.
        /// </summary>
        private async void CheckInternet()
        {
            // Any successful check ends the chain at once, without touching the retry counter
            // again or showing the no-internet page.
            if (await AppUtility.Tools.IsInternet()) return;
            // Pre-increment counts the current failure: the first failure gives 1 and the second
            // gives 2, so both retry; the third gives 3, which is not below 3, so the no-internet
            // page follows. That makes three checks with two one-second waits between them.
            if (++_netRetryCount < 3)
            {
                await Task.Delay(1000);
                // Not awaited; the method returns right after, and the next attempt runs as a
                // separate async void call.
                CheckInternet();
                return;
            }
            // Kept in a field so the modal page instance stays reachable after it is pushed.
            _noInternet = new Views.NoInternetPage();
            await Navigation.PushModalAsync(_noInternet);
        }

        /// <summary>
        /// برای پرکردن اسلایدر ها
        /// </summary>
        private void InitSliderShop()
        {
            try
            {
                // Each slider gets its own view model keyed by the slider enum cast to int. If one
                // constructor throws, the empty catch swallows it and the sliders after it keep
                // their previous binding context.
                LvSlideShopTop.BindingContext = new SliderImageViewModel((int)StaticSliderId.ServiceShopTop);
                LvSlideShopMid.BindingContext = new SliderImageViewModel((int)StaticSliderId.ServiceShopMid);
                LvSlideShopMid2.BindingContext = new SliderImageViewModel((int)StaticSliderId.ServiceShopMid2);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// مربوط به ارسال که گشت و گذر این قسمت در باز گشت محصولات ارسال میگردد</summary>
        protected override void OnAppearing()
        {
            // Only a false flag lets the reload below run.
            if (_isFirstLoad)
            {
                return;
            }

            // Both calls are async void and are not awaited, so the user refresh and the settings
            // fetch run side by side.
            LoadUserData();
            GetSetting();
        }

        /// <summary>
        /// بارگذاری داده های کاربر</summary>
        private async void LoadUserData()
        {
            // Synchronous and done first, so the basket count updates before any network call
            // starts.
            AppUtility.MyProductBasket.ReloadProductBasketBadge(BadgeBtnBasket);

            // Awaited in sequence: message and point checks start only after the login refresh has
            // finished and possibly replaced AppUtility.MyUser.
            await CheckUserLogin();
            await CheckUserMessage();
            await CheckUserPoint();
        }

        /// <summary>
        /// برای بازگذاری روکش تصویر قسمت محصولات</summary>
        private void LoadProductHeadCat()
        {
            var sliderList2 = new ProductHeadCatViewModel();
            LvProductCat2.BindingContext = sliderList2;
        }

        /// <summary>
        /// کاربر چک کنید لاگین کرده یا نه</summary>
        private async Task CheckUserLogin()
        {
            // Labels are reset to the sign-in prompt first, so they stay that way when no user is
            // stored.
            LblUserFullName.Text = "ورود | عضویت";
            LblUserMobile.Text = "";

            // Reads the user saved on the device under the "MyUser" key; a null result means
            // nobody has signed in on this device.
            var user = AppUtility.RestoreFromDevice<AppUser>("MyUser");
            if (user == null)
            {
                return;
            }

            // Shows the stored name before the network login, so the header is filled even when
            // the login call fails.
            LblUserFullName.Text = user.FName + " " + user.LName;
            LblUserMobile.Text = user.Mobil;

            var loading = new MyLoading();
            // Login values are built from the stored user; they are reused below to restore the
            // password and mobile on the returned user.
            var temp = AppUtility.GetLoginValuesFromAppUser(user);
            loading.Show();
            var ur = await App.ServiceManager.UserLoginNewAsync(temp);
            loading.Dismiss();

            // A null reply leaves the stored name on screen and AppUtility.MyUser unchanged.
            if (ur == null)
            {
                return;
            }

            //در بازگشت پسورد و شماره های کاربرای قبلی حفظ میگردد
            ur.Password = AppUtility.Encrypt(temp.Password);
            // The returned user takes the user name that was sent as its mobile number, next to
            // the re-encrypted password set just above.
            ur.Mobil = temp.UserName;

            // Publishes the refreshed user app-wide; later steps in LoadUserData run after this
            // assignment.
            AppUtility.MyUser = ur;

            if (AppUtility.MyUser == null)
            {
                return;
            }

            LblUserFullName.Text = AppUtility.MyUser.FName + " " + AppUtility.MyUser.LName;
            LblUserMobile.Text = AppUtility.MyUser.Mobil;
        }

        /// <summary>
        /// امتیازات کاربر را بررسی میکند</summary>
        private async Task CheckUserPoint()
        {
            // Both badges are cleared first, so a logged-out user or a failed call shows empty
            // badges rather than stale totals.
            BadgeBtnPoint.BadgeText = "";
            BadgeBtnMyPoint.BadgeText = "";
            if (!AppUtility.IsUserLogin())
                return;

            var auth = AppUtility.GetAuthorizeCall();

            var result = await App.ServiceManager.GetPointNewAsync(auth);
            if (result == null || !result.Status)
                return;

            // ReturnData is turned into a string and deserialized into the point list.
            var listPoint = AppUtility.Deserialize<List<CtPointNewView>>(result.ReturnData.ToString());

            // Only NetTotal entries count, and a null EnableScore counts as 0. Example: NetTotal
            // scores 40, null and 15 give 55, and "F0" prints it as "55" with no decimals.
            BadgeBtnPoint.BadgeText = listPoint
                .Where(y => y.CtPointItemType == CtPointItemType.NetTotal)
                .Sum(x => x.EnableScore ?? 0).ToString("F0");

            // Same query as above, so both point badges always show the same total.
            BadgeBtnMyPoint.BadgeText = listPoint
                .Where(y => y.CtPointItemType == CtPointItemType.NetTotal)
                .Sum(x => x.EnableScore ?? 0).ToString("F0");
        }

        /// <summary>
        /// تنظیمات را بدست میآورد</summary>
        private async void GetSetting()
        {
            var loading = new MyLoading();
            loading.Show();
            // Awaited before CheckVersion because the version check reads AppUtility.AppSetting
            // values.
            await App.ServiceManager.GetSettingAsync();
            CheckVersion();
            // The loading indicator stays up until the version check has run.
            loading.Dismiss();
        }

        /// <summary>
        /// محصولات شگفت انگیز را بدست می آورد</summary>
        private async void LoadAmazing()
        {
            var loading = new MyLoading();
            loading.Show();
            // Asks the service for 10 random amazing products.
            var resul = await App.ServiceManager.GetAmazingRandomAsync(10);
            loading.Dismiss();

            if (resul == null || !resul.Status)
                return;

            // The null-conditional stops at a null master object; both that and a null product
            // list end quietly through the check below.
            var list = JsonConvert.DeserializeObject<AmazingMasterRandomDto>(resul.ReturnData.ToString())
                ?.AmazingProductNewDtos;
            if (list == null)
                return;

           // Hands the list to the amazing-products view with its title and a true flag.
           MyAmazingCv .InitData(list, "محصولات      شگفت انگیز", true);
        }

        #region Check update version code app

        /// <summary>
        /// برای چک کردن اپ ورژن
        /// </summary>
        private void CheckVersion()
        {
            /**android**/
            if (Device.RuntimePlatform == Device.Android)
            {
                // The installed build number is compared with the server's thresholds: below the
                // minimum blocks the app, below the current version only offers an update.
                int versionCode = AppUtility.Tools.GetAppBuild();
                // Example: with MinAndroidVersion 20 and AndroidVersion 25, build 18 gets the
                // expired page, build 22 gets the update dialog, and build 25 or higher gets
                // nothing.
                if (AppUtility.AppSetting.MinAndroidVersion > versionCode)
                {
                    //نسخه منقضی شده
                    AppUtility.Toast("نسخه نرم افزار شما منقضی شده نرم افزار خود را بروزرسانی کنید",
                        TimeSpan.FromSeconds(5));
                    // Pushed without await; the return that follows keeps the update dialog from
                    // also appearing.
                    Navigation.PushModalAsync(new AppExpiredPage());
                    return;
                }

                if (versionCode >= AppUtility.AppSetting.AndroidVersion)
                    return;
                ShowDlgUpdateApp();
            }

            /**ios**/
            if (Device.RuntimePlatform == Device.iOS)
            {
                // Same rules as the Android branch, using the iOS thresholds. Platforms other than
                // Android and iOS skip both checks.
                int versionCode = AppUtility.Tools.GetAppBuild();
                if (AppUtility.AppSetting.MinIosVersion > versionCode)
                {
                    //نسخه منقضی شده
                    AppUtility.Toast("نسخه نرم افزار شما منقضی شده نرم افزار خود را بروزرسانی کنید",
                        TimeSpan.FromSeconds(5));
                    Navigation.PushModalAsync(new AppExpiredPage());
                    return;
                }

                if (versionCode >= AppUtility.AppSetting.IosVersion)
                    return;
                ShowDlgUpdateApp();
            }
        }

        /// <summary>
        /// برای نمایش پاپ آپ تغییر نسخه
        /// </summary>
        private void ShowDlgUpdateApp()
        {
            // Two-button dialog; the second button is the decline choice.
            var popup = new MyPopup()
            {
                HeaderTitle = "ویرایش جدید",
                Message =
                    "آیا" + " مایل" + " به" + " بروزرسانی" + " برنامه می باشد؟",
                BtnText = "بروزرسانی",
                Btn2Text = "فعلا نه!",
                ShowBtn2 = true
            };
            // The chosen button reaches UpdateDlgAction through the popup's OnAction event.
            popup.OnAction += UpdateDlgAction;
            popup.Show();
        }

        /// <summary>
        /// برای بررسی اینکه کاربر خواستار بروزرسانی است یا نه
        /// </summary>
        /// <param name="result">نتیجه</param>
        private static async void UpdateDlgAction(MyPopupResult result)
        {
            // Only the first button continues; any other result, including the decline button,
            // does nothing.
            if (result != MyPopupResult.Button)
                return;

            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    // A blank store link from settings skips opening the browser.
                    if (string.IsNullOrWhiteSpace(AppUtility.AppSetting.AndroidAppUrl))
                        return;
                    await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.AndroidAppUrl));
                    break;
                case Device.iOS:
                    if (string.IsNullOrWhiteSpace(AppUtility.AppSetting.IosAppUrl))
                        return;
                    await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.IosAppUrl));
                    break;
            }
        }

        #endregion

        #region Message Notification

        /// <summary>
        /// بررسی وجود پیام جدید جهت نمایش آیکون در تب گشت و گذر برنامه
        /// </summary>
        private async Task CheckUserMessage()
        {
            // When nobody is logged in, the badge keeps whatever state it already had.
            if (!AppUtility.IsUserLogin())
                return;

            try
            {
                var auth = AppUtility.GetAuthorizeCall();
                // Awaited first so that the unread count below reads AppUtility.Messages after the
                // fetch.
                await App.ServiceManager.GetMessagesAsync(auth);
                // Counts messages whose IsRead is false.
                var c = AppUtility.Messages.Count(x => x.IsRead == false);

                // A count above zero shows it on the badge, for example 3 unread gives "3"; zero
                // hides the badge and clears its text.
                if (c > 0)
                {
                    BadgeBtnMessage.BadgeText = c.ToString();
                    BadgeBtnMessage.IsVisible = true;
                }
                else
                {
                    BadgeBtnMessage.BadgeText = "";
                    BadgeBtnMessage.IsVisible = false;
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Events & Actions

        /// <summary>
        /// برای تغییر تب
        /// </summary>
        /// <param name="sender">ارسال</param>
        /// <param name="e">ای</param>
        private void MainTabView_OnSelectionChanged(object sender, Syncfusion.XForms.TabView.SelectionChangedEventArgs e)
        {
            // Defaults are reset on every tab change; only the profile branch changes them
            // afterwards.
            ImgBtnSetting.IsVisible = false;
            ImgBtnSearch.IsVisible = true;
            ImgBtnMyPoints.IsVisible = true;
            BadgeBtnPoint.IsVisible = true;

            // Tabs are matched by comparing the event name with each tab item's Title.
            if (e.Name == TabItemJobs.Title)
            {
                // Every visit to this tab builds new view models for the sliders, the category
                // list and three shop lists: best selling, most visited and newest. Only the
                // best-selling list passes true as its last argument.
                InitSliderShop();
                var catList = new ShopHeadCatViewModel();
                LvShopCat.BindingContext = catList;
                var spShopVmTop = new SpShopViewModel(null, Part.Shop, Sort.BestSelling, true);
                LvSpecialShop.BindingContext = spShopVmTop;
                var spShopVm = new SpShopViewModel(null, Part.Shop, Sort.MostVisited, false);
                LvMostVisitedShop.BindingContext = spShopVm;
                var spShopVmNewest = new SpShopViewModel(null, Part.Shop, Sort.Newest, false);
                LvNewestShop.BindingContext = spShopVmNewest;
            }
            else if (e.Name == TabItemKhadamat.Title)
            {
                // Visiting this tab rebinds the news category list to a new view model each time.
                var catList = new CafeNewsCatViewModel();
                LvNewsCat.BindingContext = catList;
            }
            else if (e.Name == TabItemProfile.Title)
            {
                // The profile tab shows the settings button and hides the point button and its
                // badge.
                ImgBtnSetting.IsVisible = true;
                ImgBtnMyPoints.IsVisible = false;
                BadgeBtnPoint.IsVisible = false;
                ImgBtnSearch.IsVisible = true;
            }
        }

        /// <summary>
        /// تنظیمات حساب
        /// </summary>
        /// <param name="sender">ارسال کننده</param>
        /// <param name="e">پارامتر</param>
        private async void ImgBtnSetting_OnClicked(object sender, EventArgs e)
        {
            // Called with the button before the modal push.
            AppUtility.LockButton(sender);
            await Navigation.PushModalAsync(new SettingsPage());
        }

        /// <summary>
        /// دکمه باز کردن صفحه جستجو
        /// </summary>
        /// <param name="sender">ارسال کننده</param>
        /// <param name="e">پارامتر</param>
        private async void ImgBtnSearch_OnClicked(object sender, EventArgs e)
        {
            // Inside the services tab the inner tab picks the search section: orders, shops or
            // products, with products as the default. The tab named TabItemKhadamat searches news;
            // any other tab searches products.
            if (TabItemServices.IsSelected)
            {
                if (TabItemOrders.IsSelected)
                {
                    await Navigation.PushAsync(new FullSearchPage(AppSearchPart.Orders));
                }
                else if (TabItemJobs.IsSelected)
                {
                    await Navigation.PushAsync(new FullSearchPage(AppSearchPart.Shops));
                }
                else if (TabItemProduct.IsSelected)
                {
                    await Navigation.PushAsync(new FullSearchPage(AppSearchPart.Products));
                }
                else
                {
                    await Navigation.PushAsync(new FullSearchPage(AppSearchPart.Products));
                }
            }
            else if (TabItemKhadamat.IsSelected)
            {
                await Navigation.PushAsync(new FullSearchPage(AppSearchPart.News));
            }
            else
            {
                await Navigation.PushAsync(new FullSearchPage(AppSearchPart.Products));
            }
        }

        /// <summary>
        /// تغییر رمز عبور کاربر</summary>
        private async void BtnChangePass_OnClicked(object sender, EventArgs e)
        {
            // Same gate as the other account buttons: a logged-in user gets the requested page,
            // anyone else gets the sign-in page as a modal.
            if (AppUtility.IsUserLogin())
            {
                await Navigation.PushModalAsync(new ChangePasswordPage());
            }
            else
            {
                await Navigation.PushModalAsync(new SingInUpPage());
            }
        }

        /// <summary>
        /// اصلاح مشخصات کاربر</summary>
        private async void BtnEditProfile_OnClicked(object sender, EventArgs e)
        {
            if (AppUtility.IsUserLogin())
            {
                await Navigation.PushModalAsync(new EditProfilePage());
            }
            else
            {
                await Navigation.PushModalAsync(new SingInUpPage());
            }
        }

        /// <summary>
        /// دکمه باز کردن دسته بندی های محصول
        /// </summary>
        /// <param name="sender">ارسال کننده</param>
        /// <param name="e">پارامتر</param>
        private async void LvProductCat2_OnSelectionChanged(object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            // The pattern match both takes the first selected item and checks that it is a
            // ProductCat; an empty or cleared selection returns here.
            if (!(e.CurrentSelection?.FirstOrDefault() is ProductCat cat))
                return;

            // Clearing the selection lets the same category be tapped again, since an unchanged
            // selection raises no new event. Setting it to null also raises this handler, which
            // then returns at the check above.
            LvProductCat2.SelectedItem = null;

            await Navigation.PushAsync(new ProductCatPage(cat));
        }

        /// <summary>
        /// دکمه سبد خرید محصول
        /// </summary>
        /// <param name="sender">ارسال کننده</param>
        /// <param name="e">پارامتر</param>
        private async void BtnShoppingBag_OnClicked(object sender, EventArgs e)
        {
            //لیست کالا  سبد خرید را باز می کند
            await Navigation.PushAsync(new ProductBasketPage());
        }

        /// <summary>
        /// دکمه باز کردن لیست سفارش های کاربر
        /// </summary>
        /// <param name="sender">ارسال کننده</param>
        /// <param name="e">پارامتر</param>
        private async void BtnMyOrders_OnClicked(object sender, EventArgs e)
        {
            if (AppUtility.IsUserLogin())
            {
                // The orders history is pushed onto the navigation stack, while sign-in still
                // opens as a modal.
                await Navigation.PushAsync(new MyOrdersHistoryPage());
            }
            else
            {
                await Navigation.PushModalAsync(new SingInUpPage());
            }
        }

        /// <summary>
        /// دکمه لیست درخواست های مجوز
        /// </summary>
        /// <param name="sender">ارسال کننده</param>
        /// <param name="e">پارامتر</param>
        private async void BtnMyAdvice_OnClicked(object sender, EventArgs e)
        {
            if (AppUtility.IsUserLogin())
            {
                await Navigation.PushModalAsync(new MyAdvicePage());
            }
            else
            {
                await Navigation.PushModalAsync(new SingInUpPage());
            }
        }

        /// <summary>
        ///  برای باز کردن لیست پیام ها
        /// </summary>
        /// <param name="sender">ارسال کننده</param>
        /// <param name="e">پارامتر</param>
        private async void ImgBtnMessage_OnClicked(object sender, EventArgs e)
        {
            if (AppUtility.IsUserLogin())
            {
                // A null message list triggers a fetch instead of opening the list; a second tap
                // opens it if that fetch filled AppUtility.Messages.
                if (AppUtility.Messages != null)
                {
                    await Navigation.PushModalAsync(new MessagesListPage());
                }
                else
                {
                    await CheckUserMessage();
                }
            }
            else
            {
                await Navigation.PushModalAsync(new SingInUpPage());
            }
        }

        /// <summary>
        /// دکمه باز کردن لیست پیشخوان اینترنت بانک
        /// </summary>
        /// <param name="sender">ارسال کننده</param>
        /// <param name="e">پارامتر</param>
        private async void ImgBtnMyOnlinePayment_OnClicked(object sender, EventArgs e)
        {
            if (AppUtility.IsUserLogin())
            {
                // Online payments are pushed onto the navigation stack rather than shown as a
                // modal.
                await Navigation.PushAsync(new MyOnlinePaymentPage());
            }
            else
            {
                await Navigation.PushModalAsync(new SingInUpPage());
            }
        }

        /// <summary>
        /// دکمه باز شدن صفحه امتیازات کاربر</summary>
        private async void ImgBtnMyPoints_OnClicked(object sender, EventArgs e)
        {
            if (AppUtility.IsUserLogin())
            {
                await Navigation.PushModalAsync(new MyPointsPage());
            }
            else
            {
                await Navigation.PushModalAsync(new SingInUpPage());
            }
        }

        /// <summary>
        /// دکمه باز کردن لیست کافه های کاربر
        /// </summary>
        /// <param name="sender">ارسال کننده</param>
        /// <param name="e">پارامتر</param>
        private async void BtnMyShops_OnClicked(object sender, EventArgs e)
        {
            if (AppUtility.IsUserLogin())
            {
                await Navigation.PushModalAsync(new MyShopListPage());
            }
            else
            {
                await Navigation.PushModalAsync(new SingInUpPage());
            }
        }

        #endregion
    }
}
