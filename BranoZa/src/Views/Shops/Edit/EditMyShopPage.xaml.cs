/*
 * Lets the user edit a shop's name, address, state and city, then passes the updated shop to
 * EditMyShopFinalPage. The constructor copies the shop's values into the text fields and the
 * selection buttons. State and city are picked on modal pages that report back through
 * MessagingCenter: this page subscribes just before opening each picker and unsubscribes once the
 * callback runs. Choosing a state clears the city, and the city picker stays blocked until a state
 * is set. When the final page reports success through its Result event, this page is popped as
 * well.
 */
using System;
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Views.Search;
using Mapsui.UI.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Shops.Edit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditMyShopPage : ContentPage
    {
        /// <summary>
        /// Not read here; it is only passed on to EditMyShopFinalPage.
        /// </summary>
        private readonly Position _position;
        private City _selectedCity;
        private State _selectedState;
        /// <summary>
        /// The shop being edited; saving writes the form values into this same object before
        /// passing it on.
        /// </summary>
        private Shop _shop;

        public EditMyShopPage(Shop shop, Position position)
        {
            _position = position;
            InitializeComponent();
            LoadShopData(shop);
        }

        private void LoadShopData(Shop shop)
        {
            _shop = shop;
            TxtFullName.Text = shop.Name;
            TxtAddress.Text = shop.Address;
            // State and city are rebuilt from the shop's City navigation data so the pickers start
            // from the current values; a null StateId or CityId becomes 0.
            _selectedState = new State
            {
                id = shop.StateId ?? 0,
                Name = shop.City.State.Name
            };
            BtnState.Text = shop.City.State.Name;

            _selectedCity = new City
            {
                id = shop.CityId ?? 0,
                Name = shop.City.Name
            };
            BtnCity.Text = shop.City.Name;
        }
        
        private async void BtnSaveUserInfo_OnClicked(object sender, EventArgs e)
        {

            if (string.IsNullOrWhiteSpace(TxtFullName.Text) || string.IsNullOrWhiteSpace(TxtAddress.Text))
            {
                DependencyService.Get<IToast>().Show("تکمیل تمامی اطلاعات الزامی می باشد", ToastLen.Short);
                return;
            }

            // _selectedCity is null after a state change or after a city picker result with id 0
            // or less.
            if (_selectedCity == null)
            {
                DependencyService.Get<IToast>().Show("لطفا شهرستان خود را انتخاب کنید", ToastLen.Short);
                return;
            }

            // The shop is only written after both checks pass, so a rejected save leaves it
            // unchanged.
            _shop.Name = TxtFullName.Text;
            _shop.Address = TxtAddress.Text;
            _shop.CityId = _selectedCity?.id;

            var finalPage = new EditMyShopFinalPage(_shop, _position);
            finalPage.Result += ShopFinalPage_Result;
            await Navigation.PushModalAsync(finalPage);
        }

        private void ShopFinalPage_Result(object sender, bool e)
        {
            // Only a true result closes this page; false leaves it open for further edits.
            if (e)
            {
                AppUtility.PopPage(this);
            }
        }

        private void BtnState_OnClicked(object sender, EventArgs e)
        {
            // The subscription is removed in StateCallBack, so each visit to the picker delivers
            // at most one update.
            MessagingCenter.Subscribe<SelectStatePage,State>(this, "McStateSelected", StateCallBack);
            Navigation.PushModalAsync(new SelectStatePage());
        }

        private void StateCallBack(SelectStatePage arg1, State arg2)
        {
            // An id of 0 or less counts as no selection and clears both state and city.
            if (arg2.id > 0)
            {
                _selectedState = arg2;
                BtnState.Text = arg2.Name;
                // The previous city may not belong to the newly chosen state, so it is dropped.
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
            if (_selectedState == null)
            {
                DependencyService.Get<IToast>().Show("لطفا ابتدا استان مورد نظر را انتخاب نمایید", ToastLen.Short);
                return;
            }
            MessagingCenter.Subscribe<SelectCityPage,City>(this, "McCitySelected", CityCallBack);
            // The city list is requested for the selected state's id.
            Navigation.PushModalAsync(new SelectCityPage(_selectedState.id));
        }

        private void CityCallBack(SelectCityPage arg1, City arg2)
        {
            // As with states, an id of 0 or less clears the city selection.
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

        private void BtnCancel_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
