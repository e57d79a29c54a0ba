/*
 * One shop search result row: id, title, address, phone, an integer point value and an image
 * string.
 */
namespace BranoZa.Models.ShopSearch
{
    public class AdvancedSearchShopsDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        public int Point { get; set; }
        public string Image { get; set; }
    }
}
