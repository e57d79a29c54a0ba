// Stand-in for the shop's back end (ShopData.asmx): each operation is one method named as the
// app's proxy names it, with its parameters str, str2, ...; replies have the shapes that the app's
// ServiceManager and pages read.
using System.ServiceModel;
using System.Text.RegularExpressions;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Login;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BranoZa.ShopServer
{
    [ServiceContract(Namespace = "http://tempuri.org/")]
    public partial class ShopData(ShopState state) : SoapService(state)
    {
        [OperationContract]
        public string GetSetting() => Reply(() => State.Setting);

        /// <summary>
        /// Result tells whether the mobile belongs to a user.
        /// </summary>
        [OperationContract]
        public string IsUserValid(string str) => Reply(() => State.FindUser(Text(str)) is { } user
            ? LoginResult(true, user.Mobil)
            : LoginResult(false, "کاربری با این شماره ثبت نشده است"));

        /// <summary>
        /// Registers the mobile if it is new and texts it a sign-in code.
        /// </summary>
        [OperationContract]
        public string LoginRegisterWithMobile(string str) => Reply(() =>
        {
            var mobile = Arg<LoginRegisterWithMobile>(str)?.Mobile?.Trim();
            if (mobile == null || !Regex.IsMatch(mobile, "^09[0-9]{9}$"))
                return new ResultValue { Messages = "شماره موبایل صحیح نیست" };
            var user = State.FindUser(mobile);
            var registered = user != null;
            user ??= State.AddUser(mobile);
            State.SendCode(user);
            return new ResultValue<RetLoginRegisterWithMobileForApp>
            {
                Status = true,
                Messages = "کد ورود به شماره " + mobile + " ارسال شد",
                ReturnData = new RetLoginRegisterWithMobileForApp { Mobile = mobile, TimeEnd = user.MobileCodeEnd, Now = DateTime.Now, IsReg = registered }
            };
        });

        [OperationContract]
        public string SendOtp(string str) => Reply(() =>
        {
            var user = State.FindUser(Arg<LoginRegisterWithMobile>(str)?.Mobile);
            if (user == null) return new ResultValue { Messages = "کاربری با این شماره ثبت نشده است" };
            State.SendCode(user);
            return new ResultValue { Status = true, Messages = "کد ورود به شماره " + user.Mobil + " ارسال شد" };
        });

        /// <summary>
        /// Signs in with the password or the code last texted; ReturnData is the user.
        /// </summary>
        [OperationContract]
        public string GetAccessUser(string str) => Reply(() =>
        {
            var (mobile, pass) = LoginValues(str);
            var user = State.FindUser(mobile);
            if (user == null) return new ResultValue { Messages = "کاربری با این شماره ثبت نشده است" };
            if (State.SignIn(mobile, pass) == null && !State.UseCode(user, pass))
                return new ResultValue { Messages = "رمز عبور یا کد ورود اشتباه است" };
            return new ResultValue<User> { Status = true, Messages = "خوش آمدید", ReturnData = ShopState.Public(user) };
        });

        /// <summary>
        /// The signed-in user, or null when the password is wrong.
        /// </summary>
        [OperationContract]
        public string UserLoginNew(string str) => Reply(() =>
        {
            var (mobile, pass) = LoginValues(str);
            return ShopState.Public(State.SignIn(mobile, pass));
        });

        /// <summary>
        /// The user's messages in ErrorList (as JSON text), each marked read if the user has seen it;
        /// a read message that is deleted after reading is left out.
        /// </summary>
        [OperationContract]
        public string GetMessages(string str) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return LoginResult(false, SignInFirst);
            var messages = new List<Message>();
            foreach (var message in State.Messages)
            {
                var read = message.MessageSeens?.Any(s => s.UserId == user.id) == true;
                if (read && message.DeleteAfterRead) continue;
                var copy = CloneHelper.Clone(message);
                copy.IsRead = read;
                copy.MessageSeens = null;
                messages.Add(copy);
            }
            return LoginResult(true, JsonConvert.SerializeObject(messages));
        });

        /// <summary>
        /// The user's point account: a row per kind of earning, then Total, Used and NetTotal;
        /// EnableScore counts usable points and DisableScore points not usable yet.
        /// </summary>
        [OperationContract]
        public string GetPointNew(string str) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return new ResultValue { Messages = SignInFirst };
            var mine = State.Points.Where(p => p.UserId == user.id).ToList();
            var earned = mine.Where(p => p.Score > 0).ToList();
            float Usable(IEnumerable<PointEntry> e) => e.Where(p => p.Enabled).Sum(p => p.Score);
            float Waiting(IEnumerable<PointEntry> e) => e.Where(p => !p.Enabled).Sum(p => p.Score);
            var used = -mine.Where(p => p.Score < 0).Sum(p => p.Score);
            var rows = earned.GroupBy(p => p.Title)
                .Select(g => (g.Key, CtPointItemType.None, Usable(g), Waiting(g))).ToList();
            rows.Add(("جمع امتیازات", CtPointItemType.Total, Usable(earned), Waiting(earned)));
            rows.Add(("امتیازات استفاده شده", CtPointItemType.Used, used, 0));
            rows.Add(("امتیاز قابل استفاده", CtPointItemType.NetTotal, Usable(earned) - used, Waiting(earned)));
            return new ResultValue
            {
                Status = true,
                ReturnData = rows.Select((r, i) => new CtPointNewView
                    { Id = i + 1, Sort = i + 1, Title = r.Item1, CtPointItemType = r.Item2, EnableScore = r.Item3, DisableScore = r.Item4 }).ToList()
            };
        });

        /// <summary>
        /// The JSON of the app's LoginResult, whose file (Models/LoginModel.cs) is not in the app's
        /// build yet; once it is, this becomes new LoginResult { Result = ..., ErrorList = ... }.
        /// </summary>
        private static object LoginResult(bool result, string errorList) => new { Result = result, ErrorList = errorList };

        /// <summary>
        /// UserName and Password of the app's LoginValues, read from its JSON (the app's class fills
        /// device fields when built, which a server has not).
        /// </summary>
        private static (string Mobile, string Pass) LoginValues(string str)
        {
            var values = Arg<JObject>(str);
            return ((string)values?["UserName"], (string)values?["Password"]);
        }
    }
}
