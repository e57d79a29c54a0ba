/*
 * Shows the user's product comments and order comments in two lists, each with its own view model
 * whose load-more command pages that list. The page's binding context is the product view model,
 * while the order list carries a separate one. The back button pops the app's main navigation
 * stack.
 */
using BranoZa.Library;
using BranoZa.ViewModels.OrderComments;
using BranoZa.ViewModels.ProductComments;
using Syncfusion.ListView.XForms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Comment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCommentsPage : ContentPage
    {
        public MyCommentsPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            BindingContext = new ProductsCommentListViewModel();
            LvMyProductCommentList.LoadMoreCommand = ((ProductsCommentListViewModel)BindingContext).LoadMoreItemsCommand;

            // The order list gets its own binding context, so its bindings read order data rather
            // than the page's product view model.
            LvMyOrderCommentList.BindingContext = new OrdersCommentListViewModel();
            LvMyOrderCommentList.LoadMoreCommand = ((OrdersCommentListViewModel)LvMyOrderCommentList.BindingContext).LoadMoreItemsCommand;

            // Runs once while the page is built, so each empty-state panel reflects only the count
            // at that moment.
            if (((ProductsCommentListViewModel)BindingContext).MyCommentProductCollection.Count == 0)
            {
                SklNoData.IsVisible = true;      
            } 

            if (((OrdersCommentListViewModel)LvMyOrderCommentList.BindingContext).MyCommentOrderCollection.Count == 0)
            {
                SklNoDataOrder.IsVisible = true;
            } 
        }

        public void BtnPageBack_OnClicked(object sender, EventArgs x)
        {
            CloseComment();                  
        }

        public void CloseComment()
        {
            // Expects the main page to be a CustomRootPage whose second child is a Grid holding
            // the NavigationPage first; any other layout makes a cast yield null.
            var page = ((Application.Current.MainPage as BranoZa.Controls.CustomRootPage).Children[1] as Grid).Children[0] as NavigationPage;
            page.Navigation.PopAsync();
        }
    }
}
