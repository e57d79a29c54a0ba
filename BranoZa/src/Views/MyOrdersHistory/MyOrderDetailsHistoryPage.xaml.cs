/*
 * Shows the details of one past order on a page. The constructor fills the header, payment and
 * delivery labels straight from the given FactorJoinView. A view model loads the order's item
 * lines and raises LoadDataCompleted, and only then are the package summary and the cost list
 * filled. FactorType decides which enum SendType and PaymentType are read as, which id prefix is
 * shown, and whether image taps and buy-again do anything. Accepting buy-again adds every loaded
 * line to the basket and opens the basket page; the chat and tracking-code taps open a browser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.ViewModels;
using BranoZa.Views.Product;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static BranoZa.Library.AppUtility;

namespace BranoZa.Views.MyOrdersHistory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOrderDetailsHistoryPage : ContentPage
    {
        /// <summary>
        /// Kept for the tap and click handlers, which branch on its FactorType and read its
        /// TrackingUrl.
        /// </summary>
        private readonly FactorJoinView _factorJoinView;
        /// <summary>
        /// Built with the factor id and its type cast to int; the completion handler and OnAccept
        /// both read its FactorDetailsCollection.
        /// </summary>
        private readonly OrderDetailsHistoryViewModel _orderDetailsHistoryVm;

        public MyOrderDetailsHistoryPage(FactorJoinView factorJoinView)
        {
            InitializeComponent();
            _factorJoinView = factorJoinView;
            _orderDetailsHistoryVm = new OrderDetailsHistoryViewModel(factorJoinView.Id, (int)factorJoinView.FactorType);
            _orderDetailsHistoryVm.LoadDataCompleted += OrderDetailsHistoryVm_LoadDataCompleted;
            // Only the list is bound to the view model; every other label is set directly by the
            // Load methods below.
            LvFactorList.BindingContext = _orderDetailsHistoryVm;
            LoadPayment(factorJoinView);
            LoadDelivery(factorJoinView);
            LoadData(factorJoinView);
        }

        /// <summary>
        /// The int argument is not used. The text always reads one of one package, followed by the
        /// number of lines in the collection, so 3 lines gives a count of 3.
        /// </summary>
        private void OrderDetailsHistoryVm_LoadDataCompleted(object sender, int e)
        {
            LblPakageDesc.Text = $"مرسوله 1 از 1  ({_orderDetailsHistoryVm.FactorDetailsCollection.Count} کالا)".ToPersianString();
            // ToList gives the cost list its own List built from the current collection.
            MyProductCostList.ShowData(_factorJoinView, _orderDetailsHistoryVm.FactorDetailsCollection.ToList());
        }

        /// <summary>
        /// SendType is a single int that is read as Send for product factors and as OrderReciveMode
        /// otherwise. Any value with no matching case shows the unknown-delivery text with an empty
        /// description.
        /// </summary>
        private void LoadDelivery(FactorJoinView factorJoinView)
        {
            if (factorJoinView.FactorType == FactorType.Product)
                switch ((Send)factorJoinView.SendType)
                {
                    case Send.پستی:
                        LblSendType.Text = "ارسال پستی";
                        LblSendTypeDesc.Text = AppSetting.DescriptionPost;
                        break;
                    case Send.فوری:
                        LblSendType.Text = "ارسال فوری";
                        LblSendTypeDesc.Text = AppSetting.DescriptionFast;
                        break;
                    case Send.اکسپرس:
                        LblSendType.Text = "ارسال اکسپرس";
                        LblSendTypeDesc.Text = AppSetting.DescriptionExpress;
                        break;
                    case Send.عادی:
                        LblSendType.Text = "ارسال عادی";
                        LblSendTypeDesc.Text = AppSetting.DescriptionNormal;
                        break;
                    default:
                        LblSendType.Text = "ارسال نا معلوم";
                        LblSendTypeDesc.Text = "";
                        break;
                }
            else
                switch ((OrderReciveMode)factorJoinView.SendType)
                {
                    case OrderReciveMode.ShopDelivery:
                        LblSendType.Text = "پیک فروشگاه";
                        LblSendTypeDesc.Text = AppSetting.DescriptionOrderShopDelivery;
                        break;
                    case OrderReciveMode.BelnerixDelivery:
                        LblSendType.Text = "پیک آریا پخش";
                        LblSendTypeDesc.Text = AppSetting.DescriptionOrderSpDelivery;
                        break;
                    case OrderReciveMode.NonDelivery:
                        LblSendType.Text = "حضوری";
                        LblSendTypeDesc.Text = AppSetting.DescriptionOrderNonDelivery;
                        break;
                    default:
                        LblSendType.Text = "ارسال نا معلوم";
                        LblSendTypeDesc.Text = "";
                        break;
                }
        }

        /// <summary>
        /// PaymentType uses the same split: OrderType for product factors and OrderPaymentType for
        /// the rest.
        /// </summary>
        private void LoadPayment(FactorJoinView factorJoinView)
        {
            if (factorJoinView.FactorType == FactorType.Product)
                LoadProductPayment(factorJoinView);
            else
                LoadOrderPayment(factorJoinView);
        }

        /// <summary>
        /// Only cash and online payment have cases; any other value falls through to the unknown
        /// text with an empty description.
        /// </summary>
        private void LoadOrderPayment(FactorJoinView factorJoinView)
        {
            switch ((OrderPaymentType)factorJoinView.PaymentType)
            {
                case OrderPaymentType.CashPayment:
                    LblPaymentType.Text = "پرداخت در محل";
                    LblPaymentTypeDesc.Text = AppSetting.DescriptivePayCash;
                    break;
                case OrderPaymentType.OnlinePayment:
                    LblPaymentType.Text = "پرداخت آنلاین";
                    LblPaymentTypeDesc.Text = AppSetting.DescriptivePayOnline;
                    break;
                default:
                    LblPaymentType.Text = "پرداخت نا معلوم";
                    LblPaymentTypeDesc.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Cash on delivery shows the cash description, while the online and bank-slip cases both
        /// show the online description.
        /// </summary>
        private void LoadProductPayment(FactorJoinView factorJoinView)
        {
            switch ((OrderType)factorJoinView.PaymentType)
            {
                case OrderType.OnlinePayed:
                    LblPaymentType.Text = "پرداخت آنلاین";
                    LblPaymentTypeDesc.Text = AppSetting.DescriptivePayOnline;
                    break;
                case OrderType.FishPayed:
                    LblPaymentType.Text = "پرداخت فیش بانکی";
                    LblPaymentTypeDesc.Text = AppSetting.DescriptivePayOnline;
                    break;
                case OrderType.CashPayed:
                    LblPaymentType.Text = "پرداخت در محل";
                    LblPaymentTypeDesc.Text = AppSetting.DescriptivePayCash;
                    break;
                default:
                    LblPaymentType.Text = "پرداخت نا معلوم";
                    LblPaymentTypeDesc.Text = "";
                    break;
            }
        }

        private void LoadData(FactorJoinView factorJoinView)
        {
            // The prefix marks the factor type, so a product factor with Id 57 shows CM-57 and any
            // other type shows CMO-57.
            LblFactorId.Text = "شماره مرسوله  " + (factorJoinView.FactorType == FactorType.Product
                ? $"CM-{factorJoinView.Id}"
                : $"CMO-{factorJoinView.Id}");
            // A null DeliveryTime shows the as-fast-as-possible text. Otherwise the date from
            // DateTimes.GetDate is joined with DeliveryTimeText.
            if (factorJoinView.DeliveryTime == null)
                LblDeliveryTime.Text = "سریع ترین زمان ممکن";
            else
                LblDeliveryTime.Text = $"{DateTimes.GetDate(factorJoinView.DeliveryTime.Value).ToPersianString()}   -   {factorJoinView.DeliveryTimeText.ToPersianString()}";

            // The same time label is titled as delivery time for products and as order time for
            // the other type.
            LblDeliveryTitle.Text = factorJoinView.FactorType == FactorType.Product
                ? "زمان تحویل"
                : "زمان سفارش";
            LblTrackingCode.Text = factorJoinView.TrackingCode;
            LblReceiverName.Text = $"{factorJoinView.ReceiverFullName}  |  {factorJoinView.ReceiverMobile.ToPersianString()}";
            LblReceiverAddress.Text = factorJoinView.ReceiverAddress.ToPersianString();
            LblStatusDesc.Text = factorJoinView.Status;
            // The status text and its dot share one colour taken from the view.
            LblStatusDesc.TextColor = factorJoinView.StatusColorColor;
            LblStatusDot.TextColor = factorJoinView.StatusColorColor;
            LblFactorDesc.Text = factorJoinView.Description;
            // The points card is shown only when SumCtPoint is above zero, but the label is filled
            // either way with one decimal, so 12.5 gives 12.5 points.
            CrvHasPoint.IsVisible = factorJoinView.SumCtPoint > 0;
            LblPointDesc.Text = $"{factorJoinView.SumCtPoint:F1} امتیاز".ToPersianString();
        }

        /// <summary>
        /// Only product factors react to a tap; the other type ignores it.
        /// </summary>
        private async void Img_OnTapped(object sender, EventArgs e)
        {
            if (_factorJoinView.FactorType == FactorType.Product)
            {
                if (sender is CachedImage img)
                {
                    // The product id is carried in the tapped image's AutomationId, and a blank
                    // value becomes 0. Convert.ToInt32 parses this value, so it must be blank or
                    // an integer string.
                    var productId = Convert.ToInt32(string.IsNullOrWhiteSpace(img.AutomationId) ? "0" : img.AutomationId);

                    // The product page opens modally, with animation.
                    await Navigation.PushModalAsync(new ProductPage(productId), true);
                }
            }
        }

        private async void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {
            // Does nothing when ChatUrl is empty or whitespace.
            if (!string.IsNullOrWhiteSpace(AppSetting.ChatUrl))
                await Tools.OpenBrowser(new Uri(AppSetting.ChatUrl));
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        /// <summary>
        /// Product factors get a yes/no confirmation popup, and the answer goes to OnAccept; other
        /// factor types only show a short toast.
        /// </summary>
        private void BtnBuyAgain_OnClicked(object sender, EventArgs e)
        {
            if (_factorJoinView.FactorType == FactorType.Product)
                new MyPopup
                {
                    HeaderTitle = "خرید مجدد",
                    BtnText = "بلی",
                    Btn2Text = "خیر",
                    Message = "برای خرید مجدد این سفارش مطمئن هستید؟",
                    ShowBtn2 = true,
                    OnAction = OnAccept
                }.Show();
            else
                AppUtility.Toast("به زودی");
        }

        private async void OnAccept(MyPopupResult result)
        {
            // Any result other than the first button ends here without touching the basket.
            if (result != MyPopupResult.Button)
                return;

            // Each loaded detail is added using its ShopId, Id, item id list and Count; a null
            // ItemId is replaced with an empty list.
            foreach (var factorJoinDetailView in _orderDetailsHistoryVm.FactorDetailsCollection)
            {
                AppUtility.MyProductBasket.AddToProductBasket(factorJoinDetailView.ShopId,
                    factorJoinDetailView.Id,
                    factorJoinDetailView.ItemId ?? new List<int>(), factorJoinDetailView.Count);
            }
            // The basket page is pushed only after every line has been added.
            await Navigation.PushAsync(new ProductBasketPage(), true);
        }

        private async void LblTrackingCode_OnTapped(object sender, EventArgs e)
        {
            // The tracking link opens only when TrackingUrl is non-empty; here OpenBrowser is
            // given the string itself, while the chat handler passes a Uri.
            if (!string.IsNullOrEmpty(_factorJoinView.TrackingUrl))
                await Tools.OpenBrowser(_factorJoinView.TrackingUrl);
        }
    }
}
