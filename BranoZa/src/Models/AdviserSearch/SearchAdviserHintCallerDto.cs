
/*
 * Request for adviser search hints: the typed text, an optional category and authorization data.
 */
namespace BranoZa.Models.AdviserSearch
{
    public class SearchAdviserHintCallerDto
    {
        public string Text { get; set; }
        public int? CatId { get; set; }


        public AuthorizeCall AuthorizeCall { get; set; }
    }
}
