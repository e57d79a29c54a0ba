using System;
using System.Collections.Generic;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.About;
using Mapsui.UI.Forms;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Shops
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShopRegisterFinalPage : ContentPage
    {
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
        /// Raised with true once the shop has been stored.
        /// </summary>
        public event EventHandler<bool> Result;
        
        private async void BtnOk_OnClicked(object sender, EventArgs e)
        {
            // Nation and district codes are always stored as empty strings, and province and city
            // codes stay empty when no city was entered.
            var nationCode = "";
            var provinceCode = "";
            var cityCode = "";
            var districtCode = "";
            
            if (!string.IsNullOrEmpty(TxtCity.Text))
            {
                var province = Provinces.ProvinceList.Find(c => c.Title.Equals(TxtCity.Text));
                provinceCode = province.Code;
                cityCode = province.City.Find(c => c.Title.Equals(TxtCity.Text)).Code;
            }

            _shop.ProvinceCode = provinceCode;
            _shop.CitityCode = cityCode;
            _shop.NationCode = nationCode;
            _shop.DistrictCode = districtCode;
            
            _shop.Address = TxtAddress.Text;

            _shop.Latitude = _position.Latitude;
            _shop.Longitude = _position.Longitude;


            // Buttons stay disabled while the request is pending so the shop cannot be sent twice
            // or the page left mid-request.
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
            _shop.Instagram = TxtInstagram.Text;
            _shop.Telegram = TxtTelegram.Text;
            _shop.Mail = TxtEmail.Text;
            _shop.Products = TxtKeyWords.Text;
            _shop.KeyWords = TxtKeyWords.Text;

            _shop.Mojavez = TxtMojavez.Text;
            _shop.WorkTimes = TxtWorkTimes.Text;
            _shop.HasParking = SwhParking.IsOn;
            _shop.HasWc = SwhWc.IsOn;
            _shop.HasPos = SwhPos.IsOn;
            _shop.OnlineSell = SwhOnlineSell.IsOn;
            _shop.Delivery = SwhDelivery.IsOn;
            _shop.Description = TxtDesc.Text;

            
            // Runs only after every form value has been copied onto the shop, so the server
            // receives the edited fields together with the chosen category ids.
            var res = await ApiHelper.ShopInsert(MainActivity.Person.UserName,MainActivity.Person.Password, _shop, _catList);
            if (res)
            {
                // Listeners hear only about success; a failed insert raises nothing, so they must
                // not wait for a false result.
                Result?.Invoke(this, true);
                // Four pops close this page and the earlier registration pages beneath it, so the
                // whole wizard closes on success.
                AppUtility.PopPage(this);
                AppUtility.PopPage(this);
                AppUtility.PopPage(this);
                AppUtility.PopPage(this);
            }

            // Controls are restored whatever the result, so a failed insert leaves the form ready
            // to be sent again.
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
