/*
 * Shows product search results for either free text or a category in a Syncfusion list view backed
 * by a ProductViewModel. The constructor builds one filter and hands it to the view model, whose
 * load-completed event updates the total-count label. Tapping a list item or a tagged element
 * opens that product's page, and both the back and clear buttons pop this page.
 */
using System;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.ViewModels;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Product
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductSearchPage
    {
        private readonly AdvancedProductFilter _advancedProductFilter = new AdvancedProductFilter();

        public ProductSearchPage(string searchText, int? catId = null)
        {
            InitializeComponent();
            TxtSearch.Text = searchText;
            // The title filter is set only when no category is given, so passing catId 5 searches
            // by category with an empty title even when searchText is not empty.
            _advancedProductFilter.Title = catId == null ? searchText : "";
            _advancedProductFilter.CatId = catId;
            var vm = new ProductViewModel(new AdvancedSearchProductCallerDto { Filter = _advancedProductFilter, AuthorizeCall = AppUtility.GetAuthorizeCall() });
            vm.LoadDataCompleted += AdvancedSearchProductVm_LoadDataCompleted;
            LvAdvancedSearchProduct.BindingContext = vm;
        }

        private void AdvancedSearchProductVm_LoadDataCompleted(object sender, Models.Paging.PagingResultDto e)
        {
            // The total is formatted with group separators before conversion, so 1234 becomes
            // "1,234" and then goes through ToPersianString.
            LblResultTotalCount.Text = e.TotalCount.ToString("N0").ToPersianString() + " کالا";
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            this.PopPage();
        }

        private void BtnClearSearch_OnClicked(object sender, EventArgs e)
        {
            this.PopPage();
        }

        private void LvAdvancedSearchProduct_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (e.ItemData is AdvancedSearchProductDto selectedItem)
            {
                // The navigation task is not awaited, so this handler returns before the page is
                // pushed.
                Navigation.PushAsync(
                    page: new ProductPage(selectedItem.Id));
            }
        }

        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            // The product id comes from the tapped element's AutomationId, read as an int.
            var productId = sender.GetAutomationId<int>();

            if (!(LvAdvancedSearchProduct.BindingContext is ProductViewModel
                advancedSearchProductViewModel)) return;

            var selectedProduct =
                advancedSearchProductViewModel.ProductCollection.FirstOrDefault(x =>
                    x.Id == productId);

            // An id that is not in the loaded collection is ignored and no page opens.
            if (selectedProduct == null) return;

            this.Navigation.PushAsync(new ProductPage(selectedProduct.Id));
        }
    }
}
