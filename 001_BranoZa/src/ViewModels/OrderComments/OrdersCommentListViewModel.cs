using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Paging;
using BranoZa.Models.OrderComments;

namespace BranoZa.ViewModels.OrderComments
{
    public class OrdersCommentListViewModel : PagedListViewModel<MyCommentOrderView>
    {
        public OrdersCommentListViewModel()
        {
            LoadFirstPage();
        }

        public ObservableRangeCollection<MyCommentOrderView> MyCommentOrderCollection => Rows;

        protected override async Task<List<MyCommentOrderView>> GetPage(int page, int count) =>
            (await App.ServiceManager.GetMyOrderCommentsAsync(new PagingCallerDto<AuthorizeCall> { Page = page, PageCount = count, ExtraData = AppUtility.GetAuthorizeCall() }))?.Data;
    }
}
