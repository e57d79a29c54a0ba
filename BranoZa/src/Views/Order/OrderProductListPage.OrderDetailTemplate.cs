/*
 * Builds in code the row template for the order details list, so the page can create each row
 * without XAML. Each row is a ViewCell that wraps a grid. The grid's top row holds three parts:
 * the title and prices, the coin points and discount, and a quantity stepper. A dashed separator
 * runs along a thin second row beneath them. Fonts and converters are looked up through
 * FindStaticResource, checking the page first and then the application. Stepper clicks from every
 * row go to the same two page handlers.
 */
using BranoZa.Api.Models;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.MyControls;
using BranoZa.Services;
using BranoZa.Utils;
using BranoZa.Utils.Constants;
using BranoZa.ViewModels.OrderVm;
using FFImageLoading.Forms;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Syncfusion.XForms.BadgeView;
using System.Web;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Shapes;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderProductListPage : ContentPage
    {
        /// <summary>
        /// N0 only affects numeric values. When the bound value is the number 1250000, this yields
        /// "1,250,000 تومان". If the money converter returns a string instead, String.Format
        /// ignores the N0 spec and inserts the string unchanged before the currency word.
        /// </summary>
        private const string PriceFormat = "{0:N0} تومان";

        public OrderProductListPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Page-level entries take precedence over application-level ones with the same key. A miss
        /// in both returns null rather than throwing. The casts in the template then give a null
        /// font (the default font is used) or a null converter (the binding runs without
        /// conversion).
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        private DataTemplate CreateOrderDetailTemplate()
        {
            // The factory runs once for every cell the list creates. Each row therefore gets its
            // own controls, bindings and event subscriptions, and looks up the resources again
            // each time.
            return new DataTemplate(() =>
            {
                var boldFont = (string)FindStaticResource("BoldFont");
                var normalFont = (string)FindStaticResource("NormalFont");
                var moneyConverter = (IValueConverter)FindStaticResource("ToPersianMoneyConverter");

                // Row 0 holds the content at 50 units tall. Row 1, only 1 unit tall, holds the
                // separator. The star column for the text takes whatever width is left after the
                // fixed 50-unit extras column and the 100-unit stepper column.
                var grid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = 50 },
                        new RowDefinition { Height = 1 }
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = 50 },
                        new ColumnDefinition { Width = 100 }
                    }
                };

                // Title and price column
                var titleLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // InverseBoolConverter flips IsSingle, so the title row shows only for items where
                // IsSingle is false.
                titleLayout.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsSingle", converter: (IValueConverter)FindStaticResource("InverseBoolConverter")));

                var titleLabel = new Label
                {
                    FontFamily = boldFont,
                    FontSize = 12d,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");
                titleLayout.Children.Add(titleLabel);

                var priceLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // This toggle hides the whole price line, including the strikethrough price,
                // regardless of HasOff.
                priceLayout.SetBinding(VisualElement.IsVisibleProperty, "IsShowPrice");

                var priceWithOffLabel = new Label
                {
                    FontFamily = boldFont,
                    FontSize = 12d,
                    TextColor = Color.Black,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The discounted price is the bold figure and is shown whenever the price line is
                // visible.
                priceWithOffLabel.SetBinding(Label.TextProperty,
                    new Binding("PriceWithOff", converter: moneyConverter, stringFormat: PriceFormat));
                priceLayout.Children.Add(priceWithOffLabel);

                var priceLabel = new Label
                {
                    FontFamily = normalFont,
                    FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                    TextDecorations = TextDecorations.Strikethrough,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The original price appears struck through only when there is a discount.
                // Otherwise the only price shown is PriceWithOff.
                priceLabel.SetBinding(VisualElement.IsVisibleProperty, "HasOff");
                priceLabel.SetBinding(Label.TextProperty,
                    new Binding("Price", converter: moneyConverter, stringFormat: PriceFormat));
                priceLayout.Children.Add(priceLabel);

                var infoLayout = new StackLayout();
                infoLayout.Children.Add(titleLayout);
                infoLayout.Children.Add(priceLayout);
                // The title and price lines stack vertically in the star column of the content
                // row.
                Grid.SetRow(infoLayout, 0);
                Grid.SetColumn(infoLayout, 0);
                grid.Children.Add(infoLayout);

                // Coin points and discount column
                var pointLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // The coin icon and its count are shown together. Both depend only on HasCtPoint.
                pointLayout.SetBinding(VisualElement.IsVisibleProperty, "HasCtPoint");

                var coinImage = new CachedImage
                {
                    HeightRequest = 20d,
                    WidthRequest = 20d,
                    Source = ImageSource.FromFile("img_coin")
                };
                pointLayout.Children.Add(coinImage);

                var pointLabel = new Label
                {
                    BackgroundColor = Color.White,
                    FontFamily = boldFont,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    TextColor = Color.Black,
                    VerticalTextAlignment = TextAlignment.Center
                };
                pointLabel.SetBinding(Label.TextProperty, "CtPoint");
                pointLayout.Children.Add(pointLabel);

                var offLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                offLayout.SetBinding(VisualElement.IsVisibleProperty, "HasOff");

                // The badge text is always a literal "%". The actual number comes from the
                // OffPercent label next to it. The StyleId matches the name registered in the
                // cell's name scope below.
                var offPercentBadge = new SfBadgeView
                {
                    StyleId = "BdvOffPercent",
                    BadgeText = "%",
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    BadgeSettings = new BadgeSetting
                    {
                        BackgroundColor = Color.Crimson,
                        BadgeAlignment = BadgeAlignment.Center,
                        BadgeType = BadgeType.None,
                        CornerRadius = new Thickness(8d),
                        FontSize = 10d,
                        TextColor = Color.White,
                        TextPadding = new Thickness(5d, 3d)
                    }
                };
                offLayout.Children.Add(offPercentBadge);

                var offPercentLabel = new Label
                {
                    BackgroundColor = Color.White,
                    FontFamily = boldFont,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    TextColor = Color.Black,
                    VerticalTextAlignment = TextAlignment.Center
                };
                offPercentLabel.SetBinding(Label.TextProperty, "OffPercent");
                offLayout.Children.Add(offPercentLabel);

                // Points sit above the discount in the fixed 50-unit column. When both are visible
                // they share that column's 50-unit height.
                var extraLayout = new StackLayout();
                extraLayout.Children.Add(pointLayout);
                extraLayout.Children.Add(offLayout);
                Grid.SetRow(extraLayout, 0);
                Grid.SetColumn(extraLayout, 1);
                grid.Children.Add(extraLayout);

                // Quantity stepper column
                var myStepper = new MyStepper
                {
                    StyleId = "MyStepper",
                    ButtonBackgroundColor = Color.FromHex("#D52127"),
                    ButtonCornerRadius = 10,
                    ButtonFontSize = 14d,
                    FlowDirection = FlowDirection.LeftToRight,
                    HeightRequest = 40d,
                    IconSize = 12,
                    ValueFontSize = 12d,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // Binding paths are case-sensitive, so the item must expose a property named
                // exactly "id" for the stepper's AutomationId to be filled.
                myStepper.SetBinding(Element.AutomationIdProperty, "id");
                myStepper.SetBinding(MyStepper.ButtonTextProperty, "AddButtonText");
                // MinOrder and MaxOrder set the stepper's bounds for each item, and Count supplies
                // its current value.
                myStepper.SetBinding(MyStepper.MaxValueProperty, "MaxOrder");
                myStepper.SetBinding(MyStepper.MinValueProperty, "MinOrder");
                myStepper.SetBinding(MyStepper.ValProperty, "Count");
                // Every cell subscribes the same page handlers. The sender argument is what tells
                // the handlers which row's stepper was pressed. The cell's bound item is available
                // through that stepper's binding context.
                myStepper.DecreaseCountClicked += MyStepper_OnDecreaseCountClicked;
                myStepper.IncreaseCountClicked += MyStepper_OnIncreaseCountClicked;
                Grid.SetRow(myStepper, 0);
                Grid.SetColumn(myStepper, 2);
                grid.Children.Add(myStepper);

                // Dashed separator
                var separator = new Line
                {
                    Margin = new Thickness(10d, 0d),
                    Stroke = new SolidColorBrush(Color.LightGray),
                    StrokeDashArray = new DoubleCollection { 5, 2 },
                    StrokeDashOffset = 4d,
                    X1 = 500d,
                    X2 = 0d,
                    Y1 = 0d,
                    Y2 = 0d
                };
                // The "." path passes the whole item to the converter, and LvOrderDetails is
                // handed over as the converter parameter. Whether the separator shows is decided
                // entirely by what SeparatorVisibilityConverter1 returns for that item and list.
                separator.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding(".",
                        converter: (IValueConverter)FindStaticResource("SeparatorVisibilityConverter1"),
                        converterParameter: LvOrderDetails));
                Grid.SetRow(separator, 1);
                Grid.SetColumn(separator, 0);
                // Spanning all three columns lets the separator cross the full row width rather
                // than just the text column.
                Grid.SetColumnSpan(separator, 3);
                grid.Children.Add(separator);

                // A ListView item template has to produce a Cell, so the grid is wrapped in a
                // ViewCell instead of being returned directly.
                var viewCell = new ViewCell { View = grid };

                // Each cell gets a fresh name scope, so the same two names can be registered in
                // every row. Registering a name twice in one scope throws. Sharing a single scope
                // across cells would therefore fail on the second row.
                var nameScope = new NameScope();
                NameScope.SetNameScope(viewCell, nameScope);
                ((INameScope)nameScope).RegisterName("BdvOffPercent", offPercentBadge);
                ((INameScope)nameScope).RegisterName("MyStepper", myStepper);

                // The same ViewCell instance is what the list view displays and later rebinds to
                // whichever item it is recycled for.
                return viewCell;
            });
        }
    }
}
