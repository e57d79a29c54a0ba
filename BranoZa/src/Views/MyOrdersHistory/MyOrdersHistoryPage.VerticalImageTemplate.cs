/*
 * Builds a list-cell template showing one order image above a light-gray divider, with the image
 * bound to the row's item itself.
 */
namespace BranoZa.Views.MyOrdersHistory
{
    public partial class MyOrdersHistoryPage : global::Xamarin.Forms.ContentPage
    {
        private static global::Xamarin.Forms.DataTemplate CreateOrderImageTemplate()
        {
            // The factory runs once per cell, so each row gets its own image, divider, layout and
            // cell instead of sharing views.
            return new global::Xamarin.Forms.DataTemplate(() =>
            {
                global::FFImageLoading.Forms.CachedImage orderImage = new global::FFImageLoading.Forms.CachedImage();
                global::Xamarin.Forms.BoxView divider = new global::Xamarin.Forms.BoxView();
                global::Xamarin.Forms.StackLayout imageLayout = new global::Xamarin.Forms.StackLayout();
                global::Xamarin.Forms.ViewCell imageCell = new global::Xamarin.Forms.ViewCell();

                imageLayout.Orientation = global::Xamarin.Forms.StackOrientation.Vertical;
                // Zero spacing keeps the divider directly below the image.
                imageLayout.Spacing = 0D;
                orderImage.Aspect = global::Xamarin.Forms.Aspect.AspectFit;
                orderImage.HeightRequest = 100D;
                // Shows this image while the bound source loads.
                orderImage.LoadingPlaceholder = (global::Xamarin.Forms.ImageSource)new global::FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("noImage.png");
                // The "." path binds to the whole binding context, so each row item itself serves
                // as the image source.
                orderImage.SetBinding(global::FFImageLoading.Forms.CachedImage.SourceProperty, ".");
                orderImage.WidthRequest = 100D;
                imageLayout.Children.Add(orderImage);
                divider.BackgroundColor = global::Xamarin.Forms.Color.LightGray;
                divider.WidthRequest = 1D;
                imageLayout.Children.Add(divider);
                imageCell.View = imageLayout;
                return imageCell;
            });
        }
    }
}
