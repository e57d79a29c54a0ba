/*
 * Groups shop search hints: matching shops, the NewYourSearch and MostSearch string lists, and
 * matching categories.
 */
using System.Collections.Generic;

namespace BranoZa.Models.ShopSearch
{
    public class ShopSearchHintDto
    {
        public List<SearchShopHintItemDto> SearchShopItems { get; set; }

        public List<string> NewYourSearch { get; set; }

        public List<string> MostSearch { get; set; }

        public List<SearchShopHintCatDto> SearchShopCats { get; set; }
    }
}
