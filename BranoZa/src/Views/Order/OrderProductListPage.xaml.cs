/*
 * Runs the ordering screen for one shop. The shop is either passed in or fetched by id. The page
 * then clears the shared order basket and loads the shop's delivery times and settings, and asks
 * the user to choose a delivery time before the basket can be opened. Categories come from
 * OrderShopCatViewModel: once it reports items, the first category is selected and its products
 * are bound through OrderProductsViewModel, and tapping another category rebinds them. Stepper
 * clicks change AppUtility.MyOrderBasket and refresh the basket button, and leaving through either
 * back path needs a confirmation that empties the basket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acr.UserDialogs;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.MyControls;
using BranoZa.ViewModels.OrderVm;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderProductListPage : ContentPage
    {
        /// <summary>
        /// Read by most handlers; with the id constructor it stays null until the service call in
        /// LoadShopData returns.
        /// </summary>
        private Shop _shop;
        /// <summary>
        /// Null until the user confirms a time in the delivery dialog; BtnViewOrderBasket_OnClicked
        /// will not open the basket while it is null.
        /// </summary>
        private TimesList _selectedDeliveryTime;
        private List<TimesList> _shopTimesLists;
        private ShopSetting _shopSetting;
        /// <summary>
        /// InitData and LoadOrderShopCoupon are async void, so the constructor returns before their
        /// service calls finish.
        /// </summary>
        public OrderProductListPage(Shop shop)
        {
            InitializeComponent();
            _shop = shop;
            LblShopName.Text = _shop.Title;
            InitData();
            LoadOrderShopCat(shop.id);
            LoadOrderShopCoupon(shop.id);
        }
        /// <summary>
        /// Everything else is deferred to LoadShopData because the Shop must be fetched before any
        /// of it can run.
        /// </summary>
        public OrderProductListPage(int shopId)
        {
            InitializeComponent();
            LoadShopData(shopId);
        }
        /// <summary>
        /// If the fetch returns null the page pops itself and none of the loading steps run;
        /// otherwise the same sequence as the Shop constructor follows.
        /// </summary>
        private async void LoadShopData(int shopId)
        {
            MyLoading loading = new MyLoading();
            loading.Show();
            _shop = await App.ServiceManager.GetOrderShopWhithIdAsync(shopId);
            loading?.Dismiss();
            if (_shop == null)
            {
                AppUtility.PopPage(this);
                return;
            }
            LblShopName.Text = _shop.Title;
            InitData();
            LoadOrderShopCat(_shop.id);
            LoadOrderShopCoupon(_shop.id);
        }
        /// <summary>
        /// The page is only removed if the user confirms in ShowAskExit.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            ShowAskExit();
            // Return "true" because you don't want your page to be dismissed.
            return true;
        }
        /// <summary>
        /// Only MyPopupResult.Button clears the basket and pops the page; any other result leaves
        /// both untouched.
        /// </summary>
        private void ShowAskExit()
        {
            new MyPopup()
            {
                HeaderTitle = "آیا مطمئن هستید؟",
                BtnText = "بلی",
                Btn2Text = "خیر",
                Message = "درصورت خروج از فروشگاه سبد خرید شما خالی خواهد شد",
                ShowBtn2 = true,
                OnAction = (result) =>
                {
                    if (result == MyPopupResult.Button)
                    {
                        AppUtility.MyOrderBasket.ClearOrderBasket();
                        AppUtility.PopPage(this);
                    }
                }
            }.Show();

        }
        /// <summary>
        /// The coupon list stays in its existing state when the result is null, Result is false, or
        /// the deserialized list is empty; the payload is carried in ErrorList.
        /// </summary>
        private async void LoadOrderShopCoupon(int shopId)
        {
            var resultCoupon = await App.ServiceManager.GetOrderCouponAsync(shopId);
            if (resultCoupon == null) return;

            if (!resultCoupon.Result) return;

            var listCoupon = AppUtility.Deserialize<List<OrderCoupon>>(resultCoupon.ErrorList);

            if (listCoupon.Count <= 0) return;

            LvShopCoupon.IsVisible = true;

            LvShopCoupon.ItemsSource = listCoupon;


        }

        /// <summary>
        /// LoadCompleted passes the item count; only when it is above zero is the item at index 0
        /// selected and its products loaded.
        /// </summary>
        private void LoadOrderShopCat(int shopId)
        {
            var shopCatVm = new OrderShopCatViewModel(shopId);

            shopCatVm.LoadCompleted += (_, i) =>
            {
                if (i <= 0) return;
                var firstOrderShopCat = shopCatVm.OrderShopCatViewCollection[0];
                LvOrderShopCat.SelectedItem = firstOrderShopCat;
                LoadShopOrderProduct(firstOrderShopCat);
            };

            LvOrderShopCat.BindingContext = shopCatVm;

        }

        /// <summary>
        /// Each call builds a fresh view model for this shop and category and replaces the list's
        /// binding context, both for the first category and for every tap.
        /// </summary>
        private void LoadShopOrderProduct(OrderShopCat orderShopCat)
        {

            var productVm = new OrderProductsViewModel(_shop.id, orderShopCat.id);

            LvOrderProducts.BindingContext = productVm;



        }

        /// <summary>
        /// The basket is cleared first so each visit starts empty; the two service calls run one
        /// after the other under a single loading indicator, and a failure of either one pops the
        /// page.
        /// </summary>
        private async void InitData()
        {
            AppUtility.MyOrderBasket.ClearOrderBasket();
            IUserDialogs dialogs = AppUtility.GetDialog();

            MyLoading loading = new MyLoading();
            loading.Show();

            ImgTopPage.Source = _shop.OrderImage;
            var resultShopTime = await App.ServiceManager.GetShopTimeAsync(_shop.id);
            var resultShopSetting = await App.ServiceManager.GetShopSettingAsync(_shop.id);

            loading?.Dismiss();
            if (resultShopTime == null || !resultShopTime.Result)
            {
                AppUtility.PopPage(this);
                return;
            }
            if (resultShopSetting == null || !resultShopSetting.Result)
            {
                AppUtility.PopPage(this);
                return;
            }
            if (resultShopSetting.Result)
            {
                _shopSetting = AppUtility.Deserialize<ShopSetting>(resultShopSetting.ErrorList);
            }
            else
            {
                dialogs.Toast(resultShopSetting.ErrorList, TimeSpan.FromSeconds(3));
            }
            if (resultShopTime.Result)
            {
                _shopTimesLists = AppUtility.Deserialize<List<TimesList>>(resultShopTime.ErrorList);
                // The shop is treated as closed when isActive is false, the time list is null, or
                // the list is empty while BookingPeriod is below 3. For example, an empty list
                // with BookingPeriod 5 still opens the delivery dialog, while an empty list with
                // BookingPeriod 2 shows the toast and pops the page.
                if (_shopSetting.isActive == false || _shopTimesLists == null || (_shopTimesLists.Count < 1 && _shopSetting.BookingPeriod < 3))
                {
                    dialogs.Toast("این فروشگاه در حال حاضر خدماتی ارائه نمی کند", TimeSpan.FromSeconds(3));
                    await Navigation.PopAsync();
                }
                else
                {
                    ShowDlgDeliveryTime();
                }
            }
            else
            {
                dialogs.Toast(resultShopTime.ErrorList, TimeSpan.FromSeconds(3));
            }
        }

        /// <summary>
        /// A new control is created on every call; the OK handler resets the selection to null
        /// first, so confirming with null also clears an earlier choice.
        /// </summary>
        private void ShowDlgDeliveryTime()
        {

            var control = new MyDeliveryControl(_shopTimesLists, _shopSetting);

            control.ButtonOkClicked += (o, times) =>
            {
                _selectedDeliveryTime = null;
                if (times == null) return;

                _selectedDeliveryTime = times;
                // A time whose Az is DateTime.MinValue shows only its Title; otherwise Title and
                // Caption are joined with a space.
                BtnSelectDeliveryTime.Text = times.Az == DateTime.MinValue
                        ? (times.Title).ToPersianString()
                        : (times.Title + " " + times.Caption).ToPersianString();
            };


            control.ShowDialog();
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            ShowAskExit();
        }

        private void BtnSelectDeliveryTime_OnClicked(object sender, EventArgs e)
        {
            ShowDlgDeliveryTime();
        }

        private void BtnViewOrderBasket_OnClicked(object sender, EventArgs e)
        {
            if (_selectedDeliveryTime == null)
            {
                AppUtility.GetDialog().Toast("زمان ارسال سفارش مشخص نشده است", TimeSpan.FromSeconds(3));
                ShowDlgDeliveryTime();
                return;
            }
            // The chosen time is stored on the basket before OrderBasketPage is pushed.
            AppUtility.MyOrderBasket.SetOrderDeliveryTime(_selectedDeliveryTime);
            Navigation.PushAsync(new OrderBasketPage());
        }

        private void LvOrderShopCat_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Tapped items that are not OrderShopCat are ignored.
            OrderShopCat orderShopCat = e.ItemData as OrderShopCat;
            if (orderShopCat == null) return;
            LoadShopOrderProduct(orderShopCat);
        }

        private void MyStepper_OnIncreaseCountClicked(object sender, StepperValue e)
        {
            // The product id comes from the stepper's AutomationId; no option ids are passed, only
            // an empty list.
            var id = AppUtility.GetAutomationId<int>(sender);

            AppUtility.MyOrderBasket.AddToOrderBasket(_shop.id, id, new List<int>(), e.DiffVal);
            CheckOrderBasket();
        }

        private void MyStepper_OnDecreaseCountClicked(object sender, StepperValue e)
        {
            var id = AppUtility.GetAutomationId<int>(sender);
            // RemoveFromOrderBasket receives the negation of DiffVal, so a DiffVal of -2 arrives
            // as 2.
            AppUtility.MyOrderBasket.RemoveFromOrderBasket(_shop.id, id, new List<int>(), -e.DiffVal);
            CheckOrderBasket();
        }
        private void CheckOrderBasket()
        {
            // The count is appended only when the basket exists and holds more than zero items;
            // otherwise the plain label is restored.
            if (AppUtility.MyOrderBasket.GetOrdersBasket() != null &&
                AppUtility.MyOrderBasket.GetOrderBasketCount() > 0)
            {
                BtnViewOrderBasket.Text = $"مشاهده سبد سفارشات   |   {AppUtility.MyOrderBasket.GetOrderBasketCount()}".ToPersianString();
            }
            else
            {
                BtnViewOrderBasket.Text = "مشاهده سبد سفارشات";
            }
        }

        private void BtnOrderShopInfo_OnClicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new OrderShopInfoPage(_shop));
        }

        private void BtnCoupon_OnClicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new OrderShopCouponPage(_shop));
        }

        private async void BtnOrdersComment_OnClicked(object sender, EventArgs e)
        {
            // Opens the shop's order comments in the browser, passing the shop id and the first
            // page as query parameters.
            await AppUtility.Tools.OpenBrowser($"https://belnerix.com/app/OrderComments?id={_shop.id}&page=1");
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The image address is carried in the tapped view's AutomationId and shown in a modal
            // viewer.
            var imageUrl = AppUtility.GetAutomationId<string>(sender);

            Navigation.PushModalAsync(new ViewImagePage(imageUrl));
        }
    }
}
