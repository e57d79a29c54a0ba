/*
 * Declares the app's asynchronous operations for products, shops, users, advisers, payments,
 * addresses and search. Most members take string arguments and return Task<string>, which leaves
 * callers to parse each result. A few take an int or a double, and SliderClickAppCounterAsync
 * returns no result at all. Wherever an authorization string appears, it is the first parameter;
 * it is named authorizeCall in every case except GetFactorsNewAsync.
 */
namespace BranoZa.Interface
{
	public interface IProductService
	{
		System.Threading.Tasks.Task<string> GetCatAsync(string catCall);

		System.Threading.Tasks.Task<string> RePayAsync(string authorizeCall, string rePayVal);

		/// <summary>
		/// Here the authorization parameter is named authorize rather than authorizeCall, but it
		/// still sits first, as it does everywhere else.
		/// </summary>
		System.Threading.Tasks.Task<string> GetFactorsNewAsync(string authorize, string factorJoinCall);

		System.Threading.Tasks.Task<string> SearchProductAsync(string productSearch);

		System.Threading.Tasks.Task<string> GetSlidesAsync(string servicesCall);

		System.Threading.Tasks.Task<string> GetMessagesAsync(string authorizeCall);

		/// <summary>
		/// This is one of only two members with no parameters; the other is GetSettingAsync.
		/// </summary>
		System.Threading.Tasks.Task<string> GetStatesAsync();

		/// <summary>
		/// The state code is a string but part is an int, unlike FullSearchAsync, whose part
		/// argument is a string.
		/// </summary>
		System.Threading.Tasks.Task<string> GetCitiesAsync(string stateCode, int part);

		System.Threading.Tasks.Task<string> ProductPayCallBackAsync(string authorizeCall, string productFactorId);

		System.Threading.Tasks.Task<string> SearchPartAsync(string search);

		/// <summary>
		/// The whole user record travels as one string, as most request objects in this interface
		/// do.
		/// </summary>
		System.Threading.Tasks.Task<string> RegisterUserAsync(string user);

		System.Threading.Tasks.Task<string> UserLoginNewAsync(string loginValues);

		System.Threading.Tasks.Task<string> ReSendActiveMobileAsync(string mobileNumber);

		/// <summary>
		/// The mobile number and the activation code are passed as two separate strings, with the
		/// mobile number first.
		/// </summary>
		System.Threading.Tasks.Task<string> ActiveMobileAsync(string mobileNumber, string activeCode);

		System.Threading.Tasks.Task<string> GetShopForPayAsync(string searchPayableShop);

		System.Threading.Tasks.Task<string> ShopPayAsync(string authorizeCall, string savePayForShop);

		/// <summary>
		/// AddShopAsync and EditShopAsync share the same three-string shape: the authorization,
		/// then the shop, then the category list.
		/// </summary>
		System.Threading.Tasks.Task<string> AddShopAsync(string authorizeCall, string shop, string catList);

		System.Threading.Tasks.Task<string> MyShopsAsync(string authorizeCall);

		System.Threading.Tasks.Task<string> EditShopAsync(string authorizeCall, string shop, string catList);

		System.Threading.Tasks.Task<string> IsAdviserCatAsync(string catId);

		/// <summary>
		/// GetAdviserAsync is keyed by a news category id and GetAdviserPriorityAsync by an adviser
		/// id; both ids are strings.
		/// </summary>
		System.Threading.Tasks.Task<string> GetAdviserAsync(string newsCatId);

		System.Threading.Tasks.Task<string> GetAdviserPriorityAsync(string adviserId);

		System.Threading.Tasks.Task<string> AskMeAsync(string authorizeCall, string askMe);

		System.Threading.Tasks.Task<string> GetCatWithIdAsync(string catCall);

		System.Threading.Tasks.Task<string> GetSettingAsync();

		System.Threading.Tasks.Task<string> GetProductWithIdAsync(string servicesCall);

		System.Threading.Tasks.Task<string> GetNewsWithIdAsync(string servicesCall);

		System.Threading.Tasks.Task<string> GetProductItemsAsync(string servicesCall);

		System.Threading.Tasks.Task<string> GetHtmlProductItemsAsync(string servicesCall);

		System.Threading.Tasks.Task<string> GetHtmlProductItemsNewAsync(string servicesCall);

