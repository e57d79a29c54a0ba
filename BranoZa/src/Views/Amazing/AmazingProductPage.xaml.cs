/*
 * Binds the list to an AmazingDetailItemViewModel built from the optional category id and opens
 * the product of a tapped offer.
 */
using System;
using BranoZa.Library;
using BranoZa.Models.Amazing;
using BranoZa.ViewModels.AdvertisingVm;
using BranoZa.Views.Product;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Amazing
{
    /// <summary>
    /// All amazing offers, or those of one category, page by page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AmazingProductPage : ContentPage
    {
        public AmazingProductPage(int? catId = null)
        {
            InitializeComponent();
            LvAmazingProduct.BindingContext = new AmazingDetailItemViewModel(catId);
        }

        private void LvAmazingProduct_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Taps on items of any other type do nothing.
            if (e.ItemData is AmazingProductNewDto product)
            {
                // The push is not awaited, so the handler returns without waiting for the
                // navigation to finish.
                Navigation.PushAsync(new ProductPage(product.ProductId));
            }
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
