/*
 * Two request shapes. SearchPayableShop filters shops by an optional id, state, city and title,
 * with a SearchOn mode and paging. SavePayForShop records a payer's name, phone, comment and
 * integer amount for one shop.
 */
using BranoZa.Library;

namespace BranoZa.Models
{
    public class SearchPayableShop
    {
        public int? Id { get; set; }
        public SearchOnForShop SearchOn { get; set; }
        public int? CityId { get; set; }
        public int? StateId { get; set; }
        public string Title { get; set; }
        public int Count { get; set; }
        public int Page { get; set; }
    }

    public class SavePayForShop
    {
        public int ShopId { get; set; }
        public string FullName { get; set; }
        public string Tel { get; set; }
        public string Comment { get; set; }
        public int Money { get; set; }
    }
}
