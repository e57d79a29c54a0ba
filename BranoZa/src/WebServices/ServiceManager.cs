/*
 * Wraps the remote product and order services behind typed async methods. Each method turns its
 * arguments into strings, awaits one matching call on IProductService or IOrderService, and
 * decodes the returned string with AppUtility.DecryptDeserialize<T>. Objects go through
 * AppUtility.SerializeEncrypt, while text and numbers usually go through AppUtility.Encrypt
 * (numbers after ToString), and a few numbers are passed on raw. Every method catches any
 * exception; all but two then return null, so callers must test for null rather than catch. Apart
 * from the two injected services, the only state touched is AppUtility.Messages and
 * AppUtility.AppSetting, written by GetMessagesAsync and GetSettingAsync.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.AddressBook;
using BranoZa.Models.Amazing;
using BranoZa.Models.CafeNews;
using BranoZa.Models.Inviter;
using BranoZa.Models.Login;
using BranoZa.Models.NewsSearch;
using BranoZa.Models.Paging;
using BranoZa.Models.ProductComments;
using BranoZa.Models.OrderComments;
using BranoZa.Models.OrderSearch;
using BranoZa.Models.ShopSearch;

namespace BranoZa.WebServices
{
    /// <summary>
    /// The class holds no per-request state: each public method encodes its inputs, awaits one
    /// service call and decodes one result. When adding an endpoint, copy that shape and give each
    /// argument the same encoder that the target service method already expects.
    /// </summary>
    public class ServiceManager
    {
        #region constructor

        /// <summary>
        /// Used by GetOrderCatWithCustomImageAsync, DeleteOrderSearchHintAsync and every method
        /// from GetOrderCouponAsync to the end of the class.
        /// </summary>
        private readonly IOrderService _orderService;
        /// <summary>
        /// Every method that does not use _orderService calls this service.
        /// </summary>
        private readonly IProductService _productService;

        /// <summary>
        /// Stores the injected services without null checks. A null service only shows up later, as
        /// a NullReferenceException inside a method's try block, and that method's catch turns it
        /// into its usual failure result.
        /// </summary>
        public ServiceManager(IProductService productService, IOrderService orderService)
        {
            _productService = productService;
            _orderService = orderService;
        }

        #endregion

        /// <summary>
        /// Both arguments go through SerializeEncrypt, so productFactorId is sent in serialized
        /// form. Methods such as SeenMessageAsync instead send their id as Encrypt(id.ToString()),
        /// so keep each id's encoding unchanged when editing either kind of method.
        /// </summary>
        public async Task<ResultValue> ProductPayCallBackAsync(AuthorizeCall authorize, int productFactorId)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorize);
                var v2 = AppUtility.SerializeEncrypt(productFactorId);

                // The await sits inside the try, so a faulted service task is caught the same way
                // as an encoding or decoding error.
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.ProductPayCallBackAsync(v1,v2));
            }
            catch (Exception )
            {
                // The exception is discarded, so callers cannot tell a transport failure from a
                // decode failure; both arrive as null.
                return null;
            }
        }

        /// <summary>
        /// The search text goes through Encrypt as plain text, and the optional Part goes through
        /// SerializeEncrypt. A null part is handed to SerializeEncrypt as is, with no check here.
        /// </summary>
        public async Task<LoginResult> FullSearchAsync(string searchText, Part? part)
        {
            try
            {
                var v1 = AppUtility.Encrypt(searchText);
                var v2 = AppUtility.SerializeEncrypt(part);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.FullSearchAsync(v1, v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The whole ProductShopCall travels as one encoded string. The reply is decoded as a
        /// LoginResult envelope, and the caller reads its fields.
        /// </summary>
        public async Task<LoginResult> GetProductShopAsync(ProductShopCall productShopCall)
        {
            try
            {
                string value = AppUtility.SerializeEncrypt(productShopCall);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.GetProductShopAsync(value));                   
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// productId is turned into text before Encrypt, so 15 is sent as Encrypt("15"). The
        /// caller's identity travels separately as a serialized AuthorizeCall.
        /// </summary>
        public async Task<LoginResult> LetMeKnowAsync(AuthorizeCall authorizeCall, int productId)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.Encrypt(productId.ToString());
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.LetMeKnowAsync(value1, value2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike GetFactorsAsync, this method takes a FactorJoinCall and decodes a ResultValue
        /// rather than a LoginResult, so the two cannot replace each other.
        /// </summary>
        public async Task<ResultValue> GetFactorsNewAsync(AuthorizeCall authorize, FactorJoinCall factorJoinCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorize);
                var v2 = AppUtility.SerializeEncrypt(factorJoinCall);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetFactorsNewAsync(v1, v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// AuthorizeCall is encoded first and the query object second, in the order the service
        /// method takes them.
        /// </summary>
        public async Task<LoginResult> GetFactorsAsync(AuthorizeCall authorize, ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorize);
                var v2 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.GetFactorsAsync(v1, v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// RePayVal and AuthorizeCall are encoded separately and passed as two strings.
        /// </summary>
        public async Task<LoginResult> RePayAsync(AuthorizeCall authorize, RePayVal rePayVal)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorize);
                var v2 = AppUtility.SerializeEncrypt(rePayVal);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.RePayAsync(v1, v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Only the caller's AuthorizeCall is sent; the ResultValue comes straight from decoding
        /// the service string.
        /// </summary>
        public async Task<ResultValue> GetPointNewAsync(AuthorizeCall authorize)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorize);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetPointNewAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// GetBasketNewAsync, AddDiscountShopCodeNewAsync, GetSendPriceNewAsync and
        /// BuyProductNewAsync each send only a ProductBasket. This class keeps no basket itself, so
        /// the object the caller passes between those steps is what links them.
        /// </summary>
        public async Task<ResultValue> GetBasketNewAsync(ProductBasket productBasket)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(productBasket);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetBasketNewAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// There is no separate code argument, so any discount code to apply can only travel inside
        /// the ProductBasket.
        /// </summary>
        public async Task<ResultValue> AddDiscountShopCodeNewAsync(ProductBasket productBasket)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(productBasket);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.AddDiscountShopCodeNewAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Identity and offer are encoded as two separate strings.
        /// </summary>
        public async Task<LoginResult> AddOfferRecordWithUserAsync(AuthorizeCall authorize, OfferRecord offerRecord)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorize);
                var v2 = AppUtility.SerializeEncrypt(offerRecord);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.AddOfferRecordWithUserAsync(v1, v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// factorTypeId is passed to the service as a raw int with no encoding, next to the two
        /// encoded objects.
        /// </summary>
        public async Task<LoginResult> GetFactorDetailAsync(AuthorizeCall authorize, ServicesCall servicesCall, int factorTypeId)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorize);
                var v2 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.GetFactorDetailAsync(v1, v2, factorTypeId));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The PageModel is encoded whole, and the reply is decoded as LoginResult.
        /// </summary>
        public async Task<LoginResult> GetPageAsync(PageModel pageModel)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(pageModel);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.GetPageAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The reply is decoded straight into a list. Null means something threw, which callers
        /// should not treat the same as an empty list.
        /// </summary>
        public async Task<List<ProductCat>> GetCatAsync(CatCall catCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(catCall);
                return AppUtility.DecryptDeserialize<List<ProductCat>>(await _productService.GetCatAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Follows the same pattern as GetCatAsync: an encoded ProductSearch goes out, and a
        /// List&lt;Product&gt; comes back, or null on any exception.
        /// </summary>
        public async Task<List<Product>> SearchProductAsync(ProductSearch productSearch)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(productSearch);
                return AppUtility.DecryptDeserialize<List<Product>>(await _productService.SearchProductAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// AdvancedSearchProductAsync, AdvancedSearchCafeNewsAsync and AdvancedSearchShopsAsync
        /// differ only in the DTO type and the service method called, and each decodes a
        /// ResultValue.
        /// </summary>
        public async Task<ResultValue> AdvancedSearchProductAsync(AdvancedSearchProductCallerDto advancedSearchProductCallerDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(advancedSearchProductCallerDto);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.AdvancedSearchProductAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// News counterpart of AdvancedSearchProductAsync; only the DTO and the endpoint change.
        /// </summary>
        public async Task<ResultValue> AdvancedSearchCafeNewsAsync(AdvancedSearchCafeNewsCallerDto advancedSearchCafeNewsCallerDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(advancedSearchCafeNewsCallerDto);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.AdvancedSearchCafeNewsAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// The shop search goes to the product service, like the other two, not to the order
        /// service.
        /// </summary>
        public async Task<ResultValue> AdvancedSearchShopsAsync(AdvancedSearchShopsCallerDto advancedSearchShopsCallerDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(advancedSearchShopsCallerDto);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.AdvancedSearchShopsAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The reply is decoded directly as a list of slider images.
        /// </summary>
        public async Task<List<SliderImage>> GetSlidesAsync(ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<List<SliderImage>>(await _productService.GetSlidesAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// GetRandomProductsAsync and GetLikeProductsAsync share the ServicesCall input and the
        /// List&lt;Product&gt; output; only the service endpoint differs.
        /// </summary>
        public async Task<List<Product>> GetRandomProductsAsync(ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<List<Product>>(await _productService.GetRandomProductsAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null rather than an empty list when any step throws.
        /// </summary>
        public async Task<List<Product>> GetLikeProductsAsync(ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<List<Product>>(await _productService.GetLikeProductsAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Decodes twice: first the service string into a LoginResult, then that result's ErrorList
        /// into the message list.
        /// </summary>
        public async Task<List<Message>> GetMessagesAsync(AuthorizeCall authorizeCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorizeCall);
                // If the decode yields null, reading result.Result throws, and the catch below
                // turns that into a null return.
                var result = AppUtility.DecryptDeserialize<LoginResult>(await _productService.GetMessagesAsync(v1));
                // On success the list is stored in the shared AppUtility.Messages and also
                // returned, so other code that reads AppUtility.Messages sees the latest list.
                // ErrorList goes through Deserialize only, with no decrypt step.
                if (result.Result)
                    return (AppUtility.Messages = AppUtility.Deserialize<List<Message>>(result.ErrorList));
                // A false Result returns null and leaves AppUtility.Messages holding whatever it
                // held before.
                return null;
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Takes no input, so nothing is encoded; only the reply is decoded into the state list.
        /// </summary>
        public async Task<List<State>> GetStatesAsync()
        {
            try
            {
                return AppUtility.DecryptDeserialize<List<State>>(await _productService.GetStatesAsync());
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Only state goes through Encrypt; part is sent as a plain int. For state 3 and part 1,
        /// the service receives Encrypt("3") and 1.
        /// </summary>
        public async Task<List<City>> GetCitiesAsync(int? state,int part)
        {
            try
            {
                // ToString on a null int? does not throw, so a missing state is still sent rather
                // than failing here.
                var v1 = AppUtility.Encrypt(state.ToString());
                return AppUtility.DecryptDeserialize<List<City>>(await _productService.GetCitiesAsync(v1,part));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The caller picks T, and the reply is decoded as List&lt;T&gt;. If decoding throws for
        /// the chosen T, the caller gets null.
        /// </summary>
        public async Task<List<T>> SearchPartAsync<T>(Search search)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(search);
                return AppUtility.DecryptDeserialize<List<T>>(await _productService.SearchPartAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Serializes the LoginValues itself and returns the decoded User.
        /// </summary>
        public async Task<User> UserLoginNewAsync(LoginValues loginValues)
        {
            try
            {
                // A null input returns null before any service call, so callers see a missing
                // input and a failed login the same way.
                if (loginValues == null)
                    return null;
                var v1 = AppUtility.SerializeEncrypt(loginValues);
                return AppUtility.DecryptDeserialize<User>(await _productService.UserLoginNewAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Takes a string that is already encoded and forwards it unchanged to the same service
        /// method that UserLoginNewAsync uses. The caller must therefore do the SerializeEncrypt
        /// step that UserLoginNewAsync performs internally.
        /// </summary>
        public async Task<User> UserLoginNew2Async(string loginValues)
        {
            try
            {
                if (loginValues == null)
                    return null;
                return AppUtility.DecryptDeserialize<User>(await _productService.UserLoginNewAsync(loginValues));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// The product id travels inside the ServicesCall rather than as a separate argument.
        /// </summary>
        public async Task<Product> GetProductWithIdAsync(ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<Product>(await _productService.GetProductWithIdAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Calls the service's GetShopWhithIdAsync with the encoded ShopCall and decodes a Shop.
        /// </summary>
        public async Task<Shop> GetShopWithIdAsync(ShopCall shopCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(shopCall);
                return AppUtility.DecryptDeserialize<Shop>(await _productService.GetShopWhithIdAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }


        /// <summary>
        /// The four search-hint methods, for products, news, shops and advisers, share one shape:
        /// one DTO goes in, one ResultValue comes out, and all go through the product service.
        /// </summary>
        public async Task<ResultValue> GetProductSearchHintAsync(SearchProductHintCallerDto searchProductHintCallerDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(searchProductHintCallerDto);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetProductSearchHintAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// News hints follow the same shape as product hints.
        /// </summary>
        public async Task<ResultValue> GetNewsSearchHintAsync(SearchNewsHintCallerDto searchNewsHintCallerDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(searchNewsHintCallerDto);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetNewsSearchHintAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// Shop hints follow the same shape as product hints.
        /// </summary>
        public async Task<ResultValue> GetShopSearchHintAsync(SearchShopHintCallerDto searchShopHintCallerDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(searchShopHintCallerDto);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetShopSearchHintAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// The DTO type is written with its Models.AdviserSearch qualifier because that namespace
        /// is not among the using directives.
        /// </summary>
        public async Task<ResultValue> GetAdviserSearchHintAsync(Models.AdviserSearch.SearchAdviserHintCallerDto searchAdviserHintCallerDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(searchAdviserHintCallerDto);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetAdviserSearchHintAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The reply is decoded straight into a CafeNews object.
        /// </summary>
        public async Task<CafeNews> GetNewsWithIdAsync(ServicesCall servicesCall)
        {
            try
            {
                    var v1 = AppUtility.SerializeEncrypt(servicesCall);
                    return AppUtility.DecryptDeserialize<CafeNews>(await _productService.GetNewsWithIdAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Decodes a list of items. The two Html variants below take the same ServicesCall but
        /// decode a GetWebView instead.
        /// </summary>
        public async Task<List<ProductItemsModel>> GetProductItemsAsync(ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<List<ProductItemsModel>>(await _productService.GetProductItemsAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Differs from GetHtmlProductItemsNewAsync only in the service method it calls.
        /// </summary>
        public async Task<GetWebView> GetHtmlProductItemsAsync(ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<GetWebView>(await _productService.GetHtmlProductItemsAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Newer endpoint for the same GetWebView result.
        /// </summary>
        public async Task<GetWebView> GetHtmlProductItemsNewAsync(ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<GetWebView>(await _productService.GetHtmlProductItemsNewAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// The encoded GetPrice goes out and a Money object comes back. Because failure yields
        /// null, callers must not read a null as a zero price.
        /// </summary>
        public async Task<Money> GetProductPriceAsync(GetPrice getPrice)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(getPrice);
                return AppUtility.DecryptDeserialize<Money>(await _productService.GetProductPriceAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The adviser data comes back wrapped in a LoginResult.
        /// </summary>
        public async Task<LoginResult> GetAdviserAsync(ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.GetAdviserAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// adviserId becomes text before Encrypt, so 12 is sent as Encrypt("12"). The reply decodes
        /// as a list of AdviserPlan.
        /// </summary>
        public async Task<List<AdviserPlan>> GetAdviserPriorityAsync(int adviserId)
        {
            try
            {
                var value = AppUtility.Encrypt(adviserId.ToString());
                return AppUtility.DecryptDeserialize<List<AdviserPlan>>(await _productService.GetAdviserPriorityAsync(value));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// GetMyQuestionsAsync and GetAdviserQuestionsAsync send the same two objects in the same
        /// order and differ only in the service method.
        /// </summary>
        public async Task<LoginResult> GetMyQuestionsAsync(AuthorizeCall authorizeCall, ServicesCall servicesCall)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.GetMyQuestionsAsync(value1,value2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Adviser-side twin of GetMyQuestionsAsync.
        /// </summary>
        public async Task<LoginResult> GetAdviserQuestionsAsync(AuthorizeCall authorizeCall, ServicesCall servicesCall)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.GetAdviserQuestionsAsync(value1,value2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Identity is encoded first and the AskMe payload second.
        /// </summary>
        public async Task<LoginResult> AskMeAsync(AuthorizeCall authorizeCall,AskMe askMe)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.SerializeEncrypt(askMe);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.AskMeAsync(value1,value2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Sends a LegalUserEdit object; edits that use UserEdit go through EditUserAsync and its
        /// two variants instead.
        /// </summary>
        public async Task<LoginResult> EditUserCompanyAsync(AuthorizeCall authorizeCall, LegalUserEdit legalUserEdit)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.SerializeEncrypt(legalUserEdit);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.EditUserCompanyAsync(value1,value2));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// The only method whose catch builds a value instead of returning null: a failure becomes
        /// a ResultValue with Status false and the exception's message.
        /// </summary>
        public async Task<ResultValue> BuyProductNewAsync(ProductBasket productBasket)
        {
            try
            { 
                var v1 = AppUtility.SerializeEncrypt(productBasket);
                // The raw reply is held in result before decoding, and the decode is also inside
                // the try, so a decode exception reaches the same catch.
                var result= await _productService.BuyProductNewAsync(v1);
                return AppUtility.DecryptDeserialize<ResultValue>(result);
            }
            catch (Exception e)
            {
                // e.Message is copied as is, so Messages holds the text of whichever step failed.
                return new ResultValue {Messages = e.Message ,Status = false};
            }
        }

        /// <summary>
        /// SavePayForShop is encoded after the caller's identity and sent as the second string.
        /// </summary>
        public async Task<LoginResult> ShopPayAsync(AuthorizeCall authorizeCall, SavePayForShop savePayForShop)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.SerializeEncrypt(savePayForShop);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.ShopPayAsync(value1,value2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Sends three encoded strings: identity, shop and category ids. An empty catList is still
        /// serialized and sent.
        /// </summary>
        public async Task<LoginResult> AddShopAsync(AuthorizeCall authorizeCall, Shop shop, List<int> catList)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.SerializeEncrypt(shop);
                string value3 = AppUtility.SerializeEncrypt(catList);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.AddShopAsync(value1,value2, value3));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// Uses the same three-string service shape as AddShopAsync but always sends an empty
        /// category list, so this method cannot change a shop's categories.
        /// </summary>
        public async Task<LoginResult> EditShopAsync(AuthorizeCall authorizeCall, Shop shop)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.SerializeEncrypt(shop);
                // The empty list fills the third argument that the service method requires.
                string value3 = AppUtility.SerializeEncrypt(new List<int>());
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.EditShopAsync(value1, value2, value3));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// messageId is sent as Encrypt(messageId.ToString()). AppUtility.Messages is not updated
        /// here, so a cached message list keeps its old state until GetMessagesAsync runs again.
        /// </summary>
        public async Task<LoginResult> SeenMessageAsync(AuthorizeCall authorizeCall, int messageId)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.Encrypt(messageId.ToString());
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.SeenMessageAsync(value1, value2));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// The mobile number is encoded as plain text through Encrypt, not serialized.
        /// </summary>
        public async Task<LoginResult> ReSendActiveMobileAsync(string mobileNumber)
        {
            try
            {
                string value = AppUtility.Encrypt(mobileNumber);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.ReSendActiveMobileAsync(value));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// Both the mobile number and the code go through Encrypt as text; null strings are passed
        /// on without a check.
        /// </summary>
        public async Task<LoginResult> ActiveMobileAsync(string mobileNumber,string activeCode)
        {
            try
            {
                var value1 = AppUtility.Encrypt(mobileNumber);
                var value2 = AppUtility.Encrypt(activeCode);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.ActiveMobileAsync(value1,value2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Only the new password is sent, alongside the AuthorizeCall; this call has no
        /// old-password argument.
        /// </summary>
        public async Task<LoginResult> ChangePasswordAsync(AuthorizeCall authorizeCall,string newPass)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.Encrypt(newPass);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.ChangePasswordAsync(value1,value2));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// EditUserAsync, EditUserNewAsync and EditUserNew2Async take identical inputs. They differ
        /// in endpoint and result type: LoginResult for this one, ResultValue&lt;User&gt; for the
        /// other two.
        /// </summary>
        public async Task<LoginResult> EditUserAsync(AuthorizeCall authorizeCall, UserEdit userEdit)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.SerializeEncrypt(userEdit);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.EditUserAsync(value1, value2));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// Decodes a ResultValue&lt;User&gt; from the service's EditUserNewAsync.
        /// </summary>
        public async Task<ResultValue<User>> EditUserNewAsync(AuthorizeCall authorizeCall, UserEdit userEdit)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.SerializeEncrypt(userEdit);
                return AppUtility.DecryptDeserialize<ResultValue<User>>(await _productService.EditUserNewAsync(value1, value2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Same inputs and result type as EditUserNewAsync, but calls the service's
        /// EditUserNew2Async.
        /// </summary>
        public async Task<ResultValue<User>> EditUserNew2Async(AuthorizeCall authorizeCall, UserEdit userEdit)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.SerializeEncrypt(userEdit);
                return AppUtility.DecryptDeserialize<ResultValue<User>>(await _productService.EditUserNew2Async(value1, value2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Like ReSendActiveMobileAsync, this encodes the mobile number alone with Encrypt.
        /// </summary>
        public async Task<LoginResult> PasswordReminderAsync(string mobileNumber)
        {
            try
            {
                string value = AppUtility.Encrypt(mobileNumber);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.PasswordReminderAsync(value));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Besides returning the settings, this caches them in the shared AppUtility.AppSetting.
        /// </summary>
        public async Task<Setting> GetSettingAsync()
        {
            try
            {
                // The assignment runs only after decoding finishes. On an exception, AppSetting
                // keeps its previous value while the method returns null. Whatever the decode
                // returns, including null, replaces the cached setting.
                return AppUtility.AppSetting=AppUtility.DecryptDeserialize<Setting>(await _productService.GetSettingAsync());
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The SearchPayableShop filter is encoded whole, and the reply is decoded as LoginResult.
        /// </summary>
        public async Task<LoginResult> GetShopForPayAsync(SearchPayableShop searchPayableShop)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(searchPayableShop);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.GetShopForPayAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// One of the basket-driven calls grouped at GetBasketNewAsync.
        /// </summary>
        public async Task<ResultValue> GetSendPriceNewAsync(ProductBasket productBasket)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(productBasket);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetSendPriceNewAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }
       
        /// <summary>
        /// The whole User object is encoded as one string.
        /// </summary>
        public async Task<LoginResult> RegisterUserAsync(User user)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(user);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.RegisterUserAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The mobile string itself goes through Encrypt.
        /// </summary>
        public async Task<LoginResult> IsUserValidAsync(string mobile)
        {
            try
            {
                var v1 = AppUtility.Encrypt(mobile);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.IsUserValidAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }
       
        /// <summary>
        /// Its order-side twin, GetOrderCatWithCustomImageAsync, sends an OrderCatCall to the order
        /// service.
        /// </summary>
        public async Task<ResultValue> GetCatWithCustomImageAsync(CatCall catCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(catCall);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetCatWithCustomImageAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// One of only two order-service calls placed among the product-service methods.
        /// </summary>
        public async Task<ResultValue> GetOrderCatWithCustomImageAsync(OrderCatCall orderCatCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(orderCatCall);
                return AppUtility.DecryptDeserialize<ResultValue>(await _orderService.GetOrderCatWithCustomImageAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The service method called is MyShopsAsync, without the Get prefix used by this wrapper.
        /// </summary>
        public async Task<List<Shop>> GetMyShopsAsync(AuthorizeCall authorizeCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorizeCall);
                return AppUtility.DecryptDeserialize<List<Shop>>(await _productService.MyShopsAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// GetSponsorShopsAsync and GetSponsorSellersAsync both decode a List&lt;Shop&gt; from a
        /// ServicesCall and differ only in endpoint.
        /// </summary>
        public async Task<List<Shop>> GetSponsorShopsAsync(ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<List<Shop>>(await _productService.GetSponsorShopsAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Same shape as GetSponsorShopsAsync.
        /// </summary>
        public async Task<List<Shop>> GetSponsorSellersAsync(ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<List<Shop>>(await _productService.GetSponsorSellersAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Decodes a LoginResult. The Ok and NotOk variants below take the same inputs but decode a
        /// ResultValue.
        /// </summary>
        public async Task<LoginResult> GetPaymentListAsync(AuthorizeCall authorizeCall, ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorizeCall);
                var v2 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.GetPaymentListAsync(v1, v2));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// Same inputs as GetPaymentListAsync, decoded as ResultValue.
        /// </summary>
        public async Task<ResultValue> GetPaymentListNotOkAsync(AuthorizeCall authorizeCall, ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorizeCall);
                var v2 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetPaymentListNotOkAsync(v1, v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Same inputs as GetPaymentListNotOkAsync, but calls GetPaymentListOkAsync on the service.
        /// </summary>
        public async Task<ResultValue> GetPaymentListOkAsync(AuthorizeCall authorizeCall, ServicesCall servicesCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorizeCall);
                var v2 = AppUtility.SerializeEncrypt(servicesCall);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetPaymentListOkAsync(v1, v2));
            }
            catch (Exception )
            {
                return null;
            }
        }


        /// <summary>
        /// ctPointToDcId is sent as Encrypt of its decimal text, so 7 becomes Encrypt("7").
        /// </summary>
        public async Task<LoginResult> AddPointToDcAsync(AuthorizeCall authorizeCall, int ctPointToDcId)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                string value2 = AppUtility.Encrypt(ctPointToDcId.ToString());
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.AddPointToDcAsync(value1, value2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Sends only the caller's AuthorizeCall.
        /// </summary>
        public async Task<LoginResult> GetPointToDcAsync(AuthorizeCall authorizeCall)
        {
            try
            {
                string value1 = AppUtility.SerializeEncrypt(authorizeCall);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.GetPointToDcAsync(value1));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// Takes the same Search type as SearchPartAsync but decodes a LoginResult envelope instead
        /// of a list.
        /// </summary>
        public async Task<LoginResult> GetAmazingAsync(Search search)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(search);
                return AppUtility.DecryptDeserialize<LoginResult>(await _productService.GetAmazingAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// catId may be null, and the call still proceeds because ToString on a null int? does not
        /// throw.
        /// </summary>
        public async Task<ResultValue> GetAmazingMasterAsync(int? catId)
        {
            try
            {
                var v1 = AppUtility.Encrypt(catId.ToString());
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetAmazingMasterAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The PagingDto and its AmazingDetailCallerDto payload are serialized together as one
        /// object.
        /// </summary>
        public async Task<ResultValue> GetAmazingDetailAsync(PagingDto<AmazingDetailCallerDto> pagingDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(pagingDto);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetAmazingDetailAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// count is sent as text, so 10 goes as Encrypt("10"). No range check is made here, so zero
        /// or negative counts reach the service.
        /// </summary>
        public async Task<ResultValue> GetAmazingRandomAsync(int count)
        {
            try
            {
                var v1 = AppUtility.Encrypt(count.ToString());
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetAmazingRandomAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The typed ResultValue carries a RetLoginRegisterWithMobileForApp payload.
        /// </summary>
        public async Task<ResultValue<RetLoginRegisterWithMobileForApp>> LoginRegisterWithMobileAsync(LoginRegisterWithMobileForApp loginRegisterWithMobileForApp)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(loginRegisterWithMobileForApp);
                return AppUtility.DecryptDeserialize<ResultValue<RetLoginRegisterWithMobileForApp>>(await _productService.LoginRegisterWithMobileAsync(v1));

            }
            catch (Exception )
            {

                return null;
            }
        }

        /// <summary>
        /// Takes the same LoginValues as UserLoginNewAsync, but has no null guard and decodes a
        /// ResultValue&lt;User&gt;.
        /// </summary>
        public async Task<ResultValue<User>> GetAccessUserAsync(LoginValues loginValues)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(loginValues);
                return AppUtility.DecryptDeserialize<ResultValue<User>>(await _productService.GetAccessUserAsync(v1));

            }
            catch (Exception )
            {
                return null;
            }
        }
     
        /// <summary>
        /// The LoginRegisterWithMobile object is encoded whole, and a ResultValue comes back.
        /// </summary>
        public async Task<ResultValue> SendOtpAsync(LoginRegisterWithMobile loginRegisterWithMobile)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(loginRegisterWithMobile);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.SendOtpAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The four delete-hint methods each send only an AuthorizeCall. The product, shop and news
        /// ones use the product service; the order one uses the order service.
        /// </summary>
        public async Task<ResultValue> DeleteProductSearchHintAsync(AuthorizeCall authorize)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorize);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.DeleteProductSearchHintAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// Shop hints are deleted through the product service.
        /// </summary>
        public async Task<ResultValue> DeleteShopSearchHintAsync(AuthorizeCall authorize)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorize);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.DeleteShopSearchHintAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// News hints are deleted through the product service.
        /// </summary>
        public async Task<ResultValue> DeleteNewsSearchHintAsync(AuthorizeCall authorize)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorize);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.DeleteNewsSearchHintAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }
        /// <summary>
        /// Order hints are deleted through _orderService.
        /// </summary>
        public async Task<ResultValue> DeleteOrderSearchHintAsync(AuthorizeCall authorize)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorize);
                return AppUtility.DecryptDeserialize<ResultValue>(await _orderService.DeleteOrderSearchHintAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The decoded ResultValue is typed with a GetInviterDto payload.
        /// </summary>
        public async Task<ResultValue<GetInviterDto>> GetInviterAsync(AuthorizeCall authorizeCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorizeCall);
                return AppUtility.DecryptDeserialize<ResultValue<GetInviterDto>>(await _productService.GetInviterAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Everything travels inside the SetInviterDto; there is no separate AuthorizeCall
        /// argument.
        /// </summary>
        public async Task<ResultValue> SetInviterAsync(SetInviterDto setInviterDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(setInviterDto);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.SetInviterAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Only the AuthorizeCall is sent, and the reply is decoded as ResultValue.
        /// </summary>
        public async Task<ResultValue> GetAwaitingProductCommentsAsync(AuthorizeCall authorizeCall)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorizeCall);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.GetAwaitingProductCommentsAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// AuthorizeCall is wrapped in a PagingCallerDto, and the reply decodes as a
        /// PagingResultDto of comment views. GetMyOrderCommentsAsync mirrors this on the order
        /// side.
        /// </summary>
        public async Task<PagingResultDto<List<MyCommentProductView>>> GetMyProductCommentsAsync(PagingCallerDto<AuthorizeCall> pagingCallerDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(pagingCallerDto);
                return AppUtility.DecryptDeserialize<PagingResultDto<List<MyCommentProductView>>>(await _productService.GetMyProductCommentsAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Sends the whole comment as one serialized object.
        /// </summary>
        public async Task<ResultValue> SetProductCommentNewAsync(ProductCommentTransNew productCommentTransNew)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(productCommentTransNew);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.SetProductCommentNewAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The reply decodes as a ResultValue holding a list of AddressBookDto.
        /// </summary>
        public async Task<ResultValue<List<AddressBookDto>>> GetUserAddressAsync(UserAddressCaller userAddressCaller)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(userAddressCaller);
                return AppUtility.DecryptDeserialize<ResultValue<List<AddressBookDto>>>(await _productService.GetUserAddressAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// AddUserAddressAsync and EditUserAddressAsync send the same two objects in the same order
        /// and differ only in the service method.
        /// </summary>
        public async Task<ResultValue> AddUserAddressAsync(AuthorizeCall authorizeCall,AddressBookDto addressBookDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorizeCall);
                var v2 = AppUtility.SerializeEncrypt(addressBookDto);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.AddUserAddressAsync(v1,v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same encoding as AddUserAddressAsync; the AddressBookDto itself must identify
        /// the entry being edited.
        /// </summary>
        public async Task<ResultValue> EditUserAddressAsync(AuthorizeCall authorizeCall,  AddressBookDto addressBookDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorizeCall);
                var v2 = AppUtility.SerializeEncrypt(addressBookDto);
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.EditUserAddressAsync(v1,v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// addressBookId is sent as Encrypt of its text, so 5 goes as Encrypt("5").
        /// </summary>
        public async Task<ResultValue> DelUserAddressAsync(AuthorizeCall authorizeCall, int addressBookId)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorizeCall);
                var v2 = AppUtility.Encrypt(addressBookId.ToString());
                return AppUtility.DecryptDeserialize<ResultValue>(await _productService.DelUserAddressAsync(v1,v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The coordinates go to the service as raw doubles with no encoding; only the reply is
        /// decoded.
        /// </summary>
        public async Task<ResultValue> AddressByGeoLocationAsync(double lat, double lon)
        {
            try
            {
                return AppUtility.DecryptDeserialize<ResultValue>( await _productService.AddressByGeoLocationAsync(lat, lon));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a bare Task: the service reply is ignored and any exception is swallowed, so
        /// callers get no sign that the count failed.
        /// </summary>
        public async Task SliderClickAppCounterAsync(SliderClickAppCaller sliderClickAppCaller)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(sliderClickAppCaller);
                await _productService.SliderClickAppCounterAsync(v1);
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// From here to the end, every call goes to _orderService. shopId 42 is sent as
        /// Encrypt("42").
        /// </summary>
        public async Task<LoginResult> GetOrderCouponAsync(int shopId)
        {
            try
            {
                var v1 = AppUtility.Encrypt(shopId.ToString());
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetOrderCouponAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Takes a whole OrderBasketView instead of a shop id and sends it serialized.
        /// </summary>
        public async Task<LoginResult> GetOrderCouponWithBasketAsync(OrderBasketView orderBasketView)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(orderBasketView);
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetOrderCouponWithBasketAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Order-side counterpart of ProductPayCallBackAsync; productFactorId is likewise
        /// serialized rather than sent as Encrypt of its text.
        /// </summary>
        public async Task<ResultValue> OrderPayCallBackAsync(AuthorizeCall authorize, int productFactorId)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorize);
                var v2 = AppUtility.SerializeEncrypt(productFactorId);
                return AppUtility.DecryptDeserialize<ResultValue>(await _orderService.OrderPayCallBackAsync(v1,v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// orderShopId is text-encoded, and the service method called is GetOrderShopWhithId.
        /// </summary>
        public async Task<Shop> GetOrderShopWhithIdAsync(int orderShopId)
        {
            try
            {
                var v1 = AppUtility.Encrypt(orderShopId.ToString());
                return AppUtility.DecryptDeserialize<Shop>(await _orderService.GetOrderShopWhithId(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }
     
        /// <summary>
        /// GetShopTimeAsync, GetShopSettingAsync, GetTableTimeAsync, GetFreeDaysAsync and
        /// GetOrderShopCatAsync each take only a shop id, sent as Encrypt(shopId.ToString()), and
        /// return a LoginResult.
        /// </summary>
        public async Task<LoginResult> GetShopTimeAsync(int shopId)
        {
            try
            {
                var v1 = AppUtility.Encrypt(shopId.ToString());
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetShopTime(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Same shop-id shape as GetShopTimeAsync.
        /// </summary>
        public async Task<LoginResult> GetShopSettingAsync(int shopId)
        {
            try
            {
                var v1 = AppUtility.Encrypt(shopId.ToString());
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetShopSetting(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Same shop-id shape as GetShopTimeAsync.
        /// </summary>
        public async Task<LoginResult> GetTableTimeAsync(int shopId)
        {
            try
            {
                var v1 = AppUtility.Encrypt(shopId.ToString());
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetTableTime(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Same shop-id shape as GetShopTimeAsync.
        /// </summary>
        public async Task<LoginResult> GetFreeDaysAsync(int shopId)
        {
            try
            {
                var v1 = AppUtility.Encrypt(shopId.ToString());
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetFreeDays(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// catId may be null and is still sent; the reply decodes as List&lt;OrderCat&gt;.
        /// </summary>
        public async Task<List<OrderCat>> GetOrderCatAsync(int? catId)
        {
            try
            {
                var v1 = AppUtility.Encrypt(catId.ToString());
                return AppUtility.DecryptDeserialize<List<OrderCat>>(await _orderService.GetOrderCat(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The search criteria and the current basket are encoded separately, search first,
        /// matching the order that GetOrder takes them.
        /// </summary>
        public async Task<LoginResult> GetOrderAsync(ProductOrderSearch productOrderSearch, OrderBasketView orderBasketView)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(productOrderSearch);
                var v2 = AppUtility.SerializeEncrypt(orderBasketView);
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetOrder(v1,v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// date goes through Encrypt exactly as given; this method does no parsing or format check.
        /// </summary>
        public async Task<LoginResult> GetShopTimeWithFreeAsync(int shopId,string date)
        {
            try
            {
                var v1 = AppUtility.Encrypt(shopId.ToString());
                var v2 = AppUtility.Encrypt(date);
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetShopTimeWithFree(v1,v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// shopUserCode is already a string here and goes straight to Encrypt. IsShopUserAsync
        /// takes the code as an int and calls ToString first.
        /// </summary>
        public async Task<LoginResult> GetUserShopAsync(string shopUserCode, AuthorizeCall authorizeCall)
        {
            try
            {
                var v1 = AppUtility.Encrypt(shopUserCode);
                var v2 = AppUtility.SerializeEncrypt(authorizeCall);
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetUserShop(v1,v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The code is sent as Encrypt(shopUserCode.ToString()), and identity comes second.
        /// </summary>
        public async Task<LoginResult> IsShopUserAsync(int shopUserCode, AuthorizeCall authorizeCall)
        {
            try
            {
                var v1 = AppUtility.Encrypt(shopUserCode.ToString());
                var v2 = AppUtility.SerializeEncrypt(authorizeCall);
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.IsShopUser(v1,v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// GetOrderBasketAsync, GetOrderBasketFinalAsync, BuyOrderAsync and BuyOrderNewAsync each
        /// send only the OrderBasketView. The caller's basket object is the only thing carried
        /// between these steps.
        /// </summary>
        public async Task<LoginResult> GetOrderBasketFinalAsync(OrderBasketView orderBasketView)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(orderBasketView);
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetOrderBasketFinal(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Decodes a LoginResult. Unlike BuyProductNewAsync, a failure here comes back as null.
        /// </summary>
        public async Task<LoginResult> BuyOrderAsync(OrderBasketView orderBasketView)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(orderBasketView);
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.BuyOrder(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// ResultValue form of BuyOrderAsync; an exception still yields null.
        /// </summary>
        public async Task<ResultValue> BuyOrderNewAsync(OrderBasketView orderBasketView)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(orderBasketView);
                return AppUtility.DecryptDeserialize<ResultValue>(await _orderService.BuyOrderNew(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// The shop id is text-encoded first and the identity serialized second.
        /// </summary>
        public async Task<LoginResult> GetShopSurveyAsync(int shopId, AuthorizeCall authorizeCall)
        {
            try
            {
                var v1 = AppUtility.Encrypt(shopId.ToString());
                var v2 = AppUtility.SerializeEncrypt(authorizeCall);
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetShopSurvey(v1,v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// answerId is sent as Encrypt(answerId.ToString()), followed by the caller's identity.
        /// </summary>
        public async Task<LoginResult> GetShopSurveyVotingAsync(int answerId, AuthorizeCall authorizeCall)
        {
            try
            {
                var v1 = AppUtility.Encrypt(answerId.ToString());
                var v2 = AppUtility.SerializeEncrypt(authorizeCall);
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetShopSurveyVoting(v1,v2));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Sends the basket alone and decodes a LoginResult.
        /// </summary>
        public async Task<LoginResult> GetOrderBasketAsync(OrderBasketView orderBasketView)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(orderBasketView);
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetOrderBasket(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Sends three strings in this order: serialized identity, serialized basket, and the
        /// discount code passed through Encrypt as text.
        /// </summary>
        public async Task<LoginResult> AddDiscountOrderCodeAsync(AuthorizeCall authorizeCall,OrderBasketView orderBasketView, string discountOrderCode)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(authorizeCall);
                var v2 = AppUtility.SerializeEncrypt(orderBasketView);
                var v3 = AppUtility.Encrypt(discountOrderCode);
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.AddDiscountOrderCode(v1,v2,v3));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Takes an SpShop filter instead of the ServicesCall used by the product-side sponsor
        /// lists.
        /// </summary>
        public async Task<List<Shop>> GetOrderSponsorShopsAsync(SpShop spShop)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(spShop);
                return AppUtility.DecryptDeserialize<List<Shop>>(await _orderService.GetOrderSponsorShops(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Same shop-id shape as GetShopTimeAsync.
        /// </summary>
        public async Task<LoginResult> GetOrderShopCatAsync(int shopId)
        {
            try
            {
                var v1 = AppUtility.Encrypt(shopId.ToString());
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetOrderShopCat(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Order counterpart of the three advanced searches above, sent to the order service.
        /// </summary>
        public async Task<ResultValue> AdvancedSearchOrderAsync(AdvancedSearchOrdersCallerDto advancedSearchOrderCallerDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(advancedSearchOrderCallerDto);
                return AppUtility.DecryptDeserialize<ResultValue>(await _orderService.AdvancedSearchOrderAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Order search hints also go to the order service, unlike the other four hint lookups.
        /// </summary>
        public async Task<ResultValue> GetOrderSearchHintAsync(SearchOrderHintCallerDto searchOrderHintCallerDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(searchOrderHintCallerDto);
                return AppUtility.DecryptDeserialize<ResultValue>(await _orderService.GetOrderSearchHintAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Mirrors GetMyProductCommentsAsync, with order comment views in the paged result.
        /// </summary>
        public async Task<PagingResultDto<List<MyCommentOrderView>>> GetMyOrderCommentsAsync(PagingCallerDto<AuthorizeCall> pagingCallerDto)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(pagingCallerDto);
                return AppUtility.DecryptDeserialize<PagingResultDto<List<MyCommentOrderView>>>(await _orderService.GetMyOrderCommentsAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Decodes a LoginResult, whereas SetProductCommentNewAsync decodes a ResultValue.
        /// </summary>
        public async Task<LoginResult> SetOrderCommentAsync(OrderCommentTrans orderCommentTrans)
        {
            try
            {
                var v1 = AppUtility.SerializeEncrypt(orderCommentTrans);
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.SetOrderCommentAsync(v1));
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Despite lacking the Async suffix, this method is async. factorId is text-encoded first
        /// and identity serialized second, in the order GetOrderCommentWithFactorAsync takes them.
        /// </summary>
        public async Task<LoginResult> GetOrderCommentWithFactor(int factorId,AuthorizeCall authorizeCall)
        {
            try
            {
                var v1 = AppUtility.Encrypt(factorId.ToString());
                var v2 = AppUtility.SerializeEncrypt(authorizeCall);
                return AppUtility.DecryptDeserialize<LoginResult>(await _orderService.GetOrderCommentWithFactorAsync(v1,v2));

            }
            catch (Exception )
            {
                return null;
            }
        }
    }
}
