/*
 * Builds a data template that shows each slider item as a cached image at a fixed 160-unit height,
 * cropped to fill, with its source bound to the item's Url.
 */
using Belnerix.Helpers;
using Belnerix.Services;
using BranoZa.Models;
using BranoZa.Models.Menu;
using BranoZa.Services;
using FFImageLoading.Forms;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Syncfusion.XForms.Cards;
using Xamarin.Forms;

namespace BranoZa
{
    public partial class MainPage : ContentPage
    {
        DataTemplate CreateSliderImageTemplate()
        {
            return new DataTemplate(() =>
            {
                var image = new CachedImage
                {
                    Aspect = Aspect.AspectFill,
                    HeightRequest = 160,
                    LoadingPlaceholder = "noImage.png"
                };
                // The path is resolved against each realized item's binding context, so every
                // slide reads its own Url.
                image.SetBinding(CachedImage.SourceProperty, "Url");
                return image;
            });
        }
    }
}
