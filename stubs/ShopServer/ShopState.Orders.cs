// Stand-in for the shop's back end: food orders. Food shops in order categories, their settings,
// working hours, menus with additions, coupons and discount codes; delivery slots follow from the
// hours; a priced basket and the orders placed (online ones stay unpaid: the bank is a stand-in).
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.AddressBook;

namespace BranoZa.ShopServer
{
    /// <summary>
    /// A food shop and the order categories it is listed in.
    /// </summary>
    public class FoodShop : Shop
    {
        public List<int> OrderCatIds { get; set; } = new List<int>();
    }

    /// <summary>
    /// A code taking Price toman off an order (of ShopId, or any shop when null), once per user.
    /// </summary>
    public class OrderDiscountCode
    {
        public string Code { get; set; }
        public int? ShopId { get; set; }
        public int Price { get; set; }
        public List<int> UsedBy { get; set; } = new List<int>();
    }

    /// <summary>
    /// A placed order: the priced basket, its buyer and whether it is paid.
    /// </summary>
    public class OrderFactor
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public DateTime Date { get; set; }
        public OrderBasketView Basket { get; set; }
        public bool Paid { get; set; }
    }

    public partial class ShopState
    {
        public List<OrderCat> OrderCats { get; set; } = new List<OrderCat>();
        public List<FoodShop> FoodShops { get; set; } = new List<FoodShop>();
        public List<ShopSetting> FoodShopSettings { get; set; } = new List<ShopSetting>();
        public List<ShopWorkTime> FoodShopHours { get; set; } = new List<ShopWorkTime>();
        public List<OrderShopCat> MenuCats { get; set; } = new List<OrderShopCat>();
        public List<Order> MenuItems { get; set; } = new List<Order>();
        public List<OrderAddOn> MenuAddOns { get; set; } = new List<OrderAddOn>();
        public List<OrderCoupon> OrderCoupons { get; set; } = new List<OrderCoupon>();
        public List<OrderDiscountCode> OrderDiscountCodes { get; set; } = new List<OrderDiscountCode>();
        public List<OrderFactor> OrderFactors { get; set; } = new List<OrderFactor>();

        public FoodShop FoodShop(int id) => FoodShops.FirstOrDefault(s => s.id == id);

        public ShopSetting FoodShopSetting(int shopId) => FoodShopSettings.FirstOrDefault(s => s.ShopId == shopId);

        /// <summary>
        /// The shop's delivery slots on a day: its open hours cut into GapTime-minute slots, only
        /// those still ahead and with room for another order (CountInTime per slot, 0 = no limit).
        /// </summary>
        public List<TimesList> Slots(int shopId, DateTime day, string title)
        {
            var setting = FoodShopSetting(shopId);
            var slots = new List<TimesList>();
            if (setting == null || setting.GapTime <= 0) return slots;
            foreach (var hours in FoodShopHours.Where(h => h.ShopId == shopId && h.Days == day.DayOfWeek && !h.IsClose))
                for (var az = day.Date + hours.AzDate.TimeOfDay; az.AddMinutes(setting.GapTime) <= day.Date + hours.TaDate.TimeOfDay; az = az.AddMinutes(setting.GapTime))
                    if (az > DateTime.Now && (setting.CountInTime == 0 || OrderFactors.Count(f => f.Basket.ShopId == shopId && f.Basket.DeliveryTime?.Az == az) < setting.CountInTime))
                        slots.Add(new TimesList { Title = title, Az = az, Ta = az.AddMinutes(setting.GapTime) });
            return slots;
        }

        public bool IsOpenNow(int shopId) => FoodShopHours.Any(h => h.ShopId == shopId && h.Days == DateTime.Now.DayOfWeek && !h.IsClose
            && h.AzDate.TimeOfDay <= DateTime.Now.TimeOfDay && DateTime.Now.TimeOfDay < h.TaDate.TimeOfDay);

        /// <summary>
        /// The basket's lines joined with their menu items; a line's price includes its additions.
        /// </summary>
        public List<OrderBasketViewJoin> BasketLines(OrderBasketView basket) =>
            (basket?.Detailes ?? new List<OrderBasketViewDetailes>()).Select(line =>
            {
                var item = MenuItems.FirstOrDefault(o => o.id == line.OrderId && o.ShopId == basket.ShopId);
                var detail = item?.OrderDetails?.FirstOrDefault();
                if (detail == null || line.OrderCount <= 0) return null;
                var addOns = MenuAddOns.Where(a => a.OrderDetailId == detail.id && line.OrderAdditions?.Contains(a.id) == true).ToList();
                return new OrderBasketViewJoin
                {
                    id = item.id, Name = item.Name, Rate = item.Rate, MaxOrder = detail.MaxOrder, Content = item.Content,
                    OrderBasketViewDetails = line, Image = item.ImagesList.FirstOrDefault(),
                    VarietyName = string.Join("، ", new[] { detail.Title }.Concat(addOns.Select(a => a.Title)).Where(t => !string.IsNullOrEmpty(t))),
                    XPrice = detail.Price + addOns.Sum(a => a.Price), XOff = detail.Off
                };
            }).Where(l => l != null).ToList();

        /// <summary>
        /// The coupons of the basket's shop, active when the basket after its items' discounts
        /// reaches their minimum.
        /// </summary>
        public List<OrderCoupon> Coupons(OrderBasketView basket)
        {
            var net = BasketLines(basket).Sum(l => l.XMabWithOff);
            return OrderCoupons.Where(c => c.ShopId == basket.ShopId).Select(c =>
            {
                var copy = CloneHelper.Clone(c);
                copy.isActive = c.isActive && net >= c.MinPrice;
                return copy;
            }).ToList();
        }

        public OrderDiscountCode DiscountCode(string code, int shopId) => OrderDiscountCodes.FirstOrDefault(d =>
            string.Equals(d.Code, code?.Trim(), StringComparison.OrdinalIgnoreCase) && (d.ShopId == null || d.ShopId == shopId));

        /// <summary>
        /// Prices the basket: items (with additions), their discounts, the user's discount code and
        /// the chosen coupon, and delivery (free from the shop's minimum). An invalid code or
        /// coupon is dropped from the basket.
        /// </summary>
        public OrderBasketView PriceBasket(OrderBasketView basket, User user)
        {
            var priced = CloneHelper.Clone(basket);
            var lines = BasketLines(basket);
            var shop = FoodShop(basket.ShopId);
            var setting = FoodShopSetting(basket.ShopId) ?? new ShopSetting();
            priced.Customer = null;
            priced.SumPrice = lines.Sum(l => l.XMab);
            var net = lines.Sum(l => l.XMabWithOff);
            var code = DiscountCode(basket.DiscountCode, basket.ShopId);
            if (code == null || user == null || code.UsedBy.Contains(user.id)) { code = null; priced.DiscountCode = null; }
            var coupon = Coupons(basket).FirstOrDefault(c => c.isActive && basket.OrderCoupon?.Contains(c.id) == true);
            if (coupon == null) priced.OrderCoupon = null;
            priced.Discount = Math.Min(priced.SumPrice, priced.SumPrice - net + (code?.Price ?? 0) + (coupon?.Price ?? 0));
            int Send(int free, int fee) => free > 0 && net >= free ? 0 : fee;
            priced.SendPrice = basket.DeliveryType switch
            {
                OrderReciveMode.ShopDelivery => Send(setting.MinFreeShopDelivery, shop?.DeliveryMinFee ?? 0),
                OrderReciveMode.BelnerixDelivery => Send(setting.MinFreeBelnerixDelivery, shop?.DeliveryMaxFee ?? 0),
                _ => 0
            };
            return priced;
        }
    }
}
