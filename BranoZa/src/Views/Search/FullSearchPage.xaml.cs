/*
 * A four-tab search page for products, orders, shops and news: it asks the service for hint lists
 * for the selected tab and sends taps or the search button to the matching result or detail page.
 * The constructor sets the user's city and then picks the starting tab. Tab switches, text changes
 * longer than two trimmed characters, city changes and history deletions all go through LoadHint,
 * which dispatches by the selected tab. Each tab's hint loader calls its service method,
 * deserializes ReturnData and fills four lists. The order and shop paths share _selectedCity;
 * while it is null, their searches open a city picker popup instead.
 */
using System;
using System.Collections.Generic;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.NewsSearch;
using BranoZa.Models.OrderSearch;
using BranoZa.Models.ShopSearch;
using BranoZa.MyControls;
using BranoZa.Views.News;
using BranoZa.Views.Order;
using BranoZa.Views.Product;
using BranoZa.Views.Shops;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.PopupLayout;
using Syncfusion.XForms.TabView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;
using SelectionChangedEventArgs = Syncfusion.XForms.TabView.SelectionChangedEventArgs;

namespace BranoZa.Views.Search
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FullSearchPage : ContentPage
	{
		/// <summary>
		/// City shared by the order and shop tabs. It stays null for guests until the picker's OK
		/// sets it. The order and shop category tap handlers read its id directly.
		/// </summary>
		City _selectedCity;

		public FullSearchPage(AppSearchPart appSearchPart)
		{
			InitializeComponent();
			// The city is set before a tab is chosen, because the city buttons and order hint
			// loading read _selectedCity.
			LoadUserCity();

			SetSearchPart(appSearchPart);
		}

		private void LoadUserCity()
		{
			// Guests keep a null city, and the city buttons keep their markup text.
			if (!AppUtility.IsUserLogin())
				return;

			_selectedCity = AppUtility.MyUser.City;
			// Both city buttons show the same city, or the fixed placeholder label when the user
			// has none.
			BtnStateCity.Text = _selectedCity != null ? _selectedCity.Name : "انتخاب";
			BtnStateCityOrder.Text = _selectedCity != null ? _selectedCity.Name : "انتخاب";
		}

		private void SetSearchPart(AppSearchPart appSearchPart)
		{
			// Maps the requested part to tab index 0 to 3. Any other enum value throws.
			switch (appSearchPart)
			{
				case AppSearchPart.Products:
					SearchTabView.SelectedIndex = 0;
					// Only the products case loads hints here, using whatever text is in the box,
					// which may be empty.
					LoadHintProduct(TxtSearch.Text);
					TxtSearch.Focus();
					break;
				case AppSearchPart.Orders:
					SearchTabView.SelectedIndex = 1;
					break;
				case AppSearchPart.Shops:
					SearchTabView.SelectedIndex = 2;
					break;
				case AppSearchPart.News:
					SearchTabView.SelectedIndex = 3;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(appSearchPart), appSearchPart, null);
			}
		}

		protected override void OnAppearing()
		{
			// Focus is requested each time the page appears, not only on first load.
			TxtSearch.Focus();
		}

		/// <summary>
		/// Only one tab is selected at a time, so the first match wins.
		/// </summary>
		private void LoadHint(string text)
		{
			if (TabItemNews.IsSelected)
			{
				LoadHintNews(text);
				return;
			}
			if (TabItemProduct.IsSelected)
			{
				LoadHintProduct(text);
				return;
			}
			if (TabItemOrders.IsSelected)
			{
				LoadHintOrder(text);
				return;
			}
			if (TabItemShops.IsSelected)
			{
				LoadHintShop(text);
				return;
			}
		}

		private void SearchTabView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Reloads hints for the newly selected tab, keeping the text already typed.
			LoadHint(TxtSearch.Text);
		}

		private void BtnPageBack_OnClicked(object sender, EventArgs e)
		{
			AppUtility.PopPage(this);
		}

		private void BtnSearch_OnClicked(object sender, EventArgs e)
		{
			// Checks tabs in the same order as LoadHint. Each branch passes the raw box text, and
			// the open methods ignore blank text.
			if (TabItemNews.IsSelected)
			{
				OpenAdvancedSearchCafeNews(TxtSearch.Text);
				return;
			}
			if (TabItemProduct.IsSelected)
			{
				OpenAdvancedSearchProduct(TxtSearch.Text);
				return;
			}
			if (TabItemOrders.IsSelected)
			{
				OpenAdvancedSearchOrder(TxtSearch.Text);
				return;
			}
			if (TabItemShops.IsSelected)
			{
				OpenAdvancedSearchShops(TxtSearch.Text);
			}
		}

		private void BtnClearSearch_OnClicked(object sender, EventArgs e)
		{
			// Clearing fires TextChanged, but the empty text fails the length test, so the current
			// hint lists stay as they are.
			TxtSearch.Text = string.Empty;
		}

		private void TxtSearch_OnTextChanged(object sender, TextChangedEventArgs e)
		{
			// Counts only trimmed characters: "ab " has length 2 and loads nothing, while "abc"
			// has length 3 and loads hints. The untrimmed text is what gets sent.
			if (TxtSearch.Text.Trim().Length > 2)
				LoadHint(TxtSearch.Text);
		}

		/// <summary>
		/// Called after either city picker's OK. It updates both tab buttons and reloads hints, so
		/// order hints follow the new city.
		/// </summary>
		private void SetCityButton()
		{
			BtnStateCity.Text = _selectedCity != null ? _selectedCity.Name : "انتخاب";
			BtnStateCityOrder.Text = _selectedCity != null ? _selectedCity.Name : "انتخاب";
			LoadHint(TxtSearch.Text);
		}

		#region 2.Product

		/// <summary>
		/// On a null or failed result it returns early, leaving the previous lists and visibility
		/// unchanged.
		/// </summary>
		private async void LoadHintProduct(string text = "")
		{
			var authorizeCall = AppUtility.GetAuthorizeCall();
			var searchProductHintCaller = new SearchProductHintCallerDto
			{
				AuthorizeCall = authorizeCall,
				Text = text
			};
			var keyValueResult = await App.ServiceManager.GetProductSearchHintAsync(searchProductHintCaller);
			if (keyValueResult == null || !keyValueResult.Status)
				return;
			// ReturnData is converted to a string and parsed as JSON into the hint model.
			var result = AppUtility.Deserialize<ProductSearchHintDto>(keyValueResult.ReturnData.ToString());
			LoadSimilarItemProduct(result);
			LoadRecentlySearchProduct(result);
			LoadMostSearchProduct(result);
			LoadProductCat(result);
			// Focus returns to the box after the lists refresh, since the service call can take a
			// while.
			TxtSearch.Focus();
		}

		private void LoadProductCat(ProductSearchHintDto productSearchHint)
		{
			// Visibility is driven by Count, so an empty category list hides the list itself.
			LvSearchProductCat.IsVisible = productSearchHint.SearchProductCats.Count > 0;
			LvSearchProductCat.ItemsSource = productSearchHint.SearchProductCats;
		}

		private void LoadMostSearchProduct(ProductSearchHintDto productSearchHint)
		{
			// A null MostSearch makes the comparison false, which hides the whole section. An
			// empty list is bound, so the list never gets a null source.
			SklMostSearchProduct.IsVisible = productSearchHint.MostSearch?.Count > 0;
			LvMostSearchProduct.ItemsSource = productSearchHint.MostSearch ?? new List<string>();
		}

		private void LoadRecentlySearchProduct(ProductSearchHintDto productSearchHint)
		{
			// Same null handling as the most-searched section, applied to the user's recent
			// searches.
			SklRecentlySearchProduct.IsVisible = productSearchHint.NewYourSearch?.Count > 0;
			LvRecentlySearchProduct.ItemsSource = productSearchHint.NewYourSearch ?? new List<string>();
		}

		private void LvSimilarItemProduct_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			if (e.ItemData is SearchProductHintItemDto item)
				Navigation.PushAsync(new ProductPage(item.Id));
		}

		private void LoadSimilarItemProduct(ProductSearchHintDto productSearchHint)
		{
			LvSimilarItemProduct.IsVisible = productSearchHint.SearchProductItems.Count > 0;
			LvSimilarItemProduct.ItemsSource = productSearchHint.SearchProductItems;
		}

		/// <summary>
		/// Deletes search history on the server, then reloads through LoadHint, so the refresh
		/// follows whichever tab is selected at that moment.
		/// </summary>
		private async void BtnDelRecentlySearchProduct_OnClicked(object sender, EventArgs e)
		{
			var authorizeCall = AppUtility.GetAuthorizeCall();
			var keyValueResult = await App.ServiceManager.DeleteProductSearchHintAsync(authorizeCall);
			if (keyValueResult == null || !keyValueResult.Status)
				return;
			LoadHint(TxtSearch.Text);
		}

		private void LvSearchProductCat_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			if (e.ItemData is SearchProductHintCatDto item)
				Navigation.PushAsync(new ProductSearchPage(item.Title, item.Id));
		}

		private void LvRecentlySearchProduct_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			// A recent search string runs the same search as typing it and pressing search.
			if (e.ItemData is string item)
				OpenAdvancedSearchProduct(item);
		}

		private void OpenAdvancedSearchProduct(string searchText, int? catId = null)
		{
			// Blank or whitespace-only text opens nothing.
			if (!string.IsNullOrWhiteSpace(searchText))
				Navigation.PushAsync(new ProductSearchPage(searchText, catId));
		}

		private void LvMostSearchProduct_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			if (e.ItemData is string item)
				OpenAdvancedSearchProduct(item);
		}

		#endregion

		#region 3.Order

		private void BtnSelectLocationOrder_OnClicked(object sender, EventArgs e)
		{
			// Popup slides in from the bottom and sizes to its content height. With StaysOpen set,
			// it closes through OK, cancel or its close button.
			var popupLayout = new SfPopupLayout
			{
				PopupView =
				{
					AnimationMode = AnimationMode.SlideOnBottom,
					AutoSizeMode = AutoSizeMode.Height,
					ShowFooter = false,
					ShowHeader = false,
					ShowCloseButton = true,
					IsFullScreen = false,
				},
				StaysOpen = true,
				IsOpen = true
			};
			// The picker opens with the current city preselected. OK stores the chosen city,
			// refreshes the buttons and hints through SetCityButton, then closes the popup.
			var linear = new DataTemplate(() =>
			{
				var layout = new StackLayout();
				var page = new MyStateCity(_selectedCity);
				page.ButtonOkClicked += (_, city) =>
				{
					_selectedCity = city;
					SetCityButton();
					popupLayout.Dismiss();
				};
				// Cancel closes the popup and leaves _selectedCity unchanged.
				page.ButtonCancelClicked += (a, b) => { popupLayout.Dismiss(); };
				layout.Children.Add(page);
				return layout;
			});
			popupLayout.PopupView.ContentTemplate = linear;
			popupLayout.Show();
		}

		private void LvSearchOrdersCat_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			if (e.ItemData is SearchOrderHintCatDto item)
				Navigation.PushAsync(new OrderSearchPage(item.Title, _selectedCity.id, item.Id));
		}

		private void OpenAdvancedSearchOrder(string searchText, int? catId = null)
		{
			// Without a city, the picker opens instead. The search is not repeated after a city is
			// picked; only the hints reload.
			if (_selectedCity == null)
			{
				BtnSelectLocationOrder_OnClicked(null, null);
				return;
			}

			if (!string.IsNullOrWhiteSpace(searchText))
				Navigation.PushAsync(new OrderSearchPage(searchText, _selectedCity.id, catId));
		}

		private void LvSimilarItemOrder_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			if (e.ItemData is SearchOrderHintItemDto item)
				Navigation.PushAsync(new OrderProductListPage(item.ShopId));
		}

		private async void LoadHintOrder(string text = "")
		{
			// The city guard also applies here, so on the orders tab each qualifying text change
			// or tab switch opens the picker until a city is set.
			if (_selectedCity == null)
			{
				BtnSelectLocationOrder_OnClicked(null, null);
				return;
			}
			var authorizeCall = AppUtility.GetAuthorizeCall();
			var searchOrderHintCaller = new SearchOrderHintCallerDto
			{
				AuthorizeCall = authorizeCall,
				Text = text,
				CityId = _selectedCity.id
			};
			var keyValueResult = await App.ServiceManager.GetOrderSearchHintAsync(searchOrderHintCaller);
			if (keyValueResult == null || !keyValueResult.Status)
				return;
			// Same parsing and refresh sequence as product hints, using the order hint model.
			var result = AppUtility.Deserialize<OrderSearchHintDto>(keyValueResult.ReturnData.ToString());
			LoadSimilarItemOrder(result);
			LoadRecentlySearchOrder(result);
			LoadMostSearchOrder(result);
			LoadOrderCat(result);
			TxtSearch.Focus();
		}

		private void LoadOrderCat(OrderSearchHintDto newsSearchHint)
		{
			LvSearchOrderCat.IsVisible = newsSearchHint.SearchOrderCats.Count > 0;
			LvSearchOrderCat.ItemsSource = newsSearchHint.SearchOrderCats;
		}

		private void LoadMostSearchOrder(OrderSearchHintDto newsSearchHint)
		{
			SklMostSearchOrder.IsVisible = newsSearchHint.MostSearch?.Count > 0;
			LvMostSearchOrder.ItemsSource = newsSearchHint.MostSearch ?? new List<string>();
		}

		private void LoadRecentlySearchOrder(OrderSearchHintDto newsSearchHint)
		{
			SklRecentlySearchOrder.IsVisible = newsSearchHint.NewYourSearch?.Count > 0;
			LvRecentlySearchOrder.ItemsSource = newsSearchHint.NewYourSearch ?? new List<string>();
		}

		private void LoadSimilarItemOrder(OrderSearchHintDto newsSearchHint)
		{
			LvSimilarItemOrder.IsVisible = newsSearchHint.SearchOrderItems.Count > 0;
			LvSimilarItemOrder.ItemsSource = newsSearchHint.SearchOrderItems;
		}

		private async void BtnDelRecentlySearchOrder_OnClicked(object sender, EventArgs e)
		{
			var authorizeCall = AppUtility.GetAuthorizeCall();
			// Clears order search history on the server, then reloads hints for the current tab.
			var keyValueResult = await App.ServiceManager.DeleteOrderSearchHintAsync(authorizeCall);
			if (keyValueResult == null || !keyValueResult.Status)
				return;
			LoadHint(TxtSearch.Text);
		}

		private void LvRecentlySearchOrder_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			// Recent and most-searched strings go through the same city check as the search
			// button.
			if (e.ItemData is string item)
				OpenAdvancedSearchOrder(item);
		}

		private void LvMostSearchOrder_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			if (e.ItemData is string item)
				OpenAdvancedSearchOrder(item);
		}

		#endregion

		#region 1.News

		private void LvSearchNewsCat_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			// News category search needs no city, unlike orders and shops.
			if (e.ItemData is SearchNewsHintCatDto item)
				Navigation.PushAsync(new NewsSearchPage(item.Title, item.Id));
		}

		private void OpenAdvancedSearchCafeNews(string searchText, int? catId = null)
		{
			// News searches need only non-blank text.
			if (!string.IsNullOrWhiteSpace(searchText))
				Navigation.PushAsync(new NewsSearchPage(searchText, catId));
		}

		private void LvSimilarItemNews_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			// A similar news item opens that article directly by id.
			if (e.ItemData is SearchNewsHintItemDto item)
				Navigation.PushAsync(new NewsPage(item.Id));
		}

		private async void LoadHintNews(string text = "")
		{
			var authorizeCall = AppUtility.GetAuthorizeCall();
			var searchNewsHintCaller = new SearchNewsHintCallerDto
			{
				AuthorizeCall = authorizeCall,
				Text = text
			};
			// No city filter is sent for news hints.
			var keyValueResult = await App.ServiceManager.GetNewsSearchHintAsync(searchNewsHintCaller);
			if (keyValueResult == null || !keyValueResult.Status)
				return;
			var result = AppUtility.Deserialize<NewsSearchHintDto>(keyValueResult.ReturnData.ToString());
			LoadSimilarItemNews(result);
			LoadRecentlySearchNews(result);
			LoadMostSearchNews(result);
			LoadNewsCat(result);
			TxtSearch.Focus();
		}

		private void LoadNewsCat(NewsSearchHintDto newsSearchHint)
		{
			LvSearchNewsCat.IsVisible = newsSearchHint.SearchNewsCats.Count > 0;
			LvSearchNewsCat.ItemsSource = newsSearchHint.SearchNewsCats;
		}

		private void LoadMostSearchNews(NewsSearchHintDto newsSearchHint)
		{
			SklMostSearchNews.IsVisible = newsSearchHint.MostSearch?.Count > 0;
			LvMostSearchNews.ItemsSource = newsSearchHint.MostSearch ?? new List<string>();
		}

		private void LoadRecentlySearchNews(NewsSearchHintDto newsSearchHint)
		{
			SklRecentlySearchNews.IsVisible = newsSearchHint.NewYourSearch?.Count > 0;
			LvRecentlySearchNews.ItemsSource = newsSearchHint.NewYourSearch ?? new List<string>();
		}

		private void LoadSimilarItemNews(NewsSearchHintDto newsSearchHint)
		{
			LvSimilarItemNews.IsVisible = newsSearchHint.SearchNewsItems.Count > 0;
			LvSimilarItemNews.ItemsSource = newsSearchHint.SearchNewsItems;
		}

		private async void BtnDelRecentlySearchNews_OnClicked(object sender, EventArgs e)
		{
			var authorizeCall = AppUtility.GetAuthorizeCall();
			// Clears news search history on the server, then reloads hints for the current tab.
			var keyValueResult = await App.ServiceManager.DeleteNewsSearchHintAsync(authorizeCall);
			if (keyValueResult == null || !keyValueResult.Status)
				return;
			LoadHint(TxtSearch.Text);
		}

		private void LvRecentlySearchNews_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			// Recent and popular news strings open the news search page directly.
			if (e.ItemData is string item)
				OpenAdvancedSearchCafeNews(item);
		}

		private void LvMostSearchNews_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			if (e.ItemData is string item)
				OpenAdvancedSearchCafeNews(item);
		}

		#endregion

		#region 4.Shops

		/// <summary>
		/// Same popup as the order picker. Both write the shared _selectedCity, so a choice made on
		/// either tab applies to both.
		/// </summary>
		private void BtnSelectLocation_OnClicked(object sender, EventArgs e)
		{
			var popupLayout = new SfPopupLayout
			{
				PopupView =
				{
					AnimationMode = AnimationMode.SlideOnBottom,
					AutoSizeMode = AutoSizeMode.Height,
					ShowFooter = false,
					ShowHeader = false,
					ShowCloseButton = true,
					IsFullScreen = false,
				},
				StaysOpen = true,
				IsOpen = true
			};
			var linear = new DataTemplate(() =>
			{
				var layout = new StackLayout();
				var page = new MyStateCity(_selectedCity);
				page.ButtonOkClicked += (_, city) =>
				{
					_selectedCity = city;
					SetCityButton();
					popupLayout.Dismiss();
				};
				page.ButtonCancelClicked += (a, b) => { popupLayout.Dismiss(); };
				layout.Children.Add(page);
				return layout;
			});
			popupLayout.PopupView.ContentTemplate = linear;
			popupLayout.Show();
		}

		private void LvSearchShopsCat_OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			if (e.ItemData is SearchShopHintCatDto item)
				Navigation.PushAsync(new ShopSearchPage(item.Title, _selectedCity.id, item.Id));
		}

		private void OpenAdvancedSearchShops(string searchText, int? catId = null)
		{
			// Shop searches need a city; without one, the shop tab's picker opens instead.
			if (_selectedCity == null)
			{
				BtnSelectLocation_OnClicked(null, null);
				return;
			}

			// Whitespace text does nothing even after a city has been chosen.
			if (!string.IsNullOrWhiteSpace(searchText))
				Navigation.PushAsync(new ShopSearchPage(searchText, _selectedCity.id, catId));
		}

		#endregion
	}
}
