using Xamarin.Forms;

namespace BranoZa.Library
{
    /// <summary>
    /// Behaves as Image; only the distinct type sets it apart.
    /// </summary>
    public class FormsImages : Image
    {
    }
}
