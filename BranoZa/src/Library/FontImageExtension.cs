namespace BranoZa.Library
{
    /// <summary>
    /// The font glyph image markup of Xamarin.Forms under the app's lib prefix.
    /// </summary>
    public class FontImageExtension : Xamarin.Forms.Xaml.FontImageExtension
    {
    }
}