		System.Threading.Tasks.Task<string> GetProductPriceAsync(string getPrice);

		System.Threading.Tasks.Task<string> GetCatItemsAsync(string catId);

		System.Threading.Tasks.Task<string> GetShopWhithIdAsync(string shopCall);

		System.Threading.Tasks.Task<string> ChangePasswordAsync(string authorizeCall, string newPass);

		System.Threading.Tasks.Task<string> PasswordReminderAsync(string mobileNumber);

		System.Threading.Tasks.Task<string> EditUserCompanyAsync(string authorizeCall, string legalUserEdit);

		/// <summary>
		/// EditUserAsync, EditUserNewAsync and EditUserNew2Async have identical signatures, so the
		/// compiler cannot catch a call to the wrong variant.
		/// </summary>
		System.Threading.Tasks.Task<string> EditUserAsync(string authorizeCall, string userEdit);

		System.Threading.Tasks.Task<string> EditUserNewAsync(string authorizeCall, string userEdit);

		System.Threading.Tasks.Task<string> EditUserNew2Async(string authorizeCall, string userEdit);

		System.Threading.Tasks.Task<string> BuyProductNewAsync(string productBasket);

		System.Threading.Tasks.Task<string> GetBasketNewAsync(string productBasket);

		System.Threading.Tasks.Task<string> AddDiscountShopCodeNewAsync(string productBasket);

		/// <summary>
		/// The basket members ending in New take a single productBasket string. By contrast, this
		/// method and AddDiscountShopCodeAsync pass the basket, the city or the code as separate
		/// strings.
		/// </summary>
		System.Threading.Tasks.Task<string> GetSendPriceAsync(string basketList, string cityId, string sendTypeId);

		System.Threading.Tasks.Task<string> GetSendPriceNewAsync(string productBasket);

		System.Threading.Tasks.Task<string> SeenMessageAsync(string authorizeCall, string messageId);

		System.Threading.Tasks.Task<string> GetMyQuestionWithIdAsync(string authorizeCall, string adviceId);

		System.Threading.Tasks.Task<string> GetMyQuestionsAsync(string authorizeCall, string serviceCall);

		System.Threading.Tasks.Task<string> GetAdviserQuestionsAsync(string authorizeCall, string serviceCall);

		System.Threading.Tasks.Task<string> SendAdviceTextAsync(string authorizeCall, string adviserDetailView);

		/// <summary>
		/// AddPointToDcAsync needs the authorization plus an item id, while GetPointToDcAsync needs
		/// only the authorization.
		/// </summary>
		System.Threading.Tasks.Task<string> AddPointToDcAsync(string authorizeCall, string ctPointToDcId);

		System.Threading.Tasks.Task<string> GetPointToDcAsync(string authorizeCall);

		System.Threading.Tasks.Task<string> AddDiscountShopCodeAsync(string authorizeCall, string basketList, string discountCode);

		System.Threading.Tasks.Task<string> GetFactorsAsync(string authorizeCall, string servicesCall);

		System.Threading.Tasks.Task<string> GetPointNewAsync(string authorizeCall);

		/// <summary>
		/// factorTypeId is the only int parameter here; the authorization and service-call values
		/// stay strings.
		/// </summary>
		System.Threading.Tasks.Task<string> GetFactorDetailAsync(string authorizeCall, string servicesCall, int factorTypeId);

		System.Threading.Tasks.Task<string> GetPageAsync(string pageModel);

		System.Threading.Tasks.Task<string> AddOfferRecordWithUserAsync(string authorizeCall, string offerRecord);

		System.Threading.Tasks.Task<string> IsUserValidAsync(string mobile);

		System.Threading.Tasks.Task<string> GetCatWithCustomImageAsync(string catCall);

		System.Threading.Tasks.Task<string> GetSponsorShopsAsync(string servicesCall);

		System.Threading.Tasks.Task<string> GetSponsorSellersAsync(string servicesCall);

		System.Threading.Tasks.Task<string> GetProductShopAsync(string productShopCall);

		System.Threading.Tasks.Task<string> GetRandomProductsAsync(string servicesCall);

		System.Threading.Tasks.Task<string> GetLikeProductsAsync(string servicesCall);

		System.Threading.Tasks.Task<string> LetMeKnowAsync(string authorizeCall, string productId);

		System.Threading.Tasks.Task<string> FullSearchAsync(string searchText, string part);

