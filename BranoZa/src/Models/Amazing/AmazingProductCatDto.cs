/*
 * One discount category tile, given by title, id and image.
 */
namespace BranoZa.Models.Amazing
{
    public class AmazingProductCatDto
    {
        public string Title { get; set; }
        public int Id { get; set; }
        public string Image { get; set; }
    }
}
