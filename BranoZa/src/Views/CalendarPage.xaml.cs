/*
 * Shows a Persian calendar control in a Xamarin.Forms page; tapping a date raises SelectDate with
 * that date and closes the page, while the back button closes it without raising anything.
 */
using System;
using BranoZa.Library;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XamPersianCalendar;

namespace BranoZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalendarPage : ContentPage
    {
        public CalendarPage()
        {
            InitializeComponent();
        }

        public event EventHandler<DateTime> SelectDate;
        void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
        private void Calendar_OnDateClicked(object sender, DateTimeEventArgs e)
        {
            // The event fires before the page is popped, and is skipped when nobody has
            // subscribed.
            SelectDate?.Invoke(this, e.DateTime);
            AppUtility.PopPage(this);
        }
    }
}
