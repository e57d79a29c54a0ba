/*
 * Searches orders with a fixed filter. One caller object holds the filter and the authorization
 * data, and Search writes the page and count onto it before each service call, so every page
 * request reuses the same filter.
 */
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.OrderSearch;

namespace BranoZa.ViewModels.OrderVm
{
    public class AdvancedSearchOrderViewModel : AdvancedSearchViewModel<AdvancedSearchOrdersDto>
    {
        private readonly AdvancedSearchOrdersCallerDto _advancedSearchOrderCallerDto = new AdvancedSearchOrdersCallerDto();

        public AdvancedSearchOrderViewModel(AdvancedSearchOrdersFilter advancedOrderFilter)
        {
            _advancedSearchOrderCallerDto.Filter = advancedOrderFilter;
            _advancedSearchOrderCallerDto.AuthorizeCall = AppUtility.GetAuthorizeCall();

            // The returned task is discarded, so the constructor returns before the first results
            // arrive.
            _ = GetDataFromServer();
        }

        public ObservableRangeCollection<AdvancedSearchOrdersDto> AdvancedSearchOrderCollection => Results;

        protected override Task<ResultValue> Search(int page, int count)
        {
            _advancedSearchOrderCallerDto.Page = page;
            _advancedSearchOrderCallerDto.Count = count;

            return App.ServiceManager.AdvancedSearchOrderAsync(_advancedSearchOrderCallerDto);
        }
    }
}