		/// <summary>
		/// The three payment-list members share one shape. The first names its second parameter
		/// serviceCall, while the other two name it servicesCall.
		/// </summary>
		System.Threading.Tasks.Task<string> GetPaymentListAsync(string authorizeCall, string serviceCall);

		System.Threading.Tasks.Task<string> GetPaymentListNotOkAsync(string authorizeCall, string servicesCall);

		System.Threading.Tasks.Task<string> GetPaymentListOkAsync(string authorizeCall, string servicesCall);

		System.Threading.Tasks.Task<string> GetAmazingAsync(string search);

		System.Threading.Tasks.Task<string> GetAmazingMasterAsync(string catId);

		/// <summary>
		/// The count is passed as a string, not a number, so callers must format it as text before
		/// the call.
		/// </summary>
		System.Threading.Tasks.Task<string> GetAmazingRandomAsync(string count);

		/// <summary>
		/// Unlike the other Amazing members, this one takes a paging DTO string.
		/// </summary>
		System.Threading.Tasks.Task<string> GetAmazingDetailAsync(string pagingDto);

		System.Threading.Tasks.Task<string> GetProductSearchHintAsync(string searchProductHintCallerDto);

		System.Threading.Tasks.Task<string> GetNewsSearchHintAsync(string searchNewsHintCallerDto);

		System.Threading.Tasks.Task<string> GetShopSearchHintAsync(string searchShopHintCallerDto);

		System.Threading.Tasks.Task<string> GetAdviserSearchHintAsync(string searchAdviserHintCallerDto);

		System.Threading.Tasks.Task<string> AdvancedSearchProductAsync(
			string advancedSearchProductCallerDto);

		System.Threading.Tasks.Task<string> AdvancedSearchCafeNewsAsync(
			string advancedSearchCafeNewsCallerDto);

		System.Threading.Tasks.Task<string> AdvancedSearchShopsAsync(string advancedSearchShopsCallerDto);

		System.Threading.Tasks.Task<string> LoginRegisterWithMobileAsync(string loginRegisterWithMobileForApp);

		System.Threading.Tasks.Task<string> GetAccessUserAsync(string loginValues);

		System.Threading.Tasks.Task<string> SendOtpAsync(string loginRegisterWithMobile);

		/// <summary>
		/// The product, shop and news search-hint kinds each have a matching Delete member that
		/// takes the same caller DTO string. Adviser hints have no Delete member here.
		/// </summary>
		System.Threading.Tasks.Task<string> DeleteProductSearchHintAsync(string searchProductHintCallerDto);

		System.Threading.Tasks.Task<string> DeleteShopSearchHintAsync(string searchShopHintCallerDto);

		System.Threading.Tasks.Task<string> DeleteNewsSearchHintAsync(string searchNewsHintCallerDto);

		System.Threading.Tasks.Task<string> GetInviterAsync(string authorizeCall);

		System.Threading.Tasks.Task<string> SetInviterAsync(string setInviterDto);

		System.Threading.Tasks.Task<string> GetAwaitingProductCommentsAsync(string authorizeCall);

		System.Threading.Tasks.Task<string> GetMyProductCommentsAsync(string pagingCallerDto);

		System.Threading.Tasks.Task<string> SetProductCommentNewAsync(string productCommentTransNew);

		System.Threading.Tasks.Task<string> GetUserAddressAsync(string userAddressCaller);

		System.Threading.Tasks.Task<string> AddUserAddressAsync(string authorizeCall, string addressBookDto);

		System.Threading.Tasks.Task<string> EditUserAddressAsync(string authorizeCall, string addressBookDto);

		/// <summary>
		/// Adding or editing an address sends an address DTO string, while deleting one sends only
		/// its id string.
		/// </summary>
		System.Threading.Tasks.Task<string> DelUserAddressAsync(string authorizeCall, string addressBookId);

		/// <summary>
		/// Returns a plain Task with no result, so callers can await completion but get no response
		/// string.
		/// </summary>
		System.Threading.Tasks.Task SliderClickAppCounterAsync(string sliderClickAppCaller);

		/// <summary>
		/// The coordinates come as two doubles with latitude first. Because both are double,
		/// swapping them still compiles.
		/// </summary>
		System.Threading.Tasks.Task<string> AddressByGeoLocationAsync(double lat, double lon);
	}
}
