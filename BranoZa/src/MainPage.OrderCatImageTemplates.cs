/*
 * Two factories each build a Grid holding one cached image bound to the "Image" property of the
 * current binding context, showing noImage.png while the source loads. They differ only in size
 * and scaling.
 */
using System.Net.Http;
using BranoZa.VM;
using BranoZa.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using static BranoZa.App;

namespace BranoZa {
    public partial class MainPage : ContentPage {
        #region datatemplates
        /// <summary>
        /// Builds a 90 by 90 cell where AspectFit shows the whole picture, leaving empty bands when
        /// its ratio differs.
        /// </summary>
        object LoadDataTemplate1() {
            var grid = new Grid();

            var image = new FFImageLoading.Forms.CachedImage() {
                Aspect = Aspect.AspectFit,
                HeightRequest = 90,
                LoadingPlaceholder = new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("noImage.png") as ImageSource
            };


            // The "Image" path is resolved against whatever BindingContext the grid receives.
            image.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, new Binding("Image"));
            image.WidthRequest = 90;
            grid.Children.Add(image);

            return grid;
        }

        object LoadDataTemplate2() {
            var grid = new Grid();

            // AspectFill crops the picture to cover the full 200 by 100 box instead of
            // letterboxing it.
            var image = new FFImageLoading.Forms.CachedImage()
            {
                Aspect = Aspect.AspectFill,
                Margin = new Thickness(0, 0),
                HeightRequest = 100,
                LoadingPlaceholder = new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("noImage.png") as ImageSource
            };


            image.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, new Binding("Image"));
            image.WidthRequest = 200;
            grid.Children.Add(image);
            return grid;
        }

        #endregion
    }
}
