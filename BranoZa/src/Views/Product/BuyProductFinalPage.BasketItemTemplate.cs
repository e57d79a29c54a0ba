/*
 * Builds each row of the basket product list as a cached product image bound to the item's Image
 * property, followed by a thin light-gray vertical separator.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace BranoZa.Views.Product
{
	public partial class BuyProductFinalPage
	{

        #region Templates

        /// <summary>
        /// Apply the item template of the basket product list
        /// </summary>
        private void SetProductBasketItemTemplate()
        {
            // The factory overload calls LoadProductBasketItemTemplate for every cell the list
            // creates, so each row gets its own views.
            LvProductBasketItem.ItemTemplate = new DataTemplate(LoadProductBasketItemTemplate);
        }

        /// <summary>
        /// Build a basket product row: product image followed by a thin separator
        /// </summary>
        private static object LoadProductBasketItemTemplate()
        {
            // Zero spacing keeps the separator flush against the image.
            var stack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };

            var image = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 100,
                WidthRequest = 100,
                LoadingPlaceholder = "noImage.png"
            };
            // The path resolves against each row's list item, which therefore needs an Image
            // property.
            image.SetBinding(CachedImage.SourceProperty, new Binding { Path = "Image" });

            var separator = new BoxView
            {
                BackgroundColor = Color.LightGray,
                WidthRequest = 1
            };

            stack.Children.Add(image);
            stack.Children.Add(separator);

            return new ViewCell { View = stack };
        }

        #endregion
    }
}
