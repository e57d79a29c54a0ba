// Stand-in for OneSignal's Xamarin SDK (OneSignalSDK.Xamarin): there is no push service, so start-up
// and the push prompt are written as lines on the console and the prompt is answered yes.
using System;
using System.Threading.Tasks;

namespace OneSignalSDK.Xamarin
{
    public class OneSignal
    {
        public static OneSignal Default { get; } = new OneSignal();

        public string AppId { get; private set; }

        public void Initialize(string appId)
        {
            AppId = appId;
            Console.WriteLine("OneSignal: initialized " + appId);
        }

        public Task<bool> PromptForPushNotificationsWithUserResponse()
        {
            Console.WriteLine("OneSignal: push notifications allowed");
            return Task.FromResult(true);
        }
    }
}

namespace Com.OneSignal
{
    // Named only by a using directive.
    internal static class Unused { }
}
