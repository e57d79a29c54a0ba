// Stand-in for the shop's back end: the search parts of ShopData (products, business shops, news).
// Hints match the typed text and carry the user's recent and the most searched terms; a result
// search filters by text or category, pages, and records the text as the user's search.
using System.ServiceModel;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.NewsSearch;
using BranoZa.Models.ShopSearch;

namespace BranoZa.ShopServer
{
    public partial class ShopData
    {
        [OperationContract]
        public string GetProductSearchHint(string str) => Reply(() =>
        {
            var call = Arg<SearchProductHintCallerDto>(str);
            var found = State.CatalogProducts.Where(p => ShopState.Has(p.Title, call.Text)).ToList();
            var cats = State.CatalogCats.Where(c => found.Any(p => p.ProductCatId == c.id) || ShopState.Has(c.Title, call.Text));
            return Hint(new ProductSearchHintDto
            {
                SearchProductItems = found.Select(p => new SearchProductHintItemDto { Id = p.id, Title = p.Title, Image = p.ImagesList.FirstOrDefault() }).ToList(),
                SearchProductCats = cats.Select(c => new SearchProductHintCatDto { Id = c.id, Title = c.Title }).ToList(),
                NewYourSearch = State.Recent(State.SignIn(call.AuthorizeCall), Part.Product),
                MostSearch = State.Most(Part.Product)
            });
        });

        [OperationContract]
        public string DeleteProductSearchHint(string str) => Reply(() => ForgetSearches(str, Part.Product));

        [OperationContract]
        public string GetShopSearchHint(string str) => Reply(() =>
        {
            var call = Arg<SearchShopHintCallerDto>(str);
            var inCity = State.Shops.Where(s => s.isActive && s.CityId == call.CityId).ToList();
            var found = inCity.Where(s => ShopState.Has(s.Name, call.Text)).ToList();
            return Hint(new ShopSearchHintDto
            {
                SearchShopItems = found.Select(s => new SearchShopHintItemDto { Id = s.id, Title = s.Name, Image = s.Image }).ToList(),
                SearchShopCats = State.ShopCats.Where(c => inCity.Any(s => s.CatIds.Contains(c.id)) && (found.Any(s => s.CatIds.Contains(c.id)) || ShopState.Has(c.Title, call.Text)))
                    .Select(c => new SearchShopHintCatDto { Id = c.id, Title = c.Title }).ToList(),
                NewYourSearch = State.Recent(State.SignIn(call.AuthorizeCall), Part.Shop),
                MostSearch = State.Most(Part.Shop)
            });
        });

        [OperationContract]
        public string DeleteShopSearchHint(string str) => Reply(() => ForgetSearches(str, Part.Shop));

        [OperationContract]
        public string AdvancedSearchShops(string str) => Reply(() =>
        {
            var call = Arg<AdvancedSearchShopsCallerDto>(str);
            var filter = call.Filter ?? new AdvancedSearchShopsFilter();
            State.Searched(State.SignIn(call.AuthorizeCall), Part.Shop, filter.Title);
            return Hint(ShopState.Paged(State.Shops.Where(s => s.isActive && s.CityId == filter.CityId
                    && (string.IsNullOrWhiteSpace(filter.Title) || ShopState.Has(s.Name, filter.Title)) && State.ShopInCat(s, filter.CatId))
                .Select(s => new AdvancedSearchShopsDto { Id = s.id, Title = s.Name, Address = s.Address, Tel = s.Tel, Point = (int)s.Rate, Image = s.Image })
                .ToList(), call.Page, call.Count));
        });

        [OperationContract]
        public string GetNewsSearchHint(string str) => Reply(() =>
        {
            var call = Arg<SearchNewsHintCallerDto>(str);
            var found = State.News.Where(n => ShopState.Has(n.Title, call.Text)).ToList();
            return Hint(new NewsSearchHintDto
            {
                SearchNewsItems = found.Select(n => new SearchNewsHintItemDto { Id = n.id, Title = n.Title, Image = n.Image }).ToList(),
                SearchNewsCats = State.NewsCats.Where(c => found.Any(n => n.ProductCatId == c.id) || ShopState.Has(c.Title, call.Text))
                    .Select(c => new SearchNewsHintCatDto { Id = c.id, Title = c.Title }).ToList(),
                NewYourSearch = State.Recent(State.SignIn(call.AuthorizeCall), Part.CafeNews),
                MostSearch = State.Most(Part.CafeNews)
            });
        });

        [OperationContract]
        public string DeleteNewsSearchHint(string str) => Reply(() => ForgetSearches(str, Part.CafeNews));

        [OperationContract]
        public string AdvancedSearchCafeNews(string str) => Reply(() =>
        {
            var call = Arg<AdvancedSearchCafeNewsCallerDto>(str);
            var filter = call.Filter ?? new AdvancedSearchCafeNewsFilter();
            var cats = filter.CatId == null ? null : State.NewsCatTree(filter.CatId.Value);
            State.Searched(State.SignIn(call.AuthorizeCall), Part.CafeNews, filter.Title);
            return Hint(ShopState.Paged(State.News.Where(n => (string.IsNullOrWhiteSpace(filter.Title) || ShopState.Has(n.Title, filter.Title))
                    && (cats == null || cats.Contains(n.ProductCatId))).OrderByDescending(n => n.AddTime)
                .Select(n => new AdvancedSearchCafeNewsDto
                {
                    Id = n.id, Title = n.Title, Image = n.Image, Point = n.LikeCount, InsertedDate = n.PersianDate,
                    Author = State.NewsView(n).User is { } u ? u.FName + " " + u.LName : null
                }).ToList(), call.Page, call.Count));
        });

        private static ResultValue Hint(object data) => new ResultValue { Status = true, ReturnData = data };

        private ResultValue ForgetSearches(string str, Part part)
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return new ResultValue { Messages = SignInFirst };
            State.ForgetSearches(user, part);
            return new ResultValue { Status = true };
        }
    }
}
