/*
 * Page shown while offline: the refresh button and the first back press rerun the connectivity
 * check, which pops navigation once a connection returns, and a second back press within two
 * seconds kills the process.
 */
using BranoZa.Library;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoInternetPage : ContentPage
    {
        /// <summary>
        /// True for two seconds after a back press, during which another press exits.
        /// </summary>
        private bool _maybeExit;

        public NoInternetPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (_maybeExit)
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
                else if (Device.RuntimePlatform == Device.Android)
                {
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }

                // Returning true blocks the default back navigation on every platform.
                return true;
            }
            Check();
            AppUtility.Toast("برای خروج مجدد ضربه بزنید");
            _maybeExit = true;
            // The callback returns false, so the timer fires once and clears the flag.
            Device.StartTimer(TimeSpan.FromSeconds(2), () => { _maybeExit = false; return false; });

            return true;
        }
        private void BtnRefresh_Clicked(object sender, EventArgs e)
        {
            Check();
        }

        private async void Check()
        {
            if (await AppUtility.Tools.IsInternet())
            {
                var list = Application.Current.MainPage.Navigation.NavigationStack.ToList();
                // With over one modal page an extra modal is popped, otherwise with over one
                // stacked page one page is popped, and then a modal is always popped.
                if (Application.Current.MainPage.Navigation.ModalStack.ToList().Count> 1)
                {
                    await Application.Current.MainPage.Navigation.PopModalAsync();
                }
                else if(list.Count > 1)
                {
                    await Application.Current.MainPage.Navigation.PopAsync();
                }
                await Application.Current.MainPage.Navigation.PopModalAsync();
            }
            
        }
    }
}
