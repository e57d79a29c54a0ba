/*
 * None takes 0, so Recommend is 1 here but 0 in ProductCommentPromoterState.
 */
namespace BranoZa.Models.OrderComments
{
    public enum OrderCommentPromoterState
    {
        None,
        Recommend,
        NotSure,
        DoNotRecommend,
    }
}
