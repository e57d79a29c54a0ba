/*
 * Request shape for an advanced order search: sort, an optional page and count, a filter and an
 * AuthorizeCall value.
 */
using BranoZa.Library;

namespace BranoZa.Models.OrderSearch
{
    public class AdvancedSearchOrdersCallerDto
    {
        public AdvancedSearchOrdersSort Sort { get; set; }
        public int? Page { get; set; }
        public int? Count { get; set; }
        public AdvancedSearchOrdersFilter Filter { get; set; }
        public AuthorizeCall AuthorizeCall { get; set; }
    }

    public class AdvancedSearchOrdersFilter
    {
        public string Title { get; set; }
        public int? CatId { get; set; }
        /// <summary>
        /// Unlike the nullable CatId, CityId is a plain int, so an unset city is 0.
        /// </summary>
        public int CityId { get; set; }
    }
}
