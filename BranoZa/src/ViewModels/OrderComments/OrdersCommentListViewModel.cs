/*
 * Shows the signed-in user's own order comments as a paged list and opens a modal comment page for
 * one of them. The base class fetches each page through GetPage and appends its rows to Rows, and
 * MyCommentOrderCollection hands out that same collection for binding.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Paging;
using BranoZa.Models.OrderComments;
using BranoZa.Models.ProductComments;
using BranoZa.Views.Comment.Order;
using Xamarin.Forms;

namespace BranoZa.ViewModels.OrderComments
{
    public class OrdersCommentListViewModel : PagedListViewModel<MyCommentOrderView>
    {
        public OrdersCommentListViewModel()
        {
            // Starts loading page 1 with 20 rows. The load is not awaited, so the constructor
            // returns before any rows arrive.
            LoadFirstPage();
            SendUpdateComment = new Command<MyCommentOrderView>(comment =>
                Application.Current.MainPage.Navigation.PushModalAsync(new NewOrderCommentPage(new AwaitingCommentView { Part = Part.Order, FactorItemId = comment.Id })));
        }

        public ObservableRangeCollection<MyCommentOrderView> MyCommentOrderCollection => Rows;

        /// <summary>
        /// Opens the review of the order (the comment's Id), which shows it as written.
        /// </summary>
        public Command<MyCommentOrderView> SendUpdateComment { get; }

        /// <summary>
        /// A null reply gives null here, so the base class adds no rows and raises no
        /// LoadCompleted.
        /// </summary>
        protected override async Task<List<MyCommentOrderView>> GetPage(int page, int count) =>
            (await App.ServiceManager.GetMyOrderCommentsAsync(new PagingCallerDto<AuthorizeCall> { Page = page, PageCount = count, ExtraData = AppUtility.GetAuthorizeCall() }))?.Data;
    }
}
