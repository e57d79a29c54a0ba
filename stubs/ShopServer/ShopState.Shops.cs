// Stand-in for the shop's back end: the business directory (shop groups and their fields, the
// shops with their owners, fields and city) and the payments made to shops online.
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ShopServer
{
    /// <summary>
    /// A shop with the ids of its fields of activity.
    /// </summary>
    public class DirectoryShop : Shop
    {
        public List<int> CatIds { get; set; } = new List<int>();
    }

    public partial class ShopState
    {
        /// <summary>
        /// Shop groups (no ParentId) and the fields of activity under them.
        /// </summary>
        public List<ProductCat> ShopCats { get; set; } = new List<ProductCat>();

        /// <summary>
        /// The shops; a shop's id is its payment code, and an inactive shop waits for approval.
        /// </summary>
        public List<DirectoryShop> Shops { get; set; } = new List<DirectoryShop>();

        public Dictionary<int, int> ShopVisits { get; set; } = new Dictionary<int, int>();

        /// <summary>
        /// Payments to shops; SaleRefId stays 0 until the bank stand-in is told the payment is made.
        /// </summary>
        public List<PayGrid> ShopPays { get; set; } = new List<PayGrid>();

        /// <summary>
        /// The shop as the app sees it: its city with the city's state.
        /// </summary>
        public Shop ShopView(DirectoryShop shop)
        {
            var copy = CloneHelper.Clone(shop);
            copy.City = CityWithState(shop.CityId ?? 0);
            return copy;
        }

        /// <summary>
        /// Whether the shop works in the field or group catId (any when null).
        /// </summary>
        public bool ShopInCat(DirectoryShop shop, int? catId) => catId == null
            || shop.CatIds.Any(c => c == catId || ShopCats.Any(x => x.id == c && x.ParentId == catId));
    }
}
