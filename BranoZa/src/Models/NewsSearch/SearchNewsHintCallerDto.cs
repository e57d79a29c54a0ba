/*
 * Asks for news hints by typed text and an optional category, with an AuthorizeCall value.
 */
using BranoZa.Library;

namespace BranoZa.Models.NewsSearch
{
    public class SearchNewsHintCallerDto
    {
        public string Text { get; set; }
        public int? CatId { get; set; }
        public AuthorizeCall AuthorizeCall { get; set; }
    }
}
