/*
 * Makes the scroll view's content request the full height it is given on every layout pass.
 */
using Xamarin.Forms;

namespace BranoZa.MyControls
{
    public class ExtScrollView : ScrollView
    {
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            // The height is set before the base layout runs so that this pass already uses it.
            Content.HeightRequest = height;
            base.LayoutChildren(x, y, width, height);
        }
    }
}
