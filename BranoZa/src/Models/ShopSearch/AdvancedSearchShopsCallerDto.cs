/*
 * Request shape for an advanced shop search: sort, an optional page and count, a filter and an
 * AuthorizeCall value.
 */
using BranoZa.Library;

namespace BranoZa.Models.ShopSearch
{
    public class AdvancedSearchShopsCallerDto
    {
        public AdvancedSearchShopsSort Sort { get; set; }
        public int? Page { get; set; }
        public int? Count { get; set; }
        public AdvancedSearchShopsFilter Filter { get; set; }
        public AuthorizeCall AuthorizeCall { get; set; }
    }

    public class AdvancedSearchShopsFilter
    {
        public string Title { get; set; }
        public int? CatId { get; set; }
        /// <summary>
        /// CityId is a plain int, so an unset city is 0, while a null CatId means no category.
        /// </summary>
        public int CityId { get; set; }
    }
}
