/*
 * Search-hint exchange. The caller sends text, an optional category id and an AuthorizeCall. The
 * reply holds matching items with id, title and image, two lists of plain strings, and matching
 * categories as id and title pairs.
 */
using System.Collections.Generic;

namespace BranoZa.Models
{
    public class ProductSearchHintDto
    {
        public List<SearchProductHintItemDto> SearchProductItems { get; set; }
        public List<string> NewYourSearch { get; set; }
        public List<string> MostSearch { get; set; }
        public List<SearchProductHintCatDto> SearchProductCats { get; set; }
    }

    public class SearchProductHintCallerDto
    {
        public string Text { get; set; }
        public int? CatId { get; set; }
        public AuthorizeCall AuthorizeCall { get; set; }
    }

    public class SearchProductHintCatDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }

    public class SearchProductHintItemDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
    }
}
