/*
 * Lets the user edit the receiver's contact and address details for an order, then hands the
 * result to any BuyOrderFinalPage on the navigation stack. The page starts from the given User, or
 * from an empty one, fills the entry fields from it, and writes the fields back into that same
 * object on save. State and city are picked on separate modal pages that report back through
 * MessagingCenter. A city can only be picked after a state, and picking a state clears the city. A
 * customer code of at least 11 characters fetches an existing user, which replaces the edited one
 * and supplies the shop user id.
 */
using System;
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Views.Search;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditOrderReceiverInfoPage : ContentPage
    {
        /// <summary>
        /// State and city picks are kept here until ReloadUser copies them into _user, and
        /// CheckPersonData requires both to be set.
        /// </summary>
        private City _selectedCity;
        private State _selectedState;
        private User _user;
        /// <summary>
        /// Stays null unless a customer-code lookup succeeds, and is passed to the final page on
        /// save.
        /// </summary>
        private int? _shopUserId = null;
        public EditOrderReceiverInfoPage(User user)
        {
            InitializeComponent();
            if (user == null)
            {
                user = new User();
            }

            _user = user;

            // CheckIsShopUser is async void and is not awaited, so Init fills the fields before
            // the shop check finishes, and the customer-code section's visibility is set later.
            CheckIsShopUser();
            Init();
        }

        private async void CheckIsShopUser()
        {
            var shopId = AppUtility.MyOrderBasket.GetOrdersBasket().ShopId;
            var authorize = AppUtility.GetAuthorizeCall();
            var isShopCustomer = await App.ServiceManager.IsShopUserAsync(shopId, authorize);
            // A null response is treated as failure and closes the page.
            if (isShopCustomer == null)
            {
                AppUtility.PopPage(this);
                return;
            }
            SklCustomerCode.IsVisible = isShopCustomer.Result;
        }

        private void Init()
        {
            // The empty catch swallows any exception, so a failure partway through leaves the
            // remaining fields unfilled.
            try
            {
                TxtAddress.Text = _user.Address;
                TxtFName.Text = _user.FName;
                TxtLName.Text = _user.LName;
                TxtMobile.Text = _user.Mobil;
                TxtPstalCode.Text = _user.PostalCode;
                TxtTel.Text = _user.Tel;
                if (_user.State != null)
                {
                    _selectedState = _user.State;
                    BtnState.Text = _user.State.Name;
                }
                if (_user.City != null)
                {
                    _selectedCity = _user.City;
                    BtnCity.Text = _user.City.Name;
                }
            }
            catch
            {

            }
        }

        private void BtnSaveUserInfo_OnClicked(object sender, EventArgs e)
        {
            var dialog = AppUtility.GetDialog();
            // CheckPersonData returns true when something is missing, so true means the form is
            // incomplete.
            if (CheckPersonData())
            {
                dialog.Toast("لطفا مشخصات گیرنده را تکمیل کنید", TimeSpan.FromSeconds(4));
                return;
            }
            // ReloadUser writes into the User instance passed to the constructor, or into the
            // fetched one, so the caller's object changes too.
            ReloadUser();

            // Every BuyOrderFinalPage on the main page's navigation stack gets the user and the
            // shop user id.
            foreach (var page in App.Current.MainPage.Navigation.NavigationStack)
            {
                if (page is BuyOrderFinalPage p)
                {
                    p.ChangeReceiverUser(_user);
                    p.ShopUserId = _shopUserId;
                }
            }

            Navigation.PopModalAsync();
        }

        private void ReloadUser()
        {
            _user.Address = TxtAddress.Text;
            _user.FName = TxtFName.Text;
            _user.LName = TxtLName.Text;
            _user.Mobil = TxtMobile.Text;
            _user.PostalCode = TxtPstalCode.Text;
            _user.Tel = TxtTel.Text;
            _user.State = _selectedState;
            _user.City = _selectedCity;
        }

        /// <summary>
        /// Stops at the first gap: for example, an empty postal code returns true even when every
        /// other field is filled.
        /// </summary>
        private bool CheckPersonData()
        {
            if (string.IsNullOrEmpty(TxtAddress.Text))
                return true;
            if (string.IsNullOrEmpty(TxtFName.Text))
                return true;
            if (string.IsNullOrEmpty(TxtLName.Text))
                return true;
            if (string.IsNullOrEmpty(TxtMobile.Text))
                return true;
            if (string.IsNullOrEmpty(TxtPstalCode.Text))
                return true;
            if (string.IsNullOrEmpty(TxtTel.Text))
                return true;
            if (_selectedState == null)
                return true;
            if (_selectedCity == null)
                return true;
            return false;
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private async void TxtCustomerCode_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // No request is made below 11 characters; for example, a 10-character code returns
            // here.
            if (e.NewTextValue.Length < 11)
                return;
            if (string.IsNullOrWhiteSpace(e.NewTextValue))
                return;
            var dialogs = AppUtility.GetDialog();
            var loading = new MyLoading();
            loading.Show();
            var authorize = AppUtility.GetAuthorizeCall();
            var response = await App.ServiceManager.GetUserShopAsync(e.NewTextValue, authorize);
            loading.Dismiss();
            if (response.Result)
            {

                // On success the user data arrives in ErrorList and is deserialized. A null result
                // leaves the page unchanged.
                var user = AppUtility.Deserialize<User>(response.ErrorList);
                if (user == null)
                    return;
                _user = user;
                _shopUserId = user.id;
                // Init only overwrites state and city when the fetched user has them, so earlier
                // picks otherwise remain.
                Init();
            }
            else
            {
                dialogs.Toast(response.ErrorList, TimeSpan.FromSeconds(2));
            }

        }

        private void BtnState_OnClicked(object sender, EventArgs e)
        {
            // The subscription is added just before the picker opens, and the callback removes it
            // after the first message.
            MessagingCenter.Subscribe<SelectStatePage, State>(this, "McStateSelected", StateCallBack);

            Navigation.PushModalAsync(new SelectStatePage());
        }

        private void StateCallBack(SelectStatePage arg1, State arg2)
        {
            // An id of zero or less clears the state. In both branches the city is cleared and its
            // button caption reset, because a city belongs to a state.
            if (arg2.id > 0)
            {
                _selectedState = arg2;
                BtnState.Text = arg2.Name;
                _selectedCity = null;
                BtnCity.Text = "شهرستان";
            }
            else
            {
                _selectedState = null;
                BtnState.Text = "استان";
                _selectedCity = null;
                BtnCity.Text = "شهرستان";
            }

            MessagingCenter.Unsubscribe<SelectStatePage, State>(this, "McStateSelected");
        }

        private void BtnCity_OnClicked(object sender, EventArgs e)
        {
            // Without a state, both a popup and a toast are shown and no picker opens.
            if (_selectedState == null)
            {
                new MyPopup()
                {
                    HeaderTitle = "پیام",
                    Message = "لطفا ابتدا استان مورد نظر را انتخاب نمایید",
                    BtnText = "تایید",
                }.Show();

                DependencyService.Get<IToast>().Show("لطفا ابتدا استان مورد نظر را انتخاب نمایید", ToastLen.Short);
                return;
            }
            MessagingCenter.Subscribe<SelectCityPage, City>(this, "McCitySelected", CityCallBack);

            // The selected state's id is passed to SelectCityPage.
            Navigation.PushModalAsync(new SelectCityPage(_selectedState.id));

        }

        private void CityCallBack(SelectCityPage arg1, City arg2)
        {
            // Same rule as for states: an id of zero or less clears the city selection.
            if (arg2.id > 0)
            {
                _selectedCity = arg2;
                BtnCity.Text = arg2.Name;
            }
            else
            {
                _selectedCity = null;
                BtnCity.Text = "شهرستان";
            }

            MessagingCenter.Unsubscribe<SelectCityPage, City>(this, "McCitySelected");
        }


    }
}
