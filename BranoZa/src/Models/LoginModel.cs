/*
 * Builds login and device-info payloads whose device fields fill themselves when an instance is
 * constructed. App build and version come from Tools, and the rest come from Xamarin.Essentials
 * DeviceInfo, with the platform, idiom and device type values turned into strings by ToString.
 * LoginValues repeats every device field of AppDeviceInfoDto beside the user name, password and
 * Url, so a change to one list must be copied to the other. LoginResult reports a bool outcome
 * with its errors as one string.
 */
using static BranoZa.Library.AppUtility;
using Xamarin.Essentials;

namespace BranoZa.Models
{
    public class AppDeviceInfoDto
    {
        /// <summary>
        /// These initializers run at construction, so a deserializer that sets these properties
        /// afterwards replaces the locally captured values.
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

    public class LoginValues
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Url { get; set; }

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

    public class LoginResult
    {
        public bool Result { get; set; }
        public string ErrorList { get; set; }
    }
}
