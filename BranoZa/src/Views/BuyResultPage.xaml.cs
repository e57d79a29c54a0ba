/*
 * Shows the result of a payment: the constructor starts a call, chosen by BuyResultType, that
 * reports the payment ID to App.ServiceManager while a loading indicator is shown. The returned
 * messages fill up to four labels. Both buttons close the modal page, and one of them also opens
 * order history for a logged-in user.
 */
using System;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Views.MyOrdersHistory;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BuyResultPage : ContentPage
    {
        public BuyResultPage(BuyResultType buyResultType, string ctmId)
        {
            InitializeComponent();
            // This call is not awaited, so the constructor returns once the service call starts
            // and the labels are filled later.
            ControlCtmId(buyResultType, ctmId);
        }

        private async void ControlCtmId(BuyResultType buyResultType, string ctmId)
        {
            MyLoading loading = new MyLoading();
            AuthorizeCall authorizeCall = AppUtility.GetAuthorizeCall();
            // A null ID becomes 0, while a non-numeric ID throws before the indicator appears.
            int id = Convert.ToInt32(ctmId);
            loading.Show();

            ResultValue result;
            if (buyResultType == BuyResultType.Product)
            {
                result = await App.ServiceManager.ProductPayCallBackAsync(authorizeCall, id);
            }
            else
            {
                result = await App.ServiceManager.OrderPayCallBackAsync(authorizeCall, id);
            }

            loading.Dismiss();
            CheckResult(result);
        }

        private void CheckResult(ResultValue result)
        {
            if (result.ResultMessages == null)
                return;

            // Messages map to labels in array order, so with three messages they go to the bottom,
            // top and middle labels, and LblMessageMid2 stays as the XAML defines it.
            Label[] targets = { LblMessageBottom, LblMessageTop, LblMessageMid, LblMessageMid2 };
            for (int index = 0; index < targets.Length && index < result.ResultMessages.Count; index++)
            {
                ShowMessage(targets[index], result.ResultMessages[index]);
            }
        }

        private static void ShowMessage(Label label, ResultMessage message)
        {
            label.Text = message.Message;
            label.TextColor = Color.FromHex(message.Color);
            label.IsVisible = true;
        }

        private void BtnSendOrderFinish_OnClicked(object sender, EventArgs e)
        {
            Navigation.PopModalAsync(true);
        }

        private void BtnSendOrderMyOrders_OnClicked(object sender, EventArgs e)
        {
            // The pop is not awaited, so the push onto the main page's stack starts right away.
            Navigation.PopModalAsync(true);
            if (AppUtility.IsUserLogin())
            {
                Application.Current.MainPage.Navigation.PushAsync(new MyOrdersHistoryPage());
            }
        }
    }
}
