/*
 * Declares the asynchronous order and shop operations the app can call. Every member takes only
 * string arguments and returns Task<string>, so both the request data and the results pass as
 * text. The caller must interpret each result string itself. Nothing here fixes how an
 * implementation fetches or builds those strings.
 */
namespace BranoZa.Interface
{
	public interface IOrderService
	{
		System.Threading.Tasks.Task<string> GetShopTime(string shopId);

		System.Threading.Tasks.Task<string> GetTableTime(string shopId);

		System.Threading.Tasks.Task<string> GetFreeDays(string shopId);

		/// <summary>
		/// The date is passed as a string next to the shop id, so the caller and the implementation
		/// must agree on its format.
		/// </summary>
		System.Threading.Tasks.Task<string> GetShopTimeWithFree(string shopId, string date);

		/// <summary>
		/// Here the authorization string comes last, as it also does in GetShopSurveyVoting,
		/// IsShopUser, GetUserShop and GetOrderCommentWithFactorAsync. It comes first in
		/// OrderPayCallBackAsync and AddDiscountOrderCode. Both parameters are strings, so a
		/// swapped order still compiles.
		/// </summary>
		System.Threading.Tasks.Task<string> GetShopSurvey(string shopId, string authorizeCall);

		System.Threading.Tasks.Task<string> GetShopSurveyVoting(string answerId, string authorizeCall);

		System.Threading.Tasks.Task<string> GetOrderShopWhithId(string orderShopId);

		System.Threading.Tasks.Task<string> IsShopUser(string orderShopId, string authorizeCall);

		System.Threading.Tasks.Task<string> GetUserShop(string shopUserCode, string authorizeCall);

		System.Threading.Tasks.Task<string> GetShopSetting(string shopId);

		System.Threading.Tasks.Task<string> OrderPayCallBackAsync(string authorizeCall, string productFactorId);

		System.Threading.Tasks.Task<string> GetOrderCatWithCustomImageAsync(string orderCatCall);

		System.Threading.Tasks.Task<string> GetOrderBasketFinal(string orderBasketView);

		/// <summary>
		/// BuyOrder and BuyOrderNew have the same single-string signature, so the types do not
		/// force a caller to pick one over the other.
		/// </summary>
		System.Threading.Tasks.Task<string> BuyOrder(string orderBasketView);

		System.Threading.Tasks.Task<string> BuyOrderNew(string orderBasketView);

		System.Threading.Tasks.Task<string> GetOrderCat(string catId);

		System.Threading.Tasks.Task<string> GetOrder(string productOrderSearch, string orderBasketView);

		System.Threading.Tasks.Task<string> GetOrderBasket(string orderBasketView);

		System.Threading.Tasks.Task<string> AddDiscountOrderCode(string authorizeCall, string orderBasketView, string discountOrderCode);

		System.Threading.Tasks.Task<string> GetOrderSponsorShops(string spShop);

		System.Threading.Tasks.Task<string> GetOrderShopCat(string shopId);

		System.Threading.Tasks.Task<string> GetOrderCouponWithBasketAsync(string orderBasketView);

		System.Threading.Tasks.Task<string> GetOrderCouponAsync(string shopId);

		System.Threading.Tasks.Task<string> AdvancedSearchOrderAsync(string advancedSearchOrderCallerDto);

		System.Threading.Tasks.Task<string> GetOrderSearchHintAsync(string searchOrderHintCallerDto);

		System.Threading.Tasks.Task<string> DeleteOrderSearchHintAsync(string searchOrderHintCallerDto);

		System.Threading.Tasks.Task<string> GetMyOrderCommentsAsync(string pagingCallerDto);

		System.Threading.Tasks.Task<string> SetOrderCommentAsync(string orderCommentTrans);

		System.Threading.Tasks.Task<string> GetOrderCommentWithFactorAsync(string factorId, string authorizeCall);
	}
}
