/*
 * Paged shop request by optional category, city and state, with StateId set to null explicitly at
 * the start.
 */
using BranoZa.Library;

namespace BranoZa.Models
{
    public class SpShop
    {
        public int? CatId { get; set; }
        public int? CityId { get; set; }
        public int? StateId { get; set; } = null;
        public Sort Sort { get; set; }
        public int Count { get; set; }
        public int Page { get; set; }
    }
}
