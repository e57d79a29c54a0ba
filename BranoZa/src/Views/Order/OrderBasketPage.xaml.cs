/*
 * Shows the shopping basket. A new view model is bound to the list, and its load-completed event,
 * carrying a count, switches between the list with a price total and an empty-state panel. The
 * save button checks, in order, that the basket is non-empty, that the user is logged in, and that
 * first name, last name and phone are filled. Only then does it push the final purchase page. Each
 * failed check shows a toast and stops; the last two also open a modal page.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BranoZa.Library;
using BranoZa.ViewModels;
using BranoZa.Views.Profile;
using BranoZa.Views.SingUpIn;

namespace BranoZa.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderBasketPage : ContentPage
    {
        public OrderBasketPage()
        {
            InitializeComponent();
            RefreshBasketList();
        }

        private void RefreshBasketList()
        {
            // Each call builds a fresh view model and rebinds the list to it.
            var orderBasketVm = new OrderBasketViewModel();
            orderBasketVm.LoadCompleted += OrderBasketVm_LoadCompleted;
            LvOrderBasketList.BindingContext = orderBasketVm;
        }

        private void OrderBasketVm_LoadCompleted(object sender, int e)
        {
            // A count of zero or less hides the list and the save button and shows the no-data
            // panel.
            if (e > 0)
            {
                LvOrderBasketList.IsVisible = true;
                SklNoData.IsVisible = false;
                BtnSaveUserInfo.IsVisible = true;
                // The total sums each item's XMabWithOff. For example, 12000 and 3500 give 15500,
                // formatted with no decimals and current-culture group separators.
                var sumPrice = ((OrderBasketViewModel)LvOrderBasketList.BindingContext)
                    .OrderBasketJoinCollection.Sum(x => x.XMabWithOff);
                LblSumPrice.Text = string.Format("{0:N0} تومان", sumPrice).ToPersianString();
            }
            else
            {
                LvOrderBasketList.IsVisible = false;
                SklNoData.IsVisible = true;
                BtnSaveUserInfo.IsVisible = false;
            }
        }

        private async void BtnSave_OnClicked(object sender, EventArgs e)
        {

            if (AppUtility.MyOrderBasket.GetOrderBasketCount() <= 0)
            {
                AppUtility.Toast("سبد خرید شما خالی می باشد");
                return;
            }

            if (!AppUtility.IsUserLogin())
            {
                AppUtility.Toast("لطفا ابتدا وارد پروفایل شوید");
                await Navigation.PushModalAsync(new SingInUpPage() , true);
                return;
            }

            var user = AppUtility.MyUser;
            // True means the profile editor was opened, so the final page is skipped.
            if (await CheckUser(user))
                return;

            await Navigation.PushAsync(new BuyOrderFinalPage(), true);
        }



        /// <summary>
        /// Returns false when all three fields are filled. Otherwise it toasts, opens the profile
        /// editor modally and returns true.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> CheckUser(Models.User user)
        {
            if (!IsUserInfoNotCompleted(user))
                return false;

            AppUtility.GetDialog().Toast("لطفا ابتدا مشخصات خود را تکمیل کنید");
            await Navigation.PushModalAsync(new EditProfilePage(), true);
            return true;
        }

        private bool IsUserInfoNotCompleted(Models.User user)
        {
            return string.IsNullOrEmpty(user.FName) ||
                   string.IsNullOrEmpty(user.LName) ||
                   string.IsNullOrEmpty(user.Tel);
        }

        private async void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {
            // An empty or whitespace chat URL makes this button do nothing.
            if (!string.IsNullOrWhiteSpace(AppUtility.AppSetting.ChatUrl))
                await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.ChatUrl));
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
