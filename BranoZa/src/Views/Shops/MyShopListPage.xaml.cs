/*
 * Lists the signed-in user's shops and lets them pick one to edit or start adding a new one. Shops
 * are fetched each time the page appears, and their count decides whether the list or the no-data
 * panel is shown. Tapping a shop opens a map in selection mode at the shop's coordinates, and the
 * location chosen there opens the edit page for that shop.
 */
using BranoZa.Library;
using Mapsui.UI.Forms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Shops
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyShopListPage : ContentPage
    {
        public MyShopListPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads on every appearance, so a shop edited on the pages above shows its changes.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            LoadShopData();
        }


        /// <summary>
        /// Runs as async void from OnAppearing, so the page is shown before the shops arrive and
        /// any exception here is not caught by the caller.
        /// </summary>
        private async void LoadShopData()
        {
            var authorizeModel = AppUtility.GetAuthorizeCall();
            var shops = await App.ServiceManager.GetMyShopsAsync(authorizeModel);
            // A null result closes this modal page instead of showing the empty panel.
            if (shops != null)
            {
                // An empty list leaves ItemsSource untouched, but the list is hidden anyway by the
                // call below.
                if (shops.Count > 0)
                {
                    var data = new ObservableCollection<Models.Shop>(shops);
                    LvShopList.ItemsSource = data;
                }
                MyShopsVm_LoadCompleted(this, shops.Count);
            }
            else
            {
                await this.Navigation.PopModalAsync();
            }
        }


        /// <summary>
        /// The count decides visibility: 3 shows the list, while 0 hides it and shows SklNoData.
        /// </summary>
        private void MyShopsVm_LoadCompleted(object sender, int e)
        {
            if (e > 0)
            {
                LvShopList.IsVisible = true;
                SklNoData.IsVisible = false;
            }
            else
            {
                LvShopList.IsVisible = false;
                SklNoData.IsVisible = true;
            }
        }

        private void LvShopList_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (e.ItemData == null) return;
            var shop = (Models.Shop)e.ItemData;


            // A missing Lat or Long becomes 0 through GetValueOrDefault, so the map then starts at
            // that coordinate.
            var mapPage = new MapPage(MapViewMode.SelectionMode, new Position(shop.Lat.GetValueOrDefault(), shop.Long.GetValueOrDefault()), "اینجا");
            // Each tap builds a new map page with its own handler, so the edit page always gets
            // the position picked for this shop.
            mapPage.LocationSelected += (_, position) => this.Navigation.PushModalAsync(new Edit.EditMyShopPage(shop, position)); 
            Navigation.PushModalAsync(mapPage);
        }

        private void BtnAddShop_OnClicked(object sender, EventArgs e)
        {
           
            Navigation.PopModalAsync();
            // The push goes through the main page's navigation rather than this page, which is
            // being popped.
            Application.Current.MainPage.Navigation.PushModalAsync(new AgreementSrPage());
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
           AppUtility.PopPage(this);
        }
    }
}
