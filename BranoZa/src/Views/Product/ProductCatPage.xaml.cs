/*
 * Shows one product category as a list of subcategories, and fills a content area with a slider
 * and product groups for whichever entry is selected or tapped. The constructor builds a view
 * model from the passed category's id. Once loading reports at least one entry, the first entry is
 * selected. The item handlers call LoadProductCat, which rebuilds the content stack from scratch.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.MyControls;
using BranoZa.MyControls.SliderAndImage;
using BranoZa.ViewModels;
using Syncfusion.ListView.XForms;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Product
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductCatPage : ContentPage
    {
        /// <summary>
        /// Category given at construction; its Title fills the header and its id seeds the view
        /// model.
        /// </summary>
        private readonly ProductCat _productCat;
        public ProductCatPage(ProductCat productCat)
        {
            InitializeComponent();
            _productCat = productCat;
            Init();
        }
        
        private void Init()
        {
            MyLabelTitle.TitleText = _productCat.Title;
            var productCatVm = new ProductCatViewModel(_productCat.id);

            // The handler receives the loaded count; zero or below leaves the list unselected,
            // otherwise the first entry becomes the selection.
            productCatVm.LoadCompleted += (_, i) =>
            {
                if (i <= 0) return;
                var firstItem = productCatVm.ProductCatViewCollection[0];
                LvProductCat.SelectedItem = firstItem;
            };

            // Only the list view gets the view model as its binding context; the rest of the page
            // is set in code.
            LvProductCat.BindingContext = productCatVm;
        }
        
        private async Task LoadProductCat(ProductCat productCat)
        {
            // Any failure, such as a failed service call, is swallowed by the empty catch, so the
            // content area may be left holding only the slider or part of the groups.
            try
            {
                if (productCat == null)
                    return;

                // Clearing first makes each new selection replace the previous content instead of
                // stacking below it.
                SlContent.Children.Clear();
                var myRotatorPro = new MyRotatorPro
                {
                    EnableLooping = false,
                    Margin = new Thickness(5, 5, 5, 5)
                };
                var width = Convert.ToInt32(SlContent.Width);
                myRotatorPro.LoadImage(StaticSliderId.ServiceProductDiscount1, width);
                SlContent.Children.Add(myRotatorPro);

                // Fetches the product subcategories of the chosen category; each result becomes a
                // group box whose view-all click opens a product list for that group's category.
                var productCats = await App.ServiceManager.GetCatAsync(new CatCall { CatId = productCat.id, IsProduct = true });
                if (productCats.Count > 0)
                {
                    var allCatList = productCats.Select(cat => new MyProductGroupBox(cat));
                    foreach (var catView in allCatList)
                    {
                        catView.ViewAllClick += (_, clickedCat) =>
                        {
                            Navigation.PushAsync(new ProductListPage(clickedCat), true);
                        };
                        SlContent.Children.Add(catView);
                    }
                }
                return;
               
            }
            catch
            {
                // ignored
            }
            
        }
        
        protected override void OnAppearing()
        {
            // Runs on every appearance, so coming back from the basket shows the current badge.
            AppUtility.MyProductBasket.ReloadProductBasketBadge(BadgeBtnBasket);
            base.OnAppearing();
        }
        
        private async void BtnShoppingBag_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ProductBasketPage(), true);
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Search.FullSearchPage(AppSearchPart.Products), true);
        }

        private async void LvProductCat_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Items that are not a ProductCat are ignored.
            if (!(e.ItemData is ProductCat productCat))
                return;
            await LoadProductCat(productCat);
        }

        private async void LvProductCat_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (!(e.SelectedItem is ProductCat productCat))
                return;

            await LoadProductCat(productCat);
        }
    }
}
