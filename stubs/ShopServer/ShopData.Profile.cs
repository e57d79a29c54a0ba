// Stand-in for the shop's back end (ShopData.asmx): rewards bought with points, reading messages,
// the address book with its states, cities and map lookup, referral codes and web page addresses.
using System.ServiceModel;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.AddressBook;
using BranoZa.Models.Inviter;
using Newtonsoft.Json;

namespace BranoZa.ShopServer
{
    public partial class ShopData
    {
        /// <summary>
        /// The rewards, each with the user's usable points in MyScore.
        /// </summary>
        [OperationContract]
        public string GetPointToDc(string str) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return new LoginResult { ErrorList = SignInFirst };
            var rewards = State.ProfileRewards.Select(CloneHelper.Clone).ToList();
            rewards.ForEach(r => r.MyScore = State.UsablePoints(user));
            return new LoginResult { Result = true, ErrorList = JsonConvert.SerializeObject(rewards) };
        });

        /// <summary>
        /// Converts the reward's points into a new discount code, when the user has enough.
        /// </summary>
        [OperationContract]
        public string AddPointToDc(string str, string str2) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return new LoginResult { ErrorList = SignInFirst };
            var reward = State.ProfileRewards.FirstOrDefault(r => r.Id.ToString() == Text(str2));
            if (reward == null) return new LoginResult { ErrorList = "جایزه یافت نشد" };
            if (State.UsablePoints(user) < reward.Score) return new LoginResult { ErrorList = "امتیاز شما برای این جایزه کافی نیست" };
            State.Points.Add(new PointEntry { UserId = user.id, Title = "تبدیل به کد تخفیف", Score = -reward.Score, Enabled = true });
            var code = "PT" + Random.Shared.Next(100000, 1000000);
            State.DiscountCodes.Add(new DiscountCode { Code = code, Percent = 100, MaxAmount = reward.Amount });
            return new LoginResult { Result = true, ErrorList = $"{reward.Title}\nکد تخفیف شما: {code}" };
        });

        [OperationContract]
        public string SeenMessage(string str, string str2) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            var message = State.Messages.FirstOrDefault(m => m.id.ToString() == Text(str2));
            if (user == null || message == null) return new LoginResult { ErrorList = "پیام یافت نشد" };
            message.MessageSeens ??= new List<MessageSeen>();
            if (!message.MessageSeens.Any(s => s.UserId == user.id))
                message.MessageSeens.Add(new MessageSeen { MessageId = message.id, UserId = user.id });
            return new LoginResult { Result = true };
        });

        [OperationContract]
        public string GetStates() => Reply(() => State.States.Where(s => s.isActive).ToList());

        /// <summary>
        /// The active cities of the state (all states when none is given), each with its state.
        /// </summary>
        [OperationContract]
        public string GetCities(string str, int str2) => Reply(() =>
        {
            var state = Text(str);
            return State.Cities.Where(c => c.isActive && (string.IsNullOrEmpty(state) || c.StateId.ToString() == state))
                .Select(c => State.CityWithState(c.id)).ToList();
        });

        /// <summary>
        /// Adds an address for the user; the first one becomes the default.
        /// </summary>
        [OperationContract]
        public string AddUserAddress(string str, string str2) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return new ResultValue { Messages = SignInFirst };
            var address = Arg<AddressBookDto>(str2);
            var refused = AddressRefused(address);
            if (refused != null) return new ResultValue { Messages = refused };
            address.Id = State.Addresses.Select(a => a.Id).DefaultIfEmpty().Max() + 1;
            address.UserId = user.id;
            address.City = new City { id = address.City.id };
            address.IsDefault = !State.Addresses.Any(a => a.UserId == user.id);
            State.Addresses.Add(address);
            return new ResultValue { Status = true, Messages = "آدرس با موفقیت ثبت شد", ReturnData = address.Id };
        });

        /// <summary>
        /// Changes the user's address; IsDefault true makes it the only default one.
        /// </summary>
        [OperationContract]
        public string EditUserAddress(string str, string str2) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return new ResultValue { Messages = SignInFirst };
            var edit = Arg<AddressBookDto>(str2);
            var address = State.Addresses.FirstOrDefault(a => a.UserId == user.id && a.Id == edit?.Id);
            if (address == null) return new ResultValue { Messages = "آدرس یافت نشد" };
            var refused = AddressRefused(edit);
            if (refused != null) return new ResultValue { Messages = refused };
            (address.Title, address.FName, address.LName, address.Mobil, address.Tel) = (edit.Title, edit.FName, edit.LName, edit.Mobil, edit.Tel);
            (address.PostalCode, address.Address, address.City, address.Lat, address.Lng) = (edit.PostalCode, edit.Address, new City { id = edit.City.id }, edit.Lat, edit.Lng);
            if (edit.IsDefault)
                State.Addresses.Where(a => a.UserId == user.id).ToList().ForEach(a => a.IsDefault = a == address);
            return new ResultValue { Status = true, Messages = edit.IsDefault ? "آدرس پیش فرض تغییر کرد" : "آدرس با موفقیت ویرایش شد" };
        });

        /// <summary>
        /// Deletes the user's address; a deleted default passes to the first one left.
        /// </summary>
        [OperationContract]
        public string DelUserAddress(string str, string str2) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return new ResultValue { Messages = SignInFirst };
            var address = State.Addresses.FirstOrDefault(a => a.UserId == user.id && a.Id.ToString() == Text(str2));
            if (address == null) return new ResultValue { Messages = "آدرس یافت نشد" };
            State.Addresses.Remove(address);
            var first = State.Addresses.FirstOrDefault(a => a.UserId == user.id);
            if (address.IsDefault && first != null) first.IsDefault = true;
            return new ResultValue { Status = true, Messages = "آدرس حذف شد" };
        });

        /// <summary>
        /// The suburb and city of the nearest known place within about 20 km of the point.
        /// </summary>
        [OperationContract]
        public string AddressByGeoLocation(double str, double str2) => Reply(() =>
        {
            var place = State.ProfilePlaces.OrderBy(p => Math.Pow(p.Lat - str, 2) + Math.Pow(p.Lng - str2, 2))
                .FirstOrDefault(p => Math.Abs(p.Lat - str) < 0.2 && Math.Abs(p.Lng - str2) < 0.2);
            if (place == null) return new ResultValue { Messages = "آدرسی برای این نقطه یافت نشد" };
            var city = State.CityWithState(place.CityId);
            return new ResultValue { Status = true, ReturnData = new AddressResultStructure { address = new AddressResultParts { suburb = place.Suburb, city_district = city?.Name } } };
        });

        /// <summary>
        /// The user's referral code and, once recorded, who invited them.
        /// </summary>
        [OperationContract]
        public string GetInviter(string str) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return new ResultValue { Messages = SignInFirst };
            var invite = State.Invite(user);
            var inviter = State.Users.FirstOrDefault(u => u.id == invite.InviterId);
            return new ResultValue<GetInviterDto>
            {
                Status = true,
                ReturnData = new GetInviterDto
                {
                    Code = invite.Code, HaveInviter = inviter != null, FName = inviter?.FName, LName = inviter?.LName,
                    Message = inviter != null ? "معرف شما ثبت شده است" : "کد معرف خود را وارد کنید یا کد خود را برای دوستانتان بفرستید"
                }
            };
        });

        /// <summary>
        /// Records the owner of the referral code (its digits Latin or Persian) as the user's inviter,
        /// once.
        /// </summary>
        [OperationContract]
        public string SetInviter(string str) => Reply(() =>
        {
            var call = Arg<SetInviterDto>(str);
            var user = State.SignIn(call?.AuthorizeCall);
            if (user == null) return new ResultValue { Messages = SignInFirst };
            var invite = State.Invite(user);
            if (invite.InviterId != null) return new ResultValue { Messages = "معرف شما قبلا ثبت شده است" };
            var owner = State.ProfileInvites.FirstOrDefault(i => string.Equals(i.Code, call.ReferralCode?.Trim().ToEnglishString(), StringComparison.OrdinalIgnoreCase));
            if (owner == null || owner.UserId == user.id) return new ResultValue { Messages = "کد معرف معتبر نیست" };
            invite.InviterId = owner.UserId;
            return new ResultValue { Status = true, Messages = "معرف شما با موفقیت ثبت شد" };
        });

        /// <summary>
        /// The address of the page of that type and name.
        /// </summary>
        [OperationContract]
        public string GetPage(string str) => Reply(() =>
        {
            var model = Arg<PageModel>(str);
            var page = State.ProfilePages.FirstOrDefault(p => p.Type == model?.Type && (p.Name ?? "") == (model.Str ?? ""));
            return page == null ? new LoginResult { ErrorList = "صفحه مورد نظر یافت نشد" } : new LoginResult { Result = true, ErrorList = page.Url };
        });

        /// <summary>
        /// Why an address can't be saved, or null: title, a name, mobile, postal code, a known city
        /// and the address text are required.
        /// </summary>
        private string AddressRefused(AddressBookDto a)
        {
            if (string.IsNullOrWhiteSpace(a?.Title)) return "لطفا عنوان آدرس را وارد کنید";
            if (string.IsNullOrWhiteSpace(a.FName) && string.IsNullOrWhiteSpace(a.LName)) return "لطفا نام یا نام خانوادگی تحویل گیرنده را وارد کنید";
            if (string.IsNullOrWhiteSpace(a.Mobil)) return "لطفا شماره موبایل را وارد کنید";
            if (string.IsNullOrWhiteSpace(a.PostalCode)) return "لطفا کد پستی را وارد کنید";
            if (State.CityWithState(a.City?.id ?? 0) == null) return "لطفا استان و شهرستان را انتخاب کنید";
            return string.IsNullOrWhiteSpace(a.Address) ? "لطفا آدرس را وارد کنید" : null;
        }
    }
}
