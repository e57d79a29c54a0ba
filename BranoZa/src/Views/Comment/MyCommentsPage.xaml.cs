/*
 * Shows the user's product comments, order comments and purchased items still awaiting a comment,
 * each in its own list. The header text is built once in the constructor from app settings as
 * right-to-left HTML. Each time the page appears, it binds new view models to the three lists. The
 * product and order view models raise LoadCompleted, whose handlers switch between the list and a
 * no-data panel. Tapping an awaiting item finds it by the id carried on the tapped control and
 * opens a modal page for writing a product or order comment.
 */
using System;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models.ProductComments;
using BranoZa.ViewModels.OrderComments;
using BranoZa.ViewModels.ProductComments;
using BranoZa.Views.Comment.Order;
using BranoZa.Views.Comment.Product;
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
            // Must follow InitializeComponent, because LblCommentDesc exists only after the XAML
            // is loaded.
            SetCommentDesc();
        }

        private void SetCommentDesc()
        {
            // {0} is filled from LimitCommentDay and {1} from PointPerComment.
            string stringBetween3B = string.Format("با ثبت نظر در مورد کالاهای خریداری شده {0} روز گذشته خود،به دیگر کاربران نمونه مارکت برای تجربه خریدی بهتر کمک کنید و {1} امتیاز دریافت نمایید", AppUtility.AppSetting.LimitCommentDay, AppUtility.AppSetting.PointPerComment);
            LblCommentDesc.Text = $"<p dir=\"rtl\" style=\"text-align:justify\">{stringBetween3B}</p>";
            // Html makes the label render the paragraph markup instead of showing the tags as
            // text.
            LblCommentDesc.TextType = TextType.Html;
        }

        protected override void OnAppearing()
        {
            // New view models replace the earlier bindings on every appearance, and LoadCompleted
            // handlers are attached only to these new instances.
            InitMyProductComments();
            InitMyOrderComments();
            InitAwaitingProductComments();
            base.OnAppearing();
        }

        private void InitAwaitingProductComments()
        {
            AwaitingProductCommentsViewModel awaitingProductCommentsVm = new AwaitingProductCommentsViewModel();
            LvAwaitingProductCommentList.BindingContext = awaitingProductCommentsVm;
        }

        private void InitMyProductComments()
        {
            ProductsCommentListViewModel productsCommentListVm = new ProductsCommentListViewModel();
            productsCommentListVm.LoadCompleted += productsCommentListVm_LoadCompleted;

            LvMyProductCommentList.BindingContext = productsCommentListVm;
        }

        void productsCommentListVm_LoadCompleted(object sender, Models.MyModels.VmLoadCompleted e)
        {
            // For example, 0 loaded rows hides the list and shows SklNoData; 3 rows does the
            // opposite.
            if (e.TotalLoadedRowCount > 0)
            {
                LvMyProductCommentList.IsVisible = true;
                SklNoData.IsVisible = false;
            }
            else
            {
                LvMyProductCommentList.IsVisible = false;
                SklNoData.IsVisible = true;
            }
        }
        
        void InitMyOrderComments()
        {
            OrdersCommentListViewModel ordersCommentListVm = new OrdersCommentListViewModel();
            ordersCommentListVm.LoadCompleted += ordersCommentListVm_LoadCompleted;

            LvMyOrderCommentList.BindingContext = ordersCommentListVm;
        }

        void ordersCommentListVm_LoadCompleted(object sender, Models.MyModels.VmLoadCompleted e)
        {
            // Same toggle as for products, using SklNoDataOrder.
            if (e.TotalLoadedRowCount > 0)
            {
                LvMyOrderCommentList.IsVisible = true;
                SklNoDataOrder.IsVisible = false;
            }
            else
            {
                LvMyOrderCommentList.IsVisible = false;
                SklNoDataOrder.IsVisible = true;
            }
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void CreateNewComment_OnClicked(object sender, EventArgs e)
        {
            // The tapped control's AutomationId holds the row's FactorItemId, read as an int.
            int factorItemId = AppUtility.GetAutomationId<int>(sender);
            var awaitingProductCommentsVm = LvAwaitingProductCommentList.BindingContext as AwaitingProductCommentsViewModel;
            // If the awaiting list has no such view model bound, nothing happens.
            if (awaitingProductCommentsVm == null)
                return;

            // Takes the first row with this FactorItemId; if none matches, no page opens.
            AwaitingCommentView currentItemDataContext = awaitingProductCommentsVm.AwaitingProductCommentsCollection.FirstOrDefault(x => x.FactorItemId == factorItemId);
            if (currentItemDataContext != null)
            {
                // Only Product and Order open a page.
                switch (currentItemDataContext.Part)
                {
                    case Part.Product:
                        // The push is not awaited, so the handler returns before the modal page is
                        // shown.
                        Navigation.PushModalAsync(new NewProductCommentPage(currentItemDataContext));
                        break;
                    case Part.Order:
                        Navigation.PushModalAsync(new NewOrderCommentPage(currentItemDataContext));
                        break;
                }
            }
        }
    }
}
