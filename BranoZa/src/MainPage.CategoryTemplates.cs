/*
 * Builds the DataTemplates that MainPage's category lists and slider use to render their items.
 * The three category templates are identical except for the tap handler they attach, and the two
 * image templates each show one cached picture from a bound property. Each template wraps a
 * factory delegate, so Xamarin.Forms calls it for every realized item and each one gets its own
 * control, binding and event subscription. No state is shared between templates; all shown data
 * comes from the item's binding context.
 */
using BranoZa.Models;
using Xamarin.Forms.Xaml;
using System.Net;
using System.Net.Http;
using BranoZa.Api;
using BranoZa.ViewModels;
using BranoZa.Views;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using ZXing.Mobile;
using Syncfusion.DataSource.Extensions;
using static System.Net.Mime.MediaTypeNames;
using System.Net.NetworkInformation;
using BranoZa.MyControls.Amazing;
using static System.Net.WebRequestMethods;
using Acr.UserDialogs;
using Syncfusion.XForms.TabView;
using BranoZa.MyControls.SliderAndImage;
using BranoZa.Views.Order;
using Xamarin.Forms;
using BranoZa.MyControls;
using FFImageLoading.Forms;

namespace BranoZa
{
    public partial class MainPage : ContentPage
    {
        private DataTemplate CreateNewsCatTemplate()
        {
            return new DataTemplate(() =>
            {
                var item = new MyNewsRowItem();
                // The subscription is made inside the factory, so every created row carries its
                // own reference to the news tap handler.
                item.ItemTapped += LvNewsCat_OnItemTapped;
                // Binding to "." passes the whole data item rather than one of its properties, so
                // the row control receives the complete category object.
                item.SetBinding(MyNewsRowItem.ProductCatProperty, new Binding("."));
                return item;
            });
        }

        private DataTemplate CreateAccommodationCatTemplate()
        {
            return new DataTemplate(() =>
            {
                var item = new MyNewsRowItem();
                item.ItemTapped += LvAccommodationCat_OnItemTapped;
                item.SetBinding(MyNewsRowItem.ProductCatProperty, new Binding("."));
                return item;
            });
        }

        private DataTemplate CreateTourismCatTemplate()
        {
            return new DataTemplate(() =>
            {
                var item = new MyNewsRowItem();
                item.ItemTapped += LvTourismCat_OnItemTapped;
                item.SetBinding(MyNewsRowItem.ProductCatProperty, new Binding("."));
                return item;
            });
        }

        private DataTemplate CreateProductCatImageTemplate()
        {
            return new DataTemplate(() =>
            {
                // The 15-unit left padding indents the image, and the Auto row and column let the
                // grid size itself to the image.
                var grid = new Grid
                {
                    Padding = new Thickness(15, 0, 0, 0)
                };
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var image = new CachedImage
                {
                    Aspect = Aspect.AspectFit,
                    LoadingPlaceholder = "noImage.png"
                };
                // The source comes from the item's "Image" property by name, and the placeholder
                // shows while loading.
                image.SetBinding(CachedImage.SourceProperty, "Image");

                grid.Children.Add(image);
                return grid;
            });
        }

        private DataTemplate CreateSliderImageTemplate()
        {
            return new DataTemplate(() =>
            {
                // A fixed 160 height with AspectFill fills the slide, cropping the edges rather
                // than letterboxing.
                var image = new CachedImage
                {
                    Aspect = Aspect.AspectFill,
                    HeightRequest = 160,
                    LoadingPlaceholder = "noImage.png"
                };
                image.SetBinding(CachedImage.SourceProperty, "Url");
                return image;
            });
        }
    }
}
