/*
 * Builds a row template for the order history page that shows each list item as a 100 by 100 image
 * followed by a one-unit gray divider. Each row binds its image to the item itself.
 */
using BranoZa.Models;
using BranoZa.Services.ServiceOfFactors;
using BranoZa.Statics;
using BranoZa.Statics.LanguageManagement;
using BranoZa.Views.Dashboard_and_Home.DashboardMain;
using BranoZa.Views.OrderStatus;
using FFImageLoading.Forms;
using Microsoft.AppCenter.Analytics;
using Plugin.Connectivity;
using Syncfusion.Buttons.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.MyOrdersHistory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOrdersHistoryPage : ContentPage
    {
        public MyOrdersHistoryPage()
        {
            // Creates the views declared in the page's XAML, so it must run before any of them are
            // touched.
            InitializeComponent();
        }

        private DataTemplate CreateOrderImageTemplate()
        {
            // The factory runs once per created cell, so every row gets its own image, divider and
            // layout.
            return new DataTemplate(() =>
            {
                var image = new CachedImage
                {
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 100,
                    WidthRequest = 100,
                    LoadingPlaceholder = ImageSource.FromFile("noImage.png")
                };
                // "." binds to the whole item, so each item in the source is used directly as the
                // image source.
                image.SetBinding(CachedImage.SourceProperty, ".");

                var separator = new BoxView
                {
                    BackgroundColor = Color.LightGray,
                    WidthRequest = 1
                };

                // Spacing 0 puts the divider right against the image.
                var layout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0
                };
                layout.Children.Add(image);
                layout.Children.Add(separator);

                // Wrapped in a ViewCell because a ListView item template has to produce cells.
                return new ViewCell { View = layout };
            });
        }
    }
}
