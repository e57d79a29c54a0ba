/*
 * A category entry in news search hints, holding an integer id and a title.
 */
namespace BranoZa.Models.NewsSearch
{
    public class SearchNewsHintCatDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
