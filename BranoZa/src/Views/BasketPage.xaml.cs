/*
 * Shows the shopping basket by binding an OrderBasketViewModel to LvOrderBasketList, and closes
 * the page when that model reports a load result of zero or less. Spin-control changes update the
 * bound item's count and pass only the difference to AppUtility.MyOrderBasket. A menu action
 * empties the basket after a confirming popup. The main button goes to sign-in or to receiver
 * details, depending on login state.
 */
using System;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.ViewModels;
using BranoZa.Views.SingUpIn;
using Xamarin.Forms;
using SpinButtonAlignment = Syncfusion.SfNumericUpDown.XForms.SpinButtonAlignment;

namespace BranoZa.Views
{
    public partial class BasketPage : ContentPage
    {
        /// <summary>
        /// Static, so its value outlives any single page instance; this file only gives it its
        /// initial empty value.
        /// </summary>
        public static string OrderDesc = "";

        public BasketPage()
        {
            InitializeComponent();
            RefreshBasketList();
        }

        private void RefreshBasketList()
        {
            // A fresh view model is built on every call; each one reloads the list and raises
            // LoadCompleted on its own.
            var orderBasketVm = new OrderBasketViewModel();
            orderBasketVm.LoadCompleted += OrderBasketVm_LoadCompleted;
            LvOrderBasketList.BindingContext = orderBasketVm;
        }

        private void OrderBasketVm_LoadCompleted(object sender, int e)
        {
            // A reported value of zero or less pops this page, so the basket screen does not
            // remain open in that state.
            if (e <= 0) Navigation.PopAsync(true);
        }

        protected override void OnAppearing()
        {
            // Set on each appearance so the label reflects a login made on a page pushed from
            // here.
            BtnHyperCard.Text = AppUtility.IsUserLogin() ? "ثبت آدرس و تکمیل اطلاعات" : "ورود / عضویت و ادامه";
            base.OnAppearing();
        }

        private void SfNumericUpDown_OnValueChanged(object sender, Syncfusion.SfNumericUpDown.XForms.ValueEventArgs e)
        {
            var sfNumeric = (Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown)sender;
            var vm = (OrderBasketViewModel)LvOrderBasketList.BindingContext;

            // The XAML must put the item id into each control's AutomationId; non-numeric text
            // makes Convert.ToInt32 throw.
            var orderId = Convert.ToInt32(sfNumeric.AutomationId);
            var newCount = Convert.ToInt32(e.Value);
            var oldCount = Convert.ToInt32(e.OldValue);
            var item = vm.OrderBasketJoinCollection.FirstOrDefault(x => x.id == orderId);
            if (item == null)
                return;

            // Only the difference is forwarded: going from 2 to 5 adds 3 to the basket.
            if (newCount > oldCount)
            {
                var orderCount = newCount - oldCount;
                item.OrderBasketViewDetails.OrderCount = newCount;
                AppUtility.MyOrderBasket.AddToOrderBasket(vm.OrderBasket.ShopId, item.id,
                    new System.Collections.Generic.List<int>(), orderCount);
            }
            else if (newCount < oldCount)
            {
                var orderCount = oldCount - newCount;
                // The shown count is lowered only while it is above zero.
                if (item.OrderBasketViewDetails.OrderCount > 0)
                    item.OrderBasketViewDetails.OrderCount = newCount;
                AppUtility.MyOrderBasket.RemoveFromOrderBasket(vm.OrderBasket.ShopId, item.id,
                    new System.Collections.Generic.List<int>(), orderCount);
            }

            // Reaching zero rebuilds the view model, which reloads the list and may close the page
            // through LoadCompleted.
            if (newCount == 0)
                RefreshBasketList();
        }

        private void MenuItem_OnClicked(object sender, EventArgs e)
        {
            new MyPopup()
            {
                HeaderTitle = "هشدار",
                Message = "آیا اطمینان دارید که میخواهید سبد خرید خود را خالی کنید؟",
                BtnText = "خیر",
                Btn2Text = "بلی",
                ShowBtn2 = true,
                OnAction = result =>
                {
                    // Only the second button clears the basket and leaves; the first just
                    // dismisses the popup.
                    if (result == MyPopupResult.Button2)
                    {
                        AppUtility.MyOrderBasket.ClearOrderBasket();
                        Navigation.PopAsync(true);
                    }
                }
            }.Show();
        }

        private async void BtnHyperCard_OnClicked(object sender, EventArgs e)
        {
            // Login is checked again at click time rather than trusting the label set in
            // OnAppearing.
            if (!AppUtility.IsUserLogin())
            {
                await Navigation.PushAsync(new SingInUpPage());
            }
            else
            {
                await Navigation.PushAsync(new ReceiverInfoPage());
            }
        }

        private async void ImageButton_OnClicked(object sender, EventArgs e)
        {
             await Navigation.PushAsync(new OrderDescriptionPage());
        }
    }
}
