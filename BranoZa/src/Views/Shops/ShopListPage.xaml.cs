/*
 * Lists shops for a chosen category, filtered by a city. The constructor shows the category title
 * and binds a ShopCatViewModel for the category id. When that load finishes with at least one
 * item, the first one is selected and InitData binds a ShopListViewModel for that category and the
 * current city. The city comes from the logged-in user or from a popup picker. Changing either the
 * category or the city rebuilds the shop list, and each load result switches between the list and
 * a no-data panel.
 */
using System;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.MyModels;
using BranoZa.MyControls;
using BranoZa.ViewModels.ShopVm;
using BranoZa.Views.Search;
using FFImageLoading.Forms;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Shops
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShopListPage : ContentPage
    {
        public ShopListPage(ProductCat productCat)
        {
            InitializeComponent();
            // This runs before any view model exists, so _selectedCity is already set, or left
            // null, when the first InitData call comes from the category load.
            CheckUser();
            LblPageTitle.Text = productCat.Title;
            var shopCatVm = new ShopCatViewModel(productCat.id);
            shopCatVm.LoadCompleted += (_, i) =>
            {
                // With zero categories loaded, nothing is selected and the shop list stays
                // unbound.
                if (i > 0)
                {
                    var x = shopCatVm.ShopCatViewCollection[0];
                    _selectedCat = x;
                    LvShopCat.SelectedItem = x;
                    InitData();
                }
            };
            LvShopCat.BindingContext = shopCatVm;
        }

        private ProductCat _selectedCat;
        private City _selectedCity;

        /// <summary>
        /// Only a logged-in user supplies a city; for guests _selectedCity stays null and the
        /// button shows the placeholder text. A logged-in user without a city gets a toast and the
        /// location popup.
        /// </summary>
        private void CheckUser()
        {
            if (AppUtility.IsUserLogin())
            {
                _selectedCity = AppUtility.MyUser.City;
                if (_selectedCity != null)
                {
                    _selectedCity.State = AppUtility.MyUser.State;
                }
                else
                {
                    AppUtility.Toast("برای نمایش اطلاعات لطفا شهر را انتخاب کنید");
                    BtnSelectLocation_OnClicked(this, EventArgs.Empty);
                }
            }
            LoadCity();
        }

        private void LoadCity()
        {
            BtnStateCity.Text = _selectedCity != null ? _selectedCity.Name : "انتخاب";
        }

        /// <summary>
        /// Each call builds a new ShopListViewModel from the current category id (null when no
        /// category is selected) and the city, replacing the previous binding. It runs after the
        /// first category load, on a category change and after a city is picked.
        /// </summary>
        private void InitData()
        {
            var shopListVm = new ShopListViewModel(_selectedCat?.id, _selectedCity);
            shopListVm.LoadCompleted += ShopListVm_LoadCompleted;
            LvShopList.BindingContext = shopListVm;
        }

        private void ShopListVm_LoadCompleted(object sender, VmLoadCompleted e)
        {
            // A TotalLoadedRowCount of zero shows the no-data layout in place of the list.
            if (e.TotalLoadedRowCount > 0)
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

        private void BtnMenuClose_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void LvShopCat_OnSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // First() expects at least one added item; that first item becomes the current
            // category.
            var item = e.AddedItems.Cast<ProductCat>().First();
            _selectedCat = item;
            InitData();
        }

        /// <summary>
        /// The shop id is read from the AutomationId of the tapped image or label, and a blank id
        /// returns without navigating. Convert.ToInt32 throws on a non-numeric id. A sender of any
        /// other type keeps id 0 and still opens ShopPage(0).
        /// </summary>
        private void ShowShopPage_OnTapped(object sender, EventArgs e)
        {
            var id = 0;
            if (sender is CachedImage cachedImage)
            {
                if (!string.IsNullOrWhiteSpace(cachedImage.AutomationId))
                    id = Convert.ToInt32(cachedImage.AutomationId);
                else
                    return;
            }
            else if (sender is Label lbl)
            {
                if (!string.IsNullOrWhiteSpace(lbl.AutomationId))
                    id = Convert.ToInt32(lbl.AutomationId);
                else
                    return;
            }
            Navigation.PushModalAsync(new ShopPage(id));
        }

        private void BtnSelectLocation_OnClicked(object sender, EventArgs e)
        {
            // The popup is built in code. Its content is the MyStateCity control, seeded with the
            // current city.
            var popupLayout = new SfPopupLayout
            {
                PopupView =
                {
                    AnimationMode = AnimationMode.SlideOnBottom,
                    AutoSizeMode = AutoSizeMode.Height,
                    ShowFooter = false,
                    ShowHeader = false,
                    ShowCloseButton = true,
                    IsFullScreen = false
                },
                StaysOpen = true,
                IsOpen = true
            };
            // The factory runs when the popup content is created, so the closure reads
            // _selectedCity at that point.
            var popupLayoutTemplate = new DataTemplate(() =>
            {
                var stackLayout = new StackLayout();
                var myStateCity = new MyStateCity(_selectedCity);
                // OK stores the new city, refreshes the button text, reloads the shop list and
                // then closes the popup. Cancel only closes it.
                myStateCity.ButtonOkClicked += (_, city) =>
                {
                    _selectedCity = city;
                    LoadCity();
                    InitData();
                    popupLayout.Dismiss();
                };
                myStateCity.ButtonCancelClicked += (a, b) =>
                {
                    popupLayout.Dismiss();
                };

                stackLayout.Children.Add(myStateCity);

                return stackLayout;
            });

            popupLayout.PopupView.ContentTemplate = popupLayoutTemplate;
            popupLayout.Show();
        }

        private async void LblShare_OnTapped(object sender, EventArgs e)
        {
            // The cast expects the sender to be a Label.
            var lbl = (Label)sender;
            if (!string.IsNullOrWhiteSpace(lbl.AutomationId))
            {
                var id = Convert.ToInt32(lbl.AutomationId);
                // The shop is looked up by id in the collection of the currently bound
                // ShopListViewModel. The text is built inside the try, so a failure there is
                // swallowed along with any share failure.
                var shop = ((ShopListViewModel)LvShopList.BindingContext).ShopCollection
                    .FirstOrDefault(x => x.id == id);
                try
                {
                    var title = "بازار شهر";
                    await AppUtility.Tools.ShareText(GetShareString(shop), title);
                }
                catch
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// Name and admin are always included. Each optional field is appended only when it is not
        /// blank, each ending in CRLF. For example, a shop with only Tel set gives a name line, an
        /// admin line and a blank line, a Tel line, then the link block with shop.id and the app
        /// URL from settings.
        /// </summary>
        private string GetShareString(Shop shop)
        {
            var s = shop.Name + "\r\n";
            s += "مدیریت : " + shop.Admin + "\r\n\r\n";
            s += string.IsNullOrWhiteSpace(shop.Tel) ? "" : "ثابت : " + shop.Tel + "\r\n";
            s += string.IsNullOrWhiteSpace(shop.Mobile) ? "" : "موبایل : " + shop.Mobile + "\r\n";
            s += string.IsNullOrWhiteSpace(shop.Address) ? "" : "آدرس : " + shop.Address + "\r\n";
            s += string.IsNullOrWhiteSpace(shop.WebSite) ? "" : "سایت : " + shop.WebSite + "\r\n";
            s += string.IsNullOrWhiteSpace(shop.Email) ? "" : "ایمیل : " + shop.Email + "\r\n";
            s += string.IsNullOrWhiteSpace(shop.Chanel) ? "" : "تلگرام : " + shop.Chanel + "\r\n";
            s += string.IsNullOrWhiteSpace(shop.Insta) ? "" : "اینستاگرام : " + shop.Insta + "\r\n";

            s += $"لینک فروشگاه : \r\nhttps://cityshops.example/Shops/Index?shop={shop.id}\r\n\r\n";
            s += "\r\nدانلود نرم افزار بازار شهر  در مارکتهای معتبر : \r\n" + AppUtility.AppSetting.AndroidAppUrl;
            return s;
        }

        private void BtnAddShop_OnClicked(object sender, EventArgs e)
        {
            // This modal is popped, and the agreement page is pushed on the main page's navigation
            // rather than on this page's.
            Navigation.PopModalAsync();
            Application.Current.MainPage.Navigation.PushModalAsync(new AgreementSrPage());
        }

        private async void BtnSearch_OnClicked(object sender, EventArgs e)
        {
            // The search page, scoped to shops, is pushed onto this page's navigation stack.
            await Navigation.PushAsync(new FullSearchPage(AppSearchPart.Shops));
        }

        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            // This runs the same close-and-open-agreement flow as BtnAddShop_OnClicked.
            Navigation.PopModalAsync();
            Application.Current.MainPage.Navigation.PushModalAsync(new AgreementSrPage());
        }
    }
}
