/*
 * Shows order categories and the shops for the selected category in the selected city. The
 * constructor sets the title, takes the city from the logged-in user (opening the location popup
 * if there is none), then loads categories. The first loaded category is auto-selected and its
 * shops are loaded. `_selectedCat` and `_selectedCity` are shared by the handlers, and every
 * change to either rebuilds the shop list through `LoadShopData`.
 */
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.MyControls;
using BranoZa.ViewModels.OrderVm;
using BranoZa.Views.Search;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.PopupLayout;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderCatPage : ContentPage
    {
        /// <summary>
        /// Set by the first loaded category or by a tap; it must be non-null before `LoadShopData`
        /// runs.
        /// </summary>
        private OrderCat _selectedCat;
        /// <summary>
        /// Stays null for guests and for users without a city, and shops are then searched with a
        /// null city id.
        /// </summary>
        private City _selectedCity;

        public OrderCatPage(OrderCat orderCat)
        {
            InitializeComponent();
            MyLabelTitle.TitleText = orderCat.Title;
            // Runs before category loading, so the profile city is in place for the first shop
            // search.
            CheckUser();
            LoadOrderCat(orderCat.id);
        }

        private void CheckUser()
        {
            if (AppUtility.IsUserLogin())
            {
                _selectedCity = AppUtility.MyUser.City;
                // Copies the user's State onto the city object.
                if (_selectedCity != null)
                    _selectedCity.State = AppUtility.MyUser.State;
                else
                {
                    AppUtility.Toast("برای نمایش اطلاعات لطفا شهر را انتخاب کنید");
                    // Opens the popup at once; its OK handler stores the city and reloads shops.
                    BtnSelectLocation_OnClicked(this, EventArgs.Empty);
                }
            }
            // Also runs for guests, so the button still gets its fallback label.
            LoadCity();
        }

        private void LoadOrderCat(int orderCatId)
        {
            var orderCatVm = new OrderCatViewModel(orderCatId);
            orderCatVm.LoadCompleted += (_, i) =>
            {
                // With no categories (zero or negative count), nothing is selected and no shops
                // load, which avoids indexing an empty collection.
                if (i<=0)
                    return;
                _selectedCat = orderCatVm.OrderCatViewCollection[0];
                // Highlights the auto-selected category so the list matches the shops shown.
                LvOrderCat.SelectedItem = _selectedCat;
                LoadShopData();
            };
            LvOrderCat.BindingContext = orderCatVm;
        }

        private void LoadShopData()
        {
            // A fresh view model replaces the binding context on each category or city change.
            var vm = new ViewModels.SearchOrderShopViewModel(_selectedCat.id,_selectedCity?.id,null);
            LvOrderShops.BindingContext = vm;
        }

        private void LvOrderCat_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (!(e.ItemData is OrderCat cat)) return;
            _selectedCat = cat;
            LoadShopData();
        }

        private void BtnShoppingBag_OnClicked(object sender, EventArgs e)
        {
            
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new FullSearchPage(AppSearchPart.Orders));
        }

        private void LvOrderShops_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (!(e.ItemData is Models.Shop shop)) return;
            Navigation.PushAsync(new OrderProductListPage(shop));

        }


        private void LoadCity()
        {
            // Shows the city name, or a fixed label when no city is chosen.
            BtnStateCity.Text = _selectedCity != null ? _selectedCity.Name : "انتخاب";
        }

        private void BtnSelectLocation_OnClicked(object sender, EventArgs e)
        {
            var popupLayout = new SfPopupLayout()
            {
                PopupView =
                {
                    AnimationMode = AnimationMode.SlideOnBottom,
                    AutoSizeMode = AutoSizeMode.Height,
                    ShowFooter = false,
                    ShowHeader = false,
                    ShowCloseButton = true,
                    IsFullScreen = false,
                },
                StaysOpen = true,
                IsOpen = true,
            };

            var dataTemplate = new DataTemplate(() =>
            {
                var stack = new StackLayout();
                var myStateCity = new MyStateCity(_selectedCity);
                // Stores the city, updates the button, reloads shops, then closes the popup.
                myStateCity.ButtonOkClicked += (o, city) =>
                {
                    _selectedCity = city;
                    LoadCity();
                    LoadShopData();
                    popupLayout.Dismiss();
                };
                myStateCity.ButtonCancelClicked += (o, args) =>
                {
                    popupLayout.Dismiss();
                };
                stack.Children.Add(myStateCity);
                return stack;
            });
            popupLayout.PopupView.ContentTemplate = dataTemplate;
            popupLayout.Show();
        }
    }
}
