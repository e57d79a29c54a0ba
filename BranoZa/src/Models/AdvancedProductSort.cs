/*
 * Lists product sort orders with Description labels, numbered 0 to 5, so Subjective is 5 here but
 * 8 in Sort.
 */
using System.ComponentModel;
namespace BranoZa.Models
{
    public enum AdvancedProductSort
    {
        [Description("جدید ترین")]
        Newest,
        [Description("بیشترین فروش")]
        BestSelling,
        [Description("بیشترین بازدید")]
        MostVisited,
        [Description("گران ترین")]
        MostExpensive,
        [Description("ارزان ترین")]
        Cheapest,
        [Description("فروشگاهی")]
        Subjective,
    }
}
