// Stand-in for ZXing.Net.Mobile's ZXingScannerPage (ZXing.Net.Mobile.Forms): the camera is a device,
// so the page takes the code typed on the phone's screen and reports it as a scan result.
using System;
using Xamarin.Forms;
using ZXing;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerPage : ContentPage
    {
        readonly Entry CodeEntry = new Entry { Placeholder = "Code" };
        readonly Button ScanButton = new Button { Text = "Scan" };

        public ZXingScannerPage()
        {
            CodeEntry.Completed += (s, e) => Scan();
            ScanButton.Clicked += (s, e) => Scan();
            Content = new StackLayout { Children = { CodeEntry, ScanButton } };
        }

        public event Action<Result> OnScanResult;
        public bool IsScanning { get; set; } = true;

        void Scan()
        {
            if (IsScanning && !string.IsNullOrEmpty(CodeEntry.Text))
                OnScanResult?.Invoke(new Result(CodeEntry.Text, null, null, BarcodeFormat.QR_CODE));
        }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    // The Android set-up: the camera page takes a typed code, so there is no renderer to register.
    public static class Platform
    {
        public static void Init()
        {
        }
    }
}

namespace ZXing.Mobile
{
    // Named only by using directives.
    internal static class Unused { }
}
