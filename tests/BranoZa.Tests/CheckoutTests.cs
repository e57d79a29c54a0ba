/*
 * Runs full checkouts on the shared back end: cash and online payment, legal info, discount codes,
 * send and payment options, and the missing-address case. The Checkout helper signs a user in,
 * puts one unit in the basket and opens the final checkout page. Tests then tap through that page
 * and read the results from the screen, toasts, printed browser links and the basket. For online
 * payment, BankPays calls the server's SOAP endpoint to mark a factor paid, and _services queries
 * the server directly to read the factor's status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android;
using BranoZa.Droid.Services;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Paging;
using BranoZa.ViewModels;
using BranoZa.Views;
using BranoZa.Views.Product;
using BranoZa.Views.Profile;
using BranoZa.WebServices;
using Xamarin.Forms;
using Xunit;

namespace BranoZa.Tests
{
    /// <summary>
    /// The product checkout for the seeded users with and without an address.
    /// </summary>
    [Collection("backend")]
    public class CheckoutTests
    {
        private readonly Backend _backend;
        /// <summary>
        /// Service clients used outside the UI, to read the signed-in user's factors straight from
        /// the back end.
        /// </summary>
        private readonly ServiceManager _services = new ServiceManager(new ProductServiceClient(), new OrderServiceClient());

        public CheckoutTests(Backend backend) => _backend = backend;

        [Fact]
        public void ACashBuyCreatesTheFactorClearsTheBasketAndShowsTheResult()
        {
            var phone = Checkout("09120000003", "maryam1234", 3);
            phone.Tap("RdoInPlacePay");
            // Paying in place adds the 30,000 send price to product 3's 1,000,000, so the total
            // shows 1,030,000.
            Assert.True(phone.WaitForText("1,030,000 تومان", TestApp.Wait), phone.Screen);
            Assert.Equal("30,000 تومان", ((Xamarin.Forms.Label)phone.Find("LblSendPrice")).Text);
            var page = (BuyProductFinalPage)phone.TopPage;
            // The first pay tap and its confirmation lead to a description entry. Once the
            // description is submitted it shows on the page, and the second pay tap places the
            // order.
            phone.Tap("پرداخت");
            phone.Tap("بلی");
            phone.TypeText("TxtSearch", "زنگ نزنید");
            phone.Tap("ثبت");
            Assert.Equal("زنگ نزنید", ((Xamarin.Forms.Span)page.FindByName("LblFactorDesc")).Text);
            phone.Tap("پرداخت");
            Assert.True(phone.WaitUntil(() => phone.TopPage is BuyResultPage && phone.Screen.Contains("سفارش شما با موفقیت ثبت شد"), TestApp.Wait), phone.Screen);
            Assert.Matches("سفارش شما با شماره \\d+ ثبت شد", UserDialogs.LastToast);
            Assert.Contains("1,030,000 تومان", phone.Screen);
            // A successful buy leaves no basket at all, rather than an empty one.
            Assert.Null(AppUtility.MyProductBasket.GetProductBasket());
            phone.Quit();
        }

        [Fact]
        public void TheCheckoutsLegalInfoIsSavedToTheBackEndAndPrefilledFromIt()
        {
            var phone = Checkout("09120000003", "maryam1234", 5);
            phone.Tap("EditLineIcon.png");
            Assert.True(phone.WaitUntil(() => phone.TopPage is EditLegalInfoPage, TestApp.Wait), phone.Screen);
            // The ?? treats an unset Entry text as empty; this user has no legal info saved yet.
            Assert.Equal("", ((Entry)phone.Find("TxtLegalName")).Text ?? "");
            phone.TypeText("TxtLegalName", "شرکت نمونه");
            phone.TypeText("TxtNationalId", "10101010101");
            phone.TypeText("TxtRegisterNo", "4455");
            phone.TypeText("TxtTel", "02188776655");
            // Every field is required: with the economic code empty the page stays with the input.
            phone.Tap("BtnSaveUserInfo");
            Assert.Equal("همه موارد ستاره دار را وارد کنید", UserDialogs.LastToast);
            Assert.Equal("شرکت نمونه", ((Entry)phone.Find("TxtLegalName")).Text);
            phone.TypeText("TxtEconomicCode", "411122223333");
            phone.Tap("BtnSaveUserInfo");
            Assert.True(phone.WaitUntil(() => phone.TopPage is BuyProductFinalPage, TestApp.Wait), phone.Screen);

            phone.Tap("EditLineIcon.png");
            // Reopening reads the saved values back from the back end, so the name and national id
            // are prefilled.
            Assert.True(phone.WaitUntil(() => phone.TopPage is EditLegalInfoPage && ((Entry)phone.Find("TxtLegalName")).Text == "شرکت نمونه", TestApp.Wait), phone.Screen);
            Assert.Equal("10101010101", ((Entry)phone.Find("TxtNationalId")).Text);
            phone.Quit();
        }

        [Fact]
        public void ADiscountCodeLowersTheTotalUntilItIsDeleted()
        {
            var phone = Checkout("09120000003", "maryam1234", 5);
            // With the code box empty, the code is rejected as invalid. The loop then checks the
            // separate messages for an unknown code and an already used code.
            phone.Tap("AcceptIcon.png");
            Assert.Equal("کد وارد شده نامعتبر می باشد", UserDialogs.LastToast);
            foreach (var (code, message) in new[] { ("NOPE", "کد تخفیف معتبر نمی باشد"), ("USED20", "این کد تخفیف قبلا استفاده شده است") })
            {
                phone.TypeText("TxtDiscountCode", code);
                phone.Tap("AcceptIcon.png");
                Assert.Equal(message, UserDialogs.LastToast);
            }

            phone.TypeText("TxtDiscountCode", "OFF10");
            phone.Tap("AcceptIcon.png");
            // The accepted code takes 2,000,000 off 42,040,000, leaving 40,040,000; deleting the
            // code restores the full total.
            Assert.True(phone.WaitForText("40,040,000 تومان", TestApp.Wait), phone.Screen);
            phone.Tap("CancelIcon.png");
            Assert.True(phone.WaitForText("42,040,000 تومان", TestApp.Wait), phone.Screen);
            // Cash on delivery is offered only up to the setting's maximum.
            Assert.Contains("RdoInPlacePay disabled", Regex.Replace(phone.Screen, " IsChecked=\\S+", ""));
            phone.Quit();
        }

        [Fact]
        public async Task AnOnlineBuyOpensTheBankAndItsResultAndMyOrdersShowItUnpaidUntilTheBankSaysPaid()
        {
            var phone = Checkout("09120000003", "maryam1234", 3);
            phone.Tap("RdoOnlinePay");
            var printed = TestApp.Printed(() =>
            {
                phone.Tap("پرداخت");
                phone.Tap("بلی");
                phone.TypeText("TxtSearch", "تحویل به نگهبانی");
                phone.Tap("ثبت");
                phone.Tap("پرداخت");
            });
            // The online pay opens the bank page in the browser, which shows only as printed text;
            // the factor query value in that text is the new factor id.
            var factor = Regex.Match(printed, @"Browser: https://bank\.shop\.example/pay\?factor=(\d+)").Groups[1].Value;
            Assert.NotEmpty(factor);
            Assert.IsType<MainPage>(phone.TopPage);

            var link = $"appshop://www.shop.example/ProductBpCallBack?SaleRefId={factor}&msg=x";
            phone.OpenLink(link);
            // Before the bank marks the factor paid, the callback link opens a failed-payment
            // result.
            Assert.True(phone.WaitForText("پرداخت انجام نشد", TestApp.Wait), phone.Screen);
            phone.Back();
            // My orders lists the unpaid buy, with its pay button.
            phone.Tap("پروفایل");
            phone.Tap("سفارش های من");
            Assert.True(phone.WaitForText("CM-" + factor, TestApp.Wait), phone.Screen);
            // Reads the list's view model to confirm the new factor is flagged unpaid, which the
            // screen text alone doesn't show.
            Assert.True(((OrderHistoryViewModel)((BindableObject)phone.Find("LvAwaitingPaymentFactorList")).BindingContext).FactorCollection.Single(f => f.Id.ToString() == factor).IsUnPayed);
            // Its details show the buy's total, the special discount taken once, and its description.
            phone.Item("LvAwaitingPaymentFactorList", 0, "جزئیات");
            // The details show the same 1,030,000 total, in Persian digits.
            Assert.True(phone.WaitForText("۱,۰۳۰,۰۰۰ تومان", TestApp.Wait), phone.Screen);
            Assert.Contains("CM-" + factor, phone.Screen);
            Assert.Equal("تحویل به نگهبانی", ((Label)phone.Find("LblFactorDesc")).Text);
            phone.Back();
            BankPays(factor);
            // The list still offers to pay it; the back end refuses a paid factor.
            phone.Item("LvAwaitingPaymentFactorList", 0, "پرداخت");
            // After BankPays, paying again from the list is refused by the back end, and its
            // message arrives as a toast.
            Assert.True(phone.WaitUntil(() => phone.Toasts.LastOrDefault() == "این فاکتور قابل پرداخت نیست", TestApp.Wait), string.Join("\n", phone.Toasts));
            phone.OpenLink(link);
            Assert.True(phone.WaitForText("پرداخت با موفقیت انجام شد", TestApp.Wait), phone.Screen);
            phone.Back();
            // A reference id with no factor behind it opens the not-found result.
            phone.OpenLink("appshop://www.shop.example/ProductBpCallBack?SaleRefId=1&msg=x");
            Assert.True(phone.WaitForText("فاکتور یافت نشد", TestApp.Wait), phone.Screen);
            phone.Back();
            // A link that carries only the reference id opens its result too.
            phone.OpenLink($"appshop://www.shop.example/ProductBpCallBack?SaleRefId={factor}");
            Assert.True(phone.WaitForText("پرداخت با موفقیت انجام شد", TestApp.Wait), phone.Screen);
            // Asks the back end directly for the user's in-process factors, first page of 20, and
            // expects the paid factor among them.
            var processed = await _services.GetFactorsNewAsync(new AuthorizeCall { User = "09120000003", Pass = "maryam1234" }, new FactorJoinCall { Page = 1, Count = 20, FactorStatus = FactorStatus.InProcess });
            Assert.Contains(int.Parse(factor), AppUtility.Deserialize<PagingResultDto<List<FactorJoinView>>>(processed.ReturnData.ToString()).Data.Select(f => f.Id));
            phone.Quit();
        }

        [Fact]
        public void SendAndPaymentFollowTheBasketAndTheCityAndNoAddressOpensTheList()
        {
            var phone = Checkout("09120000003", "maryam1234", 6);
            // IsChecked is read by reflection from the view named RdoPost. For product 6 from shop
            // 3, post is preselected, normal send is disabled and cash on delivery is allowed.
            Assert.True((bool)phone.Find("RdoPost").GetType().GetProperty("IsChecked").GetValue(phone.Find("RdoPost")));
            Assert.Contains("RdoNormal disabled", Regex.Replace(phone.Screen, " IsChecked=\\S+", ""));
            Assert.DoesNotContain("RdoInPlacePay disabled", Regex.Replace(phone.Screen, " IsChecked=\\S+", ""));
            phone.Tap("ویرایش آدرس");
            Assert.True(phone.WaitUntil(() => phone.TopPage is MyAddressListPage && phone.Screen.Contains("محل کار"), TestApp.Wait), phone.Screen);
            // Choosing the second address shows its street on the checkout page.
            phone.Item("LvAddressList", 1);
            Assert.True(phone.WaitForText("خیابان فدائیان اسلام", TestApp.Wait), phone.Screen);
            phone.Quit();

            phone = TestApp.Start("09120000004", "reza1234");
            AppUtility.MyProductBasket.AddToProductBasket(3, 6, new List<int>(), 1);
            phone.Tap("BtnShoppingBag");
            Assert.True(phone.WaitForText("رمان بینوایان", TestApp.Wait), phone.Screen);
            // A user with no address is sent to the address list with a toast instead of reaching
            // the final page.
            phone.Tap("BtnSaveUserInfo");
            Assert.True(phone.WaitUntil(() => phone.TopPage is MyAddressListPage, TestApp.Wait), phone.Screen);
            Assert.Equal("تعریف حداقل یک آدرس الزامی می باشد!", UserDialogs.LastToast);
            phone.Quit();
        }

        /// <summary>
        /// Signs the user in with one unit of the product in the basket and opens the checkout.
        /// </summary>
        private static Phone Checkout(string mobile, string password, int product)
        {
            var phone = TestApp.Start(mobile, password);
            // Product 6 is sold by shop 3; every other product passed in comes from shop 1.
            AppUtility.MyProductBasket.AddToProductBasket(product == 6 ? 3 : 1, product, new List<int>(), 1);
            phone.Tap("BtnShoppingBag");
            // The checkout button's name appearing in the screen dump shows the basket page has
            // loaded.
            Assert.True(phone.WaitUntil(() => phone.Screen.Contains("BtnSaveUserInfo"), TestApp.Wait), phone.Screen);
            phone.Tap("BtnSaveUserInfo");
            // The wait expects the receiver line of the one user that all callers sign in as, so
            // another user would not satisfy it.
            Assert.True(phone.WaitUntil(() => phone.TopPage is BuyProductFinalPage && phone.Screen.Contains("مریم کریمی | 09120000003"), TestApp.Wait), phone.Screen);
            // The page asks the price once for each send type it checks while loading; the replies come back in any order,
            // so the totals shown are those of the last reply until the next recalculation.
            phone.RunUntilIdle();
            return phone;
        }

        /// <summary>
        /// The bank stand-in's call that marks the online factor paid.
        /// </summary>
        private void BankPays(string factor)
        {
            using (var web = new WebClient())
            {
                web.Headers["Content-Type"] = "text/xml; charset=utf-8";
                web.Headers["SOAPAction"] = "\"http://tempuri.org/ProductBankPaid\"";
                // Sends a SOAP 1.1 POST: the SOAPAction header names the operation, and the body
                // carries the factor id as its only argument. The reply must contain the paid
                // result.
                var reply = web.UploadString(_backend.Url + "/ShopData.asmx",
                    "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><ProductBankPaid xmlns=\"http://tempuri.org/\">" +
                    $"<str>{factor}</str></ProductBankPaid></s:Body></s:Envelope>");
                Assert.Contains(">paid<", reply);
            }
        }
    }
}
