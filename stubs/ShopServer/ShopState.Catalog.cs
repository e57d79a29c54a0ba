// Stand-in for the shop's back end: the product catalog (categories, products with their options,
// the shops that sell them, amazing offers as products with SpOffer, slides) and its price rules.
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Paging;

namespace BranoZa.ShopServer
{
    /// <summary>
    /// An option or property row of a product: selectable when its property has more than one row.
    /// </summary>
    public class CatalogItem : ProductItemsModel
    {
        public int ProductId { get; set; }
    }

    /// <summary>
    /// A shop's offer of a product: its own Money and Off before the options' additions.
    /// </summary>
    public class CatalogSeller : ProductShopView
    {
        public int ProductId { get; set; }
    }

    public partial class ShopState
    {
        public List<ProductCat> CatalogCats { get; set; } = new List<ProductCat>();
        public List<Product> CatalogProducts { get; set; } = new List<Product>();
        public List<CatalogItem> CatalogItems { get; set; } = new List<CatalogItem>();
        public List<CatalogSeller> CatalogSellers { get; set; } = new List<CatalogSeller>();
        public List<SliderImage> Slides { get; set; } = new List<SliderImage>();
        public Dictionary<int, int> SlideClicks { get; set; } = new Dictionary<int, int>();
        public Dictionary<int, int> ProductVisits { get; set; } = new Dictionary<int, int>();
        public List<int[]> LetMeKnows { get; set; } = new List<int[]>();

        public Product CatalogProduct(int? id) => CatalogProducts.FirstOrDefault(p => p.id == id);

        /// <summary>
        /// Whether the category is catId or lies under it; a null catId takes every category.
        /// </summary>
        public bool InCat(int? catId, int cat)
        {
            for (int? c = cat; c != null; c = CatalogCats.FirstOrDefault(x => x.id == c)?.ParentId)
                if (catId == null || c == catId) return true;
            return false;
        }

        /// <summary>
        /// The product's rows, each with Count = the rows of its property (more than one: a choice).
        /// </summary>
        public List<ProductItemsModel> Items(int productId)
        {
            var rows = CatalogItems.Where(i => i.ProductId == productId).ToList();
            rows.ForEach(i => i.Count = rows.Count(r => r.PropertyId == i.PropertyId));
            return rows.Cast<ProductItemsModel>().ToList();
        }

        public List<CatalogSeller> Sellers(Product product) => CatalogSellers.Where(s => s.ProductId == product.id).ToList();

        /// <summary>
        /// One unit from the shop (the product's own shop when none), with the chosen options:
        /// Gross before the discount, Net after it.
        /// </summary>
        public (int Gross, int Net) UnitPrice(Product product, int? shopId, IEnumerable<int> itemIds)
        {
            var sellers = Sellers(product);
            var seller = sellers.FirstOrDefault(s => s.ShopId == (shopId ?? product.ShopId)) ?? sellers.FirstOrDefault();
            var options = CatalogItems.Where(i => i.ProductId == product.id && itemIds?.Contains(i.Id) == true)
                .Sum(i => i.Additions - i.Deductions);
            var gross = (seller?.Money ?? product.Money) + (int)options;
            return (gross, gross - (seller?.Off ?? product.Off));
        }

        public bool Amazing(Product p) => p.SpOffer && p.SpTa > DateTime.Now && !p.EndInventory;

        public int Sold(int productId) => ProductFactors.SelectMany(f => f.Basket.ProductBasketDetailesView).Where(l => l.Id == productId).Sum(l => l.Count);

        /// <summary>
        /// The page (from 1) of count rows, 20 when not asked.
        /// </summary>
        public static PagingResultDto<List<T>> Paged<T>(List<T> rows, int? page, int? count)
        {
            int p = page > 0 ? page.Value : 1, c = count > 0 ? count.Value : 20;
            return new PagingResultDto<List<T>> { CurrentPage = p, PageSize = c, TotalCount = rows.Count, Data = rows.Skip((p - 1) * c).Take(c).ToList() };
        }
    }
}
