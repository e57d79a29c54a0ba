// Stand-in for the shop's back end: the account operations (password, profile, legal info).
using System.ServiceModel;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ShopServer
{
    public partial class ShopData
    {
        /// <summary>
        /// Sets the signed-in user's password to str2 (at least 6 characters).
        /// </summary>
        [OperationContract]
        public string ChangePassword(string str, string str2) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return LoginResult(false, SignInFirst);
            var pass = Text(str2);
            if (pass == null || pass.Length < 6) return LoginResult(false, "رمز عبور باید حداقل 6 حرف باشد");
            user.Password = pass;
            return LoginResult(true, "رمز عبور تغییر یافت");
        });

        /// <summary>
        /// Texts a known mobile its password (or a sign-in code when it has none).
        /// </summary>
        [OperationContract]
        public string PasswordReminder(string str) => Reply(() =>
        {
            var user = State.FindUser(Text(str));
            if (user == null) return LoginResult(false, "کاربری با این شماره ثبت نشده است");
            if (user.Password == null) State.SendCode(user);
            else Console.WriteLine($"SMS to {user.Mobil}: password {user.Password}");
            return LoginResult(true, "رمز عبور به شماره " + user.Mobil + " پیامک شد");
        });

        /// <summary>
        /// Saves the profile fields of the signed-in user; ReturnData is the user as the app keeps
        /// it (its password encrypted, as the device holds it).
        /// </summary>
        [OperationContract]
        public string EditUserNew2(string str, string str2) => Reply(() =>
        {
            var call = Arg<AuthorizeCall>(str);
            var user = State.SignIn(call);
            if (user == null) return new ResultValue { Messages = SignInFirst };
            var edit = Arg<UserEdit>(str2);
            (user.FName, user.LName, user.Address, user.CardBank, user.Shaba, user.BirthDay, user.Email) =
                (edit.FName, edit.LName, edit.Address, edit.CardBank, edit.Shaba, edit.BirthDay, edit.Email);
            (user.DadName, user.NCode, user.PostalCode, user.Tel, user.TelegramNumber, user.Sex) =
                (edit.DadName, edit.NCode, edit.PostalCode, edit.Tel, edit.TelegramNumber, edit.Sex);
            var reply = ShopState.Public(user);
            reply.Password = new MyEncryptor().Encrypt(call.Pass);
            return new ResultValue<User> { Status = true, Messages = "اطلاعات شما ثبت شد", ReturnData = reply };
        });

        /// <summary>
        /// Saves the signed-in user's legal (company) info; all five fields are required.
        /// </summary>
        [OperationContract]
        public string EditUserCompany(string str, string str2) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return LoginResult(false, SignInFirst);
            var edit = Arg<LegalUserEdit>(str2);
            if (new[] { edit.CompanyName, edit.EconomicCode, edit.NationalID, edit.RegistrationNumber, edit.CompanyTel }.Any(string.IsNullOrWhiteSpace))
                return LoginResult(false, "همه موارد ستاره دار را وارد کنید");
            (user.CompanyName, user.EconomicCode, user.NationalID, user.RegistrationNumber, user.CompanyTel) =
                (edit.CompanyName, edit.EconomicCode, edit.NationalID, edit.RegistrationNumber, edit.CompanyTel);
            return LoginResult(true, "اطلاعات حقوقی ثبت شد");
        });
    }
}
