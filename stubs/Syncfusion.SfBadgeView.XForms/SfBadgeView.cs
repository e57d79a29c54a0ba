// Stand-in for Syncfusion's SfBadgeView (Syncfusion.SfBadgeView.XForms): shows its content with a
// badge label that carries BadgeText and is hidden while the text is empty.
using Xamarin.Forms;

namespace Syncfusion.XForms.BadgeView
{
    public enum BadgeType { None, Secondary, Light, Warning }
    public enum BadgePosition { BottomRight }
    public enum BadgeAlignment { Start, Center, End }
    public enum BadgeAnimation { Scale }

    public class BadgeSetting : BindableObject
    {
        public BadgeType BadgeType { get; set; }
        public BadgePosition BadgePosition { get; set; }
        public BadgeAlignment BadgeAlignment { get; set; }
        public BadgeAnimation BadgeAnimation { get; set; }
        public Thickness CornerRadius { get; set; }
        public double FontSize { get; set; }
        public string FontFamily { get; set; }
        public Thickness TextPadding { get; set; }
        public Point Offset { get; set; }
        public Color Stroke { get; set; }
        public double StrokeWidth { get; set; }
        public Color BackgroundColor { get; set; }
        public Color TextColor { get; set; }
    }

    [ContentProperty(nameof(Content))]
    public class SfBadgeView : Grid
    {
        public static readonly BindableProperty BadgeTextProperty = BindableProperty.Create(nameof(BadgeText), typeof(string), typeof(SfBadgeView), "",
            propertyChanged: (b, o, n) => ((SfBadgeView)b).ShowBadge());

        readonly Label _badge = new Label { IsVisible = false };
        View _content;

        public SfBadgeView() => Children.Add(_badge);

        public string BadgeText { get => (string)GetValue(BadgeTextProperty); set => SetValue(BadgeTextProperty, value); }
        /// <summary>
        /// BadgeSettings is only stored: the badge label gets no colour, shape or offset and sits
        /// over the content in the same grid cell, while Syncfusion draws the badge at
        /// BadgePosition in its BadgeType's colours.
        /// </summary>
        public BadgeSetting BadgeSettings { get; set; }

        public View Content
        {
            get => _content;
            set
            {
                if (_content != null) Children.Remove(_content);
                _content = value;
                if (value != null) Children.Insert(0, value);
            }
        }

        void ShowBadge()
        {
            _badge.Text = BadgeText;
            _badge.IsVisible = !string.IsNullOrEmpty(BadgeText);
        }
    }

    // BadgeIcon is named by the app's Models/AdviserView.cs.
    public enum BadgeIcon { Offline, Commend }
}

namespace Syncfusion.SfBadgeView.XForms
{
    // Namespace named by the app's using directives.
    internal static class Names { }
}
