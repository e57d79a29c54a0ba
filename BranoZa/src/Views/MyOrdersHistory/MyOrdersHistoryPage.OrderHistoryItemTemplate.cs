/*
 * Builds in code the row template for an order history list: a flat Syncfusion card stacking a
 * header (order number, delivery time), a one-pixel separator, status and date, a horizontal strip
 * of product images, and a footer with pay and details buttons beside the price. Fonts and
 * converters come from FindStaticResource, which looks in the page's resources before the
 * application's. Every label and the image list bind to properties of the row's item, and both
 * buttons feed clicks to handlers on this page.
 */
using BranoZa.Models;
using BranoZa.ViewModels;

using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Cards;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.MyOrdersHistory
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MyOrdersHistoryPage : ContentPage
	{
	    public MyOrdersHistoryPage()
		{
			// Runs first so any page-level resources declared in XAML exist before a template
			// resolves them.
			InitializeComponent();
		}

		/// <summary>
		/// Page resources win over application resources with the same key. A missing key yields
		/// null, so a missing converter leaves its binding without conversion.
		/// </summary>
		private object FindStaticResource(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value;
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}

		/// <summary>
		/// Returns object so it can serve as a DataTemplate factory, as LoadOrderImageTemplate does
		/// below; each call builds a new, unshared view tree.
		/// </summary>
		internal object LoadOrderHistoryItemTemplate()
		{
			// These casts throw InvalidCastException if a key holds a value of another type, but
			// pass a missing (null) resource through.
			var boldFont = (string)FindStaticResource("BoldFont");
			var numberConverter = (IValueConverter)FindStaticResource("ToPersianNumberConverter");
			var moneyConverter = (IValueConverter)FindStaticResource("ToPersianMoneyConverter");
			var smallButtonFont = Device.GetNamedSize(NamedSize.Small, typeof(Button));

			// Order number and delivery time
			var factorIdLabel = new Label
			{
				FontFamily = boldFont,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Start
			};
			// Text and colour both come from the item, so the colour can differ by order type.
			factorIdLabel.SetBinding(Label.TextProperty, new Binding("FactorIdName", converter: numberConverter));
			factorIdLabel.SetBinding(Label.TextColorProperty, new Binding("FactorTypeColor"));

			var deliveryTimeLabel = new Label
			{
				FontFamily = boldFont,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.End,
				TextColor = Color.Black
			};
			deliveryTimeLabel.SetBinding(Label.TextProperty, new Binding("DeliveryTimeText", converter: numberConverter));

			var headerLayout = new StackLayout
			{
				Margin = new Thickness(10, 5, 10, 0),
				Orientation = StackOrientation.Horizontal
			};
			headerLayout.Children.Add(factorIdLabel);
			headerLayout.Children.Add(deliveryTimeLabel);

			// A one-unit-high coloured box drawn as a horizontal rule between header and status.
			var separator = new BoxView
			{
				Margin = new Thickness(10, 0),
				BackgroundColor = Color.LightGray,
				HeightRequest = 1
			};

			// Status and date
			var statusLabel = new Label
			{
				FontFamily = boldFont,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Start
			};
			statusLabel.SetBinding(Label.TextProperty, new Binding("Status"));
			statusLabel.SetBinding(Label.TextColorProperty, new Binding("StatusColorColor"));

			var dateLabel = new Label
			{
				FontFamily = boldFont,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.End,
				TextColor = Color.Black
			};
			dateLabel.SetBinding(Label.TextProperty, new Binding("PFullDate", converter: numberConverter));

			var statusLayout = new StackLayout
			{
				Margin = new Thickness(10, 0),
				Orientation = StackOrientation.Horizontal
			};
			statusLayout.Children.Add(statusLabel);
			statusLayout.Children.Add(dateLabel);

			// Product images
			var imagesListView = new SfListView
			{
				AutoFitMode = AutoFitMode.DynamicHeight,
				FlowDirection = FlowDirection.LeftToRight,
				IsScrollBarVisible = false,
				Orientation = Orientation.Horizontal,
				SelectionMode = SelectionMode.None,
				ItemTemplate = new DataTemplate(LoadOrderImageTemplate)
			};
			imagesListView.SetBinding(SfListView.ItemsSourceProperty, new Binding("Images"));

			// Buttons and price
			var payButton = new Button
			{
				Padding = new Thickness(0),
				BackgroundColor = Color.Black,
				FontFamily = boldFont,
				FontSize = smallButtonFont,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Text = "پرداخت",
				TextColor = Color.White
			};
			// Each button carries the row's Id in AutomationId.
			payButton.SetBinding(Element.AutomationIdProperty, new Binding("Id"));
			// The pay button appears only while the item's IsUnPayed is true.
			payButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUnPayed"));
			payButton.Clicked += BtnRePayInProcess_OnClicked;

			var detailsButton = new Button
			{
				Padding = new Thickness(20, 0),
				BackgroundColor = Color.White,
				BorderColor = Color.WhiteSmoke,
				BorderWidth = 2,
				FontFamily = boldFont,
				FontSize = smallButtonFont,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Text = "جزئیات",
				TextColor = Color.Black
			};
			detailsButton.SetBinding(Element.AutomationIdProperty, new Binding("Id"));
			detailsButton.Clicked += BtnInProcessShowDetails_OnClicked;

			// The fixed height of 25 keeps both buttons on one short row.
			var buttonsLayout = new StackLayout
			{
				HeightRequest = 25,
				Orientation = StackOrientation.Horizontal
			};
			buttonsLayout.Children.Add(payButton);
			buttonsLayout.Children.Add(detailsButton);

			var priceLabel = new Label
			{
				FontFamily = boldFont,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.End,
				TextColor = Color.Black
			};
			// The converter runs before the format string. If the converter resource were missing,
			// a FinalPrice of 120000 would show as 120,000 followed by the currency word, grouped
			// by the current culture.
			priceLabel.SetBinding(Label.TextProperty, new Binding("FinalPrice", converter: moneyConverter, stringFormat: "{0:N0} تومان"));

			var footerLayout = new StackLayout
			{
				Margin = new Thickness(10),
				Orientation = StackOrientation.Horizontal
			};
			footerLayout.Children.Add(buttonsLayout);
			footerLayout.Children.Add(priceLabel);

			// The child order here is the top-to-bottom order of the card.
			var contentLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical
			};
			contentLayout.Children.Add(headerLayout);
			contentLayout.Children.Add(separator);
			contentLayout.Children.Add(statusLayout);
			contentLayout.Children.Add(imagesListView);
			contentLayout.Children.Add(footerLayout);

			var card = new SfCardView
			{
				Margin = new Thickness(0),
				Content = contentLayout
			};
			// The corner radius is given as a Thickness of zero, which squares all four corners of
			// the card.
			card.SetValue(SfCardView.CornerRadiusProperty, new Thickness(0));

			// Wrapped in a ViewCell because list templates expect a cell rather than a bare view.
			return new ViewCell
			{
				View = card
			};
		}
	}
}
