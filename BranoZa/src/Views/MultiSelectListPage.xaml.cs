/*
 * Lets the user pick MultiSelectModel items, reports the choice through MessagingCenter under the
 * constructor's key, then pops the page. In single mode, one tap sends a one-item list at once. In
 * multi mode, taps toggle IsSelected and the check button sends every selected item. A search bar
 * narrows the list by name through the list's data-source filter.
 */
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.ViewModels;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MultiSelectListPage
    {
        readonly bool _isMultiSelect;
        private readonly string _messageCenterKey;
        readonly MultiSelectViewModel _multiSelectVm;
        private SearchBar _searchBar;

        public MultiSelectListPage(System.Collections.Generic.List<MultiSelectModel> multiSelects, string pageTitle, string messageCenterKey,
            bool isMultiSelect = false)
        {
            InitializeComponent();
            this._messageCenterKey = messageCenterKey;
            LblTitle.Text = pageTitle;

            _isMultiSelect = isMultiSelect;
            _multiSelectVm = new MultiSelectViewModel(multiSelects);
            BindingContext = _multiSelectVm;

            // Multi mode uses SingleDeselect so a second tap can clear the highlight, while single
            // mode needs no selection since a tap closes the page.
            ListView1.SelectionMode = isMultiSelect ? Syncfusion.ListView.XForms.SelectionMode.SingleDeselect : Syncfusion.ListView.XForms.SelectionMode.None;
            if (!isMultiSelect)
            {
                BtnCheck.IsVisible = false;
            }
        }
        void OnFilterTextChanged(object sender, TextChangedEventArgs e)
        {
            // The bar is stored even when the data source is null, so FilterContacts later reads
            // its current text.
            _searchBar = sender as SearchBar;
            if (ListView1.DataSource == null)
            {
                return;
            }
            ListView1.DataSource.Filter = FilterContacts;
            ListView1.DataSource.RefreshFilter();
        }
        bool FilterContacts(object obj)
        {
            if (_searchBar?.Text == null)
            {
                return true;
            }
            if (!(obj is MultiSelectModel person))
            {
                return false;
            }

            // Case-insensitive substring match, e.g. typing "an" keeps "Ana" and "Stefan".
            return person.Name.ToLower().Contains(_searchBar.Text.ToLower());
        }
        void ListView1_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            var selectedItem = (MultiSelectModel)e.ItemData;
            if (_isMultiSelect)
            {
                // Matched by Id, not by reference, so only the first item with that Id is toggled
                // and an unmatched tap changes nothing.
                var item = _multiSelectVm.MultiSelectCollection.FirstOrDefault(x => x.Id == selectedItem.Id);
                if (item != null)
                {
                    item.IsSelected = !item.IsSelected;
                }
                return;
            }

            var lastItems = new System.Collections.Generic.List<MultiSelectModel> { selectedItem };
            MessagingCenter.Send(this, this._messageCenterKey, lastItems);
            Navigation.PopAsync();
        }
        void BtnCheck_OnClicked(object sender, EventArgs e)
        {
            // Sends an empty list when nothing is selected.
            var lastItems = _multiSelectVm.MultiSelectCollection.Where(x => x.IsSelected).ToList();
            MessagingCenter.Send(this, this._messageCenterKey, lastItems);
            Navigation.PopAsync();
        }
        void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            // Leaves without sending any message, so listeners receive no result.
            AppUtility.PopPage(this);
        }
    }
}
