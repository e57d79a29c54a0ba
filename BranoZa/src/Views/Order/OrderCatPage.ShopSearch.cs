/*
 * Lists shops for one category id through a GetProVm binding context: it loads them when the page
 * appears, searches again as the user types or presses search, and opens an order page for a
 * tapped shop. Loading and searching run on background tasks, and a search is skipped while the
 * view model reports IsRunning.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BranoZa.ViewModels.OrderVm;
using BranoZa.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BranoZa.Library;
using Xamarin.Essentials;
namespace BranoZa.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderCatPage : ContentPage
    {
        GetProVm getProVm;
        int CatId;
        private List<Shop> shops = new List<Shop>();

        public OrderCatPage(int catId)
        {
            InitializeComponent();
            CatId = catId;

            // The same instance is the BindingContext, so the page shows whatever it loads.
            BindingContext = getProVm = new GetProVm();
        }

        void ListView_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if (e.Item == null) { ListViewLibrary.SelectedItem = null; return; }

            Shop pro = e.Item as Shop;
            // Clearing the selection lets the same row be tapped again.
            ListViewLibrary.SelectedItem = null;

            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PushAsync(new OrderPage(pro.Id));
            });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Task.Run(async () =>
            {
                // An empty filter loads the whole category every time the page appears.
                await getProVm.GetProductByFilter(CatId, "");
            });
        }
        private void ProductsSearchBar_SearchButtonPressed(object sender, EventArgs e)
        {
            if (getProVm.IsRunning) { return; }
            var bar = sender as SearchBar;

            Task.Run(async () =>
            {
                await getProVm.SearchProduct(CatId, bar.Text);
            });
        }
        private void ProductsSearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Keystrokes that arrive during a running search are dropped, so the latest text may
            // never be searched.
            if (getProVm.IsRunning) { return; }
            var bar = sender as SearchBar;
            Task.Run(async () =>
            {
                await getProVm.SearchProduct(CatId, bar.Text);
            });
        }

    }
   
}
