/*
 * Code-behind for a news list page filtered by category and city. The constructor reads the user's
 * city, then loads subcategories of the given category. When loading completes, it picks a
 * category, and InitData builds a fresh list view model from the current category and city.
 * Choosing a tab or a new city in the popup reruns InitData. Tapping an item opens that news item
 * modally.
 */
using System;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.CafeNews;
using BranoZa.ViewModels.NewsVm;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.News
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsListPage : ContentPage
    {
        /// <summary>
        /// Category whose id filters the list; null until categories finish loading.
        /// </summary>
        private ProductCat _selectedCat;
        /// <summary>
        /// City passed to the list view model. It comes from the logged-in user or the location
        /// popup, and may stay null.
        /// </summary>
        private City _selectedCity;

        public NewsListPage(ProductCat productCat)
        {
            InitializeComponent();

            CheckUser();

            LblPageTitle.Text = productCat.Title;
            var catVm = new CafeNewsCatViewModel(productCat.id);
            catVm.LoadCompleted += (sender, i) =>
            {
                SklNewsCat.IsVisible = i > 0;
                // With no subcategories (i = 0), the tab strip is hidden and the page's own
                // category filters the list. With i = 3, the first subcategory is used.
                _selectedCat = i < 1 ? productCat : catVm.CafeNewsCatViewCollection[0];
                // Setting SelectedItem in code marks the tab without raising SelectionChanged, so
                // InitData is called directly.
                LvNewsCat.SelectedItem = _selectedCat;
                InitData();
            };
            LvNewsCat.BindingContext = catVm;
        }

        private void CheckUser()
        {
            if (AppUtility.IsUserLogin())
            {
                _selectedCity = AppUtility.MyUser.City;
                if (_selectedCity != null)
                {
                    // Copies the user's state onto the city, presumably so the location picker can
                    // preselect both.
                    _selectedCity.State = AppUtility.MyUser.State;
                }
                else
                {
                    AppUtility.Toast("برای نمایش اطلاعات لطفا شهر را انتخاب کنید");
                    // Opens the location picker while still in the constructor, before LoadCity
                    // sets the button text.
                    BtnSelectLocation_OnClicked(this, EventArgs.Empty);
                }
            }

            // Runs even for guests, so the button shows the placeholder text.
            LoadCity();
        }

        private void LoadCity()
        {
            BtnStateCity.Text = _selectedCity != null ? _selectedCity.Name : "انتخاب";
        }

        private void InitData()
        {
            // A new view model is built on every change. A null category passes a null id.
            var newsListVm = new CafeNewsListViewModel(_selectedCat?.id, _selectedCity);
            LvNewsList.BindingContext = newsListVm;
        }

        private void BtnMenuClose_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void LvNewsCat_OnSelectionChanged(object sender, Syncfusion.ListView.XForms.ItemSelectionChangedEventArgs e)
        {
            // Only the first newly selected item is used, since the tab strip selects one category
            // at a time.
            var tabItem = e.AddedItems.Cast<ProductCat>().First();
            _selectedCat = tabItem;
            InitData();
        }

        private void LvNewsCat_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
        }

        private void ShowNewsPage_OnTapped(object sender, EventArgs e)
        {
            // The news id is carried in the tapped element's AutomationId.
            var id = AppUtility.GetAutomationId<int>(sender);
            Navigation.PushModalAsync(new NewsPage(id), true);
        }

        private void BtnSelectLocation_OnClicked(object sender, EventArgs e)
        {
            Syncfusion.XForms.PopupLayout.SfPopupLayout popupLayout = new SfPopupLayout()
            {
                PopupView =
                {
                    AnimationMode = AnimationMode.SlideOnBottom,
                    AutoSizeMode = AutoSizeMode.Width,
                    ShowFooter = false,
                    ShowHeader = false,
                    ShowCloseButton = true,
                    IsFullScreen = false
                },
                StaysOpen = true,
                IsOpen = true
            };
            // The template is built when the popup shows. Its handlers capture popupLayout so OK
            // and Cancel can close it.
            DataTemplate content = new DataTemplate(() =>
            {
                StackLayout mainLayout = new StackLayout();
                var myStateCity = new MyControls.MyStateCity(_selectedCity);

                myStateCity.ButtonOkClicked += (o, city) =>
                {
                    // The list reloads with the current category, which may still be null if
                    // categories haven't loaded.
                    _selectedCity = city;
                    LoadCity();
                    InitData();
                    popupLayout.Dismiss();
                };

                myStateCity.ButtonCancelClicked += (s, args) => { popupLayout.Dismiss(); };

                mainLayout.Children.Add(myStateCity);
                return mainLayout;
            });
            popupLayout.PopupView.ContentTemplate = content;
            popupLayout.Show(false);
        }

        private void LvNewsList_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Taps on items that aren't CafeNews are ignored.
            if (!(e.ItemData is CafeNews item)) return;

            Navigation.PushModalAsync(new NewsPage(item.id), true);
        }
    }
}
