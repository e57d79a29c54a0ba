/*
 * Runs the last checkout step: it picks a delivery address, works out which delivery and payment
 * options the basket and the address's city allow, has the server price the order, and submits it.
 * Each time the page appears, Init copies the current user, fetches the default address once, and
 * checks the profile; LoadBasketVm binds the basket list. Choosing an address runs Control, which
 * sets the delivery and payment radios, and every radio change calls CalcPrice, which replaces the
 * shared basket with the one the server returns. A purchase checks the profile, delivery and
 * payment in that order, may ask for an invoice description, then submits the basket and acts on
 * the returned order status. The state that ties these steps together is _addressBookDto, _desc
 * and the basket held in AppUtility.MyProductBasket.
 */
using Acr.UserDialogs;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.AddressBook;
using BranoZa.MyControls;
using BranoZa.ViewModels.ProductVm;
using BranoZa.Views.Profile;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Buttons;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CheckedChangedEventArgs = Syncfusion.XForms.Buttons.CheckedChangedEventArgs;

namespace BranoZa.Views.Product {

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BuyProductFinalPage : ContentPage
    {
        /// <summary>
        /// Invoice description typed in the search-box dialog and sent as basket.Description; while
        /// it is blank, pressing buy asks first whether to add one.
        /// </summary>
        private string _desc = "";
        /// <summary>
        /// Delivery address, null until LoadAddressData or the address picker sets it; Control,
        /// CalcPrice and BuyProduct read its City or Id.
        /// </summary>
        private AddressBookDto _addressBookDto;
        /// <summary>
        /// Deep copy of the current user, taken anew on each Init so that profile edits made on
        /// EditProfilePage count when the page comes back.
        /// </summary>
        private User _user;
        /// <summary>
        /// Set to true just before the bank payment URL is opened after an online order.
        /// </summary>
        public bool IsLoadBankUrl;

        public BuyProductFinalPage() {
            InitializeComponent();
            SetProductBasketItemTemplate();
        }

        #region Event Handler

        /// <summary>
        /// گرفتن آدرس مشتری
        /// </summary>
        private async Task LoadAddressData()
        {
            AuthorizeCall authorizeCall = AppUtility.GetAuthorizeCall();

            // Asks only for the default address (Default = true), and the first entry returned is
            // used.
            UserAddressCaller userAddressCaller = new UserAddressCaller
            {
                Default = true,
                AuthorizeCall = authorizeCall
            };

            var result = await App.ServiceManager.GetUserAddressAsync(userAddressCaller);


            // A null result pops the page; a false Status only shows the server messages and keeps
            // the page open.
            if (result != null)
            {
                if (result.Status)
                {
                    _addressBookDto = result.ReturnData.FirstOrDefault();

                    // With no address at all, the address picker is opened without awaiting it, so
                    // PopPage runs right after the picker is pushed.
                    if (_addressBookDto == null)
                    {
                        AppUtility.Toast("تعریف حداقل یک آدرس الزامی می باشد!");
                        MyClickableLabel_OnClicked(null, EventArgs.Empty);

                        AppUtility.PopPage(this);
                    }
                    else
                        LoadUserAddressInfo();

                }
                else
                {
                    AppUtility.Toast(result.Messages);
                }
            }
            else {
                AppUtility.PopPage(this);
            }
        }

        private async void Init() {

            _user = AppUtility.DeepCopy(AppUtility.MyUser);

            // The address is fetched only the first time; later appearances keep the address
            // already chosen, including one picked from the list.
            if (_addressBookDto == null)
                await LoadAddressData();

            await CheckUser(_user);
        }

        /// <summary>
        /// Init is async void and not awaited, so LoadBasketVm and base.OnAppearing run before the
        /// address request finishes.
        /// </summary>
        protected override void OnAppearing()
        {
            Init();
            LoadBasketVm();
            base.OnAppearing();
        }

        private void LoadBasketVm() {
            var productBasketViewModel = new ProductBasketViewModel(AppUtility.MyProductBasket.GetProductBasket().ProductBasketDetailesView);
            // When the view model finishes loading, the handler writes the item count into the
            // package label.
            productBasketViewModel.LoadCompleted += ProductBasketVmOnLoadCompleted;
            LvProductBasketItem.BindingContext = productBasketViewModel;

        }

        private void ProductBasketVmOnLoadCompleted(object sender, int e) {
            var productBasketViewModel = ((ProductBasketViewModel)LvProductBasketItem.BindingContext);
            // The count comes from the loaded collection; for example, 3 items puts 3 into the
            // format before ToPersianString is applied.
            LblPakageDesc.Text = string.Format("مرسوله 1 از 1  ({0} کالا)", productBasketViewModel.ProductBasketCollection.Count).ToPersianString();
        }

        private void Control()
        {
            ProductBasket basket = AppUtility.MyProductBasket.GetProductBasket();

            // A delivery method counts for the basket only when every item allows it; if one of
            // three items has Post false, post is off for all of them. On an empty basket All
            // returns true.
            bool isEnabledPost = basket.ProductBasketDetailesView.All(x => x.Post);
            bool isEnabledExpress = basket.ProductBasketDetailesView.All(x => x.Express);
            bool isEnabledQuick = basket.ProductBasketDetailesView.All(x => x.Quick);
            bool isEnabledNormal = basket.ProductBasketDetailesView.All(x => x.Normal);

            // Each radio is enabled only when both the basket and the address's city allow that
            // method, and the same value is then assigned to IsChecked. SendTypeCode reads them in
            // the order Normal, Fast, Post, Express and takes the first one that is checked.
            RdoExpress.IsChecked = (RdoExpress.IsEnabled = isEnabledExpress && _addressBookDto.City.Express );
            RdoPost.IsChecked = (RdoPost.IsEnabled = isEnabledPost && _addressBookDto.City.Post);
            RdoFast.IsChecked = (RdoFast.IsEnabled = isEnabledQuick && _addressBookDto.City.Quick);
            RdoNormal.IsChecked = (RdoNormal.IsEnabled = isEnabledNormal && _addressBookDto.City.Normal);

            // Gray label text marks the methods that are not available.
            LblExpress.TextColor = RdoExpress.IsEnabled ? Color.Black : Color.LightGray;
            LblPost.TextColor = RdoPost.IsEnabled ? Color.Black : Color.LightGray;
            LblFast.TextColor = RdoFast.IsEnabled ? Color.Black : Color.LightGray;
            LblNormal.TextColor = RdoNormal.IsEnabled ? Color.Black : Color.LightGray;


            // Cart total is the sum of each detail line's Price, compared below with
            // MaxCashOnDelivery.
            int sumPrice = basket.ProductBasketDetailesView.Sum((x) => x.Price);

            // Cash on delivery needs the city to allow it and a cart total at or below
            // MaxCashOnDelivery. For example, with a limit of 500000, a total of 400000 enables
            // it and a total of 600000 disables it.
            RdoInPlacePay.IsEnabled = _addressBookDto.City.CashOnDelivery && !(sumPrice > AppUtility.AppSetting.MaxCashOnDelivery);

            LblInPlacePay.TextColor = RdoInPlacePay.IsEnabled ? Color.Black : Color.LightGray;
            // RdoOnlinePay's enabled state is not changed here; its label only follows its current
            // state.
            LblOnlinePay.TextColor = RdoOnlinePay.IsEnabled ? Color.Black : Color.LightGray;

        }

        private void LoadUserAddressInfo()
        {
            if (_addressBookDto == null) return;

            // Receiver line is first name, last name, then mobile, separated by " | "; the address
            // line is state, city, then street address.
            LblReceiverName.Text = _addressBookDto.FName + " " + _addressBookDto.LName + " | " + _addressBookDto.Mobil;
            LblReceiverAddress.Text = _addressBookDto.City.State.Name + " | " + _addressBookDto.City.Name + " | " + _addressBookDto.Address;
            // Control runs after every address change, so which options are available follows the
            // newly chosen city.
            Control();
        }

        /// <summary>
        /// نوتیفیکیشن نمایش پروفایل کاربر
        /// </summary>
        private async Task<bool> CheckUser(User user)
        {
            // Returns false when FName, LName and NCode are all filled; otherwise it opens
            // EditProfilePage modally and returns true so callers can stop.
            if (!IsUserInfoNotCompleted(user)) return false;

            AppUtility.GetDialog().Toast("لطفا ابتدا مشخصات خود را تکمیل کنید");
            await Navigation.PushModalAsync(new EditProfilePage());
            return true;
        }

        private void LoadSendTypeDesc()
        {
            // Clears all four delivery descriptions, then fills only the one for each checked
            // radio.
            LblNormalSendDesc.Text = LblFastSendDesc.Text = LblPostSendDesc.Text = LblExpressSendDesc.Text = "";

            if (RdoNormal.IsChecked.GetValueOrDefault())
            {
                LblNormalSendDesc.Text = AppUtility.AppSetting.DescriptionNormal;
            }

            if (RdoFast.IsChecked.GetValueOrDefault())
            {
                LblFastSendDesc.Text = AppUtility.AppSetting.DescriptionFast;
            }

            if (RdoPost.IsChecked.GetValueOrDefault())
            {
                LblPostSendDesc.Text = AppUtility.AppSetting.DescriptionPost;
            }

            if (RdoExpress.IsChecked.GetValueOrDefault())
            {
                LblExpressSendDesc.Text = AppUtility.AppSetting.DescriptionExpress;
            }
        }

        private void LoadPaymentTypeDesc()
        {
            // Same pattern as the delivery descriptions, for the two payment options.
            LblOnlinePayDesc.Text = LblInPlacePayDesc.Text = "";

            if (RdoOnlinePay.IsChecked.GetValueOrDefault())
            {
                LblOnlinePayDesc.Text = AppUtility.AppSetting.DescriptivePayOnline;
            }

            if (RdoInPlacePay.IsChecked.GetValueOrDefault())
            {
                LblInPlacePayDesc.Text = AppUtility.AppSetting.DescriptivePayCash;
            }
        }

        private async void MyClickableLabel_OnClicked(object sender, EventArgs e)
        {
            // Opens the address list in selection mode; a picked address replaces _addressBookDto
            // and goes through LoadUserAddressInfo, which runs Control again.
            var userAddressesPage = new MyAddressListPage(AddressListViewMode.SelectionMode);
            userAddressesPage.AddressSelected += (o, dto) =>
            {
                _addressBookDto = dto;
                LoadUserAddressInfo();
            };
            await Navigation.PushModalAsync(userAddressesPage);
        }

        public async void ChangeReceiverUser(User user)
        {
        }

        private bool IsUserInfoNotCompleted(User user)
        {
            return string.IsNullOrEmpty(user.FName) || string.IsNullOrEmpty(user.LName) || string.IsNullOrEmpty(user.NCode);
        }

        /// <summary>
        /// Every checked change, including the ones Control makes, refreshes the descriptions and
        /// asks the server to price the order again.
        /// </summary>
        private async void ProductSendType_OnCheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            LoadSendTypeDesc();
            await CalcPrice();
        }

