/*
 * Shows the user's orders in five lists by status: awaiting payment, delivered, in process,
 * referred and canceled. The constructor gives each list its own OrderHistoryViewModel for one
 * status. When that view model raises LoadCompleted, the matching handler shows either the list or
 * its no-data placeholder. Detail buttons find an order by the id stored on the button, look it up
 * in that list's FactorCollection and push a details page. Repay buttons send a RePayVal to the
 * service and then either open the returned address in a browser or show the returned message as a
 * toast.
 */
using BranoZa.Views.OnlinePayment;
using System;
using System.Linq;
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.MyModels;
using BranoZa.ViewModels;
using Syncfusion.XForms.Buttons;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.MyOrdersHistory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOrdersHistoryPage:ContentPage
    {
        public MyOrdersHistoryPage()
        {
            InitializeComponent();


            // Each handler is subscribed right after its view model is created. The detail and
            // repay handlers later cast each list's BindingContext back to OrderHistoryViewModel,
            // so assigning a context of another type here would make those casts throw.
            var awaitingPaymentVm = new OrderHistoryViewModel(FactorStatus.AwaitingPayment);
            awaitingPaymentVm.LoadCompleted += AwaitingPaymentVmOnLoadCompleted;
            var deliveredVm =new OrderHistoryViewModel(FactorStatus.Delivered);
            deliveredVm.LoadCompleted += DeliveredVmOnLoadCompleted;
            var inProcessVm = new OrderHistoryViewModel(FactorStatus.InProcess);
            inProcessVm.LoadCompleted += InProcessVmOnLoadCompleted;
            var referredVm = new OrderHistoryViewModel(FactorStatus.Referred);
            referredVm.LoadCompleted += ReferredVmOnLoadCompleted;
            var canceledVm = new OrderHistoryViewModel(FactorStatus.Canceled);
            canceledVm.LoadCompleted += CanceledVmOnLoadCompleted;

            LvAwaitingPaymentFactorList.BindingContext = awaitingPaymentVm;
            LvDeliveredFactorList.BindingContext = deliveredVm;
            LvInProcessFactorList.BindingContext = inProcessVm;
            LvReferredFactorList.BindingContext = referredVm;
            LvCanceledFactorList.BindingContext = canceledVm;
        }

        /// <summary>
        /// Keeps exactly one of the pair visible. For example, a TotalLoadedRowCount of 3 shows the
        /// list and hides SklNoDataCanceled, while 0 or a negative count does the reverse. The next
        /// four handlers repeat this pattern for their own status.
        /// </summary>
        private void CanceledVmOnLoadCompleted(object sender, VmLoadCompleted e)
        {
            if (e.TotalLoadedRowCount > 0)
            {
                LvCanceledFactorList.IsVisible = true;
                SklNoDataCanceled.IsVisible = false;
            }
            else
            {
                LvCanceledFactorList.IsVisible = false;
                SklNoDataCanceled.IsVisible = true;
            }
        }

        /// <summary>
        /// Same toggle for the referred list and its placeholder.
        /// </summary>
        private void ReferredVmOnLoadCompleted(object sender, VmLoadCompleted e)
        {
            if (e.TotalLoadedRowCount > 0)
            {
                LvReferredFactorList.IsVisible = true;
                SklNoDataReferred.IsVisible = false;
            }
            else
            {
                LvReferredFactorList.IsVisible = false;
                SklNoDataReferred.IsVisible = true;
            }
        }

        /// <summary>
        /// Same toggle for the in-process list and its placeholder.
        /// </summary>
        private void InProcessVmOnLoadCompleted(object sender, VmLoadCompleted e)
        {
            if (e.TotalLoadedRowCount > 0)
            {
                LvInProcessFactorList.IsVisible = true;
                SklNoDataInProcess.IsVisible = false;
            }
            else
            {
                LvInProcessFactorList.IsVisible = false;
                SklNoDataInProcess.IsVisible = true;
            }
        }

        /// <summary>
        /// Same toggle for the delivered list and its placeholder.
        /// </summary>
        private void DeliveredVmOnLoadCompleted(object sender, VmLoadCompleted e)
        {
            if (e.TotalLoadedRowCount > 0)
            {
                LvDeliveredFactorList.IsVisible = true;
                SklNoDataDelivered.IsVisible = false;
            }
            else
            {
                LvDeliveredFactorList.IsVisible = false;
                SklNoDataDelivered.IsVisible = true;
            }
        }

        /// <summary>
        /// Same toggle for the awaiting-payment list and its placeholder.
        /// </summary>
        private void AwaitingPaymentVmOnLoadCompleted(object sender, VmLoadCompleted e)
        {
            if (e.TotalLoadedRowCount > 0)
            {
                LvAwaitingPaymentFactorList.IsVisible = true;
                SklNoDataAwaitingPayment.IsVisible = false;
            }
            else
            {
                LvAwaitingPaymentFactorList.IsVisible = false;
                SklNoDataAwaitingPayment.IsVisible = true;
            }
        }




        /// <summary>
        /// Reads the order id from the sender through GetAutomationId and searches only the
        /// awaiting-payment collection for the matching order.
        /// </summary>
        void BtnRePay_OnClicked(object sender, EventArgs e)
        {
            var id = sender.GetAutomationId<int>();

            var vm = (OrderHistoryViewModel)LvAwaitingPaymentFactorList.BindingContext;

            var factor = vm.FactorCollection.FirstOrDefault(x => x.Id == id);

            // If no order matches the id, a new FactorJoinView supplies its default FactorType, so
            // the request is still sent with the id.
            var rePayVal = new RePayVal {Id = id, Part = (factor ?? new FactorJoinView()).FactorType};
            Repay(rePayVal);
        }

        /// <summary>
        /// Works like BtnRePay_OnClicked but searches the in-process collection, so repay buttons
        /// on that list resolve their orders from it.
        /// </summary>
        void BtnRePayInProcess_OnClicked(object sender, EventArgs e)
        {
            var id = sender.GetAutomationId<int>();
            var vm = (OrderHistoryViewModel)LvInProcessFactorList.BindingContext;
            var factor = vm.FactorCollection.FirstOrDefault(x => x.Id == id);
            var rePayVal = new RePayVal { Id = id, Part = (factor ?? new FactorJoinView()).FactorType };
            Repay(rePayVal);
        }

        /// <summary>
        /// Shows the loading overlay for the duration of the server call and dismisses it before
        /// handling the reply.
        /// </summary>
        async void Repay(RePayVal rePayVal)
        {
            var authorizeCall = AppUtility.GetAuthorizeCall();

            var myLoading = new MyLoading();
            myLoading.Show();
            var loginResult = await App.ServiceManager.RePayAsync(authorizeCall, rePayVal);
            myLoading.Dismiss();
            // A null reply is treated as a connection failure and gets a short toast with a fixed
            // message.
            if (loginResult != null)
            {
                // When Result is true, ErrorList carries the payment address. It must be an
                // absolute URI string, otherwise the Uri constructor throws. When Result is false,
                // the same field holds the message shown in a long toast.
                if (loginResult.Result)
                {
                    await AppUtility.Tools.OpenBrowser(new Uri(loginResult.ErrorList));
                }
                else
                {
                    DependencyService.Get<IToast>().Show(loginResult.ErrorList, ToastLen.Long);
                }
            }
            else
            {
                DependencyService.Get<IToast>().Show("خطا در ارتباط با سرور", ToastLen.Short);
            }
        }
        /// <summary>
        /// Unlike the repay handlers, this casts the sender to Button and parses AutomationId with
        /// Convert.ToInt32. A null id becomes 0, and non-numeric text throws FormatException.
        /// </summary>
        void BtnAwaitingPaymentShowDetails_OnClicked(object sender, EventArgs e)
        {
            var button = (Button)sender;
            var factorId = Convert.ToInt32(button.AutomationId);

            var factorViewModel = (OrderHistoryViewModel)LvAwaitingPaymentFactorList.BindingContext;

            var factor =
                factorViewModel.FactorCollection.FirstOrDefault(x => x.Id == factorId);


            // If no order matches the id, factor is null and is passed to the details page as is.
            // The push is animated and is not awaited.
            Navigation.PushAsync(new MyOrderDetailsHistoryPage(factor), true);
        }
        /// <summary>
        /// Same lookup as the awaiting-payment handler, but against the delivered list's view
        /// model.
        /// </summary>
        void BtnDeliveredShowDetails_OnClicked(object sender, EventArgs e)
        {
            var button = (Button)sender;
            var factorId = Convert.ToInt32(button.AutomationId);

            var factorViewModel = (OrderHistoryViewModel)LvDeliveredFactorList.BindingContext;

            var factor =
                factorViewModel.FactorCollection.FirstOrDefault(x => x.Id == factorId);


            Navigation.PushAsync(new MyOrderDetailsHistoryPage(factor), true);
        }

        /// <summary>
        /// Same lookup against the in-process list's view model.
        /// </summary>
        void BtnInProcessShowDetails_OnClicked(object sender, EventArgs e)
        {
            var button = (Button)sender;
            var factorId = Convert.ToInt32(button.AutomationId);

            var factorViewModel = (OrderHistoryViewModel)LvInProcessFactorList.BindingContext;

            var factor =
                factorViewModel.FactorCollection.FirstOrDefault(x => x.Id == factorId);


            Navigation.PushAsync(new MyOrderDetailsHistoryPage(factor), true);
        }

        /// <summary>
        /// Same lookup against the referred list's view model.
        /// </summary>
        void BtnReferredShowDetails_OnClicked(object sender, EventArgs e)
        {
            var button = (Button)sender;
            var factorId = Convert.ToInt32(button.AutomationId);

            var factorViewModel = (OrderHistoryViewModel)LvReferredFactorList.BindingContext;

            var factor =
                factorViewModel.FactorCollection.FirstOrDefault(x => x.Id == factorId);


            Navigation.PushAsync(new MyOrderDetailsHistoryPage(factor), true);
        }
        /// <summary>
        /// Same lookup against the canceled list's view model.
        /// </summary>
        void BtnCanceledShowDetails_OnClicked(object sender, EventArgs e)
        {
            var button = (Button)sender;
            var factorId = Convert.ToInt32(button.AutomationId);

            var factorViewModel = (OrderHistoryViewModel)LvCanceledFactorList.BindingContext;

            var factor =
                factorViewModel.FactorCollection.FirstOrDefault(x => x.Id == factorId);


            Navigation.PushAsync(new MyOrderDetailsHistoryPage(factor), true);
        }

        async void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {

            // A missing, empty or whitespace ChatUrl makes the button do nothing.
            if (!string.IsNullOrWhiteSpace(AppUtility.AppSetting.ChatUrl))
            {
                await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.ChatUrl));
            }
        }

        void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            // Leaves this page through AppUtility.PopPage rather than through Navigation directly.
            AppUtility.PopPage(this);
        }

        void BtnOnlinePay5000_OnClicked(object sender, EventArgs e)
        {
            // Opens the online payment page with the fixed string "5000" as its argument; this
            // push is not awaited.
            Navigation.PushAsync(new OnlinePaymentPage("5000"));
        }
    }
}
