/*
 * Lists the cities of one state, filters them case-insensitively as the user types, and sends the
 * tapped city through MessagingCenter before closing the page. Each text change stores the search
 * bar, installs FilterContacts and refreshes, so the filter reads the latest text.
 */
using System;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectCityPage 
    {
        /// <summary>
        /// Set on each text change; until then FilterContacts passes every item.
        /// </summary>
        private SearchBar _searchBar;

        public SelectCityPage(int selectedStateId)
        {
            InitializeComponent();
            StateCityViewModel viewmodel = new StateCityViewModel(selectedStateId);
            ListView1.BindingContext = viewmodel;
        }

        private void OnFilterTextChanged(object sender, TextChangedEventArgs e)
        {

            _searchBar = sender as SearchBar;
            if (ListView1.DataSource == null)
            {
                return;
            }

            // Returns early while the list has no data source yet.
            ListView1.DataSource.Filter = this.FilterContacts;
            ListView1.DataSource.RefreshFilter();
        }

        private bool FilterContacts(object obj)
        {
            if (_searchBar?.Text == null)
                return true;
            var contacts = obj as City;
            if (contacts != null)
                return contacts.Name.ToLower().Contains(_searchBar.Text.ToLower());
            return false;
        }

        private void ListView1_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Listeners under "McCitySelected" receive the city before the page is popped.
            MessagingCenter.Send(this, "McCitySelected", (City)e.ItemData);
            AppUtility.PopPage(this);
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
