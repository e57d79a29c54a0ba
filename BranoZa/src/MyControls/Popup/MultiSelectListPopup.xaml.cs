/*
 * Shows a searchable popup list of MultiSelectModel items and reports the user's choice through
 * SelectCompleted. The passed list is wrapped in a MultiSelectViewModel that serves as the binding
 * context. In single-select mode, a tap closes the popup and raises the event with a one-item
 * list. In multi-select mode, taps toggle IsSelected on items, and the check button raises the
 * event with every selected item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.ViewModels;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BranoZa.MyControls.Popup
{
    public partial class MultiSelectListPopup
    {
        public event EventHandler<List<MultiSelectModel>> SelectCompleted;
        private readonly bool _isMultiSelect;
        private readonly MultiSelectViewModel _multiSelectVm;
        private SearchBar _searchBar;
        public MultiSelectListPopup(List<MultiSelectModel> multiSelects, string pageTitle, bool isMultiSelect = false)
        {
            InitializeComponent();

            LblTitle.Text = pageTitle;
            _isMultiSelect = isMultiSelect;
            _multiSelectVm = new MultiSelectViewModel(multiSelects);
            BindingContext = _multiSelectVm;
            // SingleDeselect lets a tapped row be deselected again; single-select mode shows no
            // selection because the tap closes the popup.
            ListView1.SelectionMode = isMultiSelect ? Syncfusion.ListView.XForms.SelectionMode.SingleDeselect : Syncfusion.ListView.XForms.SelectionMode.None;
            if (!isMultiSelect)
                BtnCheck.IsVisible = false;
        }


        private void OnFilterTextChanged(object sender, TextChangedEventArgs e)
        {
            // The search bar is kept so FilterContacts can read its current text on each filter
            // refresh.
            _searchBar = sender as SearchBar;
            if (ListView1.DataSource == null)
                return;
            ListView1.DataSource.Filter = FilterContacts;
            ListView1.DataSource.RefreshFilter();
        }

        private bool FilterContacts(object obj)
        {
            // With no search bar or null text, every item passes the filter.
            if (_searchBar?.Text == null)
                return true;

            var contact = obj as MultiSelectModel;

            // Case-insensitive substring match on Name, so "an" matches "Ana"; items that are not
            // MultiSelectModel are excluded.
            return contact != null && contact.Name.ToLower().Contains(_searchBar.Text.ToLower());
        }

        private void ListView1_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            var selectedItem = (MultiSelectModel)e.ItemData;

            if (_isMultiSelect)
            {
                // Matching by Id in the view model's collection toggles the item that
                // BtnCheck_OnClicked later reads.
                var question = _multiSelectVm.MultiSelectCollection
                    .FirstOrDefault(x => x.Id == selectedItem.Id);

                if (question != null)
                    question.IsSelected = !question.IsSelected;
            }
            else
            {
                var result = new List<MultiSelectModel>
                {
                    selectedItem
                };

                PopupNavigation.Instance.PopAsync();
                SelectCompleted?.Invoke(this, result);
            }
        }


        private void BtnCheck_OnClicked(object sender, EventArgs e)
        {
            // If nothing was toggled, an empty list is sent.
            var result = _multiSelectVm.MultiSelectCollection.Where(x => x.IsSelected).ToList();

            SelectCompleted?.Invoke(this, result);
            Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
        }
    }
}
