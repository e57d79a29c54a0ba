/*
 * Loads the signed-in user's company legal details into the page's text fields and sends edits of
 * them back to the service. The constructor starts the load without awaiting it. The save handler
 * builds a LegalUserEdit from the same fields, then closes the modal page on success or shows
 * toast messages on failure.
 */
using System;
using Acr.UserDialogs;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditLegalInfoPage : ContentPage
    {
        public EditLegalInfoPage()
        {
            InitializeComponent();
            // LegalInfo is async void, so the constructor returns before the fields are filled;
            // they stay empty until the login call completes.
            LegalInfo();
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private async void LegalInfo()
        {
            var loginValues = AppUtility.GetLoginValues();
            try
            {
                User user = await App.ServiceManager.UserLoginNewAsync(loginValues);
                // A null user, or any exception caught by the empty catch, leaves every field
                // unchanged with no message shown.
                if (user == null)
                    return;

                TxtNationalId.Text = user.NationalID;
                TxtLegalName.Text = user.CompanyName;
                TxtEconomicCode.Text = user.EconomicCode;
                TxtRegisterNo.Text = user.RegistrationNumber;
                TxtTel.Text = user.CompanyTel;

            }
            catch
            {
            }
        }

        private async void BtnSave_OnClicked(object sender, EventArgs e)
        {
            var authCall = AppUtility.GetAuthorizeCall();
            var dialogs = AppUtility.GetDialog();
            // Values are read from the fields as they stand when Save is tapped.
            LegalUserEdit legalUser=new LegalUserEdit()
            {
                EconomicCode = TxtEconomicCode.Text,
                CompanyTel = TxtTel.Text,
                CompanyName = TxtLegalName.Text,
                RegistrationNumber = TxtRegisterNo.Text,
                NationalID = TxtNationalId.Text
            };
            try
            {
                LoginResult result =  await App.ServiceManager.EditUserCompanyAsync(authCall,legalUser);
              
                // On failure the page stays open and the server's ErrorList is shown as a toast.
                if (result.Result)
                {
                    await Navigation.PopModalAsync();
                    return;
                }
                  
                dialogs.Toast(result.ErrorList);
                
            }
            catch
            {
                // Any exception, such as a network failure, shows these two toasts one after the
                // other and keeps the page open.
                dialogs.Toast("خطا در ثبت اطلاعات در سرور");
                dialogs.Toast("اتصال اینترنت خود را چک کنید");
            }
        }
    }
}
