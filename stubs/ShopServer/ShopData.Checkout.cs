// Stand-in for the shop's back end: the product checkout operations of ShopData.asmx (the basket
// priced, discount codes, the user's addresses, buying and the payment result). The bank gateway is
// a plain stand-in: an online factor stays unpaid until ProductBankPaid (which only tests call).
using System.ServiceModel;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.AddressBook;

namespace BranoZa.ShopServer
{
    public partial class ShopData
    {
        [OperationContract]
        public string GetBasketNew(string str) => Reply(() => new ResultValue { Status = true, ReturnData = State.Priced(Arg<ProductBasket>(str)) });

        /// <summary>
        /// The basket priced for its send type (the shipping price included); the user must be
        /// signed in.
        /// </summary>
        [OperationContract]
        public string GetSendPriceNew(string str) => Reply(() =>
        {
            var basket = Arg<ProductBasket>(str);
            if (State.SignIn(basket.User) == null) return new ResultValue { Messages = SignInFirst };
            return new ResultValue { Status = true, ReturnData = State.Priced(basket) };
        });

        /// <summary>
        /// The basket priced with the code, when the code is known and not used yet.
        /// </summary>
        [OperationContract]
        public string AddDiscountShopCodeNew(string str) => Reply(() =>
        {
            var basket = Arg<ProductBasket>(str);
            var code = State.FindCode(basket.DiscountCode);
            if (State.SignIn(basket.User) == null) return new ResultValue { Messages = SignInFirst };
            if (string.IsNullOrWhiteSpace(basket.DiscountCode)) return new ResultValue { Messages = "کد تخفیف وارد نشده است" };
            if (code == null) return new ResultValue { Messages = "کد تخفیف معتبر نمی باشد" };
            if (code.Used) return new ResultValue { Messages = "این کد تخفیف قبلا استفاده شده است" };
            return new ResultValue { Status = true, Messages = "کد تخفیف اعمال شد", ReturnData = State.Priced(basket) };
        });

        /// <summary>
        /// The signed-in user's addresses (only the default one when Default is true).
        /// </summary>
        [OperationContract]
        public string GetUserAddress(string str) => Reply(() =>
        {
            var call = Arg<UserAddressCaller>(str);
            var user = State.SignIn(call.AuthorizeCall);
            if (user == null) return new ResultValue { Messages = SignInFirst };
            return new ResultValue<List<AddressBookDto>>
            {
                Status = true,
                ReturnData = State.Addresses.Where(a => a.UserId == user.id && (call.Default != true || a.IsDefault)).Select(State.WithCity).ToList()
            };
        });

