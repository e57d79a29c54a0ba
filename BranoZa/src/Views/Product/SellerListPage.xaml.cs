/*
 * Shows the sellers offering one product and lets the user change how many of it go into the
 * basket from each seller. The constructor builds a view model from the call data and the product,
 * binds the list to it, and sets the title from the seller count once loading finishes. Each
 * stepper carries its shop entry's Id in AutomationId; the handlers look that entry up, add or
 * remove the changed amount in the shared basket, then refresh the badge. The bag button opens the
 * basket for logged-in users and otherwise shows the sign-in page modally.
 */
using System;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.MyControls;
using BranoZa.ViewModels.ProductVm;
using BranoZa.Views.SingUpIn;
using Rg.Plugins.Popup.Extensions;
using Syncfusion.XForms.BadgeView;
using Xamarin.Forms;

namespace BranoZa.Views.Product
{
    public partial class SellerListPage : ContentPage
    {
        private readonly ProductMultiSellerViewModel _productMultiSellerVm;
        private readonly ProductShopCall _productShopCall;
        
        public SellerListPage(ProductShopCall productShopCall,Models.Product product)
        {
            InitializeComponent();

            _productShopCall = productShopCall;
            _productMultiSellerVm = new ProductMultiSellerViewModel(productShopCall, product);
            // The count passed by LoadCompleted fills the title, with its digits converted by
            // ToPersianString.
            _productMultiSellerVm.LoadCompleted += (_, i) =>
            {
                LblPageTitle.Text = $"{i} فروشنده".ToPersianString();
            };

            LvProductShopList.BindingContext = _productMultiSellerVm;
        }

        protected override void OnAppearing()
        {
            // Reloading on every appearance keeps the badge in step with basket changes made on
            // other pages.
            AppUtility.MyProductBasket.ReloadProductBasketBadge(BadgeBtnBasket);
            
            base.OnAppearing();
        }

        private void BtnMenuClose_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void MyStepperCount_OnDecreaseCountClicked(object sender, StepperValue e)
        {
            var cntCount = (MyStepper) sender;
            if (cntCount == null)
                return;

            // AutomationId must hold a numeric shop entry Id; a non-numeric value makes
            // Convert.ToInt32 throw.
            var key = Convert.ToInt32(cntCount.AutomationId);
            var productShop = _productMultiSellerVm.ProductShopCollection.FirstOrDefault(x => x.Id == key);

            if (productShop == null)
                return;

            // Math.Abs keeps the removed amount positive whatever sign the stepper reports for a
            // decrease.
            AppUtility.MyProductBasket.RemoveFromProductBasket(productShop.ShopId, _productShopCall.Product, productShop.Items, Math.Abs(e.DiffVal));
            AppUtility.MyProductBasket.ReloadProductBasketBadge(BadgeBtnBasket);
        }

        private void MyStepperCount_OnIncreaseCountClicked(object sender, StepperValue e)
        {
            var cntCount = (MyStepper) sender;
            if (cntCount == null)
                return;

            var key = Convert.ToInt32(cntCount.AutomationId);
            var productShop = _productMultiSellerVm.ProductShopCollection.FirstOrDefault(x => x.Id == key);

            if (productShop == null)
                return;

            AppUtility.MyProductBasket.AddToProductBasket(productShop.ShopId, _productShopCall.Product, productShop.Items, e.DiffVal);
            AppUtility.MyProductBasket.ReloadProductBasketBadge(BadgeBtnBasket);
        }

        private async void BtnShoppingBag_OnClicked(object sender, EventArgs e)
        {
            if (AppUtility.IsUserLogin())
            {
                // The basket is pushed through the main page's navigation after this page is
                // popped, not through this page's own stack.
                AppUtility.PopPage(this);
                await Application.Current.MainPage.Navigation.PushAsync(new ProductBasketPage(), true);
            }
            else
                await Navigation.PushModalAsync(new SingInUpPage(), true);
        }
    }
}
