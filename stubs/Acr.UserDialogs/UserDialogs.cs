// Stand-in for Acr.UserDialogs: a toast is printed on the phone's console, an alert is a Forms
// alert on the page on top, and the loading state is kept where the phone's screen can print it.
using System;
using System.Linq;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
    public interface IProgressDialog : IDisposable
    {
        void Hide();
    }

    public interface IUserDialogs
    {
        void Toast(string title, TimeSpan? dismissTimer = null);
        void Alert(string message);
        IProgressDialog Loading(string title = null);
        void ShowLoading(string title = null);
        void HideLoading();
    }

    public class UserDialogs : IUserDialogs
    {
        public static IUserDialogs Instance { get; } = new UserDialogs();

#if NET48
        // The Android set-up. The dialogs show on the page on top, so the activity is not kept.
        public static void Init(Android.App.Activity activity)
        {
        }
#endif

        // What the phone's screen shows: the last toast, and the loading text while loading is shown.
        public static string LastToast { get; private set; }
        public static string LoadingText { get; private set; }

        public void Toast(string title, TimeSpan? dismissTimer = null)
        {
            LastToast = title;
            Console.WriteLine("Toast: " + title);
        }

        public void Alert(string message)
        {
            var main = Application.Current?.MainPage;
            var top = main?.Navigation.ModalStack.LastOrDefault() ?? main;
            if (top != null) top.DisplayAlert(null, message, "OK");
            else Console.WriteLine("Alert: " + message);
        }

        public IProgressDialog Loading(string title = null)
        {
            ShowLoading(title);
            return new Progress();
        }

        public void ShowLoading(string title = null) => LoadingText = title ?? "";

        public void HideLoading() => LoadingText = null;

        class Progress : IProgressDialog
        {
            public void Hide() => LoadingText = null;
            public void Dispose() => Hide();
        }
    }
}
