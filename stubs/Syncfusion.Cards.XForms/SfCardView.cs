// Stand-in for Syncfusion's SfCardView (Syncfusion.Cards.XForms): a ContentView that shows its
// content and keeps the card's look.
using Xamarin.Forms;

namespace Syncfusion.XForms.Cards
{
    /// <summary>
    /// Corner radius, shadow and border settings are only stored here, while Syncfusion's card
    /// draws them.
    /// </summary>
    public class SfCardView : ContentView
    {
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(Thickness), typeof(SfCardView), default(Thickness));
        public static readonly BindableProperty ShadowColorProperty = BindableProperty.Create(nameof(ShadowColor), typeof(Color), typeof(SfCardView), Color.Default);

        public Thickness CornerRadius { get => (Thickness)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public Color ShadowColor { get => (Color)GetValue(ShadowColorProperty); set => SetValue(ShadowColorProperty, value); }
        public bool HasShadow { get; set; }
        public double BorderWidth { get; set; }
        public Color BorderColor { get; set; }
    }
}
