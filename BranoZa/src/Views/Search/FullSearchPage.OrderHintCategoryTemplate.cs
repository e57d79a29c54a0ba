/*
 * Builds a list-cell template for a row made of an icon-font glyph, the bound Title of the cell's
 * item and a second glyph pushed to the row's end. Each font is looked up by key through
 * FindResource, which searches the page's resources first and then the application's.
 */
using BranoZa.Interfaces;
using BranoZa.Library;
using BranoZa.Models.OrderSearch;
using BranoZa.ViewModels.Search;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FullSearchPage : ContentPage
    {
        private DataTemplate CreateOrderHintCategoryTemplate()
        {
            // The factory runs once for each cell created, so every cell gets its own labels.
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                var searchIcon = new Label
                {
                    FontFamily = FindResource("AwasomeRegular") as string,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    Text = "\uF002",
                    VerticalTextAlignment = TextAlignment.Center
                };
                layout.Children.Add(searchIcon);

                var titleLabel = new Label
                {
                    FontFamily = FindResource("BoldFont") as string,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    TextColor = Color.Black,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The binding is a path on the cell's BindingContext, so the item must expose
                // Title or the label shows nothing.
                titleLabel.SetBinding(Label.TextProperty, nameof(SearchOrderHintCatDto.Title));
                layout.Children.Add(titleLabel);

                // EndAndExpand takes the leftover width, so this glyph sits at the right edge.
                var arrowIcon = new Label
                {
                    FontFamily = FindResource("AwasomeRegular") as string,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Text = "\uE09F",
                    VerticalTextAlignment = TextAlignment.Center
                };
                layout.Children.Add(arrowIcon);

                return new ViewCell
                {
                    View = layout
                };
            });
        }

        /// <summary>
        /// On a shared key the page's resources win over the application's. A missing key returns
        /// null, and the "as string" casts then leave FontFamily null, so the default font is used.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
