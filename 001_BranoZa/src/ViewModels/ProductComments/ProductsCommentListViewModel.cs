using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Paging;
using BranoZa.Models.ProductComments;

namespace BranoZa.ViewModels.ProductComments
{
    public class ProductsCommentListViewModel : PagedListViewModel<MyCommentProductView>
    {
        public ProductsCommentListViewModel()
        {
            LoadFirstPage();
        }

        public ObservableRangeCollection<MyCommentProductView> MyCommentProductCollection => Rows;

        protected override async Task<List<MyCommentProductView>> GetPage(int page, int count) =>
            (await App.ServiceManager.GetMyProductCommentsAsync(new PagingCallerDto<AuthorizeCall> { Page = page, PageCount = count, ExtraData = AppUtility.GetAuthorizeCall() }))?.Data;
    }
}
