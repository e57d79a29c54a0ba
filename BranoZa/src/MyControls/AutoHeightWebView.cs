/*
 * Declares a WebView subclass, visible at design time, that adds no members of its own.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace BranoZa.MyControls
{
    [DesignTimeVisible(true)]
    public class AutoHeightWebView : WebView
    {
    }
}
