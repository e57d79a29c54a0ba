// Stand-in for the shop's back end: the business directory (shop groups and fields, shop lists, a
// shop), paying a shop online, the user's payments and shops, registering and editing a shop.
// GetCat, GetCatWithCustomImage and SearchPart answer the shop kinds here (CatCall.IsShop,
// Part.Shop). The bank gateway is a plain stand-in: a payment stays unpaid until ShopBankPaid
// (which only tests call).
using System.Globalization;
using System.ServiceModel;
using BranoZa.Library;
using BranoZa.Models;
using Newtonsoft.Json;

namespace BranoZa.ShopServer
{
    public partial class ShopData
    {
        private const string NoPayGate = "این فروشگاه فاقد درگاه پرداخت می باشد";

        /// <summary>
        /// The shop groups (CatId null) or the fields of group CatId.
        /// </summary>
        private List<ProductCat> ShopCatsOf(CatCall call) => State.ShopCats.Where(c => c.isActive && c.ParentId == call.CatId).OrderBy(c => c.SortCode).ToList();

        /// <summary>
        /// A page of the approved shops of field or group Id, in City and State when given, whose
        /// name has Title, in the Sort asked (sponsored and best rated first otherwise).
        /// </summary>
        private object ShopsPart(Search search)
        {
            var shops = State.Shops.Where(s => s.isActive && State.ShopInCat(s, search.Id)
                && (search.City == null || s.CityId == search.City) && (search.State == null || s.StateId == search.State)
                && (string.IsNullOrWhiteSpace(search.Title) || s.Name.Contains(search.Title.Trim())));
            shops = search.Sort switch
            {
                Sort.Newest => shops.OrderByDescending(s => s.insertDateTime),
                Sort.MostVisited => shops.OrderByDescending(s => State.ShopVisits.GetValueOrDefault(s.id)),
                _ => shops.OrderByDescending(s => s.Sponsered).ThenByDescending(s => s.Rate)
            };
            return ShopsPage(shops.Select(State.ShopView), search.Page, search.Count);
        }

        /// <summary>
        /// A page of the approved sponsored shops (of field or group Cat, in CityId, when given).
        /// </summary>
        [OperationContract]
        public string GetSponsorShops(string str) => Reply(() =>
        {
            var call = Arg<ServicesCall>(str);
            return ShopsPage(State.Shops.Where(s => s.isActive && s.Sponsered && State.ShopInCat(s, call.Cat) && (call.CityId == null || s.CityId == call.CityId))
                .OrderByDescending(s => s.Rate).Select(State.ShopView), call.Page, call.Count);
        });

        /// <summary>
        /// The approved shop ShopCall.Id (null when there is none); each view counts a visit.
        /// </summary>
        [OperationContract]
        public string GetShopWhithId(string str) => Reply(() =>
        {
            var shop = State.Shops.FirstOrDefault(s => s.isActive && s.id == Arg<ShopCall>(str)?.Id);
            if (shop == null) return null;
            State.ShopVisits[shop.id] = State.ShopVisits.GetValueOrDefault(shop.id) + 1;
            return State.ShopView(shop);
        });

        /// <summary>
        /// The approved shops with a payment gateway, by code (id) or by name, as JSON in ErrorList.
        /// </summary>
        [OperationContract]
        public string GetShopForPay(string str) => Reply(() =>
        {
            var call = Arg<SearchPayableShop>(str);
            var shops = State.Shops.Where(s => s.isActive && s.IsOnlinePay && (call.SearchOn == SearchOnForShop.ById
                ? s.id == call.Id
                : !string.IsNullOrWhiteSpace(call.Title) && s.Name.Contains(call.Title.Trim()))).Select(State.ShopView);
            var page = ShopsPage(shops, call.Page, call.Count);
            return page.Count > 0 ? LoginResult(true, JsonConvert.SerializeObject(page)) : LoginResult(false, NoPayGate);
        });

        /// <summary>
        /// Records a payment to the shop (by a guest too) and returns the bank's address for it.
        /// </summary>
        [OperationContract]
        public string ShopPay(string str, string str2) => Reply(() =>
        {
            var auth = Arg<AuthorizeCall>(str);
            var user = State.SignIn(auth);
            if (user == null && !string.IsNullOrEmpty(auth?.User)) return LoginResult(false, SignInFirst);
            var pay = Arg<SavePayForShop>(str2);
            var shop = State.Shops.FirstOrDefault(s => s.isActive && s.IsOnlinePay && s.id == pay.ShopId);
            if (shop == null) return LoginResult(false, NoPayGate);
            if (string.IsNullOrWhiteSpace(pay.FullName) || string.IsNullOrWhiteSpace(pay.Tel)) return LoginResult(false, "تکمیل موارد ستاره دار الزامی است");
            if (pay.Money <= 0) return LoginResult(false, "مبلغ وارد شده صحیح نمی باشد");
            var row = new PayGrid
            {
                Id = State.ShopPays.Select(p => p.Id).DefaultIfEmpty(0).Max() + 1, ShopId = shop.id, ShopName = shop.Name, UserId = user?.id,
                Amount = pay.Money, FullName = pay.FullName, Tel = pay.Tel, Comment = pay.Comment, InsertDateTime = PersianNow()
            };
            State.ShopPays.Add(row);
            return LoginResult(true, "https://bank.shop.example/pay?shopPay=" + row.Id);
        });

