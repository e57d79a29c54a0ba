/*
 * Walks the signed-in user's order history and comment screens against the seeded back end:
 * factors by status, re-pay and buy again, the awaiting-comment list, and writing product and
 * order reviews. The helpers read the list views' view models rather than the screen, and Awaiting
 * drains the app's loop first so pending loads are applied. The order-review test runs against a
 * Backend of its own, which takes over the phone's environment variables until it is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acr.UserDialogs;
using Android;
using BranoZa.Library;
using BranoZa.ViewModels;
using BranoZa.ViewModels.OrderComments;
using BranoZa.ViewModels.ProductComments;
using BranoZa.Views.Comment.Order;
using BranoZa.Views.Comment.Product;
using BranoZa.Views.MyOrdersHistory;
using BranoZa.Views.Product;
using Xamarin.Forms;
using Xunit;

namespace BranoZa.Tests
{
    /// <summary>
    /// Order history, my comments, product comments and order reviews. Tests that change the
    /// seeded user's data start a back end of their own.
    /// </summary>
    [Collection("backend")]
    public class HistoryTests
    {
        /// <summary>
        /// Taking the fixture puts the class in the shared back end's collection and ensures that
        /// back end is running before any test.
        /// </summary>
        public HistoryTests(Backend backend)
        {
        }

        [Fact]
        public void MyOrdersListEachStatusShowDetailsRePayAndBuyAgain()
        {
            var phone = TestApp.Start("09120000001", "sara1234");
            phone.Tap("پروفایل");
            phone.Tap("سفارش های من");
            Assert.True(phone.WaitForText("CO-203", TestApp.Wait), phone.Screen);
            // Each status tab's list holds the seeded factor ids in the order shown; the awaiting
            // list has 201 before 101.
            Assert.Equal(new[] { 201, 101 }, Factors(phone, "LvAwaitingPaymentFactorList"));
            Assert.Equal(new[] { 102 }, Factors(phone, "LvInProcessFactorList"));
            Assert.Equal(new[] { 202, 103 }, Factors(phone, "LvDeliveredFactorList"));
            Assert.Equal(new[] { 104 }, Factors(phone, "LvReferredFactorList"));
            Assert.Equal(new[] { 203 }, Factors(phone, "LvCanceledFactorList"));

            // Pay on the second awaiting factor, 101, opens the bank page for its 880,000 amount,
            // which is seen only in printed text.
            var opened = TestApp.Printed(() => phone.Item("LvAwaitingPaymentFactorList", 1, "پرداخت"));
            Assert.Contains("Browser: https://shop.example/bank/pay?part=Product&id=101&amount=880000", opened);

            phone.Item("LvAwaitingPaymentFactorList", 1, "جزئیات");
            Assert.True(phone.WaitForText("شارژر سریع", TestApp.Wait), phone.Screen);
            Assert.Equal("پرداخت آنلاین", ((Label)phone.Find("LblPaymentType")).Text);
            Assert.Equal("ارسال پستی", ((Label)phone.Find("LblSendType")).Text);
            Assert.Equal("سارا احمدی  |  ۰۹۱۲۰۰۰۰۰۰۱", ((Label)phone.Find("LblReceiverName")).Text);
            // Buying again asks for confirmation, then refills the basket from the factor's lines:
            // product 1 once and product 4 twice.
            phone.Tap("BtnBuyAgain");
            phone.Tap("بلی");
            Assert.IsType<ProductBasketPage>(phone.TopPage);
            var lines = AppUtility.MyProductBasket.GetProductBasket().ProductBasketDetailesView;
            Assert.Equal(new[] { (1, 1), (4, 2) }, lines.Select(l => (l.Id, l.Count)));
            phone.Quit();
        }

        [Fact]
        public void MyCommentsListTheAwaitingItemsAndMyCommentsAndOpenTheRightReviewPage()
        {
            var phone = TestApp.Start("09120000001", "sara1234");
            phone.Tap("پروفایل");
            phone.Tap("نظرات من");
            Assert.True(phone.WaitUntil(() => Mine(phone).Contains("لپ تاپ ایسوس ویووبوک"), TestApp.Wait), phone.Screen);
            Assert.True(phone.TopPage.FindByName<VisualElement>("SklNoDataOrder").IsVisible);
            Assert.Contains(1031, Awaiting(phone).Select(a => a.FactorItemId));

            // Awaiting item 1031 is a product item and opens the product comment form; 202 is an
            // order and opens the order review form.
            Review(phone, 1031);
            Assert.IsType<NewProductCommentPage>(phone.TopPage);
            phone.Back();
            Review(phone, 202);
            Assert.IsType<NewOrderCommentPage>(phone.TopPage);
            phone.Back();

            // "حذف موقت" takes an awaiting item off the list; "ویرایش نظر" opens the comment's product form.
            phone.Item("LvAwaitingProductCommentList", Awaiting(phone).FindIndex(a => a.FactorItemId == 1031), "حذف موقت");
            Assert.DoesNotContain(1031, Awaiting(phone).Select(a => a.FactorItemId));
            // The tab's text begins with a zero-width non-joiner, so the tap must match it
            // exactly.
            phone.Tap("\u200cنظرات محصولات");
            // The row index comes from Mine, which lists product comments first, so it matches the
            // product comment list.
            phone.Item("LvMyProductCommentList", Mine(phone).IndexOf("لپ تاپ ایسوس ویووبوک"), "ویرایش نظر");
            Assert.IsType<NewProductCommentPage>(phone.TopPage);
            Assert.Contains("لپ تاپ ایسوس ویووبوک", phone.Screen);
            phone.Quit();
        }

        [Fact]
        public void AProductCommentNeedsAScoreARecommendationAndATextAndThenLeavesTheAwaitingList()
        {
            var phone = TestApp.Start("09120000001", "sara1234");
            phone.Tap("پروفایل");
            phone.Tap("نظرات من");
            // Waits for the awaiting list to load; the result isn't asserted here.
            phone.WaitUntil(() => Awaiting(phone).Count > 0, TestApp.Wait);
            Review(phone, 1032);
            // The score is entered as slider text, and 0 counts as no score. The checks then run
            // in this order: score, recommendation, text.
            phone.TypeText("RangeSlider", "0");
            phone.Tap("BtnSaveComment");
            Assert.Equal("لطفا امتیاز خود به این محصول را مشخص کنید", UserDialogs.LastToast);
            phone.TypeText("RangeSlider", "4");
            phone.Tap("BtnSaveComment");
            Assert.Equal("انتخاب نوع توصیه به دیگران الزامی می باشد", UserDialogs.LastToast);
            phone.Tap("BtnRecommend");
            phone.Tap("BtnSaveComment");
            Assert.Equal("متن نظر الزامی می باشد", UserDialogs.LastToast);
            phone.TypeText("TxtPosItem", "محکم");
            phone.Tap("+");
            phone.TypeText("TxtNegItem", "کوتاه");
            // Adds the negative point, which then shows as the first label of its list.
            phone.Tap("+ 2");
            Assert.True(phone.Screen.Contains("[0] Label Text=\"کوتاه\""), phone.Screen);
            phone.TypeText("TxtComment", "شارژر خوبی است.");
            phone.Tap("BtnSaveComment");
            Assert.Equal("نظر شما ثبت شد و پس از تایید نمایش داده می شود", UserDialogs.LastToast);
            // Once saved, the comment moves from the awaiting list to my comments.
            Assert.True(phone.WaitUntil(() => Mine(phone).Contains("شارژر سریع"), TestApp.Wait), phone.Screen);
            Assert.DoesNotContain(1032, Awaiting(phone).Select(a => a.FactorItemId));
            phone.Quit();
        }

        [Fact]
        public void AnOrderReviewNeedsAScoreAndATextAndIsReadOnlyOnceWritten()
        {
            // A fresh back end keeps the order review written here away from the shared one.
            // Disposing it points BRANOZA_BACKEND and PHONE_HOSTS back at the shared server.
            using (new Backend())
            {
                var phone = TestApp.Start("09120000001", "sara1234");
                phone.Tap("پروفایل");
                phone.Tap("نظرات من");
                phone.WaitUntil(() => Awaiting(phone).Count > 0, TestApp.Wait);
                Review(phone, 202);
                Assert.Contains("نوشابه", phone.Screen);
                phone.TypeText("RangeSlider", "0");
                phone.Tap("BtnSaveComment");
                Assert.Equal("لطفا امتیاز خود به این محصول را مشخص کنید", UserDialogs.LastToast);
                phone.TypeText("RangeSlider", "3");
                phone.Tap("BtnSaveComment");
                Assert.Equal("متن نظر الزامی می باشد", UserDialogs.LastToast);
                phone.TypeText("TxtComment", "غذا گرم رسید.");
                phone.Tap("BtnSaveComment");
                Assert.Equal("نظر شما ثبت شد", UserDialogs.LastToast);
                Assert.True(phone.WaitUntil(() => Mine(phone).Contains("فاکتور سفارشات CO-202"), TestApp.Wait), phone.Screen);
                // After the review, no order entry is left among the awaiting items.
                Assert.DoesNotContain(Awaiting(phone), a => a.Part == Part.Order);

                phone.Tap("\u200cنظرات سفارشات");
                phone.Item("LvMyOrderCommentList", 0, "ویرایش نظر");
                Assert.True(phone.WaitUntil(() => phone.Screen.Contains("غذا گرم رسید."), TestApp.Wait), phone.Screen);
                Assert.Equal("غذا گرم رسید.", ((Editor)phone.Find("TxtComment")).Text);
                // A written order review reopens read-only: the editor is disabled and the save
                // button is not rendered.
                Assert.False(((VisualElement)phone.Find("TxtComment")).IsEnabled);
                Assert.DoesNotContain("BtnSaveComment", phone.Screen);
                phone.Quit();
            }
        }

        /// <summary>
        /// Reads the factor ids from the view model bound to the named status list.
        /// </summary>
        private static IEnumerable<int> Factors(Phone phone, string list) =>
            ((OrderHistoryViewModel)((BindableObject)phone.Find(list)).BindingContext).FactorCollection.Select(f => f.Id);

        /// <summary>
        /// The titles in my product comments and my order comments.
        /// </summary>
        private static List<string> Mine(Phone phone) =>
            ((ProductsCommentListViewModel)phone.TopPage.FindByName<BindableObject>("LvMyProductCommentList").BindingContext).MyCommentProductCollection.Select(c => c.Title)
            .Concat(((OrdersCommentListViewModel)phone.TopPage.FindByName<BindableObject>("LvMyOrderCommentList").BindingContext).MyCommentOrderCollection.Select(c => c.Title)).ToList();

        private static List<Models.ProductComments.AwaitingCommentView> Awaiting(Phone phone)
        {
            // Lets pending loads and list updates finish before the collection is copied.
            phone.RunUntilIdle();
            return ((AwaitingProductCommentsViewModel)((BindableObject)phone.Find("LvAwaitingProductCommentList")).BindingContext).AwaitingProductCommentsCollection.ToList();
        }

        /// <summary>
        /// Taps "ثبت نظر" on the awaiting item.
        /// </summary>
        private static void Review(Phone phone, int factorItemId) =>
            phone.Item("LvAwaitingProductCommentList", Awaiting(phone).FindIndex(a => a.FactorItemId == factorItemId), "ثبت نظر");
    }
}
