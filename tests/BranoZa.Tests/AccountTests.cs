using System;
using System.Linq;
using System.Text.RegularExpressions;
using Acr.UserDialogs;
using Android;
using BranoZa.Droid;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Views;
using BranoZa.Views.Profile;
using BranoZa.Views.SingUpIn;
using Xamarin.Forms;
using Xunit;

namespace BranoZa.Tests
{
    /// <summary>
    /// Test classes in the "backend" collection run one after another, not in parallel, and share
    /// the Backend fixture xUnit supplies for that collection.
    /// </summary>
    [Collection("backend")]
    public class AccountTests
    {
        private readonly Backend _backend;

        public AccountTests(Backend backend) => _backend = backend;

        /// <summary>
        /// Runs send and returns the code the back end texts the mobile afterwards.
        /// </summary>
        private string CodeSent(Phone phone, string mobile, Action send)
        {
            // Only output lines written after send are searched, so an older code texted to the
            // same mobile is never returned.
            var before = _backend.Output.Length;
            send();
            string code = null;
            // The match is assigned inside the polled condition so the value survives the wait.
            // The pattern is anchored to this mobile and to "code", so texts to other numbers and
            // texted passwords are skipped.
            phone.WaitUntil(() => (code = _backend.Output.Skip(before).Select(l => Regex.Match(l, $"^SMS to {mobile}: code (\\d+)"))
                .FirstOrDefault(m => m.Success)?.Groups[1].Value) != null, TestApp.Wait);
            // This stays null if no matching line appeared within the wait.
            return code;
        }

        /// <summary>
        /// Starts the app again on the same device, signing in with what it stored.
        /// </summary>
        private static Phone Restart(Phone phone)
        {
            phone.Quit();
            // Clearing MyUser first means the wait below passes only once the new run has signed
            // in from the stored user, not on the old run's value.
            AppUtility.MyUser = null;
            phone = Phone.Start(typeof(MainActivity));
            phone.WaitUntil(() => AppUtility.MyUser != null, TestApp.Wait);
            return phone;
        }

        private static Phone OpenSignIn(string mobile)
        {
            var phone = TestApp.Start();
            phone.Tap("پروفایل");
            phone.Tap("LblUserFullName");
            phone.TypeText("TxtMobileNum", mobile);
            phone.Tap("BtnSingInUp");
            // Only a mobile of 11 or more characters can leave SingInUpPage; "" (0) or
            // "0912000000" (10) stays there so the test can read the refusal toast.
            if (mobile.Length >= 11) phone.WaitUntil(() => !(phone.TopPage is SingInUpPage), TestApp.Wait);
            return phone;
        }

        [Fact]
        public void ANewMobileSignsUpWithTheTextedCodeWhichIsStoredOnTheDevice()
        {
            const string mobile = "09127770001";
            var phone = OpenSignIn(mobile);
            // For an unknown mobile the app asks to sign up. Confirming makes the back end text a
            // code and moves to SingInPage.
            var code = CodeSent(phone, mobile, () => phone.Tap("بلی"));
            Assert.IsType<SingInPage>(phone.TopPage);

            // A wrong pass is refused with both a toast and an on-screen message before the real
            // code is tried.
            phone.TypeText("TxtPass", "1");
            phone.Tap("BtnSingIn");
            Assert.Equal("رمز عبور یا کد ورود اشتباه است", UserDialogs.LastToast);
            Assert.Contains("رمز عبور خود را صحیح وارد کنید.", phone.Screen);

            phone.TypeText("TxtPass", code);
            phone.Tap("BtnSingIn");
            Assert.True(phone.WaitForText(mobile, TestApp.Wait), phone.Screen);
            Assert.IsType<MainPage>(phone.TopPage);
            // The device keeps the code as the user's encrypted password. It still works later
            // because the back end keeps codes a user signed in with as valid passwords.
            var stored = AppUtility.RestoreFromDevice<AppUser>("MyUser");
            Assert.Equal(mobile, stored.Mobil);
            Assert.Equal(code, AppUtility.Decrypt(stored.Password));
            phone.Quit();
        }

