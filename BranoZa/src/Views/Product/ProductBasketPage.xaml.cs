/*
 * Shows the shopping basket and leads the user from it to the final purchase page. Each time the
 * page appears it binds a new view model to the list, and that view model's LoadCompleted count
 * switches between the list and an empty-state panel. The checkout button runs three checks in
 * order: the shared basket is not empty, the user is logged in, and the user's profile is
 * complete. It sends the user to sign-in or profile editing when a check fails. Clearing the
 * basket first asks for confirmation in a popup, then leaves the page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.ViewModels.ProductVm;
using BranoZa.Views.Profile;
using BranoZa.Views.SingUpIn;

namespace BranoZa.Views.Product
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductBasketPage
    {
        public ProductBasketPage()
        {
            InitializeComponent();
        }
        protected override void OnAppearing()
        {
            // Each appearance binds a fresh view model instead of reusing the previous one.
            var vm = new ProductBasketViewModel();
            vm.LoadCompleted -= ProductBasketVm_LoadCompleted;
            vm.LoadCompleted += ProductBasketVm_LoadCompleted;
            LvProductBasket.BindingContext = vm;
        }

       

        /// <summary>
        /// The event value is the item count: a positive value shows the list and checkout button,
        /// and zero or a negative value shows the empty panel instead.
        /// </summary>
        private void ProductBasketVm_LoadCompleted(object sender, int e)
        {
            if (e>0)
            {
                LvProductBasket.IsVisible = true;
                SklNoData.IsVisible = false;
                BtnSaveUserInfo.IsVisible = true;
            }
            else
            {
                LvProductBasket.IsVisible = false;
                SklNoData.IsVisible = true;
                BtnSaveUserInfo.IsVisible = false;
            }
        }

        private async void BtnSaveUserInfo_OnClicked(object sender, EventArgs e)
        {
            // The count is read from the shared basket, not the view model, so an empty basket
            // stops checkout even if the button is showing.
            if (AppUtility.MyProductBasket.GetProductBasketCountAll()<=0)
            {
                DependencyService.Get<IToast>().Show("سبد خرید شما خالی می باشد", ToastLen.Short);
            }
            else
            {
                if (!AppUtility.IsUserLogin())
                {
                    DependencyService.Get<IToast>().Show("لطفا ابتدا وارد پروفایل شوید", ToastLen.Short);
                    await Navigation.PushModalAsync(new SingInUpPage(), true);
                }
                else
                {
                    var user = AppUtility.MyUser;
                    // A true result means the user was sent to the profile editor, so checkout
                    // stops here.
                    var check = await CheckUser(user);
                    if (check) return;
                    await Navigation.PushAsync(new BuyProductFinalPage(), true);
                }
            }
        }
        private async Task<bool> CheckUser(Models.User user)
        {
            if (!IsUserInfoNotCompleted(user)) return false;

            AppUtility.GetDialog().Toast("لطفا ابتدا مشخصات خود را تکمیل کنید");
            await Navigation.PushModalAsync(new EditProfilePage());
            return true;
        }

        private bool IsUserInfoNotCompleted(Models.User user)
        {
            // Any of the four fields being null or empty counts as incomplete, while
            // whitespace-only values pass.
            return string.IsNullOrEmpty(user.FName) || string.IsNullOrEmpty(user.LName) ||
                   string.IsNullOrEmpty(user.NCode) || string.IsNullOrEmpty(user.Tel);
        }

        private async void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {
            // An empty or whitespace URL does nothing; a non-empty malformed value makes the Uri
            // constructor throw.
            if (!string.IsNullOrWhiteSpace(AppUtility.AppSetting.ChatUrl))
            {
                var uri = new Uri(AppUtility.AppSetting.ChatUrl);
                await AppUtility.Tools.OpenBrowser(uri);
            }
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void BtnDelAll_OnClicked(object sender, EventArgs e)
        {
            new MyPopup
            {
                HeaderTitle = "درخواست حذف سبد خرید",
                BtnText = "بلی",
                Btn2Text = "خیر",
                Message = "برای حذف سبد خیر مطمئن هستید؟",
                ShowBtn2 = true,
                OnAction = result =>
                {
                    // Only the first popup button confirms; any other result leaves the basket
                    // untouched.
                    if (result != MyPopupResult.Button) return;
                    AppUtility.MyProductBasket.ClearProductBasket();
                    AppUtility.PopPage(this);
                },

            }.Show();
        }
    }
}
