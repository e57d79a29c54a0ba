/*
 * Holds a coupon control's two states; Inactive is 0 and the default.
 */
namespace BranoZa.MyControls
{
    public enum MyCouponState
    {
        Inactive,
        Active,
    }
}
