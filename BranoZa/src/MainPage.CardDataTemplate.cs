/*
 * Builds the item template for a list of cards, each showing an image, a name, a description and a
 * bottom row with one gold star and a red price. Everything is built in code rather than XAML, and
 * each control gets its value by binding to the item's properties ImageList, Name, Description and
 * Rate. The page's resources and the application's resources supply the bold font and the price
 * converter.
 */
using Syncfusion.ListView.XForms;
using BranoZa.Models;
using BranoZa.MyControls;
using BranoZa.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BranoZa.Library;
using Syncfusion.XForms.Cards;
using FFImageLoading.Forms;

namespace BranoZa
{
    public partial class MainPage : ContentPage
    {
        private DataTemplate LoadDataTemplate()
        {
            // The factory lambda runs once for each view the list creates, so every row gets its
            // own controls and none are shared.
            return new DataTemplate(() =>
            {
                SfCardView card = new SfCardView()
                {
                    Margin = new Thickness(5),
                    BackgroundColor = Color.White,
                    BorderColor = Color.LightGray,
                    BorderWidth = 1,
                    CornerRadius = 10,
                    HasShadow = false
                };

                StackLayout stackLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                // The fixed 130 height with AspectFill crops images of any shape to the same card
                // height, so rows stay even.
                CachedImage image = new CachedImage { WidthRequest = 70, Aspect = Aspect.AspectFill, HeightRequest = 130, LoadingPlaceholder = "noImage.png" };

                // Only the first entry of ImageList is shown, and the placeholder image is
                // displayed while it loads.
                image.SetBinding(CachedImage.SourceProperty, new Binding("ImageList[0]"));

                stackLayout.Children.Add(image);

                // The font name comes from the application's resources, so the key BoldFont must
                // exist there or this lookup fails when the row is built.
                Label label = new Label() {Padding = new Thickness(2), FontFamily = (string)Application.Current.Resources["BoldFont"], FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), HorizontalTextAlignment = TextAlignment.Start, MaxLines = 1 };

                label.SetBinding(Label.TextProperty, new Binding("Name"));

                label.TextColor = Color.Black;

                label.VerticalTextAlignment = TextAlignment.Center;

                stackLayout.Children.Add(label);

                Label descLabel = new Label() { Padding = new Thickness(2), FontFamily = (string)Application.Current.Resources["BoldFont"], FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)), HorizontalTextAlignment = TextAlignment.Start, MaxLines = 1 };

                descLabel.SetBinding(Label.TextProperty, new Binding("Description"));

                descLabel.VerticalTextAlignment = TextAlignment.Center;

                stackLayout.Children.Add(descLabel);

                // With right-to-left flow the first child sits at the right edge, so the star ends
                // up right of the price.
                StackLayout stackLayout2 = new StackLayout
                {
                    FlowDirection = FlowDirection.RightToLeft,
                    Orientation = StackOrientation.Horizontal
                };

                // Because the rating is disabled and has one item with value 1, it always draws a
                // single filled star that cannot be changed.
                Syncfusion.SfRating.XForms.SfRating rating = new Syncfusion.SfRating.XForms.SfRating()
                {
                    StyleId = "rating",
                    Margin = new Thickness(5, 0, 0, 0),
                    IsEnabled = false,
                    ItemCount = 1,
                    ItemSize = 18,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Value = 1
                };

                Syncfusion.SfRating.XForms.SfRatingSettings ratingSetting = new Syncfusion.SfRating.XForms.SfRatingSettings()
                {
                    RatedFill = Color.Gold,
                    RatedStroke = Color.Gold
                };

                rating.RatingSettings = ratingSetting;

                stackLayout2.Children.Add(rating);

                Label price = new Label() { Padding = new Thickness(2), FontFamily = (string)Application.Current.Resources["BoldFont"], FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)), HorizontalTextAlignment = TextAlignment.End };

                object persianConverter;
                // The converter is looked up in the page's resources first and then in the
                // application's, whose indexer throws if the key is missing there too.
                if (!Resources.TryGetValue("ToPersianDoubleConverter", out persianConverter))
                    persianConverter = Application.Current.Resources["ToPersianDoubleConverter"];

                // The price text is Rate passed through that converter, with the string "2" given
                // as its parameter.
                price.SetBinding(Label.TextProperty, new Binding("Rate", converter: (IValueConverter)persianConverter, converterParameter: "2"));

                price.TextColor = Color.Red;

                price.VerticalTextAlignment = TextAlignment.Center;

                stackLayout2.Children.Add(price);

                stackLayout.Children.Add(stackLayout2);

                // The card is the root view of each row, holding the whole vertical stack.
                card.Content = stackLayout;

                return card;

            });
        }
    }
}
