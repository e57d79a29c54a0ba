// Stand-in for the Android API (Mono.Android) that the head calls: a plain replacement that runs the
// activity on the headless phone (see Phone.cs); toasts go on its text screen.
using System;

namespace Android.Content
{
    public class Context
    {
        public ContentResolver ContentResolver { get; } = new ContentResolver();

        // Another screen of the phone (system settings); the text screen shows what would open.
        public void StartActivity(Intent intent) => Phone.Current?.ShowToast("opens " + intent.Action);

        /// <summary>
        /// Gives null for any name but "location", where Android returns the system service for
        /// each known name.
        /// </summary>
        public object GetSystemService(string name) => name == LocationService ? new Android.Locations.LocationManager() : null;

        public const string LocationService = "location";
    }

    public class ContentResolver
    {
    }

    public class Intent
    {
        public Intent(string action) => Action = action;

        public string Action { get; }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";

        public static class Secure
        {
            public const string AndroidId = "android_id";

            // The phone's id: PHONE_ANDROID_ID, else one made from this machine's name.
            public static string GetString(Android.Content.ContentResolver resolver, string name) =>
                Environment.GetEnvironmentVariable("PHONE_ANDROID_ID") ?? ((uint)Environment.MachineName.GetHashCode()).ToString("x16");
        }
    }
}

namespace Android.Locations
{
    public class LocationManager
    {
        public const string GpsProvider = "gps";

        // The GPS is on while the phone has a location (PHONE_LOCATION).
        public bool IsProviderEnabled(string provider) => !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PHONE_LOCATION"));
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenLayout = 256,
        UiMode = 512,
        ScreenSize = 1024,
        SmallestScreenSize = 2048,
    }

    public enum LaunchMode { Multiple, SingleTop, SingleTask, SingleInstance }

    public enum Permission { Denied = -1, Granted = 0 }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.App
{
    using Android.Content;
    using Android.OS;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
    }

    public class Application : Context
    {
        public static Context Context => Phone.Current?.Activity;
    }

    public class Activity : Context
    {
        internal void Create(Bundle bundle) => OnCreate(bundle);
        internal void Start() => OnStart();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        public virtual void OnBackPressed() => Finish();

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }

        public virtual void Finish() => Phone.Current?.Loop.End();
    }
}

namespace Android.Widget
{
    public enum ToastLength { Short, Long }

    public class Toast
    {
        readonly string text;

        Toast(string text) => this.text = text;

        /// <summary>
        /// Context and duration are ignored; on Android the duration sets how long the toast stays.
        /// </summary>
        public static Toast MakeText(Android.Content.Context context, string text, ToastLength duration) => new Toast(text);

        public virtual void Show() => Phone.Current?.ShowToast(text);
    }
}
