// Stand-in for Xamarin.Essentials' Connectivity, Geolocation, Permissions and MediaPicker on the
// headless phone: the network is up unless PHONE_NETWORK is "none"; the location is PHONE_LOCATION
// ("lat,lon"); permissions are granted; a picked or taken photo is the file MediaPicker.PhotoPath
// names (PHONE_PHOTO at start), none when it is empty.
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum NetworkAccess { None, Internet }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess =>
            string.Equals(Environment.GetEnvironmentVariable("PHONE_NETWORK"), "none", StringComparison.OrdinalIgnoreCase)
                ? NetworkAccess.None : NetworkAccess.Internet;
    }

    public class Location
    {
        public Location(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; }
        public double Longitude { get; }
    }

    public enum GeolocationAccuracy { Medium }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout) { DesiredAccuracy = accuracy; Timeout = timeout; }
        public GeolocationAccuracy DesiredAccuracy { get; }
        public TimeSpan Timeout { get; }
    }

    public static class Geolocation
    {
        // No fix (null) when PHONE_LOCATION is unset or not "lat,lon".
        public static Task<Location> GetLocationAsync(GeolocationRequest request)
        {
            var parts = (Environment.GetEnvironmentVariable("PHONE_LOCATION") ?? "").Split(',');
            if (parts.Length == 2 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon))
                return Task.FromResult(new Location(lat, lon));
            return Task.FromResult<Location>(null);
        }
    }

    public enum PermissionStatus { Unknown, Denied, Disabled, Granted }

    public static class Permissions
    {
        public abstract class BasePermission { }
        public class LocationWhenInUse : BasePermission { }

        public static Task<PermissionStatus> CheckStatusAsync<T>() where T : BasePermission, new() => Task.FromResult(PermissionStatus.Granted);
        public static Task<PermissionStatus> RequestAsync<T>() where T : BasePermission, new() => Task.FromResult(PermissionStatus.Granted);
    }

#if NET48
    // The Android set-up. Permissions are granted at once, so no request waits for a result here.
    public static class Platform
    {
        public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle)
        {
        }

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }
    }
#endif

    public class FileResult
    {
        public FileResult(string fullPath) => FullPath = fullPath;
        public string FullPath { get; }
        public string FileName => Path.GetFileName(FullPath);
    }

    public static class MediaPicker
    {
        // The photo the user picks or takes, set from the phone's screen.
        public static string PhotoPath { get; set; } = Environment.GetEnvironmentVariable("PHONE_PHOTO");

        public static Task<FileResult> PickPhotoAsync() => Task.FromResult(Photo());
        public static Task<FileResult> CapturePhotoAsync() => Task.FromResult(Photo());

        static FileResult Photo() => string.IsNullOrEmpty(PhotoPath) ? null : new FileResult(Path.GetFullPath(PhotoPath));
    }
}
