// The head's IOrderService: each call runs the OrderService proxy's blocking operation on the thread pool, with
// a new proxy per call; arguments and replies pass through unchanged.
using System.Threading.Tasks;
using BranoZa.Interface;
using BranoZa.Droid.com.belnerix.orderapi;

namespace BranoZa.Droid.Services
{
    /// <summary>
    /// Each method hands back Task.Run's task. Any exception from building the proxy or from the
    /// request faults that task and is rethrown at the caller's await, not at the call. No
    /// CancellationToken is taken, so a started request keeps its pool thread until the proxy
    /// returns.
    /// </summary>
    public class OrderServiceClient : IOrderService
    {
        /// <summary>
        /// Called inside each lambda, so construction and the URL lookup also run on the pool
        /// thread; overlapping calls never touch the same proxy instance.
        /// </summary>
        private static OrderService P()
        {
            var proxy = new OrderService();
            // Uses the product client's rule. With BRANOZA_BACKEND set, "/orderservice.asmx" is
            // appended to that base, so one setting moves both services to the same host. When the
            // variable is unset or empty, the proxy's own Url stays.
            proxy.Url = ProductServiceClient.BackendUrl(proxy.Url, "/orderservice.asmx");
            return proxy;
        }

        public Task<string> GetShopTime(string shopId) => Task.Run(() => P().GetShopTime(shopId));
        public Task<string> GetTableTime(string shopId) => Task.Run(() => P().GetTableTime(shopId));
        public Task<string> GetFreeDays(string shopId) => Task.Run(() => P().GetFreeDays(shopId));
        public Task<string> GetShopTimeWithFree(string shopId, string date) => Task.Run(() => P().GetShopTimeWithFree(shopId, date));
        public Task<string> GetShopSurvey(string shopId, string authorizeCall) => Task.Run(() => P().GetShopSurvey(shopId, authorizeCall));
        public Task<string> GetShopSurveyVoting(string answerId, string authorizeCall) => Task.Run(() => P().GetShopSurveyVoting(answerId, authorizeCall));
        public Task<string> GetOrderShopWhithId(string orderShopId) => Task.Run(() => P().GetOrderShopWhithId(orderShopId));
        public Task<string> IsShopUser(string orderShopId, string authorizeCall) => Task.Run(() => P().IsShopUser(orderShopId, authorizeCall));
        public Task<string> GetUserShop(string shopUserCode, string authorizeCall) => Task.Run(() => P().GetUserShop(shopUserCode, authorizeCall));
        public Task<string> GetShopSetting(string shopId) => Task.Run(() => P().GetShopSetting(shopId));
        /// <summary>
        /// The Async suffix marks no different behaviour here, since suffixed and unsuffixed
        /// methods alike return Task.Run's task. The proxy method is the name without the suffix,
        /// OrderPayCallBack.
        /// </summary>
        public Task<string> OrderPayCallBackAsync(string authorizeCall, string productFactorId) => Task.Run(() => P().OrderPayCallBack(authorizeCall, productFactorId));
        public Task<string> GetOrderCatWithCustomImageAsync(string orderCatCall) => Task.Run(() => P().GetOrderCatWithCustomImage(orderCatCall));
        public Task<string> GetOrderBasketFinal(string orderBasketView) => Task.Run(() => P().GetOrderBasketFinal(orderBasketView));
        public Task<string> BuyOrder(string orderBasketView) => Task.Run(() => P().BuyOrder(orderBasketView));
        public Task<string> BuyOrderNew(string orderBasketView) => Task.Run(() => P().BuyOrderNew(orderBasketView));
        public Task<string> GetOrderCat(string catId) => Task.Run(() => P().GetOrderCat(catId));
        /// <summary>
        /// Every parameter is a string passed by position, so swapping two arguments still compiles
        /// and sends each value in the other's place; the order must follow the proxy's signature.
        /// </summary>
        public Task<string> GetOrder(string productOrderSearch, string orderBasketView) => Task.Run(() => P().GetOrder(productOrderSearch, orderBasketView));
        public Task<string> GetOrderBasket(string orderBasketView) => Task.Run(() => P().GetOrderBasket(orderBasketView));
        public Task<string> AddDiscountOrderCode(string authorizeCall, string orderBasketView, string discountOrderCode) => Task.Run(() => P().AddDiscountOrderCode(authorizeCall, orderBasketView, discountOrderCode));
        public Task<string> GetOrderSponsorShops(string spShop) => Task.Run(() => P().GetOrderSponsorShops(spShop));
        public Task<string> GetOrderShopCat(string shopId) => Task.Run(() => P().GetOrderShopCat(shopId));
        public Task<string> GetOrderCouponWithBasketAsync(string orderBasketView) => Task.Run(() => P().GetOrderCouponWithBasket(orderBasketView));
        public Task<string> GetOrderCouponAsync(string shopId) => Task.Run(() => P().GetOrderCoupon(shopId));
        /// <summary>
        /// The one name that doesn't map by dropping Async: AdvancedSearchOrderAsync calls the
        /// plural AdvancedSearchOrders.
        /// </summary>
        public Task<string> AdvancedSearchOrderAsync(string advancedSearchOrderCallerDto) => Task.Run(() => P().AdvancedSearchOrders(advancedSearchOrderCallerDto));
        public Task<string> GetOrderSearchHintAsync(string searchOrderHintCallerDto) => Task.Run(() => P().GetOrderSearchHint(searchOrderHintCallerDto));
        public Task<string> DeleteOrderSearchHintAsync(string searchOrderHintCallerDto) => Task.Run(() => P().DeleteOrderSearchHint(searchOrderHintCallerDto));
        public Task<string> GetMyOrderCommentsAsync(string pagingCallerDto) => Task.Run(() => P().GetMyOrderComments(pagingCallerDto));
        public Task<string> SetOrderCommentAsync(string orderCommentTrans) => Task.Run(() => P().SetOrderComment(orderCommentTrans));
        public Task<string> GetOrderCommentWithFactorAsync(string factorId, string authorizeCall) => Task.Run(() => P().GetOrderCommentWithFactor(factorId, authorizeCall));
    }
}