        [Fact]
        public void AnExistingUserSignsInWithThePasswordOrATextedCode()
        {
            var phone = OpenSignIn("09120000002");
            Assert.IsType<SingInPage>(phone.TopPage);
            phone.TypeText("TxtPass", "ali1234");
            phone.Tap("BtnSingIn");
            Assert.True(phone.WaitForText("علی رضایی", TestApp.Wait), phone.Screen);
            phone.Quit();

            phone = OpenSignIn("09120000002");
            var code = CodeSent(phone, "09120000002", () => phone.Tap("BtnSendOtp"));
            // After sending a code, the send button stays disabled.
            Assert.True(phone.WaitUntil(() => !((Button)phone.Find("BtnSendOtp")).IsEnabled, TestApp.Wait));
            phone.TypeText("TxtPass", code);
            phone.Tap("BtnSingIn");
            Assert.True(phone.WaitForText("علی رضایی", TestApp.Wait), phone.Screen);
            phone.Quit();
        }

        [Fact]
        public void ABlankOrShortMobileIsRefused()
        {
            var phone = OpenSignIn("");
            Assert.Equal("شماره موبایل را وارد کنید", phone.Toasts.Last());
            phone.TypeText("TxtMobileNum", "0912000000");
            phone.Tap("BtnSingInUp");
            Assert.Equal("شماره موبایل را به صورت صحیح وارد کنید", phone.Toasts.Last());
            Assert.IsType<SingInUpPage>(phone.TopPage);
            phone.Quit();
        }

        [Fact]
        public void ForgotPasswordTextsAKnownMobileItsPasswordAndRefusesAnUnknownOne()
        {
            var phone = OpenSignIn("09120000001");
            phone.Tap("رمز عبور را فراموش کرده ام");
            Assert.Contains("09120000001", phone.Screen);
            phone.Tap("BtnForgotPass");
            // The back end's forgot-password reply texts the stored password itself, which shows
            // up as a console line.
            Assert.True(phone.WaitUntil(() => _backend.Output.Contains("SMS to 09120000001: password sara1234"), TestApp.Wait));
            Assert.Equal("رمز عبور به شماره 09120000001 پیامک شد", UserDialogs.LastToast);
            Assert.IsType<SingInPage>(phone.TopPage);

            phone.Tap("رمز عبور را فراموش کرده ام");
            phone.TypeText("TxtMobileNum", "");
            phone.Tap("BtnForgotPass");
            Assert.Equal("شماره موبایل را وارد کنید", UserDialogs.LastToast);
            phone.TypeText("TxtMobileNum", "09129999999");
            phone.Tap("BtnForgotPass");
            Assert.True(phone.WaitUntil(() => UserDialogs.LastToast == "کاربری با این شماره ثبت نشده است", TestApp.Wait));
            phone.Quit();
        }

        [Fact]
        public void AChangedPasswordIsUsedByTheNextSignIn()
        {
            // The password change happens inside its own Backend, while the other tests here still
            // sign in as this user with sara1234.
            using (new Backend())
            {
                var phone = TestApp.Start("09120000001", "sara1234");
                phone.Tap("پروفایل");
                phone.Tap("تغییر رمز عبور");
                phone.TypeText("TxtPass", "sara5678");
                phone.TypeText("TxtPassRep", "sara567");
                phone.Tap("ارسال درخواست");
                Assert.Equal("رمز جدید و تکرار رمز مطابقت ندارد", UserDialogs.LastToast);
                phone.TypeText("TxtPass", "abc");
                phone.TypeText("TxtPassRep", "abc");
                phone.Tap("ارسال درخواست");
                // "abc" matches its repeat but is shorter than the six-character minimum.
                Assert.True(phone.WaitUntil(() => UserDialogs.LastToast == "رمز عبور باید حداقل 6 حرف باشد", TestApp.Wait));

                // A back end that can't be reached gives no reply: the page stays with the error.
                phone.TypeText("TxtPass", "sara5678");
                phone.TypeText("TxtPassRep", "sara5678");
                // The tap runs with the back end unreachable. Both fields are retyped afterwards
                // before the real request.
                TestApp.Unreachable(() => phone.Tap("ارسال درخواست"));
                Assert.True(phone.WaitUntil(() => UserDialogs.LastToast == "خطا در ارتباط با سرور", TestApp.Wait));

                phone.TypeText("TxtPass", "sara5678");
                phone.TypeText("TxtPassRep", "sara5678");
                phone.Tap("ارسال درخواست");
                Assert.True(phone.WaitUntil(() => phone.TopPage is MainPage, TestApp.Wait), phone.Screen);

                phone = Restart(phone);
                // After a restart, the credentials the app stored carry the new password.
                Assert.Equal("sara5678", AppUtility.GetAuthorizeCall().Pass);
                phone.Quit();
            }
        }

