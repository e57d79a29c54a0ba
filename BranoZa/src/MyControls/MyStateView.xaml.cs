/*
 * Lists states in a popup and filters them as the user types. The search bar from the latest text
 * change is stored so the filter predicate can read its text. Tapping a state sends it through
 * MessagingCenter as "McStateSelected" and closes the popup the caller passed in.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.PopupLayout;

namespace BranoZa.MyControls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MyStateView : ContentView
	{
		private SearchBar _searchBar;
		private readonly SfPopupLayout _sfPopup;
		
		public MyStateView(SfPopupLayout sfPopup)
		{
			InitializeComponent();
			_sfPopup = sfPopup;
			var vm = new ViewModels.StateCityViewModel();
			ListView1.BindingContext = vm;
		}

		private void OnFilterTextChanged(object sender, TextChangedEventArgs e)
		{
			_searchBar = sender as SearchBar;

			if (ListView1.DataSource == null)
			{
				return;
			}

			// Assigning the predicate and refreshing on each keystroke re-runs FilterContacts over
			// every item.
			ListView1.DataSource.Filter = FilterContacts;
			ListView1.DataSource.RefreshFilter();
		}

		private bool FilterContacts(object obj)
		{
			if (_searchBar?.Text == null)
			{
				return true;
			}
			var s = obj as Models.State;
			// This is a case-insensitive substring match, so the query "Ab" keeps a name "cab".
			// Items that are not State objects are hidden.
			return s != null && s.Name.ToLower().Contains(_searchBar.Text.ToLower());
		}

		private void ListView1_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
		{
			// Subscribers must filter on this view type and message name.
			MessagingCenter.Send(this,"McStateSelected",e.ItemData as Models.State);
			_sfPopup.Dismiss();
		}
	}
}
