/*
 * Collects a mobile number, prefilled by the caller, and asks the service to send a password
 * reminder. The click handler checks the number first, then hands off to the async reset, which
 * toasts the server's reply and closes the modal page.
 */
using BranoZa.Library;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.SingUpIn
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ForgotPassPage : ContentPage
	{
		public ForgotPassPage (string mobile)
		{
			InitializeComponent ();
			TxtMobileNum.Text = mobile;
		}

		void BtnForgotPass_OnClicked(object sender, EventArgs e)
		{
		    // Whitespace-only input counts as empty, so no service call is made.
		    if (string.IsNullOrWhiteSpace(TxtMobileNum.Text))
		    {
		        AppUtility.GetDialog().Toast("شماره موبایل را وارد کنید");
		        return;
		    }
            ResetPass();
        }

		async void ResetPass()
		{
            var dialogs = AppUtility.GetDialog();
            try
            {
                var loading = new MyLoading();
                loading.Show();
                var result = await App.ServiceManager.PasswordReminderAsync(TxtMobileNum.Text);
                loading.Dismiss();
                // The returned error list is shown whatever the outcome, and the page then closes.
                dialogs.Toast(result.ErrorList);
                await Navigation.PopModalAsync();
            }
            catch
            {
                // Any exception from the request or the modal pop ends up here, and the page stays
                // open.
                dialogs.Toast("خطا در ارتباط با سرور");
            }
        }

		void BtnPageBack_OnClicked(object sender, EventArgs e)
		{
			AppUtility.PopPage (this);
		}
	}
}
