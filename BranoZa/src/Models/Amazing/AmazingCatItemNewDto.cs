/*
 * Groups one category's discounted products under that category's id, title and image.
 */
using System.Collections.Generic;

namespace BranoZa.Models.Amazing
{
    public class AmazingCatItemNewDto
    {
        public AmazingCatItemNewDto()
        {
            // Starts the product list empty, so code that adds products needs no null check.
            AmazingProductNewDtos = new List<AmazingProductNewDto>();
        }
        public int CatId { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
        public List<AmazingProductNewDto> AmazingProductNewDtos { get; set; }
    }
}
