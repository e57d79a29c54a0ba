/*
 * Sign-in/sign-up entry page that takes a mobile number, checks it locally, and asks the service
 * whether the number already belongs to a user. A known number closes this page and opens
 * SingInPage modally with that number. An unknown number opens a confirmation popup whose OK
 * button calls LoginRegisterWithMobileAsync; on success it moves to SingInPage as well. The
 * loading overlay and the text of TxtMobileNum are shared between the click handler and the
 * popup's button handlers.
 */
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Login;
using System;
using System.Threading.Tasks;
using Syncfusion.XForms.PopupLayout;
using BranoZa.MyControls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.SingUpIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SingInUpPage
    {
        public SingInUpPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Task.Delay(500);
            // Focus is queued on the main thread so the mobile field receives it after the page
            // has appeared.
            Device.BeginInvokeOnMainThread(() => { TxtMobileNum.Focus(); });
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            // Closing is left to AppUtility, so the back button leaves this page the same way the
            // known-number path does.
            AppUtility.PopPage(this);
        }

        private async void BtnSingInUp_OnClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(TxtMobileNum.Text))
            {
                DependencyService.Get<IToast>().Show("شماره موبایل را وارد کنید", ToastLen.Short);
                return;
            }

            // Only a lower bound is checked: a 10-character entry is rejected, while 11 or more
            // characters pass; the characters themselves are not inspected here.
            if (TxtMobileNum.Text.Length < 11)
            {
                DependencyService.Get<IToast>().Show("شماره موبایل را به صورت صحیح وارد کنید", ToastLen.Short);
                return;
            }

            // This overlay is created once per click and reused later by the popup's OK handler
            // around the registration call.
            MyLoading loading = new MyLoading();
            loading.Show();
            var res = await App.ServiceManager.IsUserValidAsync(TxtMobileNum.Text);
            loading.Dismiss();
            // A null reply is treated as a connection failure and answered with the toast in the
            // else branch.
            if (res != null)
            {
                if (res.Result == true)
                {
                    //نام کاربری موجود می باشد
                    AppUtility.PopPage(this);
                    // Pushed through the main page: this page has just left the modal stack.
                    await Application.Current.MainPage.Navigation.PushModalAsync((new SingInPage(TxtMobileNum.Text)), true);
                }
                else
                {
                    //نام کاربری موجود نمی باشد
                    #region نمایش متن مربوط به عضویت

                    var popupLayout = new SfPopupLayout
                    {
                        PopupView =
                        {
                            AnimationMode = AnimationMode.SlideOnBottom,
                            AutoSizeMode = AutoSizeMode.Height
                        },
                        StaysOpen = true
                    };
                    // Some of these settings are overwritten before showing: AnimationMode ends as
                    // SlideOnLeft and AutoSizeMode is set again to Height.
                    popupLayout.PopupView.ShowCloseButton = true;
                    popupLayout.IsOpen = true;

                    // The template builds the message box when the popup creates its content, so
                    // the number in the message is read from TxtMobileNum at that moment.
                    DataTemplate popupTemplate = new DataTemplate(() =>
                    {
                        StackLayout stack = new StackLayout();

                        MyMsgBoxView myMsgBoxView = new MyMsgBoxView
                        {
                            Message = "شما با شماره " + TxtMobileNum.Text + " وارد شدید",
                            Message2 = "برای ثبت نام مطمئن هستید؟",
                            ButtonOkText = "بلی",
                            ButtonCancelText = "خیر"
                        };
                        myMsgBoxView.ButtonCancelClicked += (o, args) =>
                        {
                            popupLayout.Dismiss();
                        };
                        // OK registers the number and keeps the popup open until the server
                        // answers.
                        myMsgBoxView.ButtonOkClicked += async (o, args) =>
                        {
                            var u = new LoginRegisterWithMobileForApp
                            {
                                Mobile = TxtMobileNum.Text
                            };


                            loading.Show();
                            var registerResult = await App.ServiceManager.LoginRegisterWithMobileAsync(u);
                            loading.Dismiss();
                            // No reply closes the popup with no message to the user.
                            if (registerResult == null)
                            {
                                //خطا در ارتباط با سرور

                                popupLayout.Dismiss();
                            }
                            else
                            {
                                // On success this page leaves the modal stack first, then
                                // SingInPage is pushed through the main page's navigation, and the
                                // popup is dismissed last.
                                if (registerResult.Status)
                                {
                                    await Navigation.PopModalAsync(true);
                                    await Application.Current.MainPage.Navigation.PushModalAsync((new SingInPage(TxtMobileNum.Text)), true);
                                    popupLayout.Dismiss();
                                }
                                else
                                {
                                    popupLayout.Dismiss();

                                    // On failure the server's messages are shown once the popup is
                                    // closed.
                                    AppUtility.Toast(registerResult.Messages);
                                }
                            }
                        };

                        stack.Children.Add(myMsgBoxView);
                        return stack;
                    });

                    // Header and footer are hidden because the message box supplies its own text
                    // and buttons.
                    popupLayout.PopupView.ShowFooter = false;
                    popupLayout.PopupView.ShowHeader = false;
                    popupLayout.PopupView.AnimationMode =AnimationMode.SlideOnLeft;
                    popupLayout.PopupView.AutoSizeMode = AutoSizeMode.Height;
                    popupLayout.PopupView.ContentTemplate = popupTemplate;
                    popupLayout.Show(false);
                    #endregion
                }
            }
            else
            {
                // Reached only when IsUserValidAsync returns null.
                DependencyService.Get<IToast>().Show("خطا در ارتباط با سرور", ToastLen.Short);
            }
        }
    }
}
