/*
 * Runs the checkout page for the current order basket. Each appearance calls Init, which starts
 * CheckShopSettings without waiting for it, loads the default address only when none is held yet,
 * sends the user to the profile page if their name is missing, and asks the server for the final
 * price. Changing a delivery or payment option, or adding or removing a discount code, writes to
 * the basket in AppUtility.MyOrderBasket and runs CalcPrice again, which stores the basket the
 * server returns. The buy button checks profile, delivery and payment, may ask for an invoice
 * description, and then BuyOrder submits the order.
 */
using BranoZa.Models;
using BranoZa.Models.AddressBook;
using BranoZa.MyControls;
using Syncfusion.XForms.Buttons;
using System;
using System.Linq;
using System.Threading.Tasks;
using BranoZa.Library;
using BranoZa.Views.Profile;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;

namespace BranoZa.Views.Order {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BuyOrderFinalPage : ContentPage {
        /// <summary>
        /// Address the order is sent to, from the default address or from the selection page. While
        /// it is set, Init skips LoadAddressData, so a chosen address survives a return to this
        /// page, and BuyOrder reads its Id.
        /// </summary>
        private AddressBookDto _addressBookDto;
        private User _user;
        public bool IsLoadBankUrl;
        /// <summary>
        /// Copied into the order by BuyOrder as it is; null is sent when nothing set it.
        /// </summary>
        public int? ShopUserId;
        /// <summary>
        /// Invoice description. While it is empty or whitespace, the buy button asks whether to add
        /// one before submitting.
        /// </summary>
        private string _desc = "";

        public BuyOrderFinalPage() {
            InitializeComponent();
        }

        /// <summary>
        /// Init runs on every appearance, including a return from EditProfilePage or the address
        /// list, so settings, user and price are refreshed. Init is async void, so base.OnAppearing
        /// runs before its awaited calls finish.
        /// </summary>
        protected override void OnAppearing() {
            Init();
            base.OnAppearing();
        }

        /// <summary>
        /// Asks only for the default address and takes the first entry. A null response leaves the
        /// page; a false status shows the server messages and keeps the page open.
        /// </summary>
        private async Task LoadAddressData() {
            var authorizeCall = AppUtility.GetAuthorizeCall();
            var caller = new UserAddressCaller {Default = true, AuthorizeCall = authorizeCall};
            var myUser = await App.ServiceManager.GetUserAddressAsync(caller);
            if (myUser != null) {
                if (!myUser.Status) {
                    AppUtility.Toast(myUser.Messages);
                } else {
                    _addressBookDto = myUser.ReturnData.FirstOrDefault();

                    // With no address at all, the address picker is opened without waiting and
                    // this page is popped straight after.
                    if (_addressBookDto == null) {
                        AppUtility.Toast("تعریف حداقل یک آدرس الزامی می باشد!");
                        MyClickableLabel_OnClicked(null, EventArgs.Empty);
                        AppUtility.PopPage(this);
                    } else {
                        LoadUserAddressInfo();
                    }
                }
            }
            else {
                AppUtility.PopPage(this);
            }
        }

        /// <summary>
        /// CheckShopSettings is async void, so the shop settings load while the address and price
        /// calls run. The result of CheckUser is ignored here, so the price is calculated even when
        /// the profile page was opened.
        /// </summary>
        private async void Init() {
            CheckShopSettings();
            // Read again from AppUtility.MyUser on each appearance, so a name completed on the
            // profile page is seen on return.
            _user = AppUtility.DeepCopy(AppUtility.MyUser);
            if (_addressBookDto == null) {
                await LoadAddressData();
            }
            await CheckUser(_user);
            await CalcPrice();
        }

        /// <summary>
        /// Called by CheckShopSettings when the settings call fails or cannot be parsed; shows a
        /// three-second toast and leaves the page.
        /// </summary>
        private void ShowCheckInternet() {
            AppUtility.Toast("لطفا اتصال اینترنت خود را چک کنید", TimeSpan.FromSeconds(3));
            AppUtility.PopPage(this);
        }

        /// <summary>
        /// Formats two lines: "first last | mobile" and "state | city | street address".
        /// </summary>
        private void LoadUserAddressInfo() {
            if (_addressBookDto == null)
                return;
            LblReceiverName.Text = _addressBookDto.FName + " " + _addressBookDto.LName + " | " + _addressBookDto.Mobil;
            LblReceiverAddress.Text = _addressBookDto.City.State.Name + " | " + _addressBookDto.City.Name + " | " +
                                      _addressBookDto.Address;
        }

