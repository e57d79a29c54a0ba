/*
 * Shows a titled row of product item views built from a list of amazing-product DTOs, and hides
 * itself when that list is empty. InitData creates the view model and then fills the row through
 * LoadItem. Tapping an item pushes a ProductPage for that product, and tapping the "more" item
 * pushes an AmazingProductPage.
 */
using System;
using System.Collections.Generic;
using BranoZa.Models.Amazing;
using BranoZa.ViewModels.AmazingVm;
using BranoZa.Views.Amazing;
using BranoZa.Views.Product;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls.Amazing
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAmazingControlView : ContentView
    {
        /// <summary>
        /// Stays null until InitData runs, and LoadItem reads it.
        /// </summary>
        AmazingProductViewModel _amazingProductVm;
        public MyAmazingControlView()
        {
            InitializeComponent(); 
        }

        public void InitData(List<AmazingProductNewDto> amazingProductNewDtos, string title, bool showMoreItem)
        {
            // Hiding first means an empty list leaves the control invisible, although the title
            // and view model are still set before the early return.
            IsVisible = false;
            LblTitle.Text = title;
            _amazingProductVm = new AmazingProductViewModel(amazingProductNewDtos);
            if (amazingProductNewDtos.Count <= 0)
                return;
            IsVisible = true;
            LoadItem();
            // The scroll is neither awaited nor animated.
            SlvMaster.ScrollToAsync(LblTitle,ScrollToPosition.MakeVisible  , false);
            MyAmazingMoreItemView1.IsVisible = showMoreItem;
            LblMore.IsVisible = showMoreItem;
        }


        void LoadItem()
        {
            foreach (var item in _amazingProductVm.AmazingProductCollection)
            {
                // Each item view gets a fixed width of 200.
                var myAmazingProduct = new MyAmazingProductView
                {
                    AmazingProduct = item,
                    WidthRequest = 200,
                    
                };
                myAmazingProduct.Tapped += MyAmazingProductViewOnTapped;
                
                SklItem.Children.Add(myAmazingProduct);
            }
        }

        private void MyAmazingProductViewOnTapped(object sender, AmazingProductNewDto e)
        {
            // The tapped item's DTO comes through the event, and its ProductId selects the product
            // page.
            Navigation.PushAsync(new ProductPage(e.ProductId));
        }
        
        private void MyAmazingMoreItemView_OnTapped(object sender , EventArgs e)
        {
            Navigation.PushAsync(new AmazingProductPage());
        }

    }
}
