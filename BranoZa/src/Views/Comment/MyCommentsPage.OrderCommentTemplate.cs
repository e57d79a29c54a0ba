/*
 * Builds the per-item cell for the page's list of order comments in code rather than XAML, binding
 * each view to the item's Id, Image, Score, Title, Message and ShopName properties. The
 * constructor sets the page's binding context. Font families come through FindFontResource, which
 * checks the page's resources before the application's. CreateOrderCommentTemplate returns a
 * DataTemplate whose factory builds a new view tree each time it is called, so no views are shared
 * between cells.
 */
using BranoZa.Models.OrderComments;
using BranoZa.Models.ProductComments;
using BranoZa.Services;
using BranoZa.ViewModels.ProductComments;
using FFImageLoading.Forms;
using Syncfusion.XForms.BadgeView;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Comment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCommentsPage : ContentPage
    {
        public MyCommentsPage()
        {
            InitializeComponent();
            // The binding context is set after InitializeComponent, so XAML bindings resolve
            // against this view model once it is assigned.
            BindingContext = new FoodCommentViewModel();
        }

        /// <summary>
        /// Page-level resources win over application-level ones with the same key. The fallback
        /// indexes the application dictionary without checking, so the key is expected to exist
        /// there. Either way the value is cast to string, so a non-string resource under that key
        /// fails the cast.
        /// </summary>
        private string FindFontResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (string)value;
            return (string)Application.Current.Resources[key];
        }

        private DataTemplate CreateOrderCommentTemplate()
        {
            // Everything inside this lambda runs once per created cell, so each row gets its own
            // views, badge settings and font lookups.
            return new DataTemplate(() =>
            {
                // The platform's small label size is shared by all the text labels below so they
                // scale together.
                double smallSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

                var image = new CachedImage
                {
                    Aspect = Aspect.AspectFit,
                    VerticalOptions = LayoutOptions.Start,
                    WidthRequest = 100d
                };
                // The image's automation id is bound to the item's Id, giving each row's image an
                // identifier tied to its comment.
                image.SetBinding(Element.AutomationIdProperty, nameof(MyCommentOrderView.Id));
                image.SetBinding(CachedImage.SourceProperty, nameof(MyCommentOrderView.Image));
                image.GestureRecognizers.Add(new TapGestureRecognizer { NumberOfTapsRequired = 1 });

                // The badge shows the bound Score as its text, drawn at the bottom right with a
                // white 1-unit outline.
                var badgeSetting = new BadgeSetting
                {
                    BadgeAlignment = BadgeAlignment.End,
                    BadgePosition = BadgePosition.BottomRight,
                    BadgeType = BadgeType.Warning,
                    CornerRadius = new Thickness(5d),
                    FontFamily = FindFontResource("NormalFont"),
                    FontSize = 15d,
                    Stroke = Color.White,
                    StrokeWidth = 1d,
                    TextPadding = new Thickness(8d),
                    Offset = new Point(0d, 0d)
                };

                // The 10-unit bottom margin leaves space under the badge, which sits beside the
                // title in the header row.
                var scoreBadge = new SfBadgeView
                {
                    Margin = new Thickness(0d, 0d, 0d, 10d),
                    HorizontalOptions = LayoutOptions.Start,
                    BadgeSettings = badgeSetting
                };
                scoreBadge.SetBinding(SfBadgeView.BadgeTextProperty, nameof(MyCommentOrderView.Score));

                // MaxLines 1 with a fixed 25-unit height keeps the title to one line so the header
                // row has a steady height.
                var titleLabel = new Label
                {
                    Padding = new Thickness(2d),
                    FontFamily = FindFontResource("BoldFont"),
                    FontSize = smallSize,
                    HeightRequest = 25d,
                    HorizontalTextAlignment = TextAlignment.Start,
                    MaxLines = 1,
                    TextColor = Color.Black,
                    VerticalTextAlignment = TextAlignment.Center
                };
                titleLabel.SetBinding(Label.TextProperty, nameof(MyCommentOrderView.Title));

                var headerLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
                headerLayout.Children.Add(scoreBadge);
                headerLayout.Children.Add(titleLabel);

                var messageLabel = new Label
                {
                    Padding = new Thickness(2d, 0d),
                    FontFamily = FindFontResource("BoldFont"),
                    FontSize = smallSize,
                    HorizontalTextAlignment = TextAlignment.Start,
                    TextColor = Color.Black
                };
                messageLabel.SetBinding(Label.TextProperty, nameof(MyCommentOrderView.Message));

                // This label uses the icon font and shows a fixed glyph rather than bound data, as
                // a marker before the shop name.
                var shopIconLabel = new Label
                {
                    Padding = new Thickness(2d, 0d),
                    FontFamily = FindFontResource("AwasomeRegular"),
                    FontSize = smallSize,
                    HorizontalOptions = LayoutOptions.Start,
                    Text = "\uF54F",
                    TextColor = Color.Gray
                };

                var shopNameLabel = new Label
                {
                    Padding = new Thickness(2d, 0d),
                    FontFamily = FindFontResource("BoldFont"),
                    FontSize = smallSize,
                    HorizontalOptions = LayoutOptions.Start,
                    TextColor = Color.Gray
                };
                shopNameLabel.SetBinding(Label.TextProperty, nameof(MyCommentOrderView.ShopName));

                // Spacing 0 keeps the icon right against the shop name. StartAndExpand lets the
                // row take leftover width while its content stays left-aligned.
                var shopLayout = new StackLayout
                {
                    Margin = new Thickness(2d, 5d, 2d, 0d),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0d
                };
                shopLayout.Children.Add(shopIconLabel);
                shopLayout.Children.Add(shopNameLabel);

                // Top to bottom: header (score and title), a 1-unit divider, the message, another
                // divider, then the shop row.
                var detailsLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0d,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                detailsLayout.Children.Add(headerLayout);
                detailsLayout.Children.Add(new BoxView { HeightRequest = 1d, Color = Color.WhiteSmoke });
                detailsLayout.Children.Add(messageLabel);
                detailsLayout.Children.Add(new BoxView { HeightRequest = 1d, Color = Color.WhiteSmoke });
                detailsLayout.Children.Add(shopLayout);

                // The 100-wide image sits at the left of the row, and the details stack fills the
                // remaining width.
                var rowLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal
                };
                rowLayout.Children.Add(image);
                rowLayout.Children.Add(detailsLayout);

                var rootLayout = new StackLayout();
                rootLayout.Children.Add(rowLayout);
                // This divider under each row separates one list item from the next.
                rootLayout.Children.Add(new BoxView { HeightRequest = 1d, Color = Color.WhiteSmoke });

                return new ViewCell { View = rootLayout };
            });
        }
    }
}
