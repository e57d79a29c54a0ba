// Stand-in for the shop's back end (ShopData.asmx): the food shops of an order category and city that
// SearchPart (ShopData.News.cs) gives for Part.Order.
using System.ServiceModel;
using BranoZa.Models;
using BranoZa.Models.AddressBook;
using BranoZa.Library;

namespace BranoZa.ShopServer
{
    public partial class ShopData
    {
        /// <summary>
        /// A page of the food shops listed in order category Id (all when null) in City (any when
        /// null).
        /// </summary>
        private object OrderShopsPart(Search search) => ShopState.Paged(State.FoodShops
            .Where(s => (search.Id == null || s.OrderCatIds.Contains(search.Id.Value)) && (search.City == null || s.CityId == search.City)).ToList(), search.Page, search.Count).Data;
    }
}
