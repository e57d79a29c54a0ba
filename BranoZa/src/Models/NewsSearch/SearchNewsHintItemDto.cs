/*
 * A news item entry in search hints: id, title and image string.
 */
namespace BranoZa.Models.NewsSearch
{
    public class SearchNewsHintItemDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
    }
}
