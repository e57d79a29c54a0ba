/*
 * Paged list request with optional category, city and state filters that stay null when unset.
 */
namespace BranoZa.Models
{
    public class ServicesCall
    {
        public int Page { get; set; }
        public int Count { get; set; }
        public int? Cat { get; set; }
        public int? CityId { get; set; }
        public int? StateId { get; set; }
    }
}
