/*
 * One titled group of discounted products with a banner image whose full URL is built when read.
 */
using System.Collections.Generic;

namespace BranoZa.Models.Amazing
{
    public class AmazingMasterRandomDto
    {
        public AmazingMasterRandomDto()
        {
            // Starts the product list empty, so it is not null before products are added.
            AmazingProductNewDtos = new List<AmazingProductNewDto>();
        }
        public string Title { get; set; }

        public string ImageUrl => "https://shop.example/" + Image;

        /// <summary>
        /// Only the setter is public, so readers get the prefixed ImageUrl instead.
        /// </summary>
        public string Image { private get; set; }

        public List<AmazingProductNewDto> AmazingProductNewDtos { get; set; }
    }
}
