/*
 * Groups order search hints: matching shops, matching items, the NewYourSearch and MostSearch
 * string lists, and matching categories.
 */
using System.Collections.Generic;

namespace BranoZa.Models.OrderSearch
{
    public class OrderSearchHintDto
    {
        public List<SearchOrderHintShopDto> SearchOrderShops { get; set; }

        public List<SearchOrderHintItemDto> SearchOrderItems { get; set; }

        public List<string> NewYourSearch { get; set; }

        public List<string> MostSearch { get; set; }

        public List<SearchOrderHintCatDto> SearchOrderCats { get; set; }
    }
}
