/*
 * Shows a popup for picking a delivery time slot from up to three tabs: today's and tomorrow's
 * slots, which the caller passes in, and a third tab whose slots are fetched from the service. The
 * constructor drops tabs that have no slots and counts the visible headers. Opening the third tab
 * calls LoadMoreDataInControl, which fetches the free days and shows a date popup. Choosing a date
 * fetches that day's slots and fills the picker through InitMore. OK sends the selected slot from
 * the current tab's picker to ButtonOkClicked, and Cancel raises ButtonCancelClicked; both then
 * close the popup.
 */
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.MyControls.Popup;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Syncfusion.XForms.TabView;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyDeliveryControlPage : PopupPage
    {
        /// <summary>
        /// Shop id used by both service calls: GetFreeDaysAsync and GetShopTimeWithFreeAsync.
        /// </summary>
        int _shopId;

        public MyDeliveryControlPage(List<TimesList> today,
            List<TimesList> tomorrow, bool isShowMore, int shopId, List<TimesList> more = null)
        {
            InitializeComponent();
            // Counts the visible tabs. With slots for today only and isShowMore true, the count is
            // 2, and VisibleHeaderCount becomes 2.
            var numOfTab = 0;
            _shopId = shopId;

            if (today != null && today.Count > 0)
            {
                numOfTab += 1;
                TabItemToday.IsVisible = true;
                Todays = new ObservableCollection<TimesList>(today);
                PickerToday.ItemsSource = Todays;
            }
            else
            {
                // The tab is removed, not hidden, so SelectedIndex in BtnOk_OnClicked indexes only
                // the tabs that remain.
                TabViewDeliveryTime.Items.Remove(TabItemToday);
            }

            if (tomorrow != null && tomorrow.Count > 0)
            {
                numOfTab += 1;
                TabItemTomorrow.IsVisible = true;
                Tomorrows = new ObservableCollection<TimesList>(tomorrow);
                PickerTomorrow.ItemsSource = Tomorrows;
            }
            else
            {
                TabViewDeliveryTime.Items.Remove(TabItemTomorrow);
            }

            TabItemMore.IsVisible = isShowMore;

            if (isShowMore)
            {
                numOfTab += 1;
            }

            // When the third tab is the only tab, its data is loaded right away instead of waiting
            // for a tap.
            if (numOfTab == 1 & isShowMore)
            {
                LoadMoreDataInControl();
            }

            TabViewDeliveryTime.VisibleHeaderCount = numOfTab;
        }

        /// <summary>
        /// Fills the third picker with one date's slots. A null or empty list removes that tab
        /// completely.
        /// </summary>
        public void InitMore(List<TimesList> more, string name)
        {
            if (more != null && more.Count > 0)
            {
                Mores = new ObservableCollection<TimesList>(more);
                PickerMore.ItemsSource = Mores;
            }
            else
            {
                TabViewDeliveryTime.Items.Remove(TabItemMore);
            }
        }

        public ObservableCollection<TimesList> Todays { get; }

        public ObservableCollection<TimesList> Tomorrows { get; }

        /// <summary>
        /// Has a setter, unlike Todays and Tomorrows, because LoadMoreDataInControl and InitMore
        /// replace it with a new collection.
        /// </summary>
        public ObservableCollection<TimesList> Mores { get; set; }

        public event EventHandler<TimesList> ButtonOkClicked;
        public event EventHandler ButtonCancelClicked;

        private async void BtnOk_OnClicked(object sender, EventArgs e)
        {
            TimesList select = null;

            // The current tab is found by its trimmed title. An unmatched title, or a picker with
            // nothing selected, leaves select null, and null is what subscribers receive.
            string selectedTab = TabViewDeliveryTime.Items[TabViewDeliveryTime.SelectedIndex].Title.Trim();

            switch (selectedTab)
            {
                case "امروز":
                    select = (TimesList)PickerToday.SelectedItem;
                    break;
                case "فردا":
                    select = (TimesList)PickerTomorrow.SelectedItem;
                    break;
                case "بیشتر":
                    select = (TimesList)PickerMore.SelectedItem;
                    break;
            }


            // Subscribers run before the popup is closed.
            ButtonOkClicked?.Invoke(this, select);
            await PopupNavigation.Instance.PopAsync(true);
        }

        private async void BtnCancel_OnClicked(object sender, EventArgs e)
        {
            ButtonCancelClicked?.Invoke(this, EventArgs.Empty);
            await PopupNavigation.Instance.PopAsync(true);
        }

        /// <summary>
        /// Handles the date popup's result. Only the first selected entry is used.
        /// </summary>
        private async void MultiSelectListPopup_SelectCompleted(object sender, List<MultiSelectModel> e)
        {
            if (e == null || e.Count < 1)
            {
                return;
            }

            MultiSelectModel selectedPDate = e.FirstOrDefault();

            if (selectedPDate == null)
            {
                return;
            }

            LblSelectedMoreDate.Text = selectedPDate.Name;

            // Names are built as "weekday - date", so "A - B" becomes "B". The label above keeps
            // the full text, because it was set before this line overwrites the model's Name.
            if (selectedPDate.Name.IndexOf('-') > -1)
            {
                selectedPDate.Name = selectedPDate.Name.Split('-')[1].Trim();
            }

            // The date part is converted to Gregorian and sent to the service formatted as
            // yyyy/MM/dd.
            DateTime selectedGDate = DateTimes.GetGregorian(selectedPDate.Name);

            MyLoading myLoading = new MyLoading();
            myLoading.Show();
            LoginResult result = await App.ServiceManager.GetShopTimeWithFreeAsync(_shopId,
                selectedGDate.ToString("yyyy/MM/dd"));
            myLoading?.Dismiss();

            if (result.Result)
            {
                // On success, ErrorList carries the slots as JSON. On failure, the picker keeps
                // the "-" placeholder.
                var times = JsonConvert.DeserializeObject<List<TimesList>>(result.ErrorList);
                InitMore(times, selectedPDate.Name);
            }
        }

        /// <summary>
        /// Only taps on the third tab are handled, matched by title. Each tap reloads the free days
        /// and reopens the date popup.
        /// </summary>
        private async void TabViewDeliveryTime_TabItemTapped(object sender, TabItemTappedEventArgs e)
        {
            if (e.TabItem.Title != TabItemMore.Title)
            {
                return;
            }

            await LoadMoreDataInControl();
        }

        private async System.Threading.Tasks.Task LoadMoreDataInControl()
        {
            LblSelectedMoreDate.Text = "";

            AppUtility.GetDialog();

            MyLoading myLoading = new MyLoading();
            myLoading.Show();
            LoginResult result = await App.ServiceManager.GetFreeDaysAsync(_shopId);
            myLoading?.Dismiss();

            // Clears slots left from an earlier date before the new result is used. Mores is null
            // before the first load, hence the null check.
            Mores?.Clear();

            if (result.Result)
            {
                List<FreeDay> times = JsonConvert.DeserializeObject<List<FreeDay>>(result.ErrorList);
                if (times.Count > 0)
                {
                    // Each free day becomes an entry whose Id is the day's Count and whose Name
                    // joins the weekday name and the Persian date with " - ".
                    MultiSelectListPopup popup = new MultiSelectListPopup(
                        times.Select(x => new MultiSelectModel
                        {
                            Id = x.Count,
                            Name = DateTimes.GetDayOfWeekName(x.Start) + " - " + x.PersianDate
                        }).ToList(), "انتخاب تاریخ سفارش", false);

                    popup.SelectCompleted += MultiSelectListPopup_SelectCompleted;
                    await PopupNavigation.Instance.PushAsync(popup, true);
                }
                else
                {
                    // With no free days, the picker holds a single placeholder slot whose Az is
                    // DateTime.MinValue. If the user confirms it, that placeholder is passed to
                    // ButtonOkClicked.
                    var lstTimes = new List<TimesList>()
                    {
                        new TimesList()
                        {
                            Az = DateTime.MinValue,
                            Title = "ظرفیت پذیرش این مرکز تکمیل است"
                        }
                    };
                    Mores = new ObservableCollection<TimesList>(lstTimes);
                    PickerMore.ItemsSource = Mores;
                    return;
                }
            }
            else
            {
                // Service failure: the picker shows a single placeholder slot, also with Az set to
                // MinValue.
                var lstTimes = new List<TimesList>()
                {
                    new TimesList()
                    {
                        Az = DateTime.MinValue,
                        Title = "خطا"
                    }
                };
                Mores = new ObservableCollection<TimesList>(lstTimes);
                PickerMore.ItemsSource = Mores;
                return;
            }

            // Reached only after the date popup has been pushed. The "-" placeholder stays until a
            // date is chosen and InitMore replaces it.
            var lstTimes2 = new List<TimesList>()
            {
                new TimesList()
                {
                    Az = DateTime.MinValue,
                    Title = "-"
                }
            };
            Mores = new ObservableCollection<TimesList>(lstTimes2);
            PickerMore.ItemsSource = Mores;
        }
    }
}
