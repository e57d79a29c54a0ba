/*
 * Request for discounted product details, with an optional category and a sort order.
 */
using BranoZa.Library;

namespace BranoZa.Models.Amazing
{
    public class AmazingDetailCallerDto
    {
        public int? CatId { get; set; }
        public AmazingSort AmazingSort { get; set; }
    }
}
