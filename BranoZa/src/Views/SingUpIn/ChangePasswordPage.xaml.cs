/*
 * Lets the user set a new password entered twice. A button click checks that both entries match,
 * sends the new password to the service with the current authorization, and on success updates the
 * in-memory user and its stored device copy before closing the modal. A null result is treated as
 * a connection failure, and a rejected change shows the server's error list.
 */
using System;
using Acr.UserDialogs;
using BranoZa.Library;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.SingUpIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePasswordPage : ContentPage
    {
        public ChangePasswordPage()
        {
            InitializeComponent();
        }

        private async void BtnChangePass_OnClicked(object sender, EventArgs e)
        {
            var dialogs = AppUtility.GetDialog();
            // Exact string comparison, so two empty entries also pass and are sent.
            if (TxtPass.Text != TxtPassRep.Text)
            {
                dialogs.Toast("رمز جدید و تکرار رمز مطابقت ندارد");
                return;
            }
            var loading = new MyLoading();
            loading.Show();
            var authorizeCall = AppUtility.GetAuthorizeCall();
            var result = await App.ServiceManager.ChangePasswordAsync(authorizeCall, TxtPass.Text);
            // The loader is dismissed before the result is inspected, so it closes whichever
            // branch follows.
            loading.Dismiss();
            if (result == null)
            {
                dialogs.Toast("خطا در ارتباط با سرور");
                return;
            }
            if (result.Result)
            {
                // The user keeps the encrypted form, set before saving so the device copy holds
                // the new value.
                AppUtility.MyUser.Password = AppUtility.Encrypt(TxtPass.Text);
                AppUtility.StoreInDevice("MyUser", AppUtility.GetAppUser(AppUtility.MyUser));
                dialogs.Toast("رمز عبور شما با موفقیت تغییر یافت");
                await Navigation.PopModalAsync();
            }
            else
            {
                dialogs.Toast(result.ErrorList);
            }
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
