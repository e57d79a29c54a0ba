/*
 * Form page that creates or edits one address-book entry for the current user. With no entry
 * passed in, it looks up the given map position through the service to prefill the address text,
 * state and city; with an entry, it shows that entry's city and state. State and city are picked
 * on modal pages that report back through MessagingCenter, and the chosen ids live in the two id
 * fields. Saving checks the inputs, sends a new DTO to the add or edit service call, then raises
 * BtnSaveClicked with that DTO as sender.
 */
using System;
using Acr.UserDialogs;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.AddressBook;
using BranoZa.Views.Search;
using Mapsui.UI.Forms;
using Xamarin.Forms;
using Position = Mapsui.UI.Forms.Position;

namespace BranoZa.Views.Profile
{
    public partial class MyAddressPage : ContentPage
    {
        /// <summary>
        /// Set once in the constructor from whether an entry was passed, and picks add versus edit
        /// when saving.
        /// </summary>
        private readonly bool _isEdit;
        /// <summary>
        /// Zero means no city is chosen; saving is refused in that case.
        /// </summary>
        private int _selectedCityId;
        /// <summary>
        /// Used for both the reverse-geocode lookup and the Lat/Lng of every saved entry.
        /// </summary>
        private readonly Position _selectedPosition;
        private int _selectedStateId;
        public event EventHandler BtnSaveClicked;

        public MyAddressPage(AddressBookDto addressBook, Position selectedPosition)
        {
            InitializeComponent();
            _selectedPosition = selectedPosition;
            // The check runs on the argument before it is replaced with an empty DTO below, so a
            // null entry still means add mode.
            _isEdit = addressBook != null;
            if (!_isEdit)
            {
                // Not awaited, so the constructor goes on to Init while the lookup runs; the
                // lookup's writes to the state and city fields and buttons can land after Init's.
                LoadPositionAddress();
            }

            if (addressBook == null)
            {
                addressBook = new AddressBookDto();
            }

            BindingContext = addressBook;
            Init(addressBook);
        }

        private async void LoadPositionAddress()
        {
            var loading = MyLoading.Instance;
            await loading.Show();
            try
            {
                // The service result carries a Status flag and raw ReturnData, which is
                // deserialized from its string form below.
                var address = await App.ServiceManager.AddressByGeoLocationAsync(_selectedPosition.Latitude, _selectedPosition.Longitude);
                if (address.Status)
                {
                    var addressRes = AppUtility.Deserialize<AddressResultStructure>(address.ReturnData.ToString());
                    if (addressRes.address.suburb != null)
                    {
                        TxtAddress.Text = addressRes.address.suburb;
                    }

                    if (addressRes.address.city_district != null)
                    {
                        // Takes the first city whose Name contains the district text, an ordinal,
                        // case-sensitive test; for example district "Abc" matches a city named
                        // "Abc North". If nothing matches, state and city stay unset.
                        var c = (await App.ServiceManager.GetCitiesAsync(null, 11))
                            .Find(m => m.Name.Contains(addressRes.address.city_district));
                        if (c != null)
                        {
                            _selectedCityId = c.id;
                            _selectedStateId = c.StateId;
                            // Reads c.State.Name, so the matched city is expected to come with its
                            // State loaded.
                            BtnState.Text = c.State.Name;
                            BtnCity.Text = c.Name;
                        }
                    }
                }
                else
                {
                    await DisplayAlert("خطا!", "دریافت آدرس از روی نقشه انجام نشد", "تلاش دوباره",
                        "بازگشت");
                }
            }
            catch (Exception e)
            {
                await DisplayAlert("خطا!", "دریافت آدرس از روی نقشه انجام نشد", "تلاش دوباره", "بازگشت");
            }

            // Runs after both the success path and the caught-failure path, so the loading overlay
            // closes either way.
            await loading.Hide();
        }


        /// <summary>
        /// Copies the entry's state and city into the id fields and buttons.
        /// </summary>
        private void Init(AddressBookDto addressBook)
        {
            // Any exception, such as a null City or State, is swallowed. Steps done before the
            // failure stay done: with a null State, _selectedStateId is already set while the
            // buttons and city id are not.
            try
            {
                _selectedStateId = addressBook.City.StateId;
                BtnState.Text = addressBook.City.State.Name;
                _selectedCityId = addressBook.City.id;
                BtnCity.Text = addressBook.City.Name;
            }
            catch (Exception e)
            {
            }
        }

