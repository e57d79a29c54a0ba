/*
 * Builds the comment page and wires its three Syncfusion list views to view-model properties by
 * name. The constructor runs the generated XAML setup first, then the bindings, then gives each
 * comment view model found in the page resources a fresh, empty collection. The binding paths hold
 * only property names, so they resolve against whichever BindingContext each list view receives.
 */
using BranoZa.Extensions;
using BranoZa.Helpers;
using BranoZa.Library;
using BranoZa.Models.Comment;
using BranoZa.Services;
using BranoZa.ViewModels;
using BranoZa.ViewModels.OrderComments;
using BranoZa.ViewModels.ProductComments;
using BranoZa.Views;
using Rg.Plugins.Popup.Services;
using Syncfusion.ListView.XForms;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Comment
{
    public partial class MyCommentsPage : ContentPage
    {
        #region --Constructor and OnAppering

        public MyCommentsPage()
        {
            InitializeComponent();
            SetCommentListBindings();
            // If no resource holds this view model, FirstOrDefault returns a default pair whose
            // Value is null, so the cast gives null and no collection is assigned.
            var viewModelProduct = this.Resources.FirstOrDefault(x => x.Value is ProductsCommentListViewModel).Value as ProductsCommentListViewModel;
            if (viewModelProduct != null)
                viewModelProduct.MyCommentProductCollection = new ObservableRangeCollection<Models.ProductComments.MyCommentProductView>();
            var viewModelOrder = this.Resources.FirstOrDefault(x => x.Value is OrdersCommentListViewModel).Value as OrdersCommentListViewModel;
            if (viewModelOrder != null)
                viewModelOrder.MyCommentOrderCollection = new ObservableRangeCollection<Models.OrderComments.MyCommentOrderView>();
        }

        #endregion

        #region --Bindings

        private void SetCommentListBindings()
        {
            // The awaiting-comments list binds only its items, with no busy indicator or load-more
            // command.
            LvAwaitingProductCommentList.SetBinding(SfListView.ItemsSourceProperty, nameof(AwaitingProductCommentsViewModel.AwaitingProductCommentsCollection));

            LvMyProductCommentList.SetBinding(SfListView.IsBusyProperty, nameof(ProductsCommentListViewModel.IsBusy));
            LvMyProductCommentList.SetBinding(SfListView.ItemsSourceProperty, nameof(ProductsCommentListViewModel.MyCommentProductCollection));
            // The list view calls this command when it asks for more rows.
            LvMyProductCommentList.SetBinding(SfListView.LoadMoreCommandProperty, nameof(ProductsCommentListViewModel.LoadMoreItemsCommand));

            LvMyOrderCommentList.SetBinding(SfListView.IsBusyProperty, nameof(OrdersCommentListViewModel.IsBusy));
            LvMyOrderCommentList.SetBinding(SfListView.ItemsSourceProperty, nameof(OrdersCommentListViewModel.MyCommentOrderCollection));
            // The order list mirrors the product list's busy, items and load-more bindings.
            LvMyOrderCommentList.SetBinding(SfListView.LoadMoreCommandProperty, nameof(OrdersCommentListViewModel.LoadMoreItemsCommand));
        }

        #endregion
    }
}
