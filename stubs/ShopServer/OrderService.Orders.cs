// Stand-in for the shop's order back end: food order categories and shops, a shop's menu, settings,
// hours and delivery slots, the basket priced with discount codes and coupons, placing an order
// (cash, or online through the bank stand-in, which leaves it unpaid; either is listed in the
// buyer's history) and the order's result.
using System.Globalization;
using System.ServiceModel;
using BranoZa.Library;
using BranoZa.Models;
using Newtonsoft.Json;

namespace BranoZa.ShopServer
{
    public partial class OrderService
    {
        private const string NoShop = "فروشگاه یافت نشد";

        /// <summary>
        /// The order categories right under CatId (the top ones when null), in ReturnData.
        /// </summary>
        [OperationContract]
        public string GetOrderCatWithCustomImage(string str) => Reply(() =>
            new ResultValue { Status = true, ReturnData = SubCats(Arg<OrderCatCall>(str)?.CatId) });

        [OperationContract]
        public string GetOrderCat(string str) => Reply(() => SubCats(Id(str)));

        [OperationContract]
        public string GetOrderShopWhithId(string str) => Reply(() => State.FoodShop(Id(str) ?? 0));

        [OperationContract]
        public string GetOrderShopCat(string str) => Reply(() =>
        {
            var shopId = Id(str);
            return Ok(State.MenuCats.Where(c => c.ShopId == shopId).OrderBy(c => c.SortCode).ToList());
        });

        /// <summary>
        /// A page of the menu category's items, each with the count the sent basket holds of it.
        /// </summary>
        [OperationContract]
        public string GetOrder(string str, string str2) => Reply(() =>
        {
            var search = Arg<ProductOrderSearch>(str);
            var basket = Arg<OrderBasketView>(str2);
            var items = ShopState.Paged(State.MenuItems.Where(o => o.ShopId == search.Shop && (search.CatId == null || o.OrderShopCatId == search.CatId)).ToList(),
                search.Page, search.Count).Data.Select(CloneHelper.Clone).ToList();
            foreach (var item in items)
            {
                var detail = item.OrderDetails.First();
                detail.Count = basket?.ShopId == item.ShopId ? basket.Detailes?.Where(d => d.OrderId == item.id).Sum(d => d.OrderCount) ?? 0 : 0;
                (item.XPrice, item.XOff, item.MaxOrder, item.VarietyName) = (detail.Price, detail.Off, detail.MaxOrder, detail.Title);
            }
            return Ok(items);
        });

        [OperationContract]
        public string GetShopSetting(string str) => Reply(() => State.FoodShopSetting(Id(str) ?? 0) is { } s ? Ok(s) : No(NoShop));

        [OperationContract]
        public string GetTableTime(string str) => Reply(() => State.FoodShop(Id(str) ?? 0) is { } shop
            ? Ok(State.FoodShopHours.Where(h => h.ShopId == shop.id).ToList()) : No(NoShop));

        /// <summary>
        /// Today's and tomorrow's free slots, with "as soon as possible" first when the shop is
        /// open now and sends fast.
        /// </summary>
        [OperationContract]
        public string GetShopTime(string str) => Reply(() =>
        {
            var shopId = Id(str) ?? 0;
            if (State.FoodShop(shopId) == null) return No(NoShop);
            var times = State.Slots(shopId, DateTime.Today, "امروز").Concat(State.Slots(shopId, DateTime.Today.AddDays(1), "فردا")).ToList();
            if (State.FoodShopSetting(shopId).FastSend && State.IsOpenNow(shopId))
                times.Insert(0, new TimesList { Title = "سریع ترین زمان ممکن" });
            return Ok(times);
        });

        /// <summary>
        /// The days after tomorrow within the booking period that have free slots.
        /// </summary>
        [OperationContract]
        public string GetFreeDays(string str) => Reply(() =>
        {
            var shopId = Id(str) ?? 0;
            if (State.FoodShop(shopId) == null) return No(NoShop);
            return Ok(Enumerable.Range(2, Math.Max(0, State.FoodShopSetting(shopId).BookingPeriod - 1)).Select(d => DateTime.Today.AddDays(d))
                .Select(day => new FreeDay { Start = day, Count = State.Slots(shopId, day, "").Count }).Where(d => d.Count > 0).ToList());
        });

