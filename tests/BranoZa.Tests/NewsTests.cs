/*
 * Drives the news tab and the advice pages on a started app against the shared back end stub. The
 * tests check the category filters, a news item's author, date and map link, and the city prompt
 * behind "see all". They also check the advice pages, where an ordinary user is refused the
 * adviser panel and an adviser is let in. Each test signs a user in through TestApp.Start, which
 * wipes the preferences file and stores that user before the app runs.
 */
using System;
using System.IO;
using Acr.UserDialogs;
using BranoZa.Views.Adviser;
using BranoZa.Views.Advice;
using BranoZa.Views.News;
using Xunit;

namespace BranoZa.Tests
{
    /// <summary>
    /// Every class in the "backend" collection shares one Backend fixture, and xUnit does not run
    /// those classes in parallel.
    /// </summary>
    [Collection("backend")]
    public class NewsTests
    {
        /// <summary>
        /// The parameter only makes xUnit create the shared fixture before the test runs. The
        /// constructor keeps nothing from it.
        /// </summary>
        public NewsTests(Backend backend)
        {
        }

        [Fact]
        public void TheNewsTabShowsNewsPerCategoryAndANewsItemWithItsPlace()
        {
            var phone = TestApp.Start("09120000001", "sara1234");
            phone.Tap("گشت و گذر");
            // Each WaitForText passes phone.Screen as the failure message, so a timeout shows what
            // the screen held.
            Assert.True(phone.WaitForText("جشنواره غذای محلی", TestApp.Wait), phone.Screen);
            phone.Tap("گردشگری");
            Assert.True(phone.WaitForText("بازدید رایگان از کاخ گلستان", TestApp.Wait), phone.Screen);
            // Choosing another category replaces the list instead of adding to it.
            Assert.DoesNotContain("جشنواره غذای محلی", phone.Screen);
            phone.Tap("اقامت");
            Assert.True(phone.WaitForText("هتل پارس بازسازی شد", TestApp.Wait), phone.Screen);
            phone.Item("LvNewsList", 0);
            // The first item of the chosen category opens with its author line and a date in
            // Persian digits.
            Assert.True(phone.WaitForText("نویسنده : سارا احمدی", TestApp.Wait), phone.Screen);
            Assert.Contains("۱۴۰۳/۰۲/۳۱", phone.Screen);
            // The location button prints a geo URI in the form latitude,longitude, with the news
            // title as the query label.
            Assert.Contains("geo:0,0?q=32.6539,51.666(هتل پارس بازسازی شد)", TestApp.Printed(() => phone.Tap("BtnLocation")));
            phone.Back();

            phone.Tap("اخبار");
            // This user has no city, so "see all" shows a toast and the city picker.
            phone.Tap("مشاهده همه");
            Assert.Equal("برای نمایش اطلاعات لطفا شهر را انتخاب کنید", UserDialogs.LastToast);
            Assert.Contains("BtnCity", phone.Screen);
            // Cancelling the picker still leaves NewsListPage on top, with the unfiltered list.
            phone.Tap("لغو");
            Assert.IsType<NewsListPage>(phone.TopPage);
            Assert.True(phone.WaitForText("هتل پارس بازسازی شد", TestApp.Wait), phone.Screen);
            phone.Item("LvNewsCat", 1);
            Assert.True(phone.WaitForText("اقامتگاه بوم‌گردی در کویر", TestApp.Wait), phone.Screen);
            Assert.DoesNotContain("هتل پارس", phone.Screen);
            phone.Item("LvNewsList", 0);
            // The page type and its text are awaited together, because the page can be on top
            // before its content has loaded.
            Assert.True(phone.WaitUntil(() => phone.TopPage is NewsPage && phone.Screen.Contains("اقامتگاه بوم‌گردی در کویر"), TestApp.Wait), phone.Screen);
            phone.Quit();
        }

        [Fact]
        public void MyAdviceListsMyQuestionsAndOnlyAnAdviserOpensTheAdvisersPage()
        {
            var phone = TestApp.Start("09120000001", "sara1234");
            phone.Tap("پروفایل");
            Assert.True(phone.WaitForText("مشاوره حقوقی", TestApp.Wait), phone.Screen);
            // Tapping an adviser group prints its portal URL with the group id.
            Assert.Contains("https://portal.example/AdviserGroup/Index/601", TestApp.Printed(() => phone.Tap("مشاوره حقوقی")));
            phone.Tap("پنل مشاور");
            // A user who is not an adviser gets this toast instead of the panel.
            Assert.Equal("این بخش مخصوص مشاوران نمونه‌گستر می باشد", UserDialogs.LastToast);
            phone.Tap("درخواست های مشاوره من");
            Assert.True(phone.WaitForText("مالیات فروش آنلاین", TestApp.Wait), phone.Screen);
            Assert.IsType<MyAdvicePage>(phone.TopPage);
            Assert.Contains("ثبت شرکت با مسئولیت محدود", phone.Screen);
            Assert.Contains("پاسخ داده شده", phone.Screen);
            phone.Quit();

            // The second account is an adviser. The same button opens MyAdviserPage, which lists
            // the question from the first user.
            phone = TestApp.Start("09120000002", "ali1234");
            phone.Tap("پروفایل");
            phone.Tap("پنل مشاور");
            Assert.True(phone.WaitForText("مالیات فروش آنلاین", TestApp.Wait), phone.Screen);
            Assert.IsType<MyAdviserPage>(phone.TopPage);
            Assert.Contains("سارا احمدی", phone.Screen);
            phone.Quit();
        }
    }
}
