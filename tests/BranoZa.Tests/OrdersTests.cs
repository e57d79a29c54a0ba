/*
 * Exercises food ordering end to end against the shared back end stub. The flow runs from
 * category, to shop, to delivery slot, to the menu and order basket, to checkout, and on to the
 * cash, online and coupon or discount-code outcomes. OpenMenu and OpenCheckout build the common
 * prefixes, and each test continues from the page they leave on top. Totals are read from the
 * LblSumPrice label through Sum. The static AppUtility.MyOrderBasket is checked directly so basket
 * state can be asserted apart from the screen.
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
using BranoZa.MyControls;
using BranoZa.ViewModels;
using BranoZa.Views;
using BranoZa.Views.Order;
using Xamarin.Forms;
using Xunit;

namespace BranoZa.Tests
{
    /// <summary>
    /// Shares the Backend fixture with the other "backend" test classes, and these classes do not
    /// run in parallel.
    /// </summary>
    [Collection("backend")]
    public class OrdersTests
    {
        public OrdersTests(Backend backend)
        {
        }

        /// <summary>
        /// From the orders tab to the Tehran user's pizza shop (the Isfahan one is not listed),
        /// with tomorrow's first delivery slot chosen.
        /// </summary>
        private static Phone OpenMenu()
        {
            var phone = TestApp.Start("09120000005", "reza1234");
            phone.Tap("سفارش غذا");
            // The first food category lists the shops for this user's city.
            phone.Item("LvOrderCat2", 0);
            Assert.True(phone.WaitForText("پیتزا ایتالیایی", TestApp.Wait), phone.Screen);
            Assert.DoesNotContain("برگر اصفهان", phone.Screen);
            phone.Item("LvOrderShops", 0);
            Assert.True(phone.WaitUntil(() => phone.TopPage is MyDeliveryControlPage, TestApp.Wait), phone.Screen);
            phone.Tap("فردا");
            // Choosing the first entry of tomorrow's picker and confirming it is needed before the
            // menu opens.
            phone.Item("PickerTomorrow", 0);
            phone.Tap("تایید");
            Assert.True(phone.WaitForText("پیتزا مخصوص", TestApp.Wait), phone.Screen);
            return phone;
        }

        /// <summary>
        /// One special pizza in the basket, then the checkout with the user's default address.
        /// </summary>
        private static Phone OpenCheckout()
        {
            var phone = OpenMenu();
            phone.Tap("+");
            phone.Tap("BtnViewOrderBasket");
            Assert.True(phone.WaitForText("ادامه فرایند سفارش", TestApp.Wait), phone.Screen);
            phone.Tap("ادامه فرایند سفارش");
            Assert.True(phone.WaitForText("رضا کریمی", TestApp.Wait), phone.Screen);
            return phone;
        }

        /// <summary>
        /// Sum reads the total label's text as shown, digits and separators included, so every
        /// comparison must match the rendered string exactly.
        /// </summary>
        private static string Sum(Phone phone) => ((Label)phone.Find("LblSumPrice")).Text;

        [Fact]
        public void AShopMenuBuildsTheOrderBasketAndShowsTheShopHours()
        {
            var phone = OpenMenu();
            // The chosen slot appears on the menu page as tomorrow's 10:00 to 11:00.
            Assert.Contains("فردا ۱۰:۰۰ تا ۱۱:۰۰", phone.Screen);
            phone.Tap("BtnSelectDeliveryTime");
            Assert.IsType<MyDeliveryControlPage>(phone.TopPage);
            phone.Back();
            Assert.IsType<OrderProductListPage>(phone.TopPage);
            // Two taps of + and one of - leave a single unit in the basket.
            phone.Tap("+");
            phone.Tap("+");
            phone.Tap("-");
            Assert.Equal(1, AppUtility.MyOrderBasket.GetOrderBasketCount());

            phone.Tap("اطلاعات");
            Assert.True(phone.WaitForText("از 10:00 تا 23:00", TestApp.Wait), phone.Screen);
            phone.Back();

            phone.Tap("BtnViewOrderBasket");
            Assert.True(phone.WaitUntil(() => phone.TopPage is OrderBasketPage && phone.Screen.Contains("پیتزا مخصوص"), TestApp.Wait), phone.Screen);
            // One special pizza comes to a total of 160,000.
            Assert.Equal("160,000 تومان".ToPersianString(), Sum(phone));
            phone.Quit();
        }

        [Fact]
        public void ACashOrderIsPlacedClearsTheBasketAndShowsItsResult()
        {
            var phone = OpenCheckout();
            phone.Tap("RdoShopDelivery");
            phone.Tap("RdoInPlacePay");
            // Shop delivery with in-place payment brings the total to 185,000, which is 25,000
            // above the basket's 160,000. The test polls because the total is recalculated after
            // the choices.
            Assert.True(phone.WaitUntil(() => Sum(phone) == "185,000 تومان", TestApp.Wait), Sum(phone));
            phone.Tap("پرداخت");
            // After paying, Back leaves a MyPopup on top. Answering خیر to it places the order and
            // opens BuyResultPage.
            phone.Back();
            Assert.IsType<MyPopup>(phone.TopPage);
            phone.Tap("خیر");
            Assert.True(phone.WaitForText("سفارش شما ثبت شد و مبلغ آن در محل پرداخت می شود", TestApp.Wait), phone.Screen);
            Assert.IsType<BuyResultPage>(phone.TopPage);
            // A placed order empties the order basket.
            Assert.Null(AppUtility.MyOrderBasket.GetOrdersBasket());
            phone.Back();
            phone.Tap("پروفایل");
            phone.Tap("سفارش های من");
            // The view model is taken from the list's BindingContext, so the test can poll its
            // FactorCollection for an order factor of 185,000 without parsing the screen.
            var inProcess = (OrderHistoryViewModel)((BindableObject)phone.Find("LvInProcessFactorList")).BindingContext;
            Assert.True(phone.WaitUntil(() => inProcess.FactorCollection.Any(f => f.FactorType == FactorType.Order && f.FinalPrice == 185000), TestApp.Wait), phone.Screen);
            phone.Quit();
        }

        [Fact]
        public void ACouponAndADiscountCodeLowerTheTotal()
        {
            var phone = OpenMenu();
            phone.Tap("+");
            phone.Tap("کوپن");
            Assert.True(phone.WaitForText("کوپن خوش آمد", TestApp.Wait), phone.Screen);
            // Tapping the second coupon applies nothing. The first one sets the basket's
            // OrderCoupon to {1}.
            phone.Item("LvOrderShopCoupon", 1);
            Assert.Null(AppUtility.MyOrderBasket.GetOrdersBasket().OrderCoupon);
            phone.Item("LvOrderShopCoupon", 0);
            Assert.Equal(new List<int> { 1 }, AppUtility.MyOrderBasket.GetOrdersBasket().OrderCoupon);
            phone.Back();

            phone.Tap("BtnViewOrderBasket");
            Assert.True(phone.WaitForText("ادامه فرایند سفارش", TestApp.Wait), phone.Screen);
            phone.Tap("ادامه فرایند سفارش");
            phone.Tap("RdoShopDelivery");
            // Without in-place payment the total stays at the item sum of 160,000. The code FOOD20
            // then lowers it by 20,000 to 140,000.
            Assert.True(phone.WaitUntil(() => Sum(phone) == "160,000 تومان", TestApp.Wait), Sum(phone));
            phone.TypeText("TxtDiscountCode", "FOOD20");
            phone.Tap("BtnDiscountCode");
            Assert.True(phone.WaitUntil(() => Sum(phone) == "140,000 تومان", TestApp.Wait), Sum(phone));
            phone.Quit();
        }

        [Fact]
        public void AnOnlineOrderOpensTheBankAndItsLinkShowsItUnpaid()
        {
            var phone = OpenCheckout();
            phone.Tap("RdoShopDelivery");
            phone.Tap("RdoOnlinePay");
            // Console output is captured by hand instead of with TestApp.Printed. The "Browser:"
            // line can come after the tap returns, so capture must last through the wait. The
            // finally block puts the console back even when the wait fails.
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                phone.Tap("پرداخت");
                phone.Tap("خیر");
                Assert.True(phone.WaitUntil(() => output.ToString().Contains("Browser:"), TestApp.Wait), phone.Screen);
            }
            finally
            {
                Console.SetOut(console);
            }
            // The order id is taken from the bank URL, whose amount must be 185000. If nothing
            // matches, Groups[1].Value is empty and NotEmpty fails.
            var id = Regex.Match(output.ToString(), @"Browser: https://bank\.shop\.example/pay\?order=(\d+)&amount=185000").Groups[1].Value;
            Assert.NotEmpty(id);
            Assert.IsType<MainPage>(phone.TopPage);

            // Opening the bank's callback link with that id and no payment shows the
            // failed-payment page with the same order number.
            phone.OpenLink($"appshop://www.shop.example/OrderBpCallBack?SaleRefId={id}&msg=x");
            Assert.True(phone.WaitForText("پرداخت انجام نشد", TestApp.Wait), phone.Screen);
            Assert.Contains($"شماره سفارش: {id}", phone.Screen);
            phone.Quit();
        }

        [Fact]
        public void APaidOrderShowsPaidAndAnotherUsersOrderIsNotFound()
        {
            // Two order factors are put into the stub data ahead of the "OrderCats" key. Factor 7
            // has UserId 5, is paid and sums to 180,000. Factor 8 has UserId 1 and is not marked
            // paid.
            const string factors = "\"OrderFactors\": [ { \"Id\": 7, \"UserId\": 5, \"Paid\": true, \"Basket\": { \"ShopId\": 1, \"SumPrice\": 180000, \"PaymentType\": 2 } },"
                + " { \"Id\": 8, \"UserId\": 1, \"Basket\": { \"ShopId\": 1, \"PaymentType\": 2 } } ],\n  \"OrderCats\"";
            // Replace edits every occurrence, so this only works while the key "OrderCats" exists
            // in the stub file.
            var data = File.ReadAllText(Path.Combine(Backend.Root, "stubs/ShopServer/data.json")).Replace("\"OrderCats\"", factors);
            // A Backend built over the edited data is disposed when the block ends.
            using (new Backend(data))
            {
                var phone = TestApp.Start("09120000005", "reza1234");
                phone.OpenLink("appshop://www.shop.example/OrderBpCallBack?SaleRefId=7&msg=x");
                Assert.True(phone.WaitForText("پرداخت با موفقیت انجام شد", TestApp.Wait), phone.Screen);
                // The paid page shows factor 7's SumPrice of 180,000.
                Assert.Contains("مبلغ: 180,000 تومان", phone.Screen);
                phone.Tap("بازگشت");
                phone.OpenLink("appshop://www.shop.example/OrderBpCallBack?SaleRefId=8&msg=x");
                // Factor 8 has UserId 1, and opening its link as this user shows "order not
                // found".
                Assert.True(phone.WaitForText("سفارش یافت نشد", TestApp.Wait), phone.Screen);
                phone.Quit();
            }
        }

        [Fact]
        public void AnInactiveShopIsLeftAnotherShopEmptiesTheBasketAndATimeIsRequired()
        {
            var phone = TestApp.Start();
            // The test starts as a guest and seeds the basket with shop 2 before browsing.
            AppUtility.MyOrderBasket.AddToOrderBasket(2, 4, new List<int>(), 1);
            phone.Tap("سفارش غذا");
            phone.Item("LvOrderCat2", 0);
            Assert.True(phone.WaitForText("برگر اصفهان", TestApp.Wait), phone.Screen);
            // The second shop is inactive. Opening it shows a toast, stays on OrderCatPage and
            // leaves the order basket empty.
            phone.Item("LvOrderShops", 1);
            Assert.True(phone.WaitUntil(() => phone.TopPage is OrderCatPage, TestApp.Wait), phone.Screen);
            Assert.Equal("این فروشگاه در حال حاضر خدماتی ارائه نمی کند", UserDialogs.LastToast);
            Assert.Null(AppUtility.MyOrderBasket.GetOrdersBasket());

            phone.Item("LvOrderShops", 0);
            Assert.True(phone.WaitUntil(() => phone.TopPage is MyDeliveryControlPage, TestApp.Wait), phone.Screen);
            // Cancelling the delivery page leaves no slot chosen. Opening the basket is then
            // refused with a toast and the delivery page comes back.
            phone.Tap("انصراف");
            phone.Tap("BtnViewOrderBasket");
            Assert.Equal("زمان ارسال سفارش مشخص نشده است", UserDialogs.LastToast);
            Assert.IsType<MyDeliveryControlPage>(phone.TopPage);
            phone.Quit();
        }

        [Fact]
        public void TheCheckoutRefusesNoDeliveryModeABlankAndAnUnknownCode()
        {
            var phone = OpenCheckout();
            // Paying before a delivery mode is chosen is refused with a toast.
            phone.Tap("پرداخت");
            Assert.Equal("نحوه دریافت مشخص نشده است", UserDialogs.LastToast);
            // An empty code is refused at once. An unknown code is refused only after the server
            // replies, so that toast is awaited.
            phone.Tap("BtnDiscountCode");
            Assert.Equal("کد وارد شده نامعتبر می باشد", UserDialogs.LastToast);
            phone.TypeText("TxtDiscountCode", "NOPE");
            phone.Tap("BtnDiscountCode");
            Assert.True(phone.WaitUntil(() => UserDialogs.LastToast == "کد تخفیف وارد شده معتبر نیست", TestApp.Wait), UserDialogs.LastToast);
            phone.Quit();
        }
    }
}
