/*
 * Registers a new user for the given mobile number: the page binds its fields to a User, and the
 * sign-up button sends that User to the service manager. A loading indicator covers the call. On
 * success, a modal RegisterNumberPage opens with the mobile and password; on failure or an
 * exception, a toast is shown.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.Views.SingUpIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SingUpPage : ContentPage
    {
        private string _mobile;
        private readonly User _user = new User();

        public SingUpPage(string mobile)
        {
            InitializeComponent();
            _mobile = mobile;
            _user.Mobil = mobile;
            // Binding to _user lets the XAML fields fill the same object that registration sends.
            this.BindingContext = _user;
        }

        private async void SingUp()
        {
            // The device identifier is read at submit time and replaces any earlier Imei list.
            _user.Imei = new List<string> { DependencyService.Get<Interface.IDevice>().GetIdentifier() };
            var load = new MyLoading();
            load.Show();
            try
            {
                var result = await App.ServiceManager.RegisterUserAsync(_user);
                if (result.Result)
                {
                    await Navigation.PushModalAsync(new RegisterNumberPage(_user.Mobil, _user.Password));

                }
                else
                    AppUtility.Toast(result.ErrorList);
            }
            catch
            {
                AppUtility.Toast("خطا در ارتباط با سرور");
            }
            finally
            {
                // Runs after success, failure or an exception, so the loading overlay closes in
                // every case.
                load.Dismiss();
            }
        }

        private void BtnSingUp_OnClicked(object sender, EventArgs e)
        {
            SingUp();
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
