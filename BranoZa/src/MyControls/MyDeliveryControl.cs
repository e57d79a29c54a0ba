/*
 * Builds a popup page from a list of time entries and a shop setting, then relays the page's OK
 * and Cancel events to its own subscribers. The constructor creates and wires the page, and
 * ShowDialog pushes it onto the popup stack.
 */
using BranoZa.Models;
using Rg.Plugins.Popup.Services;

using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    public class MyDeliveryControl
    {
        private MyDeliveryControlPage _page;

        public MyDeliveryControl(List<TimesList> timesLists, ShopSetting shopSetting)
        {
            Init(timesLists, shopSetting);
        }

        private void Init(List<TimesList> timesLists, ShopSetting shopSetting)
        {
            if (timesLists != null)
            {
                // An entry whose Az is DateTime.MinValue is put first in the first list, ahead of
                // the Az-sorted entries.
                var asap = timesLists.FirstOrDefault(x => x.Az == DateTime.MinValue);
                // Entries are grouped by exact Title text, and entries with any other title appear
                // in neither list.
                var toDay = timesLists.Where(x => x.Title == "امروز").OrderBy(x => x.Az).ToList();
                var tomorrow = timesLists.Where(x => x.Title == "فردا").OrderBy(x => x.Az).ToList();
                if (asap != null)
                {
                    toDay.Insert(0, asap);
                }

                // A BookingPeriod of 3 or more sets the flag passed to the page, so 3 gives true
                // and 2 gives false.
                var shopBookingPlan = shopSetting.BookingPeriod >= 3 ? true : false;
                _page = new MyDeliveryControlPage(toDay, tomorrow, shopBookingPlan, shopSetting.ShopId, null);
                _page.ButtonOkClicked += _page_ButtonOkClicked;
                _page.ButtonCancelClicked += _page_ButtonCancelClicked;
            }
        }

        public event EventHandler<TimesList> ButtonOkClicked;

        public event EventHandler ButtonCancelClicked;

        public async void ShowDialog()
        {
            await PopupNavigation.Instance.PushAsync(_page, true);
        }

        private void _page_ButtonCancelClicked(object sender, EventArgs e)
        {
            ButtonCancelClicked?.Invoke(this,e);
        }

        /// <summary>
        /// Re-raises the page's event with this wrapper as sender, so subscribers never see the
        /// page itself.
        /// </summary>
        private void _page_ButtonOkClicked(object sender, TimesList e)
        {
            ButtonOkClicked?.Invoke(this, e);
        }
    }
}
