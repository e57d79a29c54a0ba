/*
 * Verifies a mobile number with a code sent by the server. The constructor keeps the mobile and
 * password and shows the number in the description label. The confirm button checks the code
 * length, and Register then activates the number through the service manager. On success it signs
 * in with the stored credentials, saves the user on the device and closes the sign-up modals.
 * Tapping the resend link asks the server for a new code, and the back button pops this page.
 */
using System;
using System.Linq;
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.SingUpIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterNumberPage : ContentPage
    {
        /// <summary>
        /// Kept from the constructor so Login can sign in right after activation without asking the
        /// user again.
        /// </summary>
        private readonly string _userMobile;
        private readonly string _userPass;
        public RegisterNumberPage(string mobil, string pass)
        {
            _userMobile = mobil;
            _userPass = pass;
            InitializeComponent();
            // Set after InitializeComponent because LblDesc only exists once the XAML has loaded.
            LblDesc.Text = "ما کد تاییده را به شماره " + mobil + " ارسال کردیم";
        }
        public async void Register(string code)
        {
            var myLoading = new MyLoading();
            myLoading.Show();
            
            // Any exception from the activation call lands in the catch, which closes the loader
            // and shows a connection-error toast.
            try
            {
                var result = await App.ServiceManager.ActiveMobileAsync(_userMobile, code);
                myLoading.Dismiss();
                if (result.Result)
                {
                    DependencyService.Get<IToast>().Show("عضویت باموفقیت انجام شد!", ToastLen.Short);
                    // Login is not awaited, so Register returns before sign-in finishes.
                    Login();
                }
                else
                {
                    DependencyService.Get<IToast>().Show(result.ErrorList, ToastLen.Short);
                }
            }
            catch (Exception)
            {
                myLoading.Dismiss();
                DependencyService.Get<IToast>().Show("لطفا اتصال اینترنت خود را کنترل کنید", ToastLen.Short);
            }
        }
        /// <summary>
        /// If the service returns null, nothing is saved and the page stays open.
        /// </summary>
        private async void Login()
        {
            var loading = new MyLoading();

            var loginValues = new LoginValues
            {
                UserName = _userMobile,
                Password = _userPass
            };

            loading.Show();
            var user = await App.ServiceManager.UserLoginNewAsync(loginValues);
            loading.Dismiss();

            if (user != null)
            {
                // The saved user holds the encrypted local password and the mobile entered at
                // sign-up.
                user.Password = AppUtility.Encrypt(_userPass);
                user.Mobil = _userMobile;
                AppUtility.MyUser = user;

                AppUtility.StoreInDevice("MyUser", AppUtility.GetAppUser(user));

                await Navigation.PopModalAsync();
                // Walks the modal stack from the top down, since Reverse flips its bottom-to-top
                // order. ToList takes a snapshot first so popping does not change the collection
                // being enumerated. Only SingUpPage or SingInUpPage entries are popped.
                foreach (var item in App.Current.MainPage.Navigation.ModalStack.Reverse().ToList())
                {
                    if (item is SingUpPage singUp)
                    {
                        await singUp.Navigation.PopModalAsync();
                    }
                    else if (item is SingInUpPage singIn)
                    {
                        await singIn.Navigation.PopModalAsync();
                    }


                }

            }
        }
        private void BtnSingInUp_OnClicked(object sender, EventArgs e)
        {
            // Null text counts as length 0. A code such as "12345" (5 characters) is rejected,
            // while 6 or more characters pass.
            if((TxtActiveCode.Text?.Length ?? 0)<6)
            {
                DependencyService.Get<IToast>().Show("کد تایید صحیح نیست", ToastLen.Short);
                return;
            }
            Register(TxtActiveCode.Text);
        }
        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            var myLoading = new MyLoading();
            myLoading.Show();
            
            try
            {
                var result = await App.ServiceManager.ReSendActiveMobileAsync(_userMobile);
                myLoading.Dismiss();
                // On success two toasts appear: the fixed resend message, then the server's
                // ErrorList text.
                if (result.Result)
                {
                    DependencyService.Get<IToast>().Show("کد تاییدیه مجددا ارسال شد", ToastLen.Short);
                    DependencyService.Get<IToast>().Show(result.ErrorList, ToastLen.Short);
                }
                else
                {
                    DependencyService.Get<IToast>().Show(result.ErrorList, ToastLen.Short);
                }
            }
            catch (Exception)
            {
                myLoading.Dismiss();
                DependencyService.Get<IToast>().Show("لطفا اتصال اینترنت خود را کنترل کنید", ToastLen.Short);
            }
        }
        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
