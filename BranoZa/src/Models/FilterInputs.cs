/*
 * Request and result shapes exchanged with callers. AuthorizeCall carries a User and a Pass string
 * and is embedded in other request types, such as the search, search-hint, slider-click and basket
 * requests. The other types here carry paging, sort and filter values for shop, category,
 * order-category and invoice lists, or the id, text and status returned after a purchase. Nullable
 * ids let a request leave a filter unset, which is distinct from sending 0.
 */
using BranoZa.Library;

namespace BranoZa.Models
{
    public class AuthorizeCall
    {
        public string User { get; set; }
        public string Pass { get; set; }
    }

    public class ShopCall
    {
        public int? Id { get; set; }
        public string Title { get; set; }
        public int? CityId { get; set; }
        public int? StateId { get; set; }
        public Sort Sort { get; set; }
        public int Count { get; set; }
        public int Page { get; set; }
        public bool Contract { get; set; }
    }

    public class CatCall
    {
        public int? CatId { get; set; }
        public bool IsCafeNews { get; set; }
        public bool IsProduct { get; set; }
        public bool IsShop { get; set; }
        public bool IsBelneRix { get; set; }
        public bool IsBanner { get; set; }
        public bool GivAll { get; set; }
        public bool GivSub { get; set; }
        public bool IsNewPic { get; set; }
        public bool IsAdviser { get; set; }
        public int Version { get; set; }
        public ImagePart ImagePart { get; set; }
    }

    public class OrderCatCall
    {
        public int? CatId { get; set; }
        public bool GivSub { get; set; }
        public bool GivAll { get; set; }
        public int Version { get; set; }
        public bool IsNewPic { get; set; }
    }

    public class FactorJoinCall
    {
        public int Page { get; set; }
        public int PageCount { get; set; }
        public int Count { get; set; }
        public FactorStatus FactorStatus { get; set; }
    }

    /// <summary>
    /// ProductBuyResult and OrderBuyResult share Id and Str but type Status with different enums:
    /// OrderType here and OrderPaymentType in OrderBuyResult.
    /// </summary>
    public class ProductBuyResult
    {
        public int Id { get; set; }
        public string Str { get; set; }
        public OrderType Status { get; set; }
    }

    public class OrderBuyResult
    {
        public int Id { get; set; }
        public string Str { get; set; }
        public OrderPaymentType Status { get; set; }
    }
}
