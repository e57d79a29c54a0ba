/*
 * Collects a new shop's name, address, state, city, head category and subcategories, then hands
 * them with the map position to ShopRegisterFinalPage. Each picker button subscribes to a
 * MessagingCenter key just before pushing its selection page, and the matching callback stores the
 * returned value and unsubscribes that key. The order matters: a state must be chosen before a
 * city and a head category before subcategories, and changing the parent clears the child choice.
 * Saving validates the fields, pushes the final page modally and pops this page once that page
 * reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Views.Search;
using Mapsui.Geometries.Utilities;
using Mapsui.UI.Forms;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Page = Xamarin.Forms.Page;

namespace BranoZa.Views.Shops
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShopRegisterPage : ContentPage
    {
        /// <summary>
        /// Map position from the constructor, passed unchanged to the final page.
        /// </summary>
        private readonly Position _position;
        /// <summary>
        /// Ids of the chosen subcategories; null until Callback sets it, and reset to null by
        /// CallbackHead whenever the head category changes.
        /// </summary>
        private List<int> _selectedCat;
        /// <summary>
        /// Set only by CityCallBack for a positive id, and cleared on every state callback because
        /// a city belongs to one state.
        /// </summary>
        private City _selectedCity;
        /// <summary>
        /// Head category id; while null, the subcategory picker refuses to open.
        /// </summary>
        private int? _selectedHeadCat;
        /// <summary>
        /// Required before the city picker opens, which receives its id.
        /// </summary>
        private State _selectedState;

        public ShopRegisterPage(Position position)
        {
            _position = position;
            InitializeComponent();
            LoadPositionAddress();
        }

        private async void LoadPositionAddress()
        {
            MyLoading progress = new MyLoading();
        }

        private async void BtnSaveUserInfo_OnClicked(object sender, EventArgs e)
        {
            // Checks run in order (text fields, city, subcategories) and the first failure shows a
            // toast and stops; the state is not checked on its own because a city can only be
            // picked after a state.
            if (string.IsNullOrWhiteSpace(TxtFullName.Text) || string.IsNullOrWhiteSpace(TxtAddress.Text))
            {
                DependencyService.Get<Interface.IToast>(DependencyFetchTarget.GlobalInstance).Show("تکمیل تمامی اطلاعات الزامی می باشد",
                    Library.ToastLen.Short);
                return;
            }

            if (_selectedCity == null)
            {
                DependencyService.Get<Interface.IToast>(DependencyFetchTarget.GlobalInstance).Show("لطفا شهرستان خود را انتخاب کنید",
                    Library.ToastLen.Short);
                return;
            }

            if (_selectedCat == null || _selectedCat.Count < 1)
            {
                DependencyService.Get<Interface.IToast>(DependencyFetchTarget.GlobalInstance).Show(
                    "لطفا زمینه فعالیت خود را انتخاب کنید",
                    Library.ToastLen.Short);
                return;
            }


            // The Shop carries only name, address and city; subcategory ids and position go to the
            // final page as separate arguments.
            ShopRegisterFinalPage page =
                new ShopRegisterFinalPage(
                    new Shop()
                    {
                        Name = TxtFullName.Text,
                        Address = TxtAddress.Text,
                        City = _selectedCity
                    }, _selectedCat, _position);


            // Subscribed before the push so the final page's result reaches this handler.
            page.Result += ShopFinalPage_Result;

            await Navigation.PushModalAsync(page);
        }

        private void ShopFinalPage_Result(object sender, bool e)
        {
            // A false result leaves this page open with its entries, so the user can change them
            // and save again.
            if (e)
            {
                AppUtility.PopPage(this);
            }
        }

        private async void BtnSelectShopHeadCat_OnClicked(object sender, EventArgs e)
        {
            MyLoading loading = new MyLoading();

            // A null CatId with IsShop asks for the top-level categories.
            CatCall call = new CatCall()
            {
                CatId = null,
                IsShop = true
            };

            loading.Show();
            List<ProductCat> res = await App.ServiceManager.GetCatAsync(call);
            loading.Dismiss();

            // On a null response no picker opens and no subscription is made.
            if (res != null)
            {
                List<MultiSelectModel> list = res.Select(x => new MultiSelectModel()
                {
                    Id = x.id,
                    Name = x.Title
                }).ToList();

                // The picker is given the same key, so its message reaches CallbackHead; this
                // picker gets false as its last argument, the subcategory picker true.
                MessagingCenter.Subscribe<MultiSelectListPage, List<MultiSelectModel>>(this, "McRegisterShopHeadCat",
                    CallbackHead);
                await Navigation.PushAsync(new MultiSelectListPage(list, "انتخاب گروه فعالیت",
                    "McRegisterShopHeadCat", false));
            }
        }

        private void CallbackHead(MultiSelectListPage arg1, List<MultiSelectModel> arg2)
        {
            // A new head category makes the old subcategories invalid, so they and their button
            // label are reset; only the first returned item is used, and an empty or null list
            // leaves the head category null.
            _selectedCat = null;
            BtnSelectShopCat.Text = "زمینه فعالیت";
            BtnSelectShopHeadCat.Text = arg2?.FirstOrDefault()?.Name;
            _selectedHeadCat = arg2?.FirstOrDefault()?.Id;
            // Removing the subscription keeps a repeated click from adding a second handler for
            // this key.
            MessagingCenter.Unsubscribe<MultiSelectListPage, List<MultiSelectModel>>(this, "McRegisterShopHeadCat");
        }

        private async void BtnSelectShopCat_OnClicked(object sender, EventArgs e)
        {
            if (_selectedHeadCat == null)
            {
                DependencyService.Get<Interface.IToast>(DependencyFetchTarget.GlobalInstance).Show(
                    "لطفا ابتدا گروه فعالیت خود را انتخاب کنید", ToastLen.Short);
                return;
            }

            MyLoading loading = new MyLoading();

            // Asks for the entries under the chosen head category, with GivSub set.
            CatCall call = new CatCall()
            {
                CatId = _selectedHeadCat,
                IsShop = true,
                GivSub = true
            };

            loading.Show();
            List<ProductCat> res = await App.ServiceManager.GetCatAsync(call);
            loading.Dismiss();

            if (res != null)
            {
                List<MultiSelectModel> list = res.Select(x => new MultiSelectModel()
                {
                    Id = x.id,
                    Name = x.Title
                }).ToList();

                MessagingCenter.Subscribe<MultiSelectListPage, List<MultiSelectModel>>(this, "McRegisterShopCat",
                    Callback);
                await Navigation.PushAsync(new MultiSelectListPage(list, "انتخاب زمینه فعالیت",
                    "McRegisterShopCat", true));
            }
        }

        private void Callback(MultiSelectListPage arg1, List<MultiSelectModel> arg2)
        {
            // The head category is checked again here when a subcategory message arrives.
            if (_selectedHeadCat == null)
            {
                DependencyService.Get<Interface.IToast>(DependencyFetchTarget.GlobalInstance).Show(
                    "لطفا ابتدا گروه فعالیت خود را انتخاب کنید", ToastLen.Short);
                return;
            }

            // An empty or null result keeps the earlier selection; otherwise names are trimmed and
            // comma-joined, so " A" and "B " give the label "A,B".
            if (arg2?.Count > 0)
            {
                BtnSelectShopCat.Text = string.Join(",", arg2.Select(x => x.Name.Trim()));
                _selectedCat = arg2.Select(x => x.Id).ToList();
            }

            // Runs even when nothing was selected, so the next click subscribes afresh.
            MessagingCenter.Unsubscribe<MultiSelectListPage, List<MultiSelectModel>>(this, "McRegisterShopCat");

        }

        private void BtnState_OnClicked(object sender, EventArgs e)
        {
            // Subscribed before the modal push; the push is not awaited.
            MessagingCenter.Subscribe<SelectStatePage, State>(this, "McStateSelected", StateCallBack);
            Navigation.PushModalAsync(new SelectStatePage());
        }

        private void StateCallBack(SelectStatePage arg1, State arg2)
        {
            // An id of zero or less clears the state; both branches clear the city, since it
            // belonged to the previous state.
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
            if (_selectedState == null)
            {
                DependencyService.Get<Interface.IToast>(DependencyFetchTarget.GlobalInstance).Show(
                    "لطفا ابتدا استان مورد نظر را انتخاب نمایید", Library.ToastLen.Short);
                return;
            }

            MessagingCenter.Subscribe<SelectCityPage, City>(this, "McCitySelected", CityCallBack);
            // The city list is scoped by the selected state's id.
            Navigation.PushModalAsync(new SelectCityPage(_selectedState.id));
        }

        private void CityCallBack(SelectCityPage arg1, City arg2)
        {
            // As with states, a non-positive id clears the city choice.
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
            // Leaves without saving anything.
            AppUtility.PopPage(this);
        }
    }
}
