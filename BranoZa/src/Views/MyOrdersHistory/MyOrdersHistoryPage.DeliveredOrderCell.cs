/*
 * Builds, entirely in code, the card layout for one delivered order in the order history list and
 * returns it wrapped in a ViewCell. Fonts and converters are looked up by key, first in the page's
 * resources and then in the application's. The card stacks a header row, a thin divider, a status
 * row, a horizontal image strip and a footer row. Every visible value comes from bindings against
 * the cell's BindingContext, so one built cell can show whichever order item the list assigns to
 * it.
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
        /// <summary>
        /// InitializeComponent loads the page's XAML, including its Resources dictionary, so it
        /// must run before GetResource is used.
        /// </summary>
        public MyOrdersHistoryPage ()
        {
            InitializeComponent ();
        }

        private object GetResource(string key)
        {
            // A page-level entry with the same key takes priority over the application-wide one.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // The application dictionary is the last lookup, and the callers cast the result
            // directly, so a missing key or a value of another type fails here or at the cast
            // rather than yielding null.
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Each call creates a new, independent set of views and converter-backed bindings. No
        /// state is shared between cells except the resource objects.
        /// </summary>
        private ViewCell CreateDeliveredOrderCell()
        {
            // All three resources are read once per cell and reused by every label and button
            // below.
            var boldFont = (string)GetResource("BoldFont");
            var toPersianNumber = (IValueConverter)GetResource("ToPersianNumberConverter");
            var toPersianMoney = (IValueConverter)GetResource("ToPersianMoneyConverter");

            var card = new SfCardView
            {
                Margin = new Thickness(0),
                CornerRadius = new Thickness(0)
            };

            var content = new StackLayout { Orientation = StackOrientation.Vertical };

            // Thickness(10, 5, 10, 0) gives 10 left and right, 5 top and 0 bottom.
            var headerRow = new StackLayout
            {
                Margin = new Thickness(10, 5, 10, 0),
                Orientation = StackOrientation.Horizontal
            };

            // Both labels in the row use FillAndExpand, so they split the width between them.
            // Start and End alignment push their texts to opposite edges.
            var factorIdLabel = new Label
            {
                FontFamily = boldFont,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start
            };
            factorIdLabel.SetBinding(Label.TextProperty, new Binding("FactorIdName", converter: toPersianNumber));
            factorIdLabel.SetBinding(Label.TextColorProperty, new Binding("FactorTypeColor"));
            headerRow.Children.Add(factorIdLabel);

            var deliveryTimeLabel = new Label
            {
                FontFamily = boldFont,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End
            };
            // The text color is fixed to black here, while the order-number label beside it takes
            // its color from the bound item.
            deliveryTimeLabel.SetBinding(Label.TextProperty, new Binding("DeliveryTimeText", converter: toPersianNumber));
            deliveryTimeLabel.TextColor = Color.Black;
            headerRow.Children.Add(deliveryTimeLabel);

            content.Children.Add(headerRow);

            // A one-unit-high gray box acts as a horizontal rule, inset 10 on each side like the
            // rows around it.
            content.Children.Add(new BoxView
            {
                Margin = new Thickness(10, 0),
                BackgroundColor = Color.LightGray,
                HeightRequest = 1
            });

            var statusRow = new StackLayout
            {
                Margin = new Thickness(10, 0),
                Orientation = StackOrientation.Horizontal
            };

            var statusLabel = new Label
            {
                FontFamily = boldFont,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start
            };
            statusLabel.SetBinding(Label.TextProperty, new Binding("Status"));
            statusLabel.SetBinding(Label.TextColorProperty, new Binding("StatusColorColor"));
            statusRow.Children.Add(statusLabel);

            var dateLabel = new Label
            {
                FontFamily = boldFont,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End
            };
            dateLabel.SetBinding(Label.TextProperty, new Binding("PFullDate", converter: toPersianNumber));
            dateLabel.TextColor = Color.Black;
            statusRow.Children.Add(dateLabel);

            content.Children.Add(statusRow);

            // The strip is forced to LeftToRight so its image order stays the same whatever flow
            // direction the page uses.
            var imagesList = new SfListView
            {
                AutoFitMode = AutoFitMode.DynamicHeight,
                FlowDirection = FlowDirection.LeftToRight,
                IsScrollBarVisible = false
            };
            imagesList.SetBinding(SfListView.ItemsSourceProperty, new Binding("Images"));
            imagesList.Orientation = Orientation.Horizontal;
            imagesList.SelectionMode = SelectionMode.Multiple;
            // The template invokes CreateOrderImageCell whenever the list needs a new image cell.
            imagesList.ItemTemplate = new DataTemplate(CreateOrderImageCell);
            content.Children.Add(imagesList);

            var footerRow = new StackLayout
            {
                Margin = new Thickness(10),
                Orientation = StackOrientation.Horizontal
            };

            // The fixed height of 25 limits how tall the details button can grow inside the
            // footer.
            var buttonHolder = new StackLayout
            {
                HeightRequest = 25,
                Orientation = StackOrientation.Horizontal
            };

            var detailsButton = new Button { Padding = new Thickness(20, 0) };
            // The button's AutomationId carries the bound order's Id.
            detailsButton.SetBinding(Element.AutomationIdProperty, new Binding("Id"));
            detailsButton.BackgroundColor = Color.White;
            detailsButton.BorderColor = Color.WhiteSmoke;
            detailsButton.BorderWidth = 2;
            // A handler is attached on every created cell, and the button's AutomationId is the
            // only per-order value it carries.
            detailsButton.Clicked += BtnDeliveredShowDetails_OnClicked;
            detailsButton.FontFamily = boldFont;
            detailsButton.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button));
            detailsButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            detailsButton.Text = "جزئیات";
            detailsButton.TextColor = Color.Black;
            buttonHolder.Children.Add(detailsButton);
            footerRow.Children.Add(buttonHolder);

            var priceLabel = new Label
            {
                FontFamily = boldFont,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End
            };
            // The money converter runs first, and the number format with its fixed suffix is then
            // applied to the converter's output.
            priceLabel.SetBinding(Label.TextProperty, new Binding("FinalPrice", converter: toPersianMoney, stringFormat: "{0:N0} تومان"));
            priceLabel.TextColor = Color.Black;
            footerRow.Children.Add(priceLabel);

            content.Children.Add(footerRow);

            card.Content = content;

            // The card becomes the cell's root view. The list gives the cell its BindingContext
            // later, which resolves all the bindings set above.
            return new ViewCell { View = card };
        }
    }
}
