/*
 * Saves the cart items against the user's address, then runs a pre-final cart calculation with a
 * send method chosen from the stored main orgchart type. If either step reports failure,
 * CartHasErrorPage is pushed, but the page still binds OrderFinalPageViewModel and shows the cost
 * list in basket style. Orientation is checked on construction and on every resize.
 */
using BranoZa.Classes;
using BranoZa.Classes.SocketClass;
using BranoZa.Classes.SocketClass.ArzesheKalaClass;
using BranoZa.Classes.SocketClass.DiscountCodeClass;
using BranoZa.Classes.SocketClass.DiscountCodeAndPersonalClass;
using BranoZa.Classes.SocketClass.EasyPayIpgToken;
using BranoZa.Classes.SocketClass.FinallOrderClass;
using BranoZa.Classes.SocketClass.GiftConditionByKalaId;
using BranoZa.Classes.SocketClass.NextGiftCondition;
using BranoZa.Classes.SocketClass.OrgchartsClass;
using BranoZa.Classes.SocketClass.SaveItemsCartForOrder;
using BranoZa.Models;
using BranoZa.MyControls;
using BranoZa.ViewModels;
using Rg.Plugins.Popup.Extensions;
using Syncfusion.XForms.Buttons;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using static BranoZa.Classes.DatabaseClass;

namespace BranoZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderFinalPage : ContentPage
    {
        public OrderFinalPage()
        {
            InitializeComponent();
            // The request uses the user's stored address id and the token, and the city id is
            // fixed at 5.
            RequestAddressItem requestAddressItem = new RequestAddressItem()
            {
                vAhraz_Address = Function.Ahraz_Address,
                vCityId = 5,
                vTokenExpier = Function.TokenKey,
                vfaAddress = ModelUserInfo.select().iAddress_Id
            };

            string vMainOrgchartTypeIdString = XamarinHelpers.Instance.GetValue("vMainOrgchartTypeId");
            int vMainOrgchartTypeId;
            // A missing or empty setting falls back to type 3; any other text must be an integer
            // or int.Parse throws.
            if (string.IsNullOrEmpty(vMainOrgchartTypeIdString))
            {
                vMainOrgchartTypeId = 3;
            }
            else
            {
                vMainOrgchartTypeId = int.Parse(vMainOrgchartTypeIdString);
            }



            // A ReZalt of 0 means the save failed. The error page is pushed without awaiting, so
            // construction carries on.
            if (SaveItemsForOrder(requestAddressItem, Function.InputString).ReZalt == 0)
            {
                var PageChange = new CartHasErrorPage();
                Navigation.PushAsync(PageChange);
            }



            // Type 3 gives send method 3 and type 4 gives 2; any other type leaves 0. For example,
            // an unset setting gives type 3 and so method 3.
            byte vSendMethod = 0;

            if (vMainOrgchartTypeId == 3)
            {
                //فروشگاهی
                vSendMethod = 3;
            }
            else if (vMainOrgchartTypeId == 4)
            {
                //آنلاین
                vSendMethod = 2;
            }



            var resultPreFinalCalc = PreFinalCalCart(vSendMethod, true);

            // Only the first result row is checked, and any value other than 1 counts as failure.
            if (resultPreFinalCalc[0].iReZalt != 1)
            {
                var PageChange = new CartHasErrorPage();
                Navigation.PushAsync(PageChange);
            }

            BindingContext = new OrderFinalPageViewModel();

            MyOrderCostList.emCartCalStyle = CartCalStyle.Basket;

            Function.FindOrientation(() => { return false; });


        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            Function.FindOrientation(() => { return false; });
        }

        /// <summary>
        /// Returns the result of opening the link in the system-preferred browser, with the title
        /// shown and fixed toolbar and control colours.
        /// </summary>
        private async Task<bool> OpenBrowser(Uri uri)
        {
            return await Browser.OpenAsync(uri, new BrowserLaunchOptions
            {
                LaunchMode = BrowserLaunchMode.SystemPreferred,
                TitleMode = BrowserTitleMode.Show,
                PreferredToolbarColor = Color.AliceBlue,
                PreferredControlColor = Color.Violet
            });
        }

    }
}
