/*
 * Asks for shop hints by text, an optional category and a required integer city, plus
 * AuthorizeCall.
 */
using BranoZa.Library;

namespace BranoZa.Models.ShopSearch
{
    public class SearchShopHintCallerDto
    {
        public string Text { get; set; }
        public int? CatId { get; set; }
        public AuthorizeCall AuthorizeCall { get; set; }
        public int CityId { get; set; }
    }
}
