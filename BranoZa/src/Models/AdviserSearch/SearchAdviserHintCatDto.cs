/*
 * One category suggested by the adviser search, given by id and title.
 */
namespace BranoZa.Models.AdviserSearch
{
    public class SearchAdviserHintCatDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
