/*
 * Shows the user's own product comments as a paged list and opens a modal form for rewriting one.
 * The base class fetches pages through GetPage and appends them to Rows, which is exposed as
 * MyCommentProductCollection. The command copies the comment's title, image and shop name into the
 * AwaitingCommentView handed to the form.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Paging;
using BranoZa.Models.ProductComments;
using BranoZa.Views.Comment.Product;
using Xamarin.Forms;

namespace BranoZa.ViewModels.ProductComments
{
    public class ProductsCommentListViewModel : PagedListViewModel<MyCommentProductView>
    {
        public ProductsCommentListViewModel()
        {
            // Starts loading page 1 with 20 rows without awaiting it. The command below is set
            // while that load may still be running.
            LoadFirstPage();
            SendUpdateComment = new Command<MyCommentProductView>(comment =>
                Application.Current.MainPage.Navigation.PushModalAsync(new NewProductCommentPage(new AwaitingCommentView
                    { Part = Part.Product, FactorItemId = comment.Id, Title = comment.Title, Image = comment.Image, ShopName = comment.ShopName })));
        }

        public ObservableRangeCollection<MyCommentProductView> MyCommentProductCollection => Rows;

        /// <summary>
        /// Opens the comment's form for its line (the comment's Id) to write it again.
        /// </summary>
        public Command<MyCommentProductView> SendUpdateComment { get; }

        /// <summary>
        /// A null reply yields null, so the base class adds no rows and raises no LoadCompleted.
        /// </summary>
        protected override async Task<List<MyCommentProductView>> GetPage(int page, int count) =>
            (await App.ServiceManager.GetMyProductCommentsAsync(new PagingCallerDto<AuthorizeCall> { Page = page, PageCount = count, ExtraData = AppUtility.GetAuthorizeCall() }))?.Data;
    }
}
