// The head's IProductService: each call runs the ShopData proxy's blocking operation on the thread pool, with
// a new proxy per call; arguments and replies pass through unchanged.
using System.Threading.Tasks;
using BranoZa.Interface;
using BranoZa.Droid.com.belnerix.api;

namespace BranoZa.Droid.Services
{
    /// <summary>
    /// Every method has the same one-line shape, so adding an operation means copying a line and
    /// naming the proxy method, which here is always the interface name minus Async. Each returns
    /// Task.Run's task, so an exception from building the proxy or from the request faults that
    /// task and reaches the caller at its await. No CancellationToken is taken, so a started
    /// request holds a pool thread until the proxy returns.
    /// </summary>
    public class ProductServiceClient : IProductService
    {
        /// <summary>
        /// Runs inside each Task.Run lambda, so construction, the environment read and the request
        /// all happen off the caller's thread; nothing is shared between calls, so a Url set here
        /// cannot leak into another request.
        /// </summary>
        private static ShopData P()
        {
            var proxy = new ShopData();
            // The proxy's constructor sets its default Url first; that value is replaced only when
            // BRANOZA_BACKEND holds a non-empty string.
            proxy.Url = BackendUrl(proxy.Url, "/ShopData.asmx");
            return proxy;
        }

        /// <summary>
        /// BRANOZA_BACKEND names the back end's base address (e.g. http://127.0.0.1:5080), to which the
        /// endpoint's path is appended; when it is unset the proxy keeps its own Url.
        /// </summary>
        internal static string BackendUrl(string own, string path)
        {
            // Read on every call rather than cached, so a change to the process environment
            // redirects the next request. OrderServiceClient calls this same method with its own
            // path, so one setting moves both services together.
            var backend = System.Environment.GetEnvironmentVariable("BRANOZA_BACKEND");
            // TrimEnd removes every trailing slash before the path, which starts with one, so a
            // base of "host//" gives "host/ShopData.asmx". Only null or "" count as unset. A value
            // made of spaces is kept, and the address it yields begins with those spaces.
            return string.IsNullOrEmpty(backend) ? own : backend.TrimEnd('/') + path;
        }