        /// <summary>
        /// Returns true when it has sent the user to complete their profile, so callers stop. For
        /// example, an empty FName gives true and opens EditProfilePage.
        /// </summary>
        private async Task<bool> CheckUser(User user) {
            if (IsUserInfoNotCompleted(user)) {
                AppUtility.GetDialog().Toast("لطفا ابتدا مشخصات خود را تکمیل کنید");
                await Navigation.PushModalAsync(new EditProfilePage());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears all three descriptions first, so only the checked option shows its text.
        /// </summary>
        private void LoadSendTypeDesc() {
            LblBelneRixDeliveryDesc.Text = LblNonDeliveryDesc.Text = LblShopDeliveryDesc.Text = "";
            if (RdoBelneRixDelivery.IsChecked == true) {
                LblBelneRixDeliveryDesc.Text = AppUtility.AppSetting.DescriptionBelneRixDelivery;
            }
            if (RdoNonDelivery.IsChecked == true) {
                LblNonDeliveryDesc.Text = AppUtility.AppSetting.DescriptionNonDelivery;
            }
            if (RdoShopDelivery.IsChecked == true) {
                LblShopDeliveryDesc.Text = AppUtility.AppSetting.DescriptionShopDelivery;
            }
        }

        /// <summary>
        /// Same pattern as LoadSendTypeDesc, for the two payment options.
        /// </summary>
        private void LoadPaymentTypeDesc() {
            LblOnlinePayDesc.Text = LblInPlacePayDesc.Text = "";
            if (RdoOnlinePay.IsChecked == true) {
                LblOnlinePayDesc.Text = AppUtility.AppSetting.DescriptivePayOnline;
            }
            if (RdoInPlacePay.IsChecked == true) {
                LblInPlacePayDesc.Text = AppUtility.AppSetting.DescriptivePayCash;
            }
        }

        /// <summary>
        /// Also called directly from LoadAddressData with a null sender. A selected address
        /// replaces _addressBookDto and refreshes the labels.
        /// </summary>
        private async void MyClickableLabel_OnClicked(object sender, EventArgs e) {
            var myAddressListPage = new MyAddressListPage(AddressListViewMode.SelectionMode);
            myAddressListPage.AddressSelected += (_, dto) => {
                _addressBookDto = dto;
                LoadUserAddressInfo();
            };
            await Navigation.PushModalAsync(myAddressListPage);
        }

        public void ChangeReceiverUser(User user) {
        }

        /// <summary>
        /// Only first and last name are required; a name of spaces counts as filled because
        /// IsNullOrEmpty is used.
        /// </summary>
        private bool IsUserInfoNotCompleted(User user) {
            return string.IsNullOrEmpty(user.FName) || string.IsNullOrEmpty(user.LName);
        }
        
        private async void OrderSendType_OnCheckedChanged(object sender, Syncfusion.XForms.Buttons.CheckedChangedEventArgs e) {
            LoadSendTypeDesc();
            await CalcPrice();
        }

        /// <summary>
        /// Checked in a fixed order; with nothing checked it returns NoSelect, which the buy button
        /// rejects.
        /// </summary>
        private OrderReciveMode DeliveryMode() {
            if (RdoBelneRixDelivery.IsChecked == true) {
                return OrderReciveMode.BelnerixDelivery;
            }
            if (RdoShopDelivery.IsChecked == true) {
                return OrderReciveMode.ShopDelivery;
            }
            if (RdoNonDelivery.IsChecked == true) {
                return OrderReciveMode.NonDelivery;
            }
            return OrderReciveMode.NoSelect;
        }

        /// <summary>
        /// Null means no payment option is checked.
        /// </summary>
        private OrderPaymentType? PaymentType() {
            if (RdoOnlinePay.IsChecked == true) {
                return OrderPaymentType.OnlinePayment;
            }
            if (RdoInPlacePay.IsChecked == true) {
                return OrderPaymentType.CashPayment;
            }
            return null;
        }

        private async void OrderPaymentType_OnCheckedChanged(object sender, Syncfusion.XForms.Buttons.CheckedChangedEventArgs e) {
            LoadPaymentTypeDesc();
            await CalcPrice();
        }

        /// <summary>
        /// Sends the basket with the user's city id (0 when user or city is null), the delivery
        /// mode and the customer, then refills the discount box from the basket. The payment type
        /// is not written here.
        /// </summary>
        private async Task CalcPrice() {
            var progressDialogCalcPrice = AppUtility.GetDialog().Loading("لطفا منتظر بمانید");
            try {
                var orderBasket = AppUtility.MyOrderBasket.GetOrdersBasket();
                orderBasket.CityId = _user?.City?.id ?? 0;
                orderBasket.DeliveryType = DeliveryMode();
                orderBasket.Customer = AppUtility.GetAuthorizeCall();
                TxtDiscountCode.Text = orderBasket.DiscountCode;

                var result = await App.ServiceManager.GetOrderBasketFinalAsync(orderBasket);
                // A null response or any exception leaves the page; a false Result leaves the
                // basket and labels unchanged.
                if (result == null) {
                    AppUtility.PopPage(this);
                    return;
                }
                if (result.Result) {
                    // On success the ErrorList field carries the recalculated basket, which
                    // replaces the stored one and feeds the payment summary.
                    var o = AppUtility.Deserialize<OrderBasketView>(result.ErrorList);
                    AppUtility.MyOrderBasket.SetOrdersBasket(o);

                    MyPaymentDetails.ShowData(o);
                    LblSumPrice.Text = MyPaymentDetails.SumFinalText;
                }
            }
            catch (Exception) {
                AppUtility.PopPage(this);
            }
            finally {
                // Runs on every path, including the early return, so the loading dialog always
                // closes.
                progressDialogCalcPrice?.Hide();
                progressDialogCalcPrice?.Dispose();
            }
        }

        private async void BtnDiscountCode_OnClicked(object sender, EventArgs e) {
            // Blank codes are rejected before any request.
            if (string.IsNullOrWhiteSpace(TxtDiscountCode.Text)) {
                AppUtility.Toast("کد وارد شده نامعتبر می باشد", TimeSpan.FromSeconds(4));
                return;
            }

            var authorizeCall = AppUtility.GetAuthorizeCall();
            var orderBasket = AppUtility.MyOrderBasket.GetOrdersBasket();
            if (authorizeCall == null || orderBasket == null) {
                AppUtility.Toast("خطا در ارتباط");
                return;
            }

            orderBasket.Customer = authorizeCall;
            orderBasket.DiscountCode = TxtDiscountCode.Text;
            // On failure ErrorList holds the message shown; on success it holds the updated
            // basket, which is stored and then repriced by CalcPrice.
            var result = await App.ServiceManager.AddDiscountOrderCodeAsync(authorizeCall, orderBasket,
                TxtDiscountCode.Text);
            if (result == null) {
                AppUtility.Toast("خطا در ارتباط");
                return;
            }

            if (!result.Result) {
                AppUtility.Toast(result.ErrorList, TimeSpan.FromSeconds(4));
                return;
            }
            AppUtility.MyOrderBasket.SetOrdersBasket(AppUtility.Deserialize<OrderBasketView>(result.ErrorList));
            AppUtility.Toast("کد تخفیف با موفقیت بر روی محصولات مرتبط اعمال گردید", TimeSpan.FromSeconds(2));
            await CalcPrice();
        }

        /// <summary>
        /// Checks run in order: profile, delivery, payment, then description; each failing check
        /// returns without buying.
        /// </summary>
        private async void BtnBuyOrder_OnClicked(object sender, EventArgs e) {
            AppUtility.LockButton(sender);
            if (await CheckUser(_user)) {
                return;
            }
            var dialog = AppUtility.GetDialog();
            if (DeliveryMode() == OrderReciveMode.NoSelect) {
                dialog.Toast("نحوه دریافت مشخص نشده است", TimeSpan.FromSeconds(2));
                return;
            }

            if (PaymentType() == null) {
                dialog.Toast("نحوه پرداخت مشخص نشده است", TimeSpan.FromSeconds(4));
                return;
            }

            // The popup's first button opens the description editor without buying, so the user
            // taps buy again; the second button buys with an empty description.
            if (string.IsNullOrWhiteSpace(_desc)) {
                var popup = new MyPopup {
                    HeaderTitle = "پیام",
                    Message = "آیا می خواهید توضیحات به فاکتور اضافه کنید؟",
                    BtnText = "بلی",
                    Btn2Text = "خیر",
                    ShowBtn2 = true,
                    OnAction = OnPopupActionResult
                };
                popup.Show();
            }
            else {
                await BuyOrder();
            }
        }

        /// <summary>
        /// Any result other than the first button goes on to buy.
        /// </summary>
        private async void OnPopupActionResult(MyPopupResult result) {
            if (result == MyPopupResult.Button) {
                BtnEditFactorDesc_OnClicked(null, null);
            }
            else {
                await BuyOrder();
            }
        }

        private async Task BuyOrder() {
            var authorizeCall = AppUtility.GetAuthorizeCall();
            var orders = AppUtility.MyOrderBasket.GetOrdersBasket();
            // The order is filled from page state. A missing payment type falls back to online
            // payment, though the buy button has already required one.
            orders.AddressBookId = _addressBookDto.Id;
            orders.Customer = authorizeCall;
            orders.Description = _desc;
            orders.DeliveryType = DeliveryMode();
            orders.PaymentType = PaymentType() ?? OrderPaymentType.OnlinePayment;
            orders.ShopUserId = ShopUserId;
            var dialog = AppUtility.GetDialog();
            IProgressDialog progressDialog = dialog.Loading("دریافت اطلاعات");
            var result = await App.ServiceManager.BuyOrderNewAsync(orders);
            // The loading dialog is closed before the result is checked, so it closes on failure
            // too.
            progressDialog?.Hide();
            progressDialog?.Dispose();
            if (result == null) {
                AppUtility.Toast("خطا در ارتباط");
                return;
            }
            
            if (result.Status) {
                // The basket is cleared as soon as the order is accepted, before the payment
                // branch runs. Cash shows the messages and opens the result page for the returned
                // id; online returns to the root page and opens the bank address in Str; NoSelect
                // does nothing; any other value throws ArgumentOutOfRangeException.
                var productBuyResult = AppUtility.Deserialize<OrderBuyResult>(result.ReturnData.ToString());
                AppUtility.MyOrderBasket.ClearOrderBasket();
                switch (productBuyResult.Status) {
                    case OrderPaymentType.NoSelect:
                        break;
                    case OrderPaymentType.CashPayment:
                        AppUtility.Toast(result.Messages);
                        CheckPayment(productBuyResult.Id);
                        break;
                    case OrderPaymentType.OnlinePayment:
                        await Navigation.PopToRootAsync(true);
                        IsLoadBankUrl = true;
                        await AppUtility.Tools.OpenBrowser(new Uri(productBuyResult.Str));
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            else {
                AppUtility.Toast(result.Messages);
            }
        }

        /// <summary>
        /// The result page is pushed first, and the stack is popped to root only after that push
        /// completes.
        /// </summary>
        public async void CheckPayment(int factorId) {
            await Navigation.PushModalAsync(new BuyResultPage(BuyResultType.Order, factorId.ToString()));
            await Navigation.PopToRootAsync(true);
        }

        /// <summary>
        /// The box opens with the current description. Submitting stores the text, even empty, and
        /// updates the label on the main thread; cancel only closes the box.
        /// </summary>
        private void BtnEditFactorDesc_OnClicked(object sender, EventArgs e) {
            var searchBox = new MySearchBox(icon: "",
                placeHolder: "توضیحات خود را وارد کنید",
                btn: "ثبت",
                searchText: _desc,
                title: "توضیحات فاکتور",
                message: null,
                btn2: "انصراف");
            searchBox.ButtonClicked += (_, ev) => {
                _desc = ev;
                Device.BeginInvokeOnMainThread(() => { LblFactorDesc.Text = ev; });
                searchBox.Dismiss();
            };
            searchBox.Button2Clicked += (a, b) => {
                searchBox.Dismiss();
            };
            searchBox.Show();
        }

        /// <summary>
        /// Does nothing when no chat address is configured.
        /// </summary>
        private async void BtnSupportChat_OnClicked(object sender, EventArgs e) {
            if (!string.IsNullOrWhiteSpace(AppUtility.AppSetting.ChatUrl)) {
                await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.ChatUrl));
            }
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e) {
            AppUtility.PopPage(this);
        }

        /// <summary>
        /// Each tap handler checks its button only when enabled, so an option disabled by
        /// CheckShopSettings cannot be chosen by tapping its label.
        /// </summary>
        private void TapShopDeliveryRecognizer_OnTapped(object sender, EventArgs e) {
            if (!RdoShopDelivery.IsEnabled)
                return;
            RdoShopDelivery.IsChecked = true;
        }

        private void TapBelneRixDeliveryRecognizer_OnTapped(object sender, EventArgs e) {
            if (!RdoBelneRixDelivery.IsEnabled)
                return;
            RdoBelneRixDelivery.IsChecked = true;
        }

        private void TapNonDeliveryRecognizer_OnTapped(object sender, EventArgs e) {
            if (!RdoNonDelivery.IsEnabled)
                return;
            RdoNonDelivery.IsChecked = true;
        }

        private void TapOnlinePayRecognizer_OnTapped(object sender, EventArgs e) {
            if (!RdoOnlinePay.IsEnabled)
                return;
            RdoOnlinePay.IsChecked = true;
        }
        
        private void TapInPlacePayRecognizer_OnTapped(object sender, EventArgs e) {
            if (!RdoInPlacePay.IsEnabled)
                return;
            RdoInPlacePay.IsChecked = true;
        }

        /// <summary>
        /// Clears the code in the box and the stored basket, then reprices; no separate removal
        /// request is sent.
        /// </summary>
        private async void BtnDelDiscountCode_OnClicked(object sender, EventArgs e) {
            var orderBasket = AppUtility.MyOrderBasket.GetOrdersBasket();
            TxtDiscountCode.Text = "";
            orderBasket.DiscountCode = "";
            AppUtility.MyOrderBasket.SetOrdersBasket(orderBasket);
            AppUtility.Toast("کد تخفیف با موفقیت حذف گردید", TimeSpan.FromSeconds(2));
            await CalcPrice();
        }
    }
}
