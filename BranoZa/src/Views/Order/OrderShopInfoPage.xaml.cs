/*
 * Shows a shop's weekly opening hours and its settings. The constructor stores the shop, sets the
 * title and starts InitData. InitData fetches the time table and then the settings while a loading
 * indicator is shown, and pops the page if either response is null or unsuccessful. Otherwise
 * FillTimeTable fills the seven day labels from the time list, and the settings object, with the
 * shop attached, becomes the BindingContext for the XAML bindings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderShopInfoPage : ContentPage
    {
        private readonly Shop _shop;
        /// <summary>
        /// Text shown for any day that has no open time range.
        /// </summary>
        private const string WeekDayName = "بسته";
        public OrderShopInfoPage(Shop shop)
        {
            InitializeComponent();
            _shop = shop;
            LblPageTitle.Text = shop.Title;
            // InitData is async void, so the constructor returns before any data arrives and the
            // labels and bindings fill in later.
            InitData();
        }

        private async void InitData()
        {
            var dialogs = AppUtility.GetDialog();

            var loading = new MyLoading();
            loading.Show();
            // The two requests run one after the other, and the loading indicator is dismissed
            // only after both have completed.
            var resultShopTime = await App.ServiceManager.GetTableTimeAsync(_shop.id);
            var resultShopSetting = await App.ServiceManager.GetShopSettingAsync(_shop.id);
            loading.Dismiss();

            // A failure in either response closes the page before anything is displayed.
            if (resultShopTime == null || resultShopTime.Result == false)
            {
                AppUtility.PopPage(this);
                return;
            }

            if (resultShopSetting == null || resultShopSetting.Result == false)
            {
                AppUtility.PopPage(this);
                return;
            }

            if (resultShopTime.Result)
            {
                // A successful response carries its payload in ErrorList, which is deserialized
                // here into the work-time list.
                var result = AppUtility.Deserialize<List<ShopWorkTime>>(resultShopTime.ErrorList);
                FillTimeTable(result);
            }
            else
            {
                dialogs.Toast(resultShopTime.ErrorList, TimeSpan.FromSeconds(3));
            }

            if (resultShopSetting.Result)
            {
                var result = AppUtility.Deserialize<ShopSettingView>(resultShopSetting.ErrorList);
                // Attaching the shop passed to the constructor lets the bindings reach shop fields
                // alongside the settings.
                result.Shop = _shop;
                BindingContext = result;
            }
            else
            {
                dialogs.Toast(resultShopSetting.ErrorList, TimeSpan.FromSeconds(3));
                AppUtility.PopPage(this);
            }
        }

        private void FillTimeTable(IEnumerable<ShopWorkTime> shopWorkTimes)
        {
            // Closed entries are dropped, the rest are grouped by day, and each group's ranges are
            // formatted as HH:mm pairs and joined. For example, Saturday entries of 08:00–12:00
            // and 16:00–20:00 become one string holding both ranges in list order.
            var daysOfWeek = shopWorkTimes
                .Where(x => x.IsClose == false)
                .GroupBy(x => x.Days)
                .Select(x => new
                {
                    Day = x.Key,
                    Times = string.Join(" و ", x.Select(v => $"از {v.AzDate:HH}:{v.AzDate:mm} تا {v.TaDate:HH}:{v.TaDate:mm}").ToArray())
                }).ToList();

            // Each label gets its day's joined ranges, or WeekDayName when the day has no open
            // entry, including days that have only closed entries.
            LblJome.Text = daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Friday) == null
                ? WeekDayName
                : daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Friday)?.Times;

            LblDo.Text = daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Monday) == null
                ? WeekDayName
                : daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Monday)?.Times;

            LblShanb.Text = daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Saturday) == null
                ? WeekDayName
                : daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Saturday)?.Times;

            LblYek.Text = daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Sunday) == null
                ? WeekDayName
                : daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Sunday)?.Times;

            LblSe.Text = daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Tuesday) == null
                ? WeekDayName
                : daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Tuesday)?.Times;

            LblChar.Text = daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Wednesday) == null
                ? WeekDayName
                : daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Wednesday)?.Times;

            LblPang.Text = daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Thursday) == null
                ? WeekDayName
                : daysOfWeek.FirstOrDefault(x => x.Day == DayOfWeek.Thursday)?.Times;
        }

        private async void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {
            // An empty or whitespace ChatUrl makes the button do nothing.
            if (!string.IsNullOrWhiteSpace(AppUtility.AppSetting.ChatUrl))
            {
                await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.ChatUrl));
            }
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            // Leaves the page the same way the failure paths in InitData do.
            AppUtility.PopPage(this);
        }
    }
}
