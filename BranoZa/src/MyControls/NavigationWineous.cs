using Xamarin.Forms;

namespace BranoZa.MyControls
{
    /// <summary>
    /// The page's header strip; it takes no settings and shows nothing of its own.
    /// </summary>
    public class NavigationWineous : ContentView
    {
    }
}
