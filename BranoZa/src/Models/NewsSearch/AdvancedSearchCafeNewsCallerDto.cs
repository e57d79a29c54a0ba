/*
 * Request shape for an advanced news search: a sort choice, an optional page and count, a filter
 * and an AuthorizeCall value.
 */
using BranoZa.Library;

namespace BranoZa.Models.NewsSearch
{
    public class AdvancedSearchCafeNewsCallerDto
    {
        public AdvancedSearchCafeNewsSort Sort { get; set; }
        public int? Page { get; set; }
        public int? Count { get; set; }
        public AdvancedSearchCafeNewsFilter Filter { get; set; }
        public AuthorizeCall AuthorizeCall { get; set; }
    }

    public class AdvancedSearchCafeNewsFilter
    {
        public string Title { get; set; }
        /// <summary>
        /// A null CatId means no category was given, and an unset Title stays null.
        /// </summary>
        public int? CatId { get; set; }
    }
}
