// The Completed event types of the OrderService proxy: one handler delegate per declared event and one
// argument class per operation that raises it; Result is the operation's reply string.
namespace BranoZa.Droid.com.belnerix.orderapi {
    
    /// <summary>
    /// Shared base for all the argument classes below, so the result lookup and the error rethrow
    /// live in one place; each subclass adds only a distinct type for its operation. Error,
    /// Cancelled and UserState come from AsyncCompletedEventArgs through the base constructor call.
    /// </summary>
    public class OrderServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Raw reply values of the finished call. Only the element at index 0 is read here, and any
        /// further elements are ignored.
        /// </summary>
        private readonly object[] results;
        /// <summary>
        /// Stores the given array reference as it is, not a copy, so later changes the caller makes
        /// to that array show through Result. The other three arguments go unchanged to
        /// AsyncCompletedEventArgs, which exposes them as Error, Cancelled and UserState.
        /// </summary>
        public OrderServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// RaiseExceptionIfNecessary runs first. If Error is set, it throws a
        /// TargetInvocationException whose InnerException is that error; otherwise, if Cancelled is
        /// true, it throws InvalidOperationException. Only when neither holds is results[0] read.
        /// Example: results {"ok"}, exception null and cancelled false give "ok". A null element
        /// yields null, and a non-string element throws InvalidCastException. A null array throws
        /// NullReferenceException, and an empty one throws IndexOutOfRangeException.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    /// <summary>
    /// Handler shape for one operation's completion: sender is the object that raises the event,
    /// and e carries the outcome. A handler that reads e.Result without first checking e.Error and
    /// e.Cancelled must be ready for the exceptions Result rethrows.
    /// </summary>
    public delegate void GetOrderCatCompletedEventHandler(object sender, GetOrderCatCompletedEventArgs e);
    /// <summary>
    /// The short parameters map in order to results, exception, cancelled and userState of the base
    /// constructor. They are passed through with no check or change, so Result here behaves exactly
    /// as in the base class.
    /// </summary>
    public class GetOrderCatCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderCatCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetMyOrderCommentsCompletedEventHandler(object sender, GetMyOrderCommentsCompletedEventArgs e);
    /// <summary>
    /// Each operation has its own argument type, so a method whose second parameter is one
    /// operation's argument class cannot be used for another operation's delegate type. This holds
    /// even though all of them carry the same string Result.
    /// </summary>
    public class GetMyOrderCommentsCompletedEventArgs : OrderServiceCompletedEventArgs { public GetMyOrderCommentsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderCatWithCustomImageCompletedEventHandler(object sender, GetOrderCatWithCustomImageCompletedEventArgs e);
    /// <summary>
    /// A single method whose second parameter is OrderServiceCompletedEventArgs can serve as the
    /// handler for any of these delegate types through method group variance. That lets many
    /// operations share one reply-handling path.
    /// </summary>
    public class GetOrderCatWithCustomImageCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderCatWithCustomImageCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderShopCatCompletedEventHandler(object sender, GetOrderShopCatCompletedEventArgs e);
    /// <summary>
    /// userState passes straight to the base and comes back as UserState. It can be used to tell
    /// apart the completions of several calls to the same operation by the state object each call
    /// supplied.
    /// </summary>
    public class GetOrderShopCatCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderShopCatCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderCompletedEventHandler(object sender, GetOrderCompletedEventArgs e);
    /// <summary>
    /// Result returns the string from results[0] as received, with no parsing or check of its
    /// contents; an empty reply comes back as an empty string.
    /// </summary>
    public class GetOrderCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void SetOrderCommentCompletedEventHandler(object sender, SetOrderCommentCompletedEventArgs e);
    /// <summary>
    /// Every read of Result repeats the error check and the array lookup. On a failed call, reading
    /// it several times in a handler throws each time, not just once.
    /// </summary>
    public class SetOrderCommentCompletedEventArgs : OrderServiceCompletedEventArgs { public SetOrderCommentCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderCommentWithProductCompletedEventHandler(object sender, GetOrderCommentWithProductCompletedEventArgs e);
    /// <summary>
    /// Handlers that must not throw can test e.Error and e.Cancelled before touching e.Result. With
    /// Error set, the exception to log is e.Error itself; catching from Result gives the
    /// TargetInvocationException wrapper instead.
    /// </summary>
    public class GetOrderCommentWithProductCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderCommentWithProductCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderCommentWithShopCompletedEventHandler(object sender, GetOrderCommentWithShopCompletedEventArgs e);
    public class GetOrderCommentWithShopCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderCommentWithShopCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderCommentWithFactorCompletedEventHandler(object sender, GetOrderCommentWithFactorCompletedEventArgs e);
    public class GetOrderCommentWithFactorCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderCommentWithFactorCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetShopRateBaseCompletedEventHandler(object sender, GetShopRateBaseCompletedEventArgs e);
    /// <summary>
    /// The argument classes are not sealed, so further types can derive from them. The results
    /// field stays private to the base and is reachable only through Result.
    /// </summary>
    public class GetShopRateBaseCompletedEventArgs : OrderServiceCompletedEventArgs { public GetShopRateBaseCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetShopTimeCompletedEventHandler(object sender, GetShopTimeCompletedEventArgs e);
    public class GetShopTimeCompletedEventArgs : OrderServiceCompletedEventArgs { public GetShopTimeCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetTableTimeCompletedEventHandler(object sender, GetTableTimeCompletedEventArgs e);
    public class GetTableTimeCompletedEventArgs : OrderServiceCompletedEventArgs { public GetTableTimeCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetFreeDaysCompletedEventHandler(object sender, GetFreeDaysCompletedEventArgs e);
    public class GetFreeDaysCompletedEventArgs : OrderServiceCompletedEventArgs { public GetFreeDaysCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetShopTimeWithFreeCompletedEventHandler(object sender, GetShopTimeWithFreeCompletedEventArgs e);
    public class GetShopTimeWithFreeCompletedEventArgs : OrderServiceCompletedEventArgs { public GetShopTimeWithFreeCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetShopSurveyCompletedEventHandler(object sender, GetShopSurveyCompletedEventArgs e);
    /// <summary>
    /// A delegate and its argument class are tied together only by the delegate's second parameter
    /// type. Renaming the class means updating that parameter type as well.
    /// </summary>
    public class GetShopSurveyCompletedEventArgs : OrderServiceCompletedEventArgs { public GetShopSurveyCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderShopWhithIdCompletedEventHandler(object sender, GetOrderShopWhithIdCompletedEventArgs e);
    public class GetOrderShopWhithIdCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderShopWhithIdCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void IsShopUserCompletedEventHandler(object sender, IsShopUserCompletedEventArgs e);
    public class IsShopUserCompletedEventArgs : OrderServiceCompletedEventArgs { public IsShopUserCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetUserShopCompletedEventHandler(object sender, GetUserShopCompletedEventArgs e);
    public class GetUserShopCompletedEventArgs : OrderServiceCompletedEventArgs { public GetUserShopCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetShopSurveyVotingCompletedEventHandler(object sender, GetShopSurveyVotingCompletedEventArgs e);
    public class GetShopSurveyVotingCompletedEventArgs : OrderServiceCompletedEventArgs { public GetShopSurveyVotingCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetShopSettingCompletedEventHandler(object sender, GetShopSettingCompletedEventArgs e);
    /// <summary>
    /// When both exception and cancelled are given, Result throws for the error, because
    /// RaiseExceptionIfNecessary checks Error before Cancelled.
    /// </summary>
    public class GetShopSettingCompletedEventArgs : OrderServiceCompletedEventArgs { public GetShopSettingCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderAddOneCompletedEventHandler(object sender, GetOrderAddOneCompletedEventArgs e);
    public class GetOrderAddOneCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderAddOneCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderBasketCompletedEventHandler(object sender, GetOrderBasketCompletedEventArgs e);
    public class GetOrderBasketCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderBasketCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderBasketFinalCompletedEventHandler(object sender, GetOrderBasketFinalCompletedEventArgs e);
    public class GetOrderBasketFinalCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderBasketFinalCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void BuyOrderCompletedEventHandler(object sender, BuyOrderCompletedEventArgs e);
    public class BuyOrderCompletedEventArgs : OrderServiceCompletedEventArgs { public BuyOrderCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void ReBuyOrderCompletedEventHandler(object sender, ReBuyOrderCompletedEventArgs e);
    /// <summary>
    /// A non-null exception makes Result throw even when the results array holds a valid string. In
    /// that case the array's content cannot be reached through Result.
    /// </summary>
    public class ReBuyOrderCompletedEventArgs : OrderServiceCompletedEventArgs { public ReBuyOrderCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void BuyOrderNewCompletedEventHandler(object sender, BuyOrderNewCompletedEventArgs e);
    public class BuyOrderNewCompletedEventArgs : OrderServiceCompletedEventArgs { public BuyOrderNewCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderCouponCompletedEventHandler(object sender, GetOrderCouponCompletedEventArgs e);
    public class GetOrderCouponCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderCouponCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderCouponWithBasketCompletedEventHandler(object sender, GetOrderCouponWithBasketCompletedEventArgs e);
    public class GetOrderCouponWithBasketCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderCouponWithBasketCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderSponsorShopsCompletedEventHandler(object sender, GetOrderSponsorShopsCompletedEventArgs e);
    public class GetOrderSponsorShopsCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderSponsorShopsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderSpShopsCompletedEventHandler(object sender, GetOrderSpShopsCompletedEventArgs e);
    /// <summary>
    /// A new operation follows the same pattern: a delegate taking (object sender, the new argument
    /// class e), and a class deriving from OrderServiceCompletedEventArgs whose constructor
    /// forwards the four arguments in the same order.
    /// </summary>
    public class GetOrderSpShopsCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderSpShopsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void AddDiscountOrderCodeCompletedEventHandler(object sender, AddDiscountOrderCodeCompletedEventArgs e);
    public class AddDiscountOrderCodeCompletedEventArgs : OrderServiceCompletedEventArgs { public AddDiscountOrderCodeCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void OrderPayCallBackCompletedEventHandler(object sender, OrderPayCallBackCompletedEventArgs e);
    public class OrderPayCallBackCompletedEventArgs : OrderServiceCompletedEventArgs { public OrderPayCallBackCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void AdvancedSearchOrdersCompletedEventHandler(object sender, AdvancedSearchOrdersCompletedEventArgs e);
    public class AdvancedSearchOrdersCompletedEventArgs : OrderServiceCompletedEventArgs { public AdvancedSearchOrdersCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderSearchHintCompletedEventHandler(object sender, GetOrderSearchHintCompletedEventArgs e);
    public class GetOrderSearchHintCompletedEventArgs : OrderServiceCompletedEventArgs { public GetOrderSearchHintCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void DeleteOrderSearchHintCompletedEventHandler(object sender, DeleteOrderSearchHintCompletedEventArgs e);
    /// <summary>
    /// On success, even a completion with no useful reply needs a results array of at least one
    /// element, because Result reads index 0 once the error and cancel checks pass.
    /// </summary>
    public class DeleteOrderSearchHintCompletedEventArgs : OrderServiceCompletedEventArgs { public DeleteOrderSearchHintCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
}
