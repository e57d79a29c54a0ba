/*
 * Fills the shop-search hint panels for the selected city and routes taps on those hints.
 * LoadHintShop needs a selected city; without one it opens location selection instead. Otherwise
 * it requests hints, parses them into one ShopSearchHintDto and passes that object to four
 * loaders, each of which binds one list and sets its visibility. Tapping a recent or most-searched
 * text opens advanced shop search, tapping a similar item opens that shop's page, and deleting
 * recent searches calls LoadHint with the current search text.
 */
using System;
using System.Collections.Generic;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.ShopSearch;
using BranoZa.MyControls;

namespace BranoZa.Views.Search
{
	public partial class FullSearchPage
    {
        private async void LoadHintShop(string text = "")
        {
            // With no city there is no CityId to send, so nothing is fetched until a location is
            // chosen.
            if (_selectedCity == null)
            {
                BtnSelectLocation_OnClicked(null, null);
                return;
            }

            var authorizeCall = AppUtility.GetAuthorizeCall();
            var shopSearchHintCaller = new SearchShopHintCallerDto
            {
                AuthorizeCall = authorizeCall,
                Text = text,
                CityId = _selectedCity.id
            };
            var result = await App.ServiceManager.GetShopSearchHintAsync(shopSearchHintCaller);
            // A null result or a false Status leaves every panel showing what it had before.
            if (result==null || !result.Status)
                return;
            // ReturnData is turned into a string and parsed into the hint object shared by all
            // four loaders below.
            var shopSearchHint = AppUtility.Deserialize<ShopSearchHintDto>(result.ReturnData.ToString());
            LoadSimilarItemShop(shopSearchHint);
            LoadRecentlySearchShop(shopSearchHint);
            LoadMostSearchShop(shopSearchHint);
            LoadShopCat(shopSearchHint);
            TxtSearch.Focus();
        }

       
        private void LoadShopCat(ShopSearchHintDto shopSearchHint)
        {
            LvSearchShopCat.IsVisible = shopSearchHint.SearchShopCats.Count>0;
            LvSearchShopCat.ItemsSource = shopSearchHint.SearchShopCats;
        }

        private void LoadMostSearchShop(ShopSearchHintDto shopSearchHint)
        {
            // If MostSearch is null, the comparison yields false and the section hides, and an
            // empty list is bound instead of null.
            SklMostSearchShop.IsVisible =  shopSearchHint.MostSearch?.Count > 0;
            LvMostSearchShop.ItemsSource = shopSearchHint.MostSearch??new List<string>();
        }

        private void LoadRecentlySearchShop(ShopSearchHintDto shopSearchHint)
        {
            SklRecentlySearchShop.IsVisible = shopSearchHint.NewYourSearch ?.Count > 0;
            LvRecentlySearchShop.ItemsSource = shopSearchHint.NewYourSearch ??  new List<string>();
        }

        private void LoadSimilarItemShop(ShopSearchHintDto shopSearchHint)
        {
            LvSimilarItemShop.IsVisible = shopSearchHint.SearchShopItems.Count > 0;
            LvSimilarItemShop.ItemsSource = shopSearchHint.SearchShopItems;
        }

        /// <summary>
        /// After the stored hints are deleted, the panels are refreshed from the text still in the
        /// search box.
        /// </summary>
        private async void BtnDelRecentlySearchShop_OnClicked(object sender, EventArgs e)
        {
            var authorizeCall = AppUtility.GetAuthorizeCall();
            var result = await App.ServiceManager.DeleteShopSearchHintAsync(authorizeCall);
            if (result==null || !result.Status)
                return;
            LoadHint(TxtSearch.Text);
        }

        private void LvRecentlySearchShop_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if(e.ItemData is string recent)
                OpenAdvancedSearchShops(recent);
        }
        private void LvMostSearchShop_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (e.ItemData is string recent)
                OpenAdvancedSearchShops(recent);
        }

        private void LvSimilarItemShop_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Similar-item hints carry a shop Id, so they open that shop directly rather than
            // running a text search.
            if (e.ItemData is SearchShopHintItemDto recent)
                Navigation.PushAsync(new Shops.ShopPage(recent.Id));
        }

        /// <summary>
        /// Pressing return in the search box runs the same handler as the search button.
        /// </summary>
        private void TxtSearch_OnCompleted(object sender, EventArgs e)
        {
            BtnSearch_OnClicked(sender, e);
        }

    }
}
