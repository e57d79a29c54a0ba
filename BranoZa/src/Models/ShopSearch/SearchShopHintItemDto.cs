/*
 * A shop entry in search hints: id, title and image string.
 */
namespace BranoZa.Models.ShopSearch
{
    public class SearchShopHintItemDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
    }
}
