/*
 * Shows a shop's contact fields and amenity flags in text boxes and switches, and sends the edited
 * shop to the server together with a given map position. The constructor stores the position and
 * fills the controls from the shop. The OK handler copies the controls back into that same shop
 * object. It then shows a loading indicator while calling EditShopAsync. On success a popup's
 * action pops the page and raises Result with true.
 */
using System;
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using Mapsui.UI.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Shops.Edit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditMyShopFinalPage : ContentPage
    {
        /// <summary>
        /// Fixed at construction; on save its latitude and longitude replace whatever coordinates
        /// the shop held.
        /// </summary>
        private readonly Position _position;
        /// <summary>
        /// The shop passed to the constructor, changed in place by BtnOk_OnClicked before it is
        /// sent.
        /// </summary>
        private Shop _shop;
        public event EventHandler<bool> Result;


        public EditMyShopFinalPage(Shop shop , Position position)
        {
            _position = position;
            // Must run before LoadShopData, because it creates the Txt and Swh controls that
            // LoadShopData writes to.
            InitializeComponent();
            LoadShopData(shop);
        }

        private void LoadShopData(Shop shop)
        {
            _shop = shop;
            TxtFax.Text = shop.Fax;
            TxtTel.Text = shop.Tel;
            TxtWebSite.Text = shop.WebSite;
            TxtTelegram.Text = shop.Chanel;
            TxtInstagram.Text = shop.Insta;
            TxtEmail.Text = shop.Email;
            TxtMojavez.Text = shop.Javaz;
            TxtKeyWords.Text = shop.MetaTag;
            TxtWorkTimes.Text = shop.WorkTime;
            TxtMobile.Text = shop.Mobile;
            TxtDesc.Text = shop.Content;
            SwhPos.IsOn = GetBoolValHas(shop.Pos);
            SwhOnlineSell.IsOn = GetBoolValHas(shop.OnlineSell);
            SwhWc.IsOn = GetBoolValHas(shop.WC);
            SwhDelivery.IsOn = GetBoolValHas(shop.Courier);
            SwhParking.IsOn = GetBoolValHas(shop.Parking);
        }

        /// <summary>
        /// Only Has.دارد gives true; any other Has value leaves the switch off.
        /// </summary>
        private bool GetBoolValHas(Has has)
        {
            return has == Has.دارد ? true : false;
        }

        private async void BtnOk_OnClicked(object sender, EventArgs e)
        {
            _shop.Mobile = TxtMobile.Text;
            _shop.Tel = TxtTel.Text;
            _shop.Content = TxtDesc.Text;
            _shop.Fax = TxtFax.Text;
            _shop.WebSite = TxtWebSite.Text;
            _shop.Chanel = TxtTelegram.Text;
            _shop.Insta = TxtInstagram.Text;
            _shop.Email = TxtEmail.Text;
            _shop.Javaz = TxtMojavez.Text;
            _shop.WorkTime = TxtWorkTimes.Text;
            // Each switch maps back to either Has.دارد or Has.ندارد, so any other Has value loaded
            // from the shop is replaced on save.
            _shop.Pos = SwhPos.IsOn == true ? Has.دارد : Has.ندارد;
            _shop.OnlineSell = SwhOnlineSell.IsOn == true ? Has.دارد : Has.ندارد;
            _shop.WC = SwhWc.IsOn == true ? Has.دارد : Has.ندارد;
            _shop.Courier = SwhDelivery.IsOn == true ? Has.دارد : Has.ندارد;
            _shop.Parking = SwhParking.IsOn == true ? Has.دارد : Has.ندارد;
            _shop.MetaTag = TxtKeyWords.Text;
            _shop.Lat = _position.Latitude;
            _shop.Long = _position.Longitude;

            var loading = new MyLoading();
            var authorizeCall = AppUtility.GetAuthorizeCall();
            loading.Show();
            var result = await App.ServiceManager.EditShopAsync(authorizeCall, _shop);

            loading.Dismiss();

            // A null result is treated as a server connection failure: a toast is shown and the
            // page stays open with the edits kept.
            if (result == null)
            {
                DependencyService.Get<IToast>().Show("خطا در ارتباط با سرور", ToastLen.Short);
                return;
            }

            if (result.Result)
            {
                new MyPopup
                {
                    HeaderTitle = "درخواست ,ویرایش با موفقیت ثبت شد",
                    BtnText = "تایید",
                    Message = "شغل شما با موفقیت ویرایش شد و پس از تائید در بخش مورد نظر نمایش داده خواهد شد .",
                    OnAction = popupResult =>
                    {
                        // Result fires only after the user confirms the popup and the page has
                        // been popped.
                        AppUtility.PopPage(this);
                        Result?.Invoke(this , true);
                    }
                }.Show();
            }
            else
            {
                // On rejection the server's ErrorList is shown and the page stays open for another
                // try.
                DependencyService.Get<IToast>().Show(result.ErrorList, ToastLen.Short);
            }
        }

        /// <summary>
        /// Cancel and back both leave without raising Result, so subscribers hear only of a
        /// successful edit.
        /// </summary>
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
