/*
 * Shows a searchable list of states. Each search-text change installs a case-insensitive name
 * filter on the list's data source and reapplies it. Tapping a state sends it through
 * MessagingCenter under "McStateSelected" and closes the page, while the back button closes it
 * without sending anything.
 */
using System;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;

namespace BranoZa.Views.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectStatePage : ContentPage
	{
        /// <summary>
        /// Set on each text change and read by FilterContacts on every refresh.
        /// </summary>
        SearchBar _searchBar;

        public SelectStatePage()
        {
            InitializeComponent();
        }
        
        private void OnFilterTextChanged(object sender, TextChangedEventArgs e)
        {
            this._searchBar = sender as SearchBar;
            // The data source can be null before the list is bound, so filtering is skipped.
            if (ListView1.DataSource == null)
            {
                return;
            }

            ListView1.DataSource.Filter = FilterContacts;
            ListView1.DataSource.RefreshFilter();
        }

        private bool FilterContacts(object obj)
        {
            // With no search bar or no text yet, every item stays visible.
            if (this._searchBar?.Text == null)
                return true;

            if (obj is Models.State airport)
                return airport.Name.ToLower().Contains(this._searchBar.Text.ToLower());

            // Any item that is not a State is hidden while a filter is active.
            return false;
        }

        private void ListView1_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The message is sent before the pop, while this page is still the sender.
            MessagingCenter.Send(this, "McStateSelected", (BranoZa.Models.State)e.ItemData);
            Library.AppUtility.PopPage(this);
        }
        
        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            Library.AppUtility.PopPage(this);
        }
    }
}
