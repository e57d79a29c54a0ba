/*
 * A modal form for editing a receiver's name, address, phone numbers, postal code, state and city.
 * The constructor fills the controls from the given user, or from a new empty one. State and city
 * are picked on separate modal pages whose answers arrive through MessagingCenter subscriptions,
 * each removed once its reply is handled. On save every field must be filled; the user object is
 * then updated in place and passed to each BuyProductFinalPage in the main navigation stack before
 * the modal closes.
 */
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Views.Search;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Page = Xamarin.Forms.Page;

namespace BranoZa.Views.Product
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditProductReceiverInfoPage : ContentPage
    {
        /// <summary>
        /// Current picks are kept apart from _user and only copied into it by ReloadUser on save.
        /// </summary>
        private City _selectedCity;
        private State _selectedState;
        /// <summary>
        /// ReloadUser writes into this same instance, the one handed to the constructor or created
        /// there.
        /// </summary>
        private readonly User _user;

        public EditProductReceiverInfoPage(User user)
        {
            InitializeComponent();

            // A null user is replaced so Init and ReloadUser can read and write its members
            // without null checks.
            if (user == null)
            {
                user = new User();
            }

            _user = user;

            Init(user);
        }

        private void Init(User myUserClone)
        {
            // Any exception while filling the controls is swallowed, leaving the remaining
            // controls at their XAML defaults.
            try
            {
                TxtAddress.Text = myUserClone.Address;
                TxtFName.Text = myUserClone.FName;
                TxtLName.Text = myUserClone.LName;
                TxtMobile.Text = myUserClone.Mobil;
                TxtPstalCode.Text = myUserClone.PostalCode;
                TxtTel.Text = myUserClone.Tel;

                // Missing state or city leaves the selection null, so saving stays blocked until
                // one is picked.
                if (myUserClone.State != null)
                {
                    _selectedState = myUserClone.State;
                    BtnState.Text = myUserClone.State.Name;
                }

                if (myUserClone.City != null)
                {
                    _selectedCity = myUserClone.City;
                    BtnCity.Text = myUserClone.City.Name;
                }
            }
            catch
            {
                // ignored
            }
        }

        private void BtnSaveUserInfo_OnClicked(object sender, EventArgs e)
        {
            // CheckPersonData returns true when something is missing, so true means show a toast
            // and stay on the page.
            if (CheckPersonData())
            {
                DependencyService.Get<IToast>().Show("لطفا مشخصات گیرنده را تکمیل کنید", ToastLen.Long);
                return;
            }

            ReloadUser();

            // Each BuyProductFinalPage found gets the same _user instance; if none is found, the
            // edits live only in _user.
            foreach (var page in Application.Current.MainPage.Navigation.NavigationStack)
            {
                if (page is BuyProductFinalPage buyProductFinalPage)
                {
                    buyProductFinalPage.ChangeReceiverUser(_user);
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

        private bool CheckPersonData()
        {
            // Whitespace-only text counts as filled, since only null or empty strings are
            // rejected.
            return string.IsNullOrEmpty(TxtAddress.Text) ||
                   string.IsNullOrEmpty(TxtFName.Text) ||
                   string.IsNullOrEmpty(TxtLName.Text) ||
                   string.IsNullOrEmpty(TxtMobile.Text) ||
                   string.IsNullOrEmpty(TxtPstalCode.Text) ||
                   string.IsNullOrEmpty(TxtTel.Text) ||
                   _selectedState == null ||
                   _selectedCity == null;
        }

        private void BtnState_OnClicked(object sender, EventArgs e)
        {
            // Subscribing before the push ensures the picker's reply is caught; StateCallBack
            // unsubscribes after the first answer.
            MessagingCenter.Subscribe<SelectStatePage, State>(this, "McStateSelected", StateCallBack);
            Navigation.PushModalAsync(new SelectStatePage());
        }

        private void StateCallBack(SelectStatePage arg1, State arg2)
        {
            // An id of zero or less means no valid state, so both selections are cleared and the
            // buttons reset to placeholder text.
            if (arg2.id > 0)
            {
                _selectedState = arg2;

                BtnState.Text = arg2.Name;

                // The city is cleared because it belonged to the previously chosen state.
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
            // A city can't be requested without a state id, so the user is warned by both a popup
            // and a toast.
            if (_selectedState == null)
            {
                new MyPopup
                {
                    HeaderTitle = "پیام",
                    Message = "لطفا ابتدا استان مورد نظر را انتخاب نمایید",
                    BtnText = "تایید"
                }.Show();

                DependencyService.Get<IToast>().Show("لطفا ابتدا استان مورد نظر را انتخاب نمایید", ToastLen.Short);
                return;
            }
            MessagingCenter.Subscribe<SelectCityPage, City>(this, "McCitySelected", CityCallBack);

            Navigation.PushModalAsync(new SelectCityPage(_selectedState.id));
        }

        private void CityCallBack(SelectCityPage arg1, City arg2)
        {
            // The same id rule as for states applies: zero or less clears the city.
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

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
