// Stand-in for Microsoft.AppCenter (+ Analytics, Crashes): what would be sent to the service is
// written as a line on the console.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        /// <summary>
        /// The app secret is ignored here, unlike App Center, which uses it to identify the app
        /// that the data belongs to.
        /// </summary>
        public static void Start(string appSecret, params Type[] services) =>
            Console.WriteLine("AppCenter: started " + string.Join(", ", services.Select(s => s.Name)));

        internal static string Format(IDictionary<string, string> properties) =>
            properties == null ? "" : " " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value));
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null) =>
            Console.WriteLine("AppCenter: event " + name + AppCenter.Format(properties));
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null) =>
            Console.WriteLine("AppCenter: error " + exception?.GetType().Name + ": " + exception?.Message + AppCenter.Format(properties));
    }
}
