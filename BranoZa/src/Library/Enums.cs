/*
 * Declares the app's shared enums and one class of key strings. Members without explicit values
 * are numbered from 0 in declaration order, so each enum's default is its first member, and
 * inserting or reordering members shifts the numbers of those after them. StaticSliderId alone
 * fixes its numbers and carries Description attributes that reflection can read.
 */
namespace BranoZa.Library
{
    public enum FactorJoinState
    {
        AddToBasket,
        RePay,
    }
    public enum FactorType
    {
        Product,
        Order,
    }
    /// <summary>
    /// Function, Has, Priority, Send, TypeOff and TypeProperty name their members in Persian, so
    /// ToString returns that Persian text.
    /// </summary>
    public enum Function
    {
        ورودی,
        خروجی,
    }
    public enum Has
    {
        دارد,
        ندارد,
    }
    public enum ImagePart
    {
        ProductCatImage,
        AdviceCatImage,
        ShopCatImage,
        SellerCatImage,
        OrderCatImage,
    }
    public enum MainFragment
    {
        Service,
        Advertising,
        Home,
        Nearby,
        QrCode,
    }
    public enum MapViewMode
    {
        SelectionMode,
        ViewOnly,
    }
    public enum MultiSelectTextAlign
    {
        Start,
        Center,
        End,
    }
    /// <summary>
    /// nameof yields the identifier's own text, so MyUser equals "MyUser" and renaming such a
    /// constant changes its key string. McCity and McState use literals instead, so their values
    /// stay "McCitySelected" and "McStateSelected" under any name.
    /// </summary>
    public static class MyConstKeys
    {
        public const string MyUser = nameof(MyUser);
        public const string MyProductBasket = nameof(MyProductBasket);
        public const string MyOrderBasket = nameof(MyOrderBasket);
        public const string McRegisterShopHeadCat = nameof(McRegisterShopHeadCat);
        public const string McRegisterShopCat = nameof(McRegisterShopCat);
        public const string McCity = "McCitySelected";
        public const string McState = "McStateSelected";
        public const string McOrderDeliveryMoreTime = nameof(McOrderDeliveryMoreTime);
    }
    public enum MyPopupResult
    {
        /// <summary>
        /// Non is 0, so an unassigned MyPopupResult reads as Non rather than as either button.
        /// </summary>
        Non,
        Button,
        Button2,
    }
    public enum OrderPaymentType
    {
        /// <summary>
        /// NoSelect is 0 here and in OrderReciveMode, so a fresh field holds NoSelect until a
        /// choice is assigned.
        /// </summary>
        NoSelect,
        CashPayment,
        OnlinePayment,
    }
    public enum OrderReciveMode
    {
        NoSelect,
        NonDelivery,
        ShopDelivery,
        BelnerixDelivery,
    }
    /// <summary>
    /// The comments number these from 1, but the members take default numbering, so OnlinePayed is
    /// 0, FishPayed 1 and CashPayed 2.
    /// </summary>
    public enum OrderType
    {
        //1-پرداخت شده (پرداخت آنلاین)
        OnlinePayed,
        //2-پرداخت شده (فیش بانکی) - (واریز به حساب)
        FishPayed,
        //3-پرداخت شده با کسر دسترنج
        CashPayed,
    }
    public enum PageType
    {
        Pages,
        Faq,
        GetCard,
    }
    public enum Part
    {
        Product,
        BelneRix,
        CafeNews,
        Shop,
        Saller,
        Service,
        Baner,
        FAQ,
        AboutUs,
        Order,
        Adviser,
        All,
    }
    public enum PaymentState
    {
        Payed,
        UnPayed,
    }
    public enum Priority
    {
        زیاد,
        متوسط,
        کم,
    }
    public enum SearchKind
    {
        PayableShop,
        Seller,
    }
    public enum SearchOnForShop
    {
        ById,
        ByName,
    }
    public enum Send
    {
        پستی,
        فوری,
        اکسپرس,
        عادی,
    }
    public enum Sex
    {
        /// <summary>
        /// The underscore member takes 0, so default(Sex) is _ rather than a named value; ShopType
        /// follows the same pattern.
        /// </summary>
        _,
        مرد,
        زن,
    }
    public enum ShopType
    {
        _,
        خدماتی
    }
    public enum SliderType
    {
        Home1,
    }
    /// <summary>
    /// Numbered 0 to 8 in order, so Cheapest is 4 and Subjective is 8; AdvancedProductSort reuses
    /// several of these names with other numbers.
    /// </summary>
    public enum Sort
    {
        Newest,
        BestSelling,
        MostVisited,
        Expensive,
        Cheapest,
        Start,//نجوم
        End,//پایان
        Most,//بیشترین
        Subjective,//فروشگاهی
    }
    /// <summary>
    /// کد ثابت اسلایدر ها در اپلیکیشن
    /// </summary> 
    [System.ComponentModel.Description("کد ثابت اسلایدر ها در اپلیکیشن")]
    public enum StaticSliderId
    {
        /// <summary>
        /// Every member sets its own number, so the values stay 31 to 37, 53, 54, 60 to 64, 66, 69
        /// and 77 to 80 even if members are moved; no member holds the gaps.
        /// </summary>
        [System.ComponentModel.Description("سرویس ها-محصولات-کدتخفیف-1")]
        ServiceProductDiscount1 = 31,
        [System.ComponentModel.Description("سرویس ها-محصولات-مناسبت ها-2")]
        ServiceProductOccasions2 = 32,
        [System.ComponentModel.Description("سرویس ها-محصولات-3")]
        ServiceProduct3 = 33,
        [System.ComponentModel.Description("سرویس ها-محصولات-چرخشی-4")]
        ServiceProductRotational4 = 34,
        [System.ComponentModel.Description("سرویس ها-محصولات-فروش ویژه-5")]
        ServiceProductSpSell5 = 35,
        [System.ComponentModel.Description("سرویس ها-محصولات-ثابت - 6")]
        ServiceProductFixed6 = 36,
        [System.ComponentModel.Description("سرویس ها-محصولات-ثابت2 - 7")]
        ServiceProductFixed27 = 37,

