/*
 * Builds, in code, the list-row template for search hint categories: each row is a horizontal
 * stack holding an icon glyph, a bold title bound to the item's Title, and a second glyph pushed
 * to the right edge, all wrapped in a ViewCell. Fonts come from a resource lookup that checks the
 * page's own resources before the application's.
 */
using BranoZa.Helpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Services;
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

            InitializeComponent();
            // The page is its own binding context, so its XAML bindings resolve against the page's
            // properties.
            BindingContext = this;
        }

        private DataTemplate CreateHintCategoryItemTemplate()
        {
            // This factory runs once per cell the list creates, so each row gets its own label
            // instances and no view is shared between rows.
            return new DataTemplate(() =>
            {
                var row = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                // If neither resource dictionary has the key, the cast yields null and the label
                // keeps its default font.
                var searchIcon = new Label
                {
                    FontFamily = (string)GetStaticResource("AwasomeRegular"),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    Text = "\uF002",
                    VerticalTextAlignment = TextAlignment.Center
                };
                row.Children.Add(searchIcon);

                var titleLabel = new Label
                {
                    FontFamily = (string)GetStaticResource("BoldFont"),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    TextColor = Color.Black,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The binding resolves against each row's item, and nameof keeps the path in step
                // if Title is renamed.
                titleLabel.SetBinding(Label.TextProperty, nameof(SearchProductHintCatDto.Title));
                row.Children.Add(titleLabel);

                // EndAndExpand makes this label take the leftover width, which pushes its glyph to
                // the row's right edge.
                var arrowIcon = new Label
                {
                    FontFamily = (string)GetStaticResource("AwasomeRegular"),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Text = "\uE09F",
                    VerticalTextAlignment = TextAlignment.Center
                };
                row.Children.Add(arrowIcon);

                return new ViewCell { View = row };
            });
        }

        /// <summary>
        /// Page resources win over application resources for the same key; null is returned when
        /// neither has it or a dictionary is missing.
        /// </summary>
        private object GetStaticResource(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
