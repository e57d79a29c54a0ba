/*
 * Builds the list-item template for property entries on the comments page, turning each item into
 * a view cell with a small gray bold label.
 */
using Xamarin.Forms;

namespace BranoZa.Views.Comment
{
    public partial class MyCommentsPage : ContentPage
    {
        private DataTemplate CreatePropertyItemTemplate()
        {
            // This factory runs once per created cell, so the font lookup below repeats for each
            // one.
            return new DataTemplate(() =>
            {
                object boldFont;
                // Page resources take precedence; the application-wide BoldFont is only the
                // fallback.
                if (!Resources.TryGetValue("BoldFont", out boldFont))
                {
                    boldFont = Application.Current.Resources["BoldFont"];
                }

                Label propertyLabel = new Label
                {
                    Padding = new Thickness(2, 0),
                    FontFamily = (string)boldFont,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    HorizontalOptions = LayoutOptions.Start,
                    TextColor = Color.Gray
                };
                // The "." path binds to the item itself, so its string form is shown.
                propertyLabel.SetBinding(Label.TextProperty, ".");

                StackLayout layout = new StackLayout();
                layout.Children.Add(propertyLabel);

                return new ViewCell
                {
                    View = layout
                };
            });
        }
    }
}