        /// <summary>
        /// Creates the factor of the basket for the user's address, if every line and the city allow
        /// the send type and the city and the sum allow the payment; an online factor gets the
        /// bank's address in Str. The basket's code is used up.
        /// </summary>
        [OperationContract]
        public string BuyProductNew(string str) => Reply(() =>
        {
            var basket = Arg<ProductBasket>(str);
            var user = State.SignIn(basket.User);
            if (user == null) return new ResultValue { Messages = SignInFirst };
            var address = State.Addresses.FirstOrDefault(a => a.Id == basket.AddressBookId && a.UserId == user.id);
            if (address == null) return new ResultValue { Messages = "آدرس تحویل مشخص نشده است" };
            var city = State.WithCity(address).City;
            State.Priced(basket);
            var lines = basket.ProductBasketDetailesView;
            if (lines.Count == 0) return new ResultValue { Messages = "سبد خرید شما خالی می باشد" };
            var send = basket.SendType switch
            {
                Send.پستی => city.Post && lines.All(l => l.Post),
                Send.فوری => city.Quick && lines.All(l => l.Quick),
                Send.اکسپرس => city.Express && lines.All(l => l.Express),
                _ => city.Normal && lines.All(l => l.Normal)
            };
            if (!send) return new ResultValue { Messages = "متاسفانه قادر به ارسال مرسوله فوق نمی باشیم" };
            if (basket.PaymentType == OrderType.FishPayed || basket.PaymentType == OrderType.CashPayed
                && !(city.CashOnDelivery && basket.SumPrice - basket.SpDiscount <= State.Setting.MaxCashOnDelivery))
                return new ResultValue { Messages = "این نحوه پرداخت برای سفارش شما ممکن نیست" };
            var code = State.FindCode(basket.DiscountCode);
            if (code != null && !code.Used && basket.Discount > 0) code.Used = true;
            var factor = new ProductFactor { Id = State.ProductFactors.Select(f => f.Id).DefaultIfEmpty(1000).Max() + 1, UserId = user.id, Date = DateTime.Now, Basket = basket };
            State.ProductFactors.Add(factor);
            State.Listed(new HistoryFactor
            {
                Id = factor.Id, UserId = user.id, FactorType = FactorType.Product, Date = factor.Date, Price = basket.SumPrice, OffPrice = basket.Discount,
                SpDiscountPrice = basket.SpDiscount, TransferPrice = basket.SendPrice, SendType = (int)basket.SendType, PaymentType = (int)basket.PaymentType,
                ReceiverFullName = address.FName + " " + address.LName, ReceiverMobile = address.Mobil, ReceiverAddress = address.Address,
                Description = basket.Description, Images = lines.Select(l => l.Image).ToList(),
                Items = lines.Select((l, i) => new HistoryLine
                    { FactorItemId = factor.Id * 100 + i + 1, Id = l.Id, Title = l.Title, Fie = l.FieWithoutOff, Price = l.PriceWithoutOff, Count = l.Count, Seller = l.ShopName, ShopId = l.ShopId, Image = l.Image, Item = l.Item, ItemId = l.ItemId }).ToList()
            }, basket.PaymentType == OrderType.OnlinePayed);
            return new ResultValue
            {
                Status = true,
                Messages = $"سفارش شما با شماره {factor.Id} ثبت شد",
                ReturnData = new ProductBuyResult { Id = factor.Id, Status = basket.PaymentType, Str = basket.PaymentType == OrderType.OnlinePayed ? "https://bank.shop.example/pay?factor=" + factor.Id : null }
            };
        });

        /// <summary>
        /// The result messages of the user's factor (sent as JSON): a cash factor is recorded, an
        /// online one paid or not.
        /// </summary>
        [OperationContract]
        public string ProductPayCallBack(string str, string str2) => Reply(() =>
        {
            var (user, id) = (State.SignIn(Arg<AuthorizeCall>(str)), Arg<int>(str2));
            var factor = State.ProductFactors.FirstOrDefault(f => f.Id == id && f.UserId == user?.id);
            ResultMessage Line(string text, string color) => new ResultMessage { Message = text, Color = color };
            if (factor == null) return new ResultValue { Messages = "فاکتور یافت نشد", ResultMessages = new List<ResultMessage> { Line("فاکتور یافت نشد", "#c62828") } };
            var sum = factor.Basket.SumFinal.ToString("N0") + " تومان";
            var messages = factor.Basket.PaymentType == OrderType.CashPayed
                ? new List<ResultMessage> { Line("سفارش شما با موفقیت ثبت شد", "#2e7d32"), Line($"شماره سفارش: {factor.Id}", "#000000"), Line($"مبلغ قابل پرداخت در محل: {sum}", "#000000") }
                : factor.Paid
                    ? new List<ResultMessage> { Line("پرداخت با موفقیت انجام شد", "#2e7d32"), Line($"شماره سفارش: {factor.Id}", "#000000"), Line($"مبلغ پرداخت شده: {sum}", "#000000") }
                    : new List<ResultMessage> { Line("پرداخت انجام نشد", "#c62828"), Line($"سفارش {factor.Id} در انتظار پرداخت است", "#000000") };
            return new ResultValue { Status = factor.Paid || factor.Basket.PaymentType == OrderType.CashPayed, ResultMessages = messages };
        });

        /// <summary>
        /// The bank stand-in's word that the online factor (its id as plain text) is paid; only tests
        /// call it.
        /// </summary>
        [OperationContract]
        public string ProductBankPaid(string str)
        {
            lock (State)
            {
                var factor = State.ProductFactors.FirstOrDefault(f => f.Id.ToString() == str && f.Basket.PaymentType == OrderType.OnlinePayed);
                if (factor == null) return "unknown factor";
                factor.Paid = true;
                State.HistoryPaid(FactorType.Product, factor.Id);
                return "paid";
            }
        }
    }
}
