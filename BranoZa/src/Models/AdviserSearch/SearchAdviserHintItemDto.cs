/*
 * One item suggested by the adviser search, with its id, title and image.
 */
namespace BranoZa.Models.AdviserSearch
{
    public class SearchAdviserHintItemDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
    }
}
