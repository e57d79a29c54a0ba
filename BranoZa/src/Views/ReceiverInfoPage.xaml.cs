/*
 * Fills a receiver form with the current user's stored details and lets the user edit them. On
 * save it validates the fields, copies them into the order basket and opens the final order page.
 * The chosen state and city are held in fields, starting from the user's own values, and both must
 * be set before saving succeeds.
 */
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReceiverInfoPage : ContentPage
    {
        /// <summary>
        /// Starts as the user's city and state in FillMyUser; BtnCity_OnClicked and CheckInfo test
        /// these for null.
        /// </summary>
        private City _selectedCity;
        private State _selectedState;

        public ReceiverInfoPage()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since it writes into the controls that the XAML
            // creates.
            FillMyUser();
        }

        private void FillMyUser()
        {
            TxtFName.Text = AppUtility.MyUser.FName;
            TxtLName.Text = AppUtility.MyUser.LName;
            TxtAddress.Text = AppUtility.MyUser.Address;
            TxtMobile.Text = AppUtility.MyUser.Mobil;
            TxtTel.Text = AppUtility.MyUser.Tel;
            BtnState.Text = AppUtility.MyUser.State.Name;
            BtnCity.Text = AppUtility.MyUser.City.Name;
            _selectedState = AppUtility.MyUser.State;
            _selectedCity = AppUtility.MyUser.City;
        }
        #region Evant
        private void BtnState_OnClicked(object sender, EventArgs e)
    {

    }

    private void BtnCity_OnClicked(object sender, EventArgs e)
    {
      // A city can be chosen only once a state is set; without one, a short toast is shown
      // instead.
      if (_selectedState == null)
      {
        DependencyService.Get<IToast>().Show("لطفا ابتدا استان مورد نظر را انتخاب نمایید", ToastLen.Short);
        return;
      }

     
    }
    private void BtnSaveOrderDesc_OnClicked(object sender, EventArgs e)
    {
      // Returns without touching the basket when any required field is missing.
      if (!CheckInfo())
        return;

      // The basket is read, changed and written back with SetOrdersBasket, so the receiver details
      // reach the next page.
      var a = AppUtility.MyOrderBasket.GetOrdersBasket();

      a.Tel = TxtTel.Text ;
      // First and last name are joined with one space, so "A" and "B" become "A B".
      a.FullName = TxtFName.Text + " " + TxtLName.Text;
      a.Address = TxtAddress.Text;
      a.Mobile = TxtMobile.Text;
      // _selectedCity cannot be null here because CheckInfo rejects a null city.
      a.CityId = _selectedCity.id;

      AppUtility.MyOrderBasket.SetOrdersBasket(a);

      Navigation.PushAsync(new OrderFinalPage());
    }
    #endregion

    #region Methodes

    private bool CheckInfo()
        {
            var notify = "تکمیل تمامی موارد فوق الزامی می باشد";
            var action = false;

            // The else-if chain stops at the first empty field, and one message is shown however
            // many fields are missing. Address is not among the checked fields.
            if (string.IsNullOrWhiteSpace(TxtFName.Text))
                action = true;
            else if (string.IsNullOrWhiteSpace(TxtLName.Text))
                action = true;
            else if (string.IsNullOrWhiteSpace(TxtMobile.Text))
                action = true;
            else if (string.IsNullOrWhiteSpace(TxtTel.Text))
                action = true;
            else if (_selectedState == null)
                action = true;
            else if (_selectedCity == null)
                action = true;

            if (action)
            {
                DependencyService.Get<IToast>().Show(notify, ToastLen.Long);
                return false;
            }

            return true;
        }

        #endregion
    }
}
