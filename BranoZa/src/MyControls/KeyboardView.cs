/*
 * Declares a Grid subclass that adds no layout or behavior of its own.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BranoZa.MyControls
{
    public class KeyboardView : Grid
    {
    }
}
