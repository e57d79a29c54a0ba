/*
 * Lists the signed-in user's orders (factors) that have one FactorStatus as a paged list. The base
 * class calls GetPage for each page and appends the rows to Rows, which FactorCollection exposes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Paging;

namespace BranoZa.ViewModels
{
    public class OrderHistoryViewModel : PagedListViewModel<FactorJoinView>
    {
        private readonly FactorStatus _factorStatus;

        public OrderHistoryViewModel(FactorStatus factorStatus)
        {
            _factorStatus = factorStatus;

            // The status must be set first, because the load started here reads it in GetPage.
            LoadFirstPage();
        }

        public ObservableRangeCollection<FactorJoinView> FactorCollection => Rows;

        protected override async Task<List<FactorJoinView>> GetPage(int page, int count)
        {
            // Page size goes into both PageCount and Count: 20 per page, as set in the base class.
            var factorJoinCall = new FactorJoinCall
            {
                Page = page,
                PageCount = count,
                Count = count,
                FactorStatus = _factorStatus
            };

            var result = await App.ServiceManager.GetFactorsNewAsync(AppUtility.GetAuthorizeCall(), factorJoinCall);

            // Returning null makes the base class add no rows and raise no LoadCompleted.
            if (result == null || !result.Status) return null;

            return AppUtility.Deserialize<PagingResultDto<List<FactorJoinView>>>(result.ReturnData.ToString()).Data;
        }
    }
}
