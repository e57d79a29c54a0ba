/*
 * Drives the app through a Phone object to check the profile area: points turned into a discount
 * code, the unread-message badge, the address book and its validation, inviting, settings, the FAQ
 * and contact links, and a page key the back end doesn't serve. Each test starts through
 * TestApp.Start, either as a guest or signed in by mobile and password. It taps controls by name
 * or text and reads results from the screen dump, toasts, printed console output or the bound view
 * models. Four tests wrap their steps in a new Backend, and every test ends with Quit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Acr.UserDialogs;
using Android;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.AddressBook;
using BranoZa.ViewModels.PointsVm;
using BranoZa.Views;
using BranoZa.Views.Points;
using BranoZa.Views.Profile;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.BadgeView;
using Xamarin.Forms;
using Xunit;

namespace BranoZa.Tests
{
    /// <summary>
    /// Points, messages, addresses, inviting friends, settings, FAQ and contact. Tests that change
    /// the seeded user's data start a back end of their own.
    /// </summary>
    [Collection("backend")]
    public class ProfileTests
    {
        public ProfileTests(Backend backend)
        {
        }

        [Fact]
        public void PointsConvertToADiscountCodeAndTooFewPointsAreRefused()
        {
            using (new Backend())
            {
                var phone = TestApp.Start("09120000001", "sara1234");
                phone.Tap("پروفایل");
                phone.Tap("امتیازات من");
                // The seeded user starts with 80 usable points. The same reading gives 30 after
                // one conversion, so this prize costs 80 − 30 = 50 points.
                Assert.Equal(80, Usable(phone));
                phone.Tap("BtnUsePoints");
                // Opening the first prize shows its HTML description, which promises a 10,000
                // toman code.
                phone.Item("LvCtPointToDc", 0);
                Assert.Contains("Html=\"<p>با این کد، ۱۰ هزار تومان", phone.Screen);
                phone.Tap("BtnUsePoints");
                // Confirming shows the new code on screen; it is read as PT followed by digits and
                // entered at checkout below.
                var code = Regex.Match(phone.Screen, "PT[0-9]+").Value;
                phone.Tap("تایید");
                Assert.IsType<UsePointPage>(phone.TopPage);

                // Asking for the same prize again with 30 points left is refused with a toast.
                phone.Item("LvCtPointToDc", 0);
                phone.Tap("BtnUsePoints");
                Assert.Equal("امتیاز شما برای این جایزه کافی نیست", UserDialogs.LastToast);
                // Three Backs leave the points page so that it is opened afresh before the balance
                // is read again.
                phone.Back();
                phone.Back();
                phone.Back();
                phone.Tap("امتیازات من");
                Assert.Equal(30, Usable(phone));

                // The code takes its 10,000 toman off a buy.
                phone.Back();
                // Puts a product in the basket directly through the app's basket object, skipping
                // the catalogue screens.
                AppUtility.MyProductBasket.AddToProductBasket(1, 3, new List<int>(), 1);
                phone.Tap("BtnShoppingBag");
                // BtnSaveUserInfo is tapped once before and twice after the national code and
                // phone are typed; the wait below only checks that the discount field is reached.
                phone.Tap("BtnSaveUserInfo");
                phone.TypeText("TxtNCode", "0012345678");
                phone.TypeText("TxtTel", "02188776655");
                phone.Tap("BtnSaveUserInfo");
                phone.Tap("BtnSaveUserInfo");
                Assert.True(phone.WaitUntil(() => phone.Screen.Contains("TxtDiscountCode"), TestApp.Wait), phone.Screen);
                phone.TypeText("TxtDiscountCode", code);
                phone.Tap("AcceptIcon.png");
                // Accepting the code must show a 10,000 toman discount, matching the prize
                // description.
                Assert.True(phone.WaitForText("(%1) 10,000 تومان", TestApp.Wait), phone.Screen);
                phone.Quit();
            }
        }

        [Fact]
        public void TheBadgeCountsUnreadMessagesAndOpeningOneMarksItRead()
        {
            using (new Backend())
            {
                var phone = TestApp.Start("09120000001", "sara1234");
                // The seeded user has two unread messages; the badge text is polled until it reads
                // 2, and the failure message is its current text.
                Assert.True(phone.WaitUntil(() => Badge(phone) == "2", TestApp.Wait), Badge(phone));
                phone.Tap("ImgBtnMessage");
                Assert.Contains("تخفیف هفته", phone.Screen);
                // Opening the second message shows it as a page titled with its subject.
                phone.Item("LvMessageList", 1);
                Assert.Equal("تخفیف هفته", phone.TopPage.Title);
                phone.Back();
                phone.Back();
                // After leaving the message and the list, the badge drops from 2 to 1, so only the
                // opened message became read.
                Assert.True(phone.WaitUntil(() => Badge(phone) == "1", TestApp.Wait), Badge(phone));
                phone.Quit();
            }
        }

        [Fact]
        public void AddressesAreAddedEditedDeletedMadeDefaultAndPicked()
        {
            using (new Backend())
            {
                var phone = TestApp.Start("09120000001", "sara1234");
                phone.Tap("پروفایل");
                phone.Tap("آدرس های من");
                phone.Tap("+");
                // The map is driven by typing a lat,lon pair and pressing Enter; 32.66,51.68
                // resolves to Isfahan, which fills BtnCity.
                phone.TypeText("lat,lon", "32.66,51.68");
                phone.Enter("lat,lon");
                phone.Tap("BtnCommitLoc");
                Assert.Equal("اصفهان", ((Button)phone.Find("BtnCity")).Text);
                phone.TypeText("TxtTitle", "خانه پدری");
                phone.TypeText("TxtFName", "مریم");
                phone.TypeText("TxtMobile", "09120000009");
                phone.TypeText("TxtPstalCode", "8134567890");
                phone.Tap("BtnSaveAddress");
                Assert.IsType<MyAddressListPage>(phone.TopPage);
                // The new address is appended after the two seeded ones.
                Assert.Equal(new[] { "خانه", "محل کار", "خانه پدری" }, Addresses(phone).Select(a => a.Title));

                // The ✏ control on the third row reopens the map for that address; committing the
                // same point keeps the saved fields, as the first name shows.
                phone.Item("LvAddressList", 2, "✏");
                phone.Tap("BtnCommitLoc");
                Assert.Equal("مریم", ((Entry)phone.Find("TxtFName")).Text);
                phone.TypeText("TxtTitle", "خانه مادربزرگ");
                phone.Tap("BtnSaveAddress");
                Assert.Equal("خانه مادربزرگ", Addresses(phone)[2].Title);

                // Swiping the row reveals its ⭐ control. After the confirmation only the third
                // address is default, so setting one clears the flag on the others.
                phone.Swipe("LvAddressList", 2);
                phone.Item("LvAddressList", 2, "⭐");
                phone.Tap("بلی");
                Assert.Equal(new[] { false, false, true }, Addresses(phone).Select(a => a.IsDefault));

                // Deleting the first row through its U+F014 icon and confirming leaves the other
                // two in their order.
                phone.Item("LvAddressList", 0, "U+F014");
                phone.Tap("بلی");
                Assert.Equal(new[] { "محل کار", "خانه مادربزرگ" }, Addresses(phone).Select(a => a.Title));

                AddressBookDto picked = null;
                // A selection-mode list is built and pushed on the phone's loop, and RunUntilIdle
                // lets the push finish before a row is tapped; AddressSelected hands back the
                // chosen DTO.
                phone.Loop.Post(() =>
                {
                    var page = new MyAddressListPage(AddressListViewMode.SelectionMode);
                    page.AddressSelected += (s, a) => picked = a;
                    phone.TopPage.Navigation.PushModalAsync(page);
                });
                phone.RunUntilIdle();
                phone.Item("LvAddressList", 1);
                // After the deletion, row 1 is the renamed address, so the event passes the tapped
                // item.
                Assert.Equal("خانه مادربزرگ", picked.Title);
                Assert.IsType<MyAddressListPage>(phone.TopPage);
                phone.Quit();
            }
        }

        [Fact]
        public void AnAddressNeedsTitleNameMobilePostalCodeCityAndAddress()
        {
            using (new Backend())
            {
            // This seeded user has no addresses, so every validation message comes from an empty
            // form.
            var phone = TestApp.Start("09120000002", "ali1234");
            phone.Tap("پروفایل");
            phone.Tap("آدرس های من");
            Assert.Empty(Addresses(phone));
            phone.Tap("+");
            // The map lookup can't turn 10,10 into an address; its failure message is shown and
            // dismissed with its back button.
            phone.TypeText("lat,lon", "10,10");
            phone.Enter("lat,lon");
            phone.Tap("BtnCommitLoc");
            Assert.Contains("دریافت آدرس از روی نقشه انجام نشد", phone.Screen);
            phone.Tap("بازگشت");
            // Each row holds a field, its value and the toast expected when saving while that
            // field and all later ones are empty. The order must match the page's check order,
            // because a save reports only the first missing field.
            var steps = new[]
            {
                ("TxtTitle", "خانه", "لطفا عنوان آدرس را وارد کنید"),
                ("TxtLName", "رضایی", "لطفا نام یا نام خانوادگی تحویل گیرنده را وارد کنید"),
                ("TxtMobile", "09120000002", "لطفا شماره موبایل را وارد کنید"),
                ("TxtPstalCode", "1234567890", "لطفا کد پستی را وارد کنید"),
                (null, null, "لطفا استان و شهرستان را انتخاب کنید"),
                ("TxtAddress", "ری، میدان اصلی", "لطفا آدرس را وارد کنید"),
            };
            foreach (var (field, text, message) in steps)
            {
                phone.Tap("BtnSaveAddress");
                Assert.Equal(message, UserDialogs.LastToast);
                // A null field stands for the state and city pickers: city is refused until a
                // state is chosen, then state 0 and city 1 fill BtnCity.
                if (field != null) phone.TypeText(field, text);
                else
                {
                    phone.Tap("BtnCity");
                    Assert.Equal("لطفا ابتدا استان مورد نظر را انتخاب نمایید", UserDialogs.LastToast);
                    phone.Tap("BtnState");
                    phone.Item("ListView1", 0);
                    phone.Tap("BtnCity");
                    phone.Item("ListView1", 1);
                    Assert.Equal("ری", ((Button)phone.Find("BtnCity")).Text);
                }
            }
            phone.Tap("BtnSaveAddress");
            Assert.Equal(new[] { "خانه" }, Addresses(phone).Select(a => a.Title));
            // The only address becomes the default without being marked as one.
            Assert.True(Addresses(phone)[0].IsDefault);
            phone.Quit();
            }
        }

        [Fact]
        public void InvitingShowsMyCodeRecordsAnInviterOnceAndSharesTheInviteText()
        {
            var phone = TestApp.Start("09120000001", "sara1234");
            phone.Tap("پروفایل");
            phone.Tap("ImgBtnSetting");
            phone.Tap("دعوت از دوستان");
            // The user's own invite code is shown with Persian digits.
            Assert.Equal("SARA۱۰۰۰", ((Label)phone.Find("LblUserId")).Text);
            phone.Tap("ثبت معرف");
            Assert.Equal("لطفا کد معرف خود را وارد کنید", UserDialogs.LastToast);
            // The same code typed with Latin digits is refused as an invalid inviter code.
            phone.TypeText("TxtInviterId", "SARA1000");
            phone.Tap("ثبت معرف");
            Assert.Equal("کد معرف معتبر نیست", UserDialogs.LastToast);
            // Another user's code in Persian digits is accepted. The inviter's name then appears
            // and TxtInviterId is gone, so an inviter can be recorded only once.
            phone.TypeText("TxtInviterId", "ALI۲۰۰۰");
            phone.Tap("ثبت معرف");
            Assert.Equal("معرف شما با موفقیت ثبت شد", UserDialogs.LastToast);
            Assert.Contains("علی رضایی", phone.Screen);
            Assert.DoesNotContain("TxtInviterId", phone.Screen);
            // Printed captures what the share button wrote to the console, which carries the share
            // text and the invite address.
            Assert.Contains("Share: آوا نما | https://shop.example/invite", TestApp.Printed(() => phone.Tap("ارسال لینک دعوت")));

            // With no reply from the back end the page opens with nothing loaded.
            phone.Back();
            TestApp.Unreachable(() => phone.Tap("دعوت از دوستان"));
            Assert.IsType<InviteFriendsPage>(phone.TopPage);
            phone.Quit();
        }

        [Fact]
        public void SettingsOpenTheFaqFromTheBackEndAndTheContactPageOpensItsAddresses()
        {
            // As a guest, the settings page has no address-book entry.
            var phone = TestApp.Start();
            phone.Tap("پروفایل");
            phone.Tap("ImgBtnSetting");
            Assert.DoesNotContain("آدرس های من", phone.Screen);
            phone.Tap("پرسش های متداول");
            // The FAQ opens in a WebView whose source is the address served by the back end.
            Assert.Equal("https://shop.example/faq", ((UrlWebViewSource)((WebView)phone.Find("WbvWebBrowser")).Source).Url);
            phone.Back();
            phone.Tap("ارتباط با ما");
            Assert.Equal("1.0", ((Label)phone.Find("LblVersion")).Text);
            // All six contact buttons are tapped inside one Printed call; the social and chat
            // buttons print Browser lines and the call button prints a Dialer line.
            var opened = TestApp.Printed(() =>
            {
                foreach (var button in new[] { "BtnTelegram", "BtnInstagram", "BtnYoutube", "BtnFacebook", "چت با ما", "تماس با ما" })
                    phone.Tap(button);
            });
            Assert.Contains("Browser: https://t.me/shopexample", opened);
            Assert.Contains("Browser: https://instagram.com/shopexample", opened);
            Assert.Contains("Browser: https://aparat.com/shopexample", opened);
            Assert.Contains("Browser: https://sapp.ir/shopexample", opened);
            Assert.Contains("Browser: https://shop.example/chat", opened);
            Assert.Contains("Dialer: 02100000000", opened);
            phone.Quit();
        }

        [Fact]
        public void AMissingPageIsRefusedWithItsMessage()
        {
            var phone = TestApp.Start();
            // WebBrowserPage gets a page key the back end doesn't serve. RunUntilIdle runs its
            // load, and the refusal shows as a toast line in the screen dump.
            phone.Loop.Post(() => phone.TopPage.Navigation.PushModalAsync(new WebBrowserPage("درباره ما", PageType.Pages, "about")));
            phone.RunUntilIdle();
            Assert.Contains("toast: صفحه مورد نظر یافت نشد", phone.Screen);
            phone.Quit();
        }

        /// <summary>
        /// Waits until the points list is bound to a PointsViewModel with at least one row. It then
        /// returns the EnableScore of the single NetTotal row, reading null as 0; Single throws if
        /// there is no such row or more than one.
        /// </summary>
        private static float Usable(Phone phone)
        {
            phone.WaitUntil(() => ((BindableObject)phone.Find("LvMyPoints")).BindingContext is PointsViewModel vm && vm.CtPointCollection.Count > 0, TestApp.Wait);
            return ((PointsViewModel)((BindableObject)phone.Find("LvMyPoints")).BindingContext).CtPointCollection.Single(p => p.CtPointItemType == CtPointItemType.NetTotal).EnableScore ?? 0;
        }

        private static string Badge(Phone phone) => ((SfBadgeView)phone.Find("BadgeBtnMessage")).BadgeText;

        /// <summary>
        /// Runs the loop until idle so pending list updates land, then returns the rows the
        /// SfListView displays, in display order.
        /// </summary>
        private static AddressBookDto[] Addresses(Phone phone)
        {
            phone.RunUntilIdle();
            return ((SfListView)phone.Find("LvAddressList")).DataSource.DisplayItems.Cast<AddressBookDto>().ToArray();
        }
    }
}
