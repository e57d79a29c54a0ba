/*
 * Lists the cities of one state inside a popup and narrows the list by search text. Each text
 * change stores the search bar and reapplies FilterContacts, which reads that bar's text. Tapping
 * a city broadcasts it through MessagingCenter under "McCitySelected", then dismisses the popup.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BranoZa.Models;
using BranoZa.ViewModels;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.PopupLayout;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCityView
    {
        readonly SfPopupLayout _sfPopup;
        /// <summary>
        /// Kept from the latest text change so FilterContacts can read the current query.
        /// </summary>
        SearchBar _searchBar;

        public MyCityView(SfPopupLayout sfPopup, int selectedStateId)
        {
            InitializeComponent();
            _sfPopup = sfPopup;

            var myContext = new StateCityViewModel(selectedStateId);
            ListView1.BindingContext = myContext;
        }

        void OnFilterTextChanged(object sender, TextChangedEventArgs e)
        {
            _searchBar = sender as SearchBar;
            if (ListView1.DataSource == null) return;
            ListView1.DataSource.Filter = FilterContacts;
            ListView1.DataSource.RefreshFilter();
        }

        bool FilterContacts(object obj)
        {
            // With no search bar or no text, every item stays visible.
            if (_searchBar?.Text == null) return true; // filter no needed.

            if (!(obj is City city)) return false;
            // Case-insensitive substring match, so typing "ber" keeps "Berlin".
            return city.Name.ToLower().Contains(_searchBar.Text.ToLower());
        }

        private void ListView1_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            MessagingCenter.Send(this, "McCitySelected", (City)e.ItemData);
            _sfPopup.Dismiss();
        }
    }
}
