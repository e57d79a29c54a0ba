/*
 * Builds row templates in code for the search page's lists. Order hints show a cached image beside
 * a bound title, while suggestions and recent searches share one card cell whose label binds to
 * the item itself. Each DataTemplate calls its builder once per row, so every row gets its own
 * views. The bold font is looked up in the page's resources first, then in the application's.
 */
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.OrderSearch;
using BranoZa.Models.ShopSearch;
using FFImageLoading.Forms;
using Rg.Plugins.Popup.Extensions;
using Syncfusion.XForms.Cards;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FullSearchPage : ContentPage
    {
        public FullSearchPage()
        {
            // Loads the XAML-declared page, including its Resources, which GetBoldFont reads when
            // templates build their labels.
            InitializeComponent();
        }

        private DataTemplate CreateOrderHintTemplate()
        {
            return new DataTemplate(() =>
            {
                var image = new CachedImage
                {
                    HeightRequest = 70,
                    WidthRequest = 50
                };
                image.SetBinding(CachedImage.SourceProperty, nameof(SearchOrderHintItemDto.Image));

                var title = new Label
                {
                    FontFamily = GetBoldFont(),
                    MaxLines = 2,
                    TextColor = Color.Black
                };
                title.SetBinding(Label.TextProperty, nameof(SearchOrderHintItemDto.Title));

                var layout = new StackLayout { Orientation = StackOrientation.Horizontal };
                layout.Children.Add(image);
                layout.Children.Add(title);

                return new ViewCell { View = layout };
            });
        }

        private DataTemplate CreateSuggestionTemplate()
        {
            return new DataTemplate(CreateTextCardCell);
        }

        private DataTemplate CreateRecentSearchTemplate()
        {
            return new DataTemplate(CreateTextCardCell);
        }

        private object CreateTextCardCell()
        {
            var text = new Label
            {
                FontFamily = GetBoldFont(),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            // The "." path binds the row's item itself rather than one of its properties, so each
            // item is shown as its own text.
            text.SetBinding(Label.TextProperty, ".");

            var card = new SfCardView
            {
                Padding = new Thickness(7, 0),
                BackgroundColor = Color.WhiteSmoke,
                HasShadow = false,
                Content = text
            };

            return new ViewCell { View = card };
        }

        private string GetBoldFont()
        {
            // Page resources win over application ones. If neither has the key, or the value is
            // not a string, null is returned and the label keeps its default font.
            if (Resources.TryGetValue("BoldFont", out var font))
                return font as string;
            // Application.Current can be null, so it is checked before its resources are read.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue("BoldFont", out font))
                return font as string;
            return null;
        }
    }
}
