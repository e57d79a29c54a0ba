/*
 * Builds in code a list cell for one product, with a fixed title line on top, the product's first
 * image, and its title and price below. All product data arrives through bindings, so the cell
 * shows whatever object becomes its binding context.
 */
namespace BranoZa.Views.Product
{
    using global::Xamarin.Forms;
    using global::FFImageLoading.Forms;
    using global::BranoZa.MyControls;

    public partial class ProductPage
    {
        /// <summary>
        /// Each call builds a new view tree, so cells created from it share no controls.
        /// </summary>
        private static object LoadNewProductTemplate()
        {
            var lineLabel = new MyLineLabel
            {
                LineColor = Color.Crimson,
                LineHeight = 1.0,
                TitleColor = Color.Crimson,
                TitleFontSize = 12.0,
                TitleText = "جدید"
            };

            var image = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                LoadingPlaceholder = ImageSource.FromFile("noImage.png")
            };
            Grid.SetRow(image, 1);
            // The path binds only the first entry of ImagesList. noImage.png shows while that
            // image is loading.
            image.SetBinding(CachedImage.SourceProperty, "ImagesList[0]");

            var titleLabel = new Label
            {
                Margin = new Thickness(5, 0, 5, 0),
                FontSize = 10,
                HorizontalTextAlignment = TextAlignment.End,
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 1,
                Opacity = 0.87,
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center
            };
            // A dynamic resource is looked up at runtime, so the label follows later changes to
            // the BoldFont resource.
            titleLabel.SetDynamicResource(Label.FontFamilyProperty, "BoldFont");
            titleLabel.SetBinding(Label.TextProperty, "Title");

            var price = new MyProductPrice();
            // The "." path passes the whole bound product to the price control rather than one of
            // its properties.
            price.SetBinding(MyProductPrice.ProductProperty, ".");

            var infoStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };
            Grid.SetRow(infoStack, 2);
            infoStack.Children.Add(titleLabel);
            infoStack.Children.Add(price);

            var grid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Row 0 sizes to the line label, row 2 is fixed at 70 units for title and price, and
            // row 1 (star) gives the image all remaining height.
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(70) });
            // No row is set for the line label, so it stays in the default row 0.
            grid.Children.Add(lineLabel);
            grid.Children.Add(image);
            grid.Children.Add(infoStack);

            var frame = new Frame
            {
                Padding = new Thickness(5),
                BorderColor = Color.WhiteSmoke,
                CornerRadius = 2,
                HasShadow = false,
                Content = grid
            };

            return new ViewCell
            {
                View = frame
            };
        }
    }
}
