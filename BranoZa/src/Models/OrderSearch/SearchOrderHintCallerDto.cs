/*
 * Asks for order hints by text, an optional category and a required integer city, plus
 * AuthorizeCall.
 */
using BranoZa.Library;

namespace BranoZa.Models.OrderSearch
{
    public class SearchOrderHintCallerDto
    {
        public string Text { get; set; }
        public int? CatId { get; set; }
        public int CityId { get; set; }
        public AuthorizeCall AuthorizeCall { get; set; }
    }
}
