/*
 * A shop entry in order search hints: id, title and image string.
 */
namespace BranoZa.Models.OrderSearch
{
    public class SearchOrderHintShopDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
    }
}
