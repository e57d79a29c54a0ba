/*
 * Shows one points-to-discount-code item as the page's binding context and lets the user convert
 * it through the service manager. On success a popup shows the server's message, and acting on it
 * closes the page; on failure the message is shown as a toast.
 */
using BranoZa.Library;
using System;
using BranoZa.Models;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Points
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UsePointDetialsPage : Xamarin.Forms.ContentPage
    {
        /// <summary>
        /// Kept so the click handler can send this item's Id to the service.
        /// </summary>
        private readonly CtPointToDiscountCodeView _ctPointToDc;

        public UsePointDetialsPage(CtPointToDiscountCodeView ctPointToDc)
        {
            _ctPointToDc = ctPointToDc;
            InitializeComponent();
            // Set after InitializeComponent so the XAML bindings read the item passed in.
            BindingContext = ctPointToDc;
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private async void BtnUsePoints_OnClicked(object sender, EventArgs e)
        {
            var dialogs = AppUtility.GetDialog();
            var loading = new MyLoading();
            
            var authorize = AppUtility.GetAuthorizeCall();

            loading.Show();

            var response = await App.ServiceManager.AddPointToDcAsync(authorize, _ctPointToDc.Id);

            // Dismissed before any result check, so the loading overlay is cleared on every path,
            // including a null response.
            loading.Dismiss();

            // A null response ends the handler with no message shown.
            if (response == null)
                return;
            if (response.Result)
                new MyPopup
                {
                    HeaderTitle = "تبدیل امتیاز",
                    Message = response.ErrorList,
                    BtnText = "تایید",
                    ShowBtn2 = false,
                    OnAction = (result) =>
                    {
                        // The page closes only once the user acts on the popup.
                        AppUtility.PopPage(this);
                    }
                }.Show();
            else
                dialogs.Toast(response.ErrorList); 

        }
    }
}
