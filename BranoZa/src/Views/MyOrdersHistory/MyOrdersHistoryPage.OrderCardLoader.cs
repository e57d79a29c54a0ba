/*
 * Builds, in code, the view for one order in the order history list: a ViewCell holding a card
 * whose vertical stack has a header row, a thin separator, a status row, a horizontal image list
 * and a footer with two buttons and a price. The labels and the image list bind to properties of
 * the cell's binding context, so one template serves every order. Resources are looked up first in
 * the enclosing elements held in parentValues, then in the application's resources. The image list
 * gets its own item template from a ur instance, which is handed root and a longer chain of
 * enclosing objects. Both button clicks go to handlers on root.
 */
using Syncfusion.XForms.Cards;
using Xamarin.Forms;

namespace BranoZa.Views.MyOrdersHistory {
	public partial class MyOrdersHistoryPage : ContentPage {
	private sealed partial class uq {
		internal object LoadDataTemplate ()
		{
			// Walks parentValues in order and returns the first match found in a VisualElement's
			// resources. Entries that are not VisualElements, such as a DataTemplate, are skipped.
			// If no entry has the key, it falls back to the application dictionary, whose indexer
			// throws when the key is missing there too.
			object Resource (string key)
			{
				foreach (var parent in parentValues) {
					if (parent is VisualElement element && element.Resources.TryGetValue (key, out var value))
						return value;
				}
				return Application.Current.Resources [key];
			}

			// Puts the new objects ahead of the existing chain, so Resource searches the innermost
			// ones first. For example, five values and two existing parents give a seven-slot
			// array with the five new objects in slots 0 to 4.
			object[] WithParents (params object[] values)
			{
				var result = new object [values.Length + parentValues.Length];
				values.CopyTo (result, 0);
				parentValues.CopyTo (result, values.Length);
				return result;
			}

			var viewCell = new ViewCell ();
			var cardView = new SfCardView ();
			cardView.Margin = new Thickness (0);
			cardView.SetValue (SfCardView.CornerRadiusProperty, new Thickness (0));
			var cardLayout = new StackLayout ();
			cardLayout.Orientation = StackOrientation.Vertical;

			var headerLayout = new StackLayout ();
			headerLayout.Margin = new Thickness (10, 5, 10, 0);
			headerLayout.Orientation = StackOrientation.Horizontal;

			var factorLabel = new Label ();
			factorLabel.FontFamily = (string)Resource ("BoldFont");
			factorLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
			factorLabel.HorizontalTextAlignment = TextAlignment.Start;
			// The converter is looked up and cast each time a cell is built, so a missing key or a
			// resource of the wrong type fails here rather than at bind time.
			factorLabel.SetBinding (Label.TextProperty, new Binding ("FactorIdName", converter: (IValueConverter)Resource ("ToPersianNumberConverter")));
			factorLabel.SetBinding (Label.TextColorProperty, new Binding ("FactorTypeColor"));
			headerLayout.Children.Add (factorLabel);

			var deliveryTimeLabel = new Label ();
			deliveryTimeLabel.FontFamily = (string)Resource ("BoldFont");
			deliveryTimeLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
			deliveryTimeLabel.HorizontalTextAlignment = TextAlignment.End;
			deliveryTimeLabel.SetBinding (Label.TextProperty, new Binding ("DeliveryTimeText", converter: (IValueConverter)Resource ("ToPersianNumberConverter")));
			deliveryTimeLabel.TextColor = Color.Black;
			headerLayout.Children.Add (deliveryTimeLabel);
			cardLayout.Children.Add (headerLayout);

			var separator = new BoxView ();
			separator.Margin = new Thickness (10, 0);
			separator.BackgroundColor = Color.LightGray;
			separator.HeightRequest = 1.0;
			cardLayout.Children.Add (separator);

			var statusLayout = new StackLayout ();
			statusLayout.Margin = new Thickness (10, 0);
			statusLayout.Orientation = StackOrientation.Horizontal;

			var statusLabel = new Label ();
			statusLabel.FontFamily = (string)Resource ("BoldFont");
			statusLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
			statusLabel.HorizontalTextAlignment = TextAlignment.Start;
			statusLabel.SetBinding (Label.TextProperty, new Binding ("Status"));
			statusLabel.SetBinding (Label.TextColorProperty, new Binding ("StatusColorColor"));
			statusLayout.Children.Add (statusLabel);

			var dateLabel = new Label ();
			dateLabel.FontFamily = (string)Resource ("BoldFont");
			dateLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
			dateLabel.HorizontalTextAlignment = TextAlignment.End;
			dateLabel.SetBinding (Label.TextProperty, new Binding ("PFullDate", converter: (IValueConverter)Resource ("ToPersianNumberConverter")));
			dateLabel.TextColor = Color.Black;
			statusLayout.Children.Add (dateLabel);
			cardLayout.Children.Add (statusLayout);

