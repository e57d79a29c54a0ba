/*
 * Serves as a popup loading overlay with one lazily created shared copy: Show pushes it onto the
 * popup stack, and Dismiss or Hide removes it only when it is on that stack.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Library
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyLoading : PopupPage
    {
        /// <summary>
        /// Set only on the first read of Instance; pages made with new stay separate from it.
        /// </summary>
        private static MyLoading _instance;

        /// <summary>
        /// Background taps never close it, so the caller must remove it.
        /// </summary>
        public MyLoading()
        {
            InitializeComponent();
        }

        public static MyLoading Instance => _instance ?? (_instance = new MyLoading());

        public Task Show() => PopupNavigation.Instance.PushAsync(this);

        /// <summary>
        /// Checking the stack first means calling this when the overlay is not shown just returns a
        /// completed task.
        /// </summary>
        public Task Dismiss() => PopupNavigation.Instance.PopupStack.Contains(this) ? PopupNavigation.Instance.RemovePageAsync(this) : Task.CompletedTask;

        public Task Hide() => Dismiss();

        /// <summary>
        /// Writes one console line, e.g. "Home.Load: " followed by the exception text.
        /// </summary>
        public void LogException(Exception exception, string method, string page) => Console.WriteLine($"{page}.{method}: {exception}");
    }
}
