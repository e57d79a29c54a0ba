/*
 * Runs the last checkout step for the stored basket: the user picks delivery and payment modes,
 * may apply a discount code, and then submits the order. On construction the page shows the
 * basket's costs and fetches the shop's settings, which enable or disable the option segments.
 * Each mode change or discount code sends the basket to the server. The server returns a
 * recalculated basket, which replaces the stored one and refreshes the cost list. Buying either
 * finishes at once or opens a returned URL in the browser for online payment.
 */
using System;
using System.Threading.Tasks;
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using Syncfusion.XForms.Buttons;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderFinalPage : ContentPage
    {
        public OrderFinalPage()
        {
            InitializeComponent();
            // This call is not awaited, so the constructor keeps running while settings load, and
            // the segments keep their XAML state until the server answers.
            CheckShopSettings();

            OrderBasketView orderBasketView = AppUtility.MyOrderBasket.GetOrdersBasket();
            // Shows costs from the basket as currently stored, before any server recalculation.
            MyOrderCostList.CalcFromBasket(orderBasketView);
        }

        /// <summary>
        /// Set to true just before the bank payment URL is opened in the browser.
        /// </summary>
        public bool _isLoadBankUrl;

        private async void CheckShopSettings()
        {
            MyLoading loading = new MyLoading();
            loading.Show();
            int shopId = AppUtility.MyOrderBasket.GetOrdersBasket().ShopId;
            LoginResult loginResult = await App.ServiceManager.GetShopSettingAsync(shopId);
            loading.Dismiss();
            if (loginResult.Result) 
            {
                // On success the settings arrive as serialized text in ErrorList, which here holds
                // a payload rather than errors. Each flag enables or disables one option segment.
                ShopSetting shopSetting = AppUtility.Deserialize<ShopSetting>(loginResult.ErrorList);
                SItemPayCash.IsEnabled = shopSetting.CashPay;
                SItemPayOnline.IsEnabled = shopSetting.OnlinePay;
                SItemNonDelivery.IsEnabled = shopSetting.NonDelivery;
                SItemSpDelivery.IsEnabled = shopSetting.BelnerixDelivery;
                SItemShopDelivery.IsEnabled = shopSetting.ShopDelivery;
            }
            else
            {
                DependencyService.Get<IToast>().Show("لطفا اتصال اینترنت خود را چک کنید");
                // Without shop settings the page leaves the navigation stack instead of offering
                // options.
                await Navigation.PopAsync();
            }
        }
        private async void CalcSendPrice()
        {
            MyLoading loading = new MyLoading();
            loading.Show();
            try
            {
                var basket = AppUtility.MyOrderBasket.GetOrdersBasket();
                // Segment indexes start at zero while the enums are shifted by one. The first
                // segment becomes value 1, and no selection (-1) becomes 0.
                var deliveryIndex = SControlDelivery.SelectedIndex + 1;
                var paymentIndex = SControlPayment.SelectedIndex + 1;
                basket.DeliveryType = (OrderReciveMode)deliveryIndex;
                basket.PaymentType = (OrderPaymentType)paymentIndex;
                basket.Description = BasketPage.OrderDesc;

                // The server recalculates the basket for the chosen modes and returns it
                // serialized in ErrorList.
                var result = await App.ServiceManager.GetOrderBasketFinalAsync(basket);
                if (result.Result)
                {
                    // A null deserialization result falls back to an empty basket, which then
                    // replaces the stored one.
                    var finalBasket = AppUtility.Deserialize<OrderBasketView>(result.ErrorList) ?? new OrderBasketView();
                    AppUtility.MyOrderBasket.SetOrdersBasket(finalBasket);
                    MyOrderCostList.CalcFromBasket(finalBasket);
                }
                else
                {
                    DependencyService.Get<IToast>().Show(result.ErrorList);
                }
            }
            catch
            {
                // Any exception from the request or from deserialization lands here, and the
                // finally block still dismisses the loading overlay.
                DependencyService.Get<IToast>().Show("خطا در اتصال به سرور");
            }
            finally
            {
                loading.Dismiss();
            }
        }

        private void SControlPayment_OnSelectionChanged(object sender, Syncfusion.XForms.Buttons.SelectionChangedEventArgs e)
        {
            CalcSendPrice();
        }

        private void SControlDelivery_OnSelectionChanged(object sender, Syncfusion.XForms.Buttons.SelectionChangedEventArgs e)
        {
            // The description updates before the server call, so it appears without waiting for
            // the recalculation.
            ShowSendDesc();
            CalcSendPrice();
        }

        private void ShowSendDesc()
        {
            FrmSendDesc.IsVisible = true;
            // Uses the same +1 shift as CalcSendPrice. A mode without a listed case shows an empty
            // label while the frame stays visible.
            switch ((OrderReciveMode) (SControlDelivery.SelectedIndex + 1))
            {
                case OrderReciveMode.NoSelect:
                    FrmSendDesc.IsVisible = false;
                    LblSendDesc.Text = "";
                    break;
                case OrderReciveMode.NonDelivery:
                    LblSendDesc.Text = AppUtility.AppSetting.DescriptionOrderNonDelivery;
                    break;
                case OrderReciveMode.ShopDelivery:
                    LblSendDesc.Text = AppUtility.AppSetting.DescriptionOrderShopDelivery;
                    break;
                case OrderReciveMode.BelnerixDelivery:
                    LblSendDesc.Text = AppUtility.AppSetting.DescriptionOrderSpDelivery;
                    break;
                default:
                    LblSendDesc.Text = "";
                    break;
            }

        }

        private async void BtnBuyOrderFinal_OnClicked(object sender, EventArgs e)
        {
            // Both modes must be chosen before submitting; otherwise a toast names the missing
            // choice and nothing is sent.
            if (SControlDelivery.SelectedIndex == -1)
            {
                DependencyService.Get<IToast>().Show("نحوه دریافت مشخص نشده است");
                return;
            }

            if (SControlPayment.SelectedIndex == -1)
            {
                DependencyService.Get<IToast>().Show("نحوه پرداخت مشخص نشده است");
                return;
            }

            var basket = AppUtility.MyOrderBasket.GetOrdersBasket();
            var deliveryIndex = SControlDelivery.SelectedIndex + 1;
            var paymentIndex = SControlPayment.SelectedIndex + 1;
            basket.DeliveryType = (OrderReciveMode)deliveryIndex;
            basket.PaymentType = (OrderPaymentType)paymentIndex;
            basket.Description = BasketPage.OrderDesc;

            // Attaches the current customer, which the recalculation request in CalcSendPrice does
            // not set.
            basket.Customer = AppUtility.GetAuthorizeCall();

            var loading = new MyLoading();
            loading.Show();

            var result = await App.ServiceManager.BuyOrderAsync(basket);
            loading.Dismiss();

            if (result.Result)
            {
                // The literal "true" means the order completed without a bank page. Any other text
                // is taken as the bank payment URL.
                if (result.ErrorList == "true")
                {
                    CheckOnlinePayment();
                }
                else
                {
                    try
                    {
                        _isLoadBankUrl = true;
                        // A malformed URL makes the Uri constructor throw, and that is caught
                        // below along with browser failures.
                        await OpenBrowser2(new Uri(result.ErrorList));
                    }
                    catch
                    {
                        DependencyService.Get<IToast>().Show("خطا در اتصال به سرور");
                    }
                }
            }
            else
            {
                DependencyService.Get<IToast>().Show(result.ErrorList);
            }
        }

        public async void CheckOnlinePayment()
        {
            // The basket is cleared before navigation, so the ordered items are not kept after a
            // completed purchase.
            AppUtility.MyOrderBasket.ClearOrderBasket();
            await Navigation.PushModalAsync(new BuyResultPage(BuyResultType.Order, ""));

            // Runs after the modal result page is pushed and pops the page stack beneath it back
            // to its root.
            await Navigation.PopToRootAsync(true);
        }

        public async Task OpenBrowser2(Uri uri)
        {
            await Browser.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
        }

        private async void Button_OnClicked(object sender, EventArgs e)
        {
            // Blank or whitespace-only codes are rejected locally without a server call.
            if (string.IsNullOrWhiteSpace(TxtDiscountCode.Text))
            {
                DependencyService.Get<IToast>().Show("کد تخفیف نامعتبر می باشد");
                return;
            }

            var discountCode = TxtDiscountCode.Text;
            var customer = AppUtility.GetAuthorizeCall();
            var basket = AppUtility.MyOrderBasket.GetOrdersBasket();

            var loading = new MyLoading();
            loading.Show();
            var result = await App.ServiceManager.AddDiscountOrderCodeAsync(customer, basket, discountCode);
            loading.Dismiss();

            if (result.Result)
            {
                // As with the mode recalculation, the returned basket replaces the stored one and
                // the cost list is recalculated from it. A null result becomes an empty basket.
                var finalBasket = AppUtility.Deserialize<OrderBasketView>(result.ErrorList) ?? new OrderBasketView();
                AppUtility.MyOrderBasket.SetOrdersBasket(finalBasket);
                MyOrderCostList.CalcFromBasket(finalBasket);
                var popup = new MyPopup
                {
                    HeaderTitle = "پیام",
                    Message = "کد تخفیف شما با موفقیت اعمال شد",
                    BtnText = "تایید"
                };
                popup.Show();
            }
            else
            {
                DependencyService.Get<IToast>().Show(result.ErrorList);
            }
        }
    }
}
