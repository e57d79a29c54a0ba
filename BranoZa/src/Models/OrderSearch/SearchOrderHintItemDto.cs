/*
 * An item entry in order hints, carrying its own id, title and image plus the id and title of a
 * shop.
 */
namespace BranoZa.Models.OrderSearch
{
    public class SearchOrderHintItemDto
    {
        public int Id { get; set; }
        public int ShopId { get; set; }
        public string ShopTitle { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
    }
}
