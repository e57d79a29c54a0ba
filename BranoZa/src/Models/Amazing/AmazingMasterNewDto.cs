/*
 * Collects everything the main discount screen shows: category tiles, last-chance products with
 * their background image, selected products and per-category product groups.
 */
using System.Collections.Generic;

namespace BranoZa.Models.Amazing
{
    public class AmazingMasterNewDto
    {
        /// <summary>
        /// Recomputed on each read by appending the stored file name to a fixed base address; a
        /// null name yields just the base.
        /// </summary>
        public string LastChanceBackgroundImageUrl => "https://shop.example/" + LastChanceBackgroundImage;

        /// <summary>
        /// Only the setter is public, so a deserializer can fill it while readers see only the full
        /// URL.
        /// </summary>
        public string LastChanceBackgroundImage { private get; set; }

        public List<AmazingProductCatDto> AmazingProductCatDtos { get; set; }

        public List<AmazingProductNewDto> LastChanceAmazingProductNewDtos { get; set; }

        public List<AmazingProductNewDto> SelectedAmazingProductNewDtos { get; set; }

        public List<AmazingCatItemNewDto> AmazingCatItemNewDtos { get; set; }
    }
}