        /// <summary>
        /// The bank stand-in's word that the shop payment (its id as plain text) is paid; only tests
        /// call it.
        /// </summary>
        [OperationContract]
        public string ShopBankPaid(string str)
        {
            lock (State)
            {
                var pay = State.ShopPays.FirstOrDefault(p => p.Id.ToString() == str && p.SaleRefId == 0);
                if (pay != null) pay.SaleRefId = 700000 + pay.Id;
                return pay != null ? "paid" : "unknown payment";
            }
        }

        [OperationContract]
        public string GetPaymentListOk(string str, string str2) => Reply(() => Payments(str, str2, true));

        [OperationContract]
        public string GetPaymentListNotOk(string str, string str2) => Reply(() => Payments(str, str2, false));

        /// <summary>
        /// The signed-in user's shops, approved or not.
        /// </summary>
        [OperationContract]
        public string MyShops(string str) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            return user == null ? null : State.Shops.Where(s => s.UserId == user.id).Select(State.ShopView).ToList();
        });

        /// <summary>
        /// Registers the shop of the signed-in user in the fields str3; it waits for approval.
        /// </summary>
        [OperationContract]
        public string AddShop(string str, string str2, string str3) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return LoginResult(false, SignInFirst);
            var shop = Arg<DirectoryShop>(str2);
            var fields = Arg<List<int>>(str3) ?? new List<int>();
            var error = ShopError(shop) ?? (fields.Count == 0 || !fields.All(f => State.ShopCats.Any(c => c.id == f && c.ParentId != null))
                ? "لطفا زمینه فعالیت خود را انتخاب کنید" : null);
            if (error != null) return LoginResult(false, error);
            shop.id = State.Shops.Select(s => s.id).DefaultIfEmpty(5000).Max() + 1;
            (shop.UserId, shop.User, shop.City, shop.isActive, shop.IsOnlinePay, shop.OrderPanel, shop.Sponsered) = (user.id, null, null, false, false, false, false);
            shop.StateId = State.Cities.First(c => c.id == shop.CityId).StateId;
            shop.CatIds = fields;
            State.Shops.Add(shop);
            return LoginResult(true, "کسب و کار شما با کد " + shop.id + " ثبت شد و پس از تائید نمایش داده خواهد شد");
        });

        /// <summary>
        /// Saves the signed-in owner's changes to the shop's details; it waits for approval again.
        /// </summary>
        [OperationContract]
        public string EditShop(string str, string str2, string str3) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return LoginResult(false, SignInFirst);
            var edit = Arg<Shop>(str2);
            var shop = State.Shops.FirstOrDefault(s => s.id == edit.id && s.UserId == user.id);
            if (shop == null) return LoginResult(false, "شغل مورد نظر یافت نشد");
            var error = ShopError(edit);
            if (error != null) return LoginResult(false, error);
            (shop.Name, shop.Address, shop.CityId, shop.StateId, shop.Lat, shop.Long) =
                (edit.Name, edit.Address, edit.CityId, State.Cities.First(c => c.id == edit.CityId).StateId, edit.Lat, edit.Long);
            (shop.Mobile, shop.Tel, shop.Fax, shop.WebSite, shop.Chanel, shop.Insta, shop.Email, shop.Javaz, shop.WorkTime, shop.MetaTag, shop.Content) =
                (edit.Mobile, edit.Tel, edit.Fax, edit.WebSite, edit.Chanel, edit.Insta, edit.Email, edit.Javaz, edit.WorkTime, edit.MetaTag, edit.Content);
            (shop.Pos, shop.OnlineSell, shop.WC, shop.Courier, shop.Parking) = (edit.Pos, edit.OnlineSell, edit.WC, edit.Courier, edit.Parking);
            shop.isActive = false;
            shop.updateDateTime = DateTime.Now;
            return LoginResult(true, "ویرایش ثبت شد");
        });

        /// <summary>
        /// A page of the signed-in user's paid (or unpaid) shop payments, newest first.
        /// </summary>
        private object Payments(string str, string str2, bool paid)
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return new ResultValue { Messages = SignInFirst };
            var call = Arg<ServicesCall>(str2);
            var rows = State.ShopPays.Where(p => p.UserId == user.id && (p.SaleRefId != 0) == paid).OrderByDescending(p => p.Id);
            return new ResultValue { Status = true, ReturnData = ShopsPage(rows, call?.Page, call?.Count) };
        }

        /// <summary>
        /// What a registered or edited shop lacks: a name, an address or a known city.
        /// </summary>
        private string ShopError(Shop shop)
        {
            if (string.IsNullOrWhiteSpace(shop?.Name) || string.IsNullOrWhiteSpace(shop.Address)) return "تکمیل تمامی اطلاعات الزامی می باشد";
            return State.Cities.Any(c => c.id == shop.CityId) ? null : "لطفا شهرستان خود را انتخاب کنید";
        }

        private static List<T> ShopsPage<T>(IEnumerable<T> rows, int? page, int? count) => ShopState.Paged(rows.ToList(), page, count).Data;

        private static string PersianNow()
        {
            var (calendar, now) = (new PersianCalendar(), DateTime.Now);
            return $"{calendar.GetYear(now)}/{calendar.GetMonth(now):00}/{calendar.GetDayOfMonth(now):00} {now:HH:mm}";
        }
    }
}
