/*
 * Starts the Android head. On launch it records the version and initialises each plugin against
 * this activity. It then binds the platform interfaces to PlatformServices and sets the static
 * service manager, and only after that loads the shared App. Back presses go to the popup layer
 * and permission results go to Essentials.
 */
using Acr.UserDialogs;
using Android.App;
using Android.Content.PM;
using Android.OS;
using BranoZa.Droid.Services;
using BranoZa.Interface;
using BranoZa.WebServices;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BranoZa.Droid
{
    /// <summary>
    /// Listing these changes keeps rotation, resizing and theme switches from recreating the
    /// activity, so OnCreate and its one-time setup don't rerun for them.
    /// </summary>
    [Activity(Label = "BranoZa", Theme = "@style/MainTheme", MainLauncher = true,
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// The app's versionName and versionCode, as the manifest gives them.
        /// </summary>
        public const string VersionName = "1.0", VersionCode = "45";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            VersionTracking.CurrentVersion = VersionName;
            VersionTracking.CurrentBuild = VersionCode;

            // Essentials and the dialog and popup plugins get this activity before Forms.Init and
            // LoadApplication, so they are ready before any shared code runs.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            UserDialogs.Init(this);
            Rg.Plugins.Popup.Popup.Init(this);
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(enableFastRenderer: true);
            global::ZXing.Net.Mobile.Forms.Android.Platform.Init();
            DependencyService.Register<IToast, PlatformServices>();
            DependencyService.Register<IDevice, PlatformServices>();
            DependencyService.Register<IGpsDependencyService, PlatformServices>();
            DependencyService.Register<IListenToSmsRetriever, PlatformServices>();
            DependencyService.Register<INotification, PlatformServices>();
            // Assigned before new App(), so the static already holds both clients if App's
            // constructor reads it.
            App.ServiceManager = new ServiceManager(new ProductServiceClient(), new OrderServiceClient());
            LoadApplication(new App());
        }

        // Back closes the top popup unless it keeps itself, else goes on to the pages.
        public override void OnBackPressed() => Rg.Plugins.Popup.Popup.SendBackPressed(base.OnBackPressed);

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            // Forwarding to Essentials lets its pending permission requests complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
