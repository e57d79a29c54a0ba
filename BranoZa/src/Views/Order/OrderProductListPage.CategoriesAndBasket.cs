/*
 * Runs the product list page for one shop or category: it picks a header title, builds the
 * category strip's normal and selected cell templates in code, and reloads products through PostVM
 * when a category or coupon is chosen. The basket popup is built once in CheckOrderBasket and kept
 * in _openedPopuPage. Three MessagingCenter messages keep the basket button and label in step with
 * that popup's static state. Subscriptions are added in the constructor, dropped in OnDisappearing
 * and added again in OnAppearing, with _basketMessagesSubscribed recording which of these happened
 * last.
 */
using System;
using System.Threading.Tasks;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Services.User;
using BranoZa.ViewModels.OrderVm;
using BranoZa.Views.Misc;
using BranoZa.Views.Order.Popups;
using Rg.Plugins.Popup.Extensions;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Order
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderProductListPage : ContentPage
    {
        #region Fields

        /// <summary>
        /// Starts true, so the first tap on the delivery-time button opens its popup instead of
        /// only resetting this flag.
        /// </summary>
        private bool _isListOpened = true;
        /// <summary>
        /// Set from the tapped category's CatId and passed to LoadOrderProducts; it stays 0 until a
        /// category with a parseable id is chosen.
        /// </summary>
        public int ChosenCategoryId = 0;
        /// <summary>
        /// Only the shop constructor sets this, through CheckOrderBasket, so with the parameterless
        /// constructor OnAppearing skips all basket work.
        /// </summary>
        OrderBasketPopUpPage _openedPopuPage = null;
        /// <summary>
        /// Set by SubscribeBasketMessages and cleared by OnDisappearing, so OnAppearing subscribes
        /// again only after the page has been hidden.
        /// </summary>
        private bool _basketMessagesSubscribed;

        private  OrderProductsViewModel PostVM { get; set; }

        private  OrderShopCatViewModel LstOrderCatPost { get; set; }
        
        public OrderShopByCategory ShopByCategory { get; set; }
        #endregion

        #region Constructor

        public OrderProductListPage()
        {
            InitializeComponent();

            #region Initialize Default Values

            // Rows in both lists size to their content instead of using a fixed height.
            LvOrderProducts.AutoFitMode = AutoFitMode.DynamicHeight;
            LvOrderShopCat.AutoFitMode = AutoFitMode.DynamicHeight;
            LvOrderShopCat.ItemTemplate = CreateCategoryItemTemplate();
            LvOrderShopCat.SelectedItemTemplate = CreateSelectedCategoryItemTemplate();
            // Stays hidden until CheckOrderBasket or a basket message reads
            // OrderBasketPopUpPage.IsVisibleRender.
            BtnViewOrderBasket.IsVisible = false;

            #endregion
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls and templates exist
        /// before the title, view models and basket are set up.
        /// </summary>
        public OrderProductListPage(OrderShopByCategory shopByCategory):this()
        {
            ShopByCategory = shopByCategory;
           
            // Category ids -2 and -4 get fixed titles. Any other id shows the shop name when a
            // shop is given, and otherwise falls back to the category name.
            if (ShopByCategory.CatItem.CategoryId == (-2))
                LblShopName.Text = @"آخرین سفارش های مشتریان";
            else if(ShopByCategory.CatItem.CategoryId == (-4))
                LblShopName.Text = @"محصولات اختصاصی فروشگاه نمونه";
            else if (ShopByCategory.Shop != null)
                LblShopName.Text = ShopByCategory.Shop.NameShop;
            else if (ShopByCategory.CatItem.CategoryId != -4)
                LblShopName.Text = ShopByCategory.CatItem.Categoryname;
           
            // The category view model is the page's binding context, while product loading goes
            // through the separate PostVM.
            BindingContext = LstOrderCatPost = new OrderShopCatViewModel(ShopByCategory.Shop);

            PostVM = new OrderProductsViewModel();

            PostVM.LoadPageData(ShopByCategory, true);

            // Runs after LoadPageData because CheckOrderBasket builds the basket popup from
            // PostVM.Shop.
            CheckOrderBasket();
            
            BtnSelectDeliveryTime.IsVisible = false;
            // The delivery-time button shows only when the shop is non-null, HasDelivery is set
            // and IsOpen is true. In every other case it stays hidden from the line above.
            if(ShopByCategory.Shop != null)
                if (ShopByCategory.Shop.HasDelivery)
                {
                    if (ShopByCategory.Shop.IsOpen)
                        BtnSelectDeliveryTime.IsVisible = true;
                    else
                        BtnSelectDeliveryTime.IsVisible = false;
                }
        }

        #endregion

        #region Templates

        /// <summary>
        /// Builds an unselected category cell on a WhiteSmoke background: a bold title bound to
        /// OrderShopCat.Title and a 1-unit light gray divider on the right.
        /// </summary>
        DataTemplate CreateCategoryItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    BackgroundColor = Color.WhiteSmoke,
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0
                };

                var title = new Label
                {
                    Margin = new Thickness(10, 0),
                    FontFamily = GetBoldFont(),
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                title.SetBinding(Label.TextProperty, nameof(OrderShopCat.Title));
                layout.Children.Add(title);

                layout.Children.Add(new BoxView
                {
                    Margin = new Thickness(0, 2),
                    WidthRequest = 1,
                    Color = Color.LightGray
                });

                return new ViewCell { View = layout };
            });
        }

        /// <summary>
        /// Builds the selected cell: a white background with a black title, a 2-unit black bar
        /// under the title and the same gray divider as the unselected cell.
        /// </summary>
        DataTemplate CreateSelectedCategoryItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    BackgroundColor = Color.White,
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0
                };

                var titleLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0
                };

                var title = new Label
                {
                    Margin = new Thickness(10, 0),
                    FontFamily = GetBoldFont(),
                    TextColor = Color.Black,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                title.SetBinding(Label.TextProperty, nameof(OrderShopCat.Title));
                titleLayout.Children.Add(title);

                titleLayout.Children.Add(new BoxView
                {
                    Margin = new Thickness(5, 0),
                    HeightRequest = 2,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.End,
                    Color = Color.Black
                });

                layout.Children.Add(titleLayout);

                layout.Children.Add(new BoxView
                {
                    Margin = new Thickness(0, 2),
                    WidthRequest = 1,
                    Color = Color.LightGray
                });

                return new ViewCell { View = layout };
            });
        }

        /// <summary>
        /// Looks up "BoldFont" in the page resources first and then in the application resources.
        /// If neither has it, it returns null and the label keeps its default font.
        /// </summary>
        string GetBoldFont()
        {
            if (Resources != null && Resources.TryGetValue("BoldFont", out var font))
                return font as string;

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue("BoldFont", out var appFont))
                return appFont as string;

            return null;
        }

        #endregion
        

        #region Behaviors

        

        #region CategorySelection

        /// <summary>
        /// this method filters products by category for desired shop
        /// </summary>
        void LoadProductsList(object sender, ItemSelectionChangedEventArgs e)
        {
            // Only the first newly selected item is used, and anything that is not an OrderShopCat
            // is ignored.
            if (!(e.AddedItems[0] is OrderShopCat cat))
                return;

            CategorySelected(cat);

            var vm = PostVM;
           
            // The collection is replaced before reloading, so products from the previous category
            // do not mix with the new page of results.
            vm.OrderCollection = new ObservableRangeCollection<BranoZa.Models.Order>();
            
            // If CatId does not parse as an int, the header still changes but no products are
            // loaded and ChosenCategoryId keeps its old value.
            if(int.TryParse((cat).CatId.ToString(), out int catId))
            {
                ChosenCategoryId = catId;
                // Paging restarts at 1 for each new category.
                vm.PageIndex = 1;
                vm.LoadOrderProducts(ChosenCategoryId, true);
            }
        }

        /// <summary>
        /// when a category is selected the image and title of it will be show as the category title
        /// </summary>
        private void CategorySelected(OrderShopCat item)
        {
           // If parsing fails, catId is 0, which leads to the 110-high image branch below.
           int.TryParse(item.CatId.ToString(), out int catId);

           ShopCategory SelectedCategory = new ShopCategory();

            SelectedCategory.Categorysmlimg = item.Categorysmlimg;
            SelectedCategory.Categoryname = item.Title;
          
            // Image size depends on the category. The "NewLogo.png" image and category -9 both get
            // a 150-high header, and -9 uses an embedded placeholder resource. Every other
            // category uses its own image at 110 high.
            if (SelectedCategory.Categorysmlimg == "NewLogo.png")
            {
                ImgTopPage.Source = SelectedCategory.Fileimg;
                ImgTopPage.WidthRequest = 0;
                ImgTopPage.HeightRequest = 150;
            }
            else
            {
                if (catId != -9)
                {
                    ImgTopPage.WidthRequest = 0;
                    ImgTopPage.HeightRequest = 110;
                    ImgTopPage.Source = SelectedCategory.Fileimg;
                }
                else
                {
                    ImgTopPage.Source = ImageSource.FromResource("BranoZa.Image.Placeholder.1.png");
                    ImgTopPage.WidthRequest = 0;
                    ImgTopPage.HeightRequest = 150;
                }
            }
            
            
            // The tapped category's title replaces the shop-name header set in the constructor.
            LblShopName.Text = SelectedCategory.Categoryname;
        }

        /// <summary>
        /// this method just do same thing as "LoadProductsList" just for showing coupon products
        /// </summary>
        /// <param name="e"></param>
        void LoadShopCooponList(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (!(e.ItemData is ShopCoupon item))
                return;

            var vm = PostVM;


            // Mutates the same ShopByCategory object that was passed to the constructor, so later
            // uses of it keep IsCoupon set and the shop's city and id.
            ShopByCategory.CityCode = vm.Shop.CityCode;

            ShopByCategory.CatItem.ShopId = vm.Shop.ShopId;

            ShopByCategory.CatItem.IsCoupon = true;
                       
            vm.OrderCollection = new ObservableRangeCollection<BranoZa.Models.Order>();

            vm.PageIndex = 1;
            
            // Loads with false as the second argument, whereas the constructor's first load passes
            // true.
            vm.LoadPageData(ShopByCategory, false);
        }

        #endregion

        #endregion

        
        #region EventHandlers

        async void OnBtnSelectDeliveryTimeClicked(object sender, EventArgs e)
        {
            // Taps alternate. A tap while the list flag is false only sets it back to true. The
            // next tap builds and shows the popup and sets the flag to false again.
            if (!this._isListOpened)
                this.SetListVisibility(true);
            else
            {
                var page = new OrderPostDeliveryTimePopUp((PostVM.Shop));

                page.SetDaysWidth();

                page.SetTimesWidth();

                page.SetPriceWidth();

                // A basket list that exists but is empty is cleared through RemoveBasket, and the
                // popup is not shown. A null list still lets the popup open.
                if (OrderBasketPopUpPage.BasketOrderList != null)
                {
                    if (OrderBasketPopUpPage.BasketOrderList.Count == 0)
                    {
                        await page.RemoveBasket();
                        return;
                    }
                }


                await Navigation.PushPopupAsync(page);

                SetListVisibility(false);
            }
        }

        protected override void OnAppearing()
        {
            // Basket state may have changed while another page was on top, so the button
            // visibility and label are refreshed here.
            if (_openedPopuPage != null)
            {
                if (!_basketMessagesSubscribed)
                    SubscribeBasketMessages();

                BtnViewOrderBasket.IsVisible = OrderBasketPopUpPage.IsVisibleRender;

                if (BtnViewOrderBasket.IsVisible)
                    _ = UpdateBasketLabel();
            }
            
            base.OnAppearing();
            // Runs after base.OnAppearing on every appearance, including when there is no basket
            // popup.
            ApplicationLibrary.ShowPopup();
        }

        protected override void OnDisappearing()
        {
            // Each subscription made in CheckOrderBasket is removed here, so a page that has gone
            // away stops getting basket messages. They are added again in OnAppearing, so after
            // coming back the page listens again.
            _basketMessagesSubscribed = false;
            MessagingCenter.Unsubscribe<object>(this, nameof(AppLibraryConstants.NotificationTypes.PostOrder));

            MessagingCenter.Unsubscribe<object>(this, nameof(AppLibraryConstants.NotificationTypes.ShowPopup));
            
            MessagingCenter.Unsubscribe<object>(this, nameof(AppLibraryConstants.NotificationTypes.OrderSubmit));
            base.OnDisappearing();
        }

        /// <summary>
        /// Shows the same popup instance that CheckOrderBasket created, not a new one.
        /// </summary>
        private void OnViewOrderBasketClick(object sender, EventArgs e)
        {
            Navigation.PushPopupAsync(_openedPopuPage);
        }
        #endregion

        #region MethodsHelper

        /// <summary>
        /// Only records the flag. Nothing in this method changes what is shown on screen.
        /// </summary>
        void SetListVisibility(bool isVisible)
        {
            if (isVisible == true)
            {
                _isListOpened = true;
            }
            else
            {
                _isListOpened = false;
            }
        }

        /// <summary>
        /// Subscribes first, then builds the basket popup and sets the widths of its day, time and
        /// price columns.
        /// </summary>
        void CheckOrderBasket()
        {
            SubscribeBasketMessages();

            
            _openedPopuPage = new OrderBasketPopUpPage(PostVM.Shop);

            _openedPopuPage.SetDaysWidth();

            _openedPopuPage.SetTimesWidth();

            _openedPopuPage.SetPriceWidth();
            
            // When the basket list is empty, the early return leaves BtnViewOrderBasket hidden as
            // the constructor set it.
            if (OrderBasketPopUpPage.BasketOrderList != null)
            {
                if (OrderBasketPopUpPage.BasketOrderList.Count == 0)
                {
                    _openedPopuPage.RemoveBasket();
                    return;
                }
            }

            BtnViewOrderBasket.IsVisible = OrderBasketPopUpPage.IsVisibleRender;
        }

        /// <summary>
        /// The message names come from nameof on NotificationTypes members. PostOrder and ShowPopup
        /// refresh the label, and OrderSubmit only updates the button's visibility.
        /// </summary>
        private void SubscribeBasketMessages()
        {
            _basketMessagesSubscribed = true;
            MessagingCenter.Subscribe<object>(this, nameof(AppLibraryConstants.NotificationTypes.PostOrder), message =>
            {
                UpdateBasketLabel();
            });
            
            MessagingCenter.Subscribe<object>(this, nameof(AppLibraryConstants.NotificationTypes.OrderSubmit), message =>
            {
                BtnViewOrderBasket.IsVisible = OrderBasketPopUpPage.IsVisibleRender;
            });
            
            MessagingCenter.Subscribe<object>(this, nameof(AppLibraryConstants.NotificationTypes.ShowPopup), message =>
            {
                UpdateBasketLabel();
            });
        }


        /// <summary>
        /// An empty basket list clears the basket and returns without updating the label. Otherwise
        /// the popup's label is refreshed for ShopByCategory.CatItem.ShopId, and then the button
        /// visibility is read again from IsVisibleRender.
        /// </summary>
        async Task UpdateBasketLabel()
        {

            if (OrderBasketPopUpPage.BasketOrderList != null)
            {
                if (OrderBasketPopUpPage.BasketOrderList.Count == 0)
                {
                    await _openedPopuPage.RemoveBasket();
                    return;
                }
            }

            await _openedPopuPage.UpdateBasketLabel(ShopByCategory.CatItem.ShopId);

            BtnViewOrderBasket.IsVisible = OrderBasketPopUpPage.IsVisibleRender;
        }

        #endregion

    }
}
