/*
 * Drives the shop directory, a shop's page, online payment by shop code or QR text, the payment
 * history, and registering and editing a business. Each test starts the app through TestApp.Start
 * as a guest or as a seeded user and moves through pages by tapping names or texts. It checks the
 * top page type, the screen dump, toasts and console output. The Wait helper polls for text and
 * fails with the screen dump, TestApp.Unreachable cuts the back end off for one tap, and one test
 * posts a SOAP call to the shared back end to mark a payment paid.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Acr.UserDialogs;
using Android;
using BranoZa.Views;
using BranoZa.Views.OnlinePayment;
using BranoZa.Views.Shops;
using BranoZa.Views.Shops.Edit;
using Xamarin.Forms;
using Xunit;

namespace BranoZa.Tests
{
    [Collection("backend")]
    public class ShopsTests
    {
        /// <summary>
        /// The collection's back end; its Url is used to post the SOAP request that marks a payment
        /// paid.
        /// </summary>
        private readonly Backend _backend;

        public ShopsTests(Backend backend) => _backend = backend;

        /// <summary>
        /// Asserts that the text shows up within TestApp.Wait; the screen dump is the failure
        /// message, so a failed wait shows what was on screen.
        /// </summary>
        private static void Wait(Phone phone, string text) => Assert.True(phone.WaitForText(text, TestApp.Wait), phone.Screen);

        [Fact]
        public void TheDirectoryListsACategorysShopsAndAShopShowsItsContactsAmenitiesAndMap()
        {
            var phone = TestApp.Start();
            phone.Tap("مشاغل");
            Wait(phone, "پوشاک");
            Wait(phone, "تعمیرگاه امید");
            // Category 1 opens its own subcategories and shops.
            phone.Item("LvShopCat", 1);
            Wait(phone, "پوشاک مردانه");
            Wait(phone, "پوشاک آرین");
            phone.Run("wait 1");
            // Filtering by the first state and city finds no shops, so the list shows its
            // invitation to register the first business.
            phone.Tap("BtnStateCity");
            phone.Tap("BtnState");
            phone.Item("ListView1", 0);
            phone.Tap("BtnCity");
            phone.Item("ListView1", 0);
            phone.Tap("ثبت");
            Assert.True(phone.WaitUntil(() => phone.Screen.Contains("شما اولین نفر شغل خود را ثبت کنید"), TestApp.Wait), phone.Screen);
            phone.Back();

            // The first special shop opens its ShopPage. The fax field and the order button are
            // absent from the dump, while online pay is present.
            phone.Item("LvSpecialShop", 0);
            Wait(phone, "امید کریمی");
            Assert.IsType<ShopPage>(phone.TopPage);
            Assert.DoesNotContain("TxtProFax", phone.Screen);
            Assert.Contains("BtnOpenOnlinePay", phone.Screen);
            Assert.DoesNotContain("BtnOpenOrder", phone.Screen);
            // Contact taps are checked by what they print: the phone number to the dialer, the
            // Instagram profile, and the share address carrying shop code 5000.
            Assert.Contains("Dialer: 02144445555\n", TestApp.Printed(() => phone.Tap("TxtProTel")));
            Assert.Contains("http://instagram.com/omid_repair", TestApp.Printed(() => phone.Tap("BtnInsta")));
            Assert.Contains("https://belnerix.com/Shops/Index?shop=5000", TestApp.Printed(() => phone.Tap("BtnShare")));
            // BtnPos shows its amenity toast, while Tap raises ArgumentException for BtnParking on
            // this shop.
            phone.Tap("BtnPos");
            Assert.Equal("کارت خوان دارد", phone.Toasts.Last());
            Assert.Throws<ArgumentException>(() => phone.Tap("BtnParking"));
            // The map shows the shop's name and point, and without BtnCommitLoc it can't be used
            // to pick a location.
            phone.Tap("BtnShowOnMap");
            Assert.IsType<MapPage>(phone.TopPage);
            Assert.Contains("تعمیرگاه امید (35.7,51.4)", phone.Screen);
            Assert.DoesNotContain("BtnCommitLoc", phone.Screen);
            phone.Quit();
        }

        [Fact]
        public void AShopIsPaidByItsCodeOrItsQrTextAndTheBankAddressOpens()
        {
            var phone = TestApp.Start("09120000002", "ali1234");
            phone.Tap("ImgBtnMyOnlinePayment");
            // This user has no successful online payments yet.
            Wait(phone, "پرداخت آنلاین موفق ای ثبت نشده");
            phone.Back();
            phone.Tap("مشاغل");
            phone.Tap("پرداخت آنلاین");
            Assert.IsType<OnlinePaymentPage>(phone.TopPage);
            // The payment form is prefilled with the signed-in user's name.
            Assert.Contains("علی رضایی", phone.Screen);
            phone.Tap("ImgBtnSearchCode");
            phone.TypeText("TxtSearch", "5000");
            phone.Tap("جستجو");
            Wait(phone, "کد پذیرنده : 5000");
            // The amount is typed with a thousands separator and still accepted; confirming prints
            // a browser address with a shopPay query.
            phone.TypeText("TxtMab", "150,000");
            Assert.Contains("Browser: https://bank.shop.example/pay?shopPay=", TestApp.Printed(() => phone.Tap("تایید و پرداخت")));
            phone.Back();

            // Opening a category with no city chosen asks for one; after cancelling, that
            // category's shops are still listed.
            phone.Item("LvShopCat", 0);
            Assert.Equal("برای نمایش اطلاعات لطفا شهر را انتخاب کنید", UserDialogs.LastToast);
            phone.Tap("لغو");
            Wait(phone, "تعمیرگاه امید");
            phone.Tap("تعمیرگاه امید");
            Wait(phone, "امید کریمی");
            // From the shop page, online payment opens with that shop's code already chosen.
            phone.Tap("BtnOpenOnlinePay");
            Wait(phone, "کد پذیرنده : 5000");
            phone.Tap("ImgBtnScanBarcode");
            // The scan page takes typed QR text; a shop address on the expected host with
            // shop=5002 switches the payment to that shop.
            phone.TypeText("CodeEntry", "https://belnerix.com/Shops/Index?shop=5002");
            phone.Tap("Scan");
            Wait(phone, "کد پذیرنده : 5002");
            Assert.Contains("پوشاک آرین", phone.Screen);
            // The U+F03A icon leads to the user's payment history.
            phone.Tap("U+F03A");
            Assert.True(phone.WaitUntil(() => phone.TopPage is MyOnlinePaymentPage, TestApp.Wait), phone.Screen);
            phone.Quit();
        }

        [Fact]
        public void MyOnlinePaymentsShowTheSuccessfulAndTheFailedPaymentsApart()
        {
            var phone = TestApp.Start("09120000001", "sara1234");
            phone.Tap("ImgBtnMyOnlinePayment");
            // The successful tab is shown first and holds the payment numbered 700001 but not the
            // clothing shop's payment.
            Wait(phone, "تعمیر یخچال");
            Assert.IsType<MyOnlinePaymentPage>(phone.TopPage);
            Assert.Contains("700001", phone.Screen);
            Assert.DoesNotContain("پوشاک آرین", phone.Screen);
            // The failed tab's label starts with a zero-width non-joiner, so the tapped text must
            // include it.
            phone.Tap("\u200Cناموفق");
            Wait(phone, "پوشاک آرین");
            Assert.Contains("ناموفق", phone.Screen);
            Assert.DoesNotContain("تعمیر یخچال", phone.Screen);
            phone.Back();

            // Posts a SOAP 1.1 ShopBankPaid call for payment 2 straight to the back end, and the
            // reply must contain paid.
            using (var web = new WebClient())
            {
                web.Headers["Content-Type"] = "text/xml; charset=utf-8";
                web.Headers["SOAPAction"] = "\"http://tempuri.org/ShopBankPaid\"";
                Assert.Contains(">paid<", web.UploadString(_backend.Url + "/ShopData.asmx", "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
                    "<s:Body><ShopBankPaid xmlns=\"http://tempuri.org/\"><str>2</str></ShopBankPaid></s:Body></s:Envelope>"));
            }
            // On reopening, payment 700002 now shows among the successful ones and the failed tab
            // is empty.
            phone.Tap("ImgBtnMyOnlinePayment");
            Wait(phone, "پوشاک آرین");
            Assert.Contains("700002", phone.Screen);
            phone.Tap("\u200Cناموفق");
            Wait(phone, "پرداخت آنلاین ناموفق ای ثبت نشده");
            phone.Quit();
        }

        [Fact]
        public void ASignedInUserRegistersAShopThroughTheAgreementMapAndForms()
        {
            var phone = TestApp.Start("09120000002", "ali1234");
            phone.Tap("پروفایل");
            phone.Tap("کسب و کارهای من");
            // This user already owns one business.
            Wait(phone, "خشکشویی پاکان");
            phone.Tap("BtnAddShop");
            // Adding starts with the agreement page; agreeing opens the map, and committing a
            // point opens the register form.
            Assert.IsType<AgreementSrPage>(phone.TopPage);
            Assert.Contains("WbvAgreement Html=\"<p>فروشگاه متعهد است", phone.Screen);
            phone.Tap("موافقم");
            Assert.IsType<MapPage>(phone.TopPage);
            phone.TypeText("lat,lon", "32.65,51.67");
            phone.Enter("lat,lon");
            phone.Tap("BtnCommitLoc");
            Assert.IsType<ShopRegisterPage>(phone.TopPage);
            phone.TypeText("TxtFullName", "نانوایی سنگک");
            phone.TypeText("TxtAddress", "اصفهان، خیابان حکیم");
            phone.Tap("BtnState");
            phone.Item("ListView1", 1);
            phone.Tap("BtnCity");
            phone.Item("ListView1", 0);
            phone.Tap("BtnSelectShopHeadCat");
            phone.Item("ListView1", 0);
            // The field picker takes several rows: rows 0 and 1 are both chosen, and BtnCheck
            // joins their names with a comma.
            phone.Tap("BtnSelectShopCat");
            phone.Item("ListView1", 0);
            phone.Item("ListView1", 1);
            phone.Tap("BtnCheck");
            Assert.Contains("تعمیرات,خشکشویی", phone.Screen);
            phone.Tap("مرحله بعد");
            Assert.IsType<ShopRegisterFinalPage>(phone.TopPage);
            phone.TypeText("TxtTel", "03133330000");
            phone.TypeText("TxtDesc", "نان تازه هر صبح");
            phone.Tap("ثبت");
            // Saving closes both register pages; the wait ends once neither is on top.
            Assert.True(phone.WaitUntil(() => !(phone.TopPage is ShopRegisterFinalPage || phone.TopPage is ShopRegisterPage), TestApp.Wait), phone.Screen);

            phone.Tap("کسب و کارهای من");
            Wait(phone, "نانوایی سنگک");
            // Its edit form shows the description it was registered with.
            phone.Tap("نانوایی سنگک");
            phone.Tap("BtnCommitLoc");
            phone.Tap("مرحله بعد");
            Assert.Equal("نان تازه هر صبح", ((Editor)phone.Find("TxtDesc")).Text);
            phone.Quit();
        }

        [Fact]
        public void AnOwnerEditsTheirShopAndSeesItChangedInTheList()
        {
            var phone = TestApp.Start("09120000001", "sara1234");
            phone.Tap("پروفایل");
            phone.Tap("کسب و کارهای من");
            Wait(phone, "مزون نگار");
            Assert.Contains("تعمیرگاه امید", phone.Screen);
            // The list holds only this user's businesses; another owner's shop is absent.
            Assert.DoesNotContain("خشکشویی پاکان", phone.Screen);
            // Editing opens on the map at the shop's stored point; committing opens the first edit
            // page with the saved address.
            phone.Item("LvShopList", 1);
            Assert.Contains("اینجا (35.6,51.43)", phone.Screen);
            phone.Tap("BtnCommitLoc");
            Assert.IsType<EditMyShopPage>(phone.TopPage);
            Assert.Contains("ری، خیابان فدائیان", phone.Screen);
            phone.TypeText("TxtFullName", "مزون نگار نو");
            phone.Tap("مرحله بعد");
            Assert.IsType<EditMyShopFinalPage>(phone.TopPage);
            Assert.Contains("09120000001", phone.Screen);
            phone.TypeText("TxtWebSite", "negar.example");
            // The first submit runs with the back end unreachable. The error toast shows and the
            // final page stays, so the second tap resubmits the same entries.
            TestApp.Unreachable(() => phone.Tap("ثبت"));
            Assert.Equal("خطا در ارتباط با سرور", phone.Toasts.Last());
            Assert.IsType<EditMyShopFinalPage>(phone.TopPage);
            phone.Tap("ثبت");
            // Success waits for the approval notice, and confirming returns to the list showing
            // the new name.
            Wait(phone, "پس از تائید");
            phone.Tap("تایید");
            Assert.True(phone.WaitUntil(() => phone.TopPage is MyShopListPage && phone.Screen.Contains("مزون نگار نو"), TestApp.Wait), phone.Screen);
            phone.Quit();
        }

        [Fact]
        public void PayingRefusesABadCodeAShopWithoutAGatewayAForeignQrAndMissingFields()
        {
            var phone = TestApp.Start();
            phone.Tap("مشاغل");
            phone.Tap("پرداخت آنلاین");
            // With no shop chosen, paying is refused before any field is checked.
            phone.Tap("تایید و پرداخت");
            Assert.Equal("لطفا ابتدا پذیرنده مورد نظر خود را انتخاب کنید", phone.Toasts.Last());
            // Each code is searched in turn: the non-numeric one is refused as invalid, while 5001
            // and 9999 both get the no-gateway message.
            foreach (var (code, message) in new[] { ("12ab", "کد نامعتر می باشد"), ("5001", "این فروشگاه فاقد درگاه پرداخت می باشد"), ("9999", "این فروشگاه فاقد درگاه پرداخت می باشد") })
            {
                phone.Tap("ImgBtnSearchCode");
                phone.TypeText("TxtSearch", code);
                phone.Tap("جستجو");
                Assert.Equal(message, phone.Toasts.Last());
            }
            phone.Tap("ImgBtnScanBarcode");
            // A shop address on another host is refused, and no shop gets selected.
            phone.TypeText("CodeEntry", "https://other.example/Shops/Index?shop=5000");
            phone.Tap("Scan");
            Assert.Equal("بارکد نامعتر می باشد", phone.Toasts.Last());
            Assert.IsType<OnlinePaymentPage>(phone.TopPage);
            Assert.DoesNotContain("کد پذیرنده : ", phone.Screen);

            phone.Tap("ImgBtnScanBarcode");
            phone.TypeText("CodeEntry", "https://belnerix.com/Shops/Index?shop=5000");
            phone.Tap("Scan");
            Wait(phone, "کد پذیرنده : 5000");
            // A guest must also give a name and phone. With only an amount the starred-fields
            // toast appears; once those are filled, an amount in words is refused.
            phone.TypeText("TxtMab", "20000");
            phone.Tap("تایید و پرداخت");
            Assert.Equal("تکمیل موارد ستاره دار الزامی است", phone.Toasts.Last());
            phone.TypeText("TxtFullName", "مهمان");
            phone.TypeText("TxtTel", "09350000000");
            phone.TypeText("TxtMab", "بیست");
            phone.Tap("تایید و پرداخت");
            Assert.Equal("مبلغ وارد شده صحیح نمی باشد", phone.Toasts.Last());
            phone.Quit();
        }

        [Fact]
        public void RegisteringAndEditingAShopRequireANamedAddressedPointACityAndAField()
        {
            var phone = TestApp.Start("09120000001", "sara1234");
            phone.Tap("پروفایل");
            phone.Tap("کسب و کارهای من");
            Wait(phone, "مزون نگار");
            phone.Tap("BtnAddShop");
            phone.Tap("موافقم");
            // Committing the map with no point picked is refused.
            phone.Tap("BtnCommitLoc");
            Assert.Equal("لطفا یک موقعیت روی نقشه انتخاب کنید", UserDialogs.LastToast);
            phone.TypeText("lat,lon", "35.7,51.4");
            phone.Enter("lat,lon");
            phone.Tap("BtnCommitLoc");
            Assert.IsType<ShopRegisterPage>(phone.TopPage);
            // The register form checks in order: an empty name and address, then city, then
            // business field. A city is refused before a state, and the field picker needs a group
            // first.
            phone.Tap("مرحله بعد");
            Assert.Equal("تکمیل تمامی اطلاعات الزامی می باشد", phone.Toasts.Last());
            phone.TypeText("TxtFullName", "کتابفروشی");
            phone.TypeText("TxtAddress", "تهران، انقلاب");
            phone.Tap("مرحله بعد");
            Assert.Equal("لطفا شهرستان خود را انتخاب کنید", phone.Toasts.Last());
            phone.Tap("BtnCity");
            Assert.Equal("لطفا ابتدا استان مورد نظر را انتخاب نمایید", phone.Toasts.Last());
            phone.Tap("BtnState");
            phone.Item("ListView1", 0);
            phone.Tap("BtnCity");
            phone.Item("ListView1", 0);
            phone.Tap("BtnSelectShopCat");
            Assert.Equal("لطفا ابتدا گروه فعالیت خود را انتخاب کنید", phone.Toasts.Last());
            phone.Tap("مرحله بعد");
            Assert.Equal("لطفا زمینه فعالیت خود را انتخاب کنید", phone.Toasts.Last());
            phone.Tap("انصراف");

            phone.Tap("کسب و کارهای من");
            Wait(phone, "مزون نگار");
            phone.Item("LvShopList", 0);
            phone.Tap("BtnCommitLoc");
            // When editing an existing shop, a single space in the address counts as missing.
            phone.TypeText("TxtAddress", " ");
            phone.Tap("مرحله بعد");
            Assert.Equal("تکمیل تمامی اطلاعات الزامی می باشد", phone.Toasts.Last());
            phone.Quit();
        }

        [Fact]
        public void AnUnknownShopShowsItsMessageAndCloses()
        {
            var phone = TestApp.Start();
            // A ShopPage for a code that doesn't exist is pushed on the phone's loop. Once its
            // toast appears, RunUntilIdle lets the page close so MainPage is on top.
            phone.Loop.Post(() => Application.Current.MainPage.Navigation.PushModalAsync(new ShopPage(9999)));
            Assert.True(phone.WaitUntil(() => phone.Toasts.Contains("شغل مورد نظر یافت نشد"), TestApp.Wait), phone.Screen);
            phone.RunUntilIdle();
            Assert.IsType<MainPage>(phone.TopPage);
            phone.Quit();
        }
    }
}