        [Fact]
        public void TheSavedProfileWithItsBirthdayComesBackFromTheBackEnd()
        {
            using (new Backend())
            {
                var phone = TestApp.Start("09120000001", "sara1234");
                phone.Tap("پروفایل");
                phone.Tap("ویرایش مشخصات");
                phone.TypeText("TxtNCode", "0012345678");
                phone.TypeText("TxtTel", "02188776655");
                phone.Tap("انتخاب تاریخ تولد");
                Assert.IsType<CalendarPage>(phone.TopPage);
                phone.Tap("15");
                // The date behind day 15 depends on the calendar's current month, so the test
                // reads it back from the page and compares formatted text rather than a fixed
                // date.
                var birthday = ((User)phone.TopPage.BindingContext).BirthDay.Value;
                Assert.Equal(DateTimes.GetDate(birthday), ((Entry)phone.Find("TxtBirthday")).Text);
                phone.Tap("BtnSaveUserInfo");
                Assert.True(phone.WaitUntil(() => phone.TopPage is MainPage, TestApp.Wait), phone.Screen);
                Assert.Equal("اطلاعات شما ثبت شد", UserDialogs.LastToast);

                phone = Restart(phone);
                phone.Tap("پروفایل");
                phone.Tap("ویرایش مشخصات");
                Assert.Equal("0012345678", ((Entry)phone.Find("TxtNCode")).Text);
                Assert.Equal("02188776655", ((Entry)phone.Find("TxtTel")).Text);
                Assert.Equal(DateTimes.GetDate(birthday), ((Entry)phone.Find("TxtBirthday")).Text);
                // Deleting the birthday and saving must clear it on the back end too, leaving the
                // signed-in user's BirthDay null.
                phone.Tap("BtnDelBirthDay");
                phone.Tap("BtnSaveUserInfo");
                Assert.True(phone.WaitUntil(() => phone.TopPage is MainPage, TestApp.Wait), phone.Screen);
                Assert.Null(AppUtility.MyUser.BirthDay);
                phone.Quit();
            }
        }

        [Fact]
        public void SignOutFromSettingsForgetsTheUserAndShowsTheGuestHeader()
        {
            var phone = TestApp.Start("09120000001", "sara1234");
            phone.Tap("پروفایل");
            phone.Tap("ImgBtnSetting");
            Assert.Contains("خروج از حساب کاربری", phone.Screen);
            phone.Tap("خروج از حساب کاربری");
            Assert.True(phone.WaitUntil(() => phone.TopPage is MainPage, TestApp.Wait), phone.Screen);
            Assert.Contains("ورود | عضویت", phone.Screen);
            Assert.Null(AppUtility.MyUser);
            // Sign-out removes the stored user from the device as well, so a restart would open as
            // a guest.
            Assert.Null(AppUtility.RestoreFromDevice<AppUser>("MyUser"));

            // The settings button is disabled for a while after sign-out. The guest's settings
            // offer no sign-out entry.
            phone.WaitUntil(() => ((VisualElement)phone.Find("ImgBtnSetting")).IsEnabled, TestApp.Wait);
            phone.Tap("ImgBtnSetting");
            Assert.DoesNotContain("خروج از حساب کاربری", phone.Screen);
            phone.Quit();
        }
    }
}