        [OperationContract]
        public string GetShopTimeWithFree(string str, string str2) => Reply(() =>
        {
            var shopId = Id(str) ?? 0;
            if (State.FoodShop(shopId) == null) return No(NoShop);
            if (!DateTime.TryParseExact(Text(str2), "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day)
                || day < DateTime.Today || day > DateTime.Today.AddDays(State.FoodShopSetting(shopId).BookingPeriod))
                return No("تاریخ انتخاب شده معتبر نیست");
            return Ok(State.Slots(shopId, day, DateTimes.GetDate(day)));
        });

        [OperationContract]
        public string GetOrderCoupon(string str) => Reply(() =>
        {
            var shopId = Id(str);
            return Ok(State.OrderCoupons.Where(c => c.ShopId == shopId && c.isActive).ToList());
        });

        [OperationContract]
        public string GetOrderCouponWithBasket(string str) => Reply(() => Ok(State.Coupons(Arg<OrderBasketView>(str))));

        [OperationContract]
        public string GetOrderBasket(string str) => Reply(() => Ok(State.BasketLines(Arg<OrderBasketView>(str))));

        [OperationContract]
        public string GetOrderBasketFinal(string str) => Reply(() =>
        {
            var basket = Arg<OrderBasketView>(str);
            var user = State.SignIn(basket?.Customer);
            return user == null ? No(SignInFirst) : Ok(State.PriceBasket(basket, user));
        });

        /// <summary>
        /// The basket with the code in it when the code is the shop's (or any shop's) and the user
        /// has not used it yet.
        /// </summary>
        [OperationContract]
        public string AddDiscountOrderCode(string str, string str2, string str3) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            var basket = Arg<OrderBasketView>(str2);
            if (user == null) return No(SignInFirst);
            var code = State.DiscountCode(Text(str3), basket.ShopId);
            if (code == null) return No("کد تخفیف وارد شده معتبر نیست");
            if (code.UsedBy.Contains(user.id)) return No("این کد تخفیف قبلا استفاده شده است");
            basket.DiscountCode = code.Code;
            basket.Customer = null;
            return Ok(basket);
        });

