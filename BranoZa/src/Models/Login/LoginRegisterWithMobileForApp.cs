/*
 * Login or registration request by mobile number that also reports the app build, app version and
 * device details. Each device field is read from the device when the object is created and can be
 * overwritten afterwards.
 */
using static BranoZa.Library.AppUtility;
using Xamarin.Essentials;

namespace BranoZa.Models.Login
{
    public class LoginRegisterWithMobileForApp
    {
        public string Mobile { get; set; }
        /// <summary>
        /// Computed on each read: Android maps to Android and any other platform maps to Ios.
        /// </summary>
        public ActivityPart ActivityPart => DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.Android ? ActivityPart.Android : ActivityPart.Ios;
        /// <summary>
        /// Property initializers run at construction, so these values reflect the device and app at
        /// the time the request object is built.
        /// </summary>
        public int AppBuild { get; set; } = Tools.GetAppBuild();
        public string AppVersion { get; set; } = Tools.GetAppVersion();
        public string DeviceModel { get; set; } = DeviceInfo.Model;
        public string DeviceManufacturer { get; set; } = DeviceInfo.Manufacturer;
        public string DeviceName { get; set; } = DeviceInfo.Name;
        public string OperatingSystemVersion { get; set; } = DeviceInfo.VersionString;
        public string DevicePlatform { get; set; } = DeviceInfo.Platform.ToString();
        public string DeviceIdiom { get; set; } = DeviceInfo.Idiom.ToString();
        public string DeviceType { get; set; } = DeviceInfo.DeviceType.ToString();
    }
}
