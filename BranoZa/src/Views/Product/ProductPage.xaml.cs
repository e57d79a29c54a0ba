/*
 * Shows one product's detail page. It fetches the product by the id given to the constructor, then
 * either marks it out of stock or builds the selectable property controls, and afterwards loads
 * the sellers, the basket count and the price for the current selection. Everything that depends
 * on the user's choice reads the selected ids back out of SklSelectable's children, so
 * LoadItemData must fill that panel before FinalLoad runs, and each selection change re-runs the
 * basket, seller and price steps. The stepper's events add to or remove from the shared basket in
 * AppUtility.MyProductBasket, keyed by shop, product and selected item ids. The random and related
 * product lists are bound once in the constructor, while the product data is reloaded on every
 * appearance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Forms;
using BranoZa.Interface;
using BranoZa.MyControls;
using BranoZa.ViewModels.ProductVm;
using BranoZa.Views.SingUpIn;
using Syncfusion.ListView.XForms;

namespace BranoZa.Views.Product
{
    public partial class ProductPage : ContentPage
    {
        /// <summary>
        /// Id passed in by the caller; it is used both to fetch the product (sent as Cat) and to
        /// request the related-products list.
        /// </summary>
        private readonly int _productId;
        
        /// <summary>
        /// Stays null until LoadProductWithId gets a product; Load stops early in that case, so the
        /// later steps can read its members.
        /// </summary>
        private Models.Product _product = null;//محصول انتخابی در صفحه محصول 

        public ProductPage(int productId)
        {
            _productId = productId;
            InitializeComponent(); 
            // Both side lists share one DataTemplate built from ProductCellTemplate.
            LvRandomProduct.ItemTemplate = LvLikeProduct.ItemTemplate = new DataTemplate(new ProductCellTemplate().LoadDataTemplate);
            // The side lists are bound here once, not in OnAppearing, so they are not fetched
            // again when the user returns to the page.
            LoadRandomProduct();
            // Must come after _productId is assigned, since it sends that id as Cat.
            LoadLikeProduct();

            MyStepperCount.IncreaseCountClicked += MyStepperCount_IncreaseCountClicked;
            MyStepperCount.DecreaseCountClicked += MyStepperCount_DecreaseCountClicked;
        }

        /// <summary>
        /// برای هر بار بازگشت به این صفحه
        /// </summary>
        protected override void OnAppearing()
        {
            // Load is async void and is not awaited, so the badge refresh and base.OnAppearing run
            // while the product is still loading. Each appearance fetches the product again and
            // rebuilds the property panels.
            Load();
            AppUtility.MyProductBasket.ReloadProductBasketBadge(BadgeBtnBasket);

            base.OnAppearing();
        }

        private async void Load()
        {
            // The order matters: the product must exist, then CheckInventory builds or skips the
            // selectable properties, and only then can FinalLoad read the user's selection from
            // them.
            await LoadProductWithId();
            if (_product == null)
            {
                return;
            }
            await CheckInventory();
            await FinalLoad();
        }

        private async Task FinalLoad()
        {
            // Sellers, basket count and price all read the current selections from SklSelectable;
            // when no selectable controls were built, the id lists are empty.
            await LoadSellerList(); 

            LoadProductBasket();
            await CalcPrice();
        }
     
        private void LoadRandomProduct()
        {
            // Random list: 20 products with no category filter.
            var calls = new ServicesCall{Count =20 ,Cat= null};
            var vm = new RandomProductViewModel(calls);
            LvRandomProduct.BindingContext = vm;
        }
        
        private void LoadLikeProduct()
        {
            // Related list: 20 products, with the current product id sent as Cat.
            var call = new ServicesCall{Count =20 ,Cat = _productId};
            var vm = new LikeProductViewModel(call);
            LvLikeProduct.BindingContext = vm;
        }

   
        /// <summary>
        /// بارگذاری لیست فروشندگان محصول 
        /// </summary>
        public async Task LoadSellerList()
        {
            // Sends both the selected options' Ids and their ProductPropertyItemIds;
            // ProductMultiSeller_OnClicked builds the same call.
            var call = new ProductShopCall
                {Product = _product.id, Items = GetSelectedProductPropertyItemsIdList(), ItemIds = GetSelectedProductItemsIdList()};

            LoginResult loginResult = await App.ServiceManager.GetProductShopAsync(call);

            // On success the shop list arrives serialized in the ErrorList field; on failure or a
            // null result the page is popped.
            if (loginResult != null && loginResult.Result)
            {
                var shopList = AppUtility.Deserialize<List<ProductShopView>>(loginResult.ErrorList);
                // Picks the product's own shop when it is in the list, otherwise the first shop.
                // If any entry matches ShopId, the All clause is false for every entry, so only a
                // match qualifies; if none match, All is true and the first entry wins. An empty
                // list leaves the label text null.
                LblDefSeller.Text = shopList.FirstOrDefault(x => x.ShopId == _product.ShopId || shopList.All(v => v.ShopId != _product.ShopId))?.ShopName;

                // Hidden first so it does not stay visible after the selection changes to one with
                // a single seller.
                LblMultiSeller.IsVisible = false;

                if (shopList.Count <= 1)
                {
                    return;
                }

                LblMultiSeller.IsVisible = true;
                // Counts the sellers other than the default one; for example, 4 shops show 3.
                LblMultiSeller.Text = $"{shopList.Count - 1} فروشنده دیگر";
                return;
            }

            AppUtility.PopPage(this);



        }

        private void LoadProductBasket()
        {
            if (_product == null)
            {
                return;
            }
            var itemIdList = GetSelectedProductItemsIdList();
            // Reads how many units of this exact shop, product and option combination are already
            // in the basket, with a null ShopId treated as 0. Setting Val shows that count on the
            // stepper, so switching options shows the count for that option.
            int productBasketItemCount = AppUtility.MyProductBasket.GetProductBasketItemCount(_product.ShopId.GetValueOrDefault(), _product.id, itemIdList);

            MyStepperCount.Val = productBasketItemCount;
        }

     

        /// <summary>
        /// وقتی از سبد محصول ما کم میکند
        /// </summary>
        private  void MyStepperCount_DecreaseCountClicked(object sender, StepperValue e)
        {
            var itemIdList = GetSelectedProductItemsIdList();
            // DiffVal goes through Math.Abs so the removal always receives a positive count.
            AppUtility.MyProductBasket.RemoveFromProductBasket(_product.ShopId.GetValueOrDefault(), _product.id, itemIdList, Math.Abs(e.DiffVal));
            AppUtility.MyProductBasket.ReloadProductBasketBadge(BadgeBtnBasket);
        }

      
        /// <summary>
        /// وقتی به سبد محصول ما اضاقه میشود
        /// </summary>
        private void MyStepperCount_IncreaseCountClicked(object sender, StepperValue e)
        {
            var itemIdList = GetSelectedProductItemsIdList();
            // Uses the same key as LoadProductBasket and the decrease handler, so stepper changes
            // land on the entry the stepper shows.
            AppUtility.MyProductBasket.AddToProductBasket(_product.ShopId.GetValueOrDefault(),_product?.id??0, itemIdList??new List<int>(), e.DiffVal);
            AppUtility.MyProductBasket.ReloadProductBasketBadge(BadgeBtnBasket);
        }

        /// <summary>
        /// بارگذاری محصول طبق انتخاب کاربر در صفحه دسته ها
        /// </summary>
        private async Task LoadProductWithId()
        {
            try
            {
                // The product id travels in the Cat field.
                ServicesCall calls = new ServicesCall {Cat = _productId};
                var product = await App.ServiceManager.GetProductWithIdAsync(calls);
                if (product != null)
                {
                    _product = product;

                    // Hidden by default and shown only when the HTML content is not empty.
                    SklProductDesc.IsVisible = false;

                    if (!AppUtility.HtmlIsEmpty(product.Content))
                    {
                        SklProductDesc.IsVisible = true;
                        var htmlSource = new HtmlWebViewSource {Html = product.Content};
                        WebViewProduct.Source = htmlSource;
                        LblProductDesc.Text = htmlSource.Html;
                    }

           

                    if (product.CtPoint > 0)
                    {
                        // The points block is only switched on here.
                        SklHasPoint.IsVisible = true;
                        LblPointDesc.Text = $"{product.CtPoint} امتیاز از فروشگاه نمونه دریافت کنید";
                    }


                    // Images are sized to the screen width with a fixed height of 300.
                    MyRotator1.LoadImage(_product.ImagesList, Convert.ToInt32(AppUtility.Width), 300);

                    // The counter starts at the first image; MyRotator1_OnSelectedIndexChanged
                    // updates it afterwards.
                    BdvSliderCounter.BadgeText = $"1/{_product.ImagesList.Count}";


                    LblProductName.Text = _product.Title;

               

                    // The stepper's limits come from the product's order maximum and minimum.
                    MyStepperCount.MaxValue = _product.MaxOrder;

                    MyStepperCount.MinValue = _product.MinOrder;

                    return;
                }

                // A null product or any exception closes the page, and _product is left as it was.
                AppUtility.PopPage(this);
            }
            catch
            {
                AppUtility.PopPage(this);
            }
        }


     

        /// <summary>
        /// بارگذاری اطلاعات محصول
        /// شامل   ایتم ها و مشخصات کالا
        /// </summary>
        private async Task LoadItemData()
        {
            var result = await App.ServiceManager.GetProductItemsAsync(new ServicesCall { Cat = _product.id });

            // Entries with a Count of 1 become read-only rows in list1 and list2, and one entry
            // can land in both. Entries with a larger Count are grouped by PropertyId into one
            // selectable property each; for example, three entries sharing PropertyId 7 become one
            // selector with three options. The title and type come from Max over the group, and
            // IsColor is set when that type is TypeProperty.رنگ.
            if (result != null)
            {
                //بارگذاری ایتم های محصول 
                //با شرایط نمایش بالای توضیحات
                var list1 =  result.Where(x => x.PropertyShowInTop && x.Count == 1).ToList();

                //بارگذاری ایتم های محصول 
                //با شرایط نمایش  پایین توضیحات
                var list2 = result.Where(x => x.PropertyShowInTop2 && x.Count == 1).ToList();


                //بارگذاری ایتم های محصول 
                //با شرایط مشخصات بالای توضیحات
                var list3= result
                    .Where(x => x.Count > 1).GroupBy(x => x.PropertyId)
                    .Select(x => new MyProductPropertyItem
                    {
                        PersianTitle = x.Max(v => v.PropertyPersianTitle),
                        Type = x.Max(v =>v.PropertyType),
                        MyProductPropertyItemDetailses = x.Select(v=>new MyProductPropertyItemDetails
                        {
                            Id = v.Id,
                            ProductPropertyItemId = v.PropertyItemId,
                            Image = v.PropertyItemImage,
                            PersianTitle = v.PropertyItemPersianTitle,
                            Value = v.PropertyItemValue,
                            IsColor = x.Max(s=>s.PropertyType) == TypeProperty.رنگ,
                        }).ToList()
                    }).ToList();

                // The panels are cleared before rebuilding because Load runs on every OnAppearing;
                // without this the controls would pile up.
                SklSelectable.Children.Clear();
                foreach (var item in list3)
                {
                    var obj = new MySelectableProductProperty(item)
                    {
                        HorizontalOptions = LayoutOptions.Start,
                    };

                    // Any option change reloads the basket count, then the sellers, then the
                    // price, all for the new selection.
                    obj.SelectedItemChanged += async (a, b) =>
                    {
                        LoadProductBasket();
                        await LoadSellerList();

                        await CalcPrice();
                    };

                    // The handler is attached before SelectFirstItem, and the control joins
                    // SklSelectable only afterwards, so the id lists read only controls that were
                    // already added.
                    obj.SelectFirstItem();

                    SklSelectable.Children.Add(obj);
                }

                SklTopOne.Children.Clear();
                foreach (var item in list1)
                {
                    var obj = new MyProductProperty
                    {
                        Title = item.PropertyPersianTitle,
                        TitleImage = item.PropertyIconApp,
                        PropertyVal = item.PropertyItemPersianTitle,
                        Image = item.PropertyItemImageApp
                    };

                    SklTopOne.Children.Add(obj);
                }


                SklTopTwo.Children.Clear();
                // The separator is shown only if list2 yields at least one row.
                BxvSplitTop.IsVisible = false;
                foreach (var item in list2)
                {
                    BxvSplitTop.IsVisible = true;
                    var obj = new MyProductProperty
                    {
                        Title = item.PropertyPersianTitle,
                        TitleImage = item.PropertyIconApp,
                        PropertyVal = item.PropertyItemPersianTitle,
                        Image = item.PropertyItemImageApp
                    };

                    SklTopTwo.Children.Add(obj);
                }
            }
            else
            {
                // A null result closes the page.
                AppUtility.PopPage(this);
            }
        }

        /// <summary>
        /// بارگذاری قیمت
        /// براساس انتخاب کاربر
        /// </summary>
        public async Task CalcPrice()
        {
            // The price is requested for one unit of the current option combination.
            var ids = GetSelectedProductItemsIdList();

            GetPrice getPrice = new GetPrice() { Count = 1, Id = _product.id, List =ids };
            var pp = await App.ServiceManager.GetProductPriceAsync(getPrice);
            if (pp != null)
            {
                // Cleared first so it stays empty when there is no discount.
                LblPrice.Text = string.Empty;

                // Price is formatted with thousands separators ("N0") and then passed through
                // ToPersianString.
                SpanPriceF.Text = pp.Price.ToString("N0").ToPersianString();

                // Equal values mean no discount, so the badge is hidden and LblPrice stays empty.
                if (pp.Price == pp.Off)
                {
                    BdvOffPercent.IsVisible = false;
                    return;
                }

                // Otherwise Off is shown in LblPrice and the percentage badge is computed.
                LblPrice.Text = pp.Off.ToString("N0").ToPersianString();

                CheckOffPercent(pp);

            }
            else
            {
                // A null price result closes the page.
                AppUtility.PopPage(this);
            }
        }

        /// <summary>
        /// لیست  ایتم های های انتخاب شده
        /// برای سبد خرید 
        /// </summary>
        private List<int> GetSelectedProductItemsIdList()
        {
            // Collects the Id of every selected option, walking SklSelectable's selectable
            // controls in order and skipping other child types. The result is empty when there are
            // none. These ids form the basket key and the price request's List.
            List<int> result = new List<int>();

            foreach (var item in SklSelectable.Children)
            {
                if (item is MySelectableProductProperty productProperty)
                {
                    var ids = productProperty.ProductPropertyItemVm.ProductPropertyItemViewCollection
                        .Where(x => x.IsSelectItem)
                        .Select(x => x.Id).ToList();
                    result.AddRange(ids);
                }
            }
            return result;
        }

        private List<int> GetSelectedProductPropertyItemsIdList()
        {
            // Same walk, but collects ProductPropertyItemId, which is sent as Items in
            // ProductShopCall.
            List<int> result = new List<int>();

            foreach (var item in SklSelectable.Children)
            {
                if (item is MySelectableProductProperty productProperty)
                {
                    var ids = productProperty.ProductPropertyItemVm.ProductPropertyItemViewCollection
                        .Where(x => x.IsSelectItem)
                        .Select(x => x.ProductPropertyItemId).ToList();
                    result.AddRange(ids);
                }
            }

            return result;
        }

        private List<MyProductPropertyItemDetails> GetSelectedProductPropertyItemsList()
        {
            // Same walk, but returns the selected detail objects themselves.
            List<MyProductPropertyItemDetails> result = new List<MyProductPropertyItemDetails>();

            foreach (var item in SklSelectable.Children)
            {
                if (item is MySelectableProductProperty productProperty)
                {
                    var ids = productProperty.ProductPropertyItemVm.ProductPropertyItemViewCollection
                        .Where(x => x.IsSelectItem).ToList();
                    result.AddRange(ids);
                }
            }

            return result;
        }

        /// <summary>
        /// آماده سازی نمایش درصد تخفیف ها
        /// </summary>
        private void CheckOffPercent(Money money)
        {
            // The badge is shown, then hidden again if the percentage is not positive, for example
            // when Price exceeds Off.
            BdvOffPercent.IsVisible = true;

            var offVal = CalcOffPercent(money);
            if (offVal > 0)
            {
                BdvOffPercent.BadgeText = $"%{offVal}";
                return;
            }

            BdvOffPercent.IsVisible = false;
        }

        /// <summary>
        /// محاسبه درصد تخفیف
        /// </summary>
        private double CalcOffPercent(Money money)
        {
            // The percentage is taken of Off. For example, Off 200000 and Price 150000 give a
            // difference of 50000, and 50000/200000*100 = 25. Math.Round uses the default to-even
            // rule, so 12.5 becomes 12.
            var difference = Convert.ToDouble(money.Off - money.Price);
            var offValue = Convert.ToDouble(money.Off);

            return Math.Round(((difference / offValue) * 100));
        }

        private async Task CheckInventory()
        {
            // Either flag hides the items, points and buy sections and shows the out-of-stock
            // label and the notify button; LoadItemData is skipped in that case.
            if (_product.EndBuild || _product.EndInventory)
            {
                MyLabelEndInventory.IsVisible = true;
                BtnAlertIfInventory.IsVisible = true;

                SklProductItems.IsVisible = false;
                SklHasPoint.IsVisible = false;
                SklBuy.IsVisible = false;
            }
            else
            {
                await LoadItemData();
            }
        }

  
        private void MyRotator1_OnSelectedIndexChanged(object sender, int e)
        {
            // e is zero-based, so index 2 of 5 images shows "3/5".
            BdvSliderCounter.BadgeText = $"{e + 1}/{_product.ImagesList.Count}";
        }

        private async void BtnShoppingBag_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ProductBasketPage(), true);
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            Navigation.PopAsync(true);
        }

        private async void BtnShareProduct_OnClicked(object sender, EventArgs e)
        {
            try
            {
                var shareTitle = "فروشگاه نمونه";

                // Any failure while sharing is swallowed.
                await AppUtility.Tools.ShareText(GetShareString(_product), shareTitle);
            }
            catch
            {
                // ignored
            }
        }

        private string GetShareString(Models.Product product)
        {
            // The message is the title, then the product link, then the app download link,
            // separated by CRLF line breaks.
            var nameStr = $"{product.Title}\r\n";
            var productLink = $"لینک محصول : \r\n{$"https://shop.example/Product/Index/{product.id}"}";
            var linkImg = $"\r\n\r\n\r\nدانلود نرم افزار فروشگاه نمونه  در مارکتهای معتبر : \r\n{AppUtility.AppSetting.AndroidAppUrl}";

            return nameStr + productLink + linkImg;
        }

        private async void ProductMultiSeller_OnClicked(object sender, EventArgs e)
        {
            // Same call as LoadSellerList, so the seller list page reflects the current selection.
            var call = new ProductShopCall
                {Product = _product.id, Items = GetSelectedProductPropertyItemsIdList(), ItemIds = GetSelectedProductItemsIdList()};

            await Navigation.PushModalAsync(new SellerListPage(call, _product), true);
        }

        private void LvRandomProduct_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Taps on non-Product data are ignored; otherwise a new ProductPage is pushed on top,
            // so pages stack with each tap.
            if (!(e.ItemData is Models.Product product))
            {
                return;
            }

            Navigation.PushAsync(new ProductPage(product.id));
        }

        private void LvLikeProduct_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Same handling as the random list: only Product items open a new page.
            if (!(e.ItemData is Models.Product product))
            {
                return;
            }

            Navigation.PushAsync(new ProductPage(product.id));
        }

        private async void BtnShowProductDesc_OnTapped(object sender, EventArgs e)
        {
            // Opens the full HTML description in a modal page.
            await Navigation.PushModalAsync(new WebBrowserPage(_product.Title, _product.Content), true);
        }

        private async void BtnAlertIfInventory_OnClicked(object sender, EventArgs e)
        {
            // A user who is not logged in gets a toast and the sign-in page, and no request is
            // sent.
            if (!AppUtility.IsUserLogin())
            {
                DependencyService.Get<IToast>().Show("برای ثبت این درخواست لطفا وارد شوید", ToastLen.Long);
                await Navigation.PushModalAsync(new SingInUpPage(), true);

                return;
            }

            var authorize = AppUtility.GetAuthorizeCall();
            var result = await App.ServiceManager.LetMeKnowAsync(authorize, _product.id);

            // The server's message comes back in ErrorList and is shown as it is; a null result
            // shows a connection error toast.
            if (result != null)
            {
               DependencyService.Get<IToast>().Show(result.ErrorList, ToastLen.Long);
            }
            else
            {
                DependencyService.Get<IToast>().Show("خطا در ارتباط با سرور", ToastLen.Short);
            }
        }
    }
}
