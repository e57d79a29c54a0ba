/*
 * Shows order history in five list views, each with its own no-data placeholder. The constructor
 * binds the page to an OrderHistoryViewModel from ViewModelLocator and routes the PropertyChanged
 * events of all five lists into one handler, which recomputes every placeholder at once. Each time
 * the page appears, it clears the busy flag, replaces the view model's factor collection and runs
 * the load command again.
 */
using BranoZa.Interfaces;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Ordering;
using BranoZa.Renderers;
using BranoZa.Utils;
using BranoZa.ViewModels;
using FFImageLoading.Forms;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.MyOrdersHistory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOrdersHistoryPage : ContentPage
    {
        /// <summary>
        /// This is the same instance as BindingContext, and OnAppearing uses it to reset the state
        /// and reload.
        /// </summary>
        private readonly OrderHistoryViewModel _viewModel;
       

        public MyOrdersHistoryPage()
        {
            InitializeComponent();
            BindingContext = _viewModel =
                ViewModelLocator.Instance.Resolve<OrderHistoryViewModel>();

            LvAwaitingPaymentFactorList.PropertyChanged += LvFactorList_PropertyChanged;
            LvInProcessFactorList.PropertyChanged += LvFactorList_PropertyChanged;
            LvDeliveredFactorList.PropertyChanged += LvFactorList_PropertyChanged;
            LvReferredFactorList.PropertyChanged += LvFactorList_PropertyChanged;
            LvCanceledFactorList.PropertyChanged += LvFactorList_PropertyChanged;
        }

      

        /// <summary>
        /// A change on any list recomputes all five placeholders, so sender is not inspected. A
        /// placeholder shows only when its list's View is null and its
        /// IsLoadingDependingOnCachedItems is false.
        /// </summary>
        private void LvFactorList_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The property name is matched as a literal string, so every other property change on
            // the lists is ignored.
            if (e.PropertyName == "IsLoadingDependingOnCachedItems")
            {
                SklNoDataAwaitingPayment.IsVisible = LvAwaitingPaymentFactorList.View == null &&
                                                     LvAwaitingPaymentFactorList.IsLoadingDependingOnCachedItems == false;

                SklNoDataInProcess.IsVisible = LvInProcessFactorList.View == null &&
                                               LvInProcessFactorList.IsLoadingDependingOnCachedItems == false;

                SklNoDataDelivered.IsVisible = LvDeliveredFactorList.View == null &&
                                               LvDeliveredFactorList.IsLoadingDependingOnCachedItems == false;

                SklNoDataReferred.IsVisible = LvReferredFactorList.View == null &&
                                              LvReferredFactorList.IsLoadingDependingOnCachedItems == false;

                SklNoDataCanceled.IsVisible = LvCanceledFactorList.View == null &&
                                              LvCanceledFactorList.IsLoadingDependingOnCachedItems == false;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            _viewModel.IsBusy = false;
            // Replacing the collection drops items from an earlier visit before the load command
            // runs again.
            _viewModel.FactorCollection = new ObservableRangeCollection<FactorJoinView>();
            _viewModel.LoadMoreItemsCommand.Execute(null);

        }
    }
}
