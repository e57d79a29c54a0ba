/*
 * Builds the data template for slider items, where each item shows a cached image that fills its
 * area, shows a placeholder while loading, and takes its source from the item's Url.
 */
using System.ComponentModel;
using Xamarin.Forms;
using Syncfusion.SfTabView.XForms;
using Xamarin.Essentials;
using Mapsui.UI.Forms;
using Mapsui;
using BruTile.Predefined;
using Mapsui.Layers;
using Mapsui.Utilities;
using BruTile;
using Mapsui.Geometries;
using Rg.Plugins.Popup.Services;
using Acr.UserDialogs;
using Syncfusion.XForms.Expander;
using FFImageLoading.Forms;
using BranoZa.Models;
using Color = System.Drawing.Color;

namespace BranoZa
{
    [DesignTimeVisible(true)]
    public partial class MainPage : ContentPage
    {
        private DataTemplate CreateSliderImageTemplate()
        {
            // The factory runs once for each item the control creates, so no image view is shared.
            return new DataTemplate(() =>
            {
                var image = new CachedImage
                {
                    Aspect = Aspect.AspectFill,
                    LoadingPlaceholder = ImageSource.FromFile("noImage.png")
                };
                // The binding is resolved against each item's binding context, which should be a
                // SliderImage.
                image.SetBinding(CachedImage.SourceProperty, nameof(SliderImage.Url));
                return image;
            });
        }
    }
}
