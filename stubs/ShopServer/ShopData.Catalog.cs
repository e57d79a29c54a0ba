// Stand-in for the shop's back end: the catalog operations of ShopData.asmx (categories, product
// lists and pages, amazing offers, slides and their clicks).
using System.ServiceModel;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Amazing;
using BranoZa.Models.Paging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BranoZa.ShopServer
{
    public partial class ShopData
    {
        /// <summary>
        /// The categories under CatId (the top ones when it is null).
        /// </summary>
        [OperationContract]
        public string GetCat(string str) => Reply(() => Arg<CatCall>(str) is var call && call?.IsCafeNews == true ? NewsCats(call) : Cats(call));

        [OperationContract]
        public string GetCatWithCustomImage(string str) => Reply(() => Arg<CatCall>(str) is var call && call?.IsAdviser == true
            ? AdviceCats(call) : new ResultValue { Status = true, ReturnData = Cats(call) });

        /// <summary>
        /// The shop categories when the call asks for them, else the product ones.
        /// </summary>
        private object Cats(CatCall call) => call?.IsShop == true ? ShopCatsOf(call) : SubCats(call?.CatId);

        /// <summary>
        /// The slides of slider group Cat that are on now, in their order.
        /// </summary>
        [OperationContract]
        public string GetSlides(string str) => Reply(() =>
        {
            var call = Arg<ServicesCall>(str);
            return State.Slides.Where(s => s.SliderGroupId == call.Cat && s.isActive && !(s.Start > DateTime.Now) && !(s.End < DateTime.Now))
                .OrderBy(s => s.Sort).Take(call.Count > 0 ? call.Count : 10).ToList();
        });

        /// <summary>
        /// Counts a tap on a slide and prints the count on the console.
        /// </summary>
        [OperationContract]
        public string SliderClickAppCounter(string str) => Reply(() =>
        {
            var id = (int)Arg<JObject>(str)["SliderImageId"];
            State.SlideClicks[id] = State.SlideClicks.GetValueOrDefault(id) + 1;
            Console.WriteLine($"Slide {id} clicks: {State.SlideClicks[id]}");
            return State.SlideClicks[id];
        });

        [OperationContract]
        public string SearchProduct(string str) => Reply(() =>
        {
            var call = Arg<ProductSearch>(str);
            return State.CatalogProducts.Where(p => (string.IsNullOrWhiteSpace(call.Title) || p.Title.Contains(call.Title.Trim()))
                    && State.InCat(call.CatId, p.ProductCatId) && (call.ShopId == null || p.ShopId == call.ShopId))
                .Take(call.Count > 0 ? call.Count.Value : 20).ToList();
        });

        /// <summary>
        /// A page of the products matching the filter (a category takes its sub-categories too), in
        /// the order asked.
        /// </summary>
        [OperationContract]
        public string AdvancedSearchProduct(string str) => Reply(() =>
        {
            var call = Arg<AdvancedSearchProductCallerDto>(str);
            var f = call.Filter ?? new AdvancedProductFilter();
            var rows = State.CatalogProducts.Where(p => (string.IsNullOrWhiteSpace(f.Title) || p.Title.Contains(f.Title.Trim()))
                && State.InCat(f.CatId, p.ProductCatId) && (f.ShopId == null || p.ShopId == f.ShopId)
                && !(p.Money - p.Off < f.MoneyAz) && !(p.Money - p.Off > f.MoneyTa) && !(f.Avaliable && (p.EndInventory || p.EndBuild)));
            State.Searched(State.SignIn(call.AuthorizeCall), Part.Product, f.Title);
            rows = call.ProductSort switch
            {
                AdvancedProductSort.BestSelling => rows.OrderByDescending(p => State.Sold(p.id)),
                AdvancedProductSort.MostVisited => rows.OrderByDescending(p => State.ProductVisits.GetValueOrDefault(p.id)),
                AdvancedProductSort.MostExpensive => rows.OrderByDescending(p => p.Money - p.Off),
                AdvancedProductSort.Cheapest => rows.OrderBy(p => p.Money - p.Off),
                _ => rows.OrderByDescending(p => p.insertDateTime)
            };
            return new ResultValue
            {
                Status = true,
                ReturnData = ShopState.Paged(rows.Select(p => new AdvancedSearchProductDto
                {
                    Id = p.id, Title = p.Title, Image = p.ImagesList.FirstOrDefault(), Point = p.CtPoint, Price = p.Money, Off = p.Off,
                    Fast = p.Quick, Normal = p.Normal, Express = p.Express, Post = p.Post, EndBuild = p.EndBuild, EndInventory = p.EndInventory,
                    ProductStatus = State.Amazing(p) ? ProductStatus.Amazing : p.insertDateTime > DateTime.Now.AddMonths(-1) ? ProductStatus.New : ProductStatus.None
                }).ToList(), call.Page, call.Count)
            };
        });

        /// <summary>
        /// Up to the count asked (as text) of the amazing offers, in random order.
        /// </summary>
        [OperationContract]
        public string GetAmazingRandom(string str) => Reply(() => new ResultValue
        {
            Status = true,
            ReturnData = new AmazingMasterRandomDto
            {
                Title = "شگفت انگیزها",
                AmazingProductNewDtos = Offers(null).OrderBy(_ => Random.Shared.Next()).Take(int.TryParse(Text(str), out var n) ? n : 10).ToList()
            }
        });

        /// <summary>
        /// A page of the amazing offers of a category (all when none), in the order asked.
        /// </summary>
        [OperationContract]
        public string GetAmazingDetail(string str) => Reply(() =>
        {
            var call = Arg<PagingDto<AmazingDetailCallerDto>>(str);
            var offers = Offers(call.ExtraData?.CatId);
            offers = call.ExtraData?.AmazingSort switch
            {
                AmazingSort.BestSelling => offers.OrderByDescending(o => State.Sold(o.ProductId)).ToList(),
                AmazingSort.MaxDiscount => offers.OrderByDescending(o => o.DiscountPercent).ToList(),
                AmazingSort.MinDiscount => offers.OrderBy(o => o.DiscountPercent).ToList(),
                _ => offers.OrderByDescending(o => State.CatalogProduct(o.ProductId).SpAz).ToList()
            };
            return new ResultValue { Status = true, ReturnData = ShopState.Paged(offers, call.Page, call.PageCount) };
        });

        /// <summary>
        /// The product whose id is sent as Cat (null when there is none); each call counts a visit.
        /// </summary>
        [OperationContract]
        public string GetProductWithId(string str) => Reply(() =>
        {
            var product = State.CatalogProduct(Arg<ServicesCall>(str)?.Cat);
            if (product != null) State.ProductVisits[product.id] = State.ProductVisits.GetValueOrDefault(product.id) + 1;
            return product;
        });

        [OperationContract]
        public string GetProductItems(string str) => Reply(() => State.Items(Arg<ServicesCall>(str)?.Cat ?? 0));

        /// <summary>
        /// The shops that sell the product, each with its price for the chosen options (ItemIds).
        /// </summary>
        [OperationContract]
        public string GetProductShop(string str) => Reply(() =>
        {
            var call = Arg<ProductShopCall>(str);
            var product = State.CatalogProduct(call.Product);
            var sellers = product == null ? new List<ProductShopView>() : State.Sellers(product).Select(s =>
            {
                var (gross, net) = State.UnitPrice(product, s.ShopId, call.ItemIds);
                var row = CloneHelper.Clone<ProductShopView>(s);
                (row.Money, row.Off, row.Items) = (gross, gross - net, call.ItemIds ?? new List<int>());
                return row;
            }).ToList();
            return sellers.Count == 0 ? LoginResult(false, "فروشنده ای برای این کالا یافت نشد") : LoginResult(true, JsonConvert.SerializeObject(sellers));
        });

        /// <summary>
        /// One unit's price with the chosen options: Price to pay and, in Off, the price before the
        /// discount, as the product page shows them.
        /// </summary>
        [OperationContract]
        public string GetProductPrice(string str) => Reply(() =>
        {
            var call = Arg<GetPrice>(str);
            var product = State.CatalogProduct(call.Id);
            if (product == null) return null;
            var (gross, net) = State.UnitPrice(product, null, call.List);
            var count = Math.Max(call.Count, 1);
            return new Money { Price = net * count, Off = gross * count };
        });

        /// <summary>
        /// Every property of the product as an HTML table.
        /// </summary>
        [OperationContract]
        public string GetHtmlProductItemsNew(string str) => Reply(() =>
        {
            var product = State.CatalogProduct(Arg<ServicesCall>(str)?.Cat);
            if (product == null) return null;
            var rows = State.Items(product.id).GroupBy(i => i.PropertyPersianTitle)
                .Select(g => $"<tr><td>{g.Key}</td><td>{string.Join("، ", g.Select(i => i.PropertyItemPersianTitle))}</td></tr>");
            return new GetWebView { Title = "مشخصات " + product.Title, Content = "<table>" + string.Concat(rows) + "</table>" };
        });

        /// <summary>
        /// Records that the signed-in user wants to hear when the out-of-stock product is back.
        /// </summary>
        [OperationContract]
        public string LetMeKnow(string str, string str2) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            var product = State.CatalogProduct(int.TryParse(Text(str2), out var id) ? id : 0);
            if (user == null) return LoginResult(false, SignInFirst);
            if (product == null) return LoginResult(false, "کالا یافت نشد");
            if (!product.EndInventory && !product.EndBuild) return LoginResult(false, "این کالا موجود است");
            if (State.LetMeKnows.Any(l => l[0] == user.id && l[1] == id)) return LoginResult(false, "درخواست شما قبلا ثبت شده است");
            State.LetMeKnows.Add(new[] { user.id, id });
            return LoginResult(true, "پس از موجود شدن کالا به شما اطلاع داده می شود");
        });

        [OperationContract]
        public string GetRandomProducts(string str) => Reply(() =>
            State.CatalogProducts.OrderBy(_ => Random.Shared.Next()).Take(Math.Max(Arg<ServicesCall>(str).Count, 1)).ToList());

        /// <summary>
        /// The other products of the category of the product whose id is sent as Cat.
        /// </summary>
        [OperationContract]
        public string GetLikeProducts(string str) => Reply(() =>
        {
            var call = Arg<ServicesCall>(str);
            var product = State.CatalogProduct(call.Cat);
            var parent = State.CatalogCats.FirstOrDefault(c => c.id == product?.ProductCatId)?.ParentId;
            return State.CatalogProducts.Where(p => product != null && p.id != product.id && State.InCat(parent ?? product.ProductCatId, p.ProductCatId))
                .Take(Math.Max(call.Count, 1)).ToList();
        });

        private List<ProductCat> SubCats(int? catId) => State.CatalogCats.Where(c => c.ParentId == catId && c.isActive).OrderBy(c => c.SortCode).ToList();

        private List<AmazingProductNewDto> Offers(int? catId) => State.CatalogProducts.Where(p => State.Amazing(p) && State.InCat(catId, p.ProductCatId))
            .Select(p =>
            {
                var (gross, net) = State.UnitPrice(p, null, null);
                return new AmazingProductNewDto
                {
                    ProductId = p.id, Title = p.Title, ImageUrl = p.ImagesList.FirstOrDefault(), Price = gross, Discount = gross - net,
                    RemainingTime = p.SpTa - DateTime.Now
                };
            }).ToList();
    }
}
