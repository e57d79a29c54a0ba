/*
 * Shows a list of products, either for one product category or for a search request passed in by
 * the caller. Both constructors set a single search request and then call LoadData, which binds a
 * new ProductViewModel built from that request to the list. Choosing a sort in the popup changes
 * the sort on that same request and calls LoadData again. Tapping an item opens its product page,
 * and the other handlers open the basket, open the full product search, or go back.
 */
using System;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.MyModels;
using BranoZa.MyControls.Popup;
using BranoZa.ViewModels;
using BranoZa.Views.Search;
using Rg.Plugins.Popup.Services;
using Syncfusion.ListView.XForms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Product
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductListPage
    {
        /// <summary>
        /// The search request used by every LoadData call. The field is readonly, but the sort
        /// handler still changes its ProductSort in place.
        /// </summary>
        private readonly AdvancedSearchProductCallerDto _advancedSearchProductCallerDto;

        public ProductListPage(ProductCat productCat)
        {
            InitializeComponent();
            MyLabelTitle.TitleText = productCat.Title;
            // A category listing filters only by the category id and starts sorted newest first.
            _advancedSearchProductCallerDto = new AdvancedSearchProductCallerDto
            {
                Filter = new AdvancedProductFilter
                {
                    CatId = productCat.id
                },
                ProductSort = AdvancedProductSort.Newest
            };
            LoadData();
        }

        public ProductListPage(AdvancedSearchProductCallerDto productSearch)
        {
            InitializeComponent();
            MyLabelTitle.TitleText = productSearch.PageTitle;
            // Later sort choices are written into this caller-supplied object.
            _advancedSearchProductCallerDto = productSearch;
            LoadData();
        }

        private void LoadData()
        {
            // Each call replaces the list's binding context with a new view model, and this is how
            // a changed sort reaches the list.
            var mySearchProductViewModel = new ProductViewModel(_advancedSearchProductCallerDto);
            LvProductList.BindingContext = mySearchProductViewModel;
        }

        private void LvProductList_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Items that are not AdvancedSearchProductDto are ignored.
            if (e.ItemData is AdvancedSearchProductDto product)
            {
                Navigation.PushAsync(new ProductPage(product.Id), true);
            }
        }

        protected override void OnAppearing()
        {
            // Refreshed on every appearance, so the badge reflects basket changes made on other
            // pages.
            AppUtility.MyProductBasket.ReloadProductBasketBadge(BadgeBtnBasket);
            base.OnAppearing();
        }

        private async void BtnShoppingBag_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ProductBasketPage(), true);
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            Navigation.PopAsync(true);
        }

        private async void TapSearchProduct_OnTapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new FullSearchPage(AppSearchPart.Products), true);
        }

        private void TapLblFilter_OnTapped(object sender, EventArgs e)
        {
            LoadProductSortPopup();
        }

        private void BtnFilter_OnClicked(object sender, EventArgs e)
        {
            LoadProductSortPopup();
        }

        private async void LoadProductSortPopup()
        {
            var popup = new MyProductSortPopup();
            popup.SelectCompleted += MyProductSortPopupOnSelectCompleted;
            await PopupNavigation.Instance.PushAsync(popup, true);
        }

        private void MyProductSortPopupOnSelectCompleted(object sender, MyEnumModel<AdvancedProductSort> e)
        {
            // The sort is set before LoadData so the rebuilt view model uses it.
            _advancedSearchProductCallerDto.ProductSort = e.MyEnum;
            LblSortTitle.Text = e.MyEnumDescription;
            LoadData();
        }
    }
}
