/*
 * Completes a shop registration: the constructor receives the shop built in earlier steps, its
 * category ids and a map position, and the OK handler copies the remaining form fields into that
 * shop before sending it, with the categories, to the service. While the request runs, the buttons
 * are disabled and a progress indicator is shown. On a true result, Result is raised with true and
 * PopPage is called four times. Cancel and back each pop only this page.
 */
using System;
using System.Collections.Generic;
using BranoZa.Library;
using BranoZa.Models;
using Mapsui.UI.Forms;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Shops
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShopRegisterFinalPage : ContentPage
    {
        /// <summary>
        /// The OK handler fills this object in place before it is sent.
        /// </summary>
        private readonly Shop _shop;
        private readonly List<int> _catList;
        private readonly Position _position;

        public ShopRegisterFinalPage(Shop shop, List<int> catList, Position position)
        {
            InitializeComponent();
            _shop = shop;
            _catList = catList;
            _position = position;
        }

        /// <summary>
        /// Raised only with true, after a successful add; failed or null responses raise nothing.
        /// </summary>
        public event EventHandler<bool> Result;
        
        private async void BtnOk_OnClicked(object sender, EventArgs e)
        {
            // The province, city and address come from the first registration step.
            _shop.StateId = _shop.City?.StateId;
            _shop.CityId = _shop.City?.id;

            // The coordinates come from the position passed to the constructor, not from any form
            // field.
            _shop.Lat = _position.Latitude;
            _shop.Long = _position.Longitude;


            // The buttons are disabled before the await so the shop cannot be submitted twice or
            // the page left while the request runs.
            PfOk.IsVisible = true;
            BtnOk.Text = "";
            BtnOk.IsEnabled = false;
            BtnCancel.IsEnabled = false;
            BtnPageBack.IsEnabled = false;
            
            _shop.Marketer = TxtMarketer.Text;
            _shop.Mobile = TxtMobile.Text;
            _shop.Tel = TxtTel.Text;
            _shop.Fax = TxtFax.Text;
            _shop.WebSite = TxtWebSite.Text;
            _shop.Insta = TxtInstagram.Text;
            _shop.Chanel = TxtTelegram.Text;
            _shop.Email = TxtEmail.Text;
            _shop.MetaTag = TxtKeyWords.Text;

            _shop.Javaz = TxtMojavez.Text;
            _shop.WorkTime = TxtWorkTimes.Text;
            // Each switch maps onto the Has enum: IsOn == true picks the first value, anything
            // else the second.
            _shop.Parking = SwhParking.IsOn == true ? Has.دارد : Has.ندارد;
            _shop.WC = SwhWc.IsOn == true ? Has.دارد : Has.ندارد;
            _shop.Pos = SwhPos.IsOn == true ? Has.دارد : Has.ندارد;
            _shop.OnlineSell = SwhOnlineSell.IsOn == true ? Has.دارد : Has.ندارد;
            _shop.Courier = SwhDelivery.IsOn == true ? Has.دارد : Has.ندارد;
            _shop.Content = TxtDesc.Text;

            
            var res = await App.ServiceManager.AddShopAsync(AppUtility.GetAuthorizeCall(), _shop, _catList);
            // Through the null-conditional, a null response counts as a failure.
            if (res?.Result == true)
            {
                Result?.Invoke(this, true);
                AppUtility.PopPage(this);
                AppUtility.PopPage(this);
                AppUtility.PopPage(this);
                AppUtility.PopPage(this);
            }

            // Controls are restored after either outcome, so after a failure the user can edit the
            // fields and press OK again.
            BtnOk.Text = "ثبت";
            BtnCancel.IsEnabled = true;
            BtnOk.IsEnabled = true;
            BtnPageBack.IsEnabled = true;
            PfOk.IsVisible = false;
        }

        private void BtnCancel_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
