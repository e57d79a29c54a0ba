/*
 * A category entry in shop search hints: an integer id and a title.
 */
namespace BranoZa.Models.ShopSearch
{
    public class SearchShopHintCatDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
