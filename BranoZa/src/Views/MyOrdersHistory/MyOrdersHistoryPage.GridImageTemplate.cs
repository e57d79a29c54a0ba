/*
 * Builds the page from its XAML, then replaces the item template of gridOrdersList in code. Each
 * row shows a 100 by 100 cached image of the bound item, followed by a one-unit-wide light gray
 * divider.
 */
using BranoZa.Helper;
using BranoZa.Models;
using BranoZa.Services.MyOrdersHistory;
using BranoZa.ViewModels;
using FFImageLoading.Forms;
using Syncfusion.SfListView.XForms;
using Util;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.MyOrdersHistory
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MyOrdersHistoryPage : ContentPage
	{
		public MyOrdersHistoryPage()
		{
			// Must run before the template is assigned, because it creates gridOrdersList from the
			// XAML.
			InitializeComponent();

			gridOrdersList.ItemTemplate =
				new DataTemplate(() =>
				{
					CachedImage image = new CachedImage
					{
						Aspect = Aspect.AspectFit,
						ErrorPlaceholder = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("noImage.png"),
						HeightRequest = 100,
						LoadingPlaceholder = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("noImage.png"),
						WidthRequest = 100
					};
					// The path "." binds the whole item, so each item itself must work as an image
					// source. While loading or on failure, noImage.png shows.
					image.SetBinding(CachedImage.SourceProperty, ".");
					BoxView view2 = new BoxView
					{
						BackgroundColor = Color.LightGray,
						WidthRequest = 1.0
					};
					// Zero spacing keeps the divider flush against the image.
					StackLayout layout2 = new StackLayout
					{
						Orientation = StackOrientation.Horizontal,
						Spacing = 0.0,
						Children = 
			{
				image,
				view2
			}
					};
					return new ViewCell
					{
						View = layout2
					};
				});
		}
	}
}
