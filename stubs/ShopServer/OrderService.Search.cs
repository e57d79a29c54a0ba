// Stand-in for the shop's order back end: the food-shop part of the search. Food shops are the
// city's shops with a menu; hints match shop names and menu items, results are the matching shops.
using System.ServiceModel;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.OrderSearch;

namespace BranoZa.ShopServer
{
    public partial class OrderService
    {
        [OperationContract]
        public string GetOrderSearchHint(string str) => Reply(() =>
        {
            var call = Arg<SearchOrderHintCallerDto>(str);
            var shops = State.SearchFoodShops(call.CityId);
            var foods = State.MenuItems.Where(f => ShopState.Has(f.Name, call.Text) && shops.Any(s => s.id == f.ShopId)).ToList();
            var found = shops.Where(s => ShopState.Has(s.Name, call.Text) || foods.Any(f => f.ShopId == s.id)).ToList();
            return new ResultValue
            {
                Status = true,
                ReturnData = new OrderSearchHintDto
                {
                    SearchOrderShops = found.Select(s => new SearchOrderHintShopDto { Id = s.id, Title = s.Name, Image = s.Image }).ToList(),
                    SearchOrderItems = foods.Select(f => new SearchOrderHintItemDto
                        { Id = f.id, ShopId = f.ShopId, ShopTitle = shops.First(s => s.id == f.ShopId).Name, Title = f.Name, Image = f.ImagesList.FirstOrDefault() }).ToList(),
                    SearchOrderCats = State.OrderCats.Where(c => shops.Any(s => s.OrderCatIds.Contains(c.id)) && (found.Any(s => s.OrderCatIds.Contains(c.id)) || ShopState.Has(c.Title, call.Text)))
                        .Select(c => new SearchOrderHintCatDto { Id = c.id, Title = c.Title }).ToList(),
                    NewYourSearch = State.Recent(State.SignIn(call.AuthorizeCall), Part.Order),
                    MostSearch = State.Most(Part.Order)
                }
            };
        });

        [OperationContract]
        public string DeleteOrderSearchHint(string str) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return new ResultValue { Messages = SignInFirst };
            State.ForgetSearches(user, Part.Order);
            return new ResultValue { Status = true };
        });

        /// <summary>
        /// The city's food shops whose name or a menu item has the text, or of the category.
        /// </summary>
        [OperationContract]
        public string AdvancedSearchOrders(string str) => Reply(() =>
        {
            var call = Arg<AdvancedSearchOrdersCallerDto>(str);
            var filter = call.Filter ?? new AdvancedSearchOrdersFilter();
            State.Searched(State.SignIn(call.AuthorizeCall), Part.Order, filter.Title);
            var rows = State.SearchFoodShops(filter.CityId).Where(s => (string.IsNullOrWhiteSpace(filter.Title) || ShopState.Has(s.Name, filter.Title)
                    || State.MenuItems.Any(f => f.ShopId == s.id && ShopState.Has(f.Name, filter.Title)))
                && (filter.CatId == null || s.OrderCatIds.Contains(filter.CatId.Value)));
            return new ResultValue
            {
                Status = true,
                ReturnData = ShopState.Paged(rows.Select(s => new AdvancedSearchOrdersDto { Id = s.id, Title = s.Name, Address = s.Address, Tel = s.Tel, Point = (int)s.Rate, Image = s.OrderImage ?? s.Image }).ToList(), call.Page, call.Count)
            };
        });
    }
}
