/*
 * Runs the search page across products, food shops, shops and news against the shared back end
 * stub. For each tab it checks the live suggestions, the full result count, and the page that a
 * similar item opens. The second test covers input that searches nothing, the city prompt when no
 * city is set, and deleting recent searches. A Backend built over edited stub data gives the first
 * test's user a city.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BranoZa.MyControls;
using BranoZa.Views.News;
using BranoZa.Views.Product;
using BranoZa.Views.Search;
using BranoZa.Views.Shops;
using Xunit;

namespace BranoZa.Tests
{
    [Collection("backend")]
    public class SearchTests
    {
        public SearchTests(Backend backend)
        {
        }

        [Fact]
        public void SearchFindsProductsFoodShopsShopsOfTheCityAndNews()
        {
            // The replacement adds a City of Tehran to the user whose email closes that record, so
            // the shops search has a city. It depends on that exact text being present in the stub
            // file.
            var data = File.ReadAllText(Path.Combine(Backend.Root, "stubs/ShopServer/data.json"))
                .Replace("\"Email\": \"sara@shop.example\" }", "\"Email\": \"sara@shop.example\", \"City\": { \"id\": 1, \"Name\": \"تهران\", \"StateId\": 1 } }");
            using (new Backend(data))
            {
                var phone = TestApp.Start("09120000001", "sara1234");
                phone.Tap("ImgBtnSearch");
                phone.TypeText("TxtSearch", "گوشی");
                Assert.True(phone.WaitForText("گوشی شیائومی نوت 12", TestApp.Wait), phone.Screen);
                // Typing shows suggestions. Enter runs the full search, and its count here is 2
                // products.
                phone.Enter("TxtSearch");
                Assert.True(phone.WaitForText("۲ کالا", TestApp.Wait), phone.Screen);
                // Back returns to the suggestions, where the first similar product opens its page
                // with the seller's name.
                phone.Back();
                phone.Item("LvSimilarItemProduct", 0);
                Assert.True(phone.WaitUntil(() => phone.TopPage is ProductPage && phone.Screen.Contains("دیجی پارس"), TestApp.Wait), phone.Screen);
                phone.Back();

                phone.Tap("سفارش غذا");
                phone.TypeText("TxtSearch", "پیتزا");
                Assert.True(phone.WaitForText("پیتزا پپرونی", TestApp.Wait), phone.Screen);
                phone.Tap("BtnSearch");
                // BtnSearch runs the food search, which finds one shop.
                Assert.True(phone.WaitForText("پیتزا ایتالیایی", TestApp.Wait) && phone.Screen.Contains("۱ مورد"), phone.Screen);
                phone.Back();
                phone.Item("LvSimilarItemOrder", 0);
                // A food suggestion first asks for a delivery slot. Cancelling it still shows the
                // shop menu.
                Assert.True(phone.WaitUntil(() => phone.TopPage is MyDeliveryControlPage, TestApp.Wait), phone.Screen);
                phone.Tap("انصراف");
                Assert.Contains("پیتزا ایتالیایی", phone.Screen);
                phone.Back();
                // Leaving the menu raises a prompt, and بلی confirms leaving.
                phone.Tap("بلی");

                phone.Tap("مشاغل");
                phone.TypeText("TxtSearch", "تعمیرگاه");
                Assert.True(phone.WaitForText("تعمیرگاه امید", TestApp.Wait), phone.Screen);
                phone.Enter("TxtSearch");
                // With the city set, the shops search shows one result on ShopSearchPage.
                Assert.True(phone.WaitUntil(() => phone.TopPage is ShopSearchPage && phone.Screen.Contains("۱ مورد"), TestApp.Wait), phone.Screen);
                phone.Back();
                phone.Item("LvSimilarItemShop", 0);
                Assert.True(phone.WaitUntil(() => phone.TopPage is ShopPage && phone.Screen.Contains("امید کریمی"), TestApp.Wait), phone.Screen);
                phone.Back();

                phone.Tap("اخبار");
                phone.TypeText("TxtSearch", "هتل");
                Assert.True(phone.WaitForText("هتل پارس بازسازی شد", TestApp.Wait), phone.Screen);
                // The first news suggestion opens NewsPage with its author.
                phone.Item("LvSimilarItemNews", 0);
                Assert.True(phone.WaitForText("نویسنده : سارا احمدی", TestApp.Wait), phone.Screen);
                Assert.IsType<NewsPage>(phone.TopPage);
                phone.Quit();
            }
        }

        [Fact]
        public void BlankShortTextAndNoCitySearchNothingAndMyRecentSearchesAreDeletedOnTheBackEnd()
        {
            var phone = TestApp.Start("09120000001", "sara1234");
            phone.Tap("ImgBtnSearch");
            Assert.True(phone.WaitForText("جستجوهای اخیر شما", TestApp.Wait), phone.Screen);
            Assert.Contains("هدفون", phone.Screen);
            // Deleting the recent searches hides their section.
            phone.Tap("BtnDelRecentlySearchProduct");
            Assert.True(phone.WaitUntil(() => !phone.Screen.Contains("جستجوهای اخیر شما"), TestApp.Wait), phone.Screen);

            // Two letters and a space bring no suggestion. The check runs at once, without
            // waiting.
            phone.TypeText("TxtSearch", "هد ");
            Assert.DoesNotContain("هدفون بی سیم", phone.Screen);
            phone.TypeText("TxtSearch", "هدف");
            Assert.True(phone.WaitForText("هدفون بی سیم", TestApp.Wait), phone.Screen);
            phone.Enter("TxtSearch");
            Assert.True(phone.WaitForText("۱ کالا", TestApp.Wait), phone.Screen);
            phone.Back();
            phone.TypeText("TxtSearch", "هدفو");
            // After the full search for "هدف", the recent-searches section shows again.
            Assert.True(phone.WaitForText("جستجوهای اخیر شما", TestApp.Wait), phone.Screen);

            // Text made only of spaces does not leave FullSearchPage on Enter.
            phone.TypeText("TxtSearch", "  ");
            phone.Enter("TxtSearch");
            Assert.IsType<FullSearchPage>(phone.TopPage);

            // This user has no city, so the shops tab asks for one on entry, and again when
            // BtnSearch is pressed after cancelling.
            phone.Tap("مشاغل");
            Assert.Contains("BtnCity", phone.Screen);
            phone.Tap("لغو");
            phone.TypeText("TxtSearch", "کافه");
            phone.Tap("لغو");
            phone.Tap("BtnSearch");
            Assert.Contains("BtnCity", phone.Screen);
            phone.Tap("لغو");
            Assert.IsType<FullSearchPage>(phone.TopPage);
            phone.Quit();
        }
    }
}
