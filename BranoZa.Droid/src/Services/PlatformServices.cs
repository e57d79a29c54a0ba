/*
 * Backs the shared interfaces with Android calls made through the application context: toasts for
 * messages and notifications, the Android ID, the GPS provider's state and two settings screens.
 * MainActivity registers this one class for all five interfaces.
 */
using Android.Content;
using Android.Locations;
using Android.Provider;
using Android.Widget;
using BranoZa.Interface;
using BranoZa.Library;
using Application = Android.App.Application;

namespace BranoZa.Droid.Services
{
    /// <summary>
    /// The head's side of the app's platform interfaces.
    /// </summary>
    public class PlatformServices : IToast, IDevice, IGpsDependencyService, IListenToSmsRetriever, INotification
    {
        /// <summary>
        /// Only ToastLen.Long maps to a long toast; every other value shows a short one.
        /// </summary>
        public void Show(string message, ToastLen toastLen = ToastLen.Short) =>
            Toast.MakeText(Application.Context, message, toastLen == ToastLen.Long ? ToastLength.Long : ToastLength.Short).Show();

        public string GetIdentifier() => Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);

        public bool IsGpsTurnedOn() => ((LocationManager)Application.Context.GetSystemService(Context.LocationService)).IsProviderEnabled(LocationManager.GpsProvider);

        public void OpenSettings() => Application.Context.StartActivity(new Intent(Settings.ActionLocationSourceSettings));

        public void OpenAppSettings() => Application.Context.StartActivity(new Intent(Settings.ActionApplicationDetailsSettings));

        /// <summary>
        /// The SMS retriever is a Play-services client the phone has not; codes are typed in.
        /// </summary>
        public void ListenToMessageRetriever()
        {
        }

        /// <summary>
        /// The notification is a long toast reading "title: message", not an entry in the
        /// notification shade.
        /// </summary>
        public void CreateNotification(string title, string message, string icon) =>
            Toast.MakeText(Application.Context, title + ": " + message, ToastLength.Long).Show();
    }
}
