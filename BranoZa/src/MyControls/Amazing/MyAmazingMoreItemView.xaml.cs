/*
 * A Xamarin.Forms view that re-raises taps from its gesture handler as its own Tapped event.
 */
using System;
using System.ComponentModel.Design;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls.Amazing
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAmazingMoreItemView : ContentView
    {

        public MyAmazingMoreItemView()
        {
            InitializeComponent();
        }

        public event EventHandler Tapped;

        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            // The original sender is passed through instead of this view, and with no subscribers
            // the tap is ignored.
            Tapped?.Invoke(sender, e);
        }
    }
}
