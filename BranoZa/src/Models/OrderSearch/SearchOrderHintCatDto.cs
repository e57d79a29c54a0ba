/*
 * A category entry in order search hints: an integer id and a title.
 */
namespace BranoZa.Models.OrderSearch
{
    public class SearchOrderHintCatDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
