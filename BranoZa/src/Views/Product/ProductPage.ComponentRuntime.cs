using BranoZa.MyControls;
using FFImageLoading.Forms;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.BadgeView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Product
{
    public partial class ProductPage : ContentPage
    {
        private void __InitComponentRuntime() {
            // The XAML must be loaded first, because FindByName only finds elements once loading
            // has registered their x:Name values.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ProductPage));
            // Each string must match an x:Name in the page's XAML. If no element has that name,
            // the field is left null.
            this.BadgeBtnBasket = global::Xamarin.Forms.NameScopeExtensions.FindByName<SfBadgeView>(this, "BadgeBtnBasket");
            this.MyLabelEndInventory = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::BranoZa.MyControls.MyLineLabel>(this, "MyLabelEndInventory");
            this.MyRotator1 = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::BranoZa.MyControls.SliderAndImage.MyRotatorPro>(this, "MyRotator1");
            this.BdvSliderCounter = global::Xamarin.Forms.NameScopeExtensions.FindByName<SfBadgeView>(this, "BdvSliderCounter");
            this.LblSolid = global::Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "LblSolid");
            this.LblRegular = global::Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "LblRegular");
            this.BtnProductComments = global::Xamarin.Forms.NameScopeExtensions.FindByName<ImageButton>(this, "BtnProductComments");
            this.LblProductName = global::Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "LblProductName");
            this.RatProduct = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.SfRating.XForms.SfRating>(this, "RatProduct");
            this.SklSelectable = global::Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "SklSelectable");
            this.SklHasPoint = global::Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "SklHasPoint");
            this.LblPointDesc = global::Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "LblPointDesc");
            this.SklProductItems = global::Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "SklProductItems");
            this.LblMultiSeller = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::BranoZa.MyControls.MyClickableLabel>(this, "LblMultiSeller");
            this.LblDefSeller = global::Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "LblDefSeller");
            this.SklTopOne = global::Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "SklTopOne");
            this.BxvSplitTop = global::Xamarin.Forms.NameScopeExtensions.FindByName<BoxView>(this, "BxvSplitTop");
            this.SklTopTwo = global::Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "SklTopTwo");
            this.LblMoreProperty = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::BranoZa.MyControls.MyClickableLabel>(this, "LblMoreProperty");
            this.LvLikeProduct = global::Xamarin.Forms.NameScopeExtensions.FindByName<SfListView>(this, "LvLikeProduct");
            this.LvRandomProduct = global::Xamarin.Forms.NameScopeExtensions.FindByName<SfListView>(this, "LvRandomProduct");
            this.SklProductDesc = global::Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "SklProductDesc");
            this.WebViewProduct = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.WebView>(this, "WebViewProduct");
            this.LblProductDesc = global::Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "LblProductDesc");
            this.BtnAlertIfInventory = global::Xamarin.Forms.NameScopeExtensions.FindByName<Button>(this, "BtnAlertIfInventory");
            this.SklBuy = global::Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>(this, "SklBuy");
            this.MyStepperCount = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::BranoZa.MyControls.MyStepper>(this, "MyStepperCount");
            this.LblPriceF = global::Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "LblPriceF");
            this.SpanPriceF = global::Xamarin.Forms.NameScopeExtensions.FindByName<Span>(this, "SpanPriceF");
            this.LblPrice = global::Xamarin.Forms.NameScopeExtensions.FindByName<Label>(this, "LblPrice");
            this.BdvOffPercent = global::Xamarin.Forms.NameScopeExtensions.FindByName<SfBadgeView>(this, "BdvOffPercent");
        }

        /// <summary>
        /// Builds the cell for a product list in code: a "new" marker, the first product image, and
        /// the title and price underneath.
        /// </summary>
        private sealed class ProductCellTemplate
        {
            /// <summary>
            /// Returns a new cell tree on every call, so cells never share view instances.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // The first row sizes itself to the marker.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // The image row takes whatever height the other two rows leave over.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                // The title and price get a fixed 70 units, so every cell lays them out the same
                // whatever the image size.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(70) });

                var lineLabel = new MyLineLabel();
                lineLabel.SetValue(MyLineLabel.LineColorProperty, Color.Crimson);
                lineLabel.LineHeight = 1d;
                lineLabel.SetValue(MyLineLabel.TitleColorProperty, Color.Crimson);
                lineLabel.SetValue(MyLineLabel.TitleFontSizeProperty, 12d);
                lineLabel.SetValue(MyLineLabel.TitleTextProperty, "جدید");
                // No row is set, so the marker goes in row 0.
                grid.Children.Add(lineLabel);

                var productImage = new CachedImage
                {
                    Aspect = Aspect.AspectFit,
                    LoadingPlaceholder = new global::FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("noImage.png") as ImageSource
                };
                Grid.SetRow(productImage, 1);
                // Binds only the first entry of the item's ImagesList; any other images are never
                // shown in this cell.
                productImage.SetBinding(CachedImage.SourceProperty, "ImagesList[0]");
                grid.Children.Add(productImage);

                var sklInfo = new StackLayout { Orientation = StackOrientation.Vertical };
                Grid.SetRow(sklInfo, 2);

                // The title and price are stacked inside row 2, which is fixed at 70 units.
                var lblTitle = new Label
                {
                    Margin = new Thickness(5, 0, 5, 0),
                    FontFamily = Application.Current.Resources["BoldFont"] as string,
                    FontSize = 10,
                    HorizontalTextAlignment = TextAlignment.End,
                    LineBreakMode = LineBreakMode.WordWrap,
                    MaxLines = 1,
                    Opacity = 0.87,
                    TextColor = Color.Black,
                    VerticalTextAlignment = TextAlignment.Center
                };
                lblTitle.SetBinding(Label.TextProperty, "Title");
                sklInfo.Children.Add(lblTitle);

                var productPrice = new MyProductPrice();
                // Binds to the whole item rather than one property, so the price control gets the
                // full product to work from.
                productPrice.SetBinding(MyProductPrice.ProductProperty, ".");
                sklInfo.Children.Add(productPrice);

                grid.Children.Add(sklInfo);

                // The frame gives the cell its border and padding, and shows no shadow.
                var frame = new Frame
                {
                    Padding = new Thickness(5),
                    BorderColor = Color.WhiteSmoke,
                    CornerRadius = 2f,
                    HasShadow = false,
                    Content = grid
                };

                // The list expects a cell, so the frame is wrapped in a ViewCell.
                return new ViewCell { View = frame };
            }
        }
    }
}
