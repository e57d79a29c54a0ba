/*
 * Builds the list's item template in the page constructor. Each list item becomes a rounded card
 * with a cached photo, a one-line name, a one-line description, and a row holding a gold star and
 * a red rate value. The bindings expect each item to expose ImageList, Name, Description and Rate.
 */
using System.ComponentModel;
using Acr.UserDialogs;
using BranoZa.Base;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.MyControls.Amazing;
using BranoZa.MyControls.SliderAndImage;
using BranoZa.Tools;
using BranoZa.View;
using BranoZa.ViewModels;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using System.Timers;
using BranoZa.Resources.Values;
using Plugin.Connectivity;
using Xamarin.Essentials;
using ActionRequest = BranoZa.Library.ActionRequest;

namespace BranoZa
{
	[DesignTimeVisible(true)]
	public partial class MainPage : ContentPage
	{
		public MainPage()
		{
			// Must run first: ItemsListView is created by the page's XAML, so assigning its
			// template before this would hit a null field.
			InitializeComponent();

			// The factory runs once per realised cell, so every item gets its own controls and no
			// view instance is shared between rows.
			ItemsListView.ItemTemplate = new DataTemplate(() =>
			{

				var cardView = new Syncfusion.XForms.Cards.SfCardView
				{
					Margin = new Thickness(5),
					BackgroundColor = Color.White,
					BorderColor = Color.LightGray,
					BorderWidth = 1,
					CornerRadius = 10,
					HasShadow = false
				};
				var stack = new StackLayout
				{
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Orientation = StackOrientation.Vertical,
					Spacing = 0,
					VerticalOptions = LayoutOptions.FillAndExpand
				};



				var fotoImage = new FFImageLoading.Forms.CachedImage
				{
					Aspect = Aspect.AspectFill,
					HeightRequest = 130,
					LoadingPlaceholder = "noImage.png",
					WidthRequest = 70
				};
				// Only the first entry of ImageList is shown.
				fotoImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, new Binding("ImageList[0]"));

				stack.Children.Add(fotoImage);


				var shopName = new Label
				{
					FontFamily = (string) Application.Current.Resources["BoldFont"],
					FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
					HorizontalTextAlignment = TextAlignment.Start,
					MaxLines = 1,
					Padding = 2,
					TextColor = Color.Black,
					VerticalTextAlignment = TextAlignment.Center
				};
				shopName.SetBinding(Label.TextProperty, new Binding("Name"));
				stack.Children.Add(shopName);


				var shopDes = new Label
				{
					FontFamily = (string) Application.Current.Resources["BoldFont"],
					FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
					HorizontalTextAlignment = TextAlignment.Start,
					MaxLines = 1,
					Padding = 2,
					VerticalTextAlignment = TextAlignment.Center
				};
				shopDes.SetBinding(Label.TextProperty, new Binding("Description"));
				stack.Children.Add(shopDes);

				// Right-to-left flow puts the first child (the star) at the right edge and the
				// rate label to its left.
				var siteStack = new StackLayout
				{
					FlowDirection = FlowDirection.RightToLeft,
					Orientation = StackOrientation.Horizontal
				};





				// Disabled, with one item and value 1, the control always draws a single filled
				// star and takes no input.
				var rating = new Syncfusion.SfRating.XForms.SfRating
				{
					StyleId = "rating",
					Margin = new Thickness(5, 0, 0, 0),
					IsEnabled = false,
					ItemCount = 1,
					ItemSize = 18,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					Value = 1,
					RatingSettings = new Syncfusion.SfRating.XForms.SfRatingSettings
					{
						RatedFill = Color.Gold,
						RatedStroke = Color.Gold
					}
				};


				siteStack.Children.Add(rating);




				var rate = new Label
				{
					FontFamily = (string) Application.Current.Resources["BoldFont"],
					FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
					HorizontalTextAlignment = TextAlignment.End,
					TextColor = Color.Red,
					VerticalTextAlignment = TextAlignment.Center
				};
				// The converter is looked up from application resources and receives "2" as its
				// parameter.
				rate.SetBinding(Label.TextProperty, new Binding("Rate",
					converter: (IValueConverter) Application.Current.Resources["ToPersianDoubleConverter"],
					converterParameter: "2"));
				siteStack.Children.Add(rate);

				stack.Children.Add(siteStack);
				cardView.Content = stack;
				return cardView;
			});
		}
	}
}
