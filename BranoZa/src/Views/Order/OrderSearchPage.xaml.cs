/*
 * Shows order search results for a given text, city and optional category. The parameterized
 * constructor fills the page's filter, passes it to a view model bound to the list, and subscribes
 * to that view model's load-completed event to show the total count. Tapping a result opens that
 * order's product list, and both buttons pop this page.
 */
using BranoZa.Library;
using BranoZa.Models.OrderSearch;
using BranoZa.ViewModels.OrderVm;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderSearchPage : ContentPage
    {
        private readonly AdvancedSearchOrdersFilter _advancedOrderFilter = new AdvancedSearchOrdersFilter();

        public OrderSearchPage()
        {
            InitializeComponent();
        }

        private void BtnClearSearch_OnClicked(object sender, System.EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void BtnPageBack_OnClicked(object sender, System.EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        public OrderSearchPage(string searchText, int cityId, int? catId = null)
        {
            InitializeComponent();
            TxtSearch.Text = searchText;
            // With a category id, the title filter is left empty, so only category and city narrow
            // the results while the search box still shows the text.
            _advancedOrderFilter.Title = catId == null ? searchText : "";
            _advancedOrderFilter.CatId = catId;
            _advancedOrderFilter.CityId = cityId;
            var advancedSearchOrderVm = new AdvancedSearchOrderViewModel(_advancedOrderFilter);
            // Only this constructor binds the list and wires the count label; the parameterless
            // one leaves both unset.
            advancedSearchOrderVm.LoadDataCompleted += AdvancedSearchOrderVm_LoadDataCompleted;
            LvAdvancedSearchOrder.BindingContext = advancedSearchOrderVm;
        }

        private void AdvancedSearchOrderVm_LoadDataCompleted(object sender, Models.Paging.PagingResultDto e)
        {
            // The "N0" format adds group separators under the current culture (for example, 12345
            // becomes "12,345") before ToPersianString is applied.
            LblResultTotalCount.Text = e.TotalCount.ToString("N0").ToPersianString() + " مورد";
        }

        private void LvAdvancedSearchOrder_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Tapped items that are not AdvancedSearchOrdersDto are ignored.
            if (e.ItemData is AdvancedSearchOrdersDto item)
            {
                Navigation.PushAsync(new OrderProductListPage(item.Id));
            }
        }
    }
}