        public Task<string> GetCatAsync(string catCall) => Task.Run(() => P().GetCat(catCall));
        public Task<string> RePayAsync(string authorizeCall, string rePayVal) => Task.Run(() => P().RePay(authorizeCall, rePayVal));
        public Task<string> GetFactorsNewAsync(string authorize, string factorJoinCall) => Task.Run(() => P().GetFactorsNew(authorize, factorJoinCall));
        public Task<string> SearchProductAsync(string productSearch) => Task.Run(() => P().SearchProduct(productSearch));
        public Task<string> GetSlidesAsync(string servicesCall) => Task.Run(() => P().GetSlides(servicesCall));
        public Task<string> GetMessagesAsync(string authorizeCall) => Task.Run(() => P().GetMessages(authorizeCall));
        /// <summary>
        /// Takes no input, so every call sends the same request; no reply is cached here, so each
        /// call is a fresh round trip on its own proxy.
        /// </summary>
        public Task<string> GetStatesAsync() => Task.Run(() => P().GetStates());
        /// <summary>
        /// part is an int and reaches the proxy as an int, while FullSearchAsync takes its part as
        /// a string; the two are not interchangeable, and neither is range-checked here.
        /// </summary>
        public Task<string> GetCitiesAsync(string stateCode, int part) => Task.Run(() => P().GetCities(stateCode, part));
        /// <summary>
        /// Both arguments are strings, authorization first and factor id second; a swapped call
        /// still compiles and sends each value in the other's slot, so the order must match the
        /// proxy's signature.
        /// </summary>
        public Task<string> ProductPayCallBackAsync(string authorizeCall, string productFactorId) => Task.Run(() => P().ProductPayCallBack(authorizeCall, productFactorId));
        public Task<string> SearchPartAsync(string search) => Task.Run(() => P().SearchPart(search));
        public Task<string> RegisterUserAsync(string user) => Task.Run(() => P().RegisterUser(user));
        public Task<string> UserLoginNewAsync(string loginValues) => Task.Run(() => P().UserLoginNew(loginValues));
        public Task<string> ReSendActiveMobileAsync(string mobileNumber) => Task.Run(() => P().ReSendActiveMobile(mobileNumber));
        public Task<string> ActiveMobileAsync(string mobileNumber, string activeCode) => Task.Run(() => P().ActiveMobile(mobileNumber, activeCode));
        public Task<string> GetShopForPayAsync(string searchPayableShop) => Task.Run(() => P().GetShopForPay(searchPayableShop));
        public Task<string> ShopPayAsync(string authorizeCall, string savePayForShop) => Task.Run(() => P().ShopPay(authorizeCall, savePayForShop));
        /// <summary>
        /// AddShopAsync and EditShopAsync take the same three strings in the same order:
        /// authorization, shop, then category list. On this side the only difference is which proxy
        /// method runs.
        /// </summary>
        public Task<string> AddShopAsync(string authorizeCall, string shop, string catList) => Task.Run(() => P().AddShop(authorizeCall, shop, catList));
        public Task<string> MyShopsAsync(string authorizeCall) => Task.Run(() => P().MyShops(authorizeCall));
        public Task<string> EditShopAsync(string authorizeCall, string shop, string catList) => Task.Run(() => P().EditShop(authorizeCall, shop, catList));
        public Task<string> IsAdviserCatAsync(string catId) => Task.Run(() => P().IsAdviserCat(catId));
        public Task<string> GetAdviserAsync(string newsCatId) => Task.Run(() => P().GetAdviser(newsCatId));
        public Task<string> GetAdviserPriorityAsync(string adviserId) => Task.Run(() => P().GetAdviserPriority(adviserId));
        public Task<string> AskMeAsync(string authorizeCall, string askMe) => Task.Run(() => P().AskMe(authorizeCall, askMe));
        public Task<string> GetCatWithIdAsync(string catCall) => Task.Run(() => P().GetCatWithId(catCall));
        public Task<string> GetSettingAsync() => Task.Run(() => P().GetSetting());
        public Task<string> GetProductWithIdAsync(string servicesCall) => Task.Run(() => P().GetProductWithId(servicesCall));
        public Task<string> GetNewsWithIdAsync(string servicesCall) => Task.Run(() => P().GetNewsWithId(servicesCall));
        public Task<string> GetProductItemsAsync(string servicesCall) => Task.Run(() => P().GetProductItems(servicesCall));
        public Task<string> GetHtmlProductItemsAsync(string servicesCall) => Task.Run(() => P().GetHtmlProductItems(servicesCall));
        public Task<string> GetHtmlProductItemsNewAsync(string servicesCall) => Task.Run(() => P().GetHtmlProductItemsNew(servicesCall));
        public Task<string> GetProductPriceAsync(string getPrice) => Task.Run(() => P().GetProductPrice(getPrice));
        public Task<string> GetCatItemsAsync(string catId) => Task.Run(() => P().GetCatItems(catId));
        public Task<string> GetShopWhithIdAsync(string shopCall) => Task.Run(() => P().GetShopWhithId(shopCall));
        public Task<string> ChangePasswordAsync(string authorizeCall, string newPass) => Task.Run(() => P().ChangePassword(authorizeCall, newPass));
        public Task<string> PasswordReminderAsync(string mobileNumber) => Task.Run(() => P().PasswordReminder(mobileNumber));
        public Task<string> EditUserCompanyAsync(string authorizeCall, string legalUserEdit) => Task.Run(() => P().EditUserCompany(authorizeCall, legalUserEdit));
        public Task<string> EditUserAsync(string authorizeCall, string userEdit) => Task.Run(() => P().EditUser(authorizeCall, userEdit));
        public Task<string> EditUserNewAsync(string authorizeCall, string userEdit) => Task.Run(() => P().EditUserNew(authorizeCall, userEdit));
        public Task<string> EditUserNew2Async(string authorizeCall, string userEdit) => Task.Run(() => P().EditUserNew2(authorizeCall, userEdit));
        public Task<string> BuyProductNewAsync(string productBasket) => Task.Run(() => P().BuyProductNew(productBasket));
        public Task<string> GetBasketNewAsync(string productBasket) => Task.Run(() => P().GetBasketNew(productBasket));
        public Task<string> AddDiscountShopCodeNewAsync(string productBasket) => Task.Run(() => P().AddDiscountShopCodeNew(productBasket));
        /// <summary>
        /// This form takes basket, city and send type as three separate strings, while
        /// GetSendPriceNewAsync takes one productBasket string instead, so the two cannot share a
        /// call site.
        /// </summary>
        public Task<string> GetSendPriceAsync(string basketList, string cityId, string sendTypeId) => Task.Run(() => P().GetSendPrice(basketList, cityId, sendTypeId));
        public Task<string> GetSendPriceNewAsync(string productBasket) => Task.Run(() => P().GetSendPriceNew(productBasket));
        public Task<string> SeenMessageAsync(string authorizeCall, string messageId) => Task.Run(() => P().SeenMessage(authorizeCall, messageId));
        public Task<string> GetMyQuestionWithIdAsync(string authorizeCall, string adviceId) => Task.Run(() => P().GetMyQuestionWithId(authorizeCall, adviceId));
        public Task<string> GetMyQuestionsAsync(string authorizeCall, string serviceCall) => Task.Run(() => P().GetMyQuestions(authorizeCall, serviceCall));
        public Task<string> GetAdviserQuestionsAsync(string authorizeCall, string serviceCall) => Task.Run(() => P().GetAdviserQuestions(authorizeCall, serviceCall));
        public Task<string> SendAdviceTextAsync(string authorizeCall, string adviserDetailView) => Task.Run(() => P().SendAdviceText(authorizeCall, adviserDetailView));
        public Task<string> AddPointToDcAsync(string authorizeCall, string ctPointToDcId) => Task.Run(() => P().AddPointToDc(authorizeCall, ctPointToDcId));
        public Task<string> GetPointToDcAsync(string authorizeCall) => Task.Run(() => P().GetPointToDc(authorizeCall));
        /// <summary>
        /// Unlike AddDiscountShopCodeNewAsync, which sends only the basket, this form sends
        /// authorization, basket list and code as three strings in that order.
        /// </summary>
        public Task<string> AddDiscountShopCodeAsync(string authorizeCall, string basketList, string discountCode) => Task.Run(() => P().AddDiscountShopCode(authorizeCall, basketList, discountCode));
        public Task<string> GetFactorsAsync(string authorizeCall, string servicesCall) => Task.Run(() => P().GetFactors(authorizeCall, servicesCall));
        public Task<string> GetPointNewAsync(string authorizeCall) => Task.Run(() => P().GetPointNew(authorizeCall));
        /// <summary>
        /// factorTypeId is the one int among strings here and is not checked; whatever int the
        /// caller passes is sent.
        /// </summary>
        public Task<string> GetFactorDetailAsync(string authorizeCall, string servicesCall, int factorTypeId) => Task.Run(() => P().GetFactorDetail(authorizeCall, servicesCall, factorTypeId));
        public Task<string> GetPageAsync(string pageModel) => Task.Run(() => P().GetPage(pageModel));
        public Task<string> AddOfferRecordWithUserAsync(string authorizeCall, string offerRecord) => Task.Run(() => P().AddOfferRecordWithUser(authorizeCall, offerRecord));
        public Task<string> IsUserValidAsync(string mobile) => Task.Run(() => P().IsUserValid(mobile));
        public Task<string> GetCatWithCustomImageAsync(string catCall) => Task.Run(() => P().GetCatWithCustomImage(catCall));
        public Task<string> GetSponsorShopsAsync(string servicesCall) => Task.Run(() => P().GetSponsorShops(servicesCall));
        public Task<string> GetSponsorSellersAsync(string servicesCall) => Task.Run(() => P().GetSponsorSellers(servicesCall));
        public Task<string> GetProductShopAsync(string productShopCall) => Task.Run(() => P().GetProductShop(productShopCall));
        public Task<string> GetRandomProductsAsync(string servicesCall) => Task.Run(() => P().GetRandomProducts(servicesCall));
        public Task<string> GetLikeProductsAsync(string servicesCall) => Task.Run(() => P().GetLikeProducts(servicesCall));
        public Task<string> LetMeKnowAsync(string authorizeCall, string productId) => Task.Run(() => P().LetMeKnow(authorizeCall, productId));
        public Task<string> FullSearchAsync(string searchText, string part) => Task.Run(() => P().FullSearch(searchText, part));
        public Task<string> GetPaymentListAsync(string authorizeCall, string serviceCall) => Task.Run(() => P().GetPaymentList(authorizeCall, serviceCall));
        public Task<string> GetPaymentListNotOkAsync(string authorizeCall, string servicesCall) => Task.Run(() => P().GetPaymentListNotOk(authorizeCall, servicesCall));
        public Task<string> GetPaymentListOkAsync(string authorizeCall, string servicesCall) => Task.Run(() => P().GetPaymentListOk(authorizeCall, servicesCall));
        public Task<string> GetAmazingAsync(string search) => Task.Run(() => P().GetAmazing(search));
        public Task<string> GetAmazingMasterAsync(string catId) => Task.Run(() => P().GetAmazingMaster(catId));
        /// <summary>
        /// count travels as a string and is not parsed here, so a non-numeric value is sent to the
        /// server as it is.
        /// </summary>
        public Task<string> GetAmazingRandomAsync(string count) => Task.Run(() => P().GetAmazingRandom(count));
        public Task<string> GetAmazingDetailAsync(string pagingDto) => Task.Run(() => P().GetAmazingDetail(pagingDto));
        public Task<string> GetProductSearchHintAsync(string searchProductHintCallerDto) => Task.Run(() => P().GetProductSearchHint(searchProductHintCallerDto));
        public Task<string> GetNewsSearchHintAsync(string searchNewsHintCallerDto) => Task.Run(() => P().GetNewsSearchHint(searchNewsHintCallerDto));
        public Task<string> GetShopSearchHintAsync(string searchShopHintCallerDto) => Task.Run(() => P().GetShopSearchHint(searchShopHintCallerDto));
        public Task<string> GetAdviserSearchHintAsync(string searchAdviserHintCallerDto) => Task.Run(() => P().GetAdviserSearchHint(searchAdviserHintCallerDto));
        public Task<string> AdvancedSearchProductAsync(string advancedSearchProductCallerDto) => Task.Run(() => P().AdvancedSearchProduct(advancedSearchProductCallerDto));
        public Task<string> AdvancedSearchCafeNewsAsync(string advancedSearchCafeNewsCallerDto) => Task.Run(() => P().AdvancedSearchCafeNews(advancedSearchCafeNewsCallerDto));
        public Task<string> AdvancedSearchShopsAsync(string advancedSearchShopsCallerDto) => Task.Run(() => P().AdvancedSearchShops(advancedSearchShopsCallerDto));
        /// <summary>
        /// LoginRegisterWithMobileAsync, GetAccessUserAsync and SendOtpAsync are independent
        /// requests. This class has no fields and keeps no login state between them, so anything
        /// one reply gives for the next must be carried by the caller.
        /// </summary>
        public Task<string> LoginRegisterWithMobileAsync(string loginRegisterWithMobileForApp) => Task.Run(() => P().LoginRegisterWithMobile(loginRegisterWithMobileForApp));
        public Task<string> GetAccessUserAsync(string loginValues) => Task.Run(() => P().GetAccessUser(loginValues));
        public Task<string> SendOtpAsync(string loginRegisterWithMobile) => Task.Run(() => P().SendOtp(loginRegisterWithMobile));
        public Task<string> DeleteProductSearchHintAsync(string searchProductHintCallerDto) => Task.Run(() => P().DeleteProductSearchHint(searchProductHintCallerDto));
        public Task<string> DeleteShopSearchHintAsync(string searchShopHintCallerDto) => Task.Run(() => P().DeleteShopSearchHint(searchShopHintCallerDto));
        public Task<string> DeleteNewsSearchHintAsync(string searchNewsHintCallerDto) => Task.Run(() => P().DeleteNewsSearchHint(searchNewsHintCallerDto));
        public Task<string> GetInviterAsync(string authorizeCall) => Task.Run(() => P().GetInviter(authorizeCall));
        public Task<string> SetInviterAsync(string setInviterDto) => Task.Run(() => P().SetInviter(setInviterDto));
        public Task<string> GetAwaitingProductCommentsAsync(string authorizeCall) => Task.Run(() => P().GetAwaitingProductComments(authorizeCall));
        public Task<string> GetMyProductCommentsAsync(string pagingCallerDto) => Task.Run(() => P().GetMyProductComments(pagingCallerDto));
        public Task<string> SetProductCommentNewAsync(string productCommentTransNew) => Task.Run(() => P().SetProductCommentNew(productCommentTransNew));
        /// <summary>
        /// Address reads take one caller string, while add, edit and delete take authorization
        /// first and the address data or id second. Each is a separate request, and nothing here
        /// orders them.
        /// </summary>
        public Task<string> GetUserAddressAsync(string userAddressCaller) => Task.Run(() => P().GetUserAddress(userAddressCaller));
        public Task<string> AddUserAddressAsync(string authorizeCall, string addressBookDto) => Task.Run(() => P().AddUserAddress(authorizeCall, addressBookDto));
        public Task<string> EditUserAddressAsync(string authorizeCall, string addressBookDto) => Task.Run(() => P().EditUserAddress(authorizeCall, addressBookDto));
        public Task<string> DelUserAddressAsync(string authorizeCall, string addressBookId) => Task.Run(() => P().DelUserAddress(authorizeCall, addressBookId));
        /// <summary>
        /// Returns a plain Task, so whatever the proxy call yields is not passed on. Callers learn
        /// only that the request finished or faulted; awaiting it still surfaces any exception.
        /// </summary>
        public Task SliderClickAppCounterAsync(string sliderClickAppCaller) => Task.Run(() => P().SliderClickAppCounter(sliderClickAppCaller));
        /// <summary>
        /// Latitude comes before longitude. Both doubles pass without a range check, so a swapped
        /// pair or a NaN is sent as is.
        /// </summary>
        public Task<string> AddressByGeoLocationAsync(double lat, double lon) => Task.Run(() => P().AddressByGeoLocation(lat, lon));
    }
}