        /// <summary>
        /// Returns the first checked delivery method in a fixed order, or null when none is
        /// checked, which blocks the purchase.
        /// </summary>
        private Send? SendTypeCode()
        {
            if (RdoNormal.IsChecked.GetValueOrDefault())
                return Send.عادی;
            if (RdoFast.IsChecked.GetValueOrDefault())
                return Send.فوری;
            if (RdoPost.IsChecked.GetValueOrDefault())
                return Send.پستی;
            if (RdoExpress.IsChecked.GetValueOrDefault())
                return Send.اکسپرس;

            return null;
        }

        /// <summary>
        /// Online payment is tested before cash; null means no payment option is chosen, which
        /// BtnBuyProduct rejects.
        /// </summary>
        private OrderType? PaymentType()
        {
            if (RdoOnlinePay.IsChecked.GetValueOrDefault())
                return OrderType.OnlinePayed;
            if (RdoInPlacePay.IsChecked.GetValueOrDefault())
                return OrderType.CashPayed;

            return null;
        }

        private async void ProductPaymentType_OnCheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            LoadPaymentTypeDesc();
            await CalcPrice();
        }

        /// <summary>
        /// محاسبه هزینه ارسال
        /// </summary>
        private async Task CalcPrice()
        {
            // Writes the city, the delivery type (post when none is checked) and the auth data
            // into the shared basket before sending it; the text box is then set to the discount
            // code the basket currently holds.
            ProductBasket productBasket = AppUtility.MyProductBasket.GetProductBasket();
            productBasket.CityId = _addressBookDto.City.id;
            productBasket.SendType = SendTypeCode() ?? Send.پستی;
            productBasket.User = AppUtility.GetAuthorizeCall();
            TxtDiscountCode.Text = productBasket.DiscountCode;

            IProgressDialog progressDialogCalcPrice = AppUtility.GetDialog().Loading("لطفا منتظر بمانید");
            var result = await App.ServiceManager.GetSendPriceNewAsync(productBasket);

            // On success the server's basket replaces the stored one and fills the payment details
            // and total label; when Status is false nothing changes and no message is shown.
            if (result.Status)
            {
                var basket = AppUtility.Deserialize<ProductBasket>(result.ReturnData.ToString());
                AppUtility.MyProductBasket.SetProductBasket(basket);
                MyPaymentDetails.ShowData(basket);
                LblSumPrice.Text = MyPaymentDetails.SumFinalText;
            }


            // The loading dialog is hidden and disposed whether or not pricing succeeded.
            progressDialogCalcPrice?.Hide();
            progressDialogCalcPrice?.Dispose();
        }

        private async void BtnEditLegalInfo_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new EditLegalInfoPage());
        }

        private async void BtnDiscountCode_OnClicked(object sender, EventArgs e)
        {
            // A blank code is rejected locally with a three-second toast, and the server is not
            // called.
            if (string.IsNullOrWhiteSpace(TxtDiscountCode.Text))
            {
                AppUtility.Toast("کد وارد شده نامعتبر می باشد", TimeSpan.FromSeconds(3));
                return;
            }

            AuthorizeCall authorizeCall = AppUtility.GetAuthorizeCall();
            ProductBasket basket = AppUtility.MyProductBasket.GetProductBasket();
            basket.User = authorizeCall;
            basket.DiscountCode = TxtDiscountCode.Text;

            // The server checks the code against the basket; on success its returned basket is
            // stored and CalcPrice prices the order again with the discount.
            var result = await App.ServiceManager.AddDiscountShopCodeNewAsync(basket);

            if (!result.Status)
            {
                AppUtility.Toast(result.Messages, TimeSpan.FromSeconds(3));
                return;
            }

            AppUtility.MyProductBasket.SetProductBasket(AppUtility.Deserialize<ProductBasket>(result.ReturnData.ToString()));

            AppUtility.Toast("کد تخفیف با موفقیت بر روی محصولات مرتبط اعمال گردید");
            await CalcPrice();
        }

        private async void BtnBuyProduct_OnClicked(object sender, EventArgs e)
        {
            AppUtility.LockButton(sender);

            // Checks run in order: profile, delivery method, payment method, then the optional
            // description prompt.
            if (await CheckUser(_user)) return;

            IUserDialogs dialog = AppUtility.GetDialog();

            if (SendTypeCode() == null)
            {
                dialog.Toast("متاسفانه قادر به ارسال مرسوله فوق نمی باشیم");
                return;
            }

            if (PaymentType() == null)
            {
                dialog.Toast("نحوه پرداخت مشخص نشده است");
                return;
            }

            // With no description, buying continues only through OnPopupActionResult once the
            // popup is answered.
            if (string.IsNullOrWhiteSpace(_desc))
            {
                new MyPopup
                {
                    HeaderTitle = "پیام",
                    Message = "آیا می خواهید توضیحات به فاکتور اضافه کنید؟",
                    BtnText = "بلی",
                    Btn2Text = "خیر",
                    ShowBtn2 = true,
                    OnAction = OnPopupActionResult
                }.Show();
            }

            else await BuyProduct();

        }

        private async void OnPopupActionResult(MyPopupResult result)
        {
            // The first button opens the description editor without buying, so the user must press
            // buy again; any other result buys without a description.
            if (result == MyPopupResult.Button)
            {
                BtnEditFactorDesc_OnClicked(null, null);
            }
            else
                await BuyProduct();
        }

        private async Task BuyProduct()
        {
            AuthorizeCall authorizeCall = AppUtility.GetAuthorizeCall();

            ProductBasket basket = AppUtility.MyProductBasket.GetProductBasket();
            // Fills in the final order fields; PaymentType has already been checked for null in
            // BtnBuyProduct, and the delivery type falls back to post as in CalcPrice.
            basket.AddressBookId = _addressBookDto.Id;
            basket.User = authorizeCall;
            basket.Description = _desc;
            basket.SendFactor = ChkReqFactor.IsChecked.GetValueOrDefault();
            basket.SendType = SendTypeCode() ?? Send.پستی;
            basket.PaymentType = PaymentType().GetValueOrDefault();

            IUserDialogs dialog = AppUtility.GetDialog();

            IProgressDialog progressDialog = dialog.Loading("دریافت اطلاعات");

            var result = await App.ServiceManager.BuyProductNewAsync(basket);

            progressDialog?.Hide();
            progressDialog?.Dispose();
            // A null result means the call failed, so only a connection-error toast is shown.
            if (result == null)
            {
                AppUtility.Toast("خطا در ارتباط");
                return;
            }

            if (result.Status)
            {
                ProductBuyResult productBuyResult = AppUtility.Deserialize<ProductBuyResult>(result.ReturnData.ToString());
                // The local basket is cleared as soon as the server accepts the order, before the
                // payment type is handled.
                AppUtility.MyProductBasket.ClearProductBasket();

                // Cash orders show the server message and open the result page; online orders go
                // back to the root and open the bank URL held in Str; FishPayed does nothing more;
                // any other status throws.
                switch (productBuyResult.Status)
                {
                    case OrderType.FishPayed:
                        break;
                    case OrderType.CashPayed:
                        AppUtility.Toast(result.Messages);
                        CheckPayment(productBuyResult.Id);
                        break;
                    case OrderType.OnlinePayed:
                        await Navigation.PopToRootAsync();
                        IsLoadBankUrl = true;
                        await AppUtility.Tools.OpenBrowser(new Uri(productBuyResult.Str));
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

            }
            else
            {
                AppUtility.Toast(result.Messages);
            }

        }

        public async void CheckPayment(int factorId)
        {
            // Pushes the result page modally with the order id as text, then pops the stack back
            // to the root.
            await Navigation.PushModalAsync(new BuyResultPage(BuyResultType.Product, factorId.ToString()));
            await Navigation.PopToRootAsync();
        }

        private void BtnEditFactorDesc_OnClicked(object sender, EventArgs e)
        {
            MySearchBox searchBox = new MySearchBox
            (
                btn: "ثبت",
                searchText: _desc,
                title: "توضیحات فاکتور",
                message: null,
                placeHolder: "توضیحات خود را وارد کنید",
                keyboard: Keyboard.Default,
                btn2: "انصراف"
            );

            // Confirming stores the text in _desc, updates the label on the main thread and
            // dismisses the box; cancel only dismisses it.
            searchBox.ButtonClicked += (_, ev) =>
            {
                _desc = ev;
                Device.BeginInvokeOnMainThread(() =>
                {
                    LblFactorDesc.Text = ev;
                });
                searchBox.Dismiss();
            };

            searchBox.Button2Clicked += (a, b) =>
            {
                searchBox.Dismiss();
            };

            searchBox.Show();

        }

        private async void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {
            // The chat link opens only when a non-blank URL is configured.
            if (!string.IsNullOrWhiteSpace(AppUtility.AppSetting.ChatUrl))
            {
                await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.ChatUrl));
            }
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void TapOnlinePayRecognizer_OnTapped(object sender, EventArgs e)
        {
            // Each tap handler checks its radio only when it is enabled, so tapping a row for an
            // option that is not available does nothing.
            if (!RdoOnlinePay.IsEnabled) return;
            RdoOnlinePay.IsChecked = true;
        }

        private void TapInPlacePayRecognizer_OnTapped(object sender, EventArgs e)
        {
            if (!RdoInPlacePay.IsEnabled) return;
            RdoInPlacePay.IsChecked = true;
        }

        private void TapSendNormalRecognizer_OnTapped(object sender, EventArgs e)
        {
            if (!RdoNormal.IsEnabled) return;
            RdoNormal.IsChecked = true;
        }

        private void TapSendFastRecognizer_OnTapped(object sender, EventArgs e)
        {
            if (!RdoFast.IsEnabled) return;
            RdoFast.IsChecked = true;
        }

        private void TapSendPostRecognizer_OnTapped(object sender, EventArgs e)
        {
            if (!RdoPost.IsEnabled) return;
            RdoPost.IsChecked = true;
        }

        private void TapSendExpressRecognizer_OnTapped(object sender, EventArgs e)
        {
            if (!RdoExpress.IsEnabled) return;
            RdoExpress.IsChecked = true;
        }

        private async void BtnDelDiscountCode_OnClicked(object sender, EventArgs e)
        {
            var basket = AppUtility.MyProductBasket.GetProductBasket();
            // Clears both the text box and the basket's code, stores the basket, then CalcPrice
            // prices the order without the discount.
            TxtDiscountCode.Text = "";
            basket.DiscountCode = TxtDiscountCode.Text;
            AppUtility.MyProductBasket.SetProductBasket(basket);
            AppUtility.Toast("کد تخفیف با موفقیت حذف گردید", TimeSpan.FromSeconds(2));
            await CalcPrice();
        }

        #endregion
    }
}
