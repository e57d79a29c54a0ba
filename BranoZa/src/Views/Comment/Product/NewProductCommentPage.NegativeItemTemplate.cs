/*
 * Builds, in code, the list cell for a negative item: a red dash, the item's text and a red icon
 * button wired to root's BtnDelNegItem_OnClicked. Fonts come from FindResource, which checks
 * root's resources before the application's.
 */
using Xamarin.Forms;

namespace BranoZa.Views.Comment.Product
{
    public partial class NewProductCommentPage : ContentPage
    {
        private sealed partial class vi
        {
            internal object LoadDataTemplate()
            {
                var cell = new ViewCell();

                var layout = new StackLayout
                {
                    Margin = new Thickness(30, 5),
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 5
                };

                var dashLabel = new Label
                {
                    FontSize = 20,
                    Text = "-",
                    TextColor = Color.Red
                };
                layout.Children.Add(dashLabel);

                var itemLabel = new Label
                {
                    FontFamily = (string)FindResource("NormalFont"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // Binding "." uses the whole bound item as the label's text.
                itemLabel.SetBinding(Label.TextProperty, new Binding("."));
                layout.Children.Add(itemLabel);

                var deleteButton = new ImageButton
                {
                    Padding = new Thickness(5),
                    BackgroundColor = Color.White,
                    Source = new FontImageSource
                    {
                        FontFamily = (string)FindResource("AwasomeRegular"),
                        Glyph = "\uF014",
                        Color = Color.Red,
                        Size = 15
                    },
                    WidthRequest = 30
                };
                // The same item is stored as the button's AutomationId, so each row's button
                // carries its own item.
                deleteButton.SetBinding(Element.AutomationIdProperty, new Binding("."));
                // Every cell attaches the one shared handler on root.
                deleteButton.Clicked += root.BtnDelNegItem_OnClicked;
                layout.Children.Add(deleteButton);

                cell.View = layout;
                return cell;
            }

            private object FindResource(string key)
            {
                // A key in root's resources wins over the same key in the application's.
                if (root != null && root.Resources != null && root.Resources.TryGetValue(key, out var value))
                    return value;
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                    return value;
                // Null means neither dictionary has the key.
                return null;
            }
        }
    }
}
