/*
 * Lists the coupons for one shop, with a no-data panel shown instead when nothing loads. Each
 * refresh binds a new view model for the shop's id to the list, and its load-completed count
 * decides whether the list or the empty panel is visible. Tapping an active coupon or pressing
 * delete changes the basket's coupon, then refreshes the list.
 */
using System;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.ViewModels.OrderVm;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderShopCouponPage : ContentPage
    {
        private readonly Shop _shop;
        public OrderShopCouponPage(Shop shop)
        {
            InitializeComponent();
            _shop = shop;
            LblPageTitle.Text = shop.Title;
            RefreshData();

        }

        private void RefreshData()
        {
            // A new view model is built on every refresh, and only that instance is subscribed to.
            var orderShopCouponVm = new OrderShopCouponViewModel(_shop.id);
            orderShopCouponVm.LoadCompleted += OreOrderShopCouponVm_LoadCompleted;
            LvOrderShopCoupon.BindingContext = orderShopCouponVm;
        }
        private void OreOrderShopCouponVm_LoadCompleted(object sender, Models.MyModels.VmLoadCompleted e)
        {
            // Any positive count shows the list; zero or less shows the empty panel.
            if (e.TotalLoadedRowCount > 0)
            {
                LvOrderShopCoupon.IsVisible = true;
                SklNoData.IsVisible = false;
            }
            else
            {
                LvOrderShopCoupon.IsVisible = false;
                SklNoData.IsVisible = true;
            }
        }

         private async void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(AppUtility.AppSetting.ChatUrl))
                await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.ChatUrl));
        }


        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
        private void LvOrderShopCoupon_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            var c = e.ItemData as OrderCoupon;
            if (c == null) return;
            // Inactive coupons are ignored, leaving the basket unchanged.
            if (c.isActive == false) return;
            AppUtility.MyOrderBasket.SetOrderCoupon(c);
            RefreshData();
        }

        private void BtnDelCoupon_OnClicked(object sender, EventArgs e)
        {
            // Passing null clears the basket's coupon before the list reloads.
            AppUtility.MyOrderBasket.SetOrderCoupon(null);
            RefreshData();
        }
    }
}
