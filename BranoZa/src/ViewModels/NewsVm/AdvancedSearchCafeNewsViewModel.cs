/*
 * Runs a news search with the filter given at construction and pages through the results with the
 * base class.
 */
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.NewsSearch;

namespace BranoZa.ViewModels.NewsVm
{
    /// <summary>
    /// The first page is requested from the constructor; later pages come through the base class's
    /// LoadMoreItemsCommand.
    /// </summary>
    public class AdvancedSearchCafeNewsViewModel : AdvancedSearchViewModel<AdvancedSearchCafeNewsDto>
    {
        /// <summary>
        /// One caller object serves every page; only Page and Count change between requests.
        /// </summary>
        private readonly AdvancedSearchCafeNewsCallerDto _advancedSearchCafeNewsCallerDto = new AdvancedSearchCafeNewsCallerDto();

        public AdvancedSearchCafeNewsViewModel(AdvancedSearchCafeNewsFilter advancedCafeNewsFilter)
        {
            _advancedSearchCafeNewsCallerDto.Filter = advancedCafeNewsFilter;
            // The authorization is read once, when the view model is built, and reused for all
            // pages.
            _advancedSearchCafeNewsCallerDto.AuthorizeCall = AppUtility.GetAuthorizeCall();

            // Started without awaiting, so the constructor returns at once and the results appear
            // later in Results.
            _ = GetDataFromServer();
        }

        /// <summary>
        /// The base class's Results under the name that the page binds to.
        /// </summary>
        public ObservableRangeCollection<AdvancedSearchCafeNewsDto> AdvancedSearchCafeNewsCollection => Results;

        protected override Task<ResultValue> Search(int page, int count)
        {
            _advancedSearchCafeNewsCallerDto.Page = page;
            _advancedSearchCafeNewsCallerDto.Count = count;

            return App.ServiceManager.AdvancedSearchCafeNewsAsync(_advancedSearchCafeNewsCallerDto);
        }
    }
}
