/*
 * Drives the app through the phone against the shared back end's seeded catalog: categories and
 * sorted lists, offer tiles, home slides and banners, product options and sellers, the basket,
 * checkout refusals and stock alerts. Each test starts a fresh phone with TestApp.Start, signed in
 * or not, and acts by tapping texts or named views. Because data arrives asynchronously, tests
 * then wait on screen dumps or page types. PhoneSteps.Show adds a way to push a page directly onto
 * the app's navigation stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Views;
using BranoZa.Views.Amazing;
using BranoZa.Views.Product;
using BranoZa.Views.Profile;
using BranoZa.Views.SingUpIn;
using Xamarin.Forms;
using Xunit;

namespace BranoZa.Tests
{
    /// <summary>
    /// The product catalog against the back-end stand-in's seeded catalog.
    /// </summary>
    [Collection("backend")]
    public class CatalogTests
    {
        private readonly Backend _backend;

        public CatalogTests(Backend backend) => _backend = backend;

        [Fact]
        public void ACategoryShowsItsGroupsAndViewAllListsTheProductsSortedByTheBackEnd()
        {
            var phone = TestApp.Start();
            phone.Tap("محصولات");
            // The category list fills asynchronously, so the first item is tapped only once
            // ItemsSource has at least one entry.
            Assert.True(phone.WaitUntil(() => ((CollectionView)phone.Find("LvProductCat2")).ItemsSource?.Cast<object>().Any() == true, TestApp.Wait));
            phone.Item("LvProductCat2", 0);
            Assert.True(phone.WaitForText("لوازم جانبی موبایل", TestApp.Wait), phone.Screen);
            Assert.Contains("گوشی موبایل", phone.Screen);

            phone.Tap("همه");
            Assert.True(phone.WaitForText("گوشی شیائومی نوت 12", TestApp.Wait), phone.Screen);
            // Opens the sort choices and picks the fourth one (index 3). The wait then requires
            // the two phones to appear in the order the back end returns for that sort.
            phone.Tap("LblSortTitle");
            phone.Item("LvList", 3);
            Assert.True(phone.WaitUntil(() => Before(phone.Screen, "گوشی سامسونگ A54", "گوشی شیائومی نوت 12"), TestApp.Wait), phone.Screen);
            Assert.Contains("گران ترین", phone.Screen);
            phone.Quit();
        }

        [Fact]
        public void AnAmazingTileOpensItsProductAndMoreListsTheOffers()
        {
            var phone = TestApp.Start();
            phone.Tap("محصولات");
            Assert.True(phone.WaitForText("هدفون بی سیم", TestApp.Wait), phone.Screen);
            phone.Tap("هدفون بی سیم");
            Assert.True(phone.WaitUntil(() => phone.TopPage is ProductPage && phone.Screen.Contains("۱,۰۰۰,۰۰۰"), TestApp.Wait), phone.Screen);

            phone.Back();
            phone.Tap("مشاهده همه");
            Assert.True(phone.WaitUntil(() => phone.TopPage is AmazingProductPage && phone.Screen.Contains("لپ تاپ ایسوس ویووبوک"), TestApp.Wait), phone.Screen);
            Assert.DoesNotContain("رمان بینوایان", phone.Screen);
            phone.Quit();
        }

        [Fact]
        public void ASlideOpensItsTargetAndTheBackEndCountsTheClick()
        {
            var phone = TestApp.Start();
            // Records every page pushed on the app's navigation page, so the test can check which
            // page type each slide opened.
            var pushed = new List<Page>();
            ((NavigationPage)Application.Current.MainPage).Pushed += (_, e) => pushed.Add(e.Page);
            phone.Tap("مشاغل");
            Assert.True(phone.WaitForText("جشنواره", TestApp.Wait), phone.Screen);
            Assert.DoesNotContain("تمام شده", phone.Screen);
            // Each slide's page shows what its id names before the stack goes back to the tabs.
            var shown = new[] { "هدفون بی سیم", "لپ تاپ ایسوس ویووبوک", null, "زمان تحویل", "افتتاح کتابخانه مرکزی شهر", "امید کریمی" };
            // Captures what the app prints while the slides are tapped; this is how the slide that
            // opens the browser is seen.
            var printed = TestApp.Printed(() =>
            {
                for (var i = 0; i < shown.Length; i++)
                {
                    phone.Item("LvSlideShopTop", i);
                    // A null entry marks the slide that opens the browser instead of a page, so
                    // there is nothing on screen to wait for. The six slides therefore produce the
                    // five pushes checked below.
                    if (shown[i] != null) Assert.True(phone.WaitUntil(() => pushed.Count > 0 && phone.Screen.Contains(shown[i]), TestApp.Wait), phone.Screen);
                    if (i == 3)
                    {
                        // The order shop asks for a delivery time, then shows its menu.
                        phone.Tap("فردا");
                        phone.Item("PickerTomorrow", 0);
                        phone.Tap("تایید");
                        Assert.True(phone.WaitForText("پیتزا مخصوص", TestApp.Wait), phone.Screen);
                    }
                    // Returns to the tabs without animation on the app's loop, then drains the
                    // loop so the next slide is tapped from the root page.
                    phone.Loop.Post(() => Application.Current.MainPage.Navigation.PopToRootAsync(false));
                    phone.RunUntilIdle();
                }
            });
            Assert.Contains("Browser: https://shop.example/festival", printed);
            Assert.Collection(pushed, p => Assert.IsType<ProductPage>(p), p => Assert.Equal("لپ تاپ", ((ProductListPage)p).FindByName<MyControls.MyLineLabel>("MyLabelTitle").TitleText),
                p => Assert.IsType<Views.Order.OrderProductListPage>(p), p => Assert.IsType<Views.News.NewsPage>(p), p => Assert.IsType<Views.Shops.ShopPage>(p));
            // The back end logs a click line for each slide id, and 11 to 16 cover the six slides
            // above. The wait allows the click calls to arrive after navigation has finished.
            Assert.True(phone.WaitUntil(() => new[] { 11, 12, 13, 14, 15, 16 }.All(id => _backend.Output.Any(l => l.StartsWith($"Slide {id} clicks: "))), TestApp.Wait));

            // The products tab's two top banners: a product and a category's list.
            phone.Tap("فروشگاه");
            // The banner's image path appearing in the screen dump shows the rotators have loaded
            // before they are tapped.
            Assert.True(phone.WaitForText("slides/s2.jpg", TestApp.Wait), phone.Screen);
            phone.Item("MyRotator1", 0);
            Assert.True(phone.WaitUntil(() => phone.TopPage is ProductPage, TestApp.Wait), phone.Screen);
            phone.Back();
            phone.Item("MyRotator2", 0);
            Assert.True(phone.WaitUntil(() => phone.TopPage is ProductListPage, TestApp.Wait), phone.Screen);
            phone.Quit();
        }

        [Fact]
        public void TheProductPagePricesTheChosenOptionsAndItsStepperFillsTheBasket()
        {
            var phone = TestApp.Start("09120000001", "sara1234");
            phone.Tap("محصولات");
            Assert.True(phone.WaitForText("گوشی سامسونگ A54", TestApp.Wait), phone.Screen);
            phone.Tap("گوشی سامسونگ A54");
            Assert.True(phone.WaitForText("۱۱,۰۰۰,۰۰۰ تومان", TestApp.Wait), phone.Screen);
            Assert.Contains("دیجی پارس", phone.Screen);
            Assert.Contains("گوشی شیائومی نوت 12", phone.Screen);
            // The share icon prints the product's web address rather than showing any UI, so the
            // test checks the printed text.
            Assert.Contains("https://shop.example/Product/Index/1", TestApp.Printed(() => phone.Tap("U+F1E0")));

            // Picking the second property item raises the price from 11,000,000 to 11,500,000, and
            // the storage choice then raises it to 13,000,000.
            phone.Item("LvProductPropertyItem", 1);
            Assert.True(phone.WaitForText("۱۱,۵۰۰,۰۰۰ تومان", TestApp.Wait), phone.Screen);
            phone.Tap("256 گیگابایت");
            Assert.True(phone.WaitForText("۱۳,۰۰۰,۰۰۰ تومان", TestApp.Wait), phone.Screen);
            phone.Tap("+");
            phone.Tap("+");
            // Two taps on + make a single basket line with a count of 2, holding both chosen
            // option ids joined as "102,104".
            var line = AppUtility.MyProductBasket.GetProductBasket().ProductBasketDetailesView.Single();
            Assert.Equal((1, 2, "102,104"), (line.Id, line.Count, line.JoinedItem));

            phone.Tap("LblMultiSeller");
            Assert.True(phone.WaitForText("موبایل سنتر", TestApp.Wait), phone.Screen);
            Assert.Contains("2 فروشنده".ToPersianString(), phone.Screen);
            // Adding from the second seller creates a separate line, so the basket holds lines
            // from shops 1 and 2; the next step removes that line again.
            phone.Item("LvProductShopList", 1, "+");
            Assert.Equal(new[] { 1, 2 }, AppUtility.MyProductBasket.GetProductBasket().ProductBasketDetailesView.Select(l => l.ShopId));
            phone.Item("LvProductShopList", 1, "-");
            phone.Back();
            phone.Tap("مشخصات بیشتر");
            Assert.True(phone.WaitUntil(() => phone.TopPage is WebBrowserPage && phone.Screen.Contains("مشخصات گوشی سامسونگ A54"), TestApp.Wait), phone.Screen);
            phone.Back();
            // Coming back reloads the page with the first options; the basket line is the other one.
            phone.Item("LvProductPropertyItem", 1);
            phone.Tap("256 گیگابایت");
            phone.Tap("-");
            phone.Tap("-");
            Assert.Equal(0, AppUtility.MyProductBasket.GetProductBasketCountAll());
            phone.Quit();
        }

        [Fact]
        public void TheBasketEditsItsLinesAndClearsAfterAsking()
        {
            var phone = TestApp.Start("09120000003", "maryam1234");
            // Puts two units of product 3 from shop 1 straight into the basket, so 2 × 1,000,000
            // shows as 2,000,000. One tap on + then makes 3 units and 3,000,000.
            AppUtility.MyProductBasket.AddToProductBasket(1, 3, new List<int>(), 2);
            phone.Tap("BtnShoppingBag");
            Assert.True(phone.WaitForText("هدفون بی سیم", TestApp.Wait), phone.Screen);
            Assert.Contains("2,000,000 تومان", phone.Screen);
            phone.Tap("+");
            Assert.Contains("3,000,000 تومان", phone.Screen);
            Assert.Equal(3, AppUtility.MyProductBasket.GetProductBasketCountAll());

            // The trash icon asks for confirmation; accepting clears every line and returns to the
            // main page.
            phone.Tap("U+F014");
            phone.Tap("بلی");
            Assert.Equal(0, AppUtility.MyProductBasket.GetProductBasketCountAll());
            Assert.IsType<MainPage>(phone.TopPage);
            phone.Quit();
        }

        [Fact]
        public void CheckoutRefusesAnEmptiedBasketAGuestAndAnIncompleteProfile()
        {
            var phone = TestApp.Start();
            AppUtility.MyProductBasket.AddToProductBasket(1, 3, new List<int>(), 1);
            phone.Tap("BtnShoppingBag");
            Assert.True(phone.WaitForText("هدفون بی سیم", TestApp.Wait), phone.Screen);
            // A guest is sent to sign in before the basket is checked. Back on the basket,
            // removing the only unit makes the next checkout report an empty basket.
            phone.Tap("BtnSaveUserInfo");
            Assert.Contains("لطفا ابتدا وارد پروفایل شوید", phone.Toasts);
            Assert.IsType<SingInUpPage>(phone.TopPage);
            phone.Back();
            phone.Tap("-");
            phone.Tap("BtnSaveUserInfo");
            Assert.Contains("سبد خرید شما خالی می باشد", phone.Toasts);
            phone.Quit();

            phone = TestApp.Start("09120000001", "sara1234");
            AppUtility.MyProductBasket.AddToProductBasket(1, 3, new List<int>(), 1);
            phone.Tap("BtnShoppingBag");
            Assert.True(phone.WaitForText("هدفون بی سیم", TestApp.Wait), phone.Screen);
            phone.Tap("BtnSaveUserInfo");
            Assert.Equal("لطفا ابتدا مشخصات خود را تکمیل کنید", Acr.UserDialogs.UserDialogs.LastToast);
            Assert.IsType<EditProfilePage>(phone.TopPage);
            phone.Quit();
        }

        [Fact]
        public void NotifyMeNeedsASignedInUserAndIsRecordedOnce()
        {
            var phone = TestApp.Start();
            // Product 4 is out of stock, so its page shows the notify-me button; Show opens the
            // page as an incoming link would.
            phone.Show(() => new ProductPage(4));
            Assert.True(phone.WaitForText("ناموجود", TestApp.Wait), phone.Screen);
            phone.Tap("موجود شد به من اطلاع بده");
            Assert.Contains("برای ثبت این درخواست لطفا وارد شوید", phone.Toasts);
            Assert.IsType<SingInUpPage>(phone.TopPage);
            phone.Quit();

            phone = TestApp.Start("09120000002", "ali1234");
            phone.Show(() => new ProductPage(4));
            Assert.True(phone.WaitForText("ناموجود", TestApp.Wait), phone.Screen);
            phone.Tap("موجود شد به من اطلاع بده");
            phone.Tap("موجود شد به من اطلاع بده");
            // The second request for the same product is answered as already recorded; Skip keeps
            // just the last two toasts.
            Assert.Equal(new[] { "پس از موجود شدن کالا به شما اطلاع داده می شود", "درخواست شما قبلا ثبت شده است" }, phone.Toasts.Skip(phone.Toasts.Count - 2));
            phone.Quit();
        }

        /// <summary>
        /// True when second is on screen and first appears before it, compared by ordinal position.
        /// </summary>
        private static bool Before(string screen, string first, string second) =>
            screen.Contains(second) && screen.IndexOf(first, StringComparison.Ordinal) < screen.IndexOf(second, StringComparison.Ordinal);
    }

    /// <summary>
    /// What the tests do on the phone that its commands can't: open a page as a link from
    /// elsewhere would.
    /// </summary>
    internal static class PhoneSteps
    {
        public static void Show(this Phone phone, Func<Page> page)
        {
            // The page factory runs inside the posted action, so the page is built on the app's
            // loop. RunUntilIdle then lets the push and its loading finish.
            phone.Loop.Post(() => Application.Current.MainPage.Navigation.PushAsync(page()));
            phone.RunUntilIdle();
        }
    }
}
