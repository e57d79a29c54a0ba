using System;
using System.IO;
using System.Linq;
using Android;
using BranoZa.Droid;
using BranoZa.Library;
using BranoZa.Models;
using Rg.Plugins.Popup.Services;

namespace BranoZa.Tests
{
    /// <summary>
    /// Starts the app from the head's MainActivity on a phone with fresh preferences, as a guest or
    /// with a user stored on the device as sign-in stores it.
    /// </summary>
    public static class TestApp
    {
        public static readonly TimeSpan Wait = TimeSpan.FromSeconds(60);

        public static Phone Start(string mobile = null, string password = null)
        {
            File.Delete(Environment.GetEnvironmentVariable("PHONE_PREFERENCES"));
            foreach (var popup in PopupNavigation.Instance.PopupStack.ToList()) PopupNavigation.Instance.RemovePageAsync(popup);
            AppUtility.MyUser = null;
            if (mobile != null)
                AppUtility.StoreInDevice("MyUser", new AppUser { Mobil = mobile, Password = AppUtility.Encrypt(password) });
            var phone = Phone.Start(typeof(MainActivity));
            phone.Loop.Timeout = Wait;
            phone.WaitUntil(() => AppUtility.AppSetting?.AndroidVersion > 0 && (mobile == null || AppUtility.MyUser != null), Wait);
            return phone;
        }

        /// <summary>
        /// What the device stand-in printed (browser, dialer, share) while the action ran.
        /// </summary>
        public static string Printed(Action action)
        {
            var previous = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetOut(previous); }
            return output.ToString();
        }

        /// <summary>
        /// Runs the action while the head's proxies point at a path the back end does not serve, so
        /// every call gets no reply.
        /// </summary>
        public static void Unreachable(Action action)
        {
            var backend = Environment.GetEnvironmentVariable("BRANOZA_BACKEND");
            Environment.SetEnvironmentVariable("BRANOZA_BACKEND", backend + "/offline");
            try { action(); }
            finally { Environment.SetEnvironmentVariable("BRANOZA_BACKEND", backend); }
        }
    }
}
