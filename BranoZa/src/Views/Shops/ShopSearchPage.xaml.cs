/*
 * Shows shop search results. The constructor with parameters fills a filter from the search text,
 * city and optional category, passes it to a view model bound to the list, and updates a count
 * label when loading completes. Tapping a result opens that shop's page, and both buttons close
 * this page.
 */
using BranoZa.Library;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BranoZa.Models.Paging;
using Syncfusion.ListView.XForms;
using BranoZa.Models.ShopSearch;
using BranoZa.ViewModels.ShopVm;

namespace BranoZa.Views.Shops
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ShopSearchPage : ContentPage
    {
        private readonly AdvancedSearchShopsFilter _advancedShopFilter = new AdvancedSearchShopsFilter();
        /// <summary>
        /// Sets no binding context, so the list gets no view model from this constructor.
        /// </summary>
        public ShopSearchPage()
        {
            InitializeComponent();
        }
        private void BtnClearSearch_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        /// <summary>
        /// جسنجوی سریع
        /// Search by text
        /// </summary>
        public ShopSearchPage(string searchText, int cityId, int? catId = null)
        {
            InitializeComponent();
            TxtSearch.Text = searchText;
            // With a category, the title filter is left empty while the search box still shows the
            // text.
            _advancedShopFilter.Title = catId == null ? searchText : "";
            _advancedShopFilter.CatId = catId;
            _advancedShopFilter.CityId = cityId;

            var advancedSearchShopVm = new AdvancedSearchShopViewModel(_advancedShopFilter);
            advancedSearchShopVm.LoadDataCompleted += AdvancedSearchShopVm_LoadDataCompleted;

            LvAdvancedSearchShop.BindingContext = advancedSearchShopVm;

        }

        private void AdvancedSearchShopVm_LoadDataCompleted(object sender, PagingResultDto e)
        {
            // Formats with group separators before the Persian conversion, e.g. 1234 becomes
            // "1,234" first.
            LblResultTotalCount.Text = e.TotalCount.ToString("N0").ToPersianString() + " مورد";
        }

        private void LvAdvancedSearchShop_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Taps on items of any other type are ignored.
            if (e.ItemData is AdvancedSearchShopsDto info)
            {
                Navigation.PushAsync(new ShopPage(info.Id));
            }
        }
    }
}
