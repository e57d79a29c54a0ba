/*
 * Acts on a tapped slider link. The link's part picks a page to push onto the given navigation, or
 * a browser to open, and its JsonData is parsed as an id, an absolute address or a JSON search
 * object. Input that fails to parse opens nothing. Reporting a click to the service is a separate
 * step that needs only the image id.
 */
using System;
using BranoZa.Models;
using Xamarin.Forms;

namespace BranoZa.Library
{
    internal class SliderLinkManager
    {
        private readonly AppLink _appLink;
        private readonly INavigation _navigation;

        public SliderLinkManager(AppLink appLink, INavigation navigation)
        {
            _appLink = appLink;
            _navigation = navigation;
        }

        /// <summary>
        /// Returns at once when the link or the navigation is missing, and each case reads JsonData
        /// in the form that its part expects.
        /// </summary>
        public async void Interpretation()
        {
            if (_appLink == null || _navigation == default) return;

            switch (_appLink.Part)
            {
                case LinkPart.Product:
                    // JsonData holds the product id as plain digits, so "42" opens product 42 and
                    // any other text is ignored.
                    if (!int.TryParse(_appLink.JsonData, out var productId)) break;
                    await _navigation.PushAsync(new Views.Product.ProductPage(productId));
                    break;

                case LinkPart.AdvancedSearchProduct:
                    // A null result from deserializing stops here, so a malformed payload opens no
                    // list.
                    if (!(AppUtility.Deserialize<AdvancedSearchProductCallerDto>(_appLink.JsonData) is { } searchProduct)) break;
                    await _navigation.PushAsync(new Views.Product.ProductListPage(searchProduct));
                    break;

                case LinkPart.ProductSearch:
                    if (!(AppUtility.Deserialize<ProductSearch>(_appLink.JsonData) is { } productSearch)) break;
                    // Copies a ProductSearch into the advanced search form that the list page
                    // takes. A null Sort stays null, any other value is cast to
                    // AdvancedProductSort, and the category, title and shop go into the filter.
                    var searchProductCallerDto = new AdvancedSearchProductCallerDto
                    {
                        Count = productSearch.Count,
                        Page = productSearch.Page,
                        PageTitle = productSearch.PageTitle,
                        ProductSort = productSearch.Sort == null ? default(AdvancedProductSort?) : (AdvancedProductSort) productSearch.Sort,
                        Filter = new AdvancedProductFilter
                        {
                            CatId = productSearch.CatId,
                            Title = productSearch.Title,
                            ShopId = productSearch.ShopId
                        }
                    };
                    await _navigation.PushAsync(new Views.Product.ProductListPage(searchProductCallerDto));
                    break;

                case LinkPart.Orders:
                    // The order basket is cleared before the id is checked, so it empties even
                    // when JsonData is not a number.
                    AppUtility.MyOrderBasket.ClearOrderBasket();
                    if (!int.TryParse(_appLink.JsonData, out var orderId)) break;
                    await _navigation.PushAsync(new Views.Order.OrderProductListPage(orderId));
                    break;

                case LinkPart.News:
                    if (!int.TryParse(_appLink.JsonData, out var newsId)) break;
                    await _navigation.PushAsync(new Views.News.NewsPage(newsId));
                    break;

                case LinkPart.Shop:
                    if (!int.TryParse(_appLink.JsonData, out var shopId)) break;
                    await _navigation.PushAsync(new Views.Shops.ShopPage(shopId));
                    break;

                case LinkPart.Url:
                    // A null or malformed JsonData is not a valid absolute address and opens
                    // nothing.
                    if (!Uri.TryCreate(_appLink.JsonData, UriKind.Absolute, out var url)) break;
                    await AppUtility.Tools.OpenBrowser(url);
                    break;

                case LinkPart.Non:
                    break;

                // A part with no case here shows a four-second toast instead of navigating.
                default:
                    AppUtility.Toast("برای دسترسی به این بخش اپلیکیشن خود را بروزرسانی کنید",
                        TimeSpan.FromSeconds(4));
                    break;
            }
        }

        /// <summary>
        /// Sends the click with a fresh AppDeviceInfoDto and the current authorize call.
        /// </summary>
        public async void LogSliderClick(int sliderImageId)
        {
            var callerDto = new SliderClickAppCaller
            {
                AppDeviceInfoDto = new AppDeviceInfoDto(),
                AuthorizeCall = AppUtility.GetAuthorizeCall(),
                SliderImageId = sliderImageId
            };

            await App.ServiceManager.SliderClickAppCounterAsync(callerDto);
        }
    }
}