        /// <summary>
        /// Places the priced order. Cash orders are done; online ones get the bank's address and
        /// stay unpaid (the bank is a stand-in).
        /// </summary>
        [OperationContract]
        public string BuyOrderNew(string str) => Reply(() =>
        {
            var basket = Arg<OrderBasketView>(str);
            var user = State.SignIn(basket?.Customer);
            if (user == null) return new ResultValue { Messages = SignInFirst };
            var setting = State.FoodShopSetting(basket.ShopId);
            var priced = State.PriceBasket(basket, user);
            var error = priced.SumPrice == 0 ? "سبد خرید شما خالی است"
                : setting?.isActive != true ? "این فروشگاه در حال حاضر خدماتی ارائه نمی کند"
                : basket.DeliveryTime == null ? "زمان ارسال سفارش مشخص نشده است"
                : !(basket.DeliveryType switch { OrderReciveMode.NonDelivery => setting.NonDelivery, OrderReciveMode.ShopDelivery => setting.ShopDelivery, OrderReciveMode.BelnerixDelivery => setting.BelnerixDelivery, _ => false })
                    ? "نحوه دریافت مشخص نشده است"
                : !(basket.PaymentType == OrderPaymentType.CashPayment ? setting.CashPay : basket.PaymentType == OrderPaymentType.OnlinePayment && setting.OnlinePay)
                    ? "نحوه پرداخت مشخص نشده است"
                : basket.DeliveryType != OrderReciveMode.NonDelivery && !State.Addresses.Any(a => a.Id == basket.AddressBookId && a.UserId == user.id)
                    ? "آدرس تحویل گیرنده مشخص نشده است"
                : priced.SumFinal < setting.MinBuy ? $"حداقل مبلغ سفارش {setting.MinBuy:N0} تومان است"
                : null;
            if (error != null) return new ResultValue { Messages = error };
            var factor = new OrderFactor { Id = State.OrderFactors.Select(f => f.Id).DefaultIfEmpty().Max() + 1, UserId = user.id, Date = DateTime.Now, Basket = priced };
            State.OrderFactors.Add(factor);
            State.DiscountCode(priced.DiscountCode, priced.ShopId)?.UsedBy.Add(user.id);
            var cash = basket.PaymentType == OrderPaymentType.CashPayment;
            var (lines, shop) = (State.BasketLines(basket), State.FoodShop(basket.ShopId)?.Name);
            State.Listed(new HistoryFactor
            {
                Id = factor.Id, UserId = user.id, FactorType = FactorType.Order, Date = factor.Date, Price = priced.SumPrice, OffPrice = priced.Discount,
                TransferPrice = priced.SendPrice, SendType = (int)basket.DeliveryType, PaymentType = (int)basket.PaymentType,
                DeliveryTime = basket.DeliveryTime.Az == DateTime.MinValue ? (DateTime?)null : basket.DeliveryTime.Az, DeliveryTimeText = basket.DeliveryTime.Caption,
                ReceiverFullName = user.FName + " " + user.LName, ReceiverMobile = user.Mobil, ReceiverAddress = State.Addresses.FirstOrDefault(a => a.Id == basket.AddressBookId)?.Address,
                Description = basket.Description, Images = lines.Select(l => l.Image).ToList(),
                Items = lines.Select(l => new HistoryLine
                {
                    Id = l.id, Title = l.Name, Fie = l.XPriceWithOff, Price = l.XMabWithOff, Count = l.OrderBasketViewDetails.OrderCount,
                    Seller = shop, ShopId = basket.ShopId, Image = l.Image, Item = new List<string> { l.VarietyName }
                }).ToList()
            }, !cash);
            return new ResultValue
            {
                Status = true,
                Messages = "سفارش شما با موفقیت ثبت شد",
                ReturnData = new OrderBuyResult
                {
                    Id = factor.Id, Status = basket.PaymentType,
                    Str = cash ? null : $"https://bank.shop.example/pay?order={factor.Id}&amount={priced.SumFinal}"
                }
            };
        });

        /// <summary>
        /// The result of the user's order: registered (cash), paid, or not paid (online), with its
        /// number, amount and shop.
        /// </summary>
        [OperationContract]
        public string OrderPayCallBack(string str, string str2) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            var factor = State.OrderFactors.FirstOrDefault(f => f.Id == Arg<int>(str2) && f.UserId == user?.id);
            if (factor == null)
                return new ResultValue { Messages = "سفارش یافت نشد", ResultMessages = new List<ResultMessage> { new ResultMessage { Message = "سفارش یافت نشد", Color = "#d52127" } } };
            var cash = factor.Basket.PaymentType == OrderPaymentType.CashPayment;
            var ok = cash || factor.Paid;
            var status = cash ? "سفارش شما ثبت شد و مبلغ آن در محل پرداخت می شود" : factor.Paid ? "پرداخت با موفقیت انجام شد" : "پرداخت انجام نشد";
            return new ResultValue
            {
                Status = ok,
                Messages = status,
                ResultMessages = new List<ResultMessage>
                {
                    new ResultMessage { Message = status, Color = ok ? "#27ae60" : "#d52127" },
                    new ResultMessage { Message = $"شماره سفارش: {factor.Id}", Color = "#000000" },
                    new ResultMessage { Message = $"مبلغ: {factor.Basket.SumFinal:N0} تومان", Color = "#000000" },
                    new ResultMessage { Message = State.FoodShop(factor.Basket.ShopId)?.Title, Color = "#000000" }
                }
            };
        });

        private List<OrderCat> SubCats(int? catId) => State.OrderCats.Where(c => c.ParentId == catId).OrderBy(c => c.SortCode).ToList();

        private static int? Id(string str) => int.TryParse(Text(str), out var id) ? id : null;

        private static LoginResult Ok(object value) => new LoginResult { Result = true, ErrorList = JsonConvert.SerializeObject(value) };

        private static LoginResult No(string message) => new LoginResult { Result = false, ErrorList = message };
    }
}
