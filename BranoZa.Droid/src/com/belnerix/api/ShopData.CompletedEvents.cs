// The Completed event types of the ShopData proxy: one handler delegate per declared event and one
// argument class per operation that raises it; Result is the operation's reply string.
namespace BranoZa.Droid.com.belnerix.api {
    
    /// <summary>
    /// Base of every argument class here; it adds only the reply to AsyncCompletedEventArgs, which
    /// keeps the error, the cancelled flag and the caller's user state. All derived classes pass
    /// their four arguments straight to this constructor and add no members. Any change to how
    /// replies are read is therefore made here once and applies to every operation.
    /// </summary>
    public class ShopDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the array reference it was given, not a copy, so a later change to that array by
        /// its holder shows up in Result. Only element 0 is ever read, and readonly prevents only
        /// reassignment of the field itself.
        /// </summary>
        private readonly object[] results;
        /// <summary>
        /// exception, cancelled and userState go to the base unchanged. results is stored without a
        /// null or length check, so a bad array is found only when Result is read.
        /// </summary>
        public ShopDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// RaiseExceptionIfNecessary throws first: a TargetInvocationException wrapping Error when
        /// one is set, otherwise an InvalidOperationException when Cancelled is true, so handlers
        /// should test Error and Cancelled before reading Result. Then element 0 is cast to string:
        /// a null element yields null, a non-string throws InvalidCastException, an empty array
        /// throws IndexOutOfRangeException and a null array throws NullReferenceException. Each
        /// read repeats these checks; nothing is cached.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    /// <summary>
    /// Each delegate names its own argument class, but every such class is a
    /// ShopDataCompletedEventArgs. A method declared as (object, ShopDataCompletedEventArgs)
    /// therefore converts to any of these delegates by parameter contravariance, so one shared
    /// handler can serve many events and still reach Result, Error and UserState.
    /// </summary>
    public delegate void GetSendPriceNewCompletedEventHandler(object sender, GetSendPriceNewCompletedEventArgs e);
    /// <summary>
    /// The short parameters are results, exception, cancelled and userState in that order. Whatever
    /// raises the event must put the reply at index 0 of the array, or reading Result throws.
    /// </summary>
    public class GetSendPriceNewCompletedEventArgs : ShopDataCompletedEventArgs { public GetSendPriceNewCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void BuyProductNewCompletedEventHandler(object sender, BuyProductNewCompletedEventArgs e);
    /// <summary>
    /// The derived classes carry no extra data, so from the argument alone the finished operation
    /// can be told only by its runtime type, as in e is BuyProductNewCompletedEventArgs, or by the
    /// UserState the call was started with.
    /// </summary>
    public class BuyProductNewCompletedEventArgs : ShopDataCompletedEventArgs { public BuyProductNewCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void BuyProductCompletedEventHandler(object sender, BuyProductCompletedEventArgs e);
    /// <summary>
    /// BuyProduct and BuyProductNew have sibling classes, so a handler typed for one cannot be
    /// attached to the other's delegate; only a handler taking the base type fits both.
    /// </summary>
    public class BuyProductCompletedEventArgs : ShopDataCompletedEventArgs { public BuyProductCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetListBuyOffersCompletedEventHandler(object sender, GetListBuyOffersCompletedEventArgs e);
    public class GetListBuyOffersCompletedEventArgs : ShopDataCompletedEventArgs { public GetListBuyOffersCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetMessageCatsCompletedEventHandler(object sender, GetMessageCatsCompletedEventArgs e);
    public class GetMessageCatsCompletedEventArgs : ShopDataCompletedEventArgs { public GetMessageCatsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void SeenMessageCompletedEventHandler(object sender, SeenMessageCompletedEventArgs e);
    public class SeenMessageCompletedEventArgs : ShopDataCompletedEventArgs { public SeenMessageCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetMessagesCompletedEventHandler(object sender, GetMessagesCompletedEventArgs e);
    public class GetMessagesCompletedEventArgs : ShopDataCompletedEventArgs { public GetMessagesCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// This delegate, like others below, takes ShopDataCompletedEventArgs itself and has no class
    /// of its own. Its handlers get no operation-specific type to test against and must rely on
    /// which delegate they were attached to.
    /// </summary>
    public delegate void AppInstallIdCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void LetMeKnowCompletedEventHandler(object sender, LetMeKnowCompletedEventArgs e);
    public class LetMeKnowCompletedEventArgs : ShopDataCompletedEventArgs { public LetMeKnowCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void ProductPayCallBackCompletedEventHandler(object sender, ProductPayCallBackCompletedEventArgs e);
    public class ProductPayCallBackCompletedEventArgs : ShopDataCompletedEventArgs { public ProductPayCallBackCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// Any method written for the base type fits here directly; renaming or removing a derived
    /// class leaves base-typed delegates like this one untouched.
    /// </summary>
    public delegate void TestCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void SliderClickAppCounterCompletedEventHandler(object sender, SliderClickAppCounterCompletedEventArgs e);
    /// <summary>
    /// This event has a full reply class with a string Result, even though ProductServiceClient's
    /// SliderClickAppCounterAsync returns a plain Task; a handler of this event can still read the
    /// reply.
    /// </summary>
    public class SliderClickAppCounterCompletedEventArgs : ShopDataCompletedEventArgs { public SliderClickAppCounterCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void AddressByGeoLocationCompletedEventHandler(object sender, AddressByGeoLocationCompletedEventArgs e);
    public class AddressByGeoLocationCompletedEventArgs : ShopDataCompletedEventArgs { public AddressByGeoLocationCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void IsUserValidCompletedEventHandler(object sender, IsUserValidCompletedEventArgs e);
    public class IsUserValidCompletedEventArgs : ShopDataCompletedEventArgs { public IsUserValidCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// Get, add, edit and delete of addresses each have their own class, so one base-typed handler
    /// can branch on the type. Two overlapping calls of the same operation can be told apart only
    /// through the UserState each was started with.
    /// </summary>
    public delegate void GetUserAddressCompletedEventHandler(object sender, GetUserAddressCompletedEventArgs e);
    public class GetUserAddressCompletedEventArgs : ShopDataCompletedEventArgs { public GetUserAddressCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void AddUserAddressCompletedEventHandler(object sender, AddUserAddressCompletedEventArgs e);
    public class AddUserAddressCompletedEventArgs : ShopDataCompletedEventArgs { public AddUserAddressCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void EditUserAddressCompletedEventHandler(object sender, EditUserAddressCompletedEventArgs e);
    public class EditUserAddressCompletedEventArgs : ShopDataCompletedEventArgs { public EditUserAddressCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void DelUserAddressCompletedEventHandler(object sender, DelUserAddressCompletedEventArgs e);
    public class DelUserAddressCompletedEventArgs : ShopDataCompletedEventArgs { public DelUserAddressCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void SetInviterCompletedEventHandler(object sender, SetInviterCompletedEventArgs e);
    public class SetInviterCompletedEventArgs : ShopDataCompletedEventArgs { public SetInviterCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetInviterCompletedEventHandler(object sender, GetInviterCompletedEventArgs e);
    public class GetInviterCompletedEventArgs : ShopDataCompletedEventArgs { public GetInviterCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void RegisterUserCompletedEventHandler(object sender, RegisterUserCompletedEventArgs e);
    public class RegisterUserCompletedEventArgs : ShopDataCompletedEventArgs { public RegisterUserCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// UserLogin hands over the base type while UserLoginNew has its own class. A handler taking
    /// the base binds to either delegate. A method declared with UserLoginNewCompletedEventArgs
    /// cannot be bound to UserLoginCompletedEventHandler, since a delegate parameter may only
    /// widen.
    /// </summary>
    public delegate void UserLoginCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    /// <summary>
    /// Login-with-mobile, access and one-time-code completions arrive as separate events, and these
    /// types hold no state linking them, so any link between the three must be kept by the handlers
    /// or carried in UserState.
    /// </summary>
    public delegate void LoginRegisterWithMobileCompletedEventHandler(object sender, LoginRegisterWithMobileCompletedEventArgs e);
    public class LoginRegisterWithMobileCompletedEventArgs : ShopDataCompletedEventArgs { public LoginRegisterWithMobileCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetAccessUserCompletedEventHandler(object sender, GetAccessUserCompletedEventArgs e);
    public class GetAccessUserCompletedEventArgs : ShopDataCompletedEventArgs { public GetAccessUserCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void SendOtpCompletedEventHandler(object sender, SendOtpCompletedEventArgs e);
    public class SendOtpCompletedEventArgs : ShopDataCompletedEventArgs { public SendOtpCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void UserLoginNewCompletedEventHandler(object sender, UserLoginNewCompletedEventArgs e);
    public class UserLoginNewCompletedEventArgs : ShopDataCompletedEventArgs { public UserLoginNewCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void ReSendActiveMobileCompletedEventHandler(object sender, ReSendActiveMobileCompletedEventArgs e);
    public class ReSendActiveMobileCompletedEventArgs : ShopDataCompletedEventArgs { public ReSendActiveMobileCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void ActiveMobileCompletedEventHandler(object sender, ActiveMobileCompletedEventArgs e);
    public class ActiveMobileCompletedEventArgs : ShopDataCompletedEventArgs { public ActiveMobileCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// The four Amazing completions each have their own class, and none carries more than the one
    /// reply string read through Result.
    /// </summary>
    public delegate void GetAmazingCompletedEventHandler(object sender, GetAmazingCompletedEventArgs e);
    public class GetAmazingCompletedEventArgs : ShopDataCompletedEventArgs { public GetAmazingCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetAmazingMasterCompletedEventHandler(object sender, GetAmazingMasterCompletedEventArgs e);
    public class GetAmazingMasterCompletedEventArgs : ShopDataCompletedEventArgs { public GetAmazingMasterCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetAmazingDetailCompletedEventHandler(object sender, GetAmazingDetailCompletedEventArgs e);
    public class GetAmazingDetailCompletedEventArgs : ShopDataCompletedEventArgs { public GetAmazingDetailCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetAmazingRandomCompletedEventHandler(object sender, GetAmazingRandomCompletedEventArgs e);
    public class GetAmazingRandomCompletedEventArgs : ShopDataCompletedEventArgs { public GetAmazingRandomCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetShopForPayCompletedEventHandler(object sender, GetShopForPayCompletedEventArgs e);
    public class GetShopForPayCompletedEventArgs : ShopDataCompletedEventArgs { public GetShopForPayCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// The three payment-list classes differ only in type. One handler on the base can serve all
    /// three events and still tell the Ok, NotOk and plain lists apart with type checks.
    /// </summary>
    public delegate void GetPaymentListNotOkCompletedEventHandler(object sender, GetPaymentListNotOkCompletedEventArgs e);
    public class GetPaymentListNotOkCompletedEventArgs : ShopDataCompletedEventArgs { public GetPaymentListNotOkCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetPaymentListOkCompletedEventHandler(object sender, GetPaymentListOkCompletedEventArgs e);
    public class GetPaymentListOkCompletedEventArgs : ShopDataCompletedEventArgs { public GetPaymentListOkCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetPaymentListCompletedEventHandler(object sender, GetPaymentListCompletedEventArgs e);
    public class GetPaymentListCompletedEventArgs : ShopDataCompletedEventArgs { public GetPaymentListCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetFactorsNewCompletedEventHandler(object sender, GetFactorsNewCompletedEventArgs e);
    public class GetFactorsNewCompletedEventArgs : ShopDataCompletedEventArgs { public GetFactorsNewCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// News, shop and product hint deletes have their own classes, while DeleteAdviserSearchHint
    /// uses the base. A delete handler typed to a specific class therefore fits only one of those
    /// three delegates and none of the adviser one.
    /// </summary>
    public delegate void DeleteNewsSearchHintCompletedEventHandler(object sender, DeleteNewsSearchHintCompletedEventArgs e);
    public class DeleteNewsSearchHintCompletedEventArgs : ShopDataCompletedEventArgs { public DeleteNewsSearchHintCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void DeleteAdviserSearchHintCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void DeleteShopSearchHintCompletedEventHandler(object sender, DeleteShopSearchHintCompletedEventArgs e);
    public class DeleteShopSearchHintCompletedEventArgs : ShopDataCompletedEventArgs { public DeleteShopSearchHintCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void DeleteProductSearchHintCompletedEventHandler(object sender, DeleteProductSearchHintCompletedEventArgs e);
    public class DeleteProductSearchHintCompletedEventArgs : ShopDataCompletedEventArgs { public DeleteProductSearchHintCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// Each of the four Get…SearchHint events has its own sibling class, so a handler typed to one
    /// of them can't be attached to another's delegate.
    /// </summary>
    public delegate void GetNewsSearchHintCompletedEventHandler(object sender, GetNewsSearchHintCompletedEventArgs e);
    public class GetNewsSearchHintCompletedEventArgs : ShopDataCompletedEventArgs { public GetNewsSearchHintCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetAdviserSearchHintCompletedEventHandler(object sender, GetAdviserSearchHintCompletedEventArgs e);
    public class GetAdviserSearchHintCompletedEventArgs : ShopDataCompletedEventArgs { public GetAdviserSearchHintCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetShopSearchHintCompletedEventHandler(object sender, GetShopSearchHintCompletedEventArgs e);
    public class GetShopSearchHintCompletedEventArgs : ShopDataCompletedEventArgs { public GetShopSearchHintCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetProductSearchHintCompletedEventHandler(object sender, GetProductSearchHintCompletedEventArgs e);
    public class GetProductSearchHintCompletedEventArgs : ShopDataCompletedEventArgs { public GetProductSearchHintCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// GetFactors and GetFactorDetail get their own classes while GetProductFactors uses the base,
    /// so handlers for GetProductFactors see only the base type.
    /// </summary>
    public delegate void GetFactorsCompletedEventHandler(object sender, GetFactorsCompletedEventArgs e);
    public class GetFactorsCompletedEventArgs : ShopDataCompletedEventArgs { public GetFactorsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetProductFactorsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetFactorDetailCompletedEventHandler(object sender, GetFactorDetailCompletedEventArgs e);
    public class GetFactorDetailCompletedEventArgs : ShopDataCompletedEventArgs { public GetFactorDetailCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// Of the product-comment events, only SetProductCommentNew, GetAwaitingProductComments and
    /// GetMyProductComments have dedicated classes. GetProductCommentWithFactor and
    /// SetProductComment hand over the base, so their handlers read Result straight from
    /// ShopDataCompletedEventArgs.
    /// </summary>
    public delegate void GetProductCommentWithFactorCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void SetProductCommentCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void SetProductCommentNewCompletedEventHandler(object sender, SetProductCommentNewCompletedEventArgs e);
    public class SetProductCommentNewCompletedEventArgs : ShopDataCompletedEventArgs { public SetProductCommentNewCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetAwaitingProductCommentsCompletedEventHandler(object sender, GetAwaitingProductCommentsCompletedEventArgs e);
    public class GetAwaitingProductCommentsCompletedEventArgs : ShopDataCompletedEventArgs { public GetAwaitingProductCommentsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetMyProductCommentsCompletedEventHandler(object sender, GetMyProductCommentsCompletedEventArgs e);
    public class GetMyProductCommentsCompletedEventArgs : ShopDataCompletedEventArgs { public GetMyProductCommentsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetShopNearMeCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    /// <summary>
    /// ShopPay and RePay inherit the same Result check. A failed or cancelled payment completion
    /// therefore throws when Result is read instead of giving an empty or null string.
    /// </summary>
    public delegate void ShopPayCompletedEventHandler(object sender, ShopPayCompletedEventArgs e);
    public class ShopPayCompletedEventArgs : ShopDataCompletedEventArgs { public ShopPayCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void RePayCompletedEventHandler(object sender, RePayCompletedEventArgs e);
    public class RePayCompletedEventArgs : ShopDataCompletedEventArgs { public RePayCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetSlidesCompletedEventHandler(object sender, GetSlidesCompletedEventArgs e);
    public class GetSlidesCompletedEventArgs : ShopDataCompletedEventArgs { public GetSlidesCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetShopWithUserCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void AddShopCompletedEventHandler(object sender, AddShopCompletedEventArgs e);
    public class AddShopCompletedEventArgs : ShopDataCompletedEventArgs { public AddShopCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void MyShopsCompletedEventHandler(object sender, MyShopsCompletedEventArgs e);
    public class MyShopsCompletedEventArgs : ShopDataCompletedEventArgs { public MyShopsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void EditShopCompletedEventHandler(object sender, EditShopCompletedEventArgs e);
    public class EditShopCompletedEventArgs : ShopDataCompletedEventArgs { public EditShopCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// A run of base-typed delegates that share one signature, so one method can be bound to all of
    /// them. A handler that casts e to a specific derived class throws InvalidCastException when an
    /// exact ShopDataCompletedEventArgs arrives.
    /// </summary>
    public delegate void GetServiceSlidesCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetPrivateShopSlidesCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetNewProdoctsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetSpecialProductsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void IsAdviserCatCompletedEventHandler(object sender, IsAdviserCatCompletedEventArgs e);
    public class IsAdviserCatCompletedEventArgs : ShopDataCompletedEventArgs { public IsAdviserCatCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetLikeNewsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetAdviserCompletedEventHandler(object sender, GetAdviserCompletedEventArgs e);
    public class GetAdviserCompletedEventArgs : ShopDataCompletedEventArgs { public GetAdviserCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void AddCommentForAdviserCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetAdvisersCommentCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    /// <summary>
    /// Adviser and my-question lists and question-by-id get dedicated classes, while the open,
    /// close and adviser-by-id variants use the base. Code that switches on the argument's type has
    /// to identify those base-typed events by which delegate it was attached to.
    /// </summary>
    public delegate void GetMyQuestionWithIdCompletedEventHandler(object sender, GetMyQuestionWithIdCompletedEventArgs e);
    public class GetMyQuestionWithIdCompletedEventArgs : ShopDataCompletedEventArgs { public GetMyQuestionWithIdCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetAdviserQuestionWithIdCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void SendAdviceTextCompletedEventHandler(object sender, SendAdviceTextCompletedEventArgs e);
    public class SendAdviceTextCompletedEventArgs : ShopDataCompletedEventArgs { public SendAdviceTextCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void SendAdviceByteCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetMyQuestionsCompletedEventHandler(object sender, GetMyQuestionsCompletedEventArgs e);
    public class GetMyQuestionsCompletedEventArgs : ShopDataCompletedEventArgs { public GetMyQuestionsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetMyOpenQuestionsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetMyCloseQuestionsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetAdviserQuestionsCompletedEventHandler(object sender, GetAdviserQuestionsCompletedEventArgs e);
    public class GetAdviserQuestionsCompletedEventArgs : ShopDataCompletedEventArgs { public GetAdviserQuestionsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetAdviserOpenQuestionsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetAdviserCloseQuestionsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    /// <summary>
    /// GetPointNew has its own class and GetPoint uses the base, so a GetPointNew handler cannot be
    /// reused for GetPoint, though a base-typed one can serve both.
    /// </summary>
    public delegate void GetPointNewCompletedEventHandler(object sender, GetPointNewCompletedEventArgs e);
    public class GetPointNewCompletedEventArgs : ShopDataCompletedEventArgs { public GetPointNewCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetPointCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void FullSearchCompletedEventHandler(object sender, FullSearchCompletedEventArgs e);
    public class FullSearchCompletedEventArgs : ShopDataCompletedEventArgs { public FullSearchCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetAdviserPriorityCompletedEventHandler(object sender, GetAdviserPriorityCompletedEventArgs e);
    public class GetAdviserPriorityCompletedEventArgs : ShopDataCompletedEventArgs { public GetAdviserPriorityCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void AskMeCompletedEventHandler(object sender, AskMeCompletedEventArgs e);
    public class AskMeCompletedEventArgs : ShopDataCompletedEventArgs { public AskMeCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetLikeProductsCompletedEventHandler(object sender, GetLikeProductsCompletedEventArgs e);
    public class GetLikeProductsCompletedEventArgs : ShopDataCompletedEventArgs { public GetLikeProductsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetRandomProductsCompletedEventHandler(object sender, GetRandomProductsCompletedEventArgs e);
    public class GetRandomProductsCompletedEventArgs : ShopDataCompletedEventArgs { public GetRandomProductsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// GetCatWithId, GetCat and GetCatWithCustomImage have sibling classes; a handler shared
    /// between these category events must take the base type.
    /// </summary>
    public delegate void GetCatWithIdCompletedEventHandler(object sender, GetCatWithIdCompletedEventArgs e);
    public class GetCatWithIdCompletedEventArgs : ShopDataCompletedEventArgs { public GetCatWithIdCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetCatCompletedEventHandler(object sender, GetCatCompletedEventArgs e);
    public class GetCatCompletedEventArgs : ShopDataCompletedEventArgs { public GetCatCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetCatWithCustomImageCompletedEventHandler(object sender, GetCatWithCustomImageCompletedEventArgs e);
    public class GetCatWithCustomImageCompletedEventArgs : ShopDataCompletedEventArgs { public GetCatWithCustomImageCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetOrderCatCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetSettingCompletedEventHandler(object sender, GetSettingCompletedEventArgs e);
    public class GetSettingCompletedEventArgs : ShopDataCompletedEventArgs { public GetSettingCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetColorsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetNewsWithIdCompletedEventHandler(object sender, GetNewsWithIdCompletedEventArgs e);
    public class GetNewsWithIdCompletedEventArgs : ShopDataCompletedEventArgs { public GetNewsWithIdCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetProductPriceCompletedEventHandler(object sender, GetProductPriceCompletedEventArgs e);
    public class GetProductPriceCompletedEventArgs : ShopDataCompletedEventArgs { public GetProductPriceCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// HtmlProductItems, HtmlProductItemsNew and ProductItems each have a class. A handler written
    /// for the old Html form can't be attached to the New one's delegate, so moving callers between
    /// them means retyping the handler.
    /// </summary>
    public delegate void GetHtmlProductItemsCompletedEventHandler(object sender, GetHtmlProductItemsCompletedEventArgs e);
    public class GetHtmlProductItemsCompletedEventArgs : ShopDataCompletedEventArgs { public GetHtmlProductItemsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetHtmlProductItemsNewCompletedEventHandler(object sender, GetHtmlProductItemsNewCompletedEventArgs e);
    public class GetHtmlProductItemsNewCompletedEventArgs : ShopDataCompletedEventArgs { public GetHtmlProductItemsNewCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetProductItemsCompletedEventHandler(object sender, GetProductItemsCompletedEventArgs e);
    public class GetProductItemsCompletedEventArgs : ShopDataCompletedEventArgs { public GetProductItemsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetProductCatParentsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetProductWithIdCompletedEventHandler(object sender, GetProductWithIdCompletedEventArgs e);
    public class GetProductWithIdCompletedEventArgs : ShopDataCompletedEventArgs { public GetProductWithIdCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetPageCompletedEventHandler(object sender, GetPageCompletedEventArgs e);
    public class GetPageCompletedEventArgs : ShopDataCompletedEventArgs { public GetPageCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// News, top news and product-list completions use the base type, so their handlers get no
    /// operation-specific class.
    /// </summary>
    public delegate void GetNewsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetTopNewsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetProductsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetProductShopCompletedEventHandler(object sender, GetProductShopCompletedEventArgs e);
    public class GetProductShopCompletedEventArgs : ShopDataCompletedEventArgs { public GetProductShopCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetShopsCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    /// <summary>
    /// SearchProductNew uses the base while SearchProduct and the three advanced searches get their
    /// own classes. All of them read the reply through the same Result, so error and cancel
    /// handling is identical across them.
    /// </summary>
    public delegate void SearchProductNewCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void SearchProductCompletedEventHandler(object sender, SearchProductCompletedEventArgs e);
    public class SearchProductCompletedEventArgs : ShopDataCompletedEventArgs { public SearchProductCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void AdvancedSearchProductCompletedEventHandler(object sender, AdvancedSearchProductCompletedEventArgs e);
    public class AdvancedSearchProductCompletedEventArgs : ShopDataCompletedEventArgs { public AdvancedSearchProductCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void AdvancedSearchCafeNewsCompletedEventHandler(object sender, AdvancedSearchCafeNewsCompletedEventArgs e);
    public class AdvancedSearchCafeNewsCompletedEventArgs : ShopDataCompletedEventArgs { public AdvancedSearchCafeNewsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void AdvancedSearchShopsCompletedEventHandler(object sender, AdvancedSearchShopsCompletedEventArgs e);
    public class AdvancedSearchShopsCompletedEventArgs : ShopDataCompletedEventArgs { public AdvancedSearchShopsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetCatItemsCompletedEventHandler(object sender, GetCatItemsCompletedEventArgs e);
    public class GetCatItemsCompletedEventArgs : ShopDataCompletedEventArgs { public GetCatItemsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void SearchPartCompletedEventHandler(object sender, SearchPartCompletedEventArgs e);
    public class SearchPartCompletedEventArgs : ShopDataCompletedEventArgs { public SearchPartCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetSponsorShopsCompletedEventHandler(object sender, GetSponsorShopsCompletedEventArgs e);
    public class GetSponsorShopsCompletedEventArgs : ShopDataCompletedEventArgs { public GetSponsorShopsCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetSponsorSellersCompletedEventHandler(object sender, GetSponsorSellersCompletedEventArgs e);
    public class GetSponsorSellersCompletedEventArgs : ShopDataCompletedEventArgs { public GetSponsorSellersCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// Shop-by-id has its own class, while service-shop-by-id, offer-by-id and WhenAvalableProduct
    /// use the base.
    /// </summary>
    public delegate void GetShopWhithIdCompletedEventHandler(object sender, GetShopWhithIdCompletedEventArgs e);
    public class GetShopWhithIdCompletedEventArgs : ShopDataCompletedEventArgs { public GetShopWhithIdCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetServiceShopWhithIdCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void GetOfferWhithIdCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void AddOfferRecordWithUserCompletedEventHandler(object sender, AddOfferRecordWithUserCompletedEventArgs e);
    public class AddOfferRecordWithUserCompletedEventArgs : ShopDataCompletedEventArgs { public AddOfferRecordWithUserCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void WhenAvalableProductCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    /// <summary>
    /// The two discount forms and GetBasketNew have their own classes while GetBasket uses the
    /// base; handlers moving from GetBasket to GetBasketNew can keep a base-typed signature
    /// unchanged.
    /// </summary>
    public delegate void AddDiscountShopCodeNewCompletedEventHandler(object sender, AddDiscountShopCodeNewCompletedEventArgs e);
    public class AddDiscountShopCodeNewCompletedEventArgs : ShopDataCompletedEventArgs { public AddDiscountShopCodeNewCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void AddDiscountShopCodeCompletedEventHandler(object sender, AddDiscountShopCodeCompletedEventArgs e);
    public class AddDiscountShopCodeCompletedEventArgs : ShopDataCompletedEventArgs { public AddDiscountShopCodeCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetBasketNewCompletedEventHandler(object sender, GetBasketNewCompletedEventArgs e);
    public class GetBasketNewCompletedEventArgs : ShopDataCompletedEventArgs { public GetBasketNewCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetBasketCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void ChangePasswordCompletedEventHandler(object sender, ChangePasswordCompletedEventArgs e);
    public class ChangePasswordCompletedEventArgs : ShopDataCompletedEventArgs { public ChangePasswordCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetPointToDcCompletedEventHandler(object sender, GetPointToDcCompletedEventArgs e);
    public class GetPointToDcCompletedEventArgs : ShopDataCompletedEventArgs { public GetPointToDcCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void AddPointToDcCompletedEventHandler(object sender, AddPointToDcCompletedEventArgs e);
    public class AddPointToDcCompletedEventArgs : ShopDataCompletedEventArgs { public AddPointToDcCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void PasswordReminderCompletedEventHandler(object sender, PasswordReminderCompletedEventArgs e);
    public class PasswordReminderCompletedEventArgs : ShopDataCompletedEventArgs { public PasswordReminderCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void EditUserCompanyCompletedEventHandler(object sender, EditUserCompanyCompletedEventArgs e);
    public class EditUserCompanyCompletedEventArgs : ShopDataCompletedEventArgs { public EditUserCompanyCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetProductFavouriteCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    public delegate void SetProductFavouriteCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    /// <summary>
    /// The three user-edit events have separate classes. A handler written for
    /// EditUserNewCompletedEventArgs does not fit EditUserNew2CompletedEventHandler, because the
    /// two classes are siblings, not parent and child.
    /// </summary>
    public delegate void EditUserCompletedEventHandler(object sender, EditUserCompletedEventArgs e);
    public class EditUserCompletedEventArgs : ShopDataCompletedEventArgs { public EditUserCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void EditUserNewCompletedEventHandler(object sender, EditUserNewCompletedEventArgs e);
    public class EditUserNewCompletedEventArgs : ShopDataCompletedEventArgs { public EditUserNewCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void EditUserNew2CompletedEventHandler(object sender, EditUserNew2CompletedEventArgs e);
    public class EditUserNew2CompletedEventArgs : ShopDataCompletedEventArgs { public EditUserNew2CompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// States and cities get separate classes, so a handler for one list cannot be attached to the
    /// other's delegate without taking the base type.
    /// </summary>
    public delegate void GetStatesCompletedEventHandler(object sender, GetStatesCompletedEventArgs e);
    public class GetStatesCompletedEventArgs : ShopDataCompletedEventArgs { public GetStatesCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    public delegate void GetCitiesCompletedEventHandler(object sender, GetCitiesCompletedEventArgs e);
    public class GetCitiesCompletedEventArgs : ShopDataCompletedEventArgs { public GetCitiesCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
    /// <summary>
    /// GetAdviserInfo uses the base type, unlike GetAdviser and GetAdviserPriority, which have
    /// their own classes.
    /// </summary>
    public delegate void GetAdviserInfoCompletedEventHandler(object sender, ShopDataCompletedEventArgs e);
    /// <summary>
    /// GetSendPrice and GetSendPriceNew have sibling classes, so a handler shared between the two
    /// shipping-price events must take the base type.
    /// </summary>
    public delegate void GetSendPriceCompletedEventHandler(object sender, GetSendPriceCompletedEventArgs e);
    public class GetSendPriceCompletedEventArgs : ShopDataCompletedEventArgs { public GetSendPriceCompletedEventArgs(object[] r, System.Exception e, bool c, object s) : base(r, e, c, s) { } }
}