			var imagesListView = new global::Syncfusion.ListView.XForms.SfListView ();
			imagesListView.AutoFitMode = global::Syncfusion.ListView.XForms.AutoFitMode.DynamicHeight;
			imagesListView.FlowDirection = FlowDirection.LeftToRight;
			imagesListView.IsScrollBarVisible = false;
			imagesListView.SetBinding (global::Syncfusion.ListView.XForms.SfListView.ItemsSourceProperty, new Binding ("Images"));
			imagesListView.Orientation = global::Syncfusion.ListView.XForms.Orientation.Horizontal;
			imagesListView.SelectionMode = global::Syncfusion.ListView.XForms.SelectionMode.Multiple;
			// parentValues is set before the template is assigned to the list. This means the
			// loader already has its lookup chain when the list starts creating image items.
			var imageLoader = new ur ();
			imageLoader.root = root;
			var imageTemplate = new DataTemplate (imageLoader.LoadDataTemplate);
			// The chain runs from the image template outward to this viewCell, followed by this
			// template's own parents, so image items resolve keys from the nearest scope first.
			imageLoader.parentValues = WithParents (imageTemplate, imagesListView, cardLayout, cardView, viewCell);
			imagesListView.ItemTemplate = imageTemplate;
			cardLayout.Children.Add (imagesListView);

			var footerLayout = new StackLayout ();
			footerLayout.Margin = new Thickness (10);
			footerLayout.Orientation = StackOrientation.Horizontal;

			var checkOutStackLayout = new StackLayout ();
			checkOutStackLayout.HeightRequest = 25;
			checkOutStackLayout.Orientation = StackOrientation.Horizontal;

			var btnRePay = new Button ();
			btnRePay.Padding = new Thickness (20, 0);
			// Every card attaches the same root handlers to its buttons. Binding AutomationId to
			// Id is the only per-order value placed on them here.
			btnRePay.SetBinding (Element.AutomationIdProperty, new Binding ("Id"));
			btnRePay.BackgroundColor = Color.Black;
			btnRePay.Clicked += root.BtnRePay_OnClicked;
			btnRePay.FontFamily = (string)Resource ("BoldFont");
			btnRePay.FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Button));
			btnRePay.HorizontalOptions = LayoutOptions.FillAndExpand;
			btnRePay.Text = "پرداخت";
			btnRePay.TextColor = Color.White;
			checkOutStackLayout.Children.Add (btnRePay);

			var btnInvoiceDetail = new Button ();
			btnInvoiceDetail.Padding = new Thickness (20, 0);
			btnInvoiceDetail.SetBinding (Element.AutomationIdProperty, new Binding ("Id"));
			btnInvoiceDetail.BackgroundColor = Color.White;
			btnInvoiceDetail.BorderColor = Color.WhiteSmoke;
			btnInvoiceDetail.BorderWidth = 2;
			btnInvoiceDetail.Clicked += root.BtnAwaitingPaymentShowDetails_OnClicked;
			btnInvoiceDetail.FontFamily = (string)Resource ("BoldFont");
			btnInvoiceDetail.FontSize = Device.GetNamedSize (NamedSize.Small, typeof (Button));
			btnInvoiceDetail.HorizontalOptions = LayoutOptions.FillAndExpand;
			btnInvoiceDetail.Text = "جزئیات";
			btnInvoiceDetail.TextColor = Color.Black;
			checkOutStackLayout.Children.Add (btnInvoiceDetail);
			footerLayout.Children.Add (checkOutStackLayout);

			var priceLabel = new Label ();
			priceLabel.FontFamily = (string)Resource ("BoldFont");
			priceLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
			priceLabel.HorizontalTextAlignment = TextAlignment.End;
			// The converter runs first, and its result is then fed to the format string. {0:N0}
			// adds digit grouping only when that result is numeric. If the converter returns text,
			// the text is inserted unchanged before the currency word.
			priceLabel.SetBinding (Label.TextProperty, new Binding ("FinalPrice", converter: (IValueConverter)Resource ("ToPersianMoneyConverter"), stringFormat: "{0:N0} تومان"));
			priceLabel.TextColor = Color.Black;
			footerLayout.Children.Add (priceLabel);
			cardLayout.Children.Add (footerLayout);

			// The tree is built from the inside out, and the finished stack is attached to the
			// card and the card to the cell last.
			cardView.Content = cardLayout;
			viewCell.View = cardView;
			return viewCell;
		}
	}
	}
}
