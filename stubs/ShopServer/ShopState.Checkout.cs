// Stand-in for the shop's back end: the product checkout (users' addresses, discount codes, the
// shipping rates, the factors that buys create) and how a basket is priced.
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.AddressBook;

namespace BranoZa.ShopServer
{
    /// <summary>
    /// A discount code: Percent off the basket's net sum, at most MaxAmount; good for one buy.
    /// </summary>
    public class DiscountCode
    {
        public string Code { get; set; }
        public int Percent { get; set; }
        public int MaxAmount { get; set; }
        public bool Used { get; set; }
    }

    /// <summary>
    /// A product buy: the priced basket it was made from. Paid only when the bank (a test) says so.
    /// </summary>
    public class ProductFactor
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public DateTime Date { get; set; }
        public ProductBasket Basket { get; set; }
        public bool Paid { get; set; }
    }

    public partial class ShopState
    {
        public List<AddressBookDto> Addresses { get; set; } = new List<AddressBookDto>();
        public List<DiscountCode> DiscountCodes { get; set; } = new List<DiscountCode>();
        /// <summary>
        /// Shipping per send type: a base price and a price per started kilogram.
        /// </summary>
        public Dictionary<Send, int[]> SendPrices { get; set; } = new Dictionary<Send, int[]>();
        public List<ProductFactor> ProductFactors { get; set; } = new List<ProductFactor>();

        /// <summary>
        /// The address with its city and the city's state, as the app shows it.
        /// </summary>
        public AddressBookDto WithCity(AddressBookDto address)
        {
            var copy = CloneHelper.Clone(address);
            copy.City = CityWithState(address.City?.id ?? 0);
            return copy;
        }

        public DiscountCode FindCode(string code) => string.IsNullOrWhiteSpace(code) ? null
            : DiscountCodes.FirstOrDefault(c => string.Equals(c.Code, code.Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// The basket's lines filled from the catalog (lines of unknown products dropped) and its
        /// totals: SumPrice before the products' discounts, SpDiscount those discounts, Discount the
        /// code's share of what is left (an unknown or used code counts nothing), SendPrice by the
        /// send type and the weight.
        /// </summary>
        public ProductBasket Priced(ProductBasket basket)
        {
            var lines = new List<ProductBasketDetailesView>();
            foreach (var line in basket.ProductBasketDetailesView ?? new List<ProductBasketDetailesView>())
            {
                var p = CatalogProduct(line.Id);
                if (p == null || line.Count <= 0) continue;
                var items = line.ItemId ?? new List<int>();
                var (gross, net) = UnitPrice(p, line.ShopId, items);
                var seller = Sellers(p).FirstOrDefault(s => s.ShopId == line.ShopId);
                lines.Add(new ProductBasketDetailesView
                {
                    Id = p.id, ShopId = line.ShopId, ItemId = items, Count = line.Count, Title = p.Title,
                    Item = CatalogItems.Where(i => i.ProductId == p.id && items.Contains(i.Id)).Select(i => i.PropertyItemPersianTitle).ToList(),
                    ShopName = CatalogSellers.FirstOrDefault(s => s.ShopId == line.ShopId)?.ShopName,
                    Point = (seller?.CtPoint ?? p.CtPoint) * line.Count, Weight = p.Weight * line.Count, Image = p.ImagesList.FirstOrDefault(),
                    Fie = net, Price = net * line.Count, FieWithoutOff = gross, PriceWithoutOff = gross * line.Count,
                    Min = p.MinOrder, Max = p.MaxOrder, Post = p.Post, Quick = p.Quick, Normal = p.Normal, Express = p.Express
                });
            }
            basket.ProductBasketDetailesView = lines;
            basket.SumPrice = lines.Sum(l => l.PriceWithoutOff);
            basket.SpDiscount = basket.SumPrice - lines.Sum(l => l.Price);
            var code = FindCode(basket.DiscountCode);
            basket.Discount = code == null || code.Used ? 0 : (int)Math.Min((long)(basket.SumPrice - basket.SpDiscount) * code.Percent / 100, code.MaxAmount);
            var rate = SendPrices.TryGetValue(basket.SendType, out var r) ? r : new[] { 0, 0 };
            basket.SendPrice = lines.Count == 0 ? 0 : rate[0] + rate[1] * ((lines.Sum(l => l.Weight) + 999) / 1000);
            basket.User = null;
            return basket;
        }
    }
}
