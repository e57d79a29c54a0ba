/*
 * Lists a reviewer's recommendation with Description labels; with no None member, Recommend is 0
 * and the default.
 */
using System.ComponentModel;
namespace BranoZa.Models.ProductComments
{
    public enum ProductCommentPromoterState
    {
        [Description("توصیه می کنم")]
        Recommend,
        [Description("مطمئن نیستم")]
        NotSure,
        [Description("توصیه نمی کنم")]
        DoNotRecommend
    }
}
