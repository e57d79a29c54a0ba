using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels.ShopVm
{
    /// <summary>
    /// Shops of a category, in the given city and its state when one is set, page by page.
    /// </summary>
    public class ShopListViewModel : PagedListViewModel<Shop>
    {
        private readonly int? _catId;
        private readonly City _city;

        public ShopListViewModel(int? catId, City city) : base(true)
        {
            _catId = catId;
            _city = city;

            LoadFirstPage();
        }

        public ObservableRangeCollection<Shop> ShopCollection => Rows;

        protected override Task<List<Shop>> GetPage(int page, int count) =>
            App.ServiceManager.SearchPartAsync<Shop>(new Search { Id = _catId, Part = Part.Shop, City = _city?.id, State = _city?.StateId, Page = page, Count = count });
    }
}
