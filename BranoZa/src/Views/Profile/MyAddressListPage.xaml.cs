/*
 * Shows the signed-in user's saved addresses in a Syncfusion list. Users can add, edit or delete
 * an address, or make one the default; outside normal mode, tapping a row instead returns that
 * address through AddressSelected. LoadAddressData fetches the list from App.ServiceManager. It
 * runs again on each OnAppearing and after each successful delete or default change, so
 * ItemsSource is replaced rather than edited in place. Add and edit both go through
 * ShowAddressPage, which opens a map picker first and then the address form. Row buttons identify
 * their address by an integer AutomationId read from the sender.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.AddressBook;
using Mapsui.UI.Forms;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Position = Mapsui.UI.Forms.Position;

namespace BranoZa.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAddressListPage : ContentPage
    {
        /// <summary>
        /// Set once in the constructor; it decides whether tapping a row opens the edit flow or
        /// raises AddressSelected and closes the page.
        /// </summary>
        private readonly AddressListViewMode _addressListViewMode;

        public MyAddressListPage(AddressListViewMode addressListViewMode)
        {
            InitializeComponent();

            _addressListViewMode = addressListViewMode;
        }

        /// <summary>
        /// This is async void, so callers never wait for it. A null result closes the modal page,
        /// while a failed status only shows its messages and leaves the current list as it was.
        /// </summary>
        private async void LoadAddressData()
        {
            var authorizeCall = AppUtility.GetAuthorizeCall();

            var parameters = new Models.AddressBook.UserAddressCaller
            {
                Default = null,
                AuthorizeCall = authorizeCall
            };

            var resultValue = await App.ServiceManager.GetUserAddressAsync(parameters);

            if (resultValue != null)
            {
                if (!resultValue.Status)
                {
                    AppUtility.Toast(resultValue.Messages);
                }
                else
                {
                    // Each load creates a fresh ObservableCollection. The edit and set-default
                    // handlers cast ItemsSource back to this exact type, so assigning any other
                    // collection type here would make those casts throw.
                    LvAddressList.ItemsSource =
                        new System.Collections.ObjectModel.ObservableCollection<AddressBookDto>(
                            resultValue.ReturnData);
                }
            }
            else
            {
                await Navigation.PopModalAsync();
            }
        }

        protected override void OnAppearing()
        {
            // The call is not awaited and runs before base.OnAppearing, so the page appears while
            // the request is still in progress.
            LoadAddressData();

            base.OnAppearing();
        }

        /// <summary>
        /// Raised only outside NormalPageMode, with the tapped address, just before this page is
        /// popped.
        /// </summary>
        public event EventHandler<AddressBookDto> AddressSelected;

        private void LvAddressList_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Taps that carry no item are ignored.
            if (e.ItemData == null) return;

            var address = (AddressBookDto)e.ItemData;

            if (_addressListViewMode == AddressListViewMode.NormalPageMode)
            {
                ShowAddressPage(address);
            }
            else
            {
                AddressSelected?.Invoke(this, address);
                AppUtility.PopPage(this);
            }
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void BtnDelAddressItem_OnClicked(object sender, EventArgs e)
        {
            new MyPopup
            {
                HeaderTitle = "پیام",
                Message = "برای حذف آدرس مطمئن هستید؟",
                BtnText = "بلی",
                Btn2Text = "خیر",
                ShowBtn2 = true,

                OnAction = async result =>
                {
                    switch (result)
                    {
                        case MyPopupResult.Button:

                            // The id is read from the button's AutomationId when the user
                            // confirms, not when the button was first clicked.
                            var id = AppUtility.GetAutomationId<int>(sender);

                            var loading = new MyLoading();
                            var authorizeCall = AppUtility.GetAuthorizeCall();

                            loading.Show();
                            var resultValue = await App.ServiceManager.DelUserAddressAsync(authorizeCall, id);
                            loading.Dismiss();

                            // Messages are shown whether the delete succeeded or not; only a
                            // successful delete triggers a reload.
                            AppUtility.Toast(resultValue.Messages);

                            if (resultValue.Status)
                            {
                                LoadAddressData();
                            }

                            break;
                        case MyPopupResult.Button2:
                            break;
                    }
                }
            }.Show();
        }

        private void BtnAddNewAddress_OnClicked(object sender, EventArgs e)
        {
            // Passing null starts the new-address flow with no initial map position.
            ShowAddressPage(null);
        }

        private void BtnEditAddress_OnClicked(object sender, EventArgs e)
        {
            var id = AppUtility.GetAutomationId<int>(sender);

            // FirstOrDefault returns null if no row has this id, and ShowAddressPage then treats
            // the edit as a new address.
            var selectedItem =
                ((ObservableCollection<AddressBookDto>)LvAddressList.ItemsSource).FirstOrDefault(x => x.Id == id);

            ShowAddressPage(selectedItem);
        }

        /// <summary>
        /// A null address means a new one. Stored coordinates become the map's start point only
        /// when both are above zero. For example, Lat 35.7 and Lng 51.4 give a start position,
        /// while a zero or negative value in either gives none.
        /// </summary>
        private void ShowAddressPage(AddressBookDto addressBook)
        {
            Position? initPosition = null;

            if (addressBook != null && addressBook.Lat > 0 && addressBook.Lng > 0)
            {
                initPosition = new Position(addressBook.Lat, addressBook.Lng);
            }

            var mapPage = new MapPage(MapViewMode.SelectionMode, initPosition, "اینجا");
            // Each location picked on the map opens a new address form, seeded with the address
            // (or null) and the picked position. The form is pushed on the application's main page
            // navigation, not on this page's.
            mapPage.LocationSelected += (_, position) =>
            {
                var addressPage = new MyAddressPage(addressBook, position);

                addressPage.BtnSaveClicked += (sender, args) =>
                {
                    // Saved: the address page closes and this list reloads as it appears.
                    AppUtility.PopPage(addressPage);
                };

                Application.Current.MainPage.Navigation.PushModalAsync(addressPage, true);
            };

            // The push is not awaited, so this method returns before the map is shown.
            Navigation.PushModalAsync(mapPage);
        }

        private void BtnSetDefAddress_OnClicked(object sender, EventArgs e)
        {
            new MyPopup
            {
                HeaderTitle = "پیام",
                Message = "برای پیشفرض کردن آدرس مطمئن هستید؟",
                BtnText = "بلی",
                Btn2Text = "خیر",
                ShowBtn2 = true,

                OnAction = async result =>
                {
                    switch (result)
                    {
                        case MyPopupResult.Button:

                            var id = AppUtility.GetAutomationId<int>(sender);

                            // The row is found in the current list by id, and IsDefault is set on
                            // that same object before it is sent. The flag therefore stays set
                            // locally even if the request fails.
                            var newItem = ((ObservableCollection<AddressBookDto>)LvAddressList.ItemsSource).FirstOrDefault(x => x.Id == id);

                            newItem.IsDefault = true;

                            var loading = new MyLoading();
                            var authorizeCall = AppUtility.GetAuthorizeCall();

                            loading.Show();
                            var resultValue = await App.ServiceManager.EditUserAddressAsync(authorizeCall, newItem);
                            loading.Dismiss();

                            AppUtility.Toast(resultValue.Messages);

                            if (resultValue.Status)
                            {
                                LoadAddressData();
                            }

                            // The swipe is reset after either choice so the row slides back, since
                            // set-default is reached by swiping a row.
                            LvAddressList.ResetSwipe(false);

                            break;
                        case MyPopupResult.Button2:
                            LvAddressList.ResetSwipe(false);
                            break;
                    }
                }
            }.Show();
        }

        private void BtnHelp_OnClicked(object sender, EventArgs e)
        {
            // Uses a four-second toast duration.
            AppUtility.Toast("برای پیش فرض کردن آدرس سطر مورد نظر را به راست بکشید", TimeSpan.FromSeconds(4));
        }
    }
}