        [System.ComponentModel.Description("سرویس ها-مشاوره-بالا - 1")]
        ServiceAdviceTop = 53,
        [System.ComponentModel.Description("سرویس ها-مشاوره-وسط - 2")]
        ServiceAdviceMid = 54,

        [System.ComponentModel.Description("سرویس ها-مشاغل-بالا - 1")]
        ServiceShopTop = 60,
        [System.ComponentModel.Description("سرویس ها-مشاغل-وسط - 2")]
        ServiceShopMid = 61,
        [System.ComponentModel.Description("سرویس ها-مشاغل-وسط - 3")]
        ServiceShopMid2 = 62,

        [System.ComponentModel.Description("امتیاز بندی-بالا - 1")]
        PointTop = 63,
        [System.ComponentModel.Description("تبدیل امتیاز-بالا - 1")]
        UsePointTop = 64,

        [System.ComponentModel.Description("امتیاز بندی-راست - 2")]
        PointMidRight = 66,
        [System.ComponentModel.Description("امتیاز بندی-چپ - 3")]
        PointMidLeft = 69,

        [System.ComponentModel.Description("سرویس ها-سفارشات-بالا-1")]
        ServiceOrderTop1 = 77,
        [System.ComponentModel.Description("سرویس ها-سفارشات-بالا-2")]
        ServiceOrderTop2 = 78,
        [System.ComponentModel.Description("سرویس ها-سفارشات-وسط-1")]
        ServiceOrderMid1 = 79,
        [System.ComponentModel.Description("دسته بندی سفارشات-بالا-1")]
        OrderCatTop1 = 80,
    }
    public enum Status
    {
        Pending,
        Answered,
        Closed,
    }
    public enum Target
    {
        /// <summary>
        /// Members are spelled like the HTML link target keywords, so ToString on _blank gives
        /// "_blank".
        /// </summary>
        _blank,
        _self,
        _parent,
        _top,
    }
    public enum ToastLen
    {
        Short,
        Long,
    }

    public enum TypeOff
    {
        نقد,
        اقساط,
    }
    public enum TypeProperty
    {
        توضیحی,
        رنگ,
        لیست,
    }
}
