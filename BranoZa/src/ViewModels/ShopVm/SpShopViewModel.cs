using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels.ShopVm
{
    /// <summary>
    /// A shop strip of MainPage. Sponsored lists come from the sponsor shops service; the others
    /// are a search of the given part in the given sort order.
    /// </summary>
    public class SpShopViewModel : PagedListViewModel<Shop>
    {
        private readonly int? _catId;
        private readonly Part _part;
        private readonly Sort _sort;
        private readonly bool _isSponsored;

        public SpShopViewModel(int? catId, Part part, Sort sort, bool isSponsored) : base(true)
        {
            _catId = catId;
            _part = part;
            _sort = sort;
            _isSponsored = isSponsored;

            LoadFirstPage();
        }

        public ObservableRangeCollection<Shop> ShopCollection => Rows;

        protected override Task<List<Shop>> GetPage(int page, int count) => _isSponsored
            ? App.ServiceManager.GetSponsorShopsAsync(new ServicesCall { Cat = _catId, Page = page, Count = count })
            : App.ServiceManager.SearchPartAsync<Shop>(new Search { Id = _catId, Part = _part, Sort = _sort, Page = page, Count = count });
    }
}
