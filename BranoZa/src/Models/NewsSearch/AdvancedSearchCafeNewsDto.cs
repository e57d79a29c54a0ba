/*
 * One news search result row: id, title, author, an insertion date kept as text, an integer point
 * value and an image string.
 */
namespace BranoZa.Models.NewsSearch
{
    public class AdvancedSearchCafeNewsDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Author { get; set; }
        public string InsertedDate { get; set; }
        public int Point { get; set; }
        public string Image { get; set; }
    }
}
