/*
 * Signs in the user for a mobile number supplied by the caller, using a password or a code that
 * can also be filled in automatically when an SMS-received event is published. Tapping sign-in
 * rejects a blank field, and otherwise Login sends the mobile and password to the service. On
 * success it stores the returned user on the device and in AppUtility.MyUser, then pops the page.
 * Requesting an OTP starts a one-second countdown that keeps the send button disabled until it
 * reaches zero, and asks a platform service to listen for the incoming SMS.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Login;
using BranoZa.MyControls;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.SingUpIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SingInPage
    {
        /// <summary>
        /// Mobile number from the constructor, used as the user name in Login, in the OTP request
        /// and for the forgot-password page.
        /// </summary>
        private readonly string _mobile;
        public SingInPage(string mobile)
        {
            InitializeComponent();
            LblErrorMessage.IsVisible = false;
            _mobile = mobile;
            // Each published SMS code overwrites the password field, so the user can sign in with
            // it without typing.
            Utilities.Subscribe<string>(this, Events.SmsRecieved, code =>
            {
                TxtPass.Text = code;
            });

        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Focus is requested half a second after the page appears, and is posted to the main
            // thread.
            await Task.Delay(500);
            Device.BeginInvokeOnMainThread(() => { TxtPass.Focus(); });
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }


        private void BtnSingIn_OnClicked(object sender, EventArgs e)
        {
            var dialog = AppUtility.GetDialog();

            // Blank or whitespace-only input stops here with a toast and the error label, and the
            // service is not called.
            if (string.IsNullOrWhiteSpace(TxtPass.Text))
            {
                dialog.Toast("رمز عبور را وارد کنید");
                LblErrorMessage.IsVisible = true;
                return;
            }

            LblErrorMessage.IsVisible = false;

            Login();
        }


        private async void Login()
        {
            var loading = new MyLoading();
            var loginData = new LoginValues { UserName = _mobile, Password = TxtPass.Text };
            loading.Show();

            var result = await App.ServiceManager.GetAccessUserAsync(loginData);


            loading.Dismiss();


            // A null result shows only the error label, with no toast.
            if (result != null)
            {
                if (result.Status)
                {
                    // A success status without user data is treated as a message-only answer: the
                    // message is toasted and the page stays open.
                    if (result.ReturnData == null)
                    {
                        AppUtility.Toast(result.Messages,TimeSpan.FromSeconds(3));
                        return;
                    }

                    // The stored user carries the encrypted form of the typed password and this
                    // page's mobile before it is converted by GetAppUser and saved under the
                    // "MyUser" key.
                    result.ReturnData.Password = AppUtility.Encrypt(TxtPass.Text);
                    result.ReturnData.Mobil = _mobile;
                    AppUtility.StoreInDevice("MyUser", AppUtility.GetAppUser(result.ReturnData));

                    AppUtility.MyUser = result.ReturnData;


                    AppUtility.PopPage(this); //pop cuerent page

                }
                else
                {
                    AppUtility.Toast(result.Messages, TimeSpan.FromSeconds(3)); //show error message.
                    LblErrorMessage.IsVisible = true;
                }





            }
            else
                LblErrorMessage.IsVisible = true;

        }


        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {

            await Navigation.PushModalAsync(new ForgotPassPage(_mobile));


        }



        private void BtnShowPass_OnClicked(object sender, EventArgs e)
        {
            // Acts only when the button image is a FontImageSource, toggling whether the password
            // is hidden and swapping the glyph to match.
            if (!(BtnShowPass.Source is FontImageSource fontImageSource)) return;

            if (TxtPass.IsPassword)
            {
                TxtPass.IsPassword = false;

                fontImageSource.Glyph = ((char)0xF06E).ToString();
            }
            else
            {
                TxtPass.IsPassword = true;

                fontImageSource.Glyph = ((char)0xF070).ToString();
            }


        }


        private async void BtnSendOtp_OnClicked(object sender, EventArgs e)
        {

            var loading = new MyLoading();
            var loginData = new LoginRegisterWithMobile()
            {
                Mobile=_mobile
            };


            // ConfirmCode is treated as minutes, so a value of 2 gives 120 seconds.
            var countSeconds = AppUtility.AppSetting.ConfirmCode * 60;
            loading.Show();

            var result = await App.ServiceManager.SendOtpAsync(loginData);

            loading.Dismiss();
            if (result != null)
            {
                if (result.Status)
                {
                    // این جا شروع زمان می شود
                    Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                    {
                        // The count is decremented before it is shown, so from 120 the label first
                        // reads 119. At 0, Convert.ToBoolean yields false, which re-enables the
                        // button, hides the label and stops the timer by returning false.
                        LblCountdown.Text = (--countSeconds).ToString();

                        var toBoolean = Convert.ToBoolean(countSeconds);

                        BtnSendOtp.IsEnabled = !toBoolean;
                        LblCountdown.IsVisible = toBoolean;
                        return toBoolean;
                    });

                    // If no platform implementation is registered, no SMS listener is started.
                    DependencyService.Get<IListenToSmsRetriever>()?.ListenToMessageRetriever();

                }
                // The server's messages are toasted whether the status is success or failure.
                AppUtility.Toast(result.Messages, TimeSpan.FromSeconds(3));
            }
            else

                AppUtility.Toast("خطا در ارتباط با سرور");
        }
    }
}
