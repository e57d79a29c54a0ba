// Stand-in for Xamarin.Essentials' device facts (DeviceInfo, DeviceDisplay, VersionTracking): those of
// the phone stand-in; the version and build are set by the app's head, as its manifest would.
namespace Xamarin.Essentials
{
    public struct DevicePlatform
    {
        readonly string _name;
        DevicePlatform(string name) => _name = name;
        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static bool operator ==(DevicePlatform a, DevicePlatform b) => a._name == b._name;
        public static bool operator !=(DevicePlatform a, DevicePlatform b) => a._name != b._name;
        public override bool Equals(object obj) => obj is DevicePlatform p && p == this;
        public override int GetHashCode() => _name?.GetHashCode() ?? 0;
        public override string ToString() => _name ?? "";
    }

    public struct DeviceIdiom
    {
        readonly string _name;
        DeviceIdiom(string name) => _name = name;
        public static DeviceIdiom Phone { get; } = new DeviceIdiom("Phone");
        public override string ToString() => _name ?? "";
    }

    public enum DeviceType { Unknown, Physical, Virtual }

    public static class DeviceInfo
    {
        /// <summary>
        /// Fixed values here, unlike Xamarin.Essentials, which reads them from the device it runs
        /// on.
        /// </summary>
        public static string Model => "Phone";
        public static string Manufacturer => "Headless";
        public static string Name => "Phone";
        public static string VersionString => "11";
        public static DevicePlatform Platform => DevicePlatform.Android;
        public static DeviceIdiom Idiom => DeviceIdiom.Phone;
        public static DeviceType DeviceType => DeviceType.Virtual;
    }

    public struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density) { Width = width; Height = height; Density = density; }
        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>
        /// A fixed 1080 by 1920 display at density 3, not the real screen's measurements.
        /// </summary>
        public static DisplayInfo MainDisplayInfo { get; } = new DisplayInfo(1080, 1920, 3);
    }

    public static class VersionTracking
    {
        /// <summary>
        /// Settable here with defaults, unlike Xamarin.Essentials, where the current version and
        /// build are read-only and come from the app package.
        /// </summary>
        public static string CurrentVersion { get; set; } = "1.0";
        public static string CurrentBuild { get; set; } = "1";

        // Records each version/build the phone has run, as the real tracker does.
        public static void Track()
        {
            var seen = Preferences.Get("VersionTracking.Builds", "");
            var current = CurrentVersion + "/" + CurrentBuild;
            if (!("|" + seen + "|").Contains("|" + current + "|"))
                Preferences.Set("VersionTracking.Builds", seen == "" ? current : seen + "|" + current);
        }
    }
}
