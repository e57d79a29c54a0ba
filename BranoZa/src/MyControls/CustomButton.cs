using Xamarin.Forms;

namespace BranoZa.MyControls
{
    /// <summary>
    /// A Button whose image is named by file and whose text colour is FontColor.
    /// </summary>
    public class CustomButton : Button
    {
        public string Image { get => (ImageSource as FileImageSource)?.File; set => ImageSource = value; }

        public Color FontColor { get => TextColor; set => TextColor = value; }
    }
}
