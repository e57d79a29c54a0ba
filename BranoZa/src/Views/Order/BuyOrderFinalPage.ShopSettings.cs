/*
 * Fetches the basket shop's settings from the service, then enables or greys out the page's
 * payment and delivery choices to match them. A loading popup covers the awaited call. A null
 * response, a false Result or settings that fail to deserialize all fall back to the
 * internet-check prompt.
 */
using System;
using System.Net.NetworkInformation;
using BranoZa.Library;
using BranoZa.Models;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BranoZa.MyControls;
using Rg.Plugins.Popup.Extensions;
using ZXing;

namespace BranoZa.Views.Order
{
	public partial class BuyOrderFinalPage : ContentPage
    {
        private async void CheckShopSettings()
        {
            var loading = new MyLoading();
            loading.Show();

            var shopId = AppUtility.MyOrderBasket.GetOrdersBasket().ShopId;
            var loginResult = await App.ServiceManager.GetShopSettingAsync(shopId);
            // Dismissed before any check, so the popup closes on the success and failure paths
            // alike.
            loading.Dismiss();
            if (loginResult != null && loginResult.Result)
            {
                // The settings payload is read from the response's ErrorList field.
                var shopSetting = AppUtility.Deserialize<ShopSetting>(loginResult.ErrorList);
                if (shopSetting == null)
                {
                    ShowCheckInternet();
                    return;
                }

                RdoInPlacePay.IsEnabled = shopSetting.CashPay;
                RdoOnlinePay.IsEnabled = shopSetting.OnlinePay;

                // Colours are read back from IsEnabled, so each label always matches its radio
                // button's state.
                LblInPlacePay.TextColor = RdoInPlacePay.IsEnabled ? Color.Black : Color.LightGray;
                LblOnlinePay.TextColor = RdoOnlinePay.IsEnabled ? Color.Black : Color.LightGray;

                RdoNonDelivery.IsEnabled = shopSetting.NonDelivery;
                RdoBelneRixDelivery.IsEnabled = shopSetting.BelnerixDelivery;
                RdoShopDelivery.IsEnabled = shopSetting.ShopDelivery;

                LblNonDelivery.TextColor = RdoNonDelivery.IsEnabled ? Color.Black : Color.LightGray;
                LblBelneRixDelivery.TextColor = RdoBelneRixDelivery.IsEnabled ? Color.Black : Color.LightGray;
                LblShopDelivery.TextColor = RdoShopDelivery.IsEnabled ? Color.Black : Color.LightGray;
            }
            else
            {
                ShowCheckInternet();
            }
        }
    }
}
