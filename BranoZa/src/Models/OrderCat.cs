/*
 * Shop catalog and ordering models. OrderCat forms a category tree. A shop's Order items sit in
 * OrderShopCat sections and are offered as OrderDetail varieties, each with its own price,
 * discount and min/max quantities. OrderBasketView is the checkout payload: customer, address,
 * delivery and payment choices, basket lines as OrderBasketViewDetailes, and the money components
 * that SumFinal combines. OrderBasketViewJoin pairs an item's display data with one basket line to
 * compute line totals. The remaining types cover working hours, delivery time slots, free days,
 * add-ons, ratings, coupons, search filters and per-shop settings.
 */
using BranoZa.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BranoZa.Models
{
    /// <summary>
    /// Self-referencing category. ParentId is nullable, so a category may have no parent. Children
    /// holds the categories below it, and SortCode is its ordering key.
    /// </summary>
    public class OrderCat : BaseTables
    {
        [DisplayName("عنوان")]
        public string Title { get; set; }
        [DisplayName("تگ عنوان")]
        public string TitleTag { get; set; }
        [DisplayName("تگ توضیحات")]
        public string DescriptionTag { get; set; }
        [DisplayName("برچسب های مرتبط")]
        public string MetaTag { get; set; }
        [DisplayName("مرتب سازی")]
        public int SortCode { get; set; }
        public string Image { get; set; }
        [DisplayName("سرگروه")]
        public virtual OrderCat Parent { get; set; }
        [DisplayName("سرگروه")]
        public int? ParentId { get; set; }
        public ICollection<OrderCat> Children { get; set; }
        public ICollection<Shop> Shops { get; set; }
        public bool IsSuggest { get; set; }

    }
    /// <summary>
    /// Section inside one shop, linked through ShopId, holding its items in Orders. SortCode is the
    /// ordering key.
    /// </summary>
    public class OrderShopCat:BaseTables
    {
        public string Title { get; set; }
        public int ShopId { get; set; }
        public int SortCode { get; set; }
        public Shop Shop { get; set; }
        public ICollection<Order> Orders{ get; set; }
    }

    /// <summary>
    /// Gives a shop one weekday with an AzDate to TaDate window, plus IsReserve and IsClose flags.
    /// </summary>
    public class ShopWorkTime : BaseTables
    {
        public DayOfWeek Days { get; set; }
        public int ShopId { get; set; }
        public Shop Shop { get; set; }
        public DateTime AzDate { get; set; }
        public DateTime TaDate { get; set; }
        public bool IsReserve { get; set; }
        public bool IsClose { get; set; }
    }

    /// <summary>
    /// Filter for searching a shop's items. Shop is a required id. CatId, Sort, Page and Count are
    /// nullable, so each can be left unset.
    /// </summary>
    public class ProductOrderSearch
    {
        public string Title { get; set; }
        public int Shop { get; set; }
        public int? CatId { get; set; }
        public Sort? Sort { get; set; }
        public int? Page { get; set; }
        public int? Count { get; set; }
        public bool Special { get; set; }
    }

    public class Unit : BaseTables
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// An item a shop sells: unit, rating, text, images, section, its varieties in OrderDetails,
    /// and a headline price XPrice with discount XOff.
    /// </summary>
    public class Order : BaseTables
    {
        public string Name { get; set; }
        public int UnitId { get; set; }
        public Unit Unit { get; set; }
        public int ShopId { get; set; }
        public Shop Shop { get; set; }
        public float Rate { get; set; }
        [DisplayName("نمایشی")]
        public bool NonPrice { get; set; }
        [DisplayName("غیر نمایشی")]
        public bool IsPrice { get { return !NonPrice; } }
        [DisplayName("توضیحات")]
        public string Content { get; set; }
        public List<string> ImagesList
        {
            // Uses the same JSON wrapping as Offer. Each read deserializes a new list from Images,
            // null gives an empty list, and only assigning a list updates Images.
            get
            {
                if (Images == null) return new List<string> { };
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(Images);
            }
            set
            {
                Images = Newtonsoft.Json.JsonConvert.SerializeObject(value);
            }
        }
        public string Images { get; set; }
        /// <summary>
        /// Wraps ImagesTitle in JSON the same way ImagesList wraps Images.
        /// </summary>
        public List<string> ImagesTitleList
        {
            get
            {
                if (ImagesTitle == null) return new List<string> { };
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(ImagesTitle);
            }
            set
            {
                ImagesTitle = Newtonsoft.Json.JsonConvert.SerializeObject(value);
            }
        }
        public string ImagesTitle { get; set; }
        public int? OrderShopCatId { get; set; }
        public OrderShopCat OrderShopCat { get; set; }
        public List<OrderDetail> OrderDetails { get; set; }
        public int VarietyCode { get; set; }
        public string VarietyName { get; set; }
        [DisplayName("مبلغ")]
        public int XPrice { get; set; }
        [DisplayName("تخفیف")]
        public int XOff { get; set; }
        /// <summary>
        /// XOff is an amount, not a percentage: XPrice 50000 with XOff 5000 gives 45000.
        /// </summary>
        public int XPriceWithOff { get { return XPrice - XOff; } }
        public int MaxOrder { get; set; }
        /// <summary>
        /// How many of this product the basket holds, summed over its varieties.
        /// </summary>
        public int QuantityOrderProduct => OrderDetails?.Sum(x => x.Count) ?? 0;
    }

    /// <summary>
    /// Checkout request for one shop, gathering buyer identity, delivery address and coordinates,
    /// time slot, coupons and discount code, the basket lines, and the money parts of the total.
    /// </summary>
    public class OrderBasketView
    {
        [DisplayName("مشترک")]
        public AuthorizeCall Customer { get; set; }
        [DisplayName("کد آدرس تحویل گیرنده")]
        public int? AddressBookId { get; set; }
        [DisplayName("کد مشتری")]
        public int? ShopUserId { get; set; }
        [DisplayName("زمان ارسال")]
        public TimesList DeliveryTime { get; set; }
        [DisplayName("توضیحات سفارش")]
        public string Description { get; set; }
        [DisplayName("کد تخفیف")]
        public string DiscountCode { get; set; }
        [DisplayName("کوپن")]
        public List<int> OrderCoupon { get; set; }
        [DisplayName("کد فروشگاه")]
        public int ShopId { get; set; }
        [DisplayName("آدرس خریدار")]
        public string Address { get; set; }
        [DisplayName("شهرستان")]
        public int CityId { get; set; }
        [DisplayName("شهرستان")]
        public City City { get; set; }
        [DisplayName("استان")]
        public int StateId { get; set; }
        [DisplayName("استان")]
        public State State { get; set; }
        [DisplayName("تلفن خریدار")]
        public string Tel { get; set; }
        [DisplayName("نام کامل خریدار")]
        public string FullName { get; set; }
        [DisplayName("موبایل خریدار")]
        public string Mobile { get; set; }
        [DisplayName("عرض خریدار")]
        public double Lat { get; set; }
        [DisplayName("طول خریدار")]
        public double Long { get; set; }

        [DisplayName("جزئیات سفارش")]
        public List<OrderBasketViewDetailes> Detailes { get; set; }
        [DisplayName("جمع مبلغ")]
        public int SumPrice { get; set; }
        [DisplayName("تخفیف")]
        public int Discount { get; set; }
        [DisplayName("هزینه بسته بندی")]
        public int BoxingPrice { get; set; }
        [DisplayName(" هزینه ارسال")]
        public int SendPrice { get; set; }
        [DisplayName("مالیات")]
        public int Tax { get; set; }
        [DisplayName("نحوه دریافت سفارش")]
        public OrderReciveMode DeliveryType { get; set; }
        [DisplayName("نحوه پرداخت")]
        public OrderPaymentType PaymentType { get; set; }
        /// <summary>
        /// Computes SumPrice - Discount + BoxingPrice + SendPrice + Tax. SpDiscount is not part of
        /// it. Example: 200000 - 20000 + 5000 + 15000 + 9000 = 209000.
        /// </summary>
        [DisplayName("مجموع کل")]
        public int SumFinal { get { return SumPrice - Discount + BoxingPrice + SendPrice + Tax; } }
        public List<Order> Orders { get; set; }
        [DisplayName("تخفیف ویژه")]
        public int SpDiscount { get; set; }
        [DisplayName("کد پستی")]
        public string PostalCode { get; set; }
        [DisplayName("کوپن های مجاز")]
        public List<int> AlowedCoupon { get; set; }
    }
    /// <summary>
    /// One basket line: an item id, a quantity and the chosen add-on values.
    /// </summary>
    public class OrderBasketViewDetailes
    {
        [DisplayName("کد محصول")]
        public int OrderId { get; set; }
        [DisplayName("تعداد سفارش")]
        public int OrderCount { get; set; }
        [DisplayName("اضافات سفارش")]
        public List<int> OrderAdditions { get; set; }
        public string JoinedItem
        {
            get
            {
                // Sorts the add-on values ascending and joins them with commas. The same add-ons
                // picked in any order give the same text: [7,3,5] gives "3,5,7". A null or empty
                // list gives an empty string.
                return string.Join(",", (OrderAdditions ?? new List<int>()).OrderBy(x => x).ToList());
            }
        }
    }
    public class OrderBasketViewJoin
    {
        public int id { get; set; }
        public string Name { get; set; }
        public float Rate { get; set; }
        public int MaxOrder { get; set; }
        [DisplayName("توضیحات")]
        public string Content { get; set; }
        /// <summary>
        /// True only when Content has at least one non-whitespace character.
        /// </summary>
        public bool HasContent => !String.IsNullOrWhiteSpace(Content);

        public OrderBasketViewDetailes OrderBasketViewDetails { get; set; }
        public string VarietyName { get; set; }
        public string Image { get; set; }
        [DisplayName("مبلغ")]
        public int XPrice { get; set; }
        [DisplayName("تخفیف")]
        public int XOff { get; set; }
        [DisplayName("نمایشی")]
        public bool NonPrice { get; set; }
        [DisplayName("غیر نمایشی")]
        public bool IsPrice { get { return !NonPrice; } }
        public int XPriceWithOff { get { return XPrice - XOff; } }
        [DisplayName("جمع مبلغ")]
        public int XMab { get { return XPrice * OrderBasketViewDetails.OrderCount; } }
        /// <summary>
        /// Removes the per-unit discount once per unit: XPrice 12000, XOff 2000 and count 3 give
        /// 36000 - 6000 = 30000, the same as XPriceWithOff times the count.
        /// </summary>
        public int XMabWithOff { get { return XMab - (XOff * OrderBasketViewDetails.OrderCount); } }
    }

    /// <summary>
    /// ShopId is nullable, so a coupon may be tied to no shop. NumberBuy and MinPrice are the
    /// purchase number and minimum price named in their labels. Orders and OrderShopCats hold the
    /// items and sections the coupon is linked to.
    /// </summary>
    public class OrderCoupon : BaseTables
    {
        [DisplayName("کد فروشگاه")]
        public int? ShopId { get; set; }
        public Shop Shop { get; set; }
        [DisplayName("عنوان کوپن")]
        public string Title { get; set; }
        [DisplayName("توضیحات کوپن")]
        public string Content { get; set; }
        [DisplayName("خرید چندم ؟")]
        public int NumberBuy { get; set; }
        [DisplayName("حداقل قیمت")]
        public int MinPrice { get; set; }
        /// <summary>
        /// Its label names both an amount and a percent.
        /// </summary>
        [DisplayName("مبلغ/درصد")]
        public int Price { get; set; }
        public ICollection<Order> Orders { get; set; }
        public ICollection<OrderShopCat> OrderShopCats { get; set; }
        public bool IsSelected { get; set; }

    }

    /// <summary>
    /// One variety of an item, with its own price, absolute discount, quantity bounds, basket count
    /// and points. It derives the display state of its add button and price.
    /// </summary>
    public class OrderDetail : BaseTables
    {
        [DisplayName("مبلغ")]
        public int Price { get; set; }
        [DisplayName("محصول")]
        public int OrderId { get; set; }
        [DisplayName("محصول")]
        public Order Order { get; set; }
        [DisplayName("عنوان")]
        public string Title { get; set; }
        [DisplayName("تخفیف")]
        public int Off { get; set; }
        [DisplayName("حداقل تعداد")]
        public int MinOrder { get; set; }
        [DisplayName("حداکثر تعداد")]
        public int MaxOrder { get; set; }
        [DisplayName("تعداد")]
        public int Count { get; set; }
        [DisplayName("امتیاز")]
        public float Rate { get; set; }
        public int CtPoint { get; set; }
        /// <summary>
        /// Unavailable exactly when MaxOrder and MinOrder are both 0. MaxOrder 0 with MinOrder 1
        /// still counts as available.
        /// </summary>
        public bool IsUnavailable { get { return MaxOrder == 0 && MinOrder == 0; } }
        public bool IsNonPrice { get; set; }
        /// <summary>
        /// Checks unavailability first, then IsNonPrice. An unavailable variety shows the
        /// unavailable label even when IsNonPrice is true, a priceless one shows the place-order
        /// label, and others show the add label.
        /// </summary>
        public string AddButtonText => IsUnavailable ? "ناموجود" : IsNonPrice ? "ثبت سفارش" : "افزودن";
        /// <summary>
        /// Light gray when unavailable. Otherwise it uses AppUtility.AppColors.SpRed cast to
        /// System.Drawing.Color.
        /// </summary>
        public System.Drawing.Color AddButtonBgColor => IsUnavailable ? System.Drawing.Color.LightGray : ((System.Drawing.Color)AppUtility.AppColors.SpRed);
        public int PriceWithOff { get { return Price - Off; } }
        /// <summary>
        /// HasOff, HasCtPoint and IsShowPrice require a variety that is available and priced. The
        /// first two also need a positive Off or CtPoint.
        /// </summary>
        public bool HasOff { get { return !IsUnavailable && !IsNonPrice && Off > 0; } }
        public bool HasCtPoint { get { return !IsUnavailable && !IsNonPrice && CtPoint > 0; } }
        /// <summary>
        /// True when Title is null, empty or whitespace.
        /// </summary>
        public bool IsSingle { get { return String.IsNullOrWhiteSpace(Title); } }
        public bool IsShowPrice { get { return !IsUnavailable && !IsNonPrice; } }
        public float OffPercent
        {
            get
            {
                // A zero Price returns 100 before the division, so it never divides by zero.
                if (Price == 0) return 100;
                // Rounds the discount share to a whole percent: Off 1500 and Price 4000 give
                // 150000/4000 = 37.5, which Math.Round's default half-to-even rule makes 38.
                return (int)Math.Round((double)(Off * 100) / Price);
            }
        }
    }

    public class TimesList
    {
        public string Caption
        {
            get
            {
                // Az left at its default DateTime.MinValue means no range, so Title is used.
                // Otherwise the caption is the Az-to-Ta time range. Both paths go through
                // ToPersianString.
                if (Az != DateTime.MinValue)
                    return string.Format("{0:HH:mm} تا {1:HH:mm}", Az, Ta).ToPersianString();
                return Title.ToPersianString();
            }
        }
        public string Title { get; set; }

        public DateTime Az { get; set; }
        public DateTime Ta { get; set; }
    }
    /// <summary>
    /// A count with a start date. PersianDate formats Start through DateTimes.GetDate.
    /// </summary>
    public class FreeDay
    {
        public int Count { get; set; }
        public DateTime Start { get; set; }
        public string PersianDate => DateTimes.GetDate(Start);
    }

    /// <summary>
    /// Priced extra attached to one OrderDetail variety through OrderDetailId.
    /// </summary>
    public class OrderAddOn : BaseTables
    {
        [DisplayName("مبلغ")]
        public int Price { get; set; }
        [DisplayName("محصول")]
        public int OrderDetailId { get; set; }
        [DisplayName("محصول")]
        public OrderDetail OrderDetail { get; set; }
        [DisplayName("عنوان")]
        public string Title { get; set; }
    }

    /// <summary>
    /// One score for an item. UserId is nullable, so a rating may have no user.
    /// </summary>
    public class OrderRating : BaseTables
    {
        public int OrderId { get; set; }
        public Order Order { get; set; }
        public int? UserId { get; set; }
        public User User { get; set; }
        public int Score { get; set; }
    }

    /// <summary>
    /// Per-shop ordering rules. Three flags turn on in-person pickup, shop courier and
    /// BelnerixDelivery. By their labels, GapTime is in minutes, CountInTime caps orders within one
    /// such interval, and BookingPeriod is in days. MinBuy is the minimum order. The two MinFree
    /// values are purchase thresholds for free delivery by each courier, and OnlinePay, CashPay and
    /// FastSend are further checkout options.
    /// </summary>
    public class ShopSetting : BaseTables
    {
        [DisplayName("فروشگاه")]
        public int ShopId { get; set; }
        [DisplayName("فروشگاه")]
        public Shop Shop { get; set; }
        [DisplayName("دریافت حضوری")]
        public bool NonDelivery { get; set; }
        [DisplayName("پیک فروشگاه")]
        public bool ShopDelivery { get; set; }
        [DisplayName("پیک آرمان")]
        public bool BelnerixDelivery { get; set; }
        [DisplayName("بازه پذیرش (دقیقه )")]
        public int GapTime { get; set; }
        [DisplayName("حداکثر سفارش بازه پذیرش")]
        public int CountInTime { get; set; }
        [DisplayName("دوره رزرو (روز )")]
        public int BookingPeriod { get; set; }
        [DisplayName("حداقل سفارش")]
        public int MinBuy { get; set; }
        [DisplayName("حداقل خرید پیک رایگان")]
        public int MinFreeShopDelivery { get; set; }
        [DisplayName("حداقل خرید پیک رایگان آرمان")]
        public int MinFreeBelnerixDelivery { get; set; }
        [DisplayName("پرداخت آنلاین")]
        public bool OnlinePay { get; set; }
        [DisplayName("پرداخت در محل")]
        public bool CashPay { get; set; }
        [DisplayName("سریع ترین زمان ممکن")]
        public bool FastSend { get; set; }
    }
}
