/*
 * Builds a row template: a 100-by-100 cached image cropped to fill, then a one-unit light gray
 * divider, with zero spacing between them.
 */
#pragma warning disable CS1591

using FFImageLoading.Forms;
using Xamarin.Forms;

namespace BranoZa.Views.MyOrdersHistory
{
	public partial class MyOrdersHistoryPage : global::Xamarin.Forms.ContentPage
	{
		private DataTemplate CreateOrderImageTemplate()
		{
			return new DataTemplate(() =>
			{
				var image = new CachedImage
				{
					Aspect = Aspect.AspectFill,
					HeightRequest = 100d,
					WidthRequest = 100d,
					LoadingPlaceholder = "noImage.png"
				};
				// Path "." binds the whole item, so each item must itself be a source CachedImage
				// can load.
				image.SetBinding(CachedImage.SourceProperty, ".");

				var separator = new BoxView
				{
					BackgroundColor = Color.LightGray,
					WidthRequest = 1d
				};

				var layout = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					Spacing = 0d
				};
				layout.Children.Add(image);
				layout.Children.Add(separator);

				return new ViewCell { View = layout };
			});
		}
	}
}
