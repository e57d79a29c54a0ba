/*
 * Builds the visual template for one shop card in code: an image, name, description and a rating
 * row stacked inside a rounded card. Every visual's content comes from bindings, so the same
 * template serves any item set as its BindingContext. Fonts and the rate converter are fetched by
 * key through FindShopCardResource.
 */
using System.ComponentModel;
using Syncfusion.XForms.TabView;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.BadgeView;
using Syncfusion.XForms.Cards;
using Syncfusion.SfRating.XForms;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;

namespace BranoZa
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Each call creates a new, independent view tree, so callers can use it as a data template
        /// factory; the result is typed object.
        /// </summary>
        private object LoadShopCardTemplate()
        {
            var image = new CachedImage
            {
                Aspect = Aspect.AspectFill,
                HeightRequest = 130,
                LoadingPlaceholder = "noImage.png",
                WidthRequest = 70
            };
            // The indexer path binds only the first entry of ImageList; any further images are not
            // shown on the card.
            image.SetBinding(CachedImage.SourceProperty, "ImageList[0]");

            var nameLabel = new Label
            {
                Padding = new Thickness(2),
                FontFamily = (string)FindShopCardResource("BoldFont"),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.Start,
                MaxLines = 1,
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center
            };
            nameLabel.SetBinding(Label.TextProperty, "Name");

            var descriptionLabel = new Label
            {
                Padding = new Thickness(2),
                FontFamily = (string)FindShopCardResource("BoldFont"),
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.Start,
                MaxLines = 1,
                VerticalTextAlignment = TextAlignment.Center
            };
            descriptionLabel.SetBinding(Label.TextProperty, "Description");

            // Disabled with one item and a fixed Value of 1, this control always draws a single
            // filled gold star rather than reflecting the bound data.
            var rating = new SfRating
            {
                StyleId = "rating",
                Margin = new Thickness(5, 0, 0, 0),
                IsEnabled = false,
                ItemCount = 1,
                ItemSize = 18,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Value = 1,
                RatingSettings = new SfRatingSettings
                {
                    RatedFill = Color.Gold,
                    RatedStroke = Color.Gold
                }
            };

            var rateLabel = new Label
            {
                FontFamily = (string)FindShopCardResource("BoldFont"),
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.End,
                TextColor = Color.Red,
                VerticalTextAlignment = TextAlignment.Center
            };
            // The numeric rate is shown through a converter resource with parameter "2"; a missing
            // key or a non-converter value fails here, while the card is being built.
            rateLabel.SetBinding(Label.TextProperty, new Binding("Rate",
                converter: (IValueConverter)FindShopCardResource("ToPersianDoubleConverter"),
                converterParameter: "2"));

            // With RightToLeft, the first child sits at the right edge, so the star appears to the
            // right of the rate text.
            var ratingRow = new StackLayout
            {
                FlowDirection = FlowDirection.RightToLeft,
                Orientation = StackOrientation.Horizontal
            };
            ratingRow.Children.Add(rating);
            ratingRow.Children.Add(rateLabel);

            var content = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // The order of Children sets the top-to-bottom order: image, name, description, rating
            // row.
            content.Children.Add(image);
            content.Children.Add(nameLabel);
            content.Children.Add(descriptionLabel);
            content.Children.Add(ratingRow);

            return new SfCardView
            {
                Margin = new Thickness(5),
                BackgroundColor = Color.White,
                BorderColor = Color.LightGray,
                BorderWidth = 1,
                CornerRadius = new Thickness(10),
                HasShadow = false,
                Content = content
            };
        }

        /// <summary>
        /// Resolves page-level resources before application-level ones, so a page entry overrides
        /// an application entry with the same key.
        /// </summary>
        private object FindShopCardResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // The ResourceDictionary indexer throws KeyNotFoundException when neither dictionary
            // holds the key.
            return Application.Current.Resources[key];
        }
    }
}
