// Stand-in for Xamarin.Essentials' Browser, Launcher, Share, PhoneDialer and Clipboard: there are no
// other apps on the headless phone, so what would be opened is written as a line on the console;
// the clipboard is kept in memory.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class FeatureNotSupportedException : NotSupportedException { }

    public enum BrowserLaunchMode { SystemPreferred }

    public enum BrowserTitleMode { Show }

    public class BrowserLaunchOptions
    {
        public BrowserLaunchMode LaunchMode { get; set; }
        public BrowserTitleMode TitleMode { get; set; }
        public System.Drawing.Color PreferredToolbarColor { get; set; }
        public System.Drawing.Color PreferredControlColor { get; set; }
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri), new BrowserLaunchOptions());

        public static Task OpenAsync(Uri uri, BrowserLaunchMode launchMode) =>
            OpenAsync(uri, new BrowserLaunchOptions { LaunchMode = launchMode });

        /// <summary>
        /// Nothing is opened: the address is written to the console and true is returned.
        /// </summary>
        public static Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
        {
            Console.WriteLine("Browser: " + uri);
            return Task.FromResult(true);
        }
    }

    public static class Launcher
    {
        public static Task<bool> OpenAsync(string uri)
        {
            Console.WriteLine("Launcher: " + uri);
            return Task.FromResult(true);
        }
    }

    public class ShareTextRequest
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string Uri { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            Console.WriteLine("Share: " + request.Title + " | " + request.Text + " | " + request.Uri);
            return Task.CompletedTask;
        }
    }

    public static class PhoneDialer
    {
        /// <summary>
        /// The empty-number check matches Xamarin.Essentials, but no dialer is opened; the number
        /// is only written to the console.
        /// </summary>
        public static void Open(string number)
        {
            if (string.IsNullOrWhiteSpace(number)) throw new ArgumentNullException(nameof(number));
            Console.WriteLine("Dialer: " + number);
        }
    }

    public static class Clipboard
    {
        /// <summary>
        /// Held in a static field, so only this process sees it, not the system clipboard.
        /// </summary>
        static string _text;
        public static bool HasText => !string.IsNullOrEmpty(_text);
        public static Task<string> GetTextAsync() => Task.FromResult(_text);
        public static Task SetTextAsync(string text) { _text = text; return Task.CompletedTask; }
    }
}