        private async void BtnSaveAddress_OnClicked(object sender, EventArgs e)
        {
            var dialog = AppUtility.GetDialog();
            var loading = MyLoading.Instance;
            // Checks run in this order and stop at the first failure, showing a toast and focusing
            // the matching control.
            if (string.IsNullOrWhiteSpace(TxtTitle.Text))
            {
                dialog.Toast("لطفا عنوان آدرس را وارد کنید");
                TxtTitle.Focus();
                return;
            }

            // Only fails when both names are blank; one of the two is enough.
            if (string.IsNullOrWhiteSpace(TxtFName.Text) && string.IsNullOrWhiteSpace(TxtLName.Text))
            {
                dialog.Toast("لطفا نام یا نام خانوادگی تحویل گیرنده را وارد کنید");
                TxtFName.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(TxtMobile.Text))
            {
                dialog.Toast("لطفا شماره موبایل را وارد کنید");
                TxtMobile.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(TxtPstalCode.Text))
            {
                dialog.Toast("لطفا کد پستی را وارد کنید");
                TxtPstalCode.Focus();
                return;
            }

            // A chosen state alone is not enough; a city id is required, and the service gets only
            // the city.
            if (_selectedCityId == 0)
            {
                dialog.Toast("لطفا استان و شهرستان را انتخاب کنید");
                BtnState.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(TxtAddress.Text))
            {
                dialog.Toast("لطفا آدرس را وارد کنید");
                TxtAddress.Focus();
                return;
            }


            await loading.Show();
            try
            {
                // A fresh DTO is built from the controls rather than from the bound one. The
                // coordinates always come from the position passed to the page, even when editing.
                var addressBook = new AddressBookDto()
                {
                    Address = TxtAddress.Text.Trim(),
                    City = new City { id = _selectedCityId },
                    FName = TxtFName.Text?.Trim(),
                    LName = TxtLName.Text?.Trim(),
                    Lat = _selectedPosition.Latitude,
                    Lng = _selectedPosition.Longitude,
                    Mobil = TxtMobile.Text.Trim(),
                    PostalCode = TxtPstalCode.Text.Trim(),
                    Tel = TxtTel.Text?.Trim(),
                    Title = TxtTitle.Text.Trim(),
                    UserId = AppUtility.MyUser.id
                };

                if (_isEdit)
                {
                    // The edit call takes its Id from the entry originally bound to the page.
                    addressBook.Id = ((AddressBookDto) BindingContext).Id;
                    var resultModify = await App.ServiceManager.EditUserAddressAsync(AppUtility.GetAuthorizeCall(), addressBook);

                    if (resultModify.Status)
                    {
                        dialog.Toast("آدرس با موفقیت ویرایش شد");
                        // Raised only on success, with the newly built DTO as sender and null
                        // event args.
                        BtnSaveClicked?.Invoke(addressBook, null);
                    }
                    else
                    {
                        dialog.Alert("ویرایش آدرس انجام نشد");
                    }
                }
                else
                {
                    var resultAdd = await App.ServiceManager.AddUserAddressAsync(AppUtility.GetAuthorizeCall(), addressBook);
                    if (resultAdd.Status)
                    {
                        dialog.Toast("آدرس با موفقیت ثبت شد");
                        BtnSaveClicked?.Invoke(addressBook, null);
                    }
                    else
                    {
                        dialog.Alert("ثبت آدرس انجام نشد");
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures are only logged here; the user sees no message beyond the overlay
                // closing.
                MyLoading.Instance.LogException(exception, nameof(BtnSaveAddress_OnClicked), nameof(MyAddressPage));
            }
            await loading.Hide();
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void BtnState_OnClicked(object sender, EventArgs e)
        {
            // Subscribes before showing the picker, so the selection message is caught.
            // StateCallBack removes the subscription after the first message.
            MessagingCenter.Subscribe<SelectStatePage, State>(this, "McStateSelected", StateCallBack);
            Navigation.PushModalAsync(new SelectStatePage());
        }

        private void StateCallBack(SelectStatePage arg1, State arg2)
        {
            // A new state clears the city, because cities are picked per state. For example,
            // switching from state 3 to 5 sets the state id to 5 and the city id to 0, so saving
            // is blocked until a city is chosen again.
            if (arg2.id > 0)
            {
                _selectedStateId = arg2.id;
                BtnState.Text = arg2.Name;
                _selectedCityId = 0;
                BtnCity.Text = "شهرستان";
            }
            else
            {
                _selectedStateId = 0;
                BtnState.Text = "استان";
                _selectedCityId = 0;
                BtnCity.Text = "شهرستان";
            }

            MessagingCenter.Unsubscribe<SelectStatePage, State>(this, "McStateSelected");
        }

        private void BtnCity_OnClicked(object sender, EventArgs e)
        {
            var dialog = AppUtility.GetDialog();
            // SelectCityPage is built from the state id, so a state must be chosen first.
            if (_selectedStateId == 0)
            {
                dialog.Toast("لطفا ابتدا استان مورد نظر را انتخاب نمایید");
                return;
            }

            MessagingCenter.Subscribe<SelectCityPage, City>(this, "McCitySelected", CityCallBack);
            Navigation.PushModalAsync(new SelectCityPage(_selectedStateId));
        }

        private void CityCallBack(SelectCityPage arg1, City arg2)
        {
            // An id of zero or less clears the city but keeps the chosen state.
            if (arg2.id > 0)
            {
                _selectedCityId = arg2.id;
                BtnCity.Text = arg2.Name;
            }
            else
            {
                _selectedCityId = 0;
                BtnCity.Text = "شهرستان";
            }

            // Removes the subscription so a later city message doesn't reach this page until the
            // button subscribes again.
            MessagingCenter.Unsubscribe<SelectCityPage, City>(this, "McCitySelected");
        }
    }
}
