// Stand-in for FFImageLoading's CachedImage (FFImageLoading.Forms): a Forms Image holding the loading
// settings the pages give it; the platform's image loader is not rebuilt, so the Image shows Source.
using System;
using System.Collections.Generic;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public ImageSource LoadingPlaceholder { get; set; }
        public ImageSource ErrorPlaceholder { get; set; }
        public List<ITransformation> Transformations { get; } = new List<ITransformation>();
        public TimeSpan? CacheDuration { get; set; }
        public double DownsampleHeight { get; set; }
        public double DownsampleWidth { get; set; }
        public bool DownsampleToViewSize { get; set; }
        public int LoadingDelay { get; set; }
        public int RetryCount { get; set; }
        public int RetryDelay { get; set; }
    }

    public static class CachedImageEvents
    {
        public class SuccessEventArgs : EventArgs
        {
            public SuccessEventArgs(ImageInformation imageInformation) => ImageInformation = imageInformation;
            public ImageInformation ImageInformation { get; }
        }
    }

    // Turns a file name or an absolute web address into the image source it names.
    public class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return null;
            return Uri.TryCreate(value, UriKind.Absolute, out var uri) && uri.Scheme.StartsWith("http")
                ? new UriImageSource { Uri = uri }
                : (ImageSource)new FileImageSource { File = value };
        }
    }
}

namespace FFImageLoading.Forms.Platform
{
    // The Android set-up: the phone draws no images, so there is no renderer to register.
    public class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}

namespace FFImageLoading.Work
{
    public interface ITransformation { }

    public class ImageInformation
    {
        public int OriginalHeight { get; set; }
    }
}
