/*
 * Lists one shop's products in one category, page by page, for ordering. The shop and category ids
 * are set before the first load and go into every search request with the page and count. The base
 * class appends each page to Rows, which is exposed as OrderCollection.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels.OrderVm
{
    public class OrderProductsViewModel : PagedListViewModel<Order>
    {
        private readonly int _shopId;
        private readonly int _catId;

        public OrderProductsViewModel(int shopId, int catId)
        {
            _shopId = shopId;
            _catId = catId;

            LoadFirstPage();
        }

        public ObservableRangeCollection<Order> OrderCollection => Rows;

        protected override async Task<List<Order>> GetPage(int page, int count)
        {
            var search = new ProductOrderSearch
            {
                Shop = _shopId,
                CatId = _catId,
                Page = page,
                Count = count
            };

            // The stored basket goes along so the products come back with the counts already in it.
            var result = await App.ServiceManager.GetOrderAsync(search, AppUtility.MyOrderBasket.GetOrdersBasket());

            // Returning null tells the base class to add no rows for this page and to raise no
            // LoadCompleted.
            if (result == null || !result.Result) return null;

            return AppUtility.Deserialize<List<Order>>(result.ErrorList);
        }
    }
}
