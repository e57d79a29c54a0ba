/*
 * Pages through the news of one category, with the base class fetching each page through GetPage.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.CafeNews;

namespace BranoZa.ViewModels.NewsVm
{
    /// <summary>
    /// News of a category, page by page, optionally limited to a city and its state.
    /// </summary>
    public class CafeNewsListViewModel : PagedListViewModel<CafeNews>
    {
        private readonly Search _search;

        /// <summary>
        /// A null city leaves both City and State null, so only the category limits the search.
        /// </summary>
        public CafeNewsListViewModel(int? catId, City city)
            : this(new Search { Id = catId, City = city?.id, State = city?.StateId, Part = Part.CafeNews })
        {
        }

        public CafeNewsListViewModel(Search search) : base(true)
        {
            _search = search;

            // The first page is requested as soon as the view model is built.
            LoadFirstPage();
        }

        public ObservableRangeCollection<CafeNews> CafeNewsCollection => Rows;

        protected override Task<List<CafeNews>> GetPage(int page, int count)
        {
            // The same Search object is reused; each request overwrites Page and Count.
            _search.Page = page;
            _search.Count = count;

            return App.ServiceManager.SearchPartAsync<CafeNews>(_search);
        }
    }
}
